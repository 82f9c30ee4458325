/*
 * Once stomp is set by StompVeia, the next Update destroys this object and increments
 * Objetivos.boss. Until then, touching the Player destroys it, spawns a new Player at spawnPoint,
 * and retargets the main camera's SmoothFollow2. It also takes 8 from timer.tempo.
 */
using UnityEngine;

[System.Serializable]
public class bossEnemy : MonoBehaviour {

  bool fall = false;
	
	public GameObject Player;
	public Transform spawnPoint;
	public bool stomp;
	public bool flagMorri = false;
	
	// Use this for initialization
	public void Start ()
	{
		flagMorri = false;
	}
	
	// Update is called once per frame
	public void Update ()
	{
		
		if (stomp)
		{
			Destroy (this.gameObject);
			Objetivos.boss++;
		}
	}
	
	
	public void OnTriggerEnter(Collider other)
	{
		// After stomp is set, contact no longer kills, so the Player is safe during the frame
		// before destruction.
		if (!stomp)
		if (other.tag == "Player")
      	{
				Destroy (other.gameObject);
				GameObject newPlayer = (GameObject)Instantiate (Player, spawnPoint.position, Quaternion.identity);
				SmoothFollow2 follow = (SmoothFollow2)Camera.main.GetComponent (typeof(SmoothFollow2));
				follow.target = newPlayer.transform;
			timer.tempo-=8;
      }
	}
}
