// The level each test plays on: an emptied scene, the scripts' statics as the game loads them,
// a spawn point, a player and the main camera following the player.
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class Level {
	protected GameObject spawn, player;
	protected SmoothFollow2 follow;
	protected StringWriter console = new StringWriter ();

	public Level ()
	{
		// Clearing first lets tag lookups find only this test's objects.
		GameObject.scene.Clear ();
		Input.keysUp.Clear ();
		Application.loadedLevelName = null;
		Application.quit = false;
		// Every public static field in the scripts' assembly gets a fresh instance of its own
		// type, so no test inherits another's statics; this is also why tests never run in
		// parallel.
		foreach (System.Type type in typeof(timer).Assembly.GetTypes ())
			foreach (FieldInfo field in type.GetFields (BindingFlags.Static | BindingFlags.Public))
				field.SetValue (null, System.Activator.CreateInstance (field.FieldType));
		// Output is captured so tests can check what the scripts print.
		System.Console.SetOut (console);
		spawn = new GameObject ("SpawnPoint");
		spawn.transform.position = new Vector3 (5, 1, 0);
		player = Make ("Player");
		player.AddComponent<CharacterMotor> ();
		GameObject camera = Make ("MainCamera");
		camera.AddComponent<Camera> ();
		follow = camera.AddComponent<SmoothFollow2> ();
		follow.target = player.transform;
	}

	protected static GameObject Make (string tag)
	{
		GameObject obj = new GameObject (tag);
		obj.tag = tag;
		obj.AddComponent<Collider> ();
		return obj;
	}

	// The engine's trigger message, with the player's Collider
	protected void Touch (GameObject obj, string message, params KeyCode[] keys)
	{
		Input.keys = new List<KeyCode> (keys);
		obj.SendMessage (message, player.GetComponent (typeof(Collider)));
	}

	protected static void Frames (GameObject obj, int count, params KeyCode[] keys)
	{
		Input.keys = new List<KeyCode> (keys);
		for (int i = 0; i < count; i++) {
			// Each frame runs Update before OnGUI.
			obj.SendMessage ("Update");
			obj.SendMessage ("OnGUI");
		}
	}

	// The player is dead and made again at the spawn point, with the camera following the new one
	protected void Respawned (int tempo)
	{
		GameObject made = GameObject.FindGameObjectWithTag ("Player");
		Assert.DoesNotContain (player, GameObject.scene);
		Assert.Equal (spawn.transform.position, made.transform.position);
		Assert.Same (made.transform, follow.target);
		Assert.Equal (tempo, timer.tempo);
	}

	// The motor of the player the scene has now, as the scripts find it
	protected static CharacterMotor Motor ()
	{
		// Looked up by tag, not the field, since a respawn replaces the player.
		return (CharacterMotor)GameObject.FindGameObjectWithTag ("Player").GetComponent (typeof(CharacterMotor));
	}
}
