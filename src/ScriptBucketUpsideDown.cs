using UnityEngine;

public class ScriptBucketUpsideDown : MonoBehaviour {

	private float angle ;

	// Update is called once per frame
	void Update () {

		// Angle is rounded to whole degrees, so 179.6 counts as 180; any other angle does not win.
		angle = Mathf.Round(transform.rotation.eulerAngles.z);

		if(angle == 180)
		{
			print ("flip Won");
			TimeCount.isWon = true;

		}
		
	}
}
