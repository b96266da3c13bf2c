// Stand-in for the Unity engine: only the members that the game's scripts call, and the engine work that makes them run
// (the loaded scene's objects, frames, Invoke, LoadLevel, PlayerPrefs). No renderer and no sound.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		bool destroyed;

		public static implicit operator bool(Object o) { return o != null && !o.destroyed; }

		public static void Destroy(Object obj)
		{
			// Marks the object dead at once, so its implicit bool turns false within the same
			// frame; Unity defers the destruction until after the current Update loop.
			obj.destroyed = true;
			if (obj is GameObject go)
			{
				go.components.ForEach(Destroy);
				go.children.ForEach(Destroy);
			}
		}

		/// <summary>
		/// Only a GameObject is accepted here, so a component passed in throws on the cast; Unity
		/// keeps that component's game object instead.
		/// </summary>
		public static void DontDestroyOnLoad(Object target) { ((GameObject)target).kept = true; }

		public static Object FindObjectOfType(Type type)
		{
			return Engine.objects.Where(o => o).SelectMany(o => o.components).FirstOrDefault(c => c && type.IsInstanceOfType(c));
		}
	}

	public class GameObject : Object
	{
		internal bool kept;
		internal List<Component> components = new List<Component>();
		public List<GameObject> children = new List<GameObject>();

		public GameObject(string name, GameObject parent = null)
		{
			this.name = name;
			parent?.children.Add(this);
			Engine.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			// The component copies its object's name when it is added, so a later rename of the
			// GameObject is not seen, unlike Unity, where a component's name is its game object's
			// name.
			T c = new T { gameObject = this, name = name };
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }

		public T GetComponentInChildren<T>() where T : Component
		{
			return GetComponent<T>() ?? children.Select(c => c.GetComponentInChildren<T>()).FirstOrDefault(c => c != null);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class Canvas : Behaviour { }

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void Invoke(string methodName, float time) { Engine.invokes.Add((this, methodName, Engine.time + time)); }

		public static void print(object message) { Console.WriteLine(message); }

		// Unity calls its messages by name, private ones too
		internal void Send(string message)
		{
			GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)
				?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}

	// the stand-in's own player loop: the start registers a builder for each scene, then runs frames
	public static class Engine
	{
		public static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<(MonoBehaviour target, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal static string pending;
		internal static float time;
		public static bool quit;

		public static int Waiting => invokes.Count + (pending == null ? 0 : 1);

		public static void Register(string scene, Action build) { scenes[scene] = build; }

		// clears everything, kept objects too, and loads the first scene on the next frame
		public static void Start(string scene)
		{
			objects.ForEach(Object.Destroy);
			objects.Clear();
			invokes.Clear();
			quit = false;
			pending = scene;
		}

		static List<MonoBehaviour> Behaviours()
		{
			return objects.Where(o => o).SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
		}

		// a level asked for in the last frame is loaded before this one runs
		public static void Frame(float deltaTime)
		{
			if (pending != null)
			{
				Load();
			}
			Time.deltaTime = deltaTime;
			time += deltaTime;
			Behaviours().ForEach(b => { if (b && !b.started) { b.started = true; b.Send("Start"); } });
			Behaviours().ForEach(b => { if (b) b.Send("Update"); });
			Behaviours().ForEach(b => { if (b) b.Send("OnGUI"); });
			foreach (var i in invokes.Where(i => i.due <= time).OrderBy(i => i.due).ToList())
			{
				invokes.Remove(i);
				if (i.target)
				{
					i.target.Send(i.method);
				}
			}
			invokes.RemoveAll(i => !i.target);
		}

		static void Load()
		{
			string scene = pending;
			pending = null;
			objects.Where(o => !o.kept).ToList().ForEach(Object.Destroy);
			objects.RemoveAll(o => !o);
			Application.loadedLevelName = scene;
			scenes[scene]();
			Behaviours().ForEach(b => { if (b && !b.awoken) { b.awoken = true; b.Send("Awake"); } });
			Behaviours().ForEach(b => { if (b) b.Send("OnLevelWasLoaded"); });
		}
	}

	public static class Application
	{
		public static string loadedLevelName;
		public static void LoadLevel(string name) { Engine.pending = name; }
		public static void Quit() { Engine.quit = true; }
	}

	// kept in a plain text file in the working directory, a key=value line each
	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";

		static Dictionary<string, string> Read()
		{
			return File.Exists(file) ? File.ReadAllLines(file).Select(l => l.Split('=', 2)).ToDictionary(p => p[0], p => p[1]) : new Dictionary<string, string>();
		}

		public static int GetInt(string key) { return Read().TryGetValue(key, out string value) ? int.Parse(value) : 0; }

		/// <summary>
		/// Rewrites the whole file on every call, while Unity writes its prefs at quit or on
		/// PlayerPrefs.Save.
		/// </summary>
		public static void SetInt(string key, int value)
		{
			var prefs = Read();
			prefs[key] = value.ToString();
			File.WriteAllLines(file, prefs.Select(p => p.Key + "=" + p.Value));
		}
	}

	public static class Random
	{
		static System.Random rng = new System.Random();
		public static void InitState(int seed) { rng = new System.Random(seed); }
		public static int Range(int min, int max) { return rng.Next(min, max); }
	}

	public static class Time
	{
		public static float deltaTime;
	}

	public static class Mathf
	{
		public static float Clamp01(float value) { return Math.Clamp(value, 0f, 1f); }
	}

	public static class Screen
	{
		/// <summary>
		/// A fixed size in this stub, unlike Unity, which reports the real screen or window size.
		/// </summary>
		public static int width = 1280, height = 720;
	}

	// draws nothing; the colour is kept
	public static class GUI
	{
		public static Color color = Color.white;
		public static int depth;
		public static void DrawTexture(Rect position, Texture image) { }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color black => new Color(0, 0, 0, 1);
		public static Color green => new Color(0, 1, 0, 1);
		public static Color white => new Color(1, 1, 1, 1);
		public static Color clear => new Color(0, 0, 0, 0);
	}

	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class AnimationClip : Object { }
	public class AudioClip : Object { }

	// plays nothing: keeps the name of what it played (the object's own name for its default clip)
	public class Animation : Behaviour
	{
		public string played;
		public void Play(string animation = null) { played = animation ?? name; }
	}

	public class AudioSource : Behaviour
	{
		public string played;
		public void PlayOneShot(AudioClip clip) { played = clip.name; }
	}
}
