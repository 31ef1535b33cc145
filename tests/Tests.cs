/*
 * xUnit tests drive the game through Program.Play the way the console host does: they load a level
 * by name, play typed lines and check the level reached, positions, the static skore counters and
 * the drawn GUI text. The scene, Application, Input and the score are all static, so the
 * constructor registers the levels again and clears quit. Each test also loads its level before
 * playing.
 */
using UnityEngine;
using Xunit;

public class Tests {

	public Tests() {
		Program.AddLevels();
		Application.quit = false;
	}

	// Plays a typed line; tells the level after it.
	static string Play(string line, string level = null) {
		if (level != null) Player.Load(level);
		Program.Play(line);
		return Application.loadedLevelName;
	}

	/// <summary>
	/// FindLast returns the newest object of that name, so the latest copy wins when several exist.
	/// </summary>
	static Transform Find(string name) => Player.scene.FindLast(g => g.name == name)?.transform;

	static Transform River() {
		Play("1", "sungai kota");
		return Find("sampah(Clone)");
	}

	static void Drop(float x) {
		// The copy's unit box overlaps the pemicu box centred at x = 10 while their centres are
		// under 1 apart, since the overlap test compares twice the distance with the summed sizes.
		// At x = 11 the frame played afterwards is the one that can fire the trigger.
		Find("sampah(Clone)").position = new Vector3(x, 0);
		Play("1");
	}

	[Fact]
	public void SplashLoadsItsNextLevelAfterTheDelay() {
		// 110 frames at 0.02 s make 2.2 s, past the DelayTime of 2 set for splash.
		Assert.Equal("menu", Play("110", "splash"));
		Player.Load("splash");
		Find("splash").GetComponentInChildren<SplashScreen>().NextLevel = "";
		Assert.Equal("splash", Play("110"));
		Assert.Equal(800, Find("splash").guiTexture.pixelInset.width);
	}

	[Fact]
	public void MenuMutesAndLoadsOrQuits() {
		Play("20,20", "menu");
		var sound = Find("menu").audio;
		Assert.Equal("loading", Play("400,270"));
		Assert.True(sound.mute);
		Play("400,330", "menu");
		Assert.True(Application.quit);
	}

	[Fact]
	public void ChangeToSceneLoadsThatLevel() {
		Assert.Equal("ulang", Play("scene ulang", "menu"));
	}

	[Fact]
	public void LoadingWaitsASecond() {
		// 45 frames are 0.9 s, still short of a second; 10 more make 1.1 s.
		Assert.Equal("loading", Play("45", "loading"));
		Assert.Equal("sungai kota", Play("10"));
	}

	[Fact]
	public void RetryLoadsTheRiver() {
		Assert.Equal("sungai kota", Play("1", "ulang"));
	}

	[Fact]
	public void RiverHidesTheCursorUntilEscape() {
		River();
		Assert.False(Screen.showCursor);
		Play("esc");
		Assert.True(Screen.showCursor);
	}

	[Fact]
	public void RubbishSpawnsBetweenTheCorners() {
		var rubbish = River();
		Assert.InRange(rubbish.position.x, 19.9f, 22);
		Assert.InRange(rubbish.position.y, -0.01f, 0);
		Assert.InRange(rubbish.GetComponentInChildren<ConstantForce>().torque.y, -0.03f, 0.03f);
	}

	[Fact]
	public void TriggerSpawnsTheNextUntilTheLast() {
		River();
		Drop(11);
		Assert.Equal(39, skore.maxEnemy);
		skore.maxEnemy = 1;
		Drop(11);
		Assert.Equal(2, Player.scene.FindAll(g => g.name == "sampah(Clone)").Count);
	}

	[Fact]
	public void RubbishFloatsAtTheWaterLine() {
		var body = River().rigidbody;
		foreach (var y in new[] { -1, 1 }) {
			body.transform.position = new Vector3(15, y);
			body.velocity = Vector3.zero;
			Play("1");
			Assert.Equal(y < 0, body.velocity.y > 0);
		}
	}

	[Fact]
	public void NetMovesWithinItsLimits() {
		Play("right 10", "sungai kota");
		Assert.Equal(-1, Find("jaring").position.z, 0.001);
		// Hold keeps Input.hold for all 100 frames and never clicks, so only a RepeatButton under
		// (85, 85) acts. The net should end at batasZMax = 4, allowing a small overshoot.
		Play("hold 85,85 100");
		Assert.InRange(Find("jaring").position.z, 3.99f, 4.11f);
	}

	[Fact]
	public void NetCatchesAndTheEndMissesUntilTheGameEnds() {
		var console = new System.IO.StringWriter();
		// Redirecting the console lets the test check that the only output is the net's one sound.
		System.Console.SetOut(console);
		River();
		Drop(11);
		Drop(11);
		foreach (var x in new[] { 0.5f, -2.5f, 0.5f }) {
			skore.menang = skore.SkorGagal > 0;
			Drop(x);
		}
		Assert.Equal(1, skore.SkorSukses);
		Assert.Equal(1, skore.SkorGagal);
		Assert.Equal("sound plung", console.ToString().Trim());
	}

	[Fact]
	public void ScoreShowsWinAndLossAndEscapeQuits() {
		River();
		skore.SkorSukses = 25;
		skore.SkorGagal = 8;
		Play("1");
		Assert.False(skore.menang);
		skore.SkorSukses = 30;
		Play("1");
		// Items 2 and 3 of the drawn texts: 30 successes minus 8 failures give 22.
		Assert.Equal(new[] { "sukses(30) - Gagal(8) = Skor 22/40", "SUKSES" }, GUI.drawn.GetRange(2, 2));
		Play("2", "ulang");
		skore.SkorGagal += 10;
		Play("esc");
		Assert.Equal(new[] { "sukses(0) - Gagal(10) = Skor -10/40", "GAGAL" }, GUI.drawn.GetRange(2, 2));
		Assert.True(Application.quit);
	}

	[Fact]
	public void RiverSnapsToTheOrigin() {
		River();
		Assert.Equal(new Vector3(20, 0, -4), Find("sudut 1").position);
	}
}
