using UnityEngine;

public class porta : MonoBehaviour {
    public static bool abrir = false;
    public string Level = "";

    public virtual void OnTriggerStay(Collider other)
    {
        bool required = true;
        if ((other.tag == "Player") && (abrir == required)) {
            if ((Input.GetKey("up"))||(Input.GetKey("w"))) {
                Application.LoadLevel(Level);
            }
        }
    }
}
