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
		PlayerPrefs.SetInt("ST_GFX_LEVEL", 2);
		PlayerPrefs.SetInt("ST_Nuggets", 7);
		Game();
		Assert.True(Obj("Stars").activeSelf);
		Assert.Equal(LightShadows.Hard, Get<Light>("Game_Light").shadows);
		Assert.True(Said("GameCenter: submitAchievement Hello 100 true"));
		Assert.True(Said("GooglePlay: UnlockAchievementById YOUR_HELLO_ACHIEVEMENT_ID"));
		Assert.True(Said("iAd: interstitial loaded") && Said("GoogleAd: interstitial loaded"));
		Assert.Equal("7", Get<Text>("Nugget_Text").text);
		Run("wait 0.1");
		Assert.Equal("NEXT BANK 10 NUGS", Get<Text>("NUG_Next_Bank").text);
		Assert.False(Obj("START_Text").activeSelf);
		Run("wait 1.5");
		Assert.True(Obj("START_Text").activeSelf && Obj("Restart_Button").activeSelf);
		Run("ui GameUiManager_Script.Go_Button_Function", "wait 0.6");
		Assert.True(Said("play GO") && Said("GoogleAd: banner 1 shown"));
		Assert.True(Obj("GET_READY_Text").activeSelf);
		Assert.False(Obj("Player").activeSelf);
		Run("wait 2");
		Assert.True(Obj("Player").activeSelf);
		Assert.All(new[] { "Life_1", "Life_2", "Life_3" }, n => Assert.True(Get<Image>(n).enabled));
	}
}
