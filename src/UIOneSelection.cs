using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI; //required for UI Text and build settings
using UnityEngine.Advertisements; //required for showing video ads

/// <summary>
/// Has no members, so attaching it changes nothing.
/// </summary>
public class UIOneSelection : MonoBehaviour {

}
