/*
 * Runs the race-start countdown. Start locks car control and finds the EndofControl and the Car.
 * FixedUpdate then steps through four timed stages, each playing a sound, snapping the scale back
 * and swapping the texture. The last stage places a checkpoint above the car, releases car control
 * and records the race start time. One interval later the object destroys itself.
 */
using System;

[Serializable]
public class Countdown : UnityEngine.MonoBehaviour
{
	public UnityEngine.Texture2D[] countdown;
	public UnityEngine.AudioClip sound123;
	public UnityEngine.AudioClip soundgo;
	public UnityEngine.AudioClip gogo;
	/// <summary>
	/// Grows at 1.6 per second and returns to 0 at each stage; a stage fires once a passes tim, so
	/// with tim 2 each step lasts 2 / 1.6 = 1.25 s.
	/// </summary>
	private float a = 0;
	private float factor = 0.01f;
	/// <summary>
	/// Stage flags: each firing stage clears the others and arms only the next, so the stages run
	/// once each, in the order 1, 2, 3, 4.
	/// </summary>
	private bool number1 = true;
	private bool number2 = true;
	private bool number3 = true;
	private bool number4 = true;
	/// <summary>
	/// Scale that scaleobject snaps back to at every stage.
	/// </summary>
	private UnityEngine.Vector3 sc = new UnityEngine.Vector3(1.5f, 0.229759f, 1.5f);
	private bool ren = false;
	private float tim = 2.0f;
	/// <summary>
	/// The countdown advances only while this is true; Countback also reads it.
	/// </summary>
	public bool star = true;
	private EndofControl endOfControl;
	private Car car;
	public virtual void  Start()
	{
		useGUILayout = false;
		endOfControl = (EndofControl)UnityEngine.Object.FindObjectOfType(typeof(EndofControl));
		// Car control stays off until the final stage sets this to 1.
		Blackbox.startcarcontrol = 0;
		// countdown needs at least five entries: index 4 shows before the first stage and 0 to 3
		// show afterwards.
		renderer.material.SetTexture("_MainTex", countdown[4] as UnityEngine.Texture);
		// Both lookups must succeed, or the final stage fails on a null reference.
		car = (Car)UnityEngine.Object.FindObjectOfType(typeof(Car));
	}
	public virtual void  FixedUpdate()
	{
		if (UnityEngine.Time.timeScale <= 0)
		{
			return;
		}
		if (star)
		{
			@object();
			a += 1.6f * UnityEngine.Time.deltaTime;
			// At most one stage fires per frame, because each stage zeroes a before the later a >
			// tim checks run.
			if (a > tim && number1)
			{
				if (Blackbox.getStop() != 1)
				{
				}
				UnityEngine.AudioSource.PlayClipAtPoint(sound123, transform.position, Blackbox.gameSettingsMasterVolume);
				scaleobject();
				a = 0;
				number1 = false;
				number2 = true;
				number3 = false;
				number4 = false;
				renderer.material.SetTexture("_MainTex", countdown[0] as UnityEngine.Texture);
			}
			if (a > tim)
			{
				if (number2)
				{
					if (Blackbox.getStop() != 1)
					{
					}
					UnityEngine.AudioSource.PlayClipAtPoint(sound123, transform.position, Blackbox.gameSettingsMasterVolume);
					scaleobject();
					a = 0;
					number1 = false;
					number2 = false;
					number3 = true;
					number4 = false;
					Blackbox.gameplayDisplayInfo = 1;
					renderer.material.SetTexture("_MainTex", countdown[1] as UnityEngine.Texture);
				}
				// This runs only in a frame where a has passed tim. After the stage-2 branch
				// resets the scale, each axis gains one deltaTime.
				float newX = transform.localScale.x + UnityEngine.Time.deltaTime;
				UnityEngine.Vector3 localScale = transform.localScale;
				localScale.x = newX;
				transform.localScale = localScale;
				float newY = transform.localScale.y + UnityEngine.Time.deltaTime;
				UnityEngine.Vector3 localScale2 = transform.localScale;
				localScale2.y = newY;
				transform.localScale = localScale2;
				float newZ = transform.localScale.z + UnityEngine.Time.deltaTime;
				UnityEngine.Vector3 localScale3 = transform.localScale;
				localScale3.z = newZ;
				transform.localScale = localScale3;
			}
			if (a > tim)
			{
				if (number3)
				{
					UnityEngine.AudioSource.PlayClipAtPoint(sound123, transform.position, Blackbox.gameSettingsMasterVolume);
					scaleobject();
					a = 0;
					number1 = false;
					number2 = false;
					number3 = false;
					number4 = true;
					renderer.material.SetTexture("_MainTex", countdown[2] as UnityEngine.Texture);
				}
				float newX = transform.localScale.x + UnityEngine.Time.deltaTime;
				UnityEngine.Vector3 localScale4 = transform.localScale;
				localScale4.x = newX;
				transform.localScale = localScale4;
				float newY = transform.localScale.y + UnityEngine.Time.deltaTime;
				UnityEngine.Vector3 localScale5 = transform.localScale;
				localScale5.y = newY;
				transform.localScale = localScale5;
				float newZ = transform.localScale.z + UnityEngine.Time.deltaTime;
				UnityEngine.Vector3 localScale6 = transform.localScale;
				localScale6.z = newZ;
				transform.localScale = localScale6;
			}
			// Places a checkpoint 10 units above the car, lets the car be driven and stamps
			// raceStartOffsetTime with the current time.
			if (a > tim && number4)
			{
				endOfControl.triggerCheckpoint(car.transform.position.x, car.transform.position.y + 10, car.transform.position.z, true);
				UnityEngine.AudioSource.PlayClipAtPoint(soundgo, transform.position, Blackbox.gameSettingsMasterVolume);
				UnityEngine.AudioSource.PlayClipAtPoint(gogo, transform.position, Blackbox.gameSettingsMasterVolume);
				scaleobject();
				a = 0;
				number4 = false;
				Blackbox.startcarcontrol = 1;
				endOfControl.raceStartOffsetTime = UnityEngine.Time.time;
				renderer.material.SetTexture("_MainTex", countdown[3] as UnityEngine.Texture);
			}
			// One interval after the final stage, with every flag cleared, the object removes
			// itself; both growth blocks above also run in that frame.
			if (a > tim)
			{
				UnityEngine.Object.Destroy(gameObject);
			}
		}
	}
	public virtual void  scaleobject()
	{
		transform.localScale = sc;
	}
	public virtual void  @object()
	{
		if (transform.localScale.x <= 0.5f)
		{
		}
	}
}
