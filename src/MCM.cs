/*
 * Holds scene objects and the GD game data in static fields, filled by name lookup in Awake, plus
 * static helpers other scripts call without an MCM instance. The helpers raise or lower area
 * highlight sprites through sortingOrder, switch raycast blocking on the area canvas, and swap the
 * help text while keeping a copy in MainUI. They also read text from Resources and play effects
 * and playlists through MasterAudio. All of them rely on Awake having run.
 */
using UnityEngine;
using UnityEngine.UI;
using DarkTonic.MasterAudio;

public class MCM : MonoBehaviour
{
    //始まり　オブジェクト群の参照変数 　MCMによる外部管理用　どこでも取得できる
    //「エリアキャンバス」
    //「エリア親」
    //「ヘルプテキスト」
    public static GameObject obエリアキャンバス;
    public static GameObject obエリア親;
    public static GameObject obヘルプテキスト;
    public static GameObject obスクリプトマネージャー;
    //終わり　オブジェクト群の参照変数　MCMによる外部管理用　どこでも取得できる

    //始まり　ゲームデータ参照変数　MCMによる外部管理用　どこでも取得できる
    public static GD gd;
    //ゲームデータGDスクリプトへの参照変数の作成

    //終わり　ゲームデータ参照変数　MCMによる外部管理用　どこでも取得できる

    // Use this for initialization
    void Awake()
    {
     //オブジェクト群の参照変数　初期代入
        obエリアキャンバス = GameObject.Find("エリアキャンバス");
        // Lookups use exact object names in Awake, which runs before any Start, so other scripts
        // can use these statics from Start on. Renaming an object leaves its static null.
        obエリア親 = GameObject.Find("エリア親");
        obヘルプテキスト = GameObject.Find("ヘルプテキスト");
        obスクリプトマネージャー = GameObject.Find("スクリプトマネージャー");

        //ゲームデータ参照変数　初期代入
        gd = obスクリプトマネージャー.GetComponent<GD>();

    }

    // Update is called once per frame
    void Update()
    {

    }

    //オブジェクトやゲームデータ編集関数群

    /// <summary>
    /// すべてのエリアの点滅をフラグで、オンオフ
    /// </summary>
    public static void _area全エリアの点滅(bool b)
    {
        foreach (Transform child in obエリア親.transform)
        {
            // Children without an エリア点滅 child are skipped; sortingOrder 1 brings the highlight
            // forward and 0 sends it back.
            if (child.transform.FindChild("エリア点滅") != null)
            {
                if (b) { child.transform.FindChild("エリア点滅").gameObject.GetComponent<SpriteRenderer>().sortingOrder = 1; }
                if (!b) { child.transform.FindChild("エリア点滅").gameObject.GetComponent<SpriteRenderer>().sortingOrder = 0; }
            }
        }
    }

    /// <summary>
    /// エリアキャンバスで、タップ・ダブルタップを通させない様に
    /// </summary>
    public static void _areaエリアキャンバス無効化(bool b)
    {
        // Turning blocksRaycasts off lets taps pass through the area canvas, and passing false
        // restores blocking.
        if (b) { obエリアキャンバス.GetComponent<CanvasGroup>().blocksRaycasts = false; }
        if (!b) { obエリアキャンバス.GetComponent<CanvasGroup>().blocksRaycasts = true; }
    }

    ///エリア点滅演出を直接指定したエリアデータで行う
    public static void _areaアクティブエリア直接指定(GameArea ga)
    {
        //エリア親オブジェクトの中から子を取得。
        foreach (Transform child in obエリア親.transform)
        {
            //エリア親オブジェクトに含まれている全てのエリア点滅オブジェクトのソートオーダーを0にする
            child.transform.FindChild("エリア点滅").gameObject.GetComponent<SpriteRenderer>().sortingOrder = 0;
            //もし、エリアデータ子とエリアデータ実引数ga（直接指定して発動したらgaはグローバル格納のGD.obアクティブエリアになる。要注意）のIDが一致したら
            if (child.GetComponent<GameArea>().zID == ga.zID)
            {
                //その子オブジェクトのエリア点滅演出オブジェクトのソートオーダーを１にして見る。（アルファ値も操作可能在りなので透明度制御も可能です。）
                child.transform.FindChild("エリア点滅").gameObject.GetComponent<SpriteRenderer>().sortingOrder = 1;
                //MainUIスクリプトの機能 構成テキストを変更。
                obスクリプトマネージャー.GetComponent<MainUI>()._エリアテキスト変更(ga);
            }
        }
    }

    /// <summary>
    /// 全エリア点滅解除
    /// </summary>
    public static void _area全エリア点滅解除()
    {
        foreach (Transform child in obエリア親.transform)
        {
            // This assumes every child has an エリア点滅 child.
            GameObject ob = child.transform.FindChild("エリア点滅").gameObject;
            ob.GetComponent<SpriteRenderer>().sortingOrder = 0;
        }
    }

    ///テキストオブジェクトの変更
    public static void _txヘルプテキスト変更(string st)
    {
        obヘルプテキスト.GetComponent<Text>().text = st;
        // The saved copy is set to the new text itself.
        obスクリプトマネージャー.GetComponent<MainUI>().zヘルプテキスト保存 = st;
    }
    /// <summary>
    /// テキストオブジェクトの一時的な変更
    /// </summary>
    public static void _tx一時ヘルプテキスト変更(string st)
    {
        // The text on screen is saved before it is overwritten, so the earlier text stays in
        // zヘルプテキスト保存.
        obスクリプトマネージャー.GetComponent<MainUI>().zヘルプテキスト保存 = obヘルプテキスト.GetComponent<Text>().text;
        obヘルプテキスト.GetComponent<Text>().text = st;
    }

    /// <summary>
    /// テキストオブジェクトの変更(外部ファイルから)
    /// </summary>
    public static void _txヘルプテキスト変更ー外部ファイル(string zzパス)
    {
        //変換したいファイルがあるパス Resourcesは固定なのでそれ以下のパス

        //ロードしたテキストデータの格納
        TextAsset textAsset = Resources.Load(zzパス, typeof(TextAsset)) as TextAsset;
        // The path is relative to a Resources folder and has no file extension, as Resources.Load
        // expects.
        string dctext = textAsset.text;

        obスクリプトマネージャー.GetComponent<MainUI>().zヘルプテキスト保存 = obヘルプテキスト.GetComponent<Text>().text;
        obヘルプテキスト.GetComponent<Text>().text = dctext;
    }

    /// <summary>
    /// テキストファイルをリソースフォルダから文字列で取り出します　MCMの外部専用です。
    /// </summary>
    public static string _tx外部テキスト返す(string zzパス)
    {
        //変換したいファイルがあるパス Resourcesは固定なのでそれ以下のパス

        //ロードしたテキストデータの格納
        TextAsset textAsset = Resources.Load(zzパス, typeof(TextAsset)) as TextAsset;
        return textAsset.text;
    }

    /// <summary>
    /// MAスクリプトのメインフェイズ情報を編集する メインフェイズはMAスクリプトの3つのテスト版の内容説明的フェイズ文字列のこと
    /// </summary>
    public static string _maメインフェイズ(string st = "変更しない")
    {
        // The default 変更しない acts as a marker: passing it, or nothing, only reads the current
        // phase.
        if (st != "変更しない") { obスクリプトマネージャー.GetComponent<MainMA>().zメインフェイズ = st; }
        return obスクリプトマネージャー.GetComponent<MainMA>().zメインフェイズ;
    }

    //オブジェクトやゲームデータ編集関数群　ーここまでー





    //効果音再生管理群　始まり　
    public static void SEクリック()
    {
        // Plays the クリック音 variation of the SE sound group at full volume, default pitch and no
        // delay.
        MasterAudio.PlaySound("SE", 1f, null, 0, "クリック音");
    }
    public static void SEキャンセル()
    {
        MasterAudio.PlaySound("SE", 1f, null, 0, "キャンセル");
    }
    public static void SEPlay(string st)
    {
        // Any variation name in the SE group can be passed.
        MasterAudio.PlaySound("SE", 1f, null, 0, st);
    }
    public static void BGMPlay(string PlaylistName, string BGMName)
    {
        //'BIY4_GameSetting_Prefab'オブジェクトの配下にもぐなのも、音に関してエディター的な機能しかなく、直接関係していないので
        //同じプレハブだけど異質な役目を持ったオブジェクトは除外して、探して記憶。（Playlistコントローラーは上記のエディターと似たような担当だから聞いてそうだ）
        PlaylistController playlist = GameObject.Find("PlaylistController").GetComponent<PlaylistController>();
        //BGMのプレイリストを選択　trueでなくてもよろし。
        playlist.ChangePlaylist(PlaylistName, false);
        // The playlist is switched first, so the named clip is looked up in it.
        MasterAudio.TriggerPlaylistClip(BGMName);
    }
    /// <summary>
    /// BGM 戦時体制
    /// </summary>
    public static void BGM戦時体制()
    {
        PlaylistController playlist = GameObject.Find("PlaylistController").GetComponent<PlaylistController>();
        playlist.ChangePlaylist("BGM", false);
        MasterAudio.TriggerPlaylistClip("戦時体制");
    }
    /// <summary>
    /// 戦闘
    /// </summary>
    public static void BGM戦闘()
    {
        PlaylistController playlist = GameObject.Find("PlaylistController").GetComponent<PlaylistController>();
        playlist.ChangePlaylist("BGM", false);
        // Battle plays the clip named タイトル from the BGM playlist.
        MasterAudio.TriggerPlaylistClip("タイトル");
    }

    /// <summary>
    /// BGM　メインテーマ
    /// </summary>
    public static void BGMメインテーマ()
    {
        PlaylistController playlist = GameObject.Find("PlaylistController").GetComponent<PlaylistController>();
        // With no player prefecture, the main theme plays from BGM.
        if (FPM.PP == null)
        {
            playlist.ChangePlaylist("BGM", true);
            MasterAudio.TriggerPlaylistClip("メインテーマ");
            return;
        }
        //BGMのプレイリストを代表IDが少ない順に
        switch (FPM.PP.zID)
        {
            // Player IDs 1 to 4 each switch to their own playlist without naming a clip; any other
            // ID falls back to the main theme on BGM.
            case 1:
                playlist.ChangePlaylist("電力エリア", true);
                break;

            case 2:
                playlist.ChangePlaylist("地方都市エリア", true);
                break;

            case 3:
                playlist.ChangePlaylist("工業エリア", true);
                break;

            case 4:
                playlist.ChangePlaylist("一次産業エリア", true);
                break;

            default:
                //trueの場合、一時停止再生から流してしまう。
                playlist.ChangePlaylist("BGM", true);

                //MCMを通じて再生させる様にしてみる。
                MasterAudio.TriggerPlaylistClip("メインテーマ");
                break;
        }
    }

    //効果音再生管理群　



    //ーーここまで

}
