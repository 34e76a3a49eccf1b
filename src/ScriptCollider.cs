/*
 * A collision with an object tagged Collider1 turns this sprite red and marks the level won.
 */
using UnityEngine;

public class ScriptCollider : MonoBehaviour {


	private SpriteRenderer spriteRender;

	void OnCollisionEnter2D(Collision2D col)
	{
		if (col.gameObject.tag == "Collider1") {

			spriteRender = gameObject.GetComponent<SpriteRenderer> ();
			spriteRender.color = Color.red;

			TimeCount.isWon = true;
			print ("now Won");

		}
	}

}
