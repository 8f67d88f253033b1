using UnityEngine;

public class Tractor_Latch_script : MonoBehaviour {

	public Tractor_Latch_script () {}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
