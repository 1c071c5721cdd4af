using UnityEngine;

public class referenceForcep : MonoBehaviour {

	Vector3 initialLocalPos;
	Vector3 tempLocalPos;
	Transform tooth;
	bool toolSet;
	tk2dSprite _sprite;
	/// <summary>
	/// Twice the target z angle: -15 to 15 when up and 345 to 375 when down, so the forceps tilts
	/// between -7.5 and 7.5 or between 172.5 and 187.5 degrees.
	/// </summary>
	float valForAnimation;
	bool reverse;
	/// <summary>
	/// Counts reversals: under 5 the rocking runs, and at 5 or more the pull step runs, guarded by
	/// actionPerformed.
	/// </summary>
	int numberOfIterations;
	
	string position = "none";
	public GameObject tool;
	/// <summary>
	/// Starts true so the pull step can't run until hideFromScene clears it.
	/// </summary>
	bool actionPerformed;
	
	//Audios
	public AudioClip toolAudio;
	
	//Send Message for Action Screen
	public GameObject _functionalScreen;
	public GameObject _teethWindow;
	
	public GameObject _adContent;
	
	void Start () {
		_sprite = this.GetComponent<tk2dSprite>();
		actionPerformed = true;
		
		if(toolAudio!=null){
			this.audio.clip = toolAudio;
			this.audio.loop = false;
		}
	}
	
	
	void Update () {
		if(toolSet && position == "up"){
			// Up trace: 0 goes to 5, 10, 15 over three frames, then reverses (count 1) and falls
			// to -15 (count 2). Steps of exactly 5 always hit the limits.
			if(valForAnimation < 15f && !reverse){
				valForAnimation = valForAnimation + 5f;
				if(valForAnimation == 15f){
					reverse = true;
					numberOfIterations++;
				}
			}else if(valForAnimation > -15f && reverse){
				valForAnimation = valForAnimation - 5f;
				if(valForAnimation == -15f){
					reverse = false;
					numberOfIterations++;
				}
			}
		}else if(toolSet && position == "down"){
			if(valForAnimation < 375f && !reverse){
				valForAnimation = valForAnimation + 5f;
				if(valForAnimation == 375f){
					reverse = true;
					numberOfIterations++;
				}
			}else if(valForAnimation > 345f && reverse){
				valForAnimation = valForAnimation - 5f;
				if(valForAnimation == 345f){
					reverse = false;
					numberOfIterations++;
				}
			}
		}
		
		if(numberOfIterations < 5){
			if(toolSet){
				animate();
				this.tool.transform.rotation = this.transform.rotation;
				this.tool.transform.position = this.transform.position;
			}else{
				
			}
		}else{
			if(!actionPerformed){
				actionPerformed = true;
				Debug.Log("Break the Tooth");
				// Uses the tooth stored by the last setUp or setDown call.
				tk2dSprite toothSprite = tooth.gameObject.GetComponent<tk2dSprite>();
				toothSprite.color = new Color(1f,1f,1f,0f);
				
				// Every child of the tooth is expected to carry a tk2dSprite.
				foreach(Transform child in tooth)
				{
					tk2dSprite chSprite = child.gameObject.GetComponent<tk2dSprite>();
					if(chSprite.name == "tartar"){
						chSprite.color = new Color(1f,1f,1f,0f);
					}
					if(chSprite.name == "hole"){
						chSprite.color = new Color(1f,1f,1f,0f);
					}
					if(chSprite.name == "dirt"){
						chSprite.color = new Color(1f,1f,1f,0f);
					}
					if(chSprite.name == "sticker"){
						chSprite.color = new Color(1f,1f,1f,0f);
					}
				}
				hideFromActingScreen();
			}
		}
	}
	
	private void setUp(Transform _tooth){
		toolSet = true;
		position = "up";
		reverse = false;
		valForAnimation = 0f;
		numberOfIterations = 5; // To prevent the toolSet function of executing to remove the tools.
		
		tooth = _tooth;
		// The tooth's world position is used as this local position, then offset by +5 x and -50 y
		// at z 4; setDown mirrors this with -5 x and +50 y.
		initialLocalPos = tooth.position;
		this.transform.localPosition = initialLocalPos;
		tempLocalPos = initialLocalPos;
		tempLocalPos.x = tempLocalPos.x + 5f;
		tempLocalPos.y = tempLocalPos.y - 50f;
		tempLocalPos.z = 4f;
		this.transform.localPosition = tempLocalPos;
	}
	
	private void setDown(Transform _tooth){
		toolSet = true;
		position = "down";
		reverse = false;
		valForAnimation = 345f;
		numberOfIterations = 5; // To prevent the toolSet function of executing to remove the tools.
		
		tooth = _tooth;
		initialLocalPos = tooth.position;
		this.transform.localPosition = initialLocalPos;
		tempLocalPos = initialLocalPos;
		tempLocalPos.x = tempLocalPos.x - 5f;
		tempLocalPos.y = tempLocalPos.y + 50f;
		tempLocalPos.z = 4f;
		this.transform.localPosition = tempLocalPos;
	}
	
	private void hideFromScene(bool stateDown){
		// With the tool set and stateDown false, the forceps becomes opaque and the rocking
		// restarts from zero; otherwise it is parked at (100, 100, 100) at half opacity.
		if(toolSet && !stateDown){
		_sprite.color = new Color(1f,1f,1f,1f);
		numberOfIterations = 0;
		actionPerformed = false;
		}else{
			this.transform.position = new Vector3(100f, 100f, 100f);
			_sprite.color = new Color(1f,1f,1f,0.5f);
		}
	}
	
	private void hideSimple(){
	}
	
	/// <summary>
	/// Ends the pull: parks the forceps, opens the teeth window, hides the screen objects and has
	/// the tool reset its rotation.
	/// </summary>
	private void hideFromActingScreen(){
		this.toolSet = false;
		this.transform.position = new Vector3(100f, 100f, 100f);
		_sprite.color = new Color(1f,1f,1f,0.5f);
		
		this._teethWindow.SetActive(true);
		this._functionalScreen.SendMessage("deactivateScreenObjects", SendMessageOptions.DontRequireReceiver);
		this.tool.SendMessage("resetRotation", SendMessageOptions.DontRequireReceiver);
		
		//For the sound and wait
		this.audio.Play();
	}
	
	private void animate(){
		// Slerp clamps t, so 30 acts as 1 and the rotation jumps to valForAnimation / 2.
		this.transform.rotation = Quaternion.Slerp(this.transform.rotation, Quaternion.Euler(0, 0, valForAnimation/2), 30f);
	}
	
	//Actions By Props
	private void msg(Transform data){
		// Makes the pulled tooth visible again with the sprite of the picked item, then closes the
		// teeth window.
		tk2dSprite toothSprite = tooth.gameObject.GetComponent<tk2dSprite>();
		toothSprite.color = new Color(1f, 1f, 1f, 1f);
		toothSprite.SetSprite(data.gameObject.GetComponent<tk2dSprite>().spriteId);
		this.audio.Play();
		
		//For the Functional Screen
		this._functionalScreen.SendMessage("activateScreenObjects1", SendMessageOptions.DontRequireReceiver);
		this._teethWindow.SetActive(false);
	}
	
	/// <summary>
	/// Closes the teeth window like msg but leaves the tooth unchanged.
	/// </summary>
	private void msg1(string data){
		this._functionalScreen.SendMessage("activateScreenObjects1", SendMessageOptions.DontRequireReceiver);
		this._teethWindow.SetActive(false);
	}
	
	/// <summary>
	/// Forwards a RequestPlayHavenContent request to _adContent.
	/// </summary>
	private void topAppAd(Transform data){
		_adContent.SendMessage("RequestPlayHavenContent");
	}
}
