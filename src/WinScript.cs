/*
 * Runs once when the level-complete scene opens. Start reads the static results TimeCount left
 * behind, shows the time and line count against the level's limits, and greys out any star whose
 * limit was missed. It then saves the best time and each earned star to PlayerPrefs under keys
 * built from the selected level number. The first success on a level also raises levelReached,
 * which unlocks the next level on the select pages.
 */
using UnityEngine;
using UnityEngine.UI;

public class WinScript : MonoBehaviour {

	public TimeCount timeCount;
	public LevelController levelController;
	
	int resultShape;
	int SuccessStar=0;
	int TimeStar=0;
	int ShapeStar = 0;

	int levelno;
	int newLevel;
	int achivedLevel;

	float resultTime;
	public AudioClip WinClip;
	public LevelManager levelManager;

	Text textTime;
	Text textShape;
	Text textDisplayResultTime;
	Text textDisplayResultShape;

	public Image imageBackSuccess;
	public Image imageBackTime;
	public Image imageBackShape;
	
	public Image imageSuccess;
	public Image imageTime;
	public Image imageShape;	
	
	string timeLevel;
	string successStar;
	string timeStar;
	string shapeStar;
	string levelReached;

	public GameObject nextButton;
	public GameObject menuButton;
	public GameObject resetButton;

	static int WinCount=0;
	public GameObject bannerObj;
	AudioSource audioSource;
	MusicPlayer musicPlayer;

	void Start () {

			
		audioSource = this.GetComponent<AudioSource> ();

		musicPlayer = GameObject.Find("MusicPlayer").GetComponent<MusicPlayer> ();

		WinCount++;

		// The win sound plays only when the music is not muted.
		if (musicPlayer.music.volume > 0) {
			audioSource.Play ();

		}

		levelno = LevelManager.selectedLevelno;
		print (levelno);
		
		if (TimeCount.timeOut > 0) {
			// After a win with time left, resultTime holds the remaining time and actualTime holds
			// the full limit. For example, a limit of 30 with 12.5 left gives 17.5 seconds used.
			// Otherwise resultTime already holds the time spent.
			resultTime = Mathf.Abs (TimeCount.resultTime - TimeCount.actualTime);
		} else {
			resultTime = TimeCount.resultTime;
		}
		resultShape = TimeCount.resultShape;
		
		
		// Setting the value personal best
		
		timeLevel = "Level_" + LevelManager.selectedLevelno + "_time";
		
		textTime = GameObject.Find ("Text_Time").GetComponent<Text> ();
		textDisplayResultTime = GameObject.Find ("Result_Time").GetComponent<Text> ();
		textShape = GameObject.Find ("Text_Shape").GetComponent<Text> ();
		textDisplayResultShape = GameObject.Find ("Result_Shape").GetComponent<Text> ();

		// Level 80 is the last level, so the Next button is hidden and the other two buttons are
		// shifted right by 100 units.
		if (levelno == 80) {
			nextButton.SetActive(false);
			menuButton.transform. position += new Vector3(100,0,0);
			resetButton.transform. position += new Vector3(100,0,0);
		}

		// Disabling the background here is what makes the time star 0 below.
		if (resultTime > LevelController.time) {
			imageBackTime.enabled = false;
			imageTime.gameObject.GetComponent<Image>().color = Color.gray;
			textDisplayResultTime.text = resultTime.ToString ("F2").Replace ('.', ':');
			textDisplayResultTime.color = Color.red;

		} else {
			
			textDisplayResultTime.text = resultTime.ToString ("F2").Replace('.', ':');
		}

		if (resultShape > LevelController.shapeno) {
			imageBackShape.enabled = false;
			imageShape.gameObject.GetComponent<Image>().color = Color.gray;
			textDisplayResultShape.color = Color.red;
		}

		// The best time is kept only for wins inside the limit: the first one, then any lower than
		// the stored one.
		if (TimeCount.timeOut > 0) {
			

			if (PlayerPrefs.GetFloat (timeLevel, float.MaxValue) > resultTime) {
				
				PlayerPrefs.SetFloat (timeLevel, resultTime);
				
			}
			
		}
		
		
		textTime.text = TimeCount.actualTime.ToString ("F2").Replace('.',':');
		textShape.text = LevelController.shapeno.ToString ();
		textDisplayResultShape.text = resultShape.ToString ();
		

		
		// Each star's value is read back from whether its background image is still enabled after
		// the checks above.
		if (imageBackSuccess.enabled ==true) {
			SuccessStar =1;
		}
		
		if (imageBackTime.enabled == true) {
			
			TimeStar =1;
		}

		if (imageBackShape.enabled == true) {
			
			ShapeStar =1;
		}
		
		
		
		successStar = "Success_Star"+LevelManager.selectedLevelno +"";
		// An unset key reads as 0. Because of this, levelReached is raised only the first time
		// this level is won, and replays do not advance it twice.
		if (PlayerPrefs.GetInt (successStar) < 1) {
			
			PlayerPrefs.SetInt (successStar, SuccessStar);
			
			achivedLevel = PlayerPrefs.GetInt("levelReached");

			PlayerPrefs.SetInt("levelReached",achivedLevel+1);
		}
		
		timeStar = "Time_Star"+LevelManager.selectedLevelno +"";		
		
		// A star is written only while its stored value is below 1, so once earned it is never
		// cleared by a worse replay.
		if (PlayerPrefs.GetInt (timeStar) < 1) {
			
			PlayerPrefs.SetInt (timeStar, TimeStar);
		}
		
		shapeStar = "Shape_Star"+LevelManager.selectedLevelno +"";		
		
		if (PlayerPrefs.GetInt (shapeStar) < 1) {
			
			PlayerPrefs.SetInt (shapeStar, ShapeStar);
		}

		print ("LevelCompleted In total "+PlayerPrefs.GetInt ("levelReached"));

		
	}

	void Update(){
		
		if (Input.GetKeyDown(KeyCode.Escape)) {
			levelManager.LoadScene("LevelScene");
		}
	}

	public void PropogateNextLevel(){
		newLevel = levelno + 1;
		// selectedLevelno is static, so the next scene loaded reads the new level number.
		LevelManager.selectedLevelno = newLevel;
	}




}
