using UnityEngine;

public class xghPosition : MonoBehaviour {
       


	// Use this for initialization
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        int zero = 0;
        Vector3 position = player.transform.position;
        float depth;
        depth = zero;
        position.z = depth;
        Vector3 newPosition;
        newPosition = position;
        player.transform.position = newPosition;

    }
}
