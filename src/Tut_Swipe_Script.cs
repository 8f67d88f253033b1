/*
 * Loops a swipe hint: the Hand starts at Reference_Transform, moves along +x for 0.7 s, waits 0.3
 * s, then snaps back and repeats.
 */
using UnityEngine;

public class Tut_Swipe_Script : MonoBehaviour {
	
	public GameObject Hand;
	public Transform Reference_Transform;
	private Vector3 Reference_Point;
	private Vector3 Hand_Default_Position;
	private float Timer_1;
	private float Timer_2;
	private int Mode = 0;
	private float Move_Scale = 0.1f;
	
	
	// Use this for initialization
	void Start () {
		Hand.transform.position = Reference_Transform.position;
		Timer_1 = Time.time + 0.7f;
		Mode = 1;
	}
	
	// Update is called once per frame
	void Update () {
		if(Mode == 1){
			// Speed starts at 0.1 and gains 1 per second, so each 0.7 s sweep covers about 0.07 +
			// 0.245 = 0.315 units.
			Hand.transform.position = new Vector3(Hand.transform.position.x+(Move_Scale*Time.deltaTime),Hand.transform.position.y,Hand.transform.position.z);
			Move_Scale += 1.0f*Time.deltaTime;
			if(Timer_1 < Time.time){
				Timer_2 = Time.time + 0.3f;
				Mode = 2;
			}
		}
		if(Mode == 2 && Timer_2 < Time.time){
			Hand.transform.position = Reference_Transform.position;
			Timer_1 = Time.time + 0.7f;
			Move_Scale = 0.1f;
			Mode = 1;
		}
	}
}
