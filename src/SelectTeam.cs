/*
 * Drives a two-panel team picker, one panel of buttons for the player's team and one for the
 * opponent's. On each button, child 0 holds the label Text and child 1 holds the highlight Image.
 * The chosen indices live in selectTeamNo and selectOpponentTeamNo, and each change is written to
 * the PlayerTeam or OpponentTeam PlayerPrefs key. The confirm handlers copy names and flags into
 * the summary, and PlayNow starts the match only when both sides are confirmed.
 */
using UnityEngine;
using UnityEngine.UI;

public class SelectTeam : MonoBehaviour {

	public GameObject selectPlayer;
	public GameObject OpponentPlayer;
	public GameObject loading;
	public GameObject[] PlayerToglbtn;
	public GameObject[] OpponentToglbtn;
	public GameObject[] CountryFlag;
	int selectTeamNo;
	int selectOpponentTeamNo = 1;
	public string[] TeamName;
	public Text Player;
	public Text Opponent;
	public Image[] teamFlag;
	public Image ImagePlayer;
	public Image ImageOpponent;
	/// <summary>
	/// These flags are set by the two confirm handlers and are never cleared here, so a side stays
	/// confirmed even after its panel is reopened.
	/// </summary>
	bool isPlayerConfirmed;
	bool isOpponentConfirmed;
	// Use this for initialization
	void Start () {
		// Cleared on load, so the one-to-one mode flag reads 1 only after PlayNow has passed its
		// check.
		PlayerPrefs.SetInt ("One-to-One",0);

		for(int i=0;i<PlayerToglbtn.Length;i++)
		{
			PlayerToglbtn[i].transform.GetChild(1).GetComponent<Image>().enabled=false;
		}
		for(int i=0;i<OpponentToglbtn.Length;i++)
		{
			OpponentToglbtn[i].transform.GetChild(1).GetComponent<Image>().enabled=false;
		}
		// The loop runs to PlayerToglbtn.Length, so OpponentToglbtn and TeamName need at least as
		// many entries.
		for (int i=0; i<PlayerToglbtn.Length; i++) {
			PlayerToglbtn[i].transform.GetChild(0).gameObject.GetComponent<Text>().text = TeamName [i];
			OpponentToglbtn[i].transform.GetChild(0).gameObject.GetComponent<Text>().text = TeamName [i];
		}


		// Defaults show team 0 against team 1, matching selectTeamNo, which starts at 0, and
		// selectOpponentTeamNo, which starts at 1.
		PlayerToglbtn[0].transform.GetChild(1).GetComponent<Image>().enabled=true;
		OpponentToglbtn [1].transform.GetChild (1).GetComponent<Image> ().enabled = true;

	}
	
	// Update is called once per frame
	void Update () {
		// When both sides hold the same team, the opponent moves to team 7, or to team 1 if the
		// shared team is 7. For example, with both on 3 the opponent becomes 7. The button arrays
		// need at least eight entries for these fixed indices.
		if (selectTeamNo == selectOpponentTeamNo) {
			OpponentToglbtn [selectOpponentTeamNo].transform.GetChild (1).GetComponent<Image> ().enabled = false;
			OpponentToglbtn [selectOpponentTeamNo].GetComponent<Button> ().interactable = false;
			if (selectTeamNo == 7) {
				OpponentToglbtn [1].transform.GetChild (1).GetComponent<Image> ().enabled = true;
				OpponentToglbtn [1].GetComponent<Button> ().interactable = true;
				selectOpponentTeamNo = 1;
				PlayerPrefs.SetString ("OpponentTeam", TeamName [selectOpponentTeamNo]);
			} else {
				OpponentToglbtn [7].transform.GetChild (1).GetComponent<Image> ().enabled = true;
				OpponentToglbtn [7].GetComponent<Button> ().interactable = true;
				selectOpponentTeamNo = 7;
				PlayerPrefs.SetString ("OpponentTeam", TeamName [selectOpponentTeamNo]);
			}
		}

	}

	/// <summary>
	/// Confirms the opponent, shows its name and flag in the summary, and closes both panels.
	/// </summary>
	public void BacktOpponentBtn(){
		isOpponentConfirmed = true;
		Opponent.text = TeamName [selectOpponentTeamNo];
		selectPlayer.SetActive (false);
		ImageOpponent.sprite = teamFlag [selectOpponentTeamNo].sprite;
		ImageOpponent.enabled = true;
		OpponentPlayer.SetActive (false);
	}
	/// <summary>
	/// If no opponent is confirmed yet, this opens the opponent panel next, so the two picks run in
	/// sequence.
	/// </summary>
	public void BackPlayerBtn(){
		isPlayerConfirmed = true;
		Player.text = TeamName [selectTeamNo];
		ImagePlayer.sprite = teamFlag [selectTeamNo].sprite;
		ImagePlayer.enabled = true;
		if (!isOpponentConfirmed) {
			selectOpponentBtn ();
		}
		selectPlayer.SetActive (false);

	}
	public void selectPlayerBtn()
	{
		for(int i=0;i<PlayerToglbtn.Length;i++)
		{
			PlayerToglbtn[i].transform.GetChild(1).GetComponent<Image>().enabled=false;
			PlayerToglbtn[i].GetComponent<Button>().interactable=true;
		}
		// A confirmed opponent's team stays blocked for the player.
		if (isOpponentConfirmed) {
			PlayerToglbtn [selectOpponentTeamNo].GetComponent<Button> ().interactable = false;
		}
		PlayerToglbtn[selectTeamNo].transform.GetChild(1).GetComponent<Image>().enabled=true;
		PlayerToglbtn [selectTeamNo].transform.GetChild (0).GetComponent<Text> ().text = TeamName [selectTeamNo];
		PlayerPrefs.SetString ("PlayerTeam", TeamName [selectTeamNo]);

		selectPlayer.SetActive (true);
		OpponentPlayer.SetActive (false);
	}
	/// <summary>
	/// Saves the current opponent as soon as the panel opens, so closing it without a click keeps
	/// that choice.
	/// </summary>
	public void selectOpponentBtn(){
		for(int i=0;i<OpponentToglbtn.Length;i++)
		{
			OpponentToglbtn[i].transform.GetChild(1).GetComponent<Image>().enabled=false;
		}
		OpponentToglbtn [selectOpponentTeamNo].transform.GetChild (0).GetComponent<Text> ().text = TeamName [selectOpponentTeamNo];
		OpponentToglbtn[selectOpponentTeamNo].transform.GetChild(1).GetComponent<Image>().enabled=true;
		selectPlayer.SetActive (false);
		OpponentPlayer.SetActive (true);
		PlayerPrefs.SetString ("OpponentTeam", TeamName [selectOpponentTeamNo]);
	}

	/// <summary>
	/// k is the button index. All opponent buttons are re-enabled first, so only the one matching
	/// the new player team stays blocked.
	/// </summary>
	public void checkPlayerToggle(int k)
	{
		for(int i=0;i<PlayerToglbtn.Length;i++)
		{
			PlayerToglbtn[i].transform.GetChild(1).GetComponent<Image>().enabled=false;
		}
		for(int i=0;i<OpponentToglbtn.Length;i++)
		{

			OpponentToglbtn[i].GetComponent<Button>().interactable=true;
		}
		selectTeamNo=k;
		OpponentToglbtn [selectTeamNo].GetComponent<Button> ().interactable = false;
		PlayerToglbtn[selectTeamNo].transform.GetChild(1).GetComponent<Image>().enabled=true;
		PlayerToglbtn [selectTeamNo].transform.GetChild (0).GetComponent<Text> ().text = TeamName [selectTeamNo];
		PlayerPrefs.SetString ("PlayerTeam", TeamName [selectTeamNo]);

		Debug.Log ("P   "+PlayerPrefs.GetString ("PlayerTeam"));
	}

	/// <summary>
	/// Player buttons are left alone here; a clash with the player's team is undone by Update on
	/// the next frame.
	/// </summary>
	public void checkOpponentToggle(int k)
	{
		
		for(int i=0;i<OpponentToglbtn.Length;i++)
		{
			OpponentToglbtn[i].transform.GetChild(1).GetComponent<Image>().enabled=false;
		}
		selectOpponentTeamNo=k;

		OpponentToglbtn [selectOpponentTeamNo].transform.GetChild (0).GetComponent<Text> ().text = TeamName [selectOpponentTeamNo];
		OpponentToglbtn[selectOpponentTeamNo].transform.GetChild(1).GetComponent<Image>().enabled=true;
			PlayerPrefs.SetString ("OpponentTeam",TeamName[selectOpponentTeamNo]);

		Debug.Log ("o   "+PlayerPrefs.GetString ("OpponentTeam"));
	}

	/// <summary>
	/// Without both confirmations the press does nothing. Half is reset to 0 so the loaded match
	/// starts in its first half.
	/// </summary>
	public void PlayNow(){

		if (isOpponentConfirmed && isPlayerConfirmed) {
			PlayerPrefs.SetInt ("One-to-One", 1);
			PlayerPrefs.SetInt ("One-to-One_Mode",1);
			PlayerPrefs.SetInt("SelectTornamentMode",0);
			PlayerPrefs.SetInt ("Half", 0);
			loading.SetActive (true);
			Application.LoadLevel (4);
		}
	}
	/// <summary>
	/// Returns to scene build index 1 and saves nothing further.
	/// </summary>
	public void PlayBack(){
		loading.SetActive (true);
		Application.LoadLevel (1);
	}
}
