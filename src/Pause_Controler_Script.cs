/*
 * Toggles the pause menu when a touch is released in zone 4 of a TouchController. With the menu
 * hidden, a release shows the score, submits it to both leaderboard services, enables the menu
 * objects, freezes time and deactivates the controller. With the menu open, a release hides them
 * all and restores time.
 */
using UnityEngine;
using UnityEngine.UI;

public class Pause_Controler_Script : MonoBehaviour {
/// <summary>
/// Index of the touch zone that acts as the pause button, passed to ctrl.GetZone.
/// </summary>
public const int ZONE_PAUSE = 4;



public Scoring_Script My_Scoring_Script;
public Text Score_Text;

public Licences_Script My_Licence_Script;
public GameObject Mini_Licence_Miner;


public GameObject Paused_Background;
public GameObject Paused_Audio_Button;
public GameObject Paused_Info_Button;
public GameObject Paused_Instructions_Button;
public GameObject Paused_Home_Button;
public GameObject Paused_Close_Button;
public GameObject Paused_Achivments;
public GameObject Paused_GFX_Button;
public GameObject Paused_Leaderboard;
public GameObject Paused_Reset;
public GameObject Paused_Score_Label;
public GameObject Paused_Score;




public TouchController ctrl;
public GameObject Pause_Screen;


public int Pause_Counter;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	//ZONE_PAUSE

        if (ctrl != null) {

		// The pause branch deactivates the controller, and while it is inactive no input is read
		// here. The closing branch below therefore only runs once the controller has been
		// reactivated.
		if(ctrl.gameObject.activeInHierarchy == false) {
		return;
		}
		
		TouchZone zone = ctrl.GetZone(ZONE_PAUSE);


        if (zone.UniPressed()) {
            float multiDuration = zone.GetMultiTouchDuration();
            Vector2 multiPos = zone.GetMultiPos();
            Vector2 multiDrag = zone.GetMultiDragDelta();
            Vector2 multiDragInZone = zone.GetMultiDragDelta(true);
            
        }
        

        if (zone.JustUniReleased()) {
            Vector2 start = zone.GetReleasedUniStartPos();
            Vector2 end = zone.GetReleasedUniEndPos();
            int portionStart = TouchZone.GetBoxPortion(2, 2, zone.GetReleasedUniStartPos(TouchCoordSys.NormalisedInZone));
            int portionEnd = TouchZone.GetBoxPortion(2, 2, zone.GetReleasedUniEndPos(TouchCoordSys.NormalisedInZone));
            Vector2 velocity = zone.GetReleasedUniDragVel();
            Vector2 drag = zone.GetReleasedUniDragVec();

            
		
		// Showing and hiding are separate checks, so the return after pausing keeps the second
		// check from closing the menu in the same frame.
		if (Pause_Screen.activeInHierarchy == false) {
			
			Score_Text.text = "" + My_Scoring_Script.Get_Current_Score();
			
			My_Scoring_Script.Send_Score_To_iOS();
            My_Scoring_Script.Send_Score_To_Google();
			
			Paused_Background.SetActive(true);
			Paused_Audio_Button.SetActive(true);
			Paused_Info_Button.SetActive(true);
			Paused_Instructions_Button.SetActive(true);
			Paused_Home_Button.SetActive(true);
			Paused_Close_Button.SetActive(true);
			
			
			Pause_Screen.SetActive(true);
			
			Paused_Achivments.SetActive(true);
			Paused_Leaderboard.SetActive(true);
			Paused_GFX_Button.SetActive(true);
			
			// The mini licence appears only once Licences_Script has raised Licence_Level to 1.
			if (My_Licence_Script.Licence_Level == 1) {
			Mini_Licence_Miner.SetActive(true);
			}
			
			
			

			// A time scale of 0 stops FixedUpdate and makes Time.deltaTime zero, which freezes
			// gameplay motion while the menu is open.
			Time.timeScale = 0;
			
			ctrl.gameObject.SetActive(false);
			
			return;
		}
		

		
		if (Pause_Screen.activeInHierarchy == true) {
			
		// Pause_Counter counts closes, not opens.
		Pause_Counter += 1;
		Paused_Background.SetActive(false);
		Paused_Audio_Button.SetActive(false);
		Paused_Info_Button.SetActive(false);
		Paused_Instructions_Button.SetActive(false);
		Paused_Home_Button.SetActive(false);
		Paused_Close_Button.SetActive(false);
		Pause_Screen.SetActive(false);
		Paused_Achivments.SetActive(false);
		Paused_Leaderboard.SetActive(false);
		Paused_GFX_Button.SetActive(false);
		// The mini licence is hidden whether or not it was shown on opening.
		Mini_Licence_Miner.SetActive(false);
			
		Time.timeScale = 1;

        }
		
        }



        }









	}
}
