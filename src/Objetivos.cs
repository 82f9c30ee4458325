/*
 * Tracks level goals through static counters that other scripts increment, each compared with a
 * per-instance target set in the inspector. Start clears every counter and done flag, seeds the
 * shared timer from tempo, and draws how many goals are required. Each frame, Update first marks
 * newly met goals, counting each once and adding bonus time. It then loads Level once the
 * completed count reaches the draw.
 */
using UnityEngine;

[System.Serializable]
public class Objetivos : MonoBehaviour {
	public string Level = "";

	//Global
	static public int objetivosCompletos=0;
	/// <summary>
	/// This value is written to timer.tempo in Start as the level's starting time.
	/// </summary>
	public int tempo;
	/// <summary>
	/// Start overwrites this with a random draw, so any inspector value is replaced.
	/// </summary>
	public int objetivosAlvo=0;
	public int maximoObjetivos;
	
	//Livro
	static public int livros = 0;
	public int livrosObjetivo=0;
	
	//Aranha
	static public int aranhas = 0;
	public int aranhasObjetivo=0;
	
	//Cafe
	static public int cafes = 0;
	public int cafesObjetivo=0;
	
	//Boss
	static public int boss = 0;
	public int bossObjetivo = 0;

	//Velas
	static public int velas = 0;
	public int velasObjetivo = 0;
	
	//Candelabros
	static public int candelabros = 0;
	public int candelabrosObjetivo = 0;

	//Livros voadores
	static public int livrosVoadores = 0;
	public int livrosVoadoresObjetivo = 0; 

	//Vida
	static public int vida;

	#region Objetivos
    /// <summary>
    /// The done flags stop a goal from being counted or rewarded twice. They are static, so Start
    /// clears them along with the counters.
    /// </summary>
    static public bool isObjetivoAranhaFeito;
    static public bool isObjetivoLivroFeito;
    static public bool isObjetivoCandelabroFeito;
    static public bool isObjetivoCafeFeito;
    static public bool isObjetivoVelaFeito;
    static public bool isObjetivoLivrosVoadoresFeito;

    static public bool isObjetivoBossFeito;
	#endregion

	// Use this for initialization
	public void Start ()
	{
		// Random.Range with ints excludes the maximum; e.g. maximoObjetivos 5 yields 2, 3 or 4.
		objetivosAlvo = Random.Range (2,maximoObjetivos); 
		// Static counters outlive a scene load, so each level start zeroes them here.
		objetivosCompletos = livros = aranhas = cafes = boss = velas = candelabros = livrosVoadores = 0;
		isObjetivoAranhaFeito = isObjetivoLivroFeito = isObjetivoCandelabroFeito = isObjetivoCafeFeito = isObjetivoVelaFeito = isObjetivoLivrosVoadoresFeito = isObjetivoBossFeito = false;
		// The timer is zeroed before adding, so it starts at exactly this level's tempo.
		timer.tempo = 0;
		timer.tempo += tempo;
		Debug.Log("Objetivos: " + objetivosAlvo);
	}
	
	/// <summary>
	/// Each goal completes once its counter reaches its target, adding one to objetivosCompletos
	/// and bonus time: 10 for aranhas and livros, 20 for candelabros and livrosVoadores, 15 for
	/// velas, 5 for cafes and none for boss. The comparison is &gt;=, so a target left at 0
	/// completes on the first frame.
	/// </summary>
	public void verificaObjetivos()
	{
		#region Objetivos Aranha
		if(!isObjetivoAranhaFeito)
			if(aranhas >= aranhasObjetivo)
			{
				isObjetivoAranhaFeito = true;
				objetivosCompletos++;
				timer.tempo += 10;
				Debug.Log("Objetivos completos: " + objetivosCompletos);
			}
		#endregion
		
		#region Objetivos Livro
		if(!isObjetivoLivroFeito)
			if(livros >= livrosObjetivo)
			{
				isObjetivoLivroFeito = true;
				objetivosCompletos++;
				timer.tempo += 10;
				Debug.Log("Objetivos completos: " + objetivosCompletos);
			}
		#endregion
		
		#region Objetivos Candelabro
		if(!isObjetivoCandelabroFeito)
			if(candelabros >= candelabrosObjetivo)
			{
				isObjetivoCandelabroFeito = true;
				Debug.Log("Objetivo das Candelabros concluido");
				timer.tempo += 20;
				objetivosCompletos++;
			}
		#endregion
		
		#region Objetivos Boss
		if(!isObjetivoBossFeito)
			if(boss >= bossObjetivo)
			{
				isObjetivoBossFeito = true;
				objetivosCompletos++;
				Debug.Log("A veia morreu");
			}
		#endregion

		#region Objetivos Cafe
		if(!isObjetivoCafeFeito)
			if(cafes >= cafesObjetivo)
			{
				isObjetivoCafeFeito = true;
				Debug.Log("Objetivo das Cafes concluido");
				objetivosCompletos++;
				timer.tempo += 5;
			}
		#endregion
		
		#region Objetivo Velas
		if(!isObjetivoVelaFeito)
			if(velas>=velasObjetivo)
			{
				isObjetivoVelaFeito = true;
				Debug.Log("Objetivo das velas concluido");
				objetivosCompletos++;
				timer.tempo += 15;
			}
		#endregion
		
		#region Livros voadores
		if(!isObjetivoLivrosVoadoresFeito)
			if(livrosVoadores>=livrosVoadoresObjetivo)
			{
				isObjetivoLivrosVoadoresFeito = true;
				Debug.Log("Objetivo dos livros voadores concluido");
				objetivosCompletos++;
				timer.tempo += 20;
			}
		#endregion
	}

	/// <summary>
	/// Returns nothing despite its name; reaching objetivosAlvo calls trocarDeFase directly.
	/// </summary>
	public void isTodosObjetivosCompletos()
	{
		if(objetivosCompletos>=objetivosAlvo)
		{
			Debug.Log("Objetivos concluidos");
			trocarDeFase();
			
		}
	}

	public void trocarDeFase()
	{
		Application.LoadLevel(Level);
	}
	
	// Update is called once per frame
	public void Update ()
	{
		// Goals met this frame are counted before the completion check, so the level can end on
		// the same frame.
		verificaObjetivos();
		isTodosObjetivosCompletos();
	}
}
