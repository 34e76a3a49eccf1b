/*
 * Spawns LevelHints[n - 1] here for selected level n; level 0 spawns nothing.
 */
using UnityEngine;

public class HintController : MonoBehaviour {

	public GameObject[] LevelHints;

	private int levelno;
	// Use this for initialization
	void Start () 
	{	
		levelno = LevelManager.selectedLevelno;

		if (levelno != 0) {

			Instantiate(LevelHints[levelno - 1],transform.position,Quaternion.identity);
		} 

	}
}
