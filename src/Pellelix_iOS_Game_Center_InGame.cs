using UnityEngine;

/// <summary>
/// The in-game Game Center buttons, which can also reset the achievements.
/// </summary>
public class Pellelix_iOS_Game_Center_InGame : Pellelix_iOS_Game_Center {

	public void iOS_ED_Reset() {
		GameCenterManager.resetAchievements();
	}
}
