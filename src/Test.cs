using UnityEngine;

/// <summary>
/// Only TestFunction1 acts, logging its own name.
/// </summary>
public class Test : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


    public void TestFunction1()
    {
		Debug.Log("TestFunction1");
    }
	
}
