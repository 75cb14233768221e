// Stand-in for iTween: RotateTo turns the object's local y linearly over "time" seconds, through
// the frames, and replaces a rotation already running on it.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear }

	float from, to, time, elapsed;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	public static void RotateTo(GameObject target, Hashtable args)
	{
		Destroy(target.GetComponent<iTween>());
		iTween tween = target.AddComponent<iTween>();
		tween.from = target.transform.localEulerAngles.y;
		tween.to = (float)args["y"];
		tween.time = (float)args["time"];
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		Vector3 angles = transform.localEulerAngles;
		angles.y = from + (to - from) * System.Math.Min(1, elapsed / time);
		transform.localEulerAngles = angles;
		if (elapsed >= time) Destroy(this);
	}
}
