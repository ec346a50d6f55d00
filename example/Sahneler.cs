// The scenes as their scene files would hold them, built in code, with each script's public fields wired.
using System;
using System.Text.RegularExpressions;
using UnityEngine;

public static class Sahneler
{
	/// <summary>
	/// Each name is both an object name and a public field of harekettir that Seviye fills by
	/// reflection.
	/// </summary>
	public static readonly string[] Tekerler = { "FrontLeftWheel", "FrontRightWheel", "RearLeftWheel", "RearRightWheel" };

	public static bool Var(string ad)
	{
		// True for Menu and for a letter a to c followed by 1 to 3, such as b2; a4 or A1 are
		// refused.
		return ad == "Menu" || Regex.IsMatch(ad, "^[abc][1-3]$");
	}

	public static void Kur(string ad)
	{
		// NewScene empties the object list first; a level is built from its letter only, so a1 and
		// a3 get the same objects and differ only in the level name.
		Engine.NewScene(ad);
		if (ad == "Menu")
			Menu();
		else
			Seviye(ad[0]);
	}

	static GameObject Nesne(string ad, Vector3 yer, params Type[] parcalar)
	{
		// The GameObject constructor registers the object with Engine, so it is in the scene at
		// once.
		var nesne = new GameObject(ad);
		nesne.transform.position = yer;
		foreach (var parca in parcalar)
			nesne.AddComponent(parca);
		return nesne;
	}

	// The camera stands at kamerayeri1 looking at ilkyer, 10 ahead; a panel is placed where the screen
	// point (x, y) shows it, with a lock half a unit in front of its level's panel.
	static GameObject Pano(string ad, float x, float y, float z = 0)
	{
		// olcek is world units per pixel at distance 10: 10 × tan 30° / 240 ≈ 0.0241, so the
		// screen point (650, 400) becomes (6.01, 3.85, 0), and a 1.4 panel covers about 58 pixels.
		float olcek = 10 * MathF.Tan(MathF.PI / 6) / (Screen.height / 2);
		var pano = Nesne(ad, new Vector3((x - Screen.width / 2) * olcek, (y - Screen.height / 2) * olcek, z), typeof(Collider));
		((Collider)pano.GetComponent(typeof(Collider))).size = new Vector3(1.4f, 1.4f, 0.1f);
		return pano;
	}

	static void Menu()
	{
		var menu = Nesne("menu", new Vector3(), typeof(menuhareket), typeof(kilitayari));
		var m = (menuhareket)menu.GetComponent(typeof(menuhareket));
		m.kamera = (Camera)Nesne("kamera", new Vector3(0, 0, -10), typeof(Camera)).GetComponent(typeof(Camera));
		string[] yerler = { "ilkyer", "ikinciyer", "ucuncuyer", "dorduncuyer", "besinciyer" };
		for (int i = 0; i < 5; i++)
		{
			// Fills menuhareket's public fields kamerayeri1 to 5 and ilkyer to besinciyer, each
			// stop 30 units further along x; a name that is no public field makes GetField return
			// null and SetValue throw.
			typeof(menuhareket).GetField("kamerayeri" + (i + 1)).SetValue(m, Nesne("kamerayeri" + (i + 1), new Vector3(30 * i, 0, -10)));
			typeof(menuhareket).GetField(yerler[i]).SetValue(m, Nesne(yerler[i], new Vector3(30 * i, 0, 0)));
		}
		// Panels 40 to 47 lie along y 400 at x 50, 150 and so on up to 750.
		for (int i = 0; i < 8; i++)
			Pano((40 + i).ToString(), 50 + 100 * i, 400);
		for (int i = 0; i < 3; i++)
		{
			// Level rows: a at y 280, b at 180, c at 80, with levels 1 to 3 at x 150, 350 and 550.
			string harf = "abc".Substring(i, 1);
			for (int n = 1; n <= 3; n++)
				Pano(harf + n, 150 + 200 * (n - 1), 280 - 100 * i);
			// The locks at z -0.5 are nearer the camera than the panels, so Physics.Raycast
			// returns a lock while it is active; the lock for n = 4 stands at x 750 with no panel
			// behind.
			for (int n = 2; n <= 4; n++)
				Pano("k" + (harf == "a" ? "" : harf) + n, 150 + 200 * (n - 1), 280 - 100 * i, -0.5f);
		}
		var birlesik = Nesne("combineobject", new Vector3());
		// Inactive from the start, so GameObject.Find and the frame loop skip it.
		birlesik.active = false;
		((kilitayari)menu.GetComponent(typeof(kilitayari))).combineobject = birlesik;
	}

	static void Seviye(char harf)
	{
		// The car script goes by letter: a gets hareket, b KAMYONHAREKET, c plain harekettir.
		var araba = Nesne("araba", new Vector3(), typeof(Rigidbody), typeof(AudioSource), harf == 'a' ? typeof(hareket) : harf == 'b' ? typeof(KAMYONHAREKET) : typeof(harekettir));
		// GetComponent matches subclasses, so this finds whichever of the three was added.
		var h = (harekettir)araba.GetComponent(typeof(harekettir));
		// Every public Texture field gets a Texture named after the field, the name GUI calls
		// print, as in "button (vites2)".
		foreach (var alan in typeof(harekettir).GetFields())
		{
			if (alan.FieldType == typeof(Texture))
				alan.SetValue(h, new Texture { name = alan.Name });
		}
		h.MenuSkin = new GUISkin();
		var asfalt = Nesne("asfalt", new Vector3(0, -1, 0), typeof(Collider));
		Nesne("su", new Vector3(0, -1, 20), typeof(Collider));
		foreach (var teker in Tekerler)
		{
			var nesne = Nesne(teker, new Vector3(), typeof(WheelCollider), teker.StartsWith("Front") ? typeof(wheelhit) : typeof(wheelhitarka));
			var tekerlek = (WheelCollider)nesne.GetComponent(typeof(WheelCollider));
			// Every wheel starts on the asphalt; the host's ground command moves them.
			tekerlek.ground = (Collider)asfalt.GetComponent(typeof(Collider));
			typeof(harekettir).GetField(teker).SetValue(h, tekerlek);
		}
		h.kuretepe = Nesne("kuretepe", new Vector3());
		h.takipkuresi = Nesne("takipkuresi", new Vector3(0, 2, -6));
		h.kamerakuresi = Nesne("kamerakuresi", new Vector3());
		h.sphere = Nesne("sphere", new Vector3());
		h.sphere.transform.eulerAngles = new Vector3(45, 0, 0);
		var sure = Nesne("sure", new Vector3(), typeof(GUIText));
		// Durum and the tests find the countdown by this tag.
		sure.tag = "Finish";
		((GUIText)sure.GetComponent(typeof(GUIText))).text = "60";
		for (int i = 1; i <= 2; i++)
		{
			// Two bar scripts per letter, found by name: a gets parkcubuklari1 and 2, b gets 3 and
			// 4, c gets 5 and 6, and each is handed the car.
			var betik = typeof(harekettir).Assembly.GetType("parkcubuklari" + (2 * (harf - 'a') + i));
			var cubuk = Nesne("bar" + i, new Vector3(0, 0, 10 * i), typeof(Collider), betik);
			betik.GetField("araba").SetValue(cubuk.GetComponent(betik), araba);
		}
		if (harf == 'c')
			Nesne("dorse", new Vector3(0, 0, -10), typeof(Rigidbody), typeof(tirkasasiagırlıkmerkezi));
	}
}
