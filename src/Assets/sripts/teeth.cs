/*
 * Gives each tooth sprite in _teeth a random condition, shows the matching overlay children, and
 * can restore the teeth afterwards. generatePattern first calls resetPattern to hide every child,
 * then picks a condition per tooth, turns on at most one of the tartar, dirt or hole children and
 * tints the tooth. The tint is also copied into each sprite's tempColor, which undo reads back to
 * restore the tooth colour.
 */
using UnityEngine; 

public class teeth : MonoBehaviour {

    /// <summary>
    /// Each tooth is expected to have children named tartar, dirt, hole and sticker, and every
    /// child needs a tk2dSprite, because undo and resetPattern set its colour directly.
    /// </summary>
    public tk2dSprite[] _teeth; 
    public AudioClip toolAudio; 


    /// <summary>
    /// Holds the condition drawn for the tooth currently being processed in generatePattern and is
    /// overwritten for every tooth.
    /// </summary>
    private string diseaseType = "none";

    // Use this for initialization
    void Start () {

          //Sound stuff
        if (toolAudio != null)
        {
            // Looping is turned off so that each call to undo plays the clip once.
            audio.clip = toolAudio;
            audio.loop = false;
        }
    }
    
    // Update is called once per frame
    void Update () {
    
       
    }
    /// <summary>
    /// Restores every tooth to its saved tempColor, resets its base sprite frame by object name,
    /// whitens every child and makes the sticker transparent, while leaving which children are
    /// active unchanged.
    /// </summary>
    void undo(string val)
    {
         audio.Play();

        foreach (tk2dSprite tooth in _teeth)
        {

            // Example: a tooth that drew black returns to gray here, even if it was recoloured
            // after generatePattern.
            tooth.color = tooth.tempColor;


            //hack to fix setting backs its original sprite

            if(tooth.gameObject.name == "d1" || tooth.gameObject.name == "d8" || tooth.gameObject.name == "u1" || tooth.gameObject.name == "u8")
            {
                // Mirrored positions share a frame: d1, d8, u1 and u8 get 32, positions 2, 3, 6
                // and 7 get 31, positions 4 and 5 get 30, and any other name keeps its current
                // frame.
                tooth.SetSprite(32);
            }
            if (tooth.gameObject.name == "d2" || tooth.gameObject.name == "d7" || tooth.gameObject.name == "u2" || tooth.gameObject.name == "u7")
            {
                tooth.SetSprite(31);
            }
            if (tooth.gameObject.name == "d3" || tooth.gameObject.name == "d6" || tooth.gameObject.name == "u3" || tooth.gameObject.name == "u6")
            {
                tooth.SetSprite(31);
            }
            if (tooth.gameObject.name == "d4" || tooth.gameObject.name == "d5" || tooth.gameObject.name == "u4" || tooth.gameObject.name == "u5")
            {
                tooth.SetSprite(30);
            }
            

            foreach (Transform child in tooth.transform)
            {
                

                tk2dSprite childSprite = child.gameObject.GetComponent<tk2dSprite>();
                childSprite.color = Color.white;

                if(child.name == "sticker")
                {
                    childSprite.color = new Color(1, 1, 1, 0);
                }

            }
        }

    }
    /// <summary>
    /// Deactivates every overlay child, resets its colour to white and makes the sticker
    /// transparent, while keeping the tooth objects active, so that only the children
    /// generatePattern enables afterwards become visible.
    /// </summary>
    void resetPattern()
    {
        foreach (tk2dSprite tooth in _teeth)
        {
            tooth.gameObject.SetActive(true);
            foreach (Transform child in tooth.transform)
            {
                child.gameObject.SetActive(false);
                child.gameObject.GetComponent<tk2dSprite>().color = Color.white;

                if (child.name == "sticker")
                {
                    tk2dSprite sticker = child.gameObject.GetComponent<tk2dSprite>();
                    sticker.color = new Color(1, 1, 1, 0);
                }

            }
        }
    }
    /// <summary>
    /// Each tooth independently draws one of six conditions; the children that match the condition
    /// are switched on.
    /// </summary>
    void generatePattern()
    {
        resetPattern();
        foreach (tk2dSprite tooth in _teeth)
        {
            tooth.gameObject.SetActive(true);

            tk2dSprite sprite;
            // With integers, Random.Range excludes the upper bound, so randomType is 1 to 6 and
            // yellowType is 1 to 3; yellowType only matters when the condition is yellow.
            int randomType = Random.Range(1, 7);
            int yellowType = Random.Range(1, 4);
            switch (randomType)
            {
                case 1:
                    diseaseType = "none";
                    break;
                case 2:
                    diseaseType = "black";
                    break;
                case 3:
                    diseaseType = "dirt";
                    break;
                case 4:
                    diseaseType = "hole";
                    break;
                case 5:
                    diseaseType = "tartar";
                    break;
                case 6:
                    diseaseType = "yellow";
                    break;
            }
            // The condition switch runs once per child, and each child only reacts to the branch
            // that names it; because the tooth colour is set inside this loop, a tooth with no
            // children keeps its previous colour and tempColor.
            foreach (Transform child in tooth.transform)
            {
                

                if (child.name == "sticker")
                {
                    sprite = child.gameObject.GetComponent<tk2dSprite>();
                    // The sticker turns transparent here and is activated after the switch, so it
                    // ends up active but invisible.
                    sprite.color = new Color(1, 1, 1, 0);
                }

                switch (diseaseType)
                {
                    // Each tint is written to tempColor as well so that undo can restore it; black
                    // shows no overlay and only darkens the tooth to gray.
                    case "none":
                        if (child.name == "tartar")
                        {
                            child.gameObject.SetActive(false);
                        }
                        if (child.name == "dirt")
                        {
                            child.gameObject.SetActive(false);
                        }
                        if (child.name == "hole")
                        {
                            child.gameObject.SetActive(false);
                        }
                        tooth.color = Color.white;
                        tooth.tempColor = Color.white;
                        break;
                    case "black":
                        if (child.name == "tartar")
                        {
                            child.gameObject.SetActive(false);
                        }
                        if (child.name == "dirt")
                        {
                            child.gameObject.SetActive(false);
                        }
                        if (child.name == "hole")
                        {
                            child.gameObject.SetActive(false);
                        }
                        tooth.color = Color.gray;
                        tooth.tempColor = Color.gray;
                        break;
                    case "dirt":
                        if (child.name == "tartar")
                        {
                            child.gameObject.SetActive(false);
                        }
                        if (child.name == "dirt")
                        {
                            child.gameObject.SetActive(true);
                        }
                        if (child.name == "hole")
                        {
                            child.gameObject.SetActive(false);
                        }
                        tooth.color = Color.white;
                        tooth.tempColor = Color.white;
                        break;
                    case "hole":
                        if (child.name == "tartar")
                        {
                            child.gameObject.SetActive(false);
                        }
                        if (child.name == "dirt")
                        {
                            child.gameObject.SetActive(false);
                        }
                        if (child.name == "hole")
                        {
                            child.gameObject.SetActive(true);
                        }
                        tooth.color = Color.white;
                        tooth.tempColor = Color.white;
                        break;
                    case "tartar":
                        if (child.name == "tartar")
                        {
                            child.gameObject.SetActive(true);
                        }
                        if (child.name == "dirt")
                        {
                            child.gameObject.SetActive(false);
                        }
                        if (child.name == "hole")
                        {
                            child.gameObject.SetActive(false);
                        }
                        tooth.color = Color.white;
                        tooth.tempColor = Color.white;
                        break;
                    // Example: randomType 6 with yellowType 2 gives an active dirt child and the
                    // colour (1, 1, 0.41, 1); yellowType 1 shows tartar and 3 shows hole.
                    case "yellow":
                        switch (yellowType)
                        {
                            case 1:
                                if (child.name == "tartar")
                                {
                                    child.gameObject.SetActive(true);
                                }
                                if (child.name == "dirt")
                                {
                                    child.gameObject.SetActive(false);
                                }
                                if (child.name == "hole")
                                {
                                    child.gameObject.SetActive(false);
                                }
                                break;
                            case 2:
                                if (child.name == "tartar")
                                {
                                    child.gameObject.SetActive(false);
                                }
                                if (child.name == "dirt")
                                {
                                    child.gameObject.SetActive(true);
                                }
                                if (child.name == "hole")
                                {
                                    child.gameObject.SetActive(false);
                                }
                                break;
                            case 3:
                                if (child.name == "tartar")
                                {
                                    child.gameObject.SetActive(false);
                                }
                                if (child.name == "dirt")
                                {
                                    child.gameObject.SetActive(false);
                                }
                                if (child.name == "hole")
                                {
                                    child.gameObject.SetActive(true);
                                }
                                break;
                        }
                        tooth.color = new Color(1.0f, 1.0f, 0.41f, 1f);
                        tooth.tempColor = new Color(1.0f, 1.0f, 0.41f, 1f);
                        break;
                }
                // Children named other than tartar, dirt, hole and sticker stay inactive, because
                // resetPattern turned them off.
                if (child.name == "sticker")
                {
                    child.gameObject.SetActive(true);
                }


            }
        }
    }
}
