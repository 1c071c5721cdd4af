/*
 * Parent controller for the tools: it receives toolClick, toolDrag and toolStop from each child
 * tool, moves the dragged tool inside per-tool bounds, shows a tip sprite and tweens the tool home
 * on release. It also keeps a water level from 1 to 10, which _water shows as frame 29 minus the
 * level and which changes one step at a time while waterIn or waterOut is set. The offset and
 * selectedTool set by toolClick are used by later drags and by Update's sound.
 */
using UnityEngine;


public class tools : MonoBehaviour {

    private Vector3 screenPoint;
    private Vector3 offset;

    private Vector2 positionClamp;

    private Vector3 curPosition;

    private tk2dSpriteAnimator animatedSprite;

    private tool _tool;

    public tk2dSprite _water;
        
        public bool waterIn = false;
        public bool waterOut = false;

    /// <summary>
    /// Update counts each delay down once per frame and only steps the level at exactly 0 with its
    /// flag set; a negative value just keeps falling, so -1 leaves the timer idle until it is set
    /// to 0 or more.
    /// </summary>
    public int waterInDelay = -1;
    public int waterOutDelay = -1;

    public tk2dSprite _tip;

    
    

    private GameObject selectedTool;

    // Use this for initialization
    private int waterLevel = 1;
	void Start () {

        if (this._water != null)
        {
            this.waterLevel = 1;
            // At level 1 the gauge shows frame 28, the same frame resetWaterLevel sets.
            this._water.SetSprite(29 - this.waterLevel);
        }


        _tip.gameObject.SetActive(false);
	}
    void resetWaterLevel()
    {
        this._water.SetSprite(28);
        this.waterLevel = 1;
        this.waterInDelay = -1;
        this.waterOutDelay = -1;
        this.waterIn = false;
        this.waterOut = false;

        

    }
	// Update is called once per frame
	void Update () {
        
        if (this._water != null)
        {
            // Example: waterIn with delay 0 at level 3 gives level 4, frame 25 and delay 10; ten
            // frames bring the delay back to 0, so the level rises once every eleven frames. At
            // level 10 the delay stays at 0.
            if ((waterInDelay == 0) && (this.waterIn))
            {
                if (this.waterLevel < 10)
                {
                    this.waterInDelay = 10;
                    this.waterLevel++;
                    this._water.SetSprite(29 - this.waterLevel);
                }
            }
            else
            {
                this.waterInDelay--;
            }

            if ((waterOutDelay == 0) && (this.waterOut))
            {
                

                // The level stops at 1; each drop plays selectedTool's audio, so a tool must have
                // been clicked first.
                if (this.waterLevel > 1)
                {
                    this.waterOutDelay = 10;
                    this.waterLevel--;
                    this._water.SetSprite(29 - this.waterLevel);

                    this.selectedTool.audio.Play();
                }
                else
                {
                }

            }
            else
            {
                this.waterOutDelay--;
            }

        }
	}

    void toolClick(GameObject _gameObject)
    {
        
        this.selectedTool = _gameObject;
        
        this.screenPoint = Camera.main.WorldToScreenPoint(_gameObject.transform.position);
        
        // The offset keeps the grab point under the cursor during toolDrag instead of snapping the
        // tool's centre to the mouse.
        this.offset = _gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, this.screenPoint.z));

        // The tip is hidden first and turned on only for tools that have a tip frame.
        this._tip.gameObject.SetActive(false);

        switch (_gameObject.name)
        {
            case "drill":
                this.animatedSprite = _gameObject.GetComponent<tk2dSpriteAnimator>();
                this.animatedSprite.Play("drill");
                this._tip.gameObject.SetActive(true); this._tip.SetSprite(55);
                break;
            case "forcep":
                this._tip.SetSprite(57);
                this._tip.gameObject.SetActive(true);
                break;
            case "handpiece":
                this._tip.SetSprite(58); this._tip.gameObject.SetActive(true);
                break;

            case "suck":

                break;

            case "water":

                break;

            case "whitener":
                this._tip.SetSprite(56);
                this._tip.gameObject.SetActive(true);
                break;
            case "probe":
                this._tip.SetSprite(59);
                this._tip.gameObject.SetActive(true);
                break;

            default:
                break;
        }
        
    }
    /// <summary>
    /// Clears the water flags for suck and water without changing the level, drops the tool at the
    /// last dragged spot with z -5, then tweens it and its mainCollider back over 0.6 s.
    /// </summary>
    void toolStop(GameObject _gameObject)
    {

        if (_gameObject.name == "suck" || _gameObject.name == "water")
        {
            

            this.waterInDelay = -1;
            this.waterOutDelay = -1;
            this.waterIn = false;
            this.waterOut = false;
        }
        this._tip.gameObject.SetActive(false);



        // curPosition comes from the last toolDrag, so a release without a drag reuses the
        // previous drag's position.
        this.curPosition.z = -5.0f;

        _gameObject.transform.localPosition = this.curPosition;

         this._tool = _gameObject.GetComponent<tool>();


        //animate tools back to initial position and animate collider back tool
        this._tool.mainCollider.collider.enabled = false;

        this._tool.transform.rotation = Quaternion.Slerp(this._tool.transform.rotation, Quaternion.Euler(0, 0, 0), 30f);

        iTween.MoveTo(_gameObject, iTween.Hash("position", this._tool.intialPos, "islocal", true, "time", 0.6));
        // The collider is off during the move; colliderReset runs on this object when the tween
        // ends and turns it back on.
        iTween.MoveTo(this._tool.mainCollider, iTween.Hash("position", this._tool.pivot, "islocal", true, "time", 0.6, "oncomplete", "colliderReset", "oncompletetarget", this.gameObject, "oncompleteparams", this._tool.mainCollider));

        if (_gameObject.name == "drill")
        {
            animatedSprite = _gameObject.GetComponent<tk2dSpriteAnimator>();
            animatedSprite.Stop();
        }
    }
    void colliderReset(GameObject _mainCollider)
    {
        
            _mainCollider.collider.enabled = true;
            
    }
    /// <summary>
    /// Example: a drill dragged to world (250, -400) is clamped to (190, -310) and placed at local
    /// (190, 0, -6).
    /// </summary>
    void toolDrag(GameObject _gameObject)
    {

        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, this.screenPoint.z);

        this.curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + this.offset;

        switch (_gameObject.name)
        {
            case "drill":
                this.positionClamp.x = Mathf.Clamp(this.curPosition.x, -190f, 190f);
                this.positionClamp.y = Mathf.Clamp(this.curPosition.y, -310f, 100f);
                break;

            case "forcep":
                this.positionClamp.x = Mathf.Clamp(this.curPosition.x, -190f, 190f);
                this.positionClamp.y = Mathf.Clamp(this.curPosition.y, -310f, 100f);
                break;
            case "handpiece":
                this.positionClamp.x = Mathf.Clamp(this.curPosition.x, -190f, 190f);
                this.positionClamp.y = Mathf.Clamp(this.curPosition.y, -310f, 100f);
                break;

            case "suck":
                this.positionClamp.x = Mathf.Clamp(this.curPosition.x, 20f, 395f);
                this.positionClamp.y = Mathf.Clamp(this.curPosition.y, -390f, 0f);
                break;

            case "water":
                this.positionClamp.x = Mathf.Clamp(this.curPosition.x, -390f, -15f);
                this.positionClamp.y = Mathf.Clamp(this.curPosition.y, -390f, 0f);
                break;
            
            case "whitener":
                this.positionClamp.x = Mathf.Clamp(this.curPosition.x, -190f, 190f);
                this.positionClamp.y = Mathf.Clamp(this.curPosition.y, -310f, 100f);
                break;
            case "probe":
                
                this.positionClamp.x = Mathf.Clamp(this.curPosition.x, -190f, 190f);
                this.positionClamp.y = Mathf.Clamp(this.curPosition.y, -310f, 100f);
                break;
            case "polish":
                this.positionClamp.x = Mathf.Clamp(this.curPosition.x, -390f, -15f);
                this.positionClamp.y = Mathf.Clamp(this.curPosition.y, -390f, 0f);
                break;
            case "sticker":
                this.positionClamp.x = Mathf.Clamp(this.curPosition.x, 20f, 395f);
                this.positionClamp.y = Mathf.Clamp(this.curPosition.y, -390f, 0f);
                break;
           

            // An unlisted name leaves positionClamp at its previous value, so that tool is placed
            // where the last clamped one was.
            default:
                break;
        }
        

        // Sticker and polish are shifted 500 along x; every tool gets 310 added to y and z -6, not
        // the -5 used on release.
        if (_gameObject.name == "sticker" || _gameObject.name == "polish")
        {
            this.curPosition.x = this.positionClamp.x + 500f;
        }
        else
        {
            this.curPosition.x = this.positionClamp.x;
        }
        
        this.curPosition.y = this.positionClamp.y + 310;
        this.curPosition.z = -6.0f;
       
        _gameObject.transform.localPosition = this.curPosition;

    }
}
