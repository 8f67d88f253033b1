// Jobs 9 to 14: game start, flight, missiles, damage and lives, the health pickup, the tractor beam; and the rules they rest on.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Flight_Tests : Game_Test
{
	[Fact]
	public void Job_09_game_start_and_restart()
	{
		// Graphics level 2 and 7 saved nuggets must be in place before the game loads.
		PlayerPrefs.SetInt("ST_GFX_LEVEL", 2);
		PlayerPrefs.SetInt("ST_Nuggets", 7);
		Game();
		Assert.True(Obj("Stars").activeSelf);
		Assert.Equal(LightShadows.Hard, Get<Light>("Game_Light").shadows);
		// Loading must unlock the Hello achievement on both services and load both interstitials.
		Assert.True(Said("GameCenter: submitAchievement Hello 100 true"));
		Assert.True(Said("GooglePlay: UnlockAchievementById YOUR_HELLO_ACHIEVEMENT_ID"));
		Assert.True(Said("iAd: interstitial loaded") && Said("GoogleAd: interstitial loaded"));
		Assert.Equal("7", Get<Text>("Nugget_Text").text);
		Run("wait 0.1");
		Assert.Equal("NEXT BANK 10 NUGS", Get<Text>("NUG_Next_Bank").text);
		Assert.False(Obj("START_Text").activeSelf);
		// START and Restart must appear within 1.6 s.
		Run("wait 1.5");
		Assert.True(Obj("START_Text").activeSelf && Obj("Restart_Button").activeSelf);
		// GO must play the sound and show the banner. The player must stay hidden through GET
		// READY and appear 2 s later with all three life icons shown.
		Run("ui GameUiManager_Script.Go_Button_Function", "wait 0.6");
		Assert.True(Said("play GO") && Said("GoogleAd: banner 1 shown"));
		Assert.True(Obj("GET_READY_Text").activeSelf);
		Assert.False(Obj("Player").activeSelf);
		Run("wait 2");
		Assert.True(Obj("Player").activeSelf);
		Assert.All(new[] { "Life_1", "Life_2", "Life_3" }, n => Assert.True(Get<Image>(n).enabled));
	}

	static Player_Script Ship { get { return Get<Player_Script>("Player"); } }
	/// <summary>
	/// Takes the newest live object with the tag, because Last returns the last match.
	/// </summary>
	static GameObject Tagged(string tag) { return Host.Objects.Last(g => g.tag == tag); }

	/// <summary>B pressed for two physics steps: one missile.</summary>
	static GameObject Fire()
	{
		Run("ui GameUiManager_Script.B_Button_ true", "wait 0.04", "ui GameUiManager_Script.B_Button_ false");
		return Obj("Player_Missile(Clone)");
	}

	static GameObject Nugget_Near_Ship()
	{
		Host.Hit(Tagged("Asstroid"), Fire());
		// Shooting the asteroid yields a nugget, which is moved just in front of the ship at z
		// -4.5 and put into the grab zone.
		Run("wait 0.02", "move Nugget(Clone) 0 15.05745 -4.5", "enter Grab_Zone Nugget(Clone)", "wait 0.02");
		return Obj("Nugget(Clone)");
	}

	[Fact]
	public void Job_10_flight()
	{
		Play();
		Vector3 start = Obj("Player").transform.position;
		// One second on the up arrow must carry the ship forward by more than 0.3 along z, with
		// the thrust flag still off.
		Run("key UpArrow down", "wait 1", "key UpArrow up", "wait 0.02");
		Assert.True(Obj("Player").transform.position.z > start.z + 0.3f);
		Assert.False(Ship.Trust_On);
		float speed = Obj("Player").rigidbody.velocity.z;
		// A held A button sets the thrust; vapour must show only in the first half second, and
		// speed along z must rise by more than 0.5.
		Run("ui GameUiManager_Script.A_Button_ true", "wait 0.5");
		Assert.True(Ship.Trust_On && Ship.Partical_Object_01.enableEmission && !Ship.Thrusters.mute);
		Assert.True(Ship.Partical_Vaper.enableEmission);
		Run("wait 0.5");
		Assert.False(Ship.Partical_Vaper.enableEmission);
		Assert.True(Obj("Player").rigidbody.velocity.z > speed + 0.5f);
		Run("ui GameUiManager_Script.A_Button_ false", "key LeftArrow down", "wait 0.3", "key LeftArrow up", "wait 0.5");
		// A short left turn must leave the heading between 180 and 359.9 degrees.
		Assert.InRange(Obj("Player").transform.eulerAngles.y, 180f, 359.9f);
		Run("stick 1 0", "wait 1", "stick off");
		Assert.True(Get<Game_Contorler_Script>("Game_Controler").Tut_Move_Treshold >= 40f);
		Run("touch 1 down", "wait 0.1");
		Assert.True(Ship.Trust_On);
		// After the ship is moved to z -60, the camera rig must sit at y 30 and z -40 with its x
		// following the ship.
		Run("touch 1 up", "wait 0.1", "move Player 3 15.05745 -60", "wait 0.02");
		Assert.False(Ship.Trust_On);
		Vector3 rig = Obj("Main Camera").transform.position;
		Assert.Equal(30f, rig.y);
		Assert.Equal(-40f, rig.z);
		Assert.Equal(Obj("Player").transform.position.x, rig.x, 3);
	}

	[Fact]
	public void Job_11_missiles()
	{
		Play();
		Run("key DownArrow down", "wait 0.04", "key DownArrow up");
		GameObject missile = Obj("Player_Missile(Clone)");
		// The missile must spawn 0.8 ahead of the ship's z of -6, at about -5.2.
		Assert.Equal(-6f + 0.8f, missile.transform.position.z, 1);
		Assert.True(Said("play Missile_Launch"));
		// A full second on touch zone 2 must still leave only one missile.
		Run("touch 2 down", "wait 1", "touch 2 up");
		Assert.Equal(1, Clones("Player_Missile"));
		GameObject trail = Obj("Missile_Trail(Clone)");
		Run("wait 0.5");
		Assert.Equal(missile.transform.position.z, trail.transform.position.z, 3);
		// The missile must destroy itself within about 4.1 s of launch and leave one explosion;
		// one step later its trail must stop emitting.
		Run("wait 3.6");
		Assert.True(missile == null);
		Assert.Equal(1, Clones("Missile_Explosion"));
		Run("wait 0.02");
		Assert.False(trail.GetComponent<Puffy_Emitter>().autoEmit);
		// A missile that hits an asteroid must explode and be removed at once.
		Host.Hit(Fire(), Tagged("Asstroid"));
		Run("wait 0.02");
		Assert.Equal(2, Clones("Missile_Explosion"));
		Assert.Equal(0, Clones("Player_Missile"));
	}

	[Fact]
	public void Job_12_damage_and_lives()
	{
		PlayerPrefs.SetInt("ST_Nuggets", 7);
		Game();
		// A hit before the game has started must leave energy at 1.
		Host.Hit(Obj("Player"), Tagged("Asstroid"));
		Assert.Equal(1f, Ship.Energy);
		Run("wait 1.6", "ui GameUiManager_Script.Go_Button_Function", "wait 6.6");
		Host.Hit(Obj("Player"), Tagged("Asstroid"));
		// A hit drops energy to 0.6, the bar's x scale becomes 0.6 × 2 = 1.2, and the bar turns
		// red.
		Assert.Equal(0.6f, Ship.Energy, 3);
		Assert.Equal(1.2f, Obj("Energy_Bar_Mk2").transform.localScale.x, 3);
		Assert.Equal(0.6f, Get<GUIBarScript>("Energy_Bar").Value, 3);
		Assert.Equal(new Color(1f, 0f, 0f, 1f), Get<Image>("Energy_Bar_Mk2").color);
		Assert.True(Clones("Damage_Fx") == 1 && Clones("Ship_Hit_Fx") == 1 && Said("play Rock_Hit"));
		GameObject fx = Obj("Ship_Hit_Fx(Clone)");
		Run("wait 1.1");
		// About a second later the bar must be white at half alpha.
		Assert.Equal(new Color(1f, 1f, 1f, 0.5f), Get<Image>("Energy_Bar_Mk2").color);
		Run("wait 1");
		Host.Hit(Obj("Player"), Tagged("Asstroid"));
		// A new hit must destroy the old hit effect and spawn a fresh one.
		Assert.True(fx == null && Obj("Ship_Hit_Fx(Clone)") != null);
		// Energy was 0.6 - 0.4 = 0.2, so this hit ends at zero and the ship must crash and fall.
		Host.Hit(Obj("Player"), Tagged("Asstroid"));
		Assert.True(Ship.Crashing && Obj("Player").rigidbody.useGravity);
		// The first life icon must still show at 4.9 s after the crash and be gone by 5.1 s.
		Run("wait 4.9");
		Assert.True(Get<Image>("Life_1").enabled);
		Run("wait 0.2");
		Assert.False(Get<Image>("Life_1").enabled);
		// Each later ground hit must remove the next life; the last one ends the game and takes
		// the saved nuggets from 7 to 5.
		Run("wait 7", "hit Player Ground");
		Assert.False(Get<Image>("Life_2").enabled);
		Assert.True(Said("play Life_Lost"));
		Run("wait 7", "hit Player Ground", "wait 0.1");
		Assert.False(Get<Image>("Life_3").enabled);
		Assert.True(Obj("GAME_OVER_Text").activeSelf);
		Assert.Equal("5", Get<Text>("Nugget_Text").text);
		Run("wait 1.5");
		Assert.True(Obj("START_Text").activeSelf && Said("iAd: interstitial shown") && Said("GoogleAd: interstitial shown"));
	}

	/// <summary>Two player missiles into the next UFO, until one leaves a health pickup.</summary>
	static GameObject Health_Pickup()
	{
		// Loops until a pickup exists. It waits for a UFO, then hits it twice, 1.5 s apart, as a
		// kill needs.
		while (Obj("Pickup_Health(Clone)") == null)
		{
			while (!Host.Objects.Any(g => g.tag == "Baddy")) Host.Frame();
			GameObject ufo = Tagged("Baddy");
			Host.Hit(ufo, Fire());
			Run("wait 1.5");
			Host.Hit(ufo, Fire());
			Run("wait 0.02");
		}
		return Obj("Pickup_Health(Clone)");
	}

	[Fact]
	public void Job_13_health_pickup()
	{
		Play();
		GameObject pickup = Health_Pickup();
		Assert.True(Said("play Pickup_Spawn"));
		// The pickup must still show at 6.9 s. It must then blink 4 to 10 times in 40 frames and
		// be gone 2.4 s later with its sound and effect.
		Run("wait 6.9");
		Assert.True(pickup.GetComponent<Renderer>().enabled);
		int blinks = 0;
		for (int i = 0; i < 40; i++)
		{
			bool shown = pickup.GetComponent<Renderer>().enabled;
			Host.Frame();
			if (shown != pickup.GetComponent<Renderer>().enabled) blinks++;
		}
		Assert.InRange(blinks, 4, 10);
		Run("wait 2.4");
		Assert.True(pickup == null && Said("play Pickup_Gone") && Clones("Pickup_Fx") == 1);

		Host.Hit(Obj("Player"), Tagged("Asstroid"));
		Health_Pickup();
		// After an asteroid hit, claiming a pickup must refill energy to 1, turn the bar green and
		// play the boost sound once.
		Run("wait 1.1", "hit Player Pickup_Health(Clone)");
		Assert.Equal(1f, Ship.Energy);
		Assert.Equal(new Color(0f, 1f, 0f, 1f), Get<Image>("Energy_Bar_Mk2").color);
		Assert.True(Clones("Pickup_Claimed") >= 1 && Times("play Shield_Boost") == 1);
		Run("wait 0.02");
		Assert.Null(Obj("Pickup_Health(Clone)"));
		Health_Pickup();
		// A second pickup claimed after 2.1 s must boost again.
		Run("wait 2.1", "hit Player Pickup_Health(Clone)");
		Assert.Equal(2, Times("play Shield_Boost"));
	}

	[Fact]
	public void Job_14_tractor_beam()
	{
		Play();
		GameObject nugget = Nugget_Near_Ship();
		// The grab must set Rocket_Towing to 2 and mark the nugget towed. Half a second later the
		// beam must be on at the ship, with the arm between 1.322 and 2 out and the nugget pulled
		// toward smaller z.
		Assert.Equal(2, Ship.Rocket_Towing);
		Assert.Equal(1, nugget.GetComponent<Fruit_Script>().Im_Being_Towed);
		Run("wait 0.5");
		Assert.True(Obj("Tractor_Beam").activeSelf);
		Assert.Equal(Obj("Player").transform.position, Obj("Tractor_Beam").transform.position);
		Assert.InRange(Obj("Tractor_Beam_Arm").transform.localPosition.z, 1.322f, 2f);
		Assert.Equal(1, Get<Tractor_Beam_Arm_Script>("Tractor_Beam_Arm").Teactor_Beam_Arm_Mode);
		Assert.True(nugget.rigidbody.velocity.z < 0f);
		// Clicking the ship must drop the nugget and start a cooldown of 140 to 150, during which
		// a new grab is refused.
		Run("click Player", "wait 0.06");
		Assert.False(Obj("Tractor_Beam").activeSelf);
		Assert.Equal(0, nugget.GetComponent<Fruit_Script>().Im_Being_Towed);
		Assert.InRange(Ship.Towing_Cool_Down_Timer, 140, 150);
		Run("enter Grab_Zone Nugget(Clone)", "wait 0.02");
		Assert.Equal(0, Ship.Rocket_Towing);
		// Pulling a grabbed nugget out to z 5 must break the beam and start the cooldown again.
		Run("wait 3", "enter Grab_Zone Nugget(Clone)", "wait 0.1", "move Nugget(Clone) 0 15.05745 5", "wait 0.06");
		Assert.False(Obj("Tractor_Beam").activeSelf);
		Assert.InRange(Ship.Towing_Cool_Down_Timer, 130, 150);
	}

	[Fact]
	public void Rule_damage_per_kind_of_contact_and_energy_clamped()
	{
		Play();
		while (Obj("UFO_Missile(Clone)") == null) Host.Frame();
		// Each contact's damage is read in turn: asteroid 1 → 0.6, UFO → 0.45, UFO missile → 0.3,
		// and a second asteroid gives 0.3 - 0.4 = -0.1, which must clamp to 0.
		float[] after = new float[4];
		GameObject[] others = { Tagged("Asstroid"), Tagged("Baddy"), Obj("UFO_Missile(Clone)"), Tagged("Asstroid") };
		for (int i = 0; i < 4; i++)
		{
			Host.Hit(Obj("Player"), others[i]);
			after[i] = Ship.Energy;
		}
		Assert.Equal(new[] { 0.6f, 0.45f, 0.3f, 0f }, after.Select(e => (float)System.Math.Round(e, 3)));
		// At zero energy the bar's x scale must be exactly 0.
		Assert.Equal(0f, Obj("Energy_Bar_Mk2").transform.localScale.x);
		// With Level_Compleate_Mode 3, a new ship hit by an asteroid 4.1 s later must keep full
		// energy.
		Get<Game_Contorler_Script>("Game_Controler").Level_Compleate_Mode = 3;
		Ship.New_Ship();
		Run("wait 4.1");
		Host.Hit(Obj("Player"), Tagged("Asstroid"));
		Assert.Equal(1f, Ship.Energy);
	}

	[Fact]
	public void Rule_missile_gate_and_speed_caps()
	{
		Play();
		// Holding B for 3.1 s must yield exactly three missiles, each at a speed just under 8.
		Run("ui GameUiManager_Script.B_Button_ true", "wait 3.1", "ui GameUiManager_Script.B_Button_ false");
		Assert.Equal(3, Clones("Player_Missile"));
		Assert.InRange(Host.Objects.First(g => g.name == "Player_Missile(Clone)").rigidbody.velocity.magnitude, 7.9f, 8.001f);
		// Ten seconds of thrust must leave the ship's speed capped near 5.
		Run("ui GameUiManager_Script.A_Button_ true", "wait 10");
		Assert.InRange(Obj("Player").rigidbody.velocity.magnitude, 4.9f, 5.001f);
	}
}
