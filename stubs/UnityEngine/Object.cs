// Stand-in for the Unity engine: Object (with Unity's null semantics), Component, MonoBehaviour,
// GameObject and Transform, with only what the game's scripts and the example use.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		/// <summary>
		/// Casts the original to GameObject, so in this stub instantiating a component throws on
		/// the cast. Unity instead clones the component's object and returns the copied component.
		/// The overload below does the same cast.
		/// </summary>
		public static T Instantiate<T>(T original) where T : Object
		{
			return (T)(Object)Engine.Clone((GameObject)(Object)original);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var clone = Engine.Clone((GameObject)original);
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return clone;
		}

		public static void Destroy(Object obj)
		{
			Destroy(obj, 0);
		}

		public static void Destroy(Object obj, float t)
		{
			if (obj)
				Engine.destroyQueue.Add((Engine.time + t, obj));
		}

		/// <summary>
		/// A component target fails the cast here, while Unity keeps a component's GameObject; the
		/// stub marks the root of the hierarchy as kept.
		/// </summary>
		public static void DontDestroyOnLoad(Object target)
		{
			((GameObject)target).transform.root.gameObject.kept = true;
		}

		public static implicit operator bool(Object o) { return !(o is null) && !o.destroyed; }

		public static bool operator ==(Object a, Object b)
		{
			if (!a || !b)
				return !a && !b;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public override bool Equals(object other) { return other is Object o && this == o; }

		public override int GetHashCode() { return base.GetHashCode(); }
	}

	public class Component : Object
	{
		internal bool awoken, started;

		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public string tag { get { return gameObject.tag; } }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class MonoBehaviour : Component
	{
		public void StartCoroutine(IEnumerator routine)
		{
			Engine.StartCoroutine(this, routine);
		}

		public static void print(object message)
		{
			Console.WriteLine(message);
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;

		public string tag = "Untagged";

		/// <summary>
		/// A new active object in the current scene.
		/// </summary>
		public GameObject(string name)
		{
			this.name = name;
			activeSelf = true;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Engine.objects.Add(this);
		}

		public Transform transform { get; }

		public GameObject gameObject { get { return this; } }

		public bool activeSelf { get; private set; }

		internal bool activeInHierarchy
		{
			get { return activeSelf && !destroyed && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); }
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (var c in components)
				if (c is T found)
					return found;
			return null;
		}

		public static GameObject Find(string name)
		{
			foreach (var g in Engine.objects)
				if (g.name == name && g.activeInHierarchy)
					return g;
			return null;
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
			if (value)
				Engine.Wake(this);
		}

		public void SetActiveRecursively(bool state)
		{
			activeSelf = state;
			foreach (var child in transform.children)
				child.gameObject.SetActiveRecursively(state);
			if (state)
				Engine.Wake(this);
		}

		/// <summary>
		/// Calls the method on every component that has it; a method that returns IEnumerator runs as a
		/// coroutine.
		/// </summary>
		public void SendMessage(string methodName, SendMessageOptions options)
		{
			bool received = false;
			if (activeInHierarchy)
				foreach (var c in components.ToArray())
					received |= c is MonoBehaviour && Engine.Call(c, methodName);
			if (!received && options == SendMessageOptions.RequireReceiver)
				Console.WriteLine("SendMessage " + methodName + " has no receiver!");
		}
	}

	public enum Space { World, Self }

	/// <summary>
	/// Position and rotation relative to the parent; scale is the object's own and does not carry to
	/// its children.
	/// </summary>
	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Vector3 position
		{
			get { return parent is null ? localPosition : Vector3.Add(parent.position, parent.rotation.Rotate(localPosition)); }
			set { localPosition = parent is null ? value : parent.rotation.Inverse().Rotate(Vector3.Sub(value, parent.position)); }
		}

		public Quaternion rotation
		{
			get { return parent is null ? localRotation : Quaternion.Mul(parent.rotation, localRotation); }
			set { localRotation = parent is null ? value : Quaternion.Mul(parent.rotation.Inverse(), value); }
		}

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
		}

		/// <summary>
		/// Setting the parent keeps the world position and rotation, as Unity does.
		/// </summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				var p = position;
				var r = rotation;
				if (!(parentTransform is null))
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (!(value is null))
					value.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		public Transform root { get { return parent is null ? this : parent.root; } }

		public Transform GetChild(int index) { return children[index]; }

		public void Rotate(Vector3 eulers) { Rotate(eulers.x, eulers.y, eulers.z); }

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			localRotation = Quaternion.Mul(localRotation, Quaternion.Euler(xAngle, yAngle, zAngle));
		}

		public void Translate(Vector3 translation) { Translate(translation, Space.Self); }

		public void Translate(Vector3 translation, Space relativeTo)
		{
			position = Vector3.Add(position, relativeTo == Space.World ? translation : rotation.Rotate(translation));
		}

		public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z)); }
	}
}
