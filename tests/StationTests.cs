using UnityEngine;
using Xunit;

// The engine's state is one for the whole process, as in the engine: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class StationTests
{
	readonly StationControlScript station = new GameObject("Station1").AddComponent<StationControlScript>();

	[Fact]
	public void layersGoInBottomUpAndAWrongKindChangesNothing()
	{
		Assert.Equal(0, station.placeIngred(3));
		Assert.Equal(1, station.placeIngred(0));
		Assert.Equal(0, station.placeIngred(0));
		Assert.Equal(1, station.placeIngred(3));
		Assert.Equal(1, station.placeIngred(1));
		Assert.False(station.isLasagnaReady());
		Assert.Equal(1, station.placeIngred(2));
		Assert.True(station.isLasagnaReady());
		Assert.Equal(0, station.placeIngred(0));
	}

	[Fact]
	public void resetStartsTheNextDishFromTheBottom()
	{
		foreach (int kind in new[] { 0, 3, 1, 2 })
		{
			station.placeIngred(kind);
		}
		station.resetReady();
		Assert.False(station.isLasagnaReady());
		Assert.Equal(0, station.placeIngred(3));
		Assert.Equal(1, station.placeIngred(0));
	}
}
