/*
 * On the start screen, Escape toggles the quit flag. While the flag is set, Update shows the quit
 * panel, hides the particles and disables Play, and it undoes all three when the flag clears.
 * cancel also clears the flag, and quitGame kills the process when not in the editor.
 */
using UnityEngine;
using UnityEngine.UI;

public class StartController : MonoBehaviour {

	public bool quit;
	public GameObject panel;
	public GameObject particleSystem;
	Button play;

	// Use this for initialization
	void Start () {

		quit = false;
		play = GameObject.Find ("Play").GetComponent<Button>();
	
	}
	
	// Update is called once per frame
	void Update () {

		if (Input.GetKeyDown (KeyCode.Escape)) {

			quit = !quit;

		}


		if (quit) {
			panel.SetActive (true);
			particleSystem.gameObject.SetActive(false);
			play.interactable = false;
		} else if (!quit) {
			panel.SetActive (false);
			particleSystem.gameObject.SetActive(true);
			play.interactable = true;
		}



	}

	public void quitGame(){
		print ("Quit requested");

		if (!Application.isEditor) {
			System.Diagnostics.Process.GetCurrentProcess ().Kill ();
		}

	}
	public void cancel(){

		quit = !quit;
	}

}
