/*
 * Checks that the Data class's saved number lists read back as written and that its rate check
 * comes true once on a counted call.
 */
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class DataTests
{
	public DataTests()
	{
		// A new random folder under the temp directory each time, so numbers saved by one test
		// don't reach the next.
		Engine.Reset(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()));
	}

	[Fact]
	public void SavedNumbersReadBackAndSaveToFileWritesZeros()
	{
		Data.SaveData(Data._linkRate, new[] { 1, 0, 3, 5 });
		Assert.Equal(new[] { 1, 0, 3, 5 }, Data.ReadData(Data._linkRate));
		Data.saveToFile(Data._LinkChallenges, 3);
		Assert.Equal(new[] { 0, 0, 0 }, Data.ReadData(Data._LinkChallenges));
		Assert.Equal(new int[8], Data.ReadData("none.txt"));
	}

	[Fact]
	public void CheckRateIsTrueOnceWhenFiftyCallsAreCounted()
	{
		// The first call starts the count at 1, so the count reads 50 on the 51st call.
		for (int call = 1; call <= 50; call++)
			Assert.False(Data.CheckRate(), "call " + call);
		Assert.True(Data.CheckRate());
		Assert.False(Data.CheckRate());
	}
}
