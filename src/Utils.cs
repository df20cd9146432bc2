/*
 * Scales positions from an 800 by 480 reference layout to the current screen, and reports whether
 * Escape was pressed this frame.
 */
using UnityEngine;


public class Utils   {	
	
	/// <summary>
	/// For example, 400 on a 1920-wide screen gives 960.
	/// </summary>
	public static float getX(float valX)
	{
		float size = (valX / 800) * 100;
		return ((size / 100) * Screen.width);
	}
	
	public static float getY(float valY)
	{
		float size = (valY / 480) * 100;
		return ((size / 100) * Screen.height);
	}

	public bool isBackKeyPressed ()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
			return true;
		return false;
	}

	public static float percX(float valX)
	{
		float size = (valX / 800) * 100;
		return ((size / 100) * Screen.width);
	}

	public static float percY(float valY)
	{
		float size = (valY / 480) * 100;
		return ((size / 100) * Screen.height);
	}

}
