/*
 * After a fixed delay of 3 seconds (Random.Range(3,3) returns 3), adds a gravity-free Rigidbody
 * once and flings the object with a random force on each axis. Mode stops it from happening again.
 */
using UnityEngine;

public class Hand_Pointer_Script : MonoBehaviour {

float Time_To_Render_Change;
int Mode;

	// Use this for initialization
	void Start () {
	
		Time_To_Render_Change = Time.time + Random.Range(3,3);

	}

void FixedUpdate () {
		
		if (Time.time > Time_To_Render_Change & Mode == 0) {
		
			gameObject.AddComponent<Rigidbody>();
			
			Mode = 1;
			
		    transform.rigidbody.useGravity = false;
			transform.rigidbody.AddForce( Random.Range(-1000, 1000), Random.Range(-1000, 1000), Random.Range(-1000, 1000) );
			
			Time_To_Render_Change = Time.time + Random.Range(.5f, 1f);
		}
}
}
