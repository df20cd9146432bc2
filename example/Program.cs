using System;
using UnityEngine;

/// <summary>
/// The console host: plays the engine's part. It builds the football build (or, given "jeep", the
/// jeep build), then runs one command a line from standard input, each followed by one frame.
/// </summary>
public static class Program
{
	public static void Main (string[] args)
	{
		bool jeep = args.Length > 0 && args [0] == "jeep";
		if (jeep)
			Jeep.Register ();
		else
			Football.Register ();
		Host.Load (jeep ? 3 : 0);
		string line;
		while (!Host.Quit && (line = Console.ReadLine ()) != null)
			Commands.Run (line);
	}
}
