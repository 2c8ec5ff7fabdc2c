using UnityEngine;
using UnityEngine.UI;
public class TempHelpText : MonoBehaviour

{

	// Use this for initialization
	void Start()
{
	}
	
	// Update is called once per frame
	void Update()
{
	}

	public void _ヘルプテキスト変更ー外部(string st){

		MCM._txヘルプテキスト変更ー外部ファイル(st);
	}

	public void _ヘルプテキスト変更(string st){
		MCM._tx一時ヘルプテキスト変更(st);
	}

	/// <summary>
	/// Does nothing when no object named "ヘルプテキスト" exists.
	/// </summary>
	public void _ヘルプテキスト復帰(){
		GameObject temp = GameObject.Find("ヘルプテキスト");
		if(temp != null){
			temp.GetComponent<Text>().text = GameObject.Find("スクリプトマネージャー").GetComponent<MainUI>().zヘルプテキスト保存;
		}
	}




}
