/*
 * Wins only after this object has touched both a Collider1-tagged object and a Collider2-tagged
 * one, in either order. The two flags let each tag count once, so repeated hits on one tag cannot
 * reach 2. From then on, Update reddens the sprite and sets the win every frame.
 */
using UnityEngine;

public class ScriptCollider2 : MonoBehaviour {

	private SpriteRenderer spriteRender;
	private bool isCollider1Touched ;
	private bool isCollider2Touched;
	private int count;

	void Update()
	{
		if (count == 2) {

			spriteRender = gameObject.GetComponent<SpriteRenderer> ();
			spriteRender.color = Color.red;
			TimeCount.isWon = true;
			print ("now Won");

		}
	}

	void OnCollisionEnter2D(Collision2D col)
	{
		print ("Collision occuring");
		print (col.gameObject.tag);
		if (col.gameObject.tag == "Collider1" && !isCollider1Touched) 
		{
			count = count + 1;
			print ("Collider1 Touched");

			isCollider1Touched = true;
		}

		if (col.gameObject.tag == "Collider2" && !isCollider2Touched) 
		{
			count = count + 1;
			print ("Collider2 Touched");

			isCollider2Touched = true;
		}

	}


}
