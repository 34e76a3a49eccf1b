// The start, doing Unity's part: builds the game's four scenes for the Unity stand-in in
// stubs/UnityEngine, with the objects that their scripts look up, and wires the buttons as the
// inspector would. No art: sprites and clips are blank. The level, the hint and the limits are
// placeholders for scene data that is not here.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each scene method below is a build action that Engine.Load runs with its building flag set, so
/// Awake is held back until the whole scene exists. Fields wired after AddComponent, such as
/// start.panel or creator.linePrefab, are therefore in place before any script's Awake, Start or
/// OnLevelWasLoaded.
/// </summary>
public static class Scenes {

	/// <summary>In build order: 0 StartScene, 1 LevelScene, 2 GameScene, 3 LevelCompleteScene.</summary>
	public static void Register () {
		// Engine.Load takes a scene's buildIndex from its position in this list and passes it to
		// OnLevelWasLoaded, so reordering these calls changes the index the scripts receive.
		Engine.AddScene ("StartScene", StartScene);
		Engine.AddScene ("LevelScene", LevelScene);
		Engine.AddScene ("GameScene", GameScene);
		Engine.AddScene ("LevelCompleteScene", LevelCompleteScene);
	}

	/// <summary>
	/// A null parent makes a root object, which Engine.Load removes at the next scene change unless
	/// it is kept. An object made inactive can still be found by Game.Get, but not by Program's
	/// click, which looks only at active objects.
	/// </summary>
	static GameObject Make (string name, GameObject parent = null, bool active = true) {
		var made = new GameObject (name);
		made.transform.SetParent (parent?.transform);
		made.SetActive (active);
		return made;
	}

	static Sprite Blank (string name) {
		return new Sprite { name = name };
	}

	/// <summary>
	/// Listeners run in the order given, so a button's reset or level handler runs before the call
	/// that asks for the next scene.
	/// </summary>
	static GameObject Wire (GameObject target, params Action[] calls) {
		Button button = target.AddComponent<Button> ();
		foreach (Action call in calls) {
			button.onClick.AddListener (call);
		}
		return target;
	}

	static GameObject Button (string name, GameObject parent, params Action[] calls) {
		return Wire (Make (name, parent), calls);
	}

	static Text Label (string name, GameObject parent = null, string text = "") {
		Text label = Make (name, parent).AddComponent<Text> ();
		label.text = text;
		return label;
	}

	/// <summary>
	/// Each call makes a new Sprite, so two sprites with the same name are different objects; the
	/// tests compare sprite names, not references.
	/// </summary>
	static Image Picture (string name, string sprite, GameObject parent = null) {
		Image picture = Make (name, parent).AddComponent<Image> ();
		picture.sprite = Blank (sprite);
		return picture;
	}

	/// <summary>Each scene's LevelManager loads scenes for the buttons; only LevelScene's updates.</summary>
	static LevelManager Manager (bool enabled) {
		LevelManager manager = Make ("LevelManager").AddComponent<LevelManager> ();
		manager.enabled = enabled;
		return manager;
	}

	static void StartScene () {
		LevelManager manager = Manager (false);
		GameObject music = Make ("MusicPlayer");
		music.AddComponent<AudioSource> ();
		music.AddComponent<MusicPlayer> ().startClip = new AudioClip { name = "music" };
		Button ("Play", null, () => manager.LoadScene ("LevelScene"));
		StartController start = Make ("StartController").AddComponent<StartController> ();
		// QuitPanel starts inactive, so its Yes and No buttons can be clicked only after the panel
		// has been shown.
		start.panel = Make ("QuitPanel", null, false);
		Button ("Yes", start.panel, start.quitGame);
		Button ("No", start.panel, start.cancel);
		start.particleSystem = Make ("Particles");
		GameObject sound = Make ("Sound");
		sound.AddComponent<Image> ();
		sound.AddComponent<AudioSource> ();
		SoundControl control = sound.AddComponent<SoundControl> ();
		control.soundOn = Blank ("sound on");
		control.soundOff = Blank ("sound off");
		// One object serves as the sound toggle: its Image shows soundOn or soundOff, and its
		// AudioSource plays the click. Its button runs ControllerMethod before OnClickSound, so
		// OnClickSound sees the state that ControllerMethod has just set.
		Wire (sound, control.ControllerMethod, sound.AddComponent<ClickSound> ().OnClickSound);
		ShareAndRate share = Make ("ShareAndRate").AddComponent<ShareAndRate> ();
		Button ("Share", null, share.OnAndroidTextSharingClick);
		Button ("Rate", null, share.RateUs);
		Button ("More", null, share.PlayAccount);
	}

	/// <summary>Pages 1 to 5 hold 15 level buttons and page 6 holds 5.</summary>
	static void LevelScene () {
		LevelManager manager = Manager (true);
		GameObject scroll = Make ("ScrollImage");
		scroll.AddComponent<ScrollMenu> ();
		GameObject[] pages = Enumerable.Range (1, 6).Select (page => Make ("Selection_page_" + page, scroll)).ToArray ();
		for (int level = 1; level <= 80; level++) {
			// This copy is made on each pass because the for variable is shared by all passes;
			// without it, every lambda would see 81.
			int number = level;
			// (level - 1) / 15 picks the page index: level 15 gives 0, level 16 gives 1, and level
			// 80 gives 79 / 15 = 5, which is the sixth page.
			GameObject button = Make ("Level" + level, pages [(level - 1) / 15]);
			button.AddComponent<Image> ().sprite = Blank ("level");
			Wire (button, () => manager.LoadLevel (number), () => manager.LoadScene ("GameScene"));
			// Child order matters: the Number label is child 0 and the three stars are children 1
			// to 3, which is how Job6 reads them.
			Label ("Number", button, level.ToString ());
			foreach (string star in new [] { "SuccessStar", "TimeStar", "ShapeStar" }) {
				Picture (star, "star", button).enabled = false;
			}
		}
		StarController stars = Make ("StarController").AddComponent<StarController> ();
		stars.levelManager = manager;
		stars.lockImage = Blank ("lock");
	}

	static void GameScene () {
		LevelManager manager = Manager (false);
		Label ("Level_no");
		Make ("hint_place");
		Text description = Label ("LevelDescription");
		description.alignment = TextAnchor.UpperCenter;
		description.gameObject.AddComponent<LevelDescription> ();

		// Placeholder level: a ball held until the first click, and a ground that wins when hit.
		GameObject level = Make ("Level");
		GameObject ball = Make ("Ball", level);
		ball.tag = "Player1";
		ball.AddComponent<Rigidbody2D> ();
		ball.AddComponent<Collider2D> ();
		ball.AddComponent<BallScriptOnTouch> ();
		GameObject ground = Make ("Ground", level);
		ground.AddComponent<SpriteRenderer> ();
		ground.AddComponent<RedWinLine> ();
		level.MakePrefab ();
		GameObject hint = Make ("BlankHint");
		hint.MakePrefab ();

		LevelController controller = Make ("LevelController").AddComponent<LevelController> ();
		// Every level entry is the same template. The hint sprites are numbered from 1, so array
		// index 4 holds hint 5, the one Job10 expects for level 5.
		controller.Levels = Enumerable.Repeat (level, 80).ToArray ();
		controller.LevelHints = Enumerable.Range (1, 80).Select (n => Blank ("hint " + n)).ToArray ();
		// Placeholder limits, different from level to level: level n allows n % 9 + 2 lines and
		// 20 + n seconds.
		controller.shapenos = Enumerable.Range (1, 80).Select (n => n % 9 + 2).ToArray ();
		controller.durations = Enumerable.Range (1, 80).Select (n => 20f + n).ToArray ();
		Make ("HintController").AddComponent<HintController> ().LevelHints = Enumerable.Repeat (hint, 80).ToArray ();

		GameObject defaults = Make ("GameDefaults");
		TimeCount timeCount = Label ("Timer", defaults).gameObject.AddComponent<TimeCount> ();
		timeCount.levelManager = manager;
		Label ("LineCount", defaults).gameObject.AddComponent<ShapeCount> ();
		Button ("Hint", defaults, controller.SelectHint);
		// The pointer collider starts inactive. MouseCollider is added further down, once
		// LineCreator exists, so that the two can refer to each other.
		GameObject mouse = Make ("Collider", null, false);
		mouse.AddComponent<Collider2D> ();
		mouse.AddComponent<Rigidbody2D> ();
		GameObject maxText = Label ("MaxText", null, "max").gameObject;
		maxText.AddComponent<MaxText> ();
		maxText.SetActive (false);

		GameObject line = Make ("Line");
		line.tag = "Line";
		Line shape = line.AddComponent<Line> ();
		shape.lineRender = line.AddComponent<LineRenderer> ();
		shape.polyCol = line.AddComponent<PolygonCollider2D> ();
		// The template body is kinematic; Job11 checks that drawn lines become dynamic while this
		// template stays kinematic.
		line.AddComponent<Rigidbody2D> ().bodyType = RigidbodyType2D.Kinematic;
		line.MakePrefab ();

		LineCreator creator = Make ("LineCreator", defaults).AddComponent<LineCreator> ();
		creator.levelManager = manager;
		creator.linePrefab = line;
		creator.mouseCollider = mouse;
		creator.maxText = maxText;
		creator.lineMass = 5;
		mouse.AddComponent<MouseCollider> ().lineCreator = creator;
		controller.lineCreator = creator;

		controller.hintPermission = Make ("HintPermission", null, false);
		Button ("Yes", controller.hintPermission, controller.ShowHint);
		Button ("No", controller.hintPermission, () => controller.hintPermission.SetActive (false), controller.cancelHint);
		controller.panel = Make ("HintPanel", null, false);
		Button ("Close", controller.panel, controller.cancelHint);

		GameObject failed = Make ("FailedScript");
		failed.AddComponent<AudioSource> ();
		FailedScript failedScript = failed.AddComponent<FailedScript> ();
		failedScript.gameDefaults = defaults;
		failedScript.lineCreator = creator;
		// FailPanel starts hidden and carries the ResetScript that its Retry and Menu buttons call
		// before they ask for a scene.
		timeCount.FailPanel = Make ("FailPanel", null, false);
		ResetScript reset = timeCount.FailPanel.AddComponent<ResetScript> ();
		Button ("Retry", timeCount.FailPanel, reset.resetValue, () => manager.LoadScene ("GameScene"));
		Button ("Menu", timeCount.FailPanel, reset.menuScreenTouch, () => manager.LoadScene ("LevelScene"));
	}

	static void LevelCompleteScene () {
		LevelManager manager = Manager (false);
		// WinScript and ResetScript share one object with an AudioSource; the star pictures are
		// root objects that WinScript holds by reference.
		GameObject win = Make ("WinScript");
		win.AddComponent<AudioSource> ();
		WinScript script = win.AddComponent<WinScript> ();
		ResetScript reset = win.AddComponent<ResetScript> ();
		script.levelManager = manager;
		script.imageBackSuccess = Picture ("SuccessStarBack", "star back");
		script.imageBackTime = Picture ("TimeStarBack", "star back");
		script.imageBackShape = Picture ("ShapeStarBack", "star back");
		script.imageSuccess = Picture ("SuccessStar", "star");
		script.imageTime = Picture ("TimeStar", "star");
		script.imageShape = Picture ("ShapeStar", "star");
		foreach (string text in new [] { "Text_Time", "Result_Time", "Text_Shape", "Result_Shape" }) {
			Label (text);
		}
		Make ("TurningStar").AddComponent<WinStarBackgroundRotation> ();
		// The fields hold the button objects so that WinScript can reach them; Next runs
		// PropogateNextLevel before GameScene is requested.
		script.nextButton = Button ("Next", null, script.PropogateNextLevel, () => manager.LoadScene ("GameScene"));
		script.menuButton = Button ("Menu", null, reset.menuScreenTouch, () => manager.LoadScene ("LevelScene"));
		script.resetButton = Button ("Retry", null, reset.resetValue, () => manager.LoadScene ("GameScene"));
	}
}
