/*
 * Switches the camera between underwater and above-water effects each frame, driven by Blackbox's
 * camera-blur value: non-zero means diving in, zero means surfacing. The below flag makes each
 * switch run once per transition. Awake collects the colour-correction and glow components and the
 * scene fog. Start finds the car, end-of-control and quality objects. Update then toggles splash
 * sounds, bubbles, glow and colour correction, and eases glow intensity down when post-processing
 * is on.
 */
using UnityEngine;

[System.Serializable]
public class UnderwaterEffects : MonoBehaviour
{
	private Light[] lights;
	/// <summary>
	/// The glow's enabled state as Start finds it; a dive restores it.
	/// </summary>
	private bool  glowEnabledAtStart;
	private ColorCorrectionCurves colorCorrectionCurves;

	public bool  shouldBlurInWater = true;

	private Car car;

	/// <summary>
	/// If left at 0, Awake takes it from the water object's height.
	/// </summary>
	public float waterLevel;

	public AudioClip uAudio;
	public AudioClip aAudio;

	public Color uColor= new Color(1,1,1,1);
	public float uDensity= 0.05f;
	
	public Color aColor = new Color (1, 1, 1, 1);
	public float aDensity = 0.008f;
	
	public Renderer waterSurface;
	public Renderer underwaterSurface;

	public GameObject water;
	/// <summary>
	/// True while the camera counts as underwater; it guards both transition blocks in Update.
	/// </summary>
	private bool  below = false;

	private int camspeed;

	public GlowEffect glowEffect;
	
	private QualityManager qualityManager;
	private EndofControl endOfControl;
	private Rigidbody carRigid;

	public virtual void  Awake ()
	{
		if (!enabled)
			return;

		Component[] components;
		components = GetComponentsInChildren(typeof(ColorCorrectionCurves),true);
		// The search includes inactive children, and when several are found the last one is kept.
		foreach(ColorCorrectionCurves c in components)
		   colorCorrectionCurves = c ;

		if (glowEffect == null) {
			components = GetComponentsInChildren(typeof(GlowEffect),true);
			foreach(GlowEffect d in components)
			   glowEffect = d ;
		}

		if (waterLevel == 0 && water)
			waterLevel = water.gameObject.transform.position.y;

		// The scene's fog at load becomes the above-water colour and density, replacing inspector
		// values.
		aColor = RenderSettings.fogColor;
		aDensity = RenderSettings.fogDensity;
	}

	public virtual void  Start ()
	{
		// Clearing the blur value starts the camera in the above-water state.
		Blackbox.setUniCameraBlur(0);
		// Without both surfaces the script disables itself, so Update never runs.
		if (!waterSurface || !underwaterSurface) {
			Debug.LogError("assign water & underwater surfaces");
			enabled = false;
		}

		if (underwaterSurface != null)
			underwaterSurface.enabled = true;
		
		car = FindObjectOfType(typeof(Car)) as Car;
		if (car)
			carRigid = car.GetComponent(typeof(Rigidbody)) as Rigidbody;
		
		endOfControl = FindObjectOfType(typeof(EndofControl)) as EndofControl;
		qualityManager = FindObjectOfType(typeof(QualityManager)) as QualityManager;

		if (glowEffect == null) {
			Component[] components;
			components = GetComponentsInChildren(typeof(GlowEffect),true);
			foreach(GlowEffect d in components) {
			   glowEffect = d ;
				glowEnabledAtStart = glowEffect.enabled;
			}
		} else
			glowEnabledAtStart = glowEffect.enabled;
	}

	public virtual void  Update ()
	{
				float movingCamSpeed = 1.0f;
				int stoppedCamSpeed = 0;

		// All effect changes are skipped while retry is pressed and no checkpoint has been
		// reached.
		if (endOfControl.isRetryButtonPressed() && Blackbox.gameplayAlreadyTriggeredACheckpoint == 0)
			return;
		
		// we are above...come up from underwater
		if (below && Blackbox.getUniCameraBlur() == 0) {
			// Surfacing stops the bubbles, plays the above-water clip, clears below and disables
			// colour correction.
			car.underWaterFXBubbles.emit = false;
			
			if (aAudio) {			
				GetComponent<AudioSource>().clip = aAudio;
				GetComponent<AudioSource>().Play();		
			}
			
			below = false;
			
			// remove blur
			if (endOfControl.isRetryButtonPressed() && Blackbox.gameplayAlreadyTriggeredACheckpoint != 0 || Blackbox.gamePlayPlayerIsStuck)
				glowEffect.enabled = false;
			
			// ice water swimming forever bugfix
			if (car.playerIsInDeepIcyWater) {
				car.setPlayerIsInIcyWater(false);
				car.playerIsInDeepIcyWater = false;
			}

			if (colorCorrectionCurves)
				colorCorrectionCurves.enabled = false;
			
			underwaterSurface.enabled = true;
		}
		
		// we are undereater... dive in
		if (!below && Blackbox.getUniCameraBlur() != 0) {
			// we are splashing down...
			if (!GetComponent<AudioSource>().isPlaying) {	
				// Splash volume is the fastest axis speed divided by 300; for example, velocity
				// (10, -60, 30) gives 60/300 = 0.2, while a stuck player keeps the previous
				// volume.
				if (carRigid) {
					// get max velocity
					float maxVelocity = Mathf.Max (Mathf.Abs(carRigid.velocity.z), Mathf.Max (Mathf.Abs(carRigid.velocity.x), Mathf.Abs(carRigid.velocity.y)));
					
					// volume relative to the max velocity that happened while hitting the water
					if (!Blackbox.gamePlayPlayerIsStuck)  
						GetComponent<AudioSource>().volume = maxVelocity/300;
				}
				
				// The splash plays only when the source is idle, so a clip that is still playing
				// suppresses it.
				GetComponent<AudioSource>().PlayOneShot(uAudio);			
			}

			below = true;
			// Glow returns to its recorded start state at a fixed intensity of 0.5.
			glowEffect.enabled = glowEnabledAtStart;
			glowEffect.glowIntensity = 0.5f;

			car.underWaterFXBubbles.emit = true;
			
			if (colorCorrectionCurves)
				colorCorrectionCurves.enabled = true;

			underwaterSurface.enabled = true;
		}

		if (Blackbox.uni_postprocessing != 0) {
			
			// camspeed is 1 while motorSpeed is positive, otherwise 0.
			if (car.motorSpeed > 0)
				camspeed = (int)movingCamSpeed;
			else
				camspeed = stoppedCamSpeed;
				
		// Glow
		if (!glowEffect)
			glowEffect = GetComponent("GlowEffect") as GlowEffect;
				
		if (glowEffect == null) {
			Component[] components;
			components = GetComponentsInChildren(typeof(GlowEffect),true);
			foreach(GlowEffect d in components)
			   glowEffect = d ;
		}
		// Each frame the intensity drops by 0.1 while it is at least 1.3, so 1.5 falls to about
		// 1.2 over three frames.
		if (glowEffect && glowEffect.glowIntensity >= 1.3f)
			glowEffect.glowIntensity = glowEffect.glowIntensity - 0.1f;
		} // ending post processing

		// fix
		if (endOfControl.isRetryButtonPressed() && Blackbox.gameplayAlreadyTriggeredACheckpoint != 0 || Blackbox.gamePlayPlayerIsStuck)
			glowEffect.enabled = false;
	}
	public virtual void  Main (){}
}
