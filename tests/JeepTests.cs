/*
 * Plays the jeep build's scenes 3 to 5 through Play's commands. It covers pickups, water damage,
 * the mission countdown, the chosen vehicle and a time-scale reset. Each test starts with
 * Play.Start(true, scene), which registers the jeep build and clears PlayerPrefs and statics.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class JeepTests
{
	[Fact]
	public void PickupsScoreFiftyEachAndTheLastOpensTheSuccessDialogThenNextLevel ()
	{
		Play.Start (true, 3);
		Play.Run ("enter Jeep 0");
		Assert.Equal (50, PlayerPrefs.GetInt ("Cash"));
		Assert.True (Play.Find ("PopUp").animation.IsPlaying ("popUP"));
		Assert.False (Play.Find ("0").activeSelf);
		// Success opens between 1.9 and 2.1 seconds after the last pickup and shows 2 × 50 = 100
		// points.
		Play.Run ("enter Jeep 1", "wait 1.9");
		Assert.False (Play.Find ("Success").activeSelf);
		Play.Run ("wait 0.2");
		Assert.True (Play.Find ("Success").activeSelf);
		Assert.Equal ("Total Points Earned = 100", Play.Find ("Score").GetComponent<TextMesh> ().text);

		// Cash is back to 0 in the next level, so points are counted per level: one pickup there
		// shows 50.
		Play.Run ("click Btn_Next", "wait 0.1");
		Assert.Equal (4, Application.loadedLevel);
		Assert.Equal (0, PlayerPrefs.GetInt ("Cash"));
		Play.Run ("enter Jeep 3", "wait 2.1");
		Assert.Equal ("Total Points Earned = 50", Play.Find ("Score").GetComponent<TextMesh> ().text);

		Host.Load (5);
		// Play.Start doesn't reset Check_Point, so the pickup is checked as a rise of one from
		// whatever value Check_Point already holds.
		int checkPoint = TimeController.Check_Point;
		Play.Run ("enter Jeep 2");
		Assert.Equal (checkPoint + 1, TimeController.Check_Point);
	}

	[Fact]
	public void WaterDrainsHealthUntilTheJeepBurnsAndFails ()
	{
		Play.Start (true, 4);
		// One second in water shows Warning and leaves the health fill at 0.97. Out of the water
		// the fill holds and the warning goes away.
		Play.Run ("enter Jeep Daylight Water", "wait 1");
		Assert.True (Play.Find ("Warning").activeSelf);
		Assert.Equal (0.97f, Play.Find ("HealthBar").GetComponent<Image> ().fillAmount, 2);
		Play.Run ("exit Jeep Daylight Water", "wait 1");
		Assert.False (Play.Find ("Warning").activeSelf);
		Assert.Equal (0.97f, Play.Find ("HealthBar").GetComponent<Image> ().fillAmount, 2);

		Play.Run ("enter Jeep Daylight Water", "wait 40");
		Assert.Equal (0f, Play.Find ("HealthBar").GetComponent<Image> ().fillAmount);
		Assert.True (Play.Find ("Fire").activeSelf);
		Assert.True (Play.Find ("Jeep").GetComponent<Rigidbody> ().isKinematic);
		Assert.False (Play.Find ("Jeep").GetComponent<AudioSource> ().enabled);
		Assert.True (Play.Find ("Failed").activeSelf);

		// OnRefreshBtn puts the jeep back at height 3. A FallingRock hit after that switches its
		// audio clip to crash.
		Play.Run ("click OnRefreshBtn");
		Assert.Equal (3f, Play.Find ("Jeep").transform.position.y);
		Play.Run ("exit Jeep Daylight Water", "hit Jeep FallingRock");
		Assert.Equal ("crash", Play.Find ("Jeep").GetComponent<AudioSource> ().clip.name);
	}

	[Fact]
	public void TappingTheMissionPromptCountsDownThenStartsTheClockAndControls ()
	{
		Play.Start (true, 3);
		// The prompt is still hidden at 2.4 seconds. After StartMission is tapped at 2.6 seconds
		// the prompt is hidden, and the pause button, its collider and the time bar are on.
		Play.Run ("wait 2.4");
		Assert.False (Play.Find ("MissionPrompt").activeSelf);
		Play.Run ("wait 0.2", "tap StartMission");
		Assert.False (Play.Find ("MissionPrompt").activeSelf);
		Assert.True (Play.Find ("PauseButton").activeSelf && Play.Find ("TimeBar").activeSelf);
		Assert.True (Play.Find ("PauseButton").GetComponent<BoxCollider> ().enabled);
		// Counter 3 shows about a second after the tap and Counter 0 three seconds later. The
		// clock controller stays off until Counter 0 hides, a second after that.
		Play.Run ("wait 1.1");
		Assert.True (Play.Find ("Counter 3").activeSelf);
		Play.Run ("wait 3");
		Assert.True (Play.Find ("Counter 0").activeSelf);
		Assert.False (Play.Find ("Main Camera").GetComponent<TimeController> ().enabled);
		Play.Run ("wait 1");
		Assert.False (Play.Find ("Counter 0").activeSelf);
		Assert.True (Play.Find ("Main Camera").GetComponent<TimeController> ().enabled);
		Assert.True (Play.Find ("Canvas").activeSelf && Play.Find ("GameControls").activeSelf);
		Assert.False (startmission.again);
		Play.Run ("wait 1.5");
		Assert.Equal ("88/90", Play.Text ("GamePlay", "Clock"));
	}

	[Fact]
	public void LevelShowsTheChosenVehicleBlinksItsLightsAndShowsItsSprite ()
	{
		Play.Start (true, 5);
		// SelectedHorse 1 picks the truck. The scene is reloaded because Play.Start loaded it
		// before this pref was set.
		PlayerPrefs.SetInt ("SelectedHorse", 1);
		Host.Load (5);
		Play.Run ("wait 0.3");
		Assert.False (Play.Find ("Jeep").activeSelf);
		Assert.True (Play.Find ("Truck").activeSelf && Play.Find ("TruckControls").activeSelf);
		Assert.False (Play.Find ("JeepControls").activeSelf);
		// The light is off at 0.3 seconds and on at 0.8. Dell removes LevelDisplay between 0.9 and
		// 1.1 seconds after the click.
		Assert.False (Play.Find ("Light").GetComponent<MeshRenderer> ().enabled);
		Play.Run ("wait 0.5");
		Assert.True (Play.Find ("Light").GetComponent<MeshRenderer> ().enabled);
		Assert.Equal (90f, Play.Find ("Pointer").transform.rotation.eulerAngles.y, 3);
		Assert.Equal ("4", Play.Find ("LevelDisplay").GetComponent<SpriteRenderer> ().sprite.name);
		Play.Run ("click Dell", "wait 0.9");
		Assert.NotNull (GameObject.Find ("LevelDisplay"));
		Play.Run ("wait 0.2");
		Assert.Null (GameObject.Find ("LevelDisplay"));
	}

	[Fact]
	public void TheTimeScaleComesBackToOneTwoSecondsAfterTheLevelStarts ()
	{
		Play.Start (true, 3);
		Play.Run ("wait 0.02");
		Time.timeScale = 0.5f;
		// The scale set just after load stays at 0.5 through 3.92 seconds of waiting and is back
		// to 1 by 4.12.
		Play.Run ("wait 3.9");
		Assert.Equal (0.5f, Time.timeScale);
		Play.Run ("wait 0.2");
		Assert.Equal (1f, Time.timeScale);
	}
}
