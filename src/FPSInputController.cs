/*
 * Drives a first-person player from keyboard and mouse or from two touch pads, and passes move and
 * look input to the required CharacterMotor every frame. Update gathers input, calls Fire while
 * fire input is held, swaps the ammo texture when the round count changes, and picks the walk or
 * idle animation. Fire enforces fireRate and the reload flag, FireOneShot raycasts from the camera
 * and spawns a hit effect, and the Reload coroutine refills the magazine after a delay that grows
 * with the rounds missing.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(CharacterMotor))]
[Serializable]
public class FPSInputController : MonoBehaviour
{
	public FPSInputController() 
	{
		MaxBullet = 6;
		magasineBullet = 6;
		fireRate = 0.5f;
		oldBullet = 6;
	}

	public virtual void Awake()
	{
		magasineBullet = MaxBullet;
		// Idle and walk sit on layer -1, below shoot (1) and reload (2), so firing and reloading
		// play over movement, and reload holds its last frame until reloadOut replaces it.
		Character.animation["idle"].wrapMode = WrapMode.PingPong;
		Character.animation["idle"].layer = -1;
		Character.animation["walk"].wrapMode = WrapMode.Loop;
		Character.animation["walk"].layer = -1;
		Character.animation["walk"].speed = 1.5f;
		Character.animation["shoot"].layer = 1;
		Character.animation["shoot"].wrapMode = WrapMode.Once;
		Character.animation["shoot"].speed = 1.2f;
		Character.animation["reload"].layer = 2;
		Character.animation["reload"].wrapMode = WrapMode.ClampForever;
		Character.animation["reloadOut"].layer = 2;
		Character.animation["reloadOut"].wrapMode = WrapMode.Once;
		motor = (CharacterMotor)GetComponent(typeof(CharacterMotor));
		if (!mobileControl)
		{
			Screen.showCursor = false;
			Screen.lockCursor = true;
		}
		// Known screen sizes get a fixed move pad rectangle, and any other size keeps the inset
		// already set on the GUITexture.
		if (Screen.width == 480 && Screen.height == 320)
		{
			MovePad.pixelInset = new Rect(30f, 30f, 64f, 64f);
		}
		else
		{
			if (Screen.width == 800 && Screen.height == 480)
			{
				MovePad.pixelInset = new Rect(60f, 60f, 100f, 100f);
			}
			else
			{
				if (Screen.width == 800 && Screen.height == 480)
				{
					MovePad.pixelInset = new Rect(70f, 60f, 100f, 100f);
				}
				else
				{
					if (Screen.width == 1024 && Screen.height == 600)
					{
						MovePad.pixelInset = new Rect(70f, 150f, 100f, 100f);
					}
					else
					{
						if (Screen.width == 1024 && Screen.height == 768)
						{
							MovePad.pixelInset = new Rect(45f, 200f, 100f, 100f);
						}
					}
				}
			}
		}
		MovePadBound = MovePad.pixelInset;
		// Touch offsets are measured from the pad centre, e.g. inset (60, 60, 100, 100) gives a
		// centre of (110, 110).
		MovePadCenter = new Vector2(MovePadBound.x + MovePadBound.width / 2, MovePadBound.y + MovePadBound.height / 2);
	}

	public virtual void Update()
	{
		if (mobileControl)
		{
			int touchCount = Input.touchCount;
			for (int i = 0; i < touchCount; i++)
			{
				Touch touch = Input.GetTouch(i);
				if (touch.phase == TouchPhase.Began)
				{
					// The first new finger inside the pad claims the move pad, and continue keeps
					// that same finger from also claiming the look pad.
					if (!MovePadDown)
					{
						MovePadDown = MovePadBound.Contains(touch.position);
						if (MovePadDown)
						{
							MovePadTouchId = touch.fingerId;
							MovePadCount = touch.tapCount;
							continue;
						}
					}
					// Another new finger outside the pad claims the look pad, and its tap count is
					// kept so a double tap can fire.
					if (!LookPadDown)
					{
						LookPadDown = !MovePadBound.Contains(touch.position);
						if (LookPadDown)
						{
							LookPadTouchId = touch.fingerId;
							LookPadCount = touch.tapCount;
						}
					}
				}
				else
				{
					if (touch.phase == TouchPhase.Moved)
					{
						if (MovePadDown && MovePadTouchId == touch.fingerId)
						{
							lDiff = touch.position - MovePadCenter;
							MovePadPosition = new Vector3(Mathf.Clamp(lDiff.x, -30f, 30f), Mathf.Clamp(lDiff.y, -30f, 30f));
						}
						if (LookPadDown && LookPadTouchId == touch.fingerId)
						{
							// Look input is the finger's movement since the last frame, and a
							// finger held still (Stationary) sets it back to zero so rotation
							// stops.
							inputRotation = new Vector2(touch.deltaPosition.x, touch.deltaPosition.y);
						}
					}
					else
					{
						if (touch.phase == TouchPhase.Stationary)
						{
							if (MovePadDown && MovePadTouchId == touch.fingerId)
							{
								lDiff = touch.position - MovePadCenter;
							}
							if (LookPadDown && LookPadTouchId == touch.fingerId)
							{
								inputRotation = Vector2.zero;
							}
						}
						else
						{
							// Lifting or losing a tracked finger clears that pad's state so the
							// next touch can claim it.
							if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
							{
								if (MovePadDown && MovePadTouchId == touch.fingerId)
								{
									MovePadCount = 0;
									lDiff = Vector2.zero;
									MovePadPosition = Vector3.zero;
									MovePadDown = false;
									MovePadTouchId = -1;
								}
								if (LookPadDown && LookPadTouchId == touch.fingerId)
								{
									LookPadCount = 0;
									inputRotation = Vector2.zero;
									LookPadDown = false;
									LookPadTouchId = -1;
								}
							}
						}
					}
				}
			}
			directionVector = new Vector3(lDiff.x, 0f, lDiff.y);
			// Touch deltas are in pixels, so they get an extra 0.1 factor compared with the mouse
			// axes.
			motor.inputRotationDirection = new Vector2(inputRotation.x, inputRotation.y) * Time.deltaTime * 0.1f;
			// A double tap that stays held calls Fire every frame, with the shot rate still
			// limited by Fire.
			if (MovePadCount > 1 || LookPadCount > 1)
			{
				Fire();
			}
		}
		else
		{
			if (Input.GetKeyDown("escape"))
			{
				Screen.lockCursor = false;
			}
			directionVector = new Vector3(Input.GetAxis("Horizontal"), 0f, Input.GetAxis("Vertical"));
			motor.inputRotationDirection = new Vector2(Input.GetAxis("Mouse X"), Input.GetAxis("Mouse Y")) * Time.deltaTime;
			if (Input.GetMouseButton(0))
			{
				Fire();
			}
		}
		// The clip texture is swapped only when the round count has changed since the last swap.
		if (oldBullet != magasineBullet)
		{
			if (magasineBullet == 6)
			{
				clipGUI.texture = Clip6;
			}
			else
			{
				if (magasineBullet == 5)
				{
					clipGUI.texture = Clip5;
				}
				else
				{
					if (magasineBullet == 4)
					{
						clipGUI.texture = Clip4;
					}
					else
					{
						if (magasineBullet == 3)
						{
							clipGUI.texture = Clip3;
						}
						else
						{
							if (magasineBullet == 2)
							{
								clipGUI.texture = Clip2;
							}
							else
							{
								if (magasineBullet == 1)
								{
									clipGUI.texture = Clip1;
								}
								else
								{
									if (magasineBullet == 0)
									{
										clipGUI.texture = Clip0;
									}
								}
							}
						}
					}
				}
			}
			oldBullet = magasineBullet;
		}
		// Input is normalised, then scaled by the square of its length capped at 1: keyboard (0.5,
		// 0) gives 0.25 speed, diagonal (1, 1) gives length 1 instead of 1.41, and a 20-pixel
		// touch offset gives full speed.
		if (directionVector != Vector3.zero)
		{
			float magnitude = directionVector.magnitude;
			directionVector /= magnitude;
			magnitude = Mathf.Min(1f, magnitude);
			magnitude *= magnitude;
			directionVector *= magnitude;
		}
		// The player's rotation turns the direction into world space, and any horizontal movement
		// selects the walk animation.
		Movedetect = motor.inputMoveDirection = transform.rotation * directionVector;
		if (Movedetect.x != 0 || Movedetect.z != 0)
		{
			Character.animation.CrossFade("walk");
		}
		else
		{
			Character.animation.CrossFade("idle");
		}
	}

	public virtual void Fire()
	{
		if (reload > 0)
		{
			return;
		}
		// A shot needs more than fireRate seconds since the last one, e.g. a shot at 2.0 s allows
		// the next only after 2.5 s, and an empty magazine plays the click and starts a reload
		// instead.
		if (!(Time.time <= nextFireTime + fireRate))
		{
			if (magasineBullet == 0 && reload == 0)
			{
				sound.PlayOneShot(clic);
				StartCoroutine(Reload());
			}
			else
			{
				nextFireTime = Time.time - Time.deltaTime;
				FireOneShot();
				nextFireTime = Time.time;
			}
		}
	}

	public virtual void FireOneShot()
	{
		// The ray starts at the camera and follows its forward axis for up to 10000 units.
		Vector3 dir = motor.rotationControl.CamTransform.TransformDirection(Vector3.forward);
		RaycastHit hit;
		hit = default(RaycastHit);
		if (Physics.Raycast(motor.rotationControl.CamTransform.position, dir, out hit, 10000f))
		{
			// Colliders tagged water get the water effect and all others get sand, each turned so
			// its up axis matches the surface normal.
			if (hit.collider.CompareTag("water"))
			{
				Instantiate(water, hit.point, Quaternion.FromToRotation(Vector3.up, hit.normal));
			}
			else
			{
				Instantiate(sand, hit.point, Quaternion.FromToRotation(Vector3.up, hit.normal));
			}
			// Any hit object may handle ApplyDamage, and objects without a receiver are passed
			// over.
			hit.collider.SendMessage("ApplyDamage", SendMessageOptions.DontRequireReceiver);
		}
		playerShoot.m_LastFrameShot = Time.frameCount;
		playerShoot.enabled = true;
		Character.animation.CrossFade("shoot");
		sound.clip = Pshoot;
		sound.Play();
		// A round is spent whether or not the ray hit anything.
		magasineBullet--;
	}

	public virtual System.Collections.IEnumerator Reload()
	{
		// Runs only when the magazine is short and no reload is under way, and the wait is 0.4 s
		// per missing round, e.g. 6 missing gives 2.4 s.
		if (magasineBullet < MaxBullet && reload == 0)
		{
			reload = 1;
			sound.clip = reloadS;
			sound.Play();
			Character.animation.Play("reload");
			if (magasineBullet < MaxBullet)
			{
				yield return new WaitForSeconds((MaxBullet - magasineBullet) * 0.40f);
				magasineBullet = MaxBullet;
			}
			sound.Stop();
			reload = 0;
			Character.animation.Play("reloadOut");
		}
	}

	public virtual void Main()
	{
	}

	public int MaxBullet;

	private int magasineBullet;

	private Vector3 Movedetect;

	public AudioSource sound;

	public AudioClip clic;

	public AudioClip Pshoot;

	public AudioClip reloadS;

	private float nextFireTime;

	private int reload;

	public Transform sand;

	public Transform water;

	public GameObject Character;

	public float fireRate;

	public ShootFx playerShoot;

	public GUITexture clipGUI;

	public Texture Clip6;

	public Texture Clip5;

	public Texture Clip4;

	public Texture Clip3;

	public Texture Clip2;

	public Texture Clip1;

	public Texture Clip0;

	private int oldBullet;

	private CharacterMotor motor;

	private bool LookPadDown;

	private Rect MovePadBound;

	private Vector2 MovePadCenter;

	private bool MovePadDown;

	private Vector3 directionVector;

	private int LookPadTouchId;

	private int MovePadTouchId;

	private Vector3 MovePadPosition;

	private Vector2 inputRotation;

	private Vector2 lDiff;

	public bool mobileControl;

	public GUITexture MovePad;

	private int MovePadCount;

	private int LookPadCount;
}
