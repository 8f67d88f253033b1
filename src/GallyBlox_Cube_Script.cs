/*
 * Turns a cube about Y in bursts. After a random wait of 0–8 s it spawns a Block_Turn_Object at
 * its position, then rotates at 100 degrees per second until its local Y angle passes 90. It then
 * snaps back to zero rotation and waits again.
 */
using UnityEngine;

public class GallyBlox_Cube_Script : MonoBehaviour {

	public GameObject Block_Turn_Object;
	private GameObject This_Object;
	private float Time_To_Next_Roation;
	private bool Turning = false;
	public float Start_Y;
	public float Local_Y;
	
	// Use this for initialization
	void Start () {
		Time_To_Next_Roation = Time.time + Random.Range(0f, 8f);
	}
	
	// Update is called once per frame
	void Update () {

		if(Time_To_Next_Roation < Time.time & Turning == false)
		{
			Turning = true;
			Start_Y = 0f;
			This_Object = Instantiate(Block_Turn_Object, transform.position, transform.rotation) as GameObject;
		}
		
		if (Turning)
		{
			// Start_Y holds only this frame's step, not a running total; at 60 fps that is about
			// 1.67 degrees per frame.
			Start_Y = Time.deltaTime * 100;

			Quaternion These_Angles = Quaternion.Euler (0, transform.localEulerAngles.y + Start_Y, 0);
			// Slerp between two identical rotations returns that rotation, so this line simply
			// sets the rotation to These_Angles.
			transform.rotation = Quaternion.Slerp(These_Angles, These_Angles, 0f);

			Local_Y = transform.localEulerAngles.y;
			
			if (Local_Y > 90)
			{
				Time_To_Next_Roation = Time.time + Random.Range(0f, 8f);
				Turning = false;
				These_Angles = Quaternion.Euler (0, 0, 0);
				transform.rotation = Quaternion.Slerp(These_Angles, These_Angles, 0f);
			}	
		}	
	}
}
