/*
 * Registers the jeep build. Scene 0 is the football main menu, and scenes 3 to 7 each build one
 * level through Level. Level reuses Football.Camera for its dialogs, then adds the pickups, the
 * jeep with its scripts, the mission start, the player manager and the level's props. Indices 1
 * and 2 are not registered, so loading them logs an error and changes nothing.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The jeep build: scene 0 the main menu, 3 to 7 the five levels that JeepDetection names, each
/// with the pickups "0" to its last.
/// </summary>
public static class Jeep
{
	/// <summary>
	/// Pickup counts for scenes 3 to 7 in order: scene 3 gets 2 and scene 7 gets 8.
	/// </summary>
	static readonly int[] Pickups = { 2, 4, 5, 6, 8 };

	public static void Register ()
	{
		Host.Scenes.Clear ();
		Host.Scenes [0] = Football.MainMenuScene;
		for (int level = 3; level <= 7; level++) {
			// The lambda captures this per-pass copy, not level. The shared loop variable would be
			// 8 when the scene runs, and Pickups[5] is out of range.
			int pickups = Pickups [level - 3];
			Host.Scenes [level] = () => Level (pickups);
		}
	}

	static void Level (int pickups)
	{
		GameObject camera = Football.Camera ();
		// The match clock is disabled on these levels.
		camera.GetComponent<TimeController> ().enabled = false;
		for (int i = 0; i < pickups; i++)
			Football.Add<BoxCollider> (i.ToString ());
		Football.Add<BoxCollider> ("Daylight Water");

		GameObject jeep = Football.Obj ("Jeep");
		jeep.AddComponent<Rigidbody> ();
		jeep.AddComponent<AudioSource> ();
		JeepDetection detection = jeep.AddComponent<JeepDetection> ();
		detection.popUp = Football.Add<Animation> ("PopUp").gameObject;
		detection.FallingRock = Football.Add<BoxCollider> ("FallingRock").gameObject;
		detection.RockFall = new AudioClip { name = "rock fall" };
		// The score text sits under the camera's Success dialog, so it shows only when that dialog
		// does.
		detection.score = Football.Add<TextMesh> ("Score", camera.GetComponent<GameDialogs> ().success);
		HurdleDetection hurdle = jeep.AddComponent<HurdleDetection> ();
		hurdle.healthBar = Football.Add<Image> ("HealthBar");
		hurdle.Fire = Football.Obj ("Fire", jeep, false);
		hurdle.warning = Football.Obj ("Warning", null, false);
		hurdle.crashS = new AudioClip { name = "crash" };
		hurdle.WaterFall = new AudioClip { name = "water" };

		startmission mission = Football.Add<startmission> ("Mission");
		mission.cam = camera.GetComponent<Camera> ();
		mission.missionDialoge = Football.Obj ("MissionPrompt", null, false);
		// The StartMission trigger is a child of the hidden prompt, so it stays inactive until the
		// prompt is shown.
		Football.Add<BoxCollider> ("StartMission", mission.missionDialoge).tag = "startMission";
		mission.counter = Enumerable.Range (0, 4).Select (i => Football.Obj ("Counter " + i, null, false)).ToArray ();
		mission.canvus = Football.Obj ("Canvas", null, false);
		mission.gamecontrols = Football.Obj ("GameControls", null, false);
		mission.Timebar = Football.Obj ("TimeBar", null, false);
		mission.pauseButton = Football.Obj ("PauseButton", null, false);
		mission.pauseButton.tag = "pause";
		// The pause collider starts disabled, so a tap on it hits nothing until it is enabled.
		mission.pauseButton.AddComponent<BoxCollider> ().enabled = false;

		PlayerManager manager = Football.Add<PlayerManager> ("PlayerManager");
		// Index 0 is the jeep and 1 the truck, matching the order of their control panels under
		// GameControls.
		manager.selectedPlayer = new[] { jeep, Football.Obj ("Truck") };
		manager.ControlSelector = new[] { Football.Obj ("JeepControls", mission.gamecontrols, false), Football.Obj ("TruckControls", mission.gamecontrols, false) };
		Football.Add<Lights> ("Lights").light = Football.Add<MeshRenderer> ("Light").gameObject;
		Football.Add<SpriteRenderer> ("LevelDisplay").gameObject.AddComponent<LevelDisplay> ();
		TargetPod pointer = Football.Add<TargetPod> ("Pointer");
		pointer.arrowTarget = Football.Obj ("Target");
		// The target stands 10 units along x.
		pointer.arrowTarget.transform.position = new Vector3 (10, 0, 0);
	}
}
