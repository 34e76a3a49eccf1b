using UnityEngine;

/// <summary>
/// The level menu's pager on "ScrollImage", whose children are Selection_page_1 to 6. A horizontal
/// swipe longer than swipeThreshold turns one page, never past the first or the last, and moves
/// the image by one pageWidth.
/// </summary>
public class ScrollMenu : MonoBehaviour {

	// Counted from 1, as the page names are; LevelManager mirrors it every frame.
	public int _currentPage = 1;
	public float pageWidth = 10f;
	public float swipeThreshold = 1f;

	private Vector3 swipeStart;

	// Update is called once per frame
	void Update () {

		if (Input.GetMouseButtonDown (0)) {
			swipeStart = Input.mousePosition;
		}

		if (Input.GetMouseButtonUp (0)) {
			// A swipe to the left brings the next page, a swipe to the right the previous one.
			float swipe = Input.mousePosition.x - swipeStart.x;
			if (swipe < -swipeThreshold && _currentPage < transform.childCount) {
				TurnPage (1);
			} else if (swipe > swipeThreshold && _currentPage > 1) {
				TurnPage (-1);
			}
		}
	}

	void TurnPage (int step) {
		_currentPage += step;
		transform.position += new Vector3 (-step * pageWidth, 0, 0);
	}
}
