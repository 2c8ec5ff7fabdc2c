/*
 * Holds the number RadioButtonOya uses to identify this toggle.
 */
using UnityEngine;

//Toggleが何番かを示すためのスクリプト
public class ToggleInt : MonoBehaviour
{
	public int zトグルNO;

	void Start()
	{

	}

	void Update()
	{

	}
}
