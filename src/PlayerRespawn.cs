/*
 * Acts as a kill zone: a Player-tagged collider that enters is destroyed, and a new Player is
 * spawned at spawnPoint. The main camera's SmoothFollow2 is retargeted to it, and timer.tempo
 * loses 2.
 */
using UnityEngine;

[System.Serializable]
public class PlayerRespawn : MonoBehaviour {
	
	public GameObject Player;
	public Transform spawnPoint;

	public void OnTriggerEnter (Collider other)
    {
		if (other.tag == "Player")
		{
			Destroy(other.gameObject);
			GameObject newPlayer = (GameObject)Instantiate(Player, spawnPoint.position, Quaternion.identity);
			SmoothFollow2 follow = (SmoothFollow2)Camera.main.GetComponent(typeof(SmoothFollow2));
			follow.target = newPlayer.transform;
			timer.tempo-=2;
		}
    }
}
