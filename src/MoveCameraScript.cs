using UnityEngine;

public class MoveCameraScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Eases x toward a sine sway of plus or minus 5 units, repeating about every 31 seconds.
		transform.position = Vector3.Lerp (transform.position, new Vector3 (Mathf.Sin(Time.time/5)*5, transform.position.y, transform.position.z), 1*Time.deltaTime);
	}
}
