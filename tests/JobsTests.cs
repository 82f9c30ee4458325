// One test a job of ../shared/JOBS.md, then the branches those jobs rest on.
using UnityEngine;
using Xunit;

/// <summary>
/// xUnit builds a new instance for each test, so the Level constructor gives every test an emptied
/// scene, reset statics, a player and a camera following it.
/// </summary>
public class JobsTests : Level {

	/// <summary>
	/// The HUD sends the player to Level2, starts the clock at 30 and sets every goal to one. It is
	/// not started here, so tests either call Start or rely on Update alone.
	/// </summary>
	Objetivos Hud ()
	{
		Objetivos objetivos = Make ("HUD").AddComponent<Objetivos> ();
		objetivos.Level = "Level2";
		objetivos.tempo = 30;
		objetivos.maximoObjetivos = 3;
		objetivos.livrosObjetivo = objetivos.aranhasObjetivo = objetivos.cafesObjetivo = objetivos.bossObjetivo = 1;
		objetivos.velasObjetivo = objetivos.candelabrosObjetivo = objetivos.livrosVoadoresObjetivo = 1;
		return objetivos;
	}

	/// <summary>
	/// The stomp scripts go on this child, whose parent is the body that the test expects to be
	/// removed.
	/// </summary>
	static GameObject Head (GameObject body)
	{
		GameObject head = Make ("Head");
		head.transform.parent = body.transform;
		return head;
	}

	// Touching the body kills the player; touching the head stomps the enemy, destroyed at its next Update
	void KilledByTheBodyStompedOnTheHead (GameObject body, Component head, int tempo)
	{
		// The clock starts at 10 so that the tempo passed to Respawned shows what dying cost: the
		// spider leaves 8 and the flying book leaves 5.
		timer.tempo = 10;
		Touch (body, "OnTriggerEnter");
		Respawned (tempo);
		Touch (head.gameObject, "OnTriggerEnter");
		Frames (body, 1);
		Assert.DoesNotContain (body, GameObject.scene);
	}

	[Fact]
	public void TimerCountsDownShowsMinutesAndLoadsCenaBelowOne ()
	{
		// timer.tempo is static and shared by every timer and by Objetivos, which is why Level
		// resets the statics before each test.
		timer clock = Make ("HUD").AddComponent<timer> ();
		clock.cena = "GameOver";
		clock.addTempo (130);
		// After 101 frames of 0.02 seconds each, 129 is expected, printed by OnGUI as 02:09, that
		// is two minutes and nine seconds.
		Frames (clock.gameObject, 101);
		Assert.Equal (129, timer.tempo);
		Assert.Contains ("02:09", console.ToString ());
		Assert.Null (Application.loadedLevelName);
		// Starting from 1, the next 101 frames take it below one, and the cena is loaded.
		timer.tempo = 1;
		Frames (clock.gameObject, 101);
		Assert.Equal ("GameOver", Application.loadedLevelName);
	}

	[Fact]
	public void ObjetivosLoadsTheLevelOnlyWhenThePickedNumberIsDone ()
	{
		Objetivos objetivos = Hud ();
		// With maximoObjetivos 3, Start is expected to pick 2 goals and to set the static clock to
		// the HUD's 30.
		objetivos.Start ();
		Assert.Equal (2, objetivos.objetivosAlvo);
		Assert.Equal (30, timer.tempo);
		Objetivos.livros = 1;
		// One goal done in an Update adds 10 seconds, taking the clock from 30 to 40, but one of
		// the two picked goals loads nothing yet.
		Frames (objetivos.gameObject, 1);
		Assert.True (Objetivos.isObjetivoLivroFeito);
		Assert.Equal (40, timer.tempo);
		Assert.Null (Application.loadedLevelName);
		Objetivos.aranhas = Objetivos.cafes = 1;
		// Two more goals done in the same frame take the clock from 40 to 55, and now that the
		// picked count is met, Level2 loads.
		Frames (objetivos.gameObject, 1);
		Assert.Equal (55, timer.tempo);
		Assert.Equal ("Level2", Application.loadedLevelName);
		// The next level's objectives start from none done
		Application.loadedLevelName = null;
		// The counters set above are still 1 here, yet a frame after this Start must load nothing.
		Objetivos next = Hud ();
		next.Start ();
		Frames (next.gameObject, 1);
		Assert.Null (Application.loadedLevelName);
	}

	[Fact]
	public void ItemsAreTakenWithUpHeldAndCountedByTipo ()
	{
		timer.tempo = 10;
		Itens vela = Make ("Item").AddComponent<Itens> ();
		vela.tipo = 2;
		// With no key held, the item stays in the scene.
		Touch (vela.gameObject, "OnTriggerStay");
		Assert.Contains (vela.gameObject, GameObject.scene);
		// With UpArrow held, tipo 2 is counted under velas, adds 2 seconds (10 to 12) and leaves
		// the scene.
		Touch (vela.gameObject, "OnTriggerStay", KeyCode.UpArrow);
		Assert.Equal (1, Objetivos.velas);
		Assert.Equal (12, timer.tempo);
		Assert.DoesNotContain (vela.gameObject, GameObject.scene);
		Livro livro = Make ("Item").AddComponent<Livro> ();
		Touch (livro.gameObject, "OnTriggerStay");
		Assert.Contains (livro.gameObject, GameObject.scene);
		// The book is taken with W held.
		Touch (livro.gameObject, "OnTriggerStay", KeyCode.W);
		Assert.Equal (1, Objetivos.livros);
		Assert.DoesNotContain (livro.gameObject, GameObject.scene);
	}

	[Fact]
	public void SpiderKillsThePlayerAndIsStompedOnTheHead ()
	{
		GameObject spider = Make ("Spider");
		enemy aranha = spider.AddComponent<enemy> ();
		aranha.Player = player;
		aranha.spawnPoint = spawn.transform;
		// Dying to the spider costs 2 seconds (10 to 8), and the stomp counts one spider.
		KilledByTheBodyStompedOnTheHead (spider, Head (spider).AddComponent<Stomp> (), 8);
		Assert.Equal (1, Objetivos.aranhas);
	}

	[Fact]
	public void FlyingBookKillsThePlayerAndItsStompIsCounted ()
	{
		Objetivos objetivos = Hud ();
		GameObject book = Make ("FlyingBook");
		flyingEnemy voador = book.AddComponent<flyingEnemy> ();
		voador.Player = player;
		voador.spawnPoint = spawn.transform;
		// Dying to the flying book costs 5 seconds (10 to 5).
		KilledByTheBodyStompedOnTheHead (book, Head (book).AddComponent<StompFly> (), 5);
		Assert.Equal (1, Objetivos.livrosVoadores);
		// The HUD, though never started, still marks the goal done in its Update.
		Frames (objetivos.gameObject, 1);
		Assert.True (Objetivos.isObjetivoLivrosVoadoresFeito);
	}

	[Fact]
	public void BossThrowsThePlayerBackUntilHpHitsThenIsStompedAndCounted ()
	{
		Objetivos objetivos = Hud ();
		timer.tempo = 10;
		GameObject veia = Make ("Veia");
		bossEnemy boss = veia.AddComponent<bossEnemy> ();
		boss.Player = player;
		boss.spawnPoint = spawn.transform;
		StompVeia cabeca = Head (veia).AddComponent<StompVeia> ();
		// With hp 2, the first two head touches only count hits and throw the player back, and the
		// third touch stomps the boss.
		cabeca.hp = 2;
		cabeca.rejectX = 3;
		cabeca.rejectY = 4;
		Touch (veia, "OnTriggerEnter");
		// Dying to the boss's body costs 8 seconds, taking the clock from 10 to 2.
		Respawned (2);
		for (int hit = 1; hit <= 2; hit++) {
			Touch (cabeca.gameObject, "OnTriggerEnter");
			Assert.Equal (hit, cabeca.hits);
			Assert.False (boss.stomp);
		}
		// The throw is rejectX negated plus rejectY, giving (-3, 4, 0), read from whichever player
		// is in the scene now.
		Assert.Equal (new Vector3 (-3, 4, 0), Motor ().movement.velocity);
		Touch (cabeca.gameObject, "OnTriggerEnter");
		Frames (veia, 1);
		Assert.DoesNotContain (veia, GameObject.scene);
		Assert.Equal (1, Objetivos.boss);
		Frames (objetivos.gameObject, 1);
		Assert.True (Objetivos.isObjetivoBossFeito);
	}

	[Fact]
	public void BulletMovesItsStepUntilMaxAmountAndKillsThePlayer ()
	{
		// Runs once in each direction.
		foreach (bool esquerda in new[] { true, false }) {
			Bullet moving = Make ("Bullet").AddComponent<Bullet> ();
			moving.step = 1;
			moving.maxAmount = 2;
			moving.esquerda = esquerda;
			moving.Start ();
			// Two frames of step 1 reach maxAmount 2 on the esquerda side, -2 going left and 2
			// going right, and the third frame removes the bullet.
			Frames (moving.gameObject, 2);
			Assert.Equal (esquerda ? -2 : 2, moving.transform.position.x);
			Frames (moving.gameObject, 1);
			Assert.DoesNotContain (moving.gameObject, GameObject.scene);
		}
		timer.tempo = 10;
		Bullet bala = Make ("Bullet").AddComponent<Bullet> ();
		bala.Player = player;
		bala.spawnPoint = spawn.transform;
		Touch (bala.gameObject, "OnTriggerEnter");
		// A bullet death leaves the clock at 10, and the bullet itself leaves the scene.
		Respawned (10);
		Assert.DoesNotContain (bala.gameObject, GameObject.scene);
	}

	[Fact]
	public void CheckpointMovesTheSpawnAndDeathsRespawnThePlayerThere ()
	{
		CheckPoint checkPoint = Make ("CheckPoint").AddComponent<CheckPoint> ();
		checkPoint.spawnPoint = spawn.transform;
		// With destruir true, the checkpoint removes itself once touched.
		checkPoint.destruir = true;
		checkPoint.transform.position = new Vector3 (7, 2, 0);
		Touch (checkPoint.gameObject, "OnTriggerEnter");
		// The spawn point now sits at the checkpoint, (7, 2, 0).
		Assert.Equal (new Vector3 (7, 2, 0), spawn.transform.position);
		Assert.DoesNotContain (checkPoint.gameObject, GameObject.scene);
		timer.tempo = 10;
		PlayerRespawn fall = Make ("Fall").AddComponent<PlayerRespawn> ();
		fall.Player = player;
		fall.spawnPoint = spawn.transform;
		Touch (fall.gameObject, "OnTriggerEnter");
		// The fall costs 2 seconds, taking the clock from 10 to 8.
		Respawned (8);
		// The field is pointed at the new player because Respawned checks that this player is the
		// one that leaves the scene.
		player = GameObject.FindGameObjectWithTag ("Player");
		PlayerCollideKill kill = player.AddComponent<PlayerCollideKill> ();
		kill.Player = player;
		kill.spawnPoint = spawn.transform;
		// The player itself receives the Collider of an object tagged "Enemy" and is made again,
		// and this second death leaves the clock at 8.
		player.SendMessage ("OnTriggerEnter", Make ("Enemy").GetComponent (typeof(Collider)));
		Respawned (8);
	}

	[Fact]
	public void JumpBoxBouncesThePlayerAndCountsACoffee ()
	{
		JumpBox box = Make ("JumpBox").AddComponent<JumpBox> ();
		box.BounceAmount = 12;
		// The bounce sets the vertical velocity to BounceAmount, 12, and counts one coffee.
		Touch (box.gameObject, "OnTriggerEnter");
		Assert.Equal (12, Motor ().movement.velocity.y);
		Assert.Equal (1, Objetivos.cafes);
	}

	escada Ladder (float y)
	{
		// The ladder's base sits at height 1, and the player starts at height y.
		escada ladder = Make ("Ladder").AddComponent<escada> ();
		ladder.@base = new GameObject ("Base");
		ladder.@base.transform.position = new Vector3 (0, 1, 0);
		player.transform.position = new Vector3 (0, y, 0);
		return ladder;
	}

	[Fact]
	public void LadderTurnsGravityOffAndClimbsUpAndDown ()
	{
		escada ladder = Ladder (5);
		// Entering the ladder turns gravity to 0 and sets the static naEscada.
		Touch (ladder.gameObject, "OnTriggerEnter");
		Assert.Equal (0, Motor ().movement.gravity);
		Assert.True (LayerAnimate.naEscada);
		// A Stay with UpArrow held climbs from 5 to 5.1.
		Touch (ladder.gameObject, "OnTriggerStay", KeyCode.UpArrow);
		Assert.Equal (5.1f, player.transform.position.y, 4);
		// One Stay with S and one with DownArrow together bring the player from 5.1 to 4.9.
		Touch (ladder.gameObject, "OnTriggerStay", KeyCode.S);
		Touch (ladder.gameObject, "OnTriggerStay", KeyCode.DownArrow);
		Assert.Equal (4.9f, player.transform.position.y, 4);
		// Leaving the ladder puts gravity back to 60, the motor's starting value.
		Touch (ladder.gameObject, "OnTriggerExit");
		Assert.Equal (60, Motor ().movement.gravity);
		Assert.False (LayerAnimate.naEscada);
	}

	[Fact]
	public void LadderStopsThePlayerAtBasePlus18GoingDown ()
	{
		escada ladder = Ladder (2.85f);
		// From 2.85, one 0.1 step down gives 2.75, and the other two Stays leave the player there.
		for (int frame = 0; frame < 3; frame++)
			Touch (ladder.gameObject, "OnTriggerStay", KeyCode.DownArrow);
		Assert.Equal (2.75f, player.transform.position.y, 4);
	}

	[Fact]
	public void PlayerSpriteShowsTheRowOfWhatThePlayerDoesAndFlips ()
	{
		AnimatedTexture sprite = player.AddComponent<AnimatedTexture> ();
		AudioSource jump = player.AddComponent<AudioSource> ();
		player.AddComponent<LayerAnimate> ();
		player.AddComponent<TextureFlip> ();
		// A width of 2 shows that the flip keeps the size and changes only the sign: LeftArrow
		// gives -2, and D gives 2 back.
		player.transform.localScale = new Vector3 (2, 1, 1);
		player.SendMessage ("Start");
		Frames (player, 1, KeyCode.LeftArrow);
		Assert.Equal (1, sprite.rowNumber);
		Assert.Equal (10, sprite.fps);
		Assert.Equal (-2, player.transform.localScale.x);
		Frames (player, 1, KeyCode.D);
		Assert.Equal (2, player.transform.localScale.x);
		// Space picks row 3 and plays the AudioSource.
		Frames (player, 1, KeyCode.Space);
		Assert.Equal (3, sprite.rowNumber);
		Assert.True (jump.isPlaying);
		// On a ladder with no key held, the row is 2 and fps is 0, so the sprite stands still;
		// holding W brings fps back to 10.
		LayerAnimate.naEscada = true;
		Frames (player, 1);
		Assert.Equal (2, sprite.rowNumber);
		Assert.Equal (0, sprite.fps);
		Frames (player, 1, KeyCode.W);
		Assert.Equal (10, sprite.fps);
		LayerAnimate.naEscada = false;
		// Off the ladder with no key held, the row goes back to 0.
		Frames (player, 1);
		Assert.Equal (0, sprite.rowNumber);
	}

	[Fact]
	public void PlayerIsKeptOnThePlane ()
	{
		player.AddComponent<xghPosition> ();
		player.transform.position = new Vector3 (1, 2, 3);
		// One Update sets z to 0 and keeps x and y.
		Frames (player, 1);
		Assert.Equal (new Vector3 (1, 2, 0), player.transform.position);
	}

	[Fact]
	public void MovingPlatformGoesToMaxAmountAndBackFlippingAtTheEnds ()
	{
		MovingPlatform platform = Make ("Platform").AddComponent<MovingPlatform> ();
		platform.step = 1;
		platform.maxAmount = 2;
		platform.changeInstance = true;
		platform.Start ();
		// Three frames end at x 1 with the scale flipped to -1, and two more end at x 1 again with
		// the scale back at 1.
		Frames (platform.gameObject, 3);
		Assert.Equal (1, platform.transform.position.x);
		Assert.Equal (-1, platform.transform.localScale.x);
		Frames (platform.gameObject, 2);
		Assert.Equal (1, platform.transform.position.x);
		Assert.Equal (1, platform.transform.localScale.x);
		MovingPlatform lift = Make ("Platform").AddComponent<MovingPlatform> ();
		// Vert moves the lift on y: one frame takes it up to maxAmount 1, and the next brings it
		// back to 0.
		lift.Vert = true;
		lift.step = 1;
		lift.maxAmount = 1;
		lift.Start ();
		Frames (lift.gameObject, 1);
		Assert.Equal (1, lift.transform.position.y);
		Frames (lift.gameObject, 1);
		Assert.Equal (0, lift.transform.position.y);
	}

	[Fact]
	public void CameraMovesTowardItsPlaceBehindTheTargetAndTurnsToIt ()
	{
		follow.smoothRotation = false;
		follow.transform.position = new Vector3 (0, 0, -10);
		Frames (follow.gameObject, 1);
		// a tenth of the way to (0, 3, -3): Time.deltaTime * damping
		Assert.Equal (0.3f, follow.transform.position.y, 4);
		Assert.Equal (-9.3f, follow.transform.position.z, 4);
		// Forward is the camera's local +z carried into the world. The same y to z ratio as toward
		// the player, together with a positive z, means the camera faces the player at the origin.
		Vector3 forward = follow.transform.TransformPoint (0, 0, 1) - follow.transform.position;
		Vector3 toTarget = player.transform.position - follow.transform.position;
		Assert.Equal (toTarget.y / toTarget.z, forward.y / forward.z, 4);
		Assert.True (forward.z > 0);
		// With lockRotation set, a frame leaves the rotation at identity.
		follow.lockRotation = true;
		Frames (follow.gameObject, 1);
		Assert.Equal (Quaternion.identity, follow.transform.rotation);
	}

	Teleport Portal (float x)
	{
		GameObject portal = Make ("Portal");
		// The Renderer is needed because Start paints the material's colour.
		portal.AddComponent<Renderer> ();
		portal.transform.position = new Vector3 (x, 5, 3);
		return portal.AddComponent<Teleport> ();
	}

	[Fact]
	public void PortalMadeToWorkSendsThePlayerToItsTargetUntilThePlayerLeaves ()
	{
		Teleport entrada = Portal (0), saida = Portal (10);
		entrada.target = saida.gameObject;
		entrada.adjust = 1;
		entrada.c1 = new Color { r = 1 };
		entrada.Start ();
		Assert.Equal (entrada.c1, entrada.renderer.material.color);
		ativaPortal ativa = Make ("Switch").AddComponent<ativaPortal> ();
		ativa.objeto = true;
		ativa.target = entrada.gameObject;
		// The switch, with objeto true and aimed at entrada, makes that portal work.
		Touch (ativa.gameObject, "OnTriggerEnter");
		Touch (entrada.gameObject, "OnTriggerEnter");
		// The player arrives at saida's x 10 and at its y 5 plus adjust 1, with z 0 rather than
		// the portal's 3, and saida is marked jump until OnTriggerExit clears it.
		Assert.Equal (new Vector3 (10, 6, 0), player.transform.position);
		Assert.True (saida.jump);
		Touch (saida.gameObject, "OnTriggerExit");
		Assert.False (saida.jump);
	}

	[Fact]
	public void PortalNotWorkingOrMarkedLeavesThePlayerWhereItIs ()
	{
		Teleport entrada = Portal (0), saida = Portal (10);
		entrada.target = saida.gameObject;
		saida.target = entrada.gameObject;
		// Without the switch, entrada sends nothing.
		Touch (entrada.gameObject, "OnTriggerEnter");
		Assert.Equal (new Vector3 (0, 0, 0), player.transform.position);
		// A working saida that is already marked jump sends nothing either.
		saida.funcional = saida.jump = true;
		Touch (saida.gameObject, "OnTriggerEnter");
		Assert.Equal (new Vector3 (0, 0, 0), player.transform.position);
	}

	[Fact]
	public void ExitsLoadTheirLevelAndTheButtonOpensTheDoors ()
	{
		LevelAdvance exit = Make ("Exit").AddComponent<LevelAdvance> ();
		exit.Level = "Level3";
		// LevelAdvance loads when UpArrow is released during a Stay, which is why the key goes in
		// keysUp.
		Input.keysUp.Add (KeyCode.UpArrow);
		Touch (exit.gameObject, "OnTriggerStay");
		Assert.Equal ("Level3", Application.loadedLevelName);
		porta door = Make ("Door").AddComponent<porta> ();
		door.Level = "Level4";
		// The button's Stay with W held sets the static porta.abrir, and the open door then loads
		// on UpArrow during a Stay.
		Touch (Make ("Button").AddComponent<ativaBotao> ().gameObject, "OnTriggerStay", KeyCode.W);
		Assert.True (porta.abrir);
		Touch (door.gameObject, "OnTriggerStay", KeyCode.UpArrow);
		Assert.Equal ("Level4", Application.loadedLevelName);
	}

	[Fact]
	public void ShutDoorLoadsNothing ()
	{
		porta door = Make ("Door").AddComponent<porta> ();
		door.Level = "Level4";
		// Level reset abrir to false, so the door is shut and nothing loads.
		Touch (door.gameObject, "OnTriggerStay", KeyCode.W);
		Assert.Null (Application.loadedLevelName);
	}

	[Fact]
	public void CreditsCountDownToCenaAndTheirKeysRestartAfterTheWait ()
	{
		TimerCreditos creditos = Make ("Credits").AddComponent<TimerCreditos> ();
		creditos.cena = "Menu";
		// With 2 seconds added, 101 frames are not enough, and 202 frames load Menu.
		creditos.addTempo (2);
		Frames (creditos.gameObject, 101);
		Assert.Null (Application.loadedLevelName);
		Frames (creditos.gameObject, 101);
		Assert.Equal ("Menu", Application.loadedLevelName);
		creditosInput input = Make ("Input").AddComponent<creditosInput> ();
		input.cena = "Level1";
		// With Return held for 101 frames, the wait passes and Level1 loads.
		Frames (input.gameObject, 101, KeyCode.Return);
		Assert.Equal ("Level1", Application.loadedLevelName);
	}

	[Fact]
	public void CreditsInputIgnoresKeysUntilItsWaitEndsAndQuitsOnEscape ()
	{
		creditosInput input = Make ("Input").AddComponent<creditosInput> ();
		input.tempo = 1;
		// With tempo 1, 201 frames with Escape held do not quit, and one more frame quits.
		Frames (input.gameObject, 201, KeyCode.Escape);
		Assert.False (Application.quit);
		Frames (input.gameObject, 1, KeyCode.Escape);
		Assert.True (Application.quit);
	}
}
