// Stand-in for the Unity player: builds each level's objects as its scene would hold them, wired as the inspector
// would, calls Start, then reads one command a line and runs one frame after each (Update, then OnGUI).
using System;
using UnityEngine;

public static class Player
{
	public static void Main()
	{
		// Level 0 is built before any input is read, so the first command already acts on the
		// title objects; the loop stops when standard input ends.
		Open(0);
		string line;
		while ((line = Console.ReadLine()) != null)
			Run(line);
	}

	public static void Run(string command)
	{
		string[] word = command.Split(' ');
		// A command without an argument gets an empty arg, so "press" and "show" work alone, while
		// "mouse 10 20" reads both word[1] and word[2].
		string arg = word.Length > 1 ? word[1] : "";
		switch (word[0])
		{
			// Find only matches active objects, so clicking a hidden or unknown name sends
			// nothing, yet a frame still runs.
			case "click": GameObject.Find(arg)?.SendMessage("OnMouseDown"); break;
			// "key 3" gives Alpha0 + 3, which is Alpha3 (51); the key counts as down for just this
			// one frame.
			case "key": Input.keyDown = KeyCode.Alpha0 + int.Parse(arg); break;
			case "axis": Input.axes["Vertical"] = float.Parse(arg); break;
			case "wheel": Input.axes["Mouse ScrollWheel"] = float.Parse(arg); break;
			case "mouse": Input.mousePosition = new Vector3(float.Parse(arg), float.Parse(word[2]), 0); break;
			case "press": Input.mouseButton0 = true; break;
			case "release": Input.mouseButton0 = false; break;
			// Passes the Hero's Collider to the target; only level 2 builds an object named Hero.
			case "touch": GameObject.Find(arg)?.SendMessage("OnTriggerEnter", GameObject.Find("Hero").GetComponent<Collider>()); break;
			case "show": Show(); break;
		}
		// Every line, even an unrecognized command, advances exactly one frame.
		Frame();
	}

	static void Frame()
	{
		// A fixed step of 0.1 s, so ten frames move Time.time to about 1.0.
		Time.deltaTime = 0.1f;
		Send("Update");
		Send("OnGUI");
		// Time advances only after Update and OnGUI, so scripts see the time at the start of the
		// frame.
		Time.time += Time.deltaTime;
		// Key and axes last one frame, while mouse position and button stay until another command
		// changes them.
		Input.keyDown = KeyCode.None;
		Input.axes.Clear();
		// Opening waits until the frame is over, so a LoadLevel call never clears the scene in the
		// middle of a Send pass.
		if (Application.levelToLoad >= 0)
			Open(Application.levelToLoad);
	}

	static void Send(string message)
	{
		// Loops over a copy because handlers may add or destroy objects; Contains skips objects
		// destroyed earlier in the same pass, and objects made during the pass miss this message.
		foreach (GameObject g in GameObject.scene.ToArray())
			if (g.active && GameObject.scene.Contains(g))
				g.SendMessage(message);
	}

	static void Show()
	{
		foreach (GameObject g in GameObject.scene)
		{
			if (!g.active)
				continue;
			string line = g.name;
			// An object at the origin prints only its name and any other details.
			if (!Equals(g.transform.position, new Vector3()))
				line += " at " + g.transform.position;
			if (g.GetComponent<GUIText>() != null)
				line += " text \"" + g.GetComponent<GUIText>().text + "\"";
			if (g.GetComponent<Renderer>() != null)
				line += " texture offset " + g.GetComponent<Renderer>().material.mainTextureOffset;
			// GUI keeps only the last drawn texture and rect, so that draw is reported on the
			// cursor's line.
			if (g.GetComponent<CursorScript>() != null && GUI.drawnTexture != null)
				line += " draws " + GUI.drawnTexture.name + " at " + GUI.drawnRect + (Screen.showCursor ? "" : ", system cursor hidden");
			Console.WriteLine(line);
		}
	}

	// The levels' scenes: 0 title, 1 editor, 2 game room, 3 cartridge maker, 4 cartridge shelf.
	public static void Open(int level)
	{
		GameObject.scene.Clear();
		Application.loadedLevel = level;
		// Resetting to -1 stops Frame from reopening the level again on the next frame.
		Application.levelToLoad = -1;
		// Every level gets the cursor object first, with its two textures.
		CursorScript cursor = Make<CursorScript>("Cursor");
		cursor.Cursor1 = new Texture2D { name = "Cursor1" };
		cursor.Cursor2 = new Texture2D { name = "Cursor2" };
		if (level == 0)
		{
			Make<TitleScreenButtons>("Play").Button = 1;
			Make<TitleScreenButtons>("Editor").Button = 2;
		}
		else if (level == 1)
		{
			EditorManagerScript manager = Make<EditorManagerScript>("EditorManager");
			manager.TileAnzeigenObject = Tile("TileAnzeige", manager);
			manager.TileAnzeigenObject.AddComponent<TileAnzeigeScript>().EditorManagerObject = manager.gameObject;
			for (int i = 1; i <= 36; i++)
				typeof(EditorManagerScript).GetField("Tile" + i).SetValue(manager, Tile("Tile" + i, manager));
			for (int i = 0; i <= 9; i++)
			{
				EditorButtonScript button = Make<EditorButtonScript>("Button" + i);
				button.ButtonNumber = i;
				button.EditorManagerObject = manager.gameObject;
				button.TileAnzeigenObject = manager.TileAnzeigenObject;
			}
			UploadButtonScript upload = Make<UploadButtonScript>("Upload");
			upload.UploadLevel = 1;
			upload.EditorManagerObject = manager.gameObject;
			Make<BackButton>("Back").BackToTitle = 1;
		}
		else if (level == 2)
		{
			GameManagerScript manager = Make<GameManagerScript>("GameManager");
			manager.HP = 3;
			manager.Key = 1;
			manager.DoorSound = Make<AudioSource>("DoorSound");
			manager.SlashSound = Make<AudioSource>("SlashSound");
			manager.HudText = Make<GUIText>("HUD");
			HeroScript hero = Make<HeroScript>("Hero");
			hero.gameObject.tag = "Player";
			hero.gameObject.AddComponent<Collider>();
			hero.HeroAnimation = Make<AnimationScript>("HeroAnimation").gameObject;
			hero.HeroAnimation.AddComponent<Renderer>();
			hero.HeroSlash = Hidden("HeroSlash");
			Make<DoorScript>("Door").GameManagerObject = manager.gameObject;
			EnemyScript enemy = Make<EnemyScript>("Enemy");
			enemy.GameManagerObject = manager.gameObject;
			enemy.SlashEffect = Hidden("SlashEffect");
			Make<BackButton>("Back").BackToTitle = 0;
		}
		else if (level == 3)
		{
			CartridgeScript cartridge = Cartridge("Cartridge", 0, "");
			foreach (string part in new[] { "Cartridge", "Cover", "CoverArt" })
			{
				foreach (string way in new[] { "Down", "Up" })
				{
					CartridgeMakerButtons button = Make<CartridgeMakerButtons>(part + way);
					button.Cartridge = cartridge.gameObject;
					// Sets CartridgeButton, CoverButton or CoverArtButton to 2 on an Up button and
					// 1 on a Down button.
					typeof(CartridgeMakerButtons).GetField(part + "Button").SetValue(button, way == "Up" ? 2 : 1);
				}
			}
			HSController hs = Make<HSController>("HSController");
			// The environment variable, when set, replaces the upload address.
			hs.addAdventureURL = Environment.GetEnvironmentVariable("ADVENTURE_SERVER_URL") ?? hs.addAdventureURL;
			UploadButtonScript upload = Make<UploadButtonScript>("Upload");
			upload.UploadLevel = 2;
			upload.CartridgeObject = cartridge.gameObject;
			upload.HSControllerObject = hs.gameObject;
			Make<BackButton>("Back").BackToTitle = 0;
		}
		else if (level == 4)
		{
			// Shelf cartridges get Clickable 1, unlike the maker's cartridge, which gets 0.
			Cartridge("Cartridge1", 1, "111111122221122221122221122221111111111");
			// The second cartridge is moved to x = 10, so show prints its position.
			Cartridge("Cartridge2", 1, "222222233332233332233332233332222222222").transform.position = new Vector3(10, 0, 0);
			Make<BackButton>("Back").BackToTitle = 1;
		}
		// Start is sent only after every reference of the level is wired.
		Send("Start");
	}

	static T Make<T>(string name) where T : Component, new()
	{
		return new GameObject(name).AddComponent<T>();
	}

	static GameObject Hidden(string name)
	{
		GameObject hidden = new GameObject(name);
		// Inactive objects are skipped by Find, Send and Show until a script activates them.
		hidden.active = false;
		return hidden;
	}

	// A tile with its ten variants, hidden until BuildTile shows one.
	static GameObject Tile(string name, EditorManagerScript manager)
	{
		TileScript tile = Make<TileScript>(name);
		tile.EditorManagerObject = manager.gameObject;
		tile.TileObjects = new GameObject[10];
		for (int i = 0; i <= 9; i++)
			tile.TileObjects[i] = Hidden(name + " variant " + i);
		return tile.gameObject;
	}

	// A cartridge with the ten variants of each of its three parts.
	static CartridgeScript Cartridge(string name, int clickable, string adventureCode)
	{
		CartridgeScript cartridge = Make<CartridgeScript>(name);
		cartridge.Clickable = clickable;
		cartridge.MyAdventureCode = adventureCode;
		foreach (string part in new[] { "CartridgeObject", "CoverObject", "CoverArtObject" })
			for (int i = 0; i <= 9; i++)
				typeof(CartridgeScript).GetField(part + i).SetValue(cartridge, Hidden(name + " " + part + i));
		return cartridge;
	}
}
