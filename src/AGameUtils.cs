using UnityEngine;

/// <summary>
/// Links behind the main menu's feedback and more-apps buttons.
/// </summary>
public class AGameUtils {

	public static string feedbackMail = "feedback@example.com";
	public static string moreAppsUrl = "https://play.google.com/store/apps/developer?id=Developer";

	public static void SendFeedbackMail () {
		Application.OpenURL ("mailto:" + feedbackMail);
	}

	public static void moreAppsLink () {
		Application.OpenURL (moreAppsUrl);
	}
}
