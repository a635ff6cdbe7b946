// Stand-in for the Unity engine (UnityEngine): objects, game objects, components and the scene
// that holds them, with Unity's lifecycle (Awake, OnEnable, Start, Update) and Instantiate.
// Only what the game's scripts and the host call; nothing renders.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }
		internal bool destroyed;

		// A destroyed object equals null, as in Unity.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public static void Destroy(Object obj)
		{
			// Destruction happens at once here, unlike Unity, which destroys the object after the
			// current frame's update loop.
			if (!(obj is null)) obj.OnDestroy();
		}

		internal virtual void OnDestroy() { destroyed = true; }

		// Scenes are not loaded here, so every object already outlives a scene change.
		public static void DontDestroyOnLoad(Object target) { }

		public static Object FindObjectOfType(Type type)
		{
			return GameObject.scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components).FirstOrDefault(type.IsInstanceOfType);
		}

		/// <summary>
		/// Copies a game object with its children and components; public and [SerializeField] fields
		/// are copied, and references into the copied hierarchy point at the copies.
		/// </summary>
		public static Object Instantiate(Object original)
		{
			var map = new Dictionary<Object, Object>();
			// Only a GameObject can be passed here, unlike Unity, which also clones a component's
			// whole object and returns the copied component.
			GameObject copy = CopyTree((GameObject)original, map);
			foreach (var pair in map.Where(p => p.Key is Component)) {
				for (Type t = pair.Key.GetType(); t != typeof(Component); t = t.BaseType) {
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						if (f.IsPublic || f.IsDefined(typeof(SerializeField))) f.SetValue(pair.Value, MapValue(f.GetValue(pair.Key), map));
					}
				}
			}
			foreach (var pair in map.Where(p => p.Key is GameObject)) ((GameObject)pair.Value).activeSelf = ((GameObject)pair.Key).activeSelf;
			copy.name = original.name + "(Clone)";
			copy.Refresh();
			return copy;
		}

		static GameObject CopyTree(GameObject original, Dictionary<Object, Object> map)
		{
			var copy = new GameObject(original.name) { activeSelf = false, live = false, layer = original.layer, tag = original.tag };
			map[original] = copy;
			map[original.transform] = copy.transform;
			foreach (Component c in original.components.Skip(1)) {
				var cc = (Component)Activator.CreateInstance(c.GetType(), true);
				cc.owner = copy;
				copy.components.Add(cc);
				map[c] = cc;
			}
			foreach (Transform child in original.transform) CopyTree(child.gameObject, map).transform.parent = copy.transform;
			return copy;
		}

		static object MapValue(object value, Dictionary<Object, Object> map)
		{
			// An array of non-Object elements, or a list, is returned as it is, so the clone
			// shares it with the original, unlike Unity, which gives the clone its own copy of
			// serialized arrays and lists.
			if (value is Object o && map.TryGetValue(o, out Object mapped)) return mapped;
			if (value is Object[] array) {
				var copy = (Array)array.Clone();
				for (int i = 0; i < array.Length; i++) copy.SetValue(MapValue(array[i], map), i);
				return copy;
			}
			return value;
		}

		public override bool Equals(object other) { return ReferenceEquals(this, other); }

		public override int GetHashCode() { return base.GetHashCode(); }
	}

	public class GameObject : Object
	{
		// The scene: every game object that is not an asset, in the order they were made.
		internal static List<GameObject> scene = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		internal bool live = true;

		public bool activeSelf { get; internal set; } = true;
		public int layer;
		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			components.Add(new Transform { owner = this });
			scene.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public GameObject gameObject { get { return this; } }
		public bool activeInHierarchy { get { return !destroyed && activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		/// <summary>Awake runs once the object is active in the hierarchy; OnEnable at each activation.</summary>
		public void SetActive(bool value)
		{
			activeSelf = value;
			Refresh();
		}

		internal void Refresh()
		{
			bool now = activeInHierarchy;
			if (now != live) {
				live = now;
				foreach (Component c in components.ToArray()) {
					if (live && !c.destroyed) c.Wake();
				}
			}
			foreach (Transform child in transform) child.gameObject.Refresh();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { owner = this };
			components.Add(c);
			if (live) c.Wake();
			return c;
		}

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

		public T[] GetComponentsInChildren<T>() { return transform.GetComponentsInChildren<T>(); }

		public void SendMessage(string methodName)
		{
			int receivers = components.ToArray().Count(c => c.Call(methodName));
			if (receivers == 0) Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		public static GameObject Find(string name)
		{
			return scene.FirstOrDefault(g => g.activeInHierarchy && g.name == name);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return scene.Where(g => g.activeInHierarchy && g.tag == tag).ToArray();
		}

		internal override void OnDestroy()
		{
			foreach (Transform child in transform) Destroy(child.gameObject);
			foreach (Component c in components) c.destroyed = true;
			base.OnDestroy();
			transform.parent = null;
			scene.Remove(this);
		}
	}

	public class Component : Object
	{
		internal GameObject owner;

		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public override string name { get { return owner.name; } set { owner.name = value; } }

		public T GetComponent<T>() { return owner.GetComponent<T>(); }

		public Component GetComponent(Type type) { return owner.components.FirstOrDefault(type.IsInstanceOfType); }

		public T GetComponentInChildren<T>() { return GetComponentsInChildren<T>().FirstOrDefault(); }

		public T[] GetComponentsInChildren<T>()
		{
			if (!owner.activeInHierarchy) return new T[0];
			return owner.components.OfType<T>().Concat(transform.Cast<Transform>().SelectMany(t => t.GetComponentsInChildren<T>())).ToArray();
		}

		internal virtual void Wake() { }

		// Calls the named method without arguments, public or not, as Unity's messages do.
		internal bool Call(string methodName)
		{
			for (Type t = GetType(); t != typeof(Component); t = t.BaseType) {
				MethodInfo m = t.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				if (m != null) {
					m.Invoke(this, null);
					return true;
				}
			}
			return false;
		}

		internal override void OnDestroy()
		{
			base.OnDestroy();
			owner.components.Remove(this);
		}
	}

	public class Transform : Component, IEnumerable
	{
		Transform parentTran;
		internal List<Transform> children = new List<Transform>();

		public Vector3 localPosition = Vector3.zero;
		public Vector3 localScale = Vector3.one;
		public Vector3 localEulerAngles = Vector3.zero;

		public Transform parent {
			get { return parentTran; }
			set {
				if (parentTran != null) parentTran.children.Remove(this);
				parentTran = value;
				if (value != null) value.children.Add(this);
				// The local position is kept, so the world position moves with the new parent,
				// unlike Unity, where setting parent keeps the world position.
				if (!destroyed) gameObject.Refresh();
			}
		}

		// Local positions summed up the parents; rotation and scale are left out.
		public Vector3 position { get { return parent == null ? localPosition : parent.position + localPosition; } }
		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index) { return children[index]; }

		/// <summary>Finds a child by a path such as "a/b", inactive ones included.</summary>
		public Transform FindChild(string path)
		{
			Transform t = this;
			foreach (string part in path.Split('/')) {
				t = t.children.FirstOrDefault(c => c.name == part);
				if (t == null) return null;
			}
			return t;
		}

		public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// A plain field: changing it calls neither OnEnable nor OnDisable, unlike Unity, and
		/// OnDisable is never called in this stub.
		/// </summary>
		public bool enabled = true;
	}

	public class Coroutine { }

	public class WaitForEndOfFrame { }

	public class MonoBehaviour : Behaviour
	{
		class Routine { public IEnumerator body; public bool endOfFrame; public int frame; }

		readonly List<Routine> routines = new List<Routine>();
		readonly List<KeyValuePair<float, string>> invokes = new List<KeyValuePair<float, string>>();
		bool awoken, started;

		internal override void Wake()
		{
			if (!awoken) {
				awoken = true;
				Call("Awake");
			}
			if (!destroyed && enabled && owner.live) Call("OnEnable");
		}

		public void Invoke(string methodName, float time)
		{
			invokes.Add(new KeyValuePair<float, string>(Time.time + time, methodName));
		}

		/// <summary>Runs to the first yield at once; the frame step resumes it.</summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Advance(new Routine { body = routine });
			return new Coroutine();
		}

		void Advance(Routine r)
		{
			routines.Remove(r);
			if (!r.body.MoveNext()) return;
			// Any yielded value other than WaitForEndOfFrame, including WaitForSeconds or a nested
			// routine, waits just one frame, unlike Unity.
			r.endOfFrame = r.body.Current is WaitForEndOfFrame;
			r.frame = Time.frameCount;
			routines.Add(r);
		}

		internal void Tick(int phase)
		{
			if (destroyed || !owner.live) {
				routines.Clear();
				return;
			}
			if (phase == 0 && enabled) {
				if (!started) {
					started = true;
					Call("Start");
				}
				Call("Update");
			} else if (phase == 1) {
				foreach (var due in invokes.Where(i => i.Key <= Time.time).ToList()) {
					invokes.Remove(due);
					Call(due.Value);
				}
				foreach (Routine r in routines.Where(r => !r.endOfFrame && r.frame < Time.frameCount).ToList()) Advance(r);
			} else {
				foreach (Routine r in routines.Where(r => r.endOfFrame).ToList()) Advance(r);
			}
		}
	}
}
