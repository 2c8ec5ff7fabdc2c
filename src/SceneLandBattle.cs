/*
 * Runs land movement and land battles. The player picks a source area, sets how many of each of
 * five unit types to send with sliders, then picks a destination. A friendly destination just
 * receives the troops; a hostile one starts a battle, and an AI attack enters the same battle code
 * through _AI出撃. A battle chains coroutines: reconnaissance, up to four ranged volleys, four
 * assault rounds, then _IE戦闘終了, which applies the outcome code chosen by _勝敗判定. The string z陸戦フェイズ
 * gates clicks and right-click backtracking, and the zPL/zE field sets hold both sides' counts and
 * stats for the current battle only.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using System.Xml.Serialization;	//シリアライズ属性
using UnityEngine.EventSystems;	//追加

/// <summary>
/// All battle state lives in instance fields. A second battle started before _IE戦闘終了 finishes would
/// overwrite the zPL/zE sets, the stored areas and the owner IDs of the first.
/// </summary>
public class SceneLandBattle : MonoBehaviour
{
		public  FPM					FPM;
		public GameObject			obスクリプトマネージャー;
		public GameObject			obエリア親;
		public GameObject			ob兵力選択パネル;
		public GameObject			ob歩兵スライダー;
		public GameObject			ob砲兵スライダー;
		public GameObject			ob対空スライダー;
		public GameObject			ob戦車スライダー;
		public GameObject			obヘリスライダー;
		public GameObject			ob陸戦パネル;
		public GameObject			ob偵察ボタン親;
		public GameObject			ob砲戦ラジオボタン親;
		public GameObject			ob突撃ラジオボタン親;
		public GameObject			ob戦闘終了ボタン親;
		public GameObject			ob自軍アイコン親;
		public GameObject			ob敵軍アイコン親;
		public GameObject			obメインコマンドパネル;
		public GameObject			obエリアキャンバス;
		public GameObject			ob侵攻先選択へボタン;
		
		public GameObject obPL旗;//HPゲージをつけるときの親
		public GameObject obE旗;


		public Text			Text戦況テキスト;
		public Text			Textコマンドテキスト;
		public Text			Textヘルプテキスト;
		public Text			tx燃料;

		/// <summary>
		/// Values the code sets or tests are "出撃元エリア選択", "戦力選択", "侵攻先エリア選択", "偵察開始", "勝敗確定" and the
		/// empty string. The coroutines test for "勝敗確定" after each round to stop, so any new end
		/// condition must set it before starting _IE戦闘終了.
		/// </summary>
		public string		z陸戦フェイズ;	//触れる要素を変更したいときに使う
		private GameObject	z侵攻先エリアオブジェクト;

		/// <summary>
		/// Set by area clicks or by _AI出撃, and read by almost every battle step: the terrain and
		/// siege modifiers use the destination, and the retreat and capture code writes troop
		/// counts back into both areas.
		/// </summary>
		private GameArea			z出撃元ゲームエリア; //AIの侵攻処理で使用
		private GameArea			z侵攻先ゲームエリア;

		/// <summary>
		/// Captured when the battle starts and used as indexes into FPM.GamePrefectures. They are
		/// not updated when a capture changes the area's owner, so the losing side's survivors
		/// still go to the original owner's reserve.
		/// </summary>
		private int				z出撃側支配者ID; //戦後処理に使用
		private int				z侵攻先支配者ID;


		/// <summary>
		/// Army-level HP, separate from per-type HP. The maximum is the sum of per-type max HP
		/// scaled by cohesion, and the battle is lost when the damage taken uses up that scaled
		/// pool (see _合計パラメーター代入).
		/// </summary>
		public int zPl軍HP; //現在HP
		public int zE軍HP;
		public int zPl軍MAXHP; //最大HP
		public int zE軍MAXHP;

		/// <summary>
		/// Per-type unit count and stats for one side. When プレイヤーが攻撃側か is false, which includes
		/// every AI attack and every AI-versus-AI battle, zPL holds the defending garrison and zE
		/// holds the attacker. Each unit is worth 20 HP for infantry and tanks and 10 HP for the
		/// other types.
		/// </summary>
		public int zPL歩兵数;
		public int zPL歩兵偵察;
		public int zPL歩兵MaxHP;
		public int zPL歩兵HP;
		public int zPL歩兵遠距離;
		public int zPL歩兵衝力;
		public int zPL歩兵防衛;
		public int zPL歩兵対戦車;
		public int zPL歩兵対空;
		public int zPL砲兵数;
		public int zPL砲兵偵察;
		public int zPL砲兵MaxHP;
		public int zPL砲兵HP;
		public int zPL砲兵遠距離;
		public int zPL砲兵衝力;
		public int zPL砲兵防衛;
		public int zPL砲兵対戦車;
		public int zPL砲兵対空;
		public int zPL高射数;
		public int zPL高射偵察;
		public int zPL高射MaxHP;
		public int zPL高射HP;
		public int zPL高射遠距離;
		public int zPL高射衝力;
		public int zPL高射防衛;
		public int zPL高射対戦車;
		public int zPL高射対空;
		public int zPL戦車数;
		public int zPL戦車偵察;
		public int zPL戦車MaxHP;
		public int zPL戦車HP;
		public int zPL戦車遠距離;
		public int zPL戦車衝力;
		public int zPL戦車防衛;
		public int zPL戦車対戦車;
		public int zPL戦車対空;
		public int zPLヘリ数;
		public int zPLヘリ偵察;
		public int zPLヘリMaxHP;
		public int zPLヘリHP;
		public int zPLヘリ遠距離;
		public int zPLヘリ衝力;
		public int zPLヘリ防衛;
		public int zPLヘリ対戦車;
		public int zPLヘリ対空;
		/// <summary>
		/// Totals over the five types, recomputed by _合計パラメーター代入 after every change to counts or
		/// HP.
		/// </summary>
		public int zPL合計数;
		public int zPL合計偵察;
		public int zPL合計MaxHP;
		public int zPL合計HP;
		public int zPL合計遠距離;
		public int zPL合計衝力;
		public int zPL合計防衛;

		public int zE歩兵数;
		public int zE歩兵偵察;
		public int zE歩兵MaxHP;
		public int zE歩兵HP;
		public int zE歩兵遠距離;
		public int zE歩兵衝力;
		public int zE歩兵防衛;
		public int zE歩兵対戦車;
		public int zE歩兵対空;
		public int zE砲兵数;
		public int zE砲兵偵察;
		public int zE砲兵MaxHP;
		public int zE砲兵HP;
		public int zE砲兵遠距離;
		public int zE砲兵衝力;
		public int zE砲兵防衛;
		public int zE砲兵対戦車;
		public int zE砲兵対空;
		public int zE高射数;
		public int zE高射偵察;
		public int zE高射MaxHP;
		public int zE高射HP;
		public int zE高射遠距離;
		public int zE高射衝力;
		public int zE高射防衛;
		public int zE高射対戦車;
		public int zE高射対空;
		public int zE戦車数;
		public int zE戦車偵察;
		public int zE戦車MaxHP;
		public int zE戦車HP;
		public int zE戦車遠距離;
		public int zE戦車衝力;
		public int zE戦車防衛;

		public int zE戦車対戦車;
		public int zE戦車対空;
		public int zEヘリ数;
		public int zEヘリ偵察;
		public int zEヘリMaxHP;
		public int zEヘリHP;
		public int zEヘリ遠距離;
		public int zEヘリ衝力;
		public int zEヘリ防衛;
		public int zEヘリ対戦車;
		public int zEヘリ対空;
		public int zE合計数;
		public int zE合計偵察;
		public int zE合計MaxHP;
		public int zE合計HP;
		public int zE合計遠距離;
		public int zE合計衝力;
		public int zE合計防衛;


		/// <summary>
		/// Damage each side deals to tanks and helicopters, weighted by each type's anti-tank or
		/// anti-air percentage. They are recomputed in _合計パラメーター代入 and read by the assault damage
		/// formulas.
		/// </summary>
		public int zPL遠距離対戦車攻撃; //各編成の補正パラメーター戦闘で代入する
		public int zPL衝力対戦車攻撃;
		public int zPL防衛対戦車攻撃;
		public int zPL衝力対空攻撃;
		public int zPL防衛対空攻撃;
		public int zPL遠距離対空攻撃;

		public int zE遠距離対戦車攻撃;
		public int zE衝力対戦車攻撃;
		public int zE防衛対戦車攻撃;
		public int zE衝力対空攻撃;
		public int zE防衛対空攻撃;
		public int zE遠距離対空攻撃;

		/// <summary>
		/// Unit counts at battle start, indexed 0 infantry, 1 artillery, 2 AA, 3 tank, 4
		/// helicopter. _残存戦力表示 subtracts the final counts from these to report losses.
		/// </summary>
		private int[]			zプレイヤー初期兵数保存 = new int[5]; //最後に戦果を算出するときに差分とる用
		private int[]			z敵初期兵数保存 = new int[5];


		/// <summary>
		/// Controls whether the enemy columns and icon counts show numbers or question marks, and
		/// whether ranged target toggles can be enabled.
		/// </summary>
		private bool			zPL偵察成功;	//	偵察に成功したかどうか。そうでない場合は敵情はわからない
		/// <summary>
		/// Selects which side gets the terrain, siege and cohesion modifiers. It also selects which
		/// area each side's troops are taken from and returned to.
		/// </summary>
		private bool			プレイヤーが攻撃側か;
		/// <summary>
		/// Set in _IE突撃実行. True makes the defender's assault damage use 衝力 instead of 防衛.
		/// </summary>
		private bool			z逆襲か;		//防御側が逆襲を選んだかどうか

		/// <summary>
		/// True skips every wait, sound and UI refresh. An AI-only battle therefore runs to
		/// completion inside the _AI出撃 call.
		/// </summary>
		private bool AI同士のバトル;	//プレイヤーが絡まない戦闘はフラグを立てて処理が変わる。

		public Text			Text陸軍P兵種;
		public Text			Text陸戦PHP;
		public Text			Text陸戦P偵察;
		public Text			Text陸戦P遠距離;
		public Text			Text陸戦P衝力;
		public Text			Text陸戦P防衛;
		public Text			Text陸戦P対戦車;
		public Text			Text陸戦P対空;
		public Text			Text陸戦E兵種;
		public Text			Text陸戦EHP;
		public Text			Text陸戦E偵察;
		public Text			Text陸戦E遠距離;
		public Text			Text陸戦E衝力;
		public Text			Text陸戦E防衛;
		public Text			Text陸戦E対戦車;
		public Text			Text陸戦E対空;

		public Text			tx突撃解説テキスト;
		public Text			txPL結束陣地Text;
		public Text			txE結束陣地Text;

		public Image			imPL旗;
		public Image			imE旗;	

		public Image			imPL旗2;
		public Image			imE旗2;	

		public GameObject			obPL陸戦兵器アイコン歩兵;
		public GameObject			obPL陸戦兵器アイコン砲兵;
		public GameObject			obPL陸戦兵器アイコン高射;
		public GameObject			obPL陸戦兵器アイコン戦車;
		public GameObject			obPL陸戦兵器アイコンヘリ;
		public GameObject			obE陸戦兵器アイコン歩兵;
		public GameObject			obE陸戦兵器アイコン砲兵;
		public GameObject			obE陸戦兵器アイコン高射;
		public GameObject			obE陸戦兵器アイコン戦車;
		public GameObject			obE陸戦兵器アイコンヘリ;

		public GameObject			obPL士気ゲージ;
		public GameObject			obE士気ゲージ;
		public GameObject			obPL士気Text;
		public GameObject			obE士気Text;

		public SceneEnding			SceneEnding;


		void Start()
		{

		}

		/// <summary>
		/// Right-click steps back one stage of the movement UI, but only while the main phase is
		/// "陸戦". The three ifs are ordered so that each block's new phase is tested only by an
		/// earlier block, so one click moves back exactly one step.
		/// </summary>
		void Update()
		{
			if (obスクリプトマネージャー.GetComponent<MainMA>().zメインフェイズ == "陸戦" &&			Input.GetMouseButtonUp(1))//右キー
			{
				if (z陸戦フェイズ == "出撃元エリア選択")
				{	
					// At source selection, backing out leaves the land-move mode entirely and
					// clears the main phase.
					_行軍終わり();
					obスクリプトマネージャー.GetComponent<MainMA>().zメインフェイズ = string.Empty;
				}

				if (z陸戦フェイズ == "戦力選択")
				{
					// From force selection, the panel closes and source selection is re-entered
					// through the same method the command button uses.
					MCM.SEキャンセル();
					ob兵力選択パネル.SetActive(false);
					MCM._areaエリアキャンバス無効化(false);
					_LB陸戦ボタンクリック();
					z陸戦フェイズ = "出撃元エリア選択";
				}	
				if (z陸戦フェイズ == "侵攻先エリア選択")
				{
					// From destination selection, the force panel is reopened with the same source
					// area active and its slider values unchanged.
					MCM.SEキャンセル();
					MCM._areaエリアキャンバス無効化(true);
					MCM._areaアクティブエリア直接指定(z出撃元ゲームエリア);
					_陸戦可能なプレイヤーエリアをInteractableーそれ以外や敵をOFF();
					ob兵力選択パネル.SetActive(true);
					_出撃元エリア選択時のテキスト();
					z陸戦フェイズ = "戦力選択";
				}
			}

		}//update

		/// <summary>
		/// Ends the move mode. Every area button is re-enabled, so acted-area filtering no longer
		/// applies, and the main command panel comes back. Called on right-click at source
		/// selection and after a battle the player defended.
		/// </summary>
		public void _行軍終わり()
		{
			MCM.SEキャンセル();
			MCM.BGMメインテーマ();
			_全エリアボタンをInteractableに();
			z陸戦フェイズ = string.Empty;
			Textヘルプテキスト.text = string.Empty;
			obメインコマンドパネル.SetActive(true);
		}


		//出撃元をクリックする陸戦開始ボタンよりメソッドを呼ぶ。
		public void _LB陸戦ボタンクリック()
		{
			// Entry point for choosing a source. It is re-entered after a friendly move and after
			// a battle the player started, so the player can keep moving troops from areas that
			// have not acted yet.
			obメインコマンドパネル.SetActive(false);

			_陸戦可能なプレイヤーエリアをInteractableーそれ以外や敵をOFF();

			Textヘルプテキスト.text = "部隊の移動元のエリアを選択。";

			z陸戦フェイズ = "出撃元エリア選択";
		}


		//出撃元指定時にテキストを書き換えているのでメソッド化
		private void _出撃元エリア選択時のテキスト()
		{
			// Looks up the destination button's label by object name in the scene, so renaming
			// that object breaks this line.
			GameObject.Find ("Text侵攻先選択へボタン").GetComponent<Text>().text = "行軍先選択";
			Textヘルプテキスト.text = "移動させる兵力を選択。";
		}

		private void _戦闘初期化()
		{
			// Must run before the two display calls so the enemy columns start as question marks
			// until reconnaissance succeeds.
			zPL偵察成功 = false;

			//戦闘初期化時に更新して表示する
			_自軍パラメーター表示();
			_敵パラメーター表示();
		}


		//そのエリアの兵種と支配者IDを読み取ってForce入れて、選択画面表示。
		public void _エリアクリック(BaseEventData bed)
		{
			// Ignores clicks with no selected object and clicks on buttons that the current phase
			// has disabled.
			if (bed.selectedObject == null)
			{return;}
			if (!bed.selectedObject.GetComponent<Button>().interactable)
			{return;}
			
			if (z陸戦フェイズ == "出撃元エリア選択")
			{

				// Source click: the area canvas is disabled and the force panel opens, with every
				// slider initialised from the clicked area's garrison.
				MCM._areaエリアキャンバス無効化(true);//エリアキャンバスを無効化
				AI同士のバトル = false;
				obエリアキャンバス.GetComponent<CanvasGroup>().blocksRaycasts = false;//cg

				ob兵力選択パネル.SetActive(true);

				// The clicked object's GameArea zID is used as an index into FPM.GameAreas, so the
				// stored reference is the entry in that array.
				z出撃元ゲームエリア = FPM.GameAreas [bed.selectedObject.GetComponent<GameArea> ().zID];
				z出撃側支配者ID = z出撃元ゲームエリア.z支配者ID;

				//エリアの編成をスライダーに代入
				ob歩兵スライダー.GetComponent<Slider>().maxValue = z出撃元ゲームエリア.z歩兵;
				ob砲兵スライダー.GetComponent<Slider>().maxValue = z出撃元ゲームエリア.z砲兵;
				ob対空スライダー.GetComponent<Slider>().maxValue = z出撃元ゲームエリア.z高射;
				ob戦車スライダー.GetComponent<Slider>().maxValue = z出撃元ゲームエリア.z戦車;
				obヘリスライダー.GetComponent<Slider>().maxValue = z出撃元ゲームエリア.zヘリ;
				ob歩兵スライダー.GetComponent<Slider>().value = z出撃元ゲームエリア.z歩兵;
				ob砲兵スライダー.GetComponent<Slider>().value = z出撃元ゲームエリア.z砲兵;
				ob対空スライダー.GetComponent<Slider>().value = z出撃元ゲームエリア.z高射;
				ob戦車スライダー.GetComponent<Slider>().value = z出撃元ゲームエリア.z戦車;
				obヘリスライダー.GetComponent<Slider>().value = z出撃元ゲームエリア.zヘリ;


				//即座に侵攻数に代入
				zPL歩兵数 = z出撃元ゲームエリア.z歩兵;
				zPL砲兵数 = z出撃元ゲームエリア.z砲兵;
				zPL高射数 = z出撃元ゲームエリア.z高射;
				zPL戦車数 = z出撃元ゲームエリア.z戦車;
				zPLヘリ数 = z出撃元ゲームエリア.zヘリ;


				//引数を渡してスライダーテキストと侵攻数の代入を行う
				_LB兵力スライダー(ob歩兵スライダー);
				_LB兵力スライダー(ob砲兵スライダー);
				_LB兵力スライダー(ob対空スライダー);
				_LB兵力スライダー(ob戦車スライダー);
				_LB兵力スライダー(obヘリスライダー);



				_出撃元エリア選択時のテキスト();

				// The phase changes only at the end, and the destination block below tests a
				// different value, so one click never runs both blocks.
				z陸戦フェイズ = "戦力選択";
			}

			if (z陸戦フェイズ == "侵攻先エリア選択")
			{

				// Destination click. Fuel is charged before checking ownership, so moving into an
				// own area costs fuel just like attacking.
				MCM.SEPlay("fp_gunnkutu2");
				z侵攻先ゲームエリア = FPM.GameAreas [bed.selectedObject.GetComponent<GameArea> ().zID];
				z侵攻先エリアオブジェクト = bed.selectedObject;

				z侵攻先支配者ID = z侵攻先ゲームエリア.z支配者ID;


				//燃料を消費
				FPM.PP.z燃料 -= _燃料をいくら消費するか();

				// Friendly destination: units move at once, and only the destination is marked as
				// having acted. The source may move again later if it still has units.
				if (z侵攻先支配者ID == FPM.PP.zID)
				{
					//味方エリアだった場合の処理
					z侵攻先ゲームエリア.z歩兵 += zPL歩兵数;
					z侵攻先ゲームエリア.z砲兵 += zPL砲兵数;
					z侵攻先ゲームエリア.z高射 += zPL高射数;
					z侵攻先ゲームエリア.z戦車 += zPL戦車数;
					z侵攻先ゲームエリア.zヘリ += zPLヘリ数;
					z出撃元ゲームエリア.z歩兵 -= zPL歩兵数;
					z出撃元ゲームエリア.z砲兵 -= zPL砲兵数;
					z出撃元ゲームエリア.z高射 -= zPL高射数;
					z出撃元ゲームエリア.z戦車 -= zPL戦車数;
					z出撃元ゲームエリア.zヘリ -= zPLヘリ数;
					z侵攻先ゲームエリア.z陸戦行動済み = true;

					// Returns to source selection so further moves can be made in the same turn.
					_LB陸戦ボタンクリック();
					return;
				}//if味方エリアであるとき
				else
				{

					// Hostile destination: the whole garrison defends, so the zE counts are the
					// destination's full troop counts.
					ob陸戦パネル.SetActive(true);
					ob自軍アイコン親.SetActive(true);
					ob敵軍アイコン親.SetActive(true);



				//敵エリアだった場合の処理

				//戦闘関連の数値の支度

						zE歩兵数 = z侵攻先ゲームエリア.z歩兵;
						zE砲兵数 = z侵攻先ゲームエリア.z砲兵;
						zE高射数 = z侵攻先ゲームエリア.z高射;
						zE戦車数 = z侵攻先ゲームエリア.z戦車;
						zEヘリ数 = z侵攻先ゲームエリア.zヘリ;

						// プレイヤーが攻撃側か must be set before _エリアの兵数から出撃させた兵数を引く, because that method
						// chooses which counts to take from which area based on this flag.
						プレイヤーが攻撃側か = true;

						zPL偵察成功 = false;

						_兵数から初期パラメーター代入();
						_戦闘初期化();

					// Troops in battle are removed from both areas until the end. Afterwards they
					// are returned, moved into the captured area or sent to a reserve.
					_エリアの兵数から出撃させた兵数を引く();


					_偵察();

						// Reconnaissance waits for the player's button; this phase value only
						// marks that a battle is under way.
						z陸戦フェイズ = "偵察開始";

				}//if敵エリアであるとき


			}//if侵攻先選択時のエリアクリック

		}//エリアクリック




		/// <summary>
		/// Slider change handler. It also runs during setup from _エリアクリック, and does nothing unless
		/// the main phase is "陸戦".
		/// </summary>
		public void _LB兵力スライダー(GameObject ob)
		{
			if (obスクリプトマネージャー.GetComponent<MainMA>().zメインフェイズ != "陸戦") { return; }
			
			string st兵数表示 = string.Empty;
			
			Slider slider = ob.GetComponent<Slider>();
			
			// Sliders are identified by GameObject name. The "対空" slider feeds the 高射 count, and a
			// slider with any other name updates nothing but the fuel text and the button.
			if (ob.name == "歩兵スライダー")
			{
				st兵数表示 = "歩兵" + slider.value + "/" + slider.maxValue;
				zPL歩兵数 = (int)slider.value;
			}
			if (ob.name == "砲兵スライダー")
			{
				st兵数表示 = "砲兵" + slider.value + "/" + slider.maxValue;
			zPL砲兵数 = (int)slider.value;
			}
			if (ob.name == "対空スライダー")
			{
				st兵数表示 = "高射" + slider.value + "/" + slider.maxValue;
			zPL高射数 = (int)slider.value;
			}
			if (ob.name == "戦車スライダー")
			{
				st兵数表示 = "戦車" + slider.value + "/" + slider.maxValue;
			zPL戦車数 = (int)slider.value;
			}
			if (ob.name == "ヘリスライダー")
			{
				st兵数表示 = "ヘリ" + slider.value + "/" + slider.maxValue;
			zPLヘリ数 = (int)slider.value;
			}
			//現在値／最大値という形でテキストにする
			ob.transform.FindChild("Text").gameObject.GetComponent<Text>().text = st兵数表示;
			//maxが0になったら無効化する
			if (slider.maxValue == 0)
			{
				ob.transform.FindChild("無効化用パネル").gameObject.SetActive(true);
			}
			if (slider.maxValue != 0)
			{
				
				ob.transform.FindChild("無効化用パネル").gameObject.SetActive(false);
			}
			

			// Shows the fuel cost of the current slider selection against the fuel in FPM.PP.z燃料.
			tx燃料.text = "消費燃料\n" + _燃料をいくら消費するか() + "/" + FPM.PP.z燃料;
			
			// The button is enabled only when the fuel covers the cost and at least one unit is
			// selected.
			ob侵攻先選択へボタン.GetComponent<Button>().interactable = _出撃可能か();

		}//_LB兵力スライダー


		/// <summary>
		/// Infantry are passed separately and the other four types summed into one argument to
		/// FPM.PP._消費燃料. Example: sliders at 3, 1, 0, 2, 0 pass (3, 3). The values come from the
		/// sliders, not from the zPL counts.
		/// </summary>
		private int _燃料をいくら消費するか()
		{
			return FPM.PP._消費燃料((int)ob歩兵スライダー.GetComponent<Slider>().value,

								(int)(ob砲兵スライダー.GetComponent<Slider>().value +
								ob対空スライダー.GetComponent<Slider>().value +
								ob戦車スライダー.GetComponent<Slider>().value +
								obヘリスライダー.GetComponent<Slider>().value));
		}




		//プレイヤーの燃料が足りていて、出撃兵力が0でないか
		private bool _出撃可能か()
		{
			// Returns true only when fuel is at least the cost and the slider total is not zero.
			// The zero-total test overrides the fuel result, so 0 units with plenty of fuel still
			// gives false.
			bool ret;
			//プレイヤーの燃料が多いかどうか判定
			if (FPM.PP.z燃料 >= _燃料をいくら消費するか())
			{
				ret = true;
			ob侵攻先選択へボタン.GetComponent<Button>().interactable = true;
			}
			else
			{ret = false;}
			//数値文の合計した戦力が0だったら排除
			float f出撃数合計 = ob歩兵スライダー.GetComponent<Slider>().value + 
						ob砲兵スライダー.GetComponent<Slider>().value + 
						ob対空スライダー.GetComponent<Slider>().value + 
						ob戦車スライダー.GetComponent<Slider>().value +
						obヘリスライダー.GetComponent<Slider>().value;
			if (f出撃数合計 == 0) {ret = false;}
			
			return ret;
		}


		//侵攻先選択を行う

		//敵エリアをクリックすると戦闘でありスライダー表示が切れる
		public void _LB侵攻先選択へボタン()
		{
			// Opens destination selection. It refuses to proceed when the selected counts total
			// zero.
			MCM.SEクリック();
			if (obスクリプトマネージャー.GetComponent<MainMA>().zメインフェイズ != "陸戦") { return; }

			//戦力選択がされていなかったらなーし
			if (zPL歩兵数 + zPL砲兵数 + zPL高射数 + zPL戦車数 + zPLヘリ数 == 0) { return; }

			ob兵力選択パネル.SetActive(false);

			//出撃元の支配者取っておいて除外する必要がある。　ついでに隣接もしないものを除外してしまう
			foreach (Transform child in obエリア親.transform)
			{
				// Every other area owned by FPM.PP.zID becomes clickable regardless of adjacency
				// or acted state, and the source itself is disabled. Areas with any other owner
				// are clickable only if their ID is in the source's adjacency list.
				if (child.GetComponent<GameArea>().z支配者ID == FPM.PP.zID)
				{
					//プレイヤーの支配エリアだけど出撃元じゃない奴
					if (z出撃元ゲームエリア == child.GetComponent<GameArea>())
					{
						child.GetComponent<Button>().interactable = false;
					}else
					{
						child.GetComponent<Button>().interactable = true;
					}
				}
				else	//プレイヤーの支配エリア以外は隣接してるかを識別する必要がある
				{
								//隣接してるなら可能
					if(z出撃元ゲームエリア.z隣接エリアIDs.Contains(child.GetComponent<GameArea>().zID))
					{
						child.GetComponent<Button>().interactable = true;
					}
					else
					{
						child.GetComponent<Button>().interactable = false;
					}
				}
			}
			MCM._areaエリアキャンバス無効化(false);

			// From here a click on a hostile area starts a battle at once in _エリアクリック. There is no
			// confirmation step.
			Textヘルプテキスト.text = "移動先のエリアを選択。他県のエリアを選んだ場合は、即座に戦闘が開始される。";

			//陸戦フェイズを切り替えて歩兵スライダーを切る

			z陸戦フェイズ = "侵攻先エリア選択";

		}//LB

		//AIの場合は上の関数を使えないためにもうちょっと使えるやつを作る
		//どのエリアからどのエリアに何割の戦力で侵攻するか
		//で、引数の中に割合を入れておく
		public void _AI出撃(GameArea zz出撃元ゲームエリア ,
							GameArea zz侵攻先ゲームエリア , 
							float zz出撃割合 )
							 
		{
			// AI attack entry: zz出撃割合 is the fraction of each unit type to send. The attacker's
			// units become the zE side and the destination garrison becomes the zPL side, whoever
			// owns the destination.
			AI同士のバトル = false;
			GamePrefecture GamePrefecture;
			GamePrefecture = FPM.GamePrefectures [zz出撃元ゲームエリア.z支配者ID];
			プレイヤーが攻撃側か = false;
			z出撃元ゲームエリア = zz出撃元ゲームエリア;
			z侵攻先ゲームエリア = zz侵攻先ゲームエリア;
			z出撃側支配者ID = z出撃元ゲームエリア.z支配者ID;
			z侵攻先支配者ID = z侵攻先ゲームエリア.z支配者ID;

			z侵攻先エリアオブジェクト = zz侵攻先ゲームエリア.transform.gameObject;

			print(GamePrefecture.z都道府県名 + "出撃割合" + zz出撃割合);

			//まず出撃数を計算
			//出撃数は対象となるエリアの部隊数に出撃割合を掛けたもの
			//切り上げで計算していくから少しでも戦力があったら1は送れる
			zE歩兵数 = Mathf.CeilToInt(z出撃元ゲームエリア.z歩兵 * zz出撃割合);
			zE砲兵数 = Mathf.CeilToInt(z出撃元ゲームエリア.z砲兵 * zz出撃割合);
			zE高射数 = Mathf.CeilToInt(z出撃元ゲームエリア.z高射 * zz出撃割合);
			zE戦車数 = Mathf.CeilToInt(z出撃元ゲームエリア.z戦車 * zz出撃割合);
			zEヘリ数 = Mathf.CeilToInt(z出撃元ゲームエリア.zヘリ * zz出撃割合);

			// The defender commits its whole garrison, as in the player-attack path.
			zPL歩兵数 = z侵攻先ゲームエリア.z歩兵;
			zPL砲兵数 = z侵攻先ゲームエリア.z砲兵;
			zPL高射数 = z侵攻先ゲームエリア.z高射;
			zPL戦車数 = z侵攻先ゲームエリア.z戦車;
			zPLヘリ数 = z侵攻先ゲームエリア.zヘリ;

			//戦闘開始の処理
			_兵数から初期パラメーター代入();

			_戦闘初期化();

			_エリアの兵数から出撃させた兵数を引く();

			print(GamePrefecture.z都道府県名 + "出撃数" + (zE歩兵数 + zE砲兵数 + zE高射数 + zE戦車数 + zEヘリ数));

			// Fuel is charged to the attacking prefecture with the same infantry/other split as
			// the player's cost.
			GamePrefecture.z燃料 -= GamePrefecture._消費燃料(zE歩兵数 , 
											zE砲兵数 + zE高射数 + zE戦車数 + zEヘリ数);

			//戦闘実行の前に侵攻先がプレイヤー領地かを関知する処理
			if (zz侵攻先ゲームエリア.z支配者ID == FPM.PP.zID)
			{
				//プレイヤーが防衛側の戦闘
				AI同士のバトル = false;

				ob陸戦パネル.SetActive(true);
				ob自軍アイコン親.SetActive(true);
				ob敵軍アイコン親.SetActive(true);

				z陸戦フェイズ = "偵察開始";

				_偵察();
			}
			else　//プレイヤーが関係ない戦闘
			{
				print("AIバトル" + "" + z出撃元ゲームエリア + "" + z侵攻先ゲームエリア);
				AI同士のバトル = true;
				z陸戦フェイズ = "偵察開始";
				// Every wait in the battle coroutines is skipped when AI同士のバトル is true.
				// StartCoroutine runs a coroutine until its first yield, so the whole AI battle,
				// including its end processing, finishes before this call returns.
				StartCoroutine("_IE偵察実行");
			}						
			
		}//AlのLB


//陸戦開始コマンドをクリックして出撃元を指示した際に処理が行われる
//　↑
//戦力選択をして自軍アイコンが表示されテキストが表示されて偵察ボタンを押すまで
//if敵支配エリアをクリックして侵攻先を指示した場合は処理が行われる



		//偵察
// 偵察終わったら遠距離と突撃を実行する
		public void _偵察()
		{

			// Sets up the battle screen. Flags are taken from the areas according to who attacks,
			// so the player's flag always shows the side the player controls.
			MCM.BGM戦闘();
			Textヘルプテキスト.text = "敵情を偵察する。";
			if (プレイヤーが攻撃側か)
			{
				imPL旗.sprite = z出撃元ゲームエリア.GetComponent<Image>().sprite;
				imE旗.sprite = z侵攻先ゲームエリア.GetComponent<Image>().sprite;
			}else
			{
				imPL旗.sprite = z侵攻先ゲームエリア.GetComponent<Image>().sprite;
				imE旗.sprite = z出撃元ゲームエリア.GetComponent<Image>().sprite;
			}

			imPL旗2.sprite = imPL旗.sprite;
			imE旗2.sprite = imE旗.sprite;
			string st出撃側県名 = FPM.GamePrefectures[z出撃側支配者ID]._都道府県名短縮();
			// A destination attacked again after a stalemate has z同時攻撃数 above zero, which the text
			// reports as a siege level. The same value raises assault damage in _同時攻撃のダメージ補正.
			if (z侵攻先ゲームエリア.z同時攻撃数 == 0)
			{
				Text戦況テキスト.text = st出撃側県名 + "陸軍が" + z出撃元ゲームエリア.name + "から" + z侵攻先ゲームエリア.zエリア名 + "に侵攻し、戦闘状態に入った！\n\n";				
			}else
			{
				Text戦況テキスト.text = "包囲 Lv" + z侵攻先ゲームエリア.z同時攻撃数 + "！\n" + 
										st出撃側県名 + "陸軍が" + z出撃元ゲームエリア.name +	"から" +　z侵攻先ゲームエリア.zエリア名 + 
										"へ続けて侵攻した！\n\n";
			}


			ob偵察ボタン親.SetActive(true);
			ob砲戦ラジオボタン親.SetActive(false);
			ob突撃ラジオボタン親.SetActive(false);
			ob戦闘終了ボタン親.SetActive(false);
			ob陸戦パネル.GetComponent<CanvasGroup>().interactable = true;

			//結束度と陣地防御のテキスト表示
			if (プレイヤーが攻撃側か)
			{
				txPL結束陣地Text.text = "結束度" + FPM.GamePrefectures[z出撃元ゲームエリア.z支配者ID].z結束度;
				txE結束陣地Text.text = "結束度" + FPM.GamePrefectures[z侵攻先ゲームエリア.z支配者ID].z結束度 + "　陣地防御" + z侵攻先ゲームエリア.z陣地防御;
			}else
			{
				txPL結束陣地Text.text = "結束度" + FPM.GamePrefectures[z侵攻先ゲームエリア.z支配者ID].z結束度 + "　陣地防御" + z侵攻先ゲームエリア.z陣地防御;
				txE結束陣地Text.text = "結束度" + FPM.GamePrefectures[z出撃元ゲームエリア.z支配者ID].z結束度;
			}
			
			
			
		}//LB

		/// <summary>
		/// Reconnaissance button; an AI-only battle starts the same coroutine directly from _AI出撃.
		/// </summary>
		public void _偵察ボタン()
		{ StartCoroutine("_IE偵察実行"); }

		IEnumerator _IE偵察実行()
		{
			// The panel is locked while the coroutine runs and unlocked again when the next choice
			// is offered.
			ob陸戦パネル.GetComponent<CanvasGroup>().interactable = false;

			int damage = 0; //ヘリと高射の攻撃結果を代入する入れものとして提供。
			//高射がここでヘリにダメージを与えておく。
			if (zEヘリ数 > 0 && zPL高射数 > 0)
			{
				damage = Mathf.RoundToInt(zPL高射防衛 * zPL高射対空 / 100f * _結束度のダメージ補正());
				zEヘリHP -= damage;
				Text戦況テキスト.text += "<color=cyan>我が軍の高射部隊が、敵偵察ヘリを妨害！</color>\n\n";
			}
			if (zPLヘリ数 > 0 && zE高射数 > 0)
			{
				damage = Mathf.RoundToInt(zE高射防衛 * zE高射対空 / 100f * _結束度のダメージ補正());
				zPLヘリHP -= damage;
				Text戦況テキスト.text += "<color=#ff0040>敵高射部隊が、我軍の偵察ヘリを妨害！</color>\n\n";
			}
			// damage keeps the last value assigned, so the refresh runs if either side's AA fired
			// for more than zero.
			if (damage > 0)
			{
				if (!AI同士のバトル) {MCM.SEPlay("JT_AAmissile");}
				//HPから兵数のパラメーターを決定、兵数からパラメーターをセット、パラメーター表示で更新
				_HPから兵数を更新();
				_兵数からパラメーター更新();
				if (!AI同士のバトル)
				{
					_自軍パラメーター表示();
					_敵パラメーター表示();

					_HPゲージとアイコン更新();
				}
			}
			//仮に残存部隊が0になっていたら戦闘を終了させる
			_勝敗判定();
			
			if (z陸戦フェイズ == "勝敗確定") {yield break;} //勝敗確定したら終わる。

			//ヘリの偵察値は敵高射の数だけ減る
			int pLteisatuhosei = zPLヘリ偵察 - zE高射数 * 2;
			if (pLteisatuhosei < 0) {pLteisatuhosei = 0;}

			float fl = zPL歩兵偵察 + zPL砲兵偵察 + zPL高射偵察 + zPL戦車偵察 + pLteisatuhosei;
			if (fl <= 0) {fl = 0.1f;}
			
			// Success chance = total scouting / enemy unit count / 4 + 0.25. Example: scouting 10
			// against 5 enemy units gives 10 / 5 / 4 + 0.25 = 0.75. A total of zero is raised to
			// 0.1 so the base 25% remains.
			fl = fl / zE合計数 / 4	//敵の部隊数あたりの偵察値で割合を求める
									+ 0.25f;//基礎の成功率
			Text戦況テキスト.text += "<color=cyan>";
			if (UnityEngine.Random.value <= fl)
			{
				zPL偵察成功 = true;
				Text戦況テキスト.text += "我が軍は偵察に成功し、詳細な敵情を入手！\n";
			}else
			{
				zPL偵察成功 = false;
				Text戦況テキスト.text += "我が軍は偵察に失敗。\n";
			}
			Text戦況テキスト.text += "</color>";

			//ヘリの偵察値は自軍高射の数だけ減る
			int e_teisatuhosei = zEヘリ偵察 - zPL高射数 * 2;
			if (e_teisatuhosei < 0) {e_teisatuhosei = 0;}

			fl = zE歩兵偵察 + zE砲兵偵察 + zE高射偵察 + zE戦車偵察 + e_teisatuhosei;
			if (fl <= 0) {fl = 0.1f;}
			
			fl = fl / zPL合計数 / 4	//自軍の部隊数あたりの偵察値で割合を求める
									+ 0.25f;//基礎の成功率
			Text戦況テキスト.text += "<color=#ff0040>";

			if (UnityEngine.Random.value <= fl)
			{
				Text戦況テキスト.text += "敵軍の偵察により、我々の詳細な配置が暴かれた！\n";
			}else
			{
				Text戦況テキスト.text += "敵は偵察に失敗。\n";
			}
			Text戦況テキスト.text += "</color>";
			

			//演出を入れるためにちょっと待つ
			if (!AI同士のバトル) { yield return new WaitForSeconds(1f); }

			if (zPL偵察成功)
			{
				Textヘルプテキスト.text = "遠距離砲撃で狙い撃ちする対象を選択。";
			}else
			{
				Textヘルプテキスト.text = "遠距離砲撃戦を開始。敵情が流動的なため、兵種を絞っての狙い撃ちはできない。";
			}
			_自軍パラメーター表示();
			_敵パラメーター表示();
			_HPゲージとアイコン更新();

			//歩兵と砲兵が無いときの判定
			bool housennmessageNasi = false;
			if (zE歩兵数 == 0 && zE砲兵数 == 0 && zE高射数 == 0 && zE戦車数 == 0)
			{
				housennmessageNasi = true;
			}
			if (zPL歩兵数 == 0 && zPL砲兵数 == 0)
			{
				housennmessageNasi = true;
			}

			bool zz砲戦カット = false;
			if (housennmessageNasi)
				{
					if ((zPL歩兵数 == 0 && zPL砲兵数 == 0 && zPL高射数==0 && zPL戦車数==0) ||
						(zE歩兵数 == 0 && zE砲兵数 == 0))
						{zz砲戦カット = true; }
				}

			ob偵察ボタン親.SetActive(false);

			if (zz砲戦カット)
			{
				突撃戦準備();
			}else if (!AI同士のバトル)
			{
				Text戦況テキスト.text += "\n両軍は砲戦の準備を進めている！";

				ob砲戦ラジオボタン親.SetActive(true);
				ob突撃ラジオボタン親.SetActive(false);
				ob戦闘終了ボタン親.SetActive(false);
				ob陸戦パネル.GetComponent<CanvasGroup>().interactable = true;

				// All five target toggles start disabled; only types the enemy still has are
				// enabled, and only after a successful scout.
				ob砲戦ラジオボタン親.GetComponent<RadioButtonOya>()._トグルのインタラクティブ切り替え(0,false);
				ob砲戦ラジオボタン親.GetComponent<RadioButtonOya>()._トグルのインタラクティブ切り替え(1,false);
				ob砲戦ラジオボタン親.GetComponent<RadioButtonOya>()._トグルのインタラクティブ切り替え(2,false);
				ob砲戦ラジオボタン親.GetComponent<RadioButtonOya>()._トグルのインタラクティブ切り替え(3,false);
				ob砲戦ラジオボタン親.GetComponent<RadioButtonOya>()._トグルのインタラクティブ切り替え(4,false);

				if (zPL偵察成功)
				{
					if (zE歩兵数 > 0)
						{
						ob砲戦ラジオボタン親.GetComponent<RadioButtonOya>()._トグルのインタラクティブ切り替え(0,true);
						}
					if (zE砲兵数 > 0)
						{
						ob砲戦ラジオボタン親.GetComponent<RadioButtonOya>()._トグルのインタラクティブ切り替え(1,true);
						}
					if (zE高射数 > 0)
						{
						ob砲戦ラジオボタン親.GetComponent<RadioButtonOya>()._トグルのインタラクティブ切り替え(2,true);
						}
					if (zE戦車数 > 0)
						{
						ob砲戦ラジオボタン親.GetComponent<RadioButtonOya>()._トグルのインタラクティブ切り替え(3,true);
						}
					if (zEヘリ数 > 0)
						{
						ob砲戦ラジオボタン親.GetComponent<RadioButtonOya>()._トグルのインタラクティブ切り替え(4,true);
						}
				}
				
			}
			else
			{
				//砲撃のコルーチン開始（対象はランダム）
				StartCoroutine ("_IE砲撃実行",5);
			}

		}//_偵察実行

		public void _遠距離砲戦()
		{
			MCM.SEクリック();

			// Toggle 6 is retreat. Any other ID is passed on as the player's ranged target index.
			int i = ob砲戦ラジオボタン親.GetComponent<RadioButtonOya>().zオンになっているトグルID;

			if(i == 6)	//撤退ボタンを押した
			{
				_撤退ボタン();
			}else{
				//砲撃ボタンに行くコルーチン開始
				StartCoroutine ("_IE砲撃実行",i);
			}

		}//LB

		/// <summary>
		/// One ranged exchange. The player's side aims at index i (0 infantry to 3 tank; 5 is
		/// random), and the enemy always picks a random surviving type.
		/// </summary>
		private void _砲撃実行(int i , string type)
		{


			int plTarget = 0;
			int eTarget = 0;
		
			//狙った対象が既にいなければランダムにする
			plTarget = i;
			// A chosen type that is already destroyed falls back to a random choice. plTarget
			// keeps the original index until the random branch replaces it.
			if (plTarget == 0 && zE歩兵HP == 0) {i = 5;}
			if (plTarget == 1 && zE砲兵HP == 0) {i = 5;}
			if (plTarget == 2 && zE高射HP == 0) {i = 5;}
			if (plTarget == 3 && zE戦車HP == 0) {i = 5;}
			//射撃対象をランダム
			if (i == 5)
			{
				//まず残存している兵種をリストに入れる
				List<int> list = new List<int>();
				// Only infantry, artillery, AA and tanks can be hit at range. With none left the
				// target is -1 and that side deals no damage.
				if (zE歩兵HP > 0) {list.Add(0);}
				if (zE砲兵HP > 0) {list.Add(1);}
				if (zE高射HP > 0) {list.Add(2);}
				if (zE戦車HP > 0) {list.Add(3);}
				if (list.Count == 0) {plTarget = -1;}
				else {plTarget = list[Random.Range(0,list.Count)];}
			}
			//敵の射撃対象は残存している兵種からランダムで取る
			eTarget = -1;
			List<int> list2 = new List<int>();
			if (zPL歩兵HP > 0) {list2.Add(0);}
			if (zPL砲兵HP > 0) {list2.Add(1);}
			if (zPL高射HP > 0) {list2.Add(2);}
			if (zPL戦車HP > 0) {list2.Add(3);}
			if (list2.Count == 0) {eTarget = -1;}
			else {eTarget = list2[Random.Range(0,list2.Count)];}


			//ダメージ付与とテキスト表示
			_ダメージ付与とテキスト表示(plTarget , eTarget , type , 1f);
			//HPから兵数のパラメーターを決定、兵数からパラメーターをセット、パラメーター表示で更新
			_HPから兵数を更新();
			_兵数からパラメーター更新();
			_自軍パラメーター表示();
			_敵パラメーター表示();

			//ゲージを更新
			_HPゲージとアイコン更新();
			//仮に残存部隊が0になっていたら戦闘を終了させる
			_勝敗判定();

		}//_砲撃実行
		/// <summary>
		/// Ranged phase: up to two artillery volleys then two infantry volleys. Each runs only if
		/// either side has that unit type, and each ends with a check for "勝敗確定".
		/// </summary>
		IEnumerator _IE砲撃実行(int i)
		{
			Text戦況テキスト.text = string.Empty;
			ob陸戦パネル.GetComponent<CanvasGroup>().interactable = false;

			//歩兵と砲兵が無いときの判定
			bool housennmessageNasi = false;
			if (zE歩兵数 == 0 && zE砲兵数 == 0 && zE高射数 == 0 && zE戦車数 == 0)
			{
				housennmessageNasi = true;
			}
			if (zPL歩兵数 == 0 && zPL砲兵数 == 0)
			{
				housennmessageNasi = true;
			}

			// The firing messages are shown only when both sides can fight at range, using the
			// same test as in _IE偵察実行.
			if (!housennmessageNasi)
			{
				if (zPL歩兵数 > 0)
				{
					Text戦況テキスト.text += "迫撃砲、準備よし！\n";
					if (!AI同士のバトル) {yield return new WaitForSeconds(0.5f);}
				}
				if (zPL砲兵数 > 0)
				{
					Text戦況テキスト.text += "特科砲兵、準備よし！\n";
					if (!AI同士のバトル) {yield return new WaitForSeconds(0.5f);}
				}
				Text戦況テキスト.text += "撃てーーー！\n\n";
				if (!AI同士のバトル) {yield return new WaitForSeconds(0.5f);}
			}

			//結束度による補正は使用者の結束度より参照した補正をダメージに掛けることで行う。
			//陣地防御は侵攻先の防御を減少させる

			//まず手持ち兵装があるかの判定
			if (zPL砲兵数 > 0 || zE砲兵数 > 0)
			{
				// A volley can finish the battle inside _勝敗判定, which has already started _IE戦闘終了.
				// Stopping here keeps the assault phase from starting as well.
				_砲撃実行(i , "遠距離砲兵");
				if (!AI同士のバトル) {yield return new WaitForSeconds(1f);}
				if (z陸戦フェイズ == "勝敗確定") {yield break;} //勝敗確定したら終わる。
			}

			if (zPL砲兵数 > 0 || zE砲兵数 > 0)
			{
				_砲撃実行(i , "遠距離砲兵");
				if (!AI同士のバトル) {yield return new WaitForSeconds(1f);}
				if (z陸戦フェイズ == "勝敗確定") {yield break;} //勝敗確定したら終わる。
			}
			if (zPL歩兵数 > 0 || zE歩兵数 > 0)
			{
				_砲撃実行(i , "遠距離歩兵");
				if (!AI同士のバトル) {yield return new WaitForSeconds(1f);}
				if (z陸戦フェイズ == "勝敗確定") {yield break;} //勝敗確定したら終わる。
			}
			if (zPL歩兵数 > 0 || zE歩兵数 > 0)
			{
				_砲撃実行(i , "遠距離歩兵");
				if (!AI同士のバトル) {yield return new WaitForSeconds(1f);}
				if (z陸戦フェイズ == "勝敗確定") {yield break;} //勝敗確定したら終わる。
			}


			// Reached only when no volley ended the battle.
			突撃戦準備();


		}//_砲撃実行



		/// <summary>
		/// Switches to the assault choice. An AI-only battle goes straight into _IE突撃実行 with button
		/// 0, which for the defending side means holding position.
		/// </summary>
		private void 突撃戦準備()
		{
			if (!AI同士のバトル)
			{
				//遠距離砲撃による砲撃が終えた後の処理


				Text戦況テキスト.text += "\n両軍は接近戦の準備を進めている！";

				ob陸戦パネル.GetComponent<CanvasGroup>().interactable = true;
				ob砲戦ラジオボタン親.SetActive(false);
				ob突撃ラジオボタン親.SetActive(true);

				// The attacker chooses between an aggressive push and pinning, and the defender
				// between holding and counterattacking. The help text changes when the destination
				// is under siege.
				if (プレイヤーが攻撃側か)
				{
					ob突撃ラジオボタン親.GetComponent<RadioButtonOya>()._トグルにテキスト代入(0,"");
					ob突撃ラジオボタン親.GetComponent<RadioButtonOya>()._トグルにテキスト代入(1,"");
					tx突撃解説テキスト.text = "突破は敵の撃破を狙い、積極的に攻める。拘束は損害を抑えることを優先。いずれも衝力が影響。";
					if (z侵攻先ゲームエリア.z同時攻撃数 > 0)
					{
						tx突撃解説テキスト.text = "包囲は積極的攻勢。拘束は損害を抑えることを優先。いずれも衝力が影響し、包囲Lvにより大幅なダメージ補正。";
						ob突撃ラジオボタン親.GetComponent<RadioButtonOya>()._トグルにテキスト代入(0,"");
						ob突撃ラジオボタン親.GetComponent<RadioButtonOya>()._トグルにテキスト代入(1,"");
					}
				}
				else
				{
					tx突撃解説テキスト.text = "防御は通常の反撃で、防衛のパラメーターが影響。逆襲は衝力を用いた攻勢で、彼我ともに損害が増す。いずれも陣地防御×10%の補正を受ける。";
					ob突撃ラジオボタン親.GetComponent<RadioButtonOya>()._トグルにテキスト代入(0,"");
					ob突撃ラジオボタン親.GetComponent<RadioButtonOya>()._トグルにテキスト代入(1,"");
				}

				Textヘルプテキスト.text = "接近戦の方針を選択。";
			}else
			{
				StartCoroutine("_IE突撃実行",0);
			}
		}


		public void _突撃戦ボタン()
		{
			MCM.SEクリック();
			// Toggle 2 is retreat. Toggle 0 or 1 is passed on as the stance.
			int i = ob突撃ラジオボタン親.GetComponent<RadioButtonOya>().zオンになっているトグルID;

			if(i == 2)	//撤退ボタンを押した
			{
				_撤退ボタン();
			}else{
				//突撃のコルーチン開始
				StartCoroutine ("_IE突撃実行",i);
			}

		}//突撃ボタンクリック
		/// <summary>
		/// One assault exchange. Targets are weighted: infantry, tanks and helicopters each appear
		/// three times, artillery and AA once. With all five alive that makes 11 entries, so
		/// infantry have a 3/11 chance and artillery 1/11.
		/// </summary>
		public void _突撃実行(float dmHosei)
		{
			int plTarget = 0;
			int eTarget = 0;

			//プレイヤーの攻撃対象をランダム
			//まず残存している兵種をリストに入れる（歩兵・戦車・ヘリは狙われやすい）
						List<int> list = new List<int>();
						if (zE歩兵HP > 0) {list.Add(0);}
						if (zE砲兵HP > 0) {list.Add(1);}
						if (zE高射HP > 0) {list.Add(2);}
						if (zE戦車HP > 0) {list.Add(3);}
						if (zEヘリHP > 0) {list.Add(4);}
						if (zE歩兵HP > 0) {list.Add(0);}
						if (zE戦車HP > 0) {list.Add(3);}
						if (zEヘリHP > 0) {list.Add(4);}
						if (zE歩兵HP > 0) {list.Add(0);}
						if (zE戦車HP > 0) {list.Add(3);}
						if (zEヘリHP > 0) {list.Add(4);}
			plTarget = list[Random.Range(0,list.Count)];
			// The same list is reused for the enemy's choice, so clearing it here keeps the
			// player's entries out.
			list.Clear();

			//敵の攻撃対象も同じようにランダムで取る
			eTarget = -1;
						if (zPL歩兵HP > 0) {list.Add(0);}
						if (zPL砲兵HP > 0) {list.Add(1);}
						if (zPL高射HP > 0) {list.Add(2);}
						if (zPL戦車HP > 0) {list.Add(3);}
						if (zPLヘリHP > 0) {list.Add(4);}
						if (zPL歩兵HP > 0) {list.Add(0);}
						if (zPL戦車HP > 0) {list.Add(3);}
						if (zPLヘリHP > 0) {list.Add(4);}
						if (zPL歩兵HP > 0) {list.Add(0);}
						if (zPL戦車HP > 0) {list.Add(3);}
						if (zPLヘリHP > 0) {list.Add(4);}
			eTarget = list[Random.Range(0,list.Count)];

			//ダメージ付与とテキスト表示
			_ダメージ付与とテキスト表示(plTarget , eTarget , "突撃" , dmHosei);			

			//HPから兵数のパラメーターを決定、兵数からパラメーターをセット、パラメーター表示で更新
			_HPから兵数を更新();
			_兵数からパラメーター更新();
			_自軍パラメーター表示();
			_敵パラメーター表示();

			_HPゲージとアイコン更新();
			//仮に残存部隊が0になっていたら戦闘を終了させる
			_勝敗判定();

		}//_突撃実行

		IEnumerator _IE突撃実行(int i_Button)
		{
			// dmHosei scales both sides' assault damage. Attacker push = 1, pin = 0.5; defender
			// hold = 1, counterattack = 2, then multiplied by the AI's random stance (1 or 0.5).
			// Example: counterattack against an AI pin gives 2 × 0.5 = 1.
			float dmHosei = 0;

			ob陸戦パネル.GetComponent<CanvasGroup>().interactable = false;

			if (プレイヤーが攻撃側か)
			{
				if (i_Button == 0)
				{
					dmHosei = 1f;
					if (z侵攻先ゲームエリア.z同時攻撃数 > 0)
					{
						Text戦況テキスト.text = "<color=cyan>我軍は包囲攻撃を開始！\n";						
					}else
					{
						Text戦況テキスト.text = "<color=cyan>我軍は突破をはかった！\n";
					}
				}else
				{
					dmHosei = 0.5f;
					Text戦況テキスト.text = "<color=cyan>我軍は敵部隊の拘束を目論みた！\n";
				}
				Text戦況テキスト.text += "</color>";

				if (!AI同士のバトル) {yield return new WaitForSeconds(1f);}


				Text戦況テキスト.text += "<color=#ff0040>";
				dmHosei *= 1f;
				// When the player attacks, the AI defender always holds, so its return damage uses
				// 防衛 rather than 衝力.
				z逆襲か = false;
				Text戦況テキスト.text += "敵は陣地防御に徹した！\n\n";
				Text戦況テキスト.text += "</color>";
			}else
			{
				if (i_Button == 0)
				{
					dmHosei = 1f;
					z逆襲か = false;
					Text戦況テキスト.text = "<color=cyan>我軍は陣地防御に徹した！\n</color>";
				}else
				{
					dmHosei = 2f;
					z逆襲か = true;
					Text戦況テキスト.text = "<color=cyan>我軍は逆襲に出た\n</color>";
				}
				if (!AI同士のバトル) {yield return new WaitForSeconds(1f);}

				Text戦況テキスト.text += "<color=#ff0040>";
				// The AI attacker's stance is a 50/50 roll.
				if (UnityEngine.Random.value >= 0.5f)
				{
					dmHosei *= 1f;
					if (z侵攻先ゲームエリア.z同時攻撃数 > 0)
					{
						Text戦況テキスト.text += "敵は包囲攻撃を開始！\n\n";
					}else
					{
						Text戦況テキスト.text += "敵は突破をはかった！\n\n";
					}
				}else
				{
					dmHosei *= 0.5f;
					Text戦況テキスト.text += "敵は我軍の拘束を目論みた！\n\n";
				}
				Text戦況テキスト.text += "</color>";
			}

			if (!AI同士のバトル) {yield return new WaitForSeconds(1f);}

			// Four rounds at most, each followed by a stop check, because _勝敗判定 inside _突撃実行 may
			// already have started the end coroutine.
			_突撃実行(dmHosei);
			if (!AI同士のバトル) {yield return new WaitForSeconds(1f);}

			if (z陸戦フェイズ == "勝敗確定") {yield break;} //勝敗確定したら終わる。

			_突撃実行(dmHosei);
			if (!AI同士のバトル) {yield return new WaitForSeconds(1f);}
			if (z陸戦フェイズ == "勝敗確定") {yield break;} //勝敗確定したら終わる。

			_突撃実行(dmHosei);
			if (!AI同士のバトル) {yield return new WaitForSeconds(1f);}
			if (z陸戦フェイズ == "勝敗確定") {yield break;} //勝敗確定したら終わる。

			_突撃実行(dmHosei);
			if (!AI同士のバトル) {yield return new WaitForSeconds(1f);}
			if (z陸戦フェイズ == "勝敗確定") {yield break;} //勝敗確定したら終わる。

			if (!AI同士のバトル) {yield return new WaitForSeconds(1f);}
			ob砲戦ラジオボタン親.SetActive(false);
			ob突撃ラジオボタン親.SetActive(true);

			// Four rounds without a decision end as a stalemate (outcome 5).
			StartCoroutine (_IE戦闘終了 (5));
		}




		//砲撃・突撃時に使うダメージ付与
		//種類をStringで指定 それによって計算式を変える
		private void _ダメージ付与とテキスト表示(int plTarget , int eTarget , string type , float dmHosei)
		{
			// dm is used against infantry, artillery and AA, dmtai against tanks and dmku against
			// helicopters. The player's side is computed first, then the variables are overwritten
			// with the enemy's values.
			int dm = 0; //i入れ物
			int dmtai = 0; //i入れ物
			int dmku = 0; //i入れ物
			string st損害程度 = string.Empty;
			string tgt = string.Empty;//ターゲットの兵種の名称を代入する
			float wariai = 0f; //ダメージを割合として付与する
			float wariaiTeki = 0f;

			// Ranged damage = the firing type's 遠距離 × dmHosei. Against tanks it is scaled by that
			// type's anti-tank percentage. Only the attacking side gets the position and cohesion
			// modifiers. Example: 3 artillery give 遠距離 12 and tank damage 12 × 30 / 100 = 3.6 → 4;
			// as attacker with position 20 and cohesion modifier 1.1, dm = round(12 × 0.8 × 1.1) =
			// 11.
			if (type == "遠距離砲兵")//遠距離砲兵が使うやつ
			{
				//自軍が敵を撃ったとき
				dm = Mathf.RoundToInt(zPL砲兵遠距離 * dmHosei);
				dmtai = Mathf.RoundToInt(zPL砲兵遠距離 * zPL砲兵対戦車 / 100f * dmHosei);
				if (プレイヤーが攻撃側か)
				{
					dm = Mathf.RoundToInt(dm * _陣地のダメージ減少補正() * _結束度のダメージ補正());
					dmtai = Mathf.RoundToInt(dmtai * _陣地のダメージ減少補正() * _結束度のダメージ補正());
					// dmku is still 0 in the ranged branches, so scaling it leaves it 0, and
					// helicopters take no ranged damage.
					dmku = Mathf.RoundToInt(dmku * _陣地のダメージ減少補正() * _結束度のダメージ補正());
				}

			}else if (type == "遠距離歩兵")//遠距離歩兵が使うやつ
			{
				dm = Mathf.RoundToInt(zPL歩兵遠距離 * dmHosei);
				dmtai = Mathf.RoundToInt(zPL歩兵遠距離 * zPL歩兵対戦車 / 100f * dmHosei);
				if (プレイヤーが攻撃側か)
				{
					dm = Mathf.RoundToInt(dm * _陣地のダメージ減少補正() * _結束度のダメージ補正());
					dmtai = Mathf.RoundToInt(dmtai * _陣地のダメージ減少補正() * _結束度のダメージ補正());
					dmku = Mathf.RoundToInt(dmku * _陣地のダメージ減少補正() * _結束度のダメージ補正());
				}
			}else if (type == "突撃")
			{				
				// The attacker uses 衝力 with position, siege and cohesion modifiers. A
				// counterattacking defender uses 衝力 with no modifiers, and a holding defender uses
				// 防衛. Example: 衝力 20, dmHosei 1, position 0.8, siege level 1 (×2), cohesion 1.0
				// gives 32, halved to 16 below.
				if (プレイヤーが攻撃側か)
				{
					dm = Mathf.RoundToInt(zPL合計衝力 * dmHosei * _陣地のダメージ減少補正() * _同時攻撃のダメージ補正() * _結束度のダメージ補正());
					dmtai = Mathf.RoundToInt(zPL衝力対戦車攻撃 * dmHosei * _陣地のダメージ減少補正() * _同時攻撃のダメージ補正() * _結束度のダメージ補正());
					dmku = Mathf.RoundToInt(zPL衝力対空攻撃 * dmHosei * _陣地のダメージ減少補正() * _同時攻撃のダメージ補正() * _結束度のダメージ補正());
				}else if (z逆襲か)
				{
					dm = Mathf.RoundToInt(zPL合計衝力 * dmHosei);
					dmtai = Mathf.RoundToInt(zPL衝力対戦車攻撃 * dmHosei);
					dmku = Mathf.RoundToInt(zPL衝力対空攻撃 * dmHosei);
				}else
				{
					dm = Mathf.RoundToInt(zPL合計防衛 * dmHosei);
					dmtai = Mathf.RoundToInt(zPL防衛対戦車攻撃 * dmHosei);
					dmku = Mathf.RoundToInt(zPL防衛対空攻撃 * dmHosei);
				}
					//全ての攻撃は交戦中には1/2になる
					dm = Mathf.CeilToInt(dm / 2f);
					dmtai = Mathf.CeilToInt(dmtai / 2f);
					dmku = Mathf.CeilToInt(dmku / 2f);
				
			}else
			{print("エラー　存在しないtypeが与えられている");}


			// The damage ratio against the target type's starting max HP chooses the report
			// wording. HP can go negative here; _HPから兵数を更新 clamps it afterwards.
			if (plTarget == 0)
			{
				wariai = dm * 1f / zE歩兵MaxHP;
				tgt = "歩兵";
				zE歩兵HP -= dm;
			}
			if (plTarget == 1)
			{
				wariai = dm * 1f / zE砲兵MaxHP;
				tgt = "砲兵";
				zE砲兵HP -= dm;
			}
			if (plTarget == 2)
			{
				wariai = dm * 1f / zE高射MaxHP;
				tgt = "高射";
				zE高射HP -= dm;
			}
			if (plTarget == 3)
			{
				wariai = dmtai * 1f / zE戦車MaxHP;
				tgt = "戦車";
				zE戦車HP -= dmtai;
			}
			if (plTarget == 4)
			{
				wariai = dmku * 1f / zEヘリMaxHP;
				tgt = "ヘリ";
				zEヘリHP -= dmku;
			}
			
			Text戦況テキスト.text += "<color=cyan>";
			// A ratio of 0 (no target, or zero damage) reads as waiting. Thresholds: up to 0.1
			// slight, below 0.3 damage, below 0.5 heavy, otherwise devastating. Example: 16 damage
			// against 100 max HP is 0.16.
			if (wariai == 0)
			{Text戦況テキスト.text += "我軍は待機している。\n";}
			else
			{
				if (wariai <= 0.1){st損害程度 = "軽微な損害";}
				else if (wariai < 0.3)  {st損害程度 = "損害";}
				else if (wariai < 0.5)  {st損害程度 = "大きな損害";}
				else {st損害程度 = "壊滅的な損害";}
				
				Text戦況テキスト.text += "敵" + tgt + "部隊に" + st損害程度 + "を与えた！\n";
			}
			Text戦況テキスト.text += "</color>";
			
			Text戦況テキスト.text += "<color=#ff0040>";
			//敵側から自軍へのダメージ計算も行う
			if (type == "遠距離砲兵"){
				dm = Mathf.RoundToInt(zE砲兵遠距離 * dmHosei);
				dmtai = Mathf.RoundToInt(zE砲兵遠距離 * zE砲兵対戦車 / 100f * dmHosei);
				print(dm);
				if (!プレイヤーが攻撃側か)
				{
					dm = Mathf.RoundToInt(dm * _陣地のダメージ減少補正() * _結束度のダメージ補正());
					dmtai = Mathf.RoundToInt(dmtai * _陣地のダメージ減少補正() * _結束度のダメージ補正());
					dmku = Mathf.RoundToInt(dmku * _陣地のダメージ減少補正() * _結束度のダメージ補正());
				}
			}
			if (type == "遠距離歩兵")
			{
				dm = Mathf.RoundToInt(zE歩兵遠距離 * dmHosei);
				dmtai = Mathf.RoundToInt(zE歩兵遠距離 * zE歩兵対戦車 / 100f * dmHosei);
				if (!プレイヤーが攻撃側か)
				{
					dm = Mathf.RoundToInt(dm * _陣地のダメージ減少補正() * _結束度のダメージ補正());
					dmtai = Mathf.RoundToInt(dmtai * _陣地のダメージ減少補正() * _結束度のダメージ補正());
					dmku = Mathf.RoundToInt(dmku * _陣地のダメージ減少補正() * _結束度のダメージ補正());
				}
			}
			if (type == "突撃")
			{
				// When the player attacks, z逆襲か was set false in _IE突撃実行, so the enemy's return
				// damage comes from 防衛.
				if (プレイヤーが攻撃側か)
				{
					if (z逆襲か)
					{
						dm = Mathf.RoundToInt(zE合計衝力 * dmHosei);
						dmtai = Mathf.RoundToInt(zE衝力対戦車攻撃 * dmHosei);
						dmku = Mathf.RoundToInt(zE衝力対空攻撃 * dmHosei);
					}else
					{
						dm = Mathf.RoundToInt(zE合計防衛 * dmHosei);
						dmtai = Mathf.RoundToInt(zE防衛対戦車攻撃 * dmHosei);
						dmku = Mathf.RoundToInt(zE防衛対空攻撃 * dmHosei);
					}
				}else
				{
					dm = Mathf.RoundToInt(zE合計衝力 * dmHosei * _陣地のダメージ減少補正() * _同時攻撃のダメージ補正() * _結束度のダメージ補正());
					dmtai = Mathf.RoundToInt(zE衝力対戦車攻撃 * dmHosei * _陣地のダメージ減少補正() * _同時攻撃のダメージ補正() * _結束度のダメージ補正());
					dmku = Mathf.RoundToInt(zE衝力対空攻撃 * dmHosei * _陣地のダメージ減少補正() * _同時攻撃のダメージ補正() * _結束度のダメージ補正());
				}
					dm = Mathf.CeilToInt(dm / 2f);
					dmtai = Mathf.CeilToInt(dmtai / 2f);
					dmku = Mathf.CeilToInt(dmku / 2f);
				
			}

			// Same target mapping as the player's side. eTarget -1 leaves wariaiTeki at 0.
			if (eTarget == 0)
			{
				wariaiTeki = dm * 1f / zPL歩兵MaxHP;
				tgt = "歩兵";
				zPL歩兵HP -= dm;
			}
			if (eTarget == 1)
			{
				wariaiTeki = dm * 1f / zPL砲兵MaxHP;
				tgt = "砲兵";
				zPL砲兵HP -= dm;
			}
			if (eTarget == 2)
			{
				wariaiTeki = dm * 1f / zPL高射MaxHP;
				tgt = "高射";
				zPL高射HP -= dm;
			}
			if (eTarget == 3)
			{
				wariaiTeki = dmtai * 1f / zPL戦車MaxHP;
				tgt = "戦車";
				zPL戦車HP -= dmtai;
			}
			if (eTarget == 4)
			{
				wariaiTeki = dmku * 1f / zPLヘリMaxHP;
				tgt = "ヘリ";
				zPLヘリHP -= dmku;
			}
			
			if (wariaiTeki == 0)
			{Text戦況テキスト.text += "敵軍は待機している。\n";}
			else
			{
				if (wariaiTeki <= 0.1){st損害程度 = "軽微な損害";}
				else if (wariaiTeki < 0.3)  {st損害程度 = "損害";}
				else if (wariaiTeki < 0.5)  {st損害程度 = "大きな損害";}
				else {st損害程度 = "壊滅的な損害";}
				
				Text戦況テキスト.text += "自軍" + tgt + "部隊は" + st損害程度 + "を受けた！\n";
			}
			// A sound plays only if either side dealt damage, and never in AI-only battles.
			_射撃音(type , wariai , wariaiTeki);//射撃音を鳴らす
			Text戦況テキスト.text += "</color>";
		}//dmage



		//陣地防御の分だけダメージを減らす
		private float _陣地のダメージ減少補正()
		{
			// Position defence reduces the attacker's damage by that many percent. Example: 陣地防御
			// 30 gives 0.7, and 100 would reduce it to zero.
			float ret = 1;
			ret -= z侵攻先ゲームエリア.z陣地防御 / 100f;

			return ret;
		}

		/// <summary>
		/// Returns 1 + siege level, because the ×10 / 10 cancels. Example: a destination attacked
		/// after two stalemates gives 3 in assault damage.
		/// </summary>
		private float _同時攻撃のダメージ補正()
		{
			float ret = 1f;

			//同時攻撃の回数に応じて追加ダメージが出る。
			ret += z侵攻先ゲームエリア.z同時攻撃数 * 10f / 10f;

			return ret;
		}

		//結束度による補正は、攻撃側の結束度が高い場合にはダメージ＋
		//防衛側の結束度が高い場合はダメージー
		//結束度の差／１００を足している
		private float _結束度のダメージ補正()
		{
			// Multiplier = 1 + (attacker cohesion − defender cohesion) / 100, floored at 0.
			// Example: 70 against 50 gives 1.2, and 40 against 60 gives 0.8. It is always attacker
			// minus defender, even when the defender's AA is firing in _IE偵察実行.
			float ret;
			int i結束度差 = FPM.GamePrefectures[z出撃側支配者ID].z結束度 - FPM.GamePrefectures[z侵攻先支配者ID].z結束度;
			//出撃側プレイヤーの結束度が低いとここに－補正がかかる
			ret = 1f +　i結束度差 / 100f;
			if (ret < 0)
			{
				print("結束度が100を越えており計算結果がバグっている");
				ret = 0;
			}

			return ret;
		}


		//SEを鳴らして射撃をそれっぽくする
		private void _射撃音(string type , float wariai , float wariaiTeki)
		{
			//ダメージを受けていたら
			if (wariai != 0 || wariaiTeki != 0)
			{
				if (type == "遠距離砲兵")
				{
					if (!AI同士のバトル) {MCM.SEPlay("JT_120mm_tank2");}
				}
				else if (type == "遠距離歩兵")
				{
					if (!AI同士のバトル) {MCM.SEPlay("fp_81mm_mortar");}
				}
				else if (type == "突撃")
				{
					if (!AI同士のバトル) {MCM.SEPlay("fp_AK47フルオート");}
				}
			}
		}



		/// <summary>
		/// Writes the player side's per-type and total stats into the UI columns. Anti-tank and
		/// anti-air are percentages and have no total row.
		/// </summary>
		public void _自軍パラメーター表示()
		{
			if (AI同士のバトル) {return;}
			Text陸戦PHP.text = "HP\n" +
								zPL歩兵HP.ToString() + "\n" +
								zPL砲兵HP.ToString() + "\n" +
								zPL高射HP.ToString() + "\n" +
								zPL戦車HP.ToString() + "\n" +
								zPLヘリHP.ToString() + "\n" +
								zPL合計HP.ToString();
			Text陸戦P偵察.text = "偵察\n" +
								zPL歩兵偵察.ToString() + "\n" +
								zPL砲兵偵察.ToString() + "\n" +
								zPL高射偵察.ToString() + "\n" +
								zPL戦車偵察.ToString() + "\n" +
								zPLヘリ偵察.ToString() + "\n" +
								zPL合計偵察.ToString();
			Text陸戦P遠距離.text = "遠距離\n" +
								zPL歩兵遠距離.ToString() + "\n" +
								zPL砲兵遠距離.ToString() + "\n" +
								zPL高射遠距離.ToString() + "\n" +
								zPL戦車遠距離.ToString() + "\n" +
								zPLヘリ遠距離.ToString() + "\n" +
								zPL合計遠距離.ToString() ;
			Text陸戦P衝力.text = "衝力\n" +
								zPL歩兵衝力.ToString() + "\n" +
								zPL砲兵衝力.ToString() + "\n" +
								zPL高射衝力.ToString() + "\n" +
								zPL戦車衝力.ToString() + "\n" +
								zPLヘリ衝力.ToString() + "\n" +
								zPL合計衝力.ToString() ;
			Text陸戦P防衛.text = "防衛\n" +
								zPL歩兵防衛.ToString() + "\n" +
								zPL砲兵防衛.ToString() + "\n" +
								zPL高射防衛.ToString() + "\n" +
								zPL戦車防衛.ToString() + "\n" +
								zPLヘリ防衛.ToString() + "\n" +
								zPL合計防衛.ToString() ;
			Text陸戦P対戦車.text = "対戦車\n" +
								zPL歩兵対戦車.ToString() + "%\n" +
								zPL砲兵対戦車.ToString() + "%\n" +
								zPL高射対戦車.ToString() + "%\n" +
								zPL戦車対戦車.ToString() + "%\n" +
								zPLヘリ対戦車.ToString() + "%" ;
			Text陸戦P対空.text = "対空\n" +
								zPL歩兵対空.ToString() + "%\n" +
								zPL砲兵対空.ToString() + "%\n" +
								zPL高射対空.ToString() + "%\n" +
								zPL戦車対空.ToString() + "%\n" +
								zPLヘリ対空.ToString() + "%" ;
		}

		/// <summary>
		/// Without a successful scout, every enemy column shows "？" except anti-tank and anti-air.
		/// Those percentages are fixed per type, so they reveal nothing about counts.
		/// </summary>
		public void _敵パラメーター表示()
		{
			if (AI同士のバトル) {return;}
			//偵察に成功していれば数値を表示する
			if (zPL偵察成功)
			{
				Text陸戦EHP.text = "HP\n" +
									zE歩兵HP.ToString() + "\n" +
									zE砲兵HP.ToString() + "\n" +
									zE高射HP.ToString() + "\n" +
									zE戦車HP.ToString() + "\n" +
									zEヘリHP.ToString() + "\n" +
									zE合計HP.ToString();
				Text陸戦E偵察.text = "偵察\n" +
									zE歩兵偵察.ToString() + "\n" +
									zE砲兵偵察.ToString() + "\n" +
									zE高射偵察.ToString() + "\n" +
									zE戦車偵察.ToString() + "\n" +
									zEヘリ偵察.ToString() + "\n" +
									zE合計偵察.ToString();
				Text陸戦E遠距離.text = "遠距離\n" +
									zE歩兵遠距離.ToString() + "\n" +
									zE砲兵遠距離.ToString() + "\n" +
									zE高射遠距離.ToString() + "\n" +
									zE戦車遠距離.ToString() + "\n" +
									zEヘリ遠距離.ToString() + "\n" +
									zE合計遠距離.ToString() ;
				Text陸戦E衝力.text = "衝力\n" +
									zE歩兵衝力.ToString() + "\n" +
									zE砲兵衝力.ToString() + "\n" +
									zE高射衝力.ToString() + "\n" +
									zE戦車衝力.ToString() + "\n" +
									zEヘリ衝力.ToString() + "\n" +
									zE合計衝力.ToString() ;
				Text陸戦E防衛.text = "防衛\n" +
									zE歩兵防衛.ToString() + "\n" +
									zE砲兵防衛.ToString() + "\n" +
									zE高射防衛.ToString() + "\n" +
									zE戦車防衛.ToString() + "\n" +
									zEヘリ防衛.ToString() + "\n" +
									zE合計防衛.ToString() ;
				Text陸戦E対戦車.text = "対戦車\n" +
									zE歩兵対戦車.ToString() + "%\n" +
									zE砲兵対戦車.ToString() + "%\n" +
									zE高射対戦車.ToString() + "%\n" +
									zE戦車対戦車.ToString() + "%\n" +
									zEヘリ対戦車.ToString() + "%" ;
				Text陸戦E対空.text = "対空\n" +
									zE歩兵対空.ToString() + "%\n" +
									zE砲兵対空.ToString() + "%\n" +
									zE高射対空.ToString() + "%\n" +
									zE戦車対空.ToString() + "%\n" +
									zEヘリ対空.ToString() + "%";
			}
			else
			{
				Text陸戦EHP.text = "HP\n？\n？\n？\n？\n？\n？";
				Text陸戦E偵察.text = "偵察\n？\n？\n？\n？\n？\n？";
				Text陸戦E遠距離.text = "遠距離\n？\n？\n？\n？\n？\n？";
				Text陸戦E衝力.text = "衝力\n？\n？\n？\n？\n？\n？" ;
				Text陸戦E防衛.text = "防衛\n？\n？\n？\n？\n？\n？" ;
				Text陸戦E対戦車.text = "対戦車\n" +
									zE歩兵対戦車.ToString() + "%\n" +
									zE砲兵対戦車.ToString() + "%\n" +
									zE高射対戦車.ToString() + "%\n" +
									zE戦車対戦車.ToString() + "%\n" +
									zEヘリ対戦車.ToString() + "%" ;
				Text陸戦E対空.text = "対空\n" +
									zE歩兵対空.ToString() + "%\n" +
									zE砲兵対空.ToString() + "%\n" +
									zE高射対空.ToString() + "%\n" +
									zE戦車対空.ToString() + "%\n" +
									zEヘリ対空.ToString() + "%";
			}

		}
		private void _戦闘コルーチン停止()
		{
		}

		/// <summary>
		/// Outcome codes: 1 attacking player lost, 2 attacking player won, 7 attacked area had no
		/// army, 3 AI attacker lost, 4 defending side lost, 8 defended area had no army. An army
		/// max HP of 0 (for example an empty garrison) is checked first. The attacker's HP is
		/// checked before the defender's, so if both reach 0 together the attacker loses.
		/// </summary>
		private void _勝敗判定()
		{
			int i = 0;
			if (プレイヤーが攻撃側か)
			{
				if (zE軍MAXHP <= 0)
				{
					z陸戦フェイズ = "勝敗確定";
					i = 7;

					StartCoroutine (_IE戦闘終了 (i));
					return;
				}
				if (zPl軍HP <= 0)
				{
					z陸戦フェイズ = "勝敗確定";
					i = 1;

					StartCoroutine (_IE戦闘終了 (i));
					return;
				}
				if (zE軍HP <= 0)
				{
					z陸戦フェイズ = "勝敗確定";
					i = 2;

					StartCoroutine (_IE戦闘終了 (i));
					return;
				}
			}else
			{
				if (zPl軍MAXHP <= 0)
				{
					z陸戦フェイズ = "勝敗確定";
					i = 8;
					StartCoroutine (_IE戦闘終了 (i));
					return;
				}
				if (zE軍HP <= 0)
				{
					z陸戦フェイズ = "勝敗確定";
					i = 3;
					StartCoroutine (_IE戦闘終了 (i));
					return;
				}
				if (zPl軍HP <= 0)
				{
					z陸戦フェイズ = "勝敗確定";
					i = 4;
					StartCoroutine (_IE戦闘終了 (i));
					return;
				}
			}
			
			
		}

		/// <summary>
		/// Retreat is outcome 6. For an attacking player it returns the survivors; for a defending
		/// player it gives up the area.
		/// </summary>
		public void _撤退ボタン()
		{
			MCM.SEクリック();
		
			ob陸戦パネル.GetComponent<CanvasGroup>().interactable = false;
		
			StartCoroutine (_IE戦闘終了 (6));
		}
		//戦闘終了後の結果表示と更新処理
		IEnumerator _IE戦闘終了(int kekka)
		{

			// Applies the outcome to areas and reserves, then refreshes both prefectures and shows
			// the end button, or finishes immediately in an AI-only battle.
			print ("戦闘終了" + kekka);

						//結果表示＋演出
			Textヘルプテキスト.text = string.Empty;

			
			//出撃側が負けた
			if (kekka == 1)
			{
				// Outcome 1: survivors on both sides return to their own areas and the source is
				// marked as having acted.
				if (!AI同士のバトル) { yield return new WaitForSeconds(2f); }
				Text戦況テキスト.text = "<color=#ff0040>我軍は損害の拡大により、" + z出撃元ゲームエリア.zエリア名 + "に撤退した。\n</color>";
				if (!AI同士のバトル) { yield return new WaitForSeconds(1f); }
				Text戦況テキスト.text += "<color=#ff0040>我軍の負けです！\n</color>";				
				_エリアに残存戦力を戻す();
				ob自軍アイコン親.SetActive(false);
				z出撃元ゲームエリア.z陸戦行動済み = true;
			}
			
			//プレイヤー侵攻で侵攻した側が勝利 //敵が部隊不在のため勝利
			if (kekka == 2 || kekka == 7)
			{
				// Outcome 7 skips the retreat text, since no enemy army took part.
				if (kekka == 2)
				{
					if (!AI同士のバトル) { yield return new WaitForSeconds(2f); }
				Text戦況テキスト.text = "<color=cyan>敵は退却を開始。\n</color>";
				if (!AI同士のバトル) { yield return new WaitForSeconds(1f); }
				}

		//侵攻先を占領する
				z侵攻先ゲームエリア.z支配者ID = z出撃側支配者ID;
				// Capture: the destination takes the source's owner and sprite, both areas are
				// marked acted, and the siege level resets. The defender's survivors go to the
				// original owner's reserve, and the attacker's survivors become the new garrison.
				z侵攻先エリアオブジェクト.GetComponent<Image>().sprite = z出撃元ゲームエリア.GetComponent<Image>().sprite;
				z出撃元ゲームエリア.z陸戦行動済み = true;
				z侵攻先ゲームエリア.z陸戦行動済み = true;
				z侵攻先ゲームエリア.z同時攻撃数 = 0; //占領したら0

				z侵攻先ゲームエリア._エリア占領時のパラメーターリセット();


				//残存部隊を予備へ移す
				FPM.GamePrefectures [z侵攻先支配者ID].z予備歩兵 += zE歩兵数;
				FPM.GamePrefectures [z侵攻先支配者ID].z予備砲兵 += zE砲兵数;
				FPM.GamePrefectures [z侵攻先支配者ID].z予備高射 += zE高射数;
				FPM.GamePrefectures [z侵攻先支配者ID].z予備戦車 += zE戦車数;
				FPM.GamePrefectures [z侵攻先支配者ID].z予備ヘリ += zEヘリ数;


				//侵攻部隊が勝利したので部隊を移す
				z侵攻先ゲームエリア.z歩兵 = zPL歩兵数;
				z侵攻先ゲームエリア.z砲兵 = zPL砲兵数;
				z侵攻先ゲームエリア.z高射 = zPL高射数;
				z侵攻先ゲームエリア.z戦車 = zPL戦車数;
				z侵攻先ゲームエリア.zヘリ = zPLヘリ数;

				//敵側表示を消す
				ob敵軍アイコン親.SetActive(false);

				Text戦況テキスト.text += "<color=cyan>我軍の勝利！　" + z侵攻先ゲームエリア.zエリア名 + "を併合した！</color>";


				//AI同士なら他県報告テキストに追加
				if (AI同士のバトル)
				{
					MCM.gd.z他県報告テキスト +=
						 FPM.GamePrefectures [z出撃側支配者ID].z都道府県名
						 + "が、" + FPM.GamePrefectures [z侵攻先支配者ID].z都道府県名
						 + "の" +　z侵攻先ゲームエリア.zエリア名 + "を攻略した！\n" ;
				}

			}
			
			//敵侵攻で侵攻した側が負けた
			if (kekka == 3)
			{
				// Outcome 3: the AI attack failed and survivors return to their own areas, the
				// same as outcome 1 with the sides swapped.
				if (!AI同士のバトル) { yield return new WaitForSeconds(2f); }
				Text戦況テキスト.text = "<color=cyan>\n敵は損害の拡大により、" + z出撃元ゲームエリア.zエリア名 + "に撤退した。\n</color>";
				if (!AI同士のバトル) { yield return new WaitForSeconds(1f); }
				Text戦況テキスト.text += "<color=cyan>我軍の勝利！</color>";
				_エリアに残存戦力を戻す();
				ob敵軍アイコン親.SetActive(false);
				z出撃元ゲームエリア.z陸戦行動済み = true;
			}
			
			//敵侵攻で防衛側が負けた　もしくは部隊不在で奪われた
			if (kekka == 4 || kekka == 8)
			{
				// Outcomes 4 and 8 hand the area to the attacker through _敵にエリアを奪われた; 8 has no
				// retreat text because no army defended.
				if (kekka == 4)
				{
					if (!AI同士のバトル) { yield return new WaitForSeconds(2f); }
					Text戦況テキスト.text = "<color=#ff0040>我軍は損害の拡大により、" + z侵攻先ゲームエリア.zエリア名 + "を放棄し、撤退した。\n</color>";
					if (!AI同士のバトル) { yield return new WaitForSeconds(1f); }
					Text戦況テキスト.text += "<color=#ff0040>我軍の負けです！\n</color>";
				}else
				{
					Text戦況テキスト.text = "<color=#ff0040>部隊が配備されていなかったため、" + z侵攻先ゲームエリア.zエリア名 + "を奪われた！\n</color>";
				}
				_敵にエリアを奪われた();
			}
			
			//決着がつかずこう着状態
			if (kekka == 5)
			{
				// Stalemate: survivors go back to their areas, and the siege level rises by one,
				// which boosts the next assault on this area through _同時攻撃のダメージ補正.
				Text戦況テキスト.text = "両軍はこう着状態にあり、散発的な戦闘が続いている。\n";
				_エリアに残存戦力を戻す();
				z侵攻先ゲームエリア.z同時攻撃数 ++;
				z出撃元ゲームエリア.z陸戦行動済み = true;
			}

			//撤退の場合
			if (kekka == 6)
			{
				// On retreat an attacker keeps its survivors, while a defender loses the area,
				// with the same effect as outcome 4.
				if (プレイヤーが攻撃側か)
				{
					Text戦況テキスト.text = "上級司令部の判断により、我軍は" + z出撃元ゲームエリア.zエリア名 + "に撤退した。\n";
					_エリアに残存戦力を戻す();
					ob自軍アイコン親.SetActive(false);
					z出撃元ゲームエリア.z陸戦行動済み = true;
				}else
				{
					Text戦況テキスト.text = "<color=#ff0040>上級司令部の判断により、我軍は" + z侵攻先ゲームエリア.zエリア名 + "を放棄し、撤退した。\n</color>";
					_敵にエリアを奪われた();
				}
			}
			
			// Both prefectures are refreshed, using the owner IDs stored at battle start.
			FPM.GamePrefectures [z出撃側支配者ID]._パラメーター集計();
			FPM.GamePrefectures [z侵攻先支配者ID]._パラメーター集計();

			//残存戦力表示を行う。AI同士の場合は行わない。
			if (!AI同士のバトル)
			{
				// Only a player battle waits for the end button; an AI-only battle calls it
				// directly so control goes on at once.
				_残存戦力表示();


				ob戦闘終了ボタン親.SetActive(true);
				ob偵察ボタン親.SetActive(false);
				ob砲戦ラジオボタン親.SetActive(false);
				ob突撃ラジオボタン親.SetActive(false);
				ob陸戦パネル.GetComponent<CanvasGroup>().interactable = true;
			}else
			{
				戦闘終了ボタン();
			}			
		}



		/// <summary>
		/// Attacker victory when zPL is the defender. The area changes owner and sprite, the
		/// defender's survivors go to its original owner's reserve, and the attacker's survivors
		/// garrison the area.
		/// </summary>
		private void _敵にエリアを奪われた()
		{
			z侵攻先ゲームエリア.z支配者ID = z出撃側支配者ID;
			z侵攻先エリアオブジェクト.GetComponent<Image>().sprite = z出撃元ゲームエリア.GetComponent<Image>().sprite;
			z出撃元ゲームエリア.z陸戦行動済み = true;
			z侵攻先ゲームエリア.z陸戦行動済み = true;
			z侵攻先ゲームエリア.z同時攻撃数 = 0;

			z侵攻先ゲームエリア._エリア占領時のパラメーターリセット();

			//残存部隊を予備へ移す
			FPM.GamePrefectures [z侵攻先支配者ID].z予備歩兵 += zPL歩兵数;
			FPM.GamePrefectures [z侵攻先支配者ID].z予備砲兵 += zPL砲兵数;
			FPM.GamePrefectures [z侵攻先支配者ID].z予備高射 += zPL高射数;
			FPM.GamePrefectures [z侵攻先支配者ID].z予備戦車 += zPL戦車数;
			FPM.GamePrefectures [z侵攻先支配者ID].z予備ヘリ += zPLヘリ数;


			//侵攻部隊が勝利したので部隊を移す
			z侵攻先ゲームエリア.z歩兵 = zE歩兵数;
			z侵攻先ゲームエリア.z砲兵 = zE砲兵数;
			z侵攻先ゲームエリア.z高射 = zE高射数;
			z侵攻先ゲームエリア.z戦車 = zE戦車数;
			z侵攻先ゲームエリア.zヘリ = zEヘリ数;

			//自軍側表示を消す
			ob自軍アイコン親.SetActive(false);

			z出撃元ゲームエリア.z陸戦行動済み = true;

			//AI同士のバトルの場合は他県報告テキストに追加
			if (AI同士のバトル)
			{
				MCM.gd.z他県報告テキスト +=
					 FPM.GamePrefectures [z出撃側支配者ID].z都道府県名
						 + "が、" + FPM.GamePrefectures [z侵攻先支配者ID].z都道府県名
						 + "の" +　z侵攻先ゲームエリア.zエリア名 + "を攻略した！\n" ;
			}
		}



		private void _残存戦力表示()
		{
			// Losses = sum of the starting counts − current counts. Example: an enemy that started
			// with 3 infantry and 2 tanks and ends with 2 units in total lost 3.
			if (AI同士のバトル) {return;}
			//差分を取るときは初期兵数を足してから削っていく
			int i損害部隊数 = 0;
			foreach (int i in z敵初期兵数保存) {i損害部隊数 += i;}
			i損害部隊数 -= zE歩兵数 + zE砲兵数 + zE高射数 + zE戦車数 + zEヘリ数;
			Text戦況テキスト.text += "<color=cyan>" + "\n" + "敵に与えた損害：" + i損害部隊数 + "部隊\n" + "</color>";

			//同じようにプレイヤー側でも
			i損害部隊数 = 0;
			foreach (int i in zプレイヤー初期兵数保存) {i損害部隊数 += i;}
			i損害部隊数 -= zPL歩兵数 + zPL砲兵数 + zPL高射数 + zPL戦車数 + zPLヘリ数;
			Text戦況テキスト.text += "<color=#ff0040>" + "我軍の損害：" + i損害部隊数 + "部隊\n" + "</color>";
		}

		/// <summary>
		/// Adds survivors back to the area each side came from; the sides are swapped when
		/// プレイヤーが攻撃側か is false. A captured area is handled by the capture code instead.
		/// </summary>
		private void _エリアに残存戦力を戻す()
		{
			if (プレイヤーが攻撃側か)
			{
				z出撃元ゲームエリア.z歩兵 += zPL歩兵数;
				z出撃元ゲームエリア.z砲兵 += zPL砲兵数;
				z出撃元ゲームエリア.z高射 += zPL高射数;
				z出撃元ゲームエリア.z戦車 += zPL戦車数;
				z出撃元ゲームエリア.zヘリ += zPLヘリ数;

				z侵攻先ゲームエリア.z歩兵 += zE歩兵数;
				z侵攻先ゲームエリア.z砲兵 += zE砲兵数;
				z侵攻先ゲームエリア.z高射 += zE高射数;
				z侵攻先ゲームエリア.z戦車 += zE戦車数;
				z侵攻先ゲームエリア.zヘリ += zEヘリ数;
			}else
			{
				z侵攻先ゲームエリア.z歩兵 += zPL歩兵数;
				z侵攻先ゲームエリア.z砲兵 += zPL砲兵数;
				z侵攻先ゲームエリア.z高射 += zPL高射数;
				z侵攻先ゲームエリア.z戦車 += zPL戦車数;
				z侵攻先ゲームエリア.zヘリ += zPLヘリ数;

				z出撃元ゲームエリア.z歩兵 += zE歩兵数;
				z出撃元ゲームエリア.z砲兵 += zE砲兵数;
				z出撃元ゲームエリア.z高射 += zE高射数;
				z出撃元ゲームエリア.z戦車 += zE戦車数;
				z出撃元ゲームエリア.zヘリ += zEヘリ数;
			}
		}//エリアに残存戦力を戻す



		public void 戦闘終了ボタン()
		{
			// A player who attacked goes back to source selection to keep moving. A player who
			// defended ends the move mode and sets the main phase to "近況表示". Every path then calls
			// _エンディング判定.
			if (!AI同士のバトル)
			{
				if (プレイヤーが攻撃側か)
				{
					MCM.SEクリック();
					MCM.BGM戦時体制();
					ob陸戦パネル.SetActive(false);
					_LB陸戦ボタンクリック();
				}else
				{
					//陸戦パネルを非表示にして近況表示のセットをする
					ob陸戦パネル.SetActive(false);
					_行軍終わり();
					obメインコマンドパネル.SetActive(false);
					obスクリプトマネージャー.GetComponent<MainMA>().zメインフェイズ = "近況表示";
				}
			}else
			{
				obスクリプトマネージャー.GetComponent<MainMA>().zメインフェイズ = "近況表示";
			}

			this.SceneEnding._エンディング判定();
		}


		/// <summary>
		/// Initial stats per unit. Infantry: HP 20, recon 2, ranged 2, assault 2, defence 4.
		/// Artillery: 10, 1, 4, 3, 3. AA: 10, 1, 0, 1, 1. Tank: 20, 2, 0, 5, 2. Helicopter: 10, 6,
		/// 0, 4, 4. The anti-tank and anti-air percentages are fixed per type. MaxHP is set only
		/// here, so damage ratios and army HP are measured against the starting strength.
		/// </summary>
		public void _兵数から初期パラメーター代入()
		{
			//兵数からパラメーターを代入
			zPL歩兵HP = zPL歩兵数 * 20;
			zPL歩兵MaxHP = zPL歩兵HP;
			zPL歩兵偵察 = zPL歩兵数 * 2;
			zPL歩兵遠距離 = zPL歩兵数 * 2;
			zPL歩兵衝力 = zPL歩兵数 * 2;
			zPL歩兵防衛 = zPL歩兵数 * 4;
			zPL歩兵対戦車 = 50;
			zPL歩兵対空 = 60;

			zPL砲兵HP = zPL砲兵数 * 10;
			zPL砲兵MaxHP = zPL砲兵HP;
			zPL砲兵偵察 = zPL砲兵数 * 1;
			zPL砲兵遠距離 = zPL砲兵数 * 4;
			zPL砲兵衝力 = zPL砲兵数 * 3;
			zPL砲兵防衛 = zPL砲兵数 * 3;
			zPL砲兵対戦車 = 30;
			zPL砲兵対空 = 0;

			zPL高射HP = zPL高射数 * 10;
			zPL高射MaxHP = zPL高射HP;
			zPL高射偵察 = zPL高射数 * 1;
			zPL高射遠距離 = zPL高射数 * 0;
			zPL高射衝力 = zPL高射数 * 1;
			zPL高射防衛 = zPL高射数 * 1;
			zPL高射対戦車 = 0;
			zPL高射対空 = 400;

			zPL戦車HP = zPL戦車数 * 20;
			zPL戦車MaxHP = zPL戦車HP;
			zPL戦車偵察 = zPL戦車数 * 2;
			zPL戦車遠距離 = zPL戦車数 * 0;
			zPL戦車衝力 = zPL戦車数 * 5;
			zPL戦車防衛 = zPL戦車数 * 2;
			zPL戦車対戦車 = 100;
			zPL戦車対空 = 0;

			zPLヘリHP = zPLヘリ数 * 10;
			zPLヘリMaxHP = zPLヘリHP;
			zPLヘリ偵察 = zPLヘリ数 * 6;
			zPLヘリ遠距離 = zPLヘリ数 * 0;
			zPLヘリ衝力 = zPLヘリ数 * 4;
			zPLヘリ防衛 = zPLヘリ数 * 4;
			zPLヘリ対戦車 = 150;
			zPLヘリ対空 = 100;

			zE歩兵HP = zE歩兵数 * 20;
			zE歩兵MaxHP = zE歩兵HP;
			zE歩兵偵察 = zE歩兵数 * 2;
			zE歩兵遠距離 = zE歩兵数 * 2;
			zE歩兵衝力 = zE歩兵数 * 2;
			zE歩兵防衛 = zE歩兵数 * 4;
			zE歩兵対戦車 = 50;
			zE歩兵対空 = 60;

			zE砲兵HP = zE砲兵数 * 10;
			zE砲兵MaxHP = zE砲兵HP;
			zE砲兵偵察 = zE砲兵数 * 1;
			zE砲兵遠距離 = zE砲兵数 * 4;
			zE砲兵衝力 = zE砲兵数 * 3;
			zE砲兵防衛 = zE砲兵数 * 3;
			zE砲兵対戦車 = 30;
			zE砲兵対空 = 0;

			zE高射HP = zE高射数 * 10;
			zE高射MaxHP = zE高射HP;
			zE高射偵察 = zE高射数 * 1;
			zE高射遠距離 = zE高射数 * 0;
			zE高射衝力 = zE高射数 * 1;
			zE高射防衛 = zE高射数 * 1;
			zE高射対戦車 = 0;
			zE高射対空 = 400;

			zE戦車HP = zE戦車数 * 20;
			zE戦車MaxHP = zE戦車HP;
			zE戦車偵察 = zE戦車数 * 2;
			zE戦車遠距離 = zE戦車数 * 0;
			zE戦車衝力 = zE戦車数 * 5;
			zE戦車防衛 = zE戦車数 * 2;
			zE戦車対戦車 = 100;
			zE戦車対空 = 0;

			zEヘリHP = zEヘリ数 * 10;
			zEヘリMaxHP = zEヘリHP;
			zEヘリ偵察 = zEヘリ数 * 6;
			zEヘリ遠距離 = zEヘリ数 * 0;
			zEヘリ衝力 = zEヘリ数 * 4;
			zEヘリ防衛 = zEヘリ数 * 4;
			zEヘリ対戦車 = 150;
			zEヘリ対空 = 100;

			//陸戦の開始時に部隊の数データだけ入れておきます
			zプレイヤー初期兵数保存[0] = zPL歩兵数;
			zプレイヤー初期兵数保存[1] = zPL砲兵数;
			zプレイヤー初期兵数保存[2] = zPL高射数;
			zプレイヤー初期兵数保存[3] = zPL戦車数;
			zプレイヤー初期兵数保存[4] = zPLヘリ数;

			z敵初期兵数保存[0] = zE歩兵数;
			z敵初期兵数保存[1] = zE砲兵数;
			z敵初期兵数保存[2] = zE高射数;
			z敵初期兵数保存[3] = zE戦車数;
			z敵初期兵数保存[4] = zEヘリ数;

			// Totals must exist before the gauges are initialised, because the army gauges read
			// zPl軍MAXHP and zE軍MAXHP.
			_合計パラメーター代入();
			_HPゲージとアイコン初期化();
		}

		/// <summary>
		/// Removes committed troops from their areas while they fight. For an AI attack, zE is
		/// taken from the source and zPL from the destination.
		/// </summary>
		private void _エリアの兵数から出撃させた兵数を引く()
		{
			if (プレイヤーが攻撃側か)
			{
				z出撃元ゲームエリア.z歩兵 -= zPL歩兵数;
				z出撃元ゲームエリア.z砲兵 -= zPL砲兵数;
				z出撃元ゲームエリア.z高射 -= zPL高射数;
				z出撃元ゲームエリア.z戦車 -= zPL戦車数;
				z出撃元ゲームエリア.zヘリ -= zPLヘリ数;
			
				z侵攻先ゲームエリア.z歩兵 -= zE歩兵数;
				z侵攻先ゲームエリア.z砲兵 -= zE砲兵数;
				z侵攻先ゲームエリア.z高射 -= zE高射数;
				z侵攻先ゲームエリア.z戦車 -= zE戦車数;
				z侵攻先ゲームエリア.zヘリ -= zEヘリ数;
			}else //AI侵攻時は自軍と敵が逆になる
			{
				z出撃元ゲームエリア.z歩兵 -= zE歩兵数;
				z出撃元ゲームエリア.z砲兵 -= zE砲兵数;
				z出撃元ゲームエリア.z高射 -= zE高射数;
				z出撃元ゲームエリア.z戦車 -= zE戦車数;
				z出撃元ゲームエリア.zヘリ -= zEヘリ数;
			
				z侵攻先ゲームエリア.z歩兵 -= zPL歩兵数;
				z侵攻先ゲームエリア.z砲兵 -= zPL砲兵数;
				z侵攻先ゲームエリア.z高射 -= zPL高射数;
				z侵攻先ゲームエリア.z戦車 -= zPL戦車数;
				z侵攻先ゲームエリア.zヘリ -= zPLヘリ数;
			}

		}


		//軍のHPゲージと兵種ごとのアイコンを初期化する
		private void _HPゲージとアイコン初期化()
		{
			// Sets each gauge's max to the starting HP and fills it. Icons for types with zero HP
			// are hidden, and enemy counts show "?" until a scout succeeds.
			if (AI同士のバトル) {return;}
			//プレイヤー軍と敵軍の旗のHPゲージを設定
			obPL旗.transform.FindChild("PL軍HPゲージ").GetComponent<EnergyBar>().valueMax = zPl軍MAXHP;
			obPL旗.transform.FindChild("PL軍HPゲージ").GetComponent<EnergyBar>().valueCurrent = zPl軍HP;
			obE旗.transform.FindChild("E軍HPゲージ").GetComponent<EnergyBar>().valueMax = zE軍MAXHP;	
			obE旗.transform.FindChild("E軍HPゲージ").GetComponent<EnergyBar>().valueCurrent = zE軍HP;	

			//プレイヤーボードゲージと兵数表示
			{int HP = zPL歩兵HP;
			GameObject ob = obPL陸戦兵器アイコン歩兵;
			ob.transform.FindChild("Panel").FindChild("Text").GetComponent<Text>().text = zPL歩兵数.ToString();
			EnergyBar heibar = ob.transform.FindChild("HPゲージ").gameObject.GetComponent<EnergyBar>();
			heibar.valueMax = HP; heibar.valueCurrent = heibar.valueMax;
			if (HP != 0) {ob.SetActive(true);}else{ob.SetActive(false);}
			}
			{int HP = zPL砲兵HP;
			GameObject ob = obPL陸戦兵器アイコン砲兵;
			ob.transform.FindChild("Panel").FindChild("Text").GetComponent<Text>().text = zPL砲兵数.ToString();
			EnergyBar heibar = ob.transform.FindChild("HPゲージ").gameObject.GetComponent<EnergyBar>();
			heibar.valueMax = HP; heibar.valueCurrent = heibar.valueMax;
			if (HP != 0) {ob.SetActive(true);}else{ob.SetActive(false);}
			}
			{int HP = zPL高射HP;
			GameObject ob = obPL陸戦兵器アイコン高射;
			ob.transform.FindChild("Panel").FindChild("Text").GetComponent<Text>().text = zPL高射数.ToString();
			EnergyBar heibar = ob.transform.FindChild("HPゲージ").gameObject.GetComponent<EnergyBar>();
			heibar.valueMax = HP; heibar.valueCurrent = heibar.valueMax;
			if (HP != 0) {ob.SetActive(true);}else{ob.SetActive(false);}
			}
			{int HP = zPL戦車HP;
			GameObject ob = obPL陸戦兵器アイコン戦車;
			ob.transform.FindChild("Panel").FindChild("Text").GetComponent<Text>().text = zPL戦車数.ToString();
			EnergyBar heibar = ob.transform.FindChild("HPゲージ").gameObject.GetComponent<EnergyBar>();
			heibar.valueMax = HP; heibar.valueCurrent = heibar.valueMax;
			if (HP != 0) {ob.SetActive(true);}else{ob.SetActive(false);}
			}
			{int HP = zPLヘリHP;
			GameObject ob = obPL陸戦兵器アイコンヘリ;
			ob.transform.FindChild("Panel").FindChild("Text").GetComponent<Text>().text = zPLヘリ数.ToString();
			EnergyBar heibar = ob.transform.FindChild("HPゲージ").gameObject.GetComponent<EnergyBar>();
			heibar.valueMax = HP; heibar.valueCurrent = heibar.valueMax;
			if (HP != 0) {ob.SetActive(true);}else{ob.SetActive(false);}
			}



			//敵ボードゲージ
			{int HP = zE歩兵HP;
			GameObject ob = obE陸戦兵器アイコン歩兵;
			if (zPL偵察成功) {ob.transform.FindChild("Panel").FindChild("Text").GetComponent<Text>().text = zE歩兵数.ToString();}
			else {ob.transform.FindChild("Panel").FindChild("Text").GetComponent<Text>().text = "?";}

			EnergyBar heibar = ob.transform.FindChild("HPゲージ").gameObject.GetComponent<EnergyBar>();
			heibar.valueMax = HP; heibar.valueCurrent = heibar.valueMax;
			if (HP != 0) {ob.SetActive(true);}else{ob.SetActive(false);}
			}
			{int HP = zE砲兵HP;
			GameObject ob = obE陸戦兵器アイコン砲兵;
			if (zPL偵察成功) {ob.transform.FindChild("Panel").FindChild("Text").GetComponent<Text>().text = zE砲兵数.ToString();}
			else {ob.transform.FindChild("Panel").FindChild("Text").GetComponent<Text>().text = "?";}
			EnergyBar heibar = ob.transform.FindChild("HPゲージ").gameObject.GetComponent<EnergyBar>();
			heibar.valueMax = HP; heibar.valueCurrent = heibar.valueMax;
			if (HP != 0) {ob.SetActive(true);}else{ob.SetActive(false);}
			}
			{int HP = zE高射HP;
			GameObject ob = obE陸戦兵器アイコン高射;
			if (zPL偵察成功) {ob.transform.FindChild("Panel").FindChild("Text").GetComponent<Text>().text = zE高射数.ToString();}
			else {ob.transform.FindChild("Panel").FindChild("Text").GetComponent<Text>().text = "?";}
			EnergyBar heibar = ob.transform.FindChild("HPゲージ").gameObject.GetComponent<EnergyBar>();
			heibar.valueMax = HP; heibar.valueCurrent = heibar.valueMax;
			if (HP != 0) {ob.SetActive(true);}else{ob.SetActive(false);}
			}
			{int HP = zE戦車HP;
			GameObject ob = obE陸戦兵器アイコン戦車;
			if (zPL偵察成功) {ob.transform.FindChild("Panel").FindChild("Text").GetComponent<Text>().text = zE戦車数.ToString();}
			else {ob.transform.FindChild("Panel").FindChild("Text").GetComponent<Text>().text = "?";}
			EnergyBar heibar = ob.transform.FindChild("HPゲージ").gameObject.GetComponent<EnergyBar>();
			heibar.valueMax = HP; heibar.valueCurrent = heibar.valueMax;
			if (HP != 0) {ob.SetActive(true);}else{ob.SetActive(false);}
			}
			{int HP = zEヘリHP;
			GameObject ob = obE陸戦兵器アイコンヘリ;
			if (zPL偵察成功) {ob.transform.FindChild("Panel").FindChild("Text").GetComponent<Text>().text = zEヘリ数.ToString();}
			else {ob.transform.FindChild("Panel").FindChild("Text").GetComponent<Text>().text = "?";}
			EnergyBar heibar = ob.transform.FindChild("HPゲージ").gameObject.GetComponent<EnergyBar>();
			heibar.valueMax = HP; heibar.valueCurrent = heibar.valueMax;
			if (HP != 0) {ob.SetActive(true);}else{ob.SetActive(false);}
			}
		}//_HPゲージとアイコン初期化

		
		/// <summary>
		/// Only current values change here; the max stays at the starting value set in
		/// _HPゲージとアイコン初期化.
		/// </summary>
		private void _HPゲージとアイコン更新()
		{
			if (AI同士のバトル) {return;}
			//プレイヤー軍と敵軍の旗のHPゲージを更新
			obPL旗.transform.FindChild("PL軍HPゲージ").GetComponent<EnergyBar>().valueCurrent = zPl軍HP;
			obE旗.transform.FindChild("E軍HPゲージ").GetComponent<EnergyBar>().valueCurrent = zE軍HP;	


			//プレイヤーボードゲージ
			{int HP = zPL歩兵HP;
			GameObject ob = obPL陸戦兵器アイコン歩兵;
			ob.transform.FindChild("Panel").FindChild("Text").GetComponent<Text>().text = zPL歩兵数.ToString();
			EnergyBar heibar = ob.transform.FindChild("HPゲージ").gameObject.GetComponent<EnergyBar>();
			heibar.valueCurrent = HP;
			// Icons are shown when HP is above 0 but never hidden here, so a type destroyed
			// mid-battle keeps its icon with an empty gauge.
			if (HP > 0) {ob.SetActive(true);}
			}
			{int HP = zPL砲兵HP;
			GameObject ob = obPL陸戦兵器アイコン砲兵;
			ob.transform.FindChild("Panel").FindChild("Text").GetComponent<Text>().text = zPL砲兵数.ToString();
			EnergyBar heibar = ob.transform.FindChild("HPゲージ").gameObject.GetComponent<EnergyBar>();
			heibar.valueCurrent = HP;
			if (HP > 0) {ob.SetActive(true);}
			}
			{int HP = zPL高射HP;
			GameObject ob = obPL陸戦兵器アイコン高射;
			ob.transform.FindChild("Panel").FindChild("Text").GetComponent<Text>().text = zPL高射数.ToString();
			EnergyBar heibar = ob.transform.FindChild("HPゲージ").gameObject.GetComponent<EnergyBar>();
			heibar.valueCurrent = HP;
			if (HP > 0) {ob.SetActive(true);}
			}
			{int HP = zPL戦車HP;
			GameObject ob = obPL陸戦兵器アイコン戦車;
			ob.transform.FindChild("Panel").FindChild("Text").GetComponent<Text>().text = zPL戦車数.ToString();
			EnergyBar heibar = ob.transform.FindChild("HPゲージ").gameObject.GetComponent<EnergyBar>();
			heibar.valueCurrent = HP;
			if (HP > 0) {ob.SetActive(true);}
			}
			{int HP = zPLヘリHP;
			GameObject ob = obPL陸戦兵器アイコンヘリ;
			ob.transform.FindChild("Panel").FindChild("Text").GetComponent<Text>().text = zPLヘリ数.ToString();
			EnergyBar heibar = ob.transform.FindChild("HPゲージ").gameObject.GetComponent<EnergyBar>();
			heibar.valueCurrent = HP;
			if (HP > 0) {ob.SetActive(true);}
			}

			//敵ボードゲージ
			{int HP = zE歩兵HP;
			GameObject ob = obE陸戦兵器アイコン歩兵;
			if (zPL偵察成功) {ob.transform.FindChild("Panel").FindChild("Text").GetComponent<Text>().text = zE歩兵数.ToString();}
			else {ob.transform.FindChild("Panel").FindChild("Text").GetComponent<Text>().text = "?";}
			EnergyBar heibar = ob.transform.FindChild("HPゲージ").gameObject.GetComponent<EnergyBar>();
			heibar.valueCurrent = HP;
			if (HP > 0) {ob.SetActive(true);}
			}
			{int HP = zE砲兵HP;
			GameObject ob = obE陸戦兵器アイコン砲兵;
			if (zPL偵察成功) {ob.transform.FindChild("Panel").FindChild("Text").GetComponent<Text>().text = zE砲兵数.ToString();}
			else {ob.transform.FindChild("Panel").FindChild("Text").GetComponent<Text>().text = "?";}
			EnergyBar heibar = ob.transform.FindChild("HPゲージ").gameObject.GetComponent<EnergyBar>();
			heibar.valueCurrent = HP;
			if (HP > 0) {ob.SetActive(true);}
			}
			{int HP = zE高射HP;
			GameObject ob = obE陸戦兵器アイコン高射;
			if (zPL偵察成功) {ob.transform.FindChild("Panel").FindChild("Text").GetComponent<Text>().text = zE高射数.ToString();}
			else {ob.transform.FindChild("Panel").FindChild("Text").GetComponent<Text>().text = "?";}
			EnergyBar heibar = ob.transform.FindChild("HPゲージ").gameObject.GetComponent<EnergyBar>();
			heibar.valueCurrent = HP;
			if (HP > 0) {ob.SetActive(true);}
			}
			{int HP = zE戦車HP;
			GameObject ob = obE陸戦兵器アイコン戦車;
			if (zPL偵察成功) {ob.transform.FindChild("Panel").FindChild("Text").GetComponent<Text>().text = zE戦車数.ToString();}
			else {ob.transform.FindChild("Panel").FindChild("Text").GetComponent<Text>().text = "?";}
			EnergyBar heibar = ob.transform.FindChild("HPゲージ").gameObject.GetComponent<EnergyBar>();
			heibar.valueCurrent = HP;
			if (HP > 0) {ob.SetActive(true);}
			}
			{int HP = zEヘリHP;
			GameObject ob = obE陸戦兵器アイコンヘリ;
			if (zPL偵察成功) {ob.transform.FindChild("Panel").FindChild("Text").GetComponent<Text>().text = zEヘリ数.ToString();}
			else {ob.transform.FindChild("Panel").FindChild("Text").GetComponent<Text>().text = "?";}
			EnergyBar heibar = ob.transform.FindChild("HPゲージ").gameObject.GetComponent<EnergyBar>();
			heibar.valueCurrent = HP;
			if (HP > 0) {ob.SetActive(true);}
			}
		}//_HPゲージとアイコン更新



//兵数と現在のHPから、兵器の損耗を反映させる
		public void _HPから兵数を更新()
		{
			// Negative HP from overkill is clamped to 0 before counts are derived, so a count can
			// never go negative.
			if (zE歩兵HP < 0) {zE歩兵HP = 0;}
			if (zE砲兵HP < 0) {zE砲兵HP = 0;}
			if (zE高射HP < 0) {zE高射HP = 0;}
			if (zE戦車HP < 0) {zE戦車HP = 0;}
			if (zEヘリHP < 0) {zEヘリHP = 0;}

			if (zPL歩兵HP < 0) {zPL歩兵HP = 0;}
			if (zPL砲兵HP < 0) {zPL砲兵HP = 0;}
			if (zPL高射HP < 0) {zPL高射HP = 0;}
			if (zPL戦車HP < 0) {zPL戦車HP = 0;}
			if (zPLヘリHP < 0) {zPLヘリHP = 0;}

			// Rounding up means a damaged unit still counts until its HP is gone. Example:
			// infantry at 25 HP are 2 units, and at 20 HP 1 unit. The divisors must match the
			// per-unit HP in _兵数から初期パラメーター代入.
			zE歩兵数 = Mathf.CeilToInt(zE歩兵HP / 20f);
			zE砲兵数 = Mathf.CeilToInt(zE砲兵HP / 10f);
			zE高射数 = Mathf.CeilToInt(zE高射HP / 10f);
			zE戦車数 = Mathf.CeilToInt(zE戦車HP / 20f);
			zEヘリ数 = Mathf.CeilToInt(zEヘリHP / 10f);

			zPL歩兵数 = Mathf.CeilToInt(zPL歩兵HP / 20f);
			zPL砲兵数 = Mathf.CeilToInt(zPL砲兵HP / 10f);
			zPL高射数 = Mathf.CeilToInt(zPL高射HP / 10f);
			zPL戦車数 = Mathf.CeilToInt(zPL戦車HP / 20f);
			zPLヘリ数 = Mathf.CeilToInt(zPLヘリHP / 10f);
		}//_HPから兵数を更新

//戦闘中のアップデートで、兵数からパラメーターを決めなおす。
		public void _兵数からパラメーター更新()
		{
			// Recomputes only the count-based stats. HP, MaxHP and the fixed percentages are left
			// as they are, then the totals are refreshed.
			zPL歩兵偵察 = zPL歩兵数 * 2;
			zPL歩兵遠距離 = zPL歩兵数 * 2;
			zPL歩兵衝力 = zPL歩兵数 * 2;
			zPL歩兵防衛 = zPL歩兵数 * 4;

			zPL砲兵偵察 = zPL砲兵数 * 1;
			zPL砲兵遠距離 = zPL砲兵数 * 4;
			zPL砲兵衝力 = zPL砲兵数 * 3;
			zPL砲兵防衛 = zPL砲兵数 * 3;

			zPL高射偵察 = zPL高射数 * 1;
			zPL高射遠距離 = zPL高射数 * 0;
			zPL高射衝力 = zPL高射数 * 1;
			zPL高射防衛 = zPL高射数 * 1;

			zPL戦車偵察 = zPL戦車数 * 2;
			zPL戦車遠距離 = zPL戦車数 * 0;
			zPL戦車衝力 = zPL戦車数 * 5;
			zPL戦車防衛 = zPL戦車数 * 2;

			zPLヘリ偵察 = zPLヘリ数 * 6;
			zPLヘリ遠距離 = zPLヘリ数 * 0;
			zPLヘリ衝力 = zPLヘリ数 * 4;
			zPLヘリ防衛 = zPLヘリ数 * 4;

			zE歩兵偵察 = zE歩兵数 * 2;
			zE歩兵遠距離 = zE歩兵数 * 2;
			zE歩兵衝力 = zE歩兵数 * 2;
			zE歩兵防衛 = zE歩兵数 * 4;

			zE砲兵偵察 = zE砲兵数 * 1;
			zE砲兵遠距離 = zE砲兵数 * 4;
			zE砲兵衝力 = zE砲兵数 * 3;
			zE砲兵防衛 = zE砲兵数 * 3;

			zE高射偵察 = zE高射数 * 1;
			zE高射遠距離 = zE高射数 * 0;
			zE高射衝力 = zE高射数 * 1;
			zE高射防衛 = zE高射数 * 1;

			zE戦車偵察 = zE戦車数 * 2;
			zE戦車遠距離 = zE戦車数 * 0;
			zE戦車衝力 = zE戦車数 * 5;
			zE戦車防衛 = zE戦車数 * 2;

			zEヘリ偵察 = zEヘリ数 * 6;
			zEヘリ遠距離 = zEヘリ数 * 0;
			zEヘリ衝力 = zEヘリ数 * 4;
			zEヘリ防衛 = zEヘリ数 * 4;

			_合計パラメーター代入();
		}//兵数からパラメーター更新


		//兵数からパラメーターを代入したら、合計のパラメーターを決める。
		//最大HPは兵数ですでに決まっている
		public void _合計パラメーター代入()
		{
			// The totals feed reconnaissance, assault damage and the army HP below.
			zPL合計数 = zPL歩兵数 + zPL砲兵数 + zPL高射数 + zPL戦車数 + zPLヘリ数;
			zPL合計HP = zPL歩兵HP + zPL砲兵HP + zPL高射HP + zPL戦車HP + zPLヘリHP;
			zPL合計MaxHP = zPL歩兵MaxHP + zPL砲兵MaxHP + zPL高射MaxHP + zPL戦車MaxHP + zPLヘリMaxHP;
			zPL合計偵察 = zPL歩兵偵察 + zPL砲兵偵察 + zPL高射偵察 + zPL戦車偵察 + zPLヘリ偵察;
			zPL合計遠距離 = zPL歩兵遠距離 + zPL砲兵遠距離 + zPL高射遠距離 + zPL戦車遠距離 + zPLヘリ遠距離;
			zPL合計衝力 = zPL歩兵衝力 + zPL砲兵衝力 + zPL高射衝力 + zPL戦車衝力 + zPLヘリ衝力;
			zPL合計防衛 = zPL歩兵防衛 + zPL砲兵防衛 + zPL高射防衛 + zPL戦車防衛 + zPLヘリ防衛;


			zE合計数 = zE歩兵数 + zE砲兵数 + zE高射数 + zE戦車数 + zEヘリ数;
			zE合計HP = zE歩兵HP + zE砲兵HP + zE高射HP + zE戦車HP + zEヘリHP;
			zE合計MaxHP = zE歩兵MaxHP + zE砲兵MaxHP + zE高射MaxHP + zE戦車MaxHP + zEヘリMaxHP;
			zE合計偵察 = zE歩兵偵察 + zE砲兵偵察 + zE高射偵察 + zE戦車偵察 + zEヘリ偵察;
			zE合計遠距離 = zE歩兵遠距離 + zE砲兵遠距離 + zE高射遠距離 + zE戦車遠距離 + zEヘリ遠距離;
			zE合計衝力 = zE歩兵衝力 + zE砲兵衝力 + zE高射衝力 + zE戦車衝力 + zEヘリ衝力;
			zE合計防衛 = zE歩兵防衛 + zE砲兵防衛 + zE高射防衛 + zE戦車防衛 + zEヘリ防衛;	

			// Each weighted attack sums stat × percentage / 100 over the types. Example: 2
			// infantry (衝力 4, 50%) and 1 tank (衝力 5, 100%) give anti-tank assault 4 × 0.5 + 5 = 7.
			// Ranged anti-tank counts only infantry and artillery, and ranged anti-air adds AA.
			zPL遠距離対戦車攻撃 = Mathf.RoundToInt(zPL歩兵遠距離 * zPL歩兵対戦車 / 100f + zPL砲兵遠距離 * zPL砲兵対戦車 / 100f);
			zPL遠距離対空攻撃 = Mathf.RoundToInt(zPL歩兵遠距離 * zPL歩兵対空 / 100f + zPL砲兵遠距離 * zPL砲兵対空 / 100f + zPL高射遠距離 * zPL高射対空 / 100f);
			zPL衝力対戦車攻撃 = Mathf.RoundToInt(zPL歩兵衝力 * zPL歩兵対戦車 / 100f + zPL砲兵衝力 * zPL砲兵対戦車 / 100f + zPL高射衝力 * zPL高射対戦車 / 100f + zPL戦車衝力 * zPL戦車対戦車 / 100f + zPLヘリ衝力 * zPLヘリ対戦車 / 100f);
			zPL防衛対戦車攻撃 = Mathf.RoundToInt(zPL歩兵防衛 * zPL歩兵対戦車 / 100f + zPL砲兵防衛 * zPL砲兵対戦車 / 100f + zPL高射防衛 * zPL高射対戦車 / 100f + zPL戦車防衛 * zPL戦車対戦車 / 100f + zPLヘリ防衛 * zPLヘリ対戦車 / 100f);
			zPL衝力対空攻撃 = Mathf.RoundToInt(zPL歩兵衝力 * zPL歩兵対空 / 100f + zPL砲兵衝力 * zPL砲兵対空 / 100f + zPL高射衝力 * zPL高射対空 / 100f + zPL戦車衝力 * zPL戦車対空 / 100f + zPLヘリ衝力 * zPLヘリ対空 / 100f);
			zPL防衛対空攻撃 = Mathf.RoundToInt(zPL歩兵防衛 * zPL歩兵対空 / 100f + zPL砲兵防衛 * zPL砲兵対空 / 100f + zPL高射防衛 * zPL高射対空 / 100f + zPL戦車防衛 * zPL戦車対空 / 100f + zPLヘリ防衛 * zPLヘリ対空 / 100f);

			zE遠距離対戦車攻撃 = Mathf.RoundToInt(zE歩兵遠距離 * zE歩兵対戦車 / 100f + zE砲兵遠距離 * zE砲兵対戦車 / 100f);
			zE遠距離対空攻撃 = Mathf.RoundToInt(zE歩兵遠距離 * zE歩兵対空 / 100f + zE砲兵遠距離 * zE砲兵対空 / 100f + zE高射遠距離 * zE高射対空 / 100f);
			zE衝力対戦車攻撃 = Mathf.RoundToInt(zE歩兵衝力 * zE歩兵対戦車 / 100f + zE砲兵衝力 * zE砲兵対戦車 / 100f + zE高射衝力 * zE高射対戦車 / 100f + zE戦車衝力 * zE戦車対戦車 / 100f + zEヘリ衝力 * zEヘリ対戦車 / 100f);
			zE防衛対戦車攻撃 = Mathf.RoundToInt(zE歩兵防衛 * zE歩兵対戦車 / 100f + zE砲兵防衛 * zE砲兵対戦車 / 100f + zE高射防衛 * zE高射対戦車 / 100f + zE戦車防衛 * zE戦車対戦車 / 100f + zEヘリ防衛 * zEヘリ対戦車 / 100f);
			zE衝力対空攻撃 = Mathf.RoundToInt(zE歩兵衝力 * zE歩兵対空 / 100f + zE砲兵衝力 * zE砲兵対空 / 100f + zE高射衝力 * zE高射対空 / 100f + zE戦車衝力 * zE戦車対空 / 100f + zEヘリ衝力 * zEヘリ対空 / 100f);
			zE防衛対空攻撃 = Mathf.RoundToInt(zE歩兵防衛 * zE歩兵対空 / 100f + zE砲兵防衛 * zE砲兵対空 / 100f + zE高射防衛 * zE高射対空 / 100f + zE戦車防衛 * zE戦車対空 / 100f + zEヘリ防衛 * zEヘリ対空 / 100f);






			//軍のHPの代入 MAXHPはHPから
			//結束度を陸軍HPに掛けて最大値を代入
				if (プレイヤーが攻撃側か)
				{
					// Army max HP = total max HP × that side's cohesion / 100, each side using its
					// own prefecture's cohesion.
					zPl軍MAXHP = Mathf.RoundToInt(zPL合計MaxHP * 1f * FPM.GamePrefectures[z出撃側支配者ID].z結束度 / 100f);
					zE軍MAXHP = Mathf.RoundToInt(zE合計MaxHP * 1f * FPM.GamePrefectures[z侵攻先支配者ID].z結束度 / 100f);
				}
				else
				{
					zPl軍MAXHP = Mathf.RoundToInt(zPL合計MaxHP * 1f * FPM.GamePrefectures[z侵攻先支配者ID].z結束度 / 100f);
					zE軍MAXHP = Mathf.RoundToInt(zE合計MaxHP * 1f * FPM.GamePrefectures[z出撃側支配者ID].z結束度 / 100f);
				}
			//最大HPから受けた損害を引いて現在の軍HPにする
			zPl軍HP = zPl軍MAXHP - (zPL合計MaxHP - zPL合計HP);
			zE軍HP = zE軍MAXHP - (zE合計MaxHP - zE合計HP);
			//0以下になったら0にする（終了条件）
			if (zPl軍HP < 0) {zPl軍HP = 0;}
			if (zE軍HP < 0) {zE軍HP = 0;}
		}//合計パラメーター代入


		/// <summary>
		/// Re-enables every area button, ignoring owner and acted state.
		/// </summary>
		public void _全エリアボタンをInteractableに()
		{
			foreach (Transform child in obエリア親.transform)
			{
				child.GetComponent<Button>().interactable = true;
			}//foreach
		}

		/// <summary>
		/// Enables only areas owned by FPM.PP.zID that have not acted this turn, and disables all
		/// others.
		/// </summary>
		public void _陸戦可能なプレイヤーエリアをInteractableーそれ以外や敵をOFF()
		{
			foreach (Transform child in obエリア親.transform)
			{
				//陸戦可能なエリアであればInteractableにする
				if (child.GetComponent<GameArea>().z支配者ID == FPM.PP.zID)
				{
					//プレイヤーのID持ってたら陸戦行動可能かを判定。
					if (child.GetComponent<GameArea>().z陸戦行動済み == false)
					{
						child.GetComponent<Button>().interactable = true;
					}
					else
					{
						child.GetComponent<Button>().interactable = false;
					}
				}//if プレイヤーのID持ってたら陸戦行動可能かを判定。
				else
				{
					child.GetComponent<Button>().interactable = false;
				}
			}//foreach
		}
}
