/*
 * Tests that each build one mission and level through Play's Start, which runs twelve frames, then
 * drive real frames with key, axis and touch input and assert on the scene, the static M counters
 * and the scripts' fields. Counts that depend on time are given as frame counts: life falls one
 * point a frame while playing, so twelve start frames leave 4000 - 12.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// One short test a job of the design.
/// </summary>
public class JobTests : Play {

	/// <summary>
	/// The right-hand finger bone of the character rig; the tests assert that exactly one object
	/// hangs under it.
	/// </summary>
	const string FingerR = "Armature/Heaps/Spine/Cheast/Shoulder.R/UpperArm.R/LowerArm.R/Hand.R/Finger.R";

	[Fact]
	public void PrimaryMissionStart_PlacesTheLevelTable(){
		Start(0, 22);
		// Mission 0, level 22 expects these six opponents, in child order: four "oppYaxis"
		// targets, then a friend and a car.
		string[] tags = { "oppYaxis", "oppYaxis", "oppYaxis", "oppYaxis", "friend", "car" };
		Assert.Equal(tags.Length, Opponent.childCount);
		for(int i = 0; i < tags.Length; i++)
			Assert.Equal(tags[i], Opponent.GetChild(i).tag);
		// The third target is placed at height 16.
		Assert.Equal(16, Opponent.GetChild(2).position.y);
		Assert.Equal(1, Opponent.GetChild(4).Find(FingerR).childCount);
		Assert.True(Opponent.GetChild(4).GetComponent<Animator>().GetBool("IsFire"));
		// The car in this level is scenery: it has no Car script and no Animator at that nested
		// child.
		Transform parked = Opponent.GetChild(5);
		Assert.Null(parked.GetComponent<Car>());
		Assert.Null(parked.GetChild(0).GetChild(1).GetChild(0).GetComponent<Animator>());
		Assert.Equal(new Vector3(140, 1, -265), parked.position);
		// The kill target is 4, one for each "oppYaxis" opponent.
		Assert.Equal(4, M.NombureOfOpponetKill);
		Assert.Equal(new Vector3(150, 50, -150), Player.transform.position);
		// Aim is checked with a tolerance of half a degree because it sways by 0.02 a frame (see
		// the aim test).
		Assert.Equal(15, Player.rotx, 0.5f);
		Assert.Equal(210, Player.roty, 0.5f);
		Assert.Equal(4000 - 12, M.PLAYERLIFE);
		Assert.Equal("Kill kidnaper", GameObject.Find("Canvas").GetComponent<GamePLay>().mTXT_Target.text);
		// The game-over screen shows the first entry of the primary table's TargetStr2.
		Assert.Equal(new PrimaryKillConstant().TargetStr2[0], GameObject.Find("GameOver").transform.GetChild(0).GetChild(2).GetComponent<Text>().text);
		Assert.True(GameObject.Find("BuildingBorder").transform.GetChild(2).gameObject.activeSelf);
		Assert.Equal(90, GameObject.Find("GameBase").transform.eulerAngles.y, 0.01f);
	}

	[Fact]
	public void WantedMissionStart_PlacesTheWantedTable(){
		// Mission 3 is the wanted mission: nine opponents with a kill target of 1, and starting
		// life 500, of which the start frames drain 12.
		Start(3, 0);
		Assert.Equal(9, Opponent.childCount);
		Assert.Equal("oppYaxis", Opponent.GetChild(0).tag);
		Assert.Equal(new Vector3(43, 50, -370), Opponent.GetChild(0).position);
		Assert.Equal(1, Opponent.GetChild(0).Find(FingerR).childCount);
		Assert.Equal("car", Opponent.GetChild(1).tag);
		// Element 7 of the car at child 2 must equal row 2, column 7 of the wanted table's carArr.
		Assert.Equal(new WantedlConstant().carArr[2, 7], Opponent.GetChild(2).GetComponent<Car>().mArr[7]);
		Assert.Equal("friend", Opponent.GetChild(8).tag);
		Assert.Equal(1, M.NombureOfOpponetKill);
		Assert.Equal(new Vector3(-57, 100, -310), Player.transform.position);
		Assert.Equal(121, Player.roty, 0.5f);
		Assert.Equal(500 - 12, M.PLAYERLIFE);
		Assert.Equal("Kill Snipers", GameObject.Find("Canvas").GetComponent<GamePLay>().mTXT_Target.text);
	}

	[Fact]
	public void MultiKill_SpawnsWavesUntilTwiceTheTarget(){
		// The kill target is set before the scene is built.
		M.NombureOfOpponetKill = 2;
		Scene.Build(2, 29);
		Run(1);
		Assert.Equal(new Vector3(-360, 60, 70), Player.transform.position);
		// One frame has drained one point from a starting life of 100.
		Assert.Equal(100, M.PLAYERLIFE + 1);
		Assert.Equal(1, Opponent.childCount);
		// With a target of 2, waves stop at twice that: 1 + 3 = 4 opponents after three wave
		// intervals of 142 frames, and two more intervals add none.
		Run(142 * 3);
		Assert.Equal(4, Opponent.childCount);
		Run(142 * 2);
		Assert.Equal(4, Opponent.childCount);
		Transform opp = Opponent.GetChild(0);
		Assert.Equal("opp", opp.tag);
		// The spawned opponent lands inside a small square around (-390, 40).
		Assert.InRange(opp.position.x, -395, -386);
		Assert.InRange(opp.position.z, 35, 44);
		Assert.Equal(1, opp.Find(FingerR).childCount);
		Assert.Equal("Controller0", opp.GetComponent<Animator>().runtimeAnimatorController.name);
	}

	[Fact]
	public void Aim_FollowsAxesDragsAndSways(){
		// Start plus 18 frames makes 30 frames, after which a single frame must move both angles
		// by exactly the 0.02 sway.
		Start(0, 1);
		Run(18);
		float rotx = Player.rotx, roty = Player.roty;
		Run(1);
		Assert.Equal(0.02f, System.Math.Abs(Player.rotx - rotx), 0.0001f);
		Assert.Equal(0.02f, System.Math.Abs(Player.roty - roty), 0.0001f);
		roty = Player.roty;
		// A held Horizontal axis gives 10 degrees over 25 frames, a net 0.4 a frame; the axes are
		// cleared so that later frames have no input.
		Input.axes["Horizontal"] = 1;
		Run(25);
		Input.axes.Clear();
		Assert.Equal(roty + 10, Player.roty, 0.001f);
		rotx = Player.rotx;
		roty = Player.roty;
		// A drag 100 pixels right and 100 up must add 6.5 degrees of yaw and 10.83 of pitch.
		Drag(new Vector2(500, 300), new Vector2(600, 200));
		Assert.Equal(roty + 6.5f, Player.roty, 0.03f);
		Assert.Equal(rotx + 10.83f, Player.rotx, 0.03f);
		// After 40 frames the body's yaw has caught up with roty to within 0.2 degree.
		Run(40);
		Assert.Equal(Player.roty, Player.transform.eulerAngles.y, 0.2f);
	}

	[Fact]
	public void Fire_InjuresThenKillsAndCounts(){
		// Level 7, child 2: the first hit only injures, and the third kills and counts.
		Start(0, 7);
		Transform opp = Opponent.GetChild(2);
		Animator anim = opp.GetComponent<Animator>();
		Aim(Center(opp));
		Fire();
		Assert.True(anim.GetBool("IsInjured"));
		Assert.True(Player.mfire.gameObject.activeSelf);
		// The muzzle flash is placed within about 3 units of the point hit.
		Assert.True(Vector3.Distance(Player.mfire.transform.position, Center(opp)) <= 3.01f);
		Assert.True(Player.GetComponent<AudioSource>().isPlaying);
		Assert.Equal(0, M.KillOpponet);
		Fire();
		Fire();
		Assert.True(anim.GetBool("isDead"));
		Assert.Equal(1, M.KillOpponet);
		// 101 frames later the opponent is destroyed, and a destroyed object tests as false.
		Run(101);
		Assert.False(opp);
	}

	[Fact]
	public void Ammo_GreysAShotAndReloads(){
		Start(0, 1);
		Transform icons = GamePlayScr(3).GetChild(0);
		Fire();
		// The last icon (index 4) greys first, so with 5 rounds the icon index equals the rounds
		// left.
		Assert.Equal(4, M.remBullate);
		Assert.Equal(Color.gray, icons.GetChild(4).GetComponent<Image>().color);
		Assert.Equal(Color.white, icons.GetChild(3).GetComponent<Image>().color);
		for(int i = 0; i < 4; i++)
			Fire();
		Assert.Equal(0, M.remBullate);
		Assert.True(GamePlayScr(4).gameObject.activeSelf);
		// The reload lasts exactly 50 frames: still empty after 49, full on the 50th.
		Run(49);
		Assert.Equal(0, M.remBullate);
		Run(1);
		Assert.Equal(5, M.remBullate);
		Assert.False(GamePlayScr(4).gameObject.activeSelf);
		Assert.Equal(Color.white, icons.GetChild(0).GetComponent<Image>().color);
	}

	[Fact]
	public void FinalKill_FliesTheBulletCameraThenCompletes(){
		// In level 1 the second shot is the final kill, and it launches a bullet that the camera
		// rides.
		Start(0, 1);
		Transform opp = Opponent.GetChild(0);
		Aim(Center(opp));
		Fire();
		Fire();
		ThirdPersonCamera mTPC = GameObject.Find("MainCamera").GetComponent<ThirdPersonCamera>();
		Transform bullet = GameObject.Find("Bullet(Clone)").transform;
		Assert.Equal(bullet.Find("BCam"), mTPC.lookAtPos);
		// Slow motion: the target's animator is frozen, another opponent plays at 0.1, and HUD
		// child 0 is hidden.
		Assert.Equal(0, opp.GetComponent<Animator>().speed);
		Assert.Equal(0.1f, Opponent.GetChild(2).GetComponent<Animator>().speed);
		Assert.False(GamePlayScr(0).gameObject.activeSelf);
		Assert.True(Player.transform.GetChild(0).GetChild(0).gameObject.activeSelf);
		// After 100 frames both the player camera and the main camera sit within one unit of the
		// bullet's BCam.
		Run(100);
		Assert.True(Vector3.Distance(GameObject.Find("PlayerCamera").transform.position, mTPC.lookAtPos.position) < 1);
		Assert.True(Vector3.Distance(mTPC.transform.position, mTPC.lookAtPos.position) < 1);
		Assert.Equal(0, M.KillOpponet);
		// The kill only counts once the bullet is gone, 660 frames later; lookAtPos is destroyed
		// along with it.
		Run(660);
		Assert.False(bullet);
		Assert.Equal(1, M.KillOpponet);
		Assert.False(mTPC.lookAtPos);
		// After 200 more frames the camera is back at the player's child 2.
		Run(200);
		Assert.True(Vector3.Distance(mTPC.transform.position, Player.transform.GetChild(2).position) < 1);
	}

	[Fact]
	public void LifeDrain_TakesEachPlayingFrameUntilZero(){
		Start(0, 1);
		Run(10);
		// The 12 start frames plus 10 more give 22 points drained.
		Assert.Equal(4000 - 22, M.PLAYERLIFE);
		// Life stops at zero rather than going below it: 3 points over 5 frames give 0.
		M.PLAYERLIFE = 3;
		Run(5);
		Assert.Equal(0, M.PLAYERLIFE);
		// Fifteen points, a shot's frame and one more frame also end at 0.
		M.PLAYERLIFE = 15;
		Fire();
		Run(1);
		Assert.Equal(0, M.PLAYERLIFE);
	}

	[Fact]
	public void Pause_StopsPlayUntilResumed(){
		Start(0, 1);
		// Pause sets GameScreen to 7 and shows panel 6; during the paused frames neither life nor
		// the car changes.
		Player.PauseScreen(0);
		Assert.Equal(7, M.GameScreen);
		Assert.True(GamePlayScr(6).gameObject.activeSelf);
		int life = M.PLAYERLIFE;
		Vector3 car = Opponent.GetChild(1).position;
		Run(10);
		Assert.Equal(life, M.PLAYERLIFE);
		Assert.Equal(car, Opponent.GetChild(1).position);
		// After resuming, one frame drains a point and moves the car again.
		Player.PauseScreen(1);
		Assert.False(GamePlayScr(6).gameObject.activeSelf);
		Run(1);
		Assert.Equal(life - 1, M.PLAYERLIFE);
		Assert.NotEqual(car, Opponent.GetChild(1).position);
	}

	[Fact]
	public void Zoom_SetsBothCamerasAndTheScope(){
		Start(0, 1);
		ThirdPersonCamera mTPC = GameObject.Find("MainCamera").GetComponent<ThirdPersonCamera>();
		Assert.Equal(60, Application.targetFrameRate);
		mTPC.SouundZoom();
		// Setting the slider value calls its listeners at once, so no frame is needed before these
		// checks: 0.5 gives a field of view of 35 on both cameras and swaps the scope images.
		mTPC.mSlider.value = 0.5f;
		Assert.Equal(35, mTPC.GetComponent<Camera>().fieldOfView);
		Assert.Equal(35, GameObject.Find("PlayerCamera").GetComponent<Camera>().fieldOfView);
		Assert.False(Player.transform.GetChild(1).gameObject.activeSelf);
		Assert.False(mTPC.mTF_Zoom.GetChild(0).gameObject.activeSelf);
		Assert.True(mTPC.mTF_Zoom.GetChild(1).gameObject.activeSelf);
		AudioSource sound = mTPC.GetComponent<AudioSource>();
		Assert.True(sound.isPlaying);
		Run(30);
		// Moving the slider after 30 frames stops the zoom sound.
		mTPC.mSlider.value = 0.3f;
		Assert.False(sound.isPlaying);
	}

	[Fact]
	public void Car_DrivesTakesShotsSpinsOutAndCounts(){
		Start(0, 8);
		Transform car = Opponent.GetChild(1);
		Assert.Equal("oppcar", car.tag);
		// After 100 frames the car is on the straight leg from (10, 36) to (205, 9), where z = 36
		// - 27(x - 10)/195; for example, at x = 107.5, z = 22.5.
		Run(100);
		Assert.InRange(car.position.x, 60, 205);
		Assert.Equal(36 - 27 * (car.position.x - 10) / 195, car.position.z, 0.1f);
		for(int i = 0; i < 3; i++){
			Aim(Center(car));
			Fire();
		}
		// Three hits leave oppLife at 10, and the kill is only counted 40 frames later.
		Assert.Equal(10, car.GetComponent<Car>().oppLife);
		Assert.Equal(0, M.KillOpponet);
		Run(40);
		Assert.Equal(1, M.KillOpponet);
		Assert.Null(car.GetChild(0).GetChild(1).GetChild(0).GetComponent<Animator>());
		// A further shot at the finished car does not count it again.
		Aim(Center(car));
		Fire();
		Assert.Equal(1, M.KillOpponet);
		Vector3 stopped = car.position;
		// A bullet placed on the stopped car is destroyed within one frame and does not move the
		// car.
		GameObject bullet = Object.Instantiate(Player.bulletPrefab, stopped, Quaternion.identity);
		Run(1);
		Assert.False(bullet);
		Assert.Equal(stopped, car.position);
	}

	[Fact]
	public void Crowd_RunsRunsSlowAndStops(){
		Start(0, 1);
		Opponet mOpponet = Opponent.GetComponent<Opponet>();
		Animator walking = Opponent.GetChild(3).GetComponent<Animator>();
		// The walking opponent is forced into the Walk state so that Run, RunSlow and StopNow each
		// treat it differently from the others.
		walking.Play("Base Layer.Walk");
		mOpponet.Run();
		Assert.True(Opponent.GetChild(0).GetComponent<Animator>().GetBool("IsRun"));
		// Run also raises the drain to 10 a frame.
		Assert.Equal(0.5f, Opponent.GetChild(2).GetComponent<Animator>().speed);
		Assert.False(walking.GetBool("IsRun"));
		Assert.Equal(10, M.PLAYERLIFEDEC);
		mOpponet.RunSlow();
		Assert.Equal(0.1f, walking.speed);
		Animator dying = Opponent.GetChild(0).GetComponent<Animator>();
		dying.Play("Base Layer.Death");
		// StopNow slows walkers to 0.01 but leaves a dying animation at 0.1.
		mOpponet.StopNow();
		Assert.Equal(0.01f, walking.speed);
		Assert.Equal(0.1f, dying.speed);
	}

	[Fact]
	public void Kidnapper_HoldsItsLeftHandToTheGun(){
		Start(0, 1);
		GameObject opp = Opponent.GetChild(0).gameObject;
		GameObject gun = Object.Instantiate(Opponent.GetComponent<Opponet>().mGOWaepon.GetChild(1).gameObject, new Vector3(200, 7, 250), Quaternion.identity);
		// With Kidnaper given a gun, one frame later the left-hand IK goal sits on that gun.
		opp.AddComponent<Kidnaper>().cOppGun = gun;
		Run(1);
		Assert.Equal(gun.transform.position, opp.GetComponent<Animator>().GetIKPosition(AvatarIKGoal.LeftHand));
	}

	[Fact]
	public void FloorBlood_WaitsGrowsAndFollows(){
		Start(0, 1);
		Transform opp = Opponent.GetChild(0);
		Transform blood = Player.mFloorBlood.transform;
		Assert.False(blood.gameObject.activeSelf);
		// After 51 frames the blood is at scale 0.1, and 10 frames later at 0.11, which is 0.001 a
		// frame; it sits 3 units above the opponent.
		Player.setBloodVisible(opp);
		Run(51);
		Assert.Equal(0.1f, blood.localScale.x);
		Run(10);
		Assert.Equal(0.11f, blood.localScale.x, 4);
		Assert.Equal(opp.position + new Vector3(0, 3, 0), blood.position);
	}

	[Fact]
	public void MenuCamera_OrbitsItsTarget(){
		// No mission is started: the orbiting camera and its target at the origin are all there
		// is.
		UICamera2 orbit = new GameObject("UICamera").AddComponent<UICamera2>();
		orbit.target = new GameObject("Menu").transform;
		Run(50);
		Vector3 at = orbit.transform.position;
		// After 50 frames the camera is still sqrt(150² + 450²) ≈ 474.3 from the target and 1
		// degree round from +z, which is 0.02 degree a frame, and it faces the target.
		Assert.Equal(new Vector3(0, 150, 450).magnitude, at.magnitude, 2);
		Assert.Equal(1, System.Math.Atan2(at.x, at.z) * 180 / System.Math.PI, 0.01);
		Assert.True(Vector3.Dot(orbit.transform.forward, at.normalized) < -0.999f);
	}

	[Fact]
	public void TestMover_GoesAndComesBack(){
		GameObject mover = new GameObject("Test");
		mover.AddComponent<TestScr>();
		// Starting at z = 498, the mover must end five frames later at exactly 499.
		mover.transform.position = new Vector3(0, 0, 498);
		Run(5);
		Assert.Equal(499, mover.transform.position.z);
	}
}
