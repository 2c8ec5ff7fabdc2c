using UnityEngine;
using UnityEngine.UI;

public class KaisetuContents : MonoBehaviour
{
    public GameObject ob写真親;
    public GameObject ob解説テキスト;
    RectTransform rtf;

	// Use this for initialization
	void Start ()
	{
        rtf = this.GetComponent<RectTransform>();
    }
	
	// Update is called once per frame
	void Update ()
	{
        // The panel height follows the photo height plus the text height plus a 50-unit margin,
        // and is recomputed every frame.
        rtf.sizeDelta = new Vector2(rtf.sizeDelta.x, 50 + ob写真親.GetComponent<RectTransform>().sizeDelta.y + ob解説テキスト.GetComponent<RectTransform>().sizeDelta.y);
	}
}
