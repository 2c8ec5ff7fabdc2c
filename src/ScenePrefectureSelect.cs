/*
 * Drives the prefecture information view on the map. Clicking an area flag loads that area's owner
 * prefecture into FPM.z選択中のGP, swaps the area panel for the prefecture panel, fills the
 * description from a Resources text asset and shows the matching photo. The zフェイズ string records
 * which sub-state is open, and Update watches for a right click in each state to restore the
 * panels. When the main phase is not empty, the click also opens the selection command and the
 * description scroll. The start button then fades the screen while IEゲーム開始 copies the selection
 * into FPM.PP and opens the situation report.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using MadLevelManager;
using UnityEngine.EventSystems;

public class ScenePrefectureSelect : MonoBehaviour {

    public GameObject obスクリプトマネージャー;

    public GameObject ob都道府県解説スクロール;                         //プレイヤー県選択の解説に使うコマンドパネル。
    public GameObject ob都道府県解説;                                   //プレイヤー県選択の解説に使うコマンドパネルの親。
    public GameObject obエリア親;
    public GameObject obメインコマンドパネル;
    public GameObject ob選択コマンド;

    public GameObject ob写真親;                            //たくさんの写真が入っている。
    public GameObject obシステム説明パネル;


    public GameObject obエリア情報パネル;
    public GameObject ob都道府県情報パネル;

    public GameObject obUIキャンバス;
    public Text txヘルプテキスト;                                   //画面上部に説明文を表示
    public Text tx都道府県テキスト;
    public Text tx県名テキスト;

    public Image sp県旗;

    /// <summary>
    /// Owner ID of the last clicked area. It is used as the index into FPM.GamePrefectures, as the
    /// text file name and as the photo position.
    /// </summary>
    private int z支配者ID;



    /// <summary>
    /// Sub-state string: "オープニング" while choosing a prefecture, "都道府県情報参照" while only viewing, and
    /// empty otherwise.
    /// </summary>
    public string zフェイズ;

    public FPM FPM;
    public SceneSituation SceneSituation;



    void Start()
    {

    }

    void Update()
    {
        // Right clicks are handled only when the main phase read back from MCM._maメインフェイズ is empty
        // or is the prefecture choice.
        if (MCM._maメインフェイズ("変更しない") == string.Empty || MCM._maメインフェイズ("変更しない") == "プレイヤー県選択")
        {
            if (zフェイズ == "オープニング")
            {
                if (Input.GetMouseButtonUp(1))       //右クリックだったら
                {
                    MCM.SEキャンセル();

                    ob都道府県解説スクロール.SetActive(false);

                    ob選択コマンド.SetActive(false);

                    obシステム説明パネル.SetActive(true);

                    obエリア情報パネル.SetActive(true);
                    ob都道府県情報パネル.SetActive(false);

                    // Clearing the sub-state stops further right clicks from being handled here
                    // until another area is clicked.
                    zフェイズ = string.Empty;
                }
            }

            else if (zフェイズ == "都道府県情報参照")
            {
                if (Input.GetMouseButtonUp(1))       //右クリックだったら
                {
                    MCM.SEキャンセル();
                    ob都道府県解説スクロール.SetActive(false);

                    obエリア情報パネル.SetActive(true);        //エリア情報パネルを出す。
                    ob都道府県情報パネル.SetActive(false);

                    obメインコマンドパネル.SetActive(true);

                    MCM._txヘルプテキスト変更(string.Empty);

                    zフェイズ = string.Empty;
                }
            }

        }

        // Runs every frame while something is selected. The flag comes from the first area child
        // whose owner matches the selection; if no area matches, the previous sprite stays.
        if (FPM.z選択中のGP != null)
        {
            foreach (Transform k in obエリア親.transform)
            {
                if (k.GetComponent<GameArea>().z支配者ID == FPM.z選択中のGP.zID)
                {
                    sp県旗.sprite = k.GetComponent<Image>().sprite;
                    break;
                }
            }

            tx県名テキスト.text = FPM.z選択中のGP.z都道府県名;
        }
    }

    /// <summary>
    /// Skips the selection explanation and restores the normal command layout without touching FPM.
    /// </summary>
    public void _プレイヤー県選択カット()
    {
        ob都道府県解説.SetActive(false);

        obシステム説明パネル.SetActive(false);

        ob選択コマンド.SetActive(false);
        obメインコマンドパネル.SetActive(true);

        obエリア情報パネル.SetActive(true);       //エリア情報パネルを出す。
        ob都道府県情報パネル.SetActive(false);
    }


    public void _エリアクリック(BaseEventData bed)
    {
        if (bed.selectedObject == null) return;


        // An empty main phase means the click is a plain information lookup. Any other phase is
        // treated as choosing a prefecture.
        if (MCM._maメインフェイズ("変更しない") == string.Empty)
        {
            //プレイヤーの県選択中ではない。
            zフェイズ = "都道府県情報参照";
            MCM._txヘルプテキスト変更("都道府県情報表示中。エリア情報に戻す時は右クリック。");

            ob選択コマンド.SetActive(false);

        }
        else
        {
            //プレイヤーの県選択中。
            obメインコマンドパネル.SetActive(false);
            obシステム説明パネル.SetActive(false);
            ob選択コマンド.SetActive(true);

            ob都道府県解説.SetActive(true);
            ob都道府県解説スクロール.SetActive(true);

            // Setting the scrollbar to 1 shows the top of the description each time it opens.
            ob都道府県解説スクロール.transform.GetComponentInChildren<Scrollbar>().value = 1.0f;     //スクロールバーを上に更新してやる。

            zフェイズ = "オープニング";
        }

        obエリア情報パネル.SetActive(false);        //エリア情報パネルを非表示。
        ob都道府県情報パネル.SetActive(true);       //都道府県情報パネルを表示。

        z支配者ID = bed.selectedObject.GetComponent<GameArea>().z支配者ID;
        // The owner ID indexes FPM.GamePrefectures directly, so that list must be laid out by ID.
        FPM.z選択中のGP = FPM.GamePrefectures[z支配者ID];

        // Loads the text asset named after the owner ID; for example, owner 3 reads
        // PrefectureText/3.
        TextAsset txAsset = Resources.Load("PrefectureText/" + z支配者ID, typeof(TextAsset)) as TextAsset;       //テキストファイルを取得。
        tx都道府県テキスト.text = txAsset.text;

        // Photo children are counted from 1, so child N is shown only when the owner ID is N and
        // every other child is hidden. For example, ID 2 shows the second child.
        int k = 1;

        foreach (Transform child in ob写真親.transform)
        {
            if (k == z支配者ID)
            {
                child.gameObject.SetActive(true);
            }
            else
            {
                child.gameObject.SetActive(false);
            }
            k++;
        }
    }

    public void _ゲーム開始ボタン()
    {
        // Blocks UI input until the coroutine re-enables it at its end.
        obUIキャンバス.GetComponent<CanvasGroup>().interactable = false;

        // The chain requests a 1s fade, a 1s hold, the coroutine, then another 1s fade.
        Fader.Instance
            .FadeIn(1.0f)
            .Pause(1.0f)
            .StartCoroutine(this, IEゲーム開始())
            .FadeOut(1.0f);

    }

    private IEnumerator IEゲーム開始()
    {
        ob都道府県解説.SetActive(false);


        obシステム説明パネル.SetActive(false);     //システム説明パネルを消去。

        ob選択コマンド.SetActive(false);
        obメインコマンドパネル.SetActive(true);

        obエリア情報パネル.SetActive(true);       //エリア情報パネルを出す。
        ob都道府県情報パネル.SetActive(false);


        // The selection is copied into FPM.PP and then cleared, which also stops Update from
        // redrawing the flag and name.
        FPM.PP = FPM.z選択中のGP;
        FPM.z選択中のGP = null;
        zフェイズ = string.Empty;

        MCM._txヘルプテキスト変更(string.Empty);

        MCM.BGMメインテーマ();

        // SceneSituation shows its opening greeting only if the main phase still reads as the
        // prefecture choice at this point.
        SceneSituation._近況表示ボタンクリック();

        obUIキャンバス.GetComponent<CanvasGroup>().interactable = true;

        yield return null;
    }

}
