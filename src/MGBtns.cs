using UnityEngine;

public class MGBtns : MonoBehaviour {

	void Start () {

	}

	void Update () {
	
	}

	private void onDT(){
		// Dictionary entry 25 is opened as a URL, so it follows the chosen language.
		Application.OpenURL (Translator.dictionary[25]);
	}

	private void onFTC(){
	}

	private void onOS(){
		Application.OpenURL ("https://apps.example/app/crossword-game");
	}
}
