// Stand-in for the LeanTween tween library: LTRect, and LeanTween.move for rects with the
// easeInOutBack ease (the only one the game asks for) and an onComplete message. The tweens run
// each frame on a hidden object that is kept across scenes, as the library's own runner is.
using System;
using System.Collections.Generic;
using UnityEngine;

public enum LeanTweenType { easeInOutBack }

public class LTRect
{
	public Rect rect;
	public LTRect(float x, float y, float width, float height) { rect = new Rect(x, y, width, height); }
}

public class LeanTween : MonoBehaviour
{
	class Tween
	{
		public LTRect target;
		public Vector2 from, to;
		public float duration, elapsed;
		public string onComplete;
		public GameObject onCompleteTarget;
	}

	static LeanTween runner;
	readonly List<Tween> tweens = new List<Tween>();

	// The options come in name and value pairs: "ease" (always easeInOutBack),
	// "onComplete" and "onCompleteTarget".
	public static void move(LTRect ltRect, Vector2 to, float time, object[] optional)
	{
		if (runner == null)
		{
			GameObject host = new GameObject("LeanTween");
			DontDestroyOnLoad(host);
			runner = host.AddComponent<LeanTween>();
		}
		Tween tween = new Tween { target = ltRect, from = new Vector2(ltRect.rect.x, ltRect.rect.y), to = to, duration = time };
		for (int i = 0; i + 1 < optional.Length; i += 2)
		{
			switch ((string)optional[i])
			{
				case "onComplete": tween.onComplete = (string)optional[i + 1]; break;
				case "onCompleteTarget": tween.onCompleteTarget = (GameObject)optional[i + 1]; break;
			}
		}
		runner.tweens.Add(tween);
	}

	static float EaseInOutBack(float t)
	{
		const float s = 1.70158f * 1.525f;
		t *= 2;
		if (t < 1) return 0.5f * (t * t * ((s + 1) * t - s));
		t -= 2;
		return 0.5f * (t * t * ((s + 1) * t + s) + 2);
	}

	void Update()
	{
		foreach (Tween tween in tweens.ToArray())
		{
			tween.elapsed += Time.deltaTime;
			float t = Math.Min(1, tween.elapsed / tween.duration);
			float eased = EaseInOutBack(t);
			tween.target.rect.x = tween.from.x + (tween.to.x - tween.from.x) * eased;
			tween.target.rect.y = tween.from.y + (tween.to.y - tween.from.y) * eased;
			if (t < 1) continue;
			tweens.Remove(tween);
			if (tween.onComplete != null && tween.onCompleteTarget != null)
				foreach (Component c in tween.onCompleteTarget.components.ToArray()) Engine.Send(c, tween.onComplete);
		}
	}
}
