using System;
using System.Globalization;
using System.Threading;
using UnityEngine;

/// <summary>
/// The start: it does the host's part. An optional argument is the device's language code, stored
/// as the device does; then FirstScreen loads and each line of standard input is a command.
/// </summary>
public static class Program
{
	public static void Main(string[] args)
	{
		Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
		if (args.Length > 0)
			PlayerPrefs.SetString("language", args[0]);
		Scenes.Register();
		Host.OnSeen = Console.WriteLine;
		Commands.Load("FirstScreen");
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			try
			{
				string shown = Commands.Run(line);
				if (shown != null)
					Console.WriteLine(shown);
			}
			catch (Exception e)
			{
				Exception inner = e.InnerException ?? e;
				Console.WriteLine("? " + line.Trim() + ": " + inner.Message);
			}
		}
	}
}
