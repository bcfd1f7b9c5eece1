using System;
using UnityEngine;
using Boo.Lang;
using pumpkin.display;
using pumpkin.events;
using pumpkin.text;
using pumpkin.tweener;
using pumpkin.ui;
using pumpkin.swf;
using pumpkin.net;

[System.Serializable]
public class ZtypeApp : MonoBehaviour
{
	public float screenWidth = 1024;
	public float screenHeight = 768;

	public GameObject titleScreen;
	public GameObject gameScreen;

	public GameObject alienPrefab;
	public GameObject alienExplodePrefab;
	public GameObject shipExplodePrefab;
	public GameObject bulletImpactPrefab;

	[System.NonSerialized]
	public static ZtypeApp instance;

	public static ZtypeApp getInstance()
	{
		return instance;
	}

	[System.NonSerialized]
	public static string resourceRoot = "uniSWF/Examples/Example 03 - Side Scrolling Shooter/";

	public virtual void Awake()
	{
		instance = this;

		//pre-load the SWF containing the shared assets used in other SWFs
		//due to unitys limited font support, we have to share the text assets between swfs (hence putting them in 1 file)
		MovieClipPlayer.preloadSWF( resourceRoot + "swf/ztype_shared_ui.swf" );

		if(Screen.width != 1024 || Screen.height != 768) //ENSURE TEST RESOLUTION IS SET TO 1024x768
			Debug.LogWarning("Please change the resolution on the top left to 1024x768");
	}

	public virtual void Start()
	{
		Stage stage = MovieClipOverlayCameraBehaviour.instance.stage;
		stage.stageWidth = screenWidth;
		stage.stageHeight = screenHeight;
		Instantiate(titleScreen);
	}
}
