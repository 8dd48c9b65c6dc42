// Stand-in for Unity's GameObject and the components that the scripts use. Unity cannot run here;
// these hold only the members that the scripts, the example and the tests call.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class GameObject
	{
		public string name;
		public bool active = true;
		public readonly Transform transform;
		readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			PlayerLoop.made.Add(this);
		}

		public Renderer renderer
		{
			get { return (Renderer) GetComponent(typeof(Renderer)); }
		}

		public T AddComponent<T>() where T : Component
		{
			return (T) AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			Component component = (Component) Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public Component GetComponent(Type type)
		{
			return components.Find(type.IsInstanceOfType);
		}

		internal IEnumerable<Component> GetComponents()
		{
			return components;
		}
	}

	/// <summary>
	/// Unity 3/4's Component: name and active are those of its object.
	/// </summary>
	public class Component
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public bool active
		{
			get { return gameObject.active; }
			set { gameObject.active = value; }
		}

		public Component GetComponent(Type type)
		{
			return gameObject.GetComponent(type);
		}
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void StartCoroutine(IEnumerator routine)
		{
			PlayerLoop.Resume(new PlayerLoop.Coroutine { routine = routine });
		}
	}

	public class GUITexture : Behaviour
	{
	}

	public class GUIText : Behaviour
	{
		public string text;
	}

	public class Texture
	{
		public string name;
	}

	public class Material
	{
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	/// <summary>
	/// A sphere of fixed radius around its transform's position.
	/// </summary>
	public class Collider : Component
	{
		internal const float radius = 0.5f;
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		/// <summary>
		/// Turns forward toward worldPosition, with up in the plane of forward and worldUp.
		/// </summary>
		public void LookAt(Vector3 worldPosition, Vector3 worldUp)
		{
			Vector3 forward = (worldPosition - position).normalized;
			Vector3 right = Vector3.Cross(worldUp, forward).normalized;
			rotation = new Quaternion(right, Vector3.Cross(forward, right), forward);
		}
	}
}
