using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI; //required for UI Text and build settings

/// <summary>
/// Has no members, so attaching it changes nothing.
/// </summary>
public class UITimeSpeed : MonoBehaviour {
}
