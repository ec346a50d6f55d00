/*
 * Each test loads a scene through Oyun and drives it with the same text commands as standard
 * input. It then reads the scene's objects, GUI.drawn, the recorded ad calls, the opened addresses
 * and the saved progress directly, not Durum's report. The constructor points PlayerPrefs at a new
 * temporary file, which also drops the values read before, and empties the call and address lists,
 * which are static and outlive a test. In the commands, touches are screen pixels and waits are
 * seconds, one frame per 0.02.
 */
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
		Application.openedURLs.Clear();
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
		// The scene is built by hand without Oyun: Engine.Frame starts new components itself
		// before the updates, so one frame suffices.
		Engine.NewScene("dorse");
		var dorse = new GameObject("dorse");
		dorse.AddComponent(typeof(Rigidbody));
		dorse.AddComponent(typeof(tirkasasiagırlıkmerkezi));
		Engine.Frame();
		Assert.Equal(new Vector3(0, -0.25f, -19.55f), ((Rigidbody)dorse.GetComponent(typeof(Rigidbody))).centerOfMass);
	}

	[Fact]
	public void GazOnTekerleriBinIkiYuzDevreyeKadarItar()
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
		// Sends OnTriggerEnter to bar1, then to bar2, each followed by one frame.
		Oyna("enter bar1", "enter bar2");
	}

	[Fact]
	public void BitenSeviyeIlerlemeyiKendiAnahtarinaKaydederVeHicDusurmez()
	{
		// With kacacik at 2, finishing a2 matches the stored level, so hareket stores 3; kacacik3
		// is seeded to check that finishing c1 leaves it alone.
		PreviewLabs.PlayerPrefs.SetInt("kacacik", 2);
		PreviewLabs.PlayerPrefs.SetString("kacacik3", "c3");
		Bitir("a2");
		Assert.Equal(3, PreviewLabs.PlayerPrefs.GetInt("kacacik"));
		// A tap at (400, 120) is expected to lead back to Menu, where k2 and k3 are inactive, so
		// Find gives null, while k4 stays.
		Oyna("down 0 400 120", "up 0");
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Null(GameObject.Find("k2"));
		Assert.Null(GameObject.Find("k3"));
		Assert.NotNull(GameObject.Find("k4"));
		Bitir("b1");
		Assert.Equal("b2", PreviewLabs.PlayerPrefs.GetString("kacacik2"));
		// The values read before stay in memory with b2; finishing b1 again does not match it, so
		// KAMYONHAREKET neither sets nor flushes, and no file is written.
		System.IO.File.Delete(PreviewLabs.PlayerPrefs.path);
		Bitir("b1");
		Assert.False(System.IO.File.Exists(PreviewLabs.PlayerPrefs.path));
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

	[Fact]
	public void VitesGeriAlirGeriSiniriVeFrenGazBirakilincaTutar()
	{
		oyun.Yukle("a1");
		// The tap at (750, 300) is judged on its lift frame; "(vites2)" is the Texture that
		// Sahneler named after its field.
		Oyna("down 0 750 300", "up 0", "down 0 750 50", "wait 0.02");
		Assert.Contains("button (vites2)", GUI.drawn);
		Assert.Equal(-57.5f, Teker("FrontRightWheel").motorTorque);
		Oyna("rpm -250", "wait 0.02");
		Assert.Equal(0, Teker("FrontRightWheel").motorTorque);
		// A second finger, id 1, presses while finger 0 stays down.
		Oyna("down 1 580 50", "wait 0.02");
		Assert.Equal(0, Teker("FrontLeftWheel").brakeTorque);
		Oyna("up 0", "wait 0.02");
		Assert.Equal(690, Teker("FrontLeftWheel").brakeTorque);
		Assert.Equal(690, Teker("FrontRightWheel").brakeTorque);
		Oyna("up 1");
		Assert.Equal(0, Teker("FrontLeftWheel").brakeTorque);
	}

	[Fact]
	public void DireksiyonCeyrekCeyrekDonerSinirdaDururVeBirakilincaGeriGelir()
	{
		oyun.Yukle("a1");
		// Each move plays one frame; the first move repeats the down point, so that frame shows no
		// travel.
		Oyna("down 0 5 125", "move 0 5 125", "move 0 115 235");
		Assert.Contains("turned 165", GUI.drawn);
		Oyna("move 0 125 235", "move 0 235 125", "move 0 235 115", "move 0 125 5", "up 0");
		Assert.Contains("turned 360", GUI.drawn);
		Assert.Equal(36, Teker("RearLeftWheel").steerAngle);
		Assert.Equal(0, Teker("FrontLeftWheel").steerAngle);
		// wait 1 plays 50 frames.
		Oyna("wait 1");
		Assert.Contains("turned 160", GUI.drawn);
		Assert.Equal(16.4f, Teker("RearRightWheel").steerAngle);
	}

	[Fact]
	public void KameraSurukleyinceDonerVeEgimiSinirlanir()
	{
		oyun.Yukle("c1");
		Oyna("down 0 400 300", "move 0 600 315");
		Assert.Equal(100, GameObject.Find("kamerakuresi").transform.localEulerAngles.z);
		// The sphere starts at a tilt of 45 from Sahneler.
		Assert.Equal(32, GameObject.Find("sphere").transform.eulerAngles.x);
		Oyna("move 0 600 240");
		Assert.Equal(70, GameObject.Find("sphere").transform.eulerAngles.x);
	}

	[Fact]
	public void GeriSayimOyunZamaniylaAkarDuraklatilincaDurur()
	{
		oyun.Yukle("b1");
		var sayac = (GUIText)GameObject.FindWithTag("Finish").GetComponent(typeof(GUIText));
		// wait 2 plays 100 frames, and the countdown is expected still at 60 after the tap at (40,
		// 440).
		Oyna("down 0 40 440", "up 0", "wait 2");
		Assert.Equal("60", sayac.text);
		// wait 59.9 plays 2995 frames and leaves 1; the 5 frames of wait 0.1 reach the end.
		Oyna("down 0 400 360", "up 0", "wait 59.9");
		Assert.Equal("1", sayac.text);
		Assert.DoesNotContain("label Time is Over", GUI.drawn);
		Oyna("wait 0.1");
		Assert.Contains("label Time is Over", GUI.drawn);
	}

	/// <summary>
	/// A tap: press, lift (the frame GUI.Button sees), then one more frame.
	/// </summary>
	void Dokun(int x, int y)
	{
		Oyna("down 0 " + x + " " + y, "up 0", "wait 0.02");
	}

	[Fact]
	public void MenuDokunulanPanoyaGoreDavranir()
	{
		oyun.Yukle("Menu");
		// (650, 400) is panel 46 in Sahneler's row of eight.
		Dokun(650, 400);
		Assert.Equal(new[] { "market://details?id=com.valvaren.drivingsimulator" }, Application.openedURLs);
		// (350, 280) is panel a2, with lock k2 half a unit in front; the ray stops at the lock and
		// the scene stays Menu.
		Dokun(350, 280);
		Assert.Equal("Menu", Application.loadedLevelName);
		// (350, 400) is panel 43; after 500 frames the camera is expected near x 30, where
		// kamerayeri2 stands.
		Dokun(350, 400);
		Oyna("wait 10");
		Assert.InRange(GameObject.Find("kamera").transform.position.x, 29.9f, 30);
		// Reloading puts the camera back at kamerayeri1, so (150, 280) hits panel a1, which has no
		// lock.
		oyun.Yukle("Menu");
		Dokun(150, 280);
		Assert.Equal("a1", Application.loadedLevelName);
	}

	[Fact]
	public void SudaTekerlerKayarKuruZemindeTutar()
	{
		oyun.Yukle("b1");
		// Every wheel's ground becomes su; the frictions change on the following frame.
		Oyna("ground su", "wait 0.02");
		Assert.Equal(0.02f, Teker("FrontLeftWheel").forwardFriction.stiffness);
		Assert.Equal(0.005f, Teker("FrontRightWheel").sidewaysFriction.stiffness);
		Assert.Equal(0.01f, Teker("RearLeftWheel").forwardFriction.stiffness);
		Assert.Equal(0.002f, Teker("RearRightWheel").sidewaysFriction.stiffness);
		Oyna("ground asfalt", "wait 0.02");
		Assert.Equal(0.2f, Teker("FrontLeftWheel").forwardFriction.stiffness);
		Assert.Equal(0.5f, Teker("RearRightWheel").sidewaysFriction.stiffness);
	}

	[Fact]
	public void ReklamlarSeviyeBasindaMenudeVeSeviyeBirakilincaCagrilir()
	{
		oyun.Yukle("a1");
		Oyna("down 0 40 440", "up 0", "down 0 400 360", "up 0");
		Oyna("down 0 40 440", "up 0", "down 0 400 120", "up 0");
		string admob = "com.valvaren.drivingsimulator.AdMob";
		// The two tap pairs are expected to make exactly these five calls, in this order.
		Assert.Equal(new[] { "new " + admob, admob + ".AdMobReklamKapat", admob + ".AdMobPatlat", "new " + admob, admob + ".AdMobReklamAc" }, AndroidJavaClass.calls);
	}
}
