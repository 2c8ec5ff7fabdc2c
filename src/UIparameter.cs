/*
 * Each frame, copies one figure of the player's prefecture FPM.PP into this object's Text, chosen
 * by the ParaType string.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class UIparameter : MonoBehaviour
{
	public string ParaType;//なんの情報かを指定する
	GamePrefecture kenn;//県への参照
	Text tx;

	static Dictionary<string, int> bg;

	void Start()
	{
		tx = GetComponent<Text>();
	}

	void Update()
	{
		//情報取得は忘れずに
		kenn = FPM.PP;
		// Nothing is shown until FPM.PP is set, and a ParaType that matches no case leaves the
		// text unchanged.
		if (kenn == null) { return; }
		print(kenn);
		switch (ParaType)
		{
			case "人口":
				tx.text = kenn._人口合計().ToString();
				break;
			case "s資金":
				tx.text = kenn.z資金.ToString();
				break;
			case "財政健全度":
				tx.text = kenn._財政健全度テキスト表示();
				break;
			case "食料備蓄":
				tx.text = kenn._備蓄食料テキスト表示();
				break;
			case "燃料備蓄":
				tx.text = kenn.z燃料.ToString();
				break;
			case "電力供給率":
				tx.text = kenn._電力供給率テキスト表示();
				break;
			case "総兵力":
				// Once total forces reach the cap, the text switches to a color-tagged version.
				if (kenn._兵力上限() > kenn._総兵力数())
				{
					tx.text = ("　総兵力:" + kenn._総兵力数() + "/" + kenn._兵力上限());
				}
				else
				{
					tx.text = "<color=#FFA500>　兵力:" + kenn._総兵力数() + "/" + kenn._兵力上限() + "</color>";
				}
				break;
			case "結束度":
				tx.text = kenn.z結束度.ToString();
				break;
		}
	}
}
