using System;
 using UnityEngine;
 using UnityEngine.UI;
 using UnityEngine.SceneManagement;
 using UnityEngine.Advertisements;
 using Facebook.Unity;

	public class IntroManager : MonoBehaviour
	{
		private enum State
		{
			INTRO, MENU 
		}

		private enum MultiplayerGame
		{
			FRIENDS, RANDOM
		}

		private State actualState;
		
		public GameObject UniverseCamera;
		public GameObject PanelIntro;
		public GameObject PanelSocial;
		public GameObject PanelFeedback;
		public GameObject PanelMenu;
		public GameObject PanelSinglePlayer;
		public GameObject PanelViaLactea;
		public GameObject PanelNebula;
		public GameObject PanelGigantes;
		public GameObject PanelChristmas;
		public GameObject PanelMultiPlayer;
		public GameObject PanelMultiPlayerGame;
		public GameObject PanelMultiPlayerGameHourGlass;
		public GameObject PanelSetup;
		public GameObject FrameGPGLogged;
		public GameObject FrameGPGNotLogged;
		public GameObject TapText;
		public GameObject Chapter0LevelsContainer;
		public GameObject Chapter1LevelsContainer;
		public GameObject Chapter2LevelsContainer;
		public Button MultiPlayer;
		public GameObject PanelRate;

		private MultiplayerGame gameType = MultiplayerGame.RANDOM;

		public GameObject GA;

		private int GPGLastLevelLoaded;
		private float timerCheckGPG = 0;

		//DONT DELETE
		public GameObject MusicDontDestroyOnLoad;

		void Start ()
		{
			EnableMultiplayer(false);
			PanelMenu.gameObject.SetActive(false);
			PanelSocial.gameObject.SetActive(false);
			PanelViaLactea.gameObject.SetActive(false);
			PanelSetup.gameObject.SetActive(false);

			try{
				GPGManager.Instance.OnActivationCompleted += OnActivationCompletedCallback;
				GPGManager.Instance.OnRoomConnected += OnRoomConnectedCallback; 

				if( PlayerPrefsManager.GetIsGPGSigned() || !PlayerPrefsManager.GetGPGExit()){
					StartGPGAuthentication();
				}
				GPGManager.Instance.GPGLoadLevelPassedAsync();
			}catch(Exception e){}

			if(Common.TapToContinueDone == true){
				ShowMenu();
				PanelSocial.gameObject.SetActive(true);
			}

			if(PlayerPrefsManager.GetMute()){
				AudioListener.volume = 0;
			}else{
				AudioListener.volume = 1;
			}

			version.text = Application.version.ToString() + " ";
		}

		void Update()
		{
			timerCheckGPG += Time.deltaTime;

			if(timerCheckGPG >= 1){
				timerCheckGPG = 0;
				// No failure is reported while a sign-in is still under way.
				if(!GPGManager.Instance.GetIsAutentichated() && !FrameGPGNotLogged.GetComponent<UIGPGNotLoggedFrame>().HourGlass.activeSelf){
					OnActivationCompletedCallback(false);
					PlayerPrefsManager.SetIsGPGSigned(false);
				}
			}
		}


		public void Quit()
		{
			Application.Quit();
		}

		private void OnRoomConnectedCallback()
		{
			Application.LoadLevel("Game");
		}

		public void ShowFeedback()
		{
			PanelFeedback.SetActive(true);
		}

		public void CancelFeedback()
		{
			PanelFeedback.SetActive(false);
		}

		
		private void OnActivationCompletedCallback(bool result)
		{
			if(result){
				PlayerPrefsManager.SetIsGPGSigned(result);
			}
			if(FrameGPGLogged != null && FrameGPGLogged.GetComponent<UIGPGLoggedFrame>() != null)
			{
				FrameGPGLogged.GetComponent<UIGPGLoggedFrame>().AuthenticationCompleted(result);			
			}
            if (FrameGPGNotLogged != null && FrameGPGNotLogged.GetComponent<UIGPGNotLoggedFrame>() != null)
            {
                FrameGPGNotLogged.GetComponent<UIGPGNotLoggedFrame>().AuthenticationCompleted(result);
            }

			EnableMultiplayer(result);
		}

		public void NoSaveThanks()
		{
			if(GA != null)
				GA.GetComponent<GoogleAnalyticsScript>().LogEvent(Common.GACategory.SAVE.ToString(), Common.GAAction.SAVENOTHANKS.ToString(), string.Empty, 1);
			PlayerPrefsManager.SetSaveOff(true);
			PanelMenu.gameObject.SetActive(true);
			PanelMenu.GetComponentInChildren<Animator>().Play("UIPanelEntrance");
			actualState = State.MENU;

			ShowSinglePlayer();
		}

		public void SaveNow()
		{
			if(GA != null)
				GA.GetComponent<GoogleAnalyticsScript>().LogEvent(Common.GACategory.SAVE.ToString(), Common.GAAction.SAVEYES.ToString(), string.Empty, 1);
			PanelMenu.gameObject.SetActive(true);
			PanelMenu.GetComponentInChildren<Animator>().Play("UIPanelEntrance");
			actualState = State.MENU;
			ShowSetup();
			
			StartGPGAuthentication();

		}

		public void SaveLater()
		{
			if(GA != null)
				GA.GetComponent<GoogleAnalyticsScript>().LogEvent(Common.GACategory.SAVE.ToString(), Common.GAAction.SAVELATER.ToString(), string.Empty, 1);
			PanelMenu.gameObject.SetActive(true);
			PanelMenu.GetComponentInChildren<Animator>().Play("UIPanelEntrance");
			actualState = State.MENU;

			ShowSinglePlayer();
		}

		private bool CheckForSaveRequest()
		{
			if(GPGManager.Instance.GetIsAutentichated())
				return false;
			PlayerPrefsManager.SetSaveCounter(PlayerPrefsManager.GetSaveCounter()+1);
			if(PlayerPrefsManager.GetSaveOff() || PlayerPrefsManager.GetSaveCounter()<3)
				return false;
			PlayerPrefsManager.SetSaveCounter(0);
			return true;
		}

		public void NoThanks()
		{
			if(GA != null)
				GA.GetComponent<GoogleAnalyticsScript>().LogEvent(Common.GACategory.RATE.ToString(), Common.GAAction.RATENOTHANKS.ToString(), string.Empty, 1);
			PlayerPrefsManager.SetRateOff(true);
			PanelRate.SetActive(false);
			ShowMenuAfterRateAndIntro();
		}
		public void RateNow()
		{
			#if UNITY_WEBGL
			Application.ExternalEval(
				@"if(typeof(console) !== 'undefined') {
				console.log('MyExternalCall called');
				top.rateApp();
				}"
				);
			#endif
		}

		public void RateLater()
		{
			if(GA != null)
				GA.GetComponent<GoogleAnalyticsScript>().LogEvent(Common.GACategory.RATE.ToString(), Common.GAAction.RATELATER.ToString(), string.Empty, 1);
			PanelRate.SetActive(false);
			ShowMenuAfterRateAndIntro();	
		}

		private bool CheckForRateRequest()
		{
			PlayerPrefsManager.SetRateCounter(PlayerPrefsManager.GetRateCounter()+1);
			if(PlayerPrefsManager.GetRateOff() || PlayerPrefsManager.GetRateCounter()<5)
				return false;
			PlayerPrefsManager.SetRateCounter(0);
			return true;
		}

		private void ShowRateRequest()
		{
			PanelRate.SetActive(true);
		}


		public void ShowMenu()
		{
			if(PlayerPrefsManager.GetLastLevelPassed() == 0){
				PlayerPrefsManager.SetQuantumSelection(Common.QuantumSelection.SEL);
				PlayerPrefsManager.SetSunSelection(Common.SunSelection.MULTIPLE);
			}
			if(actualState == State.INTRO){
				if(CheckForRateRequest()){
					ShowRateRequest();
				}else{
					ShowMenuAfterRateAndIntro();	
				}
			}
		}

		
		private void ShowMenuAfterRateAndIntroDemo()
		{
			Common.TapToContinueDone = true;
			TapText.SetActive(false);
			PanelIntro.gameObject.SetActive(false);

			if(Common.LoadLevelMenu)
			{
				actualState = State.MENU;
				ShowChapterDemo();
				Common.LoadLevelMenu = false;
			}
			else
			{
				PanelMenu.gameObject.SetActive(true);
				PanelMenu.GetComponentInChildren<Animator>().Play("UIPanelEntrance");
				actualState = State.MENU;
			}
		}
		
		private void ShowMenuAfterRateAndIntro()
		{
			Common.TapToContinueDone = true;
			TapText.SetActive(false);
			PanelIntro.gameObject.SetActive(false);
			PanelSocial.gameObject.SetActive(true);
			
			if(Common.LoadLevelMenu)
			{
				actualState = State.MENU;

				int lastLevel = PlayerPrefsManager.GetLastLevelPassed();
				if(lastLevel < 36){
					ShowChapter0();
				}else if(lastLevel >= 36 && lastLevel < 72){
					ShowChapter1();
				}else if(lastLevel >= 72 && lastLevel < 108){
					ShowChapter2();
				}
				
				Common.LoadLevelMenu = false;
			}
			else
			{
				PanelMenu.gameObject.SetActive(true);
				PanelMenu.GetComponentInChildren<Animator>().Play("UIPanelEntrance");
				actualState = State.MENU;
			}
		}

		public void ShowSinglePlayer()
		{
			ShowPanelFlip(PanelSinglePlayer, PanelMenu);
		}

		public void UpdatePositions(int chapter)
		{
			int lastLevel = PlayerPrefsManager.GetLastLevelPassed();

			if(chapter == 0)
			{
				float start = -510;
				if(lastLevel >= 8)
					start = -380;
				if(lastLevel >= 12)
					start = -200;
				if(lastLevel >= 16)
					start = -70;
				if(lastLevel >= 20)
					start = 70;
				if(lastLevel >= 24)
					start = 250;
				if(lastLevel >= 28)
					start = 380;

				if(lastLevel >= 32)
					start = 510;



				Chapter0LevelsContainer.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, start );

				
			}
			if(chapter == 1)
			{
				float start = -510;
				if(lastLevel >= 44)
					start = -200;
				if(lastLevel >= 48)
					start = 70;
				if(lastLevel >= 52)
					start = 100;
				if(lastLevel >= 56)
					start = 250;
				if(lastLevel >= 60)
					start = 380;
				if(lastLevel >= 64)
					start = 510;

				Chapter1LevelsContainer.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, start );
			}
			if(chapter == 2)
			{
				float start = -510;
				if(lastLevel >= 80)
					start = 70;
				if(lastLevel >= 84)
					start = 70;
				if(lastLevel >= 88)
					start = 100;
				if(lastLevel >= 92)
					start = 250;
				if(lastLevel >= 96)
					start = 380;
				if(lastLevel >= 100)
					start = 510;
				
				Chapter2LevelsContainer.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, start );
			}
		}

		public void HideSinglePlayer()
		{
			ShowPanelFlip(PanelMenu, PanelSinglePlayer);
		}

		public void HideChapter0()
		{
			ShowPanelFlip(PanelSinglePlayer, PanelViaLactea);
		}

		public void HideChapter1()
		{
			ShowPanelFlip(PanelSinglePlayer, PanelNebula);
		}
		public void HideChapter2()
		{
			ShowPanelFlip(PanelSinglePlayer, PanelGigantes);
		}
		public void HideChristmas()
		{
			ShowPanelFlip(PanelSinglePlayer, PanelChristmas);
		}
		public void ShowChapterDemo()
		{
			ShowPanelFlip(PanelViaLactea, PanelSinglePlayer);
		}
		
		public void ShowChapter0()
		{
			ShowPanelFlip(PanelViaLactea, PanelSinglePlayer);

			foreach (Level lv in Chapter0LevelsContainer.GetComponentsInChildren<Level>())
			{
				lv.UpdateLock();
			}
			UpdatePositions(0);
		}

		public void ShowChapter1()
		{
			ShowPanelFlip(PanelNebula, PanelSinglePlayer);
			
			foreach (Level lv in Chapter1LevelsContainer.GetComponentsInChildren<Level>())
			{
				lv.UpdateLock();
			}
			UpdatePositions(1);
		}

		public void ShowChapter2()
		{
			ShowPanelFlip(PanelGigantes, PanelSinglePlayer);
			
			foreach (Level lv in Chapter2LevelsContainer.GetComponentsInChildren<Level>())
			{
				lv.UpdateLock();
			}
			UpdatePositions(2);
		}



		public void ShowChristmas()
		{
			ShowPanelFlip(PanelChristmas, PanelSinglePlayer);
		}
		
		private void EnableMultiplayer(bool value)
		{
			MultiPlayer.interactable = false;
		}
		
		public void MultiPlayerGame2()
		{
			MultiplayerGameStart(1, 1);
		}

		public void MultiPlayerGame3()
		{
			MultiplayerGameStart(2, 2);
		}

		public void MultiPlayerGame4()
		{
			MultiplayerGameStart(3, 3);
		}

		private void MultiplayerGameStart(int numberOfOpponents, int typeOfGame)
		{
			Common.gameToStartSinglePlayer = false;
			if(gameType == MultiplayerGame.FRIENDS)
			{
				GPGManager.Instance.InviteFriends(numberOfOpponents, typeOfGame);
			}
			else
			{
				PanelMultiPlayerGameHourGlass.SetActive(true);
				GPGManager.Instance.QuickGame(numberOfOpponents, typeOfGame, true);
			}
		}

		public void SetMultiPlayerInvitation()
		{
			gameType = MultiplayerGame.FRIENDS;
		}

		public void SetMultiplayerRandom()
		{
			gameType = MultiplayerGame.RANDOM;
		}

		public void ShowMultiPlayer()
		{
			ShowPanelFlip(PanelMultiPlayer, PanelMenu);
		}

		public void HideMultiPlayer()
		{
			ShowPanelFlip(PanelMenu, PanelMultiPlayer);
		}

		public void ShowMultiPlayerGame()
		{
			ShowPanelFlip(PanelMultiPlayerGame, PanelMultiPlayer);
		}

		public void HideMultiPlayerGame()
		{
			ShowPanelFlip(PanelMenu, PanelMultiPlayerGame);
		}

		public void ShowSetup()
		{
			ShowPanelFlip(PanelSetup, PanelMenu);
		}

		public void HideSetup()
		{
			if(!GPGManager.Instance.GetIsAutentichated()){
				PlayerPrefsManager.SetIsGPGSigned(false);
				OnActivationCompletedCallback(false);
			}

			ShowPanelFlip(PanelMenu, PanelSetup);
		}

		public void StartGPGAuthentication()
		{
			FrameGPGNotLogged.GetComponent<UIGPGNotLoggedFrame>().StartAuthentication();
			GPGManager.Instance.ActivateGPG();
		}

		public void ShowLeaderboard()
		{
			GPGManager.Instance.ShowLeaderboardUI();
		}

		public void ShowAchievements()
		{
            GPGManager.Instance.ShowAchievementsUI();
		}

		public void LogoutGPG()
		{
            PlayerPrefsManager.SetIsGPGSigned(false);
			PlayerPrefsManager.SetGPGExit(true);
			GPGManager.Instance.SignOut();
		}

		public void ShowQS(int numPlayers)
		{
		}

		public void ShowSS()
		{
		}

		private void ShowPanelFlip(GameObject panelToOpen, GameObject panelToClose){
			panelToOpen.gameObject.SetActive(true);
			panelToClose.GetComponentInChildren<Animator>().Play("UIPanelExit");
			panelToOpen.GetComponentInChildren<Animator>().Play("UIPanelEntrance");		
		}
		public Text version;
	}
