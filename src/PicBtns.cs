/*
 * Each of four picture buttons sets GamePlay.Instance.currPic and opens the shared zoom object bp
 * with its own texture.
 */
using UnityEngine;
using System.Collections;

public class PicBtns : MonoBehaviour {
	public GameObject bp;
	public tk2dSpriteFromTexture pT;
	public tk2dSpriteFromTexture sprt;
	private Vector3 bpPos = new Vector3 (0f, 0f, -3);

	// Use this for initialization
	void Start () {
		StartCoroutine("AddBox");
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	private void Pic1() {
		// currPic must be set before Init, since PicAnimation.Play reads it to pick the corner.
		GamePlay.Instance.currPic = 1;
		Init ();
	}

	private void Pic2() {
		GamePlay.Instance.currPic = 2;
		Init ();
	}

	private void Pic3() {
		GamePlay.Instance.currPic = 3;
		Init ();
	}

	private void Pic4() {
		GamePlay.Instance.currPic = 4;
		Init ();
	}

	private void Init () {
		// bp is moved under whichever button was pressed and recentred, then given that button's
		// texture.
		bp.transform.parent = this.transform;
		bp.transform.localPosition = bpPos ;
		sprt.texture = pT.texture;
		sprt.ForceBuild ();
		// Activated before Play so its Update runs while the clip plays.
		bp.SetActive(true);
		bp.GetComponent<PicAnimation>().Play();
	}
	
	IEnumerator AddBox() {
		yield return new WaitForSeconds(1.5f);
		GamePlay.Instance.AddBox(GetComponent<BoxCollider>());
	}
}
