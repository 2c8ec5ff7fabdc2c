/*
 * Drives the in-game system menu. Opening it syncs the volume sliders and shows the system panel.
 * Its buttons set zフェイズ to save, load or return-to-title and show the matching panel, and
 * right-clicks in Update undo one level at a time. It shares the main phase string on the MainMA
 * component with other scenes and clears that string when the menu closes.
 */
using UnityEngine;
using UnityEngine.UI;

public class SceneSystem : MonoBehaviour
{
    public GameObject obスクリプトマネージャー;
    public GameObject obシステムパネル;
    public GameObject obロードセーブパネル;
    public GameObject obメインコマンドパネル;
    public GameObject ob初期コマンド親;
    public GameObject obタイトル戻るパネル;
    public SceneSave_Load SceneSave_Load;

    /// <summary>
    /// Empty means the system panel itself is showing; the other three values mean a sub-panel is
    /// open, and Update picks its right-click action from this value.
    /// </summary>
    public string zフェイズ;//セーブかロード

    public Slider slBGMスライダー;
    public Slider slSEスライダー;

    public Text txセーブロード左パネル;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        // Right-clicks are handled only while the main phase is "システム". Clearing that phase, as
        // the first branch below does, stops further handling.
        if (obスクリプトマネージャー.GetComponent<MainMA>().zメインフェイズ == "システム")
        {
            if (Input.GetMouseButtonUp(1))
            {
                // A right-click from a sub-panel only returns here by clearing zフェイズ, so leaving
                // from save or load takes two right-clicks.
                if (zフェイズ == string.Empty)
                {
                    MCM.SEキャンセル();
                    obシステムパネル.SetActive(false);
                    obメインコマンドパネル.SetActive(true);
                    MCM._txヘルプテキスト変更(string.Empty);

                    obスクリプトマネージャー.GetComponent<MainMA>().zメインフェイズ = string.Empty;
                }
                if (zフェイズ == "セーブ" || zフェイズ == "ロード")
                {
                    MCM.SEキャンセル();
                    obロードセーブパネル.SetActive(false);
                    zフェイズ = string.Empty;
                    MCM._txヘルプテキスト変更("音量の変更や、セーブやロードを行う。");
                }
                if (zフェイズ == "タイトルに戻る")
                {
                    MCM.SEキャンセル();
                    ob初期コマンド親.SetActive(true);
                    obタイトル戻るパネル.SetActive(false);
                    zフェイズ = string.Empty;
                }
            }
        }

    }


    public void _システムボタンクリック()
    {

        obシステムパネル.SetActive(true);
        obメインコマンドパネル.SetActive(false);
        obロードセーブパネル.SetActive(false);
        // The sliders are set from MasterAudio's current levels each time the menu opens, so they
        // start at the live volume.
        slBGMスライダー.value = DarkTonic.MasterAudio.MasterAudio.PlaylistMasterVolume;
        slSEスライダー.value = DarkTonic.MasterAudio.MasterAudio.MasterVolumeLevel;
        MCM._txヘルプテキスト変更("音量の変更や、セーブやロードを行う。");
    }

    public void _タイトルに戻るボタンクリック(){
        MCM.SEクリック();
        zフェイズ = "タイトルに戻る";

        obタイトル戻るパネル.SetActive(true);
        ob初期コマンド親.SetActive(false);
    }




	public void _セーブボタンクリック()
	{
        MCM.SEクリック();
		zフェイズ = "セーブ";

		obロードセーブパネル.SetActive(true);

		// The player's prefecture ID is copied into MCM.gd before the save screen opens, so it is
		// already set when a slot is chosen.
		MCM.gd.zプレイヤー県ID = FPM.PP.zID;
		SceneSave_Load._セーブ画面開く();
		txセーブロード左パネル.text = "セーブするファイルを選択。\n戻る場合は右クリック。";
	}
	public void _ロードボタンクリック(){
		MCM.SEクリック();
        obロードセーブパネル.SetActive(true);
		zフェイズ = "ロード";

		SceneSave_Load._ロード画面開く();
		txセーブロード左パネル.text = "ロードするファイルを選択。\n戻る場合は右クリック。";
	}




    public void _BGMスライダー()
    {
        DarkTonic.MasterAudio.PersistentAudioSettings.MusicVolume = slBGMスライダー.value;
    }

    public void _SEスライダー()
    {
        DarkTonic.MasterAudio.PersistentAudioSettings.MixerVolume = slSEスライダー.value;
    }


}
