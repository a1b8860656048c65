// Plain stand-in for the Unity engine: only what the game's scripts, the player and the tests call.
// No physics, no rendering: what a script sets is kept so it can be read; the player (player/) drives the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		// Destroying a GameObject takes it out of the open level.
		public static void Destroy(Object obj)
		{
			GameObject.scene.Remove(obj as GameObject);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public string tag { get { return gameObject.tag; } }
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.GetComponent<Renderer>(); } }

		public Component GetComponent(Type type)
		{
			return gameObject.GetComponent(type);
		}
	}

	public class MonoBehaviour : Component
	{
		// Runs the coroutine through; a WWW it yields has already finished.
		public void StartCoroutine(IEnumerator routine)
		{
			while (routine.MoveNext()) { }
		}
	}

	public class GameObject : Object
	{
		// The objects of the open level, in the order they were made.
		public static List<GameObject> scene = new List<GameObject>();

		public string tag = "Untagged";
		public bool active = true;
		public Transform transform;
		List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}

		public static GameObject Find(string name)
		{
			return scene.Find(g => g.active && g.name == name);
		}

		public Component GetComponent(Type type)
		{
			return components.Find(type.IsInstanceOfType);
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		// Calls the method of that name, public or not, on every component that has one.
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component component in components.ToArray())
			{
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
				if (method != null)
					method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
			}
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class Material : Object
	{
		public Vector2 mainTextureOffset;
		public Vector2 mainTextureScale = new Vector2(1, 1);

		public void SetTextureOffset(string propertyName, Vector2 offset)
		{
			mainTextureOffset = offset;
		}

		public void SetTextureScale(string propertyName, Vector2 scale)
		{
			mainTextureScale = scale;
		}
	}

	public class Texture2D : Object { }

	public class Collider : Component { }

	public class GUIText : Component
	{
		public string text = "";
	}

	public class AudioSource : Component
	{
		public void Play()
		{
			Console.WriteLine("Sound: " + gameObject.name);
		}
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public override string ToString() { return "(" + x + ", " + y + ")"; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public override string ToString() { return "(" + x + ", " + y + ", " + width + " x " + height + ")"; }
	}

	public enum KeyCode { None = 0, Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9 }

	// Input state the player sets for each frame.
	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool mouseButton0;
		public static KeyCode keyDown;
		public static Dictionary<string, float> axes = new Dictionary<string, float>();

		public static float GetAxisRaw(string axisName)
		{
			float value;
			axes.TryGetValue(axisName, out value);
			return value;
		}

		public static float GetAxis(string axisName)
		{
			return GetAxisRaw(axisName);
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return key == keyDown;
		}

		public static bool GetMouseButton(int button)
		{
			return button == 0 && mouseButton0;
		}
	}

	// Advanced by the player.
	public static class Time
	{
		public static float time;
		public static float deltaTime;
	}

	public static class Screen
	{
		public static int width = 800;
		public static int height = 600;
		public static bool showCursor = true;
	}

	public static class GUI
	{
		// What was drawn last, so it can be seen.
		public static Rect drawnRect;
		public static Texture2D drawnTexture;

		public static void DrawTexture(Rect position, Texture2D image)
		{
			drawnRect = position;
			drawnTexture = image;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Application
	{
		public static int loadedLevel;
		// The level asked for by LoadLevel; the player opens it at the end of the frame.
		public static int levelToLoad = -1;

		public static void LoadLevel(int index)
		{
			Console.WriteLine("LoadLevel " + index);
			levelToLoad = index;
		}
	}

	// In memory only.
	public static class PlayerPrefs
	{
		static Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static bool HasKey(string key) { return prefs.ContainsKey(key); }
		public static string GetString(string key) { return prefs.TryGetValue(key, out object value) ? (string)value : ""; }
		public static void SetString(string key, string value) { prefs[key] = value; }
		public static int GetInt(string key) { return prefs.TryGetValue(key, out object value) ? (int)value : 0; }
		public static void SetInt(string key, int value) { prefs[key] = value; }
		public static void DeleteAll() { prefs.Clear(); }
	}

	// A real HTTP GET, done when it is made.
	public class WWW
	{
		static HttpClient client = new HttpClient();
		public string text = "";
		public string error;

		public WWW(string url)
		{
			try
			{
				text = client.GetStringAsync(url).GetAwaiter().GetResult();
			}
			catch (Exception e)
			{
				error = e.Message;
			}
		}

		public static string EscapeURL(string s)
		{
			return Uri.EscapeDataString(s);
		}
	}
}
