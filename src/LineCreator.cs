/*
 * Turns pointer strokes into falling physics lines. A press makes a hidden line and puts
 * mouseCollider at the pointer. While the pointer stays within x -5.3..5.3 and y -3.7..3.7, the
 * line is shown, counted once and extended. Releasing, leaving that box or calling TouchMethod all
 * end the stroke through FallControl. Nothing is drawn while istouched, TimeCount.isWon or
 * FailedScript.isFailed is set.
 */
using UnityEngine;

public class LineCreator : MonoBehaviour {

	public LevelManager levelManager;
	public GameObject linePrefab;
	public GameObject drawBoard;
	public GameObject mouseCollider;
	public GameObject maxText;
	public static bool isGameStarted;
	public static bool istouched;
	public static bool islineCounted ;
	public static bool isBlockerTouched;
	public static bool blocked;

	private GameObject lineGo;

	public int lineCount;
	public float lineMass;
	public Line activeLine;
	private Vector2 mousePos;



	private Vector2 startPos;

	private float distance ; 
	void Start () 
	{	
		TimeCount.isWon = false;
		isGameStarted = false;
	}

	// Update is called once per frame
	void Update () 
	{


		mousePos = Camera.main.ScreenToWorldPoint (Input.mousePosition);

		if (!istouched && !TimeCount.isWon && !FailedScript.isFailed) 
		{

			// A stroke starts only when lineCount is 9 or less and maxText is hidden, so no more
			// than ten lines are counted.
			if (Input.GetMouseButtonDown (0) && lineCount < 11 && !maxText.activeInHierarchy && lineCount <=9) {

				lineGo = Instantiate (linePrefab);
				activeLine = lineGo.GetComponent<Line> ();
				// The line stays hidden until the pointer is inside the box; a press outside the
				// box is counted later, on its first in-box frame.
				lineGo.SetActive (false);

				if (mousePos.x >= -5.3f && mousePos.x <= 5.3f && mousePos.y >= -3.7f && mousePos.y <= 3.7f)
				{
					isGameStarted = true;
					lineCount = lineCount + 1;
					islineCounted = true;
				}


				mouseCollider.SetActive (true);
				mouseCollider.transform.position = mousePos;
				startPos = mousePos;

			}

			if (mousePos.x >= -5.3f && mousePos.x <= 5.3f && mousePos.y >= -3.7f && mousePos.y <= 3.7f) {
				if (mouseCollider.activeInHierarchy && lineGo != null) {
					lineGo.SetActive (true);
					// islineCounted stops the same stroke being counted again each frame;
					// FallControl clears it.
					if (!islineCounted) {
						lineCount = lineCount + 1;
						islineCounted = true;

					}
					if (!isGameStarted) {
						isGameStarted = true;
					}

				}

				if (Input.GetMouseButtonUp (0)) 
			{
					if(!lineGo.activeInHierarchy)
					{
						Destroy (lineGo.gameObject);
					}


					FallControl ();

				}
					



				if (activeLine != null) {

					mouseCollider.transform.position = mousePos;
					activeLine.UpdateLine (mousePos);

				}
			} else {
				
				// Leaving the draw area drops the stroke, as a release does; a line never shown is
				// destroyed on release here too, so hovering in later draws nothing.
				FallControl ();
				if (Input.GetMouseButtonUp (0) && lineGo != null && !lineGo.activeInHierarchy) {
					Destroy (lineGo);
					mouseCollider.SetActive (false);
				}
			}
			
		}

		// maxText appears after the tenth line or once the stroke passes 50 units, and from then
		// on it blocks new presses.
		if (lineCount > 9) {

			maxText.SetActive (true);

		}
		if (activeLine != null) {

			if (activeLine.distance > 50f) {

				maxText.SetActive (true);

			}
		}


		if (Input.GetKeyDown (KeyCode.Escape)) 
		{
			isGameStarted = false;
			TimeCount.isWon = false;
			levelManager.LoadScene ("LevelScene");
		}
		  
		  

	}

	/// <summary>
	/// istouched blocks drawing for one frame only: the physics callbacks that call TouchMethod run
	/// before Update, and this clears the flag afterward.
	/// </summary>
	void LateUpdate()
	{
		istouched = false;
	}

	public void  TouchMethod()
	{
		FallControl ();
		istouched = true;
	}

	/// <summary>
	/// Skips a stroke that was never shown. The collider is built before the body turns dynamic, so
	/// the line falls with its final shape, and clearing activeLine stops further extension.
	/// </summary>
	void FallControl()
	{
		if (activeLine != null && lineGo.activeInHierarchy) {

			activeLine.GoToInitialPoint ();
			lineGo.GetComponent<Rigidbody2D> ().bodyType = RigidbodyType2D.Dynamic;
			lineGo.GetComponent<Rigidbody2D> ().mass = lineMass;
			lineGo.GetComponent<Rigidbody2D>().collisionDetectionMode = CollisionDetectionMode2D.Continuous;
			activeLine = null;
			mouseCollider.SetActive (false);
			islineCounted = false;
		}
	}
}
