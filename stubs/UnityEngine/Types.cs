// Stand-in for the Unity engine (UnityEngine): value types, maths, time, logging and the
// application. Only what the game's scripts and the host call.
using System;
using System.IO;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute { }

	public record struct Vector3(float x, float y, float z)
	{
		public static readonly Vector3 zero = new Vector3(0f, 0f, 0f);
		public static readonly Vector3 one = new Vector3(1f, 1f, 1f);

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
	}

	public record struct Vector4(float x, float y, float z, float w)
	{
		public static readonly Vector4 one = new Vector4(1f, 1f, 1f, 1f);
	}

	public record struct Rect(float x, float y, float width, float height);

	public static class Mathf
	{
		public static float Abs(float f) { return Math.Abs(f); }
		public static float Max(float a, float b) { return Math.Max(a, b); }
		public static float Floor(float f) { return MathF.Floor(f); }
		public static int FloorToInt(float f) { return (int)MathF.Floor(f); }
		public static int CeilToInt(float f) { return (int)MathF.Ceiling(f); }
		public static float Pow(float f, float p) { return MathF.Pow(f, p); }
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		/// <summary>A whole number from min up to, but not including, max.</summary>
		public static int Range(int min, int max) { return max <= min ? min : random.Next(min, max); }

		public static Vector3 insideUnitSphere {
			get {
				while (true) {
					var v = new Vector3((float)random.NextDouble() * 2f - 1f, (float)random.NextDouble() * 2f - 1f, (float)random.NextDouble() * 2f - 1f);
					if (v.x * v.x + v.y * v.y + v.z * v.z <= 1f) return v;
				}
			}
		}
	}

	public static class Time
	{
		public static float timeScale = 1f;
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static int frameCount { get; internal set; }
	}

	public static class Screen
	{
		public static int width = 640;
		public static int height = 960;
	}

	public static class Debug
	{
		// true as in the Editor; the host may set it to try a release build.
		public static bool isDebugBuild = true;

		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
		public static void LogError(object message) { Console.WriteLine("Error: " + message); }
	}

	public enum RuntimePlatform { OSXPlayer, IPhonePlayer, LinuxEditor }

	public static class Application
	{
		public static int targetFrameRate = -1;
		// Nothing opens here: the last URL asked for is kept.
		public static string openedURL;

		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxEditor; } }

		public static string persistentDataPath {
			get { return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "persistentDataPath")).FullName; }
		}

		public static void OpenURL(string url)
		{
			openedURL = url;
			Debug.Log("OpenURL " + url);
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name;
	}

	/// <summary>Scenes are not written, so loading one only changes the active scene's name.</summary>
	public static class SceneManager
	{
		static Scene active;

		public static void LoadScene(string sceneName) { active.name = sceneName; }

		public static Scene GetActiveScene() { return active; }
	}
}
