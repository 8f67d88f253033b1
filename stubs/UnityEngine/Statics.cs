// Stand-in for Unity's global services (Time, Input, KeyCode, PlayerPrefs, Application, Debug, RequireComponent): PlayerPrefs in memory; logs, loads and URLs printed as one line each.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; } = 0.02f;
		/// <summary>
		/// Returns deltaTime unsmoothed, while Unity smooths it over recent frames.
		/// </summary>
		public static float smoothDeltaTime { get { return deltaTime; } }
		public static float fixedDeltaTime { get { return 0.02f; } }
		public static float timeScale = 1f;
	}

	public enum KeyCode { None = 0, UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276 }

	public static class Input
	{
		internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
		public static Vector3 mousePosition { get; internal set; }
		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return up.Contains(key); }
	}

	public static class PlayerPrefs
	{
		internal static readonly SortedDictionary<string, int> values = new SortedDictionary<string, int>();
		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static int GetInt(string key) { return values.TryGetValue(key, out int v) ? v : 0; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void DeleteAll() { values.Clear(); }
	}

	public static class Application
	{
		/// <summary>The host loads the level at the end of the frame.</summary>
		public static void LoadLevel(string name) { Host.Print("LoadLevel " + name); Host.pending_level = name; }
		public static void OpenURL(string url) { Host.Print("OpenURL " + url); }
	}

	public static class Debug
	{
		public static void Log(object message) { Host.Print("Log: " + message); }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		/// <summary>
		/// The type is ignored in this stub, so no required component is ever added, unlike Unity.
		/// </summary>
		public RequireComponent(Type type) { }
	}
}
