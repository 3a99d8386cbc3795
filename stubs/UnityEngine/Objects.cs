// Stand-in for the Unity engine (not rebuilt): the scene objects and components that the game's
// scripts call, and what the example needs to build scenes from them.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class GameObject
	{
		// The loaded scene's objects, in the order the example builds them.
		public static readonly List<GameObject> scene = new List<GameObject>();

		public string name;
		public string tag = "Untagged";
		public readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
		}

		public bool activeSelf { get; private set; } = true;

		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public Transform transform { get { return (Transform)components[0]; } }

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		// Finds an active object of the loaded scene by name or by a slash path through its parents;
		// null when there is none, as for an inactive one.
		public static GameObject Find(string name)
		{
			string[] path = name.Split('/');
			return scene.FirstOrDefault(o => o.activeInHierarchy && o.Matches(path, path.Length - 1));
		}

		bool Matches(string[] path, int i)
		{
			if (name != path[i])
				return false;
			Transform parent = transform.parent;
			return i == 0 || (parent != null && parent.gameObject.Matches(path, i - 1));
		}
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }

		public T GetComponent<T>()
		{
			return gameObject.components.OfType<T>().FirstOrDefault();
		}
	}

	public class MonoBehaviour : Component
	{
		// Pending Invoke calls, run by the example once the scaled game time reaches due.
		public static readonly List<(MonoBehaviour target, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();

		public void Invoke(string methodName, float time)
		{
			invokes.Add((this, methodName, Time.time + time));
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public class Transform : Component
	{
		public Transform parent;
		public Vector3 position;
	}

	public class GUITexture : Component
	{
		public Rect pixelInset;
	}

	public class AudioSource : Component
	{
		public bool mute;
	}

	public class Collider : Component
	{
	}

	// Missing art: a blank placeholder with a name.
	public class Texture
	{
		public string name;
	}

	public class WaitForSeconds
	{
		public readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}

	public class ExecuteInEditMode : Attribute
	{
	}

	public static class Debug
	{
		// The player log: standard error.
		public static void Log(object message)
		{
			Console.Error.WriteLine(message);
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}
}
