using System;
using UnityEngine;

public class UITutorialSelector : MonoBehaviour {

	/// <summary>
	/// Sets the static start options before loading, because the game scene reads them on load.
	/// </summary>
	public void StartTutorial()
	{
		//sets static classe to Single Player (for code)
		Common.gameToStartSinglePlayer = true;
		Common.constellationToStart = Common.Constellation.TUTORIAL;
		
		Application.LoadLevel("Game");
	}

}
