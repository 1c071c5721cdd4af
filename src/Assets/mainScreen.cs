/*
 * Runs the title screen intro. OnEnable places the logo, character and music button offscreen,
 * shrinks and disables the start button and hides the background. activeBackground then waits 0.5
 * s, shows the background and slides those pieces in with iTween. startRotator waits another 0.5 s
 * before growing and spinning the start button. The scale's oncomplete calls activeCollider, so
 * the button can be clicked only once it is full size. resetToIntialState repeats this setup and
 * animation, and switchToTitleScreen swaps this screen out for _nextScreen.
 */
using UnityEngine;
using System.Collections;

public class mainScreen : MonoBehaviour {
	public GameObject logo;
	public GameObject character;
	public GameObject start;
	public GameObject background;
	private GameObject _mainScreen;
	public GameObject _nextScreen;
	public GameObject music;
	/// <summary>
	/// Built in OnEnable and reused by every startRotator run, including those started from
	/// reActiveBackground.
	/// </summary>
	Hashtable ht;
	
	//Audios
	public AudioClip toolAudio;
	
	//Ads Things
	public GameObject MainCamera;
	public GameObject contentAd; // The content side red, green and yellow background
	public GameObject RevMobAd;
	/// <summary>
	/// Flips between 1 and 2 on each reset; both values send showAds.
	/// </summary>
	public int adsToShow = 1;
	
	// Use this for initialization
	void Start () {
		
		int letsShow = Random.Range(1, 3);
		if(letsShow == 1){
			contentAd.SendMessage("showAds");
		}else{
			contentAd.SendMessage("showAds");
		}
		
		if(toolAudio!=null){
			this.audio.clip = toolAudio;
			this.audio.loop = false;
		}
	}
	
	void OnEnable(){
		_mainScreen = this.gameObject;
		_mainScreen.transform.position = new Vector3(0,0,9);
		logo.transform.position = new Vector3(-500,250,9);
		character.transform.position = new Vector3(0,-600,9);
		music.transform.position = new Vector3(-200,500,9);
		start.transform.localScale = new Vector3(0,0,0);
		start.collider.enabled = false;
		background.SetActive(false);
		
		ht = new Hashtable();
    	ht.Add("scale", new Vector3(1,1,1));
		ht.Add ("oncomplete", "activeCollider");
		ht.Add ("oncompletetarget", this._mainScreen);
		
		StartCoroutine(activeBackground());
	}
	
	IEnumerator startRotator(){
		yield return new WaitForSeconds(0.5f);
		iTween.ScaleTo(start, ht);
		// Spins to -36000 degrees on z, which is 100 full turns in one second.
		iTween.RotateTo(start, new Vector3(0,0,-36000), 1);
	}
	
	IEnumerator activeBackground(){
		yield return new WaitForSeconds(0.5f);
		background.SetActive(true);
		iTween.MoveTo(logo, iTween.Hash("x", 0.0, "time", 0.6,  "delay", 0.5f));
		iTween.MoveTo(music, iTween.Hash("y", -350.0, "time", 0.6,  "delay", 0.5f));
		iTween.MoveTo(character, iTween.Hash("y", -25f, "time", 0.6,  "delay", 0.5f));
		StartCoroutine(startRotator());
	}
	
	void activeCollider(){
		this.start.collider.enabled = true;
	}
	
	void reActiveBackground(){
		background.SetActive(true);
		iTween.MoveTo(logo, iTween.Hash("x", 0.0, "time", 0.6,  "delay", 0.5f));
		iTween.MoveTo(music, iTween.Hash("y", -350.0, "time", 0.6,  "delay", 0.5f));
		iTween.MoveTo(character, iTween.Hash("y", -25f, "time", 0.6,  "delay", 0.5f));
		StartCoroutine(startRotator());
	}
	
	void switchToTitleScreen(){
		_mainScreen.transform.position = new Vector3(1000,0,9);
		_nextScreen.transform.position = new Vector3(0,0,9);
		this.audio.Play();
	}
	
	/// <summary>
	/// Shows an ad, restores the offscreen layout from OnEnable, then replays the intro without
	/// waiting for activeBackground's 0.5 s delay.
	/// </summary>
	private void resetToIntialState(){
		if(adsToShow == 1){
			contentAd.SendMessage("showAds");
			adsToShow = 2;
		}else if(adsToShow == 2){
			contentAd.SendMessage("showAds");
			adsToShow = 1;
		}
		_mainScreen.transform.position = new Vector3(0,0,9);
		logo.transform.position = new Vector3(-500,250,9);
		music.transform.position = new Vector3(-200,500,9);
		character.transform.position = new Vector3(0,-600,9);
		start.transform.localScale = new Vector3(0,0,0);
		start.collider.enabled = false;
		background.SetActive(false);
		reActiveBackground();
	}
	
	/// <summary>
	/// Plays the click, then flips AudioListener.pause, which pauses or resumes all audio.
	/// </summary>
	private void musicToggle(){
		this.audio.Play();
		if(!AudioListener.pause){
			AudioListener.pause = true;
		}else{
			AudioListener.pause = false;
		}
	}
}
