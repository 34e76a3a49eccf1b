/*
 * Flags a win when this body collides with an object tagged DownBorder.
 */
using UnityEngine;

public class ScriptBowl : MonoBehaviour
{
    private void OnCollisionEnter2D(Collision2D col) {
        if(col.gameObject.tag == "DownBorder")
        {
            TimeCount.isWon = true;
        }
    }
}
