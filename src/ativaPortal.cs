/*
 * When objeto is set and the Player enters, sets funcional on the target's Teleport, enabling it.
 */
using UnityEngine;

[System.Serializable]
public class ativaPortal : MonoBehaviour {

	public GameObject target;
	public bool objeto = false;
	
	public void OnTriggerEnter(Collider other)
	{
		if(objeto)
		{
			if (other.tag == "Player")
        	{
				((Teleport)target.GetComponent(typeof(Teleport))).funcional = true;
			}
		}
	}
}
