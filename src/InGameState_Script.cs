using UnityEngine;

/// <summary>
/// The match's state and score. The score lives on in GoalHandler, so the second half, which
/// reloads the scene, goes on from the first half's score; any other match starts at 0-0.
/// </summary>
public class InGameState_Script : MonoBehaviour {

	public enum InGameState { PLAYING }

	public InGameState state;
	public int score_local;
	public int score_visiting;

	void Awake () {
		if (PlayerPrefs.GetInt ("Half") == 1) {
			score_local = GoalHandler.localGoal;
			score_visiting = GoalHandler.visitingGoal;
		}
	}

	void Update () {
		GoalHandler.localGoal = score_local;
		GoalHandler.visitingGoal = score_visiting;
	}
}
