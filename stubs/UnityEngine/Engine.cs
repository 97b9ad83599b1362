// Stand-in for the Unity engine: the player loop that Unity runs and the example drives. Not a Unity
// type: it keeps the scene's objects, loads scenes, runs the frames (Awake, Start, Update, triggers,
// coroutines, Destroy) and holds the input that the example feeds.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<(double due, Object target)> destroyQueue = new List<(double, Object)>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
		static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static string pendingLoad;

		internal static string sceneName;
		internal static double time;
		internal static int frame;

		/// <summary>Set by Application.Quit.</summary>
		public static bool quit;

		// What the player does this frame: keys going down (Unity's key names), mouse button 0 held, the
		// cursor, and the "Mouse X" axis.
		public static readonly HashSet<string> keysDown = new HashSet<string>();
		public static bool mouseHeld;
		public static Vector3 mousePosition;
		public static float mouseX;

		/// <summary>
		/// Adds a scene to the build list: its index is its place in the order of registration.
		/// </summary>
		public static void AddScene(string name, Action build)
		{
			scenes.Add((name, build));
		}

		/// <summary>
		/// Ends every object, kept or not, and every pending load, as a new run of the program (for the
		/// tests).
		/// </summary>
		internal static void Reset()
		{
			foreach (var g in objects.ToArray())
				Remove(g);
			destroyQueue.Clear();
			touching.Clear();
			pendingLoad = null;
			quit = false;
			keysDown.Clear();
			mouseHeld = false;
			mouseX = 0;
			Time.timeScale = 1;
			Random.generator = new System.Random(1);
		}

		internal static void RequestLoad(string name)
		{
			pendingLoad = name;
		}

		/// <summary>
		/// Loads a scene now: removes every object not kept by DontDestroyOnLoad, builds the scene and
		/// wakes its objects.
		/// </summary>
		public static void LoadScene(string name)
		{
			int index = scenes.FindIndex(s => s.name == name);
			foreach (var g in objects.ToArray())
				if (!g.transform.root.gameObject.kept)
					Remove(g);
			Application.loadedLevel = index;
			sceneName = name;
			Console.WriteLine("scene: " + name);
			var before = objects.Count;
			if (index >= 0)
				scenes[index].build();
			foreach (var g in objects.Skip(before).ToArray())
				if (g.transform.parent is null)
					Wake(g);
		}

		/// <summary>
		/// Runs one frame of 0.02 s of scaled time.
		/// </summary>
		public static void Frame()
		{
			Time.deltaTime = 0.02f * Time.timeScale;
			time += Time.deltaTime;
			frame++;
			foreach (var c in Live())
				if (c is MonoBehaviour && c.awoken && !c.started && c.gameObject.activeInHierarchy)
				{
					c.started = true;
					Call(c, "Start");
				}
			foreach (var c in Live())
				if (c is MonoBehaviour && c.started && c.gameObject.activeInHierarchy)
					Call(c, "Update");
			Physics.Triggers(touching);
			foreach (var routine in coroutines.ToArray())
				if (routine.owner.gameObject.activeInHierarchy && frame > routine.frame && time >= routine.due - 1e-6)
					routine.Step();
			coroutines.RemoveAll(r => r.done || !r.owner.gameObject);
			keysDown.Clear();
			foreach (var d in destroyQueue.ToArray())
				if (time >= d.due - 1e-6)
				{
					destroyQueue.Remove(d);
					if (d.target is GameObject g)
						Remove(g);
				}
			if (pendingLoad != null)
			{
				var name = pendingLoad;
				pendingLoad = null;
				LoadScene(name);
			}
		}

		static Component[] Live()
		{
			return objects.SelectMany(g => g.components).ToArray();
		}

		static void Remove(GameObject g)
		{
			foreach (var child in g.transform.children.ToArray())
				Remove(child.gameObject);
			g.destroyed = true;
			foreach (var c in g.components)
				c.destroyed = true;
			objects.Remove(g);
			var parent = g.transform.parent;
			if (!(parent is null))
				parent.children.Remove(g.transform);
		}

		/// <summary>
		/// Awake for each component of an active object that has not had it, the object's children
		/// too; an AudioSource with playOnAwake plays its clip.
		/// </summary>
		internal static void Wake(GameObject g)
		{
			if (!g.activeInHierarchy)
				return;
			foreach (var c in g.components.ToArray())
				if (!c.awoken)
				{
					c.awoken = true;
					if (c is MonoBehaviour)
						Call(c, "Awake");
					if (c is AudioSource source && source.playOnAwake && source.clip)
						source.Play();
				}
			foreach (var child in g.transform.children.ToArray())
				Wake(child.gameObject);
		}

		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		/// <summary>
		/// Calls a message method, private or public, if the component has it; one that returns
		/// IEnumerator runs as a coroutine. A script's exception is printed and the frame goes on.
		/// </summary>
		internal static bool Call(Component c, string name, params object[] args)
		{
			var key = (c.GetType(), name);
			if (!methods.TryGetValue(key, out var method))
				methods[key] = method = c.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null || method.GetParameters().Length != args.Length)
				return false;
			try
			{
				if (method.Invoke(c, args) is IEnumerator routine)
					StartCoroutine((MonoBehaviour)c, routine);
			}
			catch (TargetInvocationException e)
			{
				Report(e.InnerException);
			}
			return true;
		}

		static void Report(Exception e)
		{
			var stack = (e.StackTrace ?? "").Split('\n')[0].Trim();
			Console.WriteLine(e.GetType().Name + ": " + e.Message + " " + stack);
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			var coroutine = new Coroutine { owner = owner, routine = routine };
			coroutines.Add(coroutine);
			coroutine.Step();
		}

		class Coroutine
		{
			public MonoBehaviour owner;
			public IEnumerator routine;
			public double due;
			public int frame;
			public bool done;

			/// <summary>
			/// Runs to the next yield: WaitForSeconds resumes after that much scaled time, anything else
			/// next frame.
			/// </summary>
			public void Step()
			{
				try
				{
					done = !routine.MoveNext();
				}
				catch (Exception e)
				{
					done = true;
					Report(e);
				}
				frame = Engine.frame;
				due = time + (routine.Current is WaitForSeconds wait ? wait.seconds : 0);
			}
		}

		/// <summary>
		/// A copy of the object and its children as a new active root object: each component is made
		/// anew and its public fields copied, references into the copied tree pointing at the copies.
		/// </summary>
		internal static GameObject Clone(GameObject original)
		{
			var map = new Dictionary<Object, Object>();
			var copies = new List<(Component, Component)>();
			var clone = Copy(original, null, map, copies);
			foreach (var (from, to) in copies)
				for (var type = from.GetType(); type != typeof(Component); type = type.BaseType)
					foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
						if (!field.IsNotSerialized)
						{
							var value = field.GetValue(from);
							if (value is Object o && map.TryGetValue(o, out var mapped))
								value = mapped;
							field.SetValue(to, value);
						}
			clone.transform.localPosition = original.transform.position;
			clone.transform.localRotation = original.transform.rotation;
			clone.SetActive(true);
			return clone;
		}

		static GameObject Copy(GameObject original, Transform parent, Dictionary<Object, Object> map, List<(Component, Component)> copies)
		{
			var copy = new GameObject(original.name) { tag = original.tag };
			copy.SetActive(false);
			copy.transform.parent = parent;
			map[original] = copy;
			map[original.transform] = copy.transform;
			copies.Add((original.transform, copy.transform));
			foreach (var c in original.components.Skip(1))
			{
				var component = (Component)Activator.CreateInstance(c.GetType());
				component.gameObject = copy;
				copy.components.Add(component);
				map[c] = component;
				copies.Add((c, component));
			}
			foreach (var child in original.transform.children)
				Copy(child.gameObject, copy.transform, map, copies);
			if (original.activeSelf && parent != null)
				copy.SetActive(true);
			return copy;
		}
	}
}
