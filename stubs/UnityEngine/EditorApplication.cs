// Stand-in for the Unity Editor (UnityEditor): what the host calls in place of the Editor's
// player loop, a frame step modelled on EditorApplication.Step(), and an empty scene.
using System.Linq;
using UnityEngine;

namespace UnityEditor
{
	public static class EditorApplication
	{
		/// <summary>
		/// One frame: time passes, Start and Update run on active components, due Invoke calls and
		/// coroutines waiting a frame resume, then those waiting for the end of the frame.
		/// </summary>
		public static void Step(float deltaTime = 1f / 60f)
		{
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			Time.frameCount++;
			for (int phase = 0; phase < 3; phase++) {
				foreach (MonoBehaviour mb in GameObject.scene.ToArray().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToArray()) mb.Tick(phase);
			}
		}

		/// <summary>Destroys every object of the scene; stored assets stay.</summary>
		public static void NewScene()
		{
			foreach (GameObject g in GameObject.scene.ToArray()) Object.Destroy(g);
		}
	}
}
