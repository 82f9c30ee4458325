/*
 * When the Player enters, sets stomp on the root's enemy, which then destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class Stomp : MonoBehaviour {
	
	public void OnTriggerEnter(Collider other)
    {
		if (other.tag == "Player")
			((enemy)this.transform.root.gameObject.GetComponent(typeof(enemy))).stomp = true;
    }
}
