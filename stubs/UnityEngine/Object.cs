// Stand-in for Unity's object model (UnityEngine.Object, GameObject, Component, Behaviour, MonoBehaviour,
// Transform): objects, activation, components and the messages the host sends them; the frames are run by
// UnityStandIn.Host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityStandIn;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		string objectName;

		public virtual string name
		{
			get { return objectName; }
			set { objectName = value; }
		}

		public static void Destroy(Object obj)
		{
			if (!ReferenceEquals(obj, null))
			{
				Host.QueueDestroy(obj);
			}
		}

		/// <summary>
		/// Unity only keeps root objects this way and warns for anything else, while this stub
		/// marks the root of whatever it is given, so a whole tree survives.
		/// </summary>
		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			if (go != null)
			{
				go.transform.root.gameObject.persistent = true;
			}
		}

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = ReferenceEquals(a, null) || a.destroyed;
			bool bNull = ReferenceEquals(b, null) || b.destroyed;
			if (aNull || bNull)
			{
				return aNull && bNull;
			}
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return other is Object o ? this == o : other == null && destroyed;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override string ToString()
		{
			return name + " (" + GetType().Name + ")";
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool persistent;
		internal bool shownByGame;
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.owner = this;
			components.Add(transform);
			Host.Register(this);
		}

		public Transform transform { get; private set; }

		public GameObject gameObject
		{
			get { return this; }
		}

		public bool activeSelf
		{
			get { return active; }
		}

		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (!Host.building && value)
			{
				shownByGame = true;
			}
			if (value == active)
			{
				return;
			}
			List<GameObject> tree = transform.Tree().ToList();
			List<bool> before = tree.Select(g => g.activeInHierarchy).ToList();
			active = value;
			for (int i = 0; i < tree.Count; i++)
			{
				if (before[i] != tree[i].activeInHierarchy)
				{
					Host.ActivationChanged(tree[i], !before[i]);
				}
			}
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.owner = this;
			components.Add(c);
			Host.ComponentAdded(c);
			return c;
		}

		public T GetComponent<T>()
		{
			return (T)(object)components.FirstOrDefault(c => c is T && !c.destroyed);
		}

		public T[] GetComponents<T>()
		{
			return components.OfType<T>().ToArray();
		}

		public T GetComponentInChildren<T>()
		{
			foreach (GameObject g in transform.Tree())
			{
				if (g.activeInHierarchy && g.GetComponent<T>() is T found)
				{
					return found;
				}
			}
			return default(T);
		}

		public T GetComponentInParent<T>()
		{
			for (Transform t = transform; t != null; t = t.parent)
			{
				if (t.gameObject.GetComponent<T>() is T found)
				{
					return found;
				}
			}
			return default(T);
		}

		public void SendMessage(string methodName)
		{
			bool received = false;
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
			{
				received |= Host.Send(b, methodName);
			}
			// Unity reports a message with no receiver as an error by default; here it is only a
			// plain log line.
			if (!received)
			{
				Debug.Log("SendMessage " + methodName + " has no receiver on " + name);
			}
		}

		/// <summary>
		/// Matches the whole name only; Unity's Find also takes a path with '/' separators, which
		/// this stub doesn't follow.
		/// </summary>
		public static GameObject Find(string name)
		{
			return Host.Objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		internal GameObject owner;

		public GameObject gameObject
		{
			get { return owner; }
		}

		public Transform transform
		{
			get { return owner.transform; }
		}

		public override string name
		{
			get { return owner.name; }
			set { owner.name = value; }
		}

		public T GetComponent<T>()
		{
			return owner.GetComponent<T>();
		}

		public T GetComponentInChildren<T>()
		{
			return owner.GetComponentInChildren<T>();
		}

		public void SendMessage(string methodName)
		{
			owner.SendMessage(methodName);
		}
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (value == isEnabled)
				{
					return;
				}
				isEnabled = value;
				if (this is MonoBehaviour mb && gameObject.activeInHierarchy)
				{
					Host.EnabledChanged(mb, value);
				}
			}
		}

		public bool isActiveAndEnabled
		{
			get { return isEnabled && gameObject.activeInHierarchy; }
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public static void print(object message)
		{
			Debug.Log(message);
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return Host.StartCoroutine(this, routine);
		}

		public Coroutine StartCoroutine(string methodName)
		{
			return Host.StartCoroutine(this, Host.Call(this, methodName) as IEnumerator);
		}

		public void StopCoroutine(string methodName)
		{
			Host.StopCoroutines(this, methodName);
		}

		public void StopAllCoroutines()
		{
			Host.StopCoroutines(this, null);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Host.InvokeRepeating(this, methodName, time, repeatRate);
		}

		public void CancelInvoke(string methodName)
		{
			Host.CancelInvoke(this, methodName);
		}
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
		public Vector3 localPosition { get; set; }

		public Transform parent
		{
			get { return parentTransform; }
			// Only the child lists change: localPosition and localScale stay as they were, whereas
			// Unity's parent setter keeps the world position and adjusts the local values.
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		public Transform root
		{
			get { return parentTransform == null ? this : parentTransform.root; }
		}

		public int childCount
		{
			get { return children.Count; }
		}

		public Transform GetChild(int index)
		{
			return children[index];
		}

		internal IEnumerable<GameObject> Tree()
		{
			yield return gameObject;
			foreach (Transform child in children.ToList())
			{
				foreach (GameObject g in child.Tree())
				{
					yield return g;
				}
			}
		}
	}

	public class RectTransform : Transform
	{
		public Vector2 anchoredPosition { get; set; }
	}
}
