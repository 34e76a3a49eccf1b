using UnityEngine;

public class WinStarBackgroundRotation : MonoBehaviour {

	private Transform objectRotate;
	private Vector3 localObjectRotate;
	
	// Use this for initialization
	void Start () {
		localObjectRotate=new Vector3(0f,0f,3.5f);
		objectRotate = this.gameObject.GetComponent<Transform>();

		
		objectRotate.Rotate (localObjectRotate);
	}
	
	
	
	// Update is called once per frame
	void Update () {
		
		// Turns 3.5 degrees about z every frame, so the speed depends on frame rate. At 60 fps
		// that is 210 degrees per second.
		objectRotate.Rotate(localObjectRotate);
		
		
	}
}
