/*
 * Checks the level's traffic spawner after loading Level1NewEnv. After three seconds there is one
 * car per lane, at x -22, -18, -14 and -9 with z between 200 and 250, and four more come just
 * after six seconds. No cars come while the static NoOfVehiclesOnRoad is 8. Hidden turns the
 * renderers under the spawner off and back on.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SpawnerTests : GameTest
{
	public SpawnerTests()
	{
		Load("Level1NewEnv");
	}

	[Fact]
	public void SpawnerPutsACarInEachLaneEveryThreeSeconds()
	{
		Run(3);
		GameObject[] cars = GameObject.FindGameObjectsWithTag("Traffic");
		Assert.Equal(new float[] { -22, -18, -14, -9 }, cars.Select(car => car.transform.position.x).OrderBy(x => x));
		Assert.All(cars, car => Assert.InRange(car.transform.position.z, 200, 250));
		Assert.Equal(4, LaneWiseSpawnTraffic.NoOfVehiclesOnRoad);
		Run(2.9f);
		Assert.Equal(4, GameObject.FindGameObjectsWithTag("Traffic").Length);
		Run(0.2f);
		Assert.Equal(8, GameObject.FindGameObjectsWithTag("Traffic").Length);
	}

	[Fact]
	public void SpawnerAddsNoCarsWhileEightAreOnTheRoad()
	{
		LaneWiseSpawnTraffic.NoOfVehiclesOnRoad = 8;
		Run(3.1f);
		Assert.Empty(GameObject.FindGameObjectsWithTag("Traffic"));
	}

	[Fact]
	public void HiddenHidesAndShowsTheSpawnersRenderers()
	{
		LaneWiseSpawnTraffic spawner = Find<LaneWiseSpawnTraffic>("Rider");
		Renderer bike = Find<Renderer>("Bike");
		spawner.Hidden(true, 0);
		Assert.False(bike.enabled);
		bike.enabled = true;
		Run(0.2f);
		Assert.False(bike.enabled);
		spawner.Hidden(false, 0);
		Assert.True(bike.enabled);
	}
}
