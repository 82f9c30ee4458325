using UnityEngine;

[System.Serializable]
public class PlayerStuff : MonoBehaviour {

	/// <summary>
	/// Static counters are shared by every instance and are not reset by scene loads.
	/// </summary>
	static public int livrosPegos=0;
	static public int aranhasMortas = 0;

	// Use this for initialization
	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () {
	}
}
