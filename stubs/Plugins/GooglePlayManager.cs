// Stand-in for the Android native plug-in's Google Play games service: achievements and leaderboards; each call prints one line.
using UnityEngine;

public class GooglePlayManager {

	public void UnlockAchievementById(string achievementId) {
		Host.Print("GooglePlay: UnlockAchievementById " + achievementId);
	}

	public void IncrementAchievementById(string achievementId, int numsteps) {
		Host.Print("GooglePlay: IncrementAchievementById " + achievementId + " " + numsteps);
	}

	public void SubmitScoreById(string leaderboardId, long score) {
		Host.Print("GooglePlay: SubmitScoreById " + leaderboardId + " " + score);
	}

	public void ShowAchievementsUI() {
		Host.Print("GooglePlay: ShowAchievementsUI");
	}

	public void ShowLeaderBoardsUI() {
		Host.Print("GooglePlay: ShowLeaderBoardsUI");
	}
}
