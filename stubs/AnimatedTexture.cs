// Stand-in for AnimatedTexture, the sprite-sheet animation script (outside code).
// It only holds the frame rate and the row that LayerAnimate picks; drawing the frames is the renderer's, not rebuilt.
using UnityEngine;

public class AnimatedTexture : MonoBehaviour {
	public int fps;
	public int rowNumber;
}
