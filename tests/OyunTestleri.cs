using UnityEngine;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays the start's own scenes through its commands, with progress in a file of its own.
public class OyunTestleri
{
	readonly Oyun oyun = new Oyun();

	public OyunTestleri()
	{
		PreviewLabs.PlayerPrefs.path = System.IO.Path.GetTempFileName();
		AndroidJavaClass.calls.Clear();
	}

	void Oyna(params string[] komutlar)
	{
		foreach (var komut in komutlar)
			oyun.Komut(komut);
	}

	static WheelCollider Teker(string ad)
	{
		return (WheelCollider)GameObject.Find(ad).GetComponent(typeof(WheelCollider));
	}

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

	[Fact]
	public void GazOnTekerleriIkiBinIkiYuzDevreKadarItar()
	{
		oyun.Yukle("a1");
		Oyna("down 0 750 50", "wait 0.02");
		Assert.Equal(57.5f, Teker("FrontLeftWheel").motorTorque);
		Assert.Equal(57.5f, Teker("FrontRightWheel").motorTorque);
		Oyna("rpm 400", "wait 0.02");
		Assert.Equal(0, Teker("FrontLeftWheel").motorTorque);
	}

	void Bitir(string seviye)
	{
		oyun.Yukle(seviye);
		Oyna("enter bar1", "enter bar2");
	}

	[Fact]
	public void BitenSeviyeIlerlemeyiKendiAnahtarinaKaydederVeHicDusurmez()
	{
		PreviewLabs.PlayerPrefs.SetInt("kacacik", 2);
		PreviewLabs.PlayerPrefs.SetString("kacacik3", "c3");
		Bitir("a2");
		Assert.Equal(3, PreviewLabs.PlayerPrefs.GetInt("kacacik"));
		Oyna("down 0 400 120", "up 0");
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Null(GameObject.Find("k2"));
		Assert.Null(GameObject.Find("k3"));
		Assert.NotNull(GameObject.Find("k4"));
		Bitir("b1");
		Bitir("b1");
		Assert.Equal("b2", PreviewLabs.PlayerPrefs.GetString("kacacik2"));
		Bitir("c1");
		Assert.Equal("c3", PreviewLabs.PlayerPrefs.GetString("kacacik3"));
	}

	[Fact]
	public void CarpanAracDururVeSeviyeBastanAlinir()
	{
		oyun.Yukle("c1");
		Oyna("hit", "down 0 750 50", "wait 0.02", "up 0");
		Assert.Contains("label CRASHED", GUI.drawn);
		Assert.Equal(0, Teker("FrontLeftWheel").motorTorque);
		Oyna("down 0 400 360", "up 0", "down 0 750 50", "wait 0.02");
		Assert.Contains("com.valvaren.drivingsimulator.AdMob.AdMobPatlat", AndroidJavaClass.calls);
		Assert.Equal(57.5f, Teker("FrontLeftWheel").motorTorque);
	}
}
