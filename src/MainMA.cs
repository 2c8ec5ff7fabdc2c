/*
 * Drives the main map screen. Each command button closes the report and prefecture panels, records
 * a phase string in zメインフェイズ, plays a click and hands control to the matching scene component, and
 * _エリアクリック later routes map clicks by that phase. Ending a turn starts _IEターン終了, which advances
 * the month and lets each prefecture with nonzero zID act through EnemyAI; for every sortie it
 * sets the phase to "陸戦" and polls until other code changes it. A sortie on a player area waits
 * for _戦闘開始ボタン, which reads the origin, target and ratio saved in the three z敵 fields. After all
 * prefectures, the coroutine runs production, writes a scouting report, resets per-turn flags and
 * opens the 近況 report.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class MainMA : MonoBehaviour {
　　// ゲームフェイズ
  	public string zメインフェイズ;

    // 各モードのアタッチ先ゲームオブジェクト群
    public GameObject ob陸戦マネージャー;
    public GameObject ob内政マネージャー;
    public GameObject obその他マネージャー;

    public GameObject obプレイヤー県旗;
    public GameObject obエリア親;
    // 強化の選択を制御する
    public GameObject obコマンドエリア強化ボタン;
    public GameObject obメインコマンドパネル;
    public GameObject obプロローグパネル;
    public GameObject ob都道府県情報パネル;
    public GameObject obエリア情報パネル;
    public GameObject obUIキャンバス;
    public GameObject obエリアキャンバス;
    public GameObject ob右ウィンドウ;
    public GameObject obターン経過中パネル;
    public GameObject ob敵の襲撃親;

    public GameObject ob報告;
    public GameObject ob都道府県解説;

    // 構成要素のスクリプト
    public SceneLandBattle SceneLandBattle;
    public SceneDisposition SceneDisposition;
    public SceneAreaKyouka SceneAreaKyouka;
    public SceneProduction SceneProduction;
    public SceneSituation SceneSituation;
    public SceneYunyuu SceneYunyuu;
    public ScenePrefectureSelect ScenePrefectureSelect;
    public SceneSystem SceneSystem;
    public EnemyAI EnemyAI;
    public FPM FPM;

    // 敵の出撃中　出撃元と侵攻先のエリアを保持
    private GameArea z敵出撃元GameArea;
    private GameArea z敵侵攻先GameArea;
    private float z敵出撃割合;

    // 敵の襲撃内容
    public Text tx敵襲撃内容;
    



	/// <summary>
	/// Caches the scene components from the manager objects; SceneSystem, EnemyAI and FPM are not
	/// assigned here and keep whatever the component was given.
	/// </summary>
	void Start () {
　　　　// 各スクリプトをどこでも使用可能にしておく
　　　　SceneLandBattle = ob陸戦マネージャー.GetComponent<SceneLandBattle>();
　　　　SceneDisposition  = ob陸戦マネージャー.GetComponent<SceneDisposition>();
　　　　SceneAreaKyouka = ob内政マネージャー.GetComponent<SceneAreaKyouka>();
　　　　SceneProduction = ob内政マネージャー.GetComponent<SceneProduction>();
　　　　SceneSituation = ob内政マネージャー.GetComponent<SceneSituation>();
　　　　SceneYunyuu = ob内政マネージャー.GetComponent<SceneYunyuu>();
　　　　ScenePrefectureSelect = this.GetComponent<ScenePrefectureSelect>();

　　　　　　// FPMから始まると県選択中。
        if (MCM._maメインフェイズ("変更しない") == "プレイヤー県選択") {
            obその他マネージャー.GetComponent<SceneSave_Load>()._一般システムデータ読み込み();
            obプロローグパネル.SetActive(true);
        }
        else {
            obプロローグパネル.SetActive(false);
            if (MCM.gd.z地域振興済み) {
                obコマンドエリア強化ボタン.GetComponent<Button>().interactable = false;
            }
        }

        ob右ウィンドウ.SetActive(false);
	}
	

	void Update () {
    }

    // 報告画面を閉じる
    private void _報告と都道府県情報を閉じる() {
            // Every command handler and turn end call this first. It also blanks this phase and
            // ScenePrefectureSelect's, so until the caller sets a new phase, map clicks fall back
            // to prefecture selection.
            ob報告.SetActive(false);
            ob都道府県情報パネル.SetActive(false);
            obエリア情報パネル.SetActive(true);
            ob都道府県解説.SetActive(false);
            ScenePrefectureSelect.zフェイズ = string.Empty;
            zメインフェイズ = string.Empty;
    }


    // 陸戦ボタンクリック
	public void _LB陸戦ボタンクリック() {
        // Order matters in every command handler: close first, because that blanks zメインフェイズ, then
        // set the new phase, then delegate. Setting the phase before closing would have it wiped.
        _報告と都道府県情報を閉じる();
　　　　zメインフェイズ = "陸戦";
        MCM.SEクリック();
        MCM.BGM戦時体制();
　　　　SceneLandBattle._LB陸戦ボタンクリック();
	}

    // 予備軍ボタンクリック
	public void _予備軍ボタンクリック() {
        _報告と都道府県情報を閉じる();
　　　　zメインフェイズ = "配備";
        MCM.SEクリック();

　　　 SceneDisposition._配備ボタンクリック();
	}


    // エリア強化ボタンクリック
	public void _エリア強化ボタンクリック() {
      _報告と都道府県情報を閉じる();
　　　　zメインフェイズ = "エリア強化";
        MCM.SEクリック();
　　　　SceneAreaKyouka._エリア強化ボタンクリック();
	}

 	// 生産ボタンクリック
	public void _生産ボタンクリック() {
        _報告と都道府県情報を閉じる();
　　　　zメインフェイズ = "生産";
       MCM.SEクリック();
　　　　SceneProduction._生産ボタンクリック();
	}

 	// 近況ボタンクリック
	public void _近況表示ボタンクリック() {
        _報告と都道府県情報を閉じる();
　　　　zメインフェイズ = "近況表示";
        MCM.SEクリック();
　　　　SceneSituation._近況表示ボタンクリック();
	}

 	// 輸入ボタンクリック
	public void _海外輸入ボタンクリック() {
        _報告と都道府県情報を閉じる();
　　　　zメインフェイズ = "海外輸入";
        MCM.SEクリック();
　　　　SceneYunyuu._海外輸入ボタンクリック();
	}

    // システムボタンクリック
    public void _システムボタンクリック() {
        _報告と都道府県情報を閉じる();
　　　　zメインフェイズ = "システム";
        MCM.SEクリック();
　　　　SceneSystem._システムボタンクリック();
    }


	/// <summary>
	/// Routes a map click by phase. Phases such as 近況表示, 海外輸入 or システム match no branch, so clicks
	/// then only play the sound. An empty phase goes to ScenePrefectureSelect.
	/// </summary>
	public void _エリアクリック(BaseEventData bed){
              if (bed.selectedObject != null) { MCM.SEクリック(); }
	　　　　// 陸戦モードのクリック判定
	　　　　if (zメインフェイズ == "陸戦") {
	　　　　　　SceneLandBattle._エリアクリック(bed);
	　　　　}
	　　　　if (zメインフェイズ == "配備") {
	　　　　　　SceneDisposition._エリアクリック(bed);
	　　　　}
	　　　　if (zメインフェイズ == "エリア強化") {
	　　　　　　SceneAreaKyouka._エリアクリック(bed);
	　　　　}
	　　　　if (zメインフェイズ == "生産") {
	　　　　　　SceneProduction._エリアクリック(bed);
	　　　　}
	　　　　if (zメインフェイズ == "プレイヤー県選択" || zメインフェイズ == string.Empty) {
	　　　　　　ScenePrefectureSelect._エリアクリック(bed);
　　　        }
	}

    public void _プロローグから進むボタン() {
        MCM.SEクリック();
        obプロローグパネル.SetActive(false);
    }

    /// <summary>
    /// Hides the command panel and right window, stops blinking and zeroes each area's z同時攻撃数
    /// before the coroutine starts. The command panel returns only at the end of _IEターン終了, so no
    /// command can be issued mid-turn.
    /// </summary>
    public void _ターン終了ボタンクリック() {
        _報告と都道府県情報を閉じる();

　　　　// 近況ボタンが押せなくなるバグを解決しておく。
              obメインコマンドパネル.SetActive(false);
        ob右ウィンドウ.SetActive(false);
        MCM._area全エリア点滅解除();

        foreach (var ga in FPM.GameAreas) { ga.z同時攻撃数 = 0; }

        // ターン進行
        StartCoroutine(_IEターン終了());
        MCM.SEクリック();

    }



    IEnumerator _IEターン終了(){
        MCM.gd.z事件報告テキスト = string.Empty;	
        MCM.gd.z兵器生産報告テキスト = string.Empty;	
        MCM.gd.z他県報告テキスト = string.Empty;	
           
　　　　// 次の月の戦闘、生産を考えて、ターン経過させる
　　　　MCM.gd.z月 ++;
        // Month 12 rolls over to month 1 of the next year.
        if (MCM.gd.z月 > 12) { MCM.gd.z月 = 1; MCM.gd.z年 ++; }
  　　　　
        foreach (var gp in FPM.GamePrefectures) {
            var sinnkousakiID = 0; // 侵攻先ID
            // A prefecture with zID 0 is skipped entirely, including its after-battle AI, turn
            // processing and reset.
            if (gp.zID != 0) {
                EnemyAI._AI戦闘前の行動(gp);
                foreach (var areaID in gp._支配領域s()) {
                    // 出撃割合は関数内でグローバル変数(z敵出撃割合)を書き換える
                    // 出撃しない場合には0が返る
                    sinnkousakiID = EnemyAI._出撃(FPM.GameAreas[areaID], out z敵出撃割合);
                    
                    // _出撃 returns 0 for no sortie and writes z敵出撃割合 through out. A nonzero result
                    // is the target's index into FPM.GameAreas.
                    if (sinnkousakiID != 0) {
                        zメインフェイズ = "陸戦";
                        z敵出撃元GameArea = FPM.GameAreas[areaID];
                        z敵侵攻先GameArea = FPM.GameAreas[sinnkousakiID];
                        print("侵攻判" + FPM.GamePrefectures[z敵出撃元GameArea.z支配者ID].z都道府県名 );

                        // A sortie against the player shows the raid notice and waits for
                        // _戦闘開始ボタン; any other target starts the AI battle at once. Either way the
                        // loop below blocks, so sorties resolve one at a time.
                        if(z敵侵攻先GameArea.z支配者ID == FPM.PP.zID) {

                            MCM.BGM戦時体制();
                            tx敵襲撃内容.text = FPM.GamePrefectures[z敵出撃元GameArea.z支配者ID].z都道府県名 + "の部隊が、" + z敵出撃元GameArea.zエリア名 + "から" + z敵侵攻先GameArea.zエリア名 + "に向けて出撃！";
                            ob敵の襲撃親.SetActive(true);
                        }
                        else {
                            ob敵の襲撃親.SetActive(false);
                            SceneLandBattle._AI出撃(z敵出撃元GameArea, z敵侵攻先GameArea, z敵出撃割合);
                        }

                        obターン経過中パネル.SetActive(true);
　　　　　　　　
// Polls every 0.1 s and resumes only once some other code sets the phase to anything other than
// 陸戦.
　　　　　　　　　　while (zメインフェイズ == "陸戦") {

                     yield return new WaitForSeconds(0.1f);//0.1秒間待つ

                     }

                    ob敵の襲撃親.SetActive(false);

                    }
                }

                // 戦争を中止してエンディングへ
                if (zメインフェイズ == "エンディング") {
                    // Checked only after all of this prefecture's areas. yield break skips the
                    // remaining prefectures, production and the report.
                    yield break;
                }

                // For each prefecture, this runs after its sorties: after-battle AI, then turn
                // processing, then the settlement reset.
                EnemyAI._AI行動戦闘後(gp);
　　　　　　　　gp._ターン経過処理();
　　　　　　　　gp._決算後のリセット();

            }

　　　　}


    MCM.SEPlay("タイピング_Freem");
// Uses the month already advanced above.
　　　　_月ごとの環境音();
　　　　

    // エリアごとの生産
    MCM.gd.z兵器生産報告テキスト = string.Empty;
    // Clears each area's z陸戦行動済み and appends each area's _生産 result in FPM.GameAreas order.
    foreach (var ga in FPM.GameAreas) {
        ga.z陸戦行動済み = false;
        MCM.gd.z兵器生産報告テキスト += ga._生産();
    }

　　　　if (MCM.gd.z兵器生産報告テキスト == string.Empty) { MCM.gd.z兵器生産報告テキスト = string.Empty; }

    // ここから偵察部隊の動きを作ってく
    var zz隣接敵エリアs = new List<int>();
    // An enemy area that borders several player areas is added once per border, so it is
    // proportionally more likely to be picked below.
    foreach (var ryouikiD in FPM.PP._支配領域s()) {
        foreach (var rinnsetuID in FPM.GameAreas[ryouikiD].z隣接エリアIDs) {
            if(FPM.GameAreas[rinnsetuID].z支配者ID != FPM.PP.zID) { zz隣接敵エリアs.Add(rinnsetuID); }
        }
    }

    // Int Random.Range excludes the upper bound, giving an index from 0 to Count-1.
    int zzサーチ対象エリアID = zz隣接敵エリアs[UnityEngine.Random.Range(0,zz隣接敵エリアs.Count)];
    int zz兵力数 = FPM.GameAreas[zzサーチ対象エリアID]._兵力数();
    MCM.gd.z敵部隊予想テキスト = "諜報部隊によると" + FPM.GameAreas[zzサーチ対象エリアID].zエリア名 
        + "には" + zz兵力数 + "部隊の敵が配置されているようだ。\n\n";

    // Per-turn reset: 地域振興 becomes available again and its button is re-enabled.
    MCM.gd.z地域振興済み = false;
    obターン経過中パネル.SetActive(false);
    obコマンドエリア強化ボタン.GetComponent<Button>().interactable = true;
    ob報告.SetActive(true);
    // 近況表示 matches no branch in _エリアクリック, so map clicks do nothing until another command is
    // chosen.
    zメインフェイズ = "近況表示";
    MCM.gd.z経過ターン ++;
    SceneSituation._近況表示ボタンクリック();
    obメインコマンドパネル.SetActive(true);

　　　　
    }

    /// <summary>
    /// Used only for player-targeted sorties. It takes the origin, target and ratio that the
    /// waiting coroutine stored.
    /// </summary>
    public void _戦闘開始ボタン(){
        MCM.SEクリック();
        SceneLandBattle._AI出撃(z敵出撃元GameArea, z敵侵攻先GameArea, z敵出撃割合);


    }



 	// 月ごとに環境音を切り替える
    void _月ごとの環境音(){
        // A seasonal sound plays only in months 4, 7, 10 and 1; month 1 plays two sounds.
        if (MCM.gd.z月 == 4) { MCM.SEPlay("春_Freem"); }
        if (MCM.gd.z月 == 7) { MCM.SEPlay("夏_Freem"); }
        if (MCM.gd.z月 == 10) { MCM.SEPlay("秋_Freem"); }
        if (MCM.gd.z月 == 1) { MCM.SEPlay("冬_Freem"); }
        if (MCM.gd.z月 == 1) { MCM.SEPlay("風_Freem"); }

    }

}
