using UnityEngine;

/// <summary>
/// ゲームデータ。スクリプトマネージャーに付き、MCM.gdで参照され、セーブデータにも含まれる。
/// </summary>
public class GD : MonoBehaviour
{
    // 新しいゲームは2030年4月から始まる
    public int z年 = 2030;
    public int z月 = 4;
    public int z経過ターン;
    public bool z地域振興済み;
    public int zプレイヤー県ID;

    // 近況報告のテキスト
    public string z事件報告テキスト;
    public string z兵器生産報告テキスト;
    public string z他県報告テキスト;
    public string z敵部隊予想テキスト;
    public string zアドバイザーテキスト;
}
