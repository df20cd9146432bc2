/*
 * Counts down one half of a match and shows the remaining whole seconds. When time runs out it
 * opens either the half-time dialog or the result dialog with the winner text. Its static fields
 * outlive scene loads and are shared with other scripts, so Starter resets the time and counter on
 * each start. The resets of isTimeOver and isGamePaused happen only in one-to-one mode. The Half
 * PlayerPrefs key carries progress: 0 during the first half, 1 during the second, and 2 once it
 * has finished.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimeController : MonoBehaviour {

	public Text timeTM;
	public Text successText;
	public Text halfTxt;
	int lvlNo;
	public static float timeToCompleteLevel;
	int[] timeToCompleteLevels =new int[]{ 90,90,180,180,180,180,180,180,180,180,195,195,195,195,195};
	public static bool isTimeOver;
	public static bool isGamePaused;
	RaycastHit hit;
	Ray ray;

	public static int Check_Point;
	static bool digCount;
	public static bool digCount2;
	public static bool levelCompl;
	public static int counter=1;
	public bool isFirstHalfCompleted;
	public bool iSecondHalfCompleted;
	bool checkIt;
	float FirstHalfTime;
	bool  isRandomScoreAdded;
	// Use this for initialization
	void Awake () {
		// This copies whatever static value is left over, before Starter sets this scene's own
		// time.
		FirstHalfTime = timeToCompleteLevel;
		// With LevelNo at 1, Starter and the display read the table at index 0, which gives 90
		// seconds.
		PlayerPrefs.SetInt ("LevelNo", 1);
		if (PlayerPrefs.GetInt ("Half") == 0) {
			halfTxt.text = "1st Half";
		} else if (PlayerPrefs.GetInt ("Half") == 1) {
			halfTxt.text = "2nd Half";
		}
	}
	void Start () {
		Starter ();
	}
	public void Starter(){
		lvlNo = PlayerPrefs.GetInt ("LevelNo");
		Debug.Log("lvl is " + lvlNo );
		if (PlayerPrefs.GetInt ("SelectTornament") == 1 &&  PlayerPrefs.GetInt("SelectTornamentMode")==1) {
		
			// In tournament mode, auto-played matches last 7 seconds and manual ones take the
			// table value; outside tournament mode every half lasts 90.
			if (GoalHandler.is1stMatchAuto == false && GoalHandler.MatchNo == 1) {
				timeToCompleteLevel = timeToCompleteLevels [lvlNo - 1];
				
			} else if (GoalHandler.is1stMatchAuto == true && GoalHandler.MatchNo == 1) {
				timeToCompleteLevel = 7;
			}else if (GoalHandler.is2ndMatchAuto == false && GoalHandler.MatchNo == 2) {
				timeToCompleteLevel = timeToCompleteLevels [lvlNo - 1];
			} else if (GoalHandler.is2ndMatchAuto == true && GoalHandler.MatchNo == 2) {
				timeToCompleteLevel = 7;
			}
		} else {
			timeToCompleteLevel = 90;
		}
		if (PlayerPrefs.GetInt ("One-to-One") == 1 && PlayerPrefs.GetInt ("One-to-One_Mode") == 1) {
			isTimeOver = false;
			isGamePaused = false;
		}
		checkIt = false;
		counter = 1;
	}
	// Update is called once per frame
	void Update () {
		if (!isTimeOver) {
			// Time can drop one frame's worth below zero, and the negative value is what triggers
			// the end-of-half block below.
			if (timeToCompleteLevel >= 0 && !isGamePaused) {
				timeToCompleteLevel -= Time.deltaTime;
			}
			if (PlayerPrefs.GetInt ("SelectTornament") == 1 && PlayerPrefs.GetInt ("SelectTornamentMode") == 1) {
				// isRandomScoreAdded lets the random goals be added once. Random.Range(0,2) with ints
				// gives 0 or 1.
				if (timeToCompleteLevel <= 2 && isRandomScoreAdded ==false && GoalHandler.is1stMatchAuto == true && GoalHandler.MatchNo == 1 ){
					isRandomScoreAdded = true;
					GetComponent<InGameState_Script> ().score_local = GetComponent<InGameState_Script> ().score_local + Random.Range (0, 2);
					GetComponent<InGameState_Script> ().score_visiting = GetComponent<InGameState_Script> ().score_visiting + Random.Range (0, 2);
					Debug.Log ("ok   " + GetComponent<InGameState_Script> ().score_local);
				}else if (timeToCompleteLevel <= 2 && isRandomScoreAdded ==false && GoalHandler.is2ndMatchAuto == true && GoalHandler.MatchNo == 2 ){
					isRandomScoreAdded = true;
					GetComponent<InGameState_Script> ().score_local = GetComponent<InGameState_Script> ().score_local + Random.Range (0, 2);
					GetComponent<InGameState_Script> ().score_visiting = GetComponent<InGameState_Script> ().score_visiting + Random.Range (0, 2);
				}
			}
			// Setting isTimeOver at the end makes this block run once. It also stops the countdown
			// and the display updates.
			if (timeToCompleteLevel < 0 && !isTimeOver) {
				if (PlayerPrefs.GetInt ("Half") == 0) {
					PlayerPrefs.SetInt ("Half", 1);
					GetComponent<GameDialogs>().HalfCompleted ();

				} else {
					PlayerPrefs.SetInt ("Half", 2);

					// The winner text maps score_local to the player's team and score_visiting to
					// the opponent's team.
					if (GetComponent<InGameState_Script> ().score_local > GetComponent<InGameState_Script> ().score_visiting) {
						if (PlayerPrefs.GetInt ("One-to-One") == 1 && PlayerPrefs.GetInt ("One-to-One_Mode") == 1) {
							successText.text = "Winner :" + PlayerPrefs.GetString ("PlayerTeam");
						}
						GetComponent<GameDialogs>().Dia_Success ();
					}else if (GetComponent<InGameState_Script> ().score_local < GetComponent<InGameState_Script> ().score_visiting) {
						if (PlayerPrefs.GetInt ("One-to-One") == 1 && PlayerPrefs.GetInt ("One-to-One_Mode") == 1) {
							successText.text = "Winner :" + PlayerPrefs.GetString ("OpponentTeam");
						}
						GetComponent<GameDialogs>().Dia_Success ();
					}else if (GetComponent<InGameState_Script> ().score_local == GetComponent<InGameState_Script> ().score_visiting) {
						if (PlayerPrefs.GetInt ("One-to-One") == 1 && PlayerPrefs.GetInt ("One-to-One_Mode") == 1) {
							successText.text = "Match Draw" ;
						}
						GetComponent<GameDialogs>().Dia_Success ();
					} 
				}
				isTimeOver = true;
			}
			// The cast truncates the time, so 45.7 seconds left on level 1 shows as 45/90.
			timeTM.text = (int)timeToCompleteLevel + "/" + timeToCompleteLevels [lvlNo - 1];
		}
		}
	}
