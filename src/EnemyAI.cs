using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 敵県の思考。MainMA._IEターン終了が中立(0)以外の県ごとに呼ぶ。プレイヤー県では何もしない。
/// </summary>
public class EnemyAI : MonoBehaviour
{
    SceneYunyuu SceneYunyuu;

    void Start()
    {
        SceneYunyuu = GameObject.Find("内政マネージャー").GetComponent<SceneYunyuu>();
    }

    //　戦闘前の行動　食料と燃料の輸入、部隊の生産、予備軍の配備
    public void _AI戦闘前の行動(GamePrefecture gp)
    {
        if (gp == FPM.PP) { return; }

        // 食料と燃料が尽きないよう、プレイヤーと同じ値段で、資金の許す限り輸入する
        SceneYunyuu._輸入コスト等代入(gp);
        while (gp.z食料 + gp._食料生産量合計() - gp._人口合計() <= 0 && gp.z資金 >= SceneYunyuu.z食料値段)
        {
            gp.z食料 += SceneYunyuu.z食料購入量;
            gp.z資金 -= SceneYunyuu.z食料値段;
        }
        while (gp.z燃料 < gp._総兵力数() && gp.z資金 >= SceneYunyuu.z燃料値段)
        {
            gp.z燃料 += SceneYunyuu.z燃料購入量;
            gp.z資金 -= SceneYunyuu.z燃料値段;
        }

        // 兵力上限に余裕があれば、民生品のエリアで部隊を生産する
        if (gp._兵力上限() > gp._総兵力数())
        {
            foreach (int id in gp._支配領域s())
            {
                GameArea ga = FPM.GameAreas[id];
                if (ga.z生産内容 == 0)
                {
                    ga.z生産内容 = ga._生産効率歩兵() >= ga._生産効率陸戦兵器() ? 1 : 4;
                }
            }
        }

        _予備軍を前線へ(gp);
    }

    //　出撃　攻め込む隣接他県エリアのID、出撃しないなら0。出撃させる割合をz出撃割合に返す
    public int _出撃(GameArea ga, out float z出撃割合)
    {
        z出撃割合 = 0.8f;
        GamePrefecture gp = FPM.GamePrefectures[ga.z支配者ID];
        if (gp == FPM.PP || ga.z陸戦行動済み || ga._兵力数() == 0) { z出撃割合 = 0; return 0; }

        // SceneLandBattle._AI出撃と同じく兵種ごとに切り上げた出撃数
        int z歩兵 = Mathf.CeilToInt(ga.z歩兵 * z出撃割合);
        int z歩兵以外 = Mathf.CeilToInt(ga.z砲兵 * z出撃割合) + Mathf.CeilToInt(ga.z高射 * z出撃割合)
            + Mathf.CeilToInt(ga.z戦車 * z出撃割合) + Mathf.CeilToInt(ga.zヘリ * z出撃割合);

        // 出撃数が守備兵力の1.5倍以上ある隣接他県エリアのうち、最も手薄なところ
        GameArea z侵攻先 = null;
        foreach (int id in ga.z隣接エリアIDs)
        {
            GameArea t = FPM.GameAreas[id];
            if (t.z支配者ID != ga.z支配者ID && z歩兵 + z歩兵以外 >= t._兵力数() * 1.5f
                && (z侵攻先 == null || t._兵力数() < z侵攻先._兵力数()))
            {
                z侵攻先 = t;
            }
        }

        if (z侵攻先 == null || gp.z燃料 < gp._消費燃料(z歩兵, z歩兵以外)) { z出撃割合 = 0; return 0; }
        return z侵攻先.zID;
    }

    //　戦闘後の行動　戦闘で得た予備軍を配備する
    public void _AI行動戦闘後(GamePrefecture gp)
    {
        if (gp == FPM.PP) { return; }
        _予備軍を前線へ(gp);
    }

    //　予備軍を、他県と接するエリアのうち最も兵力の少ないところへ配備する
    void _予備軍を前線へ(GamePrefecture gp)
    {
        GameArea z配備先 = null;
        foreach (int id in gp._支配領域s())
        {
            GameArea ga = FPM.GameAreas[id];
            foreach (int rinnsetuID in ga.z隣接エリアIDs)
            {
                if (FPM.GameAreas[rinnsetuID].z支配者ID != gp.zID && (z配備先 == null || ga._兵力数() < z配備先._兵力数()))
                {
                    z配備先 = ga;
                }
            }
        }
        if (z配備先 == null) { return; }

        z配備先.z歩兵 += gp.z予備歩兵;
        z配備先.z砲兵 += gp.z予備砲兵;
        z配備先.z高射 += gp.z予備高射;
        z配備先.z戦車 += gp.z予備戦車;
        z配備先.zヘリ += gp.z予備ヘリ;
        gp.z予備歩兵 = 0;
        gp.z予備砲兵 = 0;
        gp.z予備高射 = 0;
        gp.z予備戦車 = 0;
        gp.z予備ヘリ = 0;
    }
}
