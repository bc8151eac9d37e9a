// Stand-in for the Unity engine's services and built-in components (Time, Input, Camera,
// Application, PlayerPrefs, Debug, Cursor, AudioSource, ParticleSystem, colliders,
// WaitForSeconds, RequireComponent, UnityEngine.UI.ScrollRect): only the members the game's
// scripts call. Sounds, particles and URLs are printed, one line each.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	public static class Input
	{
		public static Vector3 mousePosition { get; internal set; }
	}

	/// <summary>
	/// An orthographic camera: 100 screen pixels a world unit, the centre of a 1024 by 768 screen
	/// at the world origin.
	/// </summary>
	public class Camera
	{
		public static Camera main { get; } = new Camera();

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return new Vector3((position.x - 512f) / 100f, (position.y - 384f) / 100f, position.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			return new Vector3(position.x * 100f + 512f, position.y * 100f + 384f, 0f);
		}
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		/// <summary>
		/// The level loads at the end of the frame.
		/// </summary>
		public static void LoadLevel(int index)
		{
			Loop.pendingLevel = index;
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("url: " + url);
		}
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue)
		{
			int value;
			return ints.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Cursor
	{
		public static bool visible = true;
	}

	public class AudioSource : Behaviour
	{
		public void Play()
		{
			Console.WriteLine("sound: " + name);
		}

		public void Stop()
		{
			Console.WriteLine("sound stopped: " + name);
		}
	}

	public class ParticleSystem : Component
	{
		public void Play()
		{
			Console.WriteLine("particles: " + name);
		}
	}

	public class BoxCollider : Component
	{
		public Vector3 size = Vector3.one;
	}

	public class BoxCollider2D : Component
	{
		public Vector2 size = new Vector2(1f, 1f);
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public readonly Type type;

		public RequireComponent(Type type)
		{
			this.type = type;
		}
	}
}

namespace UnityEngine.UI
{
	public class ScrollRect : Component
	{
		public float horizontalNormalizedPosition;
	}
}
