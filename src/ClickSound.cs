using UnityEngine;

public class ClickSound : MonoBehaviour {

	private AudioSource audioSource;
	private MusicPlayer musicPlayer;

	// Use this for initialization
	void Start () {

		audioSource = GetComponent<AudioSource> ();

		// Needs an object named "MusicPlayer"; it persists across scenes, so it is found here too.
		musicPlayer = GameObject.Find ("MusicPlayer").GetComponent<MusicPlayer> ();
					
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void OnClickSound()
	{
		// Clicks play only while music volume is above zero, so muting music also mutes clicks.
		if (musicPlayer.music.volume > 0f) {
			
			audioSource.Play ();
		}
	}
}
