// Jobs 15 to 17: banking nuggets, the mining licence, the asteroid field and level complete; and the rules they rest on.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Mining_Tests : Game_Test
{
	/// <summary>
	/// Green is the nugget text colour right after a bank, and White is the colour once that flash
	/// has passed. Job_15 compares against both.
	/// </summary>
	static readonly Color Green = new Color(0f, 1f, 0f, 1f), White = new Color(1f, 1f, 1f, 1f);
	static int Pref(string key) { return PlayerPrefs.GetInt(key); }
	/// <summary>
	/// Looks the spawner up again on every read, so it always follows whichever scene is loaded at
	/// the moment of the call.
	/// </summary>
	static Spawn_Astorids Field { get { return Get<Spawn_Astorids>("Astroid_Spawner"); } }
	/// <summary>
	/// Matches on a name prefix and keeps Host.Objects order. "Astorid" catches every rock size,
	/// and "Nugget(" catches nugget clones but not Demo_Nugget. Job_17 relies on rocks and nuggets
	/// coming back in matching order.
	/// </summary>
	static GameObject[] Named(string start) { return Host.Objects.Where(g => g.name.StartsWith(start)).ToArray(); }

	/// <summary>
	/// The order matches Save's parameters: nuggets, bank, licence level, licence miner.
	/// </summary>
	static readonly string[] Keys = { "ST_Nuggets", "ST_BanK", "ST_Licence_Level", "ST_Licence_Miner" };
	static void Save(params int[] nuggets_bank_level_miner)
	{
		// Writes only as many keys as values are passed, so Save(4) sets ST_Nuggets alone and
		// leaves the other keys untouched.
		for (int i = 0; i < nuggets_bank_level_miner.Length; i++) PlayerPrefs.SetInt(Keys[i], nuggets_bank_level_miner[i]);
	}

	/// <summary>
	/// Fires one missile by pressing and releasing B, with a short wait after each. That missile is
	/// then made to hit the first n rocks; an n above the rock count simply takes them all.
	/// </summary>
	static void Break(int n)
	{
		Run("ui GameUiManager_Script.B_Button_ true", "wait 0.02", "ui GameUiManager_Script.B_Button_ false", "wait 0.02");
		GameObject missile = Obj("Player_Missile(Clone)");
		foreach (GameObject rock in Named("Astorid").Take(n)) Host.Hit(rock, missile);
	}

	[Fact]
	public void Job_15_banking_nuggets()
	{
		// Starts with 4 saved nuggets, so banking one takes ST_Nuggets to 5 and ST_BanK to 1.
		Save(4);
		Play();
		Run("hit Player Astorid_Small(Clone)", "hit Player Astorid_Small(Clone)");
		Break(1);
		// The nugget is placed at a fixed point before it enters Grab_Zone, and the 0.1 s wait
		// lets the beam switch on before it is checked.
		Run("wait 0.02", "move Nugget(Clone) 0 15 -5", "enter Nugget(Clone) Grab_Zone", "wait 0.1");
		Tractor_Beam_Script beam = Get<Tractor_Beam_Script>("Tractor_Beam_Main");
		Assert.Equal(1, beam.Tracktor_Beam_On);
		// Entering the safe zone banks the nugget. The beam switches off, and the score, text,
		// energy, prefs, sounds and achievement calls are all checked against it.
		Run("enter Nugget(Clone) Nugget_Safe_Zone", "wait 0.02");
		Assert.Equal(0, beam.Tracktor_Beam_On);
		Assert.Equal(250, Get<Scoring_Script>("Scoring").Current_Score);
		Text text = Get<Text>("Nugget_Text");
		Assert.Equal("5", text.text);
		Assert.Equal(Green, text.color);
		Assert.True(Obj("1_NUG").activeSelf);
		Assert.Equal(0.7f, Get<Player_Script>("Player").Energy, 3);
		Assert.Equal(1.4f, Obj("Energy_Bar_Mk2").transform.localScale.x, 3);
		Assert.Equal(5, Pref("ST_Nuggets"));
		Assert.True(Obj("Nugget(Clone)").rigidbody.useGravity);
		Assert.Equal(1, Pref("ST_BanK"));
		Assert.True(Said("play Banked"));
		Assert.Equal("NEXT BANK 10 NUGS", Get<Text>("NUG_Next_Bank").text);
		Assert.True(Said("GameCenter: submitAchievement Licence2Diddy 2 false") && Said("GooglePlay: IncrementAchievementById YOUR_LICENCE_ACHIEVEMENT_ID 2"));
		Assert.Equal(-99, Pref("ST_Nug_Hint_Mode"));
		Text alert = Get<Text>("Banked_Alert");
		Assert.True(alert.enabled);
		// The Banked alert is gone within 0.5 s. A further 0.6 s brings the text back to white and
		// hides 1_NUG.
		Run("wait 0.5");
		Assert.False(alert.enabled);
		Run("wait 0.6");
		Assert.Equal(White, text.color);
		Assert.False(Obj("1_NUG").activeSelf);
		// Counting from the bank, the nugget clone still exists after about 4.9 s of waits and is
		// gone by about 5.1 s.
		Run("wait 3.8");
		Assert.Equal(1, Clones("Nugget"));
		Run("wait 0.2");
		Assert.Equal(0, Clones("Nugget"));
	}

	[Fact]
	public void Job_16_mining_licence()
	{
		// Starts one nugget short of 50 with bank 4, so this single bank takes the bank to 5 and
		// brings up the large licence.
		Save(49, 4);
		Play();
		Break(1);
		Run("wait 0.02", "enter Nugget(Clone) Nugget_Safe_Zone", "wait 0.02");
		Assert.True(Obj("Licence_Miner_Large").activeSelf);
		// The licence screen deactivates Player, Touch_Controls and Radar, and
		// Exit_Licence_Display reactivates them.
		Assert.All(new[] { "Player", "Touch_Controls", "Radar" }, n => Assert.False(Obj(n).activeSelf));
		Assert.Equal(5, Pref("ST_BanK"));
		Run("ui GameUiManager_Script.Exit_Licence_Display", "wait 0.02");
		Assert.False(Obj("Licence_Miner_Large").activeSelf);
		Assert.All(new[] { "Player", "Touch_Controls", "Radar" }, n => Assert.True(Obj(n).activeSelf));
		Assert.Equal(1, Pref("ST_Licence_Level"));
		Assert.Equal(4, Pref("ST_Licence_Miner"));
		Run("touch 4 down", "touch 4 up", "wait 0.02");
		Assert.True(Obj("Mini_Licence_Miner").activeSelf);
	}

	[Fact]
	public void Job_17_asteroid_field_and_level_complete()
	{
		// A first run through the tutorial: the demo nugget banked before the field spawns.
		Save(50, 5, 1, 4);
		Game(first_run: true);
		// Plays the tutorial with a stick input and banks Demo_Nugget. It then presses GO and
		// waits 6.6 s, the same wait that Play uses.
		Run("stick 1 0", "wait 0.82", "stick off", "wait 4.2", "enter Demo_Nugget Nugget_Safe_Zone", "wait 8");
		Run("ui GameUiManager_Script.Go_Button_Function", "wait 6.6");
		GameObject[] rocks = Named("Astorid");
		Assert.Equal(50, rocks.Length);
		Assert.All(new[] { "Large", "Medium", "Small" }, n => Assert.True(Clones("Astorid_" + n) > 0));
		// For both the processor and the player, no rock lies within 3 units on x and z together.
		// Some rock still shares the x band with a z gap of 3 or more, so only the square is kept
		// clear, not the column.
		foreach (string near in new[] { "Nugget_Processer", "Player" })
		{
			Vector3 p = Obj(near).transform.position;
			Assert.DoesNotContain(rocks, r => System.Math.Abs(r.transform.position.x - p.x) < 3f && System.Math.Abs(r.transform.position.z - p.z) < 3f);
			Assert.Contains(rocks, r => System.Math.Abs(r.transform.position.x - p.x) < 3f && System.Math.Abs(r.transform.position.z - p.z) >= 3f);
		}
		Run("hit Player Ground", "wait 4");
		Assert.False(Get<Image>("Life_1").enabled);
		Assert.True(Clones("UFO_Type_1") + Clones("UFO_Type_2") > 0);
		Break(50);
		// Each broken rock leaves a nugget at its exact position, compared in the same order.
		Assert.Equal(rocks.Select(r => r.transform.position), Named("Nugget(").Select(n => n.transform.position));
		Run("wait 0.02");
		GameObject[] nuggets = Named("Nugget(");
		// Banking every nugget but the first does not clear the level. The last one does, and that
		// removes all UFOs with Baddy_Gone_Fx.
		foreach (GameObject n in nuggets.Skip(1)) Host.Enter(n, Obj("Nugget_Safe_Zone"));
		Run("wait 0.06");
		Assert.False(Said("play Level_Cleared"));
		Host.Enter(nuggets[0], Obj("Nugget_Safe_Zone"));
		Run("wait 0.06");
		Assert.Equal(0, Clones("UFO_Type_1") + Clones("UFO_Type_2"));
		Assert.True(Clones("Baddy_Gone_Fx") > 0);
		Assert.True(Said("play Level_Cleared"));
		Run("wait 3.1");
		// After 3.1 s the total reads 106. After 3.1 s more, all three lives are restored and a
		// fresh field of 50 rocks has spawned.
		Assert.Equal("106", Get<Text>("Nugget_Text").text);
		Run("wait 3.1");
		Assert.All(new[] { "Life_1", "Life_2", "Life_3" }, n => Assert.True(Get<Image>(n).enabled));
		Assert.Equal(50, Named("Astorid").Length);
	}

	[Fact]
	public void Rule_last_life_lost_in_the_level_complete_bonus_still_ends_the_game()
	{
		Save(50, 5, 1, 4);
		Play();
		// Two ground crashes, each followed by 7 s, use two lives. The three rock hits that follow
		// start the crash of the last life.
		Run("hit Player Ground", "wait 7", "hit Player Ground", "wait 7");
		for (int i = 0; i < 3; i++) Host.Hit(Obj("Player"), Named("Astorid")[0]);
		Assert.True(Get<Player_Script>("Player").Crashing);
		Break(50);
		Run("wait 0.02");
		foreach (GameObject n in Named("Nugget(")) Host.Enter(n, Obj("Nugget_Safe_Zone"));
		// GAME_OVER_Text shows within 5.2 s and gives way to START_Text and Restart_Button within
		// 1.5 s more.
		Run("wait 5.2");
		Assert.True(Obj("GAME_OVER_Text").activeSelf);
		Run("wait 1.5");
		Assert.False(Obj("GAME_OVER_Text").activeSelf);
		Assert.True(Obj("START_Text").activeSelf && Obj("Restart_Button").activeSelf);
	}

	[Fact]
	public void Rule_first_run_and_saved_keys()
	{
		Game();
		// With nothing saved, loading the game scene writes all four keys as 0.
		Assert.All(Keys, k => Assert.True(PlayerPrefs.HasKey(k) && Pref(k) == 0));
		Host.Reset();
		Save(12, 2, 1, 4);
		Game();
		Run("wait 0.02");
		Assert.Equal("12", Get<Text>("Nugget_Text").text);
		// 12 nuggets with bank 2 give NEXT BANK 20. Job_15 shows bank 1 giving 10.
		Assert.Equal("NEXT BANK 20 NUGS", Get<Text>("NUG_Next_Bank").text);
		Licences_Script licence = Get<Licences_Script>("Licence");
		Assert.True(licence.Licence_Level == 1 && licence.Licence_Miner == 4);
		Assert.False(Obj("Licence_Miner_Large").activeSelf);
	}

	// Saved nuggets and bank; the bank after one nugget, entered twice; the nuggets after a game over.
	[Fact]
	public void Rule_bank_thresholds_floor_and_one_cash_a_nugget()
	{
		// Each row holds the saved nuggets, the saved bank, the bank expected after one nugget,
		// and the nuggets expected after a game over. For example, 12 and 2 become 13 nuggets, the
		// bank stays at 2, and a game over drops the count to 10. The rows show the count falling
		// back to 5, 10, 20 or 35, or to 0.
		foreach (int[] c in new[] { new[] { 0, 0, 0, 0 }, new[] { 4, 0, 1, 5 }, new[] { 9, 1, 2, 10 }, new[] { 12, 2, 2, 10 }, new[] { 19, 2, 3, 20 }, new[] { 34, 3, 4, 35 } })
		{
			// Errors are checked on every row, not only at Dispose.
			Assert.Empty(Host.Errors);
			Host.Reset();
			// Row 0 saves nothing, so it starts with no nugget or bank keys set.
			if (c[0] > 0) Save(c[0], c[1]);
			Play();
			Break(1);
			// The same nugget enters the safe zone twice yet is banked once, giving a score of 250
			// and one added nugget.
			Run("wait 0.02", "enter Nugget(Clone) Nugget_Safe_Zone", "wait 0.02", "enter Nugget(Clone) Nugget_Safe_Zone");
			Assert.Equal(250, Get<Scoring_Script>("Scoring").Current_Score);
			Assert.Equal(0, Field.Current_Amount_Nugs);
			Assert.Equal(c[0] + 1, Pref("ST_Nuggets"));
			Assert.Equal(c[2], Pref("ST_BanK"));
			// Three ground crashes, each followed by 7 s, end the game.
			for (int i = 0; i < 3; i++) Run("hit Player Ground", "wait 7");
			Assert.Equal(c[3], Pref("ST_Nuggets"));
		}
	}
}
