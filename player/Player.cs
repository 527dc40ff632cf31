// The player's commands over the Unity stand-in: click, flick, wait, show, quit.
// Screen: 640 x 1136 pixels, origin bottom left; the camera shows 100 pixels a world unit.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Static command layer over the engine. Each command advances time only through Engine.Step, so
/// the game sees input exactly as frames pass.
/// </summary>
public static class Player
{
	/// <summary>
	/// One simulated frame in seconds. Wait turns seconds into a count of these, for example wait
	/// 0.5 gives RoundToInt(30) = 30 steps.
	/// </summary>
	public const float frame = 1f / 60f;

	public static void Start(string prefsPath)
	{
		// Music starts go to the log. A level load rebuilds the scene from PlayerPrefs.Path, not
		// from the path first passed in.
		Engine.OnPlay = PrintMusic;
		Engine.OnLoadLevel = () => Scene.Start(PlayerPrefs.Path);
		Scene.Start(prefsPath);
		// One step after building lets the scene's first frame run before any command arrives.
		Engine.Step();
	}

	// 一行のコマンドを実行する。quit で false
	public static bool Run(string line)
	{
		// RemoveEmptyEntries ignores repeated spaces. A blank line or one starting with # is
		// skipped unlogged and still returns true.
		string[] w = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0 || w[0].StartsWith("#")) return true;
		Engine.Log("> " + line.Trim());
		try {
			switch (w[0]) {
			case "quit": return false;
			// A missing argument raises IndexOutOfRangeException and a non-number raises
			// FormatException. Both are caught below, while any other exception propagates.
			case "wait": Wait(Num(w[1])); break;
			// The rest of the line is joined back with single spaces, so names with a space such
			// as "Main Camera" can be clicked.
			case "click": Click(string.Join(" ", w.Skip(1))); break;
			case "flick": Flick(Num(w[1]), Num(w[2]), Num(w[3]), Num(w[4])); break;
			case "show": Engine.Log(w.Length > 1 ? ShowObject(string.Join(" ", w.Skip(1))) : Show()); break;
			default: Engine.Log("unknown command: " + w[0]); break;
			}
		} catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException) {
			Engine.Log("bad numbers: " + line.Trim() + " (wait SECONDS, flick X1 Y1 X2 Y2)");
		}
		return true;
	}

	/// <summary>
	/// Parses with the invariant culture, so "0.5" reads the same whatever the machine's locale.
	/// </summary>
	static float Num(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	public static void Wait(float seconds)
	{
		// Zero or negative seconds give no steps, and 0.01 s rounds up to one step.
		for (int i = 0; i < Mathf.RoundToInt(seconds / frame); i++) Engine.Step();
	}

	// Unity の UI Button が押されたときと同じく OnClickButton を呼ぶ
	public static void Click(string name)
	{
		GameObject go = GameObject.Find(name);
		if (go == null) { Engine.Log("no object " + name); return; }
		// Every component with an OnClickButton, public or not, is called in component order. An
		// exception inside one is counted in Engine.Errors and logged, and the remaining
		// components still run.
		foreach (Component c in go.GetComponents<Component>()) {
			MethodInfo m = c.GetType().GetMethod("OnClickButton", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (m == null) continue;
			try { m.Invoke(c, null); }
			catch (TargetInvocationException e) { Engine.Errors++; Engine.Log("Exception in " + c.GetType().Name + ".OnClickButton: " + e.InnerException); }
		}
		// A single step after all the calls lets the frame react to the click.
		Engine.Step();
	}

	// 指一本で (x1,y1) から (x2,y2) へ払う
	public static void Flick(float x1, float y1, float x2, float y2)
	{
		const int steps = 6;
		// Seven frames: i = 0 is Began at (x1,y1), i = 1..5 are Moved at t = i/6, and i = 6 is
		// Ended at (x2,y2). The mouse goes down on the first frame, is held through 0..5 and goes
		// up on the last.
		for (int i = 0; i <= steps; i++) {
			float t = (float)i / steps;
			TouchPhase phase = i == 0 ? TouchPhase.Began : i == steps ? TouchPhase.Ended : TouchPhase.Moved;
			Vector2 p = new Vector2(x1 + (x2 - x1) * t, y1 + (y2 - y1) * t);
			Engine.SetTouches(new Touch(0, p, phase));
			Engine.SetMouse(p, i == 0, i < steps, i == steps);
			Engine.Step();
		}
		// A final eighth step with no touches and the mouse released at the end point, so scripts
		// see the finger gone.
		Engine.SetTouches();
		Engine.SetMouse(new Vector3(x2, y2, 0), false, false, false);
		Engine.Step();
	}

	public static gameMain Game()
	{
		return (gameMain)GameObject.Find("Main Camera").GetComponent(typeof(gameMain));
	}

	// 今画面に見えているもの: シーン番号、モード、コイン、見えている文字
	public static string Show()
	{
		gameMain gm = Game();
		// Text is listed only if enabled, non-empty, not fully transparent and on screen, with
		// line breaks shown as " / ".
		string s = "scene " + gm.gameScene + "  mode " + gm.modeSelect + "  coins " + gm.coinTotal + "  matchStatus " + gm.matchStatus;
		foreach (GameObject go in Engine.Objects) {
			Text t = go.GetComponent<Text>();
			if (t == null || !t.enabled || string.IsNullOrEmpty(t.text) || t.color.a <= 0) continue;
			if (OnScreen(go)) s += "\n  " + go.name + ": " + t.text.Replace("\n", " / ");
		}
		foreach (GameObject go in Engine.Objects) {
			SpriteRenderer r = go.GetComponent<SpriteRenderer>();
			// Sprites named without a slash are skipped, such as the field-named placeholders
			// Scene.Wire makes. The 3.2 and 5.68 bounds are half the 640 x 1136 view at 100 pixels
			// a unit.
			if (r == null || !r.enabled || r.sprite == null || !r.sprite.name.Contains("/") || r.color.a <= 0) continue;
			Vector3 p = go.transform.position, k = go.transform.localScale;
			if (k.x != 0 && k.y != 0 && Mathf.Abs(p.x) < 3.2f && Mathf.Abs(p.y) < 5.68f) s += "\n  " + go.name + " draws " + r.sprite.name;
		}
		return s;
	}

	// 親のパネルごと画面の中にあるか (canvas pixels, centre 0,0; the panels park outside at 500 and more)
	static bool OnScreen(GameObject go)
	{
		Vector3 p = Vector3.zero;
		// Walks up the parents table. TryGetValue swaps in the parent's name and Find resolves it,
		// ending when no entry or no object remains. Local positions add up, and a zero x or y
		// scale anywhere hides the text. Example: (0,20) on a panel parked at (500,0) sums to x
		// 500, past 400.
		for (string name = go.name; go != null; go = Scene.parents.TryGetValue(name, out name) ? GameObject.Find(name) : null) {
			Vector3 k = go.transform.localScale;
			if (k.x == 0 || k.y == 0) return false;
			p = p + go.transform.localPosition;
		}
		return Mathf.Abs(p.x) < 400 && Mathf.Abs(p.y) < 480;
	}

	public static string ShowObject(string name)
	{
		GameObject go = GameObject.Find(name);
		if (go == null) return "no object " + name;
		// Lists only public instance fields, formatted by Value.
		string s = name + " (tag " + go.tag + ") at " + go.transform.position;
		foreach (Component c in go.GetComponents<Component>()) {
			s += "\n  " + c.GetType().Name + ":";
			foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
				s += " " + f.Name + "=" + Value(f.GetValue(c));
		}
		return s;
	}

	static string Value(object v)
	{
		// Strings are tested before IEnumerable so they print quoted rather than as a list of
		// characters. Collections recurse element by element.
		if (v is string) return "\"" + v + "\"";
		if (v is IEnumerable e) return "[" + string.Join(", ", e.Cast<object>().Select(Value)) + "]";
		// Unity objects print by name, or "null" when they compare equal to null.
		if (v is UnityEngine.Object o) return o == null ? "null" : o.name;
		return v == null ? "null" : Convert.ToString(v, CultureInfo.InvariantCulture);
	}

	static void PrintMusic(AudioSource a)
	{
		// Logs only audio sources on an object carrying musicManager with a clip set, and marks
		// the clip muted when the listener volume is 0.
		if (a.GetComponent<musicManager>() != null && a.clip != null)
			Engine.Log("music: " + a.clip.name + (AudioListener.volume == 0 ? " (muted)" : ""));
	}
}
