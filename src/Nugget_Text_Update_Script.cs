using UnityEngine;

public class Nugget_Text_Update_Script : MonoBehaviour {
/// <summary>
/// Defaults to four. This class never changes it.
/// </summary>
public int This_Nuggets = 4;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
