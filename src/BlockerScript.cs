/*
 * Any trigger contact here ends the current stroke through lineCreator.TouchMethod.
 */
using UnityEngine;

public class BlockerScript : MonoBehaviour {

	public LineCreator lineCreator;

	void OnTriggerEnter2D(Collider2D col)
	{
		lineCreator.TouchMethod ();
	}

}
