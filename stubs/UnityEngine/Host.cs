// Stand-in for the engine's player loop (the engine is not here), and the small API by which a host
// program plays the engine's part: it registers how each scene is built, steps frames, holds and
// releases contacts, sends collisions and taps, and reads what the player sees and hears.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Component> newComponents = new List<Component>();
		internal static List<Object> destroyQueue = new List<Object>();
		static List<Coroutine> coroutines = new List<Coroutine>();
		static List<KeyValuePair<GameObject, GameObject>> contacts = new List<KeyValuePair<GameObject, GameObject>>();
		static Dictionary<string, Action> builders = new Dictionary<string, Action>();
		static List<string> buildOrder = new List<string>();
		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		internal static string pendingLevel;
		static float fixedTime;
		static int frameCount;

		public const float FixedStep = 0.02f;
		/// <summary>What the player sees and hears, in order: "sound hit", "level Help", the device's events.</summary>
		public static List<string> Seen = new List<string>();
		/// <summary>Called with each line added to Seen, as it happens.</summary>
		public static Action<string> OnSeen;

		public static void Show(string line)
		{
			Seen.Add(line);
			if (OnSeen != null) OnSeen(line);
		}

		/// <summary>Registers how a scene is built; its build index is the order of registration.</summary>
		public static void Register(string scene, Action build)
		{
			builders[scene] = build;
			buildOrder.Add(scene);
		}
		internal static string SceneName(int index) { return buildOrder[index]; }

		/// <summary>Ends every object, coroutine and contact, and puts time back to its start.</summary>
		public static void Reset()
		{
			objects.Clear(); newComponents.Clear(); destroyQueue.Clear(); coroutines.Clear(); contacts.Clear();
			Seen.Clear();
			pendingLevel = null;
			Time.time = 0; Time.timeScale = 1; Time.deltaTime = 0; fixedTime = 0;
			Input.acceleration = Vector3.zero; Input.touches.Clear(); Input.axes.Clear(); Input.buttons.Clear();
		}

		/// <summary>Opens a scene now: every object not kept goes, and the scene's builder runs.</summary>
		public static void Load(string scene)
		{
			if (!builders.ContainsKey(scene)) throw new ArgumentException("no scene " + scene);
			foreach (GameObject go in objects.ToArray())
				if (!go.transform.root.gameObject.kept) DestroyNow(go);
			contacts.Clear();
			Application.loadedLevelName = scene;
			Show("level " + scene);
			builders[scene]();
			Awake();
		}

		/// <summary>Takes an object out of the scene, as a prefab stands outside it; Instantiate copies it in.</summary>
		public static GameObject Asset(GameObject go)
		{
			objects.Remove(go);
			return go;
		}

		public static GameObject Find(string name)
		{
			return objects.Find(go => go.name == name && !go.destroyed);
		}
		public static GameObject[] Children(GameObject go)
		{
			return go.transform.children.ConvertAll(t => t.gameObject).ToArray();
		}

		/// <summary>Runs frames of 1/60 s for that many seconds of real time.</summary>
		public static void Step(float seconds)
		{
			int frames = (int)Math.Round(seconds * 60);
			for (int i = 0; i < frames; i++) Frame(1f / 60);
		}

		public static void Frame(float dt)
		{
			frameCount++;
			Awake();
			foreach (Component c in Live())
				if (!c.started && Running(c)) { c.started = true; Call((MonoBehaviour)c, "Start", null); }
			float scaled = dt * Time.timeScale;
			Time.time += scaled;
			fixedTime += scaled;
			while (fixedTime >= FixedStep - 1e-6f)
			{
				fixedTime -= FixedStep;
				Time.deltaTime = FixedStep;
				Broadcast("FixedUpdate");
				foreach (var contact in contacts.ToArray())
					if (contact.Key.activeInHierarchy && contact.Value.activeInHierarchy)
						contact.Key.SendMessage("OnTriggerStay", ColliderOf(contact.Value));
			}
			Time.deltaTime = scaled;
			Broadcast("Update");
			foreach (Coroutine co in coroutines.ToArray())
				if (co.frame < frameCount && Time.time >= co.until) Resume(co);
			Broadcast("LateUpdate");
			Input.touches.Clear();
			foreach (Object o in destroyQueue.ToArray())
			{
				if (o is GameObject) DestroyNow((GameObject)o);
				else if (o is Component) { o.destroyed = true; ((Component)o).gameObject.components.Remove((Component)o); }
			}
			destroyQueue.Clear();
			if (pendingLevel != null)
			{
				string level = pendingLevel;
				pendingLevel = null;
				Load(level);
			}
		}

		/// <summary>A's trigger holds B: OnTriggerEnter now, OnTriggerStay each physics step.</summary>
		public static void Enter(GameObject a, GameObject b)
		{
			contacts.Add(new KeyValuePair<GameObject, GameObject>(a, b));
			a.SendMessage("OnTriggerEnter", ColliderOf(b));
		}
		public static void Exit(GameObject a, GameObject b)
		{
			contacts.RemoveAll(c => c.Key == a && c.Value == b);
			a.SendMessage("OnTriggerExit", ColliderOf(b));
		}
		public static void Collide(GameObject a, GameObject b)
		{
			a.SendMessage("OnCollisionEnter", new Collision { gameObject = b });
		}

		/// <summary>Whether the player can tap it: active, and its GUITexture, if any, enabled.</summary>
		public static bool Tappable(GameObject go)
		{
			GUITexture t = go.GetComponent<GUITexture>();
			return go.activeInHierarchy && (t == null || t.enabled);
		}
		/// <summary>A touch that begins on the object's GUITexture, for the next frame.</summary>
		public static void Touch(GameObject go)
		{
			Rect r = go.GetComponent<GUITexture>().screenRect;
			Input.touches.Add(new Touch { position = new Vector2(r.x + r.width / 2, r.y + r.height / 2), phase = TouchPhase.Began });
		}

		static Collider ColliderOf(GameObject go) { return go.GetComponent<Collider>() ?? go.AddComponent<Collider>(); }

		static void Awake()
		{
			while (true)
			{
				Component next = newComponents.Find(c => !c.awoken && !c.destroyed && c.gameObject.activeInHierarchy);
				if (next == null) break;
				next.awoken = true;
				if (next is MonoBehaviour) Call((MonoBehaviour)next, "Awake", null);
			}
			newComponents.RemoveAll(c => c.awoken || c.destroyed);
		}

		static List<Component> Live()
		{
			List<Component> all = new List<Component>();
			foreach (GameObject go in objects.ToArray())
				if (go.activeInHierarchy) all.AddRange(go.components);
			return all;
		}
		static bool Running(Component c)
		{
			MonoBehaviour m = c as MonoBehaviour;
			return m != null && m.awoken && m.enabled && !m.destroyed && m.gameObject.activeInHierarchy;
		}
		static void Broadcast(string message)
		{
			foreach (Component c in Live())
				if (c.started && Running(c)) Call((MonoBehaviour)c, message, null);
		}

		static void DestroyNow(GameObject go)
		{
			foreach (Transform child in go.transform.children.ToArray()) DestroyNow(child.gameObject);
			go.destroyed = true;
			foreach (Component c in go.components) c.destroyed = true;
			if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
			objects.Remove(go);
			contacts.RemoveAll(c => c.Key == go || c.Value == go);
		}

		/// <summary>Calls a message by name at any access level; one that returns IEnumerator runs as a coroutine.</summary>
		internal static void Call(MonoBehaviour target, string name, object arg)
		{
			MethodInfo m = Method(target.GetType(), name);
			if (m == null) return;
			object result = m.Invoke(target, m.GetParameters().Length == 1 ? new object[] { arg } : null);
			if (result is IEnumerator) StartCoroutine(target, (IEnumerator)result);
		}
		static MethodInfo Method(Type type, string name)
		{
			string key = type.FullName + ":" + name;
			MethodInfo found;
			if (methods.TryGetValue(key, out found)) return found;
			for (Type t = type; found == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters().Length <= 1) { found = m; break; }
			methods[key] = found;
			return found;
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine co = new Coroutine { owner = owner, routine = routine };
			Resume(co);
			return co;
		}
		static void Resume(Coroutine co)
		{
			coroutines.Remove(co);
			if (co.owner.destroyed || (co.owner.gameObject != null && !co.owner.gameObject.activeInHierarchy)) return;
			if (!co.routine.MoveNext()) return;
			WaitForSeconds wait = co.routine.Current as WaitForSeconds;
			co.until = wait != null ? Time.time + wait.seconds : 0;
			co.frame = frameCount;
			coroutines.Add(co);
		}
	}
}
