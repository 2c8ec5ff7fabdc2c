/*
 * Saves and loads numbered game slots through ES2, under a savedata folder in the current
 * directory. Opening the save or load screen sets zフェイズ and fills one toggle per slot with its
 * summary. _確定ボタン then either serializes the checked slot, or records it as the current file and
 * fades into the Main level. Each slot stores every area, every prefecture and MCM.gd as RSManager
 * strings under indexed tags, plus a summary. A separate system file holds SystemData and the last
 * saved slot number, and Deserialize reads the same tags back into the existing scene components.
 */
using UnityEngine;
using System.IO;
using System;
using MadLevelManager;
using UnityEngine.UI;

public class SceneSave_Load : MonoBehaviour
{
    /// <summary>
    /// Both paths are static and are rebuilt from the current directory in Start and again in
    /// _一般システムデータ読み込み.
    /// </summary>
    public static string projectFolder;
    public static string saveDirectory;
    public static string sysFileName = "SystemData";

    public GameObject obエリア親;
    public GameObject ob都道府県データ保持;

    public GameObject obトグル親;
    public GameObject obロードセーブパネル;

    public GameObject obUIキャンバス;

    private string serializationData;       //直列化した時の文章を代入する箱。

    public RadioButtonOya RadioButtonOya;

    public SceneSystem SceneSystem;

    private string zフェイズ;

    public FPM FPM;

    void Start()
    {
        // The folder is relative to the current directory; Directory.CreateDirectory does nothing
        // if it already exists.
        System.IO.Directory.CreateDirectory("savedata");        //保存先フォルダー

        projectFolder = System.IO.Directory.GetCurrentDirectory();

        saveDirectory = projectFolder + "/savedata/";
    }

    void Update()
    {

    }

    public void _セーブ画面開く()
    {
        zフェイズ = "セーブ";
        // A white panel tint marks save mode; load mode uses a cyan tint.
        obロードセーブパネル.GetComponent<Image>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);

        //全データファイルの名前を入力。初回起動時は存在しないので、空欄にした。
        int k = 1;

        // Slots are numbered from 1 in toggle order. Slot k is the file Save<k>, and its SaveInfo
        // tag supplies the summary shown.
        foreach (Transform child in obトグル親.transform)
        {
            child.FindChild("txファイル名").gameObject.GetComponent<Text>().text = "ファイル" + k;
            child.gameObject.GetComponent<Toggle>().interactable = true;

            string az;

            if(ES2.Exists(saveDirectory + "Save" + k))
            {
                az = ES2.Load<string>(saveDirectory + "Save" + k + "?tag=SaveInfo");
            }
            else
            {
                // A slot with no file shows an empty summary but stays selectable, so a new save
                // can be written there.
                az = string.Empty;
            }

            child.FindChild("Text").gameObject.GetComponent<Text>().text = az;

            //現在のファイルであればチェックをオンに。
            if(FPM.z現在のファイルID == k)
            {
                child.gameObject.GetComponent<Toggle>().isOn = true;
            }
            else
            {
                child.gameObject.GetComponent<Toggle>().isOn = false;
            }

            k++;
        }


    }

    public void _ロード画面開く()
    {
        zフェイズ = "ロード";
        obロードセーブパネル.GetComponent<Image>().color = new Color(0.5f, 1.0f, 1.0f, 1.0f);

        //全データファイルの名前を入力。存在しないファイルは選択不可にした。
        print(saveDirectory);

        // Stays 0 when no system file exists, which matches no slot because slots start at 1.
        int h = 0;
        if (ES2.Exists(saveDirectory + SceneSave_Load.sysFileName)) {     //ファイルが存在すれば
            h = ES2.Load<int>(saveDirectory + SceneSave_Load.sysFileName + "?tag=LastSaveNum");
        }


        int k = 1;

        foreach (Transform child in obトグル親.transform)
        {
            child.FindChild("txファイル名").gameObject.GetComponent<Text>().text = "ファイル" + k;

            string az;

            if(ES2.Exists(saveDirectory + "Save" + k))
            {
                az = ES2.Load<string>(saveDirectory + "Save" + k + "?tag=SaveInfo");
                child.FindChild("Text").gameObject.GetComponent<Text>().text = az;

                child.gameObject.GetComponent<Toggle>().interactable = true;

                // The last saved slot is pre-checked through the radio group, but only when its
                // file exists.
                if (h == k)
                {
                    RadioButtonOya._トグルのisOn切り替え(k, true);
                }
            }
            else
            {
                az = string.Empty;
                // Slots without a file can't be chosen for loading.
                child.gameObject.GetComponent<Toggle>().interactable = false;
            }

            k++;
        }

    }

    public void _確定ボタン()
    {
        int k = RadioButtonOya.zオンになっているトグルID;

        if(zフェイズ == "セーブ")
        {
            // Saving closes the panel and clears SceneSystem's phase as well.
            Serialize(k);

            FPM.z現在のファイルID = k;              //現在のファイルに反映

            obロードセーブパネル.SetActive(false);
            zフェイズ = string.Empty;
            SceneSystem.zフェイズ = string.Empty;
        }
        else if(zフェイズ == "ロード")
        {
            // Loading only records the slot number and reloads the Main level with input blocked;
            // nothing here calls Deserialize.
            FPM.z現在のファイルID = k;              //現在のファイルに反映

            obUIキャンバス.GetComponent<CanvasGroup>().interactable = false;

            Fader.Instance
                .FadeIn(1.0f)
                .Pause(0.5f)
                .LoadLevel("Main")
                .FadeOut(1.0f)
                .Pause(0.5f);
        }

        MCM.SEクリック();

    }

    public void Serialize(int fileNum)
    {
        //選ばれたファイル名取得。
        string az = "Save" + fileNum;

        //全エリアを保存。エリアの数だけループ。タグ名が GameArea + 番号になる。
        int k = 0;

        // Tags are numbered by position: the nth area in FPM.GameAreas is saved as GameArea<n>, so
        // the first is GameArea0.
        foreach (GameArea a in FPM.GameAreas)
        {
            serializationData = RSManager.Serialize(a);
            ES2.Save(serializationData, saveDirectory + az + "?tag=GameArea" + k);
            k++;
        }


        k = 0;

        foreach (GamePrefecture a in FPM.GamePrefectures)
        {
            serializationData = RSManager.Serialize(a);
            ES2.Save(serializationData, saveDirectory + az + "?tag=GamePrefecture" + k);
            k++;
        }

        serializationData = RSManager.Serialize(MCM.gd);
        ES2.Save(serializationData, saveDirectory + az + "?tag=GD");

        // Summary lines: prefecture name, year and month, owned area count, and the current local
        // timestamp.
        string azセーブの概要 = FPM.PP.z都道府県名 + "\nターン:" + MCM.gd.z年 + "年" + MCM.gd.z月 + "月" + "\n支配エリア数:" + FPM.PP._支配領域s().Count + "\n" + System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
        ES2.Save(azセーブの概要, saveDirectory + az + "?tag=SaveInfo");

        // SystemData and the last slot number go into the shared SystemData file, not the slot
        // file.
        _一般システムデータ保存();

        //現在のファイルとして使っている数を保存。
        ES2.Save(fileNum, saveDirectory + SceneSave_Load.sysFileName + "?tag=LastSaveNum");

    }

    public void _一般システムデータ保存()
    {
        SystemData sysData = GameObject.Find("スクリプトマネージャー").GetComponent<SystemData>();
        serializationData = RSManager.Serialize(sysData);
        ES2.Save(serializationData, saveDirectory + sysFileName + "?tag=SystemData"); 
    }


    public void Deserialize(int fileNum)
    {
        //選ばれたファイル名取得。なかったら駄目です。
        string az = "Save" + fileNum;

        // Nothing is restored when the slot file is missing.
        if (ES2.Exists(saveDirectory + az) == true)
        {
            int k = 0;

            // Restores in place by position: the nth child of obエリア親 receives GameArea<n>, so
            // child order must match the FPM.GameAreas order used when saving. The same holds for
            // prefectures under ob都道府県データ保持.
            foreach (Transform child in obエリア親.transform)
            {
                string replaceData = ES2.Load<string>(saveDirectory + az + "?tag=GameArea" + k);       //セーブデータを呼び出し。
                RSManager.DeserializeData<GameArea>(replaceData, null, child.GetComponent<GameArea>());       //復元した場所。
                k++;
            }

            k = 0;

            foreach (Transform child in ob都道府県データ保持.transform)
            {
                string replaceData = ES2.Load<string>(saveDirectory + az + "?tag=GamePrefecture" + k);       //セーブデータを呼び出し。
                RSManager.DeserializeData<GamePrefecture>(replaceData, null, child.GetComponent<GamePrefecture>());       //復元した場所。
                k++;
            }

            string replaceData0 = ES2.Load<string>(saveDirectory + az + "?tag=GD");       //セーブデータを呼び出し。
            RSManager.DeserializeData<GD>(replaceData0, null, MCM.gd);       //復元した場所。

            string add = ES2.Load<string>(saveDirectory + az + "?tag=SaveInfo");       //セーブデータを呼び出し。

            print(saveDirectory + az);

            _一般システムデータ読み込み();

        }
    }

    public void _一般システムデータ読み込み()
    {
        // The paths are recomputed here, so the result doesn't depend on Start having run.
        projectFolder = System.IO.Directory.GetCurrentDirectory();
        saveDirectory = projectFolder + "/savedata/";

        // With no system file, SystemData keeps its current values.
        if (ES2.Exists(saveDirectory + sysFileName) == true)
        {
            string replaceData = ES2.Load<string>(saveDirectory + sysFileName + "?tag=SystemData");       //セーブデータを呼び出し。
            RSManager.DeserializeData<SystemData>(replaceData, null, GameObject.Find("スクリプトマネージャー").GetComponent<SystemData>());       //復元した場所。
        }

    }

}
