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
	/// The mgLbl, mgDT and mgFTC entries are the window texts; the os object is shown only for the
	/// Russian interface.
	/// </summary>
	private void UpdateMGwin() {
		mgLbl.text = Translator.dictionary[Translator.mgLbl];
		dttm.text = Translator.dictionary[Translator.mgDT];
		ftctm.text = Translator.dictionary[Translator.mgFTC];
		if(GameSettings.isEng){
			os.SetActive(false);
		}else{
			os.SetActive(true);
		}
		Debug.Log ("great");
	}
}
