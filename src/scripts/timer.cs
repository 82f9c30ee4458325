/*
 * Counts the shared static tempo down, one unit per 101 Update frames; shows it as minutes and
 * seconds and loads cena once it drops below 1.
 */
using UnityEngine;

public class timer : MonoBehaviour {
	public string cena;
	private int tipo;
	private string text;
    public static int tempo;
    public virtual void OnGUI () 
    {
        restSeconds = countDownSeconds - guiTime;
        roundedRestSeconds = Mathf.CeilToInt(restSeconds);
        // For example, tempo 125 gives 2 minutes and 5 seconds and is shown as 02:05.
        displaySeconds = tempo % 60;
        displayMinutes = tempo / 60;
        text = string.Format("{0:00}:{1:00}",displayMinutes, displaySeconds);
        GUI.Label(new Rect(400, 10, 100, 50), text);

    }
    public virtual void addTempo(int t)
    {
        tempo += t;
    }

    // Update is called once per frame
    int tempoInicio;
    int tempoFim;
    public virtual void Update () {
        // The count is per frame, so the real time per unit depends on the frame rate.
        tempoFim += 1;
        if (tempoFim > 100)
        {
            Debug.Log("Atualizando tempo");
            tempo = tempo - 1;
            Debug.Log("Tempo: " + tempo);
            tempoFim = 0;
        }


        checaFimTempo();
    }

    public virtual void checaFimTempo()
    {
        // This check runs every frame, so LoadLevel is requested each frame while tempo stays
        // below 1.
        if (tempo < 1)
        {
            Application.LoadLevel(cena);
        }
    }
    object startTime;
	int restSeconds;
	int roundedRestSeconds;
	int displaySeconds;
	int displayMinutes;
	int guiTime = 10;
	int countDownSeconds;
}
