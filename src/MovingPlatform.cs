/*
 * Moves the object step units per frame back and forth between its Start position and maxAmount
 * beyond it. It moves along y when Vert is set and along x otherwise, and max records whether it
 * is heading back. With changeInstance set, horizontal turns also set the sign of localScale.x.
 */
using UnityEngine;

[System.Serializable]
public class MovingPlatform : MonoBehaviour {

	private float Xpos;
	private float Ypos;
	private bool max =false;
	
	public bool Vert = false;
	public int maxAmount;
	public float step;
	public bool changeInstance=false;
	public float X;
	public bool esquerda;
	
	public void Start () {
		Xpos = transform.position.x;
		Ypos = transform.position.y;
		// X is the far-end scale and the start end uses -X. E.g. scale 2 with esquerda false gives
		// X = -2, so the scale is -2 at the far end and 2 back at the start.
		if (esquerda)
			X = transform.localScale.x;
		else
			X = -1 * transform.localScale.x;
	}
	
	// Update is called once per frame
	public void Update ()
	{
		
		if (Vert)
        {
			// The direction reverses only after a bound is reached, so the object can pass it by
			// up to one step.
			if (transform.position.y >= (Ypos + maxAmount))
				max = true;
			else if (transform.position.y <= (Ypos))
				max = false; 
		}
		else
		{
			if(transform.position.x >=(Xpos+maxAmount))
			{
				max = true;
				if(changeInstance)
				{
					Vector3 scale = transform.localScale;
					scale.x=X;
					transform.localScale = scale;
				}
			}
			else if(transform.position.x <=(Xpos))
			{
				max = false;
				
				if(changeInstance)
				{
					Vector3 scale = transform.localScale;
					scale.x=-X;
					transform.localScale = scale;
				}
			}
		}


		Vector3 pos = transform.position;
		if (Vert) {
			if (!max) {
				pos.y = (transform.position.y + step);
			} else {
				pos.y = (transform.position.y - step);
			}
		} else {
			if (!max) {
				pos.x = (transform.position.x + step);
			} else {
				pos.x = (transform.position.x - step);
				
			}
		}
		transform.position = pos;
		}
}
