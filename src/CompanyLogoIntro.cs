/*
 * Runs the intro logo scene. Awake wipes all saved preferences once, guarded by the "delpr" flag.
 * Start resets volumes, car appearance, quality index and menu flags through Blackbox, then plays
 * the intro animation. OnGUI loads "Car_Customize" once `loading` exceeds targetValue and then
 * keeps drawing a "Loading..." label. Nothing in this class writes `loading`, so the switch waits
 * for it to be raised from outside.
 */
using UnityEngine;

[System.Serializable]
public class CompanyLogo : MonoBehaviour
{
    public float ElapsedTime;

    public Texture2D tex;

    public float loading;

    public Color carcolor;

    public float OffsetX;

    public float OffsetY;

    public GUISkin GuiSkin;

    private float Mastervolume;

    private float Musicvolume;
	
	public string targetAnimationName;
	
	public float targetValue;
	
	private bool triggeredSwitchToNextScene;

    public CompanyLogo()
    {
		targetAnimationName="introscreen";
		
		targetValue=2f;
    }

    public virtual void Awake()
    {
        this.useGUILayout = false;
        // After the first run sets delpr to 1, later launches keep their saved preferences.
        if (PlayerPrefsEvolved.GetInt("delpr") != 1)
        {
            PlayerPrefsEvolved.DeleteAll();
            PlayerPrefsEvolved.SetInt("delpr", 1);
        }
    }

    public virtual void setInitSettings()
    {
        Blackbox.gameSettingsMasterVolume = 1f;
        Blackbox.gameSettingsMusicVolume = 1f;
        Blackbox.gameSettingsMusicVolume1 = 1f;
        // The car appearance is reset only when a player profile is chosen.
        if (Blackbox.chosenPlayerProfile != null)
        {
        Blackbox.setChosenCarBodyColorRed(0);
        Blackbox.setChosenCarBodyColorGreen(0);
        Blackbox.setChosenCarBodyColorBlue(0);
        // These calls come after the zeroing above, so the body colour ends as (50, 50, 50).
        Blackbox.setChosenCarBodyColorRed(50);
        Blackbox.setChosenCarBodyColorBlue(50);
        Blackbox.setChosenCarBodyColorGreen(50);
        Blackbox.setChosenCarBody(2);
        Blackbox.chosenWheelsIndex = 1;
        Blackbox.setChosenCarFlames(121);
        }
        // The quality level maps to an index: Fastest 0, Fast 1, Simple 2, Good 3, Beautiful 4,
        // Fantastic 5. Any other level leaves the stored index as it was.
        if (QualitySettings.currentLevel == QualityLevel.Fastest)
        {
            Blackbox.gameSettingsQualitySetting = 0;
        }
        else
        {
            if (QualitySettings.currentLevel == QualityLevel.Fast)
            {
                Blackbox.gameSettingsQualitySetting = 1;
            }
            else
            {
                if (QualitySettings.currentLevel == QualityLevel.Simple)
                {
                    Blackbox.gameSettingsQualitySetting = 2;
                }
                else
                {
                    if (QualitySettings.currentLevel == QualityLevel.Good)
                    {
                        Blackbox.gameSettingsQualitySetting = 3;
                    }
                    else
                    {
                        if (QualitySettings.currentLevel == QualityLevel.Beautiful)
                        {
                            Blackbox.gameSettingsQualitySetting = 4;
                        }
                        else
                        {
                            if (QualitySettings.currentLevel == QualityLevel.Fantastic)
                            {
                                Blackbox.gameSettingsQualitySetting = 5;
                            }
                        }
                    }
                }
            }
        }
        if (Blackbox.chosenPlayerProfile != null)
        {
        Blackbox.setChosenCarNationalFlag(0);
        // -1 is the value stored for the car numbers here.
        Blackbox.setChosenCarNumbers(-1);
        }
        Blackbox.uni_postprocessing = 1;
        Blackbox.profilemenu = 1;
        // These copies of the volume are taken after the volumes were set to 1 above.
        this.Mastervolume = Blackbox.gameSettingsMasterVolume;
        this.Musicvolume = Blackbox.gameSettingsMusicVolume;
        Blackbox.chosenWheelsIndex = 1;
        // A car index of 1 is set only when a profile exists and has no car index yet.
        if (Blackbox.chosenPlayerProfile != null && Blackbox.getChosenCarIndex() == null)
        {
            Blackbox.setChosenCarIndex(1);
        }
    }

    public virtual void Start()
    {
        this.setInitSettings();
		// setInitSettings must run first, so Blackbox holds the defaults before the animation
		// starts.
		this.animation.Play(targetAnimationName);
    }

    public virtual void OnGUI()
    {
        GUI.skin = this.GuiSkin;
		
		// Both tests must pass, so `loading` must exceed targetValue. With the default 2, a value
		// of 2.1 triggers the switch and 1.5 does nothing.
		if(!(this.loading<1f)){
			if(!(this.loading<=targetValue)){
				// The flag makes the animation stop and the LoadLevel call happen only once, even
				// though OnGUI runs several times a frame.
				if(!triggeredSwitchToNextScene){
					this.animation.Stop();
					this.animation.enabled = false;
					triggeredSwitchToNextScene=true;
					
					print("triggeringSwitchingScene in companylogo");
					
					Application.LoadLevel("Car_Customize");
				}
				// The label's top-left sits OffsetX and OffsetY pixels in from the bottom-right
				// corner of the screen.
				GUI.Label(new Rect((Screen.width - OffsetX), (Screen.height - OffsetY), 542, 448), "Loading...");
			}
		}
    }
}
