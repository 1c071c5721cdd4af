/*
 * Gives each dental tool its effect when this collider, a child of the tool, touches a tagged part
 * of the mouth. OnTriggerEnter picks a branch from the parent's name and the other collider's tag.
 * It then recolours sprites, attaches OtherProgressiveActions or Whitener, turns the reference
 * forceps, or sets the water flags on the tools script. OnTriggerExit clears those flags and stops
 * the looping water sound. The palette handlers share teethPolishColor and teethPolishGrid:
 * showPalette picks the grid sprite and opens the palette, then msg or msgSticker stores the
 * picked swatch, closes the palette and shows it on the grid, so later polish and sticker contacts
 * use that choice.
 */
using UnityEngine;
 
public class mainCollider : MonoBehaviour
{
	
	public GameObject _tools;
	/// <summary>
	/// Cached in Start only when _tools is assigned; the suck and water branches write its flags
	/// and delays.
	/// </summary>
	tools _toolsScript;
	/// <summary>
	/// Swatch sprite picked from the palette by msg or msgSticker; while it is null, polishing
	/// falls back to white.
	/// </summary>
	private tk2dSprite teethPolishColor;
	public tk2dSprite teethPolishGrid;
	Vector3 initialLocalPos;
	public GameObject colorPalette;
	/// <summary>
	/// Only sounds[0] is played, as a one-shot, a single play or a loop depending on the tool.
	/// </summary>
	public AudioClip[] sounds;
	
	public GameObject _functionalScreen;
	
	void Start() {
		if(_tools!=null){
			_toolsScript = _tools.GetComponent<tools>();
		}
		initialLocalPos = this.transform.localPosition;
	}
	
	
	/// <summary>
	/// Each frame, a grid named "2" is placed at (-129, 100, -2) and any other grid at (135, 90,
	/// 2); the collider is then pinned back to its starting offset inside the tool.
	/// </summary>
	void Update(){
		if(teethPolishGrid != null){
			if(this.teethPolishGrid.gameObject.name == "2"){
				teethPolishGrid.transform.localPosition = new Vector3(-129f, 100f, -2f);
			}
			else{
				teethPolishGrid.transform.localPosition = new Vector3(135f, 90f, 2f);
			}
		}
		this.transform.localPosition = initialLocalPos;
	}

    private void OnTriggerEnter(Collider other)
    {   
		if(this.transform.parent.gameObject.name == "drill"){
			if(other.tag == "hole"){
				tk2dSprite holeSprite = other.gameObject.GetComponent<tk2dSprite>();
				// Only a fully opaque hole (alpha 1) reacts; any earlier OtherProgressiveActions
				// is destroyed, a fresh one is added and told via SetTool which tool is drilling.
				if(holeSprite.color.a == 1){
					if(other.gameObject.GetComponent<OtherProgressiveActions>())
						Destroy(other.gameObject.GetComponent<OtherProgressiveActions>());
					other.gameObject.AddComponent("OtherProgressiveActions");
					OtherProgressiveActions _hole = other.gameObject.GetComponent<OtherProgressiveActions>();
					_hole.SendMessage ("SetTool", this.transform.parent.gameObject, SendMessageOptions.DontRequireReceiver);
					
				}
			}
		}
		if(this.transform.parent.gameObject.name == "forcep"){
			if(other.tag == "tooth"){
				GameObject refForcep = GameObject.FindWithTag("referenceForcep");
				if(refForcep.name=="referenceForcep"){
					// Teeth d1 to d8 turn the reference forceps to 175 degrees and call setDown;
					// every other tooth turns it to 0 and calls setUp. Slerp clamps t, so 30 acts
					// as 1 and the turn is instant.
					if(other.gameObject.name == "d1" || other.gameObject.name == "d2" || other.gameObject.name == "d3" || other.gameObject.name == "d4" || other.gameObject.name == "d5" || other.gameObject.name == "d6" || other.gameObject.name == "d7" || other.gameObject.name == "d8" ){
						refForcep.transform.rotation = Quaternion.Slerp(refForcep.transform.rotation, Quaternion.Euler(0, 0, 175f), 30f);
						refForcep.SendMessage("setDown", other.transform, SendMessageOptions.DontRequireReceiver);
					}else{
						refForcep.transform.rotation = Quaternion.Slerp(refForcep.transform.rotation, Quaternion.Euler(0, 0, 0f), 30f);
						refForcep.SendMessage("setUp", other.transform, SendMessageOptions.DontRequireReceiver);
					}
				}
			}
		}
		if(this.transform.parent.gameObject.name == "handpiece"){
			if(other.tag == "tartar"){
				tk2dSprite tartarSprite = other.gameObject.GetComponent<tk2dSprite>();
				// Opaque tartar gets an OtherProgressiveActions without removing an earlier one
				// first.
				if(tartarSprite.color.a == 1){
					other.gameObject.AddComponent("OtherProgressiveActions");
					OtherProgressiveActions _tartar = other.gameObject.GetComponent<OtherProgressiveActions>();
					_tartar.SendMessage ("SetTool", this.transform.parent.gameObject, SendMessageOptions.DontRequireReceiver);
				}
			}
		}
		if(this.transform.parent.gameObject.name == "suck"){
			if(other.tag == "mouth"){
				// Suction sets waterOut, clears waterIn and restarts the out delay at 0; the water
				// branch below does the mirror image.
				_toolsScript.waterOut = true;
				_toolsScript.waterIn = false;
				_toolsScript.waterOutDelay = 0;
			}
		}
		if(this.transform.parent.gameObject.name == "water"){
			if(other.tag == "mouth"){
				_toolsScript.waterIn = true;
				_toolsScript.waterOut = false;
				_toolsScript.waterInDelay = 0;
				// Turns on every child named "water" under the tool and loops the first sound
				// while inside the mouth.
				foreach(Transform child in transform.parent ){
					if(child.name == "water"){
						child.gameObject.SetActive(true);
					}
				}
				audio.clip = sounds[0];
				audio.loop = true;
				audio.Play();
			}
		}
		if(this.transform.parent.gameObject.name == "whitener"){
			if(other.tag == "tooth"){
				tk2dSprite toothPart = other.gameObject.GetComponent<tk2dSprite>();
				// Whitener is added only to a tooth tinted exactly (1, 1, 0.41, 1), but the sound
				// loops on any tooth contact.
				if(toothPart.color == new Color(1f, 1f, 0.41f, 1f)){
					other.gameObject.AddComponent("Whitener");
				}
				audio.clip = sounds[0];
				audio.loop = true;
				audio.Play();
			}
		}
		if(this.transform.parent.gameObject.name == "probe"){
			if(other.tag == "dirt"){
				tk2dSprite dirtSprite = other.gameObject.GetComponent<tk2dSprite>();
				if(dirtSprite.color.a == 1){
					// The clone keeps the dirt's look but has its collider off so it can't trigger
					// again and carries the Whitener; the original goes transparent, so the alpha
					// check stops repeat hits.
					var clone =  Instantiate(other.gameObject, other.transform.position, other.transform.rotation) as GameObject;
					clone.collider.enabled = false;
					clone.AddComponent("Whitener");
					audio.PlayOneShot(sounds[0]);
					dirtSprite.color = new Color(1f, 1f, 1f, 0f);
				}
			}
		}
		if (this.transform.parent.gameObject.name == "polish"){
			if(other.tag == "tooth"){
				tk2dSprite polishTooth = other.gameObject.GetComponent<tk2dSprite>();
				// Any tooth that isn't fully transparent takes the picked colour, or white if none
				// was picked.
				if(polishTooth.color.a != 0){
					if (this.teethPolishColor == null){
						polishTooth.color = new Color(1f, 1f, 1f, 1f);
					}
					else{
						polishTooth.color = this.teethPolishColor.color;
					}
				}
			}
		}
		if (this.transform.parent.gameObject.name == "sticker"){
			if(other.tag == "sticker"){
				tk2dSprite stickerSprite = other.gameObject.GetComponent<tk2dSprite>();
				// Sticker sprite 34 hides the sticker; any other picked sprite is shown on the
				// sticker only while its parent tooth is visible.
				if(teethPolishColor.spriteId == 34 && teethPolishColor != null){
					stickerSprite.color = new Color(1f, 1f, 1f, 0f);
				}else{
					tk2dSprite toothSprite = other.transform.parent.gameObject.GetComponent<tk2dSprite>();
					if(toothSprite.color.a != 0){
						stickerSprite.color = new Color(1f, 1f, 1f, 1f);
						stickerSprite.SetSprite(teethPolishColor.spriteId);
					}
				}
			}
		}
    }
	
	private void OnTriggerExit(Collider mouthCollider)
    {
		// Leaving the mouth with suction or water clears both flags and sets both delays to -1.
		if(mouthCollider.tag == "mouth"){
			if(this.transform.parent.gameObject.name == "suck" || this.transform.parent.gameObject.name == "water"){
				_toolsScript.waterOut = false;
				_toolsScript.waterIn = false;
				_toolsScript.waterInDelay = -1;
				_toolsScript.waterOutDelay = -1;
				Debug.Log("out");
			}
		}
		if(mouthCollider.tag == "mouth"){
			if(this.transform.parent.gameObject.name == "suck" || this.transform.parent.gameObject.name == "water"){
				// Hides the tool's "water" children and stops the looping sound.
				foreach(Transform child in transform.parent ){
					if(child.name == "water"){
						child.gameObject.SetActive(false);
						audio.loop = false;
						audio.Stop();
					}
				}
				if(this.transform.parent.parent.name == "whitener"){
					audio.loop = false;
					audio.Stop();
				}
			}
		}
	}
	
	/// <summary>
	/// Stores the picked swatch, closes the palette, tints the grid and this collider's own sprite
	/// with its colour, then reactivates the screen objects.
	/// </summary>
	private void msg(Transform data){
		this.teethPolishColor = data.gameObject.GetComponent<tk2dSprite>();
		this.colorPalette.SetActive(false);
		this.teethPolishGrid.color = teethPolishColor.color;
		tk2dSprite polishSprite = this.GetComponent<tk2dSprite>();
		polishSprite.color = teethPolishColor.color;
		audio.clip = sounds[0];
		audio.Play();
		// For the Functional Screen.
		this._functionalScreen.SendMessage("activateScreenObjects", SendMessageOptions.DontRequireReceiver);
	}
	
	/// <summary>
	/// Like msg, but copies the swatch's sprite id onto the grid instead of its colour.
	/// </summary>
	private void msgSticker(Transform data){
		this.teethPolishColor = data.gameObject.GetComponent<tk2dSprite>();
		this.colorPalette.SetActive(false);
		this.teethPolishGrid.SetSprite(teethPolishColor.spriteId);
		audio.clip = sounds[0];
		audio.Play();
		// For the Functional Screen.
		this._functionalScreen.SendMessage("activateScreenObjects", SendMessageOptions.DontRequireReceiver);
	}
	
	/// <summary>
	/// The sender's sprite becomes the grid that Update positions and that msg or msgSticker later
	/// fill.
	/// </summary>
	private void showPalette(Transform data){
		this.teethPolishGrid = data.gameObject.GetComponent<tk2dSprite>();
		colorPalette.SetActive(true);
		// For the Functional Screen.
		this._functionalScreen.SendMessage("deactivateScreenObjects", SendMessageOptions.DontRequireReceiver);
	}
	
	/// <summary>
	/// Opens the palette but leaves teethPolishGrid as it is.
	/// </summary>
	private void showSticker(Transform data){
		colorPalette.SetActive(true);
		// For the Functional Screen.
		this._functionalScreen.SendMessage("deactivateScreenObjects", SendMessageOptions.DontRequireReceiver);
	}
	
	private void stopAudio(){
		audio.loop = false;
		audio.Stop();
	}
	
}
