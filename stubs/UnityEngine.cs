// A plain stand-in for the Unity engine: only the members this project calls.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			// Makes an empty object named with "(Clone)" and ignores position and rotation, unlike
			// Unity, which copies the original.
			return new GameObject(original.name + "(Clone)") as T;
		}
	}

	public class GameObject : Object
	{
		static List<GameObject> all = new();
		internal List<Component> components = new();
		public string tag;
		public bool activeSelf = true;
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			all.Add(this);
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public bool CompareTag(string tag)
		{
			return this.tag == tag;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component component in components)
			{
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method != null)
				{
					method.Invoke(component, value == null ? null : new[] { value });
				}
			}
		}

		public static GameObject Find(string name)
		{
			// Also returns inactive objects, unlike Unity, which finds only active ones.
			return all.FindLast(g => g.name == name);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() where T : Component
		{
			return (T)gameObject.components.Find(c => c is T);
		}
	}

	public class Transform : Component
	{
		public Transform parent;
		public Quaternion rotation;
	}

	public class MonoBehaviour : Component
	{
	}

	public class Collider : Component
	{
	}

	public class Animator : Component
	{
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
		}
	}

	public struct Vector3
	{
		public static Vector3 zero;
	}

	public struct Quaternion
	{
		public float x, y, z;
		public static Quaternion identity;

		public static Quaternion Euler(float x, float y, float z)
		{
			// Keeps the angles as given, unlike Unity, which converts them to a quaternion.
			return new Quaternion { x = x, y = y, z = z };
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
	}

	public static class Input
	{
		public static string button;

		public static bool GetButtonDown(string name)
		{
			return name == button;
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> values = new();

		public static int GetInt(string key)
		{
			return values.GetValueOrDefault(key);
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public int buildIndex;
	}

	public static class SceneManager
	{
		static string[] build = { "MainMenu", "Level1" };
		static Scene active;

		public static void LoadSceneAsync(int buildIndex)
		{
			// Switches scene at once, unlike Unity, which loads asynchronously.
			active.buildIndex = buildIndex;
		}

		public static void LoadSceneAsync(string name)
		{
			LoadSceneAsync(System.Array.IndexOf(build, name));
		}

		public static Scene GetActiveScene()
		{
			return active;
		}
	}
}
