using UnityEngine;

public class MainButtons : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
				
		
	}
	/// <summary>
	/// Btn_Play has an empty body, so a button bound to it does nothing.
	/// </summary>
	public void Btn_Play(){
	}

}
