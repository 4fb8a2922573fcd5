// Stand-in for the Unity engine: what the game's scripts call, and what the engine's part needs to call them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;

		/// <summary>
		/// Unity destroys at the end of the current frame, but this removes the component from its
		/// object at once, and an argument that is not a Component throws InvalidCastException.
		/// </summary>
		public static void Destroy (Object obj){
			var component = (Component)obj;
			component.gameObject._components.Remove (component);
		}

		public static void DontDestroyOnLoad (Object obj){
		}
	}

	public class GameObject : Object {
		public string tag;
		public Transform transform;
		internal List<Component> _components = new List<Component> ();

		public GameObject (){
			transform = AddComponent<Transform> ();
		}

		public T AddComponent<T> () where T : Component, new(){
			var component = new T { gameObject = this };
			_components.Add (component);
			return component;
		}

		public T GetComponent<T> (){
			return _components.OfType<T> ().FirstOrDefault ();
		}

		/// <summary>
		/// A component without the method is skipped silently here, whereas Unity logs an error
		/// when no component receives the message.
		/// </summary>
		public void SendMessage (string methodName, object value = null){
			foreach (var component in _components.ToArray ()) {
				var method = component.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				method?.Invoke (component, value == null ? null : new[] { value });
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> (){
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		public static void print (object message){
			Debug.Log (message);
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public void Translate (float x, float y, float z){
			position = new Vector3 (position.x + x, position.y + y, position.z + z);
		}
	}

	public class Collider : Component {
	}

	public class Renderer : Component {
		public bool enabled = true;
	}

	public class MeshRenderer : Renderer {
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool loop;
		public bool isPlaying { get; private set; }

		public void Play (){ isPlaying = true; }
		public void Pause (){ isPlaying = false; }
		public void Stop (){ isPlaying = false; }
	}

	public static class Resources {
		/// <summary>
		/// Unlike Unity, which returns the loaded asset, this returns a blank T that carries only
		/// the file name.
		/// </summary>
		public static T Load<T> (string path) where T : Object, new(){
			var folder = Path.Combine (AppContext.BaseDirectory, "Resources", Path.GetDirectoryName (path));
			var file = Directory.Exists (folder) ? Directory.GetFiles (folder, Path.GetFileName (path) + ".*").FirstOrDefault () : null;
			return file == null ? null : new T { name = Path.GetFileNameWithoutExtension (file) };
		}
	}

	public static class Screen {
		public static int sleepTimeout;
	}

	public static class SleepTimeout {
		public const int NeverSleep = -1;
	}

	public static class Debug {
		public static void Log (object message){
			Console.WriteLine (message);
		}
	}

	public struct Vector2 {
		public float x, y;
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z){
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Vector4 {
		public float x, y, z, w;
	}

	public struct Quaternion {
		public float x, y, z, w;
		public static Quaternion identity { get { return new Quaternion { w = 1 }; } }
	}

	public struct Color {
		public float r, g, b, a;
	}

	public struct Color32 {
		public byte r, g, b, a;
	}

	public struct Bounds {
		public Vector3 center, size;
	}

	public struct Rect {
		public float x, y, width, height;
	}

	public class RectOffset {
		public int left, right, top, bottom;
	}
}
