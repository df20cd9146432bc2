/*
 * Counts checkpoints and awards cash as the object this script is on passes through trigger
 * objects named "0", "1" and so on. OnTriggerEnter picks a handler from the loaded scene index, 3
 * to 7. Each handler bumps the static TimeController.Check_Point, plays the "popUP" animation,
 * adds 50 to the "Cash" preference and switches that checkpoint off. The highest-numbered
 * checkpoint of each level also starts GameFinish, which after a delay opens the success dialog
 * and writes the total to the score text. Start resets Cash to zero, so the total covers only the
 * current scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class JeepDetection : MonoBehaviour
{
	/// <summary>
	/// This object's Animation component must hold the "popUP" clip played at each checkpoint.
	/// </summary>
	public GameObject popUp;
	public GameObject FallingRock;

    /// <summary>
    /// Receives the "Total Points Earned" line once the last checkpoint of the level has been
    /// reached.
    /// </summary>
    public TextMesh score;
	public AudioClip RockFall;
	// Use this for initialization
	void Start ()
	{
        // PlayerPrefs keeps values across scenes and sessions, so this clears the stored total
        // each time a scene with this script starts. The figure GameFinish reports therefore
        // counts only this run.
        PlayerPrefs.SetInt("Cash", 0);
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	/// <summary>
	/// Build index 3 is handled as level one and each following index as the next level, up to 7
	/// for level five. In any other scene, trigger contacts are ignored.
	/// </summary>
	void OnTriggerEnter (Collider colInfo)
	{
		if (Application.loadedLevel == 3) {
			LevelOneController(colInfo);
		} else if (Application.loadedLevel == 4) {
			LevelTwoController(colInfo);
		} else if (Application.loadedLevel == 5) {
			LevelThreeController(colInfo);
		} else if (Application.loadedLevel == 6) {
			LevelFourController(colInfo);
		} else if (Application.loadedLevel == 7) {
			LevelFiveController(colInfo);
		}
	}

	/// <summary>
	/// Level one has two checkpoints, and "1" ends the level, so passing both gives 100 cash.
	/// </summary>
	void LevelOneController (Collider colInfo)
	{
		// Names are compared exactly, so a trigger with any other name, for example "0 (1)", is
		// not counted.
		if (colInfo.gameObject.name == "0") {
            // Check_Point is static and is not reset in this class, so it keeps counting while the
            // program runs.
            TimeController.Check_Point++;
            Debug.Log("trigger");
            popUp.animation.Play("popUP");
            PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + 50);
            // Disabling the collider and deactivating the object stops this checkpoint from
            // entering OnTriggerEnter again and adding another 50.
            colInfo.gameObject.GetComponent<BoxCollider>().enabled = false;
            colInfo.gameObject.SetActive(false);
        }
        else if (colInfo.gameObject.name == "1") {
            TimeController.Check_Point++;
            Debug.Log("trigger");
            popUp.animation.Play("popUP");
            PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + 50);
            colInfo.gameObject.GetComponent<BoxCollider>().enabled = false;
            colInfo.gameObject.SetActive(false);
            // The handler does not check how many earlier checkpoints were passed, so reaching "1"
            // ends the level even if "0" was missed. In that case the total is 50.
            StartCoroutine(GameFinish(2));
        }
	}

	/// <summary>
	/// Level two has four checkpoints, "0" to "3", worth up to 200 cash.
	/// </summary>
	void LevelTwoController (Collider colInfo)
	{
		if (colInfo.gameObject.name == "0") {
            TimeController.Check_Point++;
            Debug.Log("trigger");
            popUp.animation.Play("popUP");
            PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + 50);
            colInfo.gameObject.GetComponent<BoxCollider>().enabled = false;
            colInfo.gameObject.SetActive(false);
        }
        else if (colInfo.gameObject.name == "1") {
            Debug.Log("trigger");
            TimeController.Check_Point++;
            popUp.animation.Play("popUP");
            PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + 50);
            colInfo.gameObject.GetComponent<BoxCollider>().enabled = false;
            colInfo.gameObject.SetActive(false);
        }
        else if (colInfo.gameObject.name == "2") {
            Debug.Log("trigger");
            TimeController.Check_Point++;
            popUp.animation.Play("popUP");
            PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + 50);
            colInfo.gameObject.GetComponent<BoxCollider>().enabled = false;
            colInfo.gameObject.SetActive(false);
        }
        else if (colInfo.gameObject.name == "3") {
            Debug.Log("trigger");
            popUp.animation.Play("popUP");
            TimeController.Check_Point++;
            PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + 50);
            colInfo.gameObject.GetComponent<BoxCollider>().enabled = false;
            colInfo.gameObject.SetActive(false);
            // GameFinish reads Cash after its wait, so the text shows 200 when all four
            // checkpoints were passed and 150 when one was missed.
            StartCoroutine(GameFinish(2));
        }
	}

	/// <summary>
	/// Level three has five checkpoints, "0" to "4", worth up to 250 cash; "4" ends the level.
	/// </summary>
	void LevelThreeController (Collider colInfo)
	{
		if (colInfo.gameObject.name == "0") {
            Debug.Log("trigger");
            popUp.animation.Play("popUP");
            TimeController.Check_Point++;
            PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + 50);
            colInfo.gameObject.GetComponent<BoxCollider>().enabled = false;
            colInfo.gameObject.SetActive(false);
        }
        else if (colInfo.gameObject.name == "1") {
            Debug.Log("trigger");
            popUp.animation.Play("popUP");
            TimeController.Check_Point++;
            PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + 50);
            colInfo.gameObject.GetComponent<BoxCollider>().enabled = false;
            colInfo.gameObject.SetActive(false);
        }
        else if (colInfo.gameObject.name == "2") {
            Debug.Log("trigger");
            TimeController.Check_Point++;
            popUp.animation.Play("popUP");
            PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + 50);
            colInfo.gameObject.GetComponent<BoxCollider>().enabled = false;
            colInfo.gameObject.SetActive(false);
        }
        else if (colInfo.gameObject.name == "3") {
            Debug.Log("trigger");
            TimeController.Check_Point++;
            popUp.animation.Play("popUP");
            PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + 50);
            colInfo.gameObject.GetComponent<BoxCollider>().enabled = false;
            colInfo.gameObject.SetActive(false);
        }
        else if (colInfo.gameObject.name == "4") {
            Debug.Log("trigger");
            TimeController.Check_Point++;
            popUp.animation.Play("popUP");
            PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + 50);
            colInfo.gameObject.GetComponent<BoxCollider>().enabled = false;
            colInfo.gameObject.SetActive(false);
            // This is the last checkpoint of level three, so the level finishes two seconds later.
            StartCoroutine(GameFinish(2));
        }
	}

	/// <summary>
	/// Level four has six checkpoints, "0" to "5", worth up to 300 cash; "5" ends the level.
	/// </summary>
	void LevelFourController (Collider colInfo)
	{
        if (colInfo.gameObject.name == "0") {
            Debug.Log("trigger");
            TimeController.Check_Point++;
            popUp.animation.Play("popUP");
            PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + 50);
            colInfo.gameObject.GetComponent<BoxCollider>().enabled = false;
            colInfo.gameObject.SetActive(false);
        } else if (colInfo.gameObject.name == "1") {
            Debug.Log("trigger");
            TimeController.Check_Point++;
            popUp.animation.Play("popUP");
            PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + 50);
            colInfo.gameObject.GetComponent<BoxCollider>().enabled = false;
            colInfo.gameObject.SetActive(false);
        } else if (colInfo.gameObject.name == "2") {
            Debug.Log("trigger");
            TimeController.Check_Point++;
            popUp.animation.Play("popUP");
            PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + 50);
            colInfo.gameObject.GetComponent<BoxCollider>().enabled = false;
            colInfo.gameObject.SetActive(false);
        } else if (colInfo.gameObject.name == "3") {
            Debug.Log("trigger");
            TimeController.Check_Point++;
            popUp.animation.Play("popUP");
            PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + 50);
            colInfo.gameObject.GetComponent<BoxCollider>().enabled = false;
            colInfo.gameObject.SetActive(false);
        } else if (colInfo.gameObject.name == "4") {
            Debug.Log("trigger");
            TimeController.Check_Point++;
            popUp.animation.Play("popUP");
            PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + 50);
            colInfo.gameObject.GetComponent<BoxCollider>().enabled = false;
            colInfo.gameObject.SetActive(false);
        } else if (colInfo.gameObject.name == "5") {
            Debug.Log("trigger");
            TimeController.Check_Point++;
            popUp.animation.Play("popUP");
            PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + 50);
            colInfo.gameObject.GetComponent<BoxCollider>().enabled = false;
            colInfo.gameObject.SetActive(false);
            // Reaching "5" finishes level four, and the reported total depends on how many of the
            // six were passed.
            StartCoroutine(GameFinish(2));
        }
	}

	/// <summary>
	/// Level five has eight checkpoints, "0" to "7", worth up to 400 cash; "7" ends the level.
	/// </summary>
	void LevelFiveController (Collider colInfo)
	{
        if (colInfo.gameObject.name == "0") {
            Debug.Log("trigger");
            TimeController.Check_Point++;
            popUp.animation.Play("popUP");
            PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + 50);
            colInfo.gameObject.GetComponent<BoxCollider>().enabled = false;
            colInfo.gameObject.SetActive(false);
        } else if (colInfo.gameObject.name == "1") {
            Debug.Log("trigger");
            TimeController.Check_Point++;
            popUp.animation.Play("popUP");
            PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + 50);
            colInfo.gameObject.GetComponent<BoxCollider>().enabled = false;
            colInfo.gameObject.SetActive(false);
        } else if (colInfo.gameObject.name == "2") {
            Debug.Log("trigger");
            TimeController.Check_Point++;
            popUp.animation.Play("popUP");
            PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + 50);
            colInfo.gameObject.GetComponent<BoxCollider>().enabled = false;
            colInfo.gameObject.SetActive(false);
        } else if (colInfo.gameObject.name == "3") {
            Debug.Log("trigger");
            TimeController.Check_Point++;
            popUp.animation.Play("popUP");
            PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + 50);
            colInfo.gameObject.GetComponent<BoxCollider>().enabled = false;
            colInfo.gameObject.SetActive(false);
        } else if (colInfo.gameObject.name == "4") {
            Debug.Log("trigger");
            TimeController.Check_Point++;
            popUp.animation.Play("popUP");
            PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + 50);
            colInfo.gameObject.GetComponent<BoxCollider>().enabled = false;
            colInfo.gameObject.SetActive(false);
        } else if (colInfo.gameObject.name == "5") {
            Debug.Log("trigger");
            TimeController.Check_Point++;
            popUp.animation.Play("popUP");
            PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + 50);
            colInfo.gameObject.GetComponent<BoxCollider>().enabled = false;
            colInfo.gameObject.SetActive(false);
        } else if (colInfo.gameObject.name == "6") {
            Debug.Log("trigger");
            TimeController.Check_Point++;
            popUp.animation.Play("popUP");
            PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + 50);
            colInfo.gameObject.GetComponent<BoxCollider>().enabled = false;
            colInfo.gameObject.SetActive(false);
        } else if (colInfo.gameObject.name == "7") {
            Debug.Log("trigger");
            TimeController.Check_Point++;
            popUp.animation.Play("popUP");
            PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + 50);
            colInfo.gameObject.GetComponent<BoxCollider>().enabled = false;
            colInfo.gameObject.SetActive(false);
            // If all eight checkpoints were passed, the score text shows 400.
            StartCoroutine(GameFinish(2));
        }
	}

    /// <summary>
    /// Every caller passes 2, so the dialog and the score appear two seconds after the final
    /// checkpoint.
    /// </summary>
    IEnumerator GameFinish(float delay)
    {
        yield return new WaitForSeconds(delay);
		// The camera is looked up by its exact name when the wait ends, so an object called "Main
		// Camera" with a GameDialogs component must exist at that moment.
		GameObject.Find ("Main Camera").GetComponent<GameDialogs>().Dia_Success ();
		// The total is read after the wait, so any cash added during the delay is included.
		score.text = "Total Points Earned = "+ PlayerPrefs.GetInt("Cash").ToString();
	}
}
