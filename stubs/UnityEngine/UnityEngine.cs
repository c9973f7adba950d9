// Stand-in for the Unity engine, which can't run here: only the members that the scripts call,
// and the engine's own part (the frame loop, coroutines, animations that end, scene loads), kept plain.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
	}

	public class Texture2D : Object {}
	public class Sprite : Object {}
	public class AudioClip : Object {}

	public class GameObject : Object
	{
		internal static List<GameObject> scene = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		public bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			scene.Add(this);
		}
		public void SetActive(bool value)
		{
			active = value;
		}
		public static GameObject Find(string name)
		{
			return scene.Find(o => o.active && o.name == name);
		}
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}
		public T GetComponent<T>() where T : Component
		{
			return (T)components.Find(c => c is T);
		}
		/// <summary>
		/// A method that is missing is skipped silently here, while Unity's default SendMessage
		/// logs an error when no component receives the message.
		/// </summary>
		public void SendMessage(string methodName)
		{
			foreach (Component component in components.ToArray())
				component.Call(methodName);
		}
	}

	public class Component
	{
		public GameObject gameObject;
		internal bool started;

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
		internal void Call(string methodName)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (method != null)
				method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}

	public class MonoBehaviour : Component
	{
		internal static List<KeyValuePair<float, IEnumerator>> waiting = new List<KeyValuePair<float, IEnumerator>>();

		/// <summary>
		/// Runs the routine to its first yield at once, as Unity does, but here any yielded value
		/// other than WaitForSeconds throws InvalidCastException, whereas Unity also accepts null.
		/// </summary>
		public void StartCoroutine(IEnumerator routine)
		{
			Step(routine);
		}
		static void Step(IEnumerator routine)
		{
			if (routine.MoveNext())
				waiting.Add(new KeyValuePair<float, IEnumerator>(Time.time + ((WaitForSeconds)routine.Current).seconds, routine));
		}
		internal static void Resume()
		{
			foreach (KeyValuePair<float, IEnumerator> wait in waiting.ToArray())
			{
				if (Time.time >= wait.Key)
				{
					waiting.Remove(wait);
					Step(wait.Value);
				}
			}
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	/// <summary>
	/// The engine's loop: the host calls Frame once for each frame it plays.
	/// </summary>
	public static class Engine
	{
		public static void Frame(float seconds)
		{
			Time.time += seconds * Time.timeScale;
			foreach (GameObject o in GameObject.scene.ToArray())
			{
				foreach (Component component in o.components.ToArray())
				{
					if (o.active && !component.started)
					{
						component.started = true;
						component.Call("Start");
					}
				}
			}
			foreach (GameObject o in GameObject.scene.ToArray())
			{
				foreach (Component component in o.components.ToArray())
				{
					if (o.active && component.started)
						component.Call("Update");
				}
			}
			MonoBehaviour.Resume();
			Input.touches = new Touch[0];
			Input.keysUp = new KeyCode[0];
		}
	}

	public static class Time
	{
		public static float time;
		public static float timeScale = 1;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Values live in memory only; Unity's PlayerPrefs are kept between runs.
		/// </summary>
		static Dictionary<string, int> prefs = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			return prefs.GetValueOrDefault(key);
		}
		public static void SetInt(string key, int value)
		{
			prefs[key] = value;
		}
		public static bool HasKey(string key)
		{
			return prefs.ContainsKey(key);
		}
		public static void DeleteAll()
		{
			prefs.Clear();
		}
	}

	public enum RuntimePlatform { LinuxPlayer, IPhonePlayer, Android }

	public static class Application
	{
		public static RuntimePlatform platform;
		public static string loadedLevelName;
		public static int loadedLevel;

		public static void LoadLevel(string name)
		{
			SceneManagement.SceneManager.LoadScene(name);
		}
		public static void LoadLevel(int index)
		{
			SceneManagement.SceneManager.LoadScene(index);
		}
	}

	public enum TouchPhase { Began, Ended }
	public enum KeyCode { Escape }

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	/// <summary>
	/// The host sets touches and released keys before a frame; the frame clears them.
	/// </summary>
	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static KeyCode[] keysUp = new KeyCode[0];

		public static int touchCount
		{
			get { return touches.Length; }
		}
		public static bool GetKeyUp(KeyCode key)
		{
			return Array.IndexOf(keysUp, key) >= 0;
		}
	}

	public class GUITexture : Component
	{
		public Texture2D texture;
		public Rect pixelInset;

		public bool HitTest(Vector2 position)
		{
			return position.x >= pixelInset.x && position.x < pixelInset.x + pixelInset.width
				&& position.y >= pixelInset.y && position.y < pixelInset.y + pixelInset.height;
		}
	}

	public class AudioSource : Component
	{
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
		}
		public void Stop()
		{
			isPlaying = false;
		}
		public void PlayOneShot(AudioClip clip)
		{
			Debug.Log("sound: " + clip.name);
		}
	}

	/// <summary>
	/// The clips are scene assets that aren't shipped, so each one plays for a fixed short game time.
	/// </summary>
	public class Animation : Component
	{
		public const float clipLength = 0.25f;
		string clip;
		float end;

		public void Play(string name)
		{
			clip = name;
			end = Time.time + clipLength;
		}
		public bool IsPlaying(string name)
		{
			return clip == name && Time.time < end;
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		// There are no build settings here, so a scene loaded by name has no index (-1) and one
		// loaded by index has no name.
		public static void LoadScene(string sceneName)
		{
			Load(sceneName, -1);
		}
		public static void LoadScene(int sceneBuildIndex)
		{
			Load(null, sceneBuildIndex);
		}
		/// <summary>
		/// The load happens at once and drops every object and pending coroutine, whereas Unity's
		/// LoadScene completes on the next frame.
		/// </summary>
		static void Load(string sceneName, int sceneBuildIndex)
		{
			foreach (GameObject o in GameObject.scene)
				o.active = false;
			GameObject.scene.Clear();
			MonoBehaviour.waiting.Clear();
			Application.loadedLevelName = sceneName;
			Application.loadedLevel = sceneBuildIndex;
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}

	public class Image : Component
	{
		public Sprite sprite;
	}
}
