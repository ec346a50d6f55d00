// The start: plays the engine's host part. It loads the scenes, reads touches and events typed on standard
// input a line at a time, plays frames of 0.02 s and prints what the screen shows after each command.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;

public class Oyun
{
	/// <summary>
	/// Fingers now down, in the order they went down; each frame hands a copy to Input.touches, and
	/// Kare then drops lifted fingers and marks the rest Stationary.
	/// </summary>
	List<Touch> parmaklar = new List<Touch>();

	public static void Main()
	{
		// Vector3's formatted ToString and the float concatenations in Durum go through the
		// current culture, so this keeps a point as the decimal mark on any machine.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		var oyun = new Oyun();
		oyun.Yukle("Menu");
		string satir;
		while ((satir = Console.ReadLine()) != null)
		{
			// Blank lines and lines starting with # print nothing, not even the state.
			if (satir.Trim() == "" || satir.TrimStart().StartsWith("#"))
				continue;
			// Only FormatException is caught: its message is printed instead of the state, and
			// reading goes on.
			try
			{
				oyun.Komut(satir);
				Console.Write(oyun.Durum());
			}
			catch (FormatException e)
			{
				Console.WriteLine("error: " + e.Message);
			}
		}
	}

	public void Yukle(string ad)
	{
		// An unknown name leaves the current scene and its objects in place.
		if (!Sahneler.Var(ad))
		{
			Console.WriteLine("no scene " + ad + ": nothing loads");
			return;
		}
		Sahneler.Kur(ad);
		Console.WriteLine("scene " + ad + " loaded");
		// Awake and Start of the new scene run here, before its first frame.
		Engine.StartNew();
	}

	// A line that can't be read throws FormatException before it changes anything.
	public void Komut(string satir)
	{
		string[] s = satir.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		float Sayi(int i) => float.Parse(s[i], CultureInfo.InvariantCulture);
		// The key joins the command word and the token count, so "down 0 750 50" becomes "down4";
		// a known word with too many or too few numbers falls to the default and throws.
		switch (s[0] + s.Length)
		{
			case "down4":
				// The finger id is parsed as a float and truncated, so "1.7" means finger 1.
				Dokun((int)Sayi(1), TouchPhase.Began, new Vector2(Sayi(2), Sayi(3)));
				break;
			case "move4":
				Dokun((int)Sayi(1), TouchPhase.Moved, new Vector2(Sayi(2), Sayi(3)));
				break;
			case "up2":
				Dokun((int)Sayi(1), TouchPhase.Ended, null);
				break;
			case "wait2":
				// Seconds become whole frames of Engine.frame: "wait 0.02" plays 1 frame, "wait
				// 59.9" plays 2995, and zero or a negative value plays none.
				for (long i = (long)Math.Round(Sayi(1) / Engine.frame); i > 0; i--)
					Kare();
				break;
			case "rpm2":
				float rpm = Sayi(1);
				// Only the two front wheels get the rpm; the rear ones keep theirs.
				Teker("FrontLeftWheel").rpm = Teker("FrontRightWheel").rpm = rpm;
				break;
			case "ground2":
				// All four wheels are looked up before the ground is checked, so a bad ground
				// changes no wheel; this command plays no frame, so its effect shows after the
				// next one.
				var tekerler = Sahneler.Tekerler.Select(Teker).ToList();
				var zemin = (Collider)Bul(s[1]).GetComponent(typeof(Collider)) ?? throw new FormatException(s[1] + " is no ground");
				tekerler.ForEach(t => t.ground = zemin);
				break;
			case "enter2":
				// enter, exit and hit send the message to every component of the object, then play
				// one frame so the scripts can act on it.
				Engine.Send(Bul(s[1]), "OnTriggerEnter");
				Kare();
				break;
			case "exit2":
				Engine.Send(Bul(s[1]), "OnTriggerExit");
				Kare();
				break;
			case "hit1":
				Engine.Send(Bul("araba"), "OnCollisionEnter");
				Kare();
				break;
			default:
				throw new FormatException("can't read: " + satir);
		}
	}

	// One frame with the given finger touching, moving or lifting and the others held still.
	void Dokun(int parmak, TouchPhase faz, Vector2? yer)
	{
		// A finger must be up to go down and down for any other phase; -1 means it is not down.
		int i = parmaklar.FindIndex(t => t.fingerId == parmak);
		if ((i < 0) != (faz == TouchPhase.Began))
			throw new FormatException("finger " + parmak + (i < 0 ? " is not down" : " is down already"));
		if (i < 0)
		{
			parmaklar.Add(new Touch { fingerId = parmak });
			i = parmaklar.Count - 1;
		}
		// Lifting passes no position, so the touch ends where it last was, which is the point
		// GUI.Button tests.
		parmaklar[i] = new Touch { fingerId = parmak, phase = faz, position = yer ?? parmaklar[i].position };
		Kare();
	}

	// A frame, then the scene that a script asked for is loaded before the next one.
	void Kare()
	{
		Input.touches = parmaklar.ToArray();
		Engine.Frame();
		// After the frame, ended touches are gone and the others turn Stationary, so Began, Moved
		// and Ended are each seen for one frame only.
		parmaklar = parmaklar.Where(t => t.phase != TouchPhase.Ended).Select(t => new Touch { fingerId = t.fingerId, position = t.position, phase = TouchPhase.Stationary }).ToList();
		string istenen = Application.requested;
		// The request is cleared before loading, so a LoadLevel made while the new scene starts
		// waits for the end of the next frame.
		Application.requested = null;
		if (istenen != null)
			Yukle(istenen);
	}

	static GameObject Bul(string ad)
	{
		// Only active objects are found; a missing one is reported like an unreadable line.
		return GameObject.Find(ad) ?? throw new FormatException("no object " + ad);
	}

	static WheelCollider Teker(string ad)
	{
		return (WheelCollider)Bul(ad).GetComponent(typeof(WheelCollider));
	}

	public string Durum()
	{
		var yazi = new StringBuilder();
		yazi.AppendLine("scene " + Application.loadedLevelName);
		yazi.AppendLine("gui: " + string.Join(" | ", GUI.drawn));
		if (Application.loadedLevelName == "Menu")
		{
			yazi.AppendLine("camera at " + Bul("kamera").transform.position);
			// Active lock names such as k2, kb3 or kc4 are listed; a lock made inactive drops out.
			yazi.AppendLine("locks on: " + string.Join(" ", Engine.objects.Where(o => o.active && Regex.IsMatch(o.name, "^k[bc]?[0-9]$")).Select(o => o.name)));
		}
		else
		{
			yazi.AppendLine("countdown " + ((GUIText)GameObject.FindWithTag("Finish").GetComponent(typeof(GUIText))).text);
			foreach (var ad in Sahneler.Tekerler)
			{
				var t = Teker(ad);
				yazi.AppendLine(ad + ": motor " + t.motorTorque + " brake " + t.brakeTorque + " steer " + t.steerAngle + " grip " + t.forwardFriction.stiffness + " / " + t.sidewaysFriction.stiffness);
			}
			yazi.AppendLine("camera turn " + Bul("kamerakuresi").transform.localEulerAngles.z + " tilt " + Bul("sphere").transform.eulerAngles.x);
		}
		// Each opened address is printed once, as the list is emptied after every report.
		foreach (var adres in Application.openedURLs)
			yazi.AppendLine("opened " + adres);
		Application.openedURLs.Clear();
		return yazi.ToString();
	}
}
