using UnityEngine;

// This script will spawn Debri in the Black Zone.

public class Spawn_Debri_Script : MonoBehaviour {
	public GameObject Debri_Black;
	private GameObject This_Object;
	public int Amount;
	private bool Respawn = true;

	// Use this for initialization
	private void Start () {

	}
	
	// Update is called once per frame
	private void Update () {
		// All debris spawns at this object's position in one frame, then never again.
		if(Respawn){
			for(int i=0; i<Amount; i++){
				This_Object = Instantiate(Debri_Black, transform.position, transform.rotation) as GameObject;
			}
			Respawn = false;
		}
	}
}
