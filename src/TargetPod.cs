using UnityEngine;

/// <summary>
/// Turns this object to face arrowTarget every frame; arrowTarget must be assigned.
/// </summary>
public class TargetPod : MonoBehaviour {

	public GameObject arrowTarget;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		transform.LookAt (arrowTarget.transform);
	}
}
