// The host: does the Unity player's part for the game. Builds the scene, then plays one command a
// line from standard input (README.md); what the game logs and what `show` asks is printed.
using System;
using System.Globalization;
using UnityEngine;

public static class Program {
	public static void Main() {
		Scene.Build();
		string line;
		// The quit flag is checked before each read, so once Player.quit is true no further line
		// is taken; end of input also stops the loop.
		while (!Player.quit && (line = Console.ReadLine()) != null) {
			string answer = Run(line);
			if (answer != null) Console.WriteLine(answer);
		}
	}

	// Plays one command; returns what it has to say, or null.
	public static string Run(string line) {
		// Spaces and tabs both separate words, and runs of them count once, so a blank or
		// all-space line gives no words and no answer.
		string[] w = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return null;
		// Any exception from a command, such as a missing word, an unknown object path or a bad
		// number, becomes a cannot-read answer, so one bad line never ends the loop.
		try {
			switch (w[0]) {
				case "send":
					// Three words send with no argument; with a fourth, it goes as a string, or,
					// when it starts with '@', as the transform of the object at the rest of the
					// path, e.g. "@game/teeth". Words past the fourth are ignored.
					if (w.Length == 3) At(w[1]).SendMessage(w[2]);
					else At(w[1]).SendMessage(w[2], w[3][0] == '@' ? (object)At(w[3].Substring(1)).transform : w[3]);
					return null;
				case "press":
					// The object's world position becomes a screen point through the main camera;
					// with no object tagged MainCamera, Camera.main is null and the call throws,
					// which is reported.
					return Mouse(At(w[1]), "OnMouseDown", Camera.main.WorldToScreenPoint(At(w[1]).transform.position));
				case "drag":
					return Mouse(At(w[1]), "OnMouseDrag", new Vector3(float.Parse(w[2], CultureInfo.InvariantCulture), float.Parse(w[3], CultureInfo.InvariantCulture), 0));
				case "release":
					return Mouse(At(w[1]), "OnMouseUp", Input.mousePosition);
				case "touch":
				case "leave":
					return Player.Touch(At(w[1]), At(w[2]), w[0] == "touch") ? null : "no contact: an object is inactive or its collider off";
				case "key":
					Player.Press(Enum.Parse(typeof(KeyCode), w[1]));
					return null;
				case "click":
					Player.Press(int.Parse(w[1]));
					return null;
				case "frames":
					Player.Frames(int.Parse(w[1]));
					return null;
				case "show":
					return Show(w[1], At(w[1]));
			}
		} catch (Exception e) {
			return "cannot read: " + line + " (" + e.Message + ")";
		}
		return "cannot read: " + line;
	}

	static GameObject At(string path) {
		GameObject g = Scene.Find(path);
		if (g == null) throw new ArgumentException("no object " + path);
		return g;
	}

	static string Mouse(GameObject g, string message, Vector3 screenPoint) {
		return Player.Mouse(g, message, screenPoint) ? null : "no contact: the object is inactive or its collider off";
	}

	static string Show(string path, GameObject g) {
		string text = path + ": active " + g.activeInHierarchy + ", position " + V(g.transform.position)
			+ ", rotation z " + N(g.transform.rotation.eulerAngles.z) + ", scale " + V(g.transform.localScale);
		tk2dSprite sprite = g.GetComponent<tk2dSprite>();
		if (sprite != null) {
			Color c = sprite.color;
			text += ", sprite " + sprite.spriteId + ", colour (" + N(c.r) + ", " + N(c.g) + ", " + N(c.b) + ", " + N(c.a) + ")";
		}
		tk2dSpriteAnimator animator = g.GetComponent<tk2dSpriteAnimator>();
		if (animator != null) text += ", animation " + (animator.playing ?? "stopped");
		if (g.collider != null) text += ", collider " + (g.collider.enabled ? "on" : "off");
		AudioSource a = g.audio;
		if (a != null && a.lastPlayed != null) text += ", sound " + a.lastPlayed.name + (a.isPlaying ? " playing" : " played");
		return text;
	}

	static string V(Vector3 v) {
		return "(" + N(v.x) + ", " + N(v.y) + ", " + N(v.z) + ")";
	}

	// Two decimals, and no "-0".
	static string N(float f) {
		// Rounding is done in double; adding 0 turns a rounded -0 into +0, so -0.004 prints as 0,
		// and trailing zeros are dropped, so 1.50 prints as 1.5.
		return (Math.Round(f, 2) + 0).ToString(CultureInfo.InvariantCulture);
	}
}
