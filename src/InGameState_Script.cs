/*
 * Static match state (both scores, the timer and the half-complete flags) shared by every script.
 */
using UnityEngine;

public class InGameState_Script : MonoBehaviour {

	public static int score_local, score_visiting;
	public static float timer;
	public static bool firsthalfcomplete, secondhalfcomplete;
}
