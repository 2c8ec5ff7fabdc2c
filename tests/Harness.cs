using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in holds one scene at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts on the Title scene as a freshly started player does, in a new working folder
// (where the saves go), with the screen's output captured and the dice fixed; no script may throw.
public abstract class GameTest : IDisposable
{
    protected readonly StringWriter screen = new StringWriter();
    readonly string folder = Directory.CreateTempSubdirectory("shikoku").FullName;

    protected GameTest()
    {
        Directory.SetCurrentDirectory(folder);
        Console.SetOut(screen);
        Console.SetError(TextWriter.Null);
        UnityEngine.Random.InitState(1);
        SystemData.zクリア都道府県IDs = null;
        FPM.z選択中のGP = null;
        DarkTonic.MasterAudio.MasterAudio.PlaylistMasterVolume = DarkTonic.MasterAudio.MasterAudio.MasterVolumeLevel = 1f;
        Engine.errors.Clear();
        Player.Boot();
    }

    public void Dispose()
    {
        Directory.SetCurrentDirectory(Path.GetTempPath());
        Directory.Delete(folder, true);
        Assert.Empty(Engine.errors);
    }

    protected static void Do(params string[] commands)
    {
        foreach (var c in commands) { Assert.Null(Player.Command(c)); }
    }

    protected static void NewGame(string area = "徳島")
    {
        Do("click ニューゲームボタン", "click 進むボタン", "area " + area, "click ゲーム開始ボタン", "click 進めるボタン");
    }

    protected static GameArea Area(string name)
    {
        return FPM.GameAreas.First(a => a.zエリア名 == name);
    }

    // The text as shown, without its colour tags.
    protected static string Text(string path)
    {
        return Regex.Replace(Player.Find<Text>(path).text, "</?color[^>]*>", "");
    }

    protected static bool Shown(string name)
    {
        return GameObject.Find(name) != null;
    }

    protected static string Phase
    {
        get { return MCM._maメインフェイズ(); }
    }

    protected static void Troops(GameArea ga, int infantry, int others = 0)
    {
        ga.z歩兵 = infantry;
        ga.z砲兵 = ga.z高射 = ga.z戦車 = ga.zヘリ = others;
    }
}
