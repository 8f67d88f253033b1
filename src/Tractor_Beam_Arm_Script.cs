/*
 * Slides this arm along local z at 0.65 units per second: Mode 0 extends it to 2.15 and Mode 1
 * retracts it to 1.322.
 */
using UnityEngine;

public class Tractor_Beam_Arm_Script : MonoBehaviour {

	public int Teactor_Beam_Arm_Mode = 0;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// The bound is checked before the step, so the arm may pass it by one frame's step.
		if(Teactor_Beam_Arm_Mode == 0 & transform.localPosition.z < 2.15f){
			transform.localPosition = new Vector3(transform.localPosition.x,transform.localPosition.y,transform.localPosition.z+(Time.deltaTime*0.65f));
		}
		if(Teactor_Beam_Arm_Mode == 1 & transform.localPosition.z > 1.322f){
			transform.localPosition = new Vector3(transform.localPosition.x,transform.localPosition.y,transform.localPosition.z-(Time.deltaTime*0.65f));
		}
	}
}
