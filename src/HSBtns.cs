/*
 * Handles the hint window's buttons. Paid hints take coins, save, apply the hint through GamePlay
 * and close the window. The other buttons close the window or swap it for another window under the
 * gWinds object.
 */
using UnityEngine;

public class HSBtns : MonoBehaviour {
	private GameObject gameWindows;
	public Object bcsPrefab;
	public Object cslvlPrefab;
	private GameObject bcs;

	// Use this for initialization
	void Start () {
		// Looked up by name in Start, so onBSLvl and onBBC need Start to have run.
		gameWindows = GameObject.Find("gWinds");
	}

	// Update is called once per frame
	void Update () {
	
	}

	private void onBSLtr() {
		// With fewer than 100 coins nothing happens and the window stays open. The deduction is
		// saved before the hint is applied.
		if (GameSettings.coins >= 100) {
			GameSettings.coins -= 100;
			GameSettings.SaveSettings ();
			GamePlay.Instance.ShowLetter ();
			GamePlay.Instance.UnlockButtons ();
			ButtonManager.Clean ();
			WindowManager.HideWindow ();

		}
	}

	private void onBDL() {
		// Same flow as onBSLtr, at a price of 150 coins.
		if (GameSettings.coins >= 150) {
			GameSettings.coins -= 150;
			GameSettings.SaveSettings ();
			GamePlay.Instance.DeleteLetters ();
			GamePlay.Instance.UnlockButtons ();
			ButtonManager.Clean ();
			WindowManager.HideWindow ();
		}
	}

	private void onBSLvl() {
		// When the skip is refused, the current window is destroyed and cslvlPrefab is shown in
		// its place.
		if (GamePlay.Instance.CanSkip ()) {
			GamePlay.Instance.UnlockButtons ();
			GamePlay.Instance.SkipLevel ();
		} else {
			WindowManager.HideWindow (cslvlPrefab, gameWindows.transform);
		}
	}

	private void onBFC() {
		GamePlay.Instance.UnlockButtons ();
		WindowManager.HideWindow ();
	}

	private void onBBC() {
		ButtonManager.Clean ();
		WindowManager.HideWindow (bcsPrefab, gameWindows.transform);
	}

	private void onExit() {
		ButtonManager.Clean ();
		GamePlay.Instance.UnlockButtons ();
		WindowManager.HideWindow ();
	}
}
