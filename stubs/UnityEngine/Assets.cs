// Stand-in for the Unity engine (UnityEngine): the save store, resources, sound, animation,
// renderers and textures. Only what the game's scripts and the host call; nothing renders or plays.
using System.Collections.Generic;
using SkiaSharp;

namespace UnityEngine
{
	/// <summary>The save store, kept in memory.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static int GetInt(string key, int defaultValue = 0) { return prefs.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
		public static void SetInt(string key, int value) { prefs[key] = value; }
		public static string GetString(string key, string defaultValue = "") { return prefs.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
		public static void SetString(string key, string value) { prefs[key] = value; }
		public static bool HasKey(string key) { return prefs.ContainsKey(key); }
		public static void DeleteKey(string key) { prefs.Remove(key); }
		public static void DeleteAll() { prefs.Clear(); }
	}

	/// <summary>Gives the asset that the host stored under a path, else null as Unity does for a missing one.</summary>
	public static class Resources
	{
		static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

		/// <summary>For the host: stores an asset; a game object becomes a prefab, out of the scene.</summary>
		public static void Add(string path, Object asset)
		{
			assets[path] = asset;
			if (asset is GameObject prefab) Unlist(prefab);
		}

		static void Unlist(GameObject g)
		{
			GameObject.scene.Remove(g);
			foreach (Transform child in g.transform) Unlist(child.gameObject);
		}

		public static Object Load(string path) { return assets.TryGetValue(path, out Object asset) ? asset : null; }

		public static T Load<T>(string path) where T : Object { return Load(path) as T; }
	}

	public class AudioClip : Object
	{
		public float length;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public float pitch = 1f;
		public float volume = 1f;

		bool playing;
		float endTime;

		/// <summary>A source that does not loop stops once its clip's length has passed on the frame step's clock.</summary>
		public bool isPlaying { get { return playing && (loop || Time.time <= endTime); } }

		public void Play()
		{
			playing = clip != null;
			if (playing) endTime = Time.time + clip.length;
		}

		public void Stop() { playing = false; }
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> parameters = new Dictionary<string, bool>();

		public void SetTrigger(string name) { parameters[name] = true; }
		public void SetBool(string name, bool value) { parameters[name] = value; }
		public bool GetBool(string name) { return parameters.TryGetValue(name, out bool v) && v; }
	}

	public struct AnimatorStateInfo { }

	public class StateMachineBehaviour : Object
	{
		public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
	}

	public class RuntimeAnimatorController : Object { }

	public class Material : Object { }

	public class Rigidbody : Component { }

	public class BoxCollider : Behaviour { }

	public class Renderer : Component
	{
		public Material material;
	}

	public class SkinnedMeshRenderer : Renderer { }

	public class MeshRenderer : Renderer { }

	public enum TextureFormat { RGB24 }

	public class Texture2D : Object
	{
		readonly int width, height;

		public Texture2D(int width, int height, TextureFormat format, bool mipChain)
		{
			this.width = width;
			this.height = height;
		}

		// Nothing renders here, so the screen reads blank and the pixels stay black.
		public void ReadPixels(Rect source, int destX, int destY) { }

		public void Apply() { }

		public byte[] EncodeToPNG()
		{
			using (var bitmap = new SKBitmap(width, height, SKColorType.Rgb888x, SKAlphaType.Opaque)) {
				bitmap.Erase(SKColors.Black);
				using (SKData png = bitmap.Encode(SKEncodedImageFormat.Png, 100)) return png.ToArray();
			}
		}
	}
}
