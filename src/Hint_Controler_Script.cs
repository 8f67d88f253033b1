/*
 * Loads the saved nugget-hint mode and, every frame, turns it into two show flags for the nugget
 * hint and the player hint. Nug_Hint_Nug_In_View is treated as a count of nuggets in view. Mode 0
 * hides both hints, mode 1 shows only the player hint, and mode 2 shows both only while that count
 * is above zero.
 */
using UnityEngine;

public class Hint_Controler_Script : MonoBehaviour {

	public int Nug_Hint_Mode;
	public int Last_Nug_Hint_Mode;
	
	public int Nug_Hint_Nug_In_View;
	public bool Nug_Hint_Show_Nug_Hint;
	public bool Nug_Hint_Show_Player_Hint;

	// Use this for initialization
	void Start () {
		
		// The Inspector default is written only on first run; after that the saved mode overrides
		// it.
		if (PlayerPrefs.HasKey("ST_Nug_Hint_Mode") == false) {
			PlayerPrefs.SetInt("ST_Nug_Hint_Mode", Nug_Hint_Mode);
		}
		Nug_Hint_Mode = PlayerPrefs.GetInt("ST_Nug_Hint_Mode");

	}
	
	// Update is called once per frame
	void Update () {
	Nug_Hint_Controler();
	}


public void Nug_Hint_Controler(){

if (Nug_Hint_Mode == -99) { //Deactivated
return;
}

// The count is clamped so that a negative value acts like zero in the mode 2 checks below.
if (Nug_Hint_Nug_In_View < 0) {
	Nug_Hint_Nug_In_View = 0; //Sometimes Drops to -1 weard!!
}

if (Nug_Hint_Mode == 0) { //No Hints
	Nug_Hint_Show_Nug_Hint = false;
	Nug_Hint_Show_Player_Hint = false;
}

if (Nug_Hint_Mode == 1) { //Player Hint Only
	Nug_Hint_Show_Nug_Hint = false;
	Nug_Hint_Show_Player_Hint = true;
}

if (Nug_Hint_Mode == 2 & Nug_Hint_Nug_In_View > 0) { //Back Hints
	Nug_Hint_Show_Nug_Hint = true;
	Nug_Hint_Show_Player_Hint = true;
}

if (Nug_Hint_Mode == 2 & Nug_Hint_Nug_In_View == 0) { //Back Hints
	Nug_Hint_Show_Nug_Hint = false;
	Nug_Hint_Show_Player_Hint = false;
}

// Mode -1 is a one-shot request: it clears both flags and saves -99, so the early return keeps
// hints off for this session and later ones.
if (Nug_Hint_Mode == -1) { //Turn OFF
	Nug_Hint_Mode = -99;
	
	Nug_Hint_Show_Nug_Hint = false;
	Nug_Hint_Show_Player_Hint = false;
	
	PlayerPrefs.SetInt("ST_Nug_Hint_Mode", Nug_Hint_Mode); //-99
}

}

}
