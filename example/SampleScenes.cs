// The host's sample scenes: FPS (first-person sample), Zmash and Ztype (uniSWF shooters), Tut02..Tut05 (uniSWF
// tutorials), built from the samples' own components. Art is blank: the uniSWF symbols that need more than the blank
// default (a size, frame labels, named children that must be on screen before the code asks for them) are described
// in SwfLibrary here, as their SWF files would hold them.
using pumpkin.swf;
using UnityEngine;

namespace Example
{
    public static partial class Scenes
    {
        /// <summary>
        /// Build calls this for every name that is not one of its own cases and does not start with
        /// "Level". A name that matches no case here falls through the switch, and the scene stays
        /// empty.
        /// </summary>
        static partial void SampleScene(string name)
        {
            switch (name)
            {
                case "FPS": FpsScene(); break;
                case "Zmash": ZmashScene(); break;
                case "Ztype": ZtypeScene(); break;
                // Tutorials 2 and 3 need nothing in the scene except the overlay camera with their
                // script on it. No symbols are registered for them, so their art stays at the
                // blank default.
                case "Tut02": OverlayCamera().AddComponent<Tut2_SimpleButton>(); break;
                case "Tut03": OverlayCamera().AddComponent<Tut3_simpleButtonTween>(); break;
                case "Tut04": Tut04Scene(); break;
                case "Tut05": Tut05Scene(); break;
            }
        }

        /// <summary>
        /// Each extra string is either a child name or, when it holds an '@' after its first
        /// character, a frame label with its frame number. For example, "tilt_up@2" sets
        /// labels["tilt_up"] = 2, while "cursor" is added to children.
        /// </summary>
        static void Symbol(string path, int frames, float width, float height, params string[] childrenAndLabels)
        {
            Symbol s = new Symbol { frames = frames, width = width, height = height };
            foreach (string c in childrenAndLabels)
            {
                // The test is at > 0, so a string that starts with '@' becomes a child name.
                // int.Parse throws if the text after '@' is not an integer. "txt:text" has no '@',
                // so it is kept as one child name, colon included.
                int at = c.IndexOf('@');
                if (at > 0) s.labels[c.Substring(0, at)] = int.Parse(c.Substring(at + 1));
                else s.children.Add(c);
            }
            // Assigning through the indexer replaces any earlier symbol under the same path rather
            // than throwing.
            SwfLibrary.symbols[path] = s;
        }

        /// <summary>
        /// Any object that uses the overlay behaviour is the main camera as well, tagged and
        /// carrying an AudioListener.
        /// </summary>
        static GameObject OverlayCamera()
        {
            GameObject cam = Camera();
            cam.AddComponent<MovieClipOverlayCameraBehaviour>();
            return cam;
        }

        /// <summary>
        /// The tag defaults to "Untagged". The game's scripts find the tagged ones ("bullet",
        /// "zombie", "player", "alien") by their tag.
        /// </summary>
        static GameObject Thing(string name, Vector3 position, string tag = "Untagged")
        {
            GameObject g = new GameObject(name);
            g.transform.position = position;
            g.tag = tag;
            return g;
        }

        /// <summary>
        /// Every GameObject already has a Transform, so Fx&lt;Transform&gt; skips AddComponent and
        /// yields a bare effect object.
        /// </summary>
        static GameObject Fx<T>(string name) where T : Component
        {
            GameObject g = new GameObject(name);
            if (typeof(T) != typeof(Transform)) g.AddComponent<T>();
            return Engine.Prefab(g);
        }

        /// <summary>
        /// This scales the whole object, not the collider's size. Box(bullet, 0.3f, true) therefore
        /// makes the bullet 0.3 on every axis, and that scale applies to everything else on it too.
        /// </summary>
        static T Box<T>(GameObject g, float size, bool trigger) where T : Collider
        {
            T c = g.AddComponent<T>();
            c.isTrigger = trigger;
            g.transform.localScale = Vector3.one * size;
            return c;
        }

        /// <summary>
        /// Returns the same object, so it can wrap Thing as Swf(Thing(...), symbol).
        /// </summary>
        static GameObject Swf(GameObject g, string symbol)
        {
            g.AddComponent<MovieClipBehaviour>().symbol = symbol;
            return g;
        }

        // ---- Zmash: menu and game screens over a top-down field; the player comes with the game screen ----
        static void ZmashScene()
        {
            // Symbol keys start with the app's own resource root, so they match the paths the game
            // asks the library for.
            string swf = ZmashApp.resourceRoot + "swf/";
            Symbol(swf + "menu.swf:bg1", 10, 1024, 768);

            // The camera sits 20 units above the origin and is pitched 90 degrees, so it looks
            // straight down on the XZ field where the game moves.
            GameObject cam = OverlayCamera();
            cam.transform.position = new Vector3(0, 20, 0);
            cam.transform.rotation = Quaternion.Euler(90, 0, 0);

            GameObject bullet = Thing("Bullet", Vector3.zero, "bullet");
            bullet.AddComponent<ZmashBullet>().speed = 20f; // the prefab's speed: across the field in under a second
            Box<BoxCollider>(bullet, 0.3f, true);
            Engine.Prefab(bullet);

            // Zombies get a solid box and a Rigidbody with gravity off and rotation frozen.
            // Physics can push them about, but they neither fall nor tip over.
            GameObject zombie = Swf(Thing("Zombie", Vector3.zero, "zombie"), swf + "zombie.swf:zombie");
            zombie.AddComponent<ZmashZombie>();
            Box<BoxCollider>(zombie, 0.6f, false);
            Rigidbody body = zombie.AddComponent<Rigidbody>();
            body.useGravity = false;
            body.freezeRotation = true;
            Engine.Prefab(zombie);

            GameObject game = new GameObject("GameScreen");
            game.AddComponent<ZmashGameScreen>();
            GameObject player = Swf(Thing("Player", Vector3.zero, "player"), swf + "player.swf:player");
            player.transform.parent = game.transform;
            player.AddComponent<CharacterController>();
            // The player's bullet refers to the bullet prefab, which is why the bullet is built
            // before the game screen.
            player.AddComponent<ZmashPlayer>().bulletProjectile = bullet;
            // The player is parented before this call, so the game screen prefab includes it.
            Engine.Prefab(game);

            GameObject menu = new GameObject("MenuScreen");
            menu.AddComponent<ZmashMenuScreen>();
            Engine.Prefab(menu);

            Thing("PlayerSpawn", Vector3.zero);
            // The four spawn points sit at the corners (±8, ±6) of the field and are named
            // SpawnPoint1 to SpawnPoint4.
            Vector3[] spawns = { new Vector3(-8, 0, 6), new Vector3(8, 0, 6), new Vector3(-8, 0, -6), new Vector3(8, 0, -6) };
            for (int i = 0; i < spawns.Length; i++) Thing("SpawnPoint" + (i + 1), spawns[i]).AddComponent<ZmashSpawnPoint>();

            // The app is built last, because its fields need the screens and prefabs made above.
            ZmashApp app = new GameObject("App").AddComponent<ZmashApp>();
            app.menuScreen = menu;
            app.gameScreen = game;
            app.zombiePrefab = zombie;
            // BloodSplat carries ZmashExplosionFx, while DeathSkull is a bare object.
            app.bloodSplatPrefab = Fx<ZmashExplosionFx>("BloodSplat");
            app.deathSkullPrefab = Fx<Transform>("DeathSkull");
        }

        // ---- Ztype: title and game screens; the ship comes with the game screen, aliens fly in from the right ----
        static void ZtypeScene()
        {
            string swf = ZtypeApp.resourceRoot + "swf/";
            Symbol(swf + "screen_title.swf:bg", 1, 1024, 768);
            // The ship has 30 frames at 120 by 60, with label tilt_up at frame 2 and tilt_down at
            // frame 17, and no children.
            Symbol(swf + "ship.swf:ship", 30, 120, 60, "tilt_up@2", "tilt_down@17");

            GameObject cam = OverlayCamera();
            // Same top-down view as Zmash, from 30 units up.
            cam.transform.position = new Vector3(0, 30, 0);
            cam.transform.rotation = Quaternion.Euler(90, 0, 0);

            // The background sits 5 units below the y = 0 plane where the ship and aliens move, so
            // it is drawn behind them from the overhead camera.
            GameObject background = Swf(Thing("Background", new Vector3(0, -5, 0)), swf + "background.swf:bg");
            background.AddComponent<ZtypeScrollingBackground>();

            // The Ztype bullet has no script of its own, only a 0.5 trigger box.
            GameObject bullet = Thing("Bullet", Vector3.zero, "bullet");
            Box<BoxCollider>(bullet, 0.5f, true);
            Engine.Prefab(bullet);

            GameObject alien = Swf(Thing("Alien", Vector3.zero, "alien"), swf + "alien.swf:alien");
            alien.AddComponent<ZtypeAlien>();
            Box<BoxCollider>(alien, 1f, true);
            // The Rigidbody is kinematic, so the alien moves only by code. Having a Rigidbody
            // still lets its trigger box report hits.
            alien.AddComponent<Rigidbody>().isKinematic = true;
            Engine.Prefab(alien);

            GameObject game = new GameObject("GameScreen");
            game.AddComponent<ZtypeGameScreen>();
            // The ship starts at x = -10, on the side facing the alien spawns at x = 30.
            GameObject ship = Swf(Thing("player", new Vector3(-10, 0, 0), "player"), swf + "ship.swf:ship");
            ship.transform.parent = game.transform;
            ship.AddComponent<CharacterController>();
            ship.AddComponent<ZtypeShip>().bulletProjectile = bullet;
            Engine.Prefab(game);

            GameObject title = new GameObject("TitleScreen");
            title.AddComponent<ZtypeTitleScreen>();
            Engine.Prefab(title);

            // For i = 0, 1, 2 the spawn points land at z = -6, 0 and 6, all at x = 30.
            for (int i = 0; i < 3; i++) Thing("AlienSpawn" + (i + 1), new Vector3(30, 0, -6 + 6 * i)).AddComponent<ZtypeAlienSpawnPoint>();

            ZtypeApp app = new GameObject("App").AddComponent<ZtypeApp>();
            app.titleScreen = title;
            app.gameScreen = game;
            app.alienPrefab = alien;
            // Each of the three effects is a separate prefab with its own ZtypeExplosionFX.
            app.alienExplodePrefab = Fx<ZtypeExplosionFX>("AlienExplosion");
            app.shipExplodePrefab = Fx<ZtypeExplosionFX>("ShipExplosion");
            app.bulletImpactPrefab = Fx<ZtypeExplosionFX>("BulletImpact");
        }

        // ---- tutorials: the timeline of tutorial 4 has 100 frames, two labels, a scrub bar and a frame field ----
        static void Tut04Scene()
        {
            // The timeline has 100 frames at 800 by 380. Its children are the cursor, the hit
            // strip, five buttons and "txt:text". Label start is at frame 1 and leftnav at frame
            // 60.
            Symbol("uniSWF/Examples/Tutorial 04 - Timeline control/swf/Tut04_timeline.swf:TimelineExample", 100, 800, 380,
                "cursor", "timeline_hit", "btn_1", "btn_2", "btn_3", "btn_4", "btn_5", "txt:text", "start@1", "leftnav@60");
            // A child is described under its parent's path plus "/" and its name. This gives the
            // scrub strip an 800 by 30 size of its own.
            Symbol("uniSWF/Examples/Tutorial 04 - Timeline control/swf/Tut04_timeline.swf:TimelineExample/timeline_hit", 1, 800, 30);
            OverlayCamera().AddComponent<Tut4_timelineControl>();
        }

        static void Tut05Scene()
        {
            // A plain camera, not an overlay one. It stands at the origin facing +Z, so the text
            // fields placed 10 units along z are in front of it.
            Camera();
            GameObject text = Swf(Thing("TextFields", new Vector3(0, 0, 10)), "uniSWF/Examples/Tutorial 05 - Textfields/swf/Tut05-Textfields.swf:textfields");
            text.AddComponent<Tut5_TextFields>();
        }

        // ---- first-person: ground, the player (controller, motor, input, camera, arms), a seagull flying ahead ----
        static void FpsScene()
        {
            // The 1000 by 1 by 1000 box is centred at y = -0.5, so its top face is at y = 0.
            GameObject ground = Thing("Ground", new Vector3(0, -0.5f, 0));
            ground.AddComponent<BoxCollider>();
            ground.transform.localScale = new Vector3(1000, 1, 1000);

            // With the player at y = 1, the camera below sits at world height 2.1, the same height
            // as the waypoints and the seagull.
            GameObject player = Thing("Player", new Vector3(0, 1, 0), "Player");
            player.AddComponent<CharacterController>();
            CharacterMotor motor = player.AddComponent<CharacterMotor>();
            AudioSource sound = player.AddComponent<AudioSource>();
            GameObject cam = Camera();
            cam.transform.parent = player.transform;
            cam.transform.localPosition = new Vector3(0, 1.1f, 0);
            // The motor turns this camera transform when it handles looking around.
            motor.rotationControl.CamTransform = cam.transform;

            GameObject arms = Thing("Arms", Vector3.zero);
            arms.transform.parent = cam.transform;
            Animation anim = arms.AddComponent<Animation>();
            // All five clips last 0.5 seconds and are stored under their own names.
            foreach (string clip in new[] { "idle", "walk", "shoot", "reload", "reloadOut" }) anim.AddClip(new AnimationClip { name = clip, length = 0.5f }, clip);
            GameObject flash = Thing("MuzzleFlash", Vector3.zero);
            flash.transform.parent = arms.transform;
            ShootFx shoot = flash.AddComponent<ShootFx>();
            // The flash renderer is on the same object as the ShootFx that drives it.
            shoot.muzzleFlash = flash.AddComponent<MeshRenderer>();

            // Art runs first. The fields wired after it (AudioSource, GameObject, ShootFx,
            // GUITexture, Transform) are types Art never fills, so they are not overwritten.
            FPSInputController input = Art(player.AddComponent<FPSInputController>());
            input.sound = sound;
            input.Character = arms;
            input.playerShoot = shoot;
            input.clipGUI = Thing("ClipGUI", Vector3.zero).AddComponent<GUITexture>();
            input.MovePad = Thing("MovePad", Vector3.zero).AddComponent<GUITexture>();
            input.sand = Fx<Transform>("Sand").transform;
            input.water = Fx<Transform>("WaterSplash").transform;

            GameObject waypoints = Thing("Waypoints", Vector3.zero);
            // The two waypoints lie 300 and 600 units ahead along z.
            Thing("WP1", new Vector3(0, 2.1f, 300)).transform.parent = waypoints.transform;
            Thing("WP2", new Vector3(0, 2.1f, 600)).transform.parent = waypoints.transform;
            Core core = new GameObject("Core").AddComponent<Core>();
            core.waypointGroup = new[] { waypoints };
            // The Gull prefab is built by the same helper as the live seagull placed at the end of
            // this method.
            core.Gull = Engine.Prefab(Seagull("Gull", Vector3.zero));
            // The four gull spawns are at the corners (±100, ±100), 20 units up.
            core.Spawn1 = Thing("Spawn1", new Vector3(-100, 20, 100)).transform;
            core.Spawn2 = Thing("Spawn2", new Vector3(100, 20, 100)).transform;
            core.Spawn3 = Thing("Spawn3", new Vector3(-100, 20, -100)).transform;
            core.Spawn4 = Thing("Spawn4", new Vector3(100, 20, -100)).transform;
            Seagull("Seagull", new Vector3(0, 2.1f, 20));
        }

        static GameObject Seagull(string name, Vector3 position)
        {
            GameObject gull = Thing(name, position);
            gull.AddComponent<BoxCollider>();
            gull.AddComponent<Rigidbody>().useGravity = false;
            // Wings are created at the gull's position before parenting, so they sit at zero
            // offset from it. The AI drives their Animation through its anim field.
            GameObject wings = Thing("Wings", position);
            wings.transform.parent = gull.transform;
            wings.AddComponent<Animation>();
            SeagullAI ai = gull.AddComponent<SeagullAI>();
            ai.sounds = new[] { new AudioClip { name = "gull1" }, new AudioClip { name = "gull2" } };
            ai.anim = wings;
            return gull;
        }
    }
}
