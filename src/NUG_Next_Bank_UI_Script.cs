/*
 * Slides a "NEXT BANK n NUGS" banner across the screen, started by setting Mode to 1. The text is
 * filled in, then the banner moves left at 300 units per second until its x drops below 0. It
 * holds for one second, keeps moving left off screen, and snaps back to X_Default before returning
 * to idle.
 */
using UnityEngine;
using UnityEngine.UI;

public class NUG_Next_Bank_UI_Script : MonoBehaviour {
public int Mode;

public RectTransform My_Default_Position;
public RectTransform My_Rect_Transform;

public float Texp;
public Text My_Text;

public int Bank_Number;

float Timer;
public float X_Default;

	// Use this for initialization
	void Start () {

		// X_Default is the starting x plus 50. For example, a start of 400 gives 450, so the
		// banner exits once x < -450 and is then reset to 450, not 400.
		X_Default = My_Rect_Transform.anchoredPosition.x + 50;
        
	}
	
	// Update is called once per frame
	void Update () {
	

	if (Mode == 1) {

	My_Text.text = "NEXT BANK "+Bank_Number+" NUGS";
	Mode = 2;

	}

     /// CASCADE ///
     if (Mode == 2) { //LEFT EASE IT IN//

        My_Rect_Transform.anchoredPosition = new Vector2(My_Rect_Transform.anchoredPosition.x - 300 * Time.deltaTime, My_Rect_Transform.anchoredPosition.y);
        Texp = My_Rect_Transform.anchoredPosition.x;

        // Crossing x = 0 ends the slide-in, and Timer starts the one-second hold in the middle.
        if (Texp < 0) {
          Mode = 3 ;
          Timer = Time.time + 1;
        }

     }    


     if (Mode == 3 & Timer < Time.time) { //HOLD MIDDLE//
        Mode = 4;
     }


     if (Mode == 4) { //OFF TO LEFT//

        My_Rect_Transform.anchoredPosition = new Vector2(My_Rect_Transform.anchoredPosition.x - 300 * Time.deltaTime, My_Rect_Transform.anchoredPosition.y);
        Texp = My_Rect_Transform.anchoredPosition.x;

        if (Texp < -X_Default) { //OLD X_DEFAULT
          Mode = 0;
          My_Rect_Transform.anchoredPosition = new Vector2(X_Default, My_Rect_Transform.anchoredPosition.y);
        }


     } 


	}

}
