// Stand-in for the Unity engine's components that the game's scripts use: Camera, AudioSource,
// Animation, ParticleEmitter and GUIText, and the blank AudioClip and Sprite placeholders. What a
// player would hear is printed: `sound: CLIP`.
using System;
using System.Linq;

namespace UnityEngine
{
	public class Camera : Component
	{
		public float fieldOfView = 60;

		/// <summary>The first active Camera on an object tagged "MainCamera".</summary>
		public static Camera main
		{
			get { return Engine.objects.Where(g => g.tag == "MainCamera" && g.activeInHierarchy).Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c); }
		}

		/// <summary>
		/// A ray from the camera through the screen point, for the screen's size and fieldOfView.
		/// </summary>
		public Ray ScreenPointToRay(Vector3 pos)
		{
			float h = (float)Math.Tan(fieldOfView * Math.PI / 360);
			float x = (pos.x / Screen.width * 2 - 1) * h * Screen.width / Screen.height;
			float y = (pos.y / Screen.height * 2 - 1) * h;
			return new Ray(transform.position, transform.rotation.Rotate(new Vector3(x, y, 1)));
		}
	}

	public class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}

	public class Sprite : Object
	{
		public Sprite(string name) { this.name = name; }
	}

	public class AudioSource : Component
	{
		float level = 1;

		public AudioClip clip;
		public bool playOnAwake = true;

		/// <summary>Kept between 0 and 1, as Unity does.</summary>
		public float volume { get { return level; } set { level = Math.Clamp(value, 0, 1); } }

		public void Play() { PlayOneShot(clip); }

		public void Stop() { }

		public void PlayOneShot(AudioClip clip) { Console.WriteLine("sound: " + (clip ? clip.name : "none")); }
	}

	/// <summary>
	/// Prints `animation: OBJECT playing` or `stopped` when its state changes.
	/// </summary>
	public class Animation : Component
	{
		bool playing;

		public void Play() { Set(true); }

		public void Stop() { Set(false); }

		void Set(bool value)
		{
			if (playing != value)
				Console.WriteLine("animation: " + name + (value ? " playing" : " stopped"));
			playing = value;
		}
	}

	public class ParticleEmitter : Component
	{
		public float minSize, maxSize, angularVelocity, rndAngularVelocity;
		public Vector3 worldVelocity, localVelocity, rndVelocity;
	}

	public class GUIText : Component
	{
		public string text;
	}
}
