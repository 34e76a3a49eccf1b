/*
 * Freezes a Player1-tagged object on entering this 2D trigger and flags a win.
 */
using UnityEngine;

public class ScriptTrigger : MonoBehaviour {
    void OnTriggerEnter2D(Collider2D col)
    {
        if(col.gameObject.tag == "Player1")
        {
            col.gameObject.GetComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Static;
            TimeCount.isWon = true;
        }
    }
}
