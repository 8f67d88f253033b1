using UnityEngine;

/// <summary>
/// Brings UFOs in once the tutorial is done and a game is in play: one clone of a random type each
/// Spawn_Delay seconds at this object's position, while fewer than Max_Baddies are alive.
/// </summary>
public class Baddy_Controler_Script : MonoBehaviour {

	public Game_Contorler_Script Game_Controler;
	public GameObject UFO_Type_01;
	public GameObject UFO_Type_02;
	public int Max_Baddies = 3;
	public float Spawn_Delay = 10f;

	public int Baddies_Type_01;
	public int Baddies_Type_02;

	// Mode 0 waits for the tutorial to finish, Mode 1 spawns.
	public int Mode;
	float Spawn_Timer;
	GameObject This_Object;

	void Update () {

		if (Mode == 0) {
			if (Game_Controler.Tutorial_Level < 3) {
				return;
			}
			Spawn_Timer = Time.time + Spawn_Delay;
			Mode = 1;
		}

		if (Mode == 1) {
			// No arrivals on the start screen, while game over plays out or while a level is cleared.
			if (Game_Controler.Build_Game_Mode != 0 || Game_Controler.Level_Compleate_Mode != 0) {
				return;
			}
			if (Baddies_Type_01 + Baddies_Type_02 >= Max_Baddies || Spawn_Timer > Time.time) {
				return;
			}

			// The integer Random.Range excludes its top, so the type is 1 or 2.
			if (Random.Range(1, 3) == 1) {
				This_Object = Instantiate(UFO_Type_01, transform.position, transform.rotation) as GameObject;
				Baddies_Type_01 += 1;
			} else {
				This_Object = Instantiate(UFO_Type_02, transform.position, transform.rotation) as GameObject;
				Baddies_Type_02 += 1;
			}
			This_Object.SetActive(true);
			Spawn_Timer = Time.time + Spawn_Delay;
		}
	}

	/// <summary>
	/// One UFO of that type is gone. The count never drops below 0.
	/// </summary>
	public void Remove_Baddy(int UFO_Type, Vector3 Position) {
		if (UFO_Type == 1 && Baddies_Type_01 > 0) {
			Baddies_Type_01 -= 1;
		}
		if (UFO_Type == 2 && Baddies_Type_02 > 0) {
			Baddies_Type_02 -= 1;
		}
	}

	/// <summary>
	/// Every UFO is gone; the next arrives Spawn_Delay seconds from now.
	/// </summary>
	public void Remove_All_Baddies() {
		Baddies_Type_01 = 0;
		Baddies_Type_02 = 0;
		Spawn_Timer = Time.time + Spawn_Delay;
	}
}
