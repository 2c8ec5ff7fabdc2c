/*
 * Runs the reserve-army deployment step while MainMA's main phase is "予備軍". It moves between two
 * sub-phases held in zフェイズ. In "エリア選択" only the player's own areas can be clicked. In "戦力操作" five
 * sliders split each unit type between the clicked area and the player's reserve. Slider moves are
 * written straight into the area and FPM.PP, so the counts saved at click time serve both to undo
 * on right-click and to price fuel; _決定ボタン deducts that fuel and returns to area selection.
 */
using UnityEngine;
using System.Collections.Generic;//for dictionary
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class SceneReserveArmy : MonoBehaviour
{
    public GameObject ob兵力選択パネル;
    public GameObject obエリア親;
    public GameObject ob歩兵スライダー, ob砲兵スライダー, ob対空スライダー, ob戦車スライダー, obヘリスライダー;
    public GameObject obスクリプトマネージャー;
    public GameObject obメインコマンドパネル;
    public GameObject ob侵攻先選択へボタン;
    /// <summary>
    /// These are the area's units and the reserve, saved in _エリアクリック before any slider moves;
    /// right-click restores them, and the fuel cost is measured against them.
    /// </summary>
    int z歩兵, z砲兵, z高射, z戦車, zヘリ, z予備歩兵, z予備砲兵, z予備高射, z予備戦車, z予備ヘリ;
    int z消費燃料;//配備にかかる費用。
    public Text txヘルプテキスト, tx燃料;
    public string zフェイズ;
    GameArea zゲームエリア;
    void Start()
    {
    }

    void Update()
    {
        if (obスクリプトマネージャー.GetComponent<MainMA>().zメインフェイズ == "予備軍")
        {
            // A right click backs out one level: area selection goes back to the main panel and
            // clears the main phase, while force editing restores the saved counts.
            if (Input.GetMouseButtonDown(1))//右クリックしたら、
            {
                if (zフェイズ == "エリア選択")
                {
                    MCM.SEキャンセル();
                    _全エリアボタンのInteractableを操作(true);
                    obメインコマンドパネル.SetActive(true);//メインパネルに戻る。

                    zフェイズ = string.Empty;
                    txヘルプテキスト.text = string.Empty;

                    obスクリプトマネージャー.GetComponent<MainMA>().zメインフェイズ = string.Empty;
                }
                // The editing branch ends by setting "エリア選択", so it must stay after the
                // area-selection check; swapped, one right click would fall through both branches.
                if (zフェイズ == "戦力操作")
                {
                    MCM.SEキャンセル();
                    zゲームエリア.z歩兵 = z歩兵;
                    zゲームエリア.z砲兵 = z砲兵;
                    zゲームエリア.z高射 = z高射;
                    zゲームエリア.z戦車 = z戦車;
                    zゲームエリア.zヘリ = zヘリ;
                    FPM.PP.z予備歩兵 = z予備歩兵;
                    FPM.PP.z予備砲兵 = z予備砲兵;
                    FPM.PP.z予備高射 = z予備高射;
                    FPM.PP.z予備戦車 = z予備戦車;
                    FPM.PP.z予備ヘリ = z予備ヘリ;
                    ob兵力選択パネル.SetActive(false);//指定の兵力に戻る
                    _予備軍ボタンクリック();
                }
            }
        }

        // This is checked every frame; the execute button is enabled only when some count differs
        // from the saved counts and the fuel stock covers the cost.
        if (zフェイズ == "戦力操作")
        {
            if (_戦力が入れ替えられたか() == true)
            {
                ob侵攻先選択へボタン.GetComponent<Button>().interactable = true;
            }
            else
            {
                ob侵攻先選択へボタン.GetComponent<Button>().interactable = false;
            }
        }
    }

    public void _予備軍ボタンクリック()
    {
        _予備軍操作可能なエリアをONーそれ以外や敵をOFF();
        obメインコマンドパネル.SetActive(false);//メインパネルを閉じる。
        txヘルプテキスト.text = "未配備兵力を配備するエリアを選択。";
        zフェイズ = "エリア選択";
    }

    public void _エリアクリック(BaseEventData bed)//エリアクリック
    {
        if (zフェイズ != "エリア選択") { return; }
        if (bed.selectedObject == null) { return; }
        _全エリアボタンのInteractableを操作(false);
        ob兵力選択パネル.SetActive(true);
        // Edits go to the FPM.GameAreas entry indexed by the clicked object's zID.
        zゲームエリア = FPM.GameAreas[bed.selectedObject.GetComponent<GameArea>().zID];//クリックしたエリアに値を渡す。

        // Each maximum is area plus reserve, so a slider spans every unit of its type. For
        // example, 30 in the area and 10 in reserve give max 40 and value 30, with 10 left in
        // reserve.
        ob歩兵スライダー.GetComponent<Slider>().maxValue = zゲームエリア.z歩兵 + FPM.PP.z予備歩兵;
        ob砲兵スライダー.GetComponent<Slider>().maxValue = zゲームエリア.z砲兵 + FPM.PP.z予備砲兵;
        ob対空スライダー.GetComponent<Slider>().maxValue = zゲームエリア.z高射 + FPM.PP.z予備高射;
        ob戦車スライダー.GetComponent<Slider>().maxValue = zゲームエリア.z戦車 + FPM.PP.z予備戦車;
        obヘリスライダー.GetComponent<Slider>().maxValue = zゲームエリア.zヘリ + FPM.PP.z予備ヘリ;
        ob歩兵スライダー.GetComponent<Slider>().value = zゲームエリア.z歩兵;
        ob砲兵スライダー.GetComponent<Slider>().value = zゲームエリア.z砲兵;
        ob対空スライダー.GetComponent<Slider>().value = zゲームエリア.z高射;
        ob戦車スライダー.GetComponent<Slider>().value = zゲームエリア.z戦車;
        obヘリスライダー.GetComponent<Slider>().value = zゲームエリア.zヘリ;

        z歩兵 = zゲームエリア.z歩兵;
        z砲兵 = zゲームエリア.z砲兵;
        z高射 = zゲームエリア.z高射;
        z戦車 = zゲームエリア.z戦車;
        zヘリ = zゲームエリア.zヘリ;
        z予備歩兵 = FPM.PP.z予備歩兵;
        z予備砲兵 = FPM.PP.z予備砲兵;
        z予備高射 = FPM.PP.z予備高射;
        z予備戦車 = FPM.PP.z予備戦車;
        z予備ヘリ = FPM.PP.z予備ヘリ;

        // Refreshes each label, disabling panel and fuel text for the new area.
        _兵力スライダー(ob歩兵スライダー);
        _兵力スライダー(ob砲兵スライダー);
        _兵力スライダー(ob対空スライダー);
        _兵力スライダー(ob戦車スライダー);
        _兵力スライダー(obヘリスライダー);

        GameObject.Find("Text侵攻先選択へボタン").GetComponent<Text>().text = "実行";
        txヘルプテキスト.text = "配備する兵数を選択。";
        zフェイズ = "戦力操作";
    }

    private void _予備軍操作可能なエリアをONーそれ以外や敵をOFF()
    {
        foreach (Transform chi in obエリア親.transform)
        {
            // Only areas whose ruler ID equals the player's ID can be clicked.
            if (chi.GetComponent<GameArea>().z支配者ID == FPM.PP.zID)
            {
                chi.GetComponent<Button>().interactable = true;//攻撃可能
            }
            else
            {
                chi.GetComponent<Button>().interactable = false;//それ以外は操作不可能
            }
        }
    }

    public void _兵力スライダー(GameObject ob)
    {
        // Outside the reserve phase this method writes nothing.
        if (obスクリプトマネージャー.GetComponent<MainMA>().zメインフェイズ != "予備軍")
        {
            return;
        }

        string st = string.Empty;
        int i配備後の予備数 = 0;
        Slider sl = ob.GetComponent<Slider>();
        // The slider's name selects the unit type, and a name that matches none leaves st empty.
        // The value goes to the area and max minus value goes to the reserve, so their sum always
        // equals the maximum.
        if (ob.name == "歩兵スライダー")
        {
            zゲームエリア.z歩兵 = (int)sl.value;
            i配備後の予備数 = (int)sl.maxValue - (int)sl.value;
            FPM.PP.z予備歩兵 = i配備後の予備数;//残り歩兵　＝予備軍の歩兵数
            st = "歩兵" + sl.value + "　予備" + i配備後の予備数;
        }

        if (ob.name == "砲兵スライダー")
        {
            zゲームエリア.z砲兵 = (int)sl.value;
            i配備後の予備数 = (int)sl.maxValue - (int)sl.value;
            FPM.PP.z予備砲兵 = i配備後の予備数;
            st = "砲兵" + sl.value + "　予備" + i配備後の予備数;
        }
        if (ob.name == "対空スライダー")
        {
            zゲームエリア.z高射 = (int)sl.value;
            i配備後の予備数 = (int)sl.maxValue - (int)sl.value;
            FPM.PP.z予備高射 = i配備後の予備数;
            st = "高射" + sl.value + "　予備" + i配備後の予備数;
        }
        if (ob.name == "戦車スライダー")
        {
            zゲームエリア.z戦車 = (int)sl.value;
            i配備後の予備数 = (int)sl.maxValue - (int)sl.value;
            FPM.PP.z予備戦車 = i配備後の予備数;
            st = "戦車" + sl.value + "　予備" + i配備後の予備数;
        }
        if (ob.name == "ヘリスライダー")
        {
            zゲームエリア.zヘリ = (int)sl.value;
            i配備後の予備数 = (int)sl.maxValue - (int)sl.value;
            FPM.PP.z予備ヘリ = i配備後の予備数;
            st = "ヘリ" + sl.value + "　予備" + i配備後の予備数;
        }

        ob.transform.FindChild("Text").gameObject.GetComponent<Text>().text = st;

        // A maximum of 0 means no units of that type exist, so the slider is covered by its
        // disabling panel.
        if (sl.maxValue == 0)
        {
            ob.transform.FindChild("無効化用パネル").gameObject.SetActive(true);
        }
        if (sl.maxValue != 0)
        {
            ob.transform.FindChild("無効化用パネル").gameObject.SetActive(false);
        }
        tx燃料.text = ("消費燃料" + "\n" + _燃料をいくら消費するか() + "/" + FPM.PP.z燃料);
    }
    public void _決定ボタン()
    {
        if (obスクリプトマネージャー.GetComponent<MainMA>().zメインフェイズ != "予備軍") { return; }
        // The cost is read from the sliders against the saved counts, so it is taken before
        // returning to area selection.
        FPM.PP.z燃料 -= _燃料をいくら消費するか();
        ob兵力選択パネル.SetActive(false);
        _予備軍ボタンクリック();
    }

    private void _全エリアボタンのInteractableを操作(bool b)
    {
        foreach (Transform chi in obエリア親.transform)
        {
            chi.GetComponent<Button>().interactable = b;
        }
    }

    private bool _戦力が入れ替えられたか()
    {
        // A change in any one unit type counts; restoring every slider to its saved value returns
        // false.
        if (z歩兵 != zゲームエリア.z歩兵 || z砲兵 != zゲームエリア.z砲兵 || z高射 != zゲームエリア.z高射 || z戦車 != zゲームエリア.z戦車 || zヘリ != zゲームエリア.zヘリ)
        {
            if (FPM.PP.z燃料 >= _燃料をいくら消費するか())
            {
                return true;
            }
            else return false;
        }
        return false;
    }
    /// <summary>
    /// Sums how far each slider moved from the saved count, divides by 40 and rounds up. For
    /// example, 30 infantry and 15 tanks moved give 45/40 = 1.125, which rounds up to 2 fuel; any
    /// move of 1 to 40 units costs 1, and no move costs 0.
    /// </summary>
    private int _燃料をいくら消費するか()
    {
        float float消費数 = 0;
        float消費数 = Mathf.Abs(z歩兵 - ob歩兵スライダー.GetComponent<Slider>().value) + Mathf.Abs(z砲兵 - ob砲兵スライダー.GetComponent<Slider>().value) + Mathf.Abs(z高射 - ob対空スライダー.GetComponent<Slider>().value) + Mathf.Abs(z戦車 - ob戦車スライダー.GetComponent<Slider>().value) + Mathf.Abs(zヘリ - obヘリスライダー.GetComponent<Slider>().value);
        float消費数 = Mathf.CeilToInt(float消費数 / 40);
        return (int)float消費数;
    }
}
