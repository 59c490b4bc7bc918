// Stand-in for the Unity engine: objects, components and the few built-in components the scripts use.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }

		public static GameObject Instantiate(GameObject original) => Engine.Copy(original);

		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			var copy = Engine.Copy(original);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		// The object and its children stay in place to the end of the frame.
		public static void Destroy(GameObject obj)
		{
			foreach (var go in Engine.Tree(obj)) {
				go.destroyed = true;
			}
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool live = true, destroyed;
		bool active = true;

		public GameObject(string name) : this(name, true)
		{
			components.Add(new Transform { gameObject = this });
		}

		internal GameObject(string name, bool active)
		{
			this.name = name;
			this.active = active;
			Engine.objects.Add(this);
		}

		public Transform transform => (Transform)components[0];

		public bool activeSelf => active;

		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		/// <summary>
		/// Only the flag changes. Unity would send OnEnable or OnDisable here and this stub sends
		/// neither; a script first made active this way gets Awake and Start from the next
		/// Engine.Frame.
		/// </summary>
		public void SetActive(bool value) => active = value;

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			if (live && activeInHierarchy) {
				Engine.Awake(component);
			}
			return component;
		}

		public T GetComponent<T>() where T : class => GetComponent(typeof(T)) as T;

		public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);
	}

	public class Component : Object
	{
		internal bool awoken, started;

		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();

		internal virtual Component Copy() => (Component)MemberwiseClone();
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
	}

	// World equals local: positions are not composed through parents.
	public class Transform : Component
	{
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();

		public Vector3 localPosition { get; set; }
		public Vector3 localEulerAngles { get; set; }
		public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

		public Vector3 position { get => localPosition; set => localPosition = value; }
		public Vector3 eulerAngles { get => localEulerAngles; set => localEulerAngles = value; }
		public Quaternion rotation { get => new Quaternion(eulerAngles); set => eulerAngles = value.eulerAngles; }

		public Transform parent
		{
			get => parentTransform;
			set {
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		public void Translate(Vector3 translation)
		{
			position = new Vector3(position.x + translation.x, position.y + translation.y, position.z + translation.z);
		}

		internal override Component Copy()
		{
			var copy = (Transform)base.Copy();
			copy.parentTransform = null;
			copy.children = new List<Transform>();
			return copy;
		}
	}

	public class Material : Object
	{
		public Color color { get; set; } = Color.white;
	}

	public class Renderer : Component
	{
		public bool enabled { get; set; } = true;
		public Material material { get; set; } = new Material();

		internal override Component Copy()
		{
			var copy = (Renderer)base.Copy();
			copy.material = new Material { color = material.color };
			return copy;
		}
	}

	// The art is missing: a sprite is a named blank placeholder.
	public class Sprite : Object
	{
		public Sprite(string name)
		{
			this.name = name;
		}
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite { get; set; }
	}

	// No sound device: a source keeps its settings and plays nothing.
	public class AudioSource : Behaviour
	{
		public float volume { get; set; } = 1;
		public float pitch { get; set; } = 1;

		public void Play()
		{
		}
	}

	// An orthographic camera looking along z from its transform's position.
	public class Camera : Behaviour
	{
		/// <summary>
		/// Main is the first camera made after Engine.Clear, whatever its tag, whereas Unity takes
		/// the first enabled camera tagged MainCamera.
		/// </summary>
		public static Camera main { get; internal set; }

		public float orthographicSize { get; set; } = 5;

		public Camera()
		{
			main ??= this;
		}

		/// <summary>
		/// Uses only the camera's position and orthographicSize; Unity also applies the camera's
		/// rotation, which is ignored here.
		/// </summary>
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			var at = transform.position;
			return new Vector3(
				at.x + (position.x / Screen.width - 0.5f) * 2 * orthographicSize * Screen.width / Screen.height,
				at.y + (position.y / Screen.height - 0.5f) * 2 * orthographicSize,
				at.z + position.z);
		}
	}

	public class GUISkin : Object
	{
	}

	public static class GUI
	{
		public static GUISkin skin { get; set; }

		// True when the mouse button went down this frame inside the rect.
		public static bool Button(Rect position, string text)
		{
			var x = Input.mousePosition.x;
			var y = Screen.height - Input.mousePosition.y;
			return Input.GetMouseButtonDown(0) && x >= position.x && x <= position.x + position.width
				&& y >= position.y && y <= position.y + position.height;
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text { get; set; }
	}
}
