/*
 * Plays the click sound for an interactable toggle, except on right-button release.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class ToggleSE : MonoBehaviour
{
	void Start()
	{

	}

	void Update()
	{

	}

	public void トグルSE()
	{
		if (GetComponent<Toggle>().interactable == true && !Input.GetMouseButtonUp(1))
		{
			MCM.SEクリック();
		}
	}
}
