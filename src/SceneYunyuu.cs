/*
 * Runs the overseas import menu. The button click computes amounts and prices from the player's
 * prefecture and labels six radio toggles with each amount and the funds after buying. It then
 * disables the toggles the player cannot afford. _輸入実行 applies the chosen toggle's purchase to
 * FPM.PP and closes the menu. A right-click during the "海外輸入" main phase closes the menu without
 * buying.
 */
using UnityEngine;
using UnityEngine.UI;

public class SceneYunyuu : MonoBehaviour
{
    public GameObject obスクリプトマネージャー;
    public GameObject obメインコマンドパネル;
    public GameObject ob輸入パネル;
    public GameObject ob輸入ラジオボタン親;
    public Text txヘルプテキスト;


    public string zフェイズ;//輸入品目選択

	public int z食料値段;
	public int z燃料値段;

	public int z食料購入量;
	public int z燃料購入量;
	public int z兵器購入量;
	public int z兵器購入値段;




	private RadioButtonOya RadioButtonOya;
	// Use this for initialization
	void Start()
    {
		RadioButtonOya = ob輸入ラジオボタン親.GetComponent<RadioButtonOya>();
	}

    // Update is called once per frame
    void Update()
    {



		if (obスクリプトマネージャー.GetComponent<MainMA>().zメインフェイズ == "海外輸入")
        {
            if (Input.GetMouseButtonUp(1))
            {
                MCM.SEキャンセル();
                ob輸入パネル.SetActive(false);
				obメインコマンドパネル.SetActive(true);
				txヘルプテキスト.text = string.Empty;
				zフェイズ = string.Empty;

                obスクリプトマネージャー.GetComponent<MainMA>().zメインフェイズ = string.Empty;
            }
        }

    }



	/// <summary>
	/// Food is three per head and costs a twentieth of that amount, e.g. 1000 people give 3000 food
	/// for 150; below 7 people the price rounds to 0 and becomes 10. Fuel is two per troop, at
	/// least 100, priced at a fifth, e.g. 30 troops give 100 fuel for 20.
	/// </summary>
	public void _輸入コスト等代入(GamePrefecture gp){
		z食料購入量 =gp._人口合計()*3 ;
		z食料値段 =z食料購入量/20 ;
		if(z食料値段<1){
			z食料値段 = 10;
		}

		z燃料購入量 = gp._総兵力数() * 2;
		if(z燃料購入量<100){
			z燃料購入量 = 100;
		}
		z燃料値段 = z燃料購入量 / 5;

		z兵器購入値段 = 40;
		z兵器購入量 = 4;
	}



	public void _海外輸入ボタンクリック(){

        obメインコマンドパネル.SetActive(false);
        ob輸入パネル.SetActive(true);



		// Prices must be computed before the labels and the affordability checks below, which read
		// them.
		_輸入コスト等代入(FPM.PP);
		//トグル文字代入
		RadioButtonOya._トグルにテキスト代入(0,"食料×"+this.z食料購入量+"\n資金"+FPM.PP.z資金+"→"+(FPM.PP.z資金-this.z食料値段));
		RadioButtonOya._トグルにテキスト代入(1,"燃料×"+this.z燃料購入量+"\n資金"+FPM.PP.z資金+"→"+(FPM.PP.z資金-this.z燃料値段));
		RadioButtonOya._トグルにテキスト代入(2,"砲兵×"+this.z兵器購入量+"\n資金"+FPM.PP.z資金+"→"+(FPM.PP.z資金-this.z兵器購入値段));
		RadioButtonOya._トグルにテキスト代入(3,"高射×"+this.z兵器購入量+"\n資金"+FPM.PP.z資金+"→"+(FPM.PP.z資金-this.z兵器購入値段));
		RadioButtonOya._トグルにテキスト代入(4,"戦車×"+this.z兵器購入量+"\n資金"+FPM.PP.z資金+"→"+(FPM.PP.z資金-this.z兵器購入値段));
		RadioButtonOya._トグルにテキスト代入(5,"ヘリ×"+this.z兵器購入量+"\n資金"+FPM.PP.z資金+"→"+(FPM.PP.z資金-this.z兵器購入値段));





		//インタラクティブ設定
		if(this.z食料値段>FPM.PP.z資金){
			RadioButtonOya._トグルのインタラクティブ切り替え(0,false);
		}
		if(this.z燃料値段>FPM.PP.z資金){
			RadioButtonOya._トグルのインタラクティブ切り替え(1,false);
		}
		// The four weapon toggles share one price and amount, so they are switched off together,
		// and also when 4 more units would push total troops past the limit.
		if(this.z兵器購入値段>FPM.PP.z資金||FPM.PP._兵力上限() < FPM.PP._総兵力数()+z兵器購入量){
			RadioButtonOya._トグルのインタラクティブ切り替え(2, false);
			RadioButtonOya._トグルのインタラクティブ切り替え(3,false);
			RadioButtonOya._トグルのインタラクティブ切り替え(4,false);
			RadioButtonOya._トグルのインタラクティブ切り替え(5,false);
		}


        txヘルプテキスト.text = "日本国外から輸入する品目を選択。なお兵器の場合はその後「配備」する必要がある。";
        zフェイズ = "輸入品目選択";


    }

	public void _輸入実行(){
        MCM.SEクリック();
        MCM.SEPlay("置く_Freem");
        // IDs 0 to 5 follow the toggle order set in _海外輸入ボタンクリック; any other ID buys nothing but
        // still closes the menu.
        int iトグルID =RadioButtonOya.zオンになっているトグルID; 
		if(iトグルID==0){
			FPM.PP.z食料 += z食料購入量;
			FPM.PP.z資金 -= z食料値段;
		}
		if(iトグルID ==1 ){
			FPM.PP.z燃料 += z燃料購入量;
			FPM.PP.z資金 -= z燃料値段;
		}
		if(iトグルID == 2){
			FPM.PP.z予備砲兵 += z兵器購入量;
			FPM.PP.z資金 -= z兵器購入値段;
		}
		if(iトグルID == 3){
			FPM.PP.z予備高射 += z兵器購入量;
			FPM.PP.z資金 -= z兵器購入値段;
		}
		if(iトグルID == 4){
			FPM.PP.z予備戦車 += z兵器購入量;
			FPM.PP.z資金 -= z兵器購入値段;
		}
		if(iトグルID == 5){
			FPM.PP.z予備ヘリ += z兵器購入量;
			FPM.PP.z資金 -= z兵器購入値段;
		}




        ob輸入パネル.SetActive(false);
        obメインコマンドパネル.SetActive(true);
        txヘルプテキスト.text = string.Empty;
        zフェイズ = string.Empty;

        obスクリプトマネージャー.GetComponent<MainMA>().zメインフェイズ = string.Empty;
    }



}
