using UnityEngine;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class OyunTestleri
{
	[Fact]
	public void DorseninAgirlikMerkeziKayar()
	{
		Engine.NewScene("dorse");
		var dorse = new GameObject("dorse");
		dorse.AddComponent(typeof(Rigidbody));
		dorse.AddComponent(typeof(tirkasasiagırlıkmerkezi));
		Engine.Frame();
		Assert.Equal(new Vector3(0, -0.25f, -19.55f), ((Rigidbody)dorse.GetComponent(typeof(Rigidbody))).centerOfMass);
	}
}
