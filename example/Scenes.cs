// The host's scenes: each scene that the game loads, built from the game's own components as the editor's scene
// would hold them. Art and sound are blank placeholders named after the field that holds them.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Example
{
    public static partial class Scenes
    {
        /// <summary>
        /// Three fixed names, then Level1 to Level25 from Enumerable.Range(1, 25), then eight
        /// sample scenes: 36 names in all.
        /// </summary>
        public static readonly string[] Names = new[] { "CompanyLogo", "Car_Customize", "bareBonesLoadingScene" }
            .Concat(Enumerable.Range(1, 25).Select(i => "Level" + i))
            .Concat(new[] { "testSceneLoadGlobalScores", "Zmash", "Ztype", "Tut02", "Tut03", "Tut04", "Tut05", "FPS" }).ToArray();

        /// <summary>
        /// Any name that starts with "Level" goes to LevelScene, even one that is not in Names,
        /// such as "Level30". Every other name without its own case goes to SampleScene.
        /// </summary>
        public static void Build(string name)
        {
            switch (name)
            {
                case "CompanyLogo": CompanyLogoScene(); break;
                case "Car_Customize": CarCustomizeScene(); break;
                case "bareBonesLoadingScene": new GameObject("Loader").AddComponent<bareBonesLoadingScene>(); break;
                case "testSceneLoadGlobalScores": GlobalScoresScene(); break;
                default:
                    if (name.StartsWith("Level")) LevelScene(name);
                    else SampleScene(name);
                    break;
            }
        }

        // Each scene group is built in a file of its own.
        static partial void LevelScene(string name);
        static partial void LevelObjects(string name);
        static partial void GlobalScoresScene();
        static partial void SampleScene(string name);
        static partial void Garage(customize_menu_camera menu);

        /// <summary>Gives each empty art, sound or skin field of a component a blank placeholder named after the field; arrays get arrayLength entries.</summary>
        public static T Art<T>(T c, int arrayLength = 26) where T : Component
        {
            // The walk goes from the runtime type up to, but not including, MonoBehaviour.
            // DeclaredOnly makes each class's own fields, private ones included, come up once.
            for (Type t = c.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    // Set fields are skipped. Wiring before Art keeps the wiring, and a second
                    // call adds nothing.
                    if (f.GetValue(c) != null) continue;
                    // For arrays, the placeholder kind is chosen by element type. A Texture2D[]
                    // field gets Texture2D entries.
                    Type ft = f.FieldType, et = ft.IsArray ? ft.GetElementType() : ft;
                    Func<string, object> make = null;
                    // Texture fields get a 64 by 64 Texture2D named after the field.
                    if (et == typeof(Texture2D) || et == typeof(Texture)) make = n => new Texture2D(64, 64) { name = n };
                    else if (et == typeof(GUISkin)) make = n => new GUISkin { name = n };
                    else if (et == typeof(GUIStyle)) make = n => new GUIStyle { name = n };
                    else if (et == typeof(AudioClip)) make = n => new AudioClip { name = n };
                    else if (et == typeof(Material)) make = n => new Material((Shader)null) { name = n };
                    else if (et == typeof(Font)) make = n => new Font { name = n };
                    if (make == null) continue;
                    // A single field gets one placeholder named exactly after the field.
                    if (!ft.IsArray) { f.SetValue(c, make(f.Name)); continue; }
                    // Private array fields are left null; only public ones are filled.
                    if (!f.IsPublic) continue;
                    Array a = Array.CreateInstance(et, arrayLength);
                    // Entries are named after the field plus their index. With arrayLength 4, a
                    // field called icons gets icons0 to icons3.
                    for (int i = 0; i < arrayLength; i++) a.SetValue(make(f.Name + i), i);
                    f.SetValue(c, a);
                }
            return c;
        }

        /// <summary>
        /// A 40 by 40 fixed-size style used as a custom row style for the list skin.
        /// </summary>
        static GUIStyle Row(string name) { return new GUIStyle { name = name, fixedWidth = 40, fixedHeight = 40 }; }
        static GUISkin Skin(string name, params GUIStyle[] custom) { return new GUISkin { name = name, customStyles = custom }; }

        static GameObject Camera(string name = "Main Camera")
        {
            GameObject cam = new GameObject(name);
            // The MainCamera tag lets Camera.main find this object.
            cam.tag = "MainCamera";
            cam.AddComponent<Camera>();
            cam.AddComponent<AudioListener>();
            return cam;
        }

        static AnimationClip Clip(string name, float length) { return new AnimationClip { name = name, length = length }; }

        static void CompanyLogoScene()
        {
            Camera();
            GameObject logo = new GameObject("CompanyLogo");
            CompanyLogo script = Art(logo.AddComponent<CompanyLogo>());
            AnimationClip intro = new AnimationClip { name = "introscreen" };
            // The clip drives CompanyLogo's "loading" field linearly from 0 to 3 over 3 seconds,
            // so its value equals the elapsed time.
            intro.SetCurve("", typeof(CompanyLogo), "loading", AnimationCurve.Linear(0f, 0f, 3f, 3f));
            Animation anim = logo.AddComponent<Animation>();
            // With playAutomatically off, the intro runs only when something plays it by name.
            anim.playAutomatically = false;
            anim.AddClip(intro, "introscreen");
            // CompanyLogo and Companylogo are two different components, and each gets its own
            // placeholders.
            Art(logo.AddComponent<Companylogo>());
        }

        static void CarCustomizeScene()
        {
            GameObject cam = Camera();
            new GameObject("CameraTarget");
            new GameObject("Blackbox").AddComponent<Blackbox>();

            GameObject achievements = new GameObject("AchievementManager");
            // Array fields on the achievement manager get 14 entries.
            AchievementManager manager = Art(achievements.AddComponent<AchievementManager>(), 14);
            manager.achievementDataLoader = achievements.AddComponent<AchievementLoaderXMLResources>();
            manager.achivementProgressStorage = achievements.AddComponent<AchievementProgressStorageUserPrefsUserProfileSpecific>();

            GameObject menu = new GameObject("MenuController");
            GameObject music = new GameObject("MusicManager");
            music.transform.parent = menu.transform;
            music.AddComponent<AudioSource>();
            // Four placeholder entries per array, to match the four playlist names set below.
            MusicManager musicManager = Art(music.AddComponent<MusicManager>(), 4);
            musicManager.playlistItems = new[] { "Track 1", "Track 2", "Track 3", "Track 4" };

            GameObject garage = new GameObject("Garage");
            // The collider and gravity-free Rigidbody give DragRotateObject a body to turn without
            // it falling.
            garage.AddComponent<SphereCollider>();
            garage.AddComponent<Rigidbody>().useGravity = false;
            DragRotateObject drag = garage.AddComponent<DragRotateObject>();

            menu.AddComponent<AudioSource>();
            GUIInertiaList list = menu.AddComponent<GUIInertiaList>();
            list.defaultGUISkin = Skin("listSkin", Row("defaultRectangularButtonSmallScreenHDTouchDevices"),
                Row("defaultRectangularButtonSmallScreenHDTouchDevicesTransparentBgVersion"), Row("defaultRectangularButtonSmallScreenHDTouchDevicesTransparentBgVersionSelected"));
            // Art runs after the skin is set, so defaultGUISkin and its three row styles are kept
            // while other empty fields are filled.
            Art(list);
            JSONDataHandler json = menu.AddComponent<JSONDataHandler>();
            Animation anim = menu.AddComponent<Animation>();
            anim.playAutomatically = false;
            anim.AddClip(Clip("IntroAnimation", 1f), "IntroAnimation");
            customize_menu_camera cmc = Art(menu.AddComponent<customize_menu_camera>());
            cmc.inertiaList = list;
            cmc.jsonDataHandler = json;
            cmc.musicManager = musicManager;
            music.transform.parent = menu.transform; // kept on load with the menu controller: the levels play and loop its music
            cmc.dragRotateSceneController = drag;
            // One DragRotateObject serves as both the drag and the rotate controller.
            cmc.rotateSceneController = drag;
            cmc.mainCam = cam.GetComponent<Camera>();
            cmc.mainMenu3DObjectsContainer = garage;
            cmc.mainMenu3DObjectsContainer2 = new GameObject("Garage2");
            cmc.newsURL = "http://news.example/news.php";
            // The menu is fully wired before Garage gets it.
            Garage(cmc);
        }
    }
}
