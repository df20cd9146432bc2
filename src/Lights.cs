/*
 * Toggles the light object's MeshRenderer every 0.5 s, starting 0.2 s after Start, so the object
 * is alternately hidden and shown.
 */
using UnityEngine;

public class Lights : MonoBehaviour
{
	public GameObject light;
	bool isOn=true;
	// Use this for initialization
	void Start ()
	{
		InvokeRepeating ("Blink", 0.2f, 0.5f);
	}
	
	void Blink ()
	{
		// isOn mirrors the renderer state, so each call flips the renderer to the opposite of what
		// the previous call set.
		if (isOn == true) {
			light.GetComponent<MeshRenderer>().enabled = false;
			isOn = false;
		} else {
			light.GetComponent<MeshRenderer>().enabled = true;
			isOn = true;
		}
	
	}
}
