/*
 * Holds a static list of cleared prefecture IDs, created on the first Start and shared by every
 * instance.
 */
using UnityEngine;
using VoxelBusters.RuntimeSerialization;
using System.Collections.Generic;

[RuntimeSerializable(null
	, true, false)]
public class SystemData:MonoBehaviour

{
	[RuntimeSerializeField]private System.String test;

	public static List<int> zクリア都道府県IDs;


	// Use this for initialization
	void Start () {
		if(zクリア都道府県IDs==null){
			zクリア都道府県IDs = new List<int>();
		}
	}

}
