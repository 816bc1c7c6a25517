using UnityEngine;

public class SelectorBack : MonoBehaviour {

	public GameObject LevelRed;
	public GameObject LevelGreen;


	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {

	}

	public void SetRed(float value)
	{
		// A value of 1 gives 0 degrees and 0 gives 90; the 180-degree Y turn mirrors red.
		LevelRed.transform.localEulerAngles = new Vector3(0,180,(1-value)*(90));
	}	
	
	public void SetGreen(float value)
	{
		LevelGreen.transform.localEulerAngles = new Vector3(0,0,(1-value)*(90));
	}
}
