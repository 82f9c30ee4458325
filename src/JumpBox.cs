/*
 * On Player entry, sets the Player's CharacterMotor vertical velocity to BounceAmount and
 * increments Objetivos.cafes.
 */
using UnityEngine;

[System.Serializable]
public class JumpBox : MonoBehaviour {
	
	public float BounceAmount;
	
	public void OnTriggerEnter (Collider other)
	{
		if (other.tag == "Player")
		{
			GameObject player = GameObject.FindGameObjectWithTag ("Player");

			CharacterMotor cm = (CharacterMotor)player.GetComponent(typeof(CharacterMotor));
			cm.movement.velocity.y = BounceAmount;
			Objetivos.cafes++;
		}
	}
}
