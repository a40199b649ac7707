// A stand-in for the LeanTween tweening library, not the library itself: moveX on a RectTransform
// with a spring ease and a delay, moved each frame by a runner object, as the library does.
using System;
using System.Collections.Generic;
using UnityEngine;

public enum LeanTweenType { easeSpring }

public class LTDescr
{
	internal RectTransform rect;
	internal float from, to, time, delay, passed;
	internal bool begun;

	// The spring is the only ease that the scripts ask for.
	public LTDescr setEase(LeanTweenType ease) { return this; }
	public LTDescr setDelay(float delay) { this.delay = delay; return this; }
}

public class LeanTween : MonoBehaviour
{
	static LeanTween runner;
	static readonly List<LTDescr> tweens = new List<LTDescr>();

	public static LTDescr moveX(RectTransform rect, float to, float time)
	{
		// A scene load takes the runner, and the tweens of that scene with it.
		if (runner == null) {
			tweens.Clear();
			runner = new GameObject("~LeanTween").AddComponent<LeanTween>();
		}
		LTDescr tween = new LTDescr { rect = rect, to = to, time = time };
		tweens.Add(tween);
		return tween;
	}

	void Update()
	{
		foreach (LTDescr tween in tweens.ToArray()) {
			tween.passed += Time.deltaTime;
			if (tween.passed < tween.delay)
				continue;
			if (!tween.begun) {
				tween.begun = true;
				tween.from = tween.rect.anchoredPosition3D.x;
			}
			float t = Math.Min(1, (tween.passed - tween.delay) / tween.time);
			// A damped spring: past the end value, back, and settled on it at t = 1.
			float eased = 1 - (1 - t) * (1 - t) * MathF.Cos(3 * MathF.PI * t);
			tween.rect.anchoredPosition3D.x = tween.from + (tween.to - tween.from) * eased;
			if (t >= 1)
				tweens.Remove(tween);
		}
	}
}
