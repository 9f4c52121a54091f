using UnityEngine;

public class MGBtns : MonoBehaviour {

	void Start () {

	}

	void Update () {
	
	}

	private void onDT(){
		// The urlDT entry is opened as a URL, so it follows the chosen language.
		Application.OpenURL (Translator.dictionary[Translator.urlDT]);
	}

	private void onFTC(){
	}

	private void onOS(){
		Application.OpenURL ("https://apps.example/app/crossword-game");
	}
}
