using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// エリア。エリア親の下のエリアボタンに付き、zIDはFPM.GameAreasでの添字。
/// </summary>
public class GameArea : MonoBehaviour
{
    //始まり　エディタ可視用　外部読み込み受け皿用
    public int zID;
    public string zエリア名;
    public int z支配者ID;
    public int z人口;
    public int z工業力;
    public int z初期工業力;
    public float z税収係数;
    public int z食料生産量;
    public int z発電量;
    public int z陣地防御;
    public int z振興回数;
    public int z振興回数上限;
    public int z生産内容;          // 0民生品 1歩兵 2砲兵 3高射 4戦車 5ヘリ
    public int z生産カウント;      // 生産の進み。10で1部隊
    public int z歩兵;
    public int z砲兵;
    public int z高射;
    public int z戦車;
    public int zヘリ;
    public bool z陸戦行動済み;
    public int z同時攻撃数;
    //終わり　エディタ可視用　外部読み込み受け皿用

    // 道路(GameRoad)が接触判定で埋める。セーブはしない
    [System.NonSerialized]
    public List<int> z隣接エリアIDs = new List<int>();

    //　工業力が生み出す税収　初期値からの工業力の上昇分の半分
    public int _工業力が生み出す税収()
    {
        return (z工業力 - z初期工業力) / 2;
    }

    //　税収　民生品を生産している間だけ工業力の税収が加わる
    public int _税収()
    {
        int a = Mathf.RoundToInt(z税収係数 * z人口);
        if (z生産内容 == 0) { a += _工業力が生み出す税収(); }
        return a;
    }

    //　行政経費
    public int _行政経費()
    {
        return Mathf.RoundToInt(z人口 * 0.15f);
    }

    //　電力使用量　工業力の強化で増える
    public int _電力使用量()
    {
        return Mathf.RoundToInt(z人口 * 0.5f) + z工業力;
    }

    //　財政健全度　エリアの税収と行政経費の比
    public string _財政健全度テキスト表示()
    {
        string col;
        int iz財政健全度 = 0;
        if (_行政経費() > 0) { iz財政健全度 = Mathf.RoundToInt((float)_税収() / _行政経費() * 100); }
        if (iz財政健全度 >= 70) { col = "white"; }
        else if (iz財政健全度 >= 40) { col = "#FFA500"; }
        else { col = "red"; }
        return "<color=" + col + ">" + iz財政健全度.ToString() + " %</color>";
    }

    public string _支配者名()
    {
        return FPM.GamePrefectures[z支配者ID].z都道府県名;
    }

    //　兵力数　エリアに配備されている部隊の数
    public int _兵力数()
    {
        return z歩兵 + z砲兵 + z高射 + z戦車 + zヘリ;
    }

    //　生産効率　1ヶ月の生産部隊数。歩兵は人口、それ以外は工業力による
    public float _生産効率歩兵()
    {
        return Mathf.RoundToInt(z人口 / 4f) / 10f;
    }

    public float _生産効率陸戦兵器()
    {
        return z工業力 / 10f;
    }

    //　1ヶ月分の生産　完成した部隊は支配者の予備軍へ。プレイヤー県のエリアなら報告文を返す
    public string _生産()
    {
        if (z生産内容 == 0) { return string.Empty; }

        float f = z生産内容 == 1 ? _生産効率歩兵() : _生産効率陸戦兵器();
        z生産カウント += Mathf.RoundToInt(f * 10);
        int z完成数 = z生産カウント / 10;
        z生産カウント -= z完成数 * 10;

        GamePrefecture gp = FPM.GamePrefectures[z支配者ID];
        string s品目 = string.Empty;
        switch (z生産内容)
        {
            case 1: gp.z予備歩兵 += z完成数; s品目 = "歩兵"; break;
            case 2: gp.z予備砲兵 += z完成数; s品目 = "砲兵"; break;
            case 3: gp.z予備高射 += z完成数; s品目 = "高射"; break;
            case 4: gp.z予備戦車 += z完成数; s品目 = "戦車"; break;
            case 5: gp.z予備ヘリ += z完成数; s品目 = "ヘリ"; break;
        }

        if (z完成数 == 0 || gp != FPM.PP) { return string.Empty; }
        return zエリア名 + "で" + s品目 + "が" + z完成数 + "部隊完成した。\n";
    }

    //　占領された時のリセット　生産は民生品に戻る
    public void _エリア占領時のパラメーターリセット()
    {
        z生産内容 = 0;
        z生産カウント = 0;
    }
}
