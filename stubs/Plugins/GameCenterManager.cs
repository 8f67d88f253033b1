// Stand-in for the iOS native plug-in's Game Center: sign-in answers at once (success only when Host.Game_Center_Signs_In); each call prints one line.
using System;
using System.Globalization;
using UnityEngine;

public static class GameCenterManager {

	internal static Action<ISN_Result> Auth_Finished_Handlers;
	internal static GameCenterPlayer Signed_In_Player;

	// Those waiting get the one answer to the sign-in they asked for, and are then let go.
	public static event Action<ISN_Result> OnAuthFinished {
		add { Auth_Finished_Handlers += value; }
		remove { Auth_Finished_Handlers -= value; }
	}

	// Null until a sign-in succeeds.
	public static GameCenterPlayer player {
		get { return Signed_In_Player; }
	}

	public static void init() {
		bool Succeeded = Host.Game_Center_Signs_In;
		if (Succeeded) {
			Signed_In_Player = new GameCenterPlayer();
			Signed_In_Player.playerId = "G:1";
			Signed_In_Player.alias = "Player";
		} else {
			Signed_In_Player = null;
		}
		Host.Print("GameCenter: init " + (Succeeded ? "signed in" : "sign-in failed"));
		Action<ISN_Result> Handlers = Auth_Finished_Handlers;
		Auth_Finished_Handlers = null;
		if (Handlers != null) {
			Handlers(new ISN_Result(Succeeded));
		}
	}

	public static void submitAchievement(float percent, string achievementId, bool isCompleteNotification) {
		Host.Print("GameCenter: submitAchievement " + achievementId + " " + percent.ToString(CultureInfo.InvariantCulture) + " " + (isCompleteNotification ? "true" : "false"));
	}

	public static void resetAchievements() {
		Host.Print("GameCenter: resetAchievements");
	}

	public static void reportScore(long score, string leaderboardId) {
		Host.Print("GameCenter: reportScore " + leaderboardId + " " + score);
	}

	public static void showAchievements() {
		Host.Print("GameCenter: showAchievements");
	}

	public static void showLeaderboards() {
		Host.Print("GameCenter: showLeaderboards");
	}
}
