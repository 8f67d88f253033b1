/*
 * Lays the icon flat (x = 90) with the same yaw as Main_Hint_Object. It also runs an alert state
 * machine: mode 1 shows the renderer, mode 2 pulses its alpha between 0 and 1, and mode 3 hides it
 * and returns to idle mode 0.
 */
using UnityEngine;

public class Hint_Icon_Script : MonoBehaviour {
public int Counter;
public int Alert_Mode;
public GameObject Main_Hint_Object;

float Alert_On_Timer;
Color This_Color;
bool Direction = true;

	// Use this for initialization
	void Start () {
	Alert_Mode = 1;
	}
	
	// Update is called once per frame
	void Update () {
		
		
	transform.eulerAngles = new Vector3( 90, Main_Hint_Object.transform.eulerAngles.y, 0);

	
	
	if (Alert_Mode == 0) {
		return;
	}
		
	if (Alert_Mode == 1) {
		Alert_On_Timer = Time.time + 3;
		Alert_Mode = 2;
		renderer.enabled = true; 
	}
		
	if (Alert_Mode == 2) {

		This_Color = renderer.material.color;
		
		if (Direction == true) {  

			// Alpha changes at 1.1 per second, so each fade up or down takes about 0.9 s;
			// Direction flips at each end.
			This_Color.a += Time.deltaTime*1.1f;		
			
			if(This_Color.a > 1){
			This_Color.a = 1;
			Direction = false; 
			} 		
			
		} else {   

			This_Color.a -= Time.deltaTime*1.1f;

			if(This_Color.a < 0){
			This_Color.a = 0;
			Direction = true;
			} 
				
		}
		
		renderer.material.color = This_Color;
	
	}
	
	if (Alert_Mode == 3) {
		renderer.enabled = false; 
		Alert_Mode = 0; 
	}	
		

	}
}
