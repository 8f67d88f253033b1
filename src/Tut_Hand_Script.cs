using UnityEngine;

public class Tut_Hand_Script : MonoBehaviour {

	public int Mode = 0;
	private int Sub_Mode = 0;
	private float Timer_01;
	private float Timer_02;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Mode 0 returns early; no other mode changes anything here.
		if(Mode == 0){
			return;
		}
	}

	private void Swipe(){
		
	}
	private void Point(){
		
	}
}
