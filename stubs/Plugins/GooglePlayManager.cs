// Stand-in for the Android native plug-in's Google Play games service: achievements and leaderboards; each call prints one line.
using System.Collections.Generic;
using UnityEngine;

public class GooglePlayManager {

	internal HashSet<string> Unlocked = new HashSet<string>();
	internal Dictionary<string, int> Steps = new Dictionary<string, int>();
	internal Dictionary<string, long> Scores = new Dictionary<string, long>();

	public void UnlockAchievementById(string achievementId) {
		Unlocked.Add(achievementId);
		Host.Print("GooglePlay: UnlockAchievementById " + achievementId);
	}

	public void IncrementAchievementById(string achievementId, int numsteps) {
		int Before;
		Steps.TryGetValue(achievementId, out Before);
		Steps[achievementId] = Before + numsteps;
		Host.Print("GooglePlay: IncrementAchievementById " + achievementId + " " + numsteps);
	}

	public void SubmitScoreById(string leaderboardId, long score) {
		Scores[leaderboardId] = score;
		Host.Print("GooglePlay: SubmitScoreById " + leaderboardId + " " + score);
	}

	public void ShowAchievementsUI() {
		Host.Print("GooglePlay: ShowAchievementsUI");
	}

	public void ShowLeaderBoardsUI() {
		Host.Print("GooglePlay: ShowLeaderBoardsUI");
	}
}
