/*
 * Builds the monthly situation report and steps through it. _近況表示ボタンクリック resets the scrollbars,
 * stamps the year and month, and composes the advisor text in MCM.gd. That text combines a random
 * tip, the enemy forecast, and graded remarks on food, cohesion, power and strength. In April the
 * settlement report replaces it, and during the prefecture choice a greeting replaces it. zフェイズ
 * then picks the first page, and _進むボタン moves from the normal report to the advice page and then
 * closes the panel. While MainMA's main phase is "近況表示", Update copies three report texts each
 * frame, and a right click closes everything.
 */
using UnityEngine;
using MadLevelManager;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class SceneSituation : MonoBehaviour
{
    public GameObject obスクリプトマネージャー;
    public GameObject ob報告;
    public GameObject ob通常の報告親;
    public GameObject obアドバイザー報告;

    public Text txヘルプテキスト;
    public Text txアドバイザーテキスト;
    public Text tx報告年月テキスト;
    public Text tx他県報告テキスト;
    public Text tx兵器生産報告テキスト;
    public Text tx事件報告テキスト;
    public Text tx進めるボタン;
    public Text tx警告;

    public Scrollbar scアドバイザー報告;
    public Scrollbar sc他県報告;
    public Scrollbar sc兵器生産報告;
    public Scrollbar sc事件報告;
    /// <summary>
    /// Replaces the whole advisor text in April; this class never assigns it.
    /// </summary>
    public string z決算報告;
    /// <summary>
    /// Either "通常の報告" or "アドバイス"; decides what _進むボタン does next.
    /// </summary>
    public string zフェイズ;

    /// <summary>
    /// Greetings indexed by prefecture ID minus 1; they are used only during the prefecture choice.
    /// </summary>
    private string[] zad夢 = new string[] {
        "知事！ 四国志を勝ち抜き、四国全土で阿波踊りを開く夢を叶えるのだ！",
        "知事！ これより讃岐うどんは、他県の血でゆでられる事であろう。",
        "知事！ 全国の蛇口からポンジュースが出るようにしようではないか！！",
        "知事！ 今日も土佐のうまい酒を飲むぞ！",
    };

    private string[] zad食料 = new string[]
    {
        "<color=#FFA500>腹が減っては戦はできぬというが、戦以前の問題だ。ただちに食料を輸入しろ！</color>",
        "我が県の食料自給率は十分ではない。適宜輸入する必要があるだろう。",
        "我が県は農業・畜産・漁業では有数の実力を誇る。"
    };

    private string[] zad結束度 = new string[]
    {
        "結束度が著しく低下し、無政府状態に近い。税収を増やすとともに、軍維持費に気をつけろ。",
        "深刻な財政難により、四国統一など夢のまた夢だ。税収を増やすとともに、軍維持費に気をつけろ。",
        "次回決算時（4月）を目処に財政を改善しろ。税収を増やすとともに、軍維持費に気をつけろ。",
        "財政問題により県民には不便を強いているが、愛郷心は強固だ。",
        "県民は、知事の善政に感謝している。"
    };

    private string[] zad電力 = new string[]
    {
        "<color=#FFA500>電力不足が税収に悪影響を与えている。発電所は新規の建造ができない。他県から奪い取るのみよ。</color>",
        "電力需要が逼迫している。もし電力が不足すると、税収に悪影響を与える。工業力の強化は電力の消費を高めてしまうので注意しろ。",
        "今のところ電力には余裕がある。言い換えると、工業力を強化する余地があるという事だ。"
    };

    private string[] zad兵力 = new string[]
    {
        "他県は、我々を跡形もなく消し去る事ができるほどの兵力を持っている。至急対策を打たなければ滅ぶしかないぞ！",
        "我が県の軍備は、他県に見劣りする。四国を統一する気はあるのか？",
        "我々は自衛のためであれば、十分な兵力がある。",
        "兵力では優位を築いている。どこに向けて攻めるか、よく考える事だ。",
        "我軍の優勢は圧倒的だ。四国統一の時は今だ！"
    };



    void Start()
    {
        
    }

    void Update()
    {
        if(obスクリプトマネージャー.GetComponent<MainMA>().zメインフェイズ =="近況表示")       //近況表示中なら
        {
            tx他県報告テキスト.text = MCM.gd.z他県報告テキスト;
            tx兵器生産報告テキスト.text = MCM.gd.z兵器生産報告テキスト;
            tx事件報告テキスト.text = MCM.gd.z事件報告テキスト;



            if (Input.GetMouseButtonUp(1))  //右クリックなら
            {
                MCM.SEキャンセル();

                ob報告.SetActive(false);        //近況表示パネルを消去。
                txヘルプテキスト.text = string.Empty;

                ob通常の報告親.SetActive(false);
                obアドバイザー報告.SetActive(false);

                // Clearing the main phase stops the per-frame refresh above.
                obスクリプトマネージャー.GetComponent<MainMA>().zメインフェイズ = string.Empty;  //リセット。
            }
        }
    }

    public void _近況表示ボタンクリック()
    {

        scアドバイザー報告.value = 1.0f;
        sc他県報告.value = 1.0f;
        sc兵器生産報告.value = 1.0f;
        sc事件報告.value = 1.0f;

        tx報告年月テキスト.text = MCM.gd.z年 + "年" + MCM.gd.z月 + "月" + "\n";
        ob報告.SetActive(true);

        MCM.gd.zアドバイザーテキスト = string.Empty;

        MCM._txヘルプテキスト変更(string.Empty);

        tx進めるボタン.text = "次の報告へ";

        //ヒントや心構えの取得。
        TextAsset txAsset = Resources.Load("Adviser/tips", typeof(TextAsset)) as TextAsset;       //テキストファイルを取得。

        // One tip per line, picked at random. A 10-line file gives an index from 0 to 9, because
        // the upper bound of Random.Range for ints is exclusive.
        string[] elements = txAsset.text.Split('\n');       //ランダムに表示。
        MCM.gd.zアドバイザーテキスト += elements[UnityEngine.Random.Range(0, elements.Length)];
        MCM.gd.zアドバイザーテキスト += "\n\n";


        MCM.gd.zアドバイザーテキスト += MCM.gd.z敵部隊予想テキスト;


        // The first test includes stock. Stock 50, production 80 and population 140 gives -10, so
        // the urgent message appears. With stock 70 the total is +10, but production alone falls
        // 60 short, so the import advice appears instead.
        if (0 > FPM.PP.z食料 + FPM.PP._食料生産量合計() - FPM.PP._人口合計())   //食料が前ターンに不足したなら。
        {
            MCM.gd.zアドバイザーテキスト += zad食料[0];
        }
        else if (FPM.PP._食料生産量合計() - FPM.PP._人口合計() < 0)     //生産食料が不足してるなら。
        {
            MCM.gd.zアドバイザーテキスト += zad食料[1];
        }
        else
        {
            MCM.gd.zアドバイザーテキスト += zad食料[2];
        }

        MCM.gd.zアドバイザーテキスト += "\n\n";


        // Bands of 25: below 25, 25–49, 50–74, 75–99, and 100 or more.
        if (FPM.PP.z結束度 < 25) MCM.gd.zアドバイザーテキスト += zad結束度[0];
        else if (FPM.PP.z結束度 < 50) MCM.gd.zアドバイザーテキスト += zad結束度[1];
        else if (FPM.PP.z結束度 < 75) MCM.gd.zアドバイザーテキスト += zad結束度[2];
        else if (FPM.PP.z結束度 < 100) MCM.gd.zアドバイザーテキスト += zad結束度[3];
        else MCM.gd.zアドバイザーテキスト += zad結束度[4];

        MCM.gd.zアドバイザーテキスト += "\n\n";

        // Generation as a rounded percentage of usage. For example, 210 over 200 gives 105, the
        // comfortable message, while 208 over 200 gives 104, the tight-supply warning.
        int k = Mathf.RoundToInt(FPM.PP._発電量合計() * 1.0f / FPM.PP._電力使用量合計() * 100);

        if (k < 100) MCM.gd.zアドバイザーテキスト += zad電力[0];
        else if (k < 105) MCM.gd.zアドバイザーテキスト += zad電力[1];
        else MCM.gd.zアドバイザーテキスト += zad電力[2];

        MCM.gd.zアドバイザーテキスト += "\n\n";

        //最大数を参照。

        int h = 0;
        // h ends as the largest total strength among the other prefectures.
        foreach (GamePrefecture z in FPM.GamePrefectures)
        {
            if (FPM.PP.zID != z.zID)
            {
                if(z._総兵力数() > h)
                {
                    h = z._総兵力数();
                }
            }
        }


        // Own strength divided by the strongest rival's. For example, 300 against 400 gives 0.75,
        // which selects the second message.
        float az戦力比率 = FPM.PP._総兵力数() * 1.0f / h;

        if (az戦力比率 < 0.5f) MCM.gd.zアドバイザーテキスト += zad兵力[0];
        else if (az戦力比率 < 0.8f) MCM.gd.zアドバイザーテキスト += zad兵力[1];
        else if (az戦力比率 < 1.3f) MCM.gd.zアドバイザーテキスト += zad兵力[2];
        else if (az戦力比率 < 2.0f) MCM.gd.zアドバイザーテキスト += zad兵力[3];
        else MCM.gd.zアドバイザーテキスト += zad兵力[4];

        MCM.gd.zアドバイザーテキスト += "\n\n";

        // This warning is appended only once total strength has reached the population cap.
        if (FPM.PP._兵力上限() <= FPM.PP._総兵力数())
        {
            MCM.gd.zアドバイザーテキスト += "<color=#FFA500>人口による兵力の上限に引っかかっている。部隊を生産している場合は、民生品に切り替えておく。</color>" + "\n\n";
        }

        //決算はここから
        if (MCM.gd.z月 == 4)        //4月
        {
            MCM.gd.zアドバイザーテキスト = z決算報告;
        }

        //テキスト変更。
        if (MCM._maメインフェイズ("変更しない") == "プレイヤー県選択")
        {
            zフェイズ = "アドバイス";

            if (FPM.PP.zID == 1)     //徳島県
            {
                MCM.gd.zアドバイザーテキスト = zad夢[0];
            }

            if (FPM.PP.zID == 2)     //香川県
            {
                MCM.gd.zアドバイザーテキスト = zad夢[1];
            }

            if (FPM.PP.zID == 3)     //愛媛県
            {
                MCM.gd.zアドバイザーテキスト = zad夢[2];
            }

            if (FPM.PP.zID == 4)     //高知県
            {
                MCM.gd.zアドバイザーテキスト = zad夢[3];
            }

            MCM.gd.zアドバイザーテキスト += "\n\n" + "さて、四国を統一するためには経済力と軍事力が必要だ。" + "\n" + "まずやらなければならない事は、部隊の生産と、地域振興でのエリア強化だ。" + "\n" + "そして機を見て他県に行軍するのだ。";
            MCM.gd.zアドバイザーテキスト += "\n\n\n" + "操作方法の補足だが……。" + "\n" + "各パラメーター上にマウスカーソルを乗せると、画面下部に説明がでる。" + "\n" + "エリアの旗をクリックすると、都道府県全体のパラメーター表記に切り替わる。";

            tx進めるボタン.text = "OK";
            ob通常の報告親.SetActive(false);
            obアドバイザー報告.SetActive(true);

            txヘルプテキスト.text = FPM.PP.z都道府県名 + "の命運は県知事にかかっている！";
        }
        else
        {
            zフェイズ = "通常の報告";
            ob通常の報告親.SetActive(true);
            obアドバイザー報告.SetActive(false);

            txヘルプテキスト.text = "ここ一ヶ月の主な出来事。";
        }


        // The text shown is whatever the branches above left in MCM.gd.zアドバイザーテキスト.
        txアドバイザーテキスト.text = MCM.gd.zアドバイザーテキスト;

    }


    public void _進むボタン()
    {
        // From the normal report this switches to the advice page. From the advice page it closes
        // the report and clears the main phase, just as a right click does.
        if(zフェイズ == "通常の報告")
        {
            zフェイズ = "アドバイス";
            MCM.SEクリック();
            ob通常の報告親.SetActive(false);
            obアドバイザー報告.SetActive(true);

            txヘルプテキスト.text = string.Empty;
            tx進めるボタン.text = "OK";
        }
        else if(zフェイズ == "アドバイス")
        {
            MCM.SEクリック();
            ob報告.SetActive(false);        //近況表示パネルを消去。
            obスクリプトマネージャー.GetComponent<MainMA>().zメインフェイズ = string.Empty;
        }
    }

}
