// Stand-in for Unity's sound, rendering and screen types: fields only; a clip played is printed as one line; a playing source's time runs, playOnAwake plays, autodestruct ends an effect.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioClip : Object { }
	public class Texture2D : Object { }
	public class Sprite : Object { }

	public class Material : Object
	{
		public Color color = new Color(1f, 1f, 1f, 1f);
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public bool loop;
		public float time;
		public bool mute;
		public bool playOnAwake;
		bool awake, playing;
		public void Play() { playing = true; Host.Print("play " + (clip == null ? "(no clip)" : clip.name) + (loop ? " (loop)" : "")); }

		/// <summary>Plays when its object starts, if playOnAwake; time advances with game time while it plays.</summary>
		internal override void Tick()
		{
			if (!awake)
			{
				awake = true;
				if (playOnAwake && enabled) Play();
			}
			if (playing) time += Time.deltaTime;
		}
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { Host.Print("play " + (clip == null ? "(no clip)" : clip.name)); }
	}

	public static class AudioListener
	{
		public static bool pause;
		public static float volume = 1f;
	}

	public class ParticleSystem : Component
	{
		public bool enableEmission = true;
		public int maxParticles = 1000;
	}

	/// <summary>The legacy particle animator: with autodestruct, its object is destroyed 2 s after it starts, as its particles die out.</summary>
	public class ParticleAnimator : Component
	{
		public bool autodestruct;
		float started = -1f;

		internal override void Tick()
		{
			if (started < 0f) started = Time.time;
			else if (autodestruct && Time.time >= started + 2f) Destroy(gameObject);
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		Material shared;
		public Material material { get { return shared ?? (shared = new Material()); } set { shared = value; } }

		internal override Component Copy()
		{
			Renderer copy = (Renderer)base.Copy();
			if (shared != null) copy.shared = new Material { color = shared.color };
			return copy;
		}
	}

	public enum LightShadows { None, Hard, Soft }

	public class Light : Behaviour
	{
		public LightShadows shadows;
	}

	public class Camera : Behaviour
	{
		/// <summary>The camera on the object tagged MainCamera.</summary>
		public static Camera main { get { GameObject g = GameObject.FindWithTag("MainCamera"); return g == null ? null : g.GetComponent<Camera>(); } }
	}

	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

	public static class Screen
	{
		public static int width = 1024;
		public static int height = 768;
	}

	public static class GUI
	{
		/// <summary>Recorded in Host.Drawn for the frame.</summary>
		public static void DrawTexture(Rect position, Texture2D image) { Host.Drawn.Add((image == null ? "(no texture)" : image.name) + " " + position); }
	}
}
