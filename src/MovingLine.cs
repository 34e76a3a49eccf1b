/*
 * Remembers the Rigidbody2D of the latest object it collided with and sets that body's velocity to
 * one unit right every frame.
 */
using UnityEngine;

public class MovingLine : MonoBehaviour {

	private bool isCollided ;
	private Rigidbody2D CollisionObject;


	void OnCollisionEnter2D(Collision2D col)
	{
		CollisionObject = col.gameObject.GetComponent<Rigidbody2D> ();
	
	}

	void Update()
	{
		if (CollisionObject != null) {
			CollisionObject.velocity = Vector3.right;
		}

	}
}
