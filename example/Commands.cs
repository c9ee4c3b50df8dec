using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;

/// <summary>
/// The player's hand, the device and the missing physics: each command line acts as they would
/// and returns what it shows.
/// </summary>
public static class Commands
{
	const float Frame = 1f / 60;

	public static string Run(string line)
	{
		// The first word picks the command, and rest is everything after it and its one space. So
		// "tap Button_Help" gives w[0] "tap" and rest "Button_Help", while a blank line leaves
		// w[0] empty and returns null.
		string[] w = line.Trim().Split(' ');
		string rest = line.Trim().Length > w[0].Length ? line.Trim().Substring(w[0].Length + 1) : "";
		switch (w[0])
		{
			case "": return null;
			case "tap":
				GameObject pressed = Host.Find(rest);
				string refused = Press(rest, "OnMouseDown");
				// A press that opened another scene has no release.
				return refused != null || Host.Find(rest) != pressed ? refused : Press(rest, "OnMouseUp", "OnMouseUpAsButton");
			case "down": return Press(rest, "OnMouseDown");
			case "up": return Press(rest, "OnMouseUp", "OnMouseUpAsButton");
			case "touch":
				Host.Touch(Object(rest));
				Host.Frame(Frame);
				return null;
			// Only the x tilt is set; y and z become 0.
			case "tilt": Input.acceleration = new Vector3(Number(w[1]), 0, 0); return null;
			case "axis": Input.axes[w[1]] = Number(w[2]); return null;
			case "button": Input.buttons[w[1]] = w[2] == "1"; return null;
			case "enter": Host.Enter(Object(w[1]), Object(w[2])); return null;
			case "exit": Host.Exit(Object(w[1]), Object(w[2])); return null;
			case "collide": Host.Collide(Object(w[1]), Object(w[2])); return null;
			case "wait": Host.Step(Number(w[1])); return null;
			case "load": Load(rest); return null;
			case "set": return Set(w[1], w[2], w[3]);
			case "call": return Call(w[1], w.Skip(2).ToArray());
			case "show": return Show(rest);
			case "prefs":
				// A stored int prints bare. Otherwise the key is read as a string and quoted, with
				// "" when no string is stored.
				return PlayerPrefs.GetInt(rest, int.MinValue) != int.MinValue ? rest + " = " + PlayerPrefs.GetInt(rest) : rest + " = \"" + PlayerPrefs.GetString(rest, "") + "\"";
			default: throw new ArgumentException("unknown command " + w[0]);
		}
	}

	/// <summary>Opens a scene and runs its first frame, where its scripts start.</summary>
	public static void Load(string scene)
	{
		Host.Load(scene);
		Host.Frame(Frame);
	}

	/// <summary>
	/// Invariant culture, so "0.5" parses the same whatever the machine's locale.
	/// </summary>
	static float Number(string text) { return float.Parse(text, CultureInfo.InvariantCulture); }

	static GameObject Object(string name)
	{
		GameObject go = Host.Find(name);
		if (go == null)
			throw new ArgumentException("no object " + name);
		return go;
	}

	/// <summary>Sends the mouse messages to a tappable object, then runs a frame.</summary>
	static string Press(string name, params string[] messages)
	{
		GameObject go = Object(name);
		// A refusal is returned rather than thrown, so Run prints it and tap skips the release.
		if (!Host.Tappable(go))
			return name + " cannot be tapped";
		foreach (string message in messages)
			go.SendMessage(message);
		// Each press runs one frame, so tap runs two when the object is still there after the
		// down.
		Host.Frame(Frame);
		return null;
	}

	static string Set(string name, string target, string text)
	{
		// The target is Component.field. "set PlayerCar CarController.maxSpeed 20" takes the first
		// CarController on PlayerCar and writes 20f to its public instance field maxSpeed; a
		// missing component makes First throw.
		string[] parts = target.Split('.');
		Component c = Object(name).GetComponents().First(k => k.GetType().Name == parts[0]);
		FieldInfo field = c.GetType().GetField(parts[1], BindingFlags.Instance | BindingFlags.Public);
		field.SetValue(c, Parse(text, field.FieldType));
		return null;
	}

	static object Parse(string text, Type type)
	{
		if (type == typeof(string))
			return text;
		if (type == typeof(bool))
			return text == "1" || text == "true";
		return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// Looks only in the assembly holding AnimationPlaying, matches the simple type name and takes
	/// the first match.
	/// </summary>
	static Type GameType(string name) { return typeof(AnimationPlaying).Assembly.GetTypes().FirstOrDefault(t => t.Name == name); }

	static string Call(string target, string[] args)
	{
		// The last dot splits the type from the method. The first public static method with that
		// name and as many parameters as arguments is chosen, and each argument is parsed to its
		// parameter's type.
		int dot = target.LastIndexOf('.');
		Type type = GameType(target.Substring(0, dot));
		MethodInfo method = type.GetMethods(BindingFlags.Static | BindingFlags.Public).First(m => m.Name == target.Substring(dot + 1) && m.GetParameters().Length == args.Length);
		object[] values = method.GetParameters().Select((p, i) => Parse(args[i], p.ParameterType)).ToArray();
		object result = method.Invoke(null, values);
		return method.ReturnType == typeof(void) ? null : target + " = " + Value(result);
	}

	/// <summary>An object's state and its children's, or a type's public statics.</summary>
	public static string Show(string name)
	{
		StringBuilder text = new StringBuilder();
		GameObject go = Host.Find(name);
		// A name that is both an object and a type lists both, the object first.
		if (go != null)
			Describe(go, "", text);
		Type type = GameType(name);
		if (type != null)
			foreach (FieldInfo f in type.GetFields(BindingFlags.Static | BindingFlags.Public).Where(f => !f.IsLiteral))
				text.AppendLine(name + "." + f.Name + " = " + Value(f.GetValue(null)));
		if (text.Length == 0)
			throw new ArgumentException("no object or type " + name);
		return text.ToString().TrimEnd();
	}

	static void Describe(GameObject go, string indent, StringBuilder text)
	{
		// One line per object, then one per component indented two spaces deeper, with each child
		// level two spaces further in.
		text.AppendLine(indent + go.name + (go.activeInHierarchy ? "" : " (inactive)") + " tag " + go.tag + " at " + go.transform.position + " angles " + go.transform.eulerAngles);
		foreach (Component c in go.GetComponents())
		{
			if (c is Transform)
				continue;
			StringBuilder line = new StringBuilder(indent + "  " + c.GetType().Name + ":");
			if (c is Behaviour)
				line.Append(" enabled " + ((Behaviour)c).enabled);
			GUITexture t = c as GUITexture;
			if (t != null)
				line.Append(" texture " + Value(t.texture) + " inset " + t.pixelInset);
			GUIText g = c as GUIText;
			if (g != null)
				line.Append(" text \"" + g.text + "\" offset " + g.pixelOffset);
			Animation a = c as Animation;
			if (a != null)
				line.Append(" clip " + Value(a.clip));
			Renderer r = c as Renderer;
			if (r != null)
				line.Append(" texture " + Value(r.material.mainTexture) + " colour " + r.material.color);
			if (c is MonoBehaviour)
			{
				// Fields declared on Behaviour itself are left out; the script's own public fields
				// and those inherited from its base scripts are listed.
				foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public).Where(f => f.DeclaringType != typeof(Behaviour)))
					line.Append(" " + f.Name + "=" + Value(f.GetValue(c)));
				foreach (PropertyInfo p in c.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
					line.Append(" " + p.Name + "=" + Value(p.GetValue(c)));
			}
			text.AppendLine(line.ToString());
		}
		foreach (GameObject child in Host.Children(go))
			Describe(child, indent + "  ", text);
	}

	/// <summary>
	/// Order matters: string is tested before IEnumerable, or a string would print as a list of
	/// characters. Floats keep up to three decimals, so 1.23456f shows "1.235" and 2f shows "2".
	/// Engine objects show their name, null shows "none", and lists nest as "[a, b]".
	/// </summary>
	static string Value(object v)
	{
		if (v == null)
			return "none";
		if (v is UnityEngine.Object)
			return ((UnityEngine.Object)v).name;
		if (v is float)
			return ((float)v).ToString("0.###", CultureInfo.InvariantCulture);
		if (v is string)
			return "\"" + v + "\"";
		if (v is IEnumerable)
			return "[" + string.Join(", ", ((IEnumerable)v).Cast<object>().Select(Value)) + "]";
		return Convert.ToString(v, CultureInfo.InvariantCulture);
	}
}
