using UnityEngine;

/// <summary>
/// Keeps the current score and posts it to the Game Center and Google Play leaderboards.
/// </summary>
public class Scoring_Script : MonoBehaviour {

	public int Current_Score;

	public void Score_Update(int New_Points) {
		Current_Score += New_Points;
	}

	public int Get_Current_Score() {
		return Current_Score;
	}

	public void Send_Score_To_iOS() {
		GameCenterManager.reportScore(Current_Score, "YOUR_SCORE_LEADERBOARD_ID");
	}

	public void Send_Score_To_Google() {
		SA_Singleton<GooglePlayManager>.instance.SubmitScoreById("YOUR_SCORE_LEADERBOARD_ID", Current_Score);
	}
}
