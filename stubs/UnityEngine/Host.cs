// Host-facing members of the engine stand-in, no part of Unity's API: the scene, the frame loop, input, contacts, printing and reset.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<Object> doomed = new List<Object>();
		internal static string pending_level;

		/// <summary>Every line printed: what a person would see or hear, and the plug-ins' calls.</summary>
		public static readonly List<string> Lines = new List<string>();
		/// <summary>Exceptions thrown by scripts; like Unity, the game goes on.</summary>
		public static readonly List<string> Errors = new List<string>();
		/// <summary>What GUI drew this frame.</summary>
		public static readonly List<string> Drawn = new List<string>();
		public static bool Echo = true;
		/// <summary>Game Center sign-in succeeds only when set.</summary>
		public static bool Game_Center_Signs_In;
		/// <summary>Clears the scene (Clear_Scene) and builds the named one; called at the end of the frame that asked for it.</summary>
		public static Action<string> Scene_Loader;

		public static IEnumerable<GameObject> Objects { get { return scene; } }

		public static void Print(string line)
		{
			Lines.Add(line);
			if (Echo) Console.WriteLine(line);
		}

		/// <summary>An object outside the scene: never updated or found; its clones join the scene, with clones of its parts.</summary>
		public static GameObject Prefab(string name, params GameObject[] parts) { return new GameObject(name, true) { parts = parts }; }

		public static void Reset()
		{
			Clear_Scene();
			PlayerPrefs.DeleteAll();
			Time.time = 0f;
			Time.timeScale = 1f;
			Input.down.Clear();
			Input.up.Clear();
			Input.mousePosition = Vector3.zero;
			AudioListener.pause = false;
			AudioListener.volume = 1f;
			Random.generator = new System.Random(0);
			Lines.Clear();
			Errors.Clear();
			pending_level = null;
			Game_Center_Signs_In = false;
			iAdBannerController.Current = null;
			GameCenterManager.Auth_Finished_Handlers = null;
			GameCenterManager.Signed_In_Player = null;
			SA_Singleton<GooglePlayManager>.Current = null;
			GoogleMobileAd.Last_Banner_Id = 0;
			GoogleMobileAd.Interstitial_Loaded = false;
		}

		public static void Clear_Scene()
		{
			foreach (GameObject g in scene)
			{
				g.destroyed = true;
				g.components.ForEach(c => c.destroyed = true);
			}
			scene.Clear();
			doomed.Clear();
		}

		static bool Live(Behaviour b)
		{
			return b.enabled && !b.destroyed && b.gameObject.activeInHierarchy && !b.gameObject.destroyed;
		}

		static List<MonoBehaviour> Behaviours() { return scene.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList(); }

		static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

		static void Call(MonoBehaviour b, string message, object argument = null)
		{
			Type type = b.GetType();
			if (!messages.TryGetValue((type, message), out MethodInfo method))
			{
				for (Type t = type; method == null && t != typeof(MonoBehaviour); t = t.BaseType)
					method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(m => m.Name == message && m.GetParameters().Length <= 1);
				messages[(type, message)] = method;
			}
			if (method == null) return;
			try
			{
				method.Invoke(b, method.GetParameters().Length == 1 ? new[] { argument } : null);
			}
			catch (TargetInvocationException e)
			{
				Exception inner = e.InnerException;
				string line = "Exception in " + type.Name + "." + message + ": " + inner.GetType().Name + ": " + inner.Message
					+ " " + (inner.StackTrace ?? "").Split('\n')[0].Trim();
				Errors.Add(line);
				Print(line);
			}
		}

		/// <summary>Sends a message to every live script on the object.</summary>
		static void Send(GameObject g, string message, object argument = null)
		{
			if (g == null || !g.activeInHierarchy) return;
			foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToList())
				if (Live(b)) Call(b, message, argument);
		}

		/// <summary>The object, its components and its children (the children's children too) are gone.</summary>
		static void Kill(Object o)
		{
			o.destroyed = true;
			if (o is GameObject g)
			{
				g.components.ForEach(c => c.destroyed = true);
				scene.Remove(g);
				foreach (GameObject child in scene.Where(c => ReferenceEquals(c.transform.parent?.gameObject, g)).ToList()) Kill(child);
			}
			else if (o is Component c) c.gameObject.components.Remove(c);
		}

		/// <summary>One frame: the engine's own components, Start for the new, FixedUpdate and physics, Update, OnGUI, destroys, then a pending LoadLevel.</summary>
		public static void Frame()
		{
			Drawn.Clear();
			Time.deltaTime = Time.fixedDeltaTime * Time.timeScale;
			foreach (Component c in scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components).ToList()) c.Tick();
			foreach (MonoBehaviour b in Behaviours())
				if (!b.started && Live(b)) { b.started = true; Call(b, "Start"); }
			if (Time.timeScale > 0f)
			{
				foreach (MonoBehaviour b in Behaviours()) if (b.started && Live(b)) Call(b, "FixedUpdate");
				foreach (Rigidbody r in scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<Rigidbody>().ToList()) r.Step(Time.fixedDeltaTime);
			}
			foreach (MonoBehaviour b in Behaviours()) if (b.started && Live(b)) Call(b, "Update");
			foreach (MonoBehaviour b in Behaviours()) if (b.started && Live(b)) Call(b, "OnGUI");
			foreach (Object o in doomed.ToList()) Kill(o);
			doomed.Clear();
			Input.down.Clear();
			Input.up.Clear();
			foreach (TouchController t in Touch_Controllers()) foreach (TouchZone z in t.Zones) z.Just_Released = false;
			Time.time += Time.deltaTime;
			if (pending_level != null)
			{
				string level = pending_level;
				pending_level = null;
				Scene_Loader?.Invoke(level);
			}
		}

		/// <summary>Runs frames for that many seconds of game time (at 0.02 s a frame, whatever the time scale).</summary>
		public static void Wait(float seconds)
		{
			for (int i = (int)Math.Round(seconds / Time.fixedDeltaTime); i > 0; i--) Frame();
		}

		public static void Key(KeyCode key, bool down) { (down ? Input.down : Input.up).Add(key); }
		public static void Mouse(float x, float y) { Input.mousePosition = new Vector3(x, y, 0f); }
		public static void Click(GameObject g) { Send(g, "OnMouseDown"); }
		public static void Seen(GameObject g, bool seen) { Send(g, seen ? "OnBecameVisible" : "OnBecameInvisible"); }

		/// <summary>A and B collide: OnCollisionEnter on both.</summary>
		public static void Hit(GameObject a, GameObject b)
		{
			Send(a, "OnCollisionEnter", new Collision { gameObject = b });
			Send(b, "OnCollisionEnter", new Collision { gameObject = a });
		}

		/// <summary>A enters the trigger B: OnTriggerEnter on both.</summary>
		public static void Enter(GameObject a, GameObject b)
		{
			Send(a, "OnTriggerEnter", b.GetComponent<Collider>() ?? new Collider { gameObject = b });
			Send(b, "OnTriggerEnter", a.GetComponent<Collider>() ?? new Collider { gameObject = a });
		}

		static IEnumerable<TouchController> Touch_Controllers() { return scene.SelectMany(g => g.components).OfType<TouchController>().ToList(); }

		/// <summary>A finger on or off a zone of the scene's touch controller.</summary>
		public static void Touch(int zone, bool down)
		{
			foreach (TouchController t in Touch_Controllers())
			{
				t.Zones[zone].Just_Released = !down && t.Zones[zone].Pressed_State;
				t.Zones[zone].Pressed_State = down;
			}
		}

		/// <summary>The touch stick held at a vector, or let go (null).</summary>
		public static void Stick(Vector2? vector)
		{
			foreach (TouchController t in Touch_Controllers())
			{
				t.Sticks[0].Pressed_State = vector.HasValue;
				t.Sticks[0].Vec = vector ?? Vector2.zero;
			}
		}
	}
}
