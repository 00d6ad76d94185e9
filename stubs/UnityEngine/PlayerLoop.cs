// Stand-in for the Unity engine's player: loads a scene and sends the scripts their messages, frame by frame.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class PlayerLoop {
		static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

		// Drops the objects there were, builds the new ones, then every active behaviour gets Awake.
		public static void Load(Action build) {
			GameObject.all.Clear();
			started.Clear();
			build();
			foreach (MonoBehaviour b in Behaviours(GameObject.all.Where(g => g.activeInHierarchy))) Send(b, "Awake");
		}

		// One frame: Start for behaviours not started yet, OnMouseDown for the clicked object, Update for all, then time moves on.
		public static void Frame(bool click = false, GameObject clicked = null, KeyCode key = KeyCode.None) {
			Input.mouse = click;
			Input.keyUp = Input.key;
			Input.key = key;
			List<MonoBehaviour> all = Behaviours(GameObject.all);
			foreach (MonoBehaviour b in all) StartIfActive(b);
			if (clicked != null) foreach (MonoBehaviour b in Behaviours(new[] { clicked })) Send(b, "OnMouseDown");
			foreach (MonoBehaviour b in all) {
				StartIfActive(b);
				if (b.gameObject.activeInHierarchy) Send(b, "Update");
			}
			Time.time += Time.deltaTime;
		}

		public static void Pause() {
			foreach (MonoBehaviour b in Behaviours(GameObject.all)) Send(b, "OnApplicationPause");
		}

		public static void Quit() {
			foreach (MonoBehaviour b in Behaviours(GameObject.all)) Send(b, "OnApplicationQuit");
			PlayerPrefs.Save();
		}

		static void StartIfActive(MonoBehaviour b) {
			if (b.gameObject.activeInHierarchy && started.Add(b)) Send(b, "Start");
		}

		static List<MonoBehaviour> Behaviours(IEnumerable<GameObject> objects) =>
			objects.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();

		// Messages are found by name, public or private, without parameters.
		static void Send(MonoBehaviour b, string message) =>
			b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null)
				?.Invoke(b, BindingFlags.DoNotWrapExceptions, null, null, null);
	}
}
