/*
 * Keeps this screen parked at x 1000 whenever it is enabled or left. Leaving either tells the main
 * screen to reset or passes msg to the next screen's generateCharacter.
 */
using UnityEngine;


public class characterSelectionScreen : MonoBehaviour {

	public GameObject _mainScreen;

	private GameObject _currentScreen;

	public GameObject _nextScreen;
	
	public AudioClip toolAudio;
	
	// Use this for initialization
	void Start()
	{
		if (toolAudio != null) {
			audio.clip = toolAudio;
			audio.loop = false;
		}
	}

	void OnEnable()
	{
		// _currentScreen is assigned only here, so both switch methods rely on OnEnable having
		// run.
		_currentScreen = this.gameObject;

		_currentScreen.transform.position = new Vector3(1000, 0, 9);

	}

	void switchToMainScreen()
	{

		_mainScreen.SendMessage ("resetToIntialState");

		_currentScreen.transform.position = new Vector3(1000, 0, 9);

		audio.Play ();
	}

	void switchToNextScreen(string msg)
	{
		
		_nextScreen.SendMessage ("generateCharacter", msg);
		
		_currentScreen.transform.position = new Vector3(1000, 0, 9);
	}
}
