/*
 * Handles the game screen's messages: generateCharacter moves the screen to (0, 0, 9), keeps
 * active only the character named by its argument, then asks teeth and tools to reset; the other
 * methods hide or show screenObjects.
 */
using UnityEngine;


public class functionalScreen : MonoBehaviour {

	public GameObject[] characters;

	public GameObject teeth;

	public GameObject tools;

	// The screen's own buttons, hidden while a palette or the teeth window is open.
	public GameObject[] screenObjects;

	void generateCharacter(string msg)
	{
		this.transform.position = new Vector3(0, 0, 9);

		foreach (GameObject character in characters) {
			// A name that matches no character leaves them all inactive.
			character.SetActive(character.name == msg);
		}

		teeth.SendMessage ("generatePattern");
		tools.SendMessage ("resetWaterLevel");
	}

	void deactivateScreenObjects()
	{
		foreach (GameObject screenObject in screenObjects) {
			screenObject.SetActive(false);
		}
	}

	void activateScreenObjects()
	{
		foreach (GameObject screenObject in screenObjects) {
			screenObject.SetActive(true);
		}
	}

	void activateScreenObjects1()
	{
		activateScreenObjects();
	}
}
