/*
 * Sets up the level chosen in LevelManager.selectedLevelno: it shows the number, spawns Levels[n -
 * 1] and copies the matching shapenos and durations entries into the static shapeno and time,
 * skipping all three for level 0. SelectHint raises isTimeStop, shows the permission prompt and
 * turns drawing off. ShowHint then freezes time and puts the level's hint sprite on hint_place.
 * cancelHint restores time and drawing and removes the added Image.
 */
using UnityEngine;
using UnityEngine.UI;
public class LevelController : MonoBehaviour {

	public GameObject[] Levels;
	public Sprite[] LevelHints;
	public int[] shapenos;
	public float[] durations;
	public GameObject panel;
	private GameObject hintPlace;

	private Text txtLevelno;

	private static int levelno;
	public static int shapeno;
	public static float time;

	public GameObject hintPermission;

	public LineCreator lineCreator;


	public static bool isTimeStop;
	// Use this for initialization
	void Start () 
	{
		txtLevelno = GameObject.Find ("Level_no").GetComponent<Text>();
		hintPlace = GameObject.Find("hint_place");

		levelno = LevelManager.selectedLevelno;

		txtLevelno.text = levelno.ToString ();
		if (levelno != 0) {

			Instantiate(Levels[levelno - 1]);
		} 
		if (levelno != 0) {

			shapeno = shapenos [levelno - 1];

		}
		if (levelno != 0) {

			time = durations [levelno - 1];
		}
	
	}

	public void SelectHint()

	{
		isTimeStop = true;
		hintPermission.gameObject.SetActive (true);

		lineCreator.enabled = false;
		lineCreator.mouseCollider.SetActive (false);
		Vibration.Vibrate (50);


	}

	public void cancelHint()
	{
		Time.timeScale = 1;
		panel.gameObject.SetActive (false);


		Destroy (hintPlace.GetComponent<Image> ());

		isTimeStop = false;
		lineCreator.enabled = true;

		

	}
	public void ShowHint()
	{

		if (levelno != 0) {

			Time.timeScale = 0;

			panel.gameObject.SetActive (true);
			hintPlace.AddComponent<Image> ().sprite = LevelHints [levelno - 1];
		}

		// The prompt is hidden even for level 0, where no hint appears.
		hintPermission.SetActive (false);


	}
}
