/*
 * Keeps one static slot for the current window and one for the skip window. Show methods
 * instantiate a prefab under a parent and store it, and Hide methods destroy the stored object.
 */
using UnityEngine;
using System.Collections;

public class WindowManager : MonoBehaviour {
	private static GameObject window;
	private static GameObject skipWin;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public static void ShowWindow(Object prefab, Transform parent){
		// Only the latest window is stored, so a window shown earlier and not hidden can no longer
		// be reached from here.
		window = Instantiate (prefab) as GameObject;
		window.transform.parent = parent;
	}

	public static void ShowSkipWin(Object prefab, Transform parent){
		skipWin = Instantiate (prefab) as GameObject;
		skipWin.transform.parent = parent;
	}

	public static void HideSkipWin(){
		Destroy(skipWin, 0.32f);
	}

	public static void HideWindow () {
		// Destroyed after 0.32 s rather than at once.
		Destroy(window, 0.32f);
	}

	public static void HideWindow (Object prefab, Transform parent) {
		// Swaps windows: the old one is destroyed at once and the new prefab takes its slot.
		Destroy(window);
		window = null;
		ShowWindow (prefab, parent);
	}

	IEnumerator DestroyWindow () {
		Destroy (window);
		yield return null;
	}
}
