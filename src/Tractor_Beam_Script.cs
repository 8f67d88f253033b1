/*
 * Drives the beam and arm from Tracktor_Beam_On: while it is 1 the Beam is shown and aimed at
 * Pulling_Object; while it is 0 the Beam is hidden and the arm set to Mode 0.
 */
using UnityEngine;

public class Tractor_Beam_Script : MonoBehaviour {

	public int Tracktor_Beam_On = 0;
	public GameObject Pulling_Object;
	public GameObject Beam;
	public GameObject Rocket;
	public AudioSource TracterBeam_Sound;
	public Tractor_Beam_Arm_Script My_Tractor_Beam_Arm_Script;

	private int Last_Beam_Status = 0;

	// Use this for initialization
	void Start () {
		Beam.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
		if(Tracktor_Beam_On == 0){
			Beam.SetActive(false);
			My_Tractor_Beam_Arm_Script.Teactor_Beam_Arm_Mode = 0;
		}
		// Runs after the block above, so on the frame the value changes its arm mode is the one
		// left for that frame; Last_Beam_Status makes it run once per change.
		if(Tracktor_Beam_On != Last_Beam_Status){
			Last_Beam_Status = Tracktor_Beam_On;
			if(Tracktor_Beam_On == 0){
				Beam.SetActive(false);
				My_Tractor_Beam_Arm_Script.Teactor_Beam_Arm_Mode = 1;
			}
			if(Tracktor_Beam_On == 1){
				Beam.SetActive(true);
				My_Tractor_Beam_Arm_Script.Teactor_Beam_Arm_Mode = 1;
			}
		} 
		if(Tracktor_Beam_On == 1){
			Beam.transform.LookAt(Pulling_Object.transform.position);
		}
	}
}
