/*
 * Swaps the login button for an hourglass during sign-in, then restores the button and hides the
 * frame on success.
 */
using UnityEngine;

public class UIGPGNotLoggedFrame : MonoBehaviour {

	public GameObject ButtonLogin;
	public GameObject HourGlass;

	public void StartAuthentication() {

		ButtonLogin.SetActive(false);
		HourGlass.SetActive(true);
	}

	public void AuthenticationCompleted(bool result) {
				
		ButtonLogin.SetActive (true);
		HourGlass.SetActive (false);
		// Stays visible after a failure, so the restored login button can be tried again.
		gameObject.SetActive (!result);

	}

}
