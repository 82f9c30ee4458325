/*
 * Works as a ladder. While the Player is inside, its CharacterMotor gravity is 0 and
 * LayerAnimate.naEscada is true; leaving sets gravity to 60 and clears the flag. On each physics
 * step inside, Up or W raises the Player by 0.1. Down or S lowers it by 0.1 unless it is within
 * 1.8 of @base's y.
 */
using UnityEngine;

[System.Serializable]
public class escada : MonoBehaviour {

	public GameObject @base;

	public void OnTriggerEnter(Collider other)
	{
        if (other.tag == "Player")
        {
            GameObject player = GameObject.FindGameObjectWithTag ("Player");
            CharacterMotor cm = (CharacterMotor)player.GetComponent(typeof(CharacterMotor));
            cm.movement.gravity = 0;
			LayerAnimate.naEscada =true;
        }
	}
	
	public void OnTriggerExit(Collider other)
	{
        if(other.tag == "Player")
        {
            GameObject player = GameObject.FindGameObjectWithTag("Player");
            CharacterMotor cm = (CharacterMotor)player.GetComponent(typeof(CharacterMotor));
            // Gravity becomes 60 on exit whatever it was before entry.
            cm.movement.gravity = 60;
			LayerAnimate.naEscada =false;
        }
	}
	
	public void OnTriggerStay(Collider other)
	{
		if (other.tag == "Player")
        {
            GameObject player = GameObject.FindGameObjectWithTag ("Player");
            if(Input.GetKey(KeyCode.UpArrow) || Input.GetKey(KeyCode.W))
			{
				Vector3 pos = player.transform.position;
				pos.y += 0.1f;
				player.transform.position = pos;
			}
			else if(Input.GetKey(KeyCode.DownArrow) || Input.GetKey(KeyCode.S))
			{
				// Descent stops at @base's y plus 1.8; e.g. with base at 0, a Player at 1.85 drops
				// to 1.75 and then stops.
				if (!(player.transform.position.y <=  (@base.transform.position.y + 1.8f)))
				{
					Vector3 pos = player.transform.position;
					pos.y -= 0.1f;
					player.transform.position = pos;
				}
			}
		}
	}
}
