// Stands in for the Facebook sharing plug-in: records the messages posted. Nothing is sent.
using System.Collections.Generic;

public static class FacebookUnityPlugin
{
	public static List<string> Posts { get; } = new List<string>();

	internal static void Reset() => Posts.Clear();

	public static void PostMessage(string message) => Posts.Add(message);
}
