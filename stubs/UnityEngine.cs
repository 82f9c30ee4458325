// Stand-in for UnityEngine, the API of the Unity engine that loads these scripts. Unity is not rebuilt:
// this holds just what the scripts call, and the host's side (the scene, messages, keys, the level loaded)
// that the example and the tests use in Unity's place. Vector and rotation math is System.Numerics'.
using System.Collections.Generic;
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine {

	public class Object {
		public string name;

		/// <summary>
		/// Removes the object at once and ignores a component. Unity destroys at the end of the
		/// frame and can remove a single component.
		/// </summary>
		public static void Destroy (Object obj)
		{
			GameObject.scene.Remove (obj as GameObject);
		}

		// Copies a GameObject into the scene: its tag, its scale and a copy of each of its scripts
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject (source.name);
			copy.tag = source.tag;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.transform.localScale = source.transform.localScale;
			foreach (Component script in source.components) {
				Component clone = (Component)script.MemberwiseClone ();
				clone.gameObject = copy;
				copy.components.Add (clone);
			}
			return copy;
		}
	}

	public class GameObject : Object {
		// The live objects of the level
		public static List<GameObject> scene = new List<GameObject> ();

		public string tag = "Untagged";
		public Transform transform = new Transform ();
		internal List<Component> components = new List<Component> ();

		public GameObject (string name)
		{
			this.name = name;
			transform.gameObject = this;
			scene.Add (this);
		}

		public T AddComponent<T> () where T : Component, new ()
		{
			T script = new T ();
			script.gameObject = this;
			components.Add (script);
			return script;
		}

		public Component GetComponent (System.Type type)
		{
			return components.Find (type.IsInstanceOfType);
		}

		public static GameObject FindGameObjectWithTag (string tag)
		{
			return scene.Find (obj => obj.tag == tag);
		}

		// Calls that method on each script of the object that has it, with the value where it takes one
		public void SendMessage (string methodName, object value = null)
		{
			GUI.inOnGUI = methodName == "OnGUI";
			foreach (Component script in components.ToArray ()) {
				MethodInfo method = script.GetType ().GetMethod (methodName);
				if (method != null)
					method.Invoke (script, method.GetParameters ().Length == 0 ? null : new object[] { value });
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public Renderer renderer { get { return (Renderer)GetComponent (typeof(Renderer)); } }
		public AudioSource audio { get { return (AudioSource)GetComponent (typeof(AudioSource)); } }

		public Component GetComponent (System.Type type)
		{
			return gameObject.GetComponent (type);
		}
	}

	public class Behaviour : Component {}
	public class MonoBehaviour : Behaviour {}
	public class Collider : Component {}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		public Quaternion rotation = Quaternion.identity;
		public Transform parent;

		public Quaternion localRotation { get { return rotation; } set { rotation = value; } }
		public Vector3 up { get { return Vector3.From (N.Vector3.Transform (N.Vector3.UnitY, rotation.value)); } }
		public Transform root { get { return parent == null ? this : parent.root; } }

		public Vector3 TransformPoint (float x, float y, float z)
		{
			N.Vector3 scaled = new N.Vector3 (x, y, z) * localScale.numerics;
			return Vector3.From (position.numerics + N.Vector3.Transform (scaled, rotation.value));
		}

		public void LookAt (Transform target, Vector3 worldUp)
		{
			rotation = Quaternion.LookRotation (target.position - position, worldUp);
		}
	}

	public class Camera : Behaviour {
		public static Camera main { get { return (Camera)GameObject.FindGameObjectWithTag ("MainCamera").GetComponent (typeof(Camera)); } }
	}

	public class Material {
		public Color color;
	}

	public class Renderer : Component {
		public Material material = new Material ();
	}

	public class AudioSource : Behaviour {
		public bool isPlaying;

		/// <summary>
		/// Only sets isPlaying, which stays true. In Unity it goes false when the clip ends.
		/// </summary>
		public void Play ()
		{
			isPlaying = true;
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		internal N.Vector3 numerics { get { return new N.Vector3 (x, y, z); } }

		internal static Vector3 From (N.Vector3 v)
		{
			return new Vector3 (v.X, v.Y, v.Z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b)
		{
			return From (a.numerics - b.numerics);
		}

		public static Vector3 Lerp (Vector3 a, Vector3 b, float t)
		{
			return From (N.Vector3.Lerp (a.numerics, b.numerics, System.Math.Clamp (t, 0, 1)));
		}
	}

	public struct Quaternion {
		internal N.Quaternion value;

		public static Quaternion identity { get { return new Quaternion { value = N.Quaternion.Identity }; } }

		// Unity looks down +z: the world matrix, which looks down -z, is built on -forward
		public static Quaternion LookRotation (Vector3 forward, Vector3 upwards)
		{
			N.Matrix4x4 look = N.Matrix4x4.CreateWorld (N.Vector3.Zero, -forward.numerics, upwards.numerics);
			return new Quaternion { value = N.Quaternion.CreateFromRotationMatrix (look) };
		}

		public static Quaternion Slerp (Quaternion a, Quaternion b, float t)
		{
			return new Quaternion { value = N.Quaternion.Slerp (a.value, b.value, System.Math.Clamp (t, 0, 1)) };
		}

		// In radians, z then x then y, as Unity turns
		public static Quaternion EulerAngles (float x, float y, float z)
		{
			return new Quaternion { value = N.Quaternion.CreateFromYawPitchRoll (y, x, z) };
		}
	}

	public struct Color {
		public float r, g, b, a;
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public enum KeyCode { UpArrow, DownArrow, LeftArrow, RightArrow, W, A, S, D, Space, Return, KeypadEnter, Escape }

	public class Input {
		// The keys held this frame and those released this frame: the host sets them
		public static List<KeyCode> keys = new List<KeyCode> ();
		public static List<KeyCode> keysUp = new List<KeyCode> ();
		static Dictionary<string, KeyCode> names = new Dictionary<string, KeyCode> { { "up", KeyCode.UpArrow }, { "w", KeyCode.W }, { "enter", KeyCode.KeypadEnter } };

		public static bool GetKey (KeyCode key)
		{
			return keys.Contains (key);
		}

		public static bool GetKey (string name)
		{
			return GetKey (names [name]);
		}

		public static bool GetKeyUp (KeyCode key)
		{
			return keysUp.Contains (key);
		}
	}

	public class Debug {
		public static void Log (object message)
		{
			System.Console.WriteLine (message);
		}
	}

	public class GUI {
		static string shown;
		// As in Unity, GUI calls work only while the host sends OnGUI
		internal static bool inOnGUI;

		public static void Label (Rect position, string text)
		{
			if (!inOnGUI)
				throw new System.ArgumentException ("You can only call GUI functions from inside OnGUI.");
			if (text != shown)
				System.Console.WriteLine (shown = text);
		}
	}

	public class Application {
		public static string loadedLevelName;
		public static bool quit;

		// Unity unloads the old level: the scene is emptied
		public static void LoadLevel (string name)
		{
			loadedLevelName = name;
			System.Console.WriteLine ("LoadLevel " + name);
			GameObject.scene.Clear ();
		}

		public static void Quit ()
		{
			quit = true;
			System.Console.WriteLine ("Quit");
		}
	}

	public class Random {
		static System.Random generator = new System.Random ();

		// The max is left out, as Unity does for ints
		public static int Range (int min, int max)
		{
			return generator.Next (min, max);
		}
	}

	public class Time {
		/// <summary>
		/// Fixed at 0.02, unlike Unity, where it is each frame's measured length.
		/// </summary>
		public static float deltaTime = 0.02f;
	}

	public class Mathf {
		public static int CeilToInt (float f)
		{
			return (int)System.Math.Ceiling (f);
		}
	}
}
