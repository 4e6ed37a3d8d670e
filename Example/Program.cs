// The start: does the editor's part for the scripts on stubs/UnityEngine.
using System;
using System.Linq;
using UnityEngine;

public static class Game
{
	static string[] levels = { "Chandigarh", "Delhi", "Punjab", "ZombieScene" };
	/// <summary>
	/// Index-aligned with levels: Build picks the finish script at a level's position, so a loaded
	/// level missing from levels indexes at -1 and throws.
	/// </summary>
	static Type[] finishes = { typeof(Level1_Unlocker), typeof(Level2_Unlocker), typeof(Level3_Unlocker), typeof(Level4_unlocker) };

	public static void Main()
	{
		Console.WriteLine(Begin());
		for (string line; (line = Console.ReadLine()) != null;)
			try { Console.WriteLine(Do(line)); } catch (Exception e) { Console.WriteLine(e.Message); }
	}

	public static string Begin()
	{
		// Must be set before the first load, since a frame that applies a pending load calls build
		// right away.
		Engine.build = Build;
		var music = new GameObject("Music").AddComponent<sound>();
		music.musicTrack = new AudioClip { name = "track", length = 2 };
		music.graphic.texture = music.soundoff.texture = new Texture { width = 64, height = 64 };
		music.soundoff.offset = new Vector2(70, 0);
		music.startPoint.relative = new Vector2(0.8f, 0.05f);
		Application.LoadLevel("MainMenu");
		// LoadLevel only records the name; the two frames of "wait 0" apply it, build the menu,
		// then start its scripts.
		return Do("wait 0");
	}

	static void Build(string level)
	{
		if (level != "MainMenu")
		{
			new GameObject("Finish").AddComponent(finishes[Array.IndexOf(levels, level)]);
			return;
		}
		new GameObject("Camera").AddComponent<Camera>();
		var menu = new GameObject("Menu").AddComponent<MenuLevelLock>();
		menu.gameObject.AddComponent<AudioSource>();
		menu.Sound = new AudioClip { name = "click" };
		for (int i = 1; i <= 4; i++)
		{
			foreach (var state in new[] { "Unlocked", "Locked" })
				Set(menu, "level" + i + state, new GameObject("Level" + i + state).AddComponent<GUITexture>());
			var collider = new GameObject("Level" + i + "Collider");
			// Colliders sit at x 150, 300, 450 and 600, y 300, each 100 pixels wide, so "click 150
			// 300" lands on level 1.
			collider.transform.position = new Vector3(150 * i, 300, 10);
			collider.AddComponent<Collider>().size = new Vector3(100, 100, 1);
			Set(menu, "level" + i + "Collider", collider);
		}
	}

	static void Set(MenuLevelLock menu, string field, object value) => typeof(MenuLevelLock).GetField(field).SetValue(menu, value);

	public static string Do(string line)
	{
		var words = line.Split(' ');
		if (words[0] == "click") { Input.mousePosition = new Vector3(float.Parse(words[1]), float.Parse(words[2]), 0); Input.down = true; }
		// Outside a level no object is named Finish, so Find gives null, this throws, and Main
		// prints the message.
		if (words[0] == "touch") GameObject.Find("Finish").SendMessage("OnTriggerEnter", new GameObject(words[1]) { tag = words[1] }.AddComponent<Collider>());
		if (words[0] == "add") new GameObject(words[1]).AddComponent(typeof(sound).Assembly.GetType(words[1]));
		// Every command runs at least two frames; only wait adds more, one per 0.125 s.
		Engine.Run(words[0] == "wait" ? float.Parse(words[1]) : 0);
		// Objects without a GUITexture count as shown, since a null enabled is not false.
		return Application.loadedLevelName + ": " + string.Join(" ", Engine.objects.Where(o => o.active && o.GetComponent<GUITexture>()?.enabled != false).Select(o => o.name));
	}
}
