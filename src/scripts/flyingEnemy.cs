/*
 * Handles a hazard that removes the player on contact, respawns a new player at spawnPoint,
 * retargets the camera and deducts five seconds from the shared timer; once stomp is set, it
 * removes itself and counts toward Objetivos.livrosVoadores.
 */
using UnityEngine;

public class flyingEnemy : MonoBehaviour {
    bool fall;
    public GameObject Player;
    public Transform spawnPoint;
    public bool stomp;
    public bool flagMorri = false;

    // Use this for initialization
    public virtual void Start () {

        flagMorri = false;

    }

    // Update is called once per frame
    public virtual void Update () {

        if (stomp)
        {
            // Destroy takes effect after the current frame, so the counter increment below still
            // runs.
            Destroy(this.gameObject);
            Objetivos.livrosVoadores++;
        }

    }

    public virtual void OnTriggerEnter(Collider other)
    {
        // A stomped enemy no longer hurts the player, even if a trigger contact happens before it
        // is removed.
        if (!stomp && other.tag == "Player")
        {
            Destroy(other.gameObject);
            GameObject newPlayer = (GameObject) Instantiate(Player, spawnPoint.position, Quaternion.identity);
            SmoothFollow2 follow = (SmoothFollow2) Camera.main.GetComponent(typeof(SmoothFollow2));
            follow.target = newPlayer.transform;
            timer.tempo -= 5;
        }
    }
}
