// Stand-in for the Unity engine: its frame loop, time, input, GUI (draws are recorded), screen and
// PlayerPrefs (kept in memory).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	// The host's handle on the engine: it builds a scene with new GameObject and runs it frame by frame.
	public static class Engine
	{
		internal static List<GameObject> scene = new List<GameObject>();

		// Runs one frame: Start on each script not yet started, then Update, LateUpdate and OnGUI on
		// every live script. Objects instantiated during the frame start on the next one.
		public static void Frame()
		{
			Time.deltaTime = Time.step * Time.timeScale;
			Time.time += Time.deltaTime;
			GUI.drawn.Clear();
			List<MonoBehaviour> scripts = scene.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();
			foreach (MonoBehaviour script in scripts.Where(s => !s.started))
			{
				script.started = true;
				Call(script, "Start");
			}
			foreach (string method in new[] { "Update", "LateUpdate", "OnGUI" })
			{
				foreach (MonoBehaviour script in scripts)
				{
					if (script)
					{
						Call(script, method);
					}
				}
			}
			Input.keysDown.Clear();
		}

		// Drops every object, as loading another scene does; statics stay.
		public static void Clear()
		{
			scene.ToList().ForEach(Object.Destroy);
		}

		internal static void Call(MonoBehaviour script, string method)
		{
			script.GetType().GetMethod(method, Type.EmptyTypes)?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}

	public static class Time
	{
		public const float step = 1f / 60;

		public static float time;

		public static float deltaTime;

		public static float timeScale = 1;
	}

	// Axis values and keys pressed this frame, set by the host.
	public static class Input
	{
		public static Dictionary<string, float> axes = new Dictionary<string, float>();

		public static HashSet<string> keysDown = new HashSet<string>();

		public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);

		public static bool GetKeyDown(string name) => keysDown.Contains(name);
	}

	public static class Screen
	{
		public static int width = 640;

		public static int height = 480;
	}

	public enum ScaleMode
	{
		ScaleToFit
	}

	public static class GUI
	{
		public static int depth;

		// This frame's draws in order: where, and the texture's name.
		public static List<(Rect rect, string texture)> drawn = new List<(Rect, string)>();

		public static void DrawTexture(Rect position, Texture image)
		{
			drawn.Add((position, image.name));
		}

		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect)
		{
			DrawTexture(position, image);
		}

		public static void Label(Rect position, Texture image)
		{
			DrawTexture(position, image);
		}
	}

	public static class PlayerPrefs
	{
		public static Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue) => values.GetValueOrDefault(key, defaultValue);

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class AddComponentMenuAttribute : Attribute
	{
		public AddComponentMenuAttribute(string menuName)
		{
		}
	}
}
