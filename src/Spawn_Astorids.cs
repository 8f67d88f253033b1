/*
 * Once the tutorial level reaches 3, fills the field a single time with a random mix of three
 * asteroid prefabs kept clear of Base and Player. It then marks the level complete on
 * Game_Controler when both public counters read zero.
 */
using UnityEngine;

public class Spawn_Astorids : MonoBehaviour {
	public GameObject Large_Astorid_Type_01;
	public GameObject Medium_Astorid_Type_01;
	public GameObject Small_Astorid_Type_01;
	public GameObject Player;
	public GameObject Base;
	public Game_Contorler_Script Game_Controler;
	private GameObject Spawn_Pick;
	private GameObject This_Object;
	private int Range;
	private bool Respawn;
	private Vector3 My_Vec;
	private int Pass;
	public int Start_Amount = 50;
	public int Current_Amount_Astorids;
	public int Current_Amount_Nugs;

	public void Start(){
		Respawn = true;
		Current_Amount_Astorids = 0;
		Current_Amount_Nugs = 0;
	}

	private void Update () {
		if(Game_Controler.Tutorial_Level < 3){
			return;
		}
		// Both counters go to -1 so this zero test stops matching.
		if(!Respawn && Current_Amount_Astorids == 0 & Current_Amount_Nugs == 0){
			Game_Controler.Level_Compleate_Mode = 1;
			Current_Amount_Astorids = -1;
			Current_Amount_Nugs = -1;
		}
		if(Respawn){
			// A new field starts with no nuggets of its own.
			Current_Amount_Nugs = 0;
			for(int i=0; i<Start_Amount; i++){
				Pass = 1;
				while(Pass == 1){
					// Integer Random.Range excludes its top value, so x and z are whole numbers
					// from -20 to 19; the loop retries while the point is within 3 units of Base
					// or of Player on both x and z.
					My_Vec.x = Random.Range(-20,20);
					My_Vec.y = 15.05745f;
					My_Vec.z = Random.Range(-20,20);
					if(My_Vec.x > Base.transform.position.x-3.0f & My_Vec.x < Base.transform.position.x+3.0f
						& My_Vec.z > Base.transform.position.z-3.0f & My_Vec.z < Base.transform.position.z+3.0f){
						Pass = 1;
					}else if(My_Vec.x > Player.transform.position.x-3.0f & My_Vec.x < Player.transform.position.x+3.0f
						& My_Vec.z > Player.transform.position.z-3.0f & My_Vec.z < Player.transform.position.z+3.0f){
						Pass = 1;
					}else{
						Pass = 0;
					}
				}
				// Range runs 0 to 29: 1 to 14 picks large, 15 to 24 medium, and 0 or 25 to 29
				// small.
				Range = Random.Range(0,30);
				if(Range > 0 & Range < 15){
					Spawn_Pick = Large_Astorid_Type_01;
				}else if(Range > 14 & Range < 25){
					Spawn_Pick = Medium_Astorid_Type_01;
				}else{
					Spawn_Pick = Small_Astorid_Type_01;
				}
				Current_Amount_Astorids++;
				This_Object = Instantiate(Spawn_Pick, My_Vec, transform.rotation) as GameObject;
			}
			Respawn = false;
		}
	}
}
