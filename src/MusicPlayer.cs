/*
 * Keeps one looping music source alive across scene loads: the first instance survives with
 * DontDestroyOnLoad, and any later copy destroys itself in Awake. On each scene load, build
 * indexes 2 to 4 set the volume to 0.1 and indexes 0 or 1 set it to 0.3, but a source at volume 0
 * stays at 0.
 */
using UnityEngine;

public class MusicPlayer : MonoBehaviour {

	public AudioClip startClip;
	public AudioSource music;

	static MusicPlayer instance = null;

	void Awake()
	{
		if( instance != null && instance != this)
		{
			Destroy(gameObject);
			print("Duplicate music player self-destructing!");
		}
		else
		{
			instance = this;
			GameObject.DontDestroyOnLoad(gameObject);
			music = GetComponent<AudioSource> ();
			music.clip = startClip;
			music.loop = true;
			music.Play ();
			music.volume = 0.3f;

		}



	}

	public void OnLevelWasLoaded  (int level) {

		if (level == 2 || level == 3 || level == 4) 
		{

			if (music != null) 
			{
				if (music.volume > 0f) {

					music.volume = 0.1f;

				} 
				else 
				{

					music.volume = 0f;
				}
							
			}
		}

		else if (level == 0 || level == 1) 
		{

			if (music != null) 
			{
				if (music.volume > 0f) {

					music.volume = 0.3f;

				} 
				else 
				{

					music.volume = 0f;
				}

			}
		}

    }
}
