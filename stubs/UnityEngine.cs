// Stand-in for the Unity engine: only what the scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public static void DontDestroyOnLoad(Object target) {
			((GameObject)target).kept = true;
		}

		/// <summary>
		/// Removes a GameObject's components at once rather than at frame end as Unity does, and a
		/// component passed in stays, where Unity destroys it.
		/// </summary>
		public static void Destroy(Object obj) {
			MonoBehaviour.all.RemoveAll(c => c.gameObject == obj);
		}
	}

	public class GameObject : Object {
		internal bool kept;
		public Transform transform = new();

		public T AddComponent<T>() where T : MonoBehaviour, new() {
			T component = new T { gameObject = this };
			MonoBehaviour.all.Add(component);
			component.SendMessage("Awake");
			return component;
		}
	}

	public class MonoBehaviour : Object {
		public static List<MonoBehaviour> all = new();
		public GameObject gameObject;
		internal bool started;
		List<IEnumerator> routines = new();

		public Transform transform => gameObject.transform;

		public void StartCoroutine(IEnumerator routine) {
			if(routine.MoveNext())
				routines.Add(routine);
		}

		public void StopAllCoroutines() {
			routines.Clear();
		}

		/// <summary>
		/// Calls only this component, unlike Unity, which reaches every component on the
		/// GameObject.
		/// </summary>
		public void SendMessage(string methodName, object value = null) {
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if(method != null)
				method.Invoke(this, value == null ? null : new[] { value });
		}

		internal void ResumeCoroutines() {
			foreach(IEnumerator routine in routines.ToArray()) {
				if(routines.Contains(routine) && !(routine.Current is WaitForSeconds wait && Time.time < wait.until) && !routine.MoveNext())
					routines.Remove(routine);
			}
		}
	}

	public class Transform {
		/// <summary>
		/// Starts as all zeros here (w = 0), whereas Unity gives a new Transform the identity
		/// rotation.
		/// </summary>
		public Quaternion localRotation;
	}

	public struct Vector3 {
		public float x, y, z;
		public static Vector3 up = new() { y = 1 };
	}

	public struct Quaternion {
		public float x, y, z, w;

		public static Quaternion AngleAxis(float angle, Vector3 axis) {
			float half = angle * MathF.PI / 360, scale = MathF.Sin(half) / MathF.Sqrt(axis.x * axis.x + axis.y * axis.y + axis.z * axis.z);
			return new() { x = axis.x * scale, y = axis.y * scale, z = axis.z * scale, w = MathF.Cos(half) };
		}
	}

	public class Time {
		public static float time, deltaTime;
	}

	public class WaitForSeconds {
		internal float until;

		public WaitForSeconds(float seconds) {
			until = Time.time + seconds;
		}
	}

	public class WaitForEndOfFrame {
	}

	public class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}

	public class Application {
		public static string loadedLevelName;

		public static void LoadLevel(string name) {
			MonoBehaviour.all.RemoveAll(c => !c.gameObject.kept);
			loadedLevelName = name;
			Each(c => c.SendMessage("OnLevelWasLoaded"));
		}

		public static void PlayFrame(float deltaTime) {
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			Each(c => { if(!c.started) c.SendMessage("Start"); c.started = true; });
			Each(c => c.SendMessage("Update"));
			Each(c => c.SendMessage("LateUpdate"));
			Each(c => c.ResumeCoroutines());
		}

		public static void Pause(bool pause) {
			Each(c => c.SendMessage("OnApplicationPause", pause));
		}

		static void Each(Action<MonoBehaviour> action) {
			Array.ForEach(MonoBehaviour.all.ToArray(), action);
		}
	}
}
