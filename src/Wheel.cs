/*
 * Simulates one raycast wheel of the car on each physics step. A ray cast down from the wheel
 * pivot finds the ground, and from how far away the contact is the code derives a spring force,
 * damping, and forward and sideways friction, which it applies to the car's rigidbody at the
 * contact point. Driven wheels hand their forward friction to the Car, while free wheels take on
 * the ground speed, and the visible wheel model is moved to the contact and spun by speed. The
 * same contact, slip value and tick counter then drive the smoke, skid mark and dust prefabs, and
 * Main must have set parent and wheelCircumference before FixedUpdate runs.
 */
using System;

[Serializable]
public class Wheel : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Falls back to the first Car in the scene when none is assigned, then picks the child model
    /// that matches Blackbox.chosenWheelsIndex.
    /// </summary>
    public virtual void Start()
    {
        if (!car)
        {
            car = (Car)UnityEngine.Object.FindObjectOfType(typeof(Car));
        }
        // Indexes 1 to 4 map to Graphic, Graphic1, Graphic2 and Graphic3; any other value,
        // including 0, also gets Graphic3.
        if (Blackbox.chosenWheelsIndex == 1)
        {
            graphic = transform.FindChild("Graphic");
        }
        else
        {
            if (Blackbox.chosenWheelsIndex == 2)
            {
                graphic = transform.FindChild("Graphic1");
            }
            else
            {
                if (Blackbox.chosenWheelsIndex == 3)
                {
                    graphic = transform.FindChild("Graphic2");
                }
                else
                {
                    if (Blackbox.chosenWheelsIndex == 4)
                    {
                        graphic = transform.FindChild("Graphic3");
                    }
                    else
                    {
                        graphic = transform.FindChild("Graphic3");
                    }
                }
            }
        }
    }

    public virtual void FixedUpdate()
    {
        // While time is paused no forces, spin or effects are produced, and ticks does not
        // advance.
        if (UnityEngine.Time.timeScale <= 0)
        {
            return;
        }
        // ticks paces the effect spawns below, which fire only on every 6th or 20th physics step.
        ticks++;
        down = transform.TransformDirection(UnityEngine.Vector3.down);
        // The ray reaches one radius past the suspension range, so it hits only while the wheel
        // can touch the ground; hits on the car's own hierarchy or on layer 8 count as no contact.
        if (UnityEngine.Physics.Raycast(transform.position, down, out hit, (suspensionRange + wheelRadius)) && hit.collider.transform.root != transform.root && hit.collider.gameObject.layer != 8)
        {
            velocityAtTouch = parent.GetPointVelocity(hit.point);
            car.wheels[myWheelIndex].inAir = false;
            // compression runs from 0 at full extension to 1 when the ground is at the pivot; for
            // example, range 0.5, radius 0.5 and a hit at 0.75 give 0.75 / 1.0, then 1 - 0.75 =
            // 0.25 of suspensionForce pushing along the wheel's up axis.
            compression = (hit.distance / (suspensionRange + wheelRadius));
            compression = (-compression + 1);
            force = ((-down * compression) * suspensionForce);
            localVelocity = transform.InverseTransformDirection(velocityAtTouch);
            localVelocity = new UnityEngine.Vector3(0, localVelocity.y, 0);
            // Damping opposes only the wheel-space vertical part of the contact velocity, scaled
            // by suspensionDamp.
            shockDrag = (transform.TransformDirection(localVelocity) * -suspensionDamp);
            // This is the gap between how fast the ground passes under the wheel along its forward
            // axis and the wheel's own speed; forward friction works to close it.
            forwardDifference = (transform.InverseTransformDirection(velocityAtTouch).z - speed);
            // forwardSlip here still holds the previous step's value; Mathf.Lerp clamps its square
            // to 0..1, so once slip reaches 1 the wheel uses forwardSlipFriction entirely.
            newForwardFriction = UnityEngine.Mathf.Lerp(forwardFriction, forwardSlipFriction, (forwardSlip * forwardSlip));
            // With compressionFrictionFactor at 0 the load is ignored, and at 1 friction scales
            // fully with compression, so a wheel that barely touches grips little.
            newForwardFriction = UnityEngine.Mathf.Lerp(newForwardFriction, (newForwardFriction * compression * 1), compressionFrictionFactor);
            if (!(frictionSmoothing <= 0))
            {
                // Eases friction toward the new value: with fixedDeltaTime 0.02 and
                // frictionSmoothing 1 it closes 2 % of the gap each step, while a smoothing of 0
                // or less applies it at once.
                usedForwardFriction = UnityEngine.Mathf.Lerp(usedForwardFriction, newForwardFriction, (UnityEngine.Time.fixedDeltaTime / frictionSmoothing));
            }
            else
            {
                usedForwardFriction = newForwardFriction;
            }
            forwardForce = (transform.TransformDirection(new UnityEngine.Vector3(0, 0, -forwardDifference)) * usedForwardFriction);
            // Blends a force-based and a velocity-based measure of slip by forwardStiffnessFactor;
            // the result feeds the next step's friction choice and the skid effects.
            forwardSlip = UnityEngine.Mathf.Lerp((forwardForce.magnitude / forwardSlipForce), (forwardDifference / forwardSlipVelocity), forwardStiffnessFactor);
            sidewaysDifference = transform.InverseTransformDirection(velocityAtTouch).x;
            newSideFriction = UnityEngine.Mathf.Lerp(sidewaysFriction, sidewaysSlipFriction, (sideSlip * sideSlip));
            newSideFriction = UnityEngine.Mathf.Lerp(newSideFriction, (newSideFriction * compression * 1), compressionFrictionFactor);
            if (!(frictionSmoothing <= 0))
            {
                usedSideFriction = UnityEngine.Mathf.Lerp(usedSideFriction, newSideFriction, (UnityEngine.Time.fixedDeltaTime / frictionSmoothing));
            }
            else
            {
                usedSideFriction = newSideFriction;
            }
            // Sideways friction follows the forward pattern but opposes all lateral contact
            // velocity, because the wheel has no sideways speed of its own.
            sideForce = (transform.TransformDirection(new UnityEngine.Vector3(-sidewaysDifference, 0, 0)) * usedSideFriction);
            sideSlip = UnityEngine.Mathf.Lerp((sideForce.magnitude / sidewaysSlipForce), (sidewaysDifference / sidewaysSlipVelocity), sidewaysStiffnessFactor);
            localVelocity = transform.InverseTransformDirection(velocityAtTouch);
            localVelocity = new UnityEngine.Vector3(0, localVelocity.y, 0);
            // sideDrag again damps the vertical contact velocity, this time scaled by
            // sidewaysDamp, and is added on top of shockDrag.
            sideDrag = (transform.TransformDirection(localVelocity) * -sidewaysDamp);
            // All five forces act at the contact point, so they also tip and turn the car body.
            parent.AddForceAtPosition((((((force + shockDrag) + forwardForce) + sideForce) + sideDrag)), hit.point);
            // A driven wheel passes its forward friction impulse to the Car. A free wheel's speed
            // becomes exactly the ground's forward speed, because adding forwardDifference cancels
            // the old speed.
            if (driven)
            {
                car.Addpower1(((forwardDifference * usedForwardFriction) * UnityEngine.Time.fixedDeltaTime));
            }
            else
            {
                speed += forwardDifference;
            }
            // Puts the model's centre one radius above the contact point along the wheel's down
            // axis.
            graphic.position = transform.position + down * (hit.distance - wheelRadius);
        }
        else
        {
            // In the air the model hangs at full suspension range.
            graphic.position = transform.position + down * suspensionRange;
            car.wheels[myWheelIndex].inAir = true;
        }
        // Spins the model 360 degrees per circumference travelled; for example, radius 1 gives
        // about 6.28, so a speed of 6.28 turns it 360 degrees a second.
        graphic.transform.Rotate(((360 * (speed / wheelCircumference)) * UnityEngine.Time.fixedDeltaTime), 0, 0);
        if (carwheelrot)
        {
            // carwheelrot adds a fixed spin on top of the speed-based spin and asks call1 for
            // landing dust.
            graphic.transform.Rotate(((360 * (-10 / wheelCircumference)) * UnityEngine.Time.fixedDeltaTime * 20f), 0, 0);
            call1(true);
        }
        else
        {
            call1(false);
        }
        // rot tilts spawned effects so they lie along the last hit surface.
        rot = UnityEngine.Quaternion.FromToRotation(UnityEngine.Vector3.up, hit.normal);
        // Effects spawn only when Blackbox.Terrain is nonzero; forward slip beyond 2 in either
        // direction counts as skidding.
        if (UnityEngine.Mathf.Abs(forwardSlip) > 2f && Blackbox.Terrain != 0)
        {
            createSkidmarks(true);
        }
        else
        {
            if (Blackbox.Terrain != 0)
            {
                createSkidmarks(false);
            }
        }
    }

    /// <summary>
    /// Two timers grow at twice real time, so waitcall1 passes 0.3 after about 0.15 s and waitcall2
    /// passes 0.19 after about 0.1 s. While skidding, smoke (smookk) spawns on the first timer and
    /// slip prefabs on the second, which is checked only while the first is still waiting. The
    /// boxed flag is read with RuntimeServices.ToBool.
    /// </summary>
    public virtual void createSkidmarks(object isSlippingSkidmark)
    {
        UnityEngine.Vector3 point;
        point = new UnityEngine.Vector3();
        waitcall1 += (2f * UnityEngine.Time.deltaTime);
        waitcall2 += (2f * UnityEngine.Time.deltaTime);
        if (!(waitcall1 <= 0.3f))
        {
            waitcall1 = 0;
            if (Boo.Lang.Runtime.RuntimeServices.ToBool(isSlippingSkidmark))
            {
                UnityEngine.Object.Instantiate(smookk, hit.point, rot);
            }
        }
        else
        {
            if (!(waitcall2 <= 0.19f))
            {
                waitcall2 = 0;
                point = hit.point;
                // Slip and light skid prefabs are placed 0.5 above the contact point.
                point.y = point.y + 0.5f;
                point.x = point.x + 0;
                if (Boo.Lang.Runtime.RuntimeServices.ToBool(isSlippingSkidmark))
                {
                    UnityEngine.Object.Instantiate(slip, point, rot);
                }
            }
        }
        // Without skidding, a light constant skid mark appears on every 6th tick when wheel speed
        // exceeds 90 and the world z of the forward force exceeds 5, and only at Fantastic
        // quality.
        if (!Boo.Lang.Runtime.RuntimeServices.ToBool(isSlippingSkidmark) && ticks % 6 == 0 && !(UnityEngine.Mathf.Abs(speed) <= 90) && !(UnityEngine.Mathf.Abs(forwardForce.z) <= 5) && UnityEngine.QualitySettings.currentLevel == UnityEngine.QualityLevel.Fantastic)
        {
            point = hit.point;
            point.y = point.y + 0.5f;
            point.x = point.x + 0;
            UnityEngine.Object.Instantiate(skidmarksLightToneConstantVersion, point, rot);
        }
    }

    /// <summary>
    /// Spawns sand at the contact about every 0.15 s when asked. Independently, it leaves a trail
    /// of sand on every 20th tick at Fantastic quality when the wheel touches the ground, speed
    /// exceeds 7 and at least 0.2 s have passed since the last one.
    /// </summary>
    public virtual void call1(object isLandingParticle)
    {
        waitcall3 += (2f * UnityEngine.Time.deltaTime);
        if (!(waitcall3 <= 0.3f))
        {
            waitcall3 = 0;
            if (Boo.Lang.Runtime.RuntimeServices.ToBool(isLandingParticle) && sand)
            {
                UnityEngine.Object.Instantiate(sand, hit.point, rot);
            }
        }
        if (sand && UnityEngine.QualitySettings.currentLevel == UnityEngine.QualityLevel.Fantastic && ticks % 20 == 0 && !(UnityEngine.Mathf.Abs(speed) <= 7) && !(UnityEngine.Time.time <= lastDustSpawnTime + 0.2f) && sand && !car.wheels[myWheelIndex].inAir)
        {
            UnityEngine.Object.Instantiate(sand, hit.point, rot);
            lastDustSpawnTime = UnityEngine.Time.time;
        }
    }

    public virtual void OnDrawGizmos()
    {
        UnityEngine.Gizmos.color = UnityEngine.Color.yellow;
        // Draws the wheel radius downward from the pivot in the editor.
        UnityEngine.Gizmos.DrawRay(transform.position, transform.TransformDirection(UnityEngine.Vector3.up) * -wheelRadius);
    }

    /// <summary>
    /// Caches the rigidbody at the car's root and the circumference 2πr, which FixedUpdate needs
    /// for applying forces and for spinning the model.
    /// </summary>
    public virtual void Main()
    {
        parent = transform.root.rigidbody;
        wheelCircumference = ((wheelRadius * UnityEngine.Mathf.PI) * 2);
    }

    /// <summary>
    /// Index into car.wheels whose inAir flag this wheel updates each step.
    /// </summary>
    public int myWheelIndex;

    private float lastDustSpawnTime;

    private float compression;

    private float forwardDifference;

    private UnityEngine.Vector3 forwardForce;

    public float mass = 1f;

    public float wheelRadius;

    public float suspensionRange;

    public float suspensionForce;

    public float suspensionDamp;

    public float compressionFrictionFactor;

    public UnityEngine.GameObject slip;

    public UnityEngine.GameObject skidmarksLightToneConstantVersion;

    public UnityEngine.GameObject smookk;

    public UnityEngine.GameObject sand;

    public float sidewaysFriction;

    public float sidewaysDamp;

    public float sidewaysSlipVelocity;

    public float sidewaysSlipForce;

    public float sidewaysSlipFriction;

    public float sidewaysStiffnessFactor;

    public float forwardFriction;

    public float forwardSlipVelocity;

    public float forwardSlipForce;

    public float forwardSlipFriction;

    public float forwardStiffnessFactor;

    public float frictionSmoothing = 1f;

    private UnityEngine.Vector3 down;

    private UnityEngine.RaycastHit hit;

    private UnityEngine.Rigidbody parent;

    private UnityEngine.Transform graphic;

    private float wheelCircumference;

    private float usedSideFriction;

    private float usedForwardFriction;

    private float sideSlip;

    /// <summary>
    /// Can be positive or negative; a magnitude above 2 marks a skid, and its square picks the
    /// forward friction.
    /// </summary>
    public float forwardSlip;

    private UnityEngine.Quaternion rot;

    public Car car;

    public bool driven;

    /// <summary>
    /// Rolling speed along the wheel's forward axis, in the same units as the contact velocity.
    /// </summary>
    public float speed;

    public bool brake;

    public bool skidbrake;

    private float waitcall1;

    private float waitcall2;

    private float waitcall3;

    public bool carwheelrot;

    private UnityEngine.Vector3 localVelocity;

    private UnityEngine.Vector3 force;

    private UnityEngine.Vector3 velocityAtTouch;

    private float newForwardFriction;

    private UnityEngine.Vector3 shockDrag;

    private float newSideFriction;

    private float sidewaysDifference;

    private UnityEngine.Vector3 sideForce;

    private UnityEngine.Vector3 sideDrag;

    /// <summary>
    /// Unsigned step counter; wrapping around only shifts the 6-step and 20-step spawn cadence.
    /// </summary>
    private uint ticks;
}
