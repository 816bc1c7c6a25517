using UnityEngine;

public class StringEffect : MonoBehaviour {

	public Universe universe;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Only stores the universe reference.
    /// </summary>
    public void Init(Universe universe)
    {
        this.universe = universe;

    }
}
