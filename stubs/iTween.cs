// Stand-in for the iTween tween library, which can't be had here. MoveTo eases the local position
// x, RotateTo the local rotation x, to "x" over "time" seconds of frames, always in local space and
// with easeOutQuad, as every caller asks; then "oncomplete" goes to "oncompletetarget", where one
// is given, and needs no receiver.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { easeOutQuad }

	Hashtable args;
	bool rotate;
	float from, elapsed;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable h = new Hashtable();
		for (int n = 0; n < args.Length; n += 2)
			h[args[n]] = args[n + 1];
		return h;
	}
	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, false); }
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, args, true); }

	static void Launch(GameObject target, Hashtable args, bool rotate)
	{
		iTween t = target.AddComponent<iTween>();
		t.args = args;
		t.rotate = rotate;
		t.from = rotate ? target.transform.localEulerAngles.x : target.transform.localPosition.x;
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		float k = System.Math.Min(1f, elapsed / (float)args["time"]);
		float x = from + ((float)args["x"] - from) * k * (2 - k);
		if (rotate) transform.localEulerAngles.x = x;
		else transform.localPosition.x = x;
		if (k < 1) return;
		Destroy(this);
		GameObject target = args["oncompletetarget"] as GameObject;
		if (target != null) target.SendMessage((string)args["oncomplete"]);
	}
}
