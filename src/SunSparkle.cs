/*
 * Defines a Unity component whose Start callback does nothing.
 */
using UnityEngine;

public class SunSparkle : MonoBehaviour 
{
	void Start()
	{
	}
}
