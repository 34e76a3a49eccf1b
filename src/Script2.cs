/*
 * When an object tagged Player1 collides, this marks the level won, turns this sprite red and
 * makes that body static.
 */
using UnityEngine;

public class Script2 : MonoBehaviour {

	private SpriteRenderer spriteRender;

	void OnCollisionEnter2D(Collision2D col)
	{
		if (col.gameObject.tag == "Player1") {

			spriteRender = gameObject.GetComponent<SpriteRenderer> ();
			spriteRender.color = Color.red;
			TimeCount.isWon = true;
			col.gameObject.GetComponent<Rigidbody2D> ().bodyType = RigidbodyType2D.Static;

			print ("now Won");
		}
	}

}
