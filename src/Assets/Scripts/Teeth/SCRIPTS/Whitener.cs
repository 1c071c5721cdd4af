/*
 * Tints a tooth sprite toward white by raising blue 0.05 every 11 frames, then removes this
 * component once blue reaches 1. Objects tagged dirt instead spin, sink and fade, and their whole
 * GameObject is destroyed at zero alpha.
 */
using UnityEngine;

public class Whitener : MonoBehaviour {
	
	private bool whitener;

	private tk2dSprite _teethToWhitener;

	private int whitenerDelay = -1;

	// Use this for initialization
	void Start ()
	{
		_teethToWhitener = this.gameObject.GetComponent<tk2dSprite>();

		whitenerDelay = 10;
		whitener = true;

	}

	// Update is called once per frame
	void Update () {

		if (_teethToWhitener != null && _teethToWhitener.tag != "dirt") {
			if (whitenerDelay == 0 && whitener) {
				whitenerDelay = 10;
				float _blue = _teethToWhitener.color.b;
				
				_blue += 0.05f;
				
				// Red and alpha are reset to 1, so any earlier fade is undone.
				_teethToWhitener.color = new Color(1, 1, _blue, 1); 
				
				if (_teethToWhitener.color.b >= 1f)
				{
					Destroy(this);
				}
			}
			else
			{
				whitenerDelay--;
			}
		} else {
			// Spin and sink run every frame at 35 units per second, independent of the fade delay.
			transform.Rotate(Vector3.up * Time.deltaTime * 35);
			transform.Translate (Vector3.down * Time.deltaTime * 35);

			if (whitenerDelay == 0 && whitener) {
				whitenerDelay = 10;
				float _alpha = _teethToWhitener.color.a;
				
				_alpha -= 0.05f;
				
				_teethToWhitener.color = new Color(1, 1, 1, _alpha); 
				
				if (_teethToWhitener.color.a <= 0f)
				{
					Destroy(gameObject);
				}
			}
			else
			{
				whitenerDelay--;
			}
		}
		
	}
}
