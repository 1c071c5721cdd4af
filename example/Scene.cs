// Builds in code the scene that the Unity editor holds for the game: the objects, names, tags,
// components and wiring that its scripts rely on. Sounds are named clips with
// no samples. Roots are built inactive, wired, then activated, as when Unity loads a scene.
using System.Collections.Generic;
using UnityEngine;

public static class Scene {
	/// <summary>
	/// Filled by Root and replaced on each Build; Build activates these in creation order only
	/// after all wiring is done.
	/// </summary>
	static List<GameObject> roots;

	public static void Build() {
		Player.Reset();
		AppManager.toggle = true; // statics start fresh, as at launch
		roots = new List<GameObject>();
		AudioClip click = new AudioClip("click");

		GameObject camera = Root("camera");
		// Camera.main finds the camera by this tag.
		camera.tag = "MainCamera";
		camera.transform.position = new Vector3(0, 0, -10);
		camera.AddComponent<Camera>();
		camera.AddComponent<AppManager>();

		GameObject exit = Root("exit");
		// Through the stub camera at (0, 0, -10), a y of -1000 maps to screen y -1000 + 512 =
		// -488, below the screen.
		exit.transform.position = new Vector3(0, -1000, 0);
		exit.AddComponent<AudioSource>();
		exit.AddComponent<ExitApp>().toolAudio = click;

		GameObject title = Root("mainScreen");
		title.AddComponent<AudioSource>();
		mainScreen main = title.AddComponent<mainScreen>();
		main.toolAudio = click;
		main.logo = Make("logo", title);
		main.character = Make("character", title);
		main.start = Make("start", title);
		main.start.AddComponent<Collider>();
		main.background = Make("background", title);
		main.music = Make("music", title);
		main.contentAd = Make("contentAd", title);
		main.contentAd.AddComponent<AdContent>();

		GameObject selection = Root("characterSelection");
		selection.AddComponent<AudioSource>();
		characterSelectionScreen select = selection.AddComponent<characterSelectionScreen>();
		select.toolAudio = click;
		select._mainScreen = title;
		main._nextScreen = selection;

		GameObject game = Root("game");
		// Screen x is 1000 + 384 = 1384, off the 768-wide screen; generateCharacter in
		// functionalScreen moves it to (0, 0, 9).
		game.transform.position = new Vector3(1000, 0, 9);
		functionalScreen screen = game.AddComponent<functionalScreen>();
		select._nextScreen = game;
		// These names must equal the argument generateCharacter is sent, since it keeps active
		// only the character whose name matches.
		screen.characters = new GameObject[] { Make("boy", game), Make("girl", game) };
		screen.screenObjects = new GameObject[] { Make("undo", game) };

		screen.teeth = Make("teeth", game);
		screen.teeth.AddComponent<AudioSource>();
		teeth teeth = screen.teeth.AddComponent<teeth>();
		teeth.toolAudio = click;
		teeth._teeth = new tk2dSprite[16];
		int[] spriteIds = { 32, 31, 31, 30, 30, 31, 31, 32 };
		for (int i = 0; i < 16; i++) {
			// Teeth 0 to 7 are the upper row u1..u8 at y 60, and 8 to 15 the lower row d1..d8 at y
			// -60; x is i % 8 * 40 - 140, so u1 sits at -140 and d3 (i = 10) at -60.
			GameObject tooth = Part((i < 8 ? "u" : "d") + (i % 8 + 1), screen.teeth, "tooth");
			tooth.transform.localPosition = new Vector3(i % 8 * 40 - 140, i < 8 ? 60 : -60, 0);
			// Sprite ids repeat per row by i % 8 and mirror about the middle: 32 at both ends, 30
			// at the two centre teeth.
			teeth._teeth[i] = Sprite(tooth, spriteIds[i % 8]);
			foreach (string spot in new string[] { "tartar", "dirt", "hole", "sticker" }) {
				// Each tooth gets four collider children, each tagged with its own name and
				// starting at sprite 0, so a path like game/teeth/d3/hole reaches one.
				Sprite(Part(spot, tooth, spot), 0);
			}
		}
		Part("mouth", game, "mouth");

		GameObject palette = Make("palette", game);
		Sprite(Make("red", palette), 0).color = new Color(1, 0, 0, 1);
		Sprite(Make("blue", palette), 0).color = new Color(0, 0, 1, 1);
		Sprite(Make("star", palette), 40);
		Sprite(Make("eraser", palette), 34);
		// Hidden after building: activeSelf stays false, so activating the game root later leaves
		// the palette and its children inactive.
		palette.SetActive(false);
		GameObject window = Make("teethWindow", game);
		Sprite(Make("white", window), 31);
		Sprite(Make("gold", window), 60);
		window.SetActive(false);

		GameObject toolbox = Make("tools", game);
		tools tools = toolbox.AddComponent<tools>();
		screen.tools = toolbox;
		tools._water = Sprite(Make("glass", toolbox), 28);
		tools._tip = Sprite(Make("tip", toolbox), 55);
		string[] names = { "drill", "forcep", "handpiece", "suck", "water", "whitener", "probe", "polish", "sticker" };
		for (int i = 0; i < names.Length; i++) {
			GameObject instrument = Part(names[i], toolbox, "Untagged");
			// Nine tools in one row at y -200, x from -320 to 320 in steps of 80, and z -5.
			instrument.transform.localPosition = new Vector3(i * 80 - 320, -200, -5);
			instrument.AddComponent<AudioSource>();
			tool tool = instrument.AddComponent<tool>();
			tool.toolAudio = new AudioClip(names[i]);
			// Each tool's mainCollider child sits 60 above it and carries its own collider, audio
			// source, sprite and mainCollider script.
			tool.mainCollider = Part("mainCollider", instrument, "Untagged");
			tool.mainCollider.transform.localPosition = new Vector3(0, 60, 0);
			tool.mainCollider.AddComponent<AudioSource>();
			Sprite(tool.mainCollider, 0);
			mainCollider tip = tool.mainCollider.AddComponent<mainCollider>();
			tip._tools = toolbox;
			tip.sounds = new AudioClip[] { new AudioClip(names[i] + " action") };
			tip.colorPalette = palette;
			tip._functionalScreen = game;
			if (names[i] == "drill") instrument.AddComponent<tk2dSpriteAnimator>();
			if (names[i] == "water") Make("water", instrument).SetActive(false);
			// The grid that shows the chosen colour or sticker; mainCollider places "2" left, others right.
			if (names[i] == "polish" || names[i] == "sticker") tip.teethPolishGrid = Sprite(Make(names[i] == "polish" ? "2" : "1", instrument), 0);
		}

		GameObject reference = Root("referenceForcep");
		reference.tag = "referenceForcep";
		Sprite(reference, 57);
		reference.AddComponent<AudioSource>();
		referenceForcep forcep = reference.AddComponent<referenceForcep>();
		forcep.toolAudio = click;
		forcep.tool = Find("game/tools/forcep");
		forcep._functionalScreen = game;
		forcep._teethWindow = window;
		forcep._adContent = main.contentAd;

		Root("ads").AddComponent<GoogleMobileAdsDemoScript>();

		// Activating roots last means every OnEnable the stub fires runs with all the fields above
		// already set.
		foreach (GameObject root in roots) {
			root.SetActive(true);
		}
	}

	// The object at a path of names from a root, e.g. "game/teeth/d3/hole"; null if none.
	public static GameObject Find(string path) {
		// The first name picks a root through Player.Root; each later name must be a direct child,
		// and when several children share it the last one wins. Any miss leaves found null and
		// ends the loop.
		string[] names = path.Split('/');
		GameObject found = Player.Root(names[0]);
		for (int i = 1; i < names.Length && found != null; i++) {
			GameObject child = null;
			foreach (Transform t in found.transform) {
				if (t.name == names[i]) child = t.gameObject;
			}
			found = child;
		}
		return found;
	}

	/// <summary>
	/// Roots start inactive, so components added while building get no OnEnable from AddComponent;
	/// children made under them are active themselves but inactive in the hierarchy.
	/// </summary>
	static GameObject Root(string name) {
		GameObject root = new GameObject(name);
		root.SetActive(false);
		roots.Add(root);
		return root;
	}

	static GameObject Make(string name, GameObject parent) {
		GameObject made = new GameObject(name);
		made.transform.parent = parent.transform;
		return made;
	}

	// A part that the mouse or a tool can touch.
	static GameObject Part(string name, GameObject parent, string tag) {
		GameObject part = Make(name, parent);
		part.tag = tag;
		part.AddComponent<Collider>();
		return part;
	}

	static tk2dSprite Sprite(GameObject g, int spriteId) {
		tk2dSprite sprite = g.AddComponent<tk2dSprite>();
		sprite.SetSprite(spriteId);
		return sprite;
	}
}
