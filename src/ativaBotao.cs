/*
 * While the Player is inside and holds Up or W, sets porta.abrir to true on every physics step.
 */
using UnityEngine;

[System.Serializable]
public class ativaBotao : MonoBehaviour {

	public void OnTriggerStay(Collider other)
	{
		if (other.tag == "Player")
        {
            if(Input.GetKey(KeyCode.UpArrow) || Input.GetKey(KeyCode.W))
			{
				porta.abrir = true;
				Debug.Log("Porta abrir:" + porta.abrir);
			}
		}
	}
}
