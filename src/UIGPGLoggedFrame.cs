/*
 * Shows its object when authentication succeeds and hides it when it fails.
 */
using UnityEngine;

public class UIGPGLoggedFrame : MonoBehaviour {

	public void AuthenticationCompleted(bool result) {

		gameObject.SetActive (result);
	}

}
