/*
 * When Mode is set to 2, plays the completion sound once and blinks My_Text. Mode 3 toggles the
 * text every 0.4 s, mode 4 holds it visible for 3 s, and then mode 0 hides it.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level_Cleared_Alert_Script : MonoBehaviour {

public Transform My_Listener;

public AudioClip Compleat_Sound;


public Text My_Text;

public int Mode;

float Main_Timer;
float Blink_Timer;
bool Allready_Run;
int Blink_Count;
bool Blink_Bool = true;

	// Use this for initialization
	void Start () {
	Blink_Timer = Time.time+8;
	}
	
	// Update is called once per frame
	void Update () {
	
	
	if (Mode == 2) {
	Mode = 3;
	Blink_Count = 0;
		
		AudioSource.PlayClipAtPoint(Compleat_Sound, My_Listener.position);
	}
	
	if (Mode == 3) {
	
	// Blink_Bool selects the shown or hidden phase, and Allready_Run marks that the phase's start
	// step has run. Each phase therefore sets its 0.4 s timer once and then waits.
	if (Blink_Bool == true & Allready_Run == false) {
	My_Text.enabled = true;
	Allready_Run = true;
	Blink_Timer = Time.time+.4f;
	}
	
	if (Blink_Bool == true & Allready_Run == true & Blink_Timer < Time.time) {
	Blink_Bool = false;
	Allready_Run = false;
	}
	
	
	if (Blink_Bool == false & Allready_Run == false) {
	My_Text.enabled = false;
	Allready_Run = true;
	Blink_Timer = Time.time+.4f;
	}
	
	if (Blink_Bool == false & Allready_Run == true & Blink_Timer < Time.time) {
	Blink_Bool = true;
	Allready_Run = false;
	Blink_Count += 1;
		
		// Blink_Count rises after each hidden phase, so the fourth full on-off cycle (count 4)
		// ends the blinking and starts the 3 s hold.
		if (Blink_Count > 3) {
		
		Mode = 4;
		My_Text.enabled = true;
		Blink_Timer = Time.time+3;
			
		}
		
	}
	
	}
	
	if (Mode == 4) {

	if (Blink_Timer < Time.time) {
	My_Text.enabled = false;
	Mode = 0;
	}
	
	}
	


}

}
