// Stands in for iTween, an Asset Store package: a tween is a component on the moved object that runs
// frame by frame, evenly, from where the object is when it starts to exactly its target, then sends
// "oncomplete" with "oncompleteparams". Not iTween's code; written from what the game calls.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	// "position", "scale" or "rotation": what moves, and the key of its target.
	string property;
	Hashtable args;
	float elapsed;
	bool running;
	Vector3 from, to;

	public static Hashtable Hash(params object[] args) {
		Hashtable hash = new Hashtable();
		for (int i = 0; i < args.Length; i += 2) {
			hash[args[i]] = args[i + 1];
		}
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args) {
		Launch(target, "position", args);
	}

	public static void ScaleTo(GameObject target, Hashtable args) {
		Launch(target, "scale", args);
	}

	public static void RotateTo(GameObject target, Vector3 rotation, float time) {
		Launch(target, "rotation", Hash("rotation", rotation, "time", time));
	}

	static void Launch(GameObject target, string property, Hashtable args) {
		iTween tween = target.AddComponent<iTween>();
		tween.property = property;
		tween.args = args;
	}

	float Number(string key, float otherwise) {
		return args.Contains(key) ? Convert.ToSingle(args[key]) : otherwise;
	}

	Vector3 Value {
		get {
			if (property == "scale") return transform.localScale;
			if (property == "rotation") return transform.rotation.eulerAngles;
			return true.Equals(args["islocal"]) ? transform.localPosition : transform.position;
		}
		set {
			if (property == "scale") transform.localScale = value;
			else if (property == "rotation") transform.rotation = Quaternion.Euler(value.x, value.y, value.z);
			else if (true.Equals(args["islocal"])) transform.localPosition = value;
			else transform.position = value;
		}
	}

	void Update() {
		elapsed += Time.deltaTime;
		float delay = Number("delay", 0), time = Number("time", 1);
		if (elapsed < delay) return;
		if (!running) {
			running = true;
			from = to = Value;
			if (args.Contains(property)) to = (Vector3)args[property];
			to.x = Number("x", to.x);
			to.y = Number("y", to.y);
		}
		float done = time > 0 ? Mathf.Clamp((elapsed - delay) / time, 0, 1) : 1;
		Value = done < 1 ? from + (to - from) * done : to;
		if (done < 1) return;
		Destroy(this);
		if (args.Contains("oncomplete")) {
			GameObject target = args.Contains("oncompletetarget") ? (GameObject)args["oncompletetarget"] : gameObject;
			target.SendMessage((string)args["oncomplete"], args["oncompleteparams"], SendMessageOptions.DontRequireReceiver);
		}
	}
}
