/*
 * Lays out one letter object per character of the answer in a row, then starts each letter's
 * animation with a 0.1 s stagger.
 */
using UnityEngine;
using System.Collections;

public class WinScreenAnswer : MonoBehaviour {
	public Object wsAnsPrefab;
	public Object wsAnimComponent;
	private GameObject wsA;
	private GameObject wsAA;
	private WinScreenAnswerLetter wsal;
	public AnimationClip clip;

	private Vector3 wsgPos = new Vector3 (0, 60, 0);
	private Vector3 wsaPos = Vector3.zero;

	void Start () {
		// Letters sit 45 units apart and the row is shifted left by 22.75 per gap, so with 5
		// letters the row runs from -91 to 89.
		wsgPos.x = (GamePlay.Instance.answer.Length - 1) * -22.75f;
		transform.localPosition = wsgPos;
		for (int i = 0; i < GamePlay.Instance.answer.Length; i++) {
			wsaPos.x = i * 45;
			wsA = Instantiate(wsAnsPrefab) as GameObject;
			wsA.name = "wsAns" + i;
			wsA.transform.parent = this.transform;
			wsA.transform.localPosition = wsaPos;
			wsA.transform.GetComponentInChildren<tk2dTextMesh>().text = GamePlay.Instance.answer [i].ToString ();

			StartCoroutine (StartAnim (i, wsA.transform));

		}
	}
	
	
	void Update () {
	}

	IEnumerator StartAnim(int i, Transform obj){
		// Letter i gets its animation child after 0.1 * i s, so letter 3 starts at 0.3 s.
		yield return new WaitForSeconds (0.1f * i);
		wsAA = Instantiate(wsAnimComponent) as GameObject;
		wsAA.transform.parent = obj;
		wsAA.name = "wsAnsAnim" + i;
	}
}
