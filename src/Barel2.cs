/*
 * Breaks a barrel when the car drives into it fast enough. Start spawns the intact model and
 * caches this object's BoxCollider, and OnTriggerEnter performs the break. A qualifying hit hides
 * the intact model, disables the collider and spawns up to eight debris prefabs at this object's
 * pose, three on any device and five more only when the device check passes. The ones flag limits
 * the break to the first qualifying hit.
 */
using System;
using System.Runtime.CompilerServices;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Barel2 : MonoBehaviour
{
    public GameObject barel;

    private GameObject powerbooster;

    private bool ones;

    public GameObject barel_D1;

    public GameObject barel_D2;

    public GameObject barel_D3;

    public GameObject barel_D4;

    public GameObject barel_D5;

    public GameObject barel_D6;

    public GameObject barel_D7;

    public GameObject barel_D8;

    private GameObject powerbooster1;

    private GameObject powerbooster2;

    private GameObject powerbooster3;

    private GameObject powerbooster4;

    private GameObject powerbooster5;

    private GameObject powerbooster6;

    private GameObject powerbooster7;

    private GameObject powerbooster8;

    private Vector3 dragForces;

    private BoxCollider boxy;

    private bool isRunningOnMobile;

    public Barel2()
    {
        ones = true;
    }

    public override void Start()
    {
        powerbooster = Instantiate(barel, transform.position, transform.rotation) as GameObject;
        boxy = (GetComponent(typeof(BoxCollider)) as BoxCollider);
    }

    public override void Update()
    {
    }

    public override void OnTriggerEnter(Collider col)
    {
        // Needs a layer-8 collider and a motor speed strictly above 40; at exactly 40 nothing
        // happens, and a later, faster entry can still break the barrel.
        if (col.gameObject.layer == 8 && (Blackbox.gameplayCarMotorSpeed > 40f && ones))
        {
            ones = false;
            powerbooster.SetActiveRecursively(false);
            // The BoxCollider is disabled only if one was found; ones guards against a second
            // break either way.
            if (boxy)
            {
                boxy.enabled = false;
            }
            // Unassigned debris slots are skipped.
            if (barel_D1)
            {
                powerbooster1 = Instantiate(barel_D1, transform.position, transform.rotation) as GameObject;
            }
            if (barel_D2)
            {
                powerbooster2 = Instantiate(barel_D2, transform.position, transform.rotation) as GameObject;
            }
            if (barel_D3)
            {
                powerbooster3 = Instantiate(barel_D3, transform.position, transform.rotation) as GameObject;
            }
            // D4 to D8 spawn only when isRunningOnMobile is false or the device has more than two
            // cores; otherwise just D1 to D3 appear.
            if (!isRunningOnMobile || SystemInfo.processorCount > 2)
            {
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
            }
        }
    }

    public override void Main()
    {
    }
}
