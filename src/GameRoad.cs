/*
 * Uses a road object's trigger contacts with area buttons to make two map areas mutual neighbours,
 * then renames the road after them.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameRoad : MonoBehaviour
{
    // ゲームオブジェクト道で、エリアIDを接触する箇所に配置置きます。そして接触判定をオンにします。

    //投射用
    RaycastHit hit;

    //スタート場面で、ステータス画面を作成するためのステータスリスト
    //エリアの隣接エリア-外部的追加は可能だけど。
    public List<int> z接続エリアIDs = new List<int>();

	// Use this for initialization
	void Start ()
	{

	}
	
    void OnTriggerEnter (Collider other)
    {
        //紐づけられているオブジェクトのエリアidを全て得る
        if (other.tag == "エリアボタン") { z接続エリアIDs.Add(other.GetComponent<GameArea>().zID); }

        //2つのエリアが接続判定　それぞれの隣接エリアIDに格納
        if (z接続エリアIDs.Count == 2)
        {
            // Once two IDs are collected, each is added to the other's z隣接エリアIDs, so adjacency is
            // symmetric.
            FPM.GameAreas[z接続エリアIDs[0]].z隣接エリアIDs.Add(z接続エリアIDs[1]);
            FPM.GameAreas[z接続エリアIDs[1]].z隣接エリアIDs.Add(z接続エリアIDs[0]);
        }

        //ゲームオブジェクトの名前を道路接続ゲームエリアの名前に設定しなおす。
        if (z接続エリアIDs.Count == 2)
        {
            this.name = FPM.GameAreas[ z接続エリアIDs[0] ].zエリア名 + "～" + FPM.GameAreas[z接続エリアIDs[1]].zエリア名;
        }

        //接触判定の完了後は　接触判定と　リジッドボディの削除
        Destroy(this.GetComponent<BoxCollider>());
        // These removals are requested on every contact, so the road stops producing triggers.
        Destroy(this.GetComponent<Rigidbody>());

    }

	// Update is called once per frame
	void Update ()
	{

	}

}
