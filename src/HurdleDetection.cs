/*
 * Tracks damage to the object this script is on: any collision plays a crash sound, and staying
 * inside the trigger named "Daylight Water" drains health through Hit. Entering or leaving that
 * water also toggles a warning object. When health reaches zero, the body is frozen, its audio is
 * silenced and a fire object is shown. Two seconds later, GameFinish opens the failure dialog on
 * the "Main Camera" object.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class HurdleDetection : MonoBehaviour
{

	public Image healthBar;
	public GameObject Fire;
	public GameObject warning;
	public AudioClip crashS;
	public AudioClip WaterFall;
	float health = 100f, maxHealth = 100f;
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	public void OnCollisionEnter (Collision col)
	{
		audio.PlayOneShot (crashS);
	}
		
	public void OnCollisionExit (Collision col)
	{
		
		
	}

	void OnTriggerEnter (Collider colInfo)
	{
		
		if (colInfo.gameObject.name == "Daylight Water") {

			warning.SetActive (true);
			audio.PlayOneShot (WaterFall);

		}
	}
	void OnTriggerStay (Collider colInfo)
	{
		if (colInfo.gameObject.name == "Daylight Water") {
			// This runs once per physics step while the object is inside. With a 0.02 s fixed step
			// that removes 3 health per second, so a full 100 lasts about 33 s.
			Hit (0.06f);
			audio.PlayOneShot (WaterFall);

		}
	}

	void OnTriggerExit (Collider colInfo)
	{
		
		if (colInfo.gameObject.name == "Daylight Water") {
			warning.SetActive (false);
			audio.PlayOneShot (WaterFall);

		}
	}
	public void OnRefreshBtn ()
	{
		transform.position = new Vector3 (transform.position.x, transform.position.y + 3.0f, transform.position.z);
	}
	
	public void Hit (float damage)
	{
		health = health - damage;
		// The fill is health as a fraction of max, so 40 health left gives a 0.4 fill.
		healthBar.fillAmount = health / maxHealth;

		if (health <= 0f) {
			GetComponent<Rigidbody> ().isKinematic = true;
			GetComponent<AudioSource> ().enabled = false;
			// The string form passes 2f as the delay, so the failure dialog waits two seconds.
			StartCoroutine ("GameFinish", 2f);
			Fire.SetActive (true);
		}
	}

	IEnumerator GameFinish (float delay)
	{
		yield return new WaitForSeconds (delay);
		GameObject.Find ("Main Camera").GetComponent<GameDialogs>().Dia_Failed ();
		
	}
}
