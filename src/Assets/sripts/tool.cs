/*
 * Makes a draggable tool forward its mouse events to its parent through SendMessage as toolClick,
 * toolDrag and toolStop, which tools handles. Start records the local position, mainCollider pivot
 * and rotation that the parent later uses to send the tool back. Entering a trigger tagged mouth
 * tilts the tool according to its name, and leaving it straightens the tool unless the mouse is
 * still held.
 */
using UnityEngine; 

public class tool : MonoBehaviour {

    /// <summary>
    /// Captured in Start; tools.toolStop tweens the tool back to this local position on release.
    /// </summary>
    public Vector3 intialPos;
    public Vector3 pivot;

    public GameObject mainCollider;

    /// <summary>
    /// True between OnMouseDown and OnMouseUp; read by OnTriggerExit and returned by StateDown.
    /// </summary>
    private bool stateDown;

    

    private Quaternion initialRotation;


     //Sound stuff
    public AudioClip toolAudio;

	void Start () {

        intialPos = transform.localPosition;

        pivot = this.mainCollider.transform.localPosition;

        initialRotation = this.transform.rotation;

        //Sound stuff
        if (toolAudio != null)
        {
            audio.clip = toolAudio;
            audio.loop = false;
        }
	}
    /// <summary>
    /// Suck gets no looping sound here; tools.Update plays its clip each time the water level
    /// drops.
    /// </summary>
    void OnMouseDown()//sends message to parents
    {
        //Sound stuff
        if (toolAudio != null && this.gameObject.name != "suck")
        {
            audio.clip = toolAudio;
            audio.loop = true;
            audio.Play();
        }
        this.stateDown = true;
        transform.parent.gameObject.SendMessage("toolClick", gameObject);
    }
    public bool StateDown()
    {
        return stateDown;
    }
    void OnMouseDrag()//sends message to parents
    {
        transform.parent.gameObject.SendMessage("toolDrag", gameObject);
    }
    void OnMouseUp()//sends message to parents
    {
        //Sound stuff
        if (toolAudio != null)
        {
            audio.clip = toolAudio;
            audio.loop = true;
            audio.Stop();
        }
        this.stateDown = false;
        transform.parent.gameObject.SendMessage("toolStop", gameObject);

        // Only water and whitener do extra work on release: water hides its water child, and
        // whitener stops the audio on its mainCollider child.
        switch (this.gameObject.name)
        {
            case "drill":
                break;
            case "forcep":
                break;
            case "handpiece":
                break;
            case "suck":
                break;
            case "water":
                foreach (Transform child in transform)
                {
                    if (child.name == "water")
                    {



                        child.gameObject.SetActive(false);

                    }
                }
                break;
            case "whitener":
                foreach (Transform child in transform)
                {
                    if (child.name == "mainCollider")
                    {
                        child.GetComponent<mainCollider>().audio.Stop();
                    }
                }
                
                break;
            case "probe":
                break;

            default:
                break;
        }
    }
    void OnTriggerEnter(Collider toolCollider)
    {
        
        if (toolCollider.tag == "mouth")
        {
            switch (this.gameObject.name)
            {
                case "drill":
                    // Quaternion.Slerp clamps t to 0..1, so t = 30 jumps straight to the target,
                    // 25 degrees about z; forcep and whitener tilt to -25, while suck and water
                    // are not tilted.
                    transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(0, 0, 25), 30f);
                    
                    break;
                case "forcep":
                        transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(0, 0, -25), 30f);
                   
                    break;
                case "handpiece":
                    
                    transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(0, 0, 25), 30f);
                    
                    break;
                case "suck":
                    break;
                case "water":
                    break;
                case "whitener":
                    

                    transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(0, 0, -25), 30f);

                    
                    break;
                case "probe":
                    transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(0, 0, 25), 30f);
                    break;

                default:
                    break;
            }
            

        }

        
        
    }
    void OnTriggerExit(Collider toolCollider)
    {
        // A tool still held keeps its tilt; only a released tool is straightened and its
        // mainCollider child sent stopAudio.
        if(toolCollider.tag == "mouth" && !this.stateDown)
        {
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(0, 0, 0), 30f);

            foreach (Transform child in transform)
            {
                if (child.name == "mainCollider")
                {
                    child.SendMessage("stopAudio");
                }
            }
        }
        // Held or not, leaving the mouth hides the water child and passes the pressed state to the
        // object tagged referenceForcep.
        if(toolCollider.tag == "mouth")
        {
            foreach (Transform child in transform)
            {
                if (child.name == "water")
                {



                    child.gameObject.SetActive(false);

                }
            }
            GameObject refForcep = GameObject.FindWithTag("referenceForcep");

            if(refForcep.name == "referenceForcep")
            {
                refForcep.SendMessage("hideFromScene", this.stateDown);
            }
           
        }

        
    }
    /// <summary>
    /// Restores the rotation recorded in Start, which can differ from the zero rotation used on
    /// trigger exit.
    /// </summary>
    void resetRotation()
    {
        transform.rotation = this.initialRotation;
    }
}
