// Stand-in for the Unity engine: the values, rendering, animation, input, time and stored settings the scripts use.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public record struct Vector3(float x, float y, float z) {
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
	}

	public record struct Color(float r, float g, float b, float a);

	public class Sprite : Object { }

	public class Material {
		public Color color;
		/// <summary>
		/// Any property name sets color here; Unity sets it only for the main colour property.
		/// </summary>
		public void SetColor(string propertyName, Color value) => color = value;
	}

	public class Renderer : Component {
		public Material material = new Material();
	}

	public class SpriteRenderer : Renderer {
		public Sprite sprite;
	}

	public class AnimationClip : Object {
		public float length;
	}

	// Plays one clip at a time, for its length of game time.
	public class Animation : Component {
		List<AnimationClip> clips = new List<AnimationClip>();
		AnimationClip playing;
		float started;

		public AnimationClip clip => clips.FirstOrDefault();
		public bool isPlaying => playing != null && Time.time < started + playing.length;

		public void AddClip(AnimationClip clip, string newName) {
			clip.name = newName;
			clips.Add(clip);
		}

		public void Play(string animation) {
			playing = clips.First(c => c.name == animation);
			started = Time.time;
		}

		public void Stop(string name) {
			if (playing?.name == name) playing = null;
		}
	}

	// Values live in memory, read from a file in the current folder on first use, written by Save.
	public static class PlayerPrefs {
		const string File = "PlayerPrefs.txt";
		static Dictionary<string, int> values;

		static Dictionary<string, int> Values => values ??= System.IO.File.Exists(File)
			? System.IO.File.ReadAllLines(File).Select(l => l.Split('\t')).ToDictionary(p => p[0], p => int.Parse(p[1]))
			: new Dictionary<string, int>();

		public static int GetInt(string key) => Values.GetValueOrDefault(key);
		public static bool HasKey(string key) => Values.ContainsKey(key);
		public static void SetInt(string key, int value) => Values[key] = value;
		public static void DeleteAll() => Values.Clear();
		public static void Save() => System.IO.File.WriteAllLines(File, Values.Select(p => p.Key + "\t" + p.Value));
	}

	public enum KeyCode { None, Space, Escape, A }

	// The frame's input, set by the player loop.
	public static class Input {
		internal static bool mouse;
		internal static KeyCode key, keyUp;

		public static bool anyKey => mouse || key != KeyCode.None;
		/// <summary>
		/// Same as GetMouseButton here; Unity reports only the frame the press begins.
		/// </summary>
		public static bool GetMouseButtonDown(int button) => button == 0 && mouse;
		public static bool GetMouseButton(int button) => button == 0 && mouse;
		public static bool GetKey(KeyCode code) => key == code;
		public static bool GetKeyUp(KeyCode code) => keyUp == code;
	}

	public static class Time {
		/// <summary>
		/// Fixed here; in Unity it is the last frame's length.
		/// </summary>
		public static float deltaTime = 0.02f;
		public static float time;
	}

	public static class Random {
		static System.Random random = new System.Random();

		// From min up to but not including max; min when max is not above it.
		public static int Range(int min, int max) => max <= min ? min : random.Next(min, max);
	}

	public enum RuntimePlatform { LinuxPlayer, Android }

	public static class Application {
		public static RuntimePlatform platform => RuntimePlatform.LinuxPlayer;
	}

	public static class Screen {
		public static int width = 800;
		public static int height = 600;
	}

	// Immediate-mode GUI: the scripts' helpers that use it are never called, and the stand-in draws nothing.
	public struct Rect { }
	public class Texture : Object { }
	public class GUISkin : Object { }

	public static class GUI {
		public static GUISkin skin;
		public static void DrawTexture(Rect position, Texture image) { }
		public static bool Button(Rect position, string text) => false;
		public static void Label(Rect position, string text) { }
	}

	public class SerializeField : System.Attribute { }
}
