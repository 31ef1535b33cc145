/*
 * Registers a builder for each named level in Application.levels and runs the game as a console
 * loop. Main loads the level named by the first argument, or splash, and then plays each typed
 * line. After each line it prints the level name, whether the cursor is hidden, every scene
 * object's position and the GUI texts drawn. Play turns a line into Input state or a scene change
 * and advances the Player for the requested frames. River builds the river level from a root
 * object and children placed by Make.
 */
using System;
using UnityEngine;

// The host: builds the levels, plays typed lines and prints the screen.
public static class Program {

	public static void AddLevels() {
		var levels = Application.levels;
		levels["splash"] = () => {
			var splash = new GameObject("splash").AddComponent<SplashScreen>();
			splash.gameObject.AddComponent<GUITexture>();
			splash.DelayTime = 2;
			splash.NextLevel = "menu";
		};
		levels["menu"] = () => {
			var menu = new GameObject("menu").AddComponent<GameMenu>();
			menu.gameObject.AddComponent<AudioSource>();
			menu.myguiTexture = menu.gameObject.AddComponent<GUITexture>();
			menu.ToggleButton = new GameMenu.CToggleButton { Width = 40, Height = 40 };
			menu.MenuButton = new[] { Button("Main", -50, "loading"), Button("Keluar", 10, "quit") };
		};
		levels["loading"] = () => new GameObject("loading").AddComponent<LoadLevelLoading>().levelToLoad = "sungai kota";
		levels["ulang"] = () => new GameObject("ulang").AddComponent<reload>();
		levels["sungai kota"] = River;
	}

	static GameMenu.CMenuButton Button(string caption, int offsetTop, string level) =>
		new GameMenu.CMenuButton { Caption = caption, OffsetLeft = -60, OffsetTop = offsetTop, Width = 120, Height = 40, LoadLevel = level };

	static void River() {
		var sungai = new GameObject("sungai");
		sungai.transform.Translate(8, 0, 8);
		sungai.AddComponent<PrefabZero>();
		sungai.AddComponent<MouseOff>().showMouse = true;
		var sampah = new GameObject("sampah");
		// The GameObject constructor adds every new object to Player.scene. Taking sampah back out
		// keeps it from getting frames, physics or triggers and from being printed, while copies
		// made by Instantiate enter the scene as sampah(Clone).
		Player.scene.Remove(sampah);
		sampah.AddComponent<Rigidbody>().velocity = new Vector3(-2, 0);
		sampah.AddComponent<Collider>().size = new Vector3(1, 1, 1);
		sampah.AddComponent<ConstantForce>();
		sampah.AddComponent<ambangin>().permukaanAir = 0;
		var penyampah = Make("penyampah", sungai);
		penyampah.AddComponent<Penyampah>().target = new[] { sampah };
		Make("sudut 1", penyampah, 20, -4);
		Make("sudut 2", penyampah, 22, 4);
		Make("pemicu", sungai, 10, 0, 20).AddComponent<triggerSampah>();
		var jaring = Make("jaring", sungai);
		var geser = jaring.AddComponent<geserin>();
		geser.batasZmin = -4;
		geser.batasZMax = 4;
		var net = Make("batas jaring", jaring, 0, 0, 2);
		net.AddComponent<AudioSource>();
		net.AddComponent<batasSampah>().suara.Add(new AudioClip { name = "plung" });
		Make("batas ujung", sungai, -3, 0, 20).AddComponent<batasSampah>();
		Make("skor", sungai).AddComponent<skore>();
	}

	/// <summary>
	/// Positions are local: the parent is set before Translate, so x and z are offsets from the
	/// parent. A positive triggerWidth adds a trigger box 1 wide in x, 10 high and triggerWidth
	/// deep in z.
	/// </summary>
	static GameObject Make(string name, GameObject parent, float x = 0, float z = 0, float triggerWidth = 0) {
		var made = new GameObject(name);
		made.transform.parent = parent.transform;
		made.transform.Translate(x, 0, z);
		if (triggerWidth > 0) {
			var box = made.AddComponent<Collider>();
			box.size = new Vector3(1, 10, triggerWidth);
			box.isTrigger = true;
		}
		return made;
	}

	public static void Main(string[] args) {
		AddLevels();
		Player.Load(args.Length > 0 ? args[0] : "splash");
		string line;
		while (!Application.quit && (line = Console.ReadLine()) != null) {
			Play(line);
			Console.WriteLine("== " + Application.loadedLevelName + (Screen.showCursor ? "" : ", no cursor"));
			foreach (var made in Player.scene) Console.WriteLine(made.name + " " + made.transform.position);
			foreach (var text in GUI.drawn) Console.WriteLine(text);
		}
	}

	public static void Play(string line) {
		int frames = 1;
		Input.horizontal = 0;
		Input.hold = line.StartsWith("hold ");
		if (line.StartsWith("scene ")) new ChangeScene().ChangeToScene(line.Substring(6));
		else foreach (var word in line.Split(' ')) {
			var point = word.Split(',');
			// Number words set the frame count, and the last one wins. Left and right add up, so a
			// line with both cancels out.
			if (int.TryParse(word, out int n)) frames = n;
			Input.horizontal += word == "left" ? -1 : word == "right" ? 1 : 0;
			Input.escape |= word == "esc";
			if (point.Length == 2) {
				Input.mouse = new Vector3(float.Parse(point[0]), float.Parse(point[1]));
				// A line starting with hold keeps Input.hold set and never clicks, so only
				// RepeatButton answers its point.
				Input.click = !Input.hold;
			}
		}
		// Frame clears escape and click after each frame, so esc and a click reach only the first
		// frame, while horizontal and hold last for all of them.
		for (int i = 0; i < frames && !Application.quit; i++) Player.Frame();
	}
}
