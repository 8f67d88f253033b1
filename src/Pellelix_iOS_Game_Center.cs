using UnityEngine;

/// <summary>
/// Opens the Game Center achievements and leaderboard screens.
/// </summary>
public class Pellelix_iOS_Game_Center : MonoBehaviour {

	public void iOS_ED_Show_Achivments() {
		GameCenterManager.showAchievements();
	}

	public void iOS_ED_Show_ScoreBoard() {
		GameCenterManager.showLeaderboards();
	}
}
