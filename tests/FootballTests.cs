/*
 * Plays the football build through Play's commands and checks scene objects, PlayerPrefs, statics
 * and printed output, from the main menu into matches. Each test opens with Play.Start or
 * Play.OneOnOne, which clear PlayerPrefs and reset the game's statics before loading a scene, so
 * no test leans on another's leftovers. The asserts expect scene 0 to be the main menu, 1 mode
 * selection, 2 team selection, 3 the tournament and 4 the match.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class FootballTests
{
	[Fact]
	public void MainMenuOpensPlayAndTheExitDialogAndShowsItsLinksAndAds ()
	{
		Play.Start ();
		// Play.Run returns whatever the commands printed to the console, and that is how the ad
		// and URL calls are seen.
		string output = Play.Run ("key Escape");
		Assert.True (Play.Find ("DialogExit").activeSelf);
		Assert.False (Play.Find ("MainMenuPanel").activeSelf);
		Assert.False (Play.Find ("PlayButton").activeSelf);
		Assert.Contains ("Ad shown: " + MoPubAds._interstitialOnExit, output);
		Assert.DoesNotContain (MoPubAds._interstitialOnGpEndId, output);
		Assert.True (MoPubAds.bannerShown);
		// A second Escape closes the dialog, so Escape toggles it. NoButton also closes it and
		// brings back the menu panel and play button that opening it hid.
		Play.Run ("key Escape");
		Assert.False (Play.Find ("DialogExit").activeSelf);
		Play.Run ("key Escape", "click NoButton");
		Assert.False (Play.Find ("DialogExit").activeSelf);
		Assert.True (Play.Find ("MainMenuPanel").activeSelf && Play.Find ("PlayButton").activeSelf);

		output = Play.Run ("click FeedBackButton", "click MoreAppsButton");
		Assert.Contains ("Open URL mailto:" + AGameUtils.feedbackMail, output);
		Assert.Contains ("Open URL " + AGameUtils.moreAppsUrl, output);

		Play.Run ("click PlayButton");
		Assert.Equal (1, Application.loadedLevel);
		// BackToMain from mode selection returns to scene 0, and the game-end interstitial must
		// appear in what these two commands print.
		output = Play.Run ("click BackToMain", "wait 0.1");
		Assert.Equal (0, Application.loadedLevel);
		Assert.Contains ("Ad shown: " + MoPubAds._interstitialOnGpEndId, output);
		Play.Run ("click YesButton");
		Assert.True (Host.Quit);
	}

	[Fact]
	public void ModeSelectionOpensEachModeAndGreysTheOtherTournamentButton ()
	{
		Play.Start (false, 1);
		Play.Run ("click OnoToOneMode");
		Assert.Equal (2, Application.loadedLevel);
		Host.Load (1);
		Play.Run ("click TornamentSelect");
		Assert.Equal (3, Application.loadedLevel);
		Host.Load (1);
		Play.Run ("wait 0.1");
		// While IsWorldCup is unset after Play.Start, the world cup button is the greyed one. Once
		// WorldCupFun stores 2, the tournament button is greyed instead.
		Assert.False (Play.Find ("WorldCupButton").GetComponent<Button> ().interactable);
		Assert.True (Play.Find ("TournamentButton").GetComponent<Button> ().interactable);
		Play.Run ("click WorldCupFun");
		Assert.Equal (2, PlayerPrefs.GetInt ("IsWorldCup"));
		Host.Load (1);
		Play.Run ("wait 0.1");
		Assert.False (Play.Find ("TournamentButton").GetComponent<Button> ().interactable);
		Play.Run ("click BackToMain");
		Assert.Equal (0, Application.loadedLevel);
	}

	[Fact]
	public void TeamSelectionKeepsTheTwoTeamsApartAndPlaysOnlyOnceBothAreConfirmed ()
	{
		Play.Start (false, 2);
		// Player toggle 3 picks Germany and opponent toggle 3 picks Colombia, yet PlayNow stays in
		// scene 2 because neither choice was confirmed with its back button. Once both are
		// confirmed, PlayNow moves on to scene 4.
		Play.Run ("click checkPlayerToggle 3", "click checkOpponentToggle 3", "click PlayNow");
		Assert.Equal (2, Application.loadedLevel);
		Assert.Equal ("Germany", PlayerPrefs.GetString ("PlayerTeam"));
		Assert.Equal ("Colombia", PlayerPrefs.GetString ("OpponentTeam"));
		Assert.False (Play.Find ("Opponent Germany").GetComponent<Button> ().interactable);
		Play.Run ("click checkPlayerToggle 7", "click checkOpponentToggle 7");
		Assert.Equal ("Argentina", PlayerPrefs.GetString ("OpponentTeam"));

		// BackPlayerBtn confirms the player side and opens the opponent panel. BacktOpponentBtn
		// confirms the opponent and fills the labels and flag that are read below.
		Play.Run ("click BackPlayerBtn");
		Assert.True (Play.Find ("SelectOpponent").activeSelf);
		Play.Run ("click BacktOpponentBtn");
		Assert.Equal ("Colombia", Play.Find ("PlayerTeam").GetComponent<Text> ().text);
		Assert.Equal ("Argentina", Play.Find ("OpponentTeam").GetComponent<Text> ().text);
		Assert.Equal ("Argentina", Play.Find ("OpponentFlag").GetComponent<Image> ().sprite.name);
		Play.Run ("click PlayNow");
		Assert.Equal (4, Application.loadedLevel);
		Assert.Equal (1, PlayerPrefs.GetInt ("One-to-One"));

		Play.Start (false, 2);
		Play.Run ("click PlayBack");
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void EachHalfRunsNinetySecondsAndTheSecondGoesOnFromTheFirstHalfsScore ()
	{
		Play.OneOnOne ();
		// After 91 seconds the 90-second first half is over: HalfTime shows the 1-0 score and the
		// time scale is 0.
		Play.Run ("goal local", "wait 91");
		Assert.True (Play.Find ("HalfTime").activeSelf);
		Assert.Equal (0, Time.timeScale);
		Assert.Equal ("1", Play.Text ("HalfTime", "HomeScore"));
		Assert.Equal ("0", Play.Text ("HalfTime", "AwayScore"));

		// 1.5 seconds into the second half leaves 88.5 of 90 seconds, which shows as 88/90.
		Play.Run ("click StartSecondHalf", "wait 1.5");
		Assert.Equal ("2nd Half", Play.Text ("GamePlay", "Half"));
		Assert.Equal ("88/90", Play.Text ("GamePlay", "Clock"));
		// Ninety more seconds end the match. The first-half goal still counts, so Brazil wins 1-0.
		Play.Run ("wait 90");
		Assert.True (Play.Find ("Success").activeSelf);
		Assert.Equal ("Winner :Brazil", Play.Text ("Success", "Winner"));
		Assert.Equal ("1", Play.Text ("Success", "HomeScore"));
		Assert.Equal (1, GoalHandler.localGoal);
	}

	[Fact]
	public void ANewMatchStartsAtNilNilAndEndsInADrawWithoutGoals ()
	{
		Play.OneOnOne ();
		Play.Run ("goal visiting", "wait 91", "click StartSecondHalf", "wait 91");
		Assert.Equal ("Winner :Argentina", Play.Text ("Success", "Winner"));
		Assert.Equal (1, GoalHandler.visitingGoal);

		// Play.Start is not called here, so PlayerPrefs and statics carry over from the finished
		// match. The new match must still begin with the visitors at 0 and, with no goals, end in
		// a draw.
		Play.Run ("click Btn_Main", "click PlayButton", "click OnoToOneMode", "click BackPlayerBtn", "click BacktOpponentBtn", "click PlayNow", "wait 1");
		Assert.Equal (0, Play.Get<InGameState_Script> ().score_visiting);
		Play.Run ("wait 91", "click StartSecondHalf", "wait 91");
		Assert.Equal ("Match Draw", Play.Text ("Success", "Winner"));
	}

	[Fact]
	public void InMatchDialogsPauseResumeAndEndTheMatch ()
	{
		Play.OneOnOne ();
		Play.Run ("click Btn_Paused");
		// The clock text is read right after pausing. It must be unchanged a second later and
		// differ a second after resuming. The banner shows only while the game is paused.
		string clock = Play.Text ("GamePlay", "Clock");
		Play.Run ("wait 1");
		Assert.True (Play.Find ("Paused").activeSelf);
		Assert.Equal (clock, Play.Text ("GamePlay", "Clock"));
		Assert.True (MoPubAds.bannerShown);
		Play.Run ("click Btn_Resume", "wait 1");
		Assert.False (Play.Find ("Paused").activeSelf);
		Assert.NotEqual (clock, Play.Text ("GamePlay", "Clock"));
		Assert.False (MoPubAds.bannerShown);

		// Dia_TimesUp hides the GamePlay HUD behind TimesUp. GameOver and Failed can be open
		// together, and Restart closes Failed and reloads scene 4.
		Play.Run ("click Dia_TimesUp");
		Assert.True (Play.Find ("TimesUp").activeSelf);
		Assert.False (Play.Find ("GamePlay").activeSelf);
		Play.Run ("click Dia_GameOver", "click Dia_Failed");
		Assert.True (Play.Find ("GameOver").activeSelf && Play.Find ("Failed").activeSelf);
		Play.Run ("click Btn_Restart");
		Assert.False (Play.Find ("Failed").activeSelf);
		Assert.Equal (4, Application.loadedLevel);
		Play.Run ("click Btn_Main");
		Assert.Equal (0, Application.loadedLevel);

		// Restart after a tournament result dialog records that result no second time.
		Play.Start ();
		// With these prefs set, loading scene 4 directly runs a tournament match. Its goal and
		// Success dialog make a result whose keys must still read 0 after Restart.
		Play.TournamentPrefs ();
		Host.Load (4);
		Play.Run ("goal local", "click Dia_Success", "click Btn_Restart");
		Assert.Equal (0, PlayerPrefs.GetInt ("B_Fra_vs_Por"));
		Assert.Equal (0, PlayerPrefs.GetInt ("W_Brazil"));
	}

	[Fact]
	public void AResultDialogShowsOnceAndEndsTheSecondHalfForGood ()
	{
		Play.OneOnOne ();
		// Once Success has shown, Failed and StartSecondHalf change nothing: Failed stays hidden
		// and time stays frozen a second later.
		Play.Run ("click Dia_Success", "click Dia_Failed", "click StartSecondHalf", "wait 1");
		Assert.True (Play.Find ("Success").activeSelf);
		Assert.False (Play.Find ("Failed").activeSelf);
		Assert.Equal (0, Time.timeScale);
	}

	[Fact]
	public void ScoreBoardShowsTheTournamentMatchBeingPlayedAndFreezesWithTheGame ()
	{
		Play.Start ();
		Play.TournamentPrefs ();
		PlayerPrefs.SetString ("PlayerTeam2", "France");
		PlayerPrefs.SetString ("OpponentTeam2", "Portugal");
		// MatchNo 2, together with the PlayerTeam2 and OpponentTeam2 prefs, makes the scoreboard
		// show the second fixture.
		GoalHandler.MatchNo = 2;
		Host.Load (4);
		Play.Run ("goal visiting");
		Assert.Equal ("France", Play.Text ("GamePlay", "Home"));
		Assert.Equal ("Portugal", Play.Text ("GamePlay", "Away"));
		Assert.Equal ("1", Play.Text ("GamePlay", "AwayScore"));
		Time.timeScale = 0;
		Play.Run ("goal visiting");
		Assert.Equal ("1", Play.Text ("GamePlay", "AwayScore"));
	}
}
