/*
 * Creates the football build's five scenes in code and registers them under indices 0 to 4 for
 * Host.Load. Each scene method builds objects through Obj, Add and Label and assigns the scripts'
 * public fields straight from the new objects. Panels that start hidden are left inactive.
 * Transform appends each new child, so the order of calls sets child indices, and scripts look
 * children up by index: a toggle has its name, mark and flag at 0, 1 and 2, and a slot has its
 * name at 0. Camera builds the match's camera and panels and is reused by the jeep levels.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The football build's scenes, made in code as the editor would save them: every field that the
/// scripts use is wired, and each child that they look up stands at its index.
/// </summary>
public static class Football
{
	/// <summary>TournamentMatches' flag order; the sprites are named after the teams.</summary>
	public static readonly string[] Teams = { "Brazil", "Argentina", "Belgium", "Germany", "France", "Portugal", "Chile", "Colombia" };

	public static void Register ()
	{
		// Clearing first drops indices that an earlier build registered, so only these five can be
		// loaded.
		Host.Scenes.Clear ();
		Host.Scenes [0] = MainMenuScene;
		Host.Scenes [1] = ModeSelectionScene;
		Host.Scenes [2] = SelectTeamScene;
		Host.Scenes [3] = TournamentScene;
		Host.Scenes [4] = MatchScene;
	}

	/// <summary>
	/// The parent is set before SetActive, so activeInHierarchy already follows the parent.
	/// </summary>
	public static GameObject Obj (string name, GameObject parent = null, bool active = true)
	{
		GameObject o = new GameObject (name);
		if (parent != null)
			o.transform.parent = parent.transform;
		// An object made inactive here gets no Awake or Start until something activates it.
		o.SetActive (active);
		return o;
	}

	public static T Add<T> (string name, GameObject parent = null, bool active = true) where T : Component, new()
	{
		return Obj (name, parent, active).AddComponent<T> ();
	}

	public static Text Label (string name, GameObject parent)
	{
		return Add<Text> (name, parent);
	}

	/// <summary>A flag whose first child holds the team's name.</summary>
	static Image Slot (string name, GameObject parent, bool active = true)
	{
		Image slot = Add<Image> (name, parent, active);
		// The label is the slot's first child, at index 0.
		Label ("Name", slot.gameObject);
		return slot;
	}

	static Sprite[] Flags ()
	{
		// Each call makes a new sprite array, one sprite per team in Teams order, so sprite i
		// belongs to team i.
		return Teams.Select (team => new Sprite { name = team }).ToArray ();
	}

	/// <summary>A toggle button a team: child 0 its name, 1 the selection mark, 2 its flag.</summary>
	static GameObject[] Toggles (string name, GameObject parent)
	{
		Sprite[] flags = Flags ();
		// The Select index keeps toggle i on team i and its flag. Children are added in order, so
		// Name, Mark and Flag stand at 0, 1 and 2.
		return Teams.Select ((team, i) => {
			GameObject toggle = Add<Button> (name + " " + team, parent).gameObject;
			Label ("Name", toggle).text = team;
			Add<Image> ("Mark", toggle);
			Add<Image> ("Flag", toggle).sprite = flags [i];
			return toggle;
		}).ToArray ();
	}

	public static void MainMenuScene ()
	{
		MainMenu menu = Add<MainMenu> ("MainMenu");
		menu.MainMenuPanel = Obj ("MainMenuPanel");
		// The button order is Play, Feedback, MoreApps.
		menu.btn = new[] { Obj ("PlayButton"), Obj ("FeedbackButton"), Obj ("MoreAppsButton") };
		// The exit dialog starts hidden, with Yes at child 0 and No at child 1.
		menu.dialogexit = Obj ("DialogExit", null, false);
		Obj ("YesButton", menu.dialogexit);
		Obj ("NoButton", menu.dialogexit);
	}

	static void ModeSelectionScene ()
	{
		ModeSelection mode = Add<ModeSelection> ("ModeSelection");
		mode.loading = Obj ("Loading", null, false);
		mode.tornament = Add<Button> ("TournamentButton");
		mode.WorldCup = Add<Button> ("WorldCupButton");
	}

	static void SelectTeamScene ()
	{
		SelectTeam select = Add<SelectTeam> ("SelectTeam");
		// The script gets the Teams array itself, so both share one array.
		select.TeamName = Teams;
		select.loading = Obj ("Loading", null, false);
		select.selectPlayer = Obj ("SelectPlayer");
		select.PlayerToglbtn = Toggles ("Player", select.selectPlayer);
		// The opponent picker starts hidden, and its toggles, being its children, count as
		// inactive until it is shown.
		select.OpponentPlayer = Obj ("SelectOpponent", null, false);
		select.OpponentToglbtn = Toggles ("Opponent", select.OpponentPlayer);
		// Child 2 of each player toggle is its flag image, so teamFlag[i] is team i's flag.
		select.teamFlag = select.PlayerToglbtn.Select (toggle => toggle.transform.GetChild (2).GetComponent<Image> ()).ToArray ();
		select.Player = Label ("PlayerTeam", null);
		select.ImagePlayer = Add<Image> ("PlayerFlag");
		select.Opponent = Label ("OpponentTeam", null);
		select.ImageOpponent = Add<Image> ("OpponentFlag");
		// Both chosen-team flags start disabled.
		select.ImagePlayer.enabled = select.ImageOpponent.enabled = false;
	}

	static void TournamentScene ()
	{
		TournamentSelection selection = Add<TournamentSelection> ("TournamentSelection");
		// The team toggles sit under a TeamSelection root that no field holds.
		selection.PlayerToglbtn = Toggles ("Team", Obj ("TeamSelection"));
		GameObject groupA = selection.MatchSchedule_A = Obj ("MatchSchedule_A", null, false);
		GameObject groupB = selection.MatchSchedule_B = Obj ("MatchSchedule_B", null, false);
		GameObject table = selection.PointsTable = Obj ("PointsTable", null, false);
		selection.MatchstartSplash = Obj ("MatchstartSplash", null, false);
		selection.SemiFinalSplash = Obj ("SemiFinalSplash", null, false);
		selection.FinalSplash = Obj ("FinalSplash", null, false);
		GameObject tournament = Obj ("Tournament");
		TournamentMatches matches = tournament.AddComponent<TournamentMatches> ();
		ScoreBoardController board = tournament.AddComponent<ScoreBoardController> ();
		// TournamentMatches and ScoreBoardController share this one sprite array.
		matches.teamFlag = board.teamFlagRef = Flags ();
		// Group A's home and away slots take indices 0 and 1, and group B's take 2 and 3.
		matches.teamFlagRef = new[] { Slot ("Home", groupA), Slot ("Away", groupA), Slot ("Home", groupB), Slot ("Away", groupB) };
		// Twelve hidden winner slots: 0 to 5 under group A and 6 to 11 under group B.
		matches.TeamWinFlagRef = Enumerable.Range (0, 12).Select (i => Slot ("Winner " + i, i < 6 ? groupA : groupB, false)).ToArray ();
		// Eight table rows, each with Name at child 0, then Played, Won, Lost, Drawn and Points at
		// 1 to 5.
		board.teamFlag = Enumerable.Range (1, 8).Select (i => {
			Image row = Slot ("Row " + i, table);
			foreach (string column in new[] { "Played", "Won", "Lost", "Drawn", "Points" })
				Label (column, row.gameObject);
			return row;
		}).ToArray ();
		// Four semi-final slots and then two final slots, all under the points table.
		board.SemiFinalteamFlagRef = Enumerable.Range (1, 4).Select (i => Slot ("Semi final " + i, table)).ToArray ();
		board.FinalteamFlagRef = Enumerable.Range (1, 2).Select (i => Slot ("Final " + i, table)).ToArray ();
	}

	static void MatchScene ()
	{
		Camera ();
		for (int i = 1; i <= 2; i++) {
			// Two of each side, tagged "PlayerTeam1" and "OponentTeam".
			Add<Player_Script> ("Player " + i).tag = "PlayerTeam1";
			Add<Player_Script> ("Opponent " + i).tag = "OponentTeam";
		}
	}

	/// <summary>"Main Camera" with the match's scripts, its play panels, dialogs and score labels.</summary>
	public static GameObject Camera ()
	{
		GameObject camera = Obj ("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera> ();
		GameDialogs dialogs = camera.AddComponent<GameDialogs> ();
		TornamentMatchesInGamePlay play = camera.AddComponent<TornamentMatchesInGamePlay> ();
		TimeController clock = camera.AddComponent<TimeController> ();
		ScoreBoard board = camera.AddComponent<ScoreBoard> ();
		// The goal command finds this script by scanning all objects.
		camera.AddComponent<InGameState_Script> ();
		dialogs.GamePaly = Obj ("GamePlay");
		dialogs.GamePaly1 = Obj ("Controls");
		dialogs.FirstHalfOk = Obj ("HalfTime", null, false);
		dialogs.success = Obj ("Success", null, false);
		dialogs.successTornament = Obj ("SuccessTournament", null, false);
		// NextMatch is child 0 of SuccessTournament, and the hidden RoundOver is child 1.
		Obj ("NextMatch", dialogs.successTornament);
		Obj ("RoundOver", dialogs.successTornament, false);
		dialogs.failed = Obj ("Failed", null, false);
		dialogs.timesup = Obj ("TimesUp", null, false);
		dialogs.gameover = Obj ("GameOver", null, false);
		dialogs.paused = Obj ("Paused", null, false);
		dialogs.loading = Obj ("Loading", null, false);
		// GamePlay's first two children are these half and clock labels, ahead of the score labels
		// added below.
		clock.halfTxt = Label ("Half", dialogs.GamePaly);
		clock.timeTM = Label ("Clock", dialogs.GamePaly);
		clock.successText = Label ("Winner", dialogs.success);
		// Each score field is an array of four labels, with entry k on boards[k]: 0 GamePlay, 1
		// HalfTime, 2 Success, 3 SuccessTournament.
		GameObject[] boards = { dialogs.GamePaly, dialogs.FirstHalfOk, dialogs.success, dialogs.successTornament };
		board.TeamsNameInGame = Teams;
		board.TeamName = boards.Select (parent => Label ("Home", parent)).ToArray ();
		board.LocalScore = boards.Select (parent => Label ("HomeScore", parent)).ToArray ();
		board.VistingScore = boards.Select (parent => Label ("AwayScore", parent)).ToArray ();
		board.OpponentTeam = boards.Select (parent => Label ("Away", parent)).ToArray ();
		play.startPanel = Obj ("StartPanel", null, false);
		// The start panel's two flag slots, Team1 then Team2, each with a name label.
		play.flag = new[] { Slot ("Team1", play.startPanel), Slot ("Team2", play.startPanel) };
		play.GroupName = Label ("Group", play.startPanel);
		play.flagRef = Flags ();
		// One kit texture per team in Teams order, named like "Brazil kit".
		play.uniform = Teams.Select (team => new Texture { name = team + " kit" }).ToArray ();
		play.Uniformteam1 = new Material { name = "Team1 kit" };
		play.Uniformteam2 = new Material { name = "Team2 kit" };
		// Returns the camera so the jeep levels can reach its components.
		return camera;
	}
}
