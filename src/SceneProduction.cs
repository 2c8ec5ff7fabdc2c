/*
 * Lets the player change what each owned area produces. _生産ボタンクリック enables only the area buttons
 * owned by FPM.PP and sets zフェイズ to "エリア選択". An area click opens the production panel with the
 * current item checked, the per-item rates and a factory photo, and moves to "生産内容選択". _生産内容確定
 * writes the checked toggle back to the area and returns to area selection. While MainMA's main
 * phase is "生産", a right click from item selection goes back to area selection, and a right click
 * from area selection ends the mode and re-enables every area button.
 */
using UnityEngine;
using UnityEngine.UI;
using MadLevelManager;
using UnityEngine.EventSystems;

public class SceneProduction : MonoBehaviour {

    public GameObject obエリア親;
    public GameObject obスクリプトマネージャー;
    public GameObject obメインコマンドパネル;
    public GameObject ob生産パネル;
    public GameObject ob生産内容ラジオボタン親;
    public GameObject ob確定ボタン;
    public Text txヘルプテキスト;

    public string zフェイズ;

    /// <summary>
    /// Area whose panel is open. _生産内容確定 writes into it, so an area click must have set it first.
    /// </summary>
    private GameArea zゲームエリア;

    /// <summary>
    /// Item held when the panel opened. It is compared on confirm to decide whether production
    /// progress resets.
    /// </summary>
    public int z変更前の生産内容;

    private RadioButtonOya RadioButtonOya;

    public Image im生産写真;


    void Start()
    {
        // Cached once; every toggle read and write below goes through this component.
        RadioButtonOya = ob生産内容ラジオボタン親.GetComponent<RadioButtonOya>();
    }


    void Update()
    {
        if (obスクリプトマネージャー.GetComponent<MainMA>().zメインフェイズ == "生産")       //生産モードであれば
        {
            if (Input.GetMouseButtonUp(1))
            {

                if (zフェイズ == "エリア選択")
                {
                    MCM.SEキャンセル();

                    ob生産パネル.SetActive(false);

                    obメインコマンドパネル.SetActive(true);

                    _全エリアボタンのInteractableを操作(true);

                    txヘルプテキスト.text = string.Empty;
                    zフェイズ = string.Empty;

                    obスクリプトマネージャー.GetComponent<MainMA>().zメインフェイズ = string.Empty;
                }

                // This runs after the first branch, but that branch clears zフェイズ, so both never
                // run on the same click.
                if (zフェイズ == "生産内容選択")
                {
                    MCM.SEキャンセル();


                    // Reusing the button handler hides the panel and returns to area selection.
                    _生産ボタンクリック();

                }
            }

        }
    }

    public void _生産ボタンクリック()
    {
        _自エリアをONーそれ以外や敵をOFF();

        obメインコマンドパネル.SetActive(false);
        ob生産パネル.SetActive(false);
        txヘルプテキスト.text = "生産品目を変更したいエリアを選択。";
        zフェイズ = "エリア選択";
    }

    public void _エリアクリック(BaseEventData bed)
    {
        // Area clicks are ignored unless one of this mode's sub-states is active.
        if(zフェイズ == string.Empty)return;
        if (bed.selectedObject == null) return;

        // The object edited is the one FPM.GameAreas holds at the clicked area's zID.
        zゲームエリア = FPM.GameAreas[bed.selectedObject.GetComponent<GameArea>().zID];

        ob生産パネル.SetActive(true);


        //表示の切り替え。兵力上限対応。
        foreach (Transform child in ob生産内容ラジオボタン親.transform.FindChild("トグル親"))
        {
            // Every toggle is re-enabled first, so a restriction from an earlier area doesn't
            // carry over.
            child.gameObject.SetActive(true);
            child.GetComponent<Toggle>().interactable = true;

            // Once total strength reaches the cap, every toggle except number 0 (civilian goods)
            // is disabled.
            if (FPM.PP._総兵力数() >= FPM.PP._兵力上限())       //兵器生産するだけの軍にゆとりがないなら
            {
                if (child.gameObject.GetComponent<ToggleInt>().zトグルNO != 0)          //最初の品目以外なら
                {
                    child.GetComponent<Toggle>().interactable = false;
                }
            }
        }

        z変更前の生産内容 = zゲームエリア.z生産内容;


        //選ばれてる生産品にチェック。
        if(zゲームエリア.z生産内容 == 0)    RadioButtonOya._トグルのisOn切り替え(0, true);
        if(zゲームエリア.z生産内容 == 1)    RadioButtonOya._トグルのisOn切り替え(1, true);
        if(zゲームエリア.z生産内容 == 2)    RadioButtonOya._トグルのisOn切り替え(2, true);
        if(zゲームエリア.z生産内容 == 3)    RadioButtonOya._トグルのisOn切り替え(3, true);
        if(zゲームエリア.z生産内容 == 4)    RadioButtonOya._トグルのisOn切り替え(4, true);
        if(zゲームエリア.z生産内容 == 5)    RadioButtonOya._トグルのisOn切り替え(5, true);


        RadioButtonOya._トグルにテキスト代入(0, "民生品(税収+" + zゲームエリア._工業力が生み出す税収() + "/月)");
        // Infantry uses its own rate, while the other four military items share the land-weapon
        // rate.
        RadioButtonOya._トグルにテキスト代入(1, "歩兵 " + zゲームエリア._生産効率歩兵() + "隊/月");
        RadioButtonOya._トグルにテキスト代入(2, "砲兵 " + zゲームエリア._生産効率陸戦兵器() + "隊/月");
        RadioButtonOya._トグルにテキスト代入(3, "高射 " + zゲームエリア._生産効率陸戦兵器() + "隊/月");
        RadioButtonOya._トグルにテキスト代入(4, "戦車 " + zゲームエリア._生産効率陸戦兵器() + "隊/月");
        RadioButtonOya._トグルにテキスト代入(5, "ヘリ " + zゲームエリア._生産効率陸戦兵器() + "隊/月");


        txヘルプテキスト.text = "このエリアで生産する品目を選択。歩兵のみ人口が影響。他は工業力が生産速度に影響。";


        //写真の変更。
        string az写真名 = "";

        // Industry of 25 or more picks Factory3, 5 to 24 picks Factory2, and anything lower picks
        // Factory1. For example, an industry of 12 gives Factory2.
        if (zゲームエリア.z工業力 >= 25)
        {
            az写真名 = "Factory3";
        }
        else if (zゲームエリア.z工業力 >= 5)
        {
            az写真名 = "Factory2";
        }
        else
        {
            az写真名 = "Factory1";
        }

        im生産写真.sprite = Resources.Load<Sprite>("Pictrues/" + az写真名);

        zフェイズ = "生産内容選択";
    }

    public void _生産内容確定()     //確定ボタン
    {
        MCM.SEクリック();

        int k = RadioButtonOya.zオンになっているトグルID;

        zゲームエリア.z生産内容 = k;

        // The progress count resets only when the item actually changes; confirming the same item
        // keeps it.
        if (z変更前の生産内容 != k)
        {
            zゲームエリア.z生産カウント = 0;
        }

        _生産ボタンクリック();

    }

    private void _全エリアボタンのInteractableを操作(bool b)
    {
        foreach (Transform child in obエリア親.transform)
        {
            child.GetComponent<Button>().interactable = b;
        }
    }

    private void _自エリアをONーそれ以外や敵をOFF()
    {
        foreach (Transform child in obエリア親.transform)
        {
            // Only areas whose owner equals FPM.PP's ID stay clickable.
            if (child.GetComponent<GameArea>().z支配者ID == FPM.PP.zID)
            {
                child.GetComponent<Button>().interactable = true;
            }
            else
            {
                child.GetComponent<Button>().interactable = false;
            }
        }
    }
}
