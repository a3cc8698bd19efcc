// Stand-in for the Unity engine: its objects and components, with no renderer, physics or sound.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		internal bool destroyed;

		// False for null and for destroyed objects, as `if (!target)` expects.
		public static implicit operator bool(Object o)
		{
			return (object)o != null && !o.destroyed;
		}

		// Copies a GameObject with all its components; the copy joins the scene and starts next frame.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name);
			copy.tag = source.tag;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Component component in source.components)
			{
				Component clone = (Component)component.MemberwiseClone();
				clone.gameObject = copy;
				clone.started = false;
				copy.components.Add(clone);
			}
			return copy;
		}

		public static void Destroy(Object o)
		{
			o.destroyed = true;
			if (o is GameObject gameObject)
			{
				Engine.scene.Remove(gameObject);
				gameObject.transform.destroyed = true;
				gameObject.components.ForEach(c => c.destroyed = true);
			}
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";

		public Transform transform;

		internal List<Component> components = new List<Component>();

		// A prefab (inScene false) is never run itself; its copies are.
		public GameObject(string name, bool inScene = true)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			if (inScene)
			{
				Engine.scene.Add(this);
			}
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		// Calls the named method, with no arguments, on each script that has one.
		public void SendMessage(string methodName)
		{
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour>())
			{
				Engine.Call(script, methodName);
			}
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return FindGameObjectsWithTag(tag).FirstOrDefault();
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.scene.Where(g => g.tag == tag).ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		internal bool started;

		public Transform transform => gameObject.transform;

		public Animation animation => GetComponent<Animation>();

		public AudioSource audio => GetComponent<AudioSource>();

		public Rigidbody rigidbody => GetComponent<Rigidbody>();

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component
	{
	}

	public class Transform : Component
	{
		public Vector3 position;

		public Quaternion rotation = Quaternion.identity;

		public Vector3 eulerAngles => rotation.eulerAngles;

		// No parenting, so local angles are the world ones.
		public Vector3 localEulerAngles => rotation.eulerAngles;

		public void Rotate(float x, float y, float z)
		{
			rotation = Quaternion.Euler(rotation.x + x, rotation.y + y, rotation.z + z);
		}

		public void Translate(Vector3 translation)
		{
			position += rotation * translation;
		}

		public void LookAt(Transform target)
		{
			rotation = Quaternion.LookRotation(target.position - position);
		}
	}

	public class Animation : Component
	{
		// The clip last faded to, for the host to read.
		public string clip;

		public void CrossFade(string animation, float fadeLength)
		{
			clip = animation;
		}
	}

	public class AudioSource : Component
	{
		public float pitch = 1f;
	}

	public class Rigidbody : Component
	{
		public bool freezeRotation;
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class AudioClip : Object
	{
	}
}
