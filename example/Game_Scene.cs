// "Game Screen 01" as its scene would hold it, built in code.
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
	/// <summary>
	/// Adds a Rigidbody before the script and returns the script. Gravity is off unless asked for,
	/// and Y position plus X and Z rotation are frozen, so the body moves only across the
	/// horizontal plane and turns only about Y. Callers reach the Rigidbody afterwards through
	/// g.rigidbody, as the drag settings below do.
	/// </summary>
	static T Body<T>(GameObject g, bool gravity = false) where T : Component, new()
	{
		Rigidbody r = g.AddComponent<Rigidbody>();
		r.useGravity = gravity;
		r.constraints = RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationZ;
		return g.AddComponent<T>();
	}

	/// <summary>
	/// Each call makes a new named object that carries only a ParticleSystem.
	/// </summary>
	static ParticleSystem Particles(string name) { return Make(name).AddComponent<ParticleSystem>(); }

	/// <summary>
	/// Objects are made before they are wired, so each reference set later points at something
	/// already built in this method; the game controller is created near the top for that reason,
	/// and most of its fields are filled in the wiring section at the end.
	/// </summary>
	static void Game()
	{
		// Height shared by the playfield objects; because Body freezes Y, bodies made at this
		// height stay on it.
		const float Y = 15.05745f;
		// The listener sits at y 30, the same height as the main camera below; its transform is
		// handed to every script here that takes a listener.
		GameObject listener = Make("Listener", "Listener", y: 30f);
		Transform ear = listener.transform;
		GameObject plugins = Make("Plugins");
		// Four plugin scripts share one object; the controller and the UI manager get references
		// to them at the end.
		var ads = plugins.AddComponent<Pellelix_iOS_iAds>();
		var google_ads = plugins.AddComponent<PELLELIX_GoogleAd_Script>();
		var google_play = plugins.AddComponent<PELLELIX_GooglePlay_Script>();
		var center = plugins.AddComponent<Pellelix_iOS_Game_Center_InGame>();
		// These two objects carry only their names.
		Make("GameCenterManager");
		Make("iAdBannerController");
		Make("iOS_InGame").AddComponent<iOS_InGame_Script>().This_Text = Label("iOS_InGame_Label", "");

		// Made with a matching tag, so it can be found by tag as well as by name.
		var scoring = Make("Scoring", "Scoring").AddComponent<Scoring_Script>();
		var hints = Make("Hint_Controler", "Hint_Controler").AddComponent<Hint_Controler_Script>();
		hints.Nug_Hint_Mode = 0;
		Make("Missile_Handeler", "Missile_Handeler").AddComponent<Missile_Handeler_Script>().Max_Missiles = 3;
		var licence = Make("Licence").AddComponent<Licences_Script>();
		var controller = Make("Game_Controler").AddComponent<Game_Contorler_Script>();
		var touch = Make("Touch_Controls").AddComponent<TouchController>();

		// Scenery
		GameObject stars = Make("Stars", active: false);
		Light light = Make("Game_Light").AddComponent<Light>();
		light.shadows = LightShadows.Hard;
		Make("Ground", "Ground", y: 0f);
		GameObject processor = Make("Nugget_Processer", x: 0f, y: Y, z: 0f);
		Make("Nugget_Safe_Zone", "Nugget_Safe_Zone", x: 0f, y: Y, z: 0f).AddComponent<Nugget_Safe_Zone_Script>();
		// Burst returns a prefab template rather than a live effect; the same holds for each Burst
		// and Fx call below.
		Make("Smelter", x: 1f, y: Y, z: 1f).AddComponent<Smelting_Flames_Script>().Flames = Burst("Flames");
		Make("Grinder", x: -1f, y: Y, z: 1f).AddComponent<Grind_Script>().Speed = 90f;
		var debris = Make("Debri_Spawner", x: -25f, y: Y, z: 25f).AddComponent<Spawn_Debri_Script>();
		debris.Debri_Black = Fx("Debri_Black");
		debris.Amount = 10;
		// The two mines use different script types, both wired to the controller with a desired
		// scale of 2.
		var mine_1 = Make("Mine_1", x: 2f, y: Y).AddComponent<Change_Mine_Scales>();
		mine_1.Game_Controler = controller;
		mine_1.Mine_Scale_Desired = 2f;
		var mine_2 = Make("Mine_2", x: -2f, y: Y).AddComponent<Change_Mine_Sizes>();
		mine_2.Game_Controler = controller;
		mine_2.Mine_Scale_Desired = 2f;

		// The ship
		GameObject spawn = Make("Player_Spawn", x: 0f, y: Y, z: -6f);
		GameObject player = Make("Player", "Player", x: 0f, y: Y, z: -6f);
		// No gravity is asked for, so the ship stays at height Y.
		var ship = Body<Player_Script>(player);
		// Set after Body, because Body is what adds the Rigidbody.
		player.rigidbody.drag = 0.15f;
		player.rigidbody.angularDrag = 5f;
		GameObject ui_object = Make("GameUiManager");
		ui_object.AddComponent<Button>();
		var ui = ui_object.AddComponent<GameUiManager_Script>();
		ship.My_GameUiManager_Script = ui;
		ship.My_Listener = ear;
		// Two audio sources on the ship: a looping thruster sound that plays on awake, and a
		// second one for the one-shot clips assigned next.
		ship.Thrusters = player.AddComponent<AudioSource>();
		ship.Thrusters.clip = Clip("Thrusters");
		ship.Thrusters.loop = true;
		ship.Thrusters.playOnAwake = true;
		ship.Audio_FX = player.AddComponent<AudioSource>();
		ship.Rock_Hit_AFX = Clip("Rock_Hit");
		ship.Crashing_AFX = Clip("Crashing");
		ship.Start_AFX = Clip("Ship_Start");
		ship.Test_AFX = Clip("Ship_Crashing");
		ship.Shield_Boost = Clip("Shield_Boost");
		ship.Life_Lost = Clip("Life_Lost");
		ship.Game_Controler = controller.gameObject;
		ship.This_Game_Controler_Script = controller;
		// One bar object, doubled in width with a half-transparent image, is shared by the ship
		// and the controller, which also gets the Image.
		GameObject bar = Make("Energy_Bar_Mk2");
		bar.transform.localScale = new Vector3(2f, 1f, 1f);
		Image bar_image = Picture(bar, "Energy_Bar");
		bar_image.color = new Color(1f, 1f, 1f, 0.5f);
		ship.Energy_Bar_Mk2 = bar;
		ship.Energy_Bar = Make("Energy_Bar");
		ship.Energy_Bar.AddComponent<GUIBarScript>();
		ship.Partical_Object_01 = Particles("Thrust_1");
		ship.Partical_Object_02 = Particles("Thrust_2");
		ship.Partical_Object_03 = Particles("Thrust_3");
		ship.Partical_Object_04 = Particles("Thrust_4");
		ship.Partical_Vaper = Particles("Vapour_Trail");
		ship.Player_Explode_Fx = Burst("Player_Explode_Fx");
		ship.Damage_Fx = Burst("Damage_Fx");
		ship.Ship_Hit_Fx = Burst("Ship_Hit_Fx");
		ship.Ship_Spawn_Fx = Burst("Ship_Spawn_Fx");
		ship.Ship_Hit_Smoke = Burst("Ship_Hit_Smoke");
		ship.Pickup_Claimed = Burst("Pickup_Claimed");
		ship.ctrl = touch;
		ship.Tractor_Base = Make("Tractor_Base");
		ship.My_Hint_Controler_Script = hints;
		// Hidden at start; its icon script points at the player.
		ship.Use_Tractor_Hint = Make("Use_Tractor_Hint", active: false);
		ship.Use_Tractor_Hint.AddComponent<Renderer>();
		ship.Use_Tractor_Hint.AddComponent<Hint_Icon_Script>().Main_Hint_Object = player;

		// The player's missile, with its trail as a part
		GameObject trail = Host.Prefab("Missile_Trail");
		GameObject missile = Host.Prefab("Player_Missile", trail);
		// The "Missile" tag is what Astorid_Script checks before breaking an asteroid.
		missile.tag = "Missile";
		var rocket = Body<Player_Missile_Script>(missile);
		rocket.Explosion = Burst("Missile_Explosion");
		rocket.This_Audio_Sorce = missile.AddComponent<AudioSource>();
		rocket.Missile_Sound = Clip("Missile_1");
		rocket.Missile_Sound2 = Clip("Missile_2");
		rocket.Missile_Uses_This_Sound = Clip("Missile_Launch");
		trail.AddComponent<Puffy_Emitter>();
		trail.AddComponent<Missile_Trail>().Missile = missile;
		// The ship keeps the missile prefab as its template.
		ship.Missile = missile;

		// Tractor beam
		GameObject arm = Child(Make("Tractor_Beam_Arm"), player, z: 2.15f);
		var arm_script = arm.AddComponent<Tractor_Beam_Arm_Script>();
		arm.AddComponent<Tractor_Latch_script>();
		var beam = Make("Tractor_Beam_Main").AddComponent<Tractor_Beam_Script>();
		// The beam is nested at the player's origin, while its script lives on a separate object
		// and is given the player as Rocket.
		beam.Beam = Child(Make("Tractor_Beam"), player);
		beam.Rocket = player;
		beam.TracterBeam_Sound = beam.gameObject.AddComponent<AudioSource>();
		beam.My_Tractor_Beam_Arm_Script = arm_script;
		// The grab zone starts where the player does but is not nested under it; it gets the
		// player's transform instead.
		var grab = Make("Grab_Zone", x: 0f, y: Y, z: -6f).AddComponent<Grab_Touch_Script>();
		grab.Player_Position = player.transform;
		grab.thePlayer = player;
		grab.This_Audio_Souce = grab.gameObject.AddComponent<AudioSource>();

		// Nuggets, asteroids, UFOs
		GameObject nugget_hint = Fx("Nugget_Hint");
		GameObject nugget_fx = Host.Prefab("Nug_Spawn_Fx");
		nugget_fx.AddComponent<ParticleSystem>();
		GameObject nugget = Host.Prefab("Nugget", nugget_hint);
		Child(nugget_hint, nugget);
		// Nugget tags the object and adds its Rigidbody, so the drag can only be set afterwards.
		Nugget(nugget, nugget_fx, nugget_hint);
		nugget.rigidbody.drag = 0.5f;
		nugget.AddComponent<Nugget_Script>();
		// The "Astroid_Spawner" tag is required: Astorid_Script finds the spawner with FindWithTag
		// to lower its asteroid count and raise its nugget count.
		var field = Make("Astroid_Spawner", "Astroid_Spawner").AddComponent<Spawn_Astorids>();
		// All three sizes share the nugget prefab that a broken asteroid leaves behind.
		field.Large_Astorid_Type_01 = Asteroid("Astorid_Large", nugget);
		field.Medium_Astorid_Type_01 = Asteroid("Astorid_Medium", nugget);
		field.Small_Astorid_Type_01 = Asteroid("Astorid_Small", nugget);
		field.Player = player;
		field.Base = processor;
		field.Game_Controler = controller;
		field.Start_Amount = 50;

		// Baddy_Controler_Script clones UFOs at its own position, so they arrive at (18, Y, 18).
		var baddies = Make("Baddy_Controler", x: 18f, y: Y, z: 18f).AddComponent<Baddy_Controler_Script>();
		// The crosses are passed in this order, so parts[0] and parts[1] below are the first and
		// second cross.
		GameObject health = Fx("Pickup_Health", Fx("Pickup_Cross_1"), Fx("Pickup_Cross_2"));
		health.tag = "Helth";
		var pickup = health.AddComponent<PickUp_Script>();
		pickup.Disapair_Fx = Burst("Pickup_Fx");
		pickup.Cross1 = health.parts[0];
		pickup.Cross2 = health.parts[1];
		pickup.Spawn_Sound = Clip("Pickup_Spawn");
		pickup.Dissapair_Sound = Clip("Pickup_Gone");
		pickup.My_Listener = ear;
		// Tagged prefab for the UFOs' missile, homing on the player's transform.
		GameObject ufo_missile = Host.Prefab("UFO_Missile");
		ufo_missile.tag = "UFO_Missile";
		var homing = Body<UFO_Missile_Script>(ufo_missile);
		homing.Explosion = Burst("UFO_Missile_Explosion");
		homing.m_target = player.transform;
		homing.Missile_Fx = Fx("UFO_Missile_Fx");
		baddies.Game_Controler = controller;
		// The type numbers must be 1 and 2: Baddy_Controler_Script counts and removes UFOs by
		// exactly these values.
		baddies.UFO_Type_01 = Ufo("UFO_Type_1", 1, baddies.gameObject, player, ufo_missile, health);
		baddies.UFO_Type_02 = Ufo("UFO_Type_2", 2, baddies.gameObject, player, ufo_missile, health);

		// Camera rig and music
		GameObject camera = Make("Main Camera", "MainCamera", y: 30f);
		camera.AddComponent<Camera>();
		var rig = camera.AddComponent<Follow_Player>();
		rig.Player = player;
		rig.Player_Spawn_Position = spawn;
		rig.Game_Controler = controller;
		rig.Alert = Clip("Alert");
		rig.Nugs_IN = Clip("Nugs_IN");
		rig.Nugs_OUT = Clip("Nugs_OUT");
		rig.Sheild_UP = Clip("Sheild_UP");
		rig.Sheild_DOWN = Clip("Sheild_DOWN");
		rig.This_Audio_Source = camera.AddComponent<AudioSource>();
		rig.This_Alert = Make("Alert_Text").AddComponent<Alert_Text_Script>();
		var music = Make("Music").AddComponent<Music_Handeler_Script>();
		music.Score = 1;
		music.Mode = 0;
		music.Music_Fighting = Clip("Music_Fighting");
		music.Music_Sourse = music.gameObject.AddComponent<AudioSource>();
		music.My_Position = camera.transform;

		// Tutorial
		GameObject tut_zone = Make("Tut_Zone", active: false);
		GameObject tut_move = Make("Tut_Move", active: false);
		var swipe = tut_move.AddComponent<Tut_Swipe_Script>();
		swipe.Hand = Make("Swipe_Hand");
		swipe.Reference_Transform = tut_move.transform;
		tut_move.AddComponent<Tut_Hand_Script>();
		GameObject tut_radar = Make("Tut_Radar", active: false);
		var talk = tut_radar.AddComponent<Talk_To_the_Hand_Script>();
		talk.Woosh = Clip("Woosh");
		talk.Audio_Position = ear;
		GameObject tut_nug_1 = Make("Tut_Nug_01", active: false);
		var pointer = tut_nug_1.AddComponent<Spawn_Tut_Script>();
		pointer.Pointing_Object = Make("Tut_Pointer", active: false);
		pointer.My_Spawn_Fx = Burst("Tut_Spawn_Fx");
		pointer.My_Audio_Fx = Clip("Tut_Pointer");
		pointer.My_Listener = ear;
		GameObject tut_nug_2 = Make("Tut_Nug_02", active: false);
		var point = tut_nug_2.AddComponent<Point_At_Script>();
		point.Hand = Make("Point_Hand");
		point.Reference_Transform = processor.transform;
		// Positional arguments: tag "Nugget", inactive, at (3, Y, -3); Nugget then sets the same
		// tag again.
		GameObject demo = Make("Demo_Nugget", "Nugget", false, 3f, Y, -3f);
		// The demo hint is nested under the demo nugget and starts inactive.
		var demo_fruit = Nugget(demo, nugget_fx, Child(Make("Demo_Nugget_Hint", active: false), demo));
		var point_at = Child(Make("Hand_Pointer_Rig"), demo).AddComponent<Point_At_Game_Object_Script>();
		point_at.Hand = Child(Make("Demo_Hand"), point_at.gameObject);
		point_at.Hand.AddComponent<Hand_Pointer_Script>();
		point_at.Reference_Transform = demo.transform;

		// UI: labels, bars, alerts
		Text nuggets_text = Label("Nugget_Text", "0");
		Text start_text = Label("START_Text", "PRESS GO TO START", false);
		Text ready_text = Label("GET_READY_Text", "GET READY", false);
		Text over_text = Label("GAME_OVER_Text", "GAME OVER", false);
		Text complete_text = Label("LEVEL_COMPLETE_Text", "LEVEL COMPLETE", false);
		GameObject one_nug = Make("1_NUG", active: false);
		Picture(one_nug, "Plus_1_Nug");
		// The object sits at world x 400, while its RectTransform is anchored at (400, 200); that
		// same RectTransform is also assigned as the default position.
		GameObject next_bank = Make("NUG_Next_Bank", x: 400f);
		var slide = next_bank.AddComponent<NUG_Next_Bank_UI_Script>();
		slide.My_Rect_Transform = next_bank.AddComponent<RectTransform>();
		slide.My_Rect_Transform.anchoredPosition = new Vector2(400f, 200f);
		slide.My_Default_Position = slide.My_Rect_Transform;
		slide.My_Text = next_bank.AddComponent<Text>();
		// Both alerts come from Alert, with hidden text and a completion clip.
		var banked = Alert<Banked_Alert_Script>("Banked_Alert", "NUGGETS BANKED", "Banked", ear);
		var cleared = Alert<Level_Cleared_Alert_Script>("Level_Cleared_Alert", "LEVEL CLEARED", "Level_Cleared", ear);
		// The tutorial alert is built by hand with the same steps Alert performs.
		GameObject done = Make("Tut_Done_Alert");
		var tut_done = done.AddComponent<Tut_Done_Alert_Script>();
		tut_done.My_Text = done.AddComponent<Text>();
		tut_done.My_Text.text = "WELL DONE";
		tut_done.My_Text.enabled = false;
		tut_done.Compleat_Sound = Clip("Tut_Done");
		tut_done.My_Listener = ear;
		var score = Make("Score_Label").AddComponent<Up_Date_Score_Allways_Script>();
		score.My_Text = score.gameObject.AddComponent<Text>();
		score.My_Scoring_Script = scoring;
		Make("Nugget_Text_Update").AddComponent<Nugget_Text_Update_Script>();
		GameObject canvas = Make("Canvas");
		// Three lives, each its own object with the "Life" sprite.
		Image life_1 = Picture(Make("Life_1"), "Life"), life_2 = Picture(Make("Life_2"), "Life"), life_3 = Picture(Make("Life_3"), "Life");

		// Game controller wiring
		controller.My_NUG_Next_Bank_UI_Script = slide;
		controller.My_Banked_Alert_Script = banked;
		controller.My_Scoring_Script = scoring;
		controller.My_Pellelix_iOS_iAds = ads;
		controller.My_Pellelix_GoogleAds = google_ads;
		controller.My_PELLELIX_GooglePlay_Script = google_play;
		controller.Energy_Bar_Mk2 = bar;
		controller.Restart_Button = Button("Restart_Button", "GO", false);
		controller.Energy_Bar_Image = bar_image;
		controller.GUI_Nugget_Text_Object = nuggets_text.gameObject;
		controller.GUI_START_Text_Object = start_text.gameObject;
		controller.GUI_GET_READY_Text_Object = ready_text.gameObject;
		controller.GUI_GAME_OVER_Text_Object = over_text.gameObject;
		controller.GUI_LEVEL_COMPLETE = complete_text.gameObject;
		controller.GUI_1_NUG_Object = one_nug;
		controller.rootCanvasRect = canvas.AddComponent<RectTransform>();
		controller.canvasScaler = canvas.AddComponent<CanvasScaler>();
		controller.Nugget_UI_Fx = Fx("Nugget_UI_Fx");
		// The controller's own rect is the canvas rect itself.
		controller.myRectTransform = controller.rootCanvasRect;
		controller.This_Spawm_Astorids_Script = field;
		controller.My_Player = player;
		controller.Player_Spawn = spawn;
		controller.Gui_Life_Image_01 = life_1;
		controller.Gui_Life_Image_02 = life_2;
		controller.Gui_Life_Image_03 = life_3;
		controller.Baddy_Controler = baddies;
		controller.SpawnFx = Burst("Baddy_Gone_Fx");
		controller.My_Level_Cleared_Alert_Script = cleared;
		// Tutorial_Level starts at 0; Baddy_Controler_Script spawns no UFO until it reaches 3.
		controller.Tutorial_Level = 0;
		controller.Tut_Zone = tut_zone;
		controller.My_Tut_Done_Alert_Script = tut_done;
		controller.Tut_Move_GameObject = tut_move;
		// Tut_Move, Tut_Radar and Tut_Nug all start at -1.
		controller.Tut_Move = -1;
		controller.Tut_Radar_GameObject = tut_radar;
		controller.Tut_Radar = -1;
		controller.Tut_Nug_GameObject_01 = tut_nug_1;
		controller.Nug_Tut_Spawn_Script = pointer;
		controller.Tut_Nug_GameObject_02 = tut_nug_2;
		controller.My_Tractor_Beam_Script = beam;
		controller.Tut_Nug = -1;
		controller.Nugget_Processer = processor;
		controller.Demo_Nugget = demo_fruit;
		controller.Demo_Nugget_Object = demo;
		controller.Stars = stars;
		controller.Game_Light = light;
		controller.My_Licences_Script = licence;
		controller.My_Hint_Controler_Script = hints;

		// Licence
		licence.The_Player = player;
		licence.Licence_Miner_Large = Make("Licence_Miner_Large", active: false);
		// The licence gets the touch control object itself.
		licence.Controls = touch.gameObject;
		licence.Radar = Make("Radar");

		// Pause menu and the UI manager
		var pause = Make("Pause_Controler").AddComponent<Pause_Controler_Script>();
		pause.My_Scoring_Script = scoring;
		pause.Paused_Background = Make("Paused_Background", active: false);
		// Background, screen, score text and mini miner nest in that order, so deactivating the
		// background makes the other three inactive in the hierarchy too.
		pause.Pause_Screen = Child(Make("Pause_Screen", active: false), pause.Paused_Background);
		pause.Score_Text = Label("Paused_Score_Text", "");
		Child(pause.Score_Text.gameObject, pause.Pause_Screen);
		pause.My_Licence_Script = licence;
		pause.Mini_Licence_Miner = Child(Make("Mini_Licence_Miner", active: false), pause.Pause_Screen);
		// These buttons start hidden and are not nested under the pause screen.
		pause.Paused_Audio_Button = Button("Paused_Audio_Button", "Audio", false);
		pause.Paused_Info_Button = Button("Paused_Info_Button", "Info", false);
		pause.Paused_Instructions_Button = Button("Paused_Instructions_Button", "Instructions", false);
		pause.Paused_Home_Button = Button("Paused_Home_Button", "Home", false);
		pause.Paused_Close_Button = Button("Paused_Close_Button", "Close", false);
		pause.Paused_Achivments = Button("Paused_Achivments", "Achivments", false);
		pause.Paused_GFX_Button = Button("Paused_GFX_Button", "Graphics", false);
		pause.Paused_Leaderboard = Button("Paused_Leaderboard", "Leaderboard", false);
		pause.Paused_Reset = Button("Paused_Reset", "Reset", false);
		// Score label and score both point at the same text object.
		pause.Paused_Score_Label = pause.Score_Text.gameObject;
		pause.Paused_Score = pause.Score_Text.gameObject;
		pause.ctrl = touch;

		// The UI manager is given the same plugin scripts, light, stars and pause buttons as the
		// other scripts rather than its own copies.
		ui.My_Pellelix_iOS_Game_Center_InGame = center;
		ui.My_Pellelix_iOS_iAds = ads;
		ui.My_PELLELIX_GoogleAd_Script = google_ads;
		ui.My_PELLELIX_GooglePlay_Script = google_play;
		ui.Audio_Listener = listener;
		ui.UI_Audio_Sorce = ui_object.AddComponent<AudioSource>();
		ui.Audio_Clip_GO = Clip("GO");
		ui.ctrl = touch;
		ui.Game_Controler = controller;
		ui.Diddy_Help = Make("Diddy_Help", active: false);
		ui.Diddy_Help_Close_Button = Button("Diddy_Help_Close_Button", "Close", false);
		ui.Info_Back_Pannel = Make("Info_Back_Pannel", active: false);
		ui.Info_Text = Label("Info_Text", "INFO", false).gameObject;
		ui.Info_Close_Button = Button("Info_Close_Button", "Close", false);
		ui.Paused_Background = pause.Paused_Background;
		ui.Paused_Audio_Button = pause.Paused_Audio_Button;
		// Reads the Image that Button added to the audio button.
		ui.Image_Audio_Button = pause.Paused_Audio_Button.GetComponent<Image>();
		ui.Image_Audio_Mute = Art("Audio_Mute");
		ui.Image_Audio_Button_UNMute = Art("Audio_UNMute");
		ui.Paused_Info_Button = pause.Paused_Info_Button;
		ui.Paused_Instructions_Button = pause.Paused_Instructions_Button;
		ui.Paused_Home_Button = pause.Paused_Home_Button;
		ui.Paused_Close_Button = pause.Paused_Close_Button;
		ui.Achivments_Button = pause.Paused_Achivments;
		ui.Score_Button = pause.Paused_Leaderboard;
		ui.Paused_Graphics_Button = pause.Paused_GFX_Button;
		ui.Paused_Graphics_Button_Image = pause.Paused_GFX_Button.GetComponent<Image>();
		ui.Graphics_Level_1_Image = Art("Graphics_1");
		ui.Graphics_Level_2_Image = Art("Graphics_2");
		ui.Graphics_Level_3_Image = Art("Graphics_3");
		ui.Game_Light = light;
		ui.Stars = stars;
		ui.Exit_Game_Background = Make("Exit_Game_Background", active: false);
		ui.Exit_Game_Text = Label("Exit_Game_Text", "QUIT?", false).gameObject;
		ui.Exit_Game_Yes = Button("Exit_Game_Yes", "Yes", false);
		ui.Exit_Game_No = Button("Exit_Game_No", "No", false);
		ui.My_Licence_Script = licence;
		ui.Button_Pressed = Clip("Button_Pressed");
		ui.My_Listener = ear;
	}

	/// <summary>
	/// Shared by the nugget prefab and the demo nugget: tags the object, adds its body, sound and
	/// hint, and returns the script.
	/// </summary>
	static Fruit_Script Nugget(GameObject g, GameObject fx, GameObject hint)
	{
		g.tag = "Nugget";
		var fruit = Body<Fruit_Script>(g);
		fruit.Nug_Spawn_Fx = fx;
		fruit.NUG_IN_Audio = Clip("NUG_IN");
		fruit.MyAudio_Sourse = g.AddComponent<AudioSource>();
		fruit.MyAudio_Sourse.clip = Clip("Nugget_Twinkle");
		fruit.This_Hint = hint;
		return fruit;
	}

	/// <summary>
	/// Each asteroid prefab gets the "Asstroid" tag, a body and the nugget it leaves behind.
	/// </summary>
	static GameObject Asteroid(string name, GameObject nugget)
	{
		GameObject g = Fx(name);
		g.tag = "Asstroid";
		Body<Astorid_Script>(g).Nugget = nugget;
		return g;
	}

	/// <summary>
	/// keeper is the baddy controller's object; type picks the speed values below.
	/// </summary>
	static GameObject Ufo(string name, int type, GameObject keeper, GameObject player, GameObject missile, GameObject health)
	{
		GameObject g = Fx(name);
		g.tag = "Baddy";
		var ai = Body<UFO_AI_Script>(g);
		g.AddComponent<UFO_Script>();
		ai.Baddy_Game_Controler = keeper;
		ai.Spawn_Fx = Burst("UFO_Spawn_Fx");
		ai.UFO_Type = type;
		ai.Missile = missile;
		ai.Target_Rigidbody = player.rigidbody;
		ai.m_target = player.transform;
		ai.UFO_Explosion = Burst("UFO_Explosion");
		ai.Crashing_Explosion = Burst("Crashing_Explosion");
		ai.Debri = Fx("UFO_Debri");
		ai.Partical_Object_01 = g.AddComponent<ParticleSystem>();
		// Type 1 gets 2 for both acceleration and top speed, any other type gets 3.
		ai.Acceration = type == 1 ? 2f : 3f;
		ai.Max_Speed = type == 1 ? 2f : 3f;
		ai.Fire_Distance_From_Nose = 1f;
		ai.Stop_Distance = 2f;
		ai.Pickup_Health = health;
		return g;
	}

	/// <summary>
	/// The constraint means each alert type passed in must be Level_Cleared_Alert_Script or derive
	/// from it; the text starts disabled.
	/// </summary>
	static T Alert<T>(string name, string text, string sound, Transform ear) where T : Level_Cleared_Alert_Script, new()
	{
		GameObject g = Make(name);
		T alert = g.AddComponent<T>();
		alert.My_Text = g.AddComponent<Text>();
		alert.My_Text.text = text;
		alert.My_Text.enabled = false;
		alert.Compleat_Sound = Clip(sound);
		alert.My_Listener = ear;
		return alert;
	}
}
