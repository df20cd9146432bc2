/*
 * Drives the tournament menu. The player picks a team with a PlayerToglbtn button, whose child
 * sprite name is saved as SelectTornamentPlayerTeam. PlayOnTornament then writes the mode keys and
 * shows the splash for the current SemiFinal stage. Once SelectTornament is 1, the first Update
 * locks every button and marks the saved team. The other methods open or close the schedule,
 * points table and splash panels.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class TournamentSelection : MonoBehaviour {
	public GameObject MatchSchedule_A;
	public GameObject MatchSchedule_B;
	public GameObject PointsTable;
	public GameObject MatchstartSplash;
	public GameObject SemiFinalSplash;
	public GameObject FinalSplash;
	public GameObject[] PlayerToglbtn;
	private int selectTeam;
	private int selectTeamIDs;
	/// <summary>
	/// Static, but Start resets it, so the lock in Update runs once per scene load.
	/// </summary>
	private static bool isTournamentStarted;

	void Start () {
		MoPubAds.hideBanner();
		PlayerPrefs.SetInt("Half",0);
		GoalHandler.localGoal=0;
		GoalHandler.visitingGoal=0;
		isTournamentStarted = false;
       // Restores the saved choice. With no saved key this selects button 0, which also rewrites
       // SelectTornamentPlayerTeam.
       selectPlayerBtn(PlayerPrefs.GetInt ("SelectTornamentTeam"));			
		if(GoalHandler.isNext)
		 {
		   PointsTable.SetActive(true);
		   GoalHandler.isNext = false;
		  
         }
	}
	
	void Update () {
		
		
		
       	// After a tournament has started, every button, including the chosen one, stays
       	// non-interactive, so the team cannot change.
       	if (PlayerPrefs.GetInt ("SelectTornament") == 1 && !isTournamentStarted) {
			isTournamentStarted = true;
			for (int i = 0; i < PlayerToglbtn.Length; i++) {
                PlayerToglbtn[i].transform.GetChild(1).GetComponent<Image>().enabled = false;
				PlayerToglbtn[i].GetComponent<Button>().interactable = false;
			}			
             selectTeam = PlayerPrefs.GetInt ("SelectTornamentTeam");
             PlayerToglbtn[selectTeam].GetComponent<Button>().interactable = false;
             PlayerToglbtn[selectTeam].transform.GetChild(1).GetComponent<Image>().enabled = true;	
        }		
		
	}
	/// <summary>
	/// k indexes PlayerToglbtn. Child 1 is the selection marker, and child 2's sprite name becomes
	/// the team name that TournamentMatches.MatchStart compares.
	/// </summary>
	public void selectPlayerBtn(int k)
	{
      selectTeam = k;		
		
       for (int i = 0; i < PlayerToglbtn.Length; i++) {
          PlayerToglbtn [i].transform.GetChild (1).GetComponent<Image>().enabled = false;
		  PlayerToglbtn [i].GetComponent<Button>().interactable = true;
       }
        PlayerPrefs.SetString ("SelectTornamentPlayerTeam", PlayerToglbtn [selectTeam].transform.GetChild(2).GetComponent<Image> ().sprite.name);
        Debug.Log ("  player  " + PlayerPrefs.GetString ("SelectTornamentPlayerTeam"));
		 PlayerToglbtn[selectTeam].GetComponent<Button>().interactable = false;
        PlayerToglbtn[selectTeam].transform.GetChild(1).GetComponent<Image>().enabled = true;
	}
	public void MatchAScheduleGroup(int k)
	{
		if(k==0)
		{
          MatchSchedule_A.SetActive(true);		
        }  
		else if(k==1)
		{
          MatchSchedule_B.SetActive(true);		
        }
		else if(k==2)
		{
          PointsTable.SetActive(true);		
        }
		
   }
   public void PlayOnTornament()
   {
		PlayerPrefs.SetInt ("SelectTornamentTeam",selectTeam);
        PlayerPrefs.SetInt ("SelectTornament",1);
        PlayerPrefs.SetInt ("SelectTornamentMode",1);
        PlayerPrefs.SetInt ("One-to-One",0);
        PlayerPrefs.SetInt ("One-to-One_Mode",0);
        PlayerPrefs.SetInt ("Half",0);
	    PlayerPrefs.SetInt ("SelectTornamentMode",1);
        // SemiFinal picks the splash: 0 is the group stage, 3 the final, and any other value the
        // semi-final.
        if(PlayerPrefs.GetInt("SemiFinal") == 0)
        {
		 MatchstartSplash.SetActive(true);				
        }
		else if(PlayerPrefs.GetInt("SemiFinal")!= 3)
		{
    	 SemiFinalSplash.SetActive(true);
        }
		else if(PlayerPrefs.GetInt("SemiFinal")==3)
		{
    	 FinalSplash.SetActive(true);
        }
   }
   public void BackBtnOnGroupSelection()
   {
     MatchSchedule_A.SetActive(false);
     MatchSchedule_B.SetActive(false);
     PointsTable.SetActive(false);
     MatchstartSplash.SetActive(false);	 
     if(PlayerPrefs.GetInt("SemiFinal") != 0 && PlayerPrefs.GetInt("SemiFinal") != 3)
     {
	  SemiFinalSplash.SetActive(true);
	 }
	 else if(PlayerPrefs.GetInt("SemiFinal") == 3)
	 {
	  FinalSplash.SetActive(true);
	 }	 
   }
   
   public void BackBtnOnGroupSelectionSemiFinal()
   {
     MatchSchedule_A.SetActive(false);
     MatchSchedule_B.SetActive(false);
     PointsTable.SetActive(false);
     MatchstartSplash.SetActive(false);
     SemiFinalSplash.SetActive(false);
     FinalSplash.SetActive(false);	 
   }
}
