// A plain stand-in for the Unity engine, which can't run here: not Unity, only the members that
// src/ calls, and the engine's part that running those scripts needs (components, messages, a clock
// that the caller moves on, scene loads and a key press).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		internal bool destroyed;
	}

	public class GameObject : Object {
		public bool activeSelf = true;
		readonly List<MonoBehaviour> components = new List<MonoBehaviour>();

		public void SetActive(bool value){
			activeSelf = value;
		}
		public T AddComponent<T>() where T : MonoBehaviour, new(){
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}
		/// <summary>
		/// Calls the named method, public or private, on each script of this object.
		/// </summary>
		public void SendMessage(string methodName){
			foreach(MonoBehaviour component in components){
				component.Call(methodName);
			}
		}
	}

	public class MonoBehaviour : Object {
		public GameObject gameObject;

		internal void Call(string methodName){
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if(method != null && !gameObject.destroyed){
				method.Invoke(this, null);
			}
		}
		public static void Destroy(Object obj){
			obj.destroyed = true;
		}
		public void Invoke(string methodName, float time){
			InvokeRepeating(methodName, time, 0f);
		}
		/// <summary>
		/// A repeatRate of 0 runs the method once.
		/// </summary>
		public void InvokeRepeating(string methodName, float time, float repeatRate){
			Time.pending.Add(new Time.Call { target = this, methodName = methodName, due = Time.time + time, repeatRate = repeatRate });
		}
	}

	public class TextMesh {
		public string text;
	}

	/// <summary>
	/// The clock: Advance moves it on and runs each invoke as it falls due.
	/// </summary>
	public static class Time {
		internal class Call {
			public MonoBehaviour target;
			public string methodName;
			public float due;
			public float repeatRate;
		}
		internal static readonly List<Call> pending = new List<Call>();
		public static float time;

		public static void Advance(float seconds){
			float end = time + seconds;
			while(true){
				Call next = null;
				foreach(Call call in pending){
					if(call.due <= end && (next == null || call.due < next.due)){
						next = call;
					}
				}
				if(next == null){
					break;
				}
				time = next.due;
				if(next.repeatRate > 0){
					next.due += next.repeatRate;
				} else {
					pending.Remove(next);
				}
				next.target.Call(next.methodName);
			}
			time = end;
		}
	}

	public static class Application {
		public static int loadedLevel;

		/// <summary>
		/// Leaves the scene: its pending invokes end.
		/// </summary>
		public static void LoadLevel(int index){
			loadedLevel = index;
			Time.pending.Clear();
			Console.WriteLine("LoadLevel " + index);
		}
		public static void OpenURL(string url){
			Console.WriteLine("OpenURL " + url);
		}
	}

	public static class Random {
		static readonly System.Random random = new System.Random();

		/// <summary>
		/// The max is excluded.
		/// </summary>
		public static int Range(int min, int max){
			return random.Next(min, max);
		}
	}

	public static class Mathf {
		public static int FloorToInt(float f){
			return (int)Math.Floor(f);
		}
	}

	public enum KeyCode {
		None = 0,
		Escape = 27,
	}

	public static class Input {
		static KeyCode down;

		public static bool GetKeyDown(KeyCode key){
			return key == down;
		}
		/// <summary>
		/// Holds the key down for one frame: the object's Update.
		/// </summary>
		public static void Press(KeyCode key, GameObject target){
			down = key;
			target.SendMessage("Update");
			down = KeyCode.None;
		}
	}
}

namespace UnityEngine.EventSystems {
	public class PointerEventData {
	}

	public interface IPointerClickHandler {
		void OnPointerClick(PointerEventData eventData);
	}
}

namespace UnityEngine.UI {
}
