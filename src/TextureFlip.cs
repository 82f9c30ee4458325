/*
 * Faces the object by input: left keys set localScale.x to the negated Start value, and right keys
 * restore it. Left wins if both are held, and with neither held the last facing stays.
 */
using UnityEngine;

[System.Serializable]
public class TextureFlip : MonoBehaviour {

	public float X;

	public void Start () {
		X = transform.localScale.x;
	}
	
	// Update is called once per frame
	public void Update ()
	{
		
		if(Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.LeftArrow))
		{
			Vector3 scale = transform.localScale;
			scale.x = -X;
			transform.localScale = scale;
			
		}
		
		else if(Input.GetKey(KeyCode.D) || Input.GetKey(KeyCode.RightArrow))
		{
			Vector3 scale = transform.localScale;
			scale.x = X;
			transform.localScale = scale;
			
		}
	}

}
