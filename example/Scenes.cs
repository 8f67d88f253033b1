// The two scenes as their .unity files would hold them, built in code: objects, tags, wiring and inspector values; art and sounds are named blanks.
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
	/// <summary>
	/// Registers Load with the host before loading the title, so later level loads requested
	/// through the host go through it.
	/// </summary>
	public static void Start()
	{
		Host.Scene_Loader = Load;
		Load("Title_Scean");
	}

	public static void Load(string level)
	{
		// Only the two scene names are known; any other name prints a message and returns before
		// the current scene is cleared, so that scene stays as it is.
		if (level != "Title_Scean" && level != "Game Screen 01")
		{
			Host.Print("Level '" + level + "' is not in the build");
			return;
		}
		// The old scene is cleared before the new one is built.
		Host.Clear_Scene();
		if (level == "Title_Scean") Title();
		else Game();
	}

	/// <summary>
	/// Each object in both scenes starts here with its name, tag, world position and active state;
	/// omitted arguments mean untagged, active, at the origin.
	/// </summary>
	static GameObject Make(string name, string tag = "Untagged", bool active = true, float x = 0f, float y = 0f, float z = 0f)
	{
		GameObject g = new GameObject(name) { tag = tag };
		g.transform.position = new Vector3(x, y, z);
		g.SetActive(active);
		return g;
	}

	/// <summary>A blank prefab (an effect or a part), with a renderer.</summary>
	static GameObject Fx(string name, params GameObject[] parts)
	{
		// Parts are handed on to Host.Prefab as given.
		GameObject g = Host.Prefab(name, parts);
		g.AddComponent<Renderer>();
		return g;
	}

	/// <summary>A one-shot effect prefab: its particles autodestruct, so it is gone 2 s after it starts.</summary>
	static GameObject Burst(string name)
	{
		GameObject g = Fx(name);
		g.AddComponent<ParticleAnimator>().autodestruct = true;
		return g;
	}

	/// <summary>Nests the object under parent, at that local position.</summary>
	static GameObject Child(GameObject g, GameObject parent, float x = 0f, float y = 0f, float z = 0f)
	{
		// The parent is set before the local position, so x, y and z are relative to the parent.
		g.transform.parent = parent.transform;
		g.transform.localPosition = new Vector3(x, y, z);
		return g;
	}

	/// <summary>
	/// Blank assets that carry only a name.
	/// </summary>
	static AudioClip Clip(string name) { return new AudioClip { name = name }; }
	static Sprite Art(string name) { return new Sprite { name = name }; }

	static Text Label(string name, string text, bool active = true)
	{
		Text t = Make(name, "Untagged", active).AddComponent<Text>();
		t.text = text;
		return t;
	}

	static Image Picture(GameObject g, string sprite)
	{
		Image i = g.AddComponent<Image>();
		i.sprite = Art(sprite);
		return i;
	}

	/// <summary>
	/// The Image added by Picture is what the game scene reads back with GetComponent&lt;Image&gt;.
	/// </summary>
	static GameObject Button(string name, string sprite, bool active = true)
	{
		GameObject g = Make(name, "Untagged", active);
		g.AddComponent<Button>();
		Picture(g, sprite);
		return g;
	}

	/// <summary>
	/// Builds the title scene: listener, two plugin scripts, ship, camera with its fly-in script,
	/// go button and its buttons, then the UI manager wired to them.
	/// </summary>
	static void Title()
	{
		GameObject listener = Make("Listener", "Listener");
		Transform ear = listener.transform;
		var center = Make("Pellelix_iOS_Game_Center").AddComponent<Pellelix_iOS_Game_Center>();
		var play = Make("PELLELIX_GooglePlay").AddComponent<PELLELIX_GooglePlay_Script>();

		GameObject ship = Make("Diddy_Naught", z: 10f);
		ship.AddComponent<Title_Ship_Script>();
		Make("Title_Window").AddComponent<TiltWindow>();
		Make("GallyBlox_Cube", x: 4f, z: 12f).AddComponent<GallyBlox_Cube_Script>().Block_Turn_Object = Burst("Block_Turn_Fx");

		GameObject camera = Make("Title_Camera", "MainCamera");
		camera.AddComponent<Camera>();
		camera.AddComponent<MoveCameraScript>();
		var fly = camera.AddComponent<Title_Camera_Script>();
		// The camera script starts with Move_On off.
		fly.Move_On = false;
		fly.Box = Make("Box");
		fly.Text1 = Make("Title_Text_1");
		fly.Text2 = Make("Title_Text_2");
		fly.Light = Make("Title_Light");
		fly.Button1 = Make("Title_Button_1");
		fly.Button2 = Make("Title_Button_2");
		fly.Diddy_Naught = ship;
		fly.DiddyNaught_FX = Burst("DiddyNaught_FX");
		fly.GO = Clip("GO");
		fly.Whoosh = Clip("Whoosh");
		fly.Hi_Audio = Clip("Hi");
		fly.Title_Music = Clip("Title_Music");
		// Two audio sources on the camera: one for single clips, one that loops the title music.
		fly.My_AudioSource = camera.AddComponent<AudioSource>();
		fly.My_AMusicSource = camera.AddComponent<AudioSource>();
		fly.My_AMusicSource.clip = fly.Title_Music;
		fly.My_AMusicSource.loop = true;

		GameObject go = Make("Go_Button", z: 5f);
		go.AddComponent<Renderer>();
		var pulse = go.AddComponent<Go_Button_Script>();
		pulse.Attrect_Fx = Fx("Attrect_Fx");
		pulse.Select_Effect = Burst("Select_Effect");
		pulse.Titel_Camera = camera;
		// These six buttons start visible, since Button's active argument defaults to true.
		pulse.Info_Button = Button("Info_Button", "Info_New");
		pulse.Audio_Button = Button("Audio_Button", "Mute_OFF");
		pulse.Achivments_Button = Button("Achivments_Button", "Achivments");
		pulse.Score_Button = Button("Score_Button", "Score");
		pulse.Twitter_Button = Button("Twitter_Button", "Twitter");
		pulse.Facebook_Button = Button("Facebook_Button", "Facebook");

		GameObject manager = Make("UIManager");
		manager.AddComponent<Button>();
		var ui = manager.AddComponent<UIManagerScript>();
		ui.This_Pellelix_iOS_Game_Center = center;
		ui.This_PELLELIX_GooglePlay_Script = play;
		ui.Message_Object = Make("Message");
		// The UI manager's mute button is the go button's audio button, the same object.
		ui.Mute_Button = pulse.Audio_Button;
		ui.Title_Logo = Make("Title_Logo");
		ui.Mute_OFF_Sprite = Art("Mute_OFF");
		ui.Mute_ON_Sprite = Art("Mute_ON");
		ui.Start_Button = go;
		ui.New_Message = 1;
		ui.Mute_On = 0;
		ui.Info_Button = pulse.Info_Button;
		ui.Info_New = Art("Info_New");
		ui.Info_Old = Art("Info_Old");
		ui.Button_Pressed = Clip("Button_Pressed");
		ui.My_Listener = ear;
		ui.My_Title_Camera_Script = fly;

		var ios = Make("iOS_Startup").AddComponent<iOS_Startup>();
		ios.This_Text = Label("iOS_Label", "");

		Make("TEST_UI").AddComponent<TEST_UI_Script>();
		GameObject radar = Make("Radar");
		// The radar texture is a named blank like the other assets.
		radar.AddComponent<Test_Gui_Script>().radarTexture = new Texture2D { name = "Radar_Texture" };
		Label("Slider_Label", "0%").gameObject.AddComponent<ShowSliderValue>();
	}
}
