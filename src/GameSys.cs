using UnityEngine;

/// <summary>
/// Game-wide helpers.
/// </summary>
public static class GameSys
{
	public static void LogError(string _msg)
	{
		Debug.LogError(_msg);
	}
}
