using UnityEngine;

public class RotateScript : MonoBehaviour {

	Vector3 rotate;
	public float zVal;

	// Use this for initialization
	void Start () {
		rotate = new Vector3 (0.0f,0.0f,zVal);
		
	}
	
	// Update is called once per frame
	void Update () {
		if (Time.timeScale > 0f) {
			// Dividing by timeScale keeps the speed at zVal degrees per real second; a timeScale
			// of 0 is skipped, so nothing divides by zero.
			transform.Rotate (rotate * (Time.deltaTime/Time.timeScale));
		}
	}
}
