using UnityEngine;

public class ExitApp : MonoBehaviour {

	public AudioClip toolAudio;

	// Use this for initialization
	void Start() {
		if (toolAudio != null) {
			audio.clip = toolAudio;
			audio.loop = false;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void Ok() {
		audio.Play ();

		Debug.Log ("Exit App");
		Application.Quit();
	}
	
	public void Cancel () {

		audio.Play ();

		// Keeps AppManager's flag matched to the 1000-unit upward move, so the next toggle moves
		// the camera down.
		AppManager.toggle = true;
		Camera.main.transform.Translate(new Vector3(0, 1000, 0));
	}
}
