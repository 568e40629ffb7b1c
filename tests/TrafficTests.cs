/*
 * Tests for traffic car behaviour. Each test places cars with Car and obstacles with Block,
 * advances time with Run or Engine.Frame, and then checks the results. The checks cover position,
 * indicator objects, destroyed objects, log text or the static
 * LaneWiseSpawnTraffic.NoOfVehiclesOnRoad counter. The constructor adds a box tagged playerFatGuy
 * at x -16 before every test.
 */
using UnityEngine;
using Xunit;

public class TrafficTests : GameTest
{
	public TrafficTests()
	{
		Levels.Box("Rider", "playerFatGuy", new Vector3(-16, 0.5f, 0), new Vector3(1, 2, 2));
	}

	static AITrafficMove Car(float x, float z)
	{
		GameObject car = Levels.Car();
		// Cars start at height 5, the same height Block uses, so obstacles sit level with them.
		car.transform.position = new Vector3(x, 5, z);
		return car.GetComponent<AITrafficMove>();
	}

	static GameObject Block(float x, float z, string tag = "Untagged")
	{
		return Levels.Box("Block", tag, new Vector3(x, 5, z), new Vector3(2, 2, 4));
	}

	[Fact]
	public void CarDrivesForwardBySpeed()
	{
		Transform car = Car(-18, 50).transform;
		Transform carRightOfZero = Car(18, 50).transform;
		Run(1);
		// Going from z 50 to about 85 in one second means roughly 35 units per second, checked to
		// one decimal place.
		Assert.Equal(85, car.position.z, 1);
		Assert.Equal(-18, car.position.x);
		Assert.Equal(18, carRightOfZero.position.x);
	}

	[Fact]
	public void CarBlockedAheadAndOnBothSidesStandsStillUntilOneSecondAfter()
	{
		Transform car = Car(-18, 50).transform;
		GameObject ahead = Block(-18, 60, "Hurdels");
		Block(-22, 50);
		Block(-14, 50);
		Run(0.02f);
		Assert.Equal(50, car.position.z);
		Object.Destroy(ahead);
		// After the block ahead is destroyed, the car still holds z 50 through 0.9 s and only
		// moves once 1.1 s have passed.
		Run(0.9f);
		Assert.Equal(50, car.position.z);
		Run(0.2f);
		Assert.True(car.position.z > 50);
	}

	[Fact]
	public void CarBlockedAheadWithOneSideFreeOnlyLogs()
	{
		Transform car = Car(-18, 50).transform;
		Block(-18, 60, "Traffic");
		Block(-14, 50);
		Run(0.02f);
		// At 35 units per second, 0.02 s gives 0.7 units, so 50.7 shows the car kept driving.
		Assert.Equal(50.7, car.position.z, 1);
		Assert.Contains("Left Before HornListener", log.ToString());
	}

	[Fact]
	public void CarFarFromTheRiderLeavesTheRoad()
	{
		Car(-18, 600);
		// The counter starts at 4 so that a drop to 3 shows exactly one removal.
		LaneWiseSpawnTraffic.NoOfVehiclesOnRoad = 4;
		Engine.Frame(2);
		Assert.Null(GameObject.Find("Car"));
		Assert.Equal(3, LaneWiseSpawnTraffic.NoOfVehiclesOnRoad);
	}

	[Fact]
	public void CarPicksUpAPowerCube()
	{
		Car(-18, 50);
		Levels.Box("Cube", "PowerCube", new Vector3(-18, 5, 55), new Vector3(1, 1, 1), true);
		Run(0.5f);
		Assert.Null(GameObject.Find("Cube"));
	}

	[Fact]
	public void DestroyTrafficGoesWithinTwentyOfTheDistanceCalculator()
	{
		new GameObject("DistanceCalculator");
		// Near at z 10 is within 20 of the calculator at the origin, while Far at z 30 is not.
		Levels.Add<DestroyTraffic>("Near").transform.position = new Vector3(0, 0, 10);
		Levels.Add<DestroyTraffic>("Far").transform.position = new Vector3(0, 0, 30);
		LaneWiseSpawnTraffic.NoOfVehiclesOnRoad = 4;
		Engine.Frame(2);
		Assert.Null(GameObject.Find("Near"));
		Assert.NotNull(GameObject.Find("Far"));
		Assert.Equal(3, LaneWiseSpawnTraffic.NoOfVehiclesOnRoad);
	}

	[Fact]
	public void HornedCarWithTheRightBlockedSignalsAndSlidesOneLaneLeft()
	{
		AITrafficMove car = Car(-18, 50);
		Block(-14, 50);
		Run(0.02f);
		car.Horn_Listner();
		Assert.True(car.IndicatorLeft.activeSelf);
		Run(2);
		// The car moves from x -18 to about -22.6, one lane left.
		Assert.InRange(car.transform.position.x, -22.7f, -22.5f);
		Assert.False(car.IndicatorLeft.activeSelf);
		car.Horn_Listner();
		Run(2);
		Assert.InRange(car.transform.position.x, -22.7f, -22.5f);
	}

	[Theory]
	[InlineData(-14, -22.5f)]
	[InlineData(-22, -13.5f)]
	public void HornedCarsWithOneSideBlockedSlideOneLaneToTheOtherWhicheverSideTheyPick(float blocked, float lane)
	{
		AITrafficMove[] cars = new AITrafficMove[6];
		for (int i = 0; i < cars.Length; i++)
		{
			// Cars are spaced 50 apart along z, each with its own block beside it.
			cars[i] = Car(-18, 50 * i);
			Block(blocked, 50 * i);
		}
		Run(0.02f);
		foreach (AITrafficMove car in cars)
		{
			car.Horn_Listner();
		}
		Run(2);
		Assert.All(cars, car => Assert.InRange(car.transform.position.x, lane - 0.2f, lane + 0.2f));
		Assert.All(cars, car => Assert.False(car.IndicatorLeft.activeSelf || car.IndecatorRight.activeSelf));
	}

	[Fact]
	public void HornedCarWithBothSidesBlockedKeepsItsLane()
	{
		AITrafficMove car = Car(-18, 50);
		Block(-22, 50);
		Block(-14, 50);
		Run(0.02f);
		car.Horn_Listner();
		Run(2);
		Assert.Equal(-18, car.transform.position.x);
		Assert.False(car.IndicatorLeft.activeSelf || car.IndecatorRight.activeSelf);
	}
}
