// Stand-in for Unity 4.6's UnityEngine (not Unity's code): UnityHost (scene, frame loop, lifecycle, Instantiate, Destroy, coroutines), Time, Input, Screen, Application, Debug, PlayerPrefs, KeyCode.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	public static class UnityHost
	{
		public static float FrameTime = 1f / 60f;
		public static readonly List<string> Log = new List<string>();
		public static readonly List<string> Errors = new List<string>();
		public static TextWriter ErrorOut;
		public static TextWriter DebugOut;
		public static bool QuitRequested;
		public static string PlayerPrefsFile;

		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Component> comps = new List<Component>();
		static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<GameObject> prefabs = new List<GameObject>();
		static readonly List<Component> pendingStart = new List<Component>();
		static readonly List<Coroutine> routines = new List<Coroutine>();
		static readonly List<KeyValuePair<Object, double>> destroyQueue = new List<KeyValuePair<Object, double>>();
		static readonly Dictionary<(Type, string), MethodInfo> methodCache = new Dictionary<(Type, string), MethodInfo>();
		static bool running, inStep;
		internal static long totalFrames;

		public static IReadOnlyList<GameObject> Objects => objects;
		internal static List<Component> Components => comps;

		public static void WriteLog(string line)
		{
			Log.Add(line);
		}

		internal static void DebugLine(string line)
		{
			if (DebugOut != null)
			{
				DebugOut.WriteLine(line);
			}
		}

		internal static void Report(Exception e)
		{
			string frame = e.StackTrace == null ? "" : e.StackTrace.Split('\n')[0].Trim();
			string line = e.GetType().Name + ": " + e.Message + (frame.Length > 0 ? " " + frame : "");
			Errors.Add(line);
			if (ErrorOut != null)
			{
				ErrorOut.WriteLine(line);
			}
		}

		// ---- scene ----

		public static void BeginScene()
		{
			foreach (GameObject go in objects)
			{
				MarkDestroyed(go);
			}
			foreach (GameObject go in prefabs)
			{
				foreach (GameObject g in Subtree(go))
				{
					MarkDestroyed(g);
				}
			}
			objects.Clear();
			comps.Clear();
			behaviours.Clear();
			prefabs.Clear();
			pendingStart.Clear();
			routines.Clear();
			destroyQueue.Clear();
			Time.Reset();
			Input.Reset();
			GUI.matrix = Matrix4x4.identity;
			Log.Clear();
			Errors.Clear();
			QuitRequested = false;
			running = false;
		}

		public static void EndScene()
		{
			running = true;
			foreach (GameObject go in objects.ToArray())
			{
				if (!go.destroyed && go.inScene && go.activeInHierarchy)
				{
					foreach (Component c in go.components.ToArray())
					{
						Wake(c);
					}
				}
			}
		}

		public static void MakePrefab(GameObject go)
		{
			if (go.transform.parent != null)
			{
				go.transform.parent = null;
			}
			HashSet<GameObject> set = new HashSet<GameObject>(Subtree(go));
			foreach (GameObject g in set)
			{
				g.inScene = false;
			}
			objects.RemoveAll(g => set.Contains(g));
			comps.RemoveAll(c => set.Contains(c.owner));
			behaviours.RemoveAll(c => set.Contains(c.owner));
			pendingStart.RemoveAll(c => set.Contains(c.owner));
			prefabs.Add(go);
		}

		public static void SetMouse(Vector3 position, bool held)
		{
			Input.pendingPos = position;
			Input.pendingHeld = held;
		}

		public static void PressKey(KeyCode key)
		{
			Input.pendingKeys.Add(key);
		}

		public static void Step()
		{
			inStep = true;
			Input.BeginFrame();
			if (Input.GetMouseButtonDown(0))
			{
				MouseDown();
			}
			double dt = FrameTime * Time.timeScale;
			Time.now += dt;
			Time.delta = (float)dt;

			foreach (Component c in pendingStart.ToArray())
			{
				if (c.destroyed || !c.owner.inScene)
				{
					pendingStart.Remove(c);
				}
				else if (((Behaviour)c).enabled && c.owner.activeInHierarchy)
				{
					pendingStart.Remove(c);
					c.started = true;
					Send(c, "Start");
				}
			}

			double frameNow = Time.now;
			// Runs as many fixed steps as fit, with no cap like Unity's maximum allowed timestep.
			// With 1/60 s frames and 0.02 s steps, the first frame gets no step and each of the
			// next five gets one (fixedNow 0.02 to 0.1), then the pattern repeats.
			while (Time.fixedNow + Time.fixedDeltaTime <= frameNow + 1e-7)
			{
				Time.fixedNow += Time.fixedDeltaTime;
				Time.now = Time.fixedNow;
				Time.delta = Time.fixedDeltaTime;
				CallAll("FixedUpdate");
				Physics.Simulate(Time.fixedDeltaTime);
			}
			Time.now = frameNow;
			Time.delta = (float)dt;

			CallAll("Update");
			RunRoutines(false);
			CallAll("LateUpdate");
			CallAll("OnGUI");
			RunRoutines(true);
			ApplyDestroys();
			comps.RemoveAll(c => c.destroyed);
			behaviours.RemoveAll(c => c.destroyed);
			routines.RemoveAll(c => c.done);
			Time.frameCount++;
			totalFrames++;
			inStep = false;
		}

		static void MouseDown()
		{
			Camera cam = Camera.main;
			RaycastHit hit;
			if (cam != null && Physics.Raycast(cam.ScreenPointToRay(Input.mousePosition), out hit, Mathf.Infinity, cam.cullingMask & Physics.DefaultRaycastLayers))
			{
				foreach (Component c in hit.collider.gameObject.components.ToArray())
				{
					if (c is MonoBehaviour && c.awoken && !c.destroyed)
					{
						Send(c, "OnMouseDown");
					}
				}
			}
		}

		static void CallAll(string message)
		{
			foreach (MonoBehaviour b in behaviours.ToArray())
			{
				if (b.started && !b.destroyed && b.enabled && b.owner.inScene && b.owner.activeInHierarchy && FindMethod(b.GetType(), message) != null)
				{
					Send(b, message);
				}
			}
		}

		internal static void Register(GameObject go)
		{
			objects.Add(go);
		}

		internal static void Register(Component c)
		{
			if (c is Transform)
			{
				return;
			}
			comps.Add(c);
			if (c is MonoBehaviour b)
			{
				behaviours.Add(b);
			}
		}

		static void MarkDestroyed(GameObject go)
		{
			go.destroyed = true;
			foreach (Component c in go.components)
			{
				c.destroyed = true;
			}
		}

		static List<GameObject> Subtree(GameObject go)
		{
			List<GameObject> list = new List<GameObject>();
			CollectSubtree(go, list);
			return list;
		}

		static void CollectSubtree(GameObject go, List<GameObject> list)
		{
			list.Add(go);
			foreach (Transform t in go.transform.children)
			{
				CollectSubtree(t.owner, list);
			}
		}

		// ---- messages and lifecycle ----

		internal static MethodInfo FindMethod(Type type, string name)
		{
			MethodInfo m;
			if (methodCache.TryGetValue((type, name), out m))
			{
				return m;
			}
			for (Type t = type; t != null && t.Assembly != typeof(UnityHost).Assembly && m == null; t = t.BaseType)
			{
				m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
			}
			methodCache[(type, name)] = m;
			return m;
		}

		internal static void Send(Component c, string message)
		{
			MethodInfo m = FindMethod(c.GetType(), message);
			if (m == null)
			{
				return;
			}
			object result;
			try
			{
				result = m.Invoke(c, BindingFlags.DoNotWrapExceptions, null, null, null);
			}
			catch (Exception e)
			{
				Report(e);
				return;
			}
			if (result is IEnumerator routine && c is MonoBehaviour mb)
			{
				StartRoutine(mb, routine, null);
			}
		}

		static void Wake(Component c)
		{
			if (c.destroyed || !c.owner.activeInHierarchy)
			{
				return;
			}
			if (!c.awoken)
			{
				c.awoken = true;
				if (c is MonoBehaviour)
				{
					pendingStart.Add(c);
					Send(c, "Awake");
				}
			}
			if (c is Behaviour b)
			{
				if (b.enabled && !b.enableSent && !b.destroyed && b.owner.activeInHierarchy)
				{
					b.enableSent = true;
					b.EngineActivated();
					Send(b, "OnEnable");
				}
			}
			else
			{
				c.EngineActivated();
			}
		}

		static void Sleep(Component c)
		{
			if (c is Behaviour b && b.enableSent)
			{
				b.enableSent = false;
				Send(c, "OnDisable");
			}
			if (c is MonoBehaviour mb)
			{
				StopRoutines(mb, null, false);
			}
		}

		internal static void ComponentAdded(Component c)
		{
			if (running && c.owner.inScene)
			{
				Wake(c);
			}
		}

		internal static void EnabledChanged(Behaviour b)
		{
			if (!running || !b.owner.inScene || b.destroyed || !b.awoken || !b.owner.activeInHierarchy)
			{
				return;
			}
			if (b.enabled && !b.enableSent)
			{
				b.enableSent = true;
				b.EngineActivated();
				Send(b, "OnEnable");
			}
			else if (!b.enabled && b.enableSent)
			{
				b.enableSent = false;
				Send(b, "OnDisable");
			}
		}

		internal static void ActiveChanged(GameObject go, bool wasActive)
		{
			if (!running || !go.inScene || go.destroyed || go.activeInHierarchy == wasActive)
			{
				return;
			}
			Walk(go, !wasActive, true);
		}

		static void Walk(GameObject go, bool activate, bool isRoot)
		{
			if (!isRoot && !go.activeSelf)
			{
				return;
			}
			foreach (Component c in go.components.ToArray())
			{
				if (activate)
				{
					Wake(c);
				}
				else
				{
					Sleep(c);
				}
			}
			foreach (Transform t in go.transform.children.ToArray())
			{
				Walk(t.owner, activate, false);
			}
		}

		// ---- Instantiate ----

		internal static Object Clone(Object original, bool place, Vector3 position, Quaternion rotation)
		{
			if (original == null)
			{
				throw new ArgumentException("The thing you want to instantiate is null.");
			}
			GameObject srcRoot = original is Component oc ? oc.owner : original as GameObject;
			if (srcRoot == null)
			{
				Object asset = original.CloneAsset();
				asset.name = original.name + "(Clone)";
				return asset;
			}
			Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			List<KeyValuePair<Component, Component>> pairs = new List<KeyValuePair<Component, Component>>();
			GameObject copy = CopyTree(srcRoot, null, map, pairs);
			copy.name = srcRoot.name + "(Clone)";
			copy.transform.localPosition = place ? position : srcRoot.transform.position;
			copy.transform.localRotation = place ? rotation : srcRoot.transform.rotation;
			foreach (KeyValuePair<Component, Component> p in pairs)
			{
				CopyComponent(p.Key, p.Value, map);
			}
			if (running && copy.activeInHierarchy)
			{
				Walk(copy, true, true);
			}
			return (Object)map[original];
		}

		static GameObject CopyTree(GameObject src, Transform parent, Dictionary<object, object> map, List<KeyValuePair<Component, Component>> pairs)
		{
			GameObject g = new GameObject(src.name);
			g.tag = src.tag;
			g.layer = src.layer;
			g.SetActiveQuiet(src.activeSelf);
			map[src] = g;
			map[src.transform] = g.transform;
			Transform t = g.transform;
			if (parent != null)
			{
				t.SetParentLocal(parent);
			}
			t.localPosition = src.transform.localPosition;
			t.localRotation = src.transform.localRotation;
			t.localScale = src.transform.localScale;
			foreach (Component c in src.components)
			{
				if (c is Transform || c.destroyed)
				{
					continue;
				}
				Component d = (Component)Activator.CreateInstance(c.GetType(), true);
				g.Attach(d);
				map[c] = d;
				pairs.Add(new KeyValuePair<Component, Component>(c, d));
			}
			foreach (Transform child in src.transform.children)
			{
				if (!child.destroyed)
				{
					CopyTree(child.owner, t, map, pairs);
				}
			}
			return g;
		}

		static void CopyComponent(Component src, Component dst, Dictionary<object, object> map)
		{
			bool script = src is MonoBehaviour;
			if (src is Behaviour sb)
			{
				((Behaviour)dst).SetEnabledQuiet(sb.enabled);
			}
			for (Type t = src.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
			{
				CopyFields(t, src, dst, map, script, 0);
			}
		}

		static void CopyFields(Type t, object src, object dst, Dictionary<object, object> map, bool serializedOnly, int depth)
		{
			foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
			{
				if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false))
				{
					continue;
				}
				if (serializedOnly && ((!f.IsPublic && !f.IsDefined(typeof(SerializeField), false)) || typeof(Delegate).IsAssignableFrom(f.FieldType)))
				{
					continue;
				}
				f.SetValue(dst, CopyValue(f.GetValue(src), map, depth));
			}
		}

		static object CopyValue(object v, Dictionary<object, object> map, int depth)
		{
			if (v == null || v is string || v.GetType().IsValueType)
			{
				return v;
			}
			if (v is Object o)
			{
				object m;
				return map.TryGetValue(o, out m) ? m : o;
			}
			Type t = v.GetType();
			if (v is Array a && a.Rank == 1)
			{
				Array n = Array.CreateInstance(t.GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++)
				{
					n.SetValue(CopyValue(a.GetValue(i), map, depth), i);
				}
				return n;
			}
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList n = (IList)Activator.CreateInstance(t);
				foreach (object item in (IList)v)
				{
					n.Add(CopyValue(item, map, depth));
				}
				return n;
			}
			if (t.IsDefined(typeof(SerializableAttribute), false) && !t.FullName.StartsWith("System.") && depth < 10)
			{
				object n = t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null
					? Activator.CreateInstance(t, true) : RuntimeHelpers.GetUninitializedObject(t);
				for (Type bt = t; bt != null && bt != typeof(object); bt = bt.BaseType)
				{
					CopyFields(bt, v, n, map, true, depth + 1);
				}
				return n;
			}
			// Any other reference, such as a Dictionary or an instance of a class without
			// Serializable, is handed over as is, so original and clone share it. Unity does not
			// serialize such fields, so its clone keeps what its own initializer gave.
			return v;
		}

		// ---- Destroy ----

		static bool InScene(Object obj)
		{
			return obj is GameObject g ? g.inScene : obj is Component c && c.owner.inScene;
		}

		internal static void QueueDestroy(Object obj, float delay)
		{
			if (obj == null || !InScene(obj))
			{
				return;
			}
			if (obj is Transform)
			{
				DebugLine("Error: Destroying the transform component is not permitted. Destroy the GameObject instead.");
				return;
			}
			destroyQueue.Add(new KeyValuePair<Object, double>(obj, Time.now + delay));
		}

		static void ApplyDestroys()
		{
			while (true)
			{
				List<Object> due = new List<Object>();
				foreach (KeyValuePair<Object, double> p in destroyQueue)
				{
					if (p.Value <= Time.now + 1e-7)
					{
						due.Add(p.Key);
					}
				}
				destroyQueue.RemoveAll(p => p.Value <= Time.now + 1e-7);
				if (due.Count == 0)
				{
					return;
				}
				foreach (Object o in due)
				{
					DestroyNow(o);
				}
			}
		}

		internal static void DestroyNow(Object obj)
		{
			if (obj == null || !InScene(obj))
			{
				return;
			}
			if (obj is Transform)
			{
				DebugLine("Error: Destroying the transform component is not permitted. Destroy the GameObject instead.");
				return;
			}
			if (obj is Component c)
			{
				Finish(c);
				c.destroyed = true;
				c.owner.components.Remove(c);
				return;
			}
			GameObject go = (GameObject)obj;
			List<GameObject> list = Subtree(go);
			foreach (GameObject g in list)
			{
				foreach (Component k in g.components.ToArray())
				{
					Finish(k);
				}
			}
			if (go.transform.parentTransform != null)
			{
				go.transform.parentTransform.children.Remove(go.transform);
			}
			foreach (GameObject g in list)
			{
				MarkDestroyed(g);
			}
			objects.RemoveAll(g => g.destroyed);
		}

		static void Finish(Component c)
		{
			if (c is Behaviour b && b.enableSent)
			{
				b.enableSent = false;
				Send(c, "OnDisable");
			}
			if (c is MonoBehaviour mb)
			{
				if (c.awoken)
				{
					Send(c, "OnDestroy");
				}
				StopRoutines(mb, null, false);
				StopRoutines(mb, null, true);
			}
		}

		// ---- coroutines and Invoke ----

		internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator routine, string name)
		{
			if (owner.destroyed || !owner.owner.inScene || !owner.owner.activeInHierarchy)
			{
				DebugLine("Error: Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				return null;
			}
			Coroutine co = new Coroutine();
			co.owner = owner;
			co.routine = routine;
			co.name = name;
			routines.Add(co);
			Advance(co);
			return co;
		}

		static void Advance(Coroutine co)
		{
			bool more;
			try
			{
				more = co.routine.MoveNext();
			}
			catch (Exception e)
			{
				Report(e);
				more = false;
			}
			if (!more || co.done)
			{
				co.done = true;
				foreach (Coroutine waiter in routines.ToArray())
				{
					if (waiter.waitOn == co && !waiter.done && !waiter.owner.destroyed)
					{
						Advance(waiter);
					}
				}
				return;
			}
			object y = co.routine.Current;
			co.resumeFrame = inStep ? Time.frameCount + 1 : Time.frameCount;
			co.waitOn = null;
			co.atEndOfFrame = false;
			co.resumeTime = 0;
			if (y is WaitForSeconds w)
			{
				co.resumeTime = Time.now + w.seconds;
			}
			else if (y is WaitForEndOfFrame)
			{
				co.atEndOfFrame = true;
			}
			else if (y is Coroutine other)
			{
				co.waitOn = other;
			}
		}

		static void RunRoutines(bool endOfFrame)
		{
			foreach (Coroutine co in routines.ToArray())
			{
				if (co.done)
				{
					continue;
				}
				if (co.owner.destroyed)
				{
					co.done = true;
					continue;
				}
				if (co.invokeMethod != null)
				{
					if (!endOfFrame && Time.now + 1e-7 >= co.resumeTime)
					{
						co.done = true;
						try
						{
							co.invokeMethod.Invoke(co.owner, BindingFlags.DoNotWrapExceptions, null, null, null);
						}
						catch (Exception e)
						{
							Report(e);
						}
					}
					continue;
				}
				bool due = endOfFrame ? co.atEndOfFrame
					: !co.atEndOfFrame && Time.frameCount >= co.resumeFrame && Time.now + 1e-7 >= co.resumeTime && (co.waitOn == null || co.waitOn.done);
				if (due)
				{
					Advance(co);
				}
			}
		}

		internal static void StopRoutines(MonoBehaviour owner, string name, bool invokes)
		{
			foreach (Coroutine co in routines)
			{
				if (ReferenceEquals(co.owner, owner) && (co.invokeMethod != null) == invokes && (name == null || co.name == name))
				{
					co.done = true;
				}
			}
		}

		internal static void AddInvoke(MonoBehaviour owner, string name, float delay)
		{
			MethodInfo m = FindMethod(owner.GetType(), name);
			if (m == null)
			{
				DebugLine("Error: Trying to Invoke method: " + owner.GetType().Name + "." + name + " couldn't be called.");
				return;
			}
			Coroutine co = new Coroutine();
			co.owner = owner;
			co.name = name;
			co.invokeMethod = m;
			co.resumeTime = Time.now + delay;
			routines.Add(co);
		}

		// ---- PlayerPrefs file ----

		public static void LoadPlayerPrefs()
		{
			PlayerPrefs.values.Clear();
			if (PlayerPrefsFile == null || !File.Exists(PlayerPrefsFile))
			{
				return;
			}
			foreach (string line in File.ReadAllLines(PlayerPrefsFile))
			{
				string[] parts = line.Split('\t');
				if (parts.Length != 3)
				{
					continue;
				}
				string key = Unescape(parts[0]), value = Unescape(parts[2]);
				if (parts[1] == "int")
				{
					PlayerPrefs.values[key] = int.Parse(value, CultureInfo.InvariantCulture);
				}
				else if (parts[1] == "float")
				{
					PlayerPrefs.values[key] = float.Parse(value, CultureInfo.InvariantCulture);
				}
				else
				{
					PlayerPrefs.values[key] = value;
				}
			}
		}

		internal static void SavePlayerPrefs()
		{
			if (PlayerPrefsFile == null)
			{
				return;
			}
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, object> p in PlayerPrefs.values)
			{
				string type = p.Value is int ? "int" : p.Value is float ? "float" : "string";
				string value = p.Value is float f ? f.ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(p.Value, CultureInfo.InvariantCulture);
				lines.Add(Escape(p.Key) + "\t" + type + "\t" + Escape(value));
			}
			File.WriteAllLines(PlayerPrefsFile, lines);
		}

		static string Escape(string s)
		{
			return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
		}

		static string Unescape(string s)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] == '\\' && i + 1 < s.Length)
				{
					char n = s[++i];
					sb.Append(n == 't' ? '\t' : n == 'n' ? '\n' : n == 'r' ? '\r' : n);
				}
				else
				{
					sb.Append(s[i]);
				}
			}
			return sb.ToString();
		}
	}

	public class YieldInstruction
	{
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public sealed class WaitForEndOfFrame : YieldInstruction
	{
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal string name;
		internal MethodInfo invokeMethod;
		internal bool done, atEndOfFrame;
		internal int resumeFrame;
		internal double resumeTime;
		internal Coroutine waitOn;

		internal Coroutine()
		{
		}
	}

	public static class Time
	{
		internal static double now, fixedNow;
		internal static float delta;

		public static float time => (float)now;
		public static float deltaTime => delta;
		public static float fixedDeltaTime { get; set; } = 0.02f;
		public static float timeScale { get; set; } = 1f;
		public static int frameCount { get; internal set; }

		internal static void Reset()
		{
			now = 0;
			fixedNow = 0;
			delta = 0f;
			timeScale = 1f;
			frameCount = 0;
		}
	}

	public enum KeyCode
	{
		Escape = 27,
		Mouse0 = 323
	}

	public static class Input
	{
		internal static Vector3 pendingPos, pos;
		internal static bool pendingHeld, held, down, up;
		internal static HashSet<KeyCode> pendingKeys = new HashSet<KeyCode>();
		static HashSet<KeyCode> keysNow = new HashSet<KeyCode>(), keysUp = new HashSet<KeyCode>();

		public static Vector3 mousePosition => pos;
		public static bool multiTouchEnabled { get; set; } = true;

		/// <summary>
		/// Only button 0 is simulated; any other button reads false here, unlike Unity.
		/// </summary>
		public static bool GetMouseButton(int button) => button == 0 && held;
		public static bool GetMouseButtonDown(int button) => button == 0 && down;
		public static bool GetMouseButtonUp(int button) => button == 0 && up;
		public static bool GetKeyDown(KeyCode key) => keysNow.Contains(key) || (key == KeyCode.Mouse0 && down);

		internal static void BeginFrame()
		{
			pos = pendingPos;
			down = pendingHeld && !held;
			up = !pendingHeld && held;
			held = pendingHeld;
			keysUp = keysNow;
			keysNow = pendingKeys;
			pendingKeys = new HashSet<KeyCode>();
		}

		internal static void Reset()
		{
			pendingPos = pos = Vector3.zero;
			pendingHeld = held = down = up = false;
			pendingKeys.Clear();
			keysNow.Clear();
			keysUp.Clear();
		}
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 480 by 800 pixels, and nothing shown changes it. Unity reports the size of the
		/// actual window or display.
		/// </summary>
		internal static int w = 480, h = 800;

		public static int width => w;
		public static int height => h;
	}

	public static class Application
	{
		public static bool isEditor => false;
		/// <summary>
		/// Stored but never read. Each Step advances time by UnityHost.FrameTime, whereas Unity
		/// paces real frames by this rate.
		/// </summary>
		public static int targetFrameRate { get; set; } = -1;

		/// <summary>
		/// Only raises UnityHost.QuitRequested, and stepping goes on until the host acts on that
		/// flag. Unity closes the player and ignores the call in the editor.
		/// </summary>
		public static void Quit()
		{
			UnityHost.QuitRequested = true;
		}
	}

	public static class Debug
	{
		/// <summary>
		/// Lines go to UnityHost.DebugOut and are dropped when it is null. Unity writes them to its
		/// console and log.
		/// </summary>
		public static void Log(object message)
		{
			UnityHost.DebugLine(message == null ? "Null" : message.ToString());
		}
	}

	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key) => GetInt(key, 0);
		public static int GetInt(string key, int defaultValue) => values.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
		public static void SetInt(string key, int value) => values[key] = value;
		public static float GetFloat(string key) => GetFloat(key, 0f);
		public static float GetFloat(string key, float defaultValue) => values.TryGetValue(key, out object v) && v is float f ? f : defaultValue;
		public static void SetFloat(string key, float value) => values[key] = value;
		public static void DeleteAll() => values.Clear();
		/// <summary>
		/// Writes a tab-separated text file, and only when UnityHost.PlayerPrefsFile is set, rather
		/// than Unity's per-platform store. Nothing reaches disk except through this call, while
		/// Unity also saves on quit.
		/// </summary>
		public static void Save() => UnityHost.SavePlayerPrefs();
	}
}
