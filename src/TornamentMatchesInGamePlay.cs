/*
 * Sets up a tournament match scene from PlayerPrefs keys. Awake freezes the clock through
 * TimeController's static flags and disables the Player_Script of every object tagged for either
 * team, unless "Half" is 1, in which case it calls SkipButton at once. Start then fills the start
 * panel with both teams' flags, names, uniform textures and a match label, picked by
 * GoalHandler.MatchNo and "SemiFinal". SkipButton resumes play using the players and opponents
 * arrays that Awake filled. CheckFlagCountry turns a team name into one index used for both
 * flagRef and uniform, so those two arrays must list countries in the same order.
 */
using UnityEngine;
using UnityEngine.UI;

public class TornamentMatchesInGamePlay : MonoBehaviour
{
	public GameObject startPanel;
	private GameObject[] players;
	private GameObject[] opponents;
	public Material Uniformteam1;
	public Material Uniformteam2;
	public Image[] flag;
	public Texture[] uniform;
	public Sprite[] flagRef;
	public Text GroupName;

	void Awake ()
	{
		if (PlayerPrefs.GetInt ("SelectTornamentMode") == 1 && PlayerPrefs.GetInt ("One-to-One_Mode") == 0) {
            TimeController.isTimeOver = true;
            TimeController.isGamePaused = true;
            // A stored "Half" of 2 is reset to 0, so the check below treats it like a first half
            // and freezes the players behind the start panel.
            if (PlayerPrefs.GetInt ("Half") == 2) {
				PlayerPrefs.SetInt ("Half", 0);
			}
			players = GameObject.FindGameObjectsWithTag ("PlayerTeam1");
			opponents = GameObject.FindGameObjectsWithTag ("OponentTeam");
			// Half 1 skips the start panel and goes straight into play through SkipButton.
			if (PlayerPrefs.GetInt ("Half") != 1) {
				foreach (GameObject player in players) {
					player.GetComponent<Player_Script> ().enabled = false;
				}
				foreach (GameObject opponent in opponents) {
					opponent.GetComponent<Player_Script> ().enabled = false;
				}
			} else {
				SkipButton ();
			}
		}
		// One-to-one mode only sets uniforms, reading the unnumbered "PlayerTeam" and
		// "OpponentTeam" keys, and shows no start panel.
		if (PlayerPrefs.GetInt ("One-to-One") == 1 && PlayerPrefs.GetInt ("One-to-One_Mode") == 1) {
			int Flag = CheckFlagCountry (PlayerPrefs.GetString ("PlayerTeam"));
			Uniformteam1.mainTexture = uniform [Flag];
			Flag = CheckFlagCountry (PlayerPrefs.GetString ("OpponentTeam"));
			Uniformteam2.mainTexture = uniform [Flag];
		}

	
	}

	// Use this for initialization
	void Start ()
	{
		if (PlayerPrefs.GetInt ("SelectTornamentMode") == 1 && PlayerPrefs.GetInt ("Half") != 1 && PlayerPrefs.GetInt ("One-to-One_Mode") == 0) {
			// SemiFinal 2 forces MatchNo to 2, so the second branch below reads the PlayerTeam2
			// and OpponentTeam2 keys.
			if (PlayerPrefs.GetInt ("SemiFinal") == 2) {
				GoalHandler.MatchNo = 2;
			}
			Debug.Log ("Semi final team  " + PlayerPrefs.GetString ("Team1Final") + "  SemiFinalNo " + PlayerPrefs.GetInt ("SemiFinal"));
			if (PlayerPrefs.GetInt ("SelectTornament") == 1 && GoalHandler.MatchNo == 1) {
				int Flag = CheckFlagCountry (PlayerPrefs.GetString ("PlayerTeam1"));
				startPanel.SetActive (true);
				flag [0].sprite = flagRef [Flag];
				Uniformteam1.mainTexture = uniform [Flag];
				flag [0].gameObject.transform.GetChild (0).gameObject.GetComponent<Text> ().text = PlayerPrefs.GetString ("PlayerTeam1");
				flag [1].gameObject.transform.GetChild (0).gameObject.GetComponent<Text> ().text = PlayerPrefs.GetString ("OpponentTeam1");
				Flag = CheckFlagCountry (PlayerPrefs.GetString ("OpponentTeam1"));
				flag [1].sprite = flagRef [Flag];
				Uniformteam2.mainTexture = uniform [Flag];
				// Any other SemiFinal value leaves GroupName with whatever text it already has.
				if (PlayerPrefs.GetInt ("SemiFinal") == 0) {
					GroupName.text = "Group A Match";
				} else if (PlayerPrefs.GetInt ("SemiFinal") == 1) {
					GroupName.text = "Semi final one";
				}
			} else if (PlayerPrefs.GetInt ("SelectTornament") == 1 && GoalHandler.MatchNo == 2) {

				Debug.Log ("semi final 2" + PlayerPrefs.GetString ("PlayerTeam2"));
				Debug.Log ("semi final 2" + PlayerPrefs.GetString ("OpponentTeam2"));
				int Flag = CheckFlagCountry (PlayerPrefs.GetString ("PlayerTeam2"));
				startPanel.SetActive (true);
				flag [0].sprite = flagRef [Flag];
				Uniformteam1.mainTexture = uniform [Flag];
				flag [0].gameObject.transform.GetChild (0).gameObject.GetComponent<Text> ().text = PlayerPrefs.GetString ("PlayerTeam2");
				flag [1].gameObject.transform.GetChild (0).gameObject.GetComponent<Text> ().text = PlayerPrefs.GetString ("OpponentTeam2");
				Flag = CheckFlagCountry (PlayerPrefs.GetString ("OpponentTeam2"));
				flag [1].sprite = flagRef [Flag];
				Uniformteam2.mainTexture = uniform [Flag];

				// This branch checks for 2 instead of 1, matching the value that sets MatchNo to 2
				// above.
				if (PlayerPrefs.GetInt ("SemiFinal") == 0) {
					GroupName.text = "Group B Match";
				} else if (PlayerPrefs.GetInt ("SemiFinal") == 2) {
					GroupName.text = "Semi final two";
				}
			}
		}
	}

	// Update is called once per frame
	void Update ()
	{

	}

	/// <summary>
	/// In tournament mode, sets InGameState_Script to PLAYING, hides the panel and re-enables every
	/// Player_Script. The TimeController flags are cleared in every mode.
	/// </summary>
	public void SkipButton ()
	{
		if (PlayerPrefs.GetInt ("SelectTornamentMode") == 1 && PlayerPrefs.GetInt ("One-to-One_Mode") == 0) {
			GetComponent<InGameState_Script> ().enabled = true;
			GetComponent<InGameState_Script> ().state = InGameState_Script.InGameState.PLAYING;
			startPanel.SetActive (false);
			foreach (GameObject player in players) {
				player.GetComponent<Player_Script> ().enabled = true;
			}
			foreach (GameObject opponent in opponents) {
				opponent.GetComponent<Player_Script> ().enabled = true;
			}
		}
		TimeController.isTimeOver = false;
		TimeController.isGamePaused = false;
	}

	/// <summary>
	/// Linear search by sprite name. For example, if the sprite at index 3 has the team's name, it
	/// returns 3, which then selects both the flag and the uniform. An unmatched name or an empty
	/// flagRef returns 0, so that team shows the first flag and uniform.
	/// </summary>
	int CheckFlagCountry (string Countryname)
	{
		Debug.Log ("Countryname     " + Countryname);
		int Flagindex = 0;
		for (int i = 0; i < flagRef.Length; i++) {
			if (flagRef [i].name == Countryname) {
				Flagindex = i;
				break;
			}
		}
		return Flagindex;
	}
}
