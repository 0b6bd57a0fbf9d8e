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
		PlayerLoop.objects.Clear();
		new GameObject("ground").AddComponent<Collider>().size = new Vector3(10, 1, 10);
		GameObject body = new GameObject("body");
		body.transform.localPosition = new Vector3(0, 1, 0);
		body.AddComponent<Rigidbody>().isKinematic = true;
		AntiRollBar bar = body.AddComponent<AntiRollBar>();
		bar.wheel1 = Wheel(body, -0.3f);
		bar.wheel2 = Wheel(body, -0.1f);
		PlayerLoop.Frame();
		PlayerLoop.Frame();
		Assert.Equal(0.6f, bar.wheel1.compression, 3);
		Assert.Equal(0.2f, bar.wheel2.compression, 3);
		Assert.Equal(4000f, bar.wheel1.suspensionForceInput, 0);
		Assert.Equal(-4000f, bar.wheel2.suspensionForceInput, 0);
	}

	static Wheel Wheel(GameObject body, float y)
	{
		GameObject wheel = new GameObject("wheel");
		wheel.transform.SetParent(body.transform);
		wheel.transform.localPosition = new Vector3(0, y, 0);
		return wheel.AddComponent<Wheel>();
	}
}
