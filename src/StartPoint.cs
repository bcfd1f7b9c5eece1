/*
 * Sets up a level run. Awake makes sure a player profile exists, spawns the chosen car at this
 * transform and records this position as the checkpoint in Blackbox. It then gives the car's Car
 * component to EndofControl. Start later applies the gameplay time scale that Awake cached, so the
 * time scale changes only after every Awake has run.
 */
using UnityEngine;
using System;

[System.Serializable]
public class StartPoint : MonoBehaviour
{
	public GameObject carPrefab1;
	public GameObject carPrefab2;
	public GameObject carPrefab3;
	public GameObject carPrefab4;
	GameObject playercar;
	CustomeTexture carSkinningController;
	/// <summary>
	/// Holds Blackbox's time scale as it was in Awake, for Start to apply.
	/// </summary>
	float gameplayTimeScaleLocalizedFromBlackbox;
	private EndofControl endOfControl;
	
	public void Awake ()
	{
		gameplayTimeScaleLocalizedFromBlackbox = Blackbox.gameplayTimeScale;
			
		// With no chosen profile, the first stored profile name and id are used and its settings
		// are loaded.
		if (Blackbox.chosenPlayerProfile == null) {
			Blackbox.chosenPlayerProfile = new PlayerProfile();
			Blackbox.chosenPlayerProfile.playerName = Blackbox.playerProfileNames[0];
			Blackbox.chosenPlayerProfile.uniqueIndexId = Blackbox.playerProfileIds[0];
			Blackbox.profilemenu = 0;
			Blackbox.setInitSettingsForChosenProfile();
		}
		// Car indices 1 to 4 map to the four prefabs. Any other index spawns no car.
		if(Blackbox.getChosenCarIndex()==1)
playercar = Instantiate(carPrefab1,transform.position,transform.rotation) as GameObject;
		
if(Blackbox.getChosenCarIndex()==2)
playercar = Instantiate(carPrefab2,transform.position,transform.rotation) as GameObject;
		
if(Blackbox.getChosenCarIndex()==3)
playercar = Instantiate(carPrefab3,transform.position,transform.rotation) as GameObject;
		
if(Blackbox.getChosenCarIndex()==4)
playercar = Instantiate(carPrefab4,transform.position,transform.rotation) as GameObject;
		
// The spawn point becomes the current checkpoint position.
Blackbox.uni_check_x=transform.position.x;
Blackbox.uni_check_y=transform.position.y;
Blackbox.uni_check_z=transform.position.z;
endOfControl = (EndofControl)FindObjectOfType(typeof(EndofControl));
// EndofControl gets this car's Car component.
endOfControl.car = playercar.gameObject.GetComponent(typeof(Car)) as Car;
	}
	
	public void Start ()
	{
		// The scale was read in Awake and is applied here, after all Awake calls.
		Time.timeScale = gameplayTimeScaleLocalizedFromBlackbox;
		endOfControl = (EndofControl)FindObjectOfType(typeof(EndofControl));
	}
}
