using UnityEngine;

/// <summary>
/// Opens the Google Play achievements and leaderboards screens.
/// </summary>
public class PELLELIX_GooglePlay_Script : MonoBehaviour {

	public void Show_Achivments() {
		SA_Singleton<GooglePlayManager>.instance.ShowAchievementsUI();
	}

	public void Show_LeaderBoard() {
		SA_Singleton<GooglePlayManager>.instance.ShowLeaderBoardsUI();
	}
}
