// Stand-in for the Unity engine: only what the scripts use, and a frame loop that plays the engine's part.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
	}

	public class Transform
	{
		public Vector3 eulerAngles;
	}

	public class GameObject
	{
		public bool activeSelf = true;
		public void SetActive (bool value) { activeSelf = value; }
	}

	public class Component
	{
		public GameObject gameObject = new GameObject ();
		public Transform transform = new Transform ();
	}

	public class WaitForSeconds
	{
		public float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public static class Mathf
	{
		public static float Clamp01 (float value) { return Math.Clamp (value, 0f, 1f); }
		// Halves round to even, as in the engine.
		public static int RoundToInt (float value) { return (int)Math.Round (value); }
	}

	public class MonoBehaviour : Component
	{
		float time;
		bool started;
		List<(IEnumerator routine, float wake)> waiting = new List<(IEnumerator, float)> ();

		public void StartCoroutine (IEnumerator routine)
		{
			if (routine.MoveNext ())
				waiting.Add ((routine, time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
		}

		// One frame: Start on the first, then the clock moves on and each coroutine whose wait has passed resumes.
		public void Frame (float seconds)
		{
			if (!started) {
				started = true;
				GetType ().GetMethod ("Start", BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke (this, null);
			}
			time += seconds;
			var due = waiting.FindAll (w => w.wake <= time);
			waiting.RemoveAll (w => w.wake <= time);
			due.ForEach (w => StartCoroutine (w.routine));
		}
	}
}

namespace UnityEngine.UI
{
	public class Button : Component {}
	public class Text : Component {}
	public class Image : Component {}
}
