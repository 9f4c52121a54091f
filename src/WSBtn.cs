using UnityEngine;

public class WSBtn : MonoBehaviour {
	public Object coinsAnim;
	public GameObject coins;
	private GameObject cAobj;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Adds the coin animation under the coins object on each press.
	/// </summary>
	private void onNexLvl() {
		cAobj = Instantiate(coinsAnim) as GameObject;
		cAobj.transform.parent = this.coins.transform;
	}
}
