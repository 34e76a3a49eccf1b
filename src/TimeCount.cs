/*
 * Counts down a level's time limit once drawing starts and hands the result to later scenes
 * through static fields. While the level is not won, the timer runs unless stopped. After it
 * passes zero, the code adds overtime to a second counter and shows the fail panel. On a win it
 * records the remaining or overtime value and the line count, then loads the completion scene
 * after 1.5 seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimeCount : MonoBehaviour {
	
	Text timeText;
	public static float resultTime;
	float timeLim;
	public static bool isWon;
	float timeImageValue;
	LineCreator lineCreator;
	GameObject levelDesc;
	public static float actualTime;
	public static float timeOut;
	float actualTimeOut;

	public static int resultShape;

	public LevelManager levelManager;
	public GameObject FailPanel; 
	// Use this for initialization

	void Start () {

		lineCreator = GameObject.Find("LineCreator").GetComponent<LineCreator>() ;

		levelDesc = GameObject.Find ("LevelDescription");
		timeText = GetComponent<Text> ();
		timeLim = LevelController.time;
		actualTime = timeLim;
		actualTimeOut = timeLim;
		// Shows the time with a colon in place of the decimal point, so 12.5 becomes "12:50".
		timeText.text = timeLim.ToString ("F2").Replace ('.', ':');
		timeImageValue = timeLim;
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if (LineCreator.isGameStarted) {

			levelDesc.gameObject.SetActive(false);
			
			if (!isWon) {
				
				if (timeLim >= 0) {
					
					if (!LevelController.isTimeStop ) {
						
						timeLim -= Time.deltaTime;
						
						timeText.text = timeLim.ToString ("F2").Replace ('.', ':');
					}
					
				} else {
					
					timeText.text = "0";
					timeText.color = Color.gray;

					// actualTimeOut starts at the limit, so it goes past LevelController.time on
					// the first frame after the countdown ends.
					actualTimeOut+= Time.deltaTime;

					if (actualTimeOut>LevelController.time){

						resultTime = actualTimeOut;
						resultShape = lineCreator.lineCount;
						FailedScript.isFailed = true;

						FailPanel.SetActive(true);;

					}

				}
				
			} else {
				Vibration.Vibrate (50L);

				timeText.text = timeText.text;
				timeOut = timeLim;
				print ("won");
				print("actualTime "+timeLim);
				// A positive value is the time left. Otherwise the win came in overtime, and the
				// time spent is the limit plus the overtime.
				if(timeLim>0){
					resultTime = timeLim;
				}
			
				else{
					print("alter " + actualTimeOut);
					resultTime = actualTimeOut;

				}
				resultShape = lineCreator.lineCount;
				// Clearing the flag stops Update from re-entering this branch, so the vibration,
				// results and Invoke happen once.
				LineCreator.isGameStarted = false;


				Invoke("WinLevel",1.5f);
				
			} 

		}
	}

	void WinLevel(){
		
		levelManager.LoadScene("LevelCompleteScene");
		
	}
	
	void levelFail(){
		
		levelManager.LoadScene("LevelInCompleteScene");
		
	}
	
}
