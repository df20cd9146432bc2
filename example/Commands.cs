/*
 * Reads one console command, whose first word picks the action and whose later words name objects
 * or numbers, and acts on it as a player's input would. Input commands become an action handed to
 * Host.Frame, so they run inside one frame, after Start and before trigger stays and Update. The
 * wait, show and prefs commands run frames themselves and return early.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Turns a typed command into what the player would do (a button, a key, a tap, a trigger, a
/// goal), then runs one frame; "wait" runs frames for so many seconds.
/// </summary>
public static class Commands
{
	public static void Run (string line)
	{
		try {
			Do (line);
		} catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException) {
			Console.WriteLine ("Can't run \"" + line + "\": a name or number is wrong");
		}
	}

	static void Do (string line)
	{
		string[] words = line.Split (new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		// words[1] names the first object, and all later words, joined by single spaces, name the
		// second. So "enter Jeep Daylight Water" finds "Jeep" and "Daylight Water".
		GameObject obj = words.Length > 1 ? GameObject.Find (words [1]) : null;
		GameObject other = GameObject.Find (string.Join (" ", words.Skip (2)));
		// && binds tighter than ||, so tap needs only the first object, while enter, exit and hit
		// need both.
		if (new[] { "tap", "enter", "exit", "hit" }.Contains (words [0]) && (obj == null || other == null && words [0] != "tap")) {
			Console.WriteLine ("No active object of that name: " + line);
			return;
		}
		Action input;
		switch (words [0]) {
		case "click":
			object value = words.Length > 2 ? (object)int.Parse (words [2]) : null;
			input = () => Click (words [1], value);
			break;
		case "key":
			// KeyCode names match case-sensitively, so "key Escape" works and "key escape" throws.
			KeyCode key = (KeyCode)Enum.Parse (typeof(KeyCode), words [1]);
			input = () => Host.Press (key);
			break;
		case "tap":
			input = () => Host.Tap (obj);
			break;
		case "enter":
			input = () => Host.Enter (obj, other);
			break;
		case "exit":
			input = () => Host.Exit (obj, other);
			break;
		case "hit":
			input = () => Host.Hit (obj, other);
			break;
		case "goal":
			input = () => {
				// Any second word but "local" scores for the visiting side. Running inside the
				// frame lets InGameState_Script's Update copy the new score to GoalHandler in that
				// same frame.
				InGameState_Script match = Host.Objects.Select (o => o.GetComponent<InGameState_Script> ()).First (s => s != null);
				if (words [1] == "local")
					match.score_local++;
				else
					match.score_visiting++;
			};
			break;
		case "wait":
			// With 0.02-second frames, "wait 1.5" runs 75 frames. The invariant culture keeps the
			// dot as the decimal point.
			Host.Wait (float.Parse (words [1], CultureInfo.InvariantCulture));
			return;
		case "show":
			// One bare frame runs first, so pending Start, Update and scene loads happen before
			// printing.
			Host.Frame ();
			foreach (GameObject o in Host.Objects.Where (o => o.transform.parent == null))
				Show (o, "");
			return;
		case "prefs":
			Host.Frame ();
			foreach (var pref in Host.Prefs)
				Console.WriteLine (pref.Key + " = " + pref.Value);
			return;
		default:
			Console.WriteLine ("Unknown command: " + line);
			return;
		}
		Host.Frame (input);
	}

	/// <summary>A UI button bound to the method of the first script in the scene that has it.</summary>
	static void Click (string method, object value)
	{
		// Picks the first script, in object and component order, whose type has a public method of
		// that name. SendMessage then calls it on every script of that object.
		MonoBehaviour script = Host.Objects.SelectMany (o => o.GetComponents<MonoBehaviour> ()).FirstOrDefault (s => s.GetType ().GetMethod (method) != null);
		if (script == null)
			Console.WriteLine ("No button calls " + method);
		else
			script.gameObject.SendMessage (method, value);
	}

	/// <summary>An active object, with its text, sprite and fill, and what is off, then its children.</summary>
	static void Show (GameObject o, string indent)
	{
		// An inactive object hides its whole subtree.
		if (!o.activeSelf)
			return;
		string line = indent + o.name;
		foreach (Component c in o.GetComponents<Component> ()) {
			if (c is Text)
				line += " \"" + ((Text)c).text + "\"";
			if (c is TextMesh)
				line += " \"" + ((TextMesh)c).text + "\"";
			if (c is Image && ((Image)c).sprite != null)
				line += " sprite " + ((Image)c).sprite.name;
			// Fill is printed only below full, as in "fill 0.25".
			if (c is Image && ((Image)c).fillAmount < 1f)
				line += " fill " + ((Image)c).fillAmount.ToString ("0.00", CultureInfo.InvariantCulture);
			if (c is SpriteRenderer && ((SpriteRenderer)c).sprite != null)
				line += " sprite " + ((SpriteRenderer)c).sprite.name;
			if (c is Button && !((Button)c).interactable)
				line += " (not interactable)";
			if (c is Behaviour && !((Behaviour)c).enabled)
				line += " (" + c.GetType ().Name + " off)";
		}
		Console.WriteLine (line);
		// Each level of children is indented two more spaces.
		for (int i = 0; i < o.transform.childCount; i++)
			Show (o.transform.GetChild (i).gameObject, indent + "  ");
	}
}
