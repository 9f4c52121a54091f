using UnityEngine;

public class MGLocalization : MonoBehaviour {
	public tk2dTextMesh mgLbl;
	public tk2dTextMesh dttm;
	public tk2dTextMesh ftctm;
	public GameObject os;
	// Use this for initialization
	void Start () {
		UpdateMGwin ();
	}
		
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Dictionary entries 22 to 24 are the window texts; the os object is shown only for the
	/// Russian interface.
	/// </summary>
	private void UpdateMGwin() {
		mgLbl.text = Translator.dictionary[22];
		dttm.text = Translator.dictionary[23];
		ftctm.text = Translator.dictionary[24];
		if(GameSettings.isEng){
			os.SetActive(false);
		}else{
			os.SetActive(true);
		}
		Debug.Log ("great");
	}
}
