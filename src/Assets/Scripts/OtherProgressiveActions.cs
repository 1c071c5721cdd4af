/*
 * Fades this object's sprite while a linked tool is held down and touching it. Each step lowers
 * alpha by 0.05, so a full fade takes 20 steps. The component removes itself once alpha reaches
 * zero.
 */
using UnityEngine;

public class OtherProgressiveActions : MonoBehaviour {
	
	private bool act;
	
	private tk2dSprite _teethToAct;
	
	private GameObject relativeTool;
	private tool relativeToolScript;
	
	/// <summary>
	/// Counts frames between fade steps. Starting from 10, it runs down to 0 and then acts on the
	/// next frame, so one step happens every 11 frames.
	/// </summary>
	private int actDelay = -1;
	
	private bool doAction = true;


	// Use this for initialization
	void Start ()
	{
		_teethToAct = this.gameObject.GetComponent<tk2dSprite>();
		
		actDelay = 10;
		act = true;
	}

	/// <summary>
	/// Update reads relativeToolScript, so this must run before the first frame.
	/// </summary>
	void SetTool(GameObject _relativeTool) {
		relativeTool = _relativeTool;
		relativeToolScript = relativeTool.GetComponent<tool>();
	}

	// Update is called once per frame
	void Update () {

		if (relativeToolScript.StateDown () && doAction) {

			if (_teethToAct != null)
			{
				if (actDelay == 0 && act)
				{
					actDelay = 10;
					float _alpha = _teethToAct.color.a;
					
					_alpha -= 0.05f;
					
					// RGB is forced to white, and only alpha carries the fade.
					_teethToAct.color = new Color(1,1,1,_alpha); 
					
					if (_teethToAct.color.a <= 0f)
					{
						Destroy(this);
					}
				}
				else
				{
					actDelay--;
				}
			
			}

		} else {
			// Once cleared, this stays false until OnTriggerEnter sees the tool again.
			doAction = false;
		}
		
	}



	void OnTriggerEnter(Collider other)
	{
		if (other.transform.parent.name == relativeTool.name)
		{
			doAction = true;
		}
	}

	void OnTriggerExit(Collider other)
	{
		if (other.transform.parent.name == relativeTool.name)
		{
			doAction = false;
		}
	}
}
