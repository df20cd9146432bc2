/*
 * Builds a two-group tournament screen from PlayerPrefs integer keys. On the first Update it shows
 * the next unplayed pairing in each group, which is the first match key still 0 in a fixed order,
 * filling teamFlagRef slots 0-1 and 2-3. It also reveals a winner flag in TeamWinFlagRef for every
 * match whose W_ key is nonzero. The chosen names are kept in team1 to team4. MatchStart publishes
 * those names to PlayerPrefs or reloads them from there, sets GoalHandler's auto-play flags from
 * them, and loads scene 4. The group pairings must therefore have been chosen before MatchStart
 * runs in the group stage.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
public class TournamentMatches : MonoBehaviour {
	/// <summary>
	/// Four slots for the pending pairings: 0 and 1 for group A, 2 and 3 for group B. The first
	/// child of each slot holds the Text that shows the team name.
	/// </summary>
	public Image[] teamFlagRef;
	/// <summary>
	/// Twelve winner slots: 0 to 5 follow the group A result keys and 6 to 11 follow the group B
	/// keys, in the order the Win methods check them. A slot's GameObject is only ever activated
	/// here, never hidden.
	/// </summary>
	public Image[] TeamWinFlagRef;
	/// <summary>
	/// Sprites indexed by team, as the display code pairs them with names: 0 Brazil, 1 Argentina, 2
	/// Belgium, 3 Germany, 4 France, 5 Portugal, 6 Chile, 7 Colombia.
	/// </summary>
	public Sprite[] teamFlag;
	/// <summary>
	/// team1 and team2 hold the shown group A pairing, and team3 and team4 the group B pairing.
	/// MatchStart treats the first two as match one and the last two as match two.
	/// </summary>
	private string team1;
	private string team2;
	private string team3;
	private string team4;
	/// <summary>
	/// Set after the first Update, so the PlayerPrefs reads and UI setup run once per instance.
	/// </summary>
	private bool isCheck;
	
	void Start () { 
		
	}
	
	// Update is called once per frame
	void Update () {
	// The setup runs on the first frame rather than in Start. The four calls touch separate slots
	// and fields, so their order among themselves does not matter.
	if(!isCheck)
	{
		GroupAMatches();
		GroupBMatches();
		GroupAWinMatches();
		GroupBWinMatches();
		isCheck = true;
	}
	 // Pressing D wipes every PlayerPrefs key. Missing keys read as 0, so a later setup shows the
	 // first pairing in each group and no winners.
	 if (Input.GetKeyDown (KeyCode.D))
		{
		    PlayerPrefs.DeleteAll();				
		}		
	}
	
	/// <summary>
	/// Walks the six group A keys in a fixed order and shows the first one still 0 as the pending
	/// pairing. For example, if A_Ber_vs_Arg is 1 and A_Bel_vs_Ger is 0, slots 0 and 1 get Belgium
	/// and Germany. If all six are nonzero, nothing changes and team1/team2 keep their previous
	/// values, which are null on a fresh instance.
	/// </summary>
	void GroupAMatches()
	{
		if(PlayerPrefs.GetInt("A_Ber_vs_Arg")==0)
		{
		  teamFlagRef[0].sprite = teamFlag[0];
		  teamFlagRef[0].gameObject.transform.GetChild(0).GetComponent<Text>().text = "Brazil";
		  teamFlagRef[1].sprite = teamFlag[1];
		  teamFlagRef[1].gameObject.transform.GetChild(0).GetComponent<Text>().text = "Argentina";
		  team1="Brazil";
		  team2="Argentina";
		}
		else if(PlayerPrefs.GetInt("A_Bel_vs_Ger")==0)
		{
		  teamFlagRef[0].sprite = teamFlag[2];
		  teamFlagRef[0].gameObject.transform.GetChild(0).GetComponent<Text>().text = "Belgium";
		  teamFlagRef[1].sprite = teamFlag[3];
		  teamFlagRef[1].gameObject.transform.GetChild(0).GetComponent<Text>().text = "Germany";
		  team1="Belgium";
		  team2="Germany";
        }
        else if(PlayerPrefs.GetInt("A_Bel_vs_Arg")==0)
		{
		  teamFlagRef[0].sprite = teamFlag[2];
		  teamFlagRef[0].gameObject.transform.GetChild(0).GetComponent<Text>().text = "Belgium";
		  teamFlagRef[1].sprite = teamFlag[1];
		  teamFlagRef[1].gameObject.transform.GetChild(0).GetComponent<Text>().text = "Argentina";
		  team1="Belgium";
		  team2="Argentina";
		} 
        else if(PlayerPrefs.GetInt("A_Ger_vs_Arg")==0)
		{
		  teamFlagRef[0].sprite = teamFlag[3];
		  teamFlagRef[0].gameObject.transform.GetChild(0).GetComponent<Text>().text = "Germany";
		  teamFlagRef[1].sprite = teamFlag[1];
		  teamFlagRef[1].gameObject.transform.GetChild(0).GetComponent<Text>().text = "Argentina";
		  team1="Germany";
		  team2="Argentina";
		} 
        else if(PlayerPrefs.GetInt("A_Ber_vs_Ger")==0)
		{
		  teamFlagRef[0].sprite = teamFlag[0];
		  teamFlagRef[0].gameObject.transform.GetChild(0).GetComponent<Text>().text = "Brazil";
		  teamFlagRef[1].sprite = teamFlag[3];
		  teamFlagRef[1].gameObject.transform.GetChild(0).GetComponent<Text>().text = "Germany";
		  team1="Brazil";
		  team2="Germany";
		}
        else if(PlayerPrefs.GetInt("A_Ber_vs_Bel")==0)
		{
		  teamFlagRef[0].sprite = teamFlag[0];
		  teamFlagRef[0].gameObject.transform.GetChild(0).GetComponent<Text>().text = "Brazil";
		  teamFlagRef[1].sprite = teamFlag[2];
		  teamFlagRef[1].gameObject.transform.GetChild(0).GetComponent<Text>().text = "Belgium";
		  team1="Brazil";
		  team2="Belgium";
		}
	}
	/// <summary>
	/// Same scan for group B, writing to slots 2 and 3 and to team3/team4. A missing key reads as
	/// 0, so with no saved progress the first pairing, France against Portugal, is chosen.
	/// </summary>
	void GroupBMatches()
	{
		if(PlayerPrefs.GetInt("B_Fra_vs_Por")==0)
		{
		  teamFlagRef[2].sprite = teamFlag[4];
		  teamFlagRef[2].gameObject.transform.GetChild(0).GetComponent<Text>().text = "France";
		  teamFlagRef[3].sprite = teamFlag[5];
		  teamFlagRef[3].gameObject.transform.GetChild(0).GetComponent<Text>().text = "Portugal";
		  team3="France";
		  team4="Portugal";
		}
		else if(PlayerPrefs.GetInt("B_Chi_vs_Col")==0)
		{
		  teamFlagRef[2].sprite = teamFlag[6];
		  teamFlagRef[2].gameObject.transform.GetChild(0).GetComponent<Text>().text = "Chile";
		  teamFlagRef[3].sprite = teamFlag[7];
		  teamFlagRef[3].gameObject.transform.GetChild(0).GetComponent<Text>().text = "Colombia";
		  team3="Chile";
		  team4="Colombia";
		} 
        else if(PlayerPrefs.GetInt("B_Chi_vs_Por")==0)
		{
		  teamFlagRef[2].sprite = teamFlag[6];
		  teamFlagRef[2].gameObject.transform.GetChild(0).GetComponent<Text>().text = "Chile";
		  teamFlagRef[3].sprite = teamFlag[5];
		  teamFlagRef[3].gameObject.transform.GetChild(0).GetComponent<Text>().text = "Portugal";
		  team3="Chile";
		  team4="Portugal";
		} 
        else if(PlayerPrefs.GetInt("B_Col_vs_Por")==0)
		{
		  teamFlagRef[2].sprite = teamFlag[7];
		  teamFlagRef[2].gameObject.transform.GetChild(0).GetComponent<Text>().text = "Colombia";
		  teamFlagRef[3].sprite = teamFlag[5];
		  teamFlagRef[3].gameObject.transform.GetChild(0).GetComponent<Text>().text = "Portugal";
		  team3="Colombia";
		  team4="Portugal";
		} 
        else if(PlayerPrefs.GetInt("B_Fra_vs_Col")==0)
		{
		  teamFlagRef[2].sprite = teamFlag[4];
		  teamFlagRef[2].gameObject.transform.GetChild(0).GetComponent<Text>().text = "France";
		  teamFlagRef[3].sprite = teamFlag[7];
		  teamFlagRef[3].gameObject.transform.GetChild(0).GetComponent<Text>().text = "Colombia";
		  team3="France";
		  team4="Colombia";
		}
        else if(PlayerPrefs.GetInt("B_Chi_vs_Fra")==0)
		{
		  teamFlagRef[2].sprite = teamFlag[6];
		  teamFlagRef[2].gameObject.transform.GetChild(0).GetComponent<Text>().text = "Chile";
		  teamFlagRef[3].sprite = teamFlag[4];
		  teamFlagRef[3].gameObject.transform.GetChild(0).GetComponent<Text>().text = "France";
		  team3="Chile";
		  team4="France";
		}
	}
	
	/// <summary>
	/// Writes a fixed state: every A_ and B_ match key to 0, each W_ result key to 1 or 2, and
	/// SemiFinal to 1. MatchStart and TournamentSelection read SemiFinal 1 as the semi-final stage.
	/// </summary>
	void SetPrefForMatches()
	{
		PlayerPrefs.SetInt("A_Ber_vs_Arg",0);
		PlayerPrefs.SetInt("A_Bel_vs_Ger",0);
		PlayerPrefs.SetInt("A_Bel_vs_Arg",0);
		PlayerPrefs.SetInt("A_Ger_vs_Arg",0);
		PlayerPrefs.SetInt("A_Ber_vs_Ger",0);
		PlayerPrefs.SetInt("A_Ber_vs_Bel",0);
		
		PlayerPrefs.SetInt("W_Ber_vs_Arg",2);
		PlayerPrefs.SetInt("W_Bel_vs_Ger",2);
		PlayerPrefs.SetInt("W_Bel_vs_Arg",2);
		PlayerPrefs.SetInt("W_Ger_vs_Arg",2);
		PlayerPrefs.SetInt("W_Ber_vs_Ger",2);
		PlayerPrefs.SetInt("W_Ber_vs_Bel",2);
		
		PlayerPrefs.SetInt("B_Fra_vs_Por",0);
		PlayerPrefs.SetInt("B_Chi_vs_Col",0);
		PlayerPrefs.SetInt("B_Chi_vs_Por",0);
		PlayerPrefs.SetInt("B_Col_vs_Por",0);
		PlayerPrefs.SetInt("B_Fra_vs_Col",0);
		PlayerPrefs.SetInt("B_Chi_vs_Fra",0);
		
		PlayerPrefs.SetInt("W_Fra_vs_Por",1);
		PlayerPrefs.SetInt("W_Chi_vs_Col",1);
		PlayerPrefs.SetInt("W_Chi_vs_Por",1);
		PlayerPrefs.SetInt("W_Col_vs_Por",2);
		PlayerPrefs.SetInt("W_Fra_vs_Col",2);
		PlayerPrefs.SetInt("W_Chi_vs_Fra",2);
		PlayerPrefs.SetInt("SemiFinal",1);
	}
	
	/// <summary>
	/// For each group A result key, 0 means no result yet and leaves the slot untouched. A value of
	/// 1 shows the first-named team, and any other nonzero value shows the second; the slot is then
	/// activated. For example, W_Bel_vs_Arg = 2 puts Argentina into slot 2.
	/// </summary>
	void GroupAWinMatches()
	{
	  if(PlayerPrefs.GetInt("W_Ber_vs_Arg")!=0)
		{
            if(PlayerPrefs.GetInt("W_Ber_vs_Arg")==1)
			{
               TeamWinFlagRef[0].sprite = teamFlag[0];
               TeamWinFlagRef[0].gameObject.transform.GetChild(0).GetComponent<Text>().text = "Brazil";
            }			
			else
			{
               TeamWinFlagRef[0].sprite = teamFlag[1];
               TeamWinFlagRef[0].gameObject.transform.GetChild(0).GetComponent<Text>().text = "Argentina";
            }	
            TeamWinFlagRef[0].gameObject.SetActive (true); 			
		}
	 if(PlayerPrefs.GetInt("W_Bel_vs_Ger")!=0)
		{
            if(PlayerPrefs.GetInt("W_Bel_vs_Ger")==1)
			{
               TeamWinFlagRef[1].sprite = teamFlag[2];
               TeamWinFlagRef[1].gameObject.transform.GetChild(0).GetComponent<Text>().text = "Belgium";
            }			
			else
			{
               TeamWinFlagRef[1].sprite = teamFlag[3];
               TeamWinFlagRef[1].gameObject.transform.GetChild(0).GetComponent<Text>().text = "Germany";
            }	
            TeamWinFlagRef[1].gameObject.SetActive (true); 			
		}
	 if(PlayerPrefs.GetInt("W_Bel_vs_Arg")!=0)
		{
            if(PlayerPrefs.GetInt("W_Bel_vs_Arg")==1)
			{
               TeamWinFlagRef[2].sprite = teamFlag[2];
               TeamWinFlagRef[2].gameObject.transform.GetChild(0).GetComponent<Text>().text = "Belgium";
            }			
			else
			{
               TeamWinFlagRef[2].sprite = teamFlag[1];
               TeamWinFlagRef[2].gameObject.transform.GetChild(0).GetComponent<Text>().text = "Argentina";
            }	
            TeamWinFlagRef[2].gameObject.SetActive (true); 			
		}
	 if(PlayerPrefs.GetInt("W_Ger_vs_Arg")!=0)
		{
            if(PlayerPrefs.GetInt("W_Ger_vs_Arg")==1)
			{
               TeamWinFlagRef[3].sprite = teamFlag[3];
               TeamWinFlagRef[3].gameObject.transform.GetChild(0).GetComponent<Text>().text = "Germany";
            }			
			else
			{
               TeamWinFlagRef[3].sprite = teamFlag[1];
               TeamWinFlagRef[3].gameObject.transform.GetChild(0).GetComponent<Text>().text = "Argentina";
            }	
            TeamWinFlagRef[3].gameObject.SetActive (true); 			
		}
     if(PlayerPrefs.GetInt("W_Ber_vs_Ger")!=0)
		{
            if(PlayerPrefs.GetInt("W_Ber_vs_Ger")==1)
			{
               TeamWinFlagRef[4].sprite = teamFlag[0];
               TeamWinFlagRef[4].gameObject.transform.GetChild(0).GetComponent<Text>().text = "Brazil";
            }			
			else
			{
               TeamWinFlagRef[4].sprite = teamFlag[3];
               TeamWinFlagRef[4].gameObject.transform.GetChild(0).GetComponent<Text>().text = "Germany";
            }	
            TeamWinFlagRef[4].gameObject.SetActive (true); 			
		}
	  	 if(PlayerPrefs.GetInt("W_Ber_vs_Bel")!=0)
		{
            if(PlayerPrefs.GetInt("W_Ber_vs_Bel")==1)
			{
               TeamWinFlagRef[5].sprite = teamFlag[0];
               TeamWinFlagRef[5].gameObject.transform.GetChild(0).GetComponent<Text>().text = "Brazil";
            }			
			else
			{
               TeamWinFlagRef[5].sprite = teamFlag[2];
               TeamWinFlagRef[5].gameObject.transform.GetChild(0).GetComponent<Text>().text = "Belgium";
            }	
            TeamWinFlagRef[5].gameObject.SetActive (true); 			
		}
	}
	/// <summary>
	/// Same rule for group B, writing to winner slots 6 to 11. For example, W_Chi_vs_Fra = 1 shows
	/// Chile in slot 11, and 2 shows France.
	/// </summary>
	void GroupBWinMatches()
	{
	 if(PlayerPrefs.GetInt("W_Fra_vs_Por")!=0)
		{
			
            if(PlayerPrefs.GetInt("W_Fra_vs_Por")==1)
			{
               TeamWinFlagRef[6].sprite = teamFlag[4];
               TeamWinFlagRef[6].gameObject.transform.GetChild(0).GetComponent<Text>().text = "France";
            }			
			else
			{
               TeamWinFlagRef[6].sprite = teamFlag[5];
               TeamWinFlagRef[6].gameObject.transform.GetChild(0).GetComponent<Text>().text = "Portugal";
            }	
            TeamWinFlagRef[6].gameObject.SetActive (true); 			
		}
	 if(PlayerPrefs.GetInt("W_Chi_vs_Col")!=0)
		{
			
            if(PlayerPrefs.GetInt("W_Chi_vs_Col")==1)
			{
               TeamWinFlagRef[7].sprite = teamFlag[6];
               TeamWinFlagRef[7].gameObject.transform.GetChild(0).GetComponent<Text>().text = "Chile";
            }			
			else
			{
               TeamWinFlagRef[7].sprite = teamFlag[7];
               TeamWinFlagRef[7].gameObject.transform.GetChild(0).GetComponent<Text>().text = "Colombia";
            }	
            TeamWinFlagRef[7].gameObject.SetActive (true); 			
		}
	 if(PlayerPrefs.GetInt("W_Chi_vs_Por")!=0)
		{
			
            if(PlayerPrefs.GetInt("W_Chi_vs_Por")==1)
			{
               TeamWinFlagRef[8].sprite = teamFlag[6];
               TeamWinFlagRef[8].gameObject.transform.GetChild(0).GetComponent<Text>().text = "Chile";
            }			
			else
			{
               TeamWinFlagRef[8].sprite = teamFlag[5];
               TeamWinFlagRef[8].gameObject.transform.GetChild(0).GetComponent<Text>().text = "Portugal";
            }	
            TeamWinFlagRef[8].gameObject.SetActive (true); 			
		}
	 if(PlayerPrefs.GetInt("W_Col_vs_Por")!=0)
		{
			
            if(PlayerPrefs.GetInt("W_Col_vs_Por")==1)
			{
               TeamWinFlagRef[9].sprite = teamFlag[7];
               TeamWinFlagRef[9].gameObject.transform.GetChild(0).GetComponent<Text>().text = "Colombia";
            }			
			else
			{
               TeamWinFlagRef[9].sprite = teamFlag[5];
               TeamWinFlagRef[9].gameObject.transform.GetChild(0).GetComponent<Text>().text = "Portugal";
            }	
            TeamWinFlagRef[9].gameObject.SetActive (true); 			
		}
     if(PlayerPrefs.GetInt("W_Fra_vs_Col")!=0)
		{
			
            if(PlayerPrefs.GetInt("W_Fra_vs_Col")==1)
			{
               TeamWinFlagRef[10].sprite = teamFlag[4];
               TeamWinFlagRef[10].gameObject.transform.GetChild(0).GetComponent<Text>().text = "France";
            }			
			else
			{
               TeamWinFlagRef[10].sprite = teamFlag[7];
               TeamWinFlagRef[10].gameObject.transform.GetChild(0).GetComponent<Text>().text = "Colombia";
            }	
            TeamWinFlagRef[10].gameObject.SetActive (true); 			
		}
	  	 if(PlayerPrefs.GetInt("W_Chi_vs_Fra")!=0)
		{
			
            if(PlayerPrefs.GetInt("W_Chi_vs_Fra")==1)
			{
               TeamWinFlagRef[11].sprite = teamFlag[6];
               TeamWinFlagRef[11].gameObject.transform.GetChild(0).GetComponent<Text>().text = "Chile";
            }			
			else
			{
               TeamWinFlagRef[11].sprite = teamFlag[4];
               TeamWinFlagRef[11].gameObject.transform.GetChild(0).GetComponent<Text>().text = "France";
            }	
            TeamWinFlagRef[11].gameObject.SetActive (true); 			
		}
	
	}
	/// <summary>
	/// Before the semi-final stage the pending group pairings are saved as the two matches of the
	/// round; afterwards the pairings come back from ScoreBoardController, and the final pairs
	/// Team1Final with Team2Final. A match runs automatically unless the player's team is on one
	/// of its two sides.
	/// </summary>
	public void MatchStart()
	{
        // SemiFinal 0 is the group stage: the pairings chosen on the first frame are stored under
        // the PlayerTeam/OpponentTeam keys for the match scene.
        if(PlayerPrefs.GetInt("SemiFinal")==0)
        {		
          PlayerPrefs.SetString("PlayerTeam1",team1);
          PlayerPrefs.SetString("OpponentTeam1",team2);
          PlayerPrefs.SetString("PlayerTeam2",team3);
          PlayerPrefs.SetString("OpponentTeam2",team4);
        }
        else if(PlayerPrefs.GetInt("SemiFinal")!=0)
        {
          // At any nonzero stage, ScoreBoardController is asked to fill the pairing keys for
          // matches 1 and 2, and the keys are then read back into team1 to team4. Both calls must
          // come before these reads.
          GetComponent<ScoreBoardController>().GetSemiFinalsTeam(1);
		  GetComponent<ScoreBoardController>().GetSemiFinalsTeam(2);
		  team1 = PlayerPrefs.GetString("PlayerTeam1");
		  team2 = PlayerPrefs.GetString("OpponentTeam1");
		  team3 = PlayerPrefs.GetString("PlayerTeam2");
		  team4 = PlayerPrefs.GetString("OpponentTeam2");
          // Stage 3 replaces the first match with the final pairing and rewrites its keys.
          // team3/team4 keep the values read above, so the second-match flag below is still
          // computed from them.
          if(PlayerPrefs.GetInt("SemiFinal")==3)
          {
            team1 = PlayerPrefs.GetString("Team1Final");
            team2 = PlayerPrefs.GetString("Team2Final");
            PlayerPrefs.SetString("PlayerTeam1",team1);
            PlayerPrefs.SetString("OpponentTeam1",team2);
          }
          
        }
         // A match is played by hand only if the player's chosen team name exactly equals one of
         // its two sides. That name is the sprite name TournamentSelection stores, so sprite names
         // and the team strings here must agree.
         if(PlayerPrefs.GetString("SelectTornamentPlayerTeam").Equals(team1) || PlayerPrefs.GetString("SelectTornamentPlayerTeam").Equals(team2))
		  {
			  GoalHandler.is1stMatchAuto = false;
		  }
		  else
		  {
			 GoalHandler.is1stMatchAuto = true; 
		  }
		  if(PlayerPrefs.GetString("SelectTornamentPlayerTeam").Equals(team3) || PlayerPrefs.GetString("SelectTornamentPlayerTeam").Equals(team4))
		  {
			  GoalHandler.is2ndMatchAuto = false;
		  }
		  else
		  {
			 GoalHandler.is2ndMatchAuto = true; 
		  }
         // Loads build scene 4. GoalHandler's flags are static, so they survive the scene load.
         Application.LoadLevel(4);
	}
	public void BackToModeSelection()
	{
		// Returns to build scene 1.
		Application.LoadLevel(1);
	}
}
