/*
 * Refreshes the header every frame from the player prefecture FPM.PP, and fills the right window
 * and prefecture panel when an area is selected. Update first syncs the header flag and name;
 * outside the プレイヤー県選択 phase it then writes the date, reserves and prefecture totals, and during
 * selection it hides the header parameters. _エリアテキスト変更 writes the area's figures and then the
 * totals of the prefecture that owns it, which need not be the player's.
 */
using System.Xml.Serialization;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class MainUI : MonoBehaviour {

    public GameObject ヘッダーテキスト;
    public GameObject obエリア親;
    public GameObject obプレイヤー県旗;
    public GameObject ob右ウィンドウ;
    public GameObject obヘッダーパラメーター親;
    public GameObject obエリア情報パネル;

    public Text tx年月テキスト;
    public Text txプレイヤー県テキスト;

    public Text tx予備戦力テキスト;

    public Text tx県名データ表題テキスト;
    public Text txエリア名と支配者名テキスト;
    public Text txaw基本パラテキスト;
    public Text txaw財政テキスト;
    public Text txaw食料テキスト;
    public Text txaw発電テキスト;
    public Text txaw生産内容テキスト;
    public Text txaw兵力テキスト;

    public Text pr基本パラテキスト;
    public Text pr財政テキスト;
    public Text pr食料テキスト;
    public Text pr発電テキスト;
    public Text pr未配備兵力テキスト;

    public FPM FPM;

    public string zヘルプテキスト保存;

    public Text tx人口;
    public Text tx資金;
    public Text tx財政健全度;
    public Text tx食料備蓄;
    public Text tx燃料備蓄;
    public Text tx電力供給率;
    public Text tx総兵力;
    public Text tx結束度;

    // 都道府県情報パネルに表示するヘッダー項目
    public Text tx人口B;
    public Text tx資金B;
    public Text tx財政健全度B;
    public Text tx食料備蓄B;
    public Text tx燃料備蓄B;
    public Text tx電力供給率B;
    public Text tx総兵力B;
    public Text tx結束度B;



    void Start() {
    }


    /// <summary>
    /// Runs every frame, so the header follows changes made elsewhere without explicit refresh
    /// calls.
    /// </summary>
    void Update() {
        _県名と旗をプレイヤー県にする();

        var p = FPM.PP;

　　　　if (MCM._maメインフェイズ("変更しない") != "プレイヤー県選択") {
            obヘッダーパラメーター親.SetActive(true);
　　　　    // ヘッダーの表示を左上に追う
　　　　    tx年月テキスト.text = MCM.gd.z年 + "年" + MCM.gd.z月 + "月";
　　        tx予備戦力テキスト.text = "歩兵" + p.z予備歩兵 + "　砲兵" + p.z予備砲兵 + "　高射" + p.z予備高射 + "\n戦車" + p.z予備戦車 + "　ヘリ" + p.z予備ヘリ;

            tx人口.text = p._人口合計().ToString() + "万人";
            tx資金.text = p.z資金.ToString();
            tx財政健全度.text = p._財政健全度テキスト表示();
            tx食料備蓄.text = p._備蓄食料テキスト表示();
            tx燃料備蓄.text = p.z燃料.ToString();
            tx電力供給率.text = p._電力供給率テキスト表示();
            // The total is shown plain only while it is strictly below the cap. At or over the
            // cap, e.g. 50/50, it is wrapped in an orange rich-text color tag.
            if (p._兵力上限() > p._総兵力数()) {
                tx総兵力.text = string.Empty + p._総兵力数() + "/" + p._兵力上限();
            }
            else {
                tx総兵力.text = "<color=#FFA500>" + p._総兵力数() + "/" + p._兵力上限() + "</color>";
            }
            tx結束度.text = p.z結束度.ToString();
　　　　}
　　　　else {
　　　　    obヘッダーパラメーター親.SetActive(false);
　　　　}

    }


    // 地域情報を右ウィンドウで表示
    public void _エリアテキスト変更(GameArea gameArea) {

        ob右ウィンドウ.SetActive(true);
        obエリア情報パネル.SetActive(true);
        var s生産内容 = string.Empty;

        // 生産内容
        if(gameArea.z生産内容 == 0) {
            // z生産内容 codes work as follows: 0 is civilian goods, shown as tax income; 1 is infantry
            // with its own rate; 2 to 5 share the land-weapon rate. Any other value leaves the
            // text empty.
            s生産内容 = "民生品" + "\n税収+" + gameArea._工業力が生み出す税収() + "/月";
        }
        if(gameArea.z生産内容 == 1) {
            s生産内容 = "歩兵" + "\n" + gameArea._生産効率歩兵() + "/月";
        }
        if(gameArea.z生産内容 == 2) {
            s生産内容 = "砲兵" + "\n" + gameArea._生産効率陸戦兵器() + "/月";
        }
        if(gameArea.z生産内容 == 3) {
            s生産内容 = "高射" + "\n" + gameArea._生産効率陸戦兵器() + "/月";
        }
        if(gameArea.z生産内容 == 4) {
            s生産内容 = "戦車" + "\n" + gameArea._生産効率陸戦兵器() + "/月";
        }
        if(gameArea.z生産内容 == 5) {
            s生産内容 = "ヘリ" + "\n" + gameArea._生産効率陸戦兵器() + "/月";
        }

        // 名前
        txエリア名と支配者名テキスト.GetComponent<Text>().text = gameArea.zエリア名 + "(" + gameArea._支配者名() + ")";

        // 基本パラメーター
        txaw基本パラテキスト.text = "人口:" + gameArea.z人口 + "万人"
                                        + "\n工業力:" + gameArea.z工業力
                                         + "\n地域振興" + gameArea.z振興回数 + "/" + gameArea.z振興回数上限
                                          + "\n陣地防御" + gameArea.z陣地防御;


        // Food balance below is production minus z人口, so each population unit consumes one food
        // per month.
        txaw生産内容テキスト.text = "生産:" + s生産内容 + "\n";


        // 財政
        txaw財政テキスト.text = gameArea._財政健全度テキスト表示() + "\n"
          + "税収:" + gameArea._税収()
            + "/月\n行政費:" + gameArea._行政経費() + "/月";

        // 食料
        txaw食料テキスト.text = ExClass._収支表示("食料収支:",gameArea.z食料生産量 - gameArea.z人口,"#FFA500") + "\n"
        + "生産量:" + gameArea.z食料生産量 + "/月"
            + "\n消費量:" + gameArea.z人口 + "/月";

        // 発電
        txaw発電テキスト.text = ExClass._収支表示("電力収支:",gameArea.z発電量 - gameArea._電力使用量(),"#FFA500") + "\n"
          + "発電量:" + gameArea.z発電量 + "\n"
            + "消費量:" + gameArea._電力使用量();

        // 兵器は味方にだけ教える
        if (FPM.PP == FPM.GamePrefectures[gameArea.z支配者ID]) {
            // Unit counts are filled only when the owner is FPM.PP. For others the text is
            // cleared, so counts from an earlier selection never remain.
            txaw兵力テキスト.text = "歩兵" + gameArea.z歩兵
              + "\n砲兵" + gameArea.z砲兵 + "\n高射"
                + gameArea.z高射 + "\n戦車" + gameArea.z戦車 + "\nヘリ"
                  + gameArea.zヘリ;
              }
            else {
                txaw兵力テキスト.text = string.Empty;
            }

        // 右ウィンドウと連動して都道府県情報パネルの中身も替える
        GamePrefecture gp = FPM.GamePrefectures[gameArea.z支配者ID];

        // gp comes from the area's z支配者ID, so the panel shows the owner's data, enemy prefectures
        // included, unlike the unit counts above.
        tx県名データ表題テキスト.text = gp.z都道府県名 + "総合情報";


        // 都道府県のデータ───────────
        // 財政
        pr財政テキスト.text = "蓄積税収:" + gp.z次回税収蓄積 + "\n蓄積行政費:" + gp.z次回行政費蓄積 + "\n蓄積軍維持費:" + gp.z次回軍維持費蓄積
            + "\n税収/月:" + gp._税収合計() + "(" + gp._電力不足による税収ロステキスト表示() + ")\n行政費/月:" + gp._行政経費() + "\n軍維持費/月:" + gp._軍事経費();
        // Prefecture consumption is the population total, matching the per-area rule.
        pr食料テキスト.text = "生産量:" + gp._食料生産量合計() + "/月\n消費量:" + gp._人口合計() + "/月";
        pr発電テキスト.text = "発電量:" + gp._発電量合計() + "\n消費量:" + gp._電力使用量合計();

        // ヘッダーのデータ 
        tx人口B.text = "人口:" + gp._人口合計().ToString() + "万人";
        tx資金B.text = "資金:" + gp.z資金.ToString();
        tx財政健全度B.text = "財政健全度:" + gp._財政健全度テキスト表示();
        tx食料備蓄B.text = "食料備蓄:" + gp._備蓄食料テキスト表示();
        tx燃料備蓄B.text = "燃料備蓄:" + gp.z燃料.ToString();
        tx電力供給率B.text = "電力供給率:" + gp._電力供給率テキスト表示();

        // Same rule as the header: orange once the total reaches the cap.
        if (gp._兵力上限() > gp._総兵力数()) {
            tx総兵力B.text = "総兵力:" + gp._総兵力数() + "/" + gp._兵力上限();
        }
        else {
            tx総兵力B.text = "総兵力:<color=#FFA500>" + gp._総兵力数() + "/" + gp._兵力上限() + "</color>";
        }
        tx結束度B.text = "結束度:" + gp.z結束度.ToString();

    }

    // プレイヤー県の変更に合わせ、ヘッダーの旗画像、プレイヤー県テキストを変更する
    private void _県名と旗をプレイヤー県にする() {
        // Nothing to show while FPM.PP is null.
        if (FPM.PP == null) { return; }
         // Copies the sprite of the first area child owned by the player. If the player owns no
         // area, the previous flag stays.
         foreach (Transform t in obエリア親.transform) {
            if (t.GetComponent<GameArea>().z支配者ID == FPM.PP.zID) {
                obプレイヤー県旗.GetComponent<Image>().sprite = t.GetComponent<Image>().sprite;
                break;
            }
         }
        txプレイヤー県テキスト.text = FPM.PP.z都道府県名;
    }


   



}
