/*
 * Sets the object's scale to GameSettings.scale on every axis when it awakes; for example, 1.2
 * gives (1.2, 1.2, 1.2).
 */
using UnityEngine;

public class UIResizer : MonoBehaviour {
	private Vector3 iSize = Vector3.one;
	void Awake () {
		iSize.x *= GameSettings.scale;
		iSize.y *= GameSettings.scale;
		iSize.z *= GameSettings.scale;
		transform.localScale = iSize;
	}

	void Update () {
	
	}
}
