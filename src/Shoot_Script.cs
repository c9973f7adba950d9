/*
 * Relays an on-screen shoot button's press and release to the Sphere component on sphere, copying
 * two flags into its fields each frame.
 */
using UnityEngine;
using UnityEngine.UI;
public class Shoot_Script : MonoBehaviour {

	public GameObject sphere;
	/// <summary>
	/// Static, so every instance of this script shares one button state.
	/// </summary>
	static bool shoot;
	static bool unshoot;
	// Update is called once per frame
	void Update () {
		Debug.Log (unshoot);

		if (shoot)
			sphere.GetComponent<Sphere> ().pressiPhoneShootButton = true;
		else
			sphere.GetComponent<Sphere> ().pressiPhoneShootButton = false;

		if (unshoot)
			sphere.GetComponent<Sphere> ().pressiPhoneShootButtonEnded = true;
		else
			sphere.GetComponent<Sphere> ().pressiPhoneShootButtonEnded = false;
	}

	/// <summary>
	/// Once either handler has run, exactly one of the two flags is true.
	/// </summary>
	public void OnClickShoot(){
		shoot = true;
		unshoot = false;
	}

	public void OnLeaveShoot(){
		shoot = false;
		unshoot = true;
	}

}
