// Stand-in for the Unity player and its scenes: the pieces that the editor's scene files would
// hold, made in code from the game's real components, their public fields set as the inspector
// would set them.
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

// The pointer events that the editor wires to the scripts (the engine's EventTrigger): a click
// on an area, and a hover entering and leaving.
public class PointerEvents : MonoBehaviour
{
    public UnityAction<BaseEventData> click;
    public UnityAction enter;
    public UnityAction exit;
}

// The engine's physics at start: a road's trigger touches the area buttons it lies on.
public class TriggerContacts : MonoBehaviour
{
    public Collider[] touching;

    void Start()
    {
        foreach (var c in touching) { gameObject.SendMessage("OnTriggerEnter", c); }
    }
}

static class Parts
{
    public static GameObject Obj(string name, GameObject parent = null, bool active = true)
    {
        var go = new GameObject(name);
        if (parent != null) { go.transform.SetParent(parent.transform); }
        go.SetActive(active);
        return go;
    }

    public static Text Txt(string name, GameObject parent, string text = "")
    {
        var t = Obj(name, parent).AddComponent<Text>();
        t.text = text;
        return t;
    }

    public static Image Img(string name, GameObject parent, Sprite sprite = null)
    {
        var im = Obj(name, parent).AddComponent<Image>();
        im.sprite = sprite;
        return im;
    }

    public static Button Btn(string name, GameObject parent, UnityAction click)
    {
        var b = Obj(name, parent).AddComponent<Button>();
        b.onClick.AddListener(click);
        return b;
    }

    public static Slider Sld(string name, GameObject parent, UnityAction<float> changed)
    {
        var s = Obj(name, parent).AddComponent<Slider>();
        s.onValueChanged.AddListener(changed);
        return s;
    }

    public static Scrollbar Scroll(GameObject parent)
    {
        return Obj("スクロールバー", parent).AddComponent<Scrollbar>();
    }

    // A radio group as RadioButtonOya expects it: a 確定ボタン and a トグル親 of numbered toggles.
    public static RadioButtonOya Radio(string name, GameObject parent, UnityAction confirm, int first, params string[] labels)
    {
        var go = Obj(name, parent);
        Btn("確定ボタン", go, confirm);
        var group = Obj("トグル親", go).AddComponent<ToggleGroup>();
        for (int i = 0; i < labels.Length; i++)
        {
            var tg = Obj("トグル" + (first + i), group.gameObject);
            var toggle = tg.AddComponent<Toggle>();
            tg.AddComponent<ToggleInt>().zトグルNO = first + i;
            var se = tg.AddComponent<ToggleSE>();
            toggle.onValueChanged.AddListener(on => se.トグルSE());
            Txt("Text", tg, labels[i]);
        }
        return go.AddComponent<RadioButtonOya>();
    }

    // Hover help: entering shows the text (or, with external, the Resources file it names),
    // leaving restores the saved help text.
    public static void Help(Component c, string text, bool external = false)
    {
        var help = c.gameObject.AddComponent<TempHelpText>();
        var ev = c.gameObject.AddComponent<PointerEvents>();
        ev.enter = () => { if (external) { help._ヘルプテキスト変更ー外部(text); } else { help._ヘルプテキスト変更(text); } };
        ev.exit = help._ヘルプテキスト復帰;
    }

    // The save and load panel of both scenes: file slots 1 to 3.
    public static RadioButtonOya SaveLoadPanel(GameObject parent, UnityAction confirm, out Text left)
    {
        var panel = Radio("ロードセーブパネル", parent, confirm, 1, "", "", "");
        panel.gameObject.AddComponent<Image>();
        foreach (Transform slot in panel.transform.FindChild("トグル親"))
        {
            Txt("txファイル名", slot.gameObject);
        }
        left = Txt("txセーブロード左パネル", panel.gameObject);
        panel.gameObject.SetActive(false);
        return panel;
    }
}
