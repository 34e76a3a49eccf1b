/*
 * Wins when Player1-tagged objects have entered triggers twice, counted across all instances; the
 * count then resets.
 */
using UnityEngine;

public class ScriptTrigger2 : MonoBehaviour {
	static int count;

    void Start()
	{
		count = 0;
	}

	void OnTriggerEnter2D (Collider2D col) {

		if (col.gameObject.tag == "Player1") {

			count = count + 1;
			print (count);
		}

	}

	public void Update()
	{

		if (count == 2) {
			TimeCount.isWon = true;

			count = 0;
		}

	}
}
