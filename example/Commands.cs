// The host's commands (the table in README.md), one a line; '#' starts a comment.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Commands
{
	/// <summary>
	/// Parses with the invariant culture, so a dot is the decimal separator whatever the machine's
	/// locale.
	/// </summary>
	static float F(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	/// <summary>By its scene name; for clones, the newest first.</summary>
	public static GameObject Find(string name)
	{
		// The last match in Host.Objects wins. When nothing matches, the message is printed here
		// and null is returned, so callers only need to test for null.
		GameObject found = Host.Objects.LastOrDefault(g => g.name == name);
		if (found == null) Host.Print("no object " + name);
		return found;
	}

	public static void Run(string line)
	{
		// Everything from the first '#' is dropped, then the rest splits on spaces with empty
		// pieces removed: "key  Space down # go" gives key, Space, down.
		int hash = line.IndexOf('#');
		string[] w = (hash < 0 ? line : line.Substring(0, hash)).Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// Blank and comment-only lines do nothing.
		if (w.Length == 0) return;
		// The words after the command, joined by single spaces, so click, seen, unseen and show
		// accept names with spaces such as "Main Camera"; runs of spaces collapse to one.
		string rest = string.Join(" ", w.Skip(1));
		GameObject a, b;
		switch (w[0])
		{
			case "wait": Host.Wait(F(w[1])); break;
			// Any third word other than "down" sends the key up.
			case "key": Host.Key(Enum.Parse<KeyCode>(w[1]), w[2] == "down"); break;
			case "mouse": Host.Mouse(F(w[1]), F(w[2])); break;
			case "click": if ((a = Find(rest)) != null) Host.Click(a); break;
			case "ui": Ui(w[1], w.Length > 2 ? w[2] : null); break;
			case "touch": Host.Touch(int.Parse(w[1]), w[2] == "down"); break;
			// "stick off" passes null; otherwise the next two words are the stick's x and y.
			case "stick": Host.Stick(w[1] == "off" ? (Vector2?)null : new Vector2(F(w[1]), F(w[2]))); break;
			// Hit and enter take single-word names from w[1] and w[2]; the && stops at the first
			// missing object, so only that one is reported.
			case "hit": if ((a = Find(w[1])) != null && (b = Find(w[2])) != null) Host.Hit(a, b); break;
			case "enter": if ((a = Find(w[1])) != null && (b = Find(w[2])) != null) Host.Enter(a, b); break;
			case "seen": if ((a = Find(rest)) != null) Host.Seen(a, true); break;
			case "unseen": if ((a = Find(rest)) != null) Host.Seen(a, false); break;
			// Sets the position directly, not through the object's Rigidbody.
			case "move": if ((a = Find(w[1])) != null) a.transform.position = new Vector3(F(w[2]), F(w[3]), F(w[4])); break;
			case "show": if ((a = Find(rest)) != null) Show(a); break;
			case "texts":
				// Only enabled Text components on active objects are listed, followed by each line
				// in Host.Drawn.
				foreach (var t in Host.Objects.Where(g => g.activeInHierarchy).Select(g => g.GetComponent<UnityEngine.UI.Text>()).Where(t => t != null && t.enabled))
					Host.Print(t.gameObject.name + ": " + t.text);
				foreach (string d in Host.Drawn) Host.Print("GUI: " + d);
				break;
			case "prefs": foreach (var p in PlayerPrefs.values) Host.Print(p.Key + " = " + p.Value); break;
			default: Host.Print("unknown command " + w[0]); break;
		}
	}

	/// <summary>A UI control of the scene calls that public method of the script, with its value converted to the parameter's type.</summary>
	public static void Ui(string target, string value)
	{
		string[] parts = target.Split('.');
		// Holders are searched among active objects first and then among all objects, so an active
		// holder wins while an inactive one is still found; GetComponent takes the script's type
		// name.
		MonoBehaviour script = Host.Objects.Where(g => g.activeInHierarchy).Concat(Host.Objects)
			.Select(g => (MonoBehaviour)g.GetComponent(parts[0])).FirstOrDefault(s => s != null);
		MethodInfo method = script == null ? null : script.GetType().GetMethod(parts[1]);
		if (method == null) { Host.Print("no button " + target); return; }
		ParameterInfo[] p = method.GetParameters();
		object[] arguments;
		// No parameters and no value means a call with no arguments; otherwise the value is
		// converted to the first parameter's type, e.g. "3" for an int parameter becomes 3. No
		// value for a value-type parameter, a value for a method with no parameters, or text that
		// will not convert all land in the catch below.
		try { arguments = p.Length == 0 && value == null ? null : new[] { Convert.ChangeType(value, p[0].ParameterType, CultureInfo.InvariantCulture) }; }
		catch (Exception)
		{
			Host.Print((value == null ? "no value" : "'" + value + "'") + " does not fit " + target + "(" + string.Join(", ", p.Select(q => q.ParameterType.Name)) + ")");
			return;
		}
		// Exceptions thrown by the called method arrive wrapped in TargetInvocationException, so
		// only the inner message is printed.
		try { method.Invoke(script, arguments); }
		catch (TargetInvocationException e) { Host.Print("Exception in " + target + ": " + e.InnerException.Message); }
	}

	static void Show(GameObject g)
	{
		Host.Print(g.name + " active " + g.activeSelf + " position " + g.transform.position + " rotation " + g.transform.eulerAngles + " scale " + g.transform.localScale);
		foreach (Component c in g.components)
		{
			// Public fields of each component, with constants skipped.
			foreach (FieldInfo f in c.GetType().GetFields().Where(f => !f.IsLiteral))
			{
				object v = f.GetValue(c);
				// Fields holding a Unity object print that object's name, or "null" when the
				// reference compares equal to null; other values print as themselves.
				Host.Print("  " + c.GetType().Name + "." + f.Name + " = " + (v is UnityEngine.Object o ? (o == null ? "null" : o.name) : v ?? "null"));
			}
			if (c is Renderer r) Host.Print("  Renderer.material.color = " + r.material.color);
		}
		if (g.tag == "Listener") Host.Print("  AudioListener.pause = " + AudioListener.pause + ", volume = " + AudioListener.volume);
	}
}
