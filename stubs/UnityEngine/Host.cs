// Stands in for Unity's player loop and scene loading (UnityEngine, UnityEngine.SceneManagement).
// The host that starts the game fills the table of scenes and runs frames on a simulated clock.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using UnityEngine.UI;

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		/// <summary>At the end of the frame every object not kept goes and the named scene is built.</summary>
		public static void LoadScene(string sceneName)
		{
			Host.sceneToLoad = sceneName;
		}
	}
}

namespace UnityEngine
{
	public static class Host
	{
		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public double resumeAt;
		}

		const double frameTime = 1.0 / 30;
		static List<Routine> routines = new List<Routine>();
		internal static string sceneToLoad;

		/// <summary>The simulated clock, in seconds.</summary>
		public static double time;
		/// <summary>The code that builds each scene, by the scene's name.</summary>
		public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		/// <summary>The name of the scene that is loaded.</summary>
		public static string scene;

		/// <summary>Runs frames for the given simulated time.</summary>
		public static void Run(double seconds)
		{
			for (double end = time + seconds; time < end; ) {
				Frame();
			}
		}

		/// <summary>Removes every object, kept ones too, and every coroutine.</summary>
		public static void Reset()
		{
			GameObject.all.Clear();
			routines.Clear();
			sceneToLoad = null;
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			Routine r = new Routine { owner = owner, body = body };
			routines.Add(r);
			Step(r);
		}

		static void Frame()
		{
			time += frameTime;
			List<MonoBehaviour> behaviours = GameObject.all.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
			foreach (MonoBehaviour b in behaviours.Where(b => !b.started)) {
				b.started = true;
				Call(b, "Start");
			}
			foreach (MonoBehaviour b in behaviours.Where(b => !b.gameObject.destroyed)) {
				Call(b, "Update");
			}
			foreach (Routine r in routines.Where(r => !(r.body.Current is WaitForEndOfFrame) && r.resumeAt <= time).ToList()) {
				Step(r);
			}
			foreach (HorizontalLayoutGroup row in Object.FindObjectsOfType<HorizontalLayoutGroup>()) {
				row.Arrange();
			}
			foreach (Routine r in routines.Where(r => r.body.Current is WaitForEndOfFrame).ToList()) {
				Step(r);
			}
			if (sceneToLoad != null) {
				foreach (GameObject g in GameObject.all.Where(g => g.transform.parent == null && !g.kept).ToList()) {
					Object.Destroy(g);
				}
				scene = sceneToLoad;
				sceneToLoad = null;
				scenes[scene]();
			}
		}

		static void Call(MonoBehaviour b, string method)
		{
			b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(b, null);
		}

		/// <summary>
		/// Resumes a coroutine up to its next yield; one that waits for a web request waits here,
		/// with the clock standing still, until the request is done.
		/// </summary>
		static void Step(Routine r)
		{
			while (r.body.Current is WWW w && !w.isDone) {
				Thread.Sleep(1);
			}
			if (r.owner.gameObject.destroyed || !r.body.MoveNext()) {
				routines.Remove(r);
				return;
			}
			WaitForSeconds wait = r.body.Current as WaitForSeconds;
			r.resumeAt = time + (wait != null ? wait.seconds : frameTime / 2);
		}
	}
}
