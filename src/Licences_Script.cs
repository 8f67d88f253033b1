/*
 * Restores the licence level and miner-licence state from PlayerPrefs and drives the licence
 * announcement through Licence_Miner values. Value 1 shows the large licence screen and hides the
 * player, controls and radar; value 3 reverses that. Values 2 and 4 are resting states that
 * Licence_Check ignores, so each transition runs once.
 */
using UnityEngine;

public class Licences_Script : MonoBehaviour {
public int Licence_Level;
public int Licence_Miner; 

public GameObject The_Player;
public GameObject Licence_Miner_Large;

public GameObject Controls;
public GameObject Radar;

	// Use this for initialization
	void Start () {

	if (PlayerPrefs.HasKey("ST_Licence_Level") == false) {
		PlayerPrefs.SetInt("ST_Licence_Level", Licence_Level);
	}
	Licence_Level = PlayerPrefs.GetInt("ST_Licence_Level");

	if (PlayerPrefs.HasKey("ST_Licence_Miner") == false) {
		PlayerPrefs.SetInt("ST_Licence_Miner", Licence_Miner);
	}
	Licence_Miner = PlayerPrefs.GetInt("ST_Licence_Miner");

	}
	
	// Update is called once per frame
	void Update () {
	Licence_Check();
	}
	
void Licence_Check () {
		
		if (Licence_Miner == 1) { //LICENCE ANNOUNCEMENT
		
			// Saving 1 here means a restart while the announcement is up shows it again.
			PlayerPrefs.SetInt("ST_Licence_Miner", Licence_Miner);
			Licence_Miner_Large.SetActive(true);
			The_Player.SetActive(false);
			Controls.SetActive(false);
			Radar.SetActive(false);
			
			Licence_Miner = 2;
		}
		
		if (Licence_Miner == 3) { //CLOSE LICENCE ANNOUNCEMENT
			
			Licence_Miner_Large.SetActive(false);
			The_Player.SetActive(true);
			Controls.SetActive(true);
			Radar.SetActive(true);
			
			// Saving 4 stops the announcement from replaying, and Licence_Level 1 is the value
			// Pause_Controler_Script checks before showing the mini licence.
			Licence_Miner = 4;
			PlayerPrefs.SetInt("ST_Licence_Miner", Licence_Miner);	
			
			Licence_Level = 1; //BOOST GAME PLAY LEVEL_NUMBER
			PlayerPrefs.SetInt("ST_Licence_Level", Licence_Level);

		}	
		
		
	}	
}
