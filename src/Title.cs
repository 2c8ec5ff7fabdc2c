/*
 * Drives the title screen: new game, opening the load panel, volume sliders, external pages and
 * quitting. The sliders start at MasterAudio's current levels and write back to its persistent
 * settings. zフェイズ is set only by the load button, and a right-click closes the load panel only
 * while it holds "ロード".
 */
using UnityEngine;
using UnityEngine.UI;

public class Title : MonoBehaviour
{
    public GameObject obUIキャンバス;
    public GameObject obロードセーブパネル;
    public SceneSave_Load SceneSave_Load;
    public Slider slBGMスライダー;
    public Slider slSEスライダー;
    SystemData sysData;
    public Text txセーブロード左パネル;



    string zフェイズ;
    
    // Use this for initialization
    void Start ()
    {
        
        slBGMスライダー.value = DarkTonic.MasterAudio.MasterAudio.PlaylistMasterVolume;
        slSEスライダー.value = DarkTonic.MasterAudio.MasterAudio.MasterVolumeLevel;
    }
    
    // Update is called once per frame
    void Update ()
    {
        if (Input.GetMouseButtonUp(1))
        {
            if (zフェイズ == "ロード")
            {
                MCM.SEキャンセル();
                obロードセーブパネル.SetActive(false);
                zフェイズ = string.Empty;
            }
        }
    }
    
    public void _ニューゲームボタン()
    {
        // Blocks further canvas clicks during the fade. It then clears FPM.PP and resets the file
        // ID to 0 before the fade chain loads the Main scene.
        obUIキャンバス.GetComponent<CanvasGroup>().interactable = false;
        FPM.PP = null;
        FPM.z現在のファイルID = 0;

        Fader.Instance
            .FadeIn(1f)
            .Pause(0.5f)
            .LoadLevel("Main")
            .FadeOut(1f)
            .Pause(0.5f)
            
            ;
        
    }
    
    public void _おまけボタン()
    {
        Application.OpenURL("http://studio.example/main/game/omake.htm");
    }

	public void _寄付ボタン(){
		Application.OpenURL("http://studio.example/main/support/patron.htm");
	}

	public void _説明書ボタン(){
        Application.OpenURL("http://studio.example/main/game/help.htm");
    }
    
    public void _終了ボタン()
    {
        Application.Quit();
    }
    
    public void _ロードボタンクリック()
    {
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
