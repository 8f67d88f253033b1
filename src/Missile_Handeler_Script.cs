using UnityEngine;

/// <summary>
/// Data holder only. This class never reads or changes either count.
/// </summary>
public class Missile_Handeler_Script : MonoBehaviour {

public int Missiles;
public int Max_Missiles = 3;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
