using UnityEngine;
using UnityEngine.UI;

public class SoundControl : MonoBehaviour {

	MusicPlayer musicplayer;
	Image image;
	/// <summary>
	/// Static, so the on/off state survives scene loads while the MusicPlayer keeps playing.
	/// </summary>
	static bool isSound = true;
	public Sprite soundOn;
	public Sprite soundOff;

	// Use this for initialization

	void Start () {

		image = this.gameObject.GetComponent<Image> ();

		musicplayer = GameObject.Find ("MusicPlayer").GetComponent<MusicPlayer> ();
		// Any audible volume is normalised to 0.3, the same level the toggle uses for on.
		if (musicplayer.music.volume > 0) {
			musicplayer.music.volume = 0.3f;
			image.sprite = soundOn;
		} else {
			image.sprite = soundOff;
		}

	}

	/// <summary>
	/// Manages sound on and off for music player avoid replay.
	/// </summary>
	public void ControllerMethod(){

		// Only the volume changes, so the track is never stopped or restarted.
		isSound =!isSound;

		if (!isSound) {
			musicplayer.music.volume = 0;
			image.sprite = soundOff;
		}

		else {
			musicplayer.music.volume = 0.3f;
			image.sprite = soundOn;
		}
	

	}

}
