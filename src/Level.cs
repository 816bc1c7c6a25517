/*
 * Shows one level button as locked or playable by comparing its levelID with the last level passed
 * saved in prefs, and labels it with the Common.Constellation name of that id. When chosen, it
 * records that constellation in Common and loads the Game scene.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

	public class Level : MonoBehaviour
	{
	

		public int levelID;
		public GameObject Title;
		public Image Costellation;
		public GameObject Lock;
		public bool lockToUpdate = false;
		public bool isGift = false;
		public bool isLocked{
			get{
				// A level is playable up to and including the last level passed: with 10 passed,
				// level 10 is open and 11 is locked.
				return levelID > PlayerPrefsManager.GetLastLevelPassed();
			}
		}

        
		// Use this for initialization
		void Start()
		{
			if(Lock != null && Lock.GetComponent<Animator>() != null)
			{
				// Gives each lock a random playback speed from 0.5 to 1.5, so the locks do not
				// animate in step.
				Lock.GetComponent<Animator>().speed = 0.5f + UnityEngine.Random.value;
			}

			UpdateLock();
		}

		// Update is called once per frame
		void Update()
		{
		}
	
		public void UpdateLock()
		{
			if(levelID <= PlayerPrefsManager.GetLastLevelPassed())
			{
				Lock.SetActive(false);
				Lock.transform.parent.GetComponentInParent<Button>().interactable = true;
			}
			else
			{
				Lock.SetActive(true);
				Lock.GetComponentInParent<Button>().interactable = false;
			}

			
			Common.Constellation toView = (Common.Constellation)levelID;
			
			if(Title != null){
				Title.GetComponent<Text>().text = toView.ToString();
			}
			
			// A sprite named after the constellation is loaded from Resources only for ids below
			// 84.
			if(Costellation != null && (int)toView < 84){
				Costellation.sprite = Resources.Load<Sprite>(toView.ToString());
			}
		}

		public void SinglePlayerStart()
		{
			Level level = gameObject.GetComponentInChildren<Level>();
			
			Common.Constellation toView = (Common.Constellation)level.levelID;

			Common.gameToStartSinglePlayer = true;
			Common.constellationToStart = toView;
			
			Application.LoadLevel("Game");
		}
	}
