// The host's level scene (Level1..Level25 share it): ground, the start point with the four truck prefabs, the
// camera with its intro clip, countdown, EndofControl with its HUD, the speedometer gauges, a checkpoint of each
// kind and a kill zone. Pickups, finish, water, boats and level objects come from LevelObjects (another file).
using System.Linq;
using UnityEngine;

namespace Example
{
    public static partial class Scenes
    {
        // Layers the level's scripts test: 8 the truck; 20 the level's zones, which the roof sensor (Spark) ignores.
        // Zones lie low (y -1.9..3.9): the truck's body passes through them, its roof sensor above them.
        // 15 the breakable pieces that the Smasher achievement counts; 16 the truck's tyres, which the dirt's Terrainsound hears.
        // 10 the water, its Boat and WaterBridge: the roof sensor passes 10 (and 21), so a roof that dips into them is not damaged.
        const int TruckLayer = 8, ZoneLayer = 20, PieceLayer = 15, TyreLayer = 16, WaterLayer = 10;

        /// <summary>
        /// Makes a box-collider object under the parent, or at the root when parent is null;
        /// position and scale are relative to the parent, so a box under the truck moves with it.
        /// </summary>
        static GameObject Box(string name, Vector3 position, Vector3 scale, bool trigger, Transform parent = null)
        {
            GameObject g = Child(name, parent, position);
            g.transform.localScale = scale;
            g.AddComponent<BoxCollider>().isTrigger = trigger;
            return g;
        }

        /// <summary>
        /// A trigger box on ZoneLayer; the zones below use height 5.8 centred at y 1, which spans y
        /// -1.9 to 3.9, the low band that the layer comment describes.
        /// </summary>
        static GameObject Zone(string name, Vector3 position, Vector3 scale)
        {
            GameObject g = Box(name, position, scale, true);
            g.layer = ZoneLayer;
            return g;
        }

        /// <summary>
        /// The position is set after parenting, so it is taken relative to the parent rather than
        /// to the world.
        /// </summary>
        static GameObject Child(string name, Transform parent, Vector3 localPosition)
        {
            GameObject g = new GameObject(name);
            g.transform.parent = parent;
            g.transform.localPosition = localPosition;
            return g;
        }

        /// <summary>
        /// The emitter starts with emit off, so it shows nothing until a script switches emission
        /// on; the ParticleRenderer draws whatever it emits.
        /// </summary>
        static ParticleEmitter Emitter(string name, Transform parent)
        {
            GameObject g = Child(name, parent, Vector3.zero);
            ParticleEmitter e = g.AddComponent<EllipsoidParticleEmitter>();
            e.emit = false;
            g.AddComponent<ParticleRenderer>();
            return e;
        }

        /// <summary>
        /// A particle effect prefab whose AutoDestroy time is one second, the same for every effect
        /// built here.
        /// </summary>
        static GameObject EffectPrefab(string name)
        {
            GameObject g = new GameObject(name);
            g.AddComponent<EllipsoidParticleEmitter>();
            g.AddComponent<AutoDestroy>().time = 1f;
            return Engine.Prefab(g);
        }

        /// <summary>A truck prefab as the editor holds it: body, wheels under FrontWheel/Backwheel, roof sensor, nitro, sounds.</summary>
        static GameObject TruckPrefab(int number)
        {
            // The root is on TruckLayer (8), the layer by which the level's scripts tell the truck
            // apart.
            GameObject root = new GameObject("main_car_" + number);
            root.layer = TruckLayer;
            // The body box is 6 wide, 3 high and 10 long, so it spans y -1.5 to 1.5 and z -5 to 5;
            // the wheels at x ±3 and z ±4 sit on its sides, inside its length.
            root.AddComponent<BoxCollider>().size = new Vector3(6, 3, 10);
            Rigidbody body = root.AddComponent<Rigidbody>();
            body.mass = 50;
            body.angularDrag = 2;
            root.AddComponent<ConfigurableJoint>();
            AudioSource engine = root.AddComponent<AudioSource>();
            engine.loop = true;
            engine.clip = new AudioClip { name = "engine" };
            Art(root.AddComponent<EngineSound>());
            Car car = root.AddComponent<Car>();
            car.carnumber = number;
            car.movement = new PlatformerControllerMovement();
            car.jump = new PlatformerControllerJumping();
            car.rotationalMovement = new MovementSettings { positiveAcceleration = 150, negativeAcceleration = 150 };
            // One WheelInAirInfo per wheel, four in all, matching the four Wheel objects built
            // below.
            car.wheels = Enumerable.Range(0, 4).Select(i => new WheelInAirInfo()).ToArray();
            car.rearWheelDrive = car.frontWheelDrive = true;
            car.maxAcceleration = 60; car.maxMotorSpeed = 150; car.motorMass = 1; car.motorDrag = 5;
            car.minTorque = 50; car.maxTorque = 100;
            car.centerOfMass = new Vector3(0, -1, 0);

            GameObject bodyMesh = Child("Body", root.transform, Vector3.zero);
            car.bodyRenderer = bodyMesh.AddComponent<MeshRenderer>();
            // Every level truck gets the composed body from BodySkin, whatever its number, with
            // the composition camera and layer prefabs that BodySkin makes.
            BodySkin(bodyMesh);
            GameObject glass = Child("Glass", root.transform, new Vector3(0, 1.5f, 1));
            glass.AddComponent<MeshRenderer>();
            glass.AddComponent<Custome_CarGlasscolor>();

            GameObject jumpFx = Child("JumpThrust", root.transform, new Vector3(0, -1.5f, 0));
            Emitter("Thrust", jumpFx.transform);
            // The car holds the thrust emitter's parent object, not the emitter itself, as its
            // jump effects container.
            car.jumpThrustParticleEffectsContainer = jumpFx;
            car.explosionGO = EffectPrefab("Explosion");
            GameObject blast = Child("ExplosionSfx", root.transform, Vector3.zero);
            car.explosionSfx = blast.AddComponent<AudioSource>();
            car.explosionSfx.playOnAwake = false;
            car.explosionSfx.clip = new AudioClip { name = "explosion" };
            car.explosionParticleEffect = Emitter("DamageSmoke", root.transform);
            // The damage smoke emitter starts disabled and carries the ParticleAnimator that the
            // car holds as its damage indicator.
            car.explosionParticleEffect.enabled = false;
            car.damageIndicatorParticleAnimator = car.explosionParticleEffect.gameObject.AddComponent<ParticleAnimator>();
            car.exhaustSmokeEmitter = Emitter("Exhaust", root.transform);
            car.underWaterFXBubbles = Emitter("Bubbles", root.transform);
            car.surfaceCollisionFxWater = new[] { Emitter("Splash", root.transform) };
            GameObject trail = Child("Trail", root.transform, Vector3.zero);
            car.follow = trail.AddComponent<TrailRenderer>();

            // Each name is a parent and a wheel name, and places pair with names by index:
            // "Backwheel/wheelBL", index 2, sits at (-3, -2, -4), left and rear.
            string[] names = { "FrontWheel/wheelFL", "FrontWheel/wheelFR", "Backwheel/wheelBL", "Backwheel/wheelBR" };
            Vector3[] places = { new Vector3(-3, -2, 4), new Vector3(3, -2, 4), new Vector3(-3, -2, -4), new Vector3(3, -2, -4) };
            Transform front = Child("FrontWheel", root.transform, Vector3.zero).transform, back = Child("Backwheel", root.transform, Vector3.zero).transform;
            car.wheelObjects = new Wheel[4];
            for (int i = 0; i < 4; i++)
            {
                // Only the part after the slash names the object; indexes 0 and 1 go under
                // FrontWheel, 2 and 3 under Backwheel.
                GameObject w = Child(names[i].Split('/')[1], i < 2 ? front : back, places[i]);
                // each wheel model removes itself unless it is the chosen one (Graphic2's DestoryMeWheel2 turns index 0 into 4 first)
                Child("Graphic", w.transform, Vector3.zero).AddComponent<DestoryMe>();
                Child("Graphic1", w.transform, Vector3.zero).AddComponent<DestoryMeWheel1>();
                Child("Graphic2", w.transform, Vector3.zero).AddComponent<DestoryMeWheel2>();
                Child("Graphic3", w.transform, Vector3.zero).AddComponent<DestoryMeWheel3>();
                // At this point the wheel's only children are the four Graphic objects just made,
                // so each of them, and nothing else, gets a MeshRenderer.
                foreach (Transform g in w.transform) g.gameObject.AddComponent<MeshRenderer>();
                Wheel wheel = w.AddComponent<Wheel>();
                // The index matches the wheel's place in car.wheelObjects and in car.wheels.
                wheel.myWheelIndex = i;
                wheel.wheelRadius = 1.5f; wheel.suspensionRange = 1.5f; wheel.suspensionForce = 250; wheel.suspensionDamp = 12;
                wheel.compressionFrictionFactor = 0.5f;
                wheel.forwardFriction = 10; wheel.forwardSlipFriction = 5; wheel.forwardSlipVelocity = 50; wheel.forwardSlipForce = 500; wheel.forwardStiffnessFactor = 0.5f;
                wheel.sidewaysFriction = 10; wheel.sidewaysSlipFriction = 5; wheel.sidewaysSlipVelocity = 50; wheel.sidewaysSlipForce = 500; wheel.sidewaysStiffnessFactor = 0.5f;
                wheel.sidewaysDamp = 6;
                wheel.slip = EffectPrefab("Slip"); wheel.smookk = EffectPrefab("Smoke"); wheel.sand = EffectPrefab("Sand");
                wheel.skidmarksLightToneConstantVersion = EffectPrefab("Skidmark");
                car.wheelObjects[i] = wheel;
            }

            // The roof sensor, a trigger centred 2.5 above the root and 1 high, spans y 2 to 3,
            // just above the body box's top at 1.5, so it meets what presses down on the roof
            // rather than what the body touches.
            GameObject roof = Box("Roof", new Vector3(0, 2.5f, 0), new Vector3(5, 1, 8), true, root.transform);
            roof.AddComponent<AudioSource>().playOnAwake = false;
            Spark spark = Art(roof.AddComponent<Spark>());
            spark.car = car;
            spark.smookk = EffectPrefab("RoofSparks").GetComponent<ParticleEmitter>();

            // The nitro sits at local z -5, the rear end of the body box.
            GameObject nitro = Child("Nitro", root.transform, new Vector3(0, 0, -5));
            AudioSource nitroSound = nitro.AddComponent<AudioSource>();
            nitroSound.playOnAwake = false;
            nitroSound.clip = new AudioClip { name = "nitro" };
            nitro.AddComponent<carNitro>().car = car;

            GameObject target = Child("CameraTarget", root.transform, new Vector3(0, 2, 0));
            target.AddComponent<CameraTarget>();
            Animation targetAnim = target.AddComponent<Animation>();
            targetAnim.playAutomatically = false;
            // The camera target's clip is added by name but does not play on its own;
            // playAutomatically is off.
            targetAnim.AddClip(Clip("cameratargetanimation", 1f), "cameratargetanimation");

            // The tyre slab, centre -3.2 and 0.6 high, spans y -3.5 to -2.9; with the hubs at y -2
            // and wheel radius 1.5 its bottom meets the tyres' lowest point, and its TyreLayer is
            // what the dirt's Terrainsound hears.
            GameObject tyres = Box("TyreImpact", new Vector3(0, -3.2f, 0), new Vector3(6, 0.6f, 10), true, root.transform);
            tyres.layer = TyreLayer;
            tyres.AddComponent<AudioSource>().playOnAwake = false;
            Car_engine_tyer_Sound impact = Art(tyres.AddComponent<Car_engine_tyer_Sound>());
            impact.car = car;
            impact.smookk = EffectPrefab("ImpactDust");
            return Engine.Prefab(root);
        }

        /// <summary>
        /// Each HUD texture is 64 by 64 and named after its object, so a printed texture name shows
        /// which HUD part it is.
        /// </summary>
        static GUITexture HudTexture(string name, Transform parent)
        {
            GUITexture t = Child(name, parent, Vector3.zero).AddComponent<GUITexture>();
            t.texture = new Texture2D(64, 64) { name = name };
            return t;
        }

        static partial void LevelScene(string name)
        {
            // the track: ground from z -1000 to 1150, a pit with the kill zone, ground again from 1250 to 3100; tyres that
            // land on it raise dust (CollisionSoundEffect)
            Art(Box("Ground", new Vector3(0, -5, 75), new Vector3(400, 10, 2150), false).AddComponent<CollisionSoundEffect>());
            // Both grounds' tops lie at y 0 (centre -5, height 10); the gap between them, z 1150
            // to 1250, is the pit.
            Art(Box("Ground2", new Vector3(0, -5, 2175), new Vector3(400, 10, 1850), false).AddComponent<CollisionSoundEffect>());
            // a stretch of dirt on it (z 160 to 260, up to y 1, where only the tyres reach): while they roll on it Terrainsound
            // sets Blackbox.Terrain (skid marks) and its sound plays, until they leave it
            GameObject dirt = Zone("Dirt", new Vector3(0, 0.5f, 210), new Vector3(400, 1, 100));
            // The dirt's 2-second clip loops, so it keeps sounding for as long as it plays.
            AudioSource rolling = dirt.AddComponent<AudioSource>();
            rolling.clip = new AudioClip { name = "terrain", length = 2 };
            rolling.loop = true;
            dirt.AddComponent<Terrainsound>();

            GameObject start = new GameObject("StartPoint");
            // The start point stands 4 above the ground's top at y 0.
            start.transform.position = new Vector3(0, 4, 0);
            StartPoint startPoint = start.AddComponent<StartPoint>();
            // One prefab per truck number, 1 to 4, each built in full with its own wheels, sensors
            // and sounds.
            startPoint.carPrefab1 = TruckPrefab(1);
            startPoint.carPrefab2 = TruckPrefab(2);
            startPoint.carPrefab3 = TruckPrefab(3);
            startPoint.carPrefab4 = TruckPrefab(4);

            // The countdown board: 3, 2, 1, GO and a blank (countdown[4]) as textures.
            GameObject board = new GameObject("Countdown");
            board.transform.position = new Vector3(0, 20, 40);
            board.AddComponent<MeshRenderer>();
            Countdown countdown = board.AddComponent<Countdown>();
            // Five textures in countdown order, named "countdown 3" through "countdown blank";
            // index 4 is the blank.
            countdown.countdown = new[] { "3", "2", "1", "GO", "blank" }.Select(t => new Texture2D(256, 256) { name = "countdown " + t }).ToArray();
            Art(countdown);
            countdown.star = false;
            GameObject back = new GameObject("Countback");
            // The Countback's count field points at the same Countdown as the camera's.
            Art(back.AddComponent<Countback>(), 4).count = countdown;

            GameObject cam = Camera();
            cam.transform.position = new Vector3(100, 30, -60);
            cam.AddComponent<GlowEffect>();
            cam.AddComponent<BloomAndLensFlares>();
            cam.AddComponent<QualityManager>();
            CameraFollowing follow = Art(cam.AddComponent<CameraFollowing>());
            follow.countdown = countdown;
            Animation intro = cam.AddComponent<Animation>();
            // The intro clip is named after the level, so level "Level3" gets a 4-second clip
            // "Level3"; the shaking and brake clips are added by name to be played later.
            intro.clip = Clip(name, 4f);
            intro.AddClip(Clip("camerashaking", 0.5f), "camerashaking");
            intro.AddClip(Clip("camerabrakeanimation", 1f), "camerabrakeanimation");

            // The finish trigger at z 3000, 4 deep, lies on Ground2, which runs on to 3100.
            GameObject end = Zone("EndofControl", new Vector3(0, 1, 3000), new Vector3(400, 5.8f, 4));
            end.AddComponent<AudioSource>().playOnAwake = false;
            EndofControl control = Art(end.AddComponent<EndofControl>());
            // Screencamera gets the camera's Camera component and Screencamera1 its
            // CameraFollowing, both on the same object.
            control.Screencamera = cam.GetComponent<Camera>();
            control.Screencamera1 = follow;
            control.jsonDataHandler = end.AddComponent<JSONDataHandler>();
            control.loadingDisplayGO = new GameObject("LoadingDisplay");
            // The loading display exists from the start but stays inactive.
            control.loadingDisplayGO.active = false;

            GameObject hud = new GameObject("Speedometer");
            Art(HudTexture("SpeedoMeter_BG", hud.transform).gameObject.AddComponent<SpeedoMeter_Main_BG>(), 5);
            Art(HudTexture("SpeedoMeter_Main", hud.transform).gameObject.AddComponent<SpeedoMeter_Main>(), 5);
            Art(Child("SpeedoMeter_Needle", hud.transform, Vector3.zero).AddComponent<SpeedoMeter_Main_Indicator>());
            Art(HudTexture("SpeedoMeter_Nitro", hud.transform).gameObject.AddComponent<SpeedoMeter_Nitro>(), 5);
            GameObject nitroNeedle = HudTexture("SpeedoMeter_NitroNeedle", hud.transform).gameObject;
            SpeedoMeter_Nitro_Indicator nitroIndicator = Art(nitroNeedle.AddComponent<SpeedoMeter_Nitro_Indicator>());
            nitroIndicator.bgTexture1 = HudTexture("SpeedoMeter_NitroBG1", hud.transform);
            nitroIndicator.bgTexture2 = HudTexture("SpeedoMeter_NitroBG2", hud.transform);
            nitroIndicator.topSpeedAngle = 250;

            Child("SpeedometerNeedle", hud.transform, new Vector3(3, -2, 8)).AddComponent<Speedometer_Indicator>();
            Child("NitroNeedle", hud.transform, new Vector3(4, -2, 8)).AddComponent<Speedometer_Indicator_Nitro>();

            // zones along the track: engine start sound at the start pole, a slow patch, a brake zone, a camera zone
            GameObject engineStart = Zone("EngineStartZone", new Vector3(0, 1, 0), new Vector3(40, 5.8f, 40));
            engineStart.AddComponent<AudioSource>().playOnAwake = false;
            engineStart.GetComponent<AudioSource>().clip = new AudioClip { name = "engine start" };
            engineStart.AddComponent<Car_engine_start>();
            // SpeedZone at z 400, Slowdown at 700, CameraZone at 1000 (60 deep) and
            // CameraBrakeZone at 1100 (10 deep) all lie before the pit at 1150.
            Zone("SpeedZone", new Vector3(0, 1, 400), new Vector3(400, 5.8f, 40)).AddComponent<SpeedZone>();
            Zone("Slowdown", new Vector3(0, 1, 700), new Vector3(400, 5.8f, 40)).AddComponent<Slowdown>();
            Zone("CameraZone", new Vector3(0, 1, 1000), new Vector3(400, 5.8f, 60)).AddComponent<changeCamera>().followCamera = follow;
            Zone("CameraBrakeZone", new Vector3(0, 1, 1100), new Vector3(400, 5.8f, 10)).AddComponent<changeCamera_Animation>().followCamera = follow;
            // a cut-scene: the button beside the track starts the level's cut-scene camera, which holds the truck
            // until its clip has run (the clip's curve raises ones1 to 1), then hands the camera back
            GameObject press = Zone("CutSceneButton", new Vector3(-30, 1, 50), new Vector3(10, 5.8f, 10));
            // The button zone lies 30 to the left of the track, off the truck's straight path.
            press.AddComponent<AudioSource>().playOnAwake = false;
            Button3 button = Art(press.AddComponent<Button3>());
            button.button = Child("Cap", press.transform, Vector3.zero);
            button.brigerot = new GameObject("CutSceneBridge");
            button.show = EffectPrefab("ButtonMarker");
            GameObject shot = new GameObject("CutSceneCamera");
            shot.transform.position = new Vector3(-30, 10, 80);
            AnimationClip cutClip = Clip(name + "_CutScene", 1f);
            // The curve takes CameraAnimation1's ones1 from 0 at the clip's start to 1 at its end,
            // one second later.
            cutClip.SetCurve("", typeof(CameraAnimation1), "ones1", AnimationCurve.Linear(0f, 0f, 1f, 1f));
            Animation cutAnim = shot.AddComponent<Animation>();
            cutAnim.playAutomatically = false;
            cutAnim.clip = cutClip;
            CameraAnimation1 cutScene = shot.AddComponent<CameraAnimation1>();
            cutScene.cam = follow;
            cutScene.button = button;
            // The button and the cut-scene camera each hold the other.
            button.cutscene = cutScene;

            GameObject music = new GameObject("Music");
            // The level music is a 120-second clip that loops.
            music.AddComponent<AudioSource>().clip = new AudioClip { name = "level music", length = 120 };
            music.GetComponent<AudioSource>().loop = true;
            music.AddComponent<Background_Music>();
            GameObject crowd = new GameObject("Crowd");
            // The crowd stands 60 to the side of the track at z 500.
            crowd.transform.position = new Vector3(60, 5, 500);
            crowd.AddComponent<AudioSource>().clip = new AudioClip { name = "applause", length = 3 };
            crowd.AddComponent<Applause>();

            // Checkpoints at z 300, 600 and 900, each 4 deep, all on Ground before the pit.
            Zone("Checkpoint1", new Vector3(0, 1, 300), new Vector3(400, 5.8f, 4)).AddComponent<CheckpointTrigger>();
            Zone("Checkpoint2", new Vector3(0, 1, 600), new Vector3(400, 5.8f, 4)).AddComponent<CheckpointCarLock>();
            // Checkpoint3 gets an empty array of objects rather than none.
            Zone("Checkpoint3", new Vector3(0, 1, 900), new Vector3(400, 5.8f, 4)).AddComponent<CheckpointTrigger3>().deleteobject = new GameObject[0];
            // The kill zone, centre y -20 and 10 high (y -25 to -15), spans z 1150 to 1250,
            // exactly the pit between Ground and Ground2, so a truck that falls in meets it.
            Zone("KillZone", new Vector3(0, -20, 1200), new Vector3(400, 10, 100)).AddComponent<CheckpointTrigger2>();

            new GameObject("SceneCarLinks").AddComponent<SceneCarLinks>();
            // LevelObjects looks up the StartPoint made above to place its objects, so it has to
            // run after it.
            LevelObjects(name);
        }
    }

    /// <summary>
    /// The host's stand-in for the editor's references to the truck: the truck is spawned at run time by StartPoint,
    /// so the scene objects that hold a Car (or follow its camera target) are given the spawned one when the level wakes.
    /// </summary>
    public class SceneCarLinks : MonoBehaviour
    {
        /// <summary>
        /// Finds the first live Car; with no truck in the scene it links nothing.
        /// </summary>
        public void Awake()
        {
            Car car = (Car)FindObjectOfType(typeof(Car));
            if (car == null) return;
            // The camera target is the CameraTarget child that TruckPrefab gives every truck.
            Transform target = car.transform.Find("CameraTarget");
            foreach (GameObject g in Engine.AllObjects())
                foreach (Component c in g.GetComponents<Component>())
                {
                    // Components inside the truck's own hierarchy are skipped, so the truck's
                    // parts keep the links that TruckPrefab gave them.
                    if (c.transform.root == car.transform) continue;
                    // Every other component is offered each link, and Link keeps only those whose
                    // field exists and fits; target is offered only to CameraFollowing.
                    Link(c, "car", car);
                    Link(c, "camtar", target.GetComponent<CameraTarget>());
                    Link(c, "cameratarget", target);
                    if (c is CameraFollowing) Link(c, "target", target);
                }
        }

        /// <summary>
        /// Looks up a public field by its exact name and sets it only when its type accepts the
        /// value and it is empty, so a reference already set stays; a field named car of a type
        /// that a Car doesn't fit is left alone.
        /// </summary>
        static void Link(Component c, string field, Object value)
        {
            System.Reflection.FieldInfo f = c.GetType().GetField(field);
            if (f != null && f.FieldType.IsInstanceOfType(value) && f.GetValue(c) as Object == null) f.SetValue(c, value);
        }
    }
}
