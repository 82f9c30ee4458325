/*
 * When the Player enters, sets stomp on the flyingEnemy component found on this object's root.
 */
using UnityEngine;

[System.Serializable]
public class StompFly : MonoBehaviour {
	
	public void OnTriggerEnter(Collider other)
    {
		if (other.tag == "Player")
			((flyingEnemy)this.transform.root.gameObject.GetComponent(typeof(flyingEnemy))).stomp = true;
    }
}
