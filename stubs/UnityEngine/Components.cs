// Stand-in for the engine's built-in components and services (the engine is not here). Each keeps
// what a player would see or hear, so that the host can show it.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class Font : Object { }
	public class AudioClip : Object { }

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
		internal Material Copy() { return (Material)MemberwiseClone(); }
	}

	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Rect pixelInset;
		/// <summary>The transform places the texture in screen fractions; the inset adds pixels.</summary>
		public Rect screenRect
		{
			get
			{
				Vector3 p = transform.position;
				return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
			}
		}
		public bool HitTest(Vector3 screenPosition) { return enabled && screenRect.Contains(screenPosition); }
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public int fontSize;
		public TextAnchor anchor;
		public TextAlignment alignment;
		public FontStyle fontStyle;
		public Vector2 pixelOffset;
		public Font font;
		public Material material = new Material();
		internal override Component CloneFor(GameObject owner)
		{
			GUIText c = (GUIText)base.CloneFor(owner);
			c.material = material.Copy();
			return c;
		}
	}

	public class Renderer : Behaviour
	{
		public Material material = new Material();
		internal override Component CloneFor(GameObject owner)
		{
			Renderer c = (Renderer)base.CloneFor(owner);
			c.material = material.Copy();
			return c;
		}
	}

	public class Collider : Behaviour { }
	public class Collision
	{
		public GameObject gameObject;
	}

	public class Camera : Behaviour
	{
		public static Camera main
		{
			get
			{
				foreach (GameObject go in Host.objects)
				{
					Camera c = go.GetComponent<Camera>();
					if (c != null && c.enabled && go.tag == "MainCamera" && go.activeInHierarchy) return c;
				}
				return null;
			}
		}
	}

	public class AnimationState
	{
		public int layer;
		public AnimationBlendMode blendMode;
		public WrapMode wrapMode;
		public bool enabled;
		public float weight;
		public float normalizedTime;
	}

	public class Animation : Behaviour
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		/// <summary>The clip last played or faded to.</summary>
		public string clip;
		public AnimationState this[string name]
		{
			get
			{
				AnimationState s;
				// An unknown name creates and stores a fresh state here, where Unity's indexer
				// gives null.
				if (!states.TryGetValue(name, out s)) states[name] = s = new AnimationState();
				return s;
			}
		}
		/// <summary>
		/// Play and CrossFade only record the name here; nothing is sampled or blended as in Unity.
		/// </summary>
		public void Play(string name) { clip = name; }
		public void CrossFade(string name) { clip = name; }
		internal override Component CloneFor(GameObject owner)
		{
			Animation c = (Animation)base.CloneFor(owner);
			c.states = new Dictionary<string, AnimationState>();
			return c;
		}
	}

	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip, float volume)
		{
			// Only the clip's name is reported and volume is ignored; Unity plays the sound.
			if (clip != null) Host.Show("sound " + clip.name);
		}
	}

	public static class Time
	{
		/// <summary>
		/// A writable field here; in Unity deltaTime is read-only.
		/// </summary>
		public static float deltaTime;
		public static float time;
		public static float timeScale = 1;
	}

	public static class Screen
	{
		/// <summary>
		/// A fixed 960 by 640 here; Unity reports the device's real size.
		/// </summary>
		public static int width = 960;
		public static int height = 640;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	/// <summary>The host sets what the device reports.</summary>
	public static class Input
	{
		public static Vector3 acceleration;
		public static List<Touch> touches = new List<Touch>();
		public static Dictionary<string, float> axes = new Dictionary<string, float>();
		public static Dictionary<string, bool> buttons = new Dictionary<string, bool>();
		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch(int index) { return touches[index]; }
		/// <summary>
		/// An axis never set reads 0 here; Unity throws ArgumentException for an axis that is not
		/// set up.
		/// </summary>
		public static float GetAxis(string name) { float v; return axes.TryGetValue(name, out v) ? v : 0; }
		public static bool GetButton(string name) { bool v; return buttons.TryGetValue(name, out v) && v; }
	}

	/// <summary>Saved values, kept for the run of the process.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, object> values = new Dictionary<string, object>();
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { object v; return values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static string GetString(string key, string defaultValue) { object v; return values.TryGetValue(key, out v) && v is string ? (string)v : defaultValue; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static void DeleteAll() { values.Clear(); }
	}

	public static class Application
	{
		public static int targetFrameRate;
		public static string loadedLevelName;
		/// <summary>The level opens at the end of the frame; the host builds it.</summary>
		public static void LoadLevel(string name) { Host.pendingLevel = name; }
		public static void LoadLevel(int index) { LoadLevel(Host.SceneName(index)); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.Error.WriteLine(message); }
		public static void LogWarning(object message) { Console.Error.WriteLine("warning: " + message); }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute { }

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public RequireComponent(Type type) { }
	}

	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
	public enum TextAlignment { Left, Center, Right }
	public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }
	public enum AnimationBlendMode { Blend, Additive }
	public enum WrapMode { Once = 1, Loop = 2, PingPong = 4, Default = 0, ClampForever = 8 }
}
