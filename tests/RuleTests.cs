/*
 * Checks the game's rules mostly by calling prefecture, area, battle and AI methods directly after
 * NewGame has started a game on 徳島, with fields set by hand to build each case. Battles,
 * development and saving are driven instead through Player commands, where Do fails the test as
 * soon as any command is refused. Several tests move MCM.gd.z月 to 5 so that _ターン経過処理 runs outside
 * the April settlement, which the settlement test triggers at the starting month.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The rules that the screens rest on, related cases grouped. 徳島県 starts with 70万人, tax 18,
// administration 10, 27 troops, power 85 for a use of 58, food 73 for 70.
public class RuleTests : GameTest
{
    [Fact]
    public void Prefecture_TaxFallsWithThePowerSupplyButSurplusPowerAddsNothing()
    {
        NewGame();
        // At the start, 85 of power covers the use of 58, so the full 18 comes in.
        Assert.Equal(18, FPM.PP._税収合計());
        // Leaving 29 of the 58 needed halves the supply, and both the tax (18 to 9) and the shown
        // loss follow that half.
        Area("徳島").z発電量 = 29;
        Area("鳴門").z発電量 = Area("阿南").z発電量 = 0;
        Assert.Equal(9, FPM.PP._税収合計());
        Assert.Equal("<color=red>ロス-50%</color>", FPM.PP._電力不足による税収ロステキスト表示());
        Area("徳島").z発電量 = 0;
        Assert.Equal(0, FPM.PP._税収合計());
    }

    [Fact]
    public void Prefecture_CostsAndFiscalHealth()
    {
        NewGame();
        var gp = FPM.PP;
        // The 16 in costs is 6 plus 10, and 18 in tax against 16 is the 1.125 behind the 112.5
        // noted below.
        Assert.Equal((6, 10, 16), (gp._軍事経費(), gp._行政経費(), gp._経費合計()));
        Assert.Equal(112, gp._財政健全度());  // 112.5 goes to the even number
        // Once the accumulators are set they decide the figure: 50 against 100 shows as 50 %.
        gp.z次回税収蓄積 = 50;
        gp.z次回経費蓄積 = 100;
        Assert.Equal("<color=#FFA500>50 %</color>", gp._財政健全度テキスト表示());
    }

    [Fact]
    public void Prefecture_FoodIsHarvestedBeforeItIsEatenAndAShortageDrivesPeopleAway()
    {
        NewGame();
        MCM.gd.z月 = 5;
        var gp = FPM.PP;
        // A stock of 10 could never feed 70 on its own, so the result of 13 shows that the month's
        // 73 is added before the 70 is taken.
        gp.z食料 = 10;
        gp._食料消費処理();
        Assert.Equal(10 + 73 - 70, gp.z食料);
        Area("徳島").z食料生産量 = 0;
        int people = gp._人口合計();
        gp._ターン経過処理();
        Assert.Equal(0, gp.z食料);
        Assert.True(gp._人口合計() < people);
        Assert.StartsWith("食糧難により、", MCM.gd.z事件報告テキスト);
    }

    [Fact]
    public void Prefecture_TheTroopCapStopsProduction()
    {
        NewGame();
        // Month 5 keeps the turn clear of the April settlement.
        MCM.gd.z月 = 5;
        var gp = FPM.PP;
        Area("徳島").z生産内容 = 1;
        Area("阿南").z生産内容 = 4;
        // 27 troops plus 19 in reserve stay one under the cap of 47, so the first turn leaves 徳島
        // producing item 1.
        Assert.Equal(47, gp._兵力上限());
        gp.z予備歩兵 = 19;
        gp._ターン経過処理();
        Assert.Equal(1, Area("徳島").z生産内容);
        // 20 in reserve brings the total to exactly 47, and every owned area is switched to item
        // 0, the one the industry test shows paying tax.
        gp.z予備歩兵 = 20;
        gp._ターン経過処理();
        Assert.All(gp._支配領域s(), id => Assert.Equal(0, FPM.GameAreas[id].z生産内容));
    }

    [Fact]
    public void Prefecture_TheAprilSettlementPaysATenthOfTheYearsTaxAndSetsCohesion()
    {
        NewGame();
        var gp = FPM.PP;
        gp.z次回税収蓄積 = 1232;
        gp.z次回経費蓄積 = 1584;
        gp._ターン経過処理();  // adds this month's 18 and 16: 1250 against 1600
        // Funds start at 120 and gain a tenth of 1250, 125, giving 245; cohesion is 1250/1600 =
        // 0.78125, shown as 78.
        Assert.Equal((245, 78), (gp.z資金, gp.z結束度));
        var report = Object.FindObjectsOfType<SceneSituation>()[0].z決算報告;
        Assert.Contains("資金を125入手（税収の10%）。\n結束度は78になった。", report);
        Assert.EndsWith("・地方債の発行。\n・公共事業の見直し。\n・水道料金を倍に。\n", report);
        // After the reset all four accumulators read 0, and the following turn sets cohesion to
        // 100 rather than keeping the settled 78.
        gp._決算後のリセット();
        Assert.Equal((0, 0, 0, 0), (gp.z次回税収蓄積, gp.z次回経費蓄積, gp.z次回行政費蓄積, gp.z次回軍維持費蓄積));
        gp._ターン経過処理();
        Assert.Equal(100, gp.z結束度);
    }

    [Fact]
    public void Area_IndustryPaysOnlyWhileMakingCivilianGoodsAndTheDevelopmentPreviewHolds()
    {
        NewGame();
        var ga = Area("阿南");
        ga.z工業力 = 13;
        // Item 0 earns 2 more than item 1 (6 against 4), the part of the tax that industry adds.
        foreach (int item in new[] { 0, 1 })
        {
            ga.z生産内容 = item;
            // Set again each round so that both rounds start from the same coefficient.
            ga.z税収係数 = 0.25f;
            Assert.Equal(item == 0 ? 4 + 2 : 4, ga._税収());
            // A development leaves the button off for the rest of the turn, as the development
            // screen test shows, so it is switched back on for the second round.
            Player.Find<Button>("エリア強化ボタン").interactable = true;
            Do("click エリア強化ボタン", "area 阿南");
            // The preview reads like 税収\n4→5; the part after the arrow is the tax that the
            // confirmed development must deliver.
            string preview = Text("tx税収").Split('→')[1];
            Do("toggle エリア強化ボタン親 0", "click エリア強化ボタン親/確定ボタン");
            Assert.Equal(preview, ga._税収().ToString());
        }
    }

    [Fact]
    public void Area_ProductionBuildsUpToWholeUnitsForTheOwnersReserve()
    {
        NewGame();
        var naruto = Area("鳴門");
        naruto.z生産内容 = 1;
        // An area needs three calls to finish a unit: the first two return empty strings, and the
        // third reports it and puts 1 into FPM.PP.z予備歩兵.
        Assert.Equal(new[] { "", "", "鳴門で歩兵が1部隊完成した。\n" }, new[] { naruto._生産(), naruto._生産(), naruto._生産() });
        Assert.Equal((1, 2), (FPM.PP.z予備歩兵, naruto.z生産カウント));
        var niihama = Area("新居浜");
        niihama.z生産内容 = 4;
        // 新居浜's item 4 returns no message on its first call, yet GamePrefectures[3].z予備戦車 reaches
        // 1, so the unit goes to that area's owner and not to FPM.PP.
        Assert.Equal(string.Empty, niihama._生産());
        Assert.Equal(1, FPM.GamePrefectures[3].z予備戦車);
    }

    [Fact]
    public void Battle_AWinByDamageCapturesTheArea()
    {
        NewGame();
        Troops(Area("徳島"), 60);
        Troops(Area("丸亀"), 5);
        Area("丸亀").z生産内容 = 4;
        Do("click 陸戦ボタン", "area 徳島", "click 侵攻先選択へボタン", "area 丸亀", "click 偵察ボタン",
            "toggle 砲戦ラジオボタン親 5", "click 砲戦ラジオボタン親/確定ボタン");
        Assert.StartsWith("敵は退却を開始。\n我軍の勝利！　丸亀を併合した！", Text("Text戦況テキスト"));
        // Capture moves all 60 from 徳島 into 丸亀, gives it owner 1 and resets its production to 0,
        // leaving 徳島 with no troops.
        Assert.Equal((1, 0, 60, 0), (Area("丸亀").z支配者ID, Area("丸亀").z生産内容, Area("丸亀").z歩兵, Area("徳島")._兵力数()));
    }

    [Fact]
    public void Battle_RetreatBringsTheTroopsBackButNotTheFuel()
    {
        NewGame();
        Do("click 陸戦ボタン", "area 徳島", "click 侵攻先選択へボタン", "area 丸亀", "click 偵察ボタン",
            "toggle 砲戦ラジオボタン親 6", "click 砲戦ラジオボタン親/確定ボタン");
        // After option 6 both sides keep their 10 and 丸亀 stays with 2, yet the 8 fuel spent on the
        // sortie is gone and 徳島 counts as having acted.
        Assert.Equal((10, 10, 2), (Area("徳島")._兵力数(), Area("丸亀")._兵力数(), Area("丸亀").z支配者ID));
        Assert.Equal(120 - 8, FPM.PP.z燃料);
        Assert.True(Area("徳島").z陸戦行動済み);
    }

    [Fact]
    public void Battle_AStalemateLeadsToASiege()
    {
        NewGame();
        foreach (var ga in new[] { Area("徳島"), Area("丸亀") })
        {
            // Both sides hold only 10 of z高射, and the slider sends 5 of 徳島's.
            Troops(ga, 0);
            ga.z高射 = 10;
        }
        Do("click 陸戦ボタン", "area 徳島", "slider 対空スライダー 5", "click 侵攻先選択へボタン", "area 丸亀",
            "click 偵察ボタン", "toggle 突撃ラジオボタン親 0", "click 突撃ラジオボタン親/確定ボタン");
        Assert.StartsWith("両軍はこう着状態にあり、散発的な戦闘が続いている。", Text("Text戦況テキスト"));
        // The stalemate records one simultaneous attack on 丸亀 and leaves it with 2; 徳島 ends with
        // the 5 it kept plus 3.
        Assert.Equal((1, 5 + 3, 2), (Area("丸亀").z同時攻撃数, Area("徳島").z高射, Area("丸亀").z支配者ID));
        // Clearing the acted flag lets 徳島 sortie again this turn, and the second sortie against
        // the recorded attack opens as a siege at level 1.
        Area("徳島").z陸戦行動済み = false;
        Do("click 戦闘終了ボタン", "area 徳島", "click 侵攻先選択へボタン", "area 丸亀");
        Assert.StartsWith("包囲 Lv1！", Text("Text戦況テキスト"));
    }

    [Fact]
    public void EnemyAI_AttacksTheWeakestNeighbourItClearlyOutnumbers()
    {
        NewGame();
        var ai = Object.FindObjectsOfType<EnemyAI>()[0];
        var niihama = Area("新居浜");
        Troops(niihama, 30);
        // With 30 troops 新居浜 picks 観音寺 at a ratio of 0.8; raising 観音寺 to 20 moves the choice to
        // 高知.
        Assert.Equal(Area("観音寺").zID, ai._出撃(niihama, out float ratio));
        Assert.Equal(0.8f, ratio);
        Troops(Area("観音寺"), 20);
        Assert.Equal(Area("高知").zID, ai._出撃(niihama, out ratio));
        // 17 in 高知 is no longer outnumbered enough, so the result is 0 for no sortie and the ratio
        // falls to 0.
        Troops(Area("高知"), 17);
        Assert.Equal(0, ai._出撃(niihama, out ratio));
        Assert.Equal(0f, ratio);
        Troops(Area("高知"), 10);
        // With 高知 at 10, the next two zeros come first from fuel of 11 and then from the acted
        // flag.
        FPM.GamePrefectures[3].z燃料 = 11;
        Assert.Equal(0, ai._出撃(niihama, out ratio));
        FPM.GamePrefectures[3].z燃料 = 100;
        niihama.z陸戦行動済み = true;
        Assert.Equal(0, ai._出撃(niihama, out ratio));
        Troops(Area("鳴門"), 30);
        // 鳴門, held by prefecture 1, gives 0 even with 30 troops.
        Assert.Equal(0, ai._出撃(Area("鳴門"), out ratio));
    }

    [Fact]
    public void EnemyAI_ImportsFoodProducesTroopsAndReinforcesTheWeakestFront()
    {
        NewGame();
        var ai = Object.FindObjectsOfType<EnemyAI>()[0];
        var kagawa = FPM.GamePrefectures[2];
        kagawa.z食料 = 15;  // 15 + 80 - 95 would end the month at exactly 0
        kagawa.z予備歩兵 = 6;
        FPM.PP.z予備歩兵 = 6;
        // Kagawa's food rises by 285 for 14 in funds, every area it holds is set to item 4, and
        // its 6 reserve go to 観音寺 (5 to 11); run on FPM.PP the same step changes neither its
        // reserve nor 徳島's production.
        ai._AI戦闘前の行動(kagawa);
        ai._AI戦闘前の行動(FPM.PP);
        Assert.Equal((15 + 285, 150 - 14), (kagawa.z食料, kagawa.z資金));
        Assert.All(kagawa._支配領域s(), id => Assert.Equal(4, FPM.GameAreas[id].z生産内容));
        Assert.Equal((5 + 6, 0), (Area("観音寺").z歩兵, kagawa.z予備歩兵));
        Assert.Equal((6, 0), (FPM.PP.z予備歩兵, Area("徳島").z生産内容));
    }

    [Fact]
    public void SaveAndLoad_ARoundTripThroughTheTitle()
    {
        NewGame();
        // Each value set here differs from a fresh game, so the loaded values can be told apart
        // from a new start.
        Area("丸亀").z支配者ID = 1;
        Area("丸亀").z歩兵 = 33;
        Area("丸亀").z税収係数 = 0.4f;
        FPM.GamePrefectures[2].z予備戦車 = 3;
        MCM.gd.z月 = 9;
        MCM.gd.z地域振興済み = true;
        SystemData.zクリア都道府県IDs = new List<int> { 4 };
        Do("click システムボタン", "click セーブボタン", "toggle ロードセーブパネル 3", "click ロードセーブパネル/確定ボタン",
            "click タイトルに戻るボタン", "click はいボタン");
        // Cleared before loading, so the 4 must be read back.
        SystemData.zクリア都道府県IDs = null;
        Do("click ロードボタン", "click ロードセーブパネル/確定ボタン");
        Assert.Same(FPM.GamePrefectures[1], FPM.PP);
        Assert.Equal((1, 33, 0.4f, 3), (Area("丸亀").z支配者ID, Area("丸亀").z歩兵, Area("丸亀").z税収係数, FPM.GamePrefectures[2].z予備戦車));
        // The sprite follows the owner restored by the load, so 丸亀 shows 徳島県.
        Assert.Equal("徳島県", Area("丸亀").GetComponent<Image>().sprite.name);
        Assert.Equal((9, true), (MCM.gd.z月, MCM.gd.z地域振興済み));
        // z地域振興済み being true keeps the development button off after loading.
        Assert.False(Player.Find<Button>("エリア強化ボタン").interactable);
        Assert.Equal(new[] { 4 }, SystemData.zクリア都道府県IDs);
        Assert.Equal(new[] { 2, 3, 5 }, Area("徳島").z隣接エリアIDs.OrderBy(i => i));
    }
}
