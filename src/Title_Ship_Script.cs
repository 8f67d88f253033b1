using UnityEngine;

public class Title_Ship_Script : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Spins about y at 100 degrees per second, dropping any x or z tilt.
		Quaternion Rot = Quaternion.Euler(0 , transform.localEulerAngles.y + (Time.deltaTime*100.0f) , 0);
		transform.rotation = Quaternion.Slerp(Rot,Rot,0);
	}
}
