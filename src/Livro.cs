/*
 * Counts a pickup the same way Itens does but adds no time: while the Player is inside and holds
 * Up or W, it increments the Objetivos counter chosen by tipo (0 livros, 1 candelabros, 2 velas).
 */
using UnityEngine;

[System.Serializable]
public class Livro : MonoBehaviour {

	public int tipo;
	
	public void Start ()
	{
	}
	
	// Update is called once per frame
	public void Update ()
	{}
	
	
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
	            }
	            if (tipo == 1)
	            {
		            Objetivos.candelabros++;
		          
		            Debug.Log("Candelabros coletados: " + Objetivos.candelabros);
	            }
	        if(tipo==2)
	        {
				    Objetivos.velas++;
		            
					Debug.Log("Candelabros velas: " + Objetivos.velas);
	        }
            // Destruction happens for every tipo, so other values remove the object without
            // counting.
            Destroy (this.gameObject);
            }
        }
	}
}
