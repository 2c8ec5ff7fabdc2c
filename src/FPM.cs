using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// エリアと都道府県の一覧、プレイヤー県、使用中のセーブファイル。
/// Mainシーンの開始時、新規ゲームならプレイヤー県選択に、ロードならそのファイルを復元する。
/// </summary>
public class FPM : MonoBehaviour
{
    public static GameArea[] GameAreas;              // エリア親の子の順。添字がzID
    public static GamePrefecture[] GamePrefectures;  // 都道府県データ保持の子の順。添字がzID、0は中立
    public static GamePrefecture PP;                 // プレイヤー県
    public static GamePrefecture z選択中のGP;
    public static int z現在のファイルID;

    // MainMA.Startがメインフェイズを読む前に済ませる
    void Awake()
    {
        List<GameArea> areas = new List<GameArea>();
        foreach (Transform child in GameObject.Find("エリア親").transform)
        {
            child.GetComponent<GameArea>().zID = areas.Count;
            areas.Add(child.GetComponent<GameArea>());
        }
        GameAreas = areas.ToArray();

        List<GamePrefecture> prefectures = new List<GamePrefecture>();
        foreach (Transform child in GameObject.Find("都道府県データ保持").transform)
        {
            prefectures.Add(child.GetComponent<GamePrefecture>());
        }
        GamePrefectures = prefectures.ToArray();

        if (z現在のファイルID == 0)
        {
            MCM._maメインフェイズ("プレイヤー県選択");
            return;
        }

        GameObject.Find("その他マネージャー").GetComponent<SceneSave_Load>().Deserialize(z現在のファイルID);
        PP = GamePrefectures[MCM.gd.zプレイヤー県ID];
        GetComponent<ScenePrefectureSelect>()._プレイヤー県選択カット();
        foreach (GameArea ga in GameAreas)
        {
            ga.GetComponent<Image>().sprite = Resources.Load<Sprite>(GamePrefectures[ga.z支配者ID].z旗ファイル名);
        }
    }
}
