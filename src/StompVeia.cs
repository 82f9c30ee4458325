/*
 * Each Player entry before hits reaches hp adds a hit and sets the Player's velocity to (-rejectX,
 * rejectY). The next entry after that sets stomp on the root's bossEnemy.
 */
using UnityEngine;

[System.Serializable]
public class StompVeia : MonoBehaviour {
	public int hp;
	public int hits = 0;
	public float rejectX;
	public float rejectY;

	public void OnTriggerEnter(Collider other)
    {
		if (other.tag == "Player")
        {
			// E.g. with hp 3 the first three entries knock the Player back, and the fourth sets
			// stomp.
			if (hits >= hp)
            ((bossEnemy)this.transform.root.gameObject.GetComponent(typeof(bossEnemy))).stomp = true;
			else
			{
				hits++;
				GameObject player = GameObject.FindGameObjectWithTag ("Player");
				CharacterMotor cm = (CharacterMotor)player.GetComponent(typeof(CharacterMotor));
				cm.movement.velocity.y = rejectY;
				cm.movement.velocity.x = -rejectX;
			}
        }
    }
}
