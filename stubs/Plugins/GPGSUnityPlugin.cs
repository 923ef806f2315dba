// Stands in for the Google Play games sign-in and leaderboards plug-in. Sign-in is never granted;
// it records the sign-in attempts and the last score submitted per leaderboard id.
using System.Collections.Generic;

public static class GPGSUnityPlugin
{
	public static int SignInAttempts { get; private set; }
	public static bool DebugLog { get; private set; }
	public static bool Playing { get; private set; }
	public static bool Connected { get; private set; }
	public static Dictionary<string, long> Scores { get; } = new Dictionary<string, long>();

	internal static void Reset() { SignInAttempts = 0; DebugLog = Playing = Connected = false; Scores.Clear(); }

	public static void EnableDebugLog(bool enable) => DebugLog = enable;
	public static void StartPlay(bool value) => Playing = value;
	public static void StartConnections() => Connected = true;
	public static void BeginUserInitiatedSignIn() => SignInAttempts++;
	public static void SubmitScore(string leaderboardId, long score) => Scores[leaderboardId] = score;
	public static void SubmitScoreImmediate(string leaderboardId, long score) => Scores[leaderboardId] = score;
}
