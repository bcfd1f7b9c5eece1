/*
 * Bootstraps the game: on wake it registers itself as the shared static instance and preloads the
 * shared UI movie, then on start sizes the overlay stage and creates the menu screen. Other
 * scripts reach the prefabs and player through instance.
 */
using System;
using UnityEngine;
using pumpkin.display;
using Hashtable = System.Collections.Hashtable;

[Serializable]
public class ZmashApp : MonoBehaviour
{
    public float screenWidth = 1024;

    public float screenHeight = 768;

    public GameObject menuScreen;

    public GameObject gameScreen;

    public GameObject bloodSplatPrefab;

    public GameObject zombiePrefab;

    public GameObject deathSkullPrefab;

    public ZmashPlayer player;

    [NonSerialized]
    public static ZmashApp instance;

    [NonSerialized]
    public static string resourceRoot = "uniSWF/Examples/Example 02 - Topdown Shooter/";

    public static ZmashApp getInstance()
    {
        return instance;
    }

    public virtual void Awake()
    {
        // Set in Awake so that scripts reading instance in their own Start already see it.
        instance = this;
        global::pumpkin.swf.MovieClipPlayer.preloadSWF(ZmashApp.resourceRoot + "swf/shared_ui.swf");
    }

    public virtual void Start()
    {
        Stage stage = global::MovieClipOverlayCameraBehaviour.instance.stage;

        stage.stageWidth = screenWidth;
        stage.stageHeight = screenHeight;

        Instantiate(menuScreen);
    }

    public virtual void Update()
    {
    }
}
