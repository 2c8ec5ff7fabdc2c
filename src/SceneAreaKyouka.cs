/*
 * Runs the once-per-turn 地域振興 flow in two zフェイズ phases. In エリア選択 only player areas below their
 * 振興回数上限 are clickable; in 強化内容選択 a panel previews the four possible gains. _エリアクリック computes that
 * preview into the z強化後 fields. _強化確定ボタン applies the toggled option, sets MCM.gd.z地域振興済み, disables
 * the command button and clears both this phase and MainMA's. A right click in MainMA's エリア強化
 * phase steps back from option choice to area choice, or leaves the mode from area choice.
 */
using System.Xml.Serialization;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;




public class SceneAreaKyouka : MonoBehaviour
{

    // エリアボタン親をアタッチする
    public GameObject obエリア親;
    public GameObject obスクリプトマネージャー;
    public GameObject obメインコマンドパネル;
    public GameObject obエリア強化パネル;
    // 強化ボタンを選択したときにすべてのエリアを選択不可能にする命令のため
    public GameObject obエリア強化ボタン親;
    // メインコマンドパネルで強化ボタンを使用不可にさせる
    public GameObject obコマンドエリア強化ボタン;
    public Text txヘルプテキスト;


    // 地域振興パネル内のテキスト
    public Text txエリア名;
    public Text tx税収;
    public Text tx食料;
    public Text tx工業;
    public Text tx陣地防御;

    public string zフェイズ;

    private GameArea zゲームエリア;

    // 強化後のパラメーター
    private int z強化後税収;
    private int z強化後食料;
    private int z強化後工業;
    private int z強化後陣地;

    // 強化前の税収
    private int z強化前の税収;

    public Image im地域振興写真;


    void Start()
    {
    }





    void Update()
    {



        if (obスクリプトマネージャー.GetComponent<MainMA>().zメインフェイズ == "エリア強化")
        {
            if (Input.GetMouseButtonUp(1) == true) // 右クリックすると地域振興をやめる
            {

                MCM.SEキャンセル();
                // Leaving from area choice restores every area button and the main commands. Both
                // checks cannot run on one click, because this one blanks zフェイズ.
                if (zフェイズ == "エリア選択")
                {
                    obエリア強化パネル.SetActive(false);
                    obメインコマンドパネル.SetActive(true);

                    _全エリアボタンのInteractableを操作(true);

                    txヘルプテキスト.text = string.Empty;
                    zフェイズ = string.Empty;
                    obスクリプトマネージャー.GetComponent<MainMA>().zメインフェイズ = string.Empty;
                }

                // Re-running the start handler hides the panel and resets the phase to エリア選択.
                if (zフェイズ == "強化内容選択")
                {
                    _エリア強化ボタンクリック();

                }

            }
        }

    }

    /// <summary>
    /// Leaves MainMA's phase as the caller set it.
    /// </summary>
    public void _エリア強化ボタンクリック()
    {

        // 未発展の領土だけbuttonでInteractable状態。
        _強化可能なエリアをONーそれ以外や敵をOFF();

        obメインコマンドパネル.SetActive(false);
        obエリア強化パネル.SetActive(false);


        txヘルプテキスト.text = "強化するエリアを選択。地域振興は1ターンに１エリアに対してのみ可能。";

        zフェイズ = "エリア選択";
    }

    // 振興後のパラメーターを取得する。
    public void _強化後パラメーター取得(GameArea ga)
    {
        // Preview tax = round((z税収係数 + 0.075) × z人口) + half the industry gained since z初期工業力,
        // minus _工業力が生み出す税収 when producing weapons. E.g. 0.1, population 100, industry 14 from 10,
        // civilian: round(17.5) = 18, plus 2 = 20.
        int n工業力上昇分 = 0;
        // 初期値からの工業力の上昇分
        n工業力上昇分 = ga.z工業力 - ga.z初期工業力;
        z強化後税収 = Mathf.RoundToInt((ga.z税収係数 + 0.075f) * ga.z人口);
        z強化後税収 += n工業力上昇分 / 2;  // 民生品は工業税率1　防衛品は0.5倍の加税となる。
　　　　　　if(ga.z生産内容 != 0) { z強化後税収 -= ga._工業力が生み出す税収(); }  // 防衛品の場合必要なくなる
        // 食料生産量は現在値から加算
        z強化後食料 = ga.z食料生産量 + 10;
        // 工業力も現在値から加算
        z強化後工業 = ga.z工業力 + 2;
        // 陣地も現在値から加算
        z強化後陣地 = ga.z陣地防御 + 10;

        // 現在の税収を計算しておこう
        z強化前の税収 = ga._税収();
    }


    /// <summary>
    /// Option 0 adds the same 0.075 used in the preview; options 1 to 3 copy the preview values, so
    /// the preview must be computed for this area first. Any i increments z振興回数.
    /// </summary>
    public void _強化実行(int i, GameArea ga)
    {
        // 税収上昇はまだ使っていないゲームエリアのパラメータに仕込んでおき、次ターンから地域振興の結果
        // が出る。
        if (i == 0) { ga.z税収係数 += 0.075f; }
        if (i == 1) { ga.z食料生産量 = z強化後食料; }
        if (i == 2) { ga.z工業力 = z強化後工業; }
        if (i == 3) { ga.z陣地防御 = z強化後陣地; }
        ga.z振興回数++;

    }





    public void _エリアクリック(BaseEventData bed)
    {
    

        // Ignored outside the mode or when nothing is selected.
        if (zフェイズ == string.Empty) { return; }
        if (bed.selectedObject == null) { return; }

        zゲームエリア = FPM.GameAreas[bed.selectedObject.GetComponent<GameArea>().zID];

        _強化後パラメーター取得(zゲームエリア);

        tx税収.text = "税収" + "\n" + z強化前の税収 + "→" + z強化後税収;
        tx食料.text = "食料生産量" + "\n" + zゲームエリア.z食料生産量 + "→" + z強化後食料;
        tx工業.text = "工業力" + "\n" + zゲームエリア.z工業力 + "→" + z強化後工業;
        tx陣地防御.text = "陣地防御" + "\n" + zゲームエリア.z陣地防御 + "→" + z強化後陣地;


        txヘルプテキスト.text = "このエリアをどう強化するか選択。";

        obエリア強化パネル.SetActive(true);

        // The path is AreaImage/AreaP plus the area name; Resources.Load returns null when no such
        // sprite exists.
        im地域振興写真.sprite = Resources.Load<Sprite>("AreaImage/AreaP" + zゲームエリア.zエリア名);

        // Buttons stay as set for selection, so clicking another eligible area during option
        // choice just refreshes the preview.
        zフェイズ = "強化内容選択";
    }


    public void _強化確定ボタン()
    {
        MCM.SEクリック();
        MCM.SEPlay("車_Freem");
        // The toggle ID picks the option, applied to the last clicked area.
        int i = obエリア強化ボタン親.GetComponent<RadioButtonOya>().zオンになっているトグルID;

        _強化実行(i, zゲームエリア);

        MCM.gd.z地域振興済み = true;
        // MainMA.Start also keeps this button disabled while z地域振興済み is set; _IEターン終了 clears both.
        obコマンドエリア強化ボタン.GetComponent<Button>().interactable = false;
        obエリア強化パネル.SetActive(false);
        obメインコマンドパネル.SetActive(true);



        _全エリアボタンのInteractableを操作(true);

        txヘルプテキスト.text = string.Empty;
        zフェイズ = string.Empty;
        obスクリプトマネージャー.GetComponent<MainMA>().zメインフェイズ = string.Empty;
    }

    private void _全エリアボタンのInteractableを操作(bool b)
    {
        foreach (Transform t in obエリア親.transform)
        {
            t.GetComponent<Button>().interactable = b;
        }
    }

    private void _強化可能なエリアをONーそれ以外や敵をOFF()
    {
        foreach (Transform t in obエリア親.transform)
        {
            // Eligible means owned by FPM.PP with z振興回数 strictly below the cap, e.g. 2 of 3
            // allowed, 3 of 3 not.
            if (t.GetComponent<GameArea>().z支配者ID == FPM.PP.zID && t.GetComponent<GameArea>().z振興回数 < t.GetComponent<GameArea>().z振興回数上限)
            {
                t.GetComponent<Button>().interactable = true;
            }
            else
            {
                t.GetComponent<Button>().interactable = false;
            }
        }
    }






}
