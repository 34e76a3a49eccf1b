/*
 * Sets up the level-select pages: pages 1 to 5 hold 15 level buttons each and page 6 holds 5, for
 * 80 levels. For each button it first locks the button if its level is out of reach, then shows
 * the success, time and shape stars saved for that level in PlayerPrefs. Both steps find the
 * button through the shared count field, so count must be set before they run.
 */
using UnityEngine;
using UnityEngine.UI;

public class StarController : MonoBehaviour {

	int count;
	int pageno = 1;
	int selectionPageno;
	int levelreached;
	int childInt;

	GameObject SelectionPage;
	public LevelManager levelManager;
	Transform levelChild;

	string stringSuccessStar;
	string stringTimeStar;
	string stringShapeStar;
	string levelNo;
	string childno;

	Transform star;
	Transform child;

	public Sprite lockImage;


	void Start () {
	
		// Runs for pages 1 to 5 only, because page 6 has fewer buttons and is handled after the
		// loop.
		while (pageno < 6) {
			SelectionPageMethod (pageno);
			pageno++;
		}

		SelectionPageMethodLast (6);


	}

	void Update(){

		if (Input.GetKeyDown(KeyCode.Escape)) {
			levelManager.LoadScene("StartScene");
		}
	}

	void SelectionPageMethodLast(int selectionPageno){
		count = 1;
		SelectionPage = GameObject.Find ("Selection_page_" + selectionPageno);

			// count runs from 1 to 5, so only the first five children of the last page are
			// visited.
			while (count<6) {
				lockingMethod ();
				StarAssignMethod (SelectionPage);
				count++;
			}

	}


	void SelectionPageMethod(int selectionPageno){
		count = 1;
		SelectionPage = GameObject.Find ("Selection_page_" + selectionPageno);

		while (count<16) {
			lockingMethod ();
			StarAssignMethod (SelectionPage);
			count++;
		}
		
	}


	void lockingMethod(){

		// Returns 0 if the key is missing, so at first only level 1 is open.
		levelreached = PlayerPrefs.GetInt ("levelReached");

		print ("levelReached " + levelreached);


		child = SelectionPage.transform.GetChild (count-1);
		childno = child.transform.GetChild (0).gameObject.GetComponent<Text> ().text;
		// The button's level number comes from its label text, and int.Parse throws if that text
		// is not a number.
		childInt = int.Parse (childno);

		// A level is open up to one past the highest completed level; for example, with
		// levelReached 3, levels 1 to 4 stay open and 5 is locked.
		if (childInt > levelreached + 1) {
			child.transform.GetChild (0).gameObject.GetComponent<Text> ().text = "";
			child.gameObject.GetComponent<Image> ().sprite = lockImage;
			child.gameObject.GetComponent<Button> ().interactable = false;

		}


	}

	void StarAssignMethod(GameObject SelectionPage){

		levelChild = SelectionPage.transform.GetChild (count-1);
		levelNo = levelChild.transform.GetChild (0).gameObject.GetComponent<Text> ().text;
		
		stringSuccessStar = "Success_Star" + levelNo + "";
		stringTimeStar = "Time_Star" + levelNo + "";
		stringShapeStar = "Shape_Star" + levelNo + "";
		
		
		
		// Children 1, 2 and 3 of a level button are the success, time and shape star images.
		if (PlayerPrefs.GetInt (stringSuccessStar) == 1) {
			
			star = levelChild.transform.GetChild (1);
			star.gameObject.GetComponent<Image> ().enabled = true;
			
		}
		
		
		if (PlayerPrefs.GetInt (stringTimeStar) == 1) {
			
			star = levelChild.transform.GetChild (2);
			star.gameObject.GetComponent<Image> ().enabled = true;
			
		}
		

		if (PlayerPrefs.GetInt (stringShapeStar) == 1) {
			
			star = levelChild.transform.GetChild (3);
			star.gameObject.GetComponent<Image> ().enabled = true;
			
		}
		
	}

}
