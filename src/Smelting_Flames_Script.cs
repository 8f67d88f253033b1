/*
 * Spawns copies of the Flames prefab around this object at random intervals, keeping its height
 * and rotation.
 */
using UnityEngine;

public class Smelting_Flames_Script : MonoBehaviour {

	public GameObject Flames;

	private GameObject This_Object;
	private float Time_To_Next_Spawn;
	private Vector3 Spawn_Position;

	// Use this for initialization
	private void Start () {

	}
	
	// Update is called once per frame
	private void Update () {

		// Time_To_Next_Spawn starts at zero, so the first frame spawns; each spawn then sets the
		// next one 0.4 to 1.0 s ahead and offsets x and z by up to one unit.
		if(Time_To_Next_Spawn < Time.time){
			Time_To_Next_Spawn = Time.time + Random.Range(0.4f,1.0f);
			Spawn_Position.x = transform.position.x + Random.Range(-1.0f,1.0f);
			Spawn_Position.y = transform.position.y;
			Spawn_Position.z = transform.position.z + Random.Range(-1.0f,1.0f);
			This_Object = Instantiate(Flames, Spawn_Position, transform.rotation) as GameObject;
		}
	}
}
