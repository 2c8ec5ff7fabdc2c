/*
 * Makes the toggles under the "トグル親" child act as radio buttons and enables the confirm button
 * only while one of them is on. OnEnable rebuilds the toggle list and turns every toggle off.
 * Update then records the ToggleInt number of the toggle that is on, and the public methods find
 * toggles by that number.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Linq;
using System;

public class RadioButtonOya : MonoBehaviour
{
	public GameObject ob確定ボタン;
	public GameObject obトグル親;
	List<GameObject> obトグルs = new List<GameObject>();
	/// <summary>
	/// This keeps its last value when all toggles go off and when the object is re-enabled, because
	/// neither case resets it.
	/// </summary>
	public int zオンになっているトグルID;

	void Start()
	{
		ob確定ボタン = transform.FindChild("確定ボタン").gameObject;
		obトグル親 = transform.FindChild("トグル親").gameObject;
	}

	void Update()
	{
		if (obトグル親.GetComponent<ToggleGroup>().AnyTogglesOn())
		{
			ob確定ボタン.GetComponent<Button>().interactable = true;
			// A ToggleGroup lets at most one member be on, so First() gets the single selected
			// toggle.
			var onトグル = obトグル親.GetComponent<ToggleGroup>().ActiveToggles().First();
			// If the active toggle is not in obトグルs, the recorded ID stays unchanged.
			for (int i = 0; i <= obトグルs.Count - 1; i++)
			{
				if (onトグル == obトグルs[i].GetComponent<Toggle>())
				{
					zオンになっているトグルID = obトグルs[i].GetComponent<ToggleInt>().zトグルNO;
				}
			}
		}
		else
		{
			ob確定ボタン.GetComponent<Button>().interactable = false;
		}
	}

	void OnEnable()
	{
		obトグルs.Clear();
		// This is looked up again because Unity runs OnEnable before Start on the first
		// activation, so the assignment in Start has not happened yet.
		obトグル親 = transform.FindChild("トグル親").gameObject;
		obトグル親.GetComponent<ToggleGroup>().SetAllTogglesOff();

		// Only direct children are collected; each needs a Toggle, and the methods below also read
		// its ToggleInt.
		foreach (Transform chi in obトグル親.transform)
		{
			obトグルs.Add(chi.gameObject);
			chi.GetComponent<Toggle>().isOn = false;
			chi.GetComponent<Toggle>().interactable = true;
			chi.GetComponent<Toggle>().group = obトグル親.GetComponent<ToggleGroup>();
		}
	}

	/// <summary>
	/// Every toggle with number i is changed, so duplicates all change and an unknown number
	/// changes nothing.
	/// </summary>
	public void _トグルにテキスト代入(int i, String st)
	{
		foreach (GameObject ob in obトグルs)
		{
			if (ob.GetComponent<ToggleInt>().zトグルNO == i)
			{
				ob.transform.FindChild("Text").gameObject.GetComponent<Text>().text = st;
			}
		}
	}

	public void _トグルのインタラクティブ切り替え(int i, bool bo)
	{
		foreach (GameObject ob in obトグルs)
		{
			if (ob.GetComponent<ToggleInt>().zトグルNO == i)
			{
				ob.GetComponent<Toggle>().interactable = bo;
			}
		}
	}

	public void _トグルのisOn切り替え(int i, bool bo)
	{
		foreach (GameObject ob in obトグルs)
		{
			if (ob.GetComponent<ToggleInt>().zトグルNO == i)
			{
				ob.GetComponent<Toggle>().isOn = bo;
			}
		}
	}
}
