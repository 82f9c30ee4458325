/*
 * When a Player-tagged collider enters, moves the shared spawnPoint here so later respawns start
 * here, then destroys itself if destruir is set.
 */
using UnityEngine;

[System.Serializable]
public class CheckPoint : MonoBehaviour {

	public Transform spawnPoint;
	public bool destruir;

	public void OnTriggerEnter(Collider other)
    {
		if (other.tag == "Player")
		{
			spawnPoint.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
            if (destruir)
                Destroy(this.gameObject);
		}
    }	
	
}
