// Stands in for Unity's scene objects (UnityEngine): objects, components, transforms and the
// behaviours the host runs. Only what the game's scripts and the host call is here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		/// <summary>
		/// A deep copy of a game object with its children and components, as for a prefab:
		/// references inside the copy to objects of the original's hierarchy point at their copies.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Dictionary<Object, Object> copies = new Dictionary<Object, Object>();
			GameObject copy = Copy((GameObject)original, null, copies);
			foreach (var pair in copies) {
				if (pair.Key is Component && !(pair.Key is Transform)) {
					for (Type t = pair.Key.GetType(); t != typeof(MonoBehaviour) && t != typeof(Component); t = t.BaseType) {
						foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
							object value = f.GetValue(pair.Key);
							if (value is Object o && copies.ContainsKey(o)) value = copies[o];
							else if (value is Array a) value = a.Clone();
							f.SetValue(pair.Value, value);
						}
					}
				}
			}
			copy.transform.localPosition = position;
			return copy;
		}

		static GameObject Copy(GameObject original, Transform parent, Dictionary<Object, Object> copies)
		{
			GameObject copy = new GameObject(original.name);
			copy.SetActive(original.activeSelf);
			copy.transform.SetParent(parent, false);
			copy.transform.localPosition = original.transform.localPosition;
			copies[original] = copy;
			copies[original.transform] = copy.transform;
			foreach (Component c in original.components.Skip(1)) copies[c] = copy.AddComponent(c.GetType());
			foreach (Transform child in original.transform.children) Copy(child.gameObject, copy.transform, copies);
			return copy;
		}

		/// <summary>Only game objects are destroyed here; the object goes with its children at once.</summary>
		public static void Destroy(Object obj)
		{
			GameObject g = (GameObject)obj;
			g.transform.SetParent(null, false);
			g.Remove();
		}

		public static void DontDestroyOnLoad(Object target)
		{
			((GameObject)target).kept = true;
		}

		/// <summary>The components of this type on every active object, in creation order.</summary>
		public static T[] FindObjectsOfType<T>() where T : Component
		{
			// Only the first component of the type on each object is returned, unlike Unity, which
			// returns every one.
			return GameObject.all.Where(g => g.activeInHierarchy).Select(g => g.GetComponent<T>()).Where(c => c != null).ToArray();
		}
	}

	public class GameObject : Object
	{
		internal static List<GameObject> all = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		internal bool kept;
		internal bool destroyed;
		public string name;

		public GameObject(string name)
		{
			this.name = name;
			transform = (Transform)AddComponent(typeof(Transform));
			all.Add(this);
		}

		public bool activeSelf { get; private set; } = true;
		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		internal Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		/// <summary>The first active object with this name.</summary>
		public static GameObject Find(string name)
		{
			return all.Find(g => g.name == name && g.activeInHierarchy);
		}

		internal void Remove()
		{
			destroyed = true;
			all.Remove(this);
			foreach (Transform child in transform.children) child.gameObject.Remove();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component
	{
		internal List<Transform> children = new List<Transform>();
		public Transform parent { get; private set; }
		public Vector3 localPosition;

		/// <summary>The parent's position plus the local one.</summary>
		public Vector3 position { get { return parent == null ? localPosition : parent.position + localPosition; } }
		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index)
		{
			return children[index];
		}

		public void SetParent(Transform parent, bool worldPositionStays)
		{
			Vector3 world = position;
			if (this.parent != null) this.parent.children.Remove(this);
			this.parent = parent;
			if (parent != null) parent.children.Add(this);
			if (worldPositionStays) localPosition = parent == null ? world : world - parent.position;
		}
	}

	public class RectTransform : Component
	{
		public Vector2 sizeDelta;
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public void StartCoroutine(IEnumerator routine)
		{
			Host.StartCoroutine(this, routine);
		}
	}

	/// <summary>
	/// Camera.main here checks no tag, unlike Unity, which returns only an enabled camera tagged
	/// MainCamera.
	/// </summary>
	public class Camera : Component
	{
		/// <summary>The first active camera.</summary>
		public static Camera main { get { return FindObjectsOfType<Camera>().FirstOrDefault(); } }
	}

	public class Animator : Component
	{
		/// <summary>Plays no animation: the stand-in draws nothing.</summary>
		public void SetTrigger(string name)
		{
		}
	}

	public class LineRenderer : Component
	{
		/// <summary>
		/// Holds exactly two points, Unity's default count, and there is no positionCount to change
		/// it.
		/// </summary>
		Vector3[] positions = new Vector3[2];

		public void SetPosition(int index, Vector3 position)
		{
			positions[index] = position;
		}

		public Vector3 GetPosition(int index)
		{
			return positions[index];
		}
	}

	public class Mesh : Object
	{
		public Vector3[] vertices;
		public int[] triangles;
	}

	public class MeshFilter : Component
	{
		public Mesh mesh;
	}

	public class MeshRenderer : Component
	{
	}

	public class Sprite : Object
	{
	}
}
