// Stand-in for the Unity engine: values, statics and plain components the game's scripts use
// (vectors, colours, Random, Time, Debug, Application, PlayerPrefs, Screen, Camera, sprites, GUI).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 operator *(Vector2 v, float f) { return new Vector2(v.x * f, v.y * f); }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float f) { return new Vector3(a.x * f, a.y * f, a.z * f); }
		/// <summary>
		/// Compares components exactly, unlike Unity, whose Vector3 == also returns true for
		/// vectors that differ by a tiny amount.
		/// </summary>
		public static bool operator ==(Vector3 a, Vector3 b) { return a.x == b.x && a.y == b.y && a.z == b.z; }
		public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
		public override bool Equals(object o) { return o is Vector3 v && v == this; }
		public override int GetHashCode() { return x.GetHashCode() ^ y.GetHashCode() ^ z.GetHashCode(); }

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			Vector3 d = target - current;
			float length = (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
			if (length <= maxDistanceDelta || length == 0) return target;
			return current + d * (maxDistanceDelta / length);
		}
	}

	public struct Vector4
	{
		public float x, y, z, w;
		public Vector4(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static implicit operator Color(Vector4 v) { return new Color(v.x, v.y, v.z, v.w); }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b) : this(r, g, b, 1) { }
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white { get { return new Color(1, 1, 1, 1); } }
		public static Color operator +(Color x, Color y) { return new Color(x.r + y.r, x.g + y.g, x.b + y.b, x.a + y.a); }
		public static Color operator -(Color x, Color y) { return new Color(x.r - y.r, x.g - y.g, x.b - y.b, x.a - y.a); }
		public static Color operator *(Color x, float f) { return new Color(x.r * f, x.g * f, x.b * f, x.a * f); }
		public static Color operator /(Color x, float f) { return new Color(x.r / f, x.g / f, x.b / f, x.a / f); }
		public static bool operator ==(Color x, Color y) { return x.r == y.r && x.g == y.g && x.b == y.b && x.a == y.a; }
		public static bool operator !=(Color x, Color y) { return !(x == y); }
		public override bool Equals(object o) { return o is Color c && c == this; }
		public override int GetHashCode() { return a.GetHashCode(); }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public static class Mathf
	{
		public static float Abs(float f) { return Math.Abs(f); }
	}

	public static class Random
	{
		static System.Random source = new System.Random();

		/// <summary>Makes the sequence repeatable (the stand-in's own seed, for tests).</summary>
		public static void InitState(int seed) { source = new System.Random(seed); }

		public static int Range(int min, int max) { return max <= min ? min : source.Next(min, max); }

		public static Vector2 insideUnitCircle
		{
			get
			{
				double angle = source.NextDouble() * 2 * Math.PI, radius = Math.Sqrt(source.NextDouble());
				return new Vector2((float)(Math.Cos(angle) * radius), (float)(Math.Sin(angle) * radius));
			}
		}
	}

	public static class Time
	{
		/// <summary>
		/// A fixed step of one sixtieth of a second, unlike Unity, which measures the real time of
		/// each frame.
		/// </summary>
		public static float deltaTime = 1f / 60f;
		public static float time;
	}

	public static class Debug
	{
		public static void Log(object message) { Console.Error.WriteLine(message); }
		public static void LogWarning(object message) { Console.Error.WriteLine("Warning: " + message); }

		public static void LogError(object message)
		{
			Engine.Errors.Add(message + "");
			Console.Error.WriteLine("Error: " + message);
		}

		public static void LogException(Exception e)
		{
			Engine.Errors.Add(e.ToString());
			Console.Error.WriteLine(e);
		}
	}

	public enum RuntimePlatform { OSXPlayer, WindowsPlayer, IPhonePlayer, Android, LinuxPlayer }

	public static class Application
	{
		/// <summary>
		/// Always LinuxPlayer in this stub, whatever machine runs it.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
		public static void LoadLevel(string name) { Engine.RequestLevel(name); }
		/// <summary>
		/// Only sets a flag that Engine.Run checks before each frame; no OnApplicationQuit message
		/// is sent, which Unity sends before quitting.
		/// </summary>
		public static void Quit() { Engine.QuitRequested = true; }
	}

	/// <summary>Keeps its keys in a plain file, one "key&lt;tab&gt;type&lt;tab&gt;value" a line.</summary>
	public static class PlayerPrefs
	{
		static string loadedFrom;
		static readonly Dictionary<string, object> keys = new Dictionary<string, object>();

		/// <summary>The file the keys live in (the stand-in's own setting).</summary>
		public static string FilePath = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt";

		static Dictionary<string, object> Keys()
		{
			if (loadedFrom == FilePath) return keys;
			loadedFrom = FilePath;
			keys.Clear();
			if (File.Exists(FilePath))
				foreach (var line in File.ReadAllLines(FilePath))
				{
					var parts = line.Split('\t');
					if (parts.Length < 3) continue;
					string value = parts[2].Replace("\\n", "\n").Replace("\\t", "\t").Replace("\\\\", "\\");
					keys[parts[0]] = parts[1] == "i" ? int.Parse(value) : parts[1] == "f" ? float.Parse(value, System.Globalization.CultureInfo.InvariantCulture) : (object)value;
				}
			return keys;
		}

		static void Save()
		{
			File.WriteAllLines(FilePath, keys.Select(k => k.Key + "\t" + (k.Value is int ? "i" : k.Value is float ? "f" : "s") + "\t" +
				Convert.ToString(k.Value, System.Globalization.CultureInfo.InvariantCulture).Replace("\\", "\\\\").Replace("\n", "\\n").Replace("\t", "\\t")));
		}

		/// <summary>
		/// Each set rewrites the whole file at once, unlike Unity, which keeps changes in memory
		/// until PlayerPrefs.Save or quit.
		/// </summary>
		static void Set(string key, object value) { Keys()[key] = value; Save(); }

		public static void SetInt(string key, int value) { Set(key, value); }
		public static void SetFloat(string key, float value) { Set(key, value); }
		public static void SetString(string key, string value) { Set(key, value); }
		public static int GetInt(string key) { return Keys().TryGetValue(key, out object v) && v is int i ? i : 0; }
		public static float GetFloat(string key) { return Keys().TryGetValue(key, out object v) && v is float f ? f : 0; }
		public static string GetString(string key) { return Keys().TryGetValue(key, out object v) && v is string s ? s : ""; }
		public static void DeleteKey(string key) { if (Keys().Remove(key)) Save(); }
		public static void DeleteAll() { Keys().Clear(); Save(); }
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
		public static void SetResolution(int w, int h, bool fullscreen) { width = w; height = h; }
	}

	public class HeaderAttribute : Attribute
	{
		public HeaderAttribute(string header) { }
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	/// <summary>Placeholder art: a name and nothing else; scripts compare sprites by reference.</summary>
	public class Sprite : Object
	{
		public Sprite(string name) { this.name = name; }
	}

	public class Texture : Object { }

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { }
		/// <summary>
		/// SetPixel and Apply have empty bodies, so the texture stores no pixels, unlike Unity's
		/// Texture2D.
		/// </summary>
		public void SetPixel(int x, int y, Color color) { }
		public void Apply() { }
	}

	public class Font : Object { }

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class Collider2D : Behaviour { }

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);
		public Vector2 offset;
	}

	public class Camera : Behaviour
	{
		public Rect rect = new Rect(0, 0, 1, 1);

		public static Camera main
		{
			get { var o = GameObject.FindGameObjectWithTag("MainCamera"); return o == null ? null : o.GetComponent<Camera>(); }
		}

		/// <summary>
		/// A fixed mapping of 100 pixels per world unit around the screen centre, ignoring the
		/// camera's position, projection and rect, which Unity uses.
		/// </summary>
		public Vector3 WorldToScreenPoint(Vector3 p) { return new Vector3(Screen.width / 2f + p.x * 100, Screen.height / 2f + p.y * 100, p.z); }

		public Vector3 WorldToViewportPoint(Vector3 p) { var s = WorldToScreenPoint(p); return new Vector3(s.x / Screen.width, s.y / Screen.height, p.z); }
	}

	public enum ScaleMode { StretchToFill }

	public class GUIStyleState
	{
		public Texture2D background;
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState();
	}

	public class GUISkin : Object
	{
		public GUIStyle label = new GUIStyle();
		public GUIStyle[] customStyles = { new GUIStyle() };
	}

	/// <summary>Immediate-mode GUI: labels are recorded for the screen output, nothing is drawn.</summary>
	public static class GUI
	{
		internal static GameObject drawing;
		public static int depth;
		/// <summary>
		/// Null until a script assigns it, unlike Unity, where GUI.skin inside OnGUI gives the
		/// built-in skin when none is set.
		/// </summary>
		public static GUISkin skin;

		public static void Label(Rect position, string text) { Engine.GuiLabels.Add(new KeyValuePair<GameObject, string>(drawing, text)); }
		public static void Label(Rect position, string text, GUIStyle style) { Label(position, text); }
		public static void Label(Rect position, Texture image, GUIStyle style) { }
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode) { }
		public static void BeginGroup(Rect position) { }
		public static void EndGroup() { }
	}
}
