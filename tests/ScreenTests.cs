/*
 * Plays each screen through Player.Command strings (click, area, slider, toggle, hover, leave and
 * right) and reads the result back from the shown texts, the phase, which objects are shown and
 * the game's fields. The toggle command picks an option in a radio group, and a separate click on
 * that group's 確定ボタン confirms it, so every choice takes both steps. Most tests start with NewGame
 * on 徳島, and those that end a turn pass through the enemy's sortie, the battle and the month's
 * report pages in the order the screens require.
 */
using System.IO;
using System.Linq;
using DarkTonic.MasterAudio;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// One test a screen, driven as a player drives it: clicks, areas, sliders, toggles and frames.
public class ScreenTests : GameTest
{
    [Fact]
    public void Title_VolumesAddressesQuitAndNewGame()
    {
        // Moving the two sliders goes straight to MasterAudio's playlist and master volumes.
        Do("slider BGMスライダー 0.25", "slider SEスライダー 0.5");
        Assert.Equal(0.25f, MasterAudio.PlaylistMasterVolume);
        Assert.Equal(0.5f, MasterAudio.MasterVolumeLevel);
        MasterAudio.PlaylistMasterVolume = MasterAudio.MasterVolumeLevel = 1f;  // a fresh start keeps them
        Player.Boot();
        Assert.Equal((0.25f, 0.5f), (Player.Find<Slider>("BGMスライダー").value, Player.Find<Slider>("SEスライダー").value));
        // Each of the three buttons writes a [URL] line to the captured console output, checked in
        // click order.
        Do("click おまけボタン", "click 寄付ボタン", "click 説明書ボタン");
        Assert.Contains("[URL] http://studio.example/main/game/omake.htm\n[URL] http://studio.example/main/support/patron.htm\n[URL] http://studio.example/main/game/help.htm", screen.ToString());
        // Quitting is seen through Application.quitting, and the handler is removed again so that
        // it does not outlive this test.
        bool quit = false;
        System.Action onQuit = () => quit = true;
        Application.quitting += onQuit;
        Do("click 終了ボタン");
        Application.quitting -= onQuit;
        Assert.True(quit);

        // NewGame moves to the Main scene before any prefecture is chosen, so FPM.PP is still
        // null.
        Do("click ニューゲームボタン");
        Assert.Equal("Main", SceneManager.GetActiveScene().name);
        Assert.Equal("プレイヤー県選択", Phase);
        Assert.True(Shown("プロローグパネル"));
        Assert.Null(FPM.PP);
    }

    [Fact]
    public void PrefectureSelection_ProfileStartAdviceAndProfileView()
    {
        // Clicking an area on the selection screen shows its prefecture's profile, name and photo:
        // 高松 gives 香川県 and its second photo.
        Do("click ニューゲームボタン", "click 進むボタン", "area 高松");
        Assert.StartsWith("香川県\n県庁所在地は高松市。", Text("tx都道府県テキスト"));
        Assert.Equal("香川県", Text("tx県名テキスト"));
        Assert.True(Shown("写真2") && !Shown("写真1"));
        // A right click here swaps the command view for the system explanation.
        Do("right");
        Assert.True(Shown("システム説明パネル") && !Shown("選択コマンド"));

        // Choosing 松山 makes GamePrefectures[3] FPM.PP and opens with that prefecture's advisor
        // greeting.
        Do("area 松山", "click ゲーム開始ボタン");
        Assert.Same(FPM.GamePrefectures[3], FPM.PP);
        Assert.StartsWith("知事！ 全国の蛇口からポンジュースが出るようにしようではないか！！\n\nさて、", Text("txアドバイザーテキスト"));
        Do("click 進めるボタン");
        Assert.Equal(string.Empty, Phase);
        Assert.True(Shown("メインコマンドパネル"));

        // Clicking another prefecture's area in the main phase shows its prefecture information
        // with a hint in the help text; a right click returns to the area panel and empties the
        // help.
        Do("area 高知");
        Assert.Equal("都道府県情報表示中。エリア情報に戻す時は右クリック。", Text("ヘルプテキスト"));
        Assert.Equal("高知県総合情報", Text("tx県名データ表題テキスト"));
        Do("right");
        Assert.True(Shown("エリア情報パネル") && !Shown("都道府県情報パネル"));
        Assert.Equal(string.Empty, Text("ヘルプテキスト"));
    }

    [Fact]
    public void LandBattle_MoveCaptureAndAttack()
    {
        NewGame();
        var lb = Object.FindObjectsOfType<SceneLandBattle>()[0];
        Do("click 陸戦ボタン", "area 徳島");
        // Sliders start at the area's full count, here 5 of 5 infantry.
        Assert.Equal("歩兵5/5", Text("歩兵スライダー/Text"));
        Do("slider 歩兵スライダー 2");
        // 2 infantry, with every other slider at its maximum, needs 6 of the 120 fuel.
        Assert.Equal("消費燃料\n6/120", Text("tx燃料"));
        // Sending to an own area is a move: 徳島 keeps 3 of its 5 infantry, 6 fuel is spent (120 to
        // 114) and 鳴門's button turns off.
        Do("click 侵攻先選択へボタン", "area 鳴門");
        Assert.Equal((7, 4, 3), (Area("鳴門").z歩兵, Area("鳴門").z砲兵, Area("徳島").z歩兵));
        Assert.Equal(114, FPM.PP.z燃料);
        Assert.False(Area("鳴門").GetComponent<Button>().interactable);

        // 守備のいない丸亀へ出ると、偵察の時点で占領する
        Troops(Area("丸亀"), 0);
        // 丸亀 without defenders falls at reconnaissance: the 3 infantry left in 徳島 move in, owner
        // and sprite switch to 徳島県, and no losses are reported.
        Do("area 徳島", "click 侵攻先選択へボタン", "area 丸亀", "click 偵察ボタン");
        Assert.Equal(1, Area("丸亀").z支配者ID);
        Assert.Equal("徳島県", Area("丸亀").GetComponent<Image>().sprite.name);
        Assert.Equal(3, Area("丸亀").z歩兵);
        Assert.EndsWith("我軍の勝利！　丸亀を併合した！\n敵に与えた損害：0部隊\n我軍の損害：0部隊\n", Text("Text戦況テキスト"));
        Do("click 戦闘終了ボタン");
        // Ending the battle returns to choosing a source area.
        Assert.Equal("出撃元エリア選択", lb.z陸戦フェイズ);

        // 阿南から室戸へ: 偵察、砲撃、突撃
        Do("area 阿南", "click 侵攻先選択へボタン", "area 室戸");
        // Once the target is chosen, every unit has left 阿南.
        Assert.Equal(0, Area("阿南")._兵力数());
        // Hovering a parameter label puts its explanation in the help text.
        Do("hover Text陸軍P兵種");
        Assert.StartsWith("陸戦のパラメーター。", Text("ヘルプテキスト"));
        Do("click 偵察ボタン", "toggle 砲戦ラジオボタン親 5", "click 砲戦ラジオボタン親/確定ボタン");
        // The artillery round (option 5) takes both sides' HP below 100 and 130, and the help then
        // asks for the close-combat choice.
        Assert.True(lb.zE合計HP < 100 && lb.zPL合計HP < 130);
        Assert.Equal("接近戦の方針を選択。", Text("ヘルプテキスト"));
        Do("toggle 突撃ラジオボタン親 0", "click 突撃ラジオボタン親/確定ボタン");
        Assert.Contains("我軍の損害：", Text("Text戦況テキスト"));
        // A right click after the battle leaves the land battle for the main phase, with 阿南 still
        // marked as having acted.
        Do("click 戦闘終了ボタン", "right");
        Assert.Equal(string.Empty, Phase);
        Assert.True(Area("阿南").z陸戦行動済み);
    }

    [Fact]
    public void TurnEnd_SortiesProductionFoodSettlementAndReport()
    {
        NewGame();
        // Month 3 makes this turn end in April 2030, so the settlement follows the report.
        MCM.gd.z月 = 3;
        Area("徳島").z生産内容 = 1;
        // 30 in 高松 and none in 観音寺 set up both the sortie against 鳴門 and 愛媛県's capture of 観音寺.
        Troops(Area("高松"), 30);
        Troops(Area("観音寺"), 0);
        Do("click ターン終了ボタン");

        // 香川県が鳴門に攻めてくる。迎え撃って撤退すると鳴門を失う
        Assert.Equal("香川県の部隊が、高松から鳴門に向けて出撃！", Text("tx敵襲撃内容"));
        Assert.Equal("陸戦", Phase);
        Do("click 戦闘開始ボタン");
        // The HP column lists 100, 20, 10, 20 and 0 for the kinds of troops, and 150 as their
        // total.
        Assert.Equal("HP\n100\n20\n10\n20\n0\n150", Text("Text陸戦PHP"));
        // Retreating with option 6 hands 鳴門 to owner 2.
        Do("click 偵察ボタン", "toggle 砲戦ラジオボタン親 6", "click 砲戦ラジオボタン親/確定ボタン", "click 戦闘終了ボタン");
        Assert.Equal(2, Area("鳴門").z支配者ID);

        // The turn moves on to April 2030 and counts as the first elapsed turn.
        Assert.Equal((2030, 4, 1), (MCM.gd.z年, MCM.gd.z月, MCM.gd.z経過ターン));
        Assert.Equal("近況表示", Phase);
        Assert.Contains("愛媛県が、香川県の観音寺を攻略した！", Text("tx他県報告テキスト"));
        Assert.Equal("徳島で歩兵が1部隊完成した。\n", Text("tx兵器生産報告テキスト"));
        Assert.Equal(1 + 5, FPM.PP.z予備歩兵);  // 生産の1と、鳴門から退いた5
        // 150 in stock plus the month's 73 minus 70 eaten gives 153.
        Assert.Equal(150 + 73 - 70, FPM.PP.z食料);
        Assert.StartsWith("諜報部隊によると", MCM.gd.z敵部隊予想テキスト);
        // The next page is the April settlement: funds go from 120 to 122 with the 2 gained.
        Do("click 進めるボタン");
        Assert.StartsWith("本年度の決算報告をするぞ。\n\n資金を2入手（税収の10%）。", Text("txアドバイザーテキスト"));
        Assert.Equal(122, FPM.PP.z資金);
        Do("click 進めるボタン");
        Assert.Equal(string.Empty, Phase);
        // After the settlement the main commands return with development allowed again.
        Assert.True(Shown("メインコマンドパネル") && Object.FindObjectsOfType<Button>().First(b => b.name == "エリア強化ボタン").interactable);
    }

    [Fact]
    public void Deployment_ReservesIntoAnArea()
    {
        NewGame();
        FPM.PP.z予備歩兵 = 5;
        Do("click 配備ボタン");
        // Only own areas can be chosen; 高松 is off.
        Assert.False(Area("高松").GetComponent<Button>().interactable);
        Do("area 徳島", "slider 歩兵スライダー 3");
        // With 5 in reserve, setting the slider to 3 shows 8 in 徳島 and 2 undeployed, and the
        // button reads 実行 in place of choosing a target.
        Assert.Equal("歩兵8　未配備2", Text("歩兵スライダー/Text"));
        Assert.Equal("実行", Text("Text侵攻先選択へボタン"));
        Do("click 侵攻先選択へボタン");
        // Executing puts them in place for 2 fuel (120 to 118) and marks 徳島 as acted.
        Assert.Equal((8, 2, 118), (Area("徳島").z歩兵, FPM.PP.z予備歩兵, FPM.PP.z燃料));
        Assert.True(Area("徳島").z陸戦行動済み);
        // Two right clicks back out of the deployment to the main phase.
        Do("area 鳴門", "right", "right");
        Assert.Equal(string.Empty, Phase);
        Assert.True(Shown("メインコマンドパネル"));
    }

    [Fact]
    public void AreaDevelopment_OnceATurn()
    {
        NewGame();
        // 4 developments already done leave 鳴門 unavailable.
        Area("鳴門").z振興回数 = 4;
        Do("click エリア強化ボタン");
        Assert.False(Area("鳴門").GetComponent<Button>().interactable);
        Do("area 阿南");
        // The preview shows the tax before and after, 4→5, next to the area's photo.
        Assert.Equal("税収\n4→5", Text("tx税収"));
        Assert.Equal("AreaP阿南", Player.Find<Image>("地域振興写真").sprite.name);
        Do("toggle エリア強化ボタン親 0", "click エリア強化ボタン親/確定ボタン");
        Assert.Equal((5, 1), (Area("阿南")._税収(), Area("阿南").z振興回数));
        // A second development in the same turn is refused, so Command returns a message and not
        // null.
        Assert.NotNull(Player.Command("click エリア強化ボタン"));
        // After a turn end and both report pages it is allowed again.
        Do("click ターン終了ボタン", "click 進めるボタン", "click 進めるボタン", "click エリア強化ボタン");
        Assert.Equal("エリア強化", Phase);
    }

    [Fact]
    public void Production_ItemAndOnlyCivilianGoodsAtTheCap()
    {
        NewGame();
        // A pending count of 7 is cleared when the item changes.
        Area("徳島").z生産カウント = 7;
        Do("click 生産ボタン", "area 徳島");
        Assert.Equal("歩兵 1隊/月", Text("トグル1/Text"));
        // The toggle of the current item, 0, starts on.
        Assert.True(Player.Find<Toggle>("トグル0").isOn);
        Do("toggle 生産内容ラジオボタン親 4", "click 生産内容ラジオボタン親/確定ボタン");
        Assert.Equal((4, 0), (Area("徳島").z生産内容, Area("徳島").z生産カウント));

        // 27 troops plus 20 in reserve reach the cap of 47, so only toggle 0 stays selectable.
        FPM.PP.z予備歩兵 = 20;
        Do("area 鳴門");
        Assert.Equal("Factory1", Player.Find<Image>("生産写真").sprite.name);
        Assert.True(Player.Find<Toggle>("トグル0").interactable);
        Assert.False(Player.Find<Toggle>("トグル1").interactable || Player.Find<Toggle>("トグル5").interactable);
    }

    [Fact]
    public void Report_EventsThenTheAdvisor()
    {
        NewGame();
        MCM.gd.z月 = 5;  // 4月の助言は決算報告になる
        Do("click 近況ボタン");
        Assert.Equal("ここ一ヶ月の主な出来事。", Text("ヘルプテキスト"));
        Assert.True(Shown("通常の報告親") && !Shown("アドバイザー報告"));
        // The advisor page opens with a tip from Resources/Adviser/tips.txt and follows it with
        // four assessments of the prefecture, separated by blank lines.
        Do("click 進めるボタン");
        var advice = Text("txアドバイザーテキスト").Split("\n\n");
        Assert.Contains(advice[0], File.ReadAllText(Path.Combine(System.AppContext.BaseDirectory, "Resources/Adviser/tips.txt")).Split('\n'));
        Assert.Equal(new[] { "我が県は農業・畜産・漁業では有数の実力を誇る。", "財政問題により県民には不便を強いているが、愛郷心は強固だ。",
            "今のところ電力には余裕がある。言い換えると、工業力を強化する余地があるという事だ。", "我が県の軍備は、他県に見劣りする。四国を統一する気はあるのか？" }, advice.Skip(1).Take(4));
        // Its last page closes the report.
        Do("click 進めるボタン");
        Assert.Equal(string.Empty, Phase);
        Assert.False(Shown("報告"));
    }

    [Fact]
    public void Import_FoodFuelAndWeaponsWithinTheFunds()
    {
        NewGame();
        Do("click 輸入ボタン");
        // Each option shows the amount and the funds before and after: 210 food for 10 turns 150
        // into 360.
        Assert.Equal("食料×210\n資金120→110", Text("トグル0/Text"));
        Do("toggle 輸入ラジオボタン親 0", "click 輸入ラジオボタン親/確定ボタン");
        Assert.Equal((360, 110), (FPM.PP.z食料, FPM.PP.z資金));
        // Option 2 adds 4 to z予備砲兵 for 40.
        Do("click 輸入ボタン", "toggle 輸入ラジオボタン親 2", "click 輸入ラジオボタン親/確定ボタン");
        Assert.Equal((4, 70), (FPM.PP.z予備砲兵, FPM.PP.z資金));

        // With 30 in funds, toggles 2 and 5 are off while fuel (1) stays on; buying it for 20
        // leaves 10 and raises fuel from 120 to 220.
        FPM.PP.z資金 = 30;
        Do("click 輸入ボタン");
        Assert.True(Player.Find<Toggle>("トグル1").interactable);
        Assert.False(Player.Find<Toggle>("トグル2").interactable || Player.Find<Toggle>("トグル5").interactable);
        Do("toggle 輸入ラジオボタン親 1", "click 輸入ラジオボタン親/確定ボタン");
        Assert.Equal((220, 10), (FPM.PP.z燃料, FPM.PP.z資金));
    }

    [Fact]
    public void SystemMenu_VolumesSaveLoadAndBackToTitle()
    {
        NewGame();
        // The menu sliders read MasterAudio when the panel opens.
        MasterAudio.PlaylistMasterVolume = 0.4f;
        Do("click システムボタン");
        Assert.Equal(0.4f, Player.Find<Slider>("BGMスライダー").value);
        Do("slider SEスライダー 0.7");
        Assert.Equal(0.7f, MasterAudio.MasterVolumeLevel);
        // Saving to slot 1 writes savedata/Save1 in the test's working folder and closes the
        // panel.
        Do("click セーブボタン", "toggle ロードセーブパネル 1", "click ロードセーブパネル/確定ボタン");
        Assert.True(File.Exists("savedata/Save1"));
        Assert.False(Shown("ロードセーブパネル"));

        // Funds change after the save, so the load has to bring back 120.
        FPM.PP.z資金 = 5;
        Do("click ロードボタン");
        // Slot 1 lists the saved prefecture, turn and area count; slot 2, never saved to, cannot
        // be picked.
        Assert.StartsWith("徳島県\nターン:2030年4月\n支配エリア数:3\n", Text("トグル1/Text"));
        Assert.False(Player.Find<Toggle>("トグル2").interactable);
        Do("click ロードセーブパネル/確定ボタン");
        Assert.Equal(120, FPM.PP.z資金);
        Assert.True(Shown("メインコマンドパネル") && !Shown("システム説明パネル"));

        // A right click cancels the return to the title, and はいボタン confirms it.
        Do("click システムボタン", "click タイトルに戻るボタン", "right");
        Assert.True(Shown("初期コマンド親"));
        Do("click タイトルに戻るボタン", "click はいボタン");
        Assert.Equal("Title", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void Ending_VictoryKeptInTheSystemDataAndDefeat()
    {
        NewGame();
        // Every area but the first in the list and 室戸 goes to prefecture 1, so capturing an empty
        // 室戸 completes the unification.
        foreach (var ga in FPM.GameAreas.Skip(1).Where(a => a.zエリア名 != "室戸")) { ga.z支配者ID = 1; }
        Troops(Area("室戸"), 0);
        Do("click 陸戦ボタン", "area 阿南", "click 侵攻先選択へボタン", "area 室戸", "click 偵察ボタン", "click 戦闘終了ボタン");
        Assert.Equal("エンディング", Phase);
        Assert.StartsWith("四国は徳島県によって統一された！\n徳島では", Text("txエンディング1"));
        Assert.True(Shown("エンドパネル") && !Shown("ゲームオーバー"));
        SystemData.zクリア都道府県IDs = null;
        // Reading the system data again shows that the victory stored 1 as cleared.
        Object.FindObjectsOfType<SceneSave_Load>()[0]._一般システムデータ読み込み();
        Assert.Equal(new[] { 1 }, SystemData.zクリア都道府県IDs);
        // The tweet button writes a link carrying the victory text URL-encoded, and the title
        // button then leaves the scene.
        Do("click ツイートボタン", "click タイトルへボタン");
        Assert.Contains("[URL] http://twitter.com/intent/tweet?text=%E5%9B%9B%E5%9B%BD%E3%82%92%E5%BE%B3%E5%B3%B6", screen.ToString());
        Assert.Equal("Title", SceneManager.GetActiveScene().name);

        NewGame();
        // With 徳島 and 阿南 given to 2 and 鳴門 empty, the enemy's turn-end attack and a battle ended
        // at once lead to the game-over ending.
        Area("徳島").z支配者ID = Area("阿南").z支配者ID = 2;
        Troops(Area("鳴門"), 0);
        Do("click ターン終了ボタン", "click 戦闘開始ボタン", "click 偵察ボタン", "click 戦闘終了ボタン");
        Assert.Equal("エンディング", Phase);
        Assert.True(Shown("ゲームオーバー") && !Shown("エンドパネル"));
    }

    [Fact]
    public void MainScreen_HeaderWindowsHelpAndRoads()
    {
        NewGame();
        // At the start: 150 food with +3 a month (73 - 70), 27 troops against a cap of 47 and 112
        // % fiscal health.
        Assert.Equal(("2030年4月", "70万人", "112 %", "150(+3)", "27/47"), (Text("tx年月テキスト"), Text("tx人口"), Text("tx財政健全度"), Text("tx食料備蓄"), Text("tx総兵力")));
        Do("hover 丸亀");
        Assert.Equal("丸亀(香川県)", Text("txエリア名と支配者名テキスト"));
        // Hovering an enemy area shows its food, 25 - 30 = -5, but no troops; an own area lists
        // each kind.
        Assert.Equal("食料収支:-5\n生産量:25/月\n消費量:30/月", Text("txaw食料テキスト"));
        Assert.Equal(string.Empty, Text("txaw兵力テキスト"));
        Do("hover 徳島");
        Assert.Equal("歩兵5\n砲兵2\n高射1\n戦車2\nヘリ0", Text("txaw兵力テキスト"));

        string help = Text("ヘルプテキスト");
        Do("hover tx資金");
        Assert.StartsWith("資金。", Text("ヘルプテキスト"));
        // Leaving the label restores the help text shown before the hover.
        Do("leave tx資金");
        Assert.Equal(help, Text("ヘルプテキスト"));

        Do("click 輸入ボタン");
        // The import screen repeats the funds and troop totals; the roads and adjacency are built,
        // and the first LineRenderer's end point sits at a y of 1.6.
        Assert.Equal(("120", "　総兵力:27/47"), (Text("自県s資金"), Text("自県総兵力")));
        Assert.Equal(new[] { 2, 3, 5 }, Area("徳島").z隣接エリアIDs.OrderBy(i => i));
        Assert.Contains(Object.FindObjectsOfType<GameRoad>(), r => r.name == "徳島～鳴門");
        Assert.Equal(1.6f, Object.FindObjectsOfType<LineRenderer>()[0].positions[1].y);
    }
}
