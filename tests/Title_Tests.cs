// Jobs 1 to 8: the title scene ("Title_Scean"); and the rules of its saved settings.
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Title_Tests : Game_Test
{
	/// <summary>
	/// Runs one frame after loading, so the title's first-frame work is done before anything is
	/// checked.
	/// </summary>
	static void T() { Title(); Host.Frame(); }
	/// <summary>
	/// Returns the sprite name, which shows which art a button currently displays.
	/// </summary>
	static string Art(string name) { return Get<Image>(name).sprite.name; }
	static Vector3 At(string name) { return Obj(name).transform.position; }
	static float Y(string name) { return Obj(name).transform.eulerAngles.y; }

	[Fact]
	public void Job_01_start_the_game()
	{
		T();
		float low = 9f, high = 0f;
		// Samples Go_Button's x scale over 130 frames; it pulses between about 1 and 1.6.
		for (int i = 0; i < 130; i++)
		{
			Host.Frame();
			float s = Obj("Go_Button").transform.localScale.x;
			low = System.Math.Min(low, s);
			high = System.Math.Max(high, s);
		}
		Assert.InRange(low, 0.98f, 1f);
		Assert.Equal(1.6f, high, 3);
		// One click spawns a single Select_Effect. After 1.1 s the title buttons are destroyed,
		// the camera has moved past z 2, and the music is down to between 0.4 and 0.5.
		Run("click Go_Button");
		Assert.Equal(1, Clones("Select_Effect"));
		Run("wait 1.1");
		Assert.All(new[] { "Go_Button", "Info_Button", "Audio_Button", "Achivments_Button", "Score_Button", "Twitter_Button", "Facebook_Button", "Title_Button_1" },
			n => Assert.Null(Obj(n)));
		Assert.True(Said("play GO") && Said("play Whoosh"));
		Assert.True(At("Title_Camera").z > 2f);
		Assert.InRange(Get<Title_Camera_Script>("Title_Camera").My_AMusicSource.volume, 0.4f, 0.5f);
		Assert.Equal(1, Clones("DiddyNaught_FX"));
		// The level load comes between 1.1 s and 2.1 s after the click.
		Assert.False(Said("LoadLevel Game Screen 01"));
		Run("wait 1");
		Assert.True(Said("LoadLevel Game Screen 01"));
		Assert.NotNull(Obj("Game_Controler"));
	}

	[Fact]
	public void Job_02_mute()
	{
		T();
		// The first toggle sets ST_Mute to 1, pauses the listener, zeroes its volume and shows
		// Mute_ON art. The second toggle reverses all four.
		Run("ui UIManagerScript.PelleLix_Toggle_Mute");
		Assert.Equal(1, PlayerPrefs.GetInt("ST_Mute"));
		Assert.True(AudioListener.pause);
		Assert.Equal(0f, AudioListener.volume);
		Assert.Equal("Mute_ON", Art("Audio_Button"));
		Run("ui UIManagerScript.PelleLix_Toggle_Mute");
		Assert.Equal(0, PlayerPrefs.GetInt("ST_Mute"));
		Assert.False(AudioListener.pause);
		Assert.Equal(1f, AudioListener.volume);
		Assert.Equal("Mute_OFF", Art("Audio_Button"));
		// Loading plays the title music once, so the second play comes from the toggles. Each
		// toggle also plays one button sound.
		Assert.Equal(2, Times("play Title_Music (loop)"));
		Assert.Equal(2, Times("play Button_Pressed"));
	}

	[Fact]
	public void Job_03_info_message()
	{
		T();
		// Showing the message hides Go_Button, swaps the info art to Info_Old and sets ST_NUMes to
		// 0. Calling it again only swaps back which of Message and Go_Button is visible.
		Run("ui UIManagerScript.PelleLix_Display_Message");
		Assert.True(Obj("Message").activeSelf);
		Assert.False(Obj("Go_Button").activeSelf);
		Assert.Equal("Info_Old", Art("Info_Button"));
		Assert.Equal(0, PlayerPrefs.GetInt("ST_NUMes"));
		Run("ui UIManagerScript.PelleLix_Display_Message");
		Assert.False(Obj("Message").activeSelf);
		Assert.True(Obj("Go_Button").activeSelf);
	}

	[Fact]
	public void Job_04_achievements_and_leaderboards()
	{
		T();
		Run("ui UIManagerScript.Show_Achvments", "ui UIManagerScript.Show_LeaderBoard");
		Game();
		Run("ui GameUiManager_Script.Show_Achivments", "ui GameUiManager_Script.Show_LeaderBoard", "ui GameUiManager_Script.Reset_GameCenter");
		// Two title calls and three game calls give five button sounds. Each show call reaches
		// both GameCenter and GooglePlay, so each service line appears once per scene.
		Assert.Equal(5, Times("play Button_Pressed"));
		foreach (string l in new[] { "GameCenter: showAchievements", "GooglePlay: ShowAchievementsUI", "GameCenter: showLeaderboards", "GooglePlay: ShowLeaderBoardsUI" })
			Assert.Equal(2, Times(l));
		Assert.True(Said("GameCenter: resetAchievements"));
	}

	[Fact]
	public void Job_05_social_links()
	{
		T();
		Run("ui UIManagerScript.Facebook", "ui UIManagerScript.Twitter");
		// Each link plays one button sound and opens its own URL.
		Assert.Equal(2, Times("play Button_Pressed"));
		Assert.True(Said("OpenURL fb://profile/000000000000000"));
		Assert.True(Said("OpenURL twitter://user?screen_name=examplegamestudio"));
	}

	[Fact]
	public void Job_06_ios_ads_and_sign_in()
	{
		T();
		Run("wait 0.1");
		Assert.Equal("new1", Get<Text>("iOS_Label").text);
		// Without a sign-in, the title reports an auth failure. Setting Game_Center_Signs_In makes
		// the next title load show the player popup instead.
		Assert.True(Said("iAd: interstitial loaded") && Said("iAd: banner 1 hidden"));
		Assert.True(Said("IOSNativePopUp: showMessage \"Game Center \" \"Player auth failed\""));
		Host.Game_Center_Signs_In = true;
		T();
		Assert.True(Said("IOSNativePopUp: showMessage \"Player Authored \" \"ID: G:1\\nAlias: Player\""));
		Game();
		Assert.True(Said("iAd: banner 1 shown"));
		Run("ui iOS_InGame_Script.Hide_Banner");
		// The banner is hidden on the title, shown in game and hidden again by Hide_Banner, so
		// "hidden" appears twice.
		Assert.Equal(2, Times("iAd: banner 1 hidden"));
	}

	[Fact]
	public void Job_07_title_animations()
	{
		T();
		Run("mouse 5000 -5000", "wait 3");
		// The Diddy_Naught y angle is exactly Time.time times 100, wrapped at 360, even with the
		// mouse far off-screen.
		Assert.Equal((Time.time * 100f) % 360f, Y("Diddy_Naught"), 0);
		float x = At("Title_Camera").x;
		// With Time.time near 3, the upper bound is about 5·sin(0.6), roughly 2.8.
		Assert.InRange(x, 0.01f, Mathf.Sin(Time.time / 5) * 5);
		Vector3 tilt = Obj("Title_Window").transform.eulerAngles;
		Assert.Equal(3f, tilt.x, 1);
		Assert.Equal(5f, tilt.y, 1);
		while (Clones("Block_Turn_Fx") == 0) Host.Frame();
		Run("wait 0.4");
		Assert.InRange(Y("GallyBlox_Cube"), 30f, 60f);
		Run("wait 0.6");
		Assert.True(Get<GallyBlox_Cube_Script>("GallyBlox_Cube").Local_Y > 90f);
		Assert.Equal(0f, Y("GallyBlox_Cube"), 1);
	}

	[Fact]
	public void Job_08_test_screen()
	{
		T();
		// Launch_Game loads TEST_GAME_SCREEN. There the radar texture is drawn, each click on
		// Radar adds one to Test, and the slider label shows 0.456 rounded to 46%.
		Run("ui TEST_UI_Script.Launch_Game", "wait 0.02");
		Assert.True(Said("LoadLevel TEST_GAME_SCREEN"));
		Assert.NotNull(Obj("Go_Button"));
		Assert.Contains("Radar_Texture (10, 10, 50, 50)", Host.Drawn);
		Run("click Radar", "click Radar");
		Assert.Equal(2, Get<Test_Gui_Script>("Radar").Test);
		Run("ui ShowSliderValue.UpdateLabel 0.456");
		Assert.Equal("46%", Get<Text>("Slider_Label").text);
	}

	[Fact]
	public void Rule_first_run_seeds_title_prefs()
	{
		T();
		// A first run writes ST_Mute as 0 and ST_NUMes as 1, starts the music and shows Info_New
		// art.
		Assert.True(PlayerPrefs.HasKey("ST_Mute"));
		Assert.Equal(0, PlayerPrefs.GetInt("ST_Mute"));
		Assert.Equal(1, PlayerPrefs.GetInt("ST_NUMes"));
		Assert.True(Said("play Title_Music (loop)"));
		Assert.False(AudioListener.pause);
		Assert.Equal("Info_New", Art("Info_Button"));
	}

	[Fact]
	public void Rule_saved_title_prefs_override_inspector()
	{
		// Saved values of 1 and 0 take effect at load: the title starts muted, without music, and
		// with Info_Old art.
		PlayerPrefs.SetInt("ST_Mute", 1);
		PlayerPrefs.SetInt("ST_NUMes", 0);
		T();
		Assert.True(AudioListener.pause);
		Assert.Equal(0f, AudioListener.volume);
		Assert.Equal("Mute_ON", Art("Audio_Button"));
		Assert.False(Said("play Title_Music (loop)"));
		Assert.Equal("Info_Old", Art("Info_Button"));
	}
}
