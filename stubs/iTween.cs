// Stand-in for the iTween animation library: MoveTo moves an object to a point over some seconds,
// through a component on that object; a newer MoveTo on the same object replaces the older.
using System;
using UnityEngine;

public class iTween : MonoBehaviour
{
	Vector3 from, to;
	float duration, elapsed;

	public static void MoveTo(GameObject target, Vector3 position, float time)
	{
		iTween tween = target.GetComponent<iTween>();
		if (tween == null) tween = target.AddComponent<iTween>();
		tween.from = target.transform.position;
		tween.to = position;
		tween.duration = time;
		tween.elapsed = 0;
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		float t = Math.Min(1, elapsed / duration);
		transform.position = from + (to - from) * t;
		if (t >= 1) Destroy(this);
	}
}
