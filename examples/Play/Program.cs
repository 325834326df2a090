// The start: does the engine's part and no more. It sets the Resources root, the persistent data
// folder and the screen, makes the start scene's object "GlobalScripts" with Orpheus_Application,
// and runs the frame loop until Application.Quit or the end of input. Input device: one action a
// line on standard input (tap <object path>, type <object path> <text>, swipe left|right|up|down,
// key <KeyCode>, wait <seconds>, show, quit); after each action the loop runs on for half a second.
// The game is made for phones: it runs as an Android phone.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using UnityEngine;
using UnityEngine.StandIn;

static class Program
{
	const float FRAME = 1f / 30f;
	const float AFTER_ACTION = 0.5f;
	const float SWIPE_PIXELS = 300f;

	static int Main()
	{
		Player.ResourcesRoot = Path.Combine(AppContext.BaseDirectory, "Resources");
		Player.DataPath = Environment.GetEnvironmentVariable("PLAY_DATA_PATH") ?? Path.Combine(AppContext.BaseDirectory, "PlayData");
		Directory.CreateDirectory(Player.DataPath);
		Player.SetScreen(1080, 1920);
		Player.Platform = RuntimePlatform.Android;
		if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("GAME_SERVER_URL")))
			Environment.SetEnvironmentVariable("GAME_SERVER_URL", "http://127.0.0.1:8080/AppRanking/main.do");

		// The start scene holds one object.
		new GameObject("GlobalScripts").AddComponent<Orpheus_Application>();

		// Piped input runs in game time only (each action, then half a second); at a terminal the
		// loop also runs in real time while waiting for a line.
		var lines = new BlockingCollection<string>();
		new Thread(() => { string l; while ((l = Console.ReadLine()) != null) lines.Add(l); lines.CompleteAdding(); }) { IsBackground = true }.Start();
		while (!Player.QuitCalled)
		{
			string line;
			if (Console.IsInputRedirected) { if (!lines.TryTake(out line, -1)) break; }
			else if (!lines.TryTake(out line)) { if (lines.IsCompleted) break; Frame(); Thread.Sleep((int)(FRAME * 1000)); continue; }
			line = line.Trim();
			if (line.Length == 0 || line.StartsWith("#")) continue;
			Console.WriteLine("> " + line + "   (t=" + Time.realtimeSinceStartup.ToString("0.0") + "s)");
			Do(line);
		}
		if (!Player.QuitCalled) { Application.Quit(); Frame(); }
		return Player.Errors.Count == 0 ? 0 : 1;
	}

	static void Do(string line)
	{
		string[] w = line.Split((char[])null, 2, StringSplitOptions.RemoveEmptyEntries);
		string arg = w.Length > 1 ? w[1].Trim() : "";
		switch (w[0])
		{
			case "tap":
				GameObject go = Pick(arg);
				if (go == null) return;
				// As the UI camera's ray: an object whose collider is off cannot be touched.
				Collider collider = go.GetComponent<Collider>();
				if (collider != null && !collider.enabled) { Console.WriteLine("not touchable now: " + PathOf(go)); return; }
				if (Covered(go)) return;
				UICamera.Tap(go, new Vector2(Screen.width / 2f, Screen.height / 2f));
				break;
			case "type":
				// As the phone's keyboard hands a field its text: the field's value becomes the text.
				string[] pt = arg.Split((char[])null, 2, StringSplitOptions.RemoveEmptyEntries);
				GameObject field = pt.Length > 0 ? Pick(pt[0]) : null;
				UIInput input = field == null ? null : field.GetComponent<UIInput>();
				if (input == null) { Console.WriteLine("type <path of an input field> <text>"); return; }
				if (Covered(field)) return;
				input.value = pt.Length > 1 ? pt[1] : "";
				break;
			case "swipe":
				Vector2 dir = arg == "left" ? new Vector2(-1, 0) : arg == "right" ? new Vector2(1, 0) : arg == "up" ? new Vector2(0, 1) : arg == "down" ? new Vector2(0, -1) : Vector2.zero;
				if (dir == Vector2.zero) { Console.WriteLine("swipe left|right|up|down"); return; }
				// On the board in the lower half, as a finger would be: the screen's exact centre is
				// the UI camera's origin, which the stage takes for "no press".
				Vector3 centre = new Vector3(Screen.width / 2f, Screen.height / 3f, 0f);
				Player.MousePosition = centre;
				Player.MouseButtons[0] = true;
				Frame();
				for (int i = 1; i <= 3; i++) { Player.MousePosition = centre + (Vector3)(dir * (SWIPE_PIXELS * i / 3f)); Frame(); }
				Player.MouseButtons[0] = false;
				Frame();
				break;
			case "key":
				if (!Enum.TryParse(arg, out KeyCode key)) { Console.WriteLine("keys: " + string.Join(" ", Enum.GetNames(typeof(KeyCode)))); return; }
				Player.Keys.Add(key);
				Frame();
				Player.Keys.Remove(key);
				break;
			case "wait":
				if (!float.TryParse(arg, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out float s)) { Console.WriteLine("wait <seconds>"); return; }
				// As a person waits: in real time too, so that the server's replies come in.
				for (float t = 0f; t < s - 0.0001f && !Player.QuitCalled; t += FRAME) { Frame(); Thread.Sleep((int)(FRAME * 1000)); }
				return;
			case "show":
				Stage stage = (Stage)UnityEngine.Object.FindObjectOfType(typeof(Stage));
				foreach (GameObject o in Player.Objects)
				{
					UILabel label = o.GetComponent<UILabel>();
					if (label != null && label.enabled && !string.IsNullOrEmpty(label.text))
						Console.WriteLine("  " + PathOf(o) + ": " + label.text.Replace("\n", "\\n"));
					UIInput typed = o.GetComponent<UIInput>();
					if (typed != null)
						Console.WriteLine("  " + PathOf(o) + ": \"" + typed.value + "\"");
					// Pictures say what labels do not. The views name no sprite, so a named one is the
					// code's (a stage icon's state and stars, a result, the 3-2-1 count): its name. A
					// row of unnamed ones that the code turns on and off (Star_1.., Hammer_1..): how
					// many show. A check box: whether its FGSprite shows. The cards: the board below.
					UISprite sprite = o.GetComponent<UISprite>();
					if (sprite != null && !(stage != null && Under(o, stage.transform)))
					{
						if (sprite.enabled && !string.IsNullOrEmpty(sprite.spriteName))
							Console.WriteLine("  " + PathOf(o) + ": [" + sprite.spriteName + "]");
						else if (string.IsNullOrEmpty(sprite.spriteName) && o.name.EndsWith("_1"))
						{
							string row = o.name.Substring(0, o.name.Length - 1);
							UISprite[] all = o.transform.parent.GetComponentsInChildren<UISprite>().Where(x => x.transform.parent == o.transform.parent && x.name.StartsWith(row)).ToArray();
							Console.WriteLine("  " + PathOf(o.transform.parent.gameObject) + "/" + row + "*: " + all.Count(x => x.enabled) + " of " + all.Length);
						}
					}
					Transform check = o.name == "CheckBox" ? o.transform.Find("FGSprite") : null;
					if (check != null)
						Console.WriteLine("  " + PathOf(check.gameObject) + ": " + (check.gameObject.activeSelf ? "[x]" : "[ ]"));
				}
				// The stage's board as the player sees it: top row first, 10000 a penalty card.
				if (stage != null)
					for (int y = 3; y >= 0; y--)
						Console.WriteLine("  board | " + string.Join(" ", Enumerable.Range(0, 4).Select(x => stage.BindGame.table.GetValue(x, y)).Select(v => v == 0 ? "    ." : v.ToString().PadLeft(5))));
				return;
			case "quit":
				Application.Quit();
				Frame();
				return;
			default:
				Console.WriteLine("actions: tap <object path>, type <object path> <text>, swipe left|right|up|down, key <KeyCode>, wait <seconds>, show, quit");
				return;
		}
		Run(AFTER_ACTION);
	}

	// The engine's ray hits the topmost collider at the tap. Kept simple here: a plane that the code
	// stretches over the screen (a popup's PopupBGPlane, its PopupFGPlane while it slides, a story's
	// BranchBG while its choice rows show, its VisualNovelFG while its text types) takes every tap on
	// what lies under it: what is in a panel of no greater depth, but not BranchBG's siblings (the
	// choice rows beside it lie above it). The code gives a popup's panels the depth -z: each popup
	// lies above those before it, its PopupPanel above its PopupBGPlane, its PopupFGPlane above both;
	// the views give the scenes' panels no depth (0), so they lie under every popup.
	static readonly string[] PLANES = { "PopupBGPlane", "PopupFGPlane", "BranchBG", "VisualNovelFG" };

	static bool Covered(GameObject go)
	{
		GameObject plane = Player.Objects.LastOrDefault(p => PLANES.Contains(p.name) && p != go && Depth(p) >= Depth(go) && !(p.name == "BranchBG" && Under(go, p.transform.parent)));
		if (plane != null) Console.WriteLine("covered by " + PathOf(plane) + ": " + PathOf(go));
		return plane != null;
	}

	static int Depth(GameObject go)
	{
		for (Transform t = go.transform; t != null; t = t.parent)
		{
			UIPanel panel = t.GetComponent<UIPanel>();
			if (panel != null) return panel.depth == 0 ? int.MinValue : panel.depth;
		}
		return int.MinValue;
	}

	static bool Under(GameObject go, Transform t)
	{
		for (Transform u = go.transform; u != null; u = u.parent) if (u == t) return true;
		return false;
	}

	static void Run(float seconds)
	{
		for (float t = 0f; t < seconds - 0.0001f && !Player.QuitCalled; t += FRAME) Frame();
	}

	static void Frame() { Player.Step(FRAME); }

	// The object whose hierarchy path is the given path, or ends with it (a unique name will do);
	// "path#n" takes the n-th of several, in the order they are listed.
	static GameObject Pick(string path)
	{
		int n, hash = path.LastIndexOf('#');
		if (hash > 0 && int.TryParse(path.Substring(hash + 1), out n)) path = path.Substring(0, hash); else n = 0;
		path = path.Trim('/');
		List<GameObject> found = Player.Objects.Where(o => { string p = PathOf(o); return p == path || p.EndsWith("/" + path); }).ToList();
		if (n == 0 && found.Count == 1) return found[0];
		if (n >= 1 && n <= found.Count) return found[n - 1];
		Console.WriteLine(found.Count == 0 ? "no active object " + path : "several objects end with " + path + ":\n  " + string.Join("\n  ", found.Select(PathOf)));
		return null;
	}

	static string PathOf(GameObject go)
	{
		string p = go.name;
		for (Transform t = go.transform.parent; t != null; t = t.parent) p = t.name + "/" + p;
		return p;
	}
}
