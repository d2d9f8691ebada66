// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component,
// Behaviour, MonoBehaviour, Transform, RectTransform): the object tree, active state, components,
// Instantiate that copies a hierarchy, Destroy at the end of the frame and Unity's == null.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		[NonSerialized] internal bool mDestroyed;
		public virtual string name { get; set; } = "";

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = a is null || a.mDestroyed;
			bool bNull = b is null || b.mDestroyed;
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !(o is null) && !o.mDestroyed; }
		public override bool Equals(object o) { return ReferenceEquals(this, o); }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name; }

		public static void Destroy(Object obj) { if (obj) Player.mDestroyQueue.Add(obj); }
		public static void DontDestroyOnLoad(Object obj)
		{
			GameObject go = obj as GameObject ?? (obj as Component)?.gameObject;
			// A child is kept by marking its root in this stub. Unity keeps only root objects and
			// warns for a child.
			if (go != null) go.transform.root.gameObject.mKeep = true;
		}

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			GameObject src = original as GameObject ?? (original as Component).gameObject;
			var map = new Dictionary<object, object>();
			GameObject copy = CloneTree(src, map);
			foreach (var pair in map) CopyFields(pair.Key, pair.Value, map);
			copy.name = src.name + "(Clone)";
			copy.transform.mParent = null;
			copy.transform.position = position;
			copy.transform.localRotation = rotation;
			if (!Player.mLoading) copy.SendAwake();
			return (T)map[original];
		}

		static GameObject CloneTree(GameObject src, Dictionary<object, object> map)
		{
			var go = src.transform is RectTransform ? new GameObject(src.name, typeof(RectTransform)) : new GameObject(src.name);
			go.mActiveSelf = src.mActiveSelf;
			map[src] = go;
			map[src.transform] = go.transform;
			foreach (Component c in src.mComponents)
			{
				if (c is Transform) continue;
				var cc = (Component)Activator.CreateInstance(c.GetType(), true);
				cc.gameObject = go;
				go.mComponents.Add(cc);
				Player.Register(cc);
				map[c] = cc;
			}
			foreach (Transform child in src.transform.mChildren)
			{
				GameObject cg = CloneTree(child.gameObject, map);
				cg.transform.mParent = go.transform;
				go.transform.mChildren.Add(cg.transform);
			}
			return go;
		}

		// Unity copies the serialized fields: the public ones of the game's scripts, all of the engine's.
		static void CopyFields(object src, object dst, Dictionary<object, object> map)
		{
			bool engine = src.GetType().Assembly == typeof(Object).Assembly;
			for (Type t = src.GetType(); t != null && t != typeof(object); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					// Private fields marked SerializeField are skipped here, though Unity copies
					// them.
					if (f.IsDefined(typeof(NonSerializedAttribute)) || !(f.IsPublic || engine)) continue;
					f.SetValue(dst, Remap(f.GetValue(src), map));
				}
			}
		}

		static object Remap(object v, Dictionary<object, object> map)
		{
			if (v == null) return null;
			if (map.TryGetValue(v, out object m)) return m;
			if (v is IList list && v.GetType().IsGenericType)
			{
				var copy = (IList)Activator.CreateInstance(v.GetType());
				foreach (object e in list) copy.Add(Remap(e, map));
				return copy;
			}
			if (v is Array arr)
			{
				var copy = Array.CreateInstance(arr.GetType().GetElementType(), arr.Length);
				for (int i = 0; i < arr.Length; i++) copy.SetValue(Remap(arr.GetValue(i), map), i);
				return copy;
			}
			return v;
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public RequireComponent(Type type) { m_Type0 = type; }
		public Type m_Type0;
	}

	public class GameObject : Object
	{
		[NonSerialized] internal List<Component> mComponents = new List<Component>();
		[NonSerialized] internal bool mActiveSelf = true;
		[NonSerialized] internal bool mAwoken;
		[NonSerialized] internal bool mKeep;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name, params Type[] components)
		{
			this.name = name;
			mComponents.Add(new Transform { gameObject = this });
			Player.mObjects.Add(this);
			foreach (Type t in components) AddComponent(t);
		}

		public Transform transform { get { return (Transform)mComponents[0]; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return mActiveSelf; } }
		public bool activeInHierarchy
		{
			get { return mActiveSelf && !mDestroyed && (transform.mParent == null || transform.mParent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (mActiveSelf == value) return;
			mActiveSelf = value;
			if (value && !Player.mLoading && activeInHierarchy) SendAwake();
		}

		// Awake for every component of this active object and its active children, once each.
		internal void SendAwake()
		{
			if (!activeInHierarchy) return;
			if (!mAwoken)
			{
				mAwoken = true;
				foreach (Component c in mComponents.ToArray())
				{
					if (c is MonoBehaviour mb) Player.Send(mb, "Awake");
				}
			}
			foreach (Transform child in transform.mChildren.ToArray()) child.gameObject.SendAwake();
		}

		public T GetComponent<T>() where T : class
		{
			foreach (Component c in mComponents) if (c is T t && !c.mDestroyed) return t;
			return null;
		}

		public Component[] GetComponents(Type type)
		{
			return mComponents.Where(c => type.IsInstanceOfType(c) && !c.mDestroyed).ToArray();
		}

		public T GetComponentInChildren<T>() where T : class
		{
			if (!activeInHierarchy) return null;
			T own = GetComponent<T>();
			if (own != null) return own;
			foreach (Transform child in transform.mChildren)
			{
				T found = child.gameObject.GetComponentInChildren<T>();
				if (found != null) return found;
			}
			return null;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			if (type == typeof(RectTransform))
			{
				if (transform is RectTransform) return transform;
				var rt = new RectTransform();
				rt.CopyTransform(transform);
				mComponents[0] = rt;
				return rt;
			}
			foreach (RequireComponent req in type.GetCustomAttributes(typeof(RequireComponent), true))
			{
				if (mComponents.All(c => !req.m_Type0.IsInstanceOfType(c))) AddComponent(req.m_Type0);
			}
			var comp = (Component)Activator.CreateInstance(type, true);
			comp.gameObject = this;
			mComponents.Add(comp);
			Player.Register(comp);
			if (mAwoken && comp is MonoBehaviour mb && activeInHierarchy) Player.Send(mb, "Awake");
			return comp;
		}

		public static GameObject Find(string name)
		{
			// Matches the name only, while Unity also reads a name with '/' as a path through the
			// hierarchy.
			return Player.mObjects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		[NonSerialized] public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
		public T GetComponentInChildren<T>() where T : class { return gameObject.GetComponentInChildren<T>(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		[NonSerialized] internal bool mStarted;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			var co = new Coroutine { mOwner = this, mRoutine = routine };
			if (co.Step()) Player.mCoroutines.Add(co);
			return co;
		}
	}

	public class Coroutine
	{
		internal MonoBehaviour mOwner;
		internal IEnumerator mRoutine;
		// Runs to the next yield; false when the routine has ended.
		internal bool Step() { return mRoutine.MoveNext(); }
	}

	public class Transform : Component, IEnumerable
	{
		[NonSerialized] internal Transform mParent;
		[NonSerialized] internal List<Transform> mChildren = new List<Transform>();
		Vector3 mLocalPosition = Vector3.zero;
		Vector3 mLocalScale = new Vector3(1, 1, 1);
		Quaternion mLocalRotation = Quaternion.identity;

		public Vector3 localPosition { get { return mLocalPosition; } set { mLocalPosition = value; } }
		public Vector3 localScale { get { return mLocalScale; } set { mLocalScale = value; } }
		public Quaternion localRotation { get { return mLocalRotation; } set { mLocalRotation = value; } }

		public Vector3 lossyScale
		{
			get { return mParent == null ? mLocalScale : Vector3.Scale(mParent.lossyScale, mLocalScale); }
		}

		// World position from the parents' positions and scales (rotation is not applied).
		public Vector3 position
		{
			get { return mParent == null ? mLocalPosition : mParent.position + Vector3.Scale(mParent.lossyScale, mLocalPosition); }
			set { mLocalPosition = mParent == null ? value : Vector3.Unscale(value - mParent.position, mParent.lossyScale); }
		}

		public Transform root { get { return mParent == null ? this : mParent.root; } }
		public Transform parent { get { return mParent; } set { SetParent(value); } }

		// As Unity's default, the world position and scale are kept.
		public void SetParent(Transform p)
		{
			Vector3 pos = position;
			Vector3 scale = lossyScale;
			mParent?.mChildren.Remove(this);
			mParent = p;
			p?.mChildren.Add(this);
			position = pos;
			mLocalScale = p == null ? scale : Vector3.Unscale(scale, p.lossyScale);
		}

		internal void CopyTransform(Transform t)
		{
			gameObject = t.gameObject;
			mParent = t.mParent;
			mChildren = t.mChildren;
			foreach (Transform c in mChildren) c.mParent = this;
			if (mParent != null) mParent.mChildren[mParent.mChildren.IndexOf(t)] = this;
			mLocalPosition = t.mLocalPosition;
			mLocalScale = t.mLocalScale;
			mLocalRotation = t.mLocalRotation;
		}

		public IEnumerator GetEnumerator() { return mChildren.ToList().GetEnumerator(); }
	}

	public class RectTransform : Transform
	{
		public Vector2 sizeDelta;
	}
}
