using UnityEngine;

public class ScriptCollider : MonoBehaviour {


	private SpriteRenderer spriteRender;

	void OnCollisionEnter2D(Collision2D col)
	{
		// Only a Collider1-tagged body wins here; the body keeps moving.
		if (col.gameObject.tag == "Collider1") {

			spriteRender = gameObject.GetComponent<SpriteRenderer> ();
			spriteRender.color = new Color (1.00F, 0.00F, 0.00F, 1.00F);

			TimeCount.isWon = true;
			print ("now Won");

		}
	}

}
