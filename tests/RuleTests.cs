/*
 * Rule tests on top of Play's scene builder: aim limits and dead zones, map variants, miss and
 * friendly-fire outcomes, reload length in the multi-kill mission, car scoring and laps,
 * level-index wrapping, and stopping waves.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The rules, branches and error paths that the jobs rest on.
/// </summary>
public class RuleTests : Play {

	[Fact]
	public void Aim_StopsAtRotvalAndMayComeBack(){
		Start(0, 1);
		Input.axes["Horizontal"] = 1;
		Run(150);
		// Held input stops rotcy at ROTVAL, overshooting by less than one 0.4 step; ten frames
		// back at 0.4 a frame take it about 4 below.
		Assert.InRange(Player.rotcy, M.ROTVAL, M.ROTVAL + 0.4f);
		Input.axes["Horizontal"] = -1;
		Run(10);
		Assert.InRange(Player.rotcy, M.ROTVAL - 4, M.ROTVAL - 3.6f);
	}

	[Fact]
	public void Aim_IgnoresDragsInTheLeftStrip(){
		Start(0, 1);
		float roty = Player.roty;
		// A drag that ends in the left strip (x = 50) leaves yaw alone apart from sway.
		Drag(new Vector2(500, 300), new Vector2(50, 300));
		Assert.InRange(Player.roty - roty, -0.05f, 0.05f);
	}

	[Fact]
	public void MapBeyond400_HidesTheBorderAndAddsASecondGameBase(){
		Start(0, 2);
		Assert.False(GameObject.Find("BuildingBorder").transform.GetChild(2).gameObject.activeSelf);
		Transform second = GameObject.Find("GameBase(Clone)").transform;
		// Level 2 adds a second GameBase at x = 984, turned 180 degrees.
		Assert.Equal(new Vector3(984, 0, 0), second.position);
		Assert.Equal(180, second.eulerAngles.y, 0.01f);
		Assert.Equal(0, GameObject.Find("GameBase").transform.eulerAngles.y, 0.01f);
	}

	[Fact]
	public void Miss_SendsTheCrowdRunningAndRaisesTheDrain(){
		Start(0, 1);
		Fire();
		Animator opp = Opponent.GetChild(0).GetComponent<Animator>();
		Assert.True(opp.GetBool("IsRun"));
		Assert.False(opp.GetBool("IsInjured"));
		Assert.False(Player.mfire.gameObject.activeSelf);
		Assert.Equal(10, M.PLAYERLIFEDEC);
	}

	[Fact]
	public void MultiKill_MissKeepsTheDrainAndReloadTakes200Frames(){
		M.NombureOfOpponetKill = 2;
		Start(2, 0);
		for(int i = 0; i < 5; i++)
			Fire();
		// In the multi-kill mission, misses leave the drain at 2 instead of raising it to 10.
		Assert.Equal(2, M.PLAYERLIFEDEC);
		Fire();
		Assert.Equal(0, M.remBullate);
		// The reload here takes 199 frames after the emptying shot, 200 counting that shot's
		// frame.
		Run(198);
		Assert.Equal(0, M.remBullate);
		Run(1);
		Assert.Equal(5, M.remBullate);
	}

	[Fact]
	public void FriendShot_EndsLife(){
		Start(0, 1);
		Transform friend = Opponent.GetChild(2);
		Aim(Center(friend));
		Fire();
		Assert.True(friend.GetComponent<Animator>().GetBool("isDead"));
		// Shooting the friend kills it and drops life straight to zero without counting a kill.
		Assert.Equal(0, M.PLAYERLIFE);
		Assert.Equal(0, M.KillOpponet);
	}

	[Fact]
	public void Cars_OnlyTheFirstToFinishCounts(){
		Start(0, 10);
		Car first = Opponent.GetChild(1).GetComponent<Car>(), second = Opponent.GetChild(2).GetComponent<Car>();
		// Both cars are finished at once, but only the first adds to the kill count.
		first.oppLife = second.oppLife = 10;
		Run(40);
		Assert.Equal(1, M.KillOpponet);
		Assert.Null(first.transform.GetChild(0).GetChild(1).GetChild(0).GetComponent<Animator>());
		Assert.NotNull(second.transform.GetChild(0).GetChild(1).GetChild(0).GetComponent<Animator>());
	}

	[Fact]
	public void Car_LapsItsRoute(){
		Start(0, 1);
		Transform car = Opponent.GetChild(1);
		// After 1300 frames the car is still on its loop's leg, so it laps the route.
		Run(1300);
		Assert.InRange(car.position.x, 10, 205);
		Assert.Equal(36 - 27 * (car.position.x - 10) / 195, car.position.z, 0.1f);
	}

	[Fact]
	public void Levels_WrapAndFallBack(){
		PrimaryKillConstant primary = new PrimaryKillConstant();
		// Primary levels wrap after 36 and a negative index falls back to level 1.
		Assert.Equal(primary.Level(0), primary.Level(36));
		Assert.Equal(primary.Level(1), primary.Level(-1));
		WantedlConstant wanted = new WantedlConstant();
		// Wanted levels wrap after 10, so 11 is level 1 but 10 is not, and -3 falls back to 1.
		Assert.Equal(wanted.WantedLevel(1), wanted.WantedLevel(11));
		Assert.Equal(wanted.WantedLevel(1), wanted.WantedLevel(-3));
		Assert.NotEqual(wanted.WantedLevel(1), wanted.WantedLevel(10));
	}

	[Fact]
	public void RunSlow_StopsTheWaves(){
		M.NombureOfOpponetKill = 5;
		Start(2, 0);
		Opponent.GetComponent<Opponet>().RunSlow();
		// After RunSlow, 400 frames bring no wave beyond the first opponent.
		Run(400);
		Assert.Equal(1, Opponent.childCount);
	}
}
