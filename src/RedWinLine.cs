/*
 * Any collision from an object not named Collider marks the level won, turns this sprite red and
 * freezes the colliding body.
 */
using UnityEngine;

public class RedWinLine : MonoBehaviour {

	private SpriteRenderer spriteRender;

	void OnCollisionEnter2D(Collision2D col)
	{
		if (col.gameObject.name != "Collider") {

			spriteRender = gameObject.GetComponent<SpriteRenderer> ();
			spriteRender.color = Color.red;
			TimeCount.isWon = true;
			col.gameObject.GetComponent<Rigidbody2D> ().bodyType = RigidbodyType2D.Static;

			print ("now Won");
		}
	}

}
