/*
 * While the Player is in this trigger and holds Up or W, adds one to the Objetivos counter chosen
 * by tipo (0 livros, 1 candelabros, 2 velas), adds 2 to timer.tempo and removes the item.
 */
using UnityEngine;

[System.Serializable]
public class Itens : MonoBehaviour {

public int tipo;
	public void OnTriggerStay (Collider other)
	{
		if (other.tag == "Player")
        {
	            if (Input.GetKey (KeyCode.UpArrow) || Input.GetKey (KeyCode.W))
	            {
		            if (tipo == 0)
		            {
			            Objetivos.livros++;
			          
			            Debug.Log("Livros coletados: " + Objetivos.livros);
						timer.tempo+=2;
		            }
		            if (tipo == 1)
		            {
						Objetivos.candelabros++;
						timer.tempo+=2;
						Debug.Log("Candelabros coletados: " + Objetivos.candelabros);
		            }
		            if (tipo == 2)
		            {
			            Objetivos.velas++;
						timer.tempo+=2;
			            Debug.Log("Candelabros velas: " + Objetivos.velas);
		            }
		            // This runs for any tipo, so a value outside 0 to 2 removes the item without
		            // counting it or adding time.
		            Destroy (this.gameObject);
	            }
        }
	}
}
