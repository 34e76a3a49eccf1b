using System.Diagnostics;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>One test a job of ../shared/jobs.md, run through the scenes that example/ builds.</summary>
public class JobTests {

	[Fact]
	public void Job1_MusicPlaysOnceAcrossScenesAtEachScenesVolume () {
		Game.Start ();
		AudioSource music = GameObject.Find ("MusicPlayer").GetComponent<MusicPlayer> ().music;
		Assert.True (music.isPlaying && music.loop);
		Assert.Equal ("music", music.clip.name);
		Assert.Equal (0.3f, music.volume);
		Game.Do ("click Play", "click Level1");
		Assert.Equal (0.1f, music.volume);
		// Escape twice goes from GameScene back to LevelScene and then to StartScene, which builds
		// a MusicPlayer of its own; the next checks find only one MusicPlayer left, still holding
		// the first source.
		Game.Do ("escape", "escape");
		Assert.Equal (0.3f, music.volume);
		Assert.Single (Engine.Objects, o => o.name == "MusicPlayer");
		Assert.Same (music, Game.Get<MusicPlayer> ("MusicPlayer").music);
		Game.Do ("click Sound", "click Play", "click Level1");
		Assert.Equal (0f, music.volume);
	}

	[Fact]
	public void Job2And3_SoundButtonTogglesMusicAndClicksOnlyWhileAudible () {
		Game.Start ();
		Image image = Game.Get<Image> ("Sound");
		AudioSource click = Game.Get<AudioSource> ("Sound");
		Game.Do ("click Sound");
		Assert.Equal (0f, Game.Get<MusicPlayer> ("MusicPlayer").music.volume);
		Assert.Equal ("sound off", image.sprite.name);
		// The stub's Play only ever sets isPlaying, so false here means the click sound was not
		// played while muted.
		Assert.False (click.isPlaying);
		Game.Do ("click Sound");
		Assert.Equal (0.3f, Game.Get<MusicPlayer> ("MusicPlayer").music.volume);
		Assert.Equal ("sound on", image.sprite.name);
		Assert.True (click.isPlaying);
	}

	[Fact]
	public void Job4_EscapeShowsTheQuitPanelAndCancelClosesIt () {
		Game.Start ();
		Game.Do ("escape");
		Assert.True (Game.Get ("QuitPanel").activeSelf);
		Assert.False (Game.Get ("Particles").activeSelf);
		Assert.False (Game.Get<Button> ("Play").interactable);
		Game.Do ("click No");
		Assert.False (Game.Get ("QuitPanel").activeSelf);
		Assert.True (Game.Get ("Particles").activeSelf);
		Assert.True (Game.Get<Button> ("Play").interactable);
	}

	[Fact]
	public void Job4_QuitGameEndsTheProcessOutsideTheEditor () {
		var start = new ProcessStartInfo ("dotnet", "\"" + typeof (Scenes).Assembly.Location + "\"") { RedirectStandardInput = true, RedirectStandardOutput = true };
		using Process host = Process.Start (start);
		host.StandardInput.WriteLine ("escape");
		host.StandardInput.WriteLine ("click Yes");
		// Input is flushed but not closed, so Main's read loop does not end by running out of
		// input; an exit within 30 seconds has to come from the game, and a host still running
		// after that is killed.
		host.StandardInput.Flush ();
		bool ended = host.WaitForExit (30000);
		if (!ended) {
			host.Kill ();
		}
		Assert.True (ended);
	}

	[Fact]
	public void Job5_ShareSendsATextIntentInAChooserAndRateOpensTheStore () {
		Game.Start ();
		Game.Do ("click Share", "click Rate", "click More");
		var calls = AndroidJavaObject.calls.Select (c => c.method + "(" + string.Join (", ", c.args) + ")").ToList ();
		Assert.Contains ("setAction(android.content.Intent.ACTION_SEND)", calls);
		Assert.Contains ("setType(text/plain)", calls);
		Assert.Contains ("putExtra(android.content.Intent.EXTRA_SUBJECT, Sharing)", calls);
		Assert.Contains (calls, c => c.StartsWith ("putExtra(android.content.Intent.EXTRA_TEXT, Our Other Apps"));
		Assert.Contains ("createChooser(android.content.Intent, Share Via)", calls);
		Assert.Equal (("com.unity3d.player.UnityPlayer.currentActivity", "startActivity"), AndroidJavaObject.calls.Select (c => (c.target, c.method)).Last ());
		Assert.Equal (2, Application.openedURLs.Count (url => url.StartsWith ("https://play.google.com/store/apps/")));
	}

	[Fact]
	public void Job6_LevelMenuLocksLevelsAndShowsEarnedStars () {
		Game.Start ();
		// With levelReached 3, level 4 is expected to be open and level 5 locked with the lock
		// sprite; the star keys give level 2 its Success and Shape stars but not its Time star.
		PlayerPrefs.SetInt ("levelReached", 3);
		PlayerPrefs.SetInt ("Success_Star2", 1);
		PlayerPrefs.SetInt ("Shape_Star2", 1);
		Game.Do ("click Play");
		Assert.Equal (80, Enumerable.Range (1, 6).Sum (page => GameObject.Find ("Selection_page_" + page).transform.childCount));
		Assert.True (Game.Get<Button> ("Level4").interactable);
		Assert.Equal ("4", Game.Get ("Level4").transform.GetChild (0).GetComponent<Text> ().text);
		Assert.False (Game.Get<Button> ("Level5").interactable);
		Assert.Equal ("lock", Game.Get<Image> ("Level5").sprite.name);
		Assert.Equal ("", Game.Get ("Level80").transform.GetChild (0).GetComponent<Text> ().text);
		Transform level2 = Game.Get ("Level2").transform;
		Assert.Equal (new [] { true, false, true }, new [] { 1, 2, 3 }.Select (i => level2.GetChild (i).GetComponent<Image> ().enabled));
		Game.Do ("escape");
		Assert.Equal ("StartScene", Game.Scene);
	}

	[Fact]
	public void Job7_SwipesTurnPagesWithinTheMenu () {
		Game.Start ();
		// Pressing at x 5, dragging to 0 and releasing make a swipe of 0 - 5 = -5, past the
		// threshold of 1, so the page turns forward and the image moves by one pageWidth of 10.
		Game.Do ("click Play", "press 5 0", "drag 0 0", "release");
		// One more frame lets LevelManager copy the page that ScrollMenu turned during the release
		// frame.
		Engine.RunFrame ();
		Assert.Equal (2, LevelManager.pageno);
		Assert.Equal (-10f, GameObject.Find ("ScrollImage").transform.position.x);
		Game.Do ("press 0 0", "drag 5 0", "release", "press 0 0", "drag 5 0", "release");
		Engine.RunFrame ();
		Assert.Equal (1, LevelManager.pageno);
		for (int swipe = 0; swipe < 6; swipe++) {
			Game.Do ("press 5 0", "drag 0 0", "release");
		}
		Engine.RunFrame ();
		Assert.Equal (6, LevelManager.pageno);
		Assert.Equal (6, Game.Get<ScrollMenu> ("ScrollImage")._currentPage);
	}

	[Fact]
	public void Job8And9_ChoosingALevelOpensTheGameOnIt () {
		Game.Start ();
		PlayerPrefs.SetInt ("levelReached", 27);
		// levelReached 27 opens level 28, whose placeholder limits are 28 % 9 + 2 = 3 lines and 20
		// + 28 = 48 seconds.
		Game.Do ("click Play", "click Level28");
		Assert.Equal ("GameScene", Game.Scene);
		Assert.Equal (28, LevelManager.selectedLevelno);
		Assert.NotNull (GameObject.Find ("Level(Clone)"));
		Assert.NotNull (GameObject.Find ("BlankHint(Clone)"));
		Assert.Equal ("28", Game.Get<Text> ("Level_no").text);
		Text description = Game.Get<Text> ("LevelDescription");
		Assert.Equal ("Make the ball touch the left \nwall", description.text);
		Assert.Equal (TextAnchor.UpperLeft, description.alignment);
		Assert.Equal ("0 / 3", Game.Get<Text> ("LineCount").text);
		Assert.Equal ("48:00", Game.Get<Text> ("Timer").text);
	}

	[Fact]
	public void Job10_HintStopsTimeVibratesAndShowsTheLevelsHint () {
		Game.Play (5);
		Game.Do ("click Hint");
		Assert.True (LevelController.isTimeStop);
		Assert.True (Game.Get ("HintPermission").activeSelf);
		Assert.False (Game.Get<LineCreator> ("LineCreator").enabled);
		Assert.False (Game.Get ("Collider").activeSelf);
		Assert.True (Game.Vibrated ());
		Game.Do ("click Yes");
		Assert.False (Game.Get ("HintPermission").activeSelf);
		Assert.True (Game.Get ("HintPanel").activeSelf);
		Assert.Equal ("hint 5", Game.Get<Image> ("hint_place").sprite.name);
		// While the hint panel is open, the game is paused through Time.timeScale; Close restores
		// it to 1 and removes the Image from hint_place.
		Assert.Equal (0f, Time.timeScale);
		Game.Do ("click Close");
		Assert.Equal (1f, Time.timeScale);
		Assert.False (Game.Get ("HintPanel").activeSelf);
		Assert.Null (Game.Get<Image> ("hint_place"));
		Assert.False (LevelController.isTimeStop);
		Assert.True (Game.Get<LineCreator> ("LineCreator").enabled);
	}

	[Fact]
	public void Job11_AStrokeBecomesACountedLineThatFalls () {
		Game.Play (1);
		// A press and release outside the area, then the pointer moved in unpressed, draws nothing.
		Game.Do ("press 8 0", "release");
		// SetMouse is called directly so that the pointer moves without a press, which a drag
		// command would make.
		Input.SetMouse (new Vector3 (0, 0, 0), false);
		Program.Frame ();
		Assert.DoesNotContain (Engine.Objects, o => o.name == "Line(Clone)");
		Game.DrawLine ();
		GameObject line = GameObject.Find ("Line(Clone)");
		Assert.Equal (1, Game.Get<LineCreator> ("LineCreator").lineCount);
		Assert.Equal ("1 / 3", Game.Get<Text> ("LineCount").text);
		// The stroke from 0 0 through 1 0 to 2 1 gives three points, and the collider's 6 points
		// are twice that.
		Assert.Equal (3, line.GetComponent<LineRenderer> ().positionCount);
		Assert.Equal (6, line.GetComponent<PolygonCollider2D> ().points.Length);
		Rigidbody2D body = line.GetComponent<Rigidbody2D> ();
		Assert.Equal (RigidbodyType2D.Dynamic, body.bodyType);
		Assert.Equal (5f, body.mass);
		Assert.Equal (CollisionDetectionMode2D.Continuous, body.collisionDetectionMode);
		Assert.Equal (RigidbodyType2D.Kinematic, Game.Get<LineCreator> ("LineCreator").linePrefab.GetComponent<Rigidbody2D> ().bodyType);
		Assert.False (Game.Get ("Collider").activeSelf);
		Game.Do ("escape");
		Assert.Equal ("LevelScene", Game.Scene);
	}

	[Fact]
	public void Job12_TimerRunsFromTheFirstLineStopsForAHintThenFails () {
		Game.Play (1);
		Text timer = Game.Get<Text> ("Timer");
		Game.Do ("wait 1");
		Assert.Equal ("21:00", timer.text);
		Game.DrawLine ();
		// wait runs frames 1/60 of a second apart until the time reaches its argument, without the
		// extra frame that other commands get.
		Game.Do ("click Hint", "wait 1");
		string stopped = timer.text;
		Game.Do ("wait 1");
		Assert.Equal (stopped, timer.text);
		// After No, the clock runs again, and 22 seconds is more than the 21 that level 1 allows.
		Game.Do ("click No", "wait 22");
		Assert.True (Game.Get ("FailPanel").activeSelf);
		Assert.True (Game.Get<AudioSource> ("FailedScript").isPlaying);
		Assert.False (Game.Get ("GameDefaults").activeSelf);
		Assert.Equal ("0", timer.text);
	}

	[Fact]
	public void Job13_AWinVibratesKeepsTheResultAndOpensTheWinScreen () {
		Game.Play (1);
		Game.DrawLine ();
		// hit sends OnCollisionEnter2D to both objects, each with a Collision2D naming the other.
		Game.Do ("hit Ball Ground");
		Assert.Equal (RigidbodyType2D.Static, GameObject.Find ("Ball").GetComponent<Rigidbody2D> ().bodyType);
		Assert.Equal (Color.red, GameObject.Find ("Ground").GetComponent<SpriteRenderer> ().color);
		Assert.True (Game.Vibrated ());
		Assert.Equal (1, TimeCount.resultShape);
		// resultTime is expected just under level 1's 21 seconds, since only the frames of the
		// stroke and the hit have passed.
		Assert.InRange (TimeCount.resultTime, 20.9f, 21f);
		Game.Do ("wait 1.4");
		Assert.Equal ("GameScene", Game.Scene);
		Game.Do ("wait 0.2");
		Assert.Equal ("LevelCompleteScene", Game.Scene);
	}

	[Fact]
	public void Job14_LevelPartsMove () {
		Game.Play (1);
		Rigidbody2D ball = GameObject.Find ("Ball").GetComponent<Rigidbody2D> ();
		Assert.Equal (RigidbodyType2D.Kinematic, ball.bodyType);
		Game.Do ("press 9 9");
		Assert.Equal (RigidbodyType2D.Dynamic, ball.bodyType);

		new GameObject ("Belt").AddComponent<MovingLine> ();
		Game.Do ("hit Belt Ball");
		Assert.Equal (1f, ball.velocity.x);

		var wheel = new GameObject ("Wheel").AddComponent<RotateScript> ();
		wheel.zVal = 90;
		// A first frame at timeScale 0 runs the wheel's Start and an Update with deltaTime 0.
		// RunFrame (1) at timeScale 0.5 then has deltaTime 0.5, and a further frame at timeScale 0
		// must not turn the wheel.
		Time.timeScale = 0;
		Engine.RunFrame ();
		Time.timeScale = 0.5f;
		Engine.RunFrame (1);
		Assert.Equal (90f, wheel.transform.rotation.eulerAngles.z, 3);
		Time.timeScale = 0;
		Engine.RunFrame (1);
		Assert.Equal (90f, wheel.transform.rotation.eulerAngles.z, 3);
	}

	[Fact]
	public void Job15_WinScreenShowsTheResultStoresItAndOpensTheNextLevel () {
		Game.Play (1);
		Game.DrawLine ();
		Game.Do ("hit Ball Ground", "wait 2");
		// Text_Time shows level 1's 21-second limit, Text_Shape its 1 % 9 + 2 = 3 lines, and
		// Result_Shape the one line drawn.
		Assert.Equal ("21:00", Game.Get<Text> ("Text_Time").text);
		Assert.StartsWith ("0:", Game.Get<Text> ("Result_Time").text);
		Assert.Equal ("3", Game.Get<Text> ("Text_Shape").text);
		Assert.Equal ("1", Game.Get<Text> ("Result_Shape").text);
		Assert.True (new [] { "SuccessStarBack", "TimeStarBack", "ShapeStarBack" }.All (star => Game.Get<Image> (star).enabled));
		Assert.Equal (1, PlayerPrefs.GetInt ("levelReached"));
		Assert.Equal (3, new [] { "Success_Star1", "Time_Star1", "Shape_Star1" }.Sum (key => PlayerPrefs.GetInt (key)));
		// Job 14: the win screen's star turns 3.5 degrees a frame.
		Transform star = GameObject.Find ("TurningStar").transform;
		float turned = star.rotation.eulerAngles.z;
		// Clicking Next runs one frame in which TurningStar turns once. The load at the end of
		// that frame removes the star before the GameScene frame, so the angle grows by exactly
		// 3.5.
		Game.Do ("click Next");
		Assert.Equal (turned + 3.5f, star.rotation.eulerAngles.z, 3);
		Assert.Equal ("2", Game.Get<Text> ("Level_no").text);
	}

	[Fact]
	public void Job16_RetryReopensTheLevelAndMenuTheLevelList () {
		Game.Play (7);
		Game.DrawLine ();
		// Level 7 allows 27 seconds, so waiting 28 after the first line fails the level; isWon is
		// then set by hand to see Retry clear it.
		Game.Do ("wait 28");
		TimeCount.isWon = true;
		Assert.True (LineCreator.isGameStarted);
		Game.Do ("click Retry");
		Assert.False (LineCreator.isGameStarted || TimeCount.isWon);
		Assert.True (Game.Vibrated ());
		Assert.Equal ("GameScene", Game.Scene);
		Assert.Equal ("7", Game.Get<Text> ("Level_no").text);
		Game.DrawLine ();
		Game.Do ("wait 28", "click Menu");
		Assert.Equal ("LevelScene", Game.Scene);
	}
}
