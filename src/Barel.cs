/*
 * Runs a breakable barrel through two flags that other code sets. Start spawns the intact model as
 * a child, and FixedUpdate acts on the flags. coll1 gives the intact model a light, interpolated
 * Rigidbody once, and coll swaps it for up to ten debris prefabs once, all spawned at the barrel's
 * own pose. The Rigidbody and debris D2 to D10 depend on the mobile and core-count check.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Barel : MonoBehaviour
{
    public GameObject barel;

    private GameObject powerbooster;

    public bool coll;

    public bool coll1;

    public GameObject barel_D1;

    public GameObject barel_D2;

    public GameObject barel_D3;

    public GameObject barel_D4;

    public GameObject barel_D5;

    public GameObject barel_D6;

    public GameObject barel_D7;

    public GameObject barel_D8;

    public GameObject barel_D9;

    public GameObject barel_D10;

    private GameObject powerbooster1;

    private GameObject powerbooster2;

    private GameObject powerbooster3;

    private GameObject powerbooster4;

    private GameObject powerbooster5;

    private GameObject powerbooster6;

    private GameObject powerbooster7;

    private GameObject powerbooster8;

    private GameObject powerbooster9;

    private GameObject powerbooster10;

    private bool ones;

    private bool twos;

    private bool isRunningOnMobile;

    public Barel()
    {
        ones = true;
        twos = true;
    }

    public override void Start()
	{
		// The intact copy is parented so it moves with this object; debris spawned later is left
		// unparented.
		powerbooster = Instantiate(barel, transform.position, transform.rotation) as GameObject;
        this.powerbooster.transform.parent = this.transform;
    }

    public override void FixedUpdate()
    {
        // While paused, coll and coll1 stay set, so they are handled once time runs again.
        if (Time.timeScale <= 0)
        {
            return;
        }
        // twos makes this run once; coll1 is cleared only on that first pass, so setting it again
        // later does nothing.
        if (this.coll1 && this.twos)
        {
            this.twos = false;
            this.coll1 = false;
            if (!this.isRunningOnMobile || SystemInfo.processorCount > 2)
            {
                // A Rigidbody is added only when the intact copy still exists and has none; a mass
                // of 0.01 lets other bodies push it with little force.
                if (this.powerbooster && !(this.powerbooster.rigidbody != null))
                {
                    this.powerbooster.gameObject.AddComponent(typeof(Rigidbody));
                    this.powerbooster.rigidbody.interpolation = RigidbodyInterpolation.Interpolate;
                    this.powerbooster.rigidbody.mass = 0.01f;
                }
            }
        }
        // ones limits the break to one time; coll is reset afterwards, and setting it again has no
        // effect.
        if (this.coll && this.ones)
        {
            ones = false;
            powerbooster.SetActiveRecursively(false);
            // An unassigned slot tests false and is skipped, so fewer than ten debris prefabs may
            // be configured.
            if (barel_D1)
            {
                powerbooster1 = Instantiate(barel_D1, transform.position, transform.rotation) as GameObject;
            }
            // D1 can spawn on any device, but D2 to D10 need isRunningOnMobile false or more than
            // two cores; e.g. mobile-flagged with two cores gives D1 only, with four cores every
            // assigned piece.
            if (!isRunningOnMobile || SystemInfo.processorCount > 2)
            {
                if (barel_D2)
                {
                    powerbooster2 = Instantiate(barel_D2, transform.position, transform.rotation) as GameObject;
                }
                if (barel_D3)
                {
                    powerbooster3 = Instantiate(barel_D3, transform.position, transform.rotation) as GameObject;
                }
                if (barel_D4)
                {
                    powerbooster4 = Instantiate(barel_D4, transform.position, transform.rotation) as GameObject;
                }
                if (barel_D5)
                {
                    powerbooster5 = Instantiate(barel_D5, transform.position, transform.rotation) as GameObject;
                }
                if (barel_D6)
                {
                    powerbooster6 = Instantiate(barel_D6, transform.position, transform.rotation) as GameObject;
                }
                if (barel_D7)
                {
                    powerbooster7 = Instantiate(barel_D7, transform.position, transform.rotation) as GameObject;
                }
                if (barel_D8)
                {
                    powerbooster8 = Instantiate(barel_D8, transform.position, transform.rotation) as GameObject;
                }
                if (barel_D9)
                {
                    powerbooster9 = Instantiate(barel_D9, transform.position, transform.rotation) as GameObject;
                }
                if (barel_D10)
                {
                    powerbooster10 = Instantiate(barel_D10, transform.position, transform.rotation) as GameObject;
                }
            }
            coll = false;
        }
    }

    public override void Main()
    {
    }
}
