using UnityEngine;

/// <summary>
/// Has no behavior. It only marks a GameObject.
/// </summary>
public class GameSystem : MonoBehaviour
{
    // Use this for initialization
    void Start ()
	{

    }

    // Update is called once per frame
    void Update ()
	{

	}

}
