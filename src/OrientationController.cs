/*
 * Awake sets the screen orientation to the value chosen in the Inspector, before any Start runs.
 */
using UnityEngine;

public class OrientationController : MonoBehaviour {
    public ScreenOrientation orientation;
	
	void Awake () {
        Screen.orientation = orientation;
	}
	
}
