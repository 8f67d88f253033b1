/*
 * Keeps this trigger object on Player_Position every frame. When a Nugget-tagged collider enters
 * it, the nugget goes to the player's Player_Script as the object to tow. A grab starts only when
 * no tow is running and the towing cool-down timer reads exactly zero.
 */
using UnityEngine;

public class Grab_Touch_Script : MonoBehaviour {
public Transform Player_Position;
public int Time_Landed;
public int Landed;

public GameObject thePlayer;

public AudioSource This_Audio_Souce;

   // Use this for initialization
	void Start () {
	
		transform.position = Player_Position.transform.position;
		transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
     
	}
	
	// Update is called once per frame
	void Update () {
		
		transform.position = Player_Position.transform.position;
		transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

	}

void OnTriggerEnter (Collider other) {

	if (other.gameObject.tag == "Nugget") {

		Debug.Log("Ohhhh Nugget");

		Player_Script Player_Script_Script = thePlayer.GetComponent<Player_Script>();

		// A nonzero Rocket_Towing means a tow is already under way, so a second nugget touching
		// the trigger is ignored.
		if (Player_Script_Script.Rocket_Towing != 0) {
			return;
		}

		if (Player_Script_Script.Towing_Cool_Down_Timer == 0) {

			Player_Script_Script.Rocket_Towing = 1;
			Player_Script_Script.Object_Towing = other.gameObject;
		}

	}

}

void OnTriggerExit (Collider other) {
 
}
 
}
