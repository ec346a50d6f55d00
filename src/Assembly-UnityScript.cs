/*
 * Runs a touch-driven parking level and its menu screens in Unity. harekettir turns raw touches
 * into gear, throttle, brake, steering and camera-orbit input in Update, and OnGUI draws those
 * controls and the pause, crash, timeout and completion screens. A once-per-second countdown ends
 * the run at zero, and a collision ends it as a crash. The run counts as completed while both park
 * flags set through p1onay and p2onay are true, which parkcubuklari1 and parkcubuklari2 drive from
 * trigger events. Completion saves the next level name under kacacik3, which kilitayari reads to
 * deactivate numbered objects; menuhareket moves the menu camera and loads tapped levels.
 */
using System;
using UnityEngine;
[System.Serializable]
public class harekettir : MonoBehaviour
{
	public Texture frenTexture;
	public Texture gazTexture;
	public GUISkin MenuSkin;
	public Texture direksiyon;
	bool pausemi;
	public Texture pause;
	public Texture vites1;
	public GameObject kuretepe;
	public GameObject sphere;
	double kamerailky1;
	double kamerailkx1;
	int kamerailkdokunmax1;
	int kamerailkdokunmay1;
	int kameradokunmax1;
	int kameradokunmay1;
	int kamerailkdokunmax;
	int kamerailkdokunmay;
	int kameradokunmax;
	int kameradokunmay;
	bool kamerailkdokunmami;
	/// <summary>
	/// Camera rig angles and touch point captured when a camera drag begins; each Moved event
	/// applies the drag as an offset from these, not as a per-frame increment.
	/// </summary>
	double kamerailky;
	double kamerailkx;
	public GameObject kamerakuresi;
	public Texture vites2;
	/// <summary>
	/// Set by gerisayim when the count reaches zero; it stops all input and selects the timeout
	/// screen.
	/// </summary>
	bool suredoldumu;
	/// <summary>
	/// Seconds left, parsed from the countdown text; ilksayi keeps the starting value, so elapsed
	/// time is ilksayi minus sayigeri.
	/// </summary>
	int sayigeri;
	GUIText countdown;
	Texture hangivitesTexture;
	/// <summary>
	/// true drives forward, false in reverse; each new touch on the gear button flips it.
	/// </summary>
	bool vites = true;
	bool frendugme;
	bool hizdugme;
	double hiz;
	bool direksiyondami;
	/// <summary>
	/// Steering wheel angle in degrees, clamped to ±360; the rear wheels get a tenth of it and
	/// OnGUI rotates the wheel texture by it.
	/// </summary>
	double direksiyonaci;
	/// <summary>
	/// Angle at the moment the current steering drag segment was re-based; new angle = deger + drag
	/// offset.
	/// </summary>
	double deger;
	bool kaza;
	double ilkdokunmax;
	double ilkdokunmay;
	double dokunmax;
	double dokunmay;
	/// <summary>
	/// Which wheel quadrant the drag last re-based in (a top-left, b top-right, c bottom-left, d
	/// bottom-right, touch y up); setting one clears the other three.
	/// </summary>
	bool ilkkeza;
	bool ilkkezb;
	bool ilkkezc;
	bool ilkkezd;
	int ilksayi;
	/// <summary>
	/// Set and cleared by the park triggers; both true means the level is completed.
	/// </summary>
	bool cubuk1onay;
	bool cubuk2onay;
	bool cubuk3onay;
	bool cubuk4onay;
	public WheelCollider FrontLeftWheel;
	public WheelCollider FrontRightWheel;
	public WheelCollider RearLeftWheel;
	public WheelCollider RearRightWheel;
	public GameObject takipkuresi;
	public float EngineTorque = 230.0f;
	public float MaxEngineRPM = 3000.0f;
	public float MinEngineRPM = 1000.0f;
	private float EngineRPM;
	/// <summary>
	/// Created only when the ad-removal key is absent; every later CallStatic checks the same key
	/// first.
	/// </summary>
	AndroidJavaClass javaClass7;
	public virtual void Start()
	{
		// Shifts the physics center of mass 0.25 down and 19.55 back along local z from its
		// default.
		rigidbody.centerOfMass = rigidbody.centerOfMass + new Vector3(0, -0.25f, -19.55f);
		if ((!PreviewLabs.PlayerPrefs.HasKey("reklamlarsilindimi")))
		{
			javaClass7 = new AndroidJavaClass("com.valvaren.drivingsimulator.AdMob");
			javaClass7.CallStatic("AdMobReklamKapat", new object[0]);
		}
		hangivitesTexture = vites1;
		// First tick comes one second after Start, so the int.Parse calls below run before any
		// decrement; countdown.text must hold an integer.
		InvokeRepeating("gerisayim", 1, 1);
		sayigeri = int.Parse(countdown.text);
		ilksayi = int.Parse(countdown.text);
	}
	public virtual void Awake()
	{
		// Needs an object tagged Finish with a GUIText; resetting timeScale here undoes the 0 left
		// by pause or completion when a level is reloaded.
		countdown = GameObject.FindWithTag("Finish").GetComponent(typeof(GUIText)) as GUIText;
		Time.timeScale = 1;
	}
	public virtual void FixedUpdate()
	{
	}
	public virtual void Update()
	{
		// All driving and touch input stops on timeout, pause or crash; OnGUI shows the matching
		// screen instead.
		if (!suredoldumu && !pausemi && !kaza)
		{
			// Skipped once both park flags are set, so the car takes no input after completion.
			if (!cubuk1onay || !cubuk2onay)
			{
				kuretepe.transform.position = takipkuresi.transform.position;
				// Average front wheel rpm times 4; forward torque cuts out at 1200 (wheel rpm 300)
				// and reverse at -800 (wheel rpm -200).
				EngineRPM = (FrontLeftWheel.rpm + FrontRightWheel.rpm) / 2 * 4;
				// Engine sound pitch, e.g. EngineRPM 1200 with MaxEngineRPM 3000 gives 1200/3000/2
				// + 0.2 = 0.4.
				audio.pitch = Mathf.Abs(EngineRPM / MaxEngineRPM) / 2 + 0.2f;
				if (hizdugme)
				{
					if (vites)
					{
						if (EngineRPM < 1200)
						{
							// With the default EngineTorque of 230, each front wheel gets 57.5.
							FrontLeftWheel.motorTorque = EngineTorque / 4;
							FrontRightWheel.motorTorque = EngineTorque / 4;
						}
						else
						{
							FrontLeftWheel.motorTorque = 0;
							FrontRightWheel.motorTorque = 0;
						}
					}
					else
					{
						if (EngineRPM > -800)
						{
							FrontLeftWheel.motorTorque = EngineTorque / -4;
							FrontRightWheel.motorTorque = EngineTorque / -4;
						}
						else
						{
							FrontLeftWheel.motorTorque = 0;
							FrontRightWheel.motorTorque = 0;
						}
					}
				}
				else
				{
					// Brake only applies while gas is not held; the 690 torque (230 × 3) stays set
					// until a brake touch ends.
					if (frendugme)
					{
						FrontRightWheel.brakeTorque = EngineTorque * 3;
						FrontLeftWheel.brakeTorque = EngineTorque * 3;
					}
				}
				// Steers the rear wheels; the ±360 clamp on direksiyonaci limits this to ±36
				// degrees.
				RearLeftWheel.steerAngle = (float)(direksiyonaci / 10);
				RearRightWheel.steerAngle = (float)(direksiyonaci / 10);
				// Self-centering while no wheel touch is held: 4 degrees toward zero per frame,
				// stopping inside ±3, e.g. 10 → 6 → 2.
				if (!direksiyondami)
				{
					if (direksiyonaci < -3)
					{
						direksiyonaci += 4;
					}
					else
					{
						if (direksiyonaci > 3)
						{
							direksiyonaci -= 4;
						}
					}
				}
				if (Input.touchCount != 0)
				{
					// Touch y counts from the bottom and GUI y from the top, so each zone below
					// mirrors its button rectangle in OnGUI.
					for (int i = 0; i < Input.touchCount; i++)
					{
						Touch dokunan = Input.touches[i];
						if (dokunan.phase == TouchPhase.Began)
						{
							// Gear button: right seventh of the width, between half and three
							// quarters of the height from the bottom.
							if (dokunan.position.x > Screen.width * 6 / 7 && dokunan.position.x < Screen.width && dokunan.position.y > Screen.height / 2 && dokunan.position.y < Screen.height * 3 / 4)
							{
								if (vites)
								{
									vites = false;
									hangivitesTexture = vites2;
								}
								else
								{
									vites = true;
									hangivitesTexture = vites1;
								}
							}
							// Wheel zone: a square of side height/2 at the bottom-left, matching
							// the drawn wheel, which is why x is bounded by the height.
							if (dokunan.position.x > 0 && dokunan.position.y < Screen.height / 2 && dokunan.position.x < Screen.height / 2 && dokunan.position.y > 0)
							{
								ilkdokunmax = dokunan.position.x;
								ilkdokunmay = dokunan.position.y;
								direksiyondami = true;
								deger = direksiyonaci;
							}
							// Brake zone 27/42 to 34/42 of the width in the bottom quarter, the
							// same span as the GUI rect at 9/14 width with width/6.
							if (dokunan.position.x < Screen.width * 34 / 42 && dokunan.position.x > Screen.width * 27 / 42 && dokunan.position.y < Screen.height / 4)
							{
								frendugme = true;
							}
							if (dokunan.position.x > Screen.width * 6 / 7 && dokunan.position.x < Screen.width && dokunan.position.y < Screen.height / 4)
							{
								hizdugme = true;
							}
							// A touch that began in none of the four zones starts a camera drag
							// and snapshots the rig angles; any other Began touch cancels the
							// drag.
							if (!(dokunan.position.x > Screen.width * 6 / 7 && dokunan.position.x < Screen.width && dokunan.position.y > Screen.height / 2 && dokunan.position.y < Screen.height * 3 / 4) && !(dokunan.position.x > 0 && dokunan.position.y < Screen.height / 2 && dokunan.position.x < Screen.height / 2 && dokunan.position.y > 0) && !(dokunan.position.x < Screen.width * 34 / 42 && dokunan.position.x > Screen.width * 27 / 42 && dokunan.position.y < Screen.height / 4) && !(dokunan.position.x > Screen.width * 6 / 7 && dokunan.position.x < Screen.width && dokunan.position.y < Screen.height / 4))
							{
								kamerailkdokunmami = true;
								kamerailky = sphere.transform.eulerAngles.x;
								kamerailkx = kamerakuresi.transform.localEulerAngles.z;
								kamerailkdokunmax = (int)dokunan.position.x;
								kamerailkdokunmay = (int)dokunan.position.y;
							}
							else
							{
								kamerailkdokunmami = false;
							}
						}
						if (dokunan.phase == TouchPhase.Moved)
						{
							if (kamerailkdokunmami)
							{
								if (!(dokunan.position.x > Screen.width * 6 / 7 && dokunan.position.x < Screen.width && dokunan.position.y > Screen.height / 2 && dokunan.position.y < Screen.height * 3 / 4) && !(dokunan.position.x > 0 && dokunan.position.y < Screen.height / 2 && dokunan.position.x < Screen.height / 2 && dokunan.position.y > 0) && !(dokunan.position.x < Screen.width * 34 / 42 && dokunan.position.x > Screen.width * 27 / 42 && dokunan.position.y < Screen.height / 4) && !(dokunan.position.x > Screen.width * 6 / 7 && dokunan.position.x < Screen.width && dokunan.position.y < Screen.height / 4))
								{
									Vector3 b = kamerakuresi.transform.localEulerAngles;
									// Horizontal drag spins kamerakuresi about z; a full-width
									// swipe adds 400 degrees.
									b.z = (float)(kamerailkx + (dokunan.position.x - kamerailkdokunmax) / Screen.width * 400.0f);
									kamerakuresi.transform.localEulerAngles = b;
									// Vertical drag sets the sphere pitch, truncated to whole
									// degrees and clamped to 20..70, e.g. start 40 dragged up by a
									// quarter height gives 40 − 100 = −60, clamped to 20.
									Vector3 maxtopla = new Vector3(Mathf.Clamp((int)(kamerailky - (dokunan.position.y - kamerailkdokunmay) / Screen.height * 400.0f), 20, 70), sphere.transform.rotation.eulerAngles.y, sphere.transform.rotation.eulerAngles.z);
									Quaternion qq = sphere.transform.rotation;
									qq.eulerAngles = maxtopla;
									sphere.transform.rotation = qq;
								}
							}
							// Steering uses the quadrant under the finger; the signs in each
							// branch make clockwise finger motion raise the angle in every
							// quadrant, e.g. in the top-left one moving height/8 right adds 45
							// degrees.
							if (dokunan.position.x > 0 && dokunan.position.y < Screen.height / 2 && dokunan.position.x < Screen.height / 4 && dokunan.position.y > Screen.height / 4)
							{
								// Entering a quadrant re-bases the entry point and current angle,
								// so crossing into another quadrant continues from the present
								// angle instead of jumping.
								if (!ilkkeza)
								{
									ilkkezb = false;
									ilkkezc = false;
									ilkkezd = false;
									ilkdokunmax = dokunan.position.x;
									ilkdokunmay = dokunan.position.y;
									ilkkeza = true;
									deger = direksiyonaci;
								}
								dokunmax = dokunan.position.x;
								dokunmay = dokunan.position.y;
								direksiyonaci = ((dokunmax - ilkdokunmax) / Screen.height * 360) + ((dokunmay - ilkdokunmay) / Screen.height * 360) + deger;
								if (direksiyonaci > 360)
								{
									direksiyonaci = 360;
								}
								else
								{
									if (direksiyonaci < -360)
									{
										direksiyonaci = -360;
									}
								}
							}
							else
							{
								if (dokunan.position.x > Screen.height / 4 && dokunan.position.y < Screen.height / 2 && dokunan.position.x < Screen.height / 2 && dokunan.position.y > Screen.height / 4)
								{
									if (!ilkkezb)
									{
										ilkkeza = false;
										ilkkezc = false;
										ilkkezd = false;
										ilkdokunmax = dokunan.position.x;
										ilkdokunmay = dokunan.position.y;
										ilkkezb = true;
										deger = direksiyonaci;
									}
									dokunmax = dokunan.position.x;
									dokunmay = dokunan.position.y;
									direksiyonaci = ((dokunmax - ilkdokunmax) / Screen.height * 360) + ((dokunmay - ilkdokunmay) / Screen.height * -360) + deger;
									if (direksiyonaci > 360)
									{
										direksiyonaci = 360;
									}
									else
									{
										if (direksiyonaci < -360)
										{
											direksiyonaci = -360;
										}
									}
								}
								else
								{
									if (dokunan.position.x > 0 && dokunan.position.y < Screen.height / 4 && dokunan.position.x < Screen.height / 4 && dokunan.position.y > 0)
									{
										if (!ilkkezc)
										{
											ilkkeza = false;
											ilkkezb = false;
											ilkkezd = false;
											ilkdokunmax = dokunan.position.x;
											ilkdokunmay = dokunan.position.y;
											ilkkezc = true;
											deger = direksiyonaci;
										}
										dokunmax = dokunan.position.x;
										dokunmay = dokunan.position.y;
										direksiyonaci = ((dokunmax - ilkdokunmax) / Screen.height * -360) + ((dokunmay - ilkdokunmay) / Screen.height * 360) + deger;
										if (direksiyonaci > 360)
										{
											direksiyonaci = 360;
										}
										else
										{
											if (direksiyonaci < -360)
											{
												direksiyonaci = -360;
											}
										}
									}
									else
									{
										if (dokunan.position.x > Screen.height / 4 && dokunan.position.y < Screen.height / 4 && dokunan.position.x < Screen.height / 2 && dokunan.position.y > 0)
										{
											if (!ilkkezd)
											{
												ilkkeza = false;
												ilkkezb = false;
												ilkkezc = false;
												ilkdokunmax = dokunan.position.x;
												ilkdokunmay = dokunan.position.y;
												ilkkezd = true;
												deger = direksiyonaci;
											}
											dokunmax = dokunan.position.x;
											dokunmay = dokunan.position.y;
											direksiyonaci = ((dokunmax - ilkdokunmax) / Screen.height * -360) + ((dokunmay - ilkdokunmay) / Screen.height * -360) + deger;
											if (direksiyonaci > 360)
											{
												direksiyonaci = 360;
											}
											else
											{
												if (direksiyonaci < -360)
												{
													direksiyonaci = -360;
												}
											}
										}
										else
										{
											// Outside every quadrant all flags clear, so whichever
											// quadrant is entered next re-bases.
											ilkkeza = false;
											ilkkezb = false;
											ilkkezc = false;
											ilkkezd = false;
										}
									}
								}
							}
						}
						if (dokunan.phase == TouchPhase.Ended)
						{
							// A button is released only when a touch ends inside its zone.
							if (dokunan.position.x < Screen.width * 34 / 42 && dokunan.position.x > Screen.width * 27 / 42 && dokunan.position.y < Screen.height / 4)
							{
								frendugme = false;
								FrontRightWheel.brakeTorque = 0;
								FrontLeftWheel.brakeTorque = 0;
							}
							if (dokunan.position.x > Screen.width * 6 / 7 && dokunan.position.x < Screen.width && dokunan.position.y < Screen.height / 4)
							{
								hizdugme = false;
								FrontLeftWheel.motorTorque = 0;
								FrontRightWheel.motorTorque = 0;
							}
							if (dokunan.position.x > 0 && dokunan.position.y < Screen.height / 2 && dokunan.position.x < Screen.height / 2 && dokunan.position.y > 0)
							{
								direksiyondami = false;
							}
						}
					}
				}
			}
		}
	}
	public virtual void OnGUI()
	{
		var width = Screen.width;
		var height = Screen.height;
		GUI.skin = MenuSkin;
		// Completion screen; timeScale 0 also halts the Invoke-driven countdown, since Invoke
		// follows scaled time.
		if (cubuk1onay && cubuk2onay)
		{
			Time.timeScale = 0;
			GUI.Box(new Rect(0, 0, width, height), string.Empty);
			// Runs on every GUI event while this screen shows; ilerlemeyikaydet only writes while
			// the key is absent or equals this level's name, so later calls leave it unchanged.
			ilerlemeyikaydet();
			// Elapsed time, e.g. starting count 60 with 45 left shows 15 seconds.
			GUI.Label(new Rect(0, height / 20, width, height / 8), "COMPLETED IN " + (ilksayi - sayigeri).ToString() + " SECONDS");
			if (GUI.Button(new Rect(width / 4, height / 6, width / 2, height / 6), "Next Level"))
			{
				if ((!PreviewLabs.PlayerPrefs.HasKey("reklamlarsilindimi")))
					javaClass7.CallStatic("AdMobPatlat", new object[0]);
				// Level names are one letter followed by a number: "c3" loads "c4".
				Application.LoadLevel(Application.loadedLevelName.Substring(0, 1) + (int.Parse(Application.loadedLevelName.Substring(1, Application.loadedLevelName.Length - 1)) + 1).ToString());
			}
			if (GUI.Button(new Rect(width / 4, height / 12 * 5, width / 2, height / 6), "Restart Level"))
			{
				if ((!PreviewLabs.PlayerPrefs.HasKey("reklamlarsilindimi")))
					javaClass7.CallStatic("AdMobPatlat", new object[0]);
				Application.LoadLevel(Application.loadedLevelName);
			}
			if (GUI.Button(new Rect(width / 4, height / 12 * 8, width / 2, height / 6), "Main Menu"))
			{
				if ((!PreviewLabs.PlayerPrefs.HasKey("reklamlarsilindimi")))
					javaClass7.CallStatic("AdMobPatlat", new object[0]);
				Application.LoadLevel("Menu");
			}
		}
		else
		{
			// Crash screen, shown once OnCollisionEnter has set kaza.
			if (kaza)
			{
				GUI.Box(new Rect(0, 0, width, height), string.Empty);
				GUI.Label(new Rect(width / 4, height / 20, width / 2, height / 8), "CRASHED");
				if (GUI.Button(new Rect(width / 4, height / 6, width / 2, height / 6), "Restart Level"))
				{
					if ((!PreviewLabs.PlayerPrefs.HasKey("reklamlarsilindimi")))
						javaClass7.CallStatic("AdMobPatlat", new object[0]);
					Application.LoadLevel(Application.loadedLevelName);
				}
				if (GUI.Button(new Rect(width / 4, height / 12 * 5, width / 2, height / 6), "Main Menu"))
				{
					if ((!PreviewLabs.PlayerPrefs.HasKey("reklamlarsilindimi")))
						javaClass7.CallStatic("AdMobPatlat", new object[0]);
					Application.LoadLevel("Menu");
				}
			}
			else
			{
				// Resume restores timeScale; Restart leaves it at 0 and relies on the reloaded
				// scene's Awake to reset it.
				if (pausemi)
				{
					GUI.Box(new Rect(0, 0, width, height), string.Empty);
					if (GUI.Button(new Rect(width / 4, height / 6, width / 2, height / 6), "Resume Game"))
					{
						Time.timeScale = 1f;
						pausemi = false;
					}
					if (GUI.Button(new Rect(width / 4, height / 12 * 5, width / 2, height / 6), "Restart Game"))
					{
						if ((!PreviewLabs.PlayerPrefs.HasKey("reklamlarsilindimi")))
							javaClass7.CallStatic("AdMobPatlat", new object[0]);
						Application.LoadLevel(Application.loadedLevelName);
						pausemi = false;
					}
					if (GUI.Button(new Rect(width / 4, height / 12 * 8, width / 2, height / 6), "Main Menu"))
					{
						if ((!PreviewLabs.PlayerPrefs.HasKey("reklamlarsilindimi")))
							javaClass7.CallStatic("AdMobPatlat", new object[0]);
						Application.LoadLevel("Menu");
						Time.timeScale = 1f;
						pausemi = false;
					}
				}
				else
				{
					if (suredoldumu)
					{
						GUI.Box(new Rect(0, 0, width, height), string.Empty);
						GUI.Label(new Rect(width / 4, height / 20, width / 2, height / 8), "Time is Over");
						if (GUI.Button(new Rect(width / 4, height / 6, width / 2, height / 6), "Restart Level"))
						{
							if ((!PreviewLabs.PlayerPrefs.HasKey("reklamlarsilindimi")))
								javaClass7.CallStatic("AdMobPatlat", new object[0]);
							Application.LoadLevel(Application.loadedLevelName);
						}
						if (GUI.Button(new Rect(width / 4, height / 12 * 5, width / 2, height / 6), "Main Menu"))
						{
							if ((!PreviewLabs.PlayerPrefs.HasKey("reklamlarsilindimi")))
								javaClass7.CallStatic("AdMobPatlat", new object[0]);
							Application.LoadLevel("Menu");
						}
					}
				}
			}
		}
		// These button calls only draw the controls; Update reads their presses from raw touches.
		if (!suredoldumu && !pausemi && !kaza)
		{
			if (!cubuk1onay || !cubuk2onay)
			{
				GUI.Button(new Rect(width * 6 / 7, height * 3 / 4, width / 7, height / 4), gazTexture);
				GUI.Button(new Rect(width * 6 / 7, height / 4, width / 7, height / 4), hangivitesTexture);
				GUI.Button(new Rect(width * 9 / 14, height * 3 / 4, width / 6, height / 4), frenTexture);
				GUI.Button(new Rect(width * 6 / 7, height / 4, width / 7, height / 4), hangivitesTexture);
				// Pause is the only control handled through GUI.Button's click result.
				if (GUI.Button(new Rect(10, 10, width / 12, width / 12), pause))
				{
					pausemi = true;
					Time.timeScale = 0;
				}
				// Rotates all later GUI drawing in this call around the wheel center (height/4
				// from the left and from the bottom), so it comes last and only the wheel texture
				// turns.
				GUIUtility.RotateAroundPivot((float)direksiyonaci, new Vector2(height / 4, Screen.height - height / 4));
				GUI.DrawTexture(new Rect(0, height / 2, height / 2, height / 2), direksiyon);
			}
		}
	}
	// The body hitting anything crashes the vehicle.
	public virtual void OnCollisionEnter()
	{
		kaza = true;
	}
	/// <summary>
	/// Saves the group's progress on completion; the vehicles of the other groups keep theirs under their own keys.
	/// </summary>
	public virtual void ilerlemeyikaydet()
	{
		// Stores "c" + (current number + 1), e.g. c3 → c4; replaying an earlier level finds a
		// different stored name and leaves the saved value as it is.
		if (PreviewLabs.PlayerPrefs.HasKey("kacacik3"))
		{
			if (PreviewLabs.PlayerPrefs.GetString("kacacik3") == Application.loadedLevelName)
			{
				PreviewLabs.PlayerPrefs.SetString("kacacik3", "c" + (int.Parse(Application.loadedLevelName.Substring(1, Application.loadedLevelName.Length - 1)) + 1).ToString());
				PreviewLabs.PlayerPrefs.Flush();
			}
		}
		else
		{
			PreviewLabs.PlayerPrefs.SetString("kacacik3", "c" + (int.Parse(Application.loadedLevelName.Substring(1, Application.loadedLevelName.Length - 1)) + 1).ToString());
			PreviewLabs.PlayerPrefs.Flush();
		}
	}
	public virtual void p1onay()
	{
		cubuk1onay = true;
	}
	public virtual void p1iptal()
	{
		cubuk1onay = false;
	}
	public virtual void p2onay()
	{
		cubuk2onay = true;
	}
	public virtual void p2iptal()
	{
		cubuk2onay = false;
	}
	public virtual void gerisayim()
	{
		sayigeri--;
		if (sayigeri > 0)
		{
			countdown.text = sayigeri.ToString();
		}
		else
		{
			if (sayigeri >= 0)
			{
				suredoldumu = true;
				countdown.text = string.Empty;
			}
		}
	}
	public virtual void Main()
	{
	}
}
/// <summary>
/// Applies saved level progress when its scene wakes.
/// </summary>
[System.Serializable]
public class kilitayari : MonoBehaviour
{
	public GameObject combineobject;
	int kacacik = 1;
	string kacacik2 = "b1";
	string kacacik3 = "c1";
	public virtual void Awake()
	{
		// A stored value N deactivates objects named prefix2..prefixN; GameObject.Find only
		// returns active objects, so each name must exist and be active or the .active access
		// throws.
		if (PreviewLabs.PlayerPrefs.HasKey("kacacik"))
		{
			kacacik = PreviewLabs.PlayerPrefs.GetInt("kacacik");
			PreviewLabs.PlayerPrefs.Flush();
			for (int a = 2; a <= kacacik; a++)
			{
				GameObject.Find("k" + a.ToString()).active = false;
			}
		}
		if (PreviewLabs.PlayerPrefs.HasKey("kacacik2"))
		{
			kacacik2 = PreviewLabs.PlayerPrefs.GetString("kacacik2");
			PreviewLabs.PlayerPrefs.Flush();
			// The value is a letter plus a number, e.g. "b4" deactivates kb2, kb3 and kb4.
			for (int b = 2; b <= int.Parse(kacacik2.Substring(1, kacacik2.Length - 1)); b++)
			{
				GameObject.Find("kb" + b.ToString()).active = false;
			}
		}
		if (PreviewLabs.PlayerPrefs.HasKey("kacacik3"))
		{
			kacacik3 = PreviewLabs.PlayerPrefs.GetString("kacacik3");
			PreviewLabs.PlayerPrefs.Flush();
			for (int c = 2; c <= int.Parse(kacacik3.Substring(1, kacacik3.Length - 1)); c++)
			{
				GameObject.Find("kc" + c.ToString()).active = false;
			}
		}
		// Activated only after all deactivations have run.
		combineobject.active = true;
	}
	public virtual void Main()
	{
	}
}
/// <summary>
/// Menu camera: eases between fixed spots and handles taps on named colliders.
/// </summary>
[System.Serializable]
public class menuhareket : MonoBehaviour
{
	public Camera kamera;
	public GameObject kamerayeri1;
	public GameObject kamerayeri2;
	public GameObject kamerayeri3;
	public GameObject kamerayeri4;
	public GameObject kamerayeri5;
	GameObject hangisi;
	GameObject bionceki;
	int deger;
	AndroidJavaClass javaClass3;
	AndroidJavaClass javaClass4;
	public GameObject removeObject;
	GameObject nereyebakcak;
	public GameObject ilkyer;
	public GameObject ikinciyer;
	public GameObject ucuncuyer;
	public GameObject dorduncuyer;
	public GameObject besinciyer;
	public virtual void Start()
	{
		nereyebakcak = ilkyer;
		hangisi = kamerayeri1;
		bionceki = kamerayeri1;
		Time.timeScale = 1;
		// Shows the ad through the Android bridge only when the ad-removal key is absent.
		if ((!PreviewLabs.PlayerPrefs.HasKey("reklamlarsilindimi")))
		{
			javaClass3 = new AndroidJavaClass("com.valvaren.drivingsimulator.AdMob");
			javaClass3.CallStatic("AdMobReklamAc", new object[0]);
		}
	}
	public virtual void Update()
	{
		// Each frame moves part of the remaining way toward the spot and target, at rates of 3 for
		// rotation and 1 for position per second, so the camera approaches gradually rather than
		// arriving at a set time.
		Quaternion tq = Quaternion.LookRotation(nereyebakcak.transform.position - kamera.transform.position);
		kamera.transform.rotation = Quaternion.Slerp(kamera.transform.rotation, tq, Time.deltaTime * 3f);
		kamera.transform.position = Vector3.Lerp(kamera.transform.position, hangisi.transform.position, Time.deltaTime * 1f);
		if (Input.touchCount > 0)
		{
			// deger is an edge flag: only the first frame of a touch raycasts, and it stays 1
			// until every finger lifts.
			if (deger == 0)
			{
				RaycastHit hit;
				Ray ray = kamera.ScreenPointToRay(new Vector3(Input.GetTouch(0).position.x, Input.GetTouch(0).position.y, 0));
				// Colliders named 40 to 47 within 300 units move the camera or open a page; 40 and
				// 45 lead to the same spot.
				if (Physics.Raycast(ray, out hit, 300))
				{
					if (hit.collider.gameObject.name == "43")
					{
						hangisi = kamerayeri2;
						nereyebakcak = ikinciyer;
					}
					else
					{
						if (hit.collider.gameObject.name == "42")
						{
							hangisi = kamerayeri3;
							nereyebakcak = ucuncuyer;
						}
						else
						{
							if (hit.collider.gameObject.name == "44")
							{
								hangisi = kamerayeri4;
								nereyebakcak = dorduncuyer;
							}
							else
							{
								if (hit.collider.gameObject.name == "40")
								{
									hangisi = kamerayeri5;
									nereyebakcak = besinciyer;
								}
								else
								{
									if (hit.collider.gameObject.name == "41")
									{
										hangisi = kamerayeri1;
										nereyebakcak = ilkyer;
									}
									else
									{
										if (hit.collider.gameObject.name == "45")
										{
											hangisi = kamerayeri5;
											nereyebakcak = besinciyer;
										}
										else
										{
											if (hit.collider.gameObject.name == "46")
											{
												// Opens an external store page through
												// Application.OpenURL.
												Application.OpenURL("market://details?id=com.valvaren.drivingsimulator");
											}
											else
											{
												if (hit.collider.gameObject.name == "47")
												{
													nereyebakcak = ilkyer;
													hangisi = kamerayeri1;
												}
												else
												{
													// Any other collider name is loaded as a scene, so
													// level objects must be named after their scenes.
													Application.LoadLevel(hit.collider.gameObject.name);
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			deger = 1;
		}
		else
		{
			deger = 0;
		}
	}
	public virtual void Main()
	{
	}
}
[System.Serializable]
public class menuscript : MonoBehaviour
{
	public virtual void Start()
	{
	}
	public virtual void Update()
	{
	}
	public virtual void Main()
	{
	}
}
/// <summary>
/// Park trigger: forwards trigger entry and exit of its collider to the car.
/// </summary>
[System.Serializable]
public class parkcubuklari1 : MonoBehaviour
{
	hareket script;
	public GameObject araba;
	public virtual void Start()
	{
		// Looks up the component named hareket on araba by its string name and casts it.
		script = (hareket)araba.GetComponent("hareket");
	}
	/// <summary>
	/// Any collider entering sets the first park flag and leaving clears it; completion also needs
	/// the flag from parkcubuklari2.
	/// </summary>
	public virtual void OnTriggerEnter()
	{
		script.p1onay();
	}
	public virtual void OnTriggerExit()
	{
		script.p1iptal();
	}
	public virtual void Main()
	{
	}
}
[System.Serializable]
public class parkcubuklari2 : MonoBehaviour
{
	hareket script;
	public GameObject araba;
	public virtual void Start()
	{
		// Same lookup as parkcubuklari1, feeding the second park flag through p2onay and p2iptal.
		script = (hareket)araba.GetComponent("hareket");
	}
	public virtual void OnTriggerEnter()
	{
		script.p2onay();
	}
	public virtual void OnTriggerExit()
	{
		script.p2iptal();
	}
	public virtual void Main()
	{
	}
}
