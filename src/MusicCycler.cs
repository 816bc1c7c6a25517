/*
 * Plays music1, music2 and music3 back to back on the required AudioSource, waiting each clip's
 * length, then starts over. Each StartPlay call starts its own cycle.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class MusicCycler : MonoBehaviour {

	public AudioClip music1;
	public AudioClip music2;
	public AudioClip music3;

	public void StartPlay(){
		StartCoroutine( playMusic1());
	}
	
	IEnumerator playMusic1() {

		GetComponent<AudioSource>().clip = music1;
		GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(GetComponent<AudioSource>().clip.length);
		
		GetComponent<AudioSource>().clip = music2;
		GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(GetComponent<AudioSource>().clip.length);

		GetComponent<AudioSource>().clip = music3;
		GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(GetComponent<AudioSource>().clip.length);
		
		// Restarting as a new coroutine repeats the cycle until the object's coroutines stop.
		StartCoroutine( playMusic1());
	}
}
