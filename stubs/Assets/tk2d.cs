// Stands in for 2D Toolkit (tk2d), an Asset Store package: a sprite keeps its colour and sprite id,
// an animator the clip it plays; nothing is drawn. Not tk2d's code; written from what the game calls.
using UnityEngine;

public class tk2dSprite : MonoBehaviour {
	public Color color = Color.white;
	public int spriteId;
	// Added to its sprite by this game: the colour that teeth.undo puts back.
	public Color tempColor;

	public void SetSprite(int newSpriteId) {
		spriteId = newSpriteId;
	}
}

public class tk2dSpriteAnimator : MonoBehaviour {
	// The clip that plays, or null.
	public string playing;

	public void Play(string clipName) {
		playing = clipName;
	}

	public void Stop() {
		playing = null;
	}
}

public class tk2dSpriteCollectionData : MonoBehaviour {
}
