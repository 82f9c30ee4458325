/*
 * Start tints the material c1. When funcional is set and the Player enters, the Player moves to
 * target's position raised by adjust, with z 0. The target's jump flag is set so arriving there
 * does not send the Player back. Leaving a portal clears that portal's jump.
 */
using UnityEngine;

[System.Serializable]
public class Teleport : MonoBehaviour {
	public GameObject target;
	public float adjust = 0;
	public bool jump = false;
	public 	 Color c1;
	public bool funcional;
	
	public void Start () {
		// Set the color

		renderer.material.color = c1;
	}
	
		public void OnTriggerEnter(Collider other)
	
		{
			if(funcional)
				if (!jump)
					if (other.tag == "Player")
						{
							((Teleport)target.GetComponent(typeof(Teleport))).jump = true;
							other.gameObject.transform.position = new Vector3(target.transform.position.x, target.transform.position.y + adjust, 0);
						}
		}
	
		public void OnTriggerExit(Collider other)
	
		{
			if (other.tag == "Player")
		      jump = false;
		}
	}
