/*
 * Sets the win flag when a Player1-tagged object collides, freezing that body and turning this
 * sprite red.
 */
using UnityEngine;

public class Script5 : MonoBehaviour {

	private SpriteRenderer spriteRender;

	void OnCollisionEnter2D(Collision2D col)
	{
		if (col.gameObject.tag == "Player1") {
			TimeCount.isWon = true;

			spriteRender = gameObject.GetComponent<SpriteRenderer> ();
			col.gameObject.GetComponent<Rigidbody2D> ().bodyType = RigidbodyType2D.Static;
			spriteRender.color = Color.red;
		} 
	}

}
