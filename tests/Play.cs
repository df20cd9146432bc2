using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Starts a build as a new run of the host would, and plays it by the host's commands.</summary>
public static class Play
{
	public static void Start (bool jeep = false, int scene = 0)
	{
		// The game's static state, as a new process has it.
		PlayerPrefs.DeleteAll ();
		Time.timeScale = 1;
		GoalHandler.localGoal = GoalHandler.visitingGoal = GameDialogs.goal1 = 0;
		GoalHandler.is1stMatchAuto = GoalHandler.is2ndMatchAuto = GoalHandler.isNext = false;
		GoalHandler.MatchNo = 1;
		TimeController.isTimeOver = TimeController.isGamePaused = false;
		startmission.again = true;
		MainMenu.isBack = false;
		Host.Quit = false;
		if (jeep)
			Jeep.Register ();
		else
			Football.Register ();
		Host.Load (scene);
	}

	public static void TournamentPrefs ()
	{
		PlayerPrefs.SetInt ("SelectTornament", 1);
		PlayerPrefs.SetInt ("SelectTornamentMode", 1);
	}

	/// <summary>Runs the commands and returns what they printed.</summary>
	public static string Run (params string[] commands)
	{
		StringWriter output = new StringWriter ();
		TextWriter console = Console.Out;
		Console.SetOut (output);
		try {
			foreach (string command in commands)
				Commands.Run (command);
		} finally {
			Console.SetOut (console);
		}
		return output.ToString ();
	}

	/// <summary>The scene's object of that name, active or not.</summary>
	public static GameObject Find (string name)
	{
		return Host.Objects.First (o => o.name == name);
	}

	public static T Get<T> () where T : class
	{
		return Host.Objects.Select (o => o.GetComponent<T> ()).First (c => c != null);
	}

	/// <summary>The text of the child of that name under the named object.</summary>
	public static string Text (string parent, string child)
	{
		Transform t = Find (parent).transform;
		return Enumerable.Range (0, t.childCount).Select (t.GetChild).First (c => c.name == child).GetComponent<UnityEngine.UI.Text> ().text;
	}

	/// <summary>From the team selection to a one-on-one match, Brazil against Argentina.</summary>
	public static void OneOnOne ()
	{
		Start (false, 2);
		Run ("click checkPlayerToggle 0", "click BackPlayerBtn", "click checkOpponentToggle 1", "click BacktOpponentBtn", "click PlayNow", "wait 1");
	}
}
