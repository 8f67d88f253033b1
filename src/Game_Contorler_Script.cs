/*
 * Runs one game session as a set of small timed state machines, each driven by an integer mode
 * field and a deadline taken from Time.time. Start loads settings and progress from PlayerPrefs,
 * writing a default for any missing key. It also sets up ads and queues the opening start-screen
 * sequence. Each frame, Update first advances the tutorial, then ticks whichever of the respawn,
 * build/restart, nugget, energy-flash and level-complete sequences has a nonzero mode, and each
 * sequence sets its mode back to 0 when it finishes. Nugget totals change only through
 * Update_Nuggets, which calls WorkOut_Banking_Mk2 to raise the bank index and then keeps the total
 * at or above that bank's floor.
 */
using UnityEngine;
using UnityEngine.UI;


public class Game_Contorler_Script : MonoBehaviour {

	
	public int Game_Mode = -1;
	/// <summary>
	/// Read from ST_MAIN_LEVEL in Start, with 0 written as the default when the key is missing.
	/// </summary>
	int MAIN_GAME_LEVEL;
	/// <summary>
	/// Stays true until the restart sequence reaches stage 4, so the first trip to the start screen
	/// shows no interstitial ads.
	/// </summary>
	bool Fisrt_Time_Run = true;
	public NUG_Next_Bank_UI_Script My_NUG_Next_Bank_UI_Script;
	public Banked_Alert_Script My_Banked_Alert_Script;
	public Scoring_Script My_Scoring_Script;
	public Pellelix_iOS_iAds My_Pellelix_iOS_iAds;
	public PELLELIX_GoogleAd_Script My_Pellelix_GoogleAds;
	public PELLELIX_GooglePlay_Script My_PELLELIX_GooglePlay_Script;


	public GameObject Energy_Bar_Mk2;
	public GameObject Restart_Button;

	Color Save_Color;
	public Image Energy_Bar_Image;
	public GameObject GUI_Nugget_Text_Object ;
	public GameObject GUI_START_Text_Object ;
	public GameObject GUI_GET_READY_Text_Object ;
	public GameObject GUI_GAME_OVER_Text_Object ;
	public GameObject GUI_LEVEL_COMPLETE;
	public GameObject GUI_1_NUG_Object;

	public RectTransform rootCanvasRect;
	public CanvasScaler canvasScaler;
	public GameObject Nugget_UI_Fx;
	private GameObject This_FX_Object;
	/// <summary>
	/// Running total, saved as ST_Nuggets; after any Update_Nuggets call it is at least
	/// Banked_Levels[Bank_Index].
	/// </summary>
	private int Nuggets;
	
	public RectTransform myRectTransform;

	
	public Spawn_Astorids This_Spawm_Astorids_Script;
	private float Time_To_Nugget_Text_Reset;
	/// <summary>
	/// The flag is never cleared here, so once the deadline passes Update repaints the nugget text
	/// white on every frame until a new change tints it again.
	/// </summary>
	private bool Need_To_Reset_Nugget_Text;

	//Player
	public GameObject My_Player;
	public GameObject Player_Spawn;
	private int Player_Lives;
	public Image Gui_Life_Image_01;
	public Image Gui_Life_Image_02;
	public Image Gui_Life_Image_03;
	//Player
	//Baddy
	public Baddy_Controler_Script Baddy_Controler;
	public GameObject Baddy_Object;
	public GameObject SpawnFx;
	//Baddy
	//Player Respawn
	private float Player_Respawn_Timer;
	/// <summary>
	/// 0 idle, 1 ship hidden for 2 s, 2 ship live but GET READY still shown for 1 s.
	/// </summary>
	private int Player_Respawn_Mode;
	//Player Respawn
	//Game Bulid Handler
	private float Build_Game_Timer;
	/// <summary>
	/// Stages: 1 starts game over, 2 waits 1.5 s and then shows the start screen, 3 rests, 4
	/// reloads ads, 5 waits 0.5 s and respawns, 100 restores lives and returns to 0. No method here
	/// moves stage 3 on to 4.
	/// </summary>
	public int Build_Game_Mode;
	//Game Bulid Handler
	//Update_Nuggets
	float Update_Nuggets_Timer;
	int Update_Nuggets_Mode;
	//Update_Nuggets
	//Energy_Bar_Drain
	float Energy_Bar_Drain_Timer;
	int Energy_Bar_Drain_Mode;
	//Energy_Bar_Drain
	//Player_Energy_Handeler
	float Player_Energy_Handeler_Timer;
	int Player_Energy_Handeler_Mode;
	//Player_Energy_Handeler
	//GUI_LEVEL_COMPLETE
	float Level_Compleate_Timer;
	/// <summary>
	/// 1 clears baddies, 2 waits 3 s and for every other sequence to be idle, 3 waits 3 s more and
	/// then restarts play.
	/// </summary>
	public int Level_Compleate_Mode;
	public Level_Cleared_Alert_Script My_Level_Cleared_Alert_Script;
	//GUI_LEVEL_COMPLETE
	bool All_Lives_Lost;

	//Handle Tuts
	public int Tutorial_Level;
	public GameObject Tut_Zone;
		public Tut_Done_Alert_Script My_Tut_Done_Alert_Script;
		public GameObject Tut_Move_GameObject;
		public int Tut_Move;
		public float Tut_Move_Treshold;
		public GameObject Tut_Radar_GameObject;
		public int Tut_Radar;
		public float Tut_Radar_Treshold;
		public GameObject Tut_Nug_GameObject_01;
		public Spawn_Tut_Script Nug_Tut_Spawn_Script;
		public GameObject Tut_Nug_GameObject_02;
		public Tractor_Beam_Script My_Tractor_Beam_Script;
			public int Tut_Nug;
				public float Tut_Nug_Treshold;
	public float Tutorial_Dont_Run_Timer;
	/// <summary>
	/// -1 means no pause; any other value holds the tutorial until that time.
	/// </summary>
	public float Tutorial_Level_Timer = -1f;
	public GameObject Nugget_Processer;
	public Fruit_Script Demo_Nugget;
	public GameObject Demo_Nugget_Object;
	//Handle Tuts

	public GameObject Stars;
	public Light Game_Light;
	/// <summary>
	/// This value is only the first-run default. Stored 0 means no shadows and no stars, 1 hard
	/// shadows and no stars, 2 hard shadows with stars.
	/// </summary>
	int Current_Graphics_Level = 1;
	public int Bank_Index;
	/// <summary>
	/// Nugget floors indexed by Bank_Index. Banking stops once the current floor is 50, which index
	/// 5 reaches first, so entries past that only matter as the next-bank value shown in the UI.
	/// </summary>
	float[] Banked_Levels = new float[] {0f, 5f, 10f, 20f, 35f, 50f, 50f, 50f, 50f, 50f, 50f, 50f, 49f};

	//iDiddy Licence
	public int Max_Bank_Amount;
	public float Achivment_Amount_Diddy_Licence;
	public int Achevment_Text_Counter_A; //Just Nuggets
	public int Achevment_Text_Counter_B;
	public int Current_Bank_Test;
	public Licences_Script My_Licences_Script;
	//iDiddy Licence
	public Hint_Controler_Script My_Hint_Controler_Script;


	void Start () {

		My_Pellelix_GoogleAds.Int_Google_Ads(); // Has to be before anything else to keep chart boost happy


	

			// Every HasKey/SetInt/GetInt block below follows this pattern: on first run it saves
			// the field's current value, then reads it back. Inspector or initializer values
			// therefore act as defaults.
			if(PlayerPrefs.HasKey("ST_GFX_LEVEL"))
			{} 
			else
			{	
				PlayerPrefs.SetInt("ST_GFX_LEVEL",Current_Graphics_Level); //Lowest
				
			} // End of else;
			// A stored value outside 0 to 2 leaves the stars and the light as the scene set them.
			Current_Graphics_Level = PlayerPrefs.GetInt("ST_GFX_LEVEL");
			if(Current_Graphics_Level == 0) //Lowest
			{
				Stars.SetActive(false);
				Game_Light.shadows = LightShadows.None;				
			} 
			if(Current_Graphics_Level ==1)
			{
				Stars.SetActive(false);
				Game_Light.shadows = LightShadows.Hard;				
			}
			if(Current_Graphics_Level == 2)
			{
				Stars.SetActive(true);
				Game_Light.shadows = LightShadows.Hard;
			}



			if(PlayerPrefs.HasKey("ST_Tutorial_Level"))
			{} 
			else
			{	
				PlayerPrefs.SetInt("ST_Tutorial_Level",Tutorial_Level);
				
			} // End of else
			Tutorial_Level = PlayerPrefs.GetInt("ST_Tutorial_Level");






			if(PlayerPrefs.HasKey("ST_TutMove"))
			{} 
			else
			{	
				PlayerPrefs.SetInt("ST_TutMove",Tut_Move);
				
			} // End of else
			Tut_Move = PlayerPrefs.GetInt("ST_TutMove");



			if(PlayerPrefs.HasKey("ST_Tut_Nug"))
			{} 
			else
			{	
				PlayerPrefs.SetInt("ST_Tut_Nug",Tut_Nug);
				
			} // End of else
			Tut_Nug = PlayerPrefs.GetInt("ST_Tut_Nug");





			if(PlayerPrefs.HasKey("ST_Tut_Radar"))
			{} 
			else
			{	
				PlayerPrefs.SetInt("ST_Tut_Radar",Tut_Radar);
				
			} // End of else
			Tut_Radar = PlayerPrefs.GetInt("ST_Tut_Radar");


			// This load is overwritten further down by the ST_BanK read, and ST_BanK is the key
			// WorkOut_Banking_Mk2 saves to.
			if(PlayerPrefs.HasKey("ST_Bank_Level"))
			{} 
			else
			{	
				PlayerPrefs.SetInt("ST_Bank_Level",Bank_Index);
				
			} // End of else
			Bank_Index = PlayerPrefs.GetInt("ST_Bank_Level");
		



			GameCenterManager.submitAchievement(100f,"Hello",true); //Check out of sequence;

		SA_Singleton<GooglePlayManager>.instance.UnlockAchievementById("YOUR_HELLO_ACHIEVEMENT_ID");

			// Creates the banner and preloads interstitials for both ad systems, so stage 2 of
			// Build_Game can show one later.
			My_Pellelix_iOS_iAds.iAd_Banner_Create();
			My_Pellelix_GoogleAds.Start_Bammer();
			My_Pellelix_iOS_iAds.iAd_Load_Interstitia();
			My_Pellelix_GoogleAds.Load_Interstal();



	
				if(PlayerPrefs.HasKey("ST_Nuggets"))
				{} 
				else
				{	
					PlayerPrefs.SetInt("ST_Nuggets",Nuggets);
					
				} // End of if(PlayerPrefs.HasKey("ST_Nuggets"))
				
				
				Nuggets = PlayerPrefs.GetInt("ST_Nuggets");
		
		//ST_MAIN_LEVEL
					if(PlayerPrefs.HasKey("ST_MAIN_LEVEL"))
					{} 
					else
					{	
						PlayerPrefs.SetInt("ST_MAIN_LEVEL",MAIN_GAME_LEVEL);
						
					} // End of if(PlayerPrefs.HasKey("ST_MAIN_LEVEL"))
					
					
					MAIN_GAME_LEVEL = PlayerPrefs.GetInt("ST_MAIN_LEVEL");
					
		//ST_MAIN_LEVEL
		if(PlayerPrefs.HasKey("ST_BanK"))
		{} 
		else
		{	
			PlayerPrefs.SetInt("ST_BanK",Bank_Index);
			
		} // End of if(PlayerPrefs.HasKey("ST_BanK"))
		Bank_Index = PlayerPrefs.GetInt("ST_BanK");
		//MAX_Bank
		if(PlayerPrefs.HasKey("ST_Max_Bank_Amount"))
		{} 
		else
		{	
			PlayerPrefs.SetInt("ST_Max_Bank_Amount",Max_Bank_Amount);
			
		} // End of if(PlayerPrefs.HasKey("ST_Max_Bank_Amount"))
		Max_Bank_Amount = PlayerPrefs.GetInt("ST_Max_Bank_Amount");




		
		// Runs before the UI is filled, so a saved total that already passed a floor moves
		// Bank_Index up first.
		WorkOut_Banking_Mk2();

		// Shows the floor one step above the current bank.
		My_NUG_Next_Bank_UI_Script.Bank_Number = (int)(Banked_Levels[Bank_Index + 1]);
		My_NUG_Next_Bank_UI_Script.Mode = 1;

		Text Nuggets_Text_Update = GUI_Nugget_Text_Object.GetComponent<Text>();
		Nuggets_Text_Update.text = ""+Nuggets;
		// Starting at stage 2 skips the game-over penalty of stage 1 and brings up the start
		// screen after 1.5 s.
		Build_Game_Mode = 2;
		Build_Game_Timer = Time.time + 1.5f;

		// Captured once so the red and green energy flashes can restore the bar's own colour.
		Save_Color = Energy_Bar_Image.color;

	
	
	} //Close Start
	
	
	
	/// <summary>
	/// Each tick runs the tutorial first, then one step of every active sequence. Sequences started
	/// during this frame by an earlier step also get their step here.
	/// </summary>
	void Update ()
	{

		// Mirrors the current bank floor in a public field.
		Current_Bank_Test = (int)Banked_Levels[Bank_Index];
		Process_Tutorals();

		if(Player_Respawn_Mode != 0)
		{
			Reset_Player();
		}
		if(Build_Game_Mode != 0)
		{
			Build_Game();
		}
		if(Update_Nuggets_Mode != 0)
		{
			Update_Nuggets(0);
		}
		if(Energy_Bar_Drain_Mode != 0)
		{
			Energy_Bar_Drain();
		}
		if(Player_Energy_Handeler_Mode != 0)
		{
			Player_Energy_Handeler(0);
		}
		if(Level_Compleate_Mode != 0)
		{
			Level_Complete_Handler();
		}


		if(Need_To_Reset_Nugget_Text == true && Time_To_Nugget_Text_Reset < Time.time)
		{
			Text Nuggets_Text_Size_01 = GUI_Nugget_Text_Object.GetComponent<Text>();
			Nuggets_Text_Size_01.color = new Color(1f, 1f, 1f, 1f);
		}



	} //Close Update







	/// <summary>
	/// Starts when Level_Compleate_Mode is set to 1 from outside this method.
	/// </summary>
	void Level_Complete_Handler()
	{
		if(Level_Compleate_Mode == 1)
		{
			foreach(GameObject Baddy in GameObject.FindGameObjectsWithTag("Baddy"))
			{
				
				// Each baddy is swapped for a spawn effect at its pose. Baddy_Object ends up
				// holding only the last effect created.
				Baddy_Object = Instantiate(SpawnFx, Baddy.transform.position, Baddy.transform.rotation) as GameObject;
				
				Destroy(Baddy);
			} // End of for each item in baddy array
			
			Baddy_Controler.Remove_All_Baddies();
			Level_Compleate_Timer = Time.time + 3.0f;
			Level_Compleate_Mode = 2;
			My_Level_Cleared_Alert_Script.Mode = 2;
		} // End of if for level compleate mode == 1

		if(Level_Compleate_Mode == 2 && Level_Compleate_Timer < Time.time)
		{
			// The level bonus waits until no flash, nugget, respawn or build sequence is running,
			// so none of them is cut short.
			if(Energy_Bar_Drain_Mode != 0)
			{
				return;
			}
			if(Player_Energy_Handeler_Mode != 0)
			{
				return;
			}
			if(Update_Nuggets_Mode != 0)
			{
				return;
			}
			if(Player_Respawn_Mode != 0)
			{
				return;
			}
			if(Build_Game_Mode != 0)
			{
				return;
			}
			//AllReset should be done

			GUI_LEVEL_COMPLETE.SetActive(true);
			// A nonzero amount cancels any pending nugget flash and applies the +5 at once.
			Update_Nuggets(5);
			Level_Compleate_Timer = Time.time + 3.0f;
			Level_Compleate_Mode = 3;
			

		} // End of if for level
		

		if(Level_Compleate_Mode == 3 && Level_Compleate_Timer < Time.time)
		{
			GUI_LEVEL_COMPLETE.SetActive(false);
			Level_Compleate_Mode = 0;
			Player_Lives = 3; //Reset Player Lives
			Gui_Life_Image_01.enabled = true;
			Gui_Life_Image_02.enabled = true;
			Gui_Life_Image_03.enabled = true;
			// Zeroing the mode first makes Reset_Player start a fresh respawn even if one was
			// partway through.
			Player_Respawn_Mode = 0;
			Reset_Player();
			// Calls the spawner's Start again directly to begin the next round.
			This_Spawm_Astorids_Script.Start();
		}
	}

	/// <summary>
	/// The first call turns the bar red and sets a 1 s timer. Update keeps calling until the colour
	/// is restored. Calls made while mode is 1 do not restart the timer.
	/// </summary>
	public void Energy_Bar_Drain()
	{
		if(Energy_Bar_Drain_Mode == 0)
		{
			Energy_Bar_Drain_Mode = 1;
			Energy_Bar_Image.color = new Color(1f, 0f, 0f, 1f);
			Energy_Bar_Drain_Timer = Time.time + 1f;
			
			
		} // End of if for Energy_Bar_Drain_Mode)
		if(Energy_Bar_Drain_Mode == 1 && Energy_Bar_Drain_Timer < Time.time)
		{
			Energy_Bar_Drain_Mode = 0;
			Energy_Bar_Image.color = Save_Color; //Was Save Var;
			
		} // End of if for 
		
		
	}
	
	/// <summary>
	/// The energy change is applied only when mode is 0, so a value passed during the 1 s flash is
	/// dropped. Update calls this with 0 only to end the flash.
	/// </summary>
	public void Player_Energy_Handeler(float This_Energy)
	{
		
		if(Player_Energy_Handeler_Mode == 0)
		{
			Player_Energy_Handeler_Mode = 1;
			Player_Energy_Handeler_Timer = Time.time + 1f;
			if(This_Energy < 0f)
			{
				Energy_Bar_Image.color = new Color(1f, 0f, 0f, 1f);	
			}
			else
			{
				Energy_Bar_Image.color = new Color(0f, 1f, 0f, 1f);	
			}
			Player_Script My_Player_Script = My_Player.GetComponent<Player_Script>();
			My_Player_Script.Energy = My_Player_Script.Energy + This_Energy;
			if(My_Player_Script.Energy > 1f)
			{
				My_Player_Script.Energy = 1f;
				
			}
			// The bar's x scale is twice the energy, so energy 0.8 plus 0.5 clamps to 1 and gives
			// a scale of 2.
			Energy_Bar_Mk2.transform.localScale = new Vector3(My_Player_Script.Energy*2, Energy_Bar_Mk2.transform.localScale.y, Energy_Bar_Mk2.transform.localScale.z);
			
			
		} // End of //if(Player_Energy_Handeler_Mode == 0)
		if(Player_Energy_Handeler_Mode == 1 && Player_Energy_Handeler_Timer < Time.time)
		{
			Player_Energy_Handeler_Mode = 0;
			Energy_Bar_Image.color = Save_Color; //Was Save Var;
			
		} // End of if for 
		
		
	}


	/// <summary>
	/// Called with a nonzero amount to change the total, and by Update with 0 to finish the 1 s
	/// flash.
	/// </summary>
	public void Update_Nuggets(int New_Nuggets)
	{
		
		if(New_Nuggets != 0)
		{ // Stops Coro in its tracks
			Update_Nuggets_Mode = 0;
		}
	
		
		if(Update_Nuggets_Mode == 0)
		{
			Update_Nuggets_Mode = 1;
			
			Nuggets = Nuggets + New_Nuggets;
			
			if(New_Nuggets > 0)
			{
				// Banking runs before the floor clamp so a gain can raise the floor first.
				WorkOut_Banking_Mk2();
			}
			// Example: bank 2 has floor 10; 12 nuggets minus 5 at game over gives 7, which is
			// raised back to 10.
			if(Nuggets < Banked_Levels[Bank_Index])
			{
				Nuggets = (int)Banked_Levels[Bank_Index];
			}

			// Max_Bank_Amount stays 0 until the top bank is reached. After that the next-bank
			// display stops updating here.
			if(Max_Bank_Amount == 0)
			{
				My_NUG_Next_Bank_UI_Script.Bank_Number = (int)(Banked_Levels[Bank_Index + 1]);
				My_NUG_Next_Bank_UI_Script.Mode = 1;	
			}




			//0_1_1
			if(New_Nuggets > 0 && Nuggets < 4)
			{
				GameCenterManager.submitAchievement(100f,"iDiddy_Achivment",true); //Check out of sequence	
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievementById("YOUR_FIRST_NUGGET_ACHIEVEMENT_ID");
			}
					// Past 3 nuggets the nugget hint is switched off for good.
					if(Nuggets > 3 && My_Hint_Controler_Script.Nug_Hint_Mode > -1)
					{
						My_Hint_Controler_Script.Nug_Hint_Mode = -1;
					}
					

			PlayerPrefs.SetInt("ST_Nuggets",Nuggets);

			Text Nuggets_Text_Update = GUI_Nugget_Text_Object.GetComponent<Text>();
			Nuggets_Text_Update.text = ""+Nuggets;
			if(New_Nuggets < 0)
			{
				Nuggets_Text_Update.color = new Color(1f, 0f, 0f, 1f);
			}
			else
			{
				Nuggets_Text_Update.color = new Color(0f, 1f, 0f, 1f);
			}
			Need_To_Reset_Nugget_Text = true; //UpDate Colour Text Back;
			Time_To_Nugget_Text_Reset = Time.time + 1f;
			
			Update_Nuggets_Timer = Time.time + 1f;

			// Only a pickup of exactly 1 gives energy; the bonus of 5 and the penalty of -5 do
			// not.
			if(New_Nuggets == 1)
			{
				GUI_1_NUG_Object.SetActive(true);
				// A single nugget adds 0.5 energy, capped at 1; the bar's x scale is twice the energy.
				float New_Scale = 0.5f;
				Player_Script My_Player_Script = My_Player.GetComponent<Player_Script>();
				My_Player_Script.Energy = My_Player_Script.Energy + New_Scale;
				if(My_Player_Script.Energy > 1f)
				{
					My_Player_Script.Energy = 1f;
					New_Scale = 1f;

				}
				Energy_Bar_Mk2.transform.localScale = new Vector3(My_Player_Script.Energy*2, Energy_Bar_Mk2.transform.localScale.y, Energy_Bar_Mk2.transform.localScale.z);


				Energy_Bar_Image.color = new Color(Energy_Bar_Image.color.r, Energy_Bar_Image.color.g, Energy_Bar_Image.color.b, 1.0f);
			} // End of if New_Nuggets == 1

			
		} // End of if(Update_Nuggets_Mode == 0)
		
		
		
		
		
		if(Update_Nuggets_Mode == 1 && Update_Nuggets_Timer < Time.time)
		{
			// After the flash the bar drops to half opacity until the next single-nugget pickup
			// makes it opaque.
			Energy_Bar_Image.color = new Color(Energy_Bar_Image.color.r, Energy_Bar_Image.color.g, Energy_Bar_Image.color.b, 0.5f);
			GUI_1_NUG_Object.SetActive(false);
			Update_Nuggets_Mode = 0;
		} // End of if for Update_Nuggets_Mode 
		
	} // Close Update_Nuggets
	
	/// <summary>
	/// Advances at most one bank step per call. Example: 22 nuggets at bank 2 (floor 10) reaches
	/// the next floor of 20 and moves to bank 3, reporting 20/250*100 = 8 to the achievement.
	/// </summary>
	void WorkOut_Banking_Mk2()
	{
					// Reaching 50 nuggets without the miner licence jumps straight to bank 5 and
					// grants the licence, skipping the steps in between.
					if(Nuggets > 49 && My_Licences_Script.Licence_Miner == 0)
					{
						Max_Bank_Amount = 1;
						PlayerPrefs.SetInt("ST_Max_Bank_Amount",Max_Bank_Amount);
						Bank_Index = 5;
						PlayerPrefs.SetInt("ST_BanK",Bank_Index);
						GameCenterManager.submitAchievement(100f,"Licence2Diddy",true); //Check out of sequence
						SA_Singleton<GooglePlayManager>.instance.IncrementAchievementById("YOUR_LICENCE_ACHIEVEMENT_ID", 250);
						My_Licences_Script.Licence_Miner = 1;
					}
		//0_1_0
		Achevment_Text_Counter_A++;
		//0_1_0
		if(Banked_Levels[Bank_Index] == 50)
		{
			// Floor 50 is the top, so neither the saved index nor the alerts change again.
			return; // Already max
		}
		if(Nuggets >= Banked_Levels[Bank_Index + 1])
		{

			Bank_Index++;

			PlayerPrefs.SetInt("ST_BanK",Bank_Index);
			if(Banked_Levels[Bank_Index] == -1)
			{
				Bank_Index--;
				return;
			}

			// Floor as a percentage of 250, used as the achievement progress.
			Achivment_Amount_Diddy_Licence = (Banked_Levels[Bank_Index]/250f)*100f;

		//+++++++++++ CODE RELATED TO DO WITH Banked Licence+++++++++++++++++++++++++++++
			if(Banked_Levels[Bank_Index] == 50f)
			{
				Max_Bank_Amount = 1;
				PlayerPrefs.SetInt("ST_Max_Bank_Amount",Max_Bank_Amount);
				GameCenterManager.submitAchievement(100f,"Licence2Diddy",true); //Check out of sequence
				SA_Singleton<GooglePlayManager>.instance.IncrementAchievementById("YOUR_LICENCE_ACHIEVEMENT_ID", 250);
				My_Licences_Script.Licence_Miner = 1;
			}
			else
			{
				GameCenterManager.submitAchievement(Achivment_Amount_Diddy_Licence,"Licence2Diddy",false); //Check out of sequence
				SA_Singleton<GooglePlayManager>.instance.IncrementAchievementById("YOUR_LICENCE_ACHIEVEMENT_ID", (int)Achivment_Amount_Diddy_Licence);
			}
			//+++++++++++ CODE RELATED TO DO WITH Banked Licence+++++++++++++++++++++++++++++
				Achevment_Text_Counter_B++;
				My_NUG_Next_Bank_UI_Script.Bank_Number = (int)(Banked_Levels[Bank_Index + 1]);
				// Asks the banked alert to play for the new floor.
				My_Banked_Alert_Script.Mode = 2;

		}

	} //Close WorkOut_Banking_Mk2
	
	
	//Close General Not directly Unity Engiune

	
	
	void Reset_Player()
	{
		// Stage 0 hides the ship and moves the camera to the spawn point. Stage 1 restores the
		// ship after 2 s. Stage 2 removes GET READY after a further 1 s.
		if(Player_Respawn_Mode == 0)
		{
			My_Player.SetActive(false);
			Player_Respawn_Mode = 1;
			Camera.main.transform.position =  Player_Spawn.transform.position;
			Player_Respawn_Timer = Time.time + 2f;
			GUI_GET_READY_Text_Object.SetActive(true);
			
			
		}
		if(Player_Respawn_Mode == 1 && Player_Respawn_Timer < Time.time)
		{
			Player_Respawn_Mode = 2;
			My_Player.SetActive(true);
			// Clears leftover motion and restores physics settings, keeping the ship on a flat
			// plane that turns only about Y.
			My_Player.transform.rigidbody.velocity = Vector3.zero;
			My_Player.transform.rigidbody.angularVelocity = Vector3.zero;
			My_Player.transform.rigidbody.useGravity = false;
			My_Player.transform.rigidbody.constraints = RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationZ;
			// Works out to a linear drag of 0.15.
			My_Player.transform.rigidbody.drag = 0.75f / 5f * 1f;
			My_Player.transform.rigidbody.angularDrag = 5;
			My_Player.transform.rigidbody.mass = 1f;
			My_Player.transform.position = Player_Spawn.transform.position;
			My_Player.transform.rotation = Player_Spawn.transform.rotation;
			Player_Script My_Player_Script = My_Player.GetComponent<Player_Script>();
			My_Player_Script.New_Ship();
			Player_Respawn_Timer = Time.time + 1f;
		}
		if(Player_Respawn_Mode == 2 && Player_Respawn_Timer < Time.time)
		{
			Player_Respawn_Mode = 0;
			GUI_GET_READY_Text_Object.SetActive(false);
		}
		
	} // End of void Reset_Player
	
	/// <summary>
	/// Going from 3 to 2 lives hides the first icon, and so on. While lives remain, the ship
	/// respawns and the score is sent.
	/// </summary>
	public void Player_Lose_A_Life()
	{
		Player_Lives --;
		
		if(Player_Lives == 2)
		{
			Gui_Life_Image_01.enabled = false;
		}
		if(Player_Lives == 1)
		{
			Gui_Life_Image_02.enabled = false;
		}
		if(Player_Lives == 0)
		{
			Gui_Life_Image_03.enabled = false;
		}
		if (Player_Lives > 0)
		{
			Reset_Player();
			My_Scoring_Script.Send_Score_To_iOS();
		}
		else
		{
			// All_Lives_Lost makes sure game over is triggered only once until stage 100 of
			// Build_Game clears it.
			if(!All_Lives_Lost)
			{
				Build_Game_Mode = 1;
			}
		}
		
	}
	
	
	public void Build_Game()
	{
		
		
		
		// Stage 1 moves on at once, so the game-over text and the -5 penalty apply in a single
		// call.
		if(Build_Game_Mode == 1)
		{

			All_Lives_Lost = true;

			Build_Game_Mode = 2;
			
			Build_Game_Timer = Time.time + 1.5f;
			
			GUI_GAME_OVER_Text_Object.SetActive(true);
			// The loss is limited by the bank floor clamp in Update_Nuggets.
			Update_Nuggets(-5); // 0_1_9 Lose 5 nuggets for game over
			
		} // End of for build_game_mode == 1
		
		if(Build_Game_Mode == 2 && Build_Game_Timer < Time.time)
		{

			//0_1_8
			Camera.main.transform.position = Player_Spawn.transform.position; //0_1_9 Moved from above
			//0_1_8
			Build_Game_Mode = 3;
			GUI_GAME_OVER_Text_Object.SetActive(false);
			GUI_START_Text_Object.SetActive(true);
			Restart_Button.SetActive(true);
			// Clears baddies the same way the level-complete sequence does before the start screen
			// appears.
			foreach(GameObject Baddy in GameObject.FindGameObjectsWithTag("Baddy"))
			{
				
				Baddy_Object = Instantiate(SpawnFx, Baddy.transform.position, Baddy.transform.rotation) as GameObject;
				
				Destroy(Baddy);
			} // End of for each item in baddy array
			
			Baddy_Controler.Remove_All_Baddies();
			// Interstitials are skipped until a restart has completed once.
			if(Fisrt_Time_Run == false)
			{
				My_Pellelix_iOS_iAds.iAd_Show_Interstitia();
				My_Pellelix_GoogleAds.Show_Interstal();
			}
			
			
			
		} // End of for build_game_mode == 2
		
		
		if(Build_Game_Mode == 4)
		{
			// Preloads the next interstitial for the following game over.
			My_Pellelix_iOS_iAds.iAd_Load_Interstitia();
			My_Pellelix_GoogleAds.Load_Interstal();
			My_Pellelix_GoogleAds.Show_Banner();
			Build_Game_Mode = 5;
			Restart_Button.SetActive(false);
			Build_Game_Timer = Time.time + 0.5f;
			Fisrt_Time_Run = false;
			
		} // End of for build_game_mode == 4
		
		if(Build_Game_Mode == 5 && Build_Game_Timer < Time.time)
		{
			Build_Game_Mode = 100;
			
			
			
			
			GUI_START_Text_Object.SetActive(false);
			Reset_Player();
		} // End of for build_game_mode == 5
		
		// Stage 5 sets 100 just above, so lives are restored in the same call that starts the
		// respawn.
		if(Build_Game_Mode == 100)
		{			
			All_Lives_Lost = false;
			
			Player_Lives = 3;
			Gui_Life_Image_01.enabled = true;
			Gui_Life_Image_02.enabled = true;
			Gui_Life_Image_03.enabled = true;
			Build_Game_Mode = 0;
		}
	} // End of Build_Game
	
	/// <summary>
	/// Tut_Zone is switched off each frame and switched back on by the active stage. Stages run in
	/// order: 0 move, 1 nugget, 2 hand-off, 5 radar, 6 finished.
	/// </summary>
	void Process_Tutorals()
	{
		// A pending Tutorial_Level_Timer pauses every stage, including the zone reset below.
		if(Tutorial_Level_Timer != -1 && Tutorial_Level_Timer > Time.time)
		{
			return;
		}
		Tut_Zone.SetActive(false);
		if(Tutorial_Level == 0)
		{

			My_Hint_Controler_Script.Nug_Hint_Mode = 0; 

			Tut_Zone.SetActive(true);

			if(Tut_Move == -1) //Enable
			{
				Tut_Move = 0;
				Tut_Move_GameObject.SetActive(true);
			}
			// Movement counts once its threshold passes 40 in either direction.
			if(Tut_Move_Treshold > 40 && Tut_Move == 0 || Tut_Move_Treshold < -40 && Tut_Move == 0 )
			{
				Tut_Move = 1;
			}

			if(Tut_Move == 1)
			{
				My_Hint_Controler_Script.Nug_Hint_Mode = 1;
				My_Tut_Done_Alert_Script.Mode = 2;
				Tut_Move = 2;
				PlayerPrefs.SetInt("ST_TutMove",Tut_Move);
				Tut_Move_GameObject.SetActive(false);
				Tutorial_Level_Timer = Time.time + 4f;
				Tutorial_Level = 1;
				PlayerPrefs.SetInt("ST_Tutorial_Level",Tutorial_Level);

				// Puts the nugget stage in its setup state, ready for stage 1.
				Tut_Nug = -1; //Turn off nugget level
				return;
				
			}

		}
		if(Tutorial_Level == 1)
		{
			Tut_Zone.SetActive(true);
			Demo_Nugget_Object.SetActive(true);

			// Collecting the demo nugget ends stage 1 and adds an 8 s pause before stage 2.
			if(Demo_Nugget.counter > 0)
			{
				My_Tut_Done_Alert_Script.Mode = 2;
				Tut_Nug_GameObject_01.SetActive(false);
				Tut_Nug_GameObject_02.SetActive(false);
				Tut_Nug = 2;
				PlayerPrefs.SetInt("ST_Tut_Nug",Tut_Nug);
				Tutorial_Level = 2;
				PlayerPrefs.SetInt("ST_Tutorial_Level",Tutorial_Level);
				Tutorial_Level_Timer = Time.time + 8f;
				Tut_Zone.SetActive(false);
				GUI_GET_READY_Text_Object.SetActive(true);
				return;
			} // End of if demo_nugget.counter > 0
			else
			{

				// Nugget stage states: -1 waits for the beam to be off and then shows the first
				// prompt; 0 waits for the beam; 1 shows the second prompt and the processor, then
				// goes back to -1.
				if(Tut_Nug == -1 && My_Tractor_Beam_Script.Tracktor_Beam_On == 0)
				{
					Tut_Nug = 0;
					Tut_Nug_GameObject_01.SetActive(true);
					Nug_Tut_Spawn_Script.Mode = 1;
					Tut_Nug_GameObject_02.SetActive(false);
					Nugget_Processer.SetActive(false);
				}
				if(My_Tractor_Beam_Script.Tracktor_Beam_On == 1 & Tut_Nug == 0)
				{
					Tut_Nug = 1;
				}
				if(Tut_Nug == 1)
				{
					Tut_Nug = -1;
					Nug_Tut_Spawn_Script.Mode = 3;
					Tut_Nug_GameObject_02.SetActive(true);
					Nugget_Processer.SetActive(true);
				}
			}
		} // End of if tutorial == 1

		// Stage 2 moves to 5 in the same call, so the radar prompt starts on the same frame the 8
		// s pause ends.
		if(Tutorial_Level == 2)
		{
			My_Hint_Controler_Script.Nug_Hint_Mode = 2;
			Tutorial_Level = 5;
			PlayerPrefs.SetInt("ST_Tutorial_Level",Tutorial_Level);
			GUI_GET_READY_Text_Object.SetActive(false);
		}
		if(Tutorial_Level == 5)
		{
			if(Tut_Radar == -1) //Enable
			{
				Tut_Radar = 0;
				Tut_Radar_GameObject.SetActive(true);
			}
			// The radar prompt counts as done once its threshold passes 2.
			if(Tut_Radar_Treshold > 2 && Tut_Radar == 0)
			{
				Tut_Radar = 1;
			}
			
			if(Tut_Radar == 1)
			{
				My_Tut_Done_Alert_Script.Mode = 2;
				Tut_Radar = 2;
				PlayerPrefs.SetInt("ST_Tut_Radar",Tut_Radar);
				Tut_Radar_GameObject.SetActive(false);
				GameCenterManager.submitAchievement(100f,"PaperWork_Done",true); //Check out of sequence
				SA_Singleton<GooglePlayManager>.instance.UnlockAchievementById("YOUR_PAPERWORK_ACHIEVEMENT_ID");
				// 6 matches none of the stage checks, so from here the tutorial only switches
				// Tut_Zone off each frame.
				Tutorial_Level = 6; // Turn off tut
				PlayerPrefs.SetInt("ST_Tutorial_Level",Tutorial_Level);
				
			}
			
		} // End of if Tutorial_Level = 5 / Radar Game Index
		
	}



} // Class Close
