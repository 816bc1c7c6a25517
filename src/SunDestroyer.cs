using UnityEngine;

public class SunDestroyer : MonoBehaviour
{	
	public int LevelBuilderID;
	
	/// <summary>
	/// Destroys the sun.
	/// </summary>
	public void DestroySun()
	{
		// Destroy is deferred until the end of the current frame, so this object is still usable
		// for the rest of the frame.
		Destroy(gameObject);
	}
}
