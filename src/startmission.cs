/*
 * Runs a mission intro. Start shows the mission dialog after 2.5 seconds. A click whose raycast
 * from cam hits a collider tagged "startMission" hides the dialog, shows the pause button and time
 * bar, and starts a countdown. The countdown steps from counter[3] down to counter[0], one second
 * each. It then enables TimeController on the main camera, the canvas and the game controls, and
 * clears the static again flag.
 */
using UnityEngine;
using System.Collections;

public class startmission : MonoBehaviour {
	public GameObject[] counter;
	public static bool again=true;
	public GameObject gamecontrols;
	public GameObject missionDialoge;
	private RaycastHit hit;
	private Ray ray;
	public Camera cam;
	public GameObject canvus;
	public GameObject pauseButton;
	public GameObject Timebar;
    private bool ad;
	void Start () {
		StartCoroutine("missionstart");
        ad = false;
	}

	// Update is called once per frame
	void Update () {
		ray = cam.ScreenPointToRay (Input.mousePosition); 
		if(Input.GetMouseButtonDown(0) && Physics.Raycast(ray, out hit))
		{
			if (hit.collider.tag == "startMission") {
				missionDialoge.SetActive(false);
				StartCoroutine("mission");
				pauseButton.SetActive(true);
				Timebar.SetActive(true);
				GameObject.FindWithTag("pause").GetComponent<BoxCollider>().enabled = true;
			}
		}
	}
	IEnumerator missionstart(){
	
		yield return new WaitForSeconds (2.5f);
		missionDialoge.SetActive (true);
        if (!ad)
        {
            
            ad = true;
        }

	}
	/// <summary>
	/// Takes five seconds in total from the click to enabling controls. Each step shows exactly one
	/// counter object, so counter needs at least four entries.
	/// </summary>
	IEnumerator mission(){
		
		yield return new WaitForSeconds (1);
		counter[3].SetActive (true);
		counter[2].SetActive (false);
		counter[1].SetActive (false);
		counter[0].SetActive (false);
		yield return new WaitForSeconds (1);
		counter[3].SetActive (false);
		counter[2].SetActive (true);
		counter[1].SetActive (false);
		counter[0].SetActive (false);
		yield return new WaitForSeconds (1);
		counter[3].SetActive (false);
		counter[2].SetActive (false);
		counter[1].SetActive (true);
		counter[0].SetActive (false);
		yield return new WaitForSeconds (1);
		counter[3].SetActive (false);
		counter[2].SetActive (false);
		counter[1].SetActive (false);
		counter[0].SetActive (true);
        yield return new WaitForSeconds(1);
        counter[0].SetActive(false);
        GameObject.FindWithTag("MainCamera").GetComponent<TimeController>().enabled = true;
        canvus.SetActive(true);
		gamecontrols.gameObject.SetActive (true);		
		// Being static, again keeps this value across scene loads until other code sets it back.
		again = false;
	
	}
}
