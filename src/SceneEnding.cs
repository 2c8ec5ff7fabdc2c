/*
 * Checks for the end of the game and shows the ending screen, and handles that screen's buttons.
 * _エンディング判定 counts FPM.PP._支配領域s(): with none left it shows the game-over panels. When the count
 * equals FPM.GameAreas.Length - 1 it records FPM.PP.zID as cleared, saves the system data, writes
 * the ending text and shows the end panel. The other buttons fade back to the "Title" scene or
 * open external pages.
 */
using UnityEngine;
using UnityEngine.UI; // usingが必要。
using DarkTonic.MasterAudio; //マスターオーディオを使う場合。

public class SceneEnding : MonoBehaviour
{
    public GameObject obUIキャンバス;
    public GameObject obエンディングパネル;
    public GameObject obエンドパネル;
    public GameObject obゲームオーバー;
    public GameObject obその他マネージャー;

    public Text txエンディング1;

    // Use this for initialization
    void Start ()
    {

    }
	
	// Update is called once per frame
	void Update ()
    {
        
    }

    //行動を終了したときに四国統一判定と敗北判定
    public void _エンディング判定()
    {
        if (FPM.PP._支配領域s().Count == 0) //支配領域がなくなった時
        {
            // Stops the playlist before the game-over panels are shown.
            MasterAudio.StopPlaylist(); //マスターオーディオを使う場合。

            MCM._maメインフェイズ("エンディング");
            this.obエンディングパネル.SetActive(true);
            this.obゲームオーバー.SetActive(true);
            this.obエンドパネル.SetActive(false);

        } else if (FPM.PP._支配領域s().Count == FPM.GameAreas.Length - 1) //自分以外ならば
        {
            //クリアリストに追加し、重複を排除後（Distinctを使うのにSystem.Linqを使用）、一般IOへ保存。
            SystemData.zクリア都道府県IDs.Add(FPM.PP.zID);
            // Distinct keeps each ID once, so clearing with the same ID again does not grow the
            // list; ToList replaces the list object.
            SystemData.zクリア都道府県IDs = System.Linq.Enumerable.ToList(System.Linq.Enumerable.Distinct(SystemData.zクリア都道府県IDs));
            obその他マネージャー.GetComponent<SceneSave_Load>()._一般システムデータ保存();

            MCM.BGMPlay("BGM", "メインテーマ"); //マスターオーディオを使わない場合

            txエンディング1.text = "四国は" + FPM.PP.z都道府県名 +"によって統一された！\n";
            // IDs 1 to 4 each add one more line; any other ID gets only the first line.
            if (FPM.PP.zID == 1){ txエンディング1.text += "徳島では県民が戦勝阿波おどりで熱狂し、高知でもよさこい節の代わり阿波おどりが踊られた。";}
            if (FPM.PP.zID == 2) { txエンディング1.text += "池田ダムの吉野川北岸用水取水口は常に全開だ。うどんを茹でる水の心配は、もう不要である。"; }
            if (FPM.PP.zID == 3) { txエンディング1.text += "高知と徳島に伊予柑をうえ、水不足の香川にはポンジュースの川を流した。"; }
            if (FPM.PP.zID == 4) { txエンディング1.text += "阿波おどりを取り潰しよさこい節に統一し、伊予柑の代わりにゆずを植えるなどの改革が進められた。"; }

            MCM._maメインフェイズ("エンディング");
            this.obエンディングパネル.SetActive(true);
            this.obエンドパネル.SetActive(true);
            this.obゲームオーバー.SetActive(false);

        }

    }
    //フェードアウトしてタイトルへ
    public void _タイトルに戻るボタン()
    {
        // Blocks further clicks on the canvas while the fade and scene load run.
        obUIキャンバス.GetComponent<CanvasGroup>().interactable = false;

        // Runs in order: fade, pause, load "Title", fade, pause.
        Fader.Instance.
            FadeIn(1.0f).              // フェードアウト
            Pause(0.5f).                 // 一時停止
            LoadLevel("Title").     // シーンを切り替える
            FadeOut(1.0f).               // フェードイン
            Pause(0.5f);               // なんか動いてへんと不安になるから停止
    }


    // ====おまけ各種====
    public void _おまけボタン()
    {
        Application.OpenURL("http://game-site.example/main/yonngokusi/omake.htm"); //URLを開く
    }
    public void _寄付ボタン()
    {
        Application.OpenURL("http://game-site.example/main/bosyu/patron.htm"); //URLを開く
    }

    public void _ツイートボタン()
    {
        // EscapeURL encodes the whole message, including the hashtag, so it is passed as a single
        // text parameter.
        Application.OpenURL("http://twitter.com/intent/tweet?text=" + WWW.EscapeURL("四国を" + FPM.PP.z都道府県名 + "で統一した！ " + "「四国志大戦 ～県知事の野望～」" + " http://game-site.example/main/yonngokusi/index.htm #四国志大戦")); //URLを開き、文字をエンコードする
    }

}
