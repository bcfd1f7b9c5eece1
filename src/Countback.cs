/*
 * Destroys its object once the linked Countdown's star flag has been on long enough: elapsed grows
 * at twice deltaTime, so 10.3 is reached after about 5.15 s.
 */
using System;

[Serializable]
public class Countback : UnityEngine.MonoBehaviour
{
	private float factor = 0;
	private float elapsed = 0;
	public Countdown count;
	public UnityEngine.Texture2D[] text;
	public virtual void  FixedUpdate()
	{
		if (UnityEngine.Time.timeScale <= 0)
		{
			return;
		}
		factor -= 500 * UnityEngine.Time.deltaTime;
		if (count.star)
		{
			elapsed += 2 * UnityEngine.Time.deltaTime;
		}
		if (elapsed >= 10.3f)
		{
			UnityEngine.Object.Destroy(gameObject);
		}
	}
}
