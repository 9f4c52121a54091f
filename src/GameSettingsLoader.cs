/*
 * Runs first-time setup once per app run, then reads the four pictures of the current level from
 * StreamingAssets into GameSettings.lvlTexts, one after another.
 */
using UnityEngine;
using System.Collections;
using System.IO;

public class GameSettingsLoader : MonoBehaviour {
	public bool reset = false;
	public tk2dTextMesh tm;
	public tk2dTextMesh path;

	void Awake () {
		// GameSettings.start gates the one-time path: optional reset, load settings, build
		// Translator, fill the answer arrays. Once it is cleared, later scenes only rebuild
		// Translator.
		if(GameSettings.start){
			if(reset){
				GameSettings.ResetSettings();
			}
			GameSettings.LoadSetting();
			Translator.Init();
			XMLParser.LoadXML(ref Translator.answRus, ref Translator.answEng);
			GameSettings.start = false;
		}else{
			Translator.Init();
		}

		StartCoroutine("LoadTexts");
	}

	void Update () {
	}

	void OnEnable() {
	}

	IEnumerator LoadTexts(){
		for(int i = 0; i < 4 ; i++){
			// Files are numbered from 1, so with currLvl 3 the step i = 0 loads Lvlz/lvl3/1.jpg
			// into slot 0.
			string path = Path.Combine (Application.streamingAssetsPath, "Lvlz/lvl" + GameSettings.currLvl + "/" + (i + 1) +".jpg");
			Debug.Log(path);
			WWW wLoader = new WWW (path);
			yield return wLoader;
			GameSettings.lvlTexts[i] = wLoader.texture;
			wLoader.Dispose();
		}
	}
}
