/*
 * Each frame, this object's Text shows the lines drawn so far against the level's shape limit, as
 * in "3 / 5".
 */
using UnityEngine;
using UnityEngine.UI;

public class ShapeCount : MonoBehaviour {

	LineCreator lineCreator;
	Text ShapeText;
	int shapeno;

	void Start(){

		shapeno= LevelController.shapeno;
		print ("Got the shapeno");
		ShapeText = GetComponent<Text>();
		lineCreator = GameObject.Find("LineCreator").GetComponent<LineCreator>();

	}

	void Update(){

		ShapeText.text = lineCreator.lineCount + " / " + shapeno;

	}
}
