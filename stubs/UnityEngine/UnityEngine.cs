// A stand-in for the Unity engine, the scripts' host, which can't run here and is not rebuilt. It holds only the
// members the scripts call, under Unity's names, and the host's part (Host): objects, the frame loop, coroutines on
// game time and scene loads. There is no device and no renderer: GUI draws nothing, Resources finds no assets, and
// Quit, OpenURL and Android calls are recorded in Host.calls and written to the log (standard error).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static implicit operator bool (Object o) => (object) o != null && !o.destroyed;

		public static T[] FindObjectsOfType<T> () where T : Object => Host.objects.Where (g => g.active).SelectMany (g => g.components).OfType<T> ().ToArray ();
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		internal readonly List<Component> components = new List<Component> ();
		bool isActive = true;

		public GameObject (string name)
		{
			this.name = name;
			Host.objects.Add (this);
			AddComponent<Transform> ();
		}

		public Transform transform => (Transform) components [0];

		public bool active { get => isActive; set => SetActive (value); }

		public void SetActive (bool value)
		{
			isActive = value;
			if (value)
				foreach (var b in components.OfType<MonoBehaviour> ().ToArray ())
					b.Wake ();
		}

		public T AddComponent<T> () where T : Component, new ()
		{
			var component = new T { gameObject = this, name = name };
			components.Add (component);
			if (isActive && component is MonoBehaviour b)
				b.Wake ();
			return component;
		}

		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();

		public static GameObject FindGameObjectWithTag (string tag) => Host.objects.FirstOrDefault (g => g.active && g.tag == tag);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public T GetComponent<T> () => gameObject.GetComponent<T> ();
	}

	public class Transform : Component
	{
		Transform parentTransform;
		readonly List<Transform> children = new List<Transform> ();
		public Vector3 eulerAngles;

		public Transform parent { get => parentTransform; set { parentTransform = value; value.children.Add (this); } }

		public Transform GetChild (int index) => children [index];

		public void Rotate (float xAngle, float yAngle, float zAngle) => eulerAngles = new Vector3 (eulerAngles.x + xAngle, eulerAngles.y + yAngle, eulerAngles.z + zAngle);
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		bool awoke;
		internal bool started;

		internal void Wake ()
		{
			if (!awoke) {
				awoke = true;
				Send ("Awake");
			}
		}

		// Calls one of the script's messages (Awake, Start, Update, OnGUI), public or not, if it has it.
		internal void Send (string message) => GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (this, BindingFlags.DoNotWrapExceptions, null, null, null);

		public Coroutine StartCoroutine (IEnumerator routine)
		{
			var coroutine = new Coroutine { owner = this, routine = routine };
			Host.Step (coroutine);
			return coroutine;
		}

		public static void print (object message) => Debug.Log (message);
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal int frame;
		internal double until;
		internal bool atEndOfFrame;
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds (float seconds) => this.seconds = seconds;
	}

	public sealed class WaitForEndOfFrame { }

	/// <summary>
	/// The host's part: the objects of the loaded scenes, the frame loop and what was asked of the device.
	/// </summary>
	public static class Host
	{
		public static readonly List<GameObject> objects = new List<GameObject> ();
		public static readonly List<string> calls = new List<string> ();
		public static readonly List<Coroutine> routines = new List<Coroutine> ();
		internal static readonly List<GameObject> unloading = new List<GameObject> ();
		static int frame;
		static double time;

		/// <summary>A fresh start: no objects, routines or saved prefs, and game time running.</summary>
		public static void Reset ()
		{
			objects.Clear ();
			calls.Clear ();
			routines.Clear ();
			unloading.Clear ();
			PlayerPrefs.DeleteAll ();
			Time.timeScale = 1;
			Application.loadedLevelName = null;
			AndroidJavaObject.made = 0;
		}

		/// <summary>
		/// Runs frames of the given length: Start once before the first Update, Update, the routines that are due, OnGUI,
		/// the routines waiting for the end of the frame, and then the unloading of the scene that a LoadLevel left.
		/// </summary>
		public static void RunFrames (int count, float length)
		{
			for (int n = 0; n < count; n++) {
				frame++;
				Time.deltaTime = length * Time.timeScale;
				time += Time.deltaTime;
				foreach (var b in Live ())
					if (!b.started) {
						b.started = true;
						b.Send ("Start");
					}
				foreach (var b in Live ())
					if (b.started)
						b.Send ("Update");
				foreach (var c in routines.ToArray ())
					if (!c.atEndOfFrame && c.frame < frame && time >= c.until)
						Step (c);
				foreach (var b in Live ())
					b.Send ("OnGUI");
				foreach (var c in routines.ToArray ())
					if (c.atEndOfFrame)
						Step (c);
				foreach (var g in unloading) {
					g.destroyed = true;
					g.components.ForEach (c => c.destroyed = true);
					objects.Remove (g);
				}
				unloading.Clear ();
				routines.RemoveAll (c => !c.owner);
			}
		}

		static MonoBehaviour[] Live () => Object.FindObjectsOfType<MonoBehaviour> ().Where (b => b.enabled).ToArray ();

		// Runs a routine to its next yield and keeps it, with what it waits for, until it ends.
		internal static void Step (Coroutine c)
		{
			if (!c.routine.MoveNext ()) {
				routines.Remove (c);
				return;
			}
			c.frame = frame;
			c.atEndOfFrame = c.routine.Current is WaitForEndOfFrame;
			c.until = time + (c.routine.Current is WaitForSeconds wait ? wait.seconds : 0);
			if (!routines.Contains (c))
				routines.Add (c);
		}

		internal static void Record (string call)
		{
			calls.Add (call);
			Debug.Log (call);
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	public static class Mathf
	{
		public static int FloorToInt (float f) => (int) Math.Floor (f);

		public static float SmoothStep (float from, float to, float t)
		{
			t = Math.Clamp (t, 0f, 1f);
			t = t * t * (3 - 2 * t);
			return from + (to - from) * t;
		}
	}

	public static class Screen
	{
		public static int width = 800, height = 480;
	}

	/// <summary>Saved settings, kept in memory.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object> ();

		public static int GetInt (string key, int defaultValue = 0) => prefs.TryGetValue (key, out var v) && v is int i ? i : defaultValue;
		public static float GetFloat (string key, float defaultValue = 0) => prefs.TryGetValue (key, out var v) && v is float f ? f : defaultValue;
		public static string GetString (string key, string defaultValue = "") => prefs.TryGetValue (key, out var v) && v is string s ? s : defaultValue;
		public static void SetInt (string key, int value) => prefs [key] = value;
		public static void SetFloat (string key, float value) => prefs [key] = value;
		public static void SetString (string key, string value) => prefs [key] = value;
		public static void DeleteAll () => prefs.Clear ();
	}

	public static class Application
	{
		public static string identifier;
		static readonly List<string> levels = new List<string> ();

		public static int loadedLevel => levels.IndexOf (loadedLevelName);
		public static string loadedLevelName { get; internal set; }

		// Records the level; the current scene's objects end at the end of the frame, and the host builds the next.
		public static void LoadLevel (string name)
		{
			if (!levels.Contains (name))
				levels.Add (name);
			loadedLevelName = name;
			Host.unloading.AddRange (Host.objects);
		}

		public static void LoadLevel (int index) => LoadLevel (levels [index]);
		public static void Quit () => Host.Record ("Quit");
		public static void OpenURL (string url) => Host.Record ("OpenURL " + url);
	}

	public static class Debug
	{
		public static void Log (object message) => Console.Error.WriteLine (message);
	}

	public static class Resources
	{
		public static T[] LoadAll<T> (string path) => Array.Empty<T> ();
	}

	public class AudioSource : Behaviour
	{
		public bool mute, isPlaying;
		public void Play () => isPlaying = true;
		public void PlayOneShot (AudioClip clip) => isPlaying = true;
	}

	public class AudioClip : Object { }

	public class Sprite : Object { }

	public enum TextureFormat { RGB24 = 3 }

	public class Texture2D : Object
	{
		public Texture2D (int width, int height, TextureFormat textureFormat, bool mipChain) { }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color green => new Color (0, 1, 0, 1);
	}

	public static class GUI
	{
		public static void Box (Rect position, string text) { }
	}

	[AttributeUsage (AttributeTargets.Field)]
	public sealed class HideInInspector : Attribute { }

	/// <summary>A Java object on the device; every call is recorded, and a call's result is its type's default.</summary>
	public class AndroidJavaObject
	{
		internal static int made;
		internal string id;

		internal AndroidJavaObject () { }

		public AndroidJavaObject (string className, params object[] args)
		{
			id = className + "#" + ++made;
			Host.Record ("new " + id + "(" + string.Join (", ", args) + ")");
		}

		public void Call (string methodName, params object[] args) => Host.Record (id + "." + methodName + "(" + string.Join (", ", args) + ")");

		public T Call<T> (string methodName, params object[] args)
		{
			Call (methodName, args);
			return default;
		}

		// A string field reads as its name, "Class.FIELD"; any other stands for the field's object.
		public T GetStatic<T> (string fieldName)
		{
			Host.Record (id + "." + fieldName);
			object field = typeof (T) == typeof (string) ? id + "." + fieldName : new AndroidJavaObject { id = id + "." + fieldName };
			return (T) field;
		}

		public override string ToString () => id;
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass (string className) => id = className;
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
		public Color color;
	}

	public class Image : Behaviour
	{
		public float fillAmount = 1;
		public Sprite overrideSprite;
	}

	public class RawImage : Behaviour { }

	public class Button : Behaviour
	{
		public Image image;
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; internal set; }
	}

	public static class SceneManager
	{
		public static Scene GetActiveScene () => new Scene { name = Application.loadedLevelName };
	}
}

namespace UnityEngine.EventSystems
{
	public interface IPointerClickHandler
	{
		void OnPointerClick (PointerEventData eventData);
	}

	public class PointerEventData { }
}

namespace UnityEngine.SocialPlatforms.Impl
{
	// Only makes `using UnityEngine.SocialPlatforms;` and `.Impl` resolve; the scripts use nothing in them.
	class Placeholder { }
}
