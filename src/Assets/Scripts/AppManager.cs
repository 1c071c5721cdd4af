/*
 * Moves the main camera 1000 units down, or back up, whenever Escape or the right mouse button is
 * pressed. The static toggle records which way the next move goes.
 */
using UnityEngine;

public class AppManager : MonoBehaviour {
	/// <summary>
	/// True while the camera is at its home position. ExitApp.Cancel also sets it back to true when
	/// it moves the camera up.
	/// </summary>
	public static bool toggle = true;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape)) {
			Debug.Log ("Exit App!");
			
			if (toggle) {
				Camera.main.transform.Translate(new Vector3(0, -1000, 0));
				toggle = false;
			} else {
				Camera.main.transform.Translate(new Vector3(0, 1000, 0));
				toggle = true;
			}

		}

		if (Input.GetMouseButtonDown(1)) {
			if (toggle) {
				Camera.main.transform.Translate(new Vector3(0, -1000, 0));
				toggle = false;
			} else {
				Camera.main.transform.Translate(new Vector3(0, 1000, 0));
				toggle = true;
			}
		}
	}
}
