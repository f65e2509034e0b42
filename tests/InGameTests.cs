/*
 * Plays the InGame level and checks the running game: scrolling roads and distance, jumping,
 * holding and flipping the player, attacks, items, skills, the boss and lost lives. Time moves on
 * through Engine.Run, and enemy and item prefabs come from the game manager's arrays, spawned at
 * or beside the player. The player is looked up by its tag each time, because a death replaces it
 * with a "Player(Clone)", and health is read back from the width of the HP bar.
 */
using UnityEngine;
using Xunit;

public class InGameTests : GameTest
{
	public InGameTests() : base("InGame") { }

	static ManagerGameControll Manager { get { return Find("GameManagement").GetComponent<ManagerGameControll>(); } }

	static GameObject Player { get { return GameObject.FindGameObjectWithTag("player"); } }

	/// <summary>
	/// A full bar is 0.112 wide and stands for 500, so a scale of 0.0896 reads 0.0896 / 0.112 × 500
	/// = 400.
	/// </summary>
	static float HP { get { return Find("HPBar").transform.localScale.x / 0.112f * 500f; } }

	static GameObject Spawn(GameObject prefab, Vector3 at) { return (GameObject)Object.Instantiate(prefab, at, Quaternion.identity); }

	static GameObject AtPlayer(GameObject prefab, float dx = 0) { return Spawn(prefab, Player.transform.position + new Vector3(dx, 0, 0)); }

	static void Hit()
	{
		// Drops miniEnemy[1] on the player and gives it a tenth of a second to touch; the tests
		// expect 100 health lost per call, so five calls empty the 500 bar.
		AtPlayer(Manager.miniEnemy[1]);
		Engine.Run(0.1f);
	}

	// Held by p above the gaps, with health that the enemies met there can't use up.
	static void KeepAlive()
	{
		// No KeyUp follows, so p stays held for the rest of the test.
		Engine.KeyDown("p");
		Player.GetComponent<ControlPlayer>().hp = 100000f;
	}

	// As if it fell through a gap.
	static void Fall()
	{
		// x of -5.4 is the player's starting x, and y of -5 puts it below the road.
		Player.transform.position = new Vector3(-5.4f, -5f, 0);
		Engine.Run(0.5f);
	}

	[Fact]
	public void RoadsScrollTheNextComesAtTheMarkerAndDistanceCounts()
	{
		GameObject[] roads = GameObject.FindGameObjectsWithTag("road");
		Assert.Equal(2, roads.Length);
		float x = roads[0].transform.position.x;
		Engine.Frame();
		// One frame moves a road 0.12 at the starting speed, that is 6 units a second at 0.02
		// seconds a frame.
		Assert.Equal(x - 0.12f, roads[0].transform.position.x, 3);
		Engine.Run(1f);
		Assert.InRange(int.Parse(Text("Distance")), 8, 12);
	}

	[Fact]
	public void RoadsSpeedUpAfterThirtySeconds()
	{
		// Held up with spare health so the player lives through all 40 seconds, gaps and the boss
		// included.
		KeepAlive();
		Engine.Run(40f);
		GameObject road = GameObject.FindGameObjectsWithTag("road")[0];
		float x = road.transform.position.x;
		Engine.Frame();
		// 0.248 a frame after 30 seconds, a little over twice the 0.12 of the start.
		Assert.Equal(x - 0.248f, road.transform.position.x, 3);
	}

	[Fact]
	public void DistanceCountsFromTheStartOfTheGameNotOfTheProgram()
	{
		// Thirty seconds on another level first: a distance counted from the program's start would
		// read far past 12, and a boss, due every 25 seconds, would already be out.
		Load("MainScreen");
		Engine.Run(30f);
		Load("InGame");
		Engine.Run(1f);
		Assert.InRange(int.Parse(Text("Distance")), 8, 12);
		Assert.Null(Find("Boss(Clone)"));
	}

	[Fact]
	public void SpaceAndTheJumpButtonJumpFromTheRoadAndItLandsAgain()
	{
		Engine.Run(0.3f);
		// Taken after 0.3 seconds, once the player stands on the road.
		float ground = Player.transform.position.y;
		Key("space");
		Engine.Run(0.2f);
		Assert.True(Player.transform.position.y > ground + 1);
		Engine.Run(1f);
		Assert.Equal(ground, Player.transform.position.y, 1);
		Tap("Jump");
		Engine.Run(0.2f);
		Assert.True(Player.transform.position.y > ground + 1);
	}

	[Fact]
	public void PHoldsThePlayerUpAndFFlipsIt()
	{
		Engine.KeyDown("p");
		Engine.Run(1f);
		Assert.Equal("(-5.40, 1.50, -1.00)", Player.transform.position.ToString());
		Engine.KeyUp("p");
		Engine.Run(0.3f);
		Assert.True(Player.transform.position.y < 1f);
		Engine.Run(1.2f);
		// Let go, it drops back to the road height of -2.7.
		Assert.Equal(-2.7f, Player.transform.position.y, 2);
		Key("f");
		Assert.Equal(-1f, Player.transform.Find("Graphic").localScale.x);
	}

	[Fact]
	public void MeleeKillsEnemiesForScoreComboAndSound()
	{
		Engine.Run(0.2f);
		AtPlayer(Manager.miniEnemy[1], 2f);
		AtPlayer(Manager.miniEnemy[2], 2.5f);
		Key("a");
		Engine.Run(0.5f);
		Assert.True(Logged("play mele on SoundPlayer2"));
		Assert.Equal(2, Count("play creepdie on SoundDie"));
		// Two kills at 10 points each.
		Assert.Equal("20", Text("Score"));
		Assert.NotNull(Find("Combo"));
	}

	[Fact]
	public void ComboCountsPickTheirBand()
	{
		GameObject combo = Find("GameManagement").GetComponent<ControlAffactionOther>().comboEffect;
		var graphic = combo.GetComponent<ControlCombo>().graphicC.GetComponent<AnimationCombo>();
		combo.SetActive(true);
		// Each pair is a combo count and the column it must select, sent in this order to the same
		// graphic.
		foreach (var (count, column) in new[] { (5, 1), (1, 1), (8, 2), (12, 3), (2, 0) })
		{
			combo.SendMessage("OnGetCombo", count);
			Assert.Equal(column, graphic.colNumber);
		}
	}

	[Fact]
	public void AmmoItemGivesThreeShotsAndTheLastRoundFires()
	{
		Engine.Run(0.1f);
		// items[0] gives three shots and 20 points.
		AtPlayer(Manager.items[0]);
		Engine.Run(0.5f);
		Assert.True(Logged("play food on SoundFood"));
		Assert.Equal("3", Text("Ammo"));
		Assert.Equal("20", Text("Score"));
		for (int i = 0; i < 3; i++)
		{
			Key("a");
			Engine.Run(0.3f);
		}
		Assert.Equal(3, Count("play ranger on SoundPlayer2"));
		Assert.Equal("0", Text("Ammo"));
	}

	[Fact]
	public void HoldingAttackChargesACastThatFiresOnRelease()
	{
		Transform cast1 = Player.transform.Find("Cast1"), cast2 = Player.transform.Find("Cast2");
		Engine.KeyDown("a");
		Engine.Run(1f);
		Assert.True(cast1.gameObject.activeSelf);
		Engine.KeyUp("a");
		Engine.Run(0.1f);
		Assert.False(cast1.gameObject.activeSelf);
		Assert.NotNull(Find("PowerDark(Clone)"));
		Engine.KeyDown("a");
		// Holding for 1 second shows Cast1; holding for 2.4 shows Cast2 and fires the sword
		// instead of the dark power.
		Engine.Run(2.4f);
		Assert.True(cast2.gameObject.activeSelf);
		Engine.KeyUp("a");
		Engine.Run(0.1f);
		Assert.NotNull(Find("PowerSword(Clone)"));
		Assert.Equal(3, Count("play cast on SoundCast"));
	}

	[Fact]
	public void EnemiesHurtThePlayerAndADeathCostsALife()
	{
		Engine.Run(0.1f);
		Hit();
		Assert.Equal(400f, HP, 0);
		Assert.True(Logged("Vibrate"));
		Assert.True(Logged("play hurt on SoundHurt"));
		Assert.True(Alpha("HurtOverlay") > 0);
		// Four more hits take the last 400, so one of the three lives goes.
		for (int i = 0; i < 4; i++)
			Hit();
		Assert.Equal("2", Text("Lives"));
		Engine.Run(0.5f);
		Assert.Equal("Player(Clone)", Player.name);
		// The clone starts at full health and answers the attack and jump keys.
		Assert.Equal(500f, HP, 0);
		Key("a");
		Assert.True(Logged("play mele on SoundPlayer"));
		float ground = Player.transform.position.y;
		Key("space");
		Engine.Run(0.2f);
		Assert.True(Player.transform.position.y > ground + 1);
	}

	[Fact]
	public void NoVibrationWhenItIsTurnedOff()
	{
		PlayerPrefs.SetInt("vibrate", 0);
		Hit();
		Assert.True(Logged("play hurt on SoundHurt"));
		Assert.False(Logged("Vibrate"));
	}

	[Fact]
	public void HealthItemsHealButNotPast500()
	{
		Hit();
		Hit();
		AtPlayer(Manager.items[2]);
		Engine.Run(0.1f);
		// Two hits leave 300; items[2] heals 150 up to 450, and the second one stops at 500
		// instead of 650.
		Assert.Equal(450f, HP, 0);
		AtPlayer(Manager.items[2]);
		Engine.Run(0.1f);
		Assert.Equal(500f, HP, 0);
		Hit();
		Assert.Equal(400f, HP, 0);
	}

	[Fact]
	public void PointItemsFillTheMeterIntoAChargeOnlyPast30()
	{
		AtPlayer(Manager.groupItems[1]);
		Engine.Run(0.5f);
		Assert.True(Logged("play blue on SoundPoint"));
		Assert.Equal("25", Text("Score"));
		// One blue point fills 1/30 of the meter's 0.108 width.
		Assert.Equal(0.108f / 30, Find("PowerBlue").transform.localScale.x, 4);
		for (int i = 0; i < 29; i++)
			Find("GameManagement").SendMessage("OnSetItemPoint", "blue");
		Assert.Null(Find("Wave"));
		Find("GameManagement").SendMessage("OnSetItemPoint", "blue");
		Assert.Equal("1", Text("WaveCount"));
	}

	[Fact]
	public void RotateItemSendsTheSkillAndThePlayerComesBackFiring()
	{
		AtPlayer(Manager.items[1]);
		Engine.Run(0.5f);
		Assert.NotNull(Find("RotateSkill(Clone)"));
		Assert.Equal(-3f, Player.transform.position.z);
		Engine.Run(10f);
		Assert.Null(Find("RotateSkill(Clone)"));
		Assert.Equal(0f, Player.transform.position.z);
		Assert.NotNull(Find("PowerDark(Clone)"));
	}

	static void Charge(string colour, int charges)
	{
		// 31 points make one charge, as the test above needs, so 62 make two.
		for (int i = 0; i < 31 * charges; i++)
			Find("GameManagement").SendMessage("OnSetItemPoint", colour);
	}

	[Fact]
	public void QAndWSpendWaveAndDragonCharges()
	{
		Charge("blue", 1);
		Charge("red", 1);
		Key("q");
		Assert.NotNull(Find("WaveSkill(Clone)"));
		Assert.True(Logged("play wave on SoundSkill"));
		Assert.Null(Find("Wave"));
		Engine.Run(1f);
		Key("w");
		Assert.NotNull(Find("DragonSkill(Clone)"));
		Assert.Null(Find("Dragon"));
	}

	[Fact]
	public void SpecialSkillsNeedAChargeAndRunOneAtATime()
	{
		Key("q");
		Assert.False(Logged("play wave on SoundSkill"));
		Charge("blue", 2);
		Key("q");
		// This press comes while the first wave still runs, so it plays no sound and one of the
		// two charges is left.
		Key("q");
		Assert.Equal(1, Count("play wave on SoundSkill"));
		Assert.Equal("1", Text("WaveCount"));
	}

	[Fact]
	public void ABossComesEvery25SecondsTakesDamageAndGivesALifeWhenKilled()
	{
		KeepAlive();
		Engine.Run(25.4f);
		GameObject boss = Find("Boss(Clone)");
		Assert.NotNull(boss);
		Assert.NotEqual(Vector3.zero.ToString(), Find("Main Camera").transform.position.ToString());
		Spawn(Player.GetComponent<ControlPlayer>().rangerWeapon, boss.transform.position);
		Engine.Run(0.1f);
		// One ranger shot takes 5 of the boss's 500 health, so its 0.33 wide bar shrinks to 0.33 ×
		// 495 / 500.
		Assert.Equal(0.33f * 495 / 500, Find("HPBoss").transform.localScale.x, 4);
		Assert.True(Logged("play blood on SoundBlood"));
		Find("GameManagement").SendMessage("OnSetCurrentHPB", 500f);
		Engine.Run(3.5f);
		Assert.Null(Find("Boss(Clone)"));
		Assert.Null(Find("BossHealth"));
		// Killing the boss adds a life, 3 to 4.
		Assert.Equal("4", Text("Lives"));
		Assert.True(Logged("play life on SoundLife"));
	}

	[Fact]
	public void FallingIntoTheTrapCostsALife()
	{
		Fall();
		Assert.Equal("2", Text("Lives"));
		Assert.NotNull(Player);
	}

	[Fact]
	public void TheLastDeathEndsTheGameSavesTheDistanceAndOpensTheTotals()
	{
		// No lives left, so the next fall ends the game.
		Manager.lifePlayer = 0;
		Engine.Run(1f);
		Fall();
		Assert.True(Logged("play gameover on SoundGameOver"));
		Assert.Equal(int.Parse(Text("Distance")), PlayerPrefs.GetInt("distance"));
		Engine.Run(1.5f);
		Assert.True(Find("GameOverBG").transform.position.x >= 0);
		Engine.Run(5f);
		Assert.Equal("InTotal", Application.loadedLevelName);
	}
}
