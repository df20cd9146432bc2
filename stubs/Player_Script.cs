// Stand-in for the footballers' own control script (not that script): the ball and player play
// that the engine's physics would run is not rebuilt. TornamentMatchesInGamePlay enables and
// disables it.
using UnityEngine;

public class Player_Script : MonoBehaviour
{
}
