// Stand-in for the Google Play games service: it records what was asked and sends nothing.
using System.Collections.Generic;

public class GooglePlayManager {
	public static GooglePlayManager instance = new GooglePlayManager();
	public List<string> achievements = new List<string>();
	public Dictionary<string, int> scores = new Dictionary<string, int>();
	public string openedScreen;

	public void reportAchievement(string name) { achievements.Add(name); }
	public void submitScore(string leaderboard, int score) { scores[leaderboard] = score; }
	public void showAchivmentsUI() { openedScreen = "achievements"; }
	public void showLeaderBoardsUI() { openedScreen = "leaderboards"; }
}
