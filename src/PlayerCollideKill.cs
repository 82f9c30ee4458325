/*
 * Destroys its own object when an Enemy-tagged collider enters. It then spawns a new Player at
 * spawnPoint and points the main camera's SmoothFollow2 at it.
 */
using UnityEngine;

[System.Serializable]
public class PlayerCollideKill : MonoBehaviour {
	
	public GameObject Player;
	public Transform spawnPoint;
	
	
	public void OnTriggerEnter (Collider other)
	{
		Debug.Log(other.tag);
		if (other.tag == "Enemy")
		{
			Destroy(this.gameObject);
			GameObject newPlayer = (GameObject)Instantiate(Player, spawnPoint.position, Quaternion.identity);
			SmoothFollow2 follow = (SmoothFollow2)Camera.main.GetComponent(typeof(SmoothFollow2));
			follow.target = newPlayer.transform;
		}
	}
	
}
