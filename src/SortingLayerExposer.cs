using UnityEngine;

// This script is responsible for "fixing" wrong (?) layer ordering that doesn't seems to comme
// automatically from Unity UI
public class SortingLayerExposer : MonoBehaviour {

	public int SortingOrder;
	public string SortingLayerName = "Default";

	/// <summary>
	/// Applies the inspector values once at startup; later edits to the fields have no effect.
	/// </summary>
	void Awake() {
		GetComponent<MeshRenderer> ().sortingLayerName = SortingLayerName;
		GetComponent<MeshRenderer> ().sortingOrder = SortingOrder;
	}

}
