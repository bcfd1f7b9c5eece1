// The host's level objects: the money HUD, money and power pickups, a star, a muffin, the one-minute bonus, water with
// its boats and underwater zone, and one or two of each kind of level object, as a level scene holds them (the finish is
// the level's EndofControl trigger). Most lie in a lane beside the track (x + 30), where only `touch` reaches them; the
// water with its boats and moving bridge, and the house, lie on the track ahead.
using System.Reflection;
using UnityEngine;

namespace Example
{
    public static partial class Scenes
    {
        static partial void LevelObjects(string name)
        {
            StartPoint start = (StartPoint)Object.FindObjectOfType(typeof(StartPoint));
            Vector3 o = start != null ? start.transform.position : Vector3.zero;
            Vector3 lane = o + new Vector3(30, 0, 0);
            // What a smash pays at speed (above 20: doller1, above 60: doller2), set on the truck prefabs.
            if (start != null)
                foreach (GameObject prefab in new[] { start.carPrefab1, start.carPrefab2, start.carPrefab3, start.carPrefab4 })
                    if (prefab != null && prefab.GetComponent<Car>().doller1 == 0) { prefab.GetComponent<Car>().doller1 = 20; prefab.GetComponent<Car>().doller2 = 50; }

            GameObject hud = new GameObject("MoneyHud");
            Art(hud.AddComponent<DollerPower_BG>(), 3);
            Prefabs(hud.AddComponent<DollerPowerEmit>(), "doller10", "doller20", "doller30", "doller50", "doller60", "doller80", "doller100", "minbonus", "youstruck");
            Put<DollarPickupSmall>("DollarSmall", lane, "explosion1", "explosion", "Power");
            Put<DollarPickupLarge>("DollarLarge", lane + new Vector3(0, 0, 5), "explosion1", "explosion", "Power");
            Put<Power_Booster>("Power_Booster", lane + new Vector3(0, 0, 10), "explosion", "Power");
            Put<Power_Booster1>("Power_Booster1", lane + new Vector3(0, 0, 15), "explosion", "Power");
            Put<CollectibleStarController>("Star", lane + new Vector3(0, 0, 20), "explosion1", "explosion", "ring");
            Put<CollectibleMuffinController>("Muffin", lane + new Vector3(0, 0, 25), "explosion1", "explosion", "ring");
            Put<PowerBoosterPickup>("Bonus", lane + new Vector3(0, 0, 30), "explosion1", "explosion", "ring", "Power");

            // A barrel that smashes (explosion breaks its Barel parts) and a house on the track that falls apart (houserigbody),
            // its pieces on the layer that the Smasher achievement counts.
            explosion barrel = Put<explosion>("Barrel", lane + new Vector3(0, 0, 35), "ft", "dollerparticel10", "dollerparticel20",
                "dollerparticel30", "dollerparticel50", "dollerparticel60", "dollerparticel80", "dollerparticel100");
            Prefabs(Child<Barel>(barrel.gameObject, "BarrelBody"), "barel", "barel_D1", "barel_D2", "barel_D3");
            houserigbody house = Put<houserigbody>("House", o + new Vector3(0, 0, 450), "explosion", "dollerparticel10", "dollerparticel20",
                "dollerparticel30", "dollerparticel50", "dollerparticel60", "dollerparticel80", "dollerparticel100");
            Child<Rigidbody_Sleep1>(house.gameObject, "Wall").gameObject.AddComponent<BoxCollider>().gameObject.layer = PieceLayer;
            Child<Rigidbody_Sleep1>(house.gameObject, "Roof").gameObject.AddComponent<BoxCollider>().gameObject.layer = PieceLayer;

            // A button that swings a bridge round, and a bridge that slides to and fro on its own.
            Brige_rot_Y_Button swing = Put<Brige_rot_Y_Button>("SwingBridge", lane + new Vector3(0, 0, 50), false);
            swing.transform.localRotation = new Quaternion(0, 0.1f, 0, 0.995f);
            swing.speed = 1.8f;
            Button button = Put<Button>("BridgeButton", lane + new Vector3(0, 0, 45), "show");
            button.button = Child<Transform>(button.gameObject, "ButtonCap").gameObject;
            button.brigerot = swing;
            button.pos1 = -0.2f;
            Brige_mov_z slide = Put<Brige_mov_z>("SlideBridge", lane + new Vector3(0, 0, 60), false);
            slide.ForwardStartZ = slide.ForwardEndZ = slide.transform.position.z + 10;
            slide.BackStartZ = slide.BackEndZ = slide.transform.position.z;
            slide.speed = 5;
            slide.waittime = 1;

            // A spawner of rocks that clean themselves up.
            Generator spawner = Put<Generator>("Spawner", lane + new Vector3(0, 5, 75), false);
            spawner.Objec = Fx("Rock", 3);
            spawner.SpawnInterval = 10;

            // Seagulls: Core sends them round a route of waypoints from four spawn points.
            Core core = Put<Core>("Seagulls", lane + new Vector3(0, 20, 90), false);
            GameObject route = Child<Transform>(core.gameObject, "GullRoute").gameObject;
            for (int i = 0; i < 3; i++) Child<Transform>(route, "Waypoint" + i).position = core.transform.position + new Vector3(20 * (i % 2), 5 * i, 30 * i);
            core.waypointGroup = new[] { route };
            core.MaxBird = 3;
            core.Spawn1 = Child<Transform>(core.gameObject, "GullSpawn1");
            core.Spawn2 = Child<Transform>(core.gameObject, "GullSpawn2");
            core.Spawn3 = Child<Transform>(core.gameObject, "GullSpawn3");
            core.Spawn4 = Child<Transform>(core.gameObject, "GullSpawn4");
            GameObject gull = new GameObject("Gull");
            gull.AddComponent<SphereCollider>();
            gull.AddComponent<Rigidbody>().useGravity = false;
            SeagullAI ai = gull.AddComponent<SeagullAI>();
            ai.sounds = new[] { new AudioClip { name = "gull1" }, new AudioClip { name = "gull2" } };
            ai.anim = Child<Animation>(gull, "GullWings").gameObject;
            core.Gull = Engine.Prefab(gull);

            Put<TextureScroller>("Scroller", lane + new Vector3(0, 0, 105), false).gameObject.AddComponent<MeshRenderer>();
            // A billboard whose poster (a renderer child) shows the material of the platform that the menu chose.
            GameObject billboard = Put<BillboardFacingCamera>("Billboard", lane + new Vector3(0, 10, 20), false).gameObject;
            Child<MeshRenderer>(billboard, "BillboardPoster");
            BillboardContentControllerControlsHelpSpeedUp posters = Art(billboard.AddComponent<BillboardContentControllerControlsHelpSpeedUp>(), 2);
            foreach (Material[] set in new[] { posters.materialsPlatformsStimunation, posters.materialsPlatformsOnLive, posters.materialsPlatformMacAppStore, posters.materialsPlatformiOS })
                foreach (Material m in set) m.mainTexture = new Texture2D(64, 64) { name = m.name };

            // Water on the track ahead (it stays when touched), a boat for the truck and a floating boat on it, a pond that the
            // truck's touch does away with, and a deep, icy part. The water (z 90-150, its top 4 above the ground) is deep enough
            // that the boats float clear of its bed, and the truck still meets the Boat.
            // Each boat comes with its body, as a prefab does; the boat's Start makes it anew.
            GameObject water = new GameObject("Water");
            water.tag = "surfaceWet";
            water.layer = WaterLayer;
            water.transform.position = o + new Vector3(0, -5, 120);
            water.transform.localScale = new Vector3(20, 10, 60);
            water.AddComponent<BoxCollider>().isTrigger = true;
            Art(water.AddComponent<FloatableWater>()).shouldDestroyWaterWhenPlayerTouchesIt = false;
            water.AddComponent<MeshRenderer>();
            Art(water.AddComponent<UVScroller>());
            Boat boat = Put<Boat>("Boat", o + new Vector3(0, 0, 115), "explosion", "objec1", "objec2", "objec3", "objec4", "objec5", "objec6");
            boat.GetComponent<BoxCollider>().isTrigger = false;
            boat.GetComponent<BoxCollider>().size = boat.size;
            boat.gameObject.layer = WaterLayer;
            boat.gameObject.AddComponent<Rigidbody>();
            FloatingBoat raft = Put<FloatingBoat>("FloatingBoat", o + new Vector3(5, 2, 110), "explosion", "objec1", "objec2", "objec3", "objec4", "objec5", "objec6");
            raft.GetComponent<BoxCollider>().isTrigger = false;
            raft.GetComponent<BoxCollider>().size = raft.size;
            raft.gameObject.AddComponent<Rigidbody>();
            // A bridge sliding to and fro across the boats' upper half, above the truck's body, which breaks a boat that runs into
            // it, and the boats' crash sound.
            Brige_mov_x bar = Put<Brige_mov_x>("WaterBridge", o + new Vector3(-4, 2, 130), false);
            bar.gameObject.AddComponent<BoxCollider>();
            bar.gameObject.layer = WaterLayer;
            bar.transform.localScale = new Vector3(12, 1, 2);
            bar.ForwardStartX = bar.ForwardEndX = 4;
            bar.BackStartX = bar.BackEndX = -4;
            bar.speed = 2;
            bar.waittime = 1;
            AudioSource crash = Put<sound>("BoatSound", lane + new Vector3(0, 0, 130), false).GetComponent<AudioSource>();
            crash.playOnAwake = false;
            crash.clip = new AudioClip { name = "boat crash" };
            Put<FloatableWater>("Pond", lane + new Vector3(0, 0, 115)); // water that is gone once the truck touches it
            GameObject deep = Put<underwater_detection>("DeepWater", o + new Vector3(0, -6, 100)).gameObject;
            Art(deep.AddComponent<UnderwaterCarAffecter>());
            GameObject fx = new GameObject("UnderwaterFX");
            fx.AddComponent<AudioSource>();
            fx.AddComponent<GlowEffect>();
            fx.AddComponent<ColorCorrectionCurves>().enabled = false;
            UnderwaterEffects effects = Art(fx.AddComponent<UnderwaterEffects>());
            effects.water = water;
            effects.waterSurface = water.GetComponent<MeshRenderer>();
            effects.underwaterSurface = Child<MeshRenderer>(water, "Underside");

            // The finish's sound and effect, once EndofControl sets Blackbox.FinalEffects.
            AudioSource fanfare = Put<FinalEffects>("FinalEffects", o + new Vector3(20, 5, 3000), false, "obj").GetComponent<AudioSource>();
            fanfare.playOnAwake = false;
            fanfare.clip = new AudioClip { name = "fireworks" };
        }

        /// <summary>An object at a place with (or without) a trigger box, an audio source and the component, its art filled and the named prefab fields given blank prefabs.</summary>
        static T Put<T>(string name, Vector3 at, params string[] prefabs) where T : MonoBehaviour { return Put<T>(name, at, true, prefabs); }
        static T Put<T>(string name, Vector3 at, bool trigger, params string[] prefabs) where T : MonoBehaviour
        {
            GameObject g = new GameObject(name);
            g.transform.position = at;
            if (trigger) g.AddComponent<BoxCollider>().isTrigger = true;
            g.AddComponent<AudioSource>();
            return Prefabs(Art(g.AddComponent<T>()), prefabs);
        }

        static T Prefabs<T>(T c, params string[] fields) where T : Component
        {
            foreach (string f in fields)
                c.GetType().GetField(f, BindingFlags.Instance | BindingFlags.Public).SetValue(c, Fx(f, f == "Power" || f == "show" || f.StartsWith("barel") || f.StartsWith("objec") ? 0 : 2));
            return c;
        }

        static T Child<T>(GameObject parent, string name) where T : Component
        {
            GameObject g = Child(name, parent.transform, Vector3.zero);
            return g.GetComponent<T>() ?? g.AddComponent<T>();
        }

        /// <summary>A blank prefab; an effect (all but the pickups' looks, the button's sign, the barrel and debris) destroys itself after its time.</summary>
        static GameObject Fx(string name, float life)
        {
            GameObject g = new GameObject(name);
            if (life > 0) g.AddComponent<AutoDestroy>().time = life;
            return Engine.Prefab(g);
        }
    }
}
