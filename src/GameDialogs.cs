/*
 * Drives the in-match dialogs of a football game: pause, half time, result panels, scene reloads
 * and menu buttons. It toggles the global Time.timeScale and the shared flags
 * TimeController.isGamePaused and startmission.again. Dia_Success and Dia_Failed are both guarded
 * by diaCalled, so only the first of them acts for this instance. In tournament mode, ShowAdd
 * alternates by GoalHandler.MatchNo between GroupAMatches and GroupBMatches. The first match of a
 * pair only stores its outcome in goal1, and the second writes both fixtures' results and win,
 * draw and loss tallies to PlayerPrefs. The PlayerPrefs key SemiFinal then steps from the group
 * stage (0) through two semi-finals (1, 2) to the final (3).
 */
using UnityEngine;
using UnityEngine.UI;
public class GameDialogs : MonoBehaviour {

	public GameObject success;
	/// <summary>
	/// Tournament result panel; after the second match of a pair its child at index 1 is also
	/// enabled.
	/// </summary>
	public GameObject successTornament;
	public GameObject failed;
	public GameObject timesup;
	public GameObject gameover;
	public GameObject paused;
	/// <summary>
	/// GamePaly and GamePaly1 are the in-play objects, hidden while a dialog or pause panel is up
	/// and restored by Btn_Resume and StartSecondHalf.
	/// </summary>
	public GameObject GamePaly;
	public GameObject GamePaly1;
	public GameObject loading;
	public GameObject FirstHalfOk;
	/// <summary>
	/// Outcome of the first match of a pair: 1 local win, 2 visiting win, 3 draw. It is static so
	/// it outlives the scene reload before the paired match, where GroupBMatches credits it;
	/// Btn_Main resets it to 0.
	/// </summary>
	public static int goal1;
	/// <summary>
	/// Per-instance latch set by the first result dialog; it blocks later Dia_Success, Dia_Failed,
	/// StartSecondHalf and the ShowAdd call in Btn_Restart.
	/// </summary>
	bool diaCalled;
	// Use this for initialization
	void Awake(){		
		MoPubAds.hideBanner ();
		// Requests the end-of-game interstitial early so it can be shown by Dia_Success or
		// Btn_Restart.
		MoPubAds.loadAd (MoPubAds._interstitialOnGpEndId);
	}

	void Start () {
		// timeScale is global and is left at 0 by dialogs in a previous scene, so it must be
		// restored here.
		Time.timeScale = 1;

	}
	
	// Update is called once per frame
	void Update () {
		// Escape pauses only once, since it sets startmission.again; unlike Btn_Paused it shows no
		// pause panel and leaves the in-play objects visible.
		if (Input.GetKeyDown (KeyCode.Escape))
			if (!startmission.again) {
				TimeController.isGamePaused = true;
				Time.timeScale = 0;
				startmission.again = true;
			}
	}

	public void ShowAdd()
	{
		// MatchNo 1 runs GroupAMatches and switches to 2; MatchNo 2 runs GroupBMatches and
		// switches back to 1. Example: two results in a row run A, then B.
		if (PlayerPrefs.GetInt ("SelectTornament") == 1 && PlayerPrefs.GetInt ("SelectTornamentMode") == 1) {
			if (GoalHandler.MatchNo == 2) {
				GroupBMatches ();
				GoalHandler.MatchNo = 1;
			} else {
				// MatchNo is set before GroupAMatches because a drawn semi-final or final inside
				// it resets MatchNo to 1, and that reset must stand.
				GoalHandler.MatchNo = 2;
				GroupAMatches ();
		


			}

		}
	}

	public void HalfCompleted()
	{
		Debug.Log ("okkk");
		FirstHalfOk.SetActive (true);
		Debug.Log ("okkk");
		GamePaly.SetActive (false);
		GamePaly1.SetActive (false);
		// Freezes play behind the half-time panel until StartSecondHalf.
		Time.timeScale = 0;
	}

	public void StartSecondHalf()
	{
		if (!diaCalled) {
			Application.LoadLevel (Application.loadedLevel);
			Time.timeScale = 1;
			startmission.again = false;
			// Restarts the match clock, then restores the in-play UI and hides the half-time panel
			// before calling the tournament skip handler.
			GetComponent<TimeController> ().Starter ();
			FirstHalfOk.SetActive (false);
			GamePaly.SetActive (true);
			GamePaly1.SetActive (true);
			GetComponent<TornamentMatchesInGamePlay> ().SkipButton ();
		}
	}

	public void Dia_Success()
	{
		if (!diaCalled) {			
			// Freezes time and sets the latch before any panel or ad, so a second success or
			// failure call does nothing.
			Time.timeScale = 0;
			startmission.again = true;
			diaCalled = true;
			TimeController.isGamePaused = true;

			if (PlayerPrefs.GetInt ("SelectTornament") == 1 && PlayerPrefs.GetInt ("SelectTornamentMode") == 1) {

				Debug.Log ("Match No " + GoalHandler.MatchNo);
				// MatchNo is read here before ShowAdd flips it below, so 1 means the first match
				// of the pair and 2 the second.
				if (GoalHandler.MatchNo == 1) {
	
					successTornament.SetActive (true);
				} else if (GoalHandler.MatchNo == 2) {

					successTornament.SetActive (true);
					successTornament.transform.GetChild (1).gameObject.SetActive (true);
					MoPubAds.showAd (MoPubAds._interstitialOnGpEndId);
					// Tells Btn_Next_oN_Tornament that the pair is complete and scene 3 comes
					// next.
					GoalHandler.isNext = true;
				
				}
			} else {
				MoPubAds.showAd (MoPubAds._interstitialOnGpEndId);
				success.SetActive (true);
			}

			GamePaly.SetActive (false);
			GamePaly1.SetActive (false);
			// Runs last, after MatchNo was used to pick the panel above.
			ShowAdd ();
		}
	}

	public void Dia_Failed()
	{
		// Unlike Dia_Success, this keeps timeScale and the in-play objects as they are.
		if (!diaCalled) {
			diaCalled = true;
			TimeController.isGamePaused = true;
			failed.SetActive (true);

			ShowAdd ();
			startmission.again = true;
		
		}
	}

	public void Dia_GameOver()
	{
		// Not guarded by diaCalled, so each call runs ShowAdd again and flips MatchNo once more.
		startmission.again = true;
		TimeController.isGamePaused = true;
		gameover.SetActive (true);
		GamePaly.SetActive (false);
		GamePaly1.SetActive (false);
		ShowAdd ();

	}

	public void Dia_TimesUp()
	{
		startmission.again = true;
		TimeController.isGamePaused = true;
		// Freezes time like Dia_Success; it is also unguarded, so each call records a result
		// through ShowAdd.
		Time.timeScale = 0;
		timesup.SetActive (true);
		GamePaly.SetActive (false);
		GamePaly1.SetActive (false);
		ShowAdd ();
	}

	public void Btn_Main()
	{

		loading.SetActive (true);
		// Clears the pending first-match outcome so a new tournament pair does not credit a stale
		// result.
		goal1 = 0;
		Application.LoadLevel (0);
	}
	public void Btn_Restart()
	{
		// Restarting in tournament mode also records the current score and advances MatchNo,
		// unless a result dialog has already recorded it.
		if (!diaCalled)
			ShowAdd ();
		// The interstitial is shown on every restart, whether or not a result was recorded.
		MoPubAds.showAd (MoPubAds._interstitialOnGpEndId);	
		Application.LoadLevel (Application.loadedLevel);
	}

	public void Btn_Next_oN_Tornament()
	{
		loading.SetActive (true);

		// isNext is set only after the second match of a pair. That match leads to scene 3 with
		// Half reset. Otherwise the current scene is reloaded for the paired match.
		if (GoalHandler.isNext) {
			PlayerPrefs.SetInt ("Half", 0);
			Application.LoadLevel (3);
		} else {
			Application.LoadLevel (Application.loadedLevel);
		}
	}

	public void Btn_Next()
	{
		loading.SetActive (true);

		// Relies on the build order placing the next level directly after the current one.
		Application.LoadLevel (Application.loadedLevel + 1);
	}

	public void Btn_Resume()
	{
		paused.SetActive (false);
		GamePaly.SetActive (true);
		GamePaly1.SetActive (true);
		TimeController.isGamePaused = false;
		// Undoes every step of Btn_Paused: panel, in-play UI, pause flag, banner and timeScale.
		MoPubAds.hideBanner ();
		Time.timeScale = 1;
	}

	public void Btn_Paused()
	{
		paused.SetActive (true);
		GamePaly.SetActive (false);
		GamePaly1.SetActive (false);
		TimeController.isGamePaused = true;
	   
		// The banner is shown only while paused and hidden again on resume.
		MoPubAds.showBanner ();
		Time.timeScale = 0;
	}
	/// <summary>
	/// Picks the first A_ fixture whose key is still 0, in a fixed order, and stores the current
	/// score's outcome in goal1. All six branches compare the score in the same way. Example:
	/// localGoal 2 and visitingGoal 1 give goal1 = 1. If all six keys are nonzero, goal1 is left
	/// unchanged. The fixture key itself is set later by GroupBMatches.
	/// </summary>
	void GroupAMatches () {

		if (PlayerPrefs.GetInt ("A_Ber_vs_Arg") == 0) {

			if (GoalHandler.localGoal > GoalHandler.visitingGoal) {
		
				goal1 = 1;
			} else if (GoalHandler.localGoal < GoalHandler.visitingGoal) {
		
				goal1 = 2;
			
			} else {
		
				goal1 = 3;
			}	
		
		} else if (PlayerPrefs.GetInt ("A_Bel_vs_Ger") == 0) {

			if (GoalHandler.localGoal > GoalHandler.visitingGoal) {

				goal1 = 1;
			} else if (GoalHandler.localGoal < GoalHandler.visitingGoal) {

				goal1 = 2;

			} else {

				goal1 = 3;
			}

		} else if (PlayerPrefs.GetInt ("A_Bel_vs_Arg") == 0) {

			if (GoalHandler.localGoal > GoalHandler.visitingGoal) {

				goal1 = 1;
			} else if (GoalHandler.localGoal < GoalHandler.visitingGoal) {

				goal1 = 2;

			} else {

				goal1 = 3;
			}

		} else if (PlayerPrefs.GetInt ("A_Ger_vs_Arg") == 0) {

			if (GoalHandler.localGoal > GoalHandler.visitingGoal) {

				goal1 = 1;
			} else if (GoalHandler.localGoal < GoalHandler.visitingGoal) {

				goal1 = 2;

			} else {

				goal1 = 3;
			}

		} else if (PlayerPrefs.GetInt ("A_Ber_vs_Ger") == 0) {

			if (GoalHandler.localGoal > GoalHandler.visitingGoal) {

				goal1 = 1;
			} else if (GoalHandler.localGoal < GoalHandler.visitingGoal) {

				goal1 = 2;

			} else {

				goal1 = 3;
			}

		} else if (PlayerPrefs.GetInt ("A_Ber_vs_Bel") == 0) {

			if (GoalHandler.localGoal > GoalHandler.visitingGoal) {

				goal1 = 1;
			} else if (GoalHandler.localGoal < GoalHandler.visitingGoal) {

				goal1 = 2;

			} else {

				goal1 = 3;
			}

		}

		// State 1 is the first semi-final. A winner is copied to Team1Final and the state moves to
		// 2. A draw keeps 1 and sets MatchNo to 1, so the next result runs this slot again.
		if (PlayerPrefs.GetInt ("SemiFinal") == 1) {

			if (GoalHandler.localGoal > GoalHandler.visitingGoal) {

				PlayerPrefs.SetInt ("SemiFinal", 2);
				PlayerPrefs.SetString ("Team1Final", PlayerPrefs.GetString ("PlayerTeam1"));
			} else if (GoalHandler.localGoal < GoalHandler.visitingGoal) {

				PlayerPrefs.SetInt ("SemiFinal", 2);
				PlayerPrefs.SetString ("Team1Final", PlayerPrefs.GetString ("OpponentTeam1"));

			} else {

				PlayerPrefs.SetInt ("SemiFinal", 1);
				GoalHandler.MatchNo = 1;
			}



			Debug.Log ("Semi final team  " + PlayerPrefs.GetString ("Team1Final") + "  SemiFinalNo " + PlayerPrefs.GetInt ("SemiFinal"));

		}

		// State 3 is the final. Its winner is read, then DeleteAll wipes every saved key, including
		// all group tallies, and the winner is kept as Team1Final. A draw keeps state 3 and replays
		// the slot.
		if (PlayerPrefs.GetInt ("SemiFinal") == 3) {

			if (GoalHandler.localGoal > GoalHandler.visitingGoal) {

				string champion = PlayerPrefs.GetString ("PlayerTeam1");
				// After DeleteAll, SemiFinal and every fixture key read as 0 by default, so a
				// later tournament starts again at the group stage.
				PlayerPrefs.DeleteAll ();
				PlayerPrefs.SetString ("Team1Final", champion);
			} else if (GoalHandler.localGoal < GoalHandler.visitingGoal) {

				string champion = PlayerPrefs.GetString ("OpponentTeam1");
				PlayerPrefs.DeleteAll ();
				PlayerPrefs.SetString ("Team1Final", champion);

			} else {

				PlayerPrefs.SetInt ("SemiFinal", 3);
				GoalHandler.MatchNo = 1;
			}



			Debug.Log ("Semi final team  " + PlayerPrefs.GetString ("Team1Final") + "  SemiFinalNo " + PlayerPrefs.GetInt ("SemiFinal"));

		}

	}

	/// <summary>
	/// Finds the first B_ fixture still at 0 and marks it and its paired A_ fixture as played. It
	/// writes goal1 into that A_ fixture's W_ key and tallies, then scores the B_ fixture from the
	/// current goals. Both lists follow the same order, so the A_ fixture marked here is the one
	/// GroupAMatches just picked.
	/// </summary>
	void GroupBMatches () {

		if (PlayerPrefs.GetInt ("B_Fra_vs_Por") == 0) {
			// Marked nonzero right away. The branches below overwrite it with 1, 2 or 3.
			PlayerPrefs.SetInt ("B_Fra_vs_Por", 1);
			PlayerPrefs.SetInt ("A_Ber_vs_Arg", 1);
			PlayerPrefs.SetInt ("W_Ber_vs_Arg", goal1);


			// A goal1 of 1 is credited to the home side, Brazil.
			if (goal1 == 1) {

				PlayerPrefs.SetInt ("L_Argentina", PlayerPrefs.GetInt ("L_Argentina") + 1);
				PlayerPrefs.SetInt ("W_Brazil", PlayerPrefs.GetInt ("W_Brazil") + 1);

			} else if (goal1 == 2) {

				PlayerPrefs.SetInt ("W_Argentina", PlayerPrefs.GetInt ("W_Argentina") + 1);
				PlayerPrefs.SetInt ("L_Brazil", PlayerPrefs.GetInt ("L_Brazil") + 1);

			} else if (goal1 == 3) {

				PlayerPrefs.SetInt ("D_Argentina", PlayerPrefs.GetInt ("D_Argentina") + 1);
				PlayerPrefs.SetInt ("D_Brazil", PlayerPrefs.GetInt ("D_Brazil") + 1);
			}

			// The B_ fixture's own result comes from the live score. Example: 0–0 stores 3 and
			// adds a draw to France and to Portugal.
			if (GoalHandler.localGoal > GoalHandler.visitingGoal) {

				PlayerPrefs.SetInt ("B_Fra_vs_Por", 1);
				PlayerPrefs.SetInt ("W_France",PlayerPrefs.GetInt ("W_France")+1);
				PlayerPrefs.SetInt ("L_Portugal",PlayerPrefs.GetInt ("L_Portugal")+1);
			} else if (GoalHandler.localGoal < GoalHandler.visitingGoal) {
			
				PlayerPrefs.SetInt ("B_Fra_vs_Por", 2);
				PlayerPrefs.SetInt ("L_France",PlayerPrefs.GetInt ("L_France")+1);
				PlayerPrefs.SetInt ("W_Portugal",PlayerPrefs.GetInt ("W_Portugal")+1);
			} else {
						
				PlayerPrefs.SetInt ("B_Fra_vs_Por", 3);
				PlayerPrefs.SetInt ("D_France",PlayerPrefs.GetInt ("D_France")+1);
				PlayerPrefs.SetInt ("D_Portugal",PlayerPrefs.GetInt ("D_Portugal")+1);
			}
			// Copies the B_ result under the W_ prefix so both groups' results sit under matching
			// keys.
			PlayerPrefs.SetInt ("W_Fra_vs_Por", PlayerPrefs.GetInt ("B_Fra_vs_Por"));

		} else if (PlayerPrefs.GetInt ("B_Chi_vs_Col") == 0) {
			PlayerPrefs.SetInt ("B_Chi_vs_Col", 1);
			PlayerPrefs.SetInt ("A_Bel_vs_Ger", 1);
			PlayerPrefs.SetInt ("W_Bel_vs_Ger", goal1);

			// goal1 1 credits Belgium, 2 Germany, 3 a draw for both.
			if (goal1 == 1) {

				PlayerPrefs.SetInt ("W_Belgium", PlayerPrefs.GetInt ("W_Belgium") + 1);
				PlayerPrefs.SetInt ("L_Germany", PlayerPrefs.GetInt ("L_Germany") + 1);

			} else if (goal1 == 2) {

				PlayerPrefs.SetInt ("L_Belgium", PlayerPrefs.GetInt ("L_Belgium") + 1);
				PlayerPrefs.SetInt ("W_Germany", PlayerPrefs.GetInt ("W_Germany") + 1);

			} else if (goal1 == 3) {

				PlayerPrefs.SetInt ("D_Belgium", PlayerPrefs.GetInt ("D_Belgium") + 1);
				PlayerPrefs.SetInt ("D_Germany", PlayerPrefs.GetInt ("D_Germany") + 1);
			}

			if (GoalHandler.localGoal > GoalHandler.visitingGoal) {

				PlayerPrefs.SetInt ("B_Chi_vs_Col", 1);
				PlayerPrefs.SetInt ("W_Chile",PlayerPrefs.GetInt ("W_Chile")+1);
				PlayerPrefs.SetInt ("L_Colombia",PlayerPrefs.GetInt ("L_Colombia")+1);
			} else if (GoalHandler.localGoal < GoalHandler.visitingGoal) {
			
				PlayerPrefs.SetInt ("B_Chi_vs_Col", 2);
				PlayerPrefs.SetInt ("L_Chile",PlayerPrefs.GetInt ("L_Chile")+1);
				PlayerPrefs.SetInt ("W_Colombia",PlayerPrefs.GetInt ("W_Colombia")+1);
			} else {
						
				PlayerPrefs.SetInt ("B_Chi_vs_Col", 3);
				PlayerPrefs.SetInt ("D_Chile",PlayerPrefs.GetInt ("D_Chile")+1);
				PlayerPrefs.SetInt ("D_Colombia",PlayerPrefs.GetInt ("D_Colombia")+1);
			}
			PlayerPrefs.SetInt ("W_Chi_vs_Col", PlayerPrefs.GetInt ("B_Chi_vs_Col"));

		} else if (PlayerPrefs.GetInt ("B_Chi_vs_Por") == 0) {
			PlayerPrefs.SetInt ("B_Chi_vs_Por", 1);
			PlayerPrefs.SetInt ("A_Bel_vs_Arg", 1);
			PlayerPrefs.SetInt ("W_Bel_vs_Arg", goal1);

			// goal1 1 credits Belgium, 2 Argentina.
			if (goal1 == 1) {

				PlayerPrefs.SetInt ("W_Belgium", PlayerPrefs.GetInt ("W_Belgium") + 1);
				PlayerPrefs.SetInt ("L_Argentina", PlayerPrefs.GetInt ("L_Argentina") + 1);

			} else if (goal1 == 2) {

				PlayerPrefs.SetInt ("L_Belgium", PlayerPrefs.GetInt ("L_Belgium") + 1);
				PlayerPrefs.SetInt ("W_Argentina", PlayerPrefs.GetInt ("W_Argentina") + 1);

			} else if (goal1 == 3) {

				PlayerPrefs.SetInt ("D_Belgium", PlayerPrefs.GetInt ("D_Belgium") + 1);
				PlayerPrefs.SetInt ("D_Argentina", PlayerPrefs.GetInt ("D_Argentina") + 1);
			}

			if (GoalHandler.localGoal > GoalHandler.visitingGoal) {

				PlayerPrefs.SetInt ("B_Chi_vs_Por", 1);
				PlayerPrefs.SetInt ("W_Chile",PlayerPrefs.GetInt ("W_Chile")+1);
				PlayerPrefs.SetInt ("L_Portugal",PlayerPrefs.GetInt ("L_Portugal")+1);
			} else if (GoalHandler.localGoal < GoalHandler.visitingGoal) {
			
				PlayerPrefs.SetInt ("B_Chi_vs_Por", 2);
				PlayerPrefs.SetInt ("L_Chile",PlayerPrefs.GetInt ("L_Chile")+1);
				PlayerPrefs.SetInt ("W_Portugal",PlayerPrefs.GetInt ("W_Portugal")+1);
			} else {
						
				PlayerPrefs.SetInt ("B_Chi_vs_Por", 3);
				PlayerPrefs.SetInt ("D_Chile",PlayerPrefs.GetInt ("D_Chile")+1);
				PlayerPrefs.SetInt ("D_Portugal",PlayerPrefs.GetInt ("D_Portugal")+1);
			}
			PlayerPrefs.SetInt ("W_Chi_vs_Por", PlayerPrefs.GetInt ("B_Chi_vs_Por"));

		} else if (PlayerPrefs.GetInt ("B_Col_vs_Por") == 0) {
			PlayerPrefs.SetInt ("B_Col_vs_Por", 1);
			PlayerPrefs.SetInt ("A_Ger_vs_Arg", 1);
			PlayerPrefs.SetInt ("W_Ger_vs_Arg", goal1);


			// goal1 1 credits Germany, 2 Argentina.
			if (goal1 == 1) {

				PlayerPrefs.SetInt ("W_Germany", PlayerPrefs.GetInt ("W_Germany") + 1);
				PlayerPrefs.SetInt ("L_Argentina", PlayerPrefs.GetInt ("L_Argentina") + 1);

			} else if (goal1 == 2) {

				PlayerPrefs.SetInt ("L_Germany", PlayerPrefs.GetInt ("L_Germany") + 1);
				PlayerPrefs.SetInt ("W_Argentina", PlayerPrefs.GetInt ("W_Argentina") + 1);

			} else if (goal1 == 3) {

				PlayerPrefs.SetInt ("D_Germany", PlayerPrefs.GetInt ("D_Germany") + 1);
				PlayerPrefs.SetInt ("D_Argentina", PlayerPrefs.GetInt ("D_Argentina") + 1);
			}

			if (GoalHandler.localGoal > GoalHandler.visitingGoal) {

				PlayerPrefs.SetInt ("B_Col_vs_Por", 1);
				PlayerPrefs.SetInt ("W_Colombia",PlayerPrefs.GetInt ("W_Colombia")+1);
				PlayerPrefs.SetInt ("L_Portugal",PlayerPrefs.GetInt ("L_Portugal")+1);
			} else if (GoalHandler.localGoal < GoalHandler.visitingGoal) {
			
				PlayerPrefs.SetInt ("B_Col_vs_Por", 2);
				PlayerPrefs.SetInt ("L_Colombia",PlayerPrefs.GetInt ("L_Colombia")+1);
				PlayerPrefs.SetInt ("W_Portugal",PlayerPrefs.GetInt ("W_Portugal")+1);
			} else {
						
				PlayerPrefs.SetInt ("B_Col_vs_Por", 3);
				PlayerPrefs.SetInt ("D_Colombia",PlayerPrefs.GetInt ("D_Colombia")+1);
				PlayerPrefs.SetInt ("D_Portugal",PlayerPrefs.GetInt ("D_Portugal")+1);
			}
			PlayerPrefs.SetInt ("W_Col_vs_Por", PlayerPrefs.GetInt ("B_Col_vs_Por"));

		} else if (PlayerPrefs.GetInt ("B_Fra_vs_Col") == 0) {
			PlayerPrefs.SetInt ("B_Fra_vs_Col", 1);
			PlayerPrefs.SetInt ("A_Ber_vs_Ger", 1);
			PlayerPrefs.SetInt ("W_Ber_vs_Ger", goal1);


			// goal1 1 credits Brazil, 2 Germany.
			if (goal1 == 1) {

				PlayerPrefs.SetInt ("L_Germany", PlayerPrefs.GetInt ("L_Germany") + 1);
				PlayerPrefs.SetInt ("W_Brazil", PlayerPrefs.GetInt ("W_Brazil") + 1);
			} else if (goal1 == 2) {

				PlayerPrefs.SetInt ("W_Germany", PlayerPrefs.GetInt ("W_Germany") + 1);
				PlayerPrefs.SetInt ("L_Brazil", PlayerPrefs.GetInt ("L_Brazil") + 1);
			} else if (goal1 == 3) {

				PlayerPrefs.SetInt ("D_Germany", PlayerPrefs.GetInt ("D_Germany") + 1);
				PlayerPrefs.SetInt ("D_Brazil", PlayerPrefs.GetInt ("D_Brazil") + 1);
			}

			if (GoalHandler.localGoal > GoalHandler.visitingGoal) {

				PlayerPrefs.SetInt ("B_Fra_vs_Col", 1);
				PlayerPrefs.SetInt ("W_France",PlayerPrefs.GetInt ("W_France")+1);
				PlayerPrefs.SetInt ("L_Colombia",PlayerPrefs.GetInt ("L_Colombia")+1);
			} else if (GoalHandler.localGoal < GoalHandler.visitingGoal) {
			
				PlayerPrefs.SetInt ("B_Fra_vs_Col", 2);
				PlayerPrefs.SetInt ("L_France",PlayerPrefs.GetInt ("L_France")+1);
				PlayerPrefs.SetInt ("W_Colombia",PlayerPrefs.GetInt ("W_Colombia")+1);
			} else {
						
					PlayerPrefs.SetInt ("B_Fra_vs_Col", 3);
				PlayerPrefs.SetInt ("D_France",PlayerPrefs.GetInt ("D_France")+1);
				PlayerPrefs.SetInt ("D_Colombia",PlayerPrefs.GetInt ("D_Colombia")+1);
			}
			PlayerPrefs.SetInt ("W_Fra_vs_Col", PlayerPrefs.GetInt ("B_Fra_vs_Col"));

		} else if (PlayerPrefs.GetInt ("B_Chi_vs_Fra") == 0) {
			PlayerPrefs.SetInt ("B_Chi_vs_Fra", 1);
			PlayerPrefs.SetInt ("A_Ber_vs_Bel", 1);
			PlayerPrefs.SetInt ("W_Ber_vs_Bel", goal1);

			// goal1 1 credits Brazil, 2 Belgium.
			if (goal1 == 1) {

				PlayerPrefs.SetInt ("L_Belgium", PlayerPrefs.GetInt ("L_Belgium") + 1);
				PlayerPrefs.SetInt ("W_Brazil", PlayerPrefs.GetInt ("W_Brazil") + 1);
			} else if (goal1 == 2) {

				PlayerPrefs.SetInt ("W_Belgium", PlayerPrefs.GetInt ("W_Belgium") + 1);
				PlayerPrefs.SetInt ("L_Brazil", PlayerPrefs.GetInt ("L_Brazil") + 1);
			} else if (goal1 == 3) {

				PlayerPrefs.SetInt ("D_Belgium", PlayerPrefs.GetInt ("D_Belgium") + 1);
				PlayerPrefs.SetInt ("D_Brazil", PlayerPrefs.GetInt ("D_Brazil") + 1);
			}

			if (GoalHandler.localGoal > GoalHandler.visitingGoal) {

				PlayerPrefs.SetInt ("B_Chi_vs_Fra", 1);
				PlayerPrefs.SetInt ("W_Chile",PlayerPrefs.GetInt ("W_Chile")+1);
				PlayerPrefs.SetInt ("L_France",PlayerPrefs.GetInt ("L_France")+1);
			} else if (GoalHandler.localGoal < GoalHandler.visitingGoal) {
			
				PlayerPrefs.SetInt ("B_Chi_vs_Fra", 2);
				PlayerPrefs.SetInt ("L_Chile",PlayerPrefs.GetInt ("L_Chile")+1);
				PlayerPrefs.SetInt ("W_France",PlayerPrefs.GetInt ("W_France")+1);
			} else {
						
				PlayerPrefs.SetInt ("B_Chi_vs_Fra", 3);
				PlayerPrefs.SetInt ("D_Chile",PlayerPrefs.GetInt ("D_Chile")+1);
				PlayerPrefs.SetInt ("D_France",PlayerPrefs.GetInt ("D_France")+1);
			}
			PlayerPrefs.SetInt ("W_Chi_vs_Fra", PlayerPrefs.GetInt ("B_Chi_vs_Fra"));

		} 

		// The group stage ends once its last fixture, Chi_vs_Fra, is recorded.
		if (PlayerPrefs.GetInt ("SemiFinal") == 0 && PlayerPrefs.GetInt ("B_Chi_vs_Fra") != 0) {

			PlayerPrefs.SetInt ("SemiFinal", 1);

		}

		// State 2 is the second semi-final, scored on the B side of a pair. A winner is copied to
		// Team2Final and the state moves to 3; a draw keeps 2.
		if (PlayerPrefs.GetInt ("SemiFinal") == 2) {

			if (GoalHandler.localGoal > GoalHandler.visitingGoal) {

				PlayerPrefs.SetInt ("SemiFinal", 3);
				PlayerPrefs.SetString ("Team2Final", PlayerPrefs.GetString ("PlayerTeam2"));
			} else if (GoalHandler.localGoal < GoalHandler.visitingGoal) {

				PlayerPrefs.SetInt ("SemiFinal", 3);
				PlayerPrefs.SetString ("Team2Final", PlayerPrefs.GetString ("OpponentTeam2"));

			} else {

				PlayerPrefs.SetInt ("SemiFinal", 2);
			}


			Debug.Log ("Semi final team  " + PlayerPrefs.GetString ("Team1Final") + "  SemiFinalNo " + PlayerPrefs.GetInt ("SemiFinal"));

		}

	}

}
