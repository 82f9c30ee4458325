/*
 * Counts frames and lowers tempo by one every 101 frames. Once tempo goes below 0, podeComecar is
 * set, and from then on the listed keys reload cena while Escape quits. podeComecar is static and
 * never cleared here, so it stays set on later loads.
 */
using UnityEngine;

[System.Serializable]
public class creditosInput : MonoBehaviour {

	public string cena;
	public int tempo;
	static public int tempoFim;
	static public bool podeComecar;

	public void Update()
	{
		tempoFim += 1;
		// E.g. tempo 2 needs three decrements (to 1, 0, then -1), about 303 frames, before input
		// is accepted.
		if (tempoFim > 100) {
			tempo -= 1;
			if(tempo<0)
			{
				Debug.Log("Pode reiniciar");
				podeComecar = true;
			}
			tempoFim = 0;
		}

		if(podeComecar)
	    {
	      // A is not listed, but LeftArrow is, so left movement still restarts via the arrow.
	      if(Input.GetKey (KeyCode.UpArrow) || Input.GetKey (KeyCode.W) ||
					 Input.GetKey (KeyCode.S) || Input.GetKey (KeyCode.D) ||
					 Input.GetKey (KeyCode.Space) || Input.GetKey (KeyCode.Return) ||
					 Input.GetKey (KeyCode.KeypadEnter) 
                	|| Input.GetKey(KeyCode.UpArrow) || Input.GetKey(KeyCode.DownArrow) || Input.GetKey(KeyCode.LeftArrow)
                	|| Input.GetKey(KeyCode.RightArrow) || Input.GetKey("enter"))
		      {
			Debug.Log("Reiniciando");
			Application.LoadLevel(cena);
				}

		  if(Input.GetKey(KeyCode.Escape))
			{
				Debug.Log("Saindo");
				Application.Quit();
			}
		}

	}
}
