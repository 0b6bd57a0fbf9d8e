using UnityEngine;
using Xunit;

// The scripts keep their state in statics, so no two tests run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LevelTests
{
	// L19: the compression difference times the coefficient goes to the wheels, opposite signs.
	[Fact]
	public void AntiRollBarSharesTheCompressionDifference()
	{
		Game.Start();
		Game.Enter(Game.Single, Game.Level1);
		Wheel wheel1 = Game.Get("wheel1").GetComponent<Wheel>();
		Wheel wheel2 = Game.Get("wheel2").GetComponent<Wheel>();
		float difference = wheel1.compression - wheel2.compression;
		Game.Do("frames 1");
		Assert.True(difference > 0.3f);
		Assert.Equal(difference * 10000f, wheel1.suspensionForceInput, 1);
		Assert.Equal(-wheel1.suspensionForceInput, wheel2.suspensionForceInput);
	}
}
