/*
 * Holds static selection state that other scenes read. Each frame it copies the ScrollMenu's
 * current page into pageno, and LoadLevel records the chosen level number that level scenes read
 * at start.
 */
using UnityEngine;

public class LevelManager : MonoBehaviour {
	ScrollMenu scrollMenu;

	public static int pageno;
	public static int selectedLevelno;
	public static int selectedShapeno;
	// Use this for initialization
	public void Start()
	{
		
		scrollMenu = GameObject.Find ("ScrollImage").GetComponent<ScrollMenu> ();

	}

	// Update is called once per frame
	public void Update () {

		pageno = scrollMenu._currentPage;


	}

	public void LoadScene(string name)
	{
		
		UnityEngine.SceneManagement.SceneManager.LoadScene(name);

	}

	public void LoadLevel(int number)
	{
		selectedLevelno = number;
	}
}
