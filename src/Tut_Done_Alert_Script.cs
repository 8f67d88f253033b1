/*
 * Plays a completion sound and blinks My_Text once Mode is set to 2, then holds the text visible
 * for 1 s, hides it and returns Mode to 0.
 */
using UnityEngine;

using UnityEngine.UI;

public class Tut_Done_Alert_Script : MonoBehaviour {

	public int Mode;
	public Transform My_Listener;
	public AudioClip Compleat_Sound;
	public Text My_Text;


	private float Main_Timer;
	private float Blink_Timer;
	private bool Allready_Run;
	private bool Blink_Bool = true;
	private int Blink_Count;

	// Use this for initialization
	void Start () {
		Blink_Timer = Time.time + 8.0f;
	}
	
	// Update is called once per frame
	void Update () {

		if(Mode == 2){
			Mode = 3;
			Blink_Count = 0;
			AudioSource.PlayClipAtPoint(Compleat_Sound,My_Listener.position);
		}
		if(Mode == 3){
			// Blink_Bool picks the visible or hidden phase, and Allready_Run marks that the phase
			// has started; each phase lasts 0.2 s.
			if(Blink_Bool == true && !Allready_Run){
				My_Text.enabled = true;
				Allready_Run = true;
				Blink_Timer = Time.time + 0.2f;
			}
			if(Blink_Bool == true && Allready_Run == true && Blink_Timer < Time.time){
				Blink_Bool = false;
				Allready_Run = false;
			}
			if(Blink_Bool == false && !Allready_Run){
				My_Text.enabled = false;
				Allready_Run = true;
				Blink_Timer = Time.time + 0.2f;
			}
			if(Blink_Bool == false && Allready_Run == true && Blink_Timer < Time.time){
				Blink_Bool = true;
				Allready_Run = false;
				Blink_Count ++;
				// The count rises after each hidden phase, so four on-off blinks of 0.4 s each,
				// about 1.6 s, come before the hold.
				if(Blink_Count > 3){
					Mode = 4;
					My_Text.enabled = true;
					Blink_Timer = Time.time + 1.0f;
				}
			}
		}
		if(Mode == 4 && Blink_Timer < Time.time){
			My_Text.enabled = false;
			Mode = 0;
		}
	}
}
