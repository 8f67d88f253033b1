// Jobs 21 to 24: score display, hints, music and alert, base and scenery; and the settings rules they rest on.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Display_Tests : Game_Test
{
	/// <summary>
	/// Looked up on every read rather than cached, so after Demo or Game it returns the
	/// Hint_Controler that Get finds at that moment.
	/// </summary>
	static Hint_Controler_Script Hints { get { return Get<Hint_Controler_Script>("Hint_Controler"); } }
	/// <summary>
	/// Reads activeSelf, not activeInHierarchy, so an object switched on under an inactive parent
	/// still counts as on.
	/// </summary>
	static bool On(string name) { return Obj(name).activeSelf; }
	/// <summary>
	/// The local scale's x is the size measure the tests use for the mines.
	/// </summary>
	static float X(string name) { return Obj(name).transform.localScale.x; }

	// A first run at the tutorial's nugget step: the demo nugget is out.
	static void Demo(int nuggets = 0)
	{
		// Both prefs are written before Game(true), so they are already in place when the game
		// starts; the 0.1 s wait then brings the demo nugget out.
		PlayerPrefs.SetInt("ST_Tutorial_Level", 1);
		PlayerPrefs.SetInt("ST_Nuggets", nuggets);
		Game(true);
		Run("wait 0.1");
	}

	[Fact]
	public void Job_21_score_display()
	{
		Demo();
		Assert.Equal("0", Get<Text>("Score_Label").text);
		// Delivering the demo nugget must add 250 points, and the label must show the new score
		// within the same 0.02 s step.
		Run("enter Demo_Nugget Nugget_Safe_Zone", "wait 0.02");
		Assert.Equal(250, Get<Scoring_Script>("Scoring").Current_Score);
		Assert.Equal("250", Get<Text>("Score_Label").text);
	}

	[Fact]
	public void Job_22_hints()
	{
		Game(true);
		// A first run must write the hint mode key itself, with 0.
		Assert.True(PlayerPrefs.HasKey("ST_Nug_Hint_Mode"));
		Assert.Equal(0, PlayerPrefs.GetInt("ST_Nug_Hint_Mode"));
		PlayerPrefs.SetInt("ST_Nug_Hint_Mode", 2);
		Demo();
		var h = Hints;
		Assert.Equal(2, h.Nug_Hint_Mode);
		Assert.True(On("Demo_Nugget_Hint"));
		Assert.False(On("Use_Tractor_Hint"));
		// The nugget is reported seen twice, but the in-view count must be 1, so one nugget never
		// counts twice.
		Run("seen Demo_Nugget", "seen Demo_Nugget", "wait 0.04");
		Assert.Equal(1, h.Nug_Hint_Nug_In_View);
		Assert.True(h.Nug_Hint_Show_Nug_Hint && On("Use_Tractor_Hint"));
		var r = Get<Renderer>("Use_Tractor_Hint");
		// Samples the hint's alpha over 120 frames; the two Contains checks below need it both to
		// fall and to rise while still under 0.5, so the hint pulses rather than staying steady.
		float[] a = Enumerable.Range(0, 120).Select(i => { Host.Frame(); return r.material.color.a; }).ToArray();
		Assert.True(r.enabled);
		Assert.Contains(a.Zip(a.Skip(1)), p => p.Second < p.First);
		Assert.Contains(a.Zip(a.Skip(1)), p => p.Second > p.First && p.Second < 0.5f);
		// Two unseen reports must bring the count down to 0, not below it.
		Run("unseen Demo_Nugget", "unseen Demo_Nugget", "wait 0.04");
		Assert.Equal(0, h.Nug_Hint_Nug_In_View);
		Assert.False(h.Nug_Hint_Show_Nug_Hint || On("Use_Tractor_Hint"));
		h.Nug_Hint_Mode = 1;
		Run("wait 0.04");
		Assert.True(On("Use_Tractor_Hint"));
		Assert.False(On("Demo_Nugget_Hint"));
		// Grabbing the nugget must drop the mode to 0 and keep the old mode 1 in
		// Last_Nug_Hint_Mode; the click that follows must restore it.
		Run("move Demo_Nugget 1 15 -6", "enter Grab_Zone Demo_Nugget", "wait 0.1");
		Assert.Equal(0, h.Nug_Hint_Mode);
		Assert.Equal(1, h.Last_Nug_Hint_Mode);
		Run("click Player", "wait 0.1");
		Assert.Equal(1, h.Nug_Hint_Mode);
		Play();
		Run("ui GameUiManager_Script.B_Button_ true", "wait 0.04", "ui GameUiManager_Script.B_Button_ false");
		// The asteroid hit gives a real nugget, so the last check covers the hint clone spawned
		// for an ordinary nugget, not only the demo one.
		Host.Hit(Host.Objects.Last(g => g.tag == "Asstroid"), Obj("Player_Missile(Clone)"));
		Hints.Nug_Hint_Mode = 2;
		Run("wait 0.04");
		Assert.True(Obj("Nugget_Hint(Clone)").activeInHierarchy);
	}

	[Fact]
	public void Rule_hint_mode_off_saves_minus_99()
	{
		PlayerPrefs.SetInt("ST_Nug_Hint_Mode", 1);
		Demo(3);
		Assert.True(On("Use_Tractor_Hint"));
		// With hint mode 1 and 3 nuggets, one delivery must save -99. The second Demo run then
		// shows that -99 survives a sighting and keeps both hints hidden.
		Run("enter Demo_Nugget Nugget_Safe_Zone", "wait 0.04");
		Assert.Equal(-99, PlayerPrefs.GetInt("ST_Nug_Hint_Mode"));
		Assert.False(On("Use_Tractor_Hint"));
		Demo(3);
		Run("seen Demo_Nugget", "wait 0.04");
		Assert.Equal(-99, Hints.Nug_Hint_Mode);
		Assert.False(On("Use_Tractor_Hint") || On("Demo_Nugget_Hint"));
	}

	[Fact]
	public void Rule_saved_settings()
	{
		Game(true);
		// First run defaults are graphics level 1, no stars, hard shadows, sound on.
		Assert.Equal(1, PlayerPrefs.GetInt("ST_GFX_LEVEL"));
		Assert.False(On("Stars"));
		Assert.Equal(LightShadows.Hard, Get<Light>("Game_Light").shadows);
		Assert.False(AudioListener.pause);
		Assert.Equal("Audio_UNMute", Get<Image>("Paused_Audio_Button").overrideSprite.name);
		// At level 0 with mute set, shadows must be off, and the listener must be paused with
		// volume 0.
		PlayerPrefs.SetInt("ST_GFX_LEVEL", 0);
		PlayerPrefs.SetInt("ST_Mute", 1);
		Game();
		Assert.False(On("Stars"));
		Assert.Equal(LightShadows.None, Get<Light>("Game_Light").shadows);
		Assert.True(AudioListener.pause);
		Assert.Equal(0f, AudioListener.volume);
		Assert.Equal("Audio_Mute", Get<Image>("Paused_Audio_Button").overrideSprite.name);
	}

	[Fact]
	public void Job_23_music_and_alert()
	{
		Game();
		var m = Get<Music_Handeler_Script>("Music");
		AudioSource s = m.Music_Sourse;
		// The fighting music must start exactly once, looped, at volume 0.004.
		Assert.Equal(1, Times("play Music_Fighting (loop)"));
		Assert.Equal(0.004, s.volume, 4);
		// Mode 1 must hold through 4.9 s and become 2 at 5 s, with the volume raised to 1.
		Run("wait 4.9");
		Assert.Equal(1, m.Mode);
		Run("wait 0.1");
		Assert.Equal(2, m.Mode);
		Assert.Equal(1f, s.volume);
		// Past 67.8 s, one step must send the track back to 1 s.
		s.time = 67.8f;
		Run("wait 0.02");
		Assert.Equal(1f, s.time);
		// Mode 10 must last 5 s and then fall to -1 with the score at -1 and the volume at 0.
		m.Mode = 10;
		Run("wait 4.9");
		Assert.Equal(10, m.Mode);
		Run("wait 0.1");
		Assert.Equal(-1, m.Mode);
		Assert.Equal(-1, m.Score);
		Assert.Equal(0f, s.volume);
		Run("move Player 5 15 5", "wait 0.04");
		Assert.Equal(3.8, Obj("Music").transform.position.z, 4);
		// The music object must sit exactly on the camera.
		Assert.Equal(Obj("Main Camera").transform.position, Obj("Music").transform.position);
		var alert = Get<Alert_Text_Script>("Alert_Text");
		var rig = Get<AudioSource>("Main Camera");
		// Alert mode 1 must start the looping alert once on the camera's source; mode 0 must stop
		// the looping.
		alert.Alert_Mode = 1;
		Run("wait 0.1");
		Assert.Equal(1, Times("play Alert (loop)"));
		Assert.True(rig.loop);
		alert.Alert_Mode = 0;
		Run("wait 0.02");
		Assert.False(rig.loop);
	}

	[Fact]
	public void Job_24_base_and_scenery()
	{
		Game();
		Assert.Equal(1.08f, X("Mine_1"), 4);
		Assert.Equal(1.08f, X("Mine_2"), 4);
		Transform grinder = Obj("Grinder").transform;
		float y = grinder.eulerAngles.y, t = 0;
		var flames = new System.Collections.Generic.HashSet<GameObject>();
		// 250 frames are run. Each new flame must arrive alone in its frame, lie within 0 to 2 on
		// x and z, and come 0.399 to 1.021 s after the one before it.
		for (int i = 0; i < 250; i++)
		{
			Host.Frame();
			GameObject[] fresh = Host.Objects.Where(g => g.name == "Flames(Clone)" && flames.Add(g)).ToArray();
			if (fresh.Length == 0) continue;
			GameObject flame = Assert.Single(fresh);
			Assert.InRange(flame.transform.position.x, 0f, 2f);
			Assert.InRange(flame.transform.position.z, 0f, 2f);
			if (t > 0) Assert.InRange(Time.time - t, 0.399f, 1.021f);
			t = Time.time;
		}
		Assert.InRange(flames.Count, 5, 13);
		// 250 frames must turn the grinder 450 degrees, 1.8 degrees a frame; the modulo reduces
		// this to a net 90 degrees.
		Assert.Equal((y + 450) % 360, grinder.eulerAngles.y, 2);
		Assert.Equal(10, Clones("Debri_Black"));
		Assert.Equal(2f, X("Mine_1"), 4);
		// One frame in game mode 1 must shrink both mines from 2 to 1.84.
		Get<Game_Contorler_Script>("Game_Controler").Game_Mode = 1;
		Host.Frame();
		Assert.Equal(1.84f, X("Mine_1"), 3);
		Assert.Equal(1.84f, X("Mine_2"), 3);
	}
}
