// The example host: does Unity's part for one small level built from the real scripts, and plays it.
using System.Collections.Generic;
using UnityEngine;

public class Program {

	/// <summary>
	/// Every object made here joins GameObject.scene through the GameObject constructor and carries
	/// a Collider, which the trigger messages below pass as the other party.
	/// </summary>
	static GameObject Make (string name, string tag)
	{
		GameObject obj = new GameObject (name);
		obj.tag = tag;
		obj.AddComponent<Collider> ();
		return obj;
	}

	public static void Main ()
	{
		// Only its transform is used: the spider gets it as the place where a dead player is made
		// again.
		GameObject spawn = new GameObject ("SpawnPoint");
		GameObject player = Make ("Player", "Player");
		player.AddComponent<CharacterMotor> ();
		player.AddComponent<AnimatedTexture> ();
		player.AddComponent<AudioSource> ();
		player.AddComponent<LayerAnimate> ();
		player.AddComponent<TextureFlip> ();
		player.AddComponent<xghPosition> ();

		// The "MainCamera" tag is what Camera.main looks up.
		GameObject camera = Make ("Main Camera", "MainCamera");
		camera.transform.position = new Vector3 (0, 3, -10);
		camera.AddComponent<Camera> ();
		camera.AddComponent<SmoothFollow2> ().target = player.transform;

		GameObject hud = new GameObject ("HUD");
		hud.AddComponent<timer> ().cena = "GameOver";
		Objetivos objetivos = hud.AddComponent<Objetivos> ();
		objetivos.Level = "Level2";
		objetivos.tempo = 60;
		objetivos.maximoObjetivos = 3;
		// The book and the spider each meet a goal, and the 99s keep the other counts out of reach
		// in this short walk.
		objetivos.livrosObjetivo = objetivos.aranhasObjetivo = 1;
		objetivos.cafesObjetivo = objetivos.bossObjetivo = objetivos.velasObjetivo = 99;
		objetivos.candelabrosObjetivo = objetivos.livrosVoadoresObjetivo = 99;

		GameObject book = Make ("Book", "Untagged");
		book.AddComponent<Itens> ().tipo = 0;
		GameObject jumpBox = Make ("JumpBox", "Untagged");
		jumpBox.AddComponent<JumpBox> ().BounceAmount = 10;
		GameObject spider = Make ("Spider", "Enemy");
		enemy aranha = spider.AddComponent<enemy> ();
		aranha.Player = player;
		aranha.spawnPoint = spawn.transform;
		GameObject head = Make ("SpiderHead", "Untagged");
		head.transform.parent = spider.transform;
		head.AddComponent<Stomp> ();

		// What the player does, in order: the keys held, and the object the player reaches then
		var steps = new (KeyCode[] keys, GameObject reached)[] {
			(new[] { KeyCode.RightArrow }, null),
			(new KeyCode[0], jumpBox),
			(new KeyCode[0], spider),
			(new[] { KeyCode.UpArrow }, book),
			(new KeyCode[0], head),
		};

		// Start goes to every object once before any Update, and the array copy lets scripts add
		// or remove objects meanwhile.
		foreach (GameObject obj in GameObject.scene.ToArray ())
			obj.SendMessage ("Start");
		// The loop ends after 1000 frames, or as soon as a level load empties the scene.
		for (int frame = 0; frame < 1000 && GameObject.scene.Count > 0; frame++) {
			// Each step lasts ten frames, so frame 23 is step 2, the spider, and from frame 50 no
			// key is held.
			int step = frame / 10;
			Input.keys = new List<KeyCode> (step < steps.Length ? steps [step].keys : new KeyCode[0]);
			if (step < steps.Length && frame % 10 == 0 && steps [step].reached != null) {
				// The player is looked up again each time because a death replaces the player
				// object, so after the spider the book sees the new player's Collider.
				Collider collider = (Collider)GameObject.FindGameObjectWithTag ("Player").GetComponent (typeof(Collider));
				steps [step].reached.SendMessage ("OnTriggerEnter", collider);
				steps [step].reached.SendMessage ("OnTriggerStay", collider);
				steps [step].reached.SendMessage ("OnTriggerExit", collider);
			}
			foreach (GameObject obj in GameObject.scene.ToArray ())
				if (GameObject.scene.Contains (obj)) {
					obj.SendMessage ("Update");
					obj.SendMessage ("OnGUI");
				}
		}
		// loadedLevelName stays null if nothing was loaded within the 1000 frames.
		Debug.Log ("Level loaded: " + Application.loadedLevelName);
	}
}
