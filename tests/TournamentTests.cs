/*
 * Checks the tournament of the football build: the team choice and panels in scene 3, the schedule
 * of next fixtures and winners, and rounds of two matches in scene 4. It also covers drawn and
 * last-group results, the points table, the semi finals and the final. Progress lives in
 * PlayerPrefs, so tests seed keys before Host.Load and read them back afterward. The helpers read
 * scene UI: next-fixture flags, the six text children of a points row, and the text of a numbered
 * winner slot.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TournamentTests
{
	/// <summary>The teams of the next fixture of group A, then of group B.</summary>
	static string[] Fixtures ()
	{
		// The sprite names in teamFlagRef are team names, two per fixture, with group A's pair
		// first.
		return Play.Get<TournamentMatches> ().teamFlagRef.Select (f => f.sprite.name).ToArray ();
	}

	/// <summary>A points table row: name, played, won, lost, drawn and points.</summary>
	static string[] Row (Image row)
	{
		// Children 0 to 5 of the row hold the columns in that order. For example, two wins read
		// Germany, 2, 2, 0, 0, 4.
		return Enumerable.Range (0, 6).Select (i => row.transform.GetChild (i).GetComponent<Text> ().text).ToArray ();
	}

	static bool Active (string name)
	{
		return Play.Find (name).activeSelf;
	}

	static string Slot (int index)
	{
		return Play.Find ("Winner " + index).transform.GetChild (0).GetComponent<Text> ().text;
	}

	[Fact]
	public void TournamentSelectionPicksTheTeamUntilTheTournamentStartsAndOpensItsPanels ()
	{
		Play.Start (false, 3);
		// selectPlayerBtn 3 stores Germany and greys Germany's button. Once the tournament starts,
		// the other teams are greyed instead.
		Play.Run ("click selectPlayerBtn 3");
		Assert.Equal ("Germany", PlayerPrefs.GetString ("SelectTornamentPlayerTeam"));
		Assert.False (Play.Find ("Team Germany").GetComponent<Button> ().interactable);
		Assert.True (Play.Find ("Team Brazil").GetComponent<Button> ().interactable);
		Play.Run ("click MatchAScheduleGroup 0", "click MatchAScheduleGroup 1", "click MatchAScheduleGroup 2");
		Assert.True (Active ("MatchSchedule_A") && Active ("MatchSchedule_B") && Active ("PointsTable"));
		Play.Run ("click BackBtnOnGroupSelectionSemiFinal");
		Assert.False (Active ("MatchSchedule_A") || Active ("MatchSchedule_B") || Active ("PointsTable"));

		Play.Run ("click PlayOnTornament", "wait 0.1");
		Assert.True (Active ("MatchstartSplash"));
		Assert.Equal (3, PlayerPrefs.GetInt ("SelectTornamentTeam"));
		Assert.False (Play.Find ("Team Brazil").GetComponent<Button> ().interactable);
		Assert.True (Play.Find ("Team Germany").transform.GetChild (1).GetComponent<Image> ().enabled);

		// The SemiFinal pref picks the splash. 0, as left by Play.Start, gives MatchstartSplash, 1
		// gives SemiFinalSplash and 3 gives FinalSplash, which also hides MatchstartSplash.
		PlayerPrefs.SetInt ("SemiFinal", 1);
		Play.Run ("click PlayOnTornament");
		Assert.True (Active ("SemiFinalSplash"));
		PlayerPrefs.SetInt ("SemiFinal", 3);
		Play.Run ("click BackBtnOnGroupSelection");
		Assert.True (Active ("FinalSplash"));
		Assert.False (Active ("MatchstartSplash"));
		Play.Run ("click BackToModeSelection");
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void ScheduleShowsTheNextFixturesAndWinnersAndStartsTheRound ()
	{
		Play.Start ();
		// These group A keys put Argentina in the first winner slot and hide the second slot. The
		// next fixtures are Brazil against Germany, then France against Portugal.
		PlayerPrefs.SetInt ("A_Ber_vs_Arg", 1);
		PlayerPrefs.SetInt ("W_Ber_vs_Arg", 2);
		PlayerPrefs.SetInt ("A_Bel_vs_Ger", 1);
		PlayerPrefs.SetInt ("A_Bel_vs_Arg", 1);
		PlayerPrefs.SetInt ("A_Ger_vs_Arg", 1);
		PlayerPrefs.SetString ("SelectTornamentPlayerTeam", "Germany");
		Host.Load (3);
		Play.Run ("wait 0.1");
		Assert.Equal ("Argentina", Slot (0));
		Assert.False (Play.Find ("Winner 1").activeSelf);
		Assert.Equal (new[] { "Brazil", "Germany", "France", "Portugal" }, Fixtures ());

		// Germany, the chosen team, plays in the first fixture, so that match is played by hand
		// and the second one runs automatically.
		Play.Run ("click MatchStart");
		Assert.Equal (4, Application.loadedLevel);
		Assert.Equal ("Brazil", PlayerPrefs.GetString ("PlayerTeam1"));
		Assert.Equal ("Portugal", PlayerPrefs.GetString ("OpponentTeam2"));
		Assert.False (GoalHandler.is1stMatchAuto);
		Assert.True (GoalHandler.is2ndMatchAuto);

		Host.Load (3);
		Play.Run ("key D");
		Assert.Empty (Host.Prefs);
		Play.Run ("click BackToModeSelection");
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void ARoundPlaysBothMatchesRecordsThemAndReturnsToThePointsTable ()
	{
		Random.InitState (1);
		Play.Start ();
		Play.Run ("click PlayButton", "click TornamentSelect", "click PlayOnTornament", "click MatchStart", "wait 0.1");
		Assert.True (Play.Find ("StartPanel").activeSelf);
		Assert.Equal ("Group A Match", Play.Find ("Group").GetComponent<Text> ().text);
		Assert.Equal ("Argentina", Play.Find ("Team2").GetComponent<Image> ().sprite.name);
		Assert.Equal ("Brazil", Play.Find ("Team1").transform.GetChild (0).GetComponent<Text> ().text);
		TornamentMatchesInGamePlay match = Play.Get<TornamentMatchesInGamePlay> ();
		Assert.Equal ("Argentina kit", match.Uniformteam2.mainTexture.name);
		Assert.False (Play.Find ("Player 1").GetComponent<Player_Script> ().enabled);
		Play.Run ("wait 1");
		Assert.Equal (90, TimeController.timeToCompleteLevel);

		// One home goal over two 91-second halves gives Brazil a 1-0 win and sets
		// GameDialogs.goal1 to 1.
		Play.Run ("click SkipButton", "goal local", "wait 91", "click StartSecondHalf", "wait 91");
		Assert.True (Play.Find ("Player 1").GetComponent<Player_Script> ().enabled);
		Assert.True (Play.Find ("SuccessTournament").activeSelf);
		Assert.Equal (1, GameDialogs.goal1);

		Play.Run ("click Btn_Next_oN_Tornament");
		Assert.Equal ("1st Half", Play.Text ("GamePlay", "Half"));
		// The Group B match runs on its own: 7.1 seconds reach half time and another 7.1 end the
		// round. A played half takes 91 seconds.
		Play.Run ("click SkipButton", "wait 7.1");
		Assert.Equal ("Group B Match", Play.Find ("Group").GetComponent<Text> ().text);
		Assert.True (Play.Find ("HalfTime").activeSelf);
		Play.Run ("click StartSecondHalf", "wait 7.1");
		Assert.True (Play.Find ("RoundOver").activeSelf);
		Assert.NotEqual (0, PlayerPrefs.GetInt ("W_Fra_vs_Por"));

		Play.Run ("click Btn_Next_oN_Tornament", "wait 0.1");
		Assert.Equal (3, Application.loadedLevel);
		Assert.True (Play.Find ("PointsTable").activeSelf);
		Image brazil = Play.Get<ScoreBoardController> ().teamFlag.First (row => row.sprite.name == "Brazil");
		Image argentina = Play.Get<ScoreBoardController> ().teamFlag.First (row => row.sprite.name == "Argentina");
		// A win is worth 2 points and a loss 0. Brazil reads played 1, won 1, points 2, and
		// Argentina reads played 1, lost 1, points 0.
		Assert.Equal (new[] { "Brazil", "1", "1", "0", "0", "2" }, Row (brazil));
		Assert.Equal (new[] { "Argentina", "1", "0", "1", "0", "0" }, Row (argentina));
		Assert.Equal ("Brazil", Slot (0));
		Assert.True (Play.Find ("Winner 6").activeSelf);
		Assert.Equal (new[] { "Belgium", "Germany", "Chile", "Colombia" }, Fixtures ());
	}

	[Fact]
	public void ADrawnRoundIsRecordedAsDrawnForAllFourTeams ()
	{
		Play.Start ();
		Play.TournamentPrefs ();
		Host.Load (4);
		// The first match ends 1-1, and the second, closed at once by Success, ends 0-0. Both
		// results are stored as 3 and SemiFinal stays 0. Each of the four teams gets one draw, so
		// Portugal's points column reads 1.
		Play.Run ("goal local", "goal visiting", "click Dia_Success", "click Btn_Next_oN_Tornament", "click Dia_Success");
		Assert.Equal (3, PlayerPrefs.GetInt ("W_Ber_vs_Arg"));
		Assert.Equal (3, PlayerPrefs.GetInt ("W_Fra_vs_Por"));
		Assert.Equal (0, PlayerPrefs.GetInt ("SemiFinal"));
		Play.Run ("click Btn_Next_oN_Tornament", "wait 0.1");
		Assert.Equal (new[] { 1, 1, 1, 1 }, new[] { "Brazil", "Argentina", "France", "Portugal" }.Select (t => PlayerPrefs.GetInt ("D_" + t)));
		Assert.Equal ("1", Play.Get<ScoreBoardController> ().teamFlag.First (row => row.sprite.name == "Portugal").transform.GetChild (5).GetComponent<Text> ().text);
	}

	[Fact]
	public void TheLastGroupFixturesAreRecordedWhereTheScheduleReadsThem ()
	{
		Play.Start ();
		Play.TournamentPrefs ();
		// Ten fixture keys mark group games as played, so the schedule lists Brazil against
		// Belgium and Chile against France next.
		foreach (string key in new[] { "A_Ber_vs_Arg", "A_Bel_vs_Ger", "A_Bel_vs_Arg", "A_Ger_vs_Arg", "A_Ber_vs_Ger", "B_Fra_vs_Por", "B_Chi_vs_Col", "B_Chi_vs_Por", "B_Col_vs_Por", "B_Fra_vs_Col" })
			PlayerPrefs.SetInt (key, 1);
		Host.Load (3);
		Play.Run ("wait 0.1");
		Assert.Equal (new[] { "Brazil", "Belgium", "Chile", "France" }, Fixtures ());
		Host.Load (4);
		// A visiting goal wins the first match for Belgium and a home goal wins the second for
		// Chile. Finishing the group sets SemiFinal to 1 and fills winner slots 5 and 11.
		Play.Run ("goal visiting", "click Dia_Success", "click Btn_Next_oN_Tornament", "goal local", "click Dia_Success");
		Assert.Equal (1, PlayerPrefs.GetInt ("W_Belgium"));
		Assert.Equal (1, PlayerPrefs.GetInt ("L_Brazil"));
		Assert.Equal (1, PlayerPrefs.GetInt ("W_Chile"));
		Assert.Equal (1, PlayerPrefs.GetInt ("SemiFinal"));
		Host.Load (3);
		Play.Run ("wait 0.1");
		Assert.Equal ("Belgium", Slot (5));
		Assert.Equal ("Chile", Slot (11));
		Assert.Null (Play.Find ("Home").GetComponent<Image> ().sprite);
	}

	[Fact]
	public void PointsTableRanksTheGroupsAndShowsTheSemiFinalsAndFinalists ()
	{
		Play.Start ();
		// The seeded records give Germany 4 points, Belgium 1 and Brazil 0 in group A, and Chile 6
		// and France 3 in group B. Each group is shown best first: rows 0 to 3 for A and from 4 on
		// for B.
		PlayerPrefs.SetInt ("W_Germany", 2);
		PlayerPrefs.SetInt ("D_Belgium", 1);
		PlayerPrefs.SetInt ("L_Brazil", 2);
		PlayerPrefs.SetInt ("W_Chile", 3);
		PlayerPrefs.SetInt ("W_France", 1);
		PlayerPrefs.SetInt ("D_France", 1);
		PlayerPrefs.SetInt ("SemiFinal", 3);
		PlayerPrefs.SetString ("Team1Final", "Germany");
		PlayerPrefs.SetString ("Team2Final", "Chile");
		Host.Load (3);
		Play.Run ("wait 0.1");
		ScoreBoardController board = Play.Get<ScoreBoardController> ();
		Assert.Equal (new[] { "Germany", "Belgium" }, board.teamFlag.Take (2).Select (row => row.sprite.name));
		Assert.Equal (new[] { "Chile", "France" }, board.teamFlag.Skip (4).Take (2).Select (row => row.sprite.name));
		Assert.Equal (new[] { "Germany", "2", "2", "0", "0", "4" }, Row (board.teamFlag [0]));
		// The semi finals pair A's first with B's second and A's second with B's first: Germany
		// against France and Belgium against Chile. The finalists come from Team1Final and
		// Team2Final.
		Assert.Equal (new[] { "Germany", "France", "Belgium", "Chile" }, board.SemiFinalteamFlagRef.Select (f => f.transform.GetChild (0).GetComponent<Text> ().text));
		Assert.Equal (new[] { "Germany", "Chile" }, board.FinalteamFlagRef.Select (f => f.sprite.name));
		Assert.Equal (new[] { "Germany", "Chile" }, board.FinalteamFlagRef.Select (f => f.transform.GetChild (0).GetComponent<Text> ().text));
	}

	[Fact]
	public void SemiFinalsMoveOnWhenDecidedReplayADrawAndTheFinalStartsANewTournament ()
	{
		Play.Start ();
		Play.TournamentPrefs ();
		PlayerPrefs.SetInt ("SemiFinal", 1);
		PlayerPrefs.SetString ("PlayerTeam1", "Brazil");
		PlayerPrefs.SetString ("OpponentTeam2", "Portugal");
		Host.Load (4);
		// A 1-1 semi final leaves SemiFinal at 1 and MatchNo at 1, so the same match is replayed.
		// A home win then moves SemiFinal to 2 and puts Brazil in Team1Final.
		Play.Run ("goal local", "goal visiting", "click Dia_Success");
		Assert.Equal (1, PlayerPrefs.GetInt ("SemiFinal"));
		Assert.Equal (1, GoalHandler.MatchNo);
		Play.Run ("click Btn_Next_oN_Tornament", "goal local", "click Dia_Success");
		Assert.Equal (2, PlayerPrefs.GetInt ("SemiFinal"));
		Assert.Equal ("Brazil", PlayerPrefs.GetString ("Team1Final"));

		// The second semi is labelled Semi final two. A visiting win there sends Portugal to
		// Team2Final and sets SemiFinal to 3.
		Play.Run ("click Btn_Next_oN_Tornament", "goal visiting", "wait 0.1");
		Assert.Equal ("Semi final two", Play.Find ("Group").GetComponent<Text> ().text);
		Play.Run ("click Dia_Success");
		Assert.Equal (3, PlayerPrefs.GetInt ("SemiFinal"));
		Assert.Equal ("Portugal", PlayerPrefs.GetString ("Team2Final"));

		Play.Run ("click Btn_Next_oN_Tornament", "click PlayOnTornament");
		Assert.True (Active ("FinalSplash"));
		Play.Run ("click MatchStart", "wait 0.1");
		Assert.Equal ("Brazil", Play.Find ("Team1").transform.GetChild (0).GetComponent<Text> ().text);
		Assert.Equal ("Portugal", Play.Find ("Team2").GetComponent<Image> ().sprite.name);
		// Winning the final resets SemiFinal and SelectTornament to 0 while Team1Final keeps its
		// value.
		Play.Run ("goal local", "click Dia_Success");
		Assert.Equal (0, PlayerPrefs.GetInt ("SemiFinal"));
		Assert.Equal (0, PlayerPrefs.GetInt ("SelectTornament"));
		Assert.Equal ("Brazil", PlayerPrefs.GetString ("Team1Final"));
	}
}
