/*
 * Shoot-button pressed and released flags, which Shoot_Script sets on the ball every frame.
 */
using UnityEngine;

public class Sphere : MonoBehaviour {

	public bool pressiPhoneShootButton, pressiPhoneShootButtonEnded;
}
