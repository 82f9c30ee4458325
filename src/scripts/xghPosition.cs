using UnityEngine;

public class xghPosition : MonoBehaviour {
       


	// Use this for initialization
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
        // Looked up every frame, so a respawned player is found; its z is pinned to 0.
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        Vector3 position = player.transform.position;
        position.z = 0;
        player.transform.position = position;

    }
}
