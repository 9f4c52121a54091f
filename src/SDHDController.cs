/*
 * Picks the 2x sprite set when the screen is taller than 1024 pixels, stores the UI scale, and
 * opens GameMenu after 6 seconds.
 */
using UnityEngine;
using System.Collections;

public class SDHDController : MonoBehaviour {
	void Awake () {
		if (Screen.height > 1024) {
			tk2dSystem.CurrentPlatform = "2x";
		} else {
			tk2dSystem.CurrentPlatform = "1x";
		}
		float ratio = (float) Screen.width / Screen.height;
		// Scale is the aspect ratio divided by 4:3; a screen 768 wide by 1024 high gives 1.
		GameSettings.scale = ratio / (3f / 4f);
		StartCoroutine(WaitForSec());
	}

	IEnumerator WaitForSec () {
		yield return new WaitForSeconds(6f);
		Application.LoadLevel("GameMenu");
	}

	void Update () {}
}
