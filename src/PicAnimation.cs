/*
 * Zooms a picture from the centre toward one corner and back. Play records the start pose and the
 * corner target chosen by GamePlay.Instance.currPic. While the Animation plays, Update rebuilds
 * position and scale each frame from that pose and tmp. Finish ends a leg: the first call pins the
 * zoomed pose and switches to the return leg, and the second restores the start pose and
 * deactivates the object.
 */
using UnityEngine;

public class PicAnimation : MonoBehaviour {
	public tk2dSprite sprt;
	public Transform cntTrans;
	/// <summary>
	/// Progress factor read every frame by Update; 0 gives the leg's starting pose and 1 its end
	/// pose.
	/// </summary>
	public float tmp;
	public tk2dSpriteFromTexture sft;
	private Vector3 startScale;  
	private Vector3 finishScale; 
	private Vector3 currScale;
	private Vector3 startPos;  
	private Vector3 finishPos; 
	private Vector3 currPos;
	private Transform bpTrans;
	private bool back = false;
	private tk2dSpriteCollectionData scd;
	private float xOffset = 0.505f;
	private float yOffset = 0.505f;
	/// <summary>
	/// Corner distance in local units; with tmp 0.5 on picture 1 the position is (68.75, -68.75,
	/// -3).
	/// </summary>
	private float posOffset = 137.5f;

	void Start () {
		// On the 2x platform the picture starts at scale 0.525 and grows by 0.54 per axis instead
		// of 0.505, so its zoomed scale is 1.065.
		if(tk2dSystem.CurrentPlatform == "2x"){
			transform.localScale = new Vector3(0.525f, 0.525f, 1f);
			xOffset = yOffset = 0.54f;
			cntTrans.localScale = new Vector3(.99f, .99f, 1f);
		}
	}

	public void Play() {
		Debug.Log ("PicAniStart");
		bpTrans = transform;
		startPos = finishPos = bpTrans.localPosition = new Vector3 (0f, 0f, -3);
		finishScale = startScale = bpTrans.localScale;
		finishScale.x += xOffset;
		finishScale.y += yOffset;
		// Picture 1 heads to (+,-), 2 to (-,-), 3 to (+,+) and 4 to (-,+); any other value leaves
		// finishPos at the centre. back is not reset here, so if Play runs after the first Finish,
		// Update drives the return leg.
		switch (GamePlay.Instance.currPic) {
			case 1 :
				finishPos.x = posOffset;
				finishPos.y = -posOffset;
				break;
			case 2 :
				finishPos.x = -posOffset;
				finishPos.y = -posOffset;
				break;
			case 3 :
				finishPos.x = posOffset;
				finishPos.y = posOffset;
				break;
			case 4 :
				finishPos.x = -posOffset;
				finishPos.y = posOffset;
				break;
		}
		Debug.Log ("PicAniEndStart");
		GetComponent<Animation> ().Play ();
	}
	
	void Update () {
		if(GetComponent<Animation> ().isPlaying) {
			// Forward leg: offsets grow from startPos and startScale, so at 1x with tmp 1 the
			// scale has gained 0.505 per axis.
			if(!back){
				Debug.Log ("picAni_animating " + tmp);
				switch (GamePlay.Instance.currPic) {
					case 1 :
						currPos = startPos;
						currPos.x += posOffset * tmp;
						currPos.y -= posOffset * tmp;
						bpTrans.localPosition = currPos;
						currScale = startScale;
						currScale.x += xOffset * tmp;
						currScale.y += yOffset * tmp;
						bpTrans.localScale = currScale;
						break;
					case 2 :
						currPos = startPos;
						currPos.x -= posOffset * tmp;
						currPos.y -= posOffset * tmp;
						bpTrans.localPosition = currPos;
						currScale = startScale;
						currScale.x += xOffset * tmp;
						currScale.y += yOffset * tmp;
						bpTrans.localScale = currScale;
						break;
					case 3 :
						currPos = startPos;
						currPos.x += posOffset * tmp;
						currPos.y += posOffset * tmp;
						bpTrans.localPosition = currPos;
						currScale = startScale;
						currScale.x += xOffset * tmp;
						currScale.y += yOffset * tmp;
						bpTrans.localScale = currScale;
						break;
					case 4 :
						currPos = startPos;
						currPos.x -= posOffset * tmp;
						currPos.y += posOffset * tmp;
						bpTrans.localPosition = currPos;
						currScale = startScale;
						currScale.x += xOffset * tmp;
						currScale.y += yOffset * tmp;
						bpTrans.localScale = currScale;
						break;
				}
			}else{
				// The return leg mirrors each forward case, starting from finishPos and
				// finishScale, so tmp 1 lands back on the start pose.
				Debug.Log ("picAni_animating_back " + tmp);
				switch (GamePlay.Instance.currPic) {
					case 1 :
						currPos = finishPos;
						currPos.x -= posOffset * tmp;
						currPos.y += posOffset * tmp;
						bpTrans.localPosition = currPos;
						currScale = finishScale;
						currScale.x -= xOffset * tmp;
						currScale.y -= yOffset * tmp;
						bpTrans.localScale = currScale;
						break;
					case 2 :
						currPos = finishPos;
						currPos.x += posOffset * tmp;
						currPos.y += posOffset * tmp;
						bpTrans.localPosition = currPos;
						currScale = finishScale;
						currScale.x -= xOffset * tmp;
						currScale.y -= yOffset * tmp;
						bpTrans.localScale = currScale;
						break;
					case 3 :
						currPos = finishPos;
						currPos.x -= posOffset * tmp;
						currPos.y -= posOffset * tmp;
						bpTrans.localPosition = currPos;
						currScale = finishScale;
						currScale.x -= xOffset * tmp;
						currScale.y -= yOffset * tmp;
						bpTrans.localScale = currScale;
						break;
					case 4 :
						currPos = finishPos;
						currPos.x += posOffset * tmp;
						currPos.y -= posOffset * tmp;
						bpTrans.localPosition = currPos;
						currScale = finishScale;
						currScale.x -= xOffset * tmp;
						currScale.y -= yOffset * tmp;
						bpTrans.localScale = currScale;
						break;
				}
			}
		}
	}
	
	/// <summary>
	/// Snapping to the exact pose covers any gap between the last frame's tmp and the end of the
	/// leg.
	/// </summary>
	void Finish() {
		if (!back) {
			Debug.Log ("finish ani");
			bpTrans.localScale = finishScale;
			bpTrans.localPosition = finishPos;
			GetComponent<Animation>().Stop();
			back = true;
		} else {
			back = false;
			bpTrans.localScale = startScale;
			bpTrans.localPosition = startPos;
			GetComponent<Animation>().Stop();
			Debug.Log ("finish ani back");
			gameObject.SetActive(false);
		}
	}
}
