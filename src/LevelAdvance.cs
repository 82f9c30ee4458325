/*
 * While the Player is inside this trigger, releasing Up or W loads the scene named by Level.
 */
using UnityEngine;

[System.Serializable]
public class LevelAdvance : MonoBehaviour {

	public string Level = "";
	
	public void OnTriggerStay(Collider other)
	{
		if (other.tag == "Player")
        {
            if (Input.GetKeyUp(KeyCode.UpArrow) || Input.GetKeyUp(KeyCode.W))
                Application.LoadLevel(Level);
        }
	}
}
