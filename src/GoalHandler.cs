/*
 * Static match state shared across scenes: the score, MatchNo and isNext.
 */
using UnityEngine;
public static class GoalHandler
{
public static int localGoal;
public static int visitingGoal;
public static bool is1stMatchAuto;
public static bool is2ndMatchAuto;
	public static int MatchNo = 1;
	public static bool isNext;

}
