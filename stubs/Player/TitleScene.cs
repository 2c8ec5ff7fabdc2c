// Stand-in for the Unity player's Title scene: built in code from the game's real components.
using UnityEngine;
using UnityEngine.UI;
using static Parts;

static class TitleScene
{
    public static void Build()
    {
        var ui = Obj("UIキャンバス");
        ui.AddComponent<CanvasGroup>();
        var manager = Obj("タイトルマネージャー");
        var title = manager.AddComponent<Title>();
        var saveLoad = Obj("その他マネージャー").AddComponent<SceneSave_Load>();
        Obj("PlaylistController").AddComponent<DarkTonic.MasterAudio.PlaylistController>();

        Btn("ニューゲームボタン", ui, title._ニューゲームボタン);
        Btn("ロードボタン", ui, title._ロードボタンクリック);
        Btn("おまけボタン", ui, title._おまけボタン);
        Btn("寄付ボタン", ui, title._寄付ボタン);
        Btn("説明書ボタン", ui, title._説明書ボタン);
        Btn("終了ボタン", ui, title._終了ボタン);
        title.slBGMスライダー = Sld("BGMスライダー", ui, v => title._BGMスライダー());
        title.slSEスライダー = Sld("SEスライダー", ui, v => title._SEスライダー());

        var panel = SaveLoadPanel(ui, saveLoad._確定ボタン, out title.txセーブロード左パネル);
        title.obUIキャンバス = ui;
        title.obロードセーブパネル = panel.gameObject;
        title.SceneSave_Load = saveLoad;
        saveLoad.obトグル親 = panel.transform.FindChild("トグル親").gameObject;
        saveLoad.obロードセーブパネル = panel.gameObject;
        saveLoad.obUIキャンバス = ui;
        saveLoad.RadioButtonOya = panel;
    }
}
