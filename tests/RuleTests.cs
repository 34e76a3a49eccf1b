/*
 * Drives the game through the Game and Engine helpers to check its rules: line strokes, the line
 * and length limits, each win script, and the win screen's stars and saved best times. Game.Play
 * restarts a level and Game.Do feeds it input and contact commands by object name. Static fields
 * such as TimeCount.isWon and the LevelController and TimeCount values, along with PlayerPrefs,
 * persist between calls. The order of steps within each test therefore matters.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The rules that the jobs rest on, related cases grouped.</summary>
public class RuleTests {

	/// <summary>
	/// Looked up by name on every access, so it follows whichever level the last Game.Play started.
	/// </summary>
	static LineCreator Creator => Game.Get<LineCreator> ("LineCreator");

	/// <summary>
	/// Gives each object a body, collider and sprite renderer, so the scripts can read its tag,
	/// body type and colour. Game.Do commands refer to the object by its name.
	/// </summary>
	static GameObject Body (string name, string tag) {
		var body = new GameObject (name) { tag = tag };
		body.AddComponent<Rigidbody2D> ();
		body.AddComponent<Collider2D> ();
		body.AddComponent<SpriteRenderer> ();
		return body;
	}

	[Fact]
	public void AStrokeFallsWhenItLeavesTheAreaOrTouchesAnObstacleButNotWater () {
		Game.Play (1);
		Body ("Wall", "Untagged");
		Body ("Water", "Water");
		// Tagged Water, so that only its BlockerScript ends the stroke.
		Body ("Blocker", "Water").AddComponent<BlockerScript> ().lineCreator = Creator;
		// The stroke is expected to end with only 2 points, at x 0 and 1, because the point at x 6
		// lies outside the drawing area.
		Game.Do ("press 0 0", "drag 1 0", "drag 6 0");
		Assert.Null (Creator.activeLine);
		Assert.Equal (2, GameObject.Find ("Line(Clone)").GetComponent<LineRenderer> ().positionCount);
		// Each new stroke first needs a release, so the previous stroke is finished before the
		// next press.
		Game.Do ("release", "press 0 0", "drag 1 0", "enter Collider Water");
		Assert.NotNull (Creator.activeLine);
		Game.Do ("hit Collider Wall");
		Assert.Null (Creator.activeLine);
		Game.Do ("release", "press 0 0", "drag 1 0", "enter Collider Blocker");
		Assert.Null (Creator.activeLine);
		// One dynamic line is expected for each ended stroke: the first ended by leaving the area,
		// the second by the wall and the third by the blocker.
		Assert.Equal (3, Engine.Objects.Count (o => o.name == "Line(Clone)" && o.GetComponent<Rigidbody2D> ().bodyType == RigidbodyType2D.Dynamic));
	}

	[Fact]
	public void TenLinesOrAStrokePastLength50ShowTheMaxTextAndRefuseMore () {
		Game.Play (1);
		// Eleven draws: the eleventh is refused, so the count stays at 10.
		for (int line = 0; line < 11; line++) {
			Game.DrawLine ();
		}
		Assert.Equal (10, Creator.lineCount);
		Assert.Equal (10, Engine.Objects.Count (o => o.name == "Line(Clone)"));
		Assert.True (Game.Get ("MaxText").activeSelf);

		Game.Play (1);
		// Four back-and-forth segments of 10 units make the stroke 40 long.
		Game.Do ("press -5 0", "drag 5 0", "drag -5 0", "drag 5 0", "drag -5 0");
		Assert.False (Game.Get ("MaxText").activeSelf);
		// The next two drags would bring it to 50 and then 55, and neither point is expected to be
		// added.
		Game.Do ("drag 5 0", "drag 0 0", "release");
		Assert.True (Game.Get ("MaxText").activeSelf);
		Assert.Equal (5, GameObject.Find ("Line(Clone)").GetComponent<LineRenderer> ().positionCount);
		// Only one line is counted across the long stroke and this extra draw.
		Game.DrawLine ();
		Assert.Equal (1, Creator.lineCount);
	}

	[Fact]
	public void EachWinScriptWinsOnItsOwnCondition () {
		Game.Play (1);
		GameObject player = Body ("Player", "Player1");
		Body ("Other", "Untagged");
		Body ("Border", "DownBorder");
		Body ("First", "Collider1");
		Body ("Second", "Collider2");
		Body ("Shape", "Line");
		Body ("Collider", "Untagged");
		Body ("Red", "Untagged").AddComponent<RedWinLine> ();
		Body ("S2", "Untagged").AddComponent<Script2> ();
		Body ("S5", "Untagged").AddComponent<Script5> ();
		GameObject pair = Body ("S6", "Untagged");
		pair.AddComponent<Script6> ();
		Body ("S7a", "Untagged").AddComponent<Script7> ();
		Body ("S7b", "Untagged").AddComponent<Script7> ();
		Body ("Bowl", "Untagged").AddComponent<ScriptBowl> ();
		Body ("SeeSaw", "Untagged").AddComponent<ScriptSeeSaw> ();
		Body ("C", "Untagged").AddComponent<ScriptCollider> ();
		Body ("T", "Untagged").AddComponent<ScriptTrigger> ();
		Body ("T2", "Untagged").AddComponent<ScriptTrigger2> ();
		Body ("Zone", "Untagged").AddComponent<LineTriggerDetection> ();
		Transform bucket = Body ("Bucket", "Untagged").AddComponent<ScriptBucketUpsideDown> ().transform;
		GameObject both = Body ("C2", "Untagged");
		both.AddComponent<ScriptCollider2> ();
		// Advances one frame before any contact is sent.
		Engine.RunFrame ();

		// Clears the static win flag first, so each check sees only a win caused by its own
		// commands.
		bool Wins (params string[] commands) {
			TimeCount.isWon = false;
			Game.Do (commands);
			return TimeCount.isWon;
		}
		Assert.False (Wins ("hit Red Collider"));
		Assert.True (Wins ("hit Red Other"));
		Assert.Equal (Color.red, Game.Get<SpriteRenderer> ("Red").color);
		Assert.False (Wins ("hit S2 Other", "hit S5 Other", "hit S6 Other", "hit T Other", "enter Other T"));
		Assert.True (Wins ("hit S2 Player"));
		Assert.Equal (RigidbodyType2D.Static, player.GetComponent<Rigidbody2D> ().bodyType);
		Assert.True (Wins ("hit S5 Player"));
		Assert.True (Wins ("hit S6 Player"));
		Assert.Equal (RigidbodyType2D.Static, pair.GetComponent<Rigidbody2D> ().bodyType);
		// A win is expected only once both Script7 objects have been hit.
		Assert.False (Wins ("hit S7a Player"));
		Assert.True (Wins ("hit S7b Player"));
		Assert.False (Wins ("hit Bowl Other", "hit SeeSaw Other", "hit C Player"));
		Assert.True (Wins ("hit Bowl Border"));
		Assert.True (Wins ("hit SeeSaw Border"));
		Assert.True (Wins ("hit C First"));
		Assert.True (Wins ("enter Player T"));
		// Entering T2 wins only on the second entry.
		Assert.False (Wins ("enter Player T2"));
		Assert.True (Wins ("enter Player T2"));
		Assert.False (Wins ("enter Player Zone"));
		Assert.True (Wins ("enter Shape Zone"));
		Assert.Equal (RigidbodyType2D.Static, Game.Get<Rigidbody2D> ("Shape").bodyType);
		// 170 degrees does not win, but 170 + 9.6 = 179.6 does. The further 180 brings the bucket
		// to 359.6 degrees before the C2 checks.
		bucket.Rotate (new Vector3 (0, 0, 170));
		Assert.False (Wins ("wait 0.01"));
		bucket.Rotate (new Vector3 (0, 0, 9.6f));
		Assert.True (Wins ("wait 0.01"));
		bucket.Rotate (new Vector3 (0, 0, 180));
		// Hitting First twice is not enough; the win comes after Second.
		Assert.False (Wins ("hit C2 First", "hit C2 First"));
		Assert.True (Wins ("hit C2 Second"));
	}

	/// <summary>Opens the win screen as TimeCount leaves it, for a level of 30 s and 3 lines.</summary>
	static void Win (int level, float timeLeft, int lines) {
		LevelManager.selectedLevelno = level;
		LevelController.time = TimeCount.actualTime = 30;
		LevelController.shapeno = 3;
		TimeCount.timeOut = timeLeft;
		// A negative time left means overtime. For example, -4 gives 30 - (-4) = 34, shown as
		// "34:00".
		TimeCount.resultTime = timeLeft > 0 ? timeLeft : 30 - timeLeft;
		TimeCount.resultShape = lines;
		Game.Load ("LevelCompleteScene");
	}

	[Fact]
	public void AWinGreysTheStarsItMissesAndOnlyTheFirstAdvancesLevelReached () {
		Game.Start ();
		// Overtime with 4 lines against a limit of 3 greys the time star, hides both star backs
		// and turns both results red. Only the success key is saved as 1.
		Win (5, -4, 4);
		Assert.False (Game.Get<Image> ("TimeStarBack").enabled);
		Assert.False (Game.Get<Image> ("ShapeStarBack").enabled);
		Assert.Equal (Color.gray, Game.Get<Image> ("TimeStar").color);
		Assert.Equal (Color.red, Game.Get<Text> ("Result_Time").color);
		Assert.Equal ("34:00", Game.Get<Text> ("Result_Time").text);
		Assert.Equal (Color.red, Game.Get<Text> ("Result_Shape").color);
		Assert.Equal (new [] { 1, 0, 0 }, new [] { "Success_Star5", "Time_Star5", "Shape_Star5" }.Select (key => PlayerPrefs.GetInt (key)));
		Assert.Equal (1, PlayerPrefs.GetInt ("levelReached"));
		// A clean win then sets all three star keys to 1, while levelReached is expected to stay
		// unchanged.
		Win (5, 10, 3);
		Assert.Equal (new [] { 1, 1, 1 }, new [] { "Success_Star5", "Time_Star5", "Shape_Star5" }.Select (key => PlayerPrefs.GetInt (key)));
		Assert.Equal (1, PlayerPrefs.GetInt ("levelReached"));
		Game.Do ("escape");
		Assert.Equal ("LevelScene", Game.Scene);
	}

	[Fact]
	public void TheLastLevelHasNoNext () {
		Game.Start ();
		// At level 80 the Next button is hidden and Menu and Retry are both placed at x 100.
		Win (80, 10, 3);
		Assert.False (Game.Get ("Next").activeSelf);
		Assert.Equal (100f, Game.Get ("Menu").transform.position.x);
		Assert.Equal (100f, Game.Get ("Retry").transform.position.x);
	}

	[Fact]
	public void TheBestTimeIsTheFirstWinInsideTheLimitThenAnyFaster () {
		Game.Start ();
		// 12 s left of 30 is stored as a best time of 30 - 12 = 18.
		Win (3, 12, 1);
		Assert.Equal (18f, PlayerPrefs.GetFloat ("Level_3_time"));
		// 20 s is slower than 18, and overtime is not stored at all, so 18 stays.
		Win (3, 10, 1);
		Win (3, -1, 1);
		Assert.Equal (18f, PlayerPrefs.GetFloat ("Level_3_time"));
		// 20 s left gives 10 s, which is faster and replaces 18.
		Win (3, 20, 1);
		Assert.Equal (10f, PlayerPrefs.GetFloat ("Level_3_time"));
	}
}
