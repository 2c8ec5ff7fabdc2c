// Stand-in for the Unity player: starts the Title scene, takes typed commands from standard input
// (one a line, so a file can be piped in), runs the frames that animations and fades need, and
// prints the texts that changed. The sounds and addresses are printed as they come out.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Player
{
    public const string Usage =
        "click <名前|親/名前>  ボタンを押す\n" +
        "area <エリア名>       エリアをクリック\n" +
        "slider <名前> <値>    スライダーを動かす\n" +
        "toggle <グループ> <N> グループのN番のトグルをオン\n" +
        "right                 右クリック\n" +
        "hover <名前> / leave <名前>  カーソルを乗せる / 外す\n" +
        "wait <秒>             時間を進める\n" +
        "screen                画面を表示\n" +
        "quit                  終了";

    static bool quit;

    public static void Main()
    {
        Boot();
        Application.quitting += () => quit = true;
        Console.WriteLine(Usage);
        Console.WriteLine(Screen());
        string line;
        while (!quit && (line = Console.ReadLine()) != null)
        {
            if (line.Trim().Length == 0) { continue; }
            Console.WriteLine("> " + line);
            var before = Texts();
            string answer;
            try { answer = Command(line); }
            catch (FormatException) { answer = Usage; }
            catch (IndexOutOfRangeException) { answer = Usage; }
            if (answer != null) { Console.WriteLine(answer); }
            foreach (var kv in Texts().Where(kv => before.TryGetValue(kv.Key, out var old) ? old != kv.Value : kv.Value.Length > 0))
            {
                Console.WriteLine(Label(kv.Key.gameObject) + ": " + kv.Value);
            }
        }
    }

    public static void Boot()
    {
        SceneManager.Register("Title", TitleScene.Build);
        SceneManager.Register("Main", MainScene.Build);
        DarkTonic.MasterAudio.PersistentAudioSettings.Load();
        SceneManager.LoadScene("Title");
        Settle();
    }

    // Runs one command; returns what to tell the player, or null.
    public static string Command(string line)
    {
        var w = line.Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        bool ok;
        switch (w[0])
        {
            case "click": ok = Click(w[1]); break;
            case "area": ok = Area(w[1]); break;
            case "slider": ok = Slide(w[1], float.Parse(w[2], CultureInfo.InvariantCulture)); break;
            case "toggle": ok = Toggle(w[1], int.Parse(w[2])); break;
            case "right": RightClick(); ok = true; break;
            case "hover": ok = Hover(w[1], true); break;
            case "leave": ok = Hover(w[1], false); break;
            case "wait": Engine.Run(float.Parse(w[1], CultureInfo.InvariantCulture)); ok = true; break;
            case "screen": return Screen();
            case "quit": Application.Quit(); return null;
            default: return Usage;
        }
        return ok ? null : "(できない: " + line.Trim() + ")";
    }

    public static bool Click(string path)
    {
        var b = Find<Button>(path);
        if (b == null || !b.interactable || Blocked(b.gameObject, true)) { return false; }
        Fire(b.onClick.Invoke);
        return true;
    }

    // An area's click reaches MainMA._エリアクリック while the area canvas takes clicks; the
    // selected object is the area only while its button is interactable. As on a screen, the
    // pointer enters the area before it clicks.
    public static bool Area(string name)
    {
        var ev = Find<PointerEvents>(name);
        if (ev == null || ev.click == null || Blocked(ev.gameObject, false)) { return false; }
        if (ev.enter != null) { Fire(() => ev.enter()); }
        var bed = new BaseEventData { selectedObject = ev.GetComponent<Button>().interactable ? ev.gameObject : null };
        Fire(() => ev.click(bed));
        return true;
    }

    public static bool Slide(string path, float value)
    {
        var s = Find<Slider>(path);
        if (s == null || !s.interactable || Blocked(s.gameObject, true)) { return false; }
        Fire(() => s.value = value);
        return true;
    }

    // Turns on toggle n of the radio group (or toggle parent) of that name.
    public static bool Toggle(string group, int n)
    {
        var t = UnityEngine.Object.FindObjectsOfType<ToggleInt>().FirstOrDefault(ti => ti.zトグルNO == n
            && (Is(ti.transform.parent.parent, group) || Is(ti.transform.parent, group)))?.GetComponent<Toggle>();
        if (t == null || !t.interactable || Blocked(t.gameObject, true)) { return false; }
        Fire(() => t.isOn = true);
        return true;
    }

    public static void RightClick()
    {
        Engine.RightClick();
        Settle();
    }

    public static bool Hover(string path, bool enter)
    {
        var ev = Find<PointerEvents>(path);
        var call = ev == null ? null : enter ? ev.enter : ev.exit;
        if (call == null || Blocked(ev.gameObject, false)) { return false; }
        Fire(() => call());
        return true;
    }

    // Runs frames until nothing runs any more, or nothing has changed for five seconds of game
    // time (a coroutine that waits on the player), then one more for the updates to catch up.
    public static void Settle()
    {
        Engine.Frame();
        int last = Engine.activity;
        float quiet = 0;
        for (int n = 0; Engine.busy && quiet < 5f && n < 3000; n++)
        {
            Engine.Frame();
            quiet = Engine.activity == last ? quiet + Engine.deltaTime : 0;
            last = Engine.activity;
        }
        Engine.Frame();
    }

    // Every active text with its object's name, each active image with its sprite's name, and
    // what can be pressed.
    public static string Screen()
    {
        var lines = Texts().Select(kv => Label(kv.Key.gameObject) + ": " + kv.Value).ToList();
        lines.AddRange(UnityEngine.Object.FindObjectsOfType<Image>().Select(im => "[画像] " + Label(im.gameObject) + ": " + (im.sprite == null ? "なし" : im.sprite.name)));
        lines.Add("[ボタン] " + string.Join(" ", UnityEngine.Object.FindObjectsOfType<Button>()
            .Where(b => b.interactable && !Blocked(b.gameObject, true) && b.GetComponent<GameArea>() == null).Select(b => Label(b.gameObject))));
        lines.Add("[スライダー] " + string.Join(" ", UnityEngine.Object.FindObjectsOfType<Slider>().Select(s => Label(s.gameObject) + "=" + s.value + "/" + s.maxValue)));
        lines.Add("[トグル] " + string.Join(" ", UnityEngine.Object.FindObjectsOfType<ToggleInt>()
            .Select(t => Label(t.transform.parent.parent.gameObject) + ":" + t.zトグルNO + (t.GetComponent<Toggle>().isOn ? "*" : t.GetComponent<Toggle>().interactable ? "" : "(不可)"))));
        return string.Join("\n", lines);
    }

    public static T Find<T>(string path)
    {
        return UnityEngine.Object.FindObjectsOfType<Transform>().Where(t => Is(t, path)).Select(t => t.GetComponent<T>()).FirstOrDefault(c => c != null);
    }

    static bool Is(Transform t, string path)
    {
        int i = path.LastIndexOf('/');
        return i < 0 ? t.name == path : t.name == path.Substring(i + 1) && t.parent != null && t.parent.name == path.Substring(0, i);
    }

    // A canvas group above that takes no clicks stops the pointer; one that is not interactable
    // also stops buttons, sliders and toggles.
    static bool Blocked(GameObject go, bool control)
    {
        for (var t = go.transform; t != null; t = t.parent)
        {
            var g = t.GetComponent<CanvasGroup>();
            if (g != null && (!g.blocksRaycasts || control && !g.interactable)) { return true; }
        }
        return false;
    }

    static void Fire(Action act)
    {
        try { act(); }
        catch (Exception e) { Debug.LogException(e); }
        Settle();
    }

    static Dictionary<Text, string> Texts()
    {
        return UnityEngine.Object.FindObjectsOfType<Text>().ToDictionary(t => t, t => Regex.Replace(t.text, "</?color[^>]*>", ""));
    }

    // The object's name, with its parent's where the name repeats on the screen.
    static string Label(GameObject go)
    {
        bool repeats = UnityEngine.Object.FindObjectsOfType<Transform>().Count(t => t.name == go.name) > 1;
        return repeats && go.transform.parent != null ? go.transform.parent.name + "/" + go.name : go.name;
    }
}
