/*
 * Follows the assigned Missile's position and rotation. Once the missile reference reads null, it
 * stops the Puffy_Emitter's auto-emission and destroys this trail object 50 seconds later.
 */
using UnityEngine;

public class Missile_Trail : MonoBehaviour {


public GameObject Missile;
int Mode;
float Life_Time;

	// Use this for initialization
	void Start () {
		transform.position = Missile.transform.position;
		transform.rotation = Missile.transform.rotation;
	}
	
	// Update is called once per frame
	void Update () {
	
	if (Missile != null) {
		transform.position = Missile.transform.position;
		transform.rotation = Missile.transform.rotation;
	}
	
	// Moving Mode from 0 to 1 makes this shutdown run only once, and the life timer is not reset
	// by later frames.
	if (Missile==null & Mode == 0) {
      Life_Time = Time.time + 50;	
	  Mode = 1;
      Puffy_Emitter Puffy_Script = GetComponent("Puffy_Emitter") as Puffy_Emitter;
	  Puffy_Script.autoEmit = false;
	}
	
	if (Mode ==1 & Life_Time < Time.time) {
		Destroy(gameObject);
	}
	
	

	}
}
