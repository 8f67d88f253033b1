// Jobs 18 to 20: UFOs, the tutorial, the pause menu; and the rules they rest on.
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Enemy_Tutorial_Pause_Tests : Game_Test
{
	/// <summary>
	/// Every object that must be active while the pause menu is open.
	/// </summary>
	static readonly string[] Menu = { "Pause_Screen", "Paused_Background", "Paused_Audio_Button", "Paused_Info_Button", "Paused_Instructions_Button", "Paused_Home_Button", "Paused_Close_Button", "Paused_Achivments", "Paused_Leaderboard", "Paused_GFX_Button" };

	static void On(bool on, params string[] names) { foreach (string n in names) Assert.Equal(on, Obj(n).activeSelf); }
	static int Pref(string key) { return PlayerPrefs.GetInt(key); }
	/// <summary>
	/// Runs up to 5000 frames and then asserts the condition, so a condition that never comes fails
	/// the test instead of looping forever.
	/// </summary>
	static void Until(System.Func<bool> f) { for (int i = 0; i < 5000 && !f(); i++) Host.Frame(); Assert.True(f()); }
	static int Score() { return Get<Scoring_Script>("Scoring").Current_Score; }
	static Baddy_Controler_Script Keeper() { return Get<Baddy_Controler_Script>("Baddy_Controler"); }
	static Missile_Handeler_Script Handler() { return Get<Missile_Handeler_Script>("Missile_Handeler"); }
	static void Ui(string call) { Run("ui GameUiManager_Script." + call); }

	/// <summary>
	/// Holds B for two steps, hits the given UFO with the missile that was fired, then waits 1.5 s
	/// before the caller checks the result.
	/// </summary>
	static void Shoot(GameObject ufo)
	{
		Run("ui GameUiManager_Script.B_Button_ true", "wait 0.04", "ui GameUiManager_Script.B_Button_ false");
		Host.Hit(ufo, Obj("Player_Missile(Clone)"));
		Run("wait 1.5");
	}

	[Fact]
	public void Job_18_ufos()
	{
		Play();
		// No UFO may exist at 3.2 s, and exactly one must exist by 3.4 s.
		Run("wait 3.2");
		Assert.Equal(0, Clones("UFO_Type_1") + Clones("UFO_Type_2"));
		Run("wait 0.2");
		// The type taken from the live clone sets the expected score: 50 for type 1, 100 for type
		// 2.
		int type = Clones("UFO_Type_1") > 0 ? 1 : 2;
		GameObject ufo = Obj("UFO_Type_" + type + "(Clone)"), ship = Obj("Player");
		Assert.Equal(1, Clones("UFO_Type_1") + Clones("UFO_Type_2"));
		// Over 2 s the UFO must close on the ship by more than one unit and face it to within 0.1.
		float far = Vector3.Distance(ufo.transform.position, ship.transform.position);
		Run("wait 2");
		Assert.True(Vector3.Distance(ufo.transform.position, ship.transform.position) < far - 1f);
		Vector3 to = (ship.transform.position - ufo.transform.position).normalized;
		Assert.True(Vector3.Distance(ufo.transform.TransformDirection(Vector3.forward), to) < 0.1f);
		// Placed one unit from the ship, the UFO must stop dead after one step.
		ufo.transform.position = ship.transform.position - to;
		Run("wait 0.02");
		Assert.Equal(Vector3.zero, ufo.rigidbody.velocity);
		// The handler's count must reach 1 one step after the missile appears.
		Until(() => Clones("UFO_Missile") > 0);
		GameObject missile = Obj("UFO_Missile(Clone)");
		Run("wait 0.02");
		Assert.Equal(1, Handler().Missiles);
		// The missile must fly without gravity for about 3 s, then fall, and be gone about 1 s
		// later with one explosion left behind.
		Run("wait 2.9");
		Assert.False(missile.rigidbody.useGravity);
		Run("wait 0.2");
		Assert.True(missile.rigidbody.useGravity);
		Run("wait 0.8");
		Assert.True(missile != null);
		Run("wait 0.2");
		Assert.True(missile == null && Clones("UFO_Missile_Explosion") == 1);
		Assert.Equal(Clones("UFO_Missile"), Handler().Missiles);
		// The first hit must score nothing and the second must kill, so a UFO takes two hits.
		Shoot(ufo);
		Assert.Equal(0, Score());
		Shoot(ufo);
		Assert.Equal(50 * type, Score());
		Assert.Equal(1, Clones("UFO_Debri"));
		// A dead UFO falls, is retagged BaddyDEAD, explodes within 170 frames and is destroyed
		// within 0.2 s after that.
		Assert.True(ufo.rigidbody.useGravity && ufo.tag == "BaddyDEAD");
		bool boom = false;
		for (int i = 0; i < 170; i++) { Host.Frame(); boom |= Clones("Crashing_Explosion") > 0; }
		Assert.True(ufo != null && boom);
		Run("wait 0.2");
		Assert.True(ufo == null);
		// The keeper's per-type counts must match the live clones once the dead UFO is gone.
		Assert.Equal(Clones("UFO_Type_1") + Clones("UFO_Type_2"), Keeper().Baddies_Type_01 + Keeper().Baddies_Type_02);
	}

	[Fact]
	public void Rule_ufo_count_and_death_once()
	{
		// With three UFOs two share a type, so a removal counted twice shows in the keeper's count.
		Play();
		var keeper = Keeper();
		Until(() => Clones("UFO_Type_1") + Clones("UFO_Type_2") == 3);
		// After 12 more seconds the live count must reach Max_Baddies.
		Run("wait 12");
		Assert.Equal(keeper.Max_Baddies, Clones("UFO_Type_1") + Clones("UFO_Type_2"));
		// Picks a type with at least two live UFOs, so counting its removal twice would leave the
		// keeper's count off by one.
		string name = Clones("UFO_Type_1") > 1 ? "UFO_Type_1" : "UFO_Type_2";
		GameObject ufo = Obj(name + "(Clone)");
		int score = Score(), debris = Clones("UFO_Debri");
		Shoot(ufo);
		Shoot(ufo);
		Assert.Equal(score + (name == "UFO_Type_1" ? 50 : 100), Score());
		// A third hit on an already dead UFO must add neither score nor debris.
		Shoot(ufo);
		Assert.Equal(score + (name == "UFO_Type_1" ? 50 : 100), Score());
		Assert.Equal(debris + 1, Clones("UFO_Debri"));
		Run("wait 3");
		Assert.True(ufo == null);
		Assert.Equal(Clones("UFO_Type_1"), keeper.Baddies_Type_01);
		Assert.Equal(Clones("UFO_Type_2"), keeper.Baddies_Type_02);
	}

	[Fact]
	public void Rule_ufo_missile_limit()
	{
		Play();
		var handler = Handler();
		Until(() => Clones("UFO_Type_1") + Clones("UFO_Type_2") > 0);
		// At the cap, a missile may appear but must be gone one step later, and the count must
		// stay at the cap.
		handler.Missiles = handler.Max_Missiles;
		Until(() => Clones("UFO_Missile") > 0);
		Run("wait 0.02");
		Assert.Equal(0, Clones("UFO_Missile"));
		Assert.Equal(handler.Max_Missiles, handler.Missiles);
		// One below the cap, the missile must stay and the count must rise to the cap.
		handler.Missiles = handler.Max_Missiles - 1;
		Until(() => Clones("UFO_Missile") > 0);
		Run("wait 0.02");
		Assert.Equal(1, Clones("UFO_Missile"));
		Assert.Equal(handler.Max_Missiles, handler.Missiles);
	}

	[Fact]
	public void Job_19_tutorial()
	{
		// On a first run the move tutorial shows, and the demo hand has no Rigidbody.
		Game(first_run: true);
		On(true, "Tut_Move");
		Assert.Null(Obj("Demo_Hand").rigidbody);
		Run("wait 0.7");
		float x = Obj("Swipe_Hand").transform.position.x;
		Run("wait 0.4");
		// The swipe hand must start on the positive x side and move toward smaller x.
		Assert.True(x > 0f && Obj("Swipe_Hand").transform.position.x < x);
		Run("stick 1 0", "wait 0.8");
		// 0.8 s at the stub's fixed step of 0.02 s is 40 steps, the value the threshold must hold.
		Assert.Equal(40f, Get<Game_Contorler_Script>("Game_Controler").Tut_Move_Treshold);
		On(true, "Tut_Move");
		// Tut_Move must stay on through the step that reaches 40 and close only on the next one,
		// saving ST_TutMove 2 and tutorial level 1.
		Run("wait 0.02", "stick off");
		On(false, "Tut_Move");
		Assert.True(Said("play Tut_Done") && Pref("ST_TutMove") == 2 && Pref("ST_Tutorial_Level") == 1);
		// The demo nugget must still be hidden at 3.9 s and appear by 4.1 s, with only the first
		// nugget step shown.
		Run("wait 3.9");
		On(false, "Demo_Nugget", "Tut_Nug_01");
		Run("wait 0.2");
		On(true, "Demo_Nugget", "Tut_Nug_01", "Tut_Pointer");
		On(false, "Tut_Nug_02", "Nugget_Processer");
		Assert.True(Obj("Demo_Hand").activeInHierarchy);
		// Moving the demo nugget into the grab zone must advance to the second step and switch the
		// processor on.
		Run("move Demo_Nugget 0 15.05745 -5", "enter Grab_Zone Demo_Nugget", "wait 0.04");
		On(true, "Tut_Nug_02", "Nugget_Processer");
		float z = Obj("Point_Hand").transform.position.z;
		Run("wait 0.3");
		Assert.True(Obj("Point_Hand").transform.position.z > z);
		// Delivering the demo nugget must save ST_Tut_Nug 2 and tutorial level 2, and show GET
		// READY.
		Run("enter Demo_Nugget Nugget_Safe_Zone", "wait 0.02");
		Assert.True(Pref("ST_Tut_Nug") == 2 && Pref("ST_Tutorial_Level") == 2);
		On(true, "GET_READY_Text");
		On(false, "Tut_Nug_01", "Tut_Nug_02");
		// Eight seconds later the demo hand must be destroyed and the level must be 5, with the
		// radar step shown.
		Run("wait 8");
		Assert.Null(Obj("Demo_Hand"));
		Assert.Equal(5, Pref("ST_Tutorial_Level"));
		On(false, "GET_READY_Text");
		On(true, "Tut_Radar");
		// The woosh must come between 0 and 3.1 s into the radar step, and the radar object must
		// be destroyed one second after that.
		Assert.False(Said("play Woosh"));
		Run("wait 3.1");
		Assert.True(Said("play Woosh"));
		Run("wait 1");
		Assert.Null(Obj("Tut_Radar"));
	}

	[Fact]
	public void Rule_tutorial_keys()
	{
		Game(first_run: true);
		// A first run must write tutorial level 0 and -1 for each step key, and the UFO keeper
		// must start in mode 0.
		Assert.True(Pref("ST_Tutorial_Level") == 0 && Pref("ST_TutMove") == -1 && Pref("ST_Tut_Nug") == -1 && Pref("ST_Tut_Radar") == -1);
		Assert.Equal(0, Keeper().Mode);
		// Each block of saved prefs must make the next first run skip straight to the matching
		// step; a game that is not a first run shows no tutorial object.
		PlayerPrefs.SetInt("ST_Tutorial_Level", 1);
		PlayerPrefs.SetInt("ST_TutMove", 2);
		Game(first_run: true);
		On(false, "Tut_Move");
		On(true, "Demo_Nugget", "Tut_Nug_01");
		PlayerPrefs.SetInt("ST_Tutorial_Level", 5);
		PlayerPrefs.SetInt("ST_Tut_Nug", 2);
		Game(first_run: true);
		On(false, "Tut_Move", "Demo_Nugget", "Tut_Nug_01");
		On(true, "Tut_Radar");
		Assert.Equal(1, Keeper().Mode);
		Game();
		On(false, "Tut_Move", "Demo_Nugget", "Tut_Nug_01", "Tut_Radar");
	}

	[Fact]
	public void Job_20_pause_menu()
	{
		Play();
		// The score is set before pausing, so the pause screen must show 150 and report it to both
		// leaderboards.
		Get<Scoring_Script>("Scoring").Score_Update(150);
		Run("touch 4 down", "touch 4 up", "wait 0.02");
		Assert.Equal("150", Get<Text>("Paused_Score_Text").text);
		Assert.True(Said("GameCenter: reportScore YOUR_SCORE_LEADERBOARD_ID 150") && Said("GooglePlay: SubmitScoreById YOUR_SCORE_LEADERBOARD_ID 150"));
		On(true, Menu);
		On(false, "Touch_Controls");
		// While paused, time must not advance over a 0.1 s wait.
		float t = Time.time;
		Run("wait 0.1");
		Assert.True(Time.timeScale == 0f && Time.time == t);
		Ui("Un_Pause_Game false");
		Assert.True(Time.timeScale == 1f && Obj("Touch_Controls").activeSelf);
		Get<Scoring_Script>("Scoring").Score_Update(100);
		// A second pause must show the running total, 150 + 100 = 250.
		Run("touch 4 down", "touch 4 up", "wait 0.02");
		Assert.True(Time.timeScale == 0f && Obj("Paused_Score_Text").activeInHierarchy);
		Assert.Equal("250", Get<Text>("Paused_Score_Text").text);
		// Each panel toggle must hide the pause background and bring it back when closed.
		Ui("Toggle_Instructions true");
		On(true, "Diddy_Help", "Diddy_Help_Close_Button");
		On(false, "Paused_Background", "Paused_Home_Button");
		Ui("Toggle_Instructions false");
		On(false, "Diddy_Help");
		On(true, "Paused_Background", "Paused_Home_Button");
		Ui("Toggle_Info true");
		On(true, "Info_Back_Pannel", "Info_Text", "Info_Close_Button");
		On(false, "Paused_Background");
		Ui("Toggle_Info false");
		On(false, "Info_Back_Pannel");
		On(true, "Paused_Background");
		// Audio must flip ST_Mute and the listener pause on each call.
		Ui("Audio");
		Assert.True(Pref("ST_Mute") == 1 && AudioListener.pause);
		Ui("Audio");
		Assert.True(Pref("ST_Mute") == 0 && !AudioListener.pause);
		// Starting from the default level 1, Graphics_Level must go to 2 with stars, then to 0
		// with no stars and no shadows.
		Ui("Graphics_Level");
		Assert.True(Obj("Stars").activeSelf && Pref("ST_GFX_LEVEL") == 2);
		Ui("Graphics_Level");
		Assert.True(!Obj("Stars").activeSelf && Get<Light>("Game_Light").shadows == LightShadows.None && Pref("ST_GFX_LEVEL") == 0);
		Ui("Quit_Game");
		On(true, "Exit_Game_Background", "Exit_Game_Text", "Exit_Game_Yes", "Exit_Game_No");
		On(false, "Paused_Background");
		Ui("Quit_Game_NO");
		On(false, "Exit_Game_Background", "Exit_Game_Yes");
		On(true, "Paused_Background", "Paused_Home_Button");
		// Quitting must destroy both banners and ask for the title scene; the level must load only
		// after the next step, with time scale back at 1.
		Ui("Quit_Game_YES");
		Assert.True(Said("iAd: banner 2 destroyed") && Said("GoogleAd: banner 1 destroyed") && Said("LoadLevel Title_Scean"));
		Run("wait 0.02");
		Assert.True(Time.timeScale == 1f && Obj("Player") == null && Obj("Title_Camera") != null);
	}

	[Fact]
	public void Rule_pause_through_zone_4()
	{
		// Pausing turns the touch controls off, so zone 4 cannot close the menu; the menu's close hides
		// the pause screen and the mini licence on it, and one release opens them again.
		PlayerPrefs.SetInt("ST_Licence_Level", 1);
		PlayerPrefs.SetInt("ST_Licence_Miner", 4);
		Play();
		var pause = Get<Pause_Controler_Script>("Pause_Controler");
		// The second pause press must change nothing, so Pause_Counter stays 0.
		Run("touch 4 down", "touch 4 up", "wait 0.02", "touch 4 down", "touch 4 up", "wait 0.02");
		Assert.True(Time.timeScale == 0f && pause.Pause_Counter == 0);
		On(true, Menu);
		Assert.True(Obj("Mini_Licence_Miner").activeInHierarchy);
		Ui("Un_Pause_Game false");
		Assert.Equal(1f, Time.timeScale);
		Assert.False(Obj("Pause_Screen").activeInHierarchy || Obj("Mini_Licence_Miner").activeInHierarchy);
		Run("touch 4 down", "touch 4 up", "wait 0.02");
		Assert.True(Time.timeScale == 0f && pause.Pause_Counter == 0);
		On(true, Menu);
		Assert.True(Obj("Mini_Licence_Miner").activeInHierarchy);
	}
}
