/*
 * When an object tagged Line enters this 2D trigger, it is frozen and a win is flagged.
 */
using UnityEngine;

public class LineTriggerDetection : MonoBehaviour
{
    void OnTriggerEnter2D(Collider2D col)
    {
        if(col.gameObject.tag == "Line")
        {
            col.gameObject.GetComponent<Rigidbody2D>().bodyType= RigidbodyType2D.Static;
            TimeCount.isWon = true;
        }
    }
}
