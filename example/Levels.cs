// The engine's part that the game's scenes would hold: it lays out the four levels with the objects,
// names, tags, children and field values that the scripts look up. Art and sounds are blank
// placeholders: named materials and clips. Positions of GUI objects are in viewport units (0..1).
using System.Linq;
using UnityEngine;

/// <summary>
/// Each level method builds its whole scene from nothing when Engine.Load runs it, after the
/// previous scene has been dropped. The helpers below return the object they built, so calls can be
/// nested.
/// </summary>
public static class Levels
{
	/// <summary>
	/// Must run before any Engine.Load, which looks the level name up in this table and logs an
	/// error for a name that is not there.
	/// </summary>
	public static void Register()
	{
		Engine.Levels["MainScreen"] = MainScreen;
		Engine.Levels["InMode"] = InMode;
		Engine.Levels["InGame"] = InGame;
		Engine.Levels["InTotal"] = InTotal;
	}

	/// <summary>
	/// Every object is built through here, so each one starts at z 0 with the given tag. x and y
	/// are local, so a child is placed relative to its parent.
	/// </summary>
	static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, string tag = "Untagged")
	{
		var g = new GameObject(name) { tag = tag };
		if (parent != null)
			g.transform.parent = parent.transform;
		g.transform.localPosition = new Vector3(x, y, 0);
		return g;
	}

	/// <summary>
	/// localScale x and y double as the width and height that GUITexture.HitTest checks, in
	/// viewport units. For example, Play at 0.5, 0.6 with size 0.3 by 0.15 answers touches from x
	/// 0.35 to 0.65 and y 0.525 to 0.675.
	/// </summary>
	static GameObject Gui(string name, GameObject parent, float x, float y, float width, float height)
	{
		GameObject g = Obj(name, parent, x, y);
		g.AddComponent<GUITexture>();
		g.transform.localScale = new Vector3(width, height, 1);
		return g;
	}

	/// <summary>
	/// Unlike the other helpers, the position comes before the parent here. Every GUIText gets a
	/// FontSize script next to it.
	/// </summary>
	static GameObject Text(string name, float x, float y, GameObject parent = null, string text = "")
	{
		GameObject g = Obj(name, parent, x, y);
		g.AddComponent<GUIText>().text = text;
		g.AddComponent<FontSize>();
		return g;
	}

	/// <summary>
	/// The material takes the object's own name, which is the only thing that marks which
	/// placeholder art it stands for.
	/// </summary>
	static GameObject Art(string name, GameObject parent = null, float x = 0, float y = 0, string tag = "Untagged")
	{
		GameObject g = Obj(name, parent, x, y, tag);
		g.AddComponent<Renderer>().material.name = name;
		return g;
	}

	// Boxes are 2 deep: a player held at z -1 still plays, one put at z -3 is out of play.
	static GameObject Box(GameObject g, float width, float height, bool trigger)
	{
		var c = g.AddComponent<Collider>();
		c.size = new Vector3(width, height, 2);
		// Only solid boxes can be stood on by a falling body. A pair of boxes reports overlaps
		// only when at least one of them is a trigger.
		c.isTrigger = trigger;
		return g;
	}

	/// <summary>
	/// Needs at least one clip name, because the AudioSource starts on the first one, which is clip
	/// 1 in ControlAudio's 1-based numbering.
	/// </summary>
	static GameObject Sound(string name, params string[] clips)
	{
		GameObject g = Obj(name);
		var audio = g.AddComponent<ControlAudio>();
		audio.clips = clips.Select(c => new AudioClip { name = c }).ToArray();
		g.AddComponent<AudioSource>().clip = audio.clips[0];
		return g;
	}

	/// <summary>
	/// Returns its argument so a build can be wrapped in place. The object leaves the engine's
	/// scene list, so no frame runs its scripts, physics or triggers.
	/// </summary>
	static GameObject Prefab(GameObject g)
	{
		Engine.Prefab(g);
		return g;
	}

	/// <summary>
	/// Only MainScreen and InMode call this. Each load drops the previous scene, so each of these
	/// levels makes its own controller and three sound objects.
	/// </summary>
	static void Audio()
	{
		GameObject[] sounds = { Sound("Music", "music"), Sound("Click", "click"), Sound("Click2", "click2") };
		Obj("AudioController").AddComponent<BGAudioController>().audioMs = sounds;
	}

	static void MainScreen()
	{
		Audio();
		GameObject menu = Obj("Menu");
		menu.AddComponent<ControlBGManager>().speedMove = 0.5f;
		GameObject play = Gui("Play", menu, 0.5f, 0.6f, 0.3f, 0.15f);
		play.AddComponent<ControlPlay>();
		play.AddComponent<AffectionPlayButton>().cd = 0.1f;
		Gui("Option", menu, 0.3f, 0.25f, 0.2f, 0.12f).AddComponent<ControlOption>();
		Gui("More", menu, 0.7f, 0.25f, 0.2f, 0.12f).AddComponent<ControlMore>();
		// Options sits 7 units below the menu, so its buttons' positions fall outside the 0..1
		// viewport and no touch reaches them while the group stays there.
		GameObject options = Obj("Options", menu, 0, -7f);
		Gui("Sound", options, 0.3f, 0.6f, 0.2f, 0.12f).AddComponent<ControlSound>();
		Gui("Vibrate", options, 0.7f, 0.6f, 0.2f, 0.12f).AddComponent<ControlVibrate>();
		Gui("Back", options, 0.5f, 0.25f, 0.2f, 0.12f).AddComponent<ControlBackTap>();
		GameObject intro = Obj("Intro");
		intro.AddComponent<ControlIntroTap>();
		// The tap area is 1 by 1 at the centre, covering the whole viewport, so any touch hits it.
		Gui("TapIntro", intro, 0.5f, 0.5f, 1f, 1f).AddComponent<GetTapIntro>();
		Obj("KeyBack").AddComponent<KeyBackButton>();
		// Switched off as soon as it is built, so the engine's active list leaves it out.
		// UIManager keeps the only reference to it as its single panel.
		GameObject rate = Gui("PanelRate", null, 0.5f, 0.5f, 0.6f, 0.5f);
		rate.SetActive(false);
		Obj("UIManager").AddComponent<UIManager>()._ListPanel = new[] { rate };
		Obj("Admob").AddComponent<ControlAdmob>();
		// Nothing carries over a load, so each level makes its own ControlTouch. Without one, no
		// GUI object gets touch messages.
		Obj("Touch").AddComponent<ControlTouch>();
	}

	static void InMode()
	{
		Audio();
		GameObject modes = Obj("Modes");
		var manager = modes.AddComponent<ManagerBgInMode>();
		manager.bgs = new[] { Art("BGLeft", modes), Art("BGMid", modes), Art("BGRight", modes) };
		GameObject back = Gui("BackFrame", modes, 0.08f, 0.5f, 0.1f, 0.15f);
		back.AddComponent<GetBackFrame>();
		GameObject next = Gui("NextFrame", modes, 0.92f, 0.5f, 0.1f, 0.15f);
		next.AddComponent<GetNextFrame>();
		manager.navigations = new[] { back, next };
		manager.dynamics = new[] { Art("DynamicLeft", modes, -20f), Art("DynamicMid", modes, 18f), Art("DynamicRight", modes, 8f) };
		Gui("Classic", null, 0.35f, 0.25f, 0.2f, 0.12f).AddComponent<ControlPlayClassic>();
		Gui("Advanced", null, 0.65f, 0.25f, 0.2f, 0.12f).AddComponent<ControlPlayAdvanced>();
		Obj("Touch").AddComponent<ControlTouch>();
	}

	static void InTotal()
	{
		// No Audio call here, so this level has no BGAudioController and no sound objects.
		var total = Obj("TotalScore").AddComponent<ControlTotalScoreEnd>();
		total.current = Text("CurrentDistance", 0.5f, 0.6f);
		total.high = Text("HighDistance", 0.5f, 0.45f);
		Gui("Menu", null, 0.3f, 0.1f, 0.2f, 0.12f).AddComponent<GetTouchMenu>();
		Gui("Replay", null, 0.7f, 0.1f, 0.2f, 0.12f).AddComponent<GetTouchReplay>();
		Obj("Touch").AddComponent<ControlTouch>();
	}

	// A road: a solid box with a checkfoot strip on its top and, at its right end, the check that
	// calls the next road when it passes the checkroad marker.
	static GameObject Road(float x, float y)
	{
		// At 30 wide and 1 tall, the road's top is 0.5 above its y. The CheckFoot strip at 0.6
		// with height 0.2 spans 0.5 to 0.7, resting on that top. CheckRoad at x 15 sits on the
		// right edge.
		GameObject road = Box(Art("Road", null, x, y, "road"), 30f, 1f, false);
		road.AddComponent<RoadControl>();
		Box(Obj("CheckFoot", road, 0, 0.6f, "checkfoot"), 30f, 0.2f, true);
		Box(Obj("CheckRoad", road, 15f, 0), 0.2f, 0.2f, true).AddComponent<GetCheckRoad>();
		return road;
	}

	static GameObject Player(float y, GameObject shot, GameObject dark, GameObject sword)
	{
		// Half the box height is 0.8, so Foot at -0.8 sits on the bottom edge. The scene player at
		// y -2.7 has its bottom at -3.5, which is the top of the road built at y -4, so it starts
		// standing on that road with its Foot overlapping the road's CheckFoot strip.
		GameObject player = Box(Obj("Player", null, -5.4f, y, "player"), 1f, 1.6f, false);
		// A Rigidbody with a solid collider is what the engine's physics moves and lands on solid
		// boxes. ControlPhysicPlayer supplies the downward force.
		player.AddComponent<Rigidbody>();
		GameObject graphic = Art("Graphic", player);
		var animation = graphic.AddComponent<AnimationTexture>();
		animation.colCount = animation.totalCells = 8;
		animation.rowNumber = 1;
		graphic.AddComponent<FlipTexture>();
		// The melee trigger is 2 wide and centred 1.5 ahead, so it reaches from 0.5 to 2.5 right
		// of the player's centre.
		GameObject mele = Box(Obj("AreaMele", player, 1.5f, 0, "mele"), 2f, 1.6f, true);
		mele.AddComponent<MeleGetEnemy>();
		Box(Obj("Foot", player, 0, -0.8f), 0.6f, 0.2f, true).AddComponent<GetFoot>();
		var control = player.AddComponent<ControlPlayer>();
		control.meleWeapon = mele;
		control.rangerWeapon = shot;
		control.powerDark = dark;
		control.powerSword = sword;
		control.speedDark = 300f;
		// Three points 0.8 ahead of the player, 0.4 apart vertically.
		control.gunner = new[] { Obj("Gunner0", player, 0.8f, 0.4f), Obj("Gunner1", player, 0.8f, 0), Obj("Gunner2", player, 0.8f, -0.4f) };
		control.skillCasts = new[] { Art("Cast1", player), Art("Cast2", player) };
		player.AddComponent<ControlPhysicPlayer>().jumpSpeed = 11f;
		return player;
	}

	static GameObject Enemy(string name, string type, float speed)
	{
		GameObject enemy = Obj(name);
		var control = enemy.AddComponent<ControlEnemy>();
		control.speed = speed;
		control.score = 10;
		control.type = type;
		var animation = Art("Graphic", enemy).AddComponent<EnemyAnimationTexture>();
		animation.colCount = animation.totalCells = 8;
		// Each enemy's hit box is this 0.8 trigger at the enemy's own position.
		Box(Obj("AreaFire", enemy), 0.8f, 0.8f, true).AddComponent<ControlPhysicEnemy>();
		// Only land enemies get the two probes, placed 0.3 to each side and 0.5 below the centre.
		if (type == "land")
		{
			Box(Obj("Left", enemy, -0.3f, -0.5f), 0.2f, 0.2f, true).AddComponent<ControlCheckTrapInLand>().type = "left";
			Box(Obj("Right", enemy, 0.3f, -0.5f), 0.2f, 0.2f, true).AddComponent<ControlCheckTrapInLand>().type = "right";
		}
		// Prefabbed last, once all children exist, because Prefab only takes out the children that
		// are attached when it runs.
		return Prefab(enemy);
	}

	static GameObject Item(string name)
	{
		// Items carry the item tag and the same RoadControl script as roads. Callers decide
		// whether to prefab them.
		GameObject item = Box(Art(name, null, 0, 0, "item"), 0.8f, 0.8f, true);
		item.AddComponent<RoadControl>();
		item.AddComponent<OpacityItem>().opc = 1f;
		return item;
	}

	static GameObject Point(string name, string type)
	{
		GameObject item = Item(name);
		var point = item.AddComponent<ControllItemPoint>();
		point.type = type;
		point.graphic = Art("Graphic", item);
		point.graphic.AddComponent<AnimationItems>();
		return Prefab(item);
	}

	static GameObject Power(string name, string type)
	{
		// Because its collider is a trigger, physics moves it by its velocity but never lands it
		// on a road.
		GameObject power = Box(Art(name, null, 0, 0, "ranger"), 0.6f, 0.6f, true);
		power.AddComponent<Rigidbody>();
		power.AddComponent<RangerGetEnemy>().type = type;
		return Prefab(power);
	}

	static void InGame()
	{
		// Only this road at x 5 stays in the scene; the one at 0 becomes the RoadLand template.
		// This road's CheckRoad ends up at x 20, on the CheckRoadPoint marker, so the two overlap
		// from the first frame's physics onward.
		Road(5f, -4f);
		GameObject roadLand = Prefab(Road(0, 0));
		Box(Obj("CheckRoadPoint", null, 20f, 0, "checkroad"), 0.2f, 10f, true);
		// A trigger 40 wide and 2 tall, spanning x -20 to 20 and y -8 to -6, below the roads.
		Box(Obj("Trap", null, 0, -7f), 40f, 2f, true).AddComponent<GetTrap>();
		Obj("VirateController").AddComponent<VibrateController>();
		Obj("Touch").AddComponent<ControlTouch>();
		// Named like a camera but given no camera component; ControlShake only moves its
		// transform.
		GameObject camera = Obj("Main Camera");
		GameObject bg1 = Art("BG1"), bg2 = Art("BG2");
		bg1.AddComponent<AnimationBackground>().speed = 0.05f;
		bg2.AddComponent<AnimationBackground>().speed = 0.1f;
		// Each object's clips are numbered from 1 in the order given, as ControlAudio's OnSetClip
		// reads them, and the first is the one loaded at the start.
		GameObject[] sounds = {
			Sound("SoundPlayer", "mele", "ranger"), Sound("SoundPlayer2", "mele", "ranger"), Sound("SoundSkill", "wave", "dragon"),
			Sound("SoundHurt", "hurt"), Sound("SoundCast", "cast"), Sound("SoundEnemy", "enemy1", "enemy2"),
			Sound("SoundDie", "creepdie", "creepdie2", "bossdie"), Sound("SoundBossSkill", "bossskill"), Sound("SoundPoint", "red", "blue"),
			Sound("SoundFood", "food"), Sound("SoundLife", "life"), Sound("SoundSkillKill", "skillkill"),
			Sound("SoundBossHurt", "bosshurt"), Sound("SoundBlood", "blood"), Sound("SoundGameOver", "gameover") };

		// Prefabbing before the components are added is fine here, because Prefab acts on
		// children, not components.
		GameObject explosion = Prefab(Art("Explosion"));
		explosion.AddComponent<ControlExplosion>();
		var explode = explosion.AddComponent<AnimationExplosion>();
		explode.colCount = explode.totalCells = 8;
		GameObject shot = Prefab(Box(Art("Shot", null, 0, 0, "ranger"), 0.5f, 0.3f, true));
		shot.AddComponent<RangerControl>().speed = 0.3f;
		shot.AddComponent<RangerGetEnemy>();
		GameObject dark = Power("PowerDark", "dark"), sword = Power("PowerSword", "sword");
		// The same builder makes both players: the one at y -2.7 plays now, and the one at 0 is
		// kept as mainPlayer for the manager. Both share the shot, dark and sword templates.
		Player(-2.7f, shot, dark, sword);
		GameObject mainPlayer = Prefab(Player(0, shot, dark, sword));

		GameObject wave = Prefab(Box(Art("WaveSkill", null, 0, 0, "mele"), 2f, 8f, true));
		wave.AddComponent<ControlSkillWave>();
		wave.AddComponent<MoveOfDmgSkill>();
		var waveAnimation = wave.AddComponent<AnimationWaveSkill>();
		waveAnimation.colCount = waveAnimation.totalCells = 8;
		GameObject dragon = Prefab(Box(Art("DragonSkill", null, 0, 0, "mele"), 3f, 3f, true));
		dragon.AddComponent<ControllSkillDragon>();
		// RotateSkill, BossSkill and Boss stay in the scene until the Prefab calls below. Those
		// calls come once every child is attached, since Prefab only removes children present when
		// it runs.
		GameObject rotate = Box(Obj("RotateSkill", null, 0, 0, "rotate"), 2f, 2f, true);
		var rotation = rotate.AddComponent<RotationSkillcontroller>();
		rotation.graphicR = Art("Graphic", rotate);
		rotation.graphicR.AddComponent<SkillAnimationTexture>().type = "rotate";

		GameObject bossSkill = Box(Obj("BossSkill", null, 0, 0, "enemy"), 1f, 1f, true);
		var skill = bossSkill.AddComponent<ControlSkillBoss>();
		skill.graphicSkill = Art("SkillGraphic", bossSkill);
		skill.graphicSkill.AddComponent<AnimationSkillBoss>();
		skill.graphicEnd = Art("EndGraphic", bossSkill);
		skill.graphicEnd.AddComponent<AnimationSkillBoss>().hasEnd = true;
		skill.childS = explosion;
		GameObject boss = Box(Obj("Boss", null, 0, 0, "boss"), 2f, 3f, true);
		var bossControl = boss.AddComponent<ControllBoss>();
		bossControl.explosion = explosion;
		bossControl.skillB = bossSkill;
		bossControl.graphics = Art("Graphic", boss);
		bossControl.graphics.AddComponent<EnemyAnimationTexture>();
		bossControl.bloodE = Obj("Blood", boss);
		bossControl.bloodE.AddComponent<ControlBloodBoss>();
		Art("BloodGraphic", bossControl.bloodE).AddComponent<AnimationBlood>().hasAutoEnd = true;
		Prefab(rotate);
		Prefab(bossSkill);
		Prefab(boss);
		GameObject lifeEffect = Prefab(Art("LifeEffect"));
		lifeEffect.AddComponent<ControllLifeEffection>();
		// Combo is not prefabbed; it stays in the scene together with its Graphic child.
		GameObject combo = Obj("Combo");
		GameObject comboGraphic = Art("Graphic", combo);
		comboGraphic.AddComponent<AnimationCombo>();
		combo.AddComponent<ControlCombo>().graphicC = comboGraphic;

		GameObject ammo = Prefab(Item("Ammo"));
		ammo.AddComponent<ItemRangerGetPlayer>().quantity = 3;
		GameObject health = Prefab(Item("Health"));
		health.AddComponent<ControlHeathItem>();
		GameObject rotateItem = Prefab(Item("RotateItem"));
		rotateItem.AddComponent<ItemRotateGetPlayer>();

		// GameManagement hosts the manager, distance, effect, score and shake scripts, and is the
		// parent of the on-screen control buttons.
		GameObject gm = Obj("GameManagement");
		GameObject jump = Gui("Jump", gm, 0.1f, 0.15f, 0.15f, 0.2f);
		jump.AddComponent<ControlJump>();
		GameObject attack = Gui("Attack", gm, 0.9f, 0.15f, 0.15f, 0.2f);
		attack.AddComponent<ControlMeleAttack>();
		GameObject waveButton = Gui("Wave", gm, 0.75f, 0.15f, 0.1f, 0.15f);
		waveButton.AddComponent<GetTouchWave>();
		GameObject dragonButton = Gui("Dragon", gm, 0.6f, 0.15f, 0.1f, 0.15f);
		dragonButton.AddComponent<GetTouchDragon>();
		GameObject bossHealth = Obj("BossHealth");

		var manager = gm.AddComponent<ManagerGameControll>();
		manager.lifePlayer = 3;
		manager.mainPlayer = mainPlayer;
		manager.JumpController = jump;
		manager.MeleController = attack;
		manager.RoadLand = roadLand;
		manager.hpBar = Gui("HPBar", null, 0.1165f, 0.92f, 0.112f, 0.029f);
		manager.reborn = Text("Lives", 0.05f, 0.85f);
		manager.ranger = Text("Ammo", 0.2f, 0.85f, null, "0");
		manager.rotateS = rotate;
		manager.dragonCtrl = dragonButton;
		manager.waveCtrl = waveButton;
		// Speeds are per fixed step: a land enemy at 0.08 shifts 0.08 left on each FixedUpdate.
		manager.miniEnemy = new[] { Enemy("LandEnemy", "land", 0.08f), Enemy("AirEnemy", "air", 0.1f), Enemy("AirEnemy2", "air", 0.06f) };
		// Health is listed twice, so the array has four entries for three prefabs.
		manager.items = new[] { ammo, rotateItem, health, health };
		manager.skillers = new[] { wave, dragon };
		// The counters are children of their buttons, placed 0.05 above each button's position.
		manager.quantitySSkill = new[] { Text("WaveCount", 0, 0.05f, waveButton), Text("DragonCount", 0, 0.05f, dragonButton) };
		manager.PowerPoint = new[] { Gui("PowerBlue", null, 0.298f, 0.93f, 0, 0.023f), Gui("PowerRed", null, 0.298f, 0.967f, 0, 0.023f) };
		manager.groupItems = new[] { Point("RedPoint", "red"), Point("BluePoint", "blue") };
		manager.speedRoad = -0.12f;
		// SpawnPlayer shares the players' x of -5.4 but sits higher, at y 2.
		manager.spawnPointPlayer = Obj("SpawnPlayer", null, -5.4f, 2f).transform;
		manager.spawnPointRoad = Obj("SpawnRoad", null, 36f, -4f).transform;
		manager.spawnPointEnemy = Obj("SpawnEnemy", null, 11f, -0.9f).transform;
		manager.spawnPointItems = Obj("SpawnItems", null, 11f, 1.5f).transform;
		// Centred at x -1 and 2 wide, the game-over cover spans -2 to 0, wholly left of the
		// viewport, where no touch can hit it.
		manager.gameOverBG = Gui("GameOverBG", null, -1f, 0.5f, 2f, 1f);
		manager.gameOverBG.AddComponent<GetTapGameOver>();
		manager.audioSG = sounds;

		var distances = gm.AddComponent<ControlDistances>();
		distances.distanceText = Text("Distance", 0.5f, 0.95f);
		distances.distanceCurrent = Gui("DistanceMarker", null, 0.6f, 0.88f, 0.02f, 0.02f);
		distances.bossGame = boss;
		distances.spawnBoss = Obj("SpawnBoss", null, 9f, 0);
		// BossHealth is at the origin, so HPBoss ends up at the viewport position given.
		distances.hpBoss = Gui("HPBoss", bossHealth, 0.5f, 0.192f, 0.33f, 0.02f);
		distances.heathBarController = bossHealth;
		distances.BG1 = bg1;
		distances.BG2 = bg2;
		var affection = gm.AddComponent<ControlAffactionOther>();
		affection.lifeEffect = lifeEffect;
		affection.hurtPlayer = Gui("HurtOverlay", null, 0.5f, 0.5f, 1f, 1f);
		affection.comboEffect = combo;
		gm.AddComponent<ControlScores>().scoreText = Text("Score", 0.8f, 0.95f, null, "0");
		gm.AddComponent<ControlShake>().cameraShake = camera;
	}
}
