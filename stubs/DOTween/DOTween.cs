// Small working replacement for DOTween (DG.Tweening): jumps and shakes of a Transform over game
// time, advanced each frame by a hidden runner kept across loads. Written from the game's calls.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
	public enum Ease { Linear }

	public class Tween
	{
		internal Transform target;
		internal bool local, shake;
		internal Vector3 start, end;
		internal float power, duration, elapsed;
		internal int count;

		/// <summary>
		/// Linear is the only ease the game asks for, and every tween here runs on it.
		/// </summary>
		public Tween SetEase(Ease ease)
		{
			return this;
		}

		Vector3 Position
		{
			get { return local ? target.localPosition : target.position; }
			set
			{
				if (local)
					target.localPosition = value;
				else
					target.position = value;
			}
		}

		/// <summary>
		/// Moves the target to where it is at this time; false once the tween has ended.
		/// </summary>
		internal bool Advance(float seconds)
		{
			if (target.gameObject.destroyed)
				return false;
			elapsed += seconds;
			float t = duration <= 0f || elapsed >= duration ? 1f : elapsed / duration;
			if (shake)
			{
				// A new random offset within the strength at each of count steps, fading out.
				int step = (int)(t * count);
				System.Random random = new System.Random(step + 1);
				Vector3 offset = new Vector3((float)random.NextDouble() * 2f - 1f, (float)random.NextDouble() * 2f - 1f, 0f);
				Position = t >= 1f ? start : start + offset * (power * (1f - t));
			}
			else
			{
				// count hops of height power, each a parabola, ending exactly at end.
				float hop = t * count % 1f;
				Vector3 straight = start + (end - start) * t;
				Position = t >= 1f ? end : new Vector3(straight.x, straight.y + 4f * power * hop * (1f - hop), straight.z);
			}
			return t < 1f;
		}
	}

	public static class ShortcutExtensions
	{
		public static Tween DOJump(this Transform target, Vector3 endValue, float jumpPower, int numJumps, float duration, bool snapping = false)
		{
			return TweenRunner.Add(new Tween { target = target, start = target.position, end = endValue, power = jumpPower, count = numJumps, duration = duration });
		}

		public static Tween DOLocalJump(this Transform target, Vector3 endValue, float jumpPower, int numJumps, float duration, bool snapping = false)
		{
			return TweenRunner.Add(new Tween { target = target, local = true, start = target.localPosition, end = endValue, power = jumpPower, count = numJumps, duration = duration });
		}

		/// <summary>
		/// Moves about within strength and ends where it began.
		/// </summary>
		public static Tween DOShakePosition(this Transform target, float duration, float strength, int vibrato, float randomness, bool snapping = false)
		{
			return TweenRunner.Add(new Tween { target = target, shake = true, start = target.position, power = strength, count = Math.Max(1, (int)(vibrato * duration)), duration = duration });
		}
	}

	class TweenRunner : MonoBehaviour
	{
		static readonly List<Tween> tweens = new List<Tween>();
		static TweenRunner runner;

		internal static Tween Add(Tween tween)
		{
			if (runner == null)
			{
				GameObject holder = new GameObject("[DOTween]");
				DontDestroyOnLoad(holder);
				runner = holder.AddComponent<TweenRunner>();
			}
			tweens.Add(tween);
			return tween;
		}

		void Update()
		{
			foreach (Tween tween in tweens.ToArray())
				if (!tween.Advance(Time.deltaTime))
					tweens.Remove(tween);
		}
	}
}
