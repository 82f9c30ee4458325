using UnityEngine;

[System.Serializable]
public class TimerCreditos : MonoBehaviour {

	//Var de qual Scene devera ser apontada
	public string cena;
	//Var de temporizador geral, apontada no Inspector
	public int tempo;
	private int tempoInicio, tempoFim;

	public void addTempo(int t)
	{
		tempo += t;
	}

	// Update is called once per frame
	public void Update ()
	{
		// This counts frames, so tempo drops by one every 101 frames whatever the frame rate.
		tempoFim += 1;
		if (tempoFim > 100) 
		{
			Debug.Log("Atualizando tempo");
			tempo -= 1;
			Debug.Log("Tempo: " + tempo);
			tempoFim = 0;
		}
		checaFimTempo();
	}

	public void checaFimTempo()
	
	{
		// A tempo of zero or below, including a value set in the Inspector, loads the scene.
		if(tempo<1)
		{
			Application.LoadLevel(cena);
		}
	}

}
