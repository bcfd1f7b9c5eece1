/*
 * Simpler barrel breaker: Start spawns the intact model unparented, and FixedUpdate, when not
 * paused and coll is set, hides that model and spawns two debris prefabs at this object's pose.
 */
using System;
using System.Runtime.CompilerServices;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Barel1 : MonoBehaviour
{
    public GameObject barel;

    private GameObject powerbooster;

    public GameObject barel_D1;

    public GameObject barel_D2;

    public bool coll;

    private GameObject powerbooster1;

    private GameObject powerbooster2;

    private bool isRunningOnMobile;

    public Barel1()
    {
    }

    public override void Start()
    {
        powerbooster = Instantiate(barel, transform.position, transform.rotation) as GameObject;
    }

    public override void FixedUpdate()
    {
        if (Time.timeScale <= 0)
        {
            return;
        }
        // No once-flag guards this, so each time other code sets coll, another pair of debris
        // pieces is spawned.
        if (coll)
        {
            powerbooster.SetActiveRecursively(false);
            powerbooster1 = Instantiate(barel_D1, transform.position, transform.rotation) as GameObject;
            powerbooster2 = Instantiate(barel_D2, transform.position, transform.rotation) as GameObject;
            coll = false;
        }
    }

    public override void Main()
    {
    }
}
