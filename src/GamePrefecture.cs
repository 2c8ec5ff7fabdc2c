/*
 * Keeps one prefecture's stockpiles and accumulators and works out its totals by scanning
 * FPM.GameAreas for areas whose z支配者ID equals zID. Most totals call _支配領域s() again, then use each
 * returned area ID as an index into FPM.GameAreas, and cache the result in a dc field shown in the
 * Inspector. _ターン経過処理 is the per-turn step: it stops production at the troop cap, consumes food,
 * adds this turn's tax and costs to the z次回 accumulators, handles famine migration, and in month 4
 * turns the accumulated ratio into z結束度 and a funds payout. The text methods wrap figures in
 * rich-text color tags.
 */
using UnityEngine;
using System.Collections.Generic;

public class GamePrefecture : MonoBehaviour
{
    //始まり　エディタ可視用　外部読み込み受け皿用
    public string z都道府県名;
    public string z旗ファイル名;
    public int zID;
    public int z資金;
    public int z食料;
    public int z燃料;
    public int z結束度;
    public int z魅力;
    public int z外交情報;
    /// <summary>
    /// Summed each turn by _次回税収蓄積処理 and _次回経費蓄積処理 and cleared by _決算後のリセット in month 4; _財政健全度
    /// prefers them over the current turn's figures once any tax has accumulated.
    /// </summary>
    public int z次回税収蓄積;
    public int z次回経費蓄積;
    public int z次回行政費蓄積;
    public int z次回軍維持費蓄積;
    /// <summary>
    /// Reserve units outside any area; _総兵力数 adds them to the units stationed in owned areas.
    /// </summary>
    public int z予備歩兵;
    public int z予備砲兵;
    public int z予備高射;
    public int z予備戦車;
    public int z予備ヘリ;
    //終わり　エディタ可視用　外部読み込み受け皿用

    //始まり
    FPM FPM;
    //終わり

    //始まり　算定　集計用
    //   動的パラメーター（dc）
    [SerializeField]    int dc人口合計;
    [SerializeField]    int dc税収合計;
    [SerializeField]    int dc行政経費合計;
    [SerializeField]    int dc食料生産量合計;
    [SerializeField]    int dc工業力合計;
    [SerializeField]    int dc発電量合計;
    [SerializeField]    int dc軍事経費;
    [SerializeField]    int dc経費合計;
    [SerializeField]    int dc総兵力数;

    //   作成リストなど
    List<int> dc支配領域s;
    string dc都道府県名短縮;
    //終わり

    // Use this for initialization
    void Start()
    {
        // Every aggregate method reads areas through this reference, which is set only once Start
        // has run.
        FPM = GameObject.Find("スクリプトマネージャー").GetComponent<FPM>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    //始まり 集計・算定用
    //  支配領域sのリストアップ　このFPMの支配者IDに登録されているエリアのIDを整数でリスト化する
    public List<int> _支配領域s()
    {
        List<int> b = new List<int>();

        foreach (GameArea GA in FPM.GameAreas)
        {
            if (zID == GA.z支配者ID)
            {
                b.Add(GA.zID);
            }
        }

        // The cache is replaced on every call, and each call builds a new list.
        dc支配領域s = b;

        return b;
    }
    //　人口合計
    public int _人口合計()
    {
        int a = 0;
        foreach (GameArea GA in FPM.GameAreas)
        {
            if (GA.z支配者ID == zID)
            {
                a += GA.z人口;
            }
        }
        dc人口合計 = a;
        return a;
    }
    //   税収合計 電力供給率が100％未満の場合は比例して税収減
    public int _税収合計()
    {
        int a = 0;
        foreach (int 支配領域 in _支配領域s())
        {
            a += FPM.GameAreas[支配領域]._税収();
        }

        float ew = _電力供給率();
        // Supply above 100% is capped, so surplus power never raises tax, while a shortfall scales
        // it down: area taxes of 200 at a 0.75 supply rate give 150.
        if(ew > 1) { ew = 1; }
        dc税収合計 = Mathf.RoundToInt(a * ew);
        return dc税収合計;
    }
    //   軍事経費
    public int _軍事経費()
    {
        int a = 0;
        // One unit of upkeep per five troops, rounded up: 12 troops cost 3.
        a = Mathf.CeilToInt(this._総兵力数() / 5f);
        dc軍事経費 = a;
        return a;
    }
    //   行政経費
    public int _行政経費()
    {
        int a = 0;
        foreach (int 支配領域 in _支配領域s())
        {
            a += FPM.GameAreas[支配領域]._行政経費();
        }
        dc行政経費合計 = a;
        return a;
    }
    //  経費合計
    public int _経費合計()
    {
        int a = 0;
        a = _軍事経費() + _行政経費();
        dc経費合計 = a;
        return a;
    }
    //　  財政健全度
    public int _財政健全度()
    {
        if (_税収合計() == 0) { return 0; }
        int a = 0;
        // Before any tax has accumulated, the current turn's tax/cost ratio is used; after that
        // the accumulated ratio is used. For example, 150 tax against 120 costs gives 125.
        if(z次回税収蓄積==0)
        {
            a = Mathf.RoundToInt((float)_税収合計() / _経費合計() * 100);
        }
        else
        { 
            a = Mathf.RoundToInt((float)z次回税収蓄積 / z次回経費蓄積 * 100);
        }
        return a;
    }

    //   食料生産量合計
    public int _食料生産量合計()
    {
        int a = 0;
        foreach (int 支配領域 in _支配領域s())
        {
            a += FPM.GameAreas[支配領域].z食料生産量;
        }
        dc食料生産量合計 = a;
        return a;
    }
    //   工業力合計
    public int _工業力合計()
    {
        int a = 0;
        foreach (int 支配領域 in _支配領域s())
        {
            a += FPM.GameAreas[支配領域].z工業力;
        }
        dc工業力合計 = a;
        return a;
    }
    //   発電量合計
    public int _発電量合計()
    {
        int a = 0;
        foreach (int 支配領域 in _支配領域s())
        {
            a += FPM.GameAreas[支配領域].z発電量;
        }
        dc発電量合計 = a;
        return a;
    }
    //   電力使用量合計
    public int _電力使用量合計()
    {
        int a = 0;
        foreach (int 支配領域 in _支配領域s())
        {
            a += FPM.GameAreas[支配領域]._電力使用量();
        }
        return a;
    }

    //   電力供給率
    public float _電力供給率()
    {
        // With no generation the rate is 0, which _税収合計 turns into zero tax.
        if (_発電量合計() == 0) { return 0; }
        float a = (float)_発電量合計() / _電力使用量合計();
        return a;
    }

    // 都道府県名短縮
    public string _都道府県名短縮()
    {
        string a;
        // Removes every 都, 府 and 県 anywhere in the name, e.g. 香川県 becomes 香川.
        a = z都道府県名.Replace("都", string.Empty);
        a = a.Replace("府", string.Empty);
        a = a.Replace("県", string.Empty);
        dc都道府県名短縮 = a;
        return a;
    }

    //兵力上限
    public int _兵力上限()
    {
        // The troop cap is population divided by 1.5, rounded: a population of 30 allows 20.
        return Mathf.RoundToInt(_人口合計() / 1.5f);
    }

    // 総兵力数
    public int _総兵力数()
    {
        int a=0;
        foreach(int 支配領域 in _支配領域s())
        {
            a += FPM.GameAreas[支配領域].z歩兵;
            a += FPM.GameAreas[支配領域].z砲兵;
            a += FPM.GameAreas[支配領域].z高射;
            a += FPM.GameAreas[支配領域].z戦車;
            a += FPM.GameAreas[支配領域].zヘリ;
        }
        a += z予備歩兵;
        a += z予備砲兵;
        a += z予備高射;
        a += z予備戦車;
        a += z予備ヘリ;
        dc総兵力数 = a;
        return dc総兵力数;
    }

    //   パラーメーター集計
    public void _パラメーター集計()
    {
        // Each call is made only to refresh its dc field, and the return values are dropped.
        _支配領域s();
        _発電量合計();
        _人口合計();
        _工業力合計();
        _税収合計();
        _食料生産量合計();
        _都道府県名短縮();
    }

    //終わり


    //　食料消費処理
    public void _食料消費処理()
    {
        // Production is added before population is subtracted, and the stock is floored at 0: a
        // stock of 10 with production 20 and population 40 ends at 0.
        this.z食料 += this._食料生産量合計();
        this.z食料= this.z食料 - this._人口合計();
        if(this.z食料<0)
        {
            this.z食料 = 0;
        }
    }

    //　次回税収蓄積処理
    public void _次回税収蓄積処理()
    {
        this.z次回税収蓄積 += _税収合計();
    }

    //　次回経費蓄積処理
    public void _次回経費蓄積処理()
    {

        this.z次回行政費蓄積 += _行政経費();
        this.z次回軍維持費蓄積 += _軍事経費();
        this.z次回経費蓄積 = this.z次回経費蓄積 + _経費合計();
    }

    public int _消費燃料(int izz歩兵数,int zz歩兵以外の数)
    {
        // Infantry burn fuel at half rate, rounded up, plus one per other unit: 5 infantry and 3
        // others use 3 + 3 = 6.
        int iZハーフ = Mathf.CeilToInt((float)izz歩兵数 / 2);
        return iZハーフ + zz歩兵以外の数;
    }

    //   ターン経過による管理国情報の一括修正　1ターン毎に修正がかかる国データの各数値データ。
    public void _ターン経過処理()
    {

        //領有エリアが無い国なら、ターン経過処理中止
        if (_支配領域s().Count == 0)
        {
            // A prefecture with no owned areas skips the whole turn, including food, accumulation
            // and the month-4 settlement.
            return;
        }

        //兵力上限を超えてたら生産停止
        if(_兵力上限() <= _総兵力数() )
        {
            // Reaching or passing the cap sets z生産内容 to 0 in each owned area.
            foreach(int 支配ID in _支配領域s())
            {
                FPM.GameAreas[支配ID].z生産内容 = 0;
            }
        }

        // Consumption must come before the famine step, which only reacts to the stock of 0 that
        // consumption leaves after any shortfall. Accumulation comes before settlement, so the
        // settlement month's tax and costs are included.
        _食料消費処理();
        _次回税収蓄積処理();
        _次回経費蓄積処理();
        _ターン食糧不足処理();

        string sa=string.Empty;
        //決算報告処理
        if (MCM.gd.z月 == 4)
        {
            z結束度 = _財政健全度();
            if (z結束度 > 100) { z結束度 = 100; };

            // The payout is 10% of the accumulated tax, rounded: 430 yields 43.
            int iz結束度資金還元 = Mathf.RoundToInt(z次回税収蓄積 / 10f);
            z資金 += iz結束度資金還元;
            // Only the player's prefecture, FPM.PP, builds report text.
            if (this.zID == FPM.PP.zID)
            {
                sa = "本年度の決算報告をするぞ。\n";
                sa = sa + "\n資金を" + iz結束度資金還元 + "入手（税収の10%）。\n" + "結束度は" + z結束度 + "になった。\n\n\n";
                sa = sa + "細目としては……。" + "\n昨年度の税収" + z次回税収蓄積 + "\n昨年度の各種経費" + z次回経費蓄積 + "\n決算時の財政健全度" + this._財政健全度() + "%\n\n\n";
                // Each threshold adds one line, so a health of 45 lists the first six measures.
                if (this._財政健全度() < 100)
                {
                    sa = sa + "\n税収不足を補うため以下の施策を実施した。\n";
                    if (this._財政健全度() < 100) { sa = sa + "・地方債の発行。\n"; }
                    if (this._財政健全度() < 90) { sa = sa + "・公共事業の見直し。\n"; }
                    if (this._財政健全度() < 80) { sa = sa + "・水道料金を倍に。\n"; }
                    if (this._財政健全度() < 70) { sa = sa + "・ごみ収集は一袋1000円。\n"; }
                    if (this._財政健全度() < 60) { sa = sa + "・消費税25%。\n"; }
                    if (this._財政健全度() < 50) { sa = sa + "・年金支給開始年齢を65歳から120歳に繰り延べ。\n"; }
                    if (this._財政健全度() < 40) { sa = sa + "・医療保険の自己負担額を3割から20割に増加（強制加入）。\n"; }
                    if (this._財政健全度() < 30) { sa = sa + "・預金封鎖と財産税と人頭税の採用。\n"; }
                    if (this._財政健全度() < 20) { sa = sa + "・公務員への給料支払を見送り。役所を閉鎖。\n"; }
                    if (this._財政健全度() < 10) { sa = sa + "・神社に祈祷。\n"; }
                }
            }
            if (this.zID == FPM.PP.zID) { GameObject.Find("内政マネージャー").GetComponent<SceneSituation>().z決算報告 = sa; }
        }

    }

    //　ターン　食糧不足処理　無人の領域が出ないように処理を行う。
    void _ターン食糧不足処理()
    {
        if(this.z食料==0)
        {
            List<GameArea> z自領以外list = new List<GameArea>();
            foreach (GameArea gaga in FPM.GameAreas)
            {
                if(gaga.z支配者ID != zID && gaga.zID != 0)
                {
                    z自領以外list.Add(gaga);
                }
            }
            if (z自領以外list.Count == 0) { return; }

            string sa = string.Empty;
            GameArea z飢餓地 = FPM.GameAreas[ _支配領域s()[UnityEngine.Random.Range(0, _支配領域s().Count)] ];
            // Migrants are 1 plus 10% of the population, so 20 gives 3. If that would empty the
            // area, as a population of 1 does, nothing happens.
            int z移住者数 = 1+ Mathf.RoundToInt(z飢餓地.z人口 * 0.10f);
            if(z移住者数>=z飢餓地.z人口) { return; }

            z飢餓地.z人口 -= z移住者数;

            // Half the time the migrants leave the island and are lost; otherwise they join a
            // random area owned by someone else.
            if ( UnityEngine.Random.value >= 0.5f )
            {
                sa = "食糧難により、" + z移住者数 + "万人の" + z飢餓地.zエリア名 + "住民が四国島外に脱出した！\n";
                if(this == FPM.PP) { MCM.gd.z事件報告テキスト += sa; }
            }
            else
            {
                GameArea z移住地 = z自領以外list[UnityEngine.Random.Range(0, z自領以外list.Count)];
                if(z移住地 == z飢餓地) { return; }

                z移住地.z人口 += z移住者数;

                // The wording depends on whether the starving area is the player's. The text is
                // reported only when the player is this prefecture or owns the destination.
                if (z飢餓地.z支配者ID == FPM.PP.zID)
                {
                    sa = "食糧難により、" + z飢餓地.zエリア名 + "の住民が、" + FPM.GamePrefectures[z移住地.z支配者ID].z都道府県名 + "の" + z移住地.zエリア名 + "へ" + z移住者数 + "万人移住した！\n";
                }
                else { sa = this.z都道府県名 + "で発生した食糧難を逃れるため、" + z飢餓地.zエリア名 + "から、" + z移住地.zエリア名 + "へ" + z移住者数 + "万人が移住して来た！\n"; }
                if (this == FPM.PP) { MCM.gd.z事件報告テキスト += sa; }
                else if(FPM.GamePrefectures[z移住地.z支配者ID] == FPM.PP) { MCM.gd.z事件報告テキスト += sa; }
            }

        }
    }

    //　決算後のリセット処理。
    public void _決算後のリセット()
    {
        if(MCM.gd.z月==4)
        {
            z次回税収蓄積 = 0;
            z次回経費蓄積 = 0;
            z次回行政費蓄積 = 0;
            z次回軍維持費蓄積 = 0;
        }
    }

    //　人口の最大の領有エリアを返す。本拠地決定。
    //リストアップ各人口と比較順に本拠地を確定していく
    public GameArea _人口が最大のエリア()
    {
        // The comparison starts at 0 and is strict, so ties go to the first owned area. If no
        // owned area has a population above 0, FPM.GameAreas[0] is returned.
        int zz比較人口数 = 0;
        GameArea 人口が最大のエリア = FPM.GameAreas[0];
        foreach (int zID支配領域 in _支配領域s())
        {
            GameArea ga = FPM.GameAreas[zID支配領域];
            if (zz比較人口数 < ga.z人口)
            {
                zz比較人口数 = ga.z人口;
                人口が最大のエリア = ga;
            }
        }
        return 人口が最大のエリア;
    }

/// <summary>
/// 都道府県画面表示用
/// </summary>
/// <returns></returns>
    //　財政健全度
    public string _財政健全度テキスト表示()
    {
        string col;
        int iz財政健全度 = 0;
        iz財政健全度 = this._財政健全度();
        // 70 and above is white, 40 to 69 orange, below 40 red.
        if (iz財政健全度 >= 70) { col = "white"; }
        else if (iz財政健全度 >= 40) { col = "#FFA500"; }
        else { col = "red"; }
        return "<color=" + col + ">" +  iz財政健全度.ToString() + " %</color>";
    }
    // 備蓄食料表示
    public string _備蓄食料テキスト表示()
    {
        string col = "white";
        // s is the next turn's net change, and the stock turns orange when that change would empty
        // it. The format shows the sign in parentheses: a stock of 120 with s = -30 shows
        // 120(-30), and s = 0 shows (+0).
        int s = this._食料生産量合計() - this._人口合計();
        if(this.z食料 == 0) { col = "red"; }
        else if((this.z食料 + s)<=0) { col = "#FFA500"; }
        return "<color=" + col + ">" + this.z食料 + s.ToString("(+#);'('-#')';'(+0)';") + "</color>";
    }
    // 電力供給率表示
    public string _電力供給率テキスト表示()
    {
        string col;
        int s = Mathf.RoundToInt(this._電力供給率() * 100);
        if (s >= 100) { col = "white"; }
        else if (s >= 50) { col = "#FFA500"; }
        else { col = "red"; }
        return "<color=" + col + ">" + s.ToString() + "%</color>";
    }
    // 電力不足による税収ロス表示
    public string _電力不足による税収ロステキスト表示()
    {
        string col;
        // The loss equals the rounded supply percentage minus 100, clamped to 0: 80% shows ロス-20
        // in orange, 120% shows ロス0.
        int i = (100 - Mathf.RoundToInt((this._電力供給率() * 100))) * -1;
        if(i>=0) { i = 0; }
        if(i>=0) { col = "white"; }
        else if (i>=-25) { col = "#FFA500"; }
        else { col = "red"; }
        return "<color=" + col + ">" + "ロス" + i.ToString() + "%</color>";
    }

}

[VoxelBusters.RuntimeSerialization.RuntimeSerializable(null, true, false)]
public class GamePrefectureRSExtension
{

}
