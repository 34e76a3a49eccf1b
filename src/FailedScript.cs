/*
 * Polls the public static isFailed flag each frame. When the flag is set, it plays the fail sound
 * only if the music volume is above zero, hides gameDefaults, adds one to the static failCount and
 * clears the flag, so each failure is handled exactly once.
 */
using UnityEngine;

public class FailedScript : MonoBehaviour {

	public GameObject gameDefaults;
	public LineCreator lineCreator;

	public static bool isFailed ;
	private static int failCount;

	private AudioSource audioSource;
	private MusicPlayer musicPlayer;
	public AudioClip failAudioClip;

	// Use this for initialization
	void Start () {
	
		audioSource = GetComponent<AudioSource> ();
		musicPlayer = GameObject.Find ("MusicPlayer").GetComponent<MusicPlayer>();
			
	}
	
	// Update is called once per frame
	void Update () {

		if(isFailed)
		{
			print ("fail Comming");
			if (musicPlayer.music.volume > 0f) {

				audioSource.Play ();
			}
			gameDefaults.SetActive (false);  
			failCount = failCount + 1;
			isFailed = false;
			print (failCount);
		}
	}
}
