// Stand-in for DOTween (namespace DG.Tweening), the tween engine the scripts animate with.
// No registry here serves the package, so this file is a small tween engine of its own that covers
// only the calls the scripts make: sequences (Append, Join, AppendInterval, AppendCallback), delayed
// calls, fades (CanvasGroup, DOTween.ToAlpha), local moves, scales, local rotations, OnComplete and
// SetRelative. Every tween eases with OutQuad (DOTween's default ease).
// A hidden behaviour on a GameObject made on first use, and kept across scene loads, steps the running
// tweens once a frame by Time.deltaTime. The engine's frame loop drives it like any other behaviour.
// A tween made during a frame is first stepped by the next run of that behaviour. A tween whose target
// object has been destroyed is killed, without calling its callbacks.
// DG.Tweening.DOTweenAnimationExtensions is defined by the game's own sources, so it is not defined here.
using System;
using System.Collections.Generic;
using DG.Tweening.Core;
using UnityEngine;

namespace DG.Tweening.Core
{
	public delegate T DOGetter<out T>();
	public delegate void DOSetter<in T>(T pNewValue);

	/// <summary>The hidden behaviour whose Update steps every running tween.</summary>
	public sealed class TweenRunner : MonoBehaviour
	{
		void Update() { DOTween.Step(Time.deltaTime); }
	}
}

namespace DG.Tweening
{
	public delegate void TweenCallback();

	public abstract class Tween
	{
		internal const double Eps = 1e-5;

		internal float duration;
		internal double position;
		internal bool started, completed, killed, isRelative;
		internal bool hasTarget;
		internal UnityEngine.Object target;
		internal TweenCallback onComplete;

		internal bool TargetGone => hasTarget && target == null;

		internal abstract void Startup();
		internal abstract void Apply(double t);

		/// <summary>Plays up to time <paramref name="to"/> (seconds from the start); true once complete.</summary>
		internal bool Advance(double to)
		{
			if (killed || completed) return completed;
			if (!started) { started = true; Startup(); }
			position = Math.Min(to, duration);
			Apply(position);
			if (to >= duration - Eps)
			{
				completed = true;
				onComplete?.Invoke();
			}
			return completed;
		}
	}

	public abstract class Tweener : Tween { }

	/// <summary>A tween of one value read by a getter and written by a setter.</summary>
	internal sealed class ValueTweener<T> : Tweener
	{
		readonly DOGetter<T> getter;
		readonly DOSetter<T> setter;
		readonly T endValue;
		readonly Func<T, T, float, T> lerp;
		readonly Func<T, T, bool, T> endFrom;   // (start, endValue, relative) -> end
		T from, to;

		internal ValueTweener(DOGetter<T> getter, DOSetter<T> setter, T endValue, float duration,
			Func<T, T, float, T> lerp, Func<T, T, bool, T> endFrom, UnityEngine.Object target)
		{
			this.getter = getter; this.setter = setter; this.endValue = endValue;
			this.duration = Math.Max(0f, duration); this.lerp = lerp; this.endFrom = endFrom;
			this.target = target; hasTarget = target is object;
		}

		internal override void Startup()
		{
			if (TargetGone) return;
			from = getter();
			to = endFrom(from, endValue, isRelative);
		}

		internal override void Apply(double t)
		{
			if (TargetGone) return;
			if (t >= duration - Eps) { setter(to); return; }
			float e = (float)(t / duration);
			setter(lerp(from, to, e * (2f - e)));   // OutQuad
		}
	}

	public sealed class Sequence : Tween
	{
		sealed class Item { public double at; public Tween tween; public TweenCallback callback; public bool done; }

		readonly List<Item> items = new List<Item>();
		double lastStart;

		public Sequence Append(Tween t) { return Insert(duration, t); }

		/// <summary>Plays the tween from the start time of the last thing added.</summary>
		public Sequence Join(Tween t) { return Insert(lastStart, t); }

		public Sequence AppendInterval(float interval)
		{
			lastStart = duration;
			duration += Math.Max(0f, interval);
			return this;
		}

		public Sequence AppendCallback(TweenCallback callback)
		{
			lastStart = duration;
			items.Add(new Item { at = duration, callback = callback });
			return this;
		}

		Sequence Insert(double at, Tween t)
		{
			if (t == null || t == this) return this;
			DOTween.Unlist(t);
			lastStart = at;
			items.Add(new Item { at = at, tween = t });
			duration = (float)Math.Max(duration, at + t.duration);
			return this;
		}

		internal override void Startup() { }

		internal override void Apply(double t)
		{
			foreach (Item it in items.ToArray())
			{
				if (it.done || t < it.at - Eps) continue;
				if (it.callback != null) { it.done = true; it.callback(); }
				else it.done = it.tween.Advance(t - it.at < Eps ? 0 : t - it.at) || it.tween.killed;
			}
		}
	}

	public static class DOTween
	{
		static readonly List<Tween> running = new List<Tween>();
		static TweenRunner runner;

		public static Sequence Sequence() { return Run(new Sequence()); }

		/// <summary>Tweens only the alpha of a colour.</summary>
		public static Tweener ToAlpha(DOGetter<Color> getter, DOSetter<Color> setter, float endValue, float duration)
		{
			return Run(Tw.Float(() => getter().a, a => { Color c = getter(); setter(new Color(c.r, c.g, c.b, a)); }, endValue, duration, null));
		}

		internal static T Run<T>(T t) where T : Tween
		{
			// A runner destroyed by something other than this engine means the world was reset: the
			// tweens of the old world are dropped with it.
			if (runner is object && runner == null) running.Clear();
			if (runner == null)
			{
				var go = new GameObject("[DOTween]");
				UnityEngine.Object.DontDestroyOnLoad(go);
				runner = go.AddComponent<TweenRunner>();
			}
			running.Add(t);
			return t;
		}

		internal static void Unlist(Tween t) { running.Remove(t); }

		/// <summary>One frame: every tween running since before this step moves on by deltaTime.</summary>
		internal static void Step(float deltaTime)
		{
			foreach (Tween t in running.ToArray())
			{
				if (t.killed || t.completed) continue;
				if (t.TargetGone) { t.killed = true; continue; }
				t.Advance(t.position + deltaTime);
			}
			running.RemoveAll(t => t.killed || t.completed);
		}
	}

	public static class DOVirtual
	{
		/// <summary>Calls back after the delay. ignoreTimeScale is accepted; no time scale is modelled.</summary>
		public static Tween DelayedCall(float delay, TweenCallback callback, bool ignoreTimeScale = true)
		{
			return DOTween.Sequence().AppendInterval(delay).AppendCallback(callback);
		}
	}

	public static class TweenSettingsExtensions
	{
		public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
		{
			t.onComplete = action;
			return t;
		}

		/// <summary>The end value becomes an offset from the value at the tween's start.</summary>
		public static T SetRelative<T>(this T t) where T : Tween
		{
			t.isRelative = true;
			return t;
		}
	}

	/// <summary>The typed tweens behind the shortcuts.</summary>
	internal static class Tw
	{
		internal static Tweener Float(DOGetter<float> g, DOSetter<float> s, float end, float d, UnityEngine.Object target)
		{
			return new ValueTweener<float>(g, s, end, d, (a, b, e) => a + (b - a) * e, (a, b, rel) => rel ? a + b : b, target);
		}

		internal static Vector3 Lerp(Vector3 a, Vector3 b, float e)
		{
			return new Vector3(a.x + (b.x - a.x) * e, a.y + (b.y - a.y) * e, a.z + (b.z - a.z) * e);
		}

		internal static Vector3 Add(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }

		internal static Tweener Vec(DOGetter<Vector3> g, DOSetter<Vector3> s, Vector3 end, float d, UnityEngine.Object target)
		{
			return new ValueTweener<Vector3>(g, s, end, d, Lerp, (a, b, rel) => rel ? Add(a, b) : b, target);
		}

		/// <summary>Shortest way round on each axis (RotateMode.Fast), from -180 to 180 degrees.</summary>
		internal static float Delta(float from, float to)
		{
			float d = (to - from) % 360f;
			if (d > 180f) d -= 360f;
			if (d <= -180f) d += 360f;
			return d;
		}
	}

	public static class ShortcutExtensions
	{
		public static Tweener DOLocalMove(this Transform t, Vector3 endValue, float duration)
		{
			return DOTween.Run(Tw.Vec(() => t.localPosition, v => t.localPosition = v, endValue, duration, t));
		}

		/// <summary>Moves x only; y and z stay as they are at each step.</summary>
		public static Tweener DOLocalMoveX(this Transform t, float endValue, float duration)
		{
			return DOTween.Run(Tw.Float(() => t.localPosition.x,
				x => { Vector3 p = t.localPosition; t.localPosition = new Vector3(x, p.y, p.z); },
				endValue, duration, t));
		}

		public static Tweener DOScale(this Transform t, Vector3 endValue, float duration)
		{
			return DOTween.Run(Tw.Vec(() => t.localScale, v => t.localScale = v, endValue, duration, t));
		}

		/// <summary>Turns the local euler angles the shortest way to the end angles (mod 360).</summary>
		public static Tweener DOLocalRotate(this Transform t, Vector3 endValue, float duration)
		{
			return DOTween.Run(new ValueTweener<Vector3>(() => t.localEulerAngles, v => t.localEulerAngles = v, endValue, duration,
				Tw.Lerp,
				(a, b, rel) => rel ? Tw.Add(a, b)
					: new Vector3(a.x + Tw.Delta(a.x, b.x), a.y + Tw.Delta(a.y, b.y), a.z + Tw.Delta(a.z, b.z)),
				t));
		}
	}

	public static class DOTweenModuleUI
	{
		public static Tweener DOFade(this CanvasGroup target, float endValue, float duration)
		{
			return DOTween.Run(Tw.Float(() => target.alpha, a => target.alpha = a, endValue, duration, target));
		}
	}
}
