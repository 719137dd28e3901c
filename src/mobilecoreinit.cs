/*
 * Initializes an ad SDK on start and requests its splash each GUI event.
 */
using UnityEngine;

public class mobilecoreinit : MonoBehaviour {

	void Start () {
		StartApp.StartAppWrapper.init();
	}
	
	void OnGUI () {
		StartApp.StartAppWrapper.showSplash();
	}
	void Update () {

	}
}
