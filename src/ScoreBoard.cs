/*
 * Each unpaused frame, copies the local and visiting scores from the InGameState_Script on the
 * same GameObject into every score label. It also fills the team-name labels from PlayerPrefs keys
 * chosen by the game mode and GoalHandler.MatchNo. One-to-one mode reads "PlayerTeam" and
 * "OpponentTeam". Tournament mode reads the key ending in the match number, 1 or 2.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreBoard : MonoBehaviour {

    public string[] TeamsNameInGame;
    public Text[] LocalScore;
    public Text[] VistingScore;
    public Text[] TeamName;
    public Text[] OpponentTeam;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // While timeScale is 0 no label is refreshed, so every label keeps its last value.
        if (Time.timeScale != 0)
        {


            foreach (Text text in LocalScore)
            {
                // Fetches the component on each iteration, so InGameState_Script must sit on this
                // same GameObject.
                text.text = GetComponent<InGameState_Script>().score_local.ToString();
            }

            foreach (Text text in VistingScore)
            {
                text.text = GetComponent<InGameState_Script>().score_visiting.ToString();
            }

            foreach (Text text in TeamName)
            {
                // When no branch matches, for example tournament match 3 or neither mode flag set,
                // the label keeps its previous text.
                if (PlayerPrefs.GetInt("One-to-One") == 1 && PlayerPrefs.GetInt("One-to-One_Mode") == 1)
                {
                    text.text = PlayerPrefs.GetString("PlayerTeam");
                }

                else if(PlayerPrefs.GetInt("SelectTornament")==1 && GoalHandler.MatchNo == 1 && PlayerPrefs.GetInt("SelectTornamentMode") == 1)
                {
                    text.text = PlayerPrefs.GetString("PlayerTeam1");
                }

                else if(PlayerPrefs.GetInt("SelectTornament") == 1 && GoalHandler.MatchNo == 2 && PlayerPrefs.GetInt("SelectTornamentMode") == 1)
                {
                    text.text = PlayerPrefs.GetString("PlayerTeam2");
                }
            }

            foreach (Text text in OpponentTeam)
            {
                if (PlayerPrefs.GetInt("One-to-One") == 1 && PlayerPrefs.GetInt("One-to-One_Mode") == 1)
                {
                    text.text = PlayerPrefs.GetString("OpponentTeam");
                }

                else if (PlayerPrefs.GetInt("SelectTornament") == 1 && GoalHandler.MatchNo == 1 && PlayerPrefs.GetInt("SelectTornamentMode") == 1)
                {
                    text.text = PlayerPrefs.GetString("OpponentTeam1");
                }

                else if (PlayerPrefs.GetInt("SelectTornament") == 1 && GoalHandler.MatchNo == 2 && PlayerPrefs.GetInt("SelectTornamentMode") == 1)
                {
                    text.text = PlayerPrefs.GetString("OpponentTeam2");
                }
            }                    
        }
	}
}
