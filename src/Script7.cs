/*
 * Counts Player1 collisions in a count shared by every instance, freezing each arriving body and
 * reddening the hit sprite. When the count reaches 2, the first instance to update sets the win
 * and resets the count.
 */
using UnityEngine;

public class Script7 : MonoBehaviour {

	private SpriteRenderer spriteRender;

	static int count;
	// Use this for initialization
	void Start () 
	{
		count = 0;
	}

	void OnCollisionEnter2D(Collision2D col)
	{
		if (col.gameObject.tag == "Player1") {
			count = count + 1;
			col.gameObject.GetComponent<Rigidbody2D> ().bodyType = RigidbodyType2D.Static;

			spriteRender = gameObject.GetComponent<SpriteRenderer> ();
			spriteRender.color = Color.red;
			print (count);
		} 
	}

	public void Update()
	{

		if (count == 2) {
			TimeCount.isWon = true;

			spriteRender = gameObject.GetComponent<SpriteRenderer> ();
			spriteRender.color = Color.red;
			count = 0;
		}

	}
}
