/*
 * Runs the in-game pause menu and its sub-panels: pausing and resuming, instructions, info, audio
 * mute, graphics quality and the exit confirmation, and forwards achievement, leaderboard and ad
 * calls to the platform components. Most handlers first play a click through the shared UI audio
 * source, then switch groups of GameObjects on or off. Mute state and graphics level persist in
 * PlayerPrefs under "ST_Mute" and "ST_GFX_LEVEL"; Start reads both to restore the button sprites
 * and listener state, and the handlers write them back. The Instructions and Info panels hide the
 * pause menu while shown and bring it back when closed.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Unity adds a Button component to the GameObject automatically if one is missing when this script
/// is attached.
/// </summary>
[RequireComponent (typeof (Button))]

public class GameUiManager_Script : MonoBehaviour {

	// Top Level Controler
	public Pellelix_iOS_Game_Center_InGame My_Pellelix_iOS_Game_Center_InGame;
	public Pellelix_iOS_iAds My_Pellelix_iOS_iAds;
	public PELLELIX_GoogleAd_Script My_PELLELIX_GoogleAd_Script;
	public PELLELIX_GooglePlay_Script My_PELLELIX_GooglePlay_Script;

	// Listenr GameObject
	public GameObject Audio_Listener;
	// All UI Sounds
	public AudioSource UI_Audio_Sorce;
	// GO Sound
	public AudioClip Audio_Clip_GO;

	// Player Controler
	public TouchController ctrl;

	// Game Controler
	public Game_Contorler_Script Game_Controler;

	// UI Controlers
	bool Instructions=false;
	public GameObject Diddy_Help;
	public GameObject Diddy_Help_Close_Button;

	bool Information=false;
	public GameObject Info_Back_Pannel;
	public GameObject Info_Text;
	public GameObject Info_Close_Button;

	public GameObject Paused_Background;
	public GameObject Paused_Audio_Button;
	public Image   Image_Audio_Button;
	public Sprite  Image_Audio_Mute;
	public Sprite  Image_Audio_Button_UNMute;
	public GameObject Paused_Info_Button;
	public GameObject Paused_Instructions_Button;
	public GameObject Paused_Home_Button;
	public GameObject Paused_Close_Button;
	public GameObject Achivments_Button;
	public GameObject Score_Button;

	public GameObject Paused_Graphics_Button;
	public Image   Paused_Graphics_Button_Image;
	public Sprite  Graphics_Level_1_Image;
	public Sprite  Graphics_Level_2_Image;
	public Sprite  Graphics_Level_3_Image;
	public Light Game_Light;
	public GameObject Stars;

	/// <summary>
	/// Start replaces this default with the stored value, and PlayerPrefs.GetInt returns 0 for a
	/// missing key, so a first run shows the level 0 sprite.
	/// </summary>
	int Current_Graphics_Level=2;
	public GameObject Exit_Game_Background;
	public GameObject Exit_Game_Text;
	public GameObject Exit_Game_Yes;
	public GameObject Exit_Game_No;

	public Licences_Script My_Licence_Script;

	// Sounds Effects
	public AudioClip Button_Pressed;

	void Start () {
		// A stored value outside 0–2 matches no branch, leaving the button sprite unchanged.
		Current_Graphics_Level = PlayerPrefs.GetInt("ST_GFX_LEVEL");
		if(Current_Graphics_Level==0){
			Paused_Graphics_Button_Image.overrideSprite = Graphics_Level_1_Image;
		}
		if(Current_Graphics_Level==1){
			Paused_Graphics_Button_Image.overrideSprite = Graphics_Level_2_Image;
		}
		if(Current_Graphics_Level==2){
			Paused_Graphics_Button_Image.overrideSprite = Graphics_Level_3_Image;
		}

		// Any nonzero stored value counts as muted here.
		Mute_On  = PlayerPrefs.GetInt("ST_Mute");
		if(Mute_On==0){
			// UnMute On
			Image_Audio_Button.overrideSprite = Image_Audio_Button_UNMute;
			AudioListener.pause  = false;
			AudioListener.volume = 1.0f;

		} else {
			// Mute On
			Image_Audio_Button.overrideSprite = Image_Audio_Mute;
			AudioListener.pause  = true;
			AudioListener.volume = 0.0f;

		}

	}
	
	void Update () {
	}


	public Transform My_Listener;
	public void Go_Button_Function() {
		transform.position         = Audio_Listener.transform.position;
		UI_Audio_Sorce.clip        = Audio_Clip_GO;
		UI_Audio_Sorce.Play();
		Game_Controler.Build_Game_Mode=4;
	}

	public void Toggle_Instructions(bool Action) {

		Play_UI_Sound ();

		Diddy_Help.SetActive(Action);
		Diddy_Help_Close_Button.SetActive(Action);
		// Inverts the flag so that opening the panel (true) hides the pause menu and closing it
		// (false) shows it again.
		if(Action==true){
			Action=false;
		}else{
			Action=true;
		}
		// Toggle_Paused plays the click sound as well, which restarts the clip that was just
		// started.
		Toggle_Paused(Action);
	}

	public void Toggle_Info(bool Action) {

		Play_UI_Sound ();

		Info_Back_Pannel.SetActive(Action);
		Info_Text.SetActive(Action);
		Info_Close_Button.SetActive(Action);
		if(Action==true){
			Action=false;
		}else{
			Action=true;
		}
		Toggle_Paused(Action);
	}

	public void Toggle_Paused(bool Action){

		Play_UI_Sound ();

		Paused_Background .SetActive(Action);

		Paused_Audio_Button .SetActive(Action);
		Paused_Info_Button .SetActive(Action);
		Paused_Instructions_Button .SetActive(Action);
		Paused_Home_Button .SetActive(Action);
		Paused_Close_Button .SetActive(Action);

		Paused_Graphics_Button.SetActive(Action);

		Achivments_Button.SetActive(Action);
		Score_Button.SetActive(Action);
	}

	public void Un_Pause_Game ( bool Action ) {

		Play_UI_Sound ();

		// Resets time to normal speed and re-enables the touch controller before the pause menu is
		// hidden.
		Time.timeScale = 1.0f;

		ctrl.gameObject.SetActive (true);
		Toggle_Paused (Action);

	}

	int Mute_On=0;
	public void Audio () {

		Play_UI_Sound ();


		// Toggles from the stored value, not the field: a stored 1 becomes 0 (unmuted), any other
		// value becomes 1 (muted), and the result is saved below.
		Mute_On  = PlayerPrefs.GetInt("ST_Mute");
		if(Mute_On==1){
			Mute_On=0;

			// UnMute On
			Image_Audio_Button.overrideSprite = Image_Audio_Button_UNMute;
			AudioListener.pause  = false;
			AudioListener.volume = 1.0f;

		} else {
			Mute_On=1;

			// Mute On
			Image_Audio_Button.overrideSprite = Image_Audio_Mute;
			AudioListener.pause  = true;
			AudioListener.volume = 0.0f;

		}

		PlayerPrefs.SetInt("ST_Mute",Mute_On);


	}

	public bool A_Button_Status;
	public bool B_Button_Status;


	public void Quit_Game() {

		Play_UI_Sound ();

		// The pause menu is hidden while the confirmation is up; Quit_Game_NO reverses both steps.
		Toggle_Paused (false);
		Exit_Game_Background.SetActive(true);
		Exit_Game_Text.SetActive(true);		
		Exit_Game_Yes.SetActive(true);		
		Exit_Game_No.SetActive(true);		

	}

	public void Quit_Game_YES() {

		Play_UI_Sound ();

		// Removes both ad banners and resets timeScale before loading the title scene, because
		// timeScale carries over across scene loads.
		My_Pellelix_iOS_iAds.iAd_Banner_Destory();	
		My_PELLELIX_GoogleAd_Script.Stop_Banner();
		Time.timeScale = 1.0f;
		Application.LoadLevel("Title_Scean");
	}
	public void Quit_Game_NO() {

		Play_UI_Sound ();

		Toggle_Paused (true);
		Exit_Game_Background.SetActive(false);
		Exit_Game_Text.SetActive(false);		
		Exit_Game_Yes.SetActive(false);		
		Exit_Game_No.SetActive(false);	
	}



	public void Graphics_Level() {

		Play_UI_Sound ();


		// Cycles 0 → 1 → 2 → 0; from 2 the increment gives 3, which wraps to 0. Level 0 has no
		// stars and no shadows, level 1 has hard shadows, and level 2 adds the stars.
		Current_Graphics_Level++;
		if(Current_Graphics_Level>2){
			Current_Graphics_Level=0;
		}

		if(Current_Graphics_Level==0){
			Stars.SetActive(false);
			Game_Light.shadows = LightShadows.None;
			Paused_Graphics_Button_Image.overrideSprite = Graphics_Level_1_Image;
		}
		if(Current_Graphics_Level==1){
			Stars.SetActive(false);
			Game_Light.shadows = LightShadows.Hard;
			Paused_Graphics_Button_Image.overrideSprite = Graphics_Level_2_Image;
		}
		if(Current_Graphics_Level==2){
			Stars.SetActive(true);
			Game_Light.shadows = LightShadows.Hard;
			Paused_Graphics_Button_Image.overrideSprite = Graphics_Level_3_Image;
		}



		PlayerPrefs.SetInt("ST_GFX_LEVEL",Current_Graphics_Level);

	}


	public void Show_Achivments() {
		Play_UI_Sound();
		// Calls the iOS and Google Play components in turn, whichever platform is running.
		My_Pellelix_iOS_Game_Center_InGame.iOS_ED_Show_Achivments();
		My_PELLELIX_GooglePlay_Script.Show_Achivments ();

	}

	public void Show_LeaderBoard() {
		Play_UI_Sound();
		My_Pellelix_iOS_Game_Center_InGame.iOS_ED_Show_ScoreBoard();
		My_PELLELIX_GooglePlay_Script.Show_LeaderBoard ();
	}

	public void Reset_GameCenter() {
		Play_UI_Sound();
		My_Pellelix_iOS_Game_Center_InGame.iOS_ED_Reset();
	}

	public void Exit_Licence_Display() {
		Play_UI_Sound();
		if(My_Licence_Script.Licence_Level!=3){
			My_Licence_Script.Licence_Miner=3;
		}
	}

	public void Play_UI_Sound() { 
		// The clip is reassigned on every call because the same source also plays the GO clip.
		// Play restarts from the beginning and cuts off any sound already playing.
		UI_Audio_Sorce.clip        = Button_Pressed;
		UI_Audio_Sorce.Play();
	}

	/// <summary>
	/// These setters only store the passed value; nothing in this class reads the A/B flags.
	/// </summary>
	public void A_Button_ (bool Button_Status) {
		A_Button_Status=Button_Status;
	}
	public void B_Button_ (bool Button_Status) {
		B_Button_Status=Button_Status;
	}



}
