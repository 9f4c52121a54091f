/*
 * Registers a letter button's text mesh with GamePlay and passes its collider to GamePlay after
 * 1.5 s. When pressed, it plays a sound and sends its letter to GamePlay.
 */
using UnityEngine;
using System.Collections;

public class Letter : MonoBehaviour {
	public int index;
	private tk2dTextMesh tm;
	// Use this for initialization
	void Start () {
		tm = GetComponentInChildren<tk2dTextMesh>();
		// index is 1-based, so index 1 fills ltrs[0].
		GamePlay.Instance.ltrs[index - 1] = tm;
		StartCoroutine("AddBox");
		bool fl = true;
		// Whichever letter fills the last empty slot calls SetUpLetters, so setup runs once all
		// letters are registered, whatever their start order.
		foreach (tk2dTextMesh ltr in GamePlay.Instance.ltrs) {
			if (ltr == null){
				fl = false;
				break;
			}
		}
		if (fl){
			GamePlay.Instance.SetUpLetters();
		}
	}
	
	private void onPress() {
		if(gameObject.activeInHierarchy){
			SoundManager.instance.Play ();
			GamePlay.Instance.AddLetter(tm.text, transform);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	IEnumerator AddBox() {
		yield return new WaitForSeconds(1.5f);
		GamePlay.Instance.AddBox(GetComponent<BoxCollider>());
	}
}
