/*
 * Holds this object's Rigidbody2D kinematic until a left click lets physics move it.
 */
using UnityEngine;


public class BallScriptOnTouch : MonoBehaviour
{
    void Start()
    {
        GetComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Kinematic;
    }

    void Update()
    {
        if(Input.GetMouseButtonDown(0))
        {
            // Later clicks change nothing further.
            GetComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Dynamic;
        }   
    }
}
