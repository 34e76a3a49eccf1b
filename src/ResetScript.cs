/*
 * Button handlers that vibrate and clear the static game flags of LineCreator, TimeCount and
 * FailedScript. resetValue also counts its calls in the static Count, printing the value before
 * each increment.
 */
using UnityEngine;

public class ResetScript : MonoBehaviour {

	
	public GameObject bannerObj;

	static int Count ;

	public void Start()
	{

	}

	public void resetValue()
	{
		
		Vibration.Vibrate (50);
		print (Count);
		Count = Count + 1;

		LineCreator.isGameStarted = false;
		TimeCount.isWon = false;
		FailedScript.isFailed = false;
		LevelManager.selectedLevelno = LevelManager.selectedLevelno;
		LevelManager.selectedShapeno = LevelManager.selectedShapeno;
	}

	public void menuScreenTouch()
	{
		LineCreator.isGameStarted = false;
		TimeCount.isWon = false;
		FailedScript.isFailed = false;
		Vibration.Vibrate (50);
	}
}
