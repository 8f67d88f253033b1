using UnityEngine;

/// <summary>
/// A player's missile breaks the asteroid into a nugget and tells the spawner.
/// </summary>
public class Astorid_Script : MonoBehaviour {

	public GameObject Nugget;
	private GameObject This_Object;
	// Set by the first missile hit, so a second hit before the destroy takes effect counts nothing.
	private bool Broken;

	void OnCollisionEnter(Collision collision) {

		if (collision.gameObject.tag != "Missile" || Broken) {
			return;
		}
		Broken = true;

		GameObject Astorid_Spawmer_Game_Object = GameObject.FindWithTag("Astroid_Spawner");
		Spawn_Astorids My_Spawn_Astorid = Astorid_Spawmer_Game_Object.GetComponent<Spawn_Astorids>();
		My_Spawn_Astorid.Current_Amount_Astorids = My_Spawn_Astorid.Current_Amount_Astorids - 1;

		This_Object = Instantiate(Nugget, transform.position, transform.rotation) as GameObject;
		My_Spawn_Astorid.Current_Amount_Nugs = My_Spawn_Astorid.Current_Amount_Nugs + 1;

		Destroy(gameObject);
	}
}
