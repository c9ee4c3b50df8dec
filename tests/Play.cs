using System;
using UnityEngine;

/// <summary>Opens the start's scenes and sends the player's commands as the start does.</summary>
public static class Play
{
	/// <summary>A new run: no objects, no saved values; prepare sets what the device holds before the scene loads.</summary>
	public static void Open(string scene, Action prepare = null)
	{
		Scenes.Register();
		Host.Reset();
		PlayerPrefs.DeleteAll();
		if (prepare != null)
			prepare();
		Commands.Load(scene);
	}

	public static string Do(params string[] lines)
	{
		string shown = null;
		foreach (string line in lines)
			shown = Commands.Run(line);
		return shown;
	}

	public static T Get<T>(string name) where T : Component
	{
		return Host.Find(name).GetComponent<T>();
	}
}
