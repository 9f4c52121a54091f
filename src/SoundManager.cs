using UnityEngine;

public class SoundManager : MonoBehaviour {

	/// <summary>
	/// Found lazily on first use; stays null if no SoundManager is in the scene.
	/// </summary>
	public static SoundManager instance{
		get {
			if(_instance == null){
				_instance = FindObjectOfType(typeof(SoundManager)) as SoundManager;
			}
			return _instance;
		}
	}

	private AudioSource audioS;
	private static SoundManager _instance;
	// Use this for initialization
	void Start () {
		audioS = GetComponent<AudioSource> ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// PlayOneShot lets rapid taps overlap instead of restarting the clip.
	/// </summary>
	public void Play () {
		audioS.PlayOneShot (audioS.clip);
	}
}
