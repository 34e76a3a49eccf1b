/*
 * Freezes this body and any Player1 body that collides with it, then flags a win.
 */
using UnityEngine;

public class Script6 : MonoBehaviour
{
    public void OnCollisionEnter2D(Collision2D col)
    {
        if(col.gameObject.tag == "Player1")
        {
            col.gameObject.GetComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Static;
            // Both stop where they met.
            gameObject.GetComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Static;
            TimeCount.isWon = true;
        }
    }
}
