/*
 * Activates only the player object at the stored "SelectedHorse" index, plus its control selector,
 * and resets Time.timeScale to 1 two seconds after Start.
 */
using UnityEngine;

public class PlayerManager : MonoBehaviour
{

    [Header("Selected Jeep")]
    public GameObject[] selectedPlayer;
    int selected = 0;

	public GameObject[] ControlSelector;
	int other;

	// Use this for initialization
	void Start()
	{
		Invoke("RestTimeScale", 2f);
		for (int i = 0; i < selectedPlayer.Length; i++)
		{
			if (i == PlayerPrefs.GetInt ("SelectedHorse"))
			{
				selectedPlayer [i].SetActive(true);
				ControlSelector [i].SetActive (true);
			}
			else
				selectedPlayer[i].SetActive(false);
		}
	}
	
	void RestTimeScale()
	{
		Time.timeScale = 1;
	}

	public void setRotation()
	{
		// Uses the same stored index as Start, so it turns the shown player to -90 degrees on Y.
		selectedPlayer[PlayerPrefs.GetInt("SelectedHorse")].transform.rotation = Quaternion.Euler(0, -90, 0);
	}

	// Update is called once per frame
	void Update()
	{

	}

}
