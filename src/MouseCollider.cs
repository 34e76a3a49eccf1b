/*
 * Follows the pointer while drawing; any collision, or a trigger not tagged Water, ends the stroke
 * through TouchMethod.
 */
using UnityEngine;

public class MouseCollider : MonoBehaviour {

	public LineCreator lineCreator;

	void OnCollisionEnter2D(Collision2D col)
	{
		
		lineCreator.TouchMethod ();

		print ("collided");
	}

	void OnTriggerEnter2D(Collider2D col)
	{
		if (col.gameObject.tag != "Water") {
			lineCreator.TouchMethod ();
		}
	}
}
