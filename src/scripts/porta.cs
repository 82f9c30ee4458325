/*
 * Loads the named scene while the player stands in this trigger, the shared abrir flag is set, and
 * up or W is held.
 */
using UnityEngine;

public class porta : MonoBehaviour {
    public static bool abrir = false;
    public string Level = "";

    public virtual void OnTriggerStay(Collider other)
    {
        if (other.tag == "Player" && abrir) {
            if (Input.GetKey("up") || Input.GetKey("w")) {
                Application.LoadLevel(Level);
            }
        }
    }
}
