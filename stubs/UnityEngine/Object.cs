// Stand-in for the Unity engine's objects: GameObjects in one scene, their components and
// transforms, and the life cycle that the engine runs on MonoBehaviours (Awake, Start, Update,
// LateUpdate, OnDestroy, Invoke, coroutines, SendMessage).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		static bool IsNull (Object o)
		{
			return (object)o == null || o.destroyed;
		}

		// A destroyed object tests false and equals null, as in the engine.
		public static implicit operator bool (Object o)
		{
			return !IsNull (o);
		}

		public static bool operator == (Object a, Object b)
		{
			if (IsNull (a) || IsNull (b))
				return IsNull (a) && IsNull (b);
			return (object)a == (object)b;
		}

		public static bool operator != (Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals (object other)
		{
			return base.Equals (other);
		}

		public override int GetHashCode ()
		{
			return base.GetHashCode ();
		}

		// Prefabs are blank placeholders, so a clone is a new live object named after the original.
		public static Object Instantiate (Object original)
		{
			return new GameObject (original.name + "(Clone)");
		}

		public static void Destroy (Object obj)
		{
			// Destruction happens at once in this stub, whereas Unity destroys the object after
			// the current frame's updates.
			if (obj)
				obj.DestroyNow ();
		}

		internal virtual void DestroyNow ()
		{
			destroyed = true;
		}

		/// <summary>
		/// This does nothing here, whereas Unity keeps the object alive across scene loads.
		/// Engine.NewScene still destroys it.
		/// </summary>
		public static void DontDestroyOnLoad (Object target)
		{
		}

		public static Object FindObjectOfType (Type type)
		{
			foreach (GameObject go in GameObject.scene)
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (type.IsInstanceOfType (c))
							return c;
			return null;
		}

		// Calls a method of any access by name, with the value when it takes one.
		internal static void Call (object target, string method, object value = null)
		{
			MethodInfo m = target.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			// A missing method is skipped silently, whereas Unity's SendMessage logs an error by
			// default when no receiver exists.
			if (m == null)
				return;
			object result = m.Invoke (target, BindingFlags.DoNotWrapExceptions, null, m.GetParameters ().Length == 0 ? null : new [] { value }, null);
			if (result is IEnumerator routine && target is MonoBehaviour behaviour)
				behaviour.Run (routine);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public sealed class GameObject : Object
	{
		internal static readonly List<GameObject> scene = new List<GameObject> ();
		internal readonly List<Component> components = new List<Component> ();
		readonly Transform mTransform;
		bool active = true;
		public string tag = "Untagged";

		delegate void SendMessageCallback (string objectName, string methodName, string message);
		[DllImport ("__Internal")]
		static extern void UnitySetSendMessage (SendMessageCallback callback);
		static readonly SendMessageCallback unitySendMessage = UnitySendMessage;

		// Native plug-ins answer through UnitySendMessage: it is handed to them before first use.
		static GameObject ()
		{
			UnitySetSendMessage (unitySendMessage);
		}

		static void UnitySendMessage (string objectName, string methodName, string message)
		{
			GameObject target = Find (objectName);
			if (target != null)
				target.SendMessage (methodName, message);
		}

		public GameObject (string name) : this (name, true)
		{
		}

		internal GameObject (string name, bool inScene)
		{
			this.name = name;
			mTransform = new Transform ();
			mTransform.gameObject = this;
			if (inScene)
				scene.Add (this);
		}

		public Transform transform { get { return mTransform; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }

		internal bool activeInHierarchy {
			get { return active && !destroyed && (mTransform.parent == null || mTransform.parent.gameObject.activeInHierarchy); }
		}

		public T AddComponent<T> () where T : Component, new ()
		{
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			if (activeInHierarchy)
				component.Awaken ();
			return component;
		}

		public T GetComponent<T> () where T : Component
		{
			foreach (Component c in components)
				if (c is T found)
					return found;
			return null;
		}

		// The first activation of an object awakes its components and its children's.
		public void SetActive (bool value)
		{
			// Only Awake is called here; Unity also calls OnEnable on activation and OnDisable on
			// deactivation.
			active = value;
			if (activeInHierarchy)
				Awaken ();
		}

		void Awaken ()
		{
			foreach (Component c in components.ToArray ())
				c.Awaken ();
			foreach (Transform child in mTransform.children.ToArray ())
				if (child.gameObject.activeSelf)
					child.gameObject.Awaken ();
		}

		public void SendMessage (string methodName, object value = null)
		{
			foreach (Component c in components.ToArray ())
				Call (c, methodName, value);
		}

		public static GameObject FindGameObjectWithTag (string tag)
		{
			return scene.Find (go => go.tag == tag && go.activeInHierarchy);
		}

		public static GameObject Find (string name)
		{
			// Only whole names match here, whereas Unity's Find treats a name containing '/' as a
			// path through the hierarchy.
			return scene.Find (go => go.name == name && go.activeInHierarchy);
		}

		internal override void DestroyNow ()
		{
			foreach (Transform child in mTransform.children.ToArray ())
				Destroy (child.gameObject);
			foreach (Component c in components.ToArray ())
				c.DestroyNow ();
			mTransform.parent = null;
			scene.Remove (this);
			base.DestroyNow ();
		}
	}

	public class Component : Object
	{
		GameObject mGameObject;

		public GameObject gameObject {
			get { return mGameObject; }
			internal set { mGameObject = value; }
		}

		public Transform transform { get { return mGameObject.transform; } }

		public T GetComponent<T> () where T : Component
		{
			return mGameObject.GetComponent<T> ();
		}

		internal virtual void Awaken ()
		{
		}

		internal override void DestroyNow ()
		{
			mGameObject.components.Remove (this);
			base.DestroyNow ();
		}
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
		bool awoken, started;
		readonly List<KeyValuePair<string, float>> invokes = new List<KeyValuePair<string, float>> ();
		readonly List<KeyValuePair<IEnumerator, float>> routines = new List<KeyValuePair<IEnumerator, float>> ();

		public void Invoke (string methodName, float time)
		{
			invokes.Add (new KeyValuePair<string, float> (methodName, Time.time + time));
		}

		public void StartCoroutine (string methodName)
		{
			Call (this, methodName);
		}

		// Steps a coroutine to its next yield; WaitForSeconds holds it for that much scaled time.
		internal void Run (IEnumerator routine)
		{
			if (!routine.MoveNext ())
				return;
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			routines.Add (new KeyValuePair<IEnumerator, float> (routine, Time.time + (wait != null ? wait.seconds : 0f)));
		}

		internal override void Awaken ()
		{
			if (awoken)
				return;
			awoken = true;
			Call (this, "Awake");
		}

		internal override void DestroyNow ()
		{
			if (awoken)
				Call (this, "OnDestroy");
			base.DestroyNow ();
		}

		// One frame of the engine for every live, active behaviour.
		internal static void Frame ()
		{
			List<MonoBehaviour> live = new List<MonoBehaviour> ();
			foreach (GameObject go in GameObject.scene.ToArray ())
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (c is MonoBehaviour b && b.awoken)
							live.Add (b);
			foreach (MonoBehaviour b in live)
				if (b && !b.started) {
					b.started = true;
					Call (b, "Start");
				}
			foreach (MonoBehaviour b in live)
				if (b)
					Call (b, "Update");
			foreach (MonoBehaviour b in live)
				if (b)
					b.RunDue ();
			foreach (MonoBehaviour b in live)
				if (b)
					Call (b, "LateUpdate");
		}

		void RunDue ()
		{
			foreach (var invoke in invokes.ToArray ())
				if (invoke.Value <= Time.time && this) {
					invokes.Remove (invoke);
					Call (this, invoke.Key);
				}
			foreach (var routine in routines.ToArray ())
				if (routine.Value <= Time.time && this) {
					routines.Remove (routine);
					Run (routine.Key);
				}
		}
	}

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform> ();
		Transform mParent;
		public Vector3 localScale = new Vector3 (1f, 1f, 1f);

		public Transform parent {
			get { return mParent; }
			set {
				if ((object)mParent != null)
					mParent.children.Remove (this);
				mParent = value;
				if ((object)value != null)
					value.children.Add (this);
			}
		}

		public Transform root {
			get { return (object)mParent == null ? this : mParent.root; }
		}
	}
}
