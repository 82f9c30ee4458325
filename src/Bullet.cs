/*
 * Moves a projectile step units per frame along x, leftward when esquerda is set and rightward
 * otherwise. Once it has gone maxAmount from where Start found it, it destroys itself. If a
 * Player-tagged collider touches it, both are destroyed, a new Player is spawned at spawnPoint,
 * and the main camera's SmoothFollow2 is pointed at it.
 */
using UnityEngine;

[System.Serializable]
public class Bullet : MonoBehaviour {

	private float Xpos;
	private float Ypos;
	private bool max = false;
	
	
	public GameObject Player;
	public Transform spawnPoint;
	public int maxAmount;
	public float step;
	public bool esquerda;
	
	public void Start () {
		// Start's x is the reference for the travel limit; e.g. Xpos 5, maxAmount 3 and esquerda
		// false gives destruction once x reaches 8.
		Xpos = transform.position.x;
		Ypos = transform.position.y;
		max = false;
	}
	
	// Update is called once per frame
	public void Update ()
	{
		if (!esquerda) {
			if (transform.position.x >= (Xpos + maxAmount))
				max = true;
		}
		else {
			if (transform.position.x <= (Xpos - maxAmount))
				max = true;
		}
		if (esquerda)
			if (!max) {
			Vector3 pos = transform.position;
			pos.x = (transform.position.x - step);
			transform.position = pos;
							
		}
		
		else
				Destroy (this.gameObject);
		else if (!max) {
			Vector3 pos = transform.position;
			pos.x = (transform.position.x + step);
			transform.position = pos;
		}
		else
				Destroy (this.gameObject);
		
	}
	
	
				public void OnTriggerEnter (Collider other)
	{
				    Debug.Log (other.tag);
				    if (other.tag == "Player") {
						Destroy (other.gameObject);
						Destroy (this.gameObject);
						GameObject newPlayer = (GameObject)Instantiate (Player, spawnPoint.position, Quaternion.identity);
						SmoothFollow2 follow = (SmoothFollow2)Camera.main.GetComponent (typeof(SmoothFollow2));
						follow.target = newPlayer.transform;
				}
				
	}
}
