/*
 * Sets the shared TimeCount.isWon flag when this body collides with an object tagged DownBorder.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ScriptSeeSaw : MonoBehaviour
{
    private void OnCollisionEnter2D(Collision2D col) {
        if(col.gameObject.tag == "DownBorder")
        {
            TimeCount.isWon = true;
        }
    }
}
