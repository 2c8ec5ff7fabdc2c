/*
 * Lets the player move reserve units into areas they hold, one area at a time. _配備ボタンクリック makes
 * only areas whose z支配者ID equals FPM.PP.zID clickable and sets zフェイズ to "エリア選択". _エリアクリック saves
 * the area's counts and the reserve counts, caps five sliders at the reserves and moves to "戦力操作".
 * _兵力スライダー refreshes the labels, the fuel text and the execute button, and _決定ボタン writes the
 * slider values back. A right click in Update either cancels the move or leaves area selection;
 * Update, _兵力スライダー and _決定ボタン act only while MainMA.zメインフェイズ is "配備".
 */
using UnityEngine;
using UnityEngine.UI; // usingが必要。
using UnityEngine.EventSystems;
using DarkTonic.MasterAudio; //マスターオーディオを使う場合

public class SceneDisposition : MonoBehaviour
{
    public GameObject ob兵力選択パネル;
    public GameObject obエリア親;

    public GameObject ob歩兵スライダー; // スライダーに付けてある
    public GameObject ob砲兵スライダー; // スライダーに付けてある
    public GameObject ob対空スライダー; // スライダーに付けてある
    public GameObject ob戦車スライダー; // スライダーに付けてある
    public GameObject obヘリスライダー; // スライダーに付けてある

    public GameObject obスクリプトマネージャー;
    public GameObject obメインコマンドパネル;
    public GameObject ob侵攻先選択へボタン;

    /// <summary>
    /// Values saved in _エリアクリック before any slider moves; a right click during "戦力操作" writes them
    /// back to the area and to FPM.PP.
    /// </summary>
    int z歩兵; //保存用
    int z砲兵;
    int z高射;
    int z戦車;
    int zヘリ;
    int z予備歩兵;
    int z予備砲兵;
    int z予備高射;
    int z予備戦車;
    int z予備ヘリ;
    int z消費燃料;

    public Text txヘルプテキスト; //初期化とリセット用
    public Text tx燃料;

    public string zフェイズ;
    GameArea zゲームエリア;

    // Use this for initialization
    void Start ()
    {

    }
	
	// Update is called once per frame
	void Update ()
    {
        if (obスクリプトマネージャー.GetComponent<MainMA>().zメインフェイズ=="配備") { //配備フェイズ時以外は実行しない。
            if (Input.GetMouseButtonDown(1)) //右クリックした時(※Windowsでタッチ操作だと時たましか反応しない…)
            {
                // Leaving area selection re-enables every area button and clears zフェイズ and the
                // main phase, so Update and the slider and commit handlers stop acting until the
                // main phase is "配備" again.
                if (zフェイズ == "エリア選択") { //Ｃステップ…初期化（なにもせずに戻ったら、現在のデータ、状態に戻す。
                    MCM.SEキャンセル();
                    _全エリアボタンのInteractableを操作(true); //全エリア選択可能
                    obメインコマンドパネル.SetActive(true);
                    this.zフェイズ = "";//初期化
                    txヘルプテキスト.text = ""; //初期化

                    obスクリプトマネージャー.GetComponent<MainMA>().zメインフェイズ = ""; 
                }

                // This check must come after the "エリア選択" one: this block ends by setting zフェイズ to
                // "エリア選択", and if it ran first, the same click would also leave area selection.
                if (zフェイズ =="戦力操作") { //なにもせずに戻ったら、現在のデータ、状態に戻す。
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
                    ob兵力選択パネル.SetActive(false);
                    this._配備ボタンクリック(); //エリア選択画面へ
                }
            }
        }
    }

    //遷移元から呼び出し。エリア選択画面へ
    public void _配備ボタンクリック()
    {
        // Area buttons are left enabled only for areas held by FPM.PP.zID.
        this._予備軍操作可能なエリアをONーそれ以外や敵をOFF();

        obメインコマンドパネル.SetActive(false);
        txヘルプテキスト.text = "未配備状態の部隊を配備するエリアを選択。";
        zフェイズ = "エリア選択";
    }

    //エリアボタンがクリックされたとき。兵力を選択するフェイズへ
    public void _エリアクリック(BaseEventData bed)
    {
        if(zフェイズ != "エリア選択"){ return;  } //エリア選択フェイズ時以外は実行しない(エリアのラストタッチやカーソルが動いてしまうのを防ぐ)

        // Returns before any button or panel changes, so a click with no selected object leaves
        // the screen as it was.
        if (bed.selectedObject == null) {return;}

        // Stops another area being picked while the panel is open; _配備ボタンクリック or a right click in
        // area selection turns the buttons back on.
        this._全エリアボタンのInteractableを操作(false);

        ob兵力選択パネル.SetActive(true);

        // The clicked area's zID is used as an index into FPM.GameAreas, so it must be a valid
        // index there.
        this.zゲームエリア = FPM.GameAreas[bed.selectedObject.GetComponent<GameArea>().zID];

        //兵力スライダーの最大数を設定
        ob歩兵スライダー.GetComponent<Slider>().maxValue = FPM.PP.z予備歩兵;
        ob砲兵スライダー.GetComponent<Slider>().maxValue = FPM.PP.z予備砲兵;
        ob対空スライダー.GetComponent<Slider>().maxValue = FPM.PP.z予備高射;
        ob戦車スライダー.GetComponent<Slider>().maxValue = FPM.PP.z予備戦車;
        obヘリスライダー.GetComponent<Slider>().maxValue = FPM.PP.z予備ヘリ;

        //スライダーを0（左端）にセット
        ob歩兵スライダー.GetComponent<Slider>().value = 0;
        ob砲兵スライダー.GetComponent<Slider>().value = 0;
        ob対空スライダー.GetComponent<Slider>().value = 0;
        ob戦車スライダー.GetComponent<Slider>().value = 0;
        obヘリスライダー.GetComponent<Slider>().value = 0;

        //入力前の値を保存しておく
        z歩兵 = this.zゲームエリア.z歩兵;
        z砲兵 = this.zゲームエリア.z砲兵;
        z高射 = this.zゲームエリア.z高射;
        z戦車 = this.zゲームエリア.z戦車;
        zヘリ = this.zゲームエリア.zヘリ;

        z予備歩兵 = FPM.PP.z予備歩兵;
        z予備砲兵 = FPM.PP.z予備砲兵;
        z予備高射 = FPM.PP.z予備高射;
        z予備戦車 = FPM.PP.z予備戦車;
        z予備ヘリ = FPM.PP.z予備ヘリ;

        //スライダーが動いたときに呼ばれる「兵力スライダー()」を手動で呼び出す。
        this._兵力スライダー(ob歩兵スライダー);
        this._兵力スライダー(ob砲兵スライダー);
        this._兵力スライダー(ob対空スライダー);
        this._兵力スライダー(ob戦車スライダー);
        this._兵力スライダー(obヘリスライダー);

        // GameObject.Find only finds active objects, so this button text must be active in the
        // scene.
        GameObject.Find("Text侵攻先選択へボタン").GetComponent<Text>().text = "実行"; //揺れ戻し

        txヘルプテキスト.text = "配備する兵力を選択。なお部隊を配備すると、そのエリアは行動済みになる。";
        zフェイズ = "戦力操作";
    }
    private void _予備軍操作可能なエリアをONーそれ以外や敵をOFF()
    {
        // Each direct child of obエリア親 needs both a GameArea and a Button component.
        foreach (Transform graObject in obエリア親.transform)
        {
            if (graObject.GetComponent<GameArea>().z支配者ID == FPM.PP.zID)
            {
                graObject.GetComponent<Button>().interactable = true;
            }
            else {
                graObject.GetComponent<Button>().interactable = false;
            }
        }
    }

    //スライダーが動いたときに実行
    public void _兵力スライダー(GameObject ob)
    {
        if (obスクリプトマネージャー.GetComponent<MainMA>().zメインフェイズ != "配備") {return;} //配備フェイズ時以外は実行しない(遷移した瞬間一回目がバグるのを防ぐ)

        string str = "";
        int i配備後の予備数 = 0;
        Slider slider = ob.GetComponent<Slider>();

        // The branch is chosen by the slider object's name; a name matching none leaves the label
        // empty. With maxValue 5 and value 2, the label shows the area count plus 2 and 未配備 3.
        if (ob.name =="歩兵スライダー") {
            i配備後の予備数 = (int)slider.maxValue - (int)slider.value;
            str = "歩兵" + (this.zゲームエリア.z歩兵 + slider.value) + "　未配備" + i配備後の予備数;
        }

        if (ob.name == "砲兵スライダー")
        {
            i配備後の予備数 = (int)slider.maxValue - (int)slider.value;
            str = "砲兵" + (this.zゲームエリア.z砲兵 + slider.value) + "　未配備" + i配備後の予備数;
        }

        if (ob.name == "対空スライダー")
        {
            i配備後の予備数 = (int)slider.maxValue - (int)slider.value;
            str = "高射" + (this.zゲームエリア.z高射 + slider.value) + "　未配備" + i配備後の予備数;
        }

        if (ob.name == "戦車スライダー")
        {
            i配備後の予備数 = (int)slider.maxValue - (int)slider.value;
            str = "戦車" + (this.zゲームエリア.z戦車 + slider.value) + "　未配備" + i配備後の予備数;
        }

        if (ob.name == "ヘリスライダー")
        {
            i配備後の予備数 = (int)slider.maxValue - (int)slider.value;
            str = "ヘリ" + (this.zゲームエリア.zヘリ + slider.value) + "　未配備" + i配備後の予備数;
        }

        ob.transform.FindChild("Text").gameObject.GetComponent<Text>().text = str;


        //予備数がゼロだったら、無効化用パネルを表示して、スライダーのイジェクト（操作ブロック）を行う。
        if (slider.maxValue == 0) {
            ob.transform.FindChild("無効化用パネル").gameObject.SetActive(true);
        }

        //予備数が1以上だったら、無効化用パネルを非表示
        if (slider.maxValue != 0)
        {
            ob.transform.FindChild("無効化用パネル").gameObject.SetActive(false);
        }

        // Shows the fuel cost of the current slider values against FPM.PP.z燃料.
        tx燃料.text = "消費燃料\n"+this._燃料をいくら消費するか()+"/"+FPM.PP.z燃料; //現在地から配備先への消費燃料

        ob侵攻先選択へボタン.GetComponent<Button>().interactable = this._出撃可能か(); //出せる兵力があるかの判定。足りない場合は進めない。
    }

    //実行ボタンを押した時。配備を実行。
    public void _決定ボタン()
    {
        if (obスクリプトマネージャー.GetComponent<MainMA>().zメインフェイズ != "配備") {return;} //配備フェイズ時以外は実行しない(二重押し防止)

        MCM.SEPlay("fp_gunnkutu2");
        MCM.SEクリック();

        // maxValue was set from the reserve in _エリアクリック, so a reserve of 5 with the slider at 2
        // leaves 3 in reserve and adds 2 to the area.
        FPM.PP.z予備歩兵 = (int)ob歩兵スライダー.GetComponent<Slider>().maxValue - (int)ob歩兵スライダー.GetComponent<Slider>().value;
        this.zゲームエリア.z歩兵 += (int)ob歩兵スライダー.GetComponent<Slider>().value;

        FPM.PP.z予備砲兵 = (int)ob砲兵スライダー.GetComponent<Slider>().maxValue - (int)ob砲兵スライダー.GetComponent<Slider>().value;
        this.zゲームエリア.z砲兵 += (int)ob砲兵スライダー.GetComponent<Slider>().value;

        FPM.PP.z予備高射 = (int)ob対空スライダー.GetComponent<Slider>().maxValue - (int)ob対空スライダー.GetComponent<Slider>().value;
        this.zゲームエリア.z高射 += (int)ob対空スライダー.GetComponent<Slider>().value;

        FPM.PP.z予備戦車 = (int)ob戦車スライダー.GetComponent<Slider>().maxValue - (int)ob戦車スライダー.GetComponent<Slider>().value;
        this.zゲームエリア.z戦車 += (int)ob戦車スライダー.GetComponent<Slider>().value;

        FPM.PP.z予備ヘリ = (int)obヘリスライダー.GetComponent<Slider>().maxValue - (int)obヘリスライダー.GetComponent<Slider>().value;
        this.zゲームエリア.zヘリ += (int)obヘリスライダー.GetComponent<Slider>().value;

        // Sliders are not reset here, so the cost is still that of the values just committed.
        FPM.PP.z燃料 -= this._燃料をいくら消費するか();

        this.zゲームエリア.z陸戦行動済み = true;

        ob兵力選択パネル.SetActive(false);
        // The sliders keep their values until the next area click sets them back to 0.
        _配備ボタンクリック(); //エリア選択フェイズへ遷移
    }

    private void _全エリアボタンのInteractableを操作(bool b)
    {
        foreach (Transform graObject in obエリア親.transform) {
            graObject.GetComponent<Button>().interactable = b;
        }
    }

    private int _燃料をいくら消費するか()
    {
        // 歩兵 is passed alone, and the other four slider values are passed as one sum.
        return FPM.PP._消費燃料((int)ob歩兵スライダー.GetComponent<Slider>().value, (int)(ob砲兵スライダー.GetComponent<Slider>().value + ob対空スライダー.GetComponent<Slider>().value
            + ob戦車スライダー.GetComponent<Slider>().value + obヘリスライダー.GetComponent<Slider>().value));
    }

    /// <summary>
    /// True only when fuel covers the cost and at least one slider is above 0, so all sliders at 0
    /// gives false even with enough fuel.
    /// </summary>
    private bool _出撃可能か()
    {
        bool b;
        if (FPM.PP.z燃料 >= this._燃料をいくら消費するか()){ b = true;}else{b = false;}

        float fSum = ob歩兵スライダー.GetComponent<Slider>().value + ob砲兵スライダー.GetComponent<Slider>().value +
            ob対空スライダー.GetComponent<Slider>().value + ob戦車スライダー.GetComponent<Slider>().value + obヘリスライダー.GetComponent<Slider>().value;

        if (fSum == 0){ b = false;}

        return b;
    }
}
