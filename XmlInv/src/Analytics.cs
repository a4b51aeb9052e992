// Stand-in for the analytics service: events are written to the log.
using UnityEngine;

public static class Analytics
{
	public static void LogEvent(string name, string[] parameters)
	{
		Debug.Log("ANALYTICS: " + name + " " + string.Join(", ", parameters));
	}
}
