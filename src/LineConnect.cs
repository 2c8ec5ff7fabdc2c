using UnityEngine;

public class LineConnect : MonoBehaviour {

    void Start()
    {
        this.GetComponent<LineRenderer>().SetWidth(0.01f, 0.01f); //線の太さ
        this.GetComponent<LineRenderer>().SetPosition(0, this.transform.position);
        // The second end is fixed to the object named "兵庫 (3)". Start fails if that object is
        // absent.
        this.GetComponent<LineRenderer>().SetPosition(1, GameObject.Find("兵庫 (3)").transform.position);   //二点目の位置指定

    }

    // Update is called once per frame
    void Update ()
	{

	}
}
