/*
 * Shows the four cached level pictures, then starts four loads that refill GameSettings.lvlTexts
 * with the next level's pictures, so they are cached for the following scene.
 */
using UnityEngine;
using System.Collections;
using System.IO;

public class ImagesManager : MonoBehaviour {
	public tk2dSpriteFromTexture img1;
	public tk2dSpriteFromTexture img2;
	public tk2dSpriteFromTexture img3;
	public tk2dSpriteFromTexture img4;
	
	private string path;

	void Awake () {
		img1.texture = GameSettings.lvlTexts[0];
		img1.ForceBuild();
		img2.texture = GameSettings.lvlTexts[1];
		img2.ForceBuild();
		img3.texture = GameSettings.lvlTexts[2];
		img3.ForceBuild();
		img4.texture = GameSettings.lvlTexts[3];
		img4.ForceBuild();
		for(int i = 1; i <= 4 ; i++){
			StartCoroutine(UpdtPctrs(i));
		}
	}

	void Update () {
	
	}

	IEnumerator UpdtPctrs(int index) {
		// On the last level (currLvl not below lvls) the current level's pictures are loaded
		// again. For example, currLvl 2 and index 3 give Lvlz/lvl3/3.jpg. The shared path field is
		// set and used before the first yield, so the four coroutines do not overwrite each
		// other's path.
		if(GameSettings.currLvl < GameSettings.lvls){
			path = Path.Combine (Application.streamingAssetsPath, "Lvlz/lvl" + (GameSettings.currLvl + 1) + "/"+ index +".jpg");
		}else{
			path = Path.Combine (Application.streamingAssetsPath, "Lvlz/lvl" + GameSettings.currLvl + "/"+ index  +".jpg");
		}
		WWW wLoader = new WWW (path);
		yield return wLoader;
		GameSettings.lvlTexts[index - 1] = wLoader.texture;
		wLoader.Dispose();
	}
}
