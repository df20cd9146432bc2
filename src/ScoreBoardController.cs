/*
 * Builds a two-group standings table, a semifinal bracket and an optional final from per-team win,
 * loss and draw counts kept in PlayerPrefs under "W_", "L_" and "D_" keys. Start sums wins and
 * draws for the four hard-coded teams of each group into hashtableA and hashtableB, sorts each
 * group descending, and writes the eight standings rows through TeamDataWriter. It then pairs each
 * group's winner with the other group's runner-up in the semifinal slots, and shows the two
 * finalists when the stored "SemiFinal" value is 3. GetSemiFinalsTeam repeats the ranking from the
 * tables Start filled and stores one pairing in PlayerPrefs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class ScoreBoardController : MonoBehaviour
{
    /// <summary>
    /// Eight standings rows in ranked order, group A in 0-3 and group B in 4-7; each row's children
    /// 0-5 hold name, played, wins, losses, draws and points text.
    /// </summary>
    public Image[] teamFlag;
    /// <summary>
    /// Four semifinal slots: 0 and 1 hold A's winner against B's runner-up, and 2 and 3 hold A's
    /// runner-up against B's winner.
    /// </summary>
    public Image[] SemiFinalteamFlagRef;
    public Image[] FinalteamFlagRef;
    /// <summary>
    /// Flag sprites are looked up by a sprite name equal to the team key; every lookup scans
    /// indices 0-7, so at least eight are needed.
    /// </summary>
    public Sprite[] teamFlagRef;
    public string[] name;
    public int[] scoreGroupA = new int[8];
    /// <summary>
    /// Maps each group A team name to wins plus draws; the table below does the same for group B.
    /// </summary>
    Hashtable hashtableA = new Hashtable();
    Hashtable hashtableB = new Hashtable();

    /// <summary>
    /// Writes fixed win, loss and draw counts for all eight teams and placeholder finalist names;
    /// each team gets the same number for W, L and D.
    /// </summary>
    void SetPlayerPref()
    {
        PlayerPrefs.SetInt("W_Argentina", 2);
        PlayerPrefs.SetInt("W_Germany", 3);
        PlayerPrefs.SetInt("W_Brazil", 1);
        PlayerPrefs.SetInt("W_Belgium", 0);
        PlayerPrefs.SetInt("L_Argentina", 2);
        PlayerPrefs.SetInt("L_Germany", 3);
        PlayerPrefs.SetInt("L_Brazil", 1);
        PlayerPrefs.SetInt("L_Belgium", 0);
        PlayerPrefs.SetInt("D_Argentina", 2);
        PlayerPrefs.SetInt("D_Germany", 3);
        PlayerPrefs.SetInt("D_Brazil", 1);
        PlayerPrefs.SetInt("D_Belgium", 0);

        PlayerPrefs.SetInt("W_Colombia", 4);
        PlayerPrefs.SetInt("W_Chile", 2);
        PlayerPrefs.SetInt("W_France", 3);
        PlayerPrefs.SetInt("W_Portugal", 5);
        PlayerPrefs.SetInt("L_Colombia", 4);
        PlayerPrefs.SetInt("L_Chile", 2);
        PlayerPrefs.SetInt("L_France", 3);
        PlayerPrefs.SetInt("L_Portugal", 5);
        PlayerPrefs.SetInt("D_Colombia", 4);
        PlayerPrefs.SetInt("D_Chile", 2);
        PlayerPrefs.SetInt("D_France", 3);
        PlayerPrefs.SetInt("D_Portugal", 5);

        PlayerPrefs.SetString("Team1Final", "a");
        PlayerPrefs.SetString("Team2Final", "b");

    }

    // Use this for initialization
    void Start()
    {
        // The ranking value is wins plus draws, not the points shown in column 5, which are two
        // per win plus draws: with W=3 and D=3, Germany ranks on 6 but displays 9.
        hashtableA["Argentina"] = PlayerPrefs.GetInt("W_Argentina") + PlayerPrefs.GetInt("D_Argentina");
        hashtableA["Germany"] = PlayerPrefs.GetInt("W_Germany") + PlayerPrefs.GetInt("D_Germany");
        hashtableA["Brazil"] = PlayerPrefs.GetInt("W_Brazil") + PlayerPrefs.GetInt("D_Brazil");
        hashtableA["Belgium"] = PlayerPrefs.GetInt("W_Belgium") + PlayerPrefs.GetInt("D_Belgium");

        // Boxed int values are compared through the default comparer; ties keep Hashtable
        // enumeration order, which follows key hashes and not the order keys were added.
        List<DictionaryEntry> myListA = hashtableA.Cast<DictionaryEntry>().OrderByDescending(entry => entry.Value).ToList();

        hashtableB["Colombia"] = PlayerPrefs.GetInt("W_Colombia") + PlayerPrefs.GetInt("D_Colombia");
        hashtableB["Chile"] = PlayerPrefs.GetInt("W_Chile") + PlayerPrefs.GetInt("D_Chile");
        hashtableB["France"] = PlayerPrefs.GetInt("W_France") + PlayerPrefs.GetInt("D_France");
        hashtableB["Portugal"] = PlayerPrefs.GetInt("W_Portugal") + PlayerPrefs.GetInt("D_Portugal");

        List<DictionaryEntry> myListB = hashtableB.Cast<DictionaryEntry>().OrderByDescending(entry => entry.Value).ToList();
        // The counter is shared across both loops, so group B's rows continue after group A's; a
        // team with no matching sprite is skipped, and the last row is left unfilled.
        int flagCount=0;
        // Example with the counts from SetPlayerPref: group A ranks Germany 6, Argentina 4, Brazil
        // 2 and Belgium 0 into rows 0-3, each entry filling the next row and then breaking out of
        // the sprite scan.
        foreach (DictionaryEntry entry in myListA)
        {
            
            for(int i=0;i<8;i++)
            {
                // Matching is exact and case-sensitive, so the sprite asset name must equal the
                // hashtable key.
                if(entry.Key.ToString().Equals(teamFlagRef[i].name))
                {
                    teamFlag[flagCount].sprite = teamFlagRef[i];
                    teamFlag[flagCount].gameObject.transform.GetChild(0).GetComponent<Text>().text = entry.Key.ToString();
                    TeamDataWriter(entry.Key.ToString(),flagCount);
                    Debug.Log(entry.Key.ToString());                    
                    flagCount++;
                    break;
                }
            }            
        }

        // In the same example, group B ranks Portugal 10, Colombia 8, France 6 and Chile 4 into
        // rows 4-7.
        foreach (DictionaryEntry entry in myListB)
        {

            for (int i = 0; i < 8; i++)
            {
                if (entry.Key.ToString().Equals(teamFlagRef[i].name))
                {
                    teamFlag[flagCount].sprite = teamFlagRef[i];
                    teamFlag[flagCount].gameObject.transform.GetChild(0).GetComponent<Text>().text = entry.Key.ToString();
                    TeamDataWriter(entry.Key.ToString(), flagCount);
                    flagCount++;
                    break;
                }
            }
        }

        Debug.Log(" semi " + myListA[0].Key);
        Debug.Log(" semi " + myListB[1].Key);
        Debug.Log(" semi " + myListA[1].Key);
        Debug.Log(" semi " + myListB[0].Key);

        // Slot 0 takes group A's top team and slot 1 takes group B's second; with the example
        // counts, that is Germany against Colombia.
        for(int i=0; i<8;i++)
        {
            if (myListA[0].Key.ToString().Equals(teamFlagRef[i].name))
            {
                SemiFinalteamFlagRef[0].sprite = teamFlagRef[i];
                SemiFinalteamFlagRef[0].gameObject.transform.GetChild(0).GetComponent<Text>().text = teamFlagRef[i].name;
                break;
            }
        }

        for (int i = 0; i < 8; i++)
        {
            if (myListB[1].Key.ToString().Equals(teamFlagRef[i].name))
            {
                SemiFinalteamFlagRef[1].sprite = teamFlagRef[i];
                SemiFinalteamFlagRef[1].gameObject.transform.GetChild(0).GetComponent<Text>().text = teamFlagRef[i].name;
                break;
            }
        }

        // Slots 2 and 3 mirror the pairing: A's second against B's first, which is Argentina
        // against Portugal in the example.
        for (int i = 0; i<8; i++)
        {
            if (myListA[1].Key.ToString().Equals(teamFlagRef[i].name))
            {
                SemiFinalteamFlagRef[2].sprite = teamFlagRef[i];
                SemiFinalteamFlagRef[2].gameObject.transform.GetChild(0).GetComponent<Text>().text = teamFlagRef[i].name;
                break;
            }
        }

        for (int i = 0; i < 8; i++)
        {
            if (myListB[0].Key.ToString().Equals(teamFlagRef[i].name))
            {
                SemiFinalteamFlagRef[3].sprite = teamFlagRef[i];
                SemiFinalteamFlagRef[3].gameObject.transform.GetChild(0).GetComponent<Text>().text = teamFlagRef[i].name;
                break;
            }
        }

        // Finalists are shown only when the stored "SemiFinal" value is exactly 3; a stored name
        // that matches no sprite leaves its slot unchanged.
        if(PlayerPrefs.GetInt("SemiFinal")==3)
        {
            
            for(int i=0;i<8;i++)
            {
                if(PlayerPrefs.GetString("Team1Final").Equals(teamFlagRef[i].name))
                {
                    FinalteamFlagRef[0].sprite = teamFlagRef[i];
                    FinalteamFlagRef[0].gameObject.transform.GetChild(0).GetComponent<Text>().text = teamFlagRef[i].name;                                                         
                    break;
                }
            }

            for (int i = 0; i < 8; i++)
            {
                if (PlayerPrefs.GetString("Team2Final").Equals(teamFlagRef[i].name))
                {
                    FinalteamFlagRef[1].sprite = teamFlagRef[i];
                    FinalteamFlagRef[1].gameObject.transform.GetChild(0).GetComponent<Text>().text = teamFlagRef[i].name;
                    break;
                }
            }

        }

    }
    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// Sorts scoreGroupA in place in ascending order by insertion: each element is shifted left
    /// past the larger ones before it.
    /// </summary>
    public void SelectionSortingArrayGroupA()
    {
        {
            int j, key;
            // Trace for {3,1,2}: at i=1, 3 moves right and 1 lands at index 0, giving {1,3,2}; at
            // i=2, 3 moves right and the shift stops at 1, giving {1,2,3}.
            for (int i = 1; i < scoreGroupA.Length; i++)
            {
                key = scoreGroupA[i];
                j = i - 1;

                // The strict > keeps equal values in their original order and stops at the first
                // element not larger than key; j can reach -1, which places key at index 0.
                while (j >= 0 && scoreGroupA[j] > key)
                {
                    scoreGroupA[j + 1] = scoreGroupA[j];
                    j = j - 1;
                }
                scoreGroupA[j + 1] = key;
            }
        }
    }

    /// <summary>
    /// Re-ranks the tables filled by Start and stores one semifinal pairing. With 1 it writes A's
    /// first and B's second as PlayerTeam1 and OpponentTeam1; with any other number it writes A's
    /// second and B's first as PlayerTeam2 and OpponentTeam2. ScoreBoard shows these by match
    /// number. Before Start runs, the tables are empty and the indexing throws.
    /// </summary>
    public void GetSemiFinalsTeam(int semiFinalNo)
    {
        List<DictionaryEntry> myListA = hashtableA.Cast<DictionaryEntry>().OrderByDescending(entry => entry.Value).ToList();
        List<DictionaryEntry> myListB = hashtableB.Cast<DictionaryEntry>().OrderByDescending(entry => entry.Value).ToList();

        if (semiFinalNo==1)
        {
            PlayerPrefs.SetString("PlayerTeam1", myListA[0].Key.ToString());
            PlayerPrefs.SetString("OpponentTeam1", myListB[1].Key.ToString());
        }
        else
        {
            PlayerPrefs.SetString("PlayerTeam2", myListA[1].Key.ToString());
            PlayerPrefs.SetString("OpponentTeam2", myListB[0].Key.ToString());
        }
    }

    /// <summary>
    /// Fills the given row with the named team's totals; a name other than the eight listed writes
    /// nothing.
    /// </summary>
    void TeamDataWriter(string teamName,int index)
    {
        if (teamName == "Argentina")
        {
            // Played is wins plus losses plus draws, and points on child 5 are two per win plus
            // one per draw, so W=2, L=2, D=2 gives played 6 and points 6.
            teamFlag[index].gameObject.transform.GetChild(1).GetComponent<Text>().text = (PlayerPrefs.GetInt("W_Argentina") + PlayerPrefs.GetInt("L_Argentina") + PlayerPrefs.GetInt("D_Argentina")).ToString();
            teamFlag[index].gameObject.transform.GetChild(2).GetComponent<Text>().text = PlayerPrefs.GetInt("W_Argentina").ToString();
            teamFlag[index].gameObject.transform.GetChild(3).GetComponent<Text>().text = PlayerPrefs.GetInt("L_Argentina").ToString();
            teamFlag[index].gameObject.transform.GetChild(4).GetComponent<Text>().text = PlayerPrefs.GetInt("D_Argentina").ToString();
            teamFlag[index].gameObject.transform.GetChild(5).GetComponent<Text>().text = ((PlayerPrefs.GetInt("W_Argentina") * 2) + PlayerPrefs.GetInt("D_Argentina")).ToString();
        }
        else if(teamName == "Germany")
        {
            Debug.Log("Test Pref   " + (PlayerPrefs.GetInt("W_Germany") + PlayerPrefs.GetInt("L_Germany") + PlayerPrefs.GetInt("D_Germany")));

            teamFlag[index].gameObject.transform.GetChild(1).GetComponent<Text>().text = (PlayerPrefs.GetInt("W_Germany") + PlayerPrefs.GetInt("L_Germany") + PlayerPrefs.GetInt("D_Germany")).ToString();
            teamFlag[index].gameObject.transform.GetChild(2).GetComponent<Text>().text = PlayerPrefs.GetInt("W_Germany").ToString();
            teamFlag[index].gameObject.transform.GetChild(3).GetComponent<Text>().text = PlayerPrefs.GetInt("L_Germany").ToString();
            teamFlag[index].gameObject.transform.GetChild(4).GetComponent<Text>().text = PlayerPrefs.GetInt("D_Germany").ToString();
            teamFlag[index].gameObject.transform.GetChild(5).GetComponent<Text>().text = ((PlayerPrefs.GetInt("W_Germany") * 2) + PlayerPrefs.GetInt("D_Germany")).ToString();
        }
        else if(teamName=="Brazil")
        {
            teamFlag[index].gameObject.transform.GetChild(1).GetComponent<Text>().text = (PlayerPrefs.GetInt("W_Brazil") + PlayerPrefs.GetInt("L_Brazil") + PlayerPrefs.GetInt("D_Brazil")).ToString();
            teamFlag[index].gameObject.transform.GetChild(2).GetComponent<Text>().text = PlayerPrefs.GetInt("W_Brazil").ToString();
            teamFlag[index].gameObject.transform.GetChild(3).GetComponent<Text>().text = PlayerPrefs.GetInt("L_Brazil").ToString();
            teamFlag[index].gameObject.transform.GetChild(4).GetComponent<Text>().text = PlayerPrefs.GetInt("D_Brazil").ToString();
            teamFlag[index].gameObject.transform.GetChild(5).GetComponent<Text>().text = ((PlayerPrefs.GetInt("W_Brazil") * 2) + PlayerPrefs.GetInt("D_Brazil")).ToString();
        }
        else if (teamName == "Belgium")
        {
            teamFlag[index].gameObject.transform.GetChild(1).GetComponent<Text>().text = (PlayerPrefs.GetInt("W_Belgium") + PlayerPrefs.GetInt("L_Belgium") + PlayerPrefs.GetInt("D_Belgium")).ToString();
            teamFlag[index].gameObject.transform.GetChild(2).GetComponent<Text>().text = PlayerPrefs.GetInt("W_Belgium").ToString();
            teamFlag[index].gameObject.transform.GetChild(3).GetComponent<Text>().text = PlayerPrefs.GetInt("L_Belgium").ToString();
            teamFlag[index].gameObject.transform.GetChild(4).GetComponent<Text>().text = PlayerPrefs.GetInt("D_Belgium").ToString();
            teamFlag[index].gameObject.transform.GetChild(5).GetComponent<Text>().text = ((PlayerPrefs.GetInt("W_Belgium") * 2) + PlayerPrefs.GetInt("D_Belgium")).ToString();
        }
        else if (teamName == "Colombia")
        {
            teamFlag[index].gameObject.transform.GetChild(1).GetComponent<Text>().text = (PlayerPrefs.GetInt("W_Colombia") + PlayerPrefs.GetInt("L_Colombia") + PlayerPrefs.GetInt("D_Colombia")).ToString();
            teamFlag[index].gameObject.transform.GetChild(2).GetComponent<Text>().text = PlayerPrefs.GetInt("W_Colombia").ToString();
            teamFlag[index].gameObject.transform.GetChild(3).GetComponent<Text>().text = PlayerPrefs.GetInt("L_Colombia").ToString();
            teamFlag[index].gameObject.transform.GetChild(4).GetComponent<Text>().text = PlayerPrefs.GetInt("D_Colombia").ToString();
            teamFlag[index].gameObject.transform.GetChild(5).GetComponent<Text>().text = ((PlayerPrefs.GetInt("W_Colombia") * 2) + PlayerPrefs.GetInt("D_Colombia")).ToString();
        }
        else if (teamName == "Chile")
        {
            teamFlag[index].gameObject.transform.GetChild(1).GetComponent<Text>().text = (PlayerPrefs.GetInt("W_Chile") + PlayerPrefs.GetInt("L_Chile") + PlayerPrefs.GetInt("D_Chile")).ToString();
            teamFlag[index].gameObject.transform.GetChild(2).GetComponent<Text>().text = PlayerPrefs.GetInt("W_Chile").ToString();
            teamFlag[index].gameObject.transform.GetChild(3).GetComponent<Text>().text = PlayerPrefs.GetInt("L_Chile").ToString();
            teamFlag[index].gameObject.transform.GetChild(4).GetComponent<Text>().text = PlayerPrefs.GetInt("D_Chile").ToString();
            teamFlag[index].gameObject.transform.GetChild(5).GetComponent<Text>().text = ((PlayerPrefs.GetInt("W_Chile") * 2) + PlayerPrefs.GetInt("D_Chile")).ToString();
        }
        else if (teamName == "France")
        {
            teamFlag[index].gameObject.transform.GetChild(1).GetComponent<Text>().text = (PlayerPrefs.GetInt("W_France") + PlayerPrefs.GetInt("L_France") + PlayerPrefs.GetInt("D_France")).ToString();
            teamFlag[index].gameObject.transform.GetChild(2).GetComponent<Text>().text = PlayerPrefs.GetInt("W_France").ToString();
            teamFlag[index].gameObject.transform.GetChild(3).GetComponent<Text>().text = PlayerPrefs.GetInt("L_France").ToString();
            teamFlag[index].gameObject.transform.GetChild(4).GetComponent<Text>().text = PlayerPrefs.GetInt("D_France").ToString();
            teamFlag[index].gameObject.transform.GetChild(5).GetComponent<Text>().text = ((PlayerPrefs.GetInt("W_France") * 2) + PlayerPrefs.GetInt("D_France")).ToString();
        }
        else if (teamName == "Portugal")
        {
            teamFlag[index].gameObject.transform.GetChild(1).GetComponent<Text>().text = (PlayerPrefs.GetInt("W_Portugal") + PlayerPrefs.GetInt("L_Portugal") + PlayerPrefs.GetInt("D_Portugal")).ToString();
            teamFlag[index].gameObject.transform.GetChild(2).GetComponent<Text>().text = PlayerPrefs.GetInt("W_Portugal").ToString();
            teamFlag[index].gameObject.transform.GetChild(3).GetComponent<Text>().text = PlayerPrefs.GetInt("L_Portugal").ToString();
            teamFlag[index].gameObject.transform.GetChild(4).GetComponent<Text>().text = PlayerPrefs.GetInt("D_Portugal").ToString();
            teamFlag[index].gameObject.transform.GetChild(5).GetComponent<Text>().text = ((PlayerPrefs.GetInt("W_Portugal") * 2) + PlayerPrefs.GetInt("D_Portugal")).ToString();
        }

    }
}
