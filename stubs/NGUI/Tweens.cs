// Stand-in for NGUI 3.x (third-party UI kit): tweens (UITweener, TweenPosition, TweenScale,
// TweenRotation, TweenAlpha, TweenFill) and the players (UIPlayTween, UIPlayAnimation). There is no
// animation: playing a tween jumps to the end of its direction at once and fires onFinished.
using System.Collections.Generic;
using AnimationOrTween;
using UnityEngine;

/// <summary>
/// Base of the tweens. Play(forward) samples factor 1 (forward) or 0 (reverse) at once; a Once tween
/// then fires onFinished and disables itself, a Loop or PingPong tween stays enabled.
/// </summary>
public abstract class UITweener : MonoBehaviour
{
	public enum Method { Linear, EaseIn, EaseOut, EaseInOut, BounceIn, BounceOut }
	public enum Style { Once, Loop, PingPong }

	public static UITweener current;

	public Method method = Method.Linear;
	public Style style = Style.Once;
	public float delay = 0f;
	public float duration = 1f;
	public int tweenGroup = 0;
	public List<EventDelegate> onFinished = new List<EventDelegate>();

	[SerializeField] protected float mFactor = 0f;
	protected bool mForward = true;

	public float tweenFactor { get { return mFactor; } set { mFactor = Mathf.Clamp01(value); } }
	public Direction direction { get { return mForward ? Direction.Forward : Direction.Reverse; } }

	public void PlayForward() { Play(true); }
	public void PlayReverse() { Play(false); }

	public virtual void Play(bool forward)
	{
		mForward = forward;
		enabled = true;
		mFactor = forward ? 1f : 0f;
		Sample(mFactor, style == Style.Once);
		if (style != Style.Once) return;
		enabled = false;
		EventDelegate.ExecuteAs(onFinished, ref current, this);
	}

	/// <summary>Plays towards the other end: reverse when past the start, forward otherwise.</summary>
	public void Toggle() { Play(!(mFactor > 0f)); }

	/// <summary>Back to the start of the current direction.</summary>
	public void ResetToBeginning()
	{
		mFactor = mForward ? 0f : 1f;
		Sample(mFactor, false);
	}

	public void Sample(float factor, bool isFinished)
	{
		float val = Mathf.Clamp01(factor);
		if (method == Method.EaseIn) val = val * val;
		else if (method == Method.EaseOut) val = 1f - (1f - val) * (1f - val);
		else if (method == Method.EaseInOut) val = val < 0.5f ? 2f * val * val : 1f - 2f * (1f - val) * (1f - val);
		OnUpdate(val, isFinished);
	}

	protected abstract void OnUpdate(float factor, bool isFinished);

	/// <summary>The object's tween of type T (added when missing), reset to play forward.</summary>
	public static T Begin<T>(GameObject go, float duration) where T : UITweener
	{
		T comp = go.GetComponent<T>();
		if (comp == null) comp = go.AddComponent<T>();
		comp.duration = duration;
		comp.delay = 0f;
		comp.style = Style.Once;
		comp.mFactor = 0f;
		comp.mForward = true;
		comp.enabled = true;
		return comp;
	}
}

public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;
	public bool worldSpace = false;

	public Vector3 value
	{
		get { return worldSpace ? transform.position : transform.localPosition; }
		set { if (worldSpace) transform.position = value; else transform.localPosition = value; }
	}

	protected override void OnUpdate(float f, bool isFinished) { value = from * (1f - f) + to * f; }
}

public class TweenScale : UITweener
{
	public Vector3 from = Vector3.one;
	public Vector3 to = Vector3.one;

	public Vector3 value { get { return transform.localScale; } set { transform.localScale = value; } }

	protected override void OnUpdate(float f, bool isFinished) { value = from * (1f - f) + to * f; }
}

/// <summary>Rotates through Euler angles, from and to.</summary>
public class TweenRotation : UITweener
{
	public Vector3 from;
	public Vector3 to;

	public Quaternion value { get { return transform.localRotation; } set { transform.localRotation = value; } }

	protected override void OnUpdate(float f, bool isFinished) { value = Quaternion.Euler(from * (1f - f) + to * f); }
}

/// <summary>Tweens the alpha of the UIRect (widget or panel) on the same object.</summary>
public class TweenAlpha : UITweener
{
	public float from = 1f;
	public float to = 1f;

	float mValue = 1f;

	public float value
	{
		get { UIRect r = GetComponent<UIRect>(); return r != null ? r.alpha : mValue; }
		set { mValue = value; UIRect r = GetComponent<UIRect>(); if (r != null) r.alpha = value; }
	}

	protected override void OnUpdate(float f, bool isFinished) { value = Mathf.Lerp(from, to, f); }
}

/// <summary>Tweens the fillAmount of the sprite (or texture) on the same object.</summary>
public class TweenFill : UITweener
{
	public float from = 1f;
	public float to = 1f;

	float mValue = 1f;

	public float value
	{
		get { UIBasicSprite s = GetComponent<UIBasicSprite>(); return s != null ? s.fillAmount : mValue; }
		set { mValue = value; UIBasicSprite s = GetComponent<UIBasicSprite>(); if (s != null) s.fillAmount = value; }
	}

	protected override void OnUpdate(float f, bool isFinished) { value = Mathf.Lerp(from, to, f); }

	/// <summary>From the current fill to fill.</summary>
	public static TweenFill Begin(GameObject go, float duration, float fill)
	{
		TweenFill comp = Begin<TweenFill>(go, duration);
		return Run(comp, comp.value, fill);
	}

	/// <summary>From from to to (this project's overload).</summary>
	public static TweenFill Begin(GameObject go, float duration, float from, float to)
	{
		return Run(Begin<TweenFill>(go, duration), from, to);
	}

	static TweenFill Run(TweenFill comp, float from, float to)
	{
		comp.from = from;
		comp.to = to;
		comp.Play(true);
		return comp;
	}
}

/// <summary>Plays the tweens of tweenTarget (or its own object) in one group.</summary>
public class UIPlayTween : MonoBehaviour
{
	public static UIPlayTween current;

	public GameObject tweenTarget;
	public int tweenGroup = 0;
	public Trigger trigger = Trigger.OnClick;
	public Direction playDirection = Direction.Forward;
	public bool resetOnPlay = false;
	public bool resetIfDisabled = false;
	public EnableCondition ifDisabledOnPlay = EnableCondition.DoNothing;
	public DisableCondition disableWhenFinished = DisableCondition.DoNotDisable;
	public bool includeChildren = false;
	public List<EventDelegate> onFinished = new List<EventDelegate>();

	protected virtual void OnClick()
	{
		if (trigger == Trigger.OnClick && enabled) Play(playDirection != Direction.Reverse);
	}

	public void Play(bool forward)
	{
		GameObject go = tweenTarget != null ? tweenTarget : gameObject;
		if (!go.activeInHierarchy)
		{
			if (ifDisabledOnPlay != EnableCondition.EnableThenPlay) return;
			go.SetActive(true);
		}
		foreach (UITweener tw in NGUITools.FindAll<UITweener>(go.transform, includeChildren))
		{
			if (tw.tweenGroup != tweenGroup) continue;
			if (resetOnPlay) { tw.tweenFactor = forward ? 0f : 1f; tw.Sample(tw.tweenFactor, false); }
			tw.Play(forward);
		}
		if ((forward && disableWhenFinished == DisableCondition.DisableAfterForward) ||
			(!forward && disableWhenFinished == DisableCondition.DisableAfterReverse))
			go.SetActive(false);
		EventDelegate.ExecuteAs(onFinished, ref current, this);
	}
}

/// <summary>Would play an Animation clip; there are no clips here, so playing only fires onFinished.</summary>
public class UIPlayAnimation : MonoBehaviour
{
	public static UIPlayAnimation current;

	public string clipName;
	public Trigger trigger = Trigger.OnClick;
	public Direction playDirection = Direction.Forward;
	public bool resetOnPlay = false;
	public bool clearSelection = false;
	public EnableCondition ifDisabledOnPlay = EnableCondition.DoNothing;
	public DisableCondition disableWhenFinished = DisableCondition.DoNotDisable;
	public List<EventDelegate> onFinished = new List<EventDelegate>();

	public void Play(bool forward) { Play(forward, true); }

	public void Play(bool forward, bool onlyIfDifferent)
	{
		EventDelegate.ExecuteAs(onFinished, ref current, this);
	}
}
