using UnityEngine;

public class Nugget_Safe_Zone_Script : MonoBehaviour {
	public int Counter;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}



 /// <summary>
 /// Each entry of a nugget counts once. The nugget then falls freely with all rigidbody constraints
 /// removed.
 /// </summary>
 void OnTriggerEnter(Collider other) {

	if (other.gameObject.tag == "Nugget") { 

	Counter += 1;
	
	other.transform.rigidbody.useGravity = true;
	other.transform.rigidbody.constraints = RigidbodyConstraints.None; 
    
    }
 }
}
