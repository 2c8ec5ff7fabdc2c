using System.IO;
using System.Linq;
using DarkTonic.MasterAudio;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// One test a job, driven as a player drives it: clicks, areas, sliders, toggles and frames.
public class JobTests : GameTest
{
    [Fact]
    public void Title_VolumesAddressesQuitAndNewGame()
    {
        Do("slider BGMスライダー 0.25", "slider SEスライダー 0.5");
        Assert.Equal(0.25f, MasterAudio.PlaylistMasterVolume);
        Assert.Equal(0.5f, MasterAudio.MasterVolumeLevel);
        Do("click おまけボタン", "click 寄付ボタン", "click 説明書ボタン");
        Assert.Contains("[URL] http://studio.example/main/game/omake.htm\n[URL] http://studio.example/main/support/patron.htm\n[URL] http://studio.example/main/game/help.htm", screen.ToString());
        bool quit = false;
        System.Action onQuit = () => quit = true;
        Application.quitting += onQuit;
        Do("click 終了ボタン");
        Application.quitting -= onQuit;
        Assert.True(quit);

        Do("click ニューゲームボタン");
        Assert.Equal("Main", SceneManager.GetActiveScene().name);
        Assert.Equal("プレイヤー県選択", Phase);
        Assert.True(Shown("プロローグパネル"));
        Assert.Null(FPM.PP);
        MasterAudio.PlaylistMasterVolume = MasterAudio.MasterVolumeLevel = 1f;
    }

    [Fact]
    public void PrefectureSelection_ProfileStartAdviceAndProfileView()
    {
        Do("click ニューゲームボタン", "click 進むボタン", "area 高松");
        Assert.StartsWith("香川県\n県庁所在地は高松市。", Text("tx都道府県テキスト"));
        Assert.Equal("香川県", Text("tx県名テキスト"));
        Assert.True(Shown("写真2") && !Shown("写真1"));
        Do("right");
        Assert.True(Shown("システム説明パネル") && !Shown("選択コマンド"));

        Do("area 松山", "click ゲーム開始ボタン");
        Assert.Same(FPM.GamePrefectures[3], FPM.PP);
        Assert.StartsWith("知事！ 全国の蛇口からポンジュースが出るようにしようではないか！！\n\nさて、", Text("txアドバイザーテキスト"));
        Do("click 進めるボタン");
        Assert.Equal(string.Empty, Phase);
        Assert.True(Shown("メインコマンドパネル"));

        Do("hover 高知", "area 高知");
        Assert.Equal("都道府県情報表示中。エリア情報に戻す時は右クリック。", Text("ヘルプテキスト"));
        Assert.Equal("高知県総合情報", Text("tx県名データ表題テキスト"));
        Do("right");
        Assert.True(Shown("エリア情報パネル") && !Shown("都道府県情報パネル"));
        Assert.Equal(string.Empty, Text("ヘルプテキスト"));
    }
}
