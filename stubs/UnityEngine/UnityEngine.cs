// A plain stand-in for the Unity engine: only what the scripts call, with frames run by Engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public static class Engine
{
	public static List<GameObject> objects = new();
	public static float time, step = 0.125f;
	public static Action<string> build;
	internal static string load;
	static List<(Component owner, IEnumerator routine, float at)> routines = new();

	internal static void Begin(Component owner, IEnumerator routine)
	{
		if (routine.MoveNext())
			routines.Add((owner, routine, time + (routine.Current is WaitForSeconds w ? w.seconds : step)));
	}

	// Two frames more: the input's own, and one that starts a level it loads.
	public static void Run(float seconds)
	{
		for (int frames = (int)(seconds / step) + 2; frames > 0; frames--) Frame();
	}

	static void Frame()
	{
		time += step;
		foreach (var o in objects.ToArray())
			foreach (var c in o.components.ToArray())
				if (!c.started) { c.started = true; c.Call("Awake"); c.Call("Start"); }
		foreach (var r in routines.ToArray())
			if (r.at <= time) { routines.Remove(r); if (objects.Contains(r.owner.gameObject)) Begin(r.owner, r.routine); }
		Send("Update");
		Send("OnGUI");
		Input.down = false;
		if (load == null) return;
		objects.RemoveAll(o => !o.keep);
		Application.loadedLevelName = load;
		load = null;
		build(Application.loadedLevelName);
	}

	static void Send(string message)
	{
		foreach (var o in objects.ToArray()) if (o.active) o.SendMessage(message);
	}
}

public class Object
{
	public string name;
	/// <summary>
	/// Only null is false here; in Unity a destroyed object also compares false.
	/// </summary>
	public static implicit operator bool(Object o) => o is not null;
	/// <summary>
	/// Removes the object and its children at once, where Unity waits for the end of the frame.
	/// </summary>
	public static void DestroyObject(Object o)
	{
		var go = (GameObject)o;
		Engine.objects.Remove(go);
		go.transform.children.ForEach(DestroyObject);
	}
	public static void DontDestroyOnLoad(Object o) => ((Component)o).gameObject.keep = true;
}

public class GameObject : Object
{
	public string tag;
	public bool active = true;
	public Transform transform;
	internal bool keep;
	internal List<Component> components = new();

	public GameObject(string name)
	{
		this.name = name;
		transform = AddComponent<Transform>();
		Engine.objects.Add(this);
	}

	/// <summary>
	/// Finds inactive objects too, unlike Unity, which returns only active ones.
	/// </summary>
	public static GameObject Find(string name) => Engine.objects.Find(o => o.name == name);
	public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
	public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);

	public Component AddComponent(Type type)
	{
		foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
			if (!components.Exists(r.type.IsInstanceOfType)) AddComponent(r.type);
		var c = (Component)Activator.CreateInstance(type);
		c.gameObject = this;
		c.name = name;
		components.Add(c);
		return c;
	}

	public void SendMessage(string message, object value = null)
	{
		foreach (var c in components.ToArray()) c.Call(message, value);
	}
}

public class Component : Object
{
	public GameObject gameObject;
	internal bool started;
	public Transform transform => gameObject.transform;
	public AudioSource audio => gameObject.GetComponent<AudioSource>();

	internal void Call(string message, object value = null)
	{
		// GetMethod(string) finds only public methods, so scripts' messages must be public here;
		// Unity also calls private ones.
		var m = GetType().GetMethod(message);
		if (m?.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value }) is IEnumerator routine)
			Engine.Begin(this, routine);
	}
}

public class MonoBehaviour : Component
{
	public void Invoke(string message, float time) => Engine.Begin(this, Later(message, time));

	IEnumerator Later(string message, float time)
	{
		yield return new WaitForSeconds(time);
		Call(message);
	}
}

public class Transform : Component
{
	public Vector3 position;
	public Transform parent;
	internal List<GameObject> children => Engine.objects.FindAll(o => o.transform.parent == this);
	public void DetachChildren() => children.ForEach(o => o.transform.parent = null);
}

public class Collider : Component { public Vector3 size = new Vector3(1, 1, 1); }
public class GUITexture : Component { public bool enabled = true; }
public class AudioClip : Object { public float length; }
public class Texture : Object { public int width, height; }
public class GUIStyle { }
public class WaitForSeconds { public float seconds; public WaitForSeconds(float seconds) { this.seconds = seconds; } }
public class RequireComponent : Attribute { public Type type; public RequireComponent(Type type) { this.type = type; } }

public class AudioSource : Component
{
	public AudioClip clip;
	public bool loop, mute;
	public void Play() { if (clip && !mute) Debug.Log("plays " + clip.name); }
	public void PlayOneShot(AudioClip clip) { if (!mute) Debug.Log("plays once " + clip.name); }
}

public class Camera : Component
{
	/// <summary>
	/// Takes the first camera regardless of tag and throws when there is none; Unity returns the
	/// MainCamera-tagged one or null.
	/// </summary>
	public static Camera main => Engine.objects.Select(o => o.GetComponent<Camera>()).First(c => c);
	public Ray ScreenPointToRay(Vector3 point) => new Ray { origin = new Vector3(point.x, point.y, transform.position.z) };
}

public struct Vector2 { public float x, y; public Vector2(float x, float y) { this.x = x; this.y = y; } }

public struct Vector3
{
	public float x, y, z;
	public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
}

public struct Rect
{
	public float x, y, width, height;
	public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	public bool Contains(Vector2 p) => p.x >= x && p.x < x + width && p.y >= y && p.y < y + height;
}

public struct Color { public float r, g, b, a; public static Color white = new Color { r = 1, g = 1, b = 1, a = 1 }; }
public struct Ray { public Vector3 origin; }
public struct RaycastHit { public Collider collider; }

public static class Physics
{
	// Colliders are boxes of their size around their position; rays run along z from a screen point.
	public static bool Raycast(Ray ray, out RaycastHit hit, float distance)
	{
		// Takes the first hit in object order, not the nearest as Unity does.
		hit = new RaycastHit { collider = Engine.objects.Where(o => o.active).Select(o => o.GetComponent<Collider>()).FirstOrDefault(c => c && Hits(c, ray.origin, distance)) };
		return hit.collider;
	}

	static bool Hits(Collider c, Vector3 from, float distance)
	{
		Vector3 p = c.transform.position, size = c.size;
		float t = p.z - size.z / 2 - from.z;
		return t >= 0 && t <= distance && Math.Abs(from.x - p.x) <= size.x / 2 && Math.Abs(from.y - p.y) <= size.y / 2;
	}
}

public static class GUI
{
	public static Color color;
	public static bool Button(Rect rect, Texture image, GUIStyle style) => Input.down && rect.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
}

public static class Input
{
	public static Vector3 mousePosition;
	public static bool down;
	public static bool GetMouseButtonDown(int button) => down && button == 0;
}

public static class PlayerPrefs
{
	/// <summary>
	/// Kept in memory only and lost when the process ends, unlike Unity, which stores prefs on
	/// disk.
	/// </summary>
	static Dictionary<string, int> values = new();
	public static void SetInt(string key, int value) => values[key] = value;
	public static int GetInt(string key) => values.TryGetValue(key, out int v) ? v : 0;
	public static void DeleteAll() => values.Clear();
}

public static class Application
{
	public static string loadedLevelName;
	public static void LoadLevel(string name) => Engine.load = name;
}

public static class Screen { public static int width = 800, height = 600; }
public static class Debug { public static void Log(object message) => Console.WriteLine(message); }
