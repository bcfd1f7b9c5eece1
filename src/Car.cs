/*
 * Simulates a player-driven car in Unity. Each physics step, FixedUpdate turns keyboard, joypad
 * and touch-pad input into pitch torque, forward force, jump thrust, nitro and a motor speed,
 * which it passes to the four Wheel components that Start wires up. Each frame, Update works out
 * the airborne state from the per-wheel flags in wheels, then runs airtime, flip and wheelie
 * scoring, which is reported through EndofControl. Collision callbacks add damage, with blinking
 * and explosion effects, and wet-surface contacts switch water particle effects on and off. Static
 * Blackbox fields gate input, respawns and level restarts, and Spawn and onPlayerRespawn reset the
 * per-life state.
 */
using System;
using UnityEngine;
[Serializable]
public class Car : MonoBehaviour
{
    public GameObject jumpThrustParticleEffectsContainer;
    /// <summary>
    /// Filled from every ParticleEmitter under jumpThrustParticleEffectsContainer, inactive ones
    /// included. Awake fills it, and setJumpThrustEffectsEnabled fills it again if it is still
    /// null.
    /// </summary>
    private ParticleEmitter[] jumpThrustParticleEmitters;
    /// <summary>
    /// FixedUpdate refuses a new jump once this many jumps have happened since the last landing and
    /// all four wheels have been airborne for two frames. The counter goes back to zero on any step
    /// where inAir is false.
    /// </summary>
    private int maximumNumberOfJumpsAllowedWithoutLanding = 1;
    /// <summary>
    /// Delay given to Invoke("enableTriggeringJump"), so jumpTriggeringEnabled stays false this
    /// long after each jump.
    /// </summary>
    private float minimumTimespanNeededToPassBetweenTriggeringJumps = 0.2f;
    private bool jumpTriggeringEnabled = true;
    /// <summary>
    /// Becomes true on an accepted jump press. It stays true while the button is held, up to 0.5 s
    /// after jumpOffsetTime, and during that time FixedUpdate keeps adding upward force.
    /// </summary>
    private bool jumpingRightNow;
    private float jumpOffsetTime;
    private int currentJumpAmountsWithoutLanding;
    private bool wereEmittersOn;
    private Vector3 lastPosition;
    public bool canControl = true;
    public Transform spawnPoint;
    public PlatformerControllerMovement movement;
    public PlatformerControllerJumping jump;
    private CharacterController controller;
    private Transform activePlatform;
    private Vector3 activeLocalPlatformPoint;
    private Vector3 activeGlobalPlatformPoint;
    private Vector3 lastPlatformVelocity;
    /// <summary>
    /// Emitter state for the current frame. Before recomputing it, UpdateEffects copies it into
    /// wereEmittersOn, so the emitters are switched only when the state changes.
    /// </summary>
    private bool areEmittersOn;
    [HideInInspector]
    public bool boostUseAttemptByPlayer;
    [HideInInspector]
    public bool inAir;
    [HideInInspector]
    public float inAirTimespan;
    [HideInInspector]
    public float distanceFromGround;
    private Vector3 down;
    private RaycastHit hit;
    /// <summary>
    /// Time.time at which the current airborne stretch began. Update latches it on the first
    /// all-wheels-airborne frame.
    /// </summary>
    private float inAirOffsetTime = (-1f);
    /// <summary>
    /// Latched true at takeoff. It is cleared once the landing has been handled, so the landing
    /// frame still counts as airborne for trick scoring.
    /// </summary>
    private bool previousFrameWasInAir;
    /// <summary>
    /// Wheel pair flags: back means wheels[2] and wheels[3], front means wheels[0] and wheels[1].
    /// The PreviousFrame copies give checkForWheelies a one-frame history.
    /// </summary>
    private bool backWheelsInAirForWheelieDetection;
    private bool frontWheelsInAirForWheelieDetection;
    private bool backWheelsInAirPreviousFrameForWheelieDetection;
    private bool frontWheelsInAirPreviousFrameForWheelieDetection;
    /// <summary>
    /// Degrees of pitch turned in each direction since the direction last changed. Each multiple of
    /// 359 counts as one full spin.
    /// </summary>
    private float myAntiClockwiseRotate;
    private float myClockwiseRotate;
    private float lastClockwiseRotations;
    private float clockWiseRotations;
    private float counterClockWiseRotations;
    private float lastCounterClockwiseRotations;
    private float myRotate;
    private float totalClockWiseSpins;
    private float totalAntiClockwiseSpins;
    private float lastTurn;
    /// <summary>
    /// Change in transform.eulerAngles.x since the previous airborne frame. checkForTricks sets it,
    /// and checkRotation adds it up.
    /// </summary>
    private float rotationFactor;
    /// <summary>
    /// Degree accumulators that gate trick scores 22 and 23 in checkRotation. They are cleared on
    /// direction changes and after each award.
    /// </summary>
    private float lousy90Timer;
    private float well180Timer;
    private float insaneGrindTimer;
    /// <summary>
    /// Wheelie durations in seconds, turned into scores by stopBackWheelyTimer and
    /// stopFrontWheelyTimer.
    /// </summary>
    private float backWheelTimer;
    private float frontWheelTimer;
    private float airTime;
    private float airTimeOffset = Time.time;
    private float currentPitch;
    private float turnedPitch;
    private float turn;
    private float vx;
    private float vy;
    private float ox;
    private float oy;
    private float rotateFactor;
    private float mayberotation;
    private float lastRotationFactor;
    private float rotationFactorMin;
    private float rotationFactorMax;
    private float lastFrameRotation;
    private float vxt;
    private float vyt;
    private float frontWheelyTimeOffset;
    private float backWheelyTimeOffset;
    private bool wheel0ClipCollision;
    private bool wheel1ClipCollision;
    /// <summary>
    /// Copy of motorSpeed, used as the speed gate for trick and wheelie scores.
    /// </summary>
    private float useVel = 6;
    private float riderPower = 2;
    private float preLastRotationFactor;
    /// <summary>
    /// Feeds riderPower. With the value 3, riderPower comes out near 0.83 in the air and near 1.38
    /// on the ground.
    /// </summary>
    private float unlockedSteeringVersion = 3;
    public GameObject explosionGO;
    public AudioSource explosionSfx;
    public ParticleEmitter explosionParticleEffect;
    public ParticleAnimator damageIndicatorParticleAnimator;
    /// <summary>
    /// Blink period in seconds. Within each period the body colour is blended from 0 to 0.5 of the
    /// way toward red.
    /// </summary>
    private float cycleTime = 0.5f;
    private Color originalMainColor;
    private Color originalReflectionColor;
    private bool shouldBlink;
    public Renderer bodyRenderer;
    [HideInInspector]
    public float lastDamageAddedTime = (-10);
    [HideInInspector]
    public float carDamage;
    public MovementSettings rotationalMovement;
    public ParticleEmitter exhaustSmokeEmitter;
    public float throttle = 1f;
    private bool alreadyTouchedGround;
    private customize_menu_camera globalMenuController;
    private bool previousFrameBoostUseAttemptByPlayer;
    private bool alreadyDoneIncrementingNitroAchievementThisTurn;
    public bool carRoofTouchesGround;
    private Joystick speedUpTouchPad;
    private Joystick slowDownTouchPad;
    private Joystick nitroTouchPad;
    private Joystick DPadLeftTouchPad;
    private Joystick DPadRightTouchPad;
    public ParticleEmitter underWaterFXBubbles;
    public ParticleEmitter[] surfaceCollisionFxWater;
    [HideInInspector]
    public float breathingAirLeftAmount = 100;
    private bool playerIsInDeepWater;
    [HideInInspector]
    public bool playerIsInDeepIcyWater;
    private bool playerIsTouchingWaterSurface;
    /// <summary>
    /// Water surface effects are forced off for 4 s after this time.
    /// </summary>
    private float respawnTime;
    /// <summary>
    /// Last contact with a surfaceWet object. FixedUpdate waits 3 s past it before clearing the
    /// water effects.
    /// </summary>
    private float leftWetSurfaceTime;
    private bool pressedEsc2;
    private bool disableescape;
    /// <summary>
    /// Needs at least four entries. Index 0 and 1 are read as the front pair, 2 and 3 as the back
    /// pair.
    /// </summary>
    public WheelInAirInfo[] wheels;
    public Wheel[] wheelObjects;
    public Transform debugForcesArrowPrefab;
    private Transform wheelFL;
    private Transform wheelFR;
    private Transform wheelBL;
    private Transform wheelBR;
    [HideInInspector]
    public Wheel scriptWheelFL;
    private Wheel scriptWheelFR;
    [HideInInspector]
    public Wheel scriptWheelBL;
    private Wheel scriptWheelBR;
    private EndofControl endOfControl;
    [HideInInspector]
    public Vector3 lastcheckpoint;
    private int check_point_count;
    /// <summary>
    /// Local-space direction of the drive force, scaled by motorInput in FixedUpdate.
    /// </summary>
    public Vector3 forwardDirection = new Vector3(0, 2f, 2f);
    public float timer;
    public Vector2 timeoffset = new Vector2(425f, 160f);
    public bool frontWheelSteering;
    public bool rearWheelSteering;
    public bool frontWheelDrive;
    public bool rearWheelDrive;
    public float minSteeringAngle;
    public float maxSteeringAngle;
    public float highSpeed;
    public int gametime;
    public float gametime1;
    public float motorMass = 1f;
    public float motorDrag;
    public float maxAcceleration;
    public float maxMotorSpeed;
    public float minTorque;
    public float maxTorque;
    public AudioClip terrainsound;
    public Vector3 centerOfMass;
    public float steeringInput;
    [HideInInspector]
    public float motorInput;
    public float mororInputReadable;
    public float motorTorque;
    public float motorAccel;
    public float motorSpeed;
    public float steeringAngle;
    public float temp1 = 30f;
    public float temp2 = 30f;
    private bool startcounter = true;
    private object counter;
    [HideInInspector]
    public Vector3 lastcheckpoint_collider;
    private bool air;
    private float carair;
    public TrailRenderer follow;
    private bool fail = true;
    private int[] score = new int[5];
    public float carvelocity;
    private float waitloop;
    private float waitloop1;
    public int pos1;
    public int pos2;
    public int pos3;
    public int pos4;
    private bool downkey;
    private bool upkey;
    private bool returnkey;
    private bool keyboardreset = true;
    private int test;
    private float reservedValueA;
    public float ReservedValueB;
    private float respawnDelayCounter;
    public bool carcontrol;
    private float audioup;
    private bool booster = true;
    private float explosionPower;
    public bool startgame;
    public bool displayinfo;
    /// <summary>
    /// Each FixedUpdate locks or frees the x motion of the ConfigurableJoint to match this flag.
    /// </summary>
    public bool lockx = true;
    public bool collision = true;
    private float tempmotorspeed;
    public Texture2D[] indicator;
    public int doller1;
    public int doller2;
    public int carnumber = 1;
    private ConfigurableJoint configJoint;
    /// <summary>
    /// Resets jump state, movement speeds and steering, and reactivates every wheel object that
    /// showExplosion deactivated. It does not move the car; callers set the position themselves.
    /// </summary>
    public virtual void Spawn()
    {
        jumpingRightNow = false;
        jumpTriggeringEnabled = true;
        currentJumpAmountsWithoutLanding = 0;
        setJumpThrustEffectsEnabled(false);
        areEmittersOn = false;
        wereEmittersOn = true;
        movement.verticalSpeed = 0;
        movement.speed = 0;
        steeringInput = 0;
        int i = 0;
        Wheel[] array = wheelObjects;
        for (int count = array.Length; i < count; i++)
        {
            Wheel wheel = array[i];
            // Brings back wheels hidden by showExplosion, children included.
            wheel.gameObject.SetActiveRecursively(true);
        }
    }
    public virtual void OnDeath()
    {
        Spawn();
    }
    /// <summary>
    /// Reads the horizontal axis with a 0.1 dead zone. Speed eases toward the target only while
    /// grounded, so airborne speed is kept. Example: axis 0.5 and runSpeed 10 give a target of 5;
    /// with a smoothing factor of 0.1, a speed of 0 moves to 0.5.
    /// </summary>
    public virtual void UpdateSmoothedMovementDirection()
    {
        float axisRaw = Input.GetAxisRaw("Horizontal");
        if (!canControl)
        {
            axisRaw = 0f;
        }
        movement.isMoving = Mathf.Abs(axisRaw) > 0.1f;
        if (movement.isMoving)
        {
            movement.direction = new Vector3(axisRaw, 0, 0);
        }
        if (!inAir)
        {
            float curSmooth = movement.speedSmoothing * Time.deltaTime;
            float targetSpeed = Mathf.Min(Mathf.Abs(axisRaw), 1f);
            targetSpeed *= movement.runSpeed;
            movement.speed = Mathf.Lerp(movement.speed, targetSpeed, curSmooth);
            movement.hangTime = 0;
        }
    }
    /// <summary>
    /// Buffered jump. A press stores its time, and a grounded check within jump.timeout of that
    /// press starts the jump. Nothing happens until jump.repeatTime has passed since the last jump.
    /// </summary>
    public virtual void ApplyJumping()
    {
        if (jump.lastTime + jump.repeatTime <= Time.time)
        {
            if (Input.GetButtonDown("Jump") && canControl)
            {
                jump.lastButtonTime = Time.time;
                Debug.Log("got jump button press!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!");
            }
            if (!inAir)
            {
                Debug.Log(((("ApplyJumping ():jump.enabled:" + jump.enabled) + ",jump.lastButtonTime:" + jump.lastButtonTime) + ",jump.timeout:" + jump.timeout));
                if (jump.enabled && (Time.time < (jump.lastButtonTime + jump.timeout)))
                {
                    Debug.Log("in here, too");
                    // Sets the launch speed from the target height, then sends DidJump to the
                    // GameObject, which also reaches this component's DidJump.
                    movement.verticalSpeed = CalculateJumpVerticalSpeed(jump.height);
                    movement.inAirVelocity = lastPlatformVelocity;
                    SendMessage("DidJump", SendMessageOptions.DontRequireReceiver);
                }
            }
        }
    }
    /// <summary>
    /// On the frame the apex is first reached, only the apex message is sent and no gravity is
    /// applied. Grounded frames reset the speed to one frame's worth of gravity, and airborne
    /// frames add to it. The result never falls below -maxFallSpeed.
    /// </summary>
    public virtual void ApplyGravity()
    {
        bool jumpButton = Input.GetButton("Jump");
        if (!canControl)
        {
            jumpButton = false;
        }
        if (jump.jumping && (!jump.reachedApex) && movement.verticalSpeed <= 0f)
        {
            jump.reachedApex = true;
            SendMessage("DidJumpReachApex", SendMessageOptions.DontRequireReceiver);
        }
        else
        {
            if (!inAir)
            {
                movement.verticalSpeed = -movement.gravity * Time.deltaTime;
            }
            else
            {
                movement.verticalSpeed -= movement.gravity * Time.deltaTime;
            }
        }
        movement.verticalSpeed = Mathf.Max(movement.verticalSpeed, -movement.maxFallSpeed);
    }
    public virtual float CalculateJumpVerticalSpeed(float targetJumpHeight)
    {
        // Launch speed for a given height from v = sqrt(2gh). For example, height 2 and gravity 20
        // give sqrt(80), about 8.94.
        return Mathf.Sqrt(2f * targetJumpHeight * movement.gravity);
    }
    public virtual void DidJump()
    {
        Debug.Log("DidJump()");
        jump.jumping = true;
        jump.reachedApex = false;
        jump.lastTime = Time.time;
        jump.lastStartHeight = transform.position.y;
        // Setting the stored press time far in the past uses up the buffered press, so
        // ApplyJumping does not fire it again.
        jump.lastButtonTime = (-10f);
    }
    /// <summary>
    /// Switches emission on or off for every cached jump-thrust emitter. It fills the cache first
    /// if it is empty.
    /// </summary>
    public virtual void setJumpThrustEffectsEnabled(bool shouldBeEnabled)
    {
        if (jumpThrustParticleEmitters == null)
        {
            jumpThrustParticleEmitters = jumpThrustParticleEffectsContainer.GetComponentsInChildren<ParticleEmitter>(true);
        }
        ParticleEmitter particleEmitter;
        int i = 0;
        ParticleEmitter[] array = jumpThrustParticleEmitters;
        for (int count = array.Length; i < count; i++)
        {
            particleEmitter = array[i];
            particleEmitter.emit = shouldBeEnabled;
        }
    }
    public virtual void UpdateEffects()
    {
        wereEmittersOn = areEmittersOn;
        // Thrust effects show only while the car is rising and either the jump button is held or a
        // jump is in progress.
        areEmittersOn = (Input.GetButton("Jump") || jumpingRightNow) && (rigidbody.velocity.y > 0f);
        if (wereEmittersOn != areEmittersOn)
        {
            setJumpThrustEffectsEnabled(areEmittersOn);
        }
    }
    /// <summary>
    /// Records the collider as the active platform only when the move went sharply downward (y
    /// below -0.9) and the surface normal points nearly straight up (y above 0.9).
    /// </summary>
    public virtual void OnControllerColliderHit(ControllerColliderHit hit)
    {
        if (hit.moveDirection.y <= 0.01f)
        {
            if (!(hit.moveDirection.y >= -0.9f) && !(hit.normal.y <= 0.9f))
            {
                activePlatform = hit.collider.transform;
            }
        }
    }
    public virtual float GetSpeed()
    {
        return movement.speed;
    }
    public virtual Vector3 GetVelocity()
    {
        return movement.velocity;
    }
    public virtual bool IsMoving()
    {
        return movement.isMoving;
    }
    public virtual bool IsJumping()
    {
        return jump.jumping;
    }
    public virtual bool IsTouchingCeiling()
    {
        // Returns a constant false.
        return false;
    }
    public virtual Vector3 GetDirection()
    {
        return movement.direction;
    }
    public virtual float GetHangTime()
    {
        return movement.hangTime;
    }
    public virtual void SetControllable(bool controllable)
    {
        canControl = controllable;
    }
    private void extinguishFire(float time)
    {
    }
    private void eventScreenShake(float xAmount, float yAmount, float zAmount)
    {
    }
    /// <summary>
    /// Classifies the pitch direction from the sign of rotationFactor: positive gives turn 2
    /// (counted as clockwise), negative gives 1, zero gives 0. On a direction change, any finished
    /// full spins are added to the totals and the accumulators are cleared. Each frame, the
    /// rounded-up size of the change is added.
    /// </summary>
    private void checkRotation()
    {
        if (Blackbox.gamePlayPlayerIsStuck)
        {
            return;
        }
        useVel = motorSpeed;
        lastClockwiseRotations = clockWiseRotations;
        lastCounterClockwiseRotations = counterClockWiseRotations;
        currentPitch = transform.eulerAngles.x;
        turnedPitch = transform.eulerAngles.x + rotationFactor;
        if (currentPitch > turnedPitch)
        {
            turn = 1f;
        }
        else
        {
            if (currentPitch < turnedPitch)
            {
                turn = 2f;
            }
            else
            {
                turn = 0f;
            }
        }
        if (turn != lastTurn)
        {
            if (lastTurn == 2)
            {
                // Completed spins, counted at 359 degrees each, are banked into the total for the
                // direction that just ended.
                totalClockWiseSpins += Mathf.Floor(myClockwiseRotate / 359f);
            }
            else
            {
                if (lastTurn == 1)
                {
                    totalAntiClockwiseSpins += Mathf.Floor(myAntiClockwiseRotate / 359f);
                }
            }
            myClockwiseRotate = 0f;
            myAntiClockwiseRotate = 0f;
            lousy90Timer = 0f;
            well180Timer = 0f;
            lastTurn = turn;
        }
        if (turn == 2)
        {
            // Rounding up makes even small movement count. For example, a change of 4.2 degrees
            // adds 5 to the accumulator and to both timers.
            myClockwiseRotate += Mathf.Ceil(Mathf.Abs(rotationFactor));
            lousy90Timer += Mathf.Ceil(Mathf.Abs(rotationFactor));
            well180Timer += Mathf.Ceil(Mathf.Abs(rotationFactor));
        }
        else
        {
            if (turn == 1)
            {
                myAntiClockwiseRotate += Mathf.Ceil(Mathf.Abs(rotationFactor));
                lousy90Timer += Mathf.Ceil(Mathf.Abs(rotationFactor));
                well180Timer += Mathf.Ceil(Mathf.Abs(rotationFactor));
            }
        }
        // Score 22 needs at least 110 degrees in one direction, 100 on lousy90Timer and a speed
        // above 5. It also adds 10 toward the 180 award.
        if ((myAntiClockwiseRotate >= 110f) || (myClockwiseRotate >= 110f))
        {
            if (lousy90Timer >= 100f && useVel > 5)
            {
                extinguishFire(2f);
                endOfControl.addNDisplayTrickscore2(22);
                lousy90Timer = 0f;
                well180Timer += 10f;
            }
        }
        // Score 23 needs 160 degrees. lousy90Timer is cleared past this point, so score 22 is not
        // awarded again during the same turn.
        if ((myAntiClockwiseRotate >= 160f) || (myClockwiseRotate >= 160f))
        {
            if (well180Timer >= 160f && useVel > 5)
            {
                endOfControl.addNDisplayTrickscore2(23);
                well180Timer = 0f;
            }
            lousy90Timer = 0f;
        }
        // Position change since the last call, in x and y.
        vx = transform.position.x - ox;
        vy = transform.position.y - oy;
        ox = transform.position.x;
        oy = transform.position.y;
        // Whole spins so far in this direction; for example, 720 degrees gives 2. When the count
        // goes up, score 7 (clockwise) or 8 is awarded and both timers are cleared.
        clockWiseRotations = Mathf.Floor(myClockwiseRotate / 359f);
        if (lastClockwiseRotations < clockWiseRotations)
        {
            endOfControl.addNDisplayTrickscore(7);
            lousy90Timer = 0f;
            well180Timer = 0f;
        }
        counterClockWiseRotations = Mathf.Floor(myAntiClockwiseRotate / 359f);
        if (lastCounterClockwiseRotations < counterClockWiseRotations)
        {
            endOfControl.addNDisplayTrickscore(8);
            lousy90Timer = 0f;
            well180Timer = 0f;
        }
    }
    /// <summary>
    /// Runs while airborne and on the landing frame. In the air it measures the pitch change per
    /// frame and counts rotations. On landing it awards airtime scores and clears the rotation
    /// state.
    /// </summary>
    private void checkForTricks()
    {
        if (Blackbox.gamePlayPlayerIsStuck)
        {
            return;
        }
        rotationFactorMax = 20f;
        rotationFactorMin = -20f;
        int num;
        if (inAir)
        {
            riderPower = unlockedSteeringVersion / 7 + 0.4f;
            rotateFactor = (vxt + vyt) / 2;
            // checkRotation runs before rotationFactor is recomputed, so it works on the previous
            // frame's change.
            checkRotation();
            mayberotation = (transform.eulerAngles.x - lastFrameRotation);
            // A change larger than 100 degrees, such as eulerAngles.x going from 359 to 1 and
            // giving -358, is not used. The previous factor is extended by 5 in its own direction
            // instead, or set to 0 if it was 0.
            if ((Mathf.Abs(mayberotation) <= 100))
            {
                rotationFactor = (transform.eulerAngles.x - lastFrameRotation);
            }
            else
            {
                if (lastRotationFactor < 0)
                {
                    rotationFactor -= 5f;
                }
                if (lastRotationFactor > 0)
                {
                    rotationFactor += 5f;
                }
                if (lastRotationFactor == 0)
                {
                    rotationFactor = 0f;
                }
                lastRotationFactor = rotationFactor;
            }
            lastFrameRotation = transform.eulerAngles.x;
            preLastRotationFactor = lastRotationFactor;
            lastRotationFactor = rotationFactor;
        }
        else
        {
            riderPower = 0.75f + unlockedSteeringVersion / 7 + 0.2f;
            if (previousFrameWasInAir)
            {
                if (!carRoofTouchesGround && (!inAir) && inAirTimespan >= 250f)
                {
                    // num is fixed at 3, so only the branch that needs both wheel clip flags can
                    // award score 2.
                    num = 3;
                    if (num < 6)
                    {
                        if ((num < 6) && (num >= 4))
                        {
                            if (wheel1ClipCollision || wheel0ClipCollision)
                            {
                                endOfControl.addNDisplayTrickscore(1);
                            }
                        }
                        else
                        {
                            if ((num < 5) && (num >= 2))
                            {
                                if (wheel1ClipCollision && wheel0ClipCollision)
                                {
                                    endOfControl.addNDisplayTrickscore(2);
                                }
                            }
                            else
                            {
                                if (num < 2 && wheel1ClipCollision && wheel0ClipCollision)
                                {
                                    endOfControl.addNDisplayTrickscore(3);
                                }
                            }
                        }
                    }
                }
                // Airtime bands: 1.2 to 4.5 s gives score 4, 4.5 to 5.65 s gives 5, and anything
                // longer gives 6; shorter flights score nothing. For example, takeoff at 10.0 and
                // landing at 12.0 is 2.0 s, which gives score 4.
                inAirTimespan = Time.time - inAirOffsetTime;
                if (inAirTimespan >= 1.2f && inAirTimespan < 4.5f)
                {
                    eventScreenShake(12, 12, 6);
                    endOfControl.addNDisplayTrickscore2(4);
                    extinguishFire(1f);
                    inAirTimespan = 0f;
                }
                else
                {
                    if (inAirTimespan >= 4.5f && inAirTimespan <= 5.65f)
                    {
                        eventScreenShake(12, 12, 6);
                        eventScreenShake(12, 12, 6);
                        extinguishFire(1f);
                        endOfControl.addNDisplayTrickscore2(5);
                        inAirTimespan = 0f;
                    }
                    else
                    {
                        if (!(inAirTimespan <= 5.65f))
                        {
                            eventScreenShake(12, 12, 6);
                            eventScreenShake(12, 12, 6);
                            eventScreenShake(12, 12, 6);
                            extinguishFire(2f);
                            endOfControl.addNDisplayTrickscore2(6);
                            inAirTimespan = 0f;
                        }
                    }
                }
                // Clears rotation counters and the airborne latch so the next flight starts from
                // zero.
                myClockwiseRotate = 0f;
                myAntiClockwiseRotate = 0f;
                clockWiseRotations = (lastClockwiseRotations = 0f);
                previousFrameWasInAir = false;
                inAirTimespan = 0f;
            }
        }
    }
    /// <summary>
    /// Turns backWheelTimer into a score in 0.25 s bands from 1.5 s upward (scores 9 to 14). The
    /// first three bands need a speed above 10, the rest above 20. For example, 2.1 s at speed 15
    /// gives 11, while 2.6 s at speed 15 gives nothing. The first match clears the timer, so at
    /// most one score is awarded per call.
    /// </summary>
    private void stopBackWheelyTimer()
    {
        useVel = motorSpeed;
        float speed = Mathf.Abs(useVel);
        if (backWheelTimer >= 1.5f && backWheelTimer <= 1.75f && speed > 10)
        {
            endOfControl.addNDisplayTrickscore(9);
            backWheelTimer = 0f;
        }
        if (backWheelTimer > 1.75f && backWheelTimer <= 2f && speed > 10)
        {
            endOfControl.addNDisplayTrickscore(10);
            backWheelTimer = 0f;
        }
        if (backWheelTimer > 2f && backWheelTimer <= 2.25f && speed > 10)
        {
            endOfControl.addNDisplayTrickscore(11);
            backWheelTimer = 0f;
        }
        if (backWheelTimer > 2.25f && backWheelTimer <= 2.5f && speed > 20)
        {
            endOfControl.addNDisplayTrickscore(12);
            backWheelTimer = 0f;
        }
        if (backWheelTimer > 2.5f && backWheelTimer <= 2.75f && speed > 20)
        {
            endOfControl.addNDisplayTrickscore(13);
            backWheelTimer = 0f;
        }
        if (backWheelTimer > 2.75f && speed > 20)
        {
            endOfControl.addNDisplayTrickscore(14);
            backWheelyTimeOffset = Time.time;
            backWheelTimer = 0f;
        }
        // Whatever the outcome, the timer and its start offset are reset to now.
        backWheelyTimeOffset = Time.time;
        backWheelTimer = 0f;
    }
    /// <summary>
    /// Same banding as the back-wheel version, with scores 15 to 20. It uses useVel as last set and
    /// does not refresh it from motorSpeed.
    /// </summary>
    private void stopFrontWheelyTimer()
    {
        float speed = Mathf.Abs(useVel);
        if (frontWheelTimer >= 1.5f && frontWheelTimer <= 1.75f && speed > 10)
        {
            endOfControl.addNDisplayTrickscore(15);
            frontWheelTimer = 0f;
        }
        if (frontWheelTimer > 1.75f && frontWheelTimer <= 2f && speed > 10)
        {
            endOfControl.addNDisplayTrickscore(16);
            frontWheelTimer = 0f;
        }
        if (frontWheelTimer > 2f && frontWheelTimer <= 2.25f && speed > 10)
        {
            endOfControl.addNDisplayTrickscore(17);
            frontWheelTimer = 0f;
        }
        if (frontWheelTimer > 2.25f && frontWheelTimer <= 2.5f && speed > 20)
        {
            endOfControl.addNDisplayTrickscore(18);
            frontWheelTimer = 0f;
        }
        if (frontWheelTimer > 2.5f && frontWheelTimer <= 2.75f && speed > 20)
        {
            endOfControl.addNDisplayTrickscore(19);
            frontWheelTimer = 0f;
        }
        if (frontWheelTimer > 2.75f && speed > 20)
        {
            endOfControl.addNDisplayTrickscore(20);
            frontWheelTimer = 0f;
            frontWheelyTimeOffset = Time.time;
        }
        else
        {
            frontWheelTimer = 0f;
        }
        frontWheelTimer = 0f;
        frontWheelyTimeOffset = Time.time;
    }
    /// <summary>
    /// Tracks which wheel pairs are airborne this frame and last frame, then decides when to turn
    /// the wheelie timers into scores. Each timer value is the time since its matching offset, and
    /// every stop call resets that offset to now.
    /// </summary>
    private void checkForWheelies()
    {
        useVel = motorSpeed;
        backWheelsInAirPreviousFrameForWheelieDetection = backWheelsInAirForWheelieDetection;
        frontWheelsInAirPreviousFrameForWheelieDetection = frontWheelsInAirForWheelieDetection;
        // Takeoff, and the frame after an airborne stretch, both reset the wheelie start offsets
        // so the flight time is not counted as a wheelie.
        if (inAir && (previousFrameWasInAir == false) && !backWheelsInAirPreviousFrameForWheelieDetection && !frontWheelsInAirPreviousFrameForWheelieDetection)
        {
            frontWheelyTimeOffset = Time.time;
            backWheelyTimeOffset = Time.time;
        }
        else
        {
            if (previousFrameWasInAir)
            {
                frontWheelyTimeOffset = Time.time;
                backWheelyTimeOffset = Time.time;
            }
        }
        backWheelsInAirForWheelieDetection = false;
        frontWheelsInAirForWheelieDetection = false;
        if (wheels[2].inAir && wheels[3].inAir)
        {
            backWheelsInAirForWheelieDetection = true;
        }
        if (wheels[0].inAir && wheels[1].inAir)
        {
            frontWheelsInAirForWheelieDetection = true;
        }
        // With all four wheels off the ground for two frames, any running timers are scored right
        // at takeoff, and then both are cleared.
        if (!carRoofTouchesGround && backWheelsInAirForWheelieDetection && frontWheelsInAirForWheelieDetection && inAir && backWheelsInAirPreviousFrameForWheelieDetection && frontWheelsInAirPreviousFrameForWheelieDetection)
        {
            if (previousFrameWasInAir == false)
            {
                if (backWheelTimer > 0f)
                {
                    stopBackWheelyTimer();
                }
                if (frontWheelTimer > 0f)
                {
                    stopFrontWheelyTimer();
                }
            }
            frontWheelTimer = (backWheelTimer = 0f);
        }
        else
        {
            // Roof contact ends any running wheelie and scores it.
            if (carRoofTouchesGround)
            {
                if (backWheelTimer > 0f)
                {
                    stopBackWheelyTimer();
                }
                if (frontWheelTimer > 0f)
                {
                    stopFrontWheelyTimer();
                }
            }
            else
            {
                // Back pair grounded for two frames: a front wheelie in progress is scored. If the
                // front pair is also grounded, the elapsed time is taken and scored, which
                // requires a speed above 10.
                if ((!backWheelsInAirForWheelieDetection && !backWheelsInAirPreviousFrameForWheelieDetection))
                {
                    if (frontWheelTimer > 0f)
                    {
                        stopFrontWheelyTimer();
                    }
                    if ((!frontWheelsInAirForWheelieDetection && !frontWheelsInAirPreviousFrameForWheelieDetection))
                    {
                        if (!(Mathf.Abs(useVel) <= 10))
                        {
                            frontWheelTimer = Time.time - frontWheelyTimeOffset;
                            stopFrontWheelyTimer();
                        }
                        else
                        {
                            stopFrontWheelyTimer();
                        }
                    }
                }
                // Mirror of the branch above for the back wheelie, with the roles of the two pairs
                // swapped.
                if ((!frontWheelsInAirForWheelieDetection && !frontWheelsInAirPreviousFrameForWheelieDetection))
                {
                    if (backWheelTimer > 0f)
                    {
                        stopBackWheelyTimer();
                        backWheelyTimeOffset = Time.time;
                    }
                    if ((!backWheelsInAirForWheelieDetection && !backWheelsInAirPreviousFrameForWheelieDetection))
                    {
                        if (!(Mathf.Abs(useVel) <= 10))
                        {
                            backWheelTimer = Time.time - backWheelyTimeOffset;
                            stopBackWheelyTimer();
                        }
                        else
                        {
                            stopBackWheelyTimer();
                        }
                    }
                }
            }
        }
    }
    public virtual void onChassisEnergyReduceColliderHit(bool isOtherOnstuffCarCanDriveThroughLayer)
    {
        // The flag selects the lighter damage amount: 8 instead of 18.
        increaseDamage(isOtherOnstuffCarCanDriveThroughLayer);
    }
    /// <summary>
    /// Ends the red blink and restores the colours saved in Start, unless damage is above 80, in
    /// which case blinking continues. Cancelling the invoke removes any other pending calls.
    /// </summary>
    private void stopBlinking()
    {
        if (carDamage > 80)
        {
            return;
        }
        shouldBlink = false;
        bodyRenderer.material.color = originalMainColor;
        bodyRenderer.material.SetColor("_ReflectColor", originalReflectionColor);
        CancelInvoke("stopBlinking");
    }
    private void increaseDamage(bool isOtherOnstuffCarCanDriveThroughLayer)
    {
        if (Blackbox.gamePlayPlayerIsStuck)
        {
            return;
        }
        // Hits are ignored within 0.25 s of the last accepted hit if damage is 60 or more, or if
        // the hit is within 0.04 s. For example, at damage 20 a hit 0.1 s later counts, but at 70
        // it does not.
        if ((carDamage >= 60 || Time.time <= lastDamageAddedTime + 0.04f) && Time.time <= lastDamageAddedTime + 0.25f)
        {
            return;
        }
        lastDamageAddedTime = Time.time;
        if (isOtherOnstuffCarCanDriveThroughLayer)
        {
            carDamage += 8f;
        }
        else
        {
            carDamage += 18f;
        }
        showDamage();
        // Blink time grows with damage: under 40 it is 2.15 s, 40 to 49 is 4.15 s, 50 to 79 is
        // 8.15 s, and 80 or more is 12.15 s. For example, solid hits take damage to 18, then 36
        // (2.15 s each), then 54 (8.15 s).
        if (carDamage >= 40f)
        {
            if (carDamage >= 50f)
            {
                if (carDamage >= 80f)
                {
                    Invoke("stopBlinking", 12.15f);
                }
                else
                {
                    Invoke("stopBlinking", 8.15f);
                }
            }
            else
            {
                Invoke("stopBlinking", 4.15f);
            }
        }
        else
        {
            Invoke("stopBlinking", 2.15f);
        }
        // Six solid hits reach 108, enough to trigger the explosion. The player-stuck state then
        // takes over the respawn countdown in FixedUpdate.
        if (carDamage >= 100f)
        {
            showExplosion();
            Blackbox.setPlayerStuck(true, true);
            carDamage = 0f;
        }
    }
    /// <summary>
    /// Particle emission grows with damage. The first colour's alpha is (damage + 5) / 100; for
    /// example, damage 36 gives 0.41. The edited array is assigned back so the animator receives
    /// it.
    /// </summary>
    private void showDamage()
    {
        if (!explosionParticleEffect.enabled)
        {
            explosionParticleEffect.enabled = true;
        }
        explosionParticleEffect.maxEmission = carDamage;
        Color[] colors = damageIndicatorParticleAnimator.colorAnimation;
        colors[0] = Color.grey;
        colors[0].a = (carDamage + 5f) * 0.01f;
        damageIndicatorParticleAnimator.colorAnimation = colors;
        explosionParticleEffect.emit = true;
        shouldBlink = true;
    }
    private void showExplosion()
    {
        // A very large force with a large radius, applied at the car's own position, throws the
        // car. The wheels are deactivated until Spawn brings them back.
        rigidbody.AddExplosionForce(60000f, transform.position, 60000f, 6000f);
        Instantiate(explosionGO, transform.position, transform.rotation);
        explosionSfx.Play();
        int i = 0;
        Wheel[] array = wheelObjects;
        for (int count = array.Length; i < count; i++)
        {
            Wheel wheel = array[i];
            wheel.gameObject.SetActiveRecursively(false);
        }
    }
    public virtual void Awake()
    {
        movement.direction = transform.TransformDirection(Vector3.forward);
        // The emitters are cached before Spawn, because Spawn switches them off through that
        // cache.
        jumpThrustParticleEmitters = jumpThrustParticleEffectsContainer.GetComponentsInChildren<ParticleEmitter>(true);
        Spawn();
        useGUILayout = false;
        // Low sleep thresholds let the rigidbody settle at low speeds.
        rigidbody.sleepVelocity = 0.1f;
        rigidbody.sleepAngularVelocity = 0.1f;
        respawnTime = Time.time;
        setSurfaceFXWaterEnabled(false, true);

        // Only the car whose carnumber matches the chosen index survives. Every other car removes
        // its own GameObject.
        if (Blackbox.getChosenCarIndex() != carnumber)
        {
            GameObject.Destroy(this.gameObject);
        }
    }

    public virtual void Start()
    {
        float n = Input.GetAxis("JoypadTriggerNitro");
        useGUILayout = false;
        configJoint = (ConfigurableJoint)GetComponent(typeof(ConfigurableJoint));
        // Saved colours that stopBlinking restores.
        originalMainColor = bodyRenderer.material.color;
        originalReflectionColor = bodyRenderer.material.GetColor("_ReflectColor");
        globalMenuController = (customize_menu_camera)FindObjectOfType(typeof(customize_menu_camera));
        // Each touch pad is optional. Its Joystick reference stays null when no object with that
        // name exists.
        if (((bool)GameObject.Find("AccelerateTouchPad")))
        {
            speedUpTouchPad = (Joystick)GameObject.Find("AccelerateTouchPad").GetComponent(typeof(Joystick));
        }
        if (((bool)GameObject.Find("BrakeTouchPad")))
        {
            slowDownTouchPad = (Joystick)GameObject.Find("BrakeTouchPad").GetComponent(typeof(Joystick));
        }
        if (((bool)GameObject.Find("AccelerateTouchPadNitro")))
        {
            nitroTouchPad = (Joystick)GameObject.Find("AccelerateTouchPadNitro").GetComponent(typeof(Joystick));
        }
        if (((bool)GameObject.Find("DPadLeft")))
        {
            DPadLeftTouchPad = (Joystick)GameObject.Find("DPadLeft").GetComponent(typeof(Joystick));
        }
        if (((bool)GameObject.Find("DPadRight")))
        {
            DPadRightTouchPad = (Joystick)GameObject.Find("DPadRight").GetComponent(typeof(Joystick));
        }
        endOfControl = (EndofControl)FindObjectOfType(typeof(EndofControl));
        tempmotorspeed = motorSpeed;
        Blackbox.gameplayCarControl = 0;
        Blackbox.gameplayDisplayInfo = 0;
        Blackbox.gameplayCarControl = 0;
        rigidbody.centerOfMass = centerOfMass;
        // Clears the y component and then the z component of the rotation quaternion.
        Quaternion rotation = rigidbody.rotation;
        rotation.y = 0f;
        rigidbody.rotation = rotation;
        Quaternion quaternion = rigidbody.rotation;
        quaternion.z = 0f;
        rigidbody.rotation = quaternion;
        // Expects these child paths. Each Wheel gets a reference back to this car and is marked
        // driven according to the drive flags.
        wheelFL = transform.Find("FrontWheel/wheelFL");
        wheelFR = transform.Find("FrontWheel/wheelFR");
        wheelBL = transform.Find("Backwheel/wheelBL");
        wheelBR = transform.Find("Backwheel/wheelBR");
        scriptWheelFL = (Wheel)wheelFL.GetComponent(typeof(Wheel));
        scriptWheelFR = (Wheel)wheelFR.GetComponent(typeof(Wheel));
        scriptWheelBL = (Wheel)wheelBL.GetComponent(typeof(Wheel));
        scriptWheelBR = (Wheel)wheelBR.GetComponent(typeof(Wheel));
        scriptWheelFL.car = this;
        scriptWheelFR.car = this;
        scriptWheelBL.car = this;
        scriptWheelBR.car = this;
        if (frontWheelDrive)
        {
            scriptWheelFL.driven = scriptWheelFR.driven = true;
        }
        if (rearWheelDrive)
        {
            scriptWheelBL.driven = scriptWheelBR.driven = true;
        }
    }
    /// <summary>
    /// Resets jump, damage, blink, water and airborne state for a new life. Damage is set to zero
    /// before stopBlinking, so its above-80 guard cannot skip the colour restore.
    /// </summary>
    public virtual void onPlayerRespawn()
    {
        jumpTriggeringEnabled = true;
        jumpingRightNow = false;
        currentJumpAmountsWithoutLanding = 0;
        setJumpThrustEffectsEnabled(false);
        Spawn();
        Blackbox.gameplayCurrentPowerBoosterValue = 0;
        carRoofTouchesGround = false;
        explosionParticleEffect.emit = false;
        lastDamageAddedTime = (-10f);
        carDamage = 0f;
        stopBlinking();
        CancelInvoke("stopBlinking");
        explosionParticleEffect.enabled = false;
        previousFrameWasInAir = false;
        inAir = false;
        alreadyTouchedGround = false;
        respawnTime = Time.time;
        breathingAirLeftAmount = 100f;
        playerIsTouchingWaterSurface = false;
        playerIsInDeepWater = false;
        setPlayerIsInIcyWater(false);
    }
    /// <summary>
    /// Entering icy water starts a repeating air drain after 1 s, every 0.17 s. Entering again
    /// while already inside adds no second drain. If the player is stuck, air is refilled and the
    /// drain cancelled. Leaving stops the drain and tells EndofControl.
    /// </summary>
    public virtual void setPlayerIsInIcyWater(bool isInIt)
    {
        if (isInIt)
        {
            if (!playerIsInDeepIcyWater && !Blackbox.gamePlayPlayerIsStuck)
            {
                endOfControl.previousFrameBreathingAirLeftAmount = 0;
                playerIsInDeepIcyWater = isInIt;
                InvokeRepeating("depletePlayerBreathingAirLeft", 1f, 0.17f);
            }
            else
            {
                if (Blackbox.gamePlayPlayerIsStuck)
                {
                    breathingAirLeftAmount = 100f;
                    CancelInvoke("depletePlayerBreathingAirLeft");
                }
            }
        }
        else
        {
            if (playerIsInDeepIcyWater)
            {
                playerIsInDeepIcyWater = false;
                endOfControl.playerIsInDeepIcyWater = false;
                CancelInvoke("depletePlayerBreathingAirLeft");
            }
        }
    }
    /// <summary>
    /// Each tick removes 1 air, down to -10. From 100 that takes 110 ticks, about 18.7 s after the
    /// first tick. At -10 the drain stops, air refills, water effects go off and the player is
    /// marked stuck. On game over the drain stops and air refills.
    /// </summary>
    private void depletePlayerBreathingAirLeft()
    {
        if (Blackbox.getGameOver() == 1)
        {
            CancelInvoke("depletePlayerBreathingAirLeft");
            breathingAirLeftAmount = 100f;
        }
        else
        {
            if (playerIsInDeepIcyWater)
            {
                breathingAirLeftAmount = Mathf.Max(-10f, breathingAirLeftAmount - 1f);
                if (breathingAirLeftAmount == -10f)
                {
                    CancelInvoke("depletePlayerBreathingAirLeft");
                    breathingAirLeftAmount = 100f;
                    respawnTime = Time.time;
                    setSurfaceFXWaterEnabled(false, true);
                    Blackbox.setPlayerStuck(true, false);
                }
            }
        }
    }
    public virtual void Update()
    {
        Car self = this;
        // Does nothing while time is stopped.
        if (Time.timeScale <= 0)
        {
            return;
        }
        if (Blackbox.startcarcontrol == 1)
        {
            UpdateEffects();
        }
        // Until car control starts, the airborne and wheelie timers are held at the current time,
        // so nothing builds up before the start.
        if (Blackbox.startcarcontrol != 1)
        {
            inAir = false;
            inAirOffsetTime = Time.time;
            previousFrameWasInAir = false;
            frontWheelTimer = 0f;
            frontWheelyTimeOffset = Time.time;
            backWheelTimer = 0f;
            backWheelyTimeOffset = Time.time;
        }
        // Damage and blinking are cleared once the player has been stuck for more than 1 s.
        if (carDamage > 0f && Blackbox.gamePlayPlayerIsStuck && !(Time.time <= Blackbox.playerStuckOffsetTime + 1))
        {
            carDamage = 0f;
            self.stopBlinking();
        }
        if (shouldBlink)
        {
            // Blink amount is half the fraction of the current cycle. For example, at time 10.3
            // with a 0.5 s cycle, 20.6 gives a fraction of 0.6, which blends 30% toward red.
            float blinkPhase = Time.time / cycleTime;
            blinkPhase = Mathf.Abs((float)((blinkPhase - Mathf.Floor(blinkPhase)) * 0.5));
            bodyRenderer.material.color = Color.Lerp(originalMainColor, Color.red, blinkPhase);
            bodyRenderer.material.SetColor("_ReflectColor", Color.Lerp(originalReflectionColor, Color.red, blinkPhase));
        }
        if (inAir && !carRoofTouchesGround && (bool)endOfControl && Blackbox.gameplayDisplayInfo != 0 && alreadyTouchedGround && !Blackbox.gamePlayPlayerIsStuck)
        {
            AchievementManager.Instance.IncrementProgress(2, Time.deltaTime);
        }
        // Airborne only when all four wheel flags are set. alreadyTouchedGround is set on any
        // grounded frame, so the first drop after spawn only counts once a wheel has touched down.
        if (wheels[0].inAir && wheels[1].inAir && wheels[2].inAir && wheels[3].inAir && alreadyTouchedGround)
        {
            if (previousFrameWasInAir == false)
            {
                inAirOffsetTime = Time.time;
                previousFrameWasInAir = true;
            }
            if ((!carRoofTouchesGround) && (wheels[0].inAir) && (wheels[1].inAir) && (wheels[2].inAir) && (wheels[3].inAir) && (alreadyTouchedGround))
            {
                inAir = true;
                alreadyTouchedGround = true;
            }
            else
            {
                inAir = false;
                alreadyTouchedGround = true;
            }
            down = transform.TransformDirection(Vector3.down);
            // Measures the height along the car's local down axis, up to 1000 units. Hits on layer
            // 8 leave the previous value unchanged.
            if ((Physics.Raycast(transform.position, down, out hit, 1000f)) && hit.collider.gameObject.layer != 8)
            {
                distanceFromGround = hit.distance;
            }
        }
        else
        {
            distanceFromGround = 0f;
            inAir = false;
            alreadyTouchedGround = true;
        }
        if (!inAir || carRoofTouchesGround || Blackbox.gamePlayPlayerIsStuck)
        {
            if (!AchievementManager.Instance.GetAchievementById(2).Earned)
            {
                AchievementManager.Instance.SetProgressToAchievement(2, 0f);
            }
        }
        if (!alreadyTouchedGround)
        {
            airTimeOffset = Time.time;
        }
        // The landing frame is included here because previousFrameWasInAir is still true then,
        // which lets checkForTricks score the flight.
        if ((inAir || previousFrameWasInAir) && !Blackbox.gamePlayPlayerIsStuck && alreadyTouchedGround && Blackbox.startcarcontrol == 1)
        {
            self.checkForTricks();
            if (!inAir)
            {
                previousFrameWasInAir = false;
            }
            if (inAir && previousFrameWasInAir == false)
            {
                insaneGrindTimer = 0f;
                airTimeOffset = Time.time;
                inAirTimespan = (myClockwiseRotate = (myAntiClockwiseRotate = (myClockwiseRotate = (myAntiClockwiseRotate = (totalClockWiseSpins = (totalAntiClockwiseSpins = 0f))))));
            }
        }
        if (!Blackbox.gamePlayPlayerIsStuck && alreadyTouchedGround && Blackbox.startcarcontrol == 1)
        {
            self.checkForWheelies();
        }
        // At takeoff, all spin counters and the airtime value start again from zero.
        if (!previousFrameWasInAir)
        {
            if (inAir)
            {
                insaneGrindTimer = 0f;
                airTimeOffset = Time.time;
                inAirTimespan = (myClockwiseRotate = (myAntiClockwiseRotate = (myClockwiseRotate = (myAntiClockwiseRotate = (totalClockWiseSpins = (totalAntiClockwiseSpins = 0f))))));
            }
        }
    }

    public virtual bool speedupPressed()
    {
        return speedUpTouchPad.IsFingerDown();
    }

    /// <summary>
    /// Per physics step: air recovery, values published to Blackbox, the joint lock, retry and
    /// respawn handling, input, torque and force, jump thrust, nitro, and the motor speed model
    /// passed to the wheels.
    /// </summary>
    public virtual void FixedUpdate()
    {
        Car self = this;
        if (Time.timeScale <= 0)
        {
            return;
        }
        if (!playerIsInDeepIcyWater)
        {
            if (breathingAirLeftAmount < 100f)
            {
                breathingAirLeftAmount += 0.1f;
                // Water effects are cleared once air is above 70, the blur setting is 0, and 3 s
                // have passed since the last wet contact.
                if (breathingAirLeftAmount > 70f && Blackbox.uni_camera_Blur == 0 && Time.time > leftWetSurfaceTime + 3f)
                {
                    setSurfaceFXWaterEnabled(false, false);
                }
                endOfControl.breathingAirLeftAmount = breathingAirLeftAmount;
            }
        }
        else
        {
            endOfControl.playerIsInDeepIcyWater = playerIsInDeepIcyWater;
            endOfControl.breathingAirLeftAmount = breathingAirLeftAmount;
        }
        Blackbox.gameplayDollar1 = doller1;
        Blackbox.doller2 = doller2;
        Blackbox.gameplayCarMotorSpeed = rigidbody.velocity.z;
        if (Blackbox.Startgame != 0)
        {
            carcontrol = false;
        }
        // The joint is looked up again if it is missing, so the lock also applies to a joint added
        // later.
        if (lockx)
        {
            if (!configJoint)
            {
                configJoint = (ConfigurableJoint)GetComponent(typeof(ConfigurableJoint));
            }
            if (configJoint) {
                configJoint.xMotion = ConfigurableJointMotion.Locked;
            }
        }
        if (!lockx)
        {
            if (!configJoint)
            {
                configJoint = (ConfigurableJoint)GetComponent(typeof(ConfigurableJoint));
            }
            if (configJoint) {
                configJoint.xMotion = ConfigurableJointMotion.Free;
            }
        }
        audio.volume = Blackbox.gameSettingsMasterVolume;
        carvelocity = rigidbody.velocity.z;
        lastcheckpoint_collider.x = Blackbox.uni_check_x;
        lastcheckpoint_collider.y = Blackbox.uni_check_y;
        lastcheckpoint_collider.z = Blackbox.uni_check_z;
        // Retrying after a checkpoint at the start pole also resets all race timers on
        // EndofControl.
        if (endOfControl.isRetryButtonPressed() && Blackbox.gameplayAlreadyTriggeredACheckpoint != 0)
        {
            carDamage = 0f;
            if (endOfControl.lastTriggeredCheckpointWasAtStartPole)
            {
                carDamage = 0f;
                Spawn();
                carDamage = 0f;
                endOfControl.gametimemintes = 0;
                endOfControl.gametimemintes1 = 0;
                endOfControl.gametimemintes2 = 0;
                endOfControl.gametimemintes3 = 0;
                endOfControl.gametime = 0;
                endOfControl.gametime1 = 0;
                endOfControl.timercal = 0;
                endOfControl.gametimemintes = 0;
                endOfControl.raceStartOffsetTime = Time.time;
                endOfControl.lastNotedTime = 0;
            }
        }
        if (Blackbox.Lockkey != 0)
        {
            // Retry while stuck and after a checkpoint: the car is placed back at the last
            // checkpoint with no damage, no rotation and the rigidbody asleep.
            if (endOfControl.isRetryButtonPressed() && Blackbox.gameplayAlreadyTriggeredACheckpoint != 0 && (!carcontrol) && Blackbox.gamePlayPlayerIsStuck)
            {
                Spawn();
                carDamage = 0f;
                setSurfaceFXWaterEnabled(false, true);
                transform.position = lastcheckpoint_collider;
                rigidbody.Sleep();
                rigidbody.rotation = Quaternion.identity;
                Blackbox.uni_powerExplosion = 0f;
                motorSpeed = 0f;
                explosionParticleEffect.enabled = false;
                self.stopBlinking();
                Blackbox.setPlayerStuck(false, false);
            }
            if (endOfControl.isRetryButtonPressed() && (!carcontrol) && !Blackbox.gamePlayPlayerIsStuck)
            {
                if ((bool)endOfControl)
                {
                    endOfControl.onPlayerRespawn();
                    onPlayerRespawn();
                }
                if (Blackbox.gameplayAlreadyTriggeredACheckpoint != 0)
                {
                    setSurfaceFXWaterEnabled(false, true);
                    transform.position = lastcheckpoint_collider;
                    rigidbody.Sleep();
                    rigidbody.rotation = Quaternion.identity;
                    carDamage = 0f;
                    Spawn();
                    motorSpeed = 0f;
                    motorAccel = 2000f;
                }
                Blackbox.uni_powerExplosion = 0f;
            }
            if (Blackbox.gamePlayPlayerIsStuck)
            {
                // While stuck, the counter grows by 5 per second, so the automatic respawn happens
                // after about 3 s. The camera flag is set one tick earlier, at 14.9.
                if (respawnDelayCounter > 14.9f)
                {
                    Blackbox.PlayerStuck_camera = 1;
                }
                if (respawnDelayCounter > 15f)
                {
                    if ((bool)endOfControl)
                    {
                        endOfControl.onPlayerRespawn();
                    }
                    Blackbox.setPlayerStuck(false, false);
                    explosionParticleEffect.enabled = false;
                    self.stopBlinking();
                    transform.position = lastcheckpoint_collider;
                    motorSpeed = 0f;
                    motorAccel = 2000f;
                    rigidbody.Sleep();
                    Blackbox.uni_powerExplosion = 0f;
                    rigidbody.rotation = Quaternion.identity;
                    carDamage = 0f;
                    Spawn();
                    endOfControl.resetGlow();
                    respawnDelayCounter = 0f;
                }
                respawnDelayCounter += Time.deltaTime * 10f / 2f;
            }
            // Retry before any checkpoint reloads the current level.
            if (endOfControl.isRetryButtonPressed() && Blackbox.gameplayAlreadyTriggeredACheckpoint == 0 && (!carcontrol))
            {
                carDamage = 0f;
                Spawn();
                globalMenuController.StartCoroutine_Auto(globalMenuController.showLoadingDisplay());
                Application.LoadLevel(Application.loadedLevelName);
            }
            if (Blackbox.gameplayTirggeredRestartLevelFromBeginning == 1)
            {
                if (respawnDelayCounter > 15f)
                {
                    Blackbox.gameplayTirggeredRestartLevelFromBeginning = 0;
                    globalMenuController.StartCoroutine_Auto(globalMenuController.showLoadingDisplay());
                    Debug.Log("triggeringSwitchingScene in Car");
                    Application.LoadLevel(Application.loadedLevelName);
                    respawnDelayCounter = 0f;
                }
                // A restart request grows the same counter by 0.1 per physics step, so the reload
                // waits 150 steps.
                respawnDelayCounter += 0.1f;
            }
        }
        if (startgame || Blackbox.cameratocar != 0)
        {
            // Input is read only once car control has started and no lock is active; otherwise
            // motor and steering inputs are zero. Joypad axes override the keyboard, and backward
            // wins over forward. For example, Vertical 0.3 with a forward pad of 0.8 gives 0.8,
            // and adding a backward pad of 0.5 gives -0.5.
            if (Blackbox.startcarcontrol != 0 && (!carcontrol) && Blackbox.gameplayCarControl == 0)
            {
                Blackbox.startgamecounter1 = 1;
                steeringInput = Input.GetAxisRaw("Horizontal");
                rigidbody.angularDrag = rotationalMovement.ComputeDrag(steeringInput, rigidbody.angularVelocity);
                motorInput = 0f;
                motorInput = Input.GetAxis("Vertical");
                float joypadForward = Input.GetAxisRaw("VerticalPositiveJoypad");
                if (joypadForward > 0)
                {
                    motorInput = joypadForward;
                }
                float joypadBackward = Input.GetAxisRaw("VerticalNegativeJoypad");
                if (joypadBackward > 0.1f)
                {
                    motorInput = 0f - joypadBackward;
                }
                counter = startcounter;
                if (motorInput >= 0.5f && keyboardreset)
                {
                    keyboardreset = false;
                }
            }
            else
            {
                motorInput = 0f;
                steeringInput = 0f;
            }
        }
        mororInputReadable = motorInput;
        // The trail is shown only at forward (z) speeds of 110 or more.
        if (rigidbody.velocity.z >= 110f)
        {
            follow.renderer.enabled = true;
        }
        else
        {
            follow.renderer.enabled = false;
        }
        if (Blackbox.carMotorSpeed1 != 0 || Blackbox.getGameOver() != 0)
        {
            motorSpeed = 0f;
        }
        // Positive and negative steering get separate gains from rotationalMovement.
        steeringInput *= ((!(steeringInput > 0f)) ? rotationalMovement.negativeAcceleration : rotationalMovement.positiveAcceleration);
        bool menuEnterHeld;
        float x;
        float upwardSpeed;
        Vector3 velocity;
        Vector3 vector;
        float cappedUpwardSpeed;
        Vector3 vector3;
        if (!Blackbox.gamePlayPlayerIsStuck)
        {
            if (inAir)
            {
                // Steering applies pitch torque around the local x axis, weaker in the air (1.75)
                // than on the ground (2.5).
                rigidbody.AddRelativeTorque(new Vector3(1.75f, 0, 0) * steeringInput * Time.deltaTime, ForceMode.Acceleration);
            }
            else
            {
                rigidbody.AddRelativeTorque(new Vector3(2.5f, 0, 0) * steeringInput * Time.deltaTime, ForceMode.Acceleration);
            }
            rigidbody.AddRelativeForce(forwardDirection * motorInput * Time.deltaTime, ForceMode.Acceleration);
            // A jump is refused only when the car has been fully airborne for two frames and has
            // used its jumps. jumpTriggeringEnabled also blocks presses for 0.2 s after each jump.
            if (Blackbox.startcarcontrol == 1 && Input.GetButtonDown("Jump") && (!(inAir && previousFrameWasInAir && wheels[0].inAir && wheels[1].inAir && wheels[2].inAir && wheels[3].inAir && currentJumpAmountsWithoutLanding >= maximumNumberOfJumpsAllowedWithoutLanding)))
            {
                if (jumpTriggeringEnabled)
                {
                    Invoke("enableTriggeringJump", minimumTimespanNeededToPassBetweenTriggeringJumps);
                    jumpTriggeringEnabled = false;
                    currentJumpAmountsWithoutLanding++;
                    jumpingRightNow = true;
                    jumpOffsetTime = Time.time;
                }
            }
            // While held, for up to 0.5 s, any downward velocity is first set to 0 and then lift
            // is added: 26000 on the ground, 220 in the air.
            if (Blackbox.startcarcontrol == 1 && Input.GetButton("Jump") && jumpingRightNow && (!(Time.time > jumpOffsetTime + 0.5f)))
            {
                upwardSpeed = Mathf.Max(rigidbody.velocity.y, 0f);
                velocity = rigidbody.velocity;
                velocity.y = x = upwardSpeed;
                rigidbody.velocity = vector = velocity;
                if (inAir)
                {
                    rigidbody.AddForce(0, 220f, 0);
                }
                else
                {
                    rigidbody.AddForce(0, 26000f, 0);
                }
            }
            else
            {
                jumpingRightNow = false;
            }
            // Upward speed is capped at 90 on every step.
            cappedUpwardSpeed = Mathf.Min(rigidbody.velocity.y, 90f);
            vector3 = rigidbody.velocity;
            float z2;
            vector3.y = z2 = cappedUpwardSpeed;
            rigidbody.velocity = vector3;
        }
        if (!inAir)
        {
            currentJumpAmountsWithoutLanding = 0;
            jumpingRightNow = false;
        }

        menuEnterHeld = (Input.GetButton("MenuEnter"));
        // Any of several inputs counts as a nitro attempt: the touch pad, MenuEnter, the Nitro
        // button, or the joypad trigger as a button or an axis.
        if (((bool)nitroTouchPad && nitroTouchPad.IsFingerDown()) || (menuEnterHeld || Input.GetButton("Nitro") || Input.GetButtonDown("JoypadTriggerNitro") || Input.GetButton("JoypadTriggerNitro") || Input.GetAxis("JoypadTriggerNitro") >= 0.4f || Input.GetAxisRaw("JoypadTriggerNitro") != 0 || Input.GetAxisRaw("JoypadTriggerNitro") >= 0.4f))
        {
            boostUseAttemptByPlayer = true;
        }
        else
        {
            boostUseAttemptByPlayer = false;
        }

        // Input handling ends here; the rest only uses the retrieved booleans (eg. boostUseAttemptByPlayer).


        if (frontWheelDrive || rearWheelDrive)
        {
            // Torque falls linearly from maxTorque at rest to minTorque at maxMotorSpeed, scaled
            // by the size of the input, with a floor of 1. For example, maxTorque 100, minTorque
            // 20, half of top speed and full input give 60. Lerp clamps its factor, so reverse
            // speeds get maxTorque.
            motorTorque = Mathf.Lerp(maxTorque, minTorque, motorSpeed / maxMotorSpeed) * Mathf.Abs(motorInput);
            if (!(motorTorque >= 1f))
            {
                motorTorque = 1f;
            }
            // Acceleration drops to zero as the speed, in either direction, reaches maxMotorSpeed.
            motorAccel = Mathf.Lerp(maxAcceleration, 0f, Mathf.Abs(motorSpeed) / maxMotorSpeed);
            // For example, input 1, acceleration 50, mass 1 and a 0.02 s step add 1 to motorSpeed.
            motorSpeed += motorInput * motorAccel / motorMass * Time.fixedDeltaTime;
            if (Blackbox.Lockkey != 0)
            {
                // Nitro needs a booster value of at least 1. Achievement 10 goes up once per new
                // press, and the booster drains by 20 per second while in use.
                if (Blackbox.gameplayCurrentPowerBoosterValue >= 1f && boostUseAttemptByPlayer)
                {
                    if (previousFrameBoostUseAttemptByPlayer != boostUseAttemptByPlayer && !alreadyDoneIncrementingNitroAchievementThisTurn && (bool)endOfControl && Blackbox.gameplayDisplayInfo != 0)
                    {
                        if (!Blackbox.gamePlayPlayerIsStuck)
                        {
                            AchievementManager.Instance.IncrementProgress(10, 1f);
                        }
                        alreadyDoneIncrementingNitroAchievementThisTurn = true;
                    }
                    Addpower1(30f);
                    rigidbody.AddExplosionForce(50f, rigidbody.transform.position, 150f, 100f);
                    float pow = Blackbox.gameplayCurrentPowerBoosterValue;
                    pow -= 20f * Time.deltaTime;
                    Blackbox.gameplayCurrentPowerBoosterValue = pow;
                }
                // A pending explosion boost pushes the car and decays by 6 per second until it
                // falls below 1.
                if (Blackbox.uni_powerExplosion >= 1f)
                {
                    explosionPower = Blackbox.uni_powerExplosion;
                    rigidbody.AddExplosionForce(350f, rigidbody.transform.position, 150f, 100f);
                    explosionPower -= 6f * Time.deltaTime;
                    Blackbox.uni_powerExplosion = explosionPower;
                }
                if (motorSpeed <= -65f)
                {
                    motorSpeed = -65f;
                }
                // This holds whenever nitro is not active or the booster is at most 1. In that
                // case, speeds of 130 or more lose 5 per step.
                if ((Blackbox.gameplayCurrentPowerBoosterValue <= 1f && test == 1) || (!boostUseAttemptByPlayer || Blackbox.gameplayCurrentPowerBoosterValue <= 1f))
                {
                    if (motorSpeed >= 130f)
                    {
                        motorSpeed = motorSpeed - 5;
                    }
                    else
                    {
                        test = 2;
                    }
                }
            }
            if (frontWheelDrive)
            {
                scriptWheelFL.speed = (scriptWheelFR.speed = motorSpeed);
            }
            if (rearWheelDrive)
            {
                scriptWheelBL.speed = (scriptWheelBR.speed = motorSpeed);
            }
            // Drag pulls the speed toward zero, scaled by motorDrag over torque. For example,
            // speed 100, drag 2, torque 50 and a 0.02 s step remove 0.08.
            if (Blackbox.gameplayCarControl == 0)
            {
                motorSpeed += -motorSpeed * motorDrag / motorTorque * Time.fixedDeltaTime;
            }
        }

        // A nonzero gameplayCarControl, outside game over, sets carcontrol and stops the motor.
        if (Blackbox.gameplayCarControl != 0 && Blackbox.getGameOver() == 0)
        {
            carcontrol = true;
            motorSpeed = 0f;
            scriptWheelFL.speed = 0f;
            scriptWheelBL.speed = 0f;
        }
        else
        {
            carcontrol = false;
        }
        Blackbox.uni_carspeed = motorSpeed;
        if (!inAir || carRoofTouchesGround)
        {
            distanceFromGround = 0f;
        }
        // The nitro achievement can count again only after the nitro input has been released for
        // one step.
        if (!previousFrameBoostUseAttemptByPlayer)
        {
            alreadyDoneIncrementingNitroAchievementThisTurn = false;
        }
        previousFrameBoostUseAttemptByPlayer = boostUseAttemptByPlayer;
    }
    private void enableTriggeringJump()
    {
        jumpTriggeringEnabled = true;
    }
    /// <summary>
    /// With throttle applied, the boost is divided by the current torque; without it, by 30. For
    /// example, force 30 with torque 60 adds 0.5, and with no input it adds 1.
    /// </summary>
    public virtual void Addpower1(float force)
    {
        if (motorInput != 0)
        {
            motorSpeed += force / motorTorque;
        }
        else
        {
            motorSpeed += force / 30;
        }
    }
    public virtual void OnCollisionEnter(Collision collision)
    {
        // Any contact clears the airborne state. Update works it out again from the wheel flags on
        // the next frame.
        distanceFromGround = 0f;
        inAir = false;
        air = false;
        if (collision.gameObject.CompareTag("surfaceWet"))
        {
            setSurfaceFXWaterEnabled(true, true);
            leftWetSurfaceTime = Time.time;
        }
    }
    public virtual void triggerDisablingUnderWaterEffects()
    {
        setSurfaceFXWaterEnabled(false, false);
    }
    public virtual void OnCollisionExit(Collision other)
    {
        collision = true;
        audioup = 20f;
        carair = 1f;
        // Leaving a wet surface, other than on layer 8, turns the effects off after 2 s. Any later
        // call to setSurfaceFXWaterEnabled cancels that pending call, so renewed contact keeps the
        // effects on.
        if (other.gameObject.layer != 8 && other.gameObject.CompareTag("surfaceWet"))
        {
            Invoke("triggerDisablingUnderWaterEffects", 2f);
            leftWetSurfaceTime = Time.time;
        }
    }
    public virtual void OnTriggerEnter(Collider other)
    {
        // Passing through an EndofControl trigger copies its endofcontrol flag into carcontrol,
        // which gates input and retries.
        EndofControl endofControl = (EndofControl)other.gameObject.GetComponent(typeof(EndofControl));
        if ((bool)endofControl)
        {
            carcontrol = endofControl.endofcontrol;
            pressedEsc2 = true;
            disableescape = true;
            startcounter = false;
            counter = false;
        }
        if (other.gameObject.CompareTag("surfaceWet"))
        {
            leftWetSurfaceTime = Time.time;
            setSurfaceFXWaterEnabled(true, true);
        }
    }
    public virtual void OnTriggerExit(Collider other)
    {
        if (other.gameObject.layer != 8 && other.gameObject.CompareTag("surfaceWet"))
        {
            Invoke("triggerDisablingUnderWaterEffects", 2f);
            leftWetSurfaceTime = Time.time;
        }
    }
    public virtual void OnTriggerStay(Collider other)
    {
        if (other.gameObject.CompareTag("surfaceWet"))
        {
            leftWetSurfaceTime = Time.time;
            setSurfaceFXWaterEnabled(true, true);
        }
    }
    /// <summary>
    /// Cancels any delayed disable first. Effects are forced off while the player is stuck or
    /// within 4 s of respawn. Changes apply only when the first emitter's state differs from the
    /// request. Enabling activates each emitter's GameObject, disabling deactivates it only when
    /// setGameObjectEnabled is true, and null entries are skipped.
    /// </summary>
    public virtual void setSurfaceFXWaterEnabled(bool enabled, bool setGameObjectEnabled)
    {
        CancelInvoke("triggerDisablingUnderWaterEffects");
        if (Blackbox.gamePlayPlayerIsStuck || Time.time < respawnTime + 4f)
        {
            enabled = false;
            setGameObjectEnabled = true;
        }

        ParticleEmitter particleEmitter;
        if ((enabled && !surfaceCollisionFxWater[0].emit) || (!enabled && surfaceCollisionFxWater[0].emit))
        {
            int i = 0;
            ParticleEmitter[] array = surfaceCollisionFxWater;
            for (int count = array.Length; i < count; i++)
            {
                particleEmitter = array[i];
                if ((bool)particleEmitter)
                {
                    if (enabled)
                    {
                        particleEmitter.gameObject.active = true;
                    }
                    if (setGameObjectEnabled)
                    {
                        particleEmitter.gameObject.active = enabled;
                    }
                    particleEmitter.emit = enabled;
                }
            }
        }
    }
    public virtual void OnCollisionStay(Collision coll)
    {
        collision = false;
        audioup = 0f;
        carair = 0f;
        // Pressing R while touching something resets the rotation to identity.
        if ((Input.GetKeyDown("r")))
        {
            rigidbody.rotation = Quaternion.identity;
        }

        if (coll.gameObject.CompareTag("surfaceWet"))
        {
            setSurfaceFXWaterEnabled(true, true);
        }
    }

    public virtual void Main()
    {
    }
}
