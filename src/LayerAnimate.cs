/*
 * Picks this object's AnimatedTexture row and frame rate from input each frame: horizontal keys
 * give row 1 at 10 fps, and Space plays the audio with row 3. On a ladder (naEscada, set by
 * escada) it shows row 2, animating only while vertical keys are held. Otherwise it shows row 0.
 */
using UnityEngine;

[System.Serializable]
public class LayerAnimate : MonoBehaviour {

	static public bool naEscada = false;

	public void Update ()
	{
		AnimatedTexture spriteAnim=(AnimatedTexture)gameObject.GetComponent(typeof(AnimatedTexture));
	    if (Input.GetKey (KeyCode.A) || Input.GetKey (KeyCode.LeftArrow) || Input.GetKey (KeyCode.D) || Input.GetKey (KeyCode.RightArrow))
	    {
					spriteAnim.fps = 10;
					spriteAnim.rowNumber = 1;
	    }
		else if (Input.GetKey(KeyCode.Space))
		{
			audio.Play ();
			spriteAnim.rowNumber=3;
		}
		else if (naEscada)
		{
			spriteAnim.rowNumber=2;
			if(Input.GetKey (KeyCode.W) || Input.GetKey (KeyCode.UpArrow) || Input.GetKey (KeyCode.DownArrow) ||
			    	Input.GetKey (KeyCode.S))
	    		{
					spriteAnim.fps = 10;
	    		}
			else
					spriteAnim.fps = 0;
		}
		else
			spriteAnim.rowNumber=0;
	}
}
