/*
 * Adjusts rendering cost for the scene: camera clip planes, per-layer cull distances, terrain
 * detail, water, lights, fog and camera image effects, chosen from the QualitySettings level,
 * processor count, hardware limits and the mobile flag. Awake forces skipAutoAdjustments on, and
 * Start starts the light coroutine and primes the FPS timer. Update waits until Blackbox has a
 * chosen player profile and reports first quality settings as not done, then calls
 * getReferencesToEffectsAndToggleTheirEnabled and disables the component. That method caches scene
 * lookups in fields, marks the settings done in Blackbox and leaves the effect references that the
 * OnGUI debug panel toggles.
 */
using System;

[Serializable]
public class QualityManager : UnityEngine.MonoBehaviour
{
	public float targetFogDensityPCMacStandalone = 0.0001f;

	/// <summary>
	/// Extra terrains assigned in the Inspector; getReferencesToEffectsAndToggleTheirEnabled
	/// deactivates their GameObjects on mobile with fewer than four cores.
	/// </summary>
	public UnityEngine.Terrain[] fillTerains;

	/// <summary>
	/// Scene-wide lookups that getReferencesToEffectsAndToggleTheirEnabled fills only while they
	/// are null, so the first search result is reused and objects created later are not included.
	/// </summary>
	private Water[] waterAreas;

	private UnityEngine.Terrain[] terrains;

	private SaturationEffect[] saturationEffects;

	private DepthOfField34[] depthOfField34Effects;

	private AntialiasingAsPostEffect[] antiAlasingPostEffects;

	private UnityEngine.Light[] lights;

	private Vignetting[] vignettes;

	/// <summary>
	/// Sun shaft effects on this object or its children, inactive ones included, used to switch
	/// shafts off on weak hardware.
	/// </summary>
	private SunShafts[] shafts;

	/// <summary>
	/// Selects the mobile branches throughout; those branches are further split by
	/// SystemInfo.processorCount.
	/// </summary>
	private bool isRunningOnMobile;

	/// <summary>
	/// Length in seconds of each FPS averaging window.
	/// </summary>
	public float updateInterval = 1f;

	/// <summary>
	/// Running sum of per-frame rates (1 / frame time) inside the current window; divided by frames
	/// when the window closes.
	/// </summary>
	private float accum;

	private int frames;

	/// <summary>
	/// Seconds left in the current window, counted down with real time.
	/// </summary>
	private float timeleft;

	/// <summary>
	/// Average from the last completed window; reads 15 until the first window finishes.
	/// </summary>
	private float fps = 15f;

	/// <summary>
	/// Time.realtimeSinceStartup at the previous sample, so the measurement ignores Time.timeScale.
	/// </summary>
	private double lastSample;

	/// <summary>
	/// Count of completed windows; HasFPS reports true from the third one on.
	/// </summary>
	private int gotIntervals;

	/// <summary>
	/// Awake sets this to true. Start then stops after its basic setup, the quality block in
	/// getReferencesToEffectsAndToggleTheirEnabled is skipped, and with four or more cores that
	/// method stops right after its anti-aliasing step.
	/// </summary>
	public bool skipAutoAdjustments;

	private UnityEngine.GameObject decoSceneryObjectsContainer;

	/// <summary>
	/// Set only for the "DebugGraphics" profile; turns on FPS sampling in Update and the OnGUI
	/// panel.
	/// </summary>
	private bool shouldShowDebugMenu;

	private AntialiasingAsPostEffect antiAlasingPostEffect;

	private UnityEngine.GameObject treesContainer;

	private UnityEngine.QualityLevel currentQualitySetting;

	/// <summary>
	/// Per-layer cull distances handed to Camera.layerCullDistances, one slot for each of the 32
	/// layers; a zero entry makes that layer use the far clip plane. Only slots 4 and 14 are
	/// changed here.
	/// </summary>
	public float[] distances = new float[32];

	/// <summary>
	/// Keeps the mobile bloom scaling in Start from being applied more than once on this instance.
	/// </summary>
	private bool alreadyAdjustedBloomStrengthForMobile;

	/// <summary>
	/// Single effect references, each holding the last match of its type found in the children;
	/// later steps and the OnGUI buttons act on these.
	/// </summary>
	private GlowEffect glowEffect;

	private Vignetting vignettingEffect;

	private BloomAndLensFlares bloom;

	private TiltShift tiltshiftEffect;

	private SunShafts sunshaftsEffect;

	private NoiseEffect noiseEffect;

	private ContrastEnhance contrastEnhanceEffect;

	private AntialiasingAsPostEffect aa;

	private SaturationEffect saturationEffect;

	private DepthOfField34 depthOfField34Effect;

	/// <summary>
	/// For the effect flags below, a false value makes getReferencesToEffectsAndToggleTheirEnabled
	/// switch matching effects off, while true leaves their current state alone. glowEnabled is
	/// also copied to Blackbox.uni_postprocessing.
	/// </summary>
	[UnityEngine.HideInInspector()]
	public bool glowEnabled = true;

	[UnityEngine.HideInInspector()]
	public bool bloomAndFlaresEnabled = true;

	[UnityEngine.HideInInspector()]
	public bool aaEnabled = true;

	[UnityEngine.HideInInspector()]
	public bool noiseEnabled = true;

	[UnityEngine.HideInInspector()]
	public bool vignetteEnabled = true;

	[UnityEngine.HideInInspector()]
	public bool contrastEnhanceEnabled = true;

	/// <summary>
	/// False forces every cached light to vertex rendering; true gives them a shadow softness fade
	/// of 2.
	/// </summary>
	[UnityEngine.HideInInspector()]
	public bool complexLightsEnabled = true;

	/// <summary>
	/// Mode written to every water area whose mode is not already Off.
	/// </summary>
	[UnityEngine.HideInInspector()]
	public Water.WaterMode targetWaterMode = Water.WaterMode.Simple;

	[UnityEngine.HideInInspector()]
	public bool fogEnabled = true;

	private UnityEngine.Terrain levelTerrain;

	private carbody carBodyScript;

	private UnityEngine.Renderer carBodyRenderer;

	private EndofControl endOfControl;

	/// <summary>
	/// Shown only in the debug panel; nothing in this class changes it from Good.
	/// </summary>
	private UnityEngine.QualityLevel autoDetectedTargetQualityLevel = UnityEngine.QualityLevel.Good;

	/// <summary>
	/// Caps the camera near plane at 3, waits one frame, then forces every enabled light on an
	/// active GameObject to vertex rendering while cycling it off and on, and repeats that pass one
	/// frame later. Start and getReferencesToEffectsAndToggleTheirEnabled both start it, so several
	/// copies can run; all of them share the cached lights array.
	/// </summary>
	public virtual System.Collections.IEnumerator workaroundNaclBugImageEffectsPosterizeWithPixelLights()
	{
		// Runs before the first yield, so the cap applies as soon as the coroutine starts: a near
		// plane of 5 becomes 3, while 0.3 stays 0.3.
		GetComponent<UnityEngine.Camera>().nearClipPlane = UnityEngine.Mathf.Min(GetComponent<UnityEngine.Camera>().nearClipPlane, 3.0f);
		// The light passes run a frame later, so when getReferencesToEffectsAndToggleTheirEnabled
		// starts this, its own light changes in the same call are already in place.
		yield return null;
		if (lights == null)
		{
			lights = UnityEngine.Object.FindObjectsOfType(typeof(UnityEngine.Light)) as UnityEngine.Light[];
		}
		// Reset for each light; only lights that are non-null, enabled and on an active GameObject
		// are touched, so disabled lights stay disabled.
		bool lightWasEnabled = false;
		{
			UnityEngine.Light[] firstPassLights = lights;
			for (int i = 0; i < firstPassLights.Length; i++)
			{
				UnityEngine.Light light = firstPassLights[i];
				lightWasEnabled = false;
				if ((light != null) && light.enabled && (light.gameObject != null) && light.gameObject.active)
				{
					lightWasEnabled = true;
				}
				if (lightWasEnabled)
				{
					// Each touched light gets ForceVertex again between each step, its GameObject
					// is deactivated and reactivated, and the component is disabled and
					// re-enabled. The light ends enabled and active in vertex mode, whatever
					// complexLightsEnabled says.
					light.renderMode = UnityEngine.LightRenderMode.ForceVertex;
					light.gameObject.active = false;
					light.renderMode = UnityEngine.LightRenderMode.ForceVertex;
					light.gameObject.active = true;
					light.renderMode = UnityEngine.LightRenderMode.ForceVertex;
					light.enabled = false;
					light.enabled = true;
				}
			}
		}
		// Second pass over the same cached array one frame later, with identical rules.
		yield return null;
		{
			UnityEngine.Light[] secondPassLights = lights;
			for (int i = 0; i < secondPassLights.Length; i++)
			{
				UnityEngine.Light light = secondPassLights[i];
				lightWasEnabled = false;
				if ((light != null) && light.enabled && (light.gameObject != null) && light.gameObject.active)
				{
					lightWasEnabled = true;
				}
				if (lightWasEnabled)
				{
					light.renderMode = UnityEngine.LightRenderMode.ForceVertex;
					light.gameObject.active = false;
					light.renderMode = UnityEngine.LightRenderMode.ForceVertex;
					light.gameObject.active = true;
					light.renderMode = UnityEngine.LightRenderMode.ForceVertex;
					light.enabled = false;
					light.enabled = true;
				}
			}
		}
	}

	/// <summary>
	/// Forcing skipAutoAdjustments here shapes the rest of the class: Start stops after the
	/// coroutine and timer setup, and getReferencesToEffectsAndToggleTheirEnabled skips its quality
	/// block.
	/// </summary>
	public virtual void Awake()
	{
		skipAutoAdjustments = true;
		if (skipAutoAdjustments)
		{
			return;
		}
		if (isRunningOnMobile && UnityEngine.SystemInfo.processorCount < 4)
		{
			UnityEngine.QualitySettings.currentLevel = UnityEngine.QualityLevel.Fastest;
		}
		currentQualitySetting = UnityEngine.QualitySettings.currentLevel;
		distances[14] = 10.0f;
		if ((aa != null) && !isRunningOnMobile)
		{
			aa.enabled = false;
		}
		glowEnabled = true;
		if (!isRunningOnMobile)
		{
			if (UnityEngine.QualitySettings.currentLevel == UnityEngine.QualityLevel.Fastest)
			{
				Blackbox.gameSettingsQualitySetting = 0;
			}
			else
			{
				if (UnityEngine.QualitySettings.currentLevel == UnityEngine.QualityLevel.Fast)
				{
					Blackbox.gameSettingsQualitySetting = 1;
				}
				else
				{
					if (UnityEngine.QualitySettings.currentLevel == UnityEngine.QualityLevel.Simple)
					{
						Blackbox.gameSettingsQualitySetting = 2;
					}
					else
					{
						if (UnityEngine.QualitySettings.currentLevel == UnityEngine.QualityLevel.Good)
						{
							Blackbox.gameSettingsQualitySetting = 3;
						}
						else
						{
							if (UnityEngine.QualitySettings.currentLevel == UnityEngine.QualityLevel.Beautiful)
							{
								Blackbox.gameSettingsQualitySetting = 4;
							}
							else
							{
								if (UnityEngine.QualitySettings.currentLevel == UnityEngine.QualityLevel.Fantastic)
								{
									Blackbox.gameSettingsQualitySetting = 5;
								}
							}
						}
					}
				}
			}
			if (UnityEngine.QualitySettings.currentLevel == UnityEngine.QualityLevel.Fantastic)
			{
				UnityEngine.Camera.main.farClipPlane = UnityEngine.Mathf.Max(UnityEngine.Camera.main.farClipPlane, 4500f);
			}
		}
	}

	/// <summary>
	/// Samples FPS in debug mode, then applies the quality adjustments once a player profile exists
	/// and Blackbox says they have not been applied yet.
	/// </summary>
	public virtual void Update()
	{
		// FPS sampling happens only for the debug profile, so fps stays at 15 otherwise.
		if (shouldShowDebugMenu)
		{
			if (!enabled)
			{
				return;
			}
			frames++;
			float newTime = UnityEngine.Time.realtimeSinceStartup;
			// Frame time comes from real time since the last sample. Example with updateInterval
			// 1: frames of 0.02 s each add 50 to accum, after 50 frames timeleft reaches 0 and fps
			// = 2500 / 50 = 50.
			double deltaTime = newTime - lastSample;
			lastSample = newTime;
			timeleft = (float)(timeleft - deltaTime);
			accum = (float)(accum + (1.0f / deltaTime));
			// Closing the window resets the sums and restarts the countdown. fps is the mean of
			// per-frame rates, not frames divided by elapsed time.
			if (timeleft <= 0f)
			{
				fps = accum / frames;
				timeleft = updateInterval;
				accum = 0f;
				frames = 0;
				gotIntervals++;
			}
		}
		// Quality work waits for a profile, because getReferencesToEffectsAndToggleTheirEnabled
		// only marks the settings done when one exists.
		if (Blackbox.chosenPlayerProfile == null)
		{
			return;
		}
		// After applying the settings the component disables itself, which also stops Unity from
		// calling Update and OnGUI on it. If Blackbox already reports 1, Update keeps running
		// every frame and never applies anything.
		if (Blackbox.getFirstQualitySettingsDone() != 1)
		{
			getReferencesToEffectsAndToggleTheirEnabled();
			enabled = false;
		}
	}

	public virtual float GetFPS()
	{
		return fps;
	}

	/// <summary>
	/// True once more than two averaging windows have closed, so callers skip the first, rougher
	/// averages.
	/// </summary>
	public virtual bool HasFPS()
	{
		return gotIntervals > 2;
	}

	/// <summary>
	/// Basic setup (debug flag, light coroutine, FPS timer) always runs; the quality steps after
	/// the skipAutoAdjustments check run only when that flag is false.
	/// </summary>
	public virtual void Start()
	{
		// OnGUI draws only with fixed Rects, so the GUILayout pass is turned off.
		useGUILayout = false;
		// The debug panel is enabled by either the stored profile name or the chosen profile's
		// player name being "DebugGraphics".
		if (Blackbox.playersprofilename == "DebugGraphics" || ((Blackbox.chosenPlayerProfile != null) && Blackbox.chosenPlayerProfile.playerName == "DebugGraphics"))
		{
			shouldShowDebugMenu = true;
		}
		StartCoroutine_Auto(workaroundNaclBugImageEffectsPosterizeWithPixelLights());
		useGUILayout = false;
		// Starts the first FPS window with a full interval and a fresh reference time.
		timeleft = updateInterval;
		lastSample = UnityEngine.Time.realtimeSinceStartup;
		// Because Awake sets skipAutoAdjustments, Start stops here unless other code clears the
		// flag before Start runs.
		if (skipAutoAdjustments)
		{
			return;
		}
		// Includes inactive children, so anti-aliasing effects on disabled objects are also found.
		UnityEngine.Component[] comps = GetComponentsInChildren(typeof(AntialiasingAsPostEffect), true);
		if (skipAutoAdjustments && (UnityEngine.SystemInfo.processorCount < 2))
		{
			{
				UnityEngine.Component[] bloomComps = GetComponentsInChildren(typeof(BloomAndLensFlares), true);
				for (int i = 0; i < bloomComps.Length; i++)
				{
					UnityEngine.Component comp = bloomComps[i];
					bloom = (BloomAndLensFlares)comp;
					bloom.enabled = false;
				}
			}
			if (aa == null)
			{
				{
					UnityEngine.Component[] aaComps = comps;
					for (int i = 0; i < aaComps.Length; i++)
					{
						UnityEngine.Component c = aaComps[i];
						aa = (AntialiasingAsPostEffect)c;
						aa.enabled = false;
					}
				}
			}
			vignettes = GetComponentsInChildren<Vignetting>(true);
			{
				Vignetting[] vignetteList = vignettes;
				for (int i = 0; i < vignetteList.Length; i++)
				{
					vignettingEffect = vignetteList[i];
					if (!vignetteEnabled)
					{
						vignetteList[i].enabled = vignetteEnabled;
					}
				}
			}
		}
		{
			// aa ends as the last match. Matches are turned off only when aaEnabled is false and
			// the device is desktop or a single-core mobile.
			UnityEngine.Component[] aaComps = comps;
			for (int i = 0; i < aaComps.Length; i++)
			{
				UnityEngine.Component c = aaComps[i];
				aa = (AntialiasingAsPostEffect)c;
				if (!aaEnabled)
				{
					if (!isRunningOnMobile || (isRunningOnMobile && (UnityEngine.SystemInfo.processorCount < 2)))
					{
						aa.enabled = false;
					}
				}
			}
		}
		// On desktop, post-effect anti-aliasing and contrast enhance are switched off here.
		if (!isRunningOnMobile)
		{
			if (aa != null)
			{
				aa.enabled = false;
			}
			if ((bool)contrastEnhanceEffect)
			{
				contrastEnhanceEffect.enabled = false;
			}
		}
		else
		{
			if (skipAutoAdjustments && (UnityEngine.SystemInfo.processorCount >= 2) && (aa != null))
			{
				aa.enabled = true;
			}
		}
		if (skipAutoAdjustments && (UnityEngine.SystemInfo.processorCount >= 2))
		{
			return;
		}
		// References to the active terrain, the car body renderer and the end-of-control script
		// are stored here; nothing else in this class reads them.
		levelTerrain = UnityEngine.Terrain.activeTerrain;
		carBodyScript = UnityEngine.Object.FindObjectOfType(typeof(carbody)) as carbody;
		if ((bool)carBodyScript)
		{
			carBodyRenderer = carBodyScript.gameObject.renderer;
		}
		endOfControl = UnityEngine.Object.FindObjectOfType(typeof(EndofControl)) as EndofControl;
		// Bloom is scaled once on mobile and then capped. Example: bloomIntensity 1.0 becomes 0.65
		// then min with 0.42 gives 0.42; lensflareIntensity 1.0 becomes 0.85 then 0.78.
		if ((bool)bloom && bloom.enabled && !alreadyAdjustedBloomStrengthForMobile && isRunningOnMobile)
		{
			if (UnityEngine.SystemInfo.processorCount < 2)
			{
				fogEnabled = false;
			}
			alreadyAdjustedBloomStrengthForMobile = true;
			bloom.bloomIntensity = bloom.bloomIntensity * 0.65f;
			bloom.lensflareIntensity = bloom.lensflareIntensity * 0.85f;
			bloom.bloomIntensity = UnityEngine.Mathf.Min(bloom.bloomIntensity, 0.42f);
			bloom.lensflareIntensity = UnityEngine.Mathf.Min(bloom.lensflareIntensity, 0.78f);
		}
		// High levels widen the view range. Example: far 5000 and near 0.3 become far 10500 and
		// near 0.3 at Beautiful, or far 6500 and near 0.3 at lower levels.
		if (UnityEngine.QualitySettings.currentLevel == UnityEngine.QualityLevel.Fantastic || currentQualitySetting == UnityEngine.QualityLevel.Fantastic || currentQualitySetting == UnityEngine.QualityLevel.Beautiful)
		{
			GetComponent<UnityEngine.Camera>().farClipPlane = UnityEngine.Mathf.Max(GetComponent<UnityEngine.Camera>().farClipPlane, 10500f);
			GetComponent<UnityEngine.Camera>().nearClipPlane = UnityEngine.Mathf.Min(GetComponent<UnityEngine.Camera>().nearClipPlane, 1f);
		}
		else
		{
			GetComponent<UnityEngine.Camera>().farClipPlane = UnityEngine.Mathf.Max(GetComponent<UnityEngine.Camera>().farClipPlane, 6500f);
			GetComponent<UnityEngine.Camera>().nearClipPlane = UnityEngine.Mathf.Min(GetComponent<UnityEngine.Camera>().nearClipPlane, 1.6f);
		}
		// Mobile switches water to Simple, caps the near plane at 4.6 and sets the effect flags
		// that getReferencesToEffectsAndToggleTheirEnabled will use.
		if (isRunningOnMobile)
		{
			targetWaterMode = Water.WaterMode.Simple;
			GetComponent<UnityEngine.Camera>().nearClipPlane = UnityEngine.Mathf.Min(GetComponent<UnityEngine.Camera>().nearClipPlane, 4.6f);
			if (UnityEngine.SystemInfo.processorCount > 2)
			{
				bloomAndFlaresEnabled = true;
			}
			else
			{
				bloomAndFlaresEnabled = false;
			}
			glowEnabled = false;
			aaEnabled = true;
			noiseEnabled = false;
			vignetteEnabled = false;
			contrastEnhanceEnabled = false;
			if (UnityEngine.SystemInfo.processorCount < 2)
			{
				complexLightsEnabled = false;
			}
			else
			{
				complexLightsEnabled = true;
			}
			// Each terrain is only ever lowered here: tree distance at most 1000, detail distance
			// at most 50, density at most 0.1, and pixel error raised to at least 9.
			terrains = UnityEngine.Object.FindObjectsOfType(typeof(UnityEngine.Terrain)) as UnityEngine.Terrain[];
			{
				UnityEngine.Terrain[] terrainList = terrains;
				for (int i = 0; i < terrainList.Length; i++)
				{
					UnityEngine.Terrain t = terrainList[i];
					t.treeDistance = UnityEngine.Mathf.Min(t.treeDistance, 1000f);
					t.treeBillboardDistance = UnityEngine.Mathf.Min(t.treeBillboardDistance, 10f);
					t.treeCrossFadeLength = UnityEngine.Mathf.Min(t.treeCrossFadeLength, 2f);
					t.treeMaximumFullLODCount = UnityEngine.Mathf.Min(t.treeMaximumFullLODCount, 10);
					t.detailObjectDistance = UnityEngine.Mathf.Min(t.detailObjectDistance, 50f);
					t.detailObjectDensity = UnityEngine.Mathf.Min(t.detailObjectDensity, 0.1f);
					t.heightmapPixelError = UnityEngine.Mathf.Max(t.heightmapPixelError, 9f);
					t.basemapDistance = UnityEngine.Mathf.Min(t.basemapDistance, 1200f);
				}
			}
			distances[4] = 2f;
			// A min followed by a max with the same value pins the far plane to exactly 8900 on
			// mobile, e.g. 10500 becomes 8900 and 6500 also becomes 8900.
			GetComponent<UnityEngine.Camera>().farClipPlane = UnityEngine.Mathf.Min(GetComponent<UnityEngine.Camera>().farClipPlane, 8900f);
			GetComponent<UnityEngine.Camera>().farClipPlane = UnityEngine.Mathf.Max(GetComponent<UnityEngine.Camera>().farClipPlane, 8900f);
		}
		getReferencesToEffectsAndToggleTheirEnabled();
	}

	/// <summary>
	/// Finds and caches lights, water, terrains and image effects, then uses the quality level,
	/// core count and hardware limits to switch effects, lights, fog, shadows, terrain detail and
	/// clip planes. Blackbox is marked done only when a player profile exists, which is what lets
	/// Update stop calling this. Later steps depend on references filled by earlier ones, so the
	/// order of blocks matters.
	/// </summary>
	public virtual void getReferencesToEffectsAndToggleTheirEnabled()
	{
		// Each scene-wide search runs only while its field is null, so repeated calls reuse the
		// first results.
		if (waterAreas == null)
		{
			waterAreas = UnityEngine.Object.FindObjectsOfType(typeof(Water)) as Water[];
		}
		if (terrains == null)
		{
			terrains = UnityEngine.Object.FindObjectsOfType(typeof(UnityEngine.Terrain)) as UnityEngine.Terrain[];
		}
		if (saturationEffects == null)
		{
			saturationEffects = UnityEngine.Object.FindObjectsOfType(typeof(SaturationEffect)) as SaturationEffect[];
		}
		if (depthOfField34Effects == null)
		{
			depthOfField34Effects = UnityEngine.Object.FindObjectsOfType(typeof(DepthOfField34)) as DepthOfField34[];
		}
		if (antiAlasingPostEffects == null)
		{
			antiAlasingPostEffects = UnityEngine.Object.FindObjectsOfType(typeof(AntialiasingAsPostEffect)) as AntialiasingAsPostEffect[];
		}
		if (lights == null)
		{
			lights = UnityEngine.Object.FindObjectsOfType(typeof(UnityEngine.Light)) as UnityEngine.Light[];
		}
		if (shafts == null)
		{
			shafts = GetComponentsInChildren<SunShafts>(true);
		}
		// Only the near-plane cap runs now; the light passes run on later frames, after everything
		// below.
		StartCoroutine_Auto(workaroundNaclBugImageEffectsPosterizeWithPixelLights());
		if (Blackbox.playersprofilename == "DebugGraphics" || ((Blackbox.chosenPlayerProfile != null) && Blackbox.chosenPlayerProfile.playerName == "DebugGraphics"))
		{
			shouldShowDebugMenu = true;
		}
		// Quality block for Good and below, run only when automatic adjustments are not skipped.
		if (currentQualitySetting == UnityEngine.QualityLevel.Fastest || currentQualitySetting == UnityEngine.QualityLevel.Fast || currentQualitySetting == UnityEngine.QualityLevel.Simple || currentQualitySetting == UnityEngine.QualityLevel.Good)
		{
			if (!skipAutoAdjustments)
			{
				// Desktop, or mobile with more than two cores, loses complex lighting; mobile with
				// two or fewer cores keeps it.
				if (!isRunningOnMobile || (UnityEngine.SystemInfo.processorCount > 2))
				{
					complexLightsEnabled = false;
				}
				{
					// Only water that is not already Off takes targetWaterMode; Off water stays
					// Off.
					Water[] waterList = waterAreas;
					for (int i = 0; i < waterList.Length; i++)
					{
						Water water = waterList[i];
						if (water.m_WaterMode != Water.WaterMode.Off)
						{
							water.m_WaterMode = targetWaterMode;
							if (currentQualitySetting == UnityEngine.QualityLevel.Fantastic)
							{
								water.m_TextureSize = 1024;
							}
						}
					}
				}
				// targetWaterMode is changed after the water loop above, so the Off mode reaches
				// the water only on a later call.
				if (currentQualitySetting == UnityEngine.QualityLevel.Fastest || currentQualitySetting == UnityEngine.QualityLevel.Fast)
				{
					if (!isRunningOnMobile || (UnityEngine.SystemInfo.processorCount < 2))
					{
						targetWaterMode = Water.WaterMode.Off;
					}
					else
					{
						{
							Water[] waterList = waterAreas;
							for (int i = 0; i < waterList.Length; i++)
							{
								Water water = waterList[i];
								water.m_WaterMode = targetWaterMode;
								water.m_TextureSize = 256;
							}
						}
					}
				}
				// At Good the near plane is capped at 5 and the far plane raised to at least 5500.
				if (currentQualitySetting == UnityEngine.QualityLevel.Good)
				{
					if (!(GetComponent<UnityEngine.Camera>().nearClipPlane <= 5f))
					{
						GetComponent<UnityEngine.Camera>().nearClipPlane = 5f;
					}
					if (!(GetComponent<UnityEngine.Camera>().farClipPlane >= 5500f))
					{
						GetComponent<UnityEngine.Camera>().farClipPlane = 5500f;
					}
					{
						Water[] waterList = waterAreas;
						for (int i = 0; i < waterList.Length; i++)
						{
							Water water = waterList[i];
							water.m_ReflectLayers = 256;
						}
					}
				}
				// At Fastest and Fast the flags are cleared first; the loops further down read
				// them to switch the matching effects off.
				if (currentQualitySetting == UnityEngine.QualityLevel.Fastest || currentQualitySetting == UnityEngine.QualityLevel.Fast)
				{
					fogEnabled = false;
					if ((bool)bloom)
					{
						bloomAndFlaresEnabled = false;
					}
					if ((bool)aa)
					{
						aaEnabled = false;
					}
					vignetteEnabled = false;
					// Sun shafts go off on single-core devices, or on mobile with fewer than four
					// cores.
					if (UnityEngine.SystemInfo.processorCount < 2 || (isRunningOnMobile && (UnityEngine.SystemInfo.processorCount < 4)))
					{
						{
							SunShafts[] shaftList = shafts;
							for (int i = 0; i < shaftList.Length; i++)
							{
								SunShafts ss = shaftList[i];
								ss.enabled = false;
							}
						}
					}
					contrastEnhanceEnabled = false;
				}
				// Layer 4 is culled beyond 1 unit; assigning the array makes the camera take the
				// new distances.
				distances[4] = 1f;
				GetComponent<UnityEngine.Camera>().layerCullDistances = distances;
			}
		}
		// Without a profile nothing is marked done, so Update will try again on a later frame.
		if (Blackbox.chosenPlayerProfile == null)
		{
			return;
		}
		// Marked done before the effect switches below, so Update disables the component after
		// this call returns.
		Blackbox.setFirstQualitySettingsDone(1);
		// The anti-aliasing lookup runs only when Start did not already find it; matches are
		// switched off under the same rule as in Start.
		if (aa == null)
		{
			UnityEngine.Component[] comps = GetComponentsInChildren(typeof(AntialiasingAsPostEffect), true);
			{
				UnityEngine.Component[] aaComps = comps;
				for (int i = 0; i < aaComps.Length; i++)
				{
					UnityEngine.Component c = aaComps[i];
					aa = (AntialiasingAsPostEffect)c;
					if (!aaEnabled)
					{
						if (!isRunningOnMobile || (isRunningOnMobile && (UnityEngine.SystemInfo.processorCount < 2)))
						{
							aa.enabled = aaEnabled;
						}
					}
				}
			}
		}
		// contrastEnhanceEffect may still be null here on the first call, since it is looked up
		// further down; the same desktop step repeats later for that reason.
		if (!isRunningOnMobile)
		{
			if (aa != null)
			{
				aa.enabled = false;
			}
			if ((bool)contrastEnhanceEffect)
			{
				contrastEnhanceEffect.enabled = false;
			}
		}
		else
		{
			if (skipAutoAdjustments && (UnityEngine.SystemInfo.processorCount >= 2) && (aa != null))
			{
				aa.enabled = true;
			}
		}
		// With skipAutoAdjustments set and four or more cores, everything after this point is left
		// as it is.
		if (skipAutoAdjustments && (UnityEngine.SystemInfo.processorCount >= 4))
		{
			return;
		}
		// Glow, vignette, bloom, noise and contrast effects are found in children, inactive ones
		// included, and turned off when their flag is false; the field keeps the last match.
		if (glowEffect == null)
		{
			UnityEngine.Component[] comps = GetComponentsInChildren(typeof(GlowEffect), true);
			{
				UnityEngine.Component[] glowComps = comps;
				for (int i = 0; i < glowComps.Length; i++)
				{
					UnityEngine.Component c = glowComps[i];
					glowEffect = (GlowEffect)c;
					if (!glowEnabled)
					{
						glowEffect.enabled = glowEnabled;
					}
				}
			}
		}
		vignettes = GetComponentsInChildren<Vignetting>(true);
		{
			Vignetting[] vignetteList = vignettes;
			for (int i = 0; i < vignetteList.Length; i++)
			{
				vignettingEffect = vignetteList[i];
				if (!vignetteEnabled)
				{
					vignetteList[i].enabled = vignetteEnabled;
				}
			}
		}
		{
			// Bloom is searched every call, not only while null, so the field always follows the
			// current children.
			UnityEngine.Component[] bloomComps = GetComponentsInChildren(typeof(BloomAndLensFlares), true);
			for (int i = 0; i < bloomComps.Length; i++)
			{
				UnityEngine.Component comp = bloomComps[i];
				bloom = (BloomAndLensFlares)comp;
				if (!bloomAndFlaresEnabled)
				{
					bloom.enabled = bloomAndFlaresEnabled;
				}
			}
		}
		// Tilt shift and sun shafts are only looked up for later steps and the debug buttons;
		// their state is not changed here.
		if (tiltshiftEffect == null)
		{
			UnityEngine.Component[] comps = GetComponentsInChildren(typeof(TiltShift), true);
			{
				UnityEngine.Component[] tiltShiftComps = comps;
				for (int i = 0; i < tiltShiftComps.Length; i++)
				{
					UnityEngine.Component c = tiltShiftComps[i];
					tiltshiftEffect = (TiltShift)c;
				}
			}
		}
		if (sunshaftsEffect == null)
		{
			UnityEngine.Component[] comps = GetComponentsInChildren(typeof(SunShafts), true);
			{
				UnityEngine.Component[] sunShaftComps = comps;
				for (int i = 0; i < sunShaftComps.Length; i++)
				{
					UnityEngine.Component c = sunShaftComps[i];
					sunshaftsEffect = (SunShafts)c;
				}
			}
		}
		{
			UnityEngine.Component[] noiseComps = GetComponentsInChildren(typeof(NoiseEffect), true);
			for (int i = 0; i < noiseComps.Length; i++)
			{
				UnityEngine.Component c = noiseComps[i];
				if (!noiseEnabled)
				{
					((NoiseEffect)c).enabled = noiseEnabled;
				}
			}
		}
		{
			UnityEngine.Component[] contrastComps = GetComponentsInChildren(typeof(ContrastEnhance), true);
			for (int i = 0; i < contrastComps.Length; i++)
			{
				UnityEngine.Component comp = contrastComps[i];
				contrastEnhanceEffect = (ContrastEnhance)comp;
				if (!contrastEnhanceEnabled)
				{
					contrastEnhanceEffect.enabled = contrastEnhanceEnabled;
				}
			}
		}
		{
			// Saturation and depth of field keep the last cached scene match for later steps and
			// the debug panel.
			SaturationEffect[] saturationList = saturationEffects;
			for (int i = 0; i < saturationList.Length; i++)
			{
				SaturationEffect se = saturationList[i];
				saturationEffect = se;
			}
		}
		{
			DepthOfField34[] depthOfFieldList = depthOfField34Effects;
			for (int i = 0; i < depthOfFieldList.Length; i++)
			{
				DepthOfField34 dof34 = depthOfFieldList[i];
				depthOfField34Effect = dof34;
			}
		}
		// Mobile bloom depends only on cores: enabled with four or more, disabled below four.
		if (isRunningOnMobile)
		{
			{
				UnityEngine.Component[] bloomComps = GetComponentsInChildren(typeof(BloomAndLensFlares), true);
				for (int i = 0; i < bloomComps.Length; i++)
				{
					UnityEngine.Component comp = bloomComps[i];
					bloom = (BloomAndLensFlares)comp;
					bloom.enabled = true;
					if (UnityEngine.SystemInfo.processorCount < 4)
					{
						bloom.enabled = false;
					}
				}
			}
			// Single-core mobile loses all cached anti-aliasing and saturation effects; otherwise
			// the lens flare threshold is set to 0.
			if (UnityEngine.SystemInfo.processorCount < 2)
			{
				{
					AntialiasingAsPostEffect[] aaList = antiAlasingPostEffects;
					for (int i = 0; i < aaList.Length; i++)
					{
						AntialiasingAsPostEffect aaEffect = aaList[i];
						aaEffect.enabled = false;
					}
				}
				{
					SaturationEffect[] saturationList = saturationEffects;
					for (int i = 0; i < saturationList.Length; i++)
					{
						SaturationEffect se = saturationList[i];
						saturationEffect = se;
						saturationEffect.enabled = false;
					}
				}
			}
			else
			{
				{
					UnityEngine.Component[] bloomComps = GetComponentsInChildren(typeof(BloomAndLensFlares), true);
					for (int i = 0; i < bloomComps.Length; i++)
					{
						UnityEngine.Component comp = bloomComps[i];
						bloom = (BloomAndLensFlares)comp;
						bloom.lensflareThreshhold = 0;
					}
				}
			}
		}
		{
			// Light handling uses the cached lights array, so lights spawned after the first
			// search are not adjusted.
			UnityEngine.Light[] lightList = lights;
			for (int i = 0; i < lightList.Length; i++)
			{
				UnityEngine.Light light = lightList[i];
				if (!complexLightsEnabled)
				{
					light.renderMode = UnityEngine.LightRenderMode.ForceVertex;
				}
				else
				{
					light.shadowSoftnessFade = 2f;
				}
				// Weak hardware gets cheaper shadows below Fantastic. Example at Good: shader
				// level 10 alone gives Hard shadows, but video memory 256 gives Hard and then None
				// because that check is in both tests.
				if (UnityEngine.SystemInfo.graphicsPixelFillrate < 2800 || UnityEngine.SystemInfo.systemMemorySize < 256 || UnityEngine.SystemInfo.graphicsShaderLevel < 20 || UnityEngine.SystemInfo.graphicsMemorySize < 512)
				{
					if (UnityEngine.QualitySettings.currentLevel != UnityEngine.QualityLevel.Fantastic)
					{
						light.shadows = UnityEngine.LightShadows.Hard;
						if (UnityEngine.SystemInfo.graphicsPixelFillrate < 2800 || UnityEngine.SystemInfo.systemMemorySize < 256 || UnityEngine.SystemInfo.graphicsMemorySize < 512)
						{
							if (UnityEngine.QualitySettings.currentLevel != UnityEngine.QualityLevel.Beautiful && UnityEngine.QualitySettings.currentLevel != UnityEngine.QualityLevel.Fantastic)
							{
								light.shadows = UnityEngine.LightShadows.None;
							}
						}
					}
				}
				// Single-core mobile deactivates each light's GameObject and sets grey ambient
				// light so the scene stays visible.
				if (isRunningOnMobile && (UnityEngine.SystemInfo.processorCount < 2))
				{
					light.gameObject.active = false;
					if (isRunningOnMobile && (UnityEngine.SystemInfo.processorCount < 4))
					{
						UnityEngine.RenderSettings.ambientLight = UnityEngine.Color.grey;
					}
				}
			}
		}
		// Blackbox receives glowEnabled as it stands here, before the low-core block below may
		// clear it.
		if (glowEnabled)
		{
			Blackbox.uni_postprocessing = 1;
		}
		else
		{
			Blackbox.uni_postprocessing = 0;
		}
		// Fog goes off only if fogEnabled is false and the device is desktop or single-core
		// mobile; the low-core block below can set it again.
		if (!fogEnabled)
		{
			if (!isRunningOnMobile || (isRunningOnMobile && (UnityEngine.SystemInfo.processorCount < 2)))
			{
				UnityEngine.RenderSettings.fog = false;
			}
		}
		// On desktop, Beautiful and Fantastic raise detail instead of lowering it.
		if (!isRunningOnMobile)
		{
			if (currentQualitySetting == UnityEngine.QualityLevel.Beautiful)
			{
				contrastEnhanceEnabled = true;
				complexLightsEnabled = true;
				// Beautiful culls layer 4 beyond 2 units, caps the near plane at 2 and raises the
				// far plane to at least 10000.
				distances[4] = 2f;
				GetComponent<UnityEngine.Camera>().layerCullDistances = distances;
				if (!(GetComponent<UnityEngine.Camera>().nearClipPlane <= 2f))
				{
					GetComponent<UnityEngine.Camera>().nearClipPlane = 2f;
				}
				if (!(GetComponent<UnityEngine.Camera>().farClipPlane >= 10000f))
				{
					GetComponent<UnityEngine.Camera>().farClipPlane = 10000f;
				}
			}
			else
			{
				// Fantastic raises every terrain's tree and detail distances and density and
				// lowers pixel error to at most 0.1, so terrain is drawn finer.
				if (currentQualitySetting == UnityEngine.QualityLevel.Fantastic)
				{
					{
						UnityEngine.Terrain[] terrainList = terrains;
						for (int i = 0; i < terrainList.Length; i++)
						{
							UnityEngine.Terrain t = terrainList[i];
							t.treeDistance = UnityEngine.Mathf.Max(t.treeDistance, 2500f);
							t.treeBillboardDistance = UnityEngine.Mathf.Max(t.treeBillboardDistance, 20f);
							t.treeCrossFadeLength = UnityEngine.Mathf.Max(t.treeCrossFadeLength, 10f);
							t.detailObjectDistance = UnityEngine.Mathf.Max(t.detailObjectDistance, 460f);
							t.detailObjectDensity = UnityEngine.Mathf.Max(t.detailObjectDensity, 2f);
							t.heightmapPixelError = UnityEngine.Mathf.Min(t.heightmapPixelError, 0.1f);
							t.basemapDistance = UnityEngine.Mathf.Max(t.basemapDistance, 2000f);
						}
					}
					// Shadow distance is raised to at least 1450 only with more than two cores.
					if (UnityEngine.SystemInfo.processorCount > 2)
					{
						UnityEngine.QualitySettings.shadowDistance = UnityEngine.Mathf.Max(UnityEngine.QualitySettings.shadowDistance, 1450f);
					}
					contrastEnhanceEnabled = true;
					complexLightsEnabled = true;
					distances[4] = 2f;
					// Layer 14 is culled beyond 1190 units, and the near plane is capped at 0.01
					// with the far plane at least 7500.
					distances[14] = 1190f;
					GetComponent<UnityEngine.Camera>().layerCullDistances = distances;
					if (!(GetComponent<UnityEngine.Camera>().nearClipPlane <= 0.01f))
					{
						GetComponent<UnityEngine.Camera>().nearClipPlane = 0.01f;
					}
					if (!(GetComponent<UnityEngine.Camera>().farClipPlane >= 7500f))
					{
						GetComponent<UnityEngine.Camera>().farClipPlane = 7500f;
					}
				}
			}
		}
		if (!isRunningOnMobile)
		{
			contrastEnhanceEnabled = false;
			// The inner test already requires two or more cores, which also passes the outer test,
			// so sun shafts turn on whenever there are two or more cores and a sun shafts
			// reference.
			if ((currentQualitySetting != UnityEngine.QualityLevel.Fastest && currentQualitySetting != UnityEngine.QualityLevel.Fast) || (UnityEngine.SystemInfo.processorCount >= 2))
			{
				if ((UnityEngine.SystemInfo.processorCount >= 2) && sunshaftsEffect)
				{
					sunshaftsEffect.enabled = true;
				}
			}
		}
		// Repeated after the contrast lookup above, so desktop contrast enhance and post-effect
		// anti-aliasing are switched off even on the first call.
		if (!isRunningOnMobile)
		{
			if (aa != null)
			{
				aa.enabled = false;
			}
			if ((bool)contrastEnhanceEffect)
			{
				contrastEnhanceEffect.enabled = false;
			}
		}
		// Mobile, or any device with fewer than four cores, takes this downgrade block.
		if (isRunningOnMobile || UnityEngine.SystemInfo.processorCount < 4)
		{
			// Clearing glowEnabled here does not change Blackbox.uni_postprocessing, which was
			// written above.
			glowEnabled = false;
			UnityEngine.QualitySettings.softVegetation = false;
			if (UnityEngine.SystemInfo.processorCount >= 2)
			{
				UnityEngine.RenderSettings.fog = true;
			}
			if ((bool)noiseEffect)
			{
				noiseEffect.enabled = false;
			}
			if ((UnityEngine.SystemInfo.processorCount >= 4) && sunshaftsEffect)
			{
				sunshaftsEffect.enabled = true;
			}
			if (isRunningOnMobile && (UnityEngine.SystemInfo.processorCount < 4))
			{
				// A texture limit of at least 1 makes textures load at half resolution or lower on
				// mobile with fewer than four cores.
				UnityEngine.QualitySettings.masterTextureLimit = UnityEngine.Mathf.Max(UnityEngine.QualitySettings.masterTextureLimit, 1);
			}
			if ((bool)bloom)
			{
				bloom.lensflares = true;
				if (UnityEngine.SystemInfo.processorCount < 2)
				{
					bloom.tweakMode = TweakMode34.Off;
					bloom.lensflares = true;
				}
				// Mobile bloom state follows core count: off below two, off without lens flares
				// for two or three, on with lens flares from four.
				if (isRunningOnMobile)
				{
					if (UnityEngine.SystemInfo.processorCount < 2)
					{
						bloom.enabled = false;
					}
					if (UnityEngine.SystemInfo.processorCount >= 2 && UnityEngine.SystemInfo.processorCount < 4)
					{
						bloom.enabled = false;
						bloom.lensflares = false;
					}
					if (UnityEngine.SystemInfo.processorCount >= 4)
					{
						bloom.enabled = true;
						bloom.lensflares = true;
					}
				}
				// && binds before ||, so fog goes off for single-core mobile or when fog density
				// is 0 or less, and is on otherwise, overriding the earlier fog steps.
				if (isRunningOnMobile && UnityEngine.SystemInfo.processorCount < 2 || UnityEngine.RenderSettings.fogDensity <= 0.0f)
				{
					UnityEngine.RenderSettings.fog = false;
				}
				else
				{
					UnityEngine.RenderSettings.fog = true;
				}
			}
			// Saturation is off when single-core or bloom is running; otherwise it is on with
			// desaturateAmount capped at -0.32.
			if (UnityEngine.SystemInfo.processorCount < 2 || (((bool)bloom) && bloom.enabled))
			{
				if ((bool)saturationEffect)
				{
					saturationEffect.enabled = false;
				}
			}
			else
			{
				if ((bool)saturationEffect)
				{
					saturationEffect.enabled = true;
					saturationEffect.desaturateAmount = UnityEngine.Mathf.Min(saturationEffect.desaturateAmount, -0.32f);
				}
			}
			// aa ends disabled with fewer than four cores or at Beautiful or Fantastic; on desktop
			// this block already implies fewer than four cores.
			if (aa != null)
			{
				aa.enabled = true;
				if (UnityEngine.SystemInfo.processorCount < 4 || UnityEngine.QualitySettings.currentLevel == UnityEngine.QualityLevel.Beautiful || UnityEngine.QualitySettings.currentLevel == UnityEngine.QualityLevel.Fantastic)
				{
					aa.enabled = false;
				}
			}
			{
				UnityEngine.Terrain[] terrainList = terrains;
				for (int i = 0; i < terrainList.Length; i++)
				{
					UnityEngine.Terrain t = terrainList[i];
					// Below Beautiful, trees and detail objects are removed: tree distance and
					// detail density end at 0 and terrain stops casting shadows.
					if (UnityEngine.QualitySettings.currentLevel != UnityEngine.QualityLevel.Fantastic && UnityEngine.QualitySettings.currentLevel != UnityEngine.QualityLevel.Beautiful)
					{
						t.treeBillboardDistance = UnityEngine.Mathf.Min(t.treeBillboardDistance, 1f);
						t.treeCrossFadeLength = UnityEngine.Mathf.Min(t.treeCrossFadeLength, 0f);
						t.treeMaximumFullLODCount = UnityEngine.Mathf.Min(t.treeMaximumFullLODCount, 1);
						t.detailObjectDistance = UnityEngine.Mathf.Min(t.detailObjectDistance, 1.5f);
						t.detailObjectDensity = UnityEngine.Mathf.Min(t.detailObjectDensity, 0.00001f);
						t.heightmapPixelError = UnityEngine.Mathf.Max(t.heightmapPixelError, 50f);
						t.treeDistance = UnityEngine.Mathf.Min(t.treeDistance, 0f);
						if (UnityEngine.SystemInfo.processorCount < 2)
						{
							t.basemapDistance = UnityEngine.Mathf.Min(t.basemapDistance, 1500f);
						}
						else
						{
							t.basemapDistance = UnityEngine.Mathf.Max(t.basemapDistance, 2000f);
						}
						t.castShadows = false;
						t.detailObjectDensity = 0f;
						t.treeDistance = 0f;
						// Detail distance is capped at 1.5 then halved, e.g. 80 becomes 1.5 then
						// 0.75.
						t.detailObjectDistance = t.detailObjectDistance * 0.5f;
						t.treeDistance = t.treeDistance * 0.5f;
						UnityEngine.QualitySettings.softVegetation = false;
					}
					// Terrains on layer 17 get the same cuts again at a quarter, plus a maximum
					// LOD of 1; e.g. 0.75 from above becomes 0.1875.
					if (t.gameObject.layer == 17)
					{
						t.treeBillboardDistance = UnityEngine.Mathf.Min(t.treeBillboardDistance, 1f);
						t.treeCrossFadeLength = UnityEngine.Mathf.Min(t.treeCrossFadeLength, 0f);
						t.treeMaximumFullLODCount = UnityEngine.Mathf.Min(t.treeMaximumFullLODCount, 1);
						t.detailObjectDistance = UnityEngine.Mathf.Min(t.detailObjectDistance, 1.5f);
						t.detailObjectDensity = UnityEngine.Mathf.Min(t.detailObjectDensity, 0.00001f);
						t.heightmapPixelError = UnityEngine.Mathf.Max(t.heightmapPixelError, 50f);
						t.heightmapMaximumLOD = 1;
						t.treeDistance = UnityEngine.Mathf.Min(t.treeDistance, 0f);
						// basemapDistance is capped on single-core devices and raised to at least
						// 2000 otherwise; on layer 17 the single-core cap is 1000.
						if (UnityEngine.SystemInfo.processorCount < 2)
						{
							t.basemapDistance = UnityEngine.Mathf.Min(t.basemapDistance, 1000f);
						}
						else
						{
							t.basemapDistance = UnityEngine.Mathf.Max(t.basemapDistance, 2000f);
						}
						t.castShadows = false;
						t.detailObjectDensity = 0f;
						t.treeDistance = 0f;
						t.detailObjectDistance = t.detailObjectDistance * 0.25f;
						t.treeDistance = t.treeDistance * 0.25f;
					}
				}
			}
			if (isRunningOnMobile && UnityEngine.SystemInfo.processorCount < 4)
			{
				{
					UnityEngine.Terrain[] fillTerrainList = fillTerains;
					for (int i = 0; i < fillTerrainList.Length; i++)
					{
						UnityEngine.Terrain t = fillTerrainList[i];
						t.gameObject.active = false;
					}
				}
			}
			distances[4] = 0.000125f;
			// Containers are found by exact GameObject name; a missing one leaves its field null
			// and its steps are skipped.
			decoSceneryObjectsContainer = UnityEngine.GameObject.Find("decoSceneryObjectsContainer");
			treesContainer = UnityEngine.GameObject.Find("TreesContainer");
			if ((bool)treesContainer)
			{
				// The trees container is switched off for single-core devices on mobile or below
				// Good; otherwise shadows on layers 18 and 19 follow the quality level.
				if (UnityEngine.SystemInfo.processorCount < 2 && (isRunningOnMobile || (UnityEngine.QualitySettings.currentLevel != UnityEngine.QualityLevel.Good && UnityEngine.QualitySettings.currentLevel != UnityEngine.QualityLevel.Beautiful && UnityEngine.QualitySettings.currentLevel != UnityEngine.QualityLevel.Fantastic)))
				{
					treesContainer.SetActiveRecursively(false);
				}
				else
				{
					// Searches every renderer in the scene, so this is a full scene scan each time
					// the branch runs.
					UnityEngine.Renderer[] all = UnityEngine.Object.FindObjectsOfType(typeof(UnityEngine.Renderer)) as UnityEngine.Renderer[];
					if (UnityEngine.QualitySettings.currentLevel != UnityEngine.QualityLevel.Fantastic && UnityEngine.QualitySettings.currentLevel != UnityEngine.QualityLevel.Beautiful)
					{
						{
							UnityEngine.Renderer[] rendererList = all;
							for (int i = 0; i < rendererList.Length; i++)
							{
								UnityEngine.Renderer r = rendererList[i];
								if (r.gameObject.layer == 18)
								{
									r.castShadows = false;
									r.receiveShadows = false;
								}
								if (r.gameObject.layer == 19)
								{
									r.receiveShadows = false;
									r.castShadows = false;
								}
							}
						}
					}
					else
					{
						{
							UnityEngine.Renderer[] rendererList = all;
							for (int i = 0; i < rendererList.Length; i++)
							{
								UnityEngine.Renderer r = rendererList[i];
								if (r.gameObject.layer == 18)
								{
									r.castShadows = true;
									r.receiveShadows = true;
								}
								if (r.gameObject.layer == 19)
								{
									r.receiveShadows = true;
									r.castShadows = true;
								}
							}
						}
					}
				}
			}
			// Single-core devices lose the decorative scenery container and the main camera's
			// depth texture.
			if (UnityEngine.SystemInfo.processorCount < 2)
			{
				if ((bool)decoSceneryObjectsContainer)
				{
					decoSceneryObjectsContainer.SetActiveRecursively(false);
				}
			}
			if (UnityEngine.SystemInfo.processorCount < 2)
			{
				UnityEngine.Camera.main.depthTextureMode = UnityEngine.DepthTextureMode.None;
			}
		}
		// Starts the light coroutine again so its vertex-mode passes run after all the light
		// changes made in this call.
		StartCoroutine_Auto(workaroundNaclBugImageEffectsPosterizeWithPixelLights());
	}

	/// <summary>
	/// Draws the debug panel: hardware and camera values, FPS, and buttons that toggle cached
	/// effects, quality level, anti-aliasing, resolution, lights and trees. A button appears only
	/// when its effect reference is non-null.
	/// </summary>
	public virtual void OnGUI()
	{
		if (!shouldShowDebugMenu)
		{
			return;
		}
		UnityEngine.GUI.color = UnityEngine.Color.black;
		// Labels are placed with fixed pixel Rects partly derived from screen size.
		UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width / 4, 350, 320, 90), "Screen.width:" + UnityEngine.Screen.width + "\nScreen.currentResolution.width:" + UnityEngine.Screen.currentResolution.width);
		UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width / 4, UnityEngine.Screen.height - 250, 220, 40), "Screen.dpi:" + UnityEngine.Screen.dpi);
		UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width / 2, UnityEngine.Screen.height - 250, 200, 40), fps.ToString("f2"));
		UnityEngine.GUI.Label(new UnityEngine.Rect(10, UnityEngine.Screen.height - 180, 250, 360), "SystemInfo.graphicsMemorySize:" + UnityEngine.SystemInfo.graphicsMemorySize + "\nSystemInfo.systemMemorySize:" + UnityEngine.SystemInfo.systemMemorySize + "\nSystemInfo.graphicsPixelFillrate:" + UnityEngine.SystemInfo.graphicsPixelFillrate + "\ncamera.nearClipPlane:" + GetComponent<UnityEngine.Camera>().nearClipPlane + "\ncamera.farClipPlane:" + GetComponent<UnityEngine.Camera>().farClipPlane + "\nquality:" + UnityEngine.QualitySettings.currentLevel + "\nautoDetectedTargetQualityLevel:" + autoDetectedTargetQualityLevel);
		if ((bool)bloom)
		{
			UnityEngine.GUI.Label(new UnityEngine.Rect(260, 30, 600, 60), "bloom.mode:" + bloom.tweakMode + ",bloom.bloomIntensity:" + bloom.bloomIntensity + ",bloom.lensflareIntensity:" + bloom.lensflareIntensity);
			if ((bool)UnityEngine.Terrain.activeTerrain)
			{
				UnityEngine.GUI.Label(new UnityEngine.Rect(260, 50, 600, 80), "treeDistance:" + UnityEngine.Terrain.activeTerrain.treeDistance + ",treeBillboardDistance:" + UnityEngine.Terrain.activeTerrain.treeBillboardDistance + ",detailObjectDistance:" + UnityEngine.Terrain.activeTerrain.detailObjectDistance + ",detailObjectDensity:" + UnityEngine.Terrain.activeTerrain.detailObjectDensity);
			}
			// GUI.color switches to white only inside this block, so without a bloom reference the
			// buttons below keep the black tint set above.
			UnityEngine.GUI.color = UnityEngine.Color.white;
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(260, 90, 150, 30), "bloom: " + bloom.enabled))
			{
				bloom.enabled = !bloom.enabled;
			}
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(430, 90, 200, 30), "bloom mode: " + bloom.tweakMode))
			{
				// Cheap switches to Off, and any other mode switches to Cheap.
				if (bloom.tweakMode == TweakMode34.Cheap)
				{
					bloom.tweakMode = TweakMode34.Off;
				}
				else
				{
					bloom.tweakMode = TweakMode34.Cheap;
				}
			}
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(660, 90, 150, 30), "bloom lensflares: " + bloom.lensflares))
			{
				bloom.lensflares = !bloom.lensflares;
			}
		}
		if ((bool)glowEffect)
		{
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(260, 180, 200, 30), "glow: " + glowEffect.enabled))
			{
				glowEffect.enabled = !glowEffect.enabled;
			}
		}
		if ((bool)vignettingEffect && vignettes != null)
		{
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(260, 230, 200, 30), "vignette: " + vignettingEffect.enabled))
			{
				vignettingEffect.enabled = !vignettingEffect.enabled;
			}
		}
		if ((bool)tiltshiftEffect)
		{
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(260, 280, 200, 30), "tiltshift: " + tiltshiftEffect.enabled))
			{
				tiltshiftEffect.enabled = !tiltshiftEffect.enabled;
			}
		}
		if ((bool)sunshaftsEffect)
		{
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(260, 330, 200, 30), "sunshafts: " + sunshaftsEffect.enabled))
			{
				sunshaftsEffect.enabled = !sunshaftsEffect.enabled;
			}
		}
		// These buttons only change QualitySettings.currentLevel; none of the adjustments in this
		// class are re-run from here.
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(470, 230, 200, 30), "Set Quality: Fastest"))
		{
			UnityEngine.QualitySettings.currentLevel = UnityEngine.QualityLevel.Fastest;
		}
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(680, 230, 200, 30), "Set Quality: Fast"))
		{
			UnityEngine.QualitySettings.currentLevel = UnityEngine.QualityLevel.Fast;
		}
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(470, 270, 200, 30), "Set Quality: Simple"))
		{
			UnityEngine.QualitySettings.currentLevel = UnityEngine.QualityLevel.Simple;
		}
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(680, 270, 200, 30), "Set Quality: Good"))
		{
			UnityEngine.QualitySettings.currentLevel = UnityEngine.QualityLevel.Good;
		}
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(470, 310, 200, 30), "Set Quality: Beautiful"))
		{
			UnityEngine.QualitySettings.currentLevel = UnityEngine.QualityLevel.Beautiful;
		}
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(680, 310, 200, 30), "Set Quality: Fantastic"))
		{
			UnityEngine.QualitySettings.currentLevel = UnityEngine.QualityLevel.Fantastic;
		}
		if ((bool)noiseEffect)
		{
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(260, 380, 200, 30), "noise: " + noiseEffect.enabled))
			{
				noiseEffect.enabled = !noiseEffect.enabled;
			}
		}
		if ((bool)contrastEnhanceEffect)
		{
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(260, 440, 200, 30), "contrastEnhance: " + contrastEnhanceEffect.enabled))
			{
				contrastEnhanceEffect.enabled = !contrastEnhanceEffect.enabled;
			}
		}
		if ((bool)aa)
		{
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(260, 480, 200, 30), "post fx aa: " + aa.enabled))
			{
				aa.enabled = !aa.enabled;
			}
		}
		// Sets the hardware multisample count directly: 0, 2, 4 or 8 samples.
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(470, 380, 200, 30), "qualitysettings aa: 0: "))
		{
			UnityEngine.QualitySettings.antiAliasing = 0;
		}
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(680, 380, 200, 30), "qualitysettings aa: 2: "))
		{
			UnityEngine.QualitySettings.antiAliasing = 2;
		}
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(470, 420, 200, 30), "qualitysettings aa: 4: "))
		{
			UnityEngine.QualitySettings.antiAliasing = 4;
		}
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(680, 420, 200, 30), "qualitysettings aa: 8: "))
		{
			UnityEngine.QualitySettings.antiAliasing = 8;
		}
		if ((bool)saturationEffect)
		{
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(260, 520, 200, 30), "saturation: " + saturationEffect.enabled))
			{
				saturationEffect.enabled = !saturationEffect.enabled;
			}
		}
		if ((bool)depthOfField34Effect)
		{
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(260, 560, 200, 30), "depthOfField34: " + depthOfField34Effect.enabled))
			{
				depthOfField34Effect.enabled = !depthOfField34Effect.enabled;
			}
		}
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(260, 600, 200, 30), "fog: " + UnityEngine.RenderSettings.fog))
		{
			UnityEngine.RenderSettings.fog = !UnityEngine.RenderSettings.fog;
		}
		// Both resolution buttons request fullscreen mode.
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(700, 500, 200, 30), "set res: 800x533"))
		{
			UnityEngine.Screen.SetResolution(800, 533, true);
		}
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(700, 550, 200, 30), "set res: 1024x768"))
		{
			UnityEngine.Screen.SetResolution(1024, 768, true);
		}
		// Light buttons act on GameObject activity or render mode for every cached light.
		if (lights != null)
		{
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(470, 500, 200, 30), "lights disabled "))
			{
				{
					UnityEngine.Light[] lightList = lights;
					for (int i = 0; i < lightList.Length; i++)
					{
						UnityEngine.Light light = lightList[i];
						light.gameObject.active = false;
					}
				}
			}
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(470, 540, 200, 30), "lights enabled "))
			{
				{
					UnityEngine.Light[] lightList = lights;
					for (int i = 0; i < lightList.Length; i++)
					{
						UnityEngine.Light light = lightList[i];
						light.gameObject.active = true;
					}
				}
			}
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(470, 580, 200, 30), "lights set vertex mode "))
			{
				{
					UnityEngine.Light[] lightList = lights;
					for (int i = 0; i < lightList.Length; i++)
					{
						UnityEngine.Light light = lightList[i];
						light.renderMode = UnityEngine.LightRenderMode.ForceVertex;
					}
				}
			}
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(680, 580, 200, 30), "lights set auto mode "))
			{
				{
					UnityEngine.Light[] lightList = lights;
					for (int i = 0; i < lightList.Length; i++)
					{
						UnityEngine.Light light = lightList[i];
						light.renderMode = UnityEngine.LightRenderMode.Auto;
					}
				}
			}
		}
		// Toggles the trees container and all its children recursively, based on the container's
		// own active state.
		if ((bool)treesContainer)
		{
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(260, 650, 200, 30), "treesContainer.enabled: " + treesContainer.active))
			{
				treesContainer.SetActiveRecursively(!treesContainer.active);
			}
		}
	}
}
