// The host's garage in scene Car_Customize: the four truck models that Buycarselection shows on the turntable
// ("Garage", the DragRotateObject), each with its composed body (CustomeTexture, or CarTextureSelector on the bought
// trucks), glass (Custome_CarGlasscolor), wheel mounts (WheelSelection) and rims (Car_Rim); the menu's garage lists;
// and GarageReport, the host's print of what the garage shows.
using System;
using System.Linq;
using UnityEngine;

namespace Example
{
    public static partial class Scenes
    {
        static partial void Garage(customize_menu_camera menu)
        {
            menu.cars = new[] { "Truck 1", "Truck 2", "Truck 3", "Truck 4" };
            menu.cars_suspension = new[] { "Soft", "Medium", "Hard", "Racing" };
            menu.CustomizeMyCarMenu = new[] { "Change Truck", "Color", "Vinyls", "Numbers", "Body", "Wheels", "Glass Color", "Speedometer" };
            menu.CustomizeMyCarBodyMenu = new[] { "Change Truck", "Body", "Wheels", "Glass Color", "Speedometer" };
            menu.vinylsmenu1 = new[] { "Flames", "Stripes", "Monsters", "Chicks", "National Flags" };
            menu.carbody = Labels("Body", 8, false);
            menu.carbody1 = Labels("Body", 4, false);
            menu.carflames = Labels("Flames", 10, true);
            menu.carstripes = Labels("Stripes", 10, true);
            menu.carmonsters = Labels("Monster", 11, true);
            menu.carchicks = Labels("Chick", 8, true);
            menu.carnationalflags = Labels("Flag", 20, true);
            menu.carNumberStickerLabels = Labels("Number", 10, true);
            menu.carwheel = Labels("Wheels", 4, false);
            // The speedometer menu's three style previews side by side: the previous, the chosen (under its select button), the next.
            menu.speed1_1 = 90; menu.speed1_2 = 72; menu.speed1_3 = 75; menu.speed1_4 = 75;
            menu.speed2_1 = 167; menu.speed2_2 = 33; menu.speed2_3 = 188; menu.speed2_4 = 153;
            menu.speed3_1 = 357; menu.speed3_2 = 72; menu.speed3_3 = 75; menu.speed3_4 = 75;
            // Select Level's preview of each level (width, height + 50), inside its background and above the Top Five row.
            menu.Level2_3 = 385; menu.Level2_4 = 265;

            // The menu's camera moves (speedometer choice, level selection, settings) are clips of the main camera.
            Animation camAnim = menu.mainCam.GetComponent<Animation>() ?? menu.mainCam.gameObject.AddComponent<Animation>();
            camAnim.playAutomatically = false;
            foreach (string clip in new[] { "levelselection", "Options", "Speedometeranimation", "Speedometeranimation1" })
                if (camAnim[clip] == null) camAnim.AddClip(new AnimationClip { name = clip, length = 1f }, clip);

            // The backdrops that the menu hides and shows (setReferenceToMe / setReferenceToMe2 hand them to the menu on
            // Start). The turntable is not one of them: SetActiveRecursively(true) on it would show every wheel model
            // that WheelSelection has hidden.
            new GameObject("Backdrop").AddComponent<setReferenceToMe>();
            new GameObject("Showroom").AddComponent<setReferenceToMe2>();

            DragRotateObject turntable = menu.dragRotateSceneController;
            turntable.rigidbody.angularDrag = 3f;
            Camera cam = menu.mainCam;
            cam.transform.position = new Vector3(0, 2, -12);

            GameObject stand = new GameObject("CarSelection");
            stand.transform.parent = turntable.transform;
            Buycarselection selection = stand.AddComponent<Buycarselection>();
            selection.containerTransform = turntable.transform;
            selection.globalMenuCongtroller = menu;
            selection.car1 = Truck(1);
            selection.car2 = Truck(2);
            selection.car3 = Truck(3);
            selection.car4 = Truck(4);

            new GameObject("GarageReport").AddComponent<GarageReport>().turntable = turntable.transform;
        }

        static string[] Labels(string name, int count, bool withNone)
        {
            var items = Enumerable.Range(1, count).Select(i => name + " " + i);
            return (withNone ? new[] { "None" }.Concat(items) : items).ToArray();
        }

        /// <summary>A truck model as a prefab: body, glass, four wheel mounts with the four wheel models, rims.</summary>
        static GameObject Truck(int number)
        {
            GameObject truck = new GameObject("Truck" + number);
            GameObject body = Child("Body", truck.transform, Vector3.zero);
            body.AddComponent<MeshRenderer>();
            if (number == 1) BodySkin(body);
            else Art(body.AddComponent<CarTextureSelector>());
            GameObject glass = Child("Glass", truck.transform, new Vector3(0, 1, 0.5f));
            glass.AddComponent<MeshRenderer>();
            glass.AddComponent<Custome_CarGlasscolor>();

            GameObject[] wheels = Enumerable.Range(1, 4).Select(i =>
            {
                GameObject w = new GameObject("Wheel" + i);
                w.AddComponent<MeshRenderer>();
                return Engine.Prefab(w);
            }).ToArray();
            Vector3[] corners = { new Vector3(-1, 0, 1.5f), new Vector3(1, 0, 1.5f), new Vector3(-1, 0, -1.5f), new Vector3(1, 0, -1.5f) };
            Transform[] mounts = new Transform[4];
            for (int i = 0; i < 4; i++)
            {
                WheelSelection mount = Child("WheelMount" + (i + 1), truck.transform, corners[i]).AddComponent<WheelSelection>();
                mount.Wheel1 = wheels[0]; mount.Wheel2 = wheels[1]; mount.Wheel3 = wheels[2]; mount.Wheel4 = wheels[3];
                mounts[i] = mount.transform;
            }
            for (int axle = 0; axle < 2; axle++)
            {
                Car_Rim rim = Child("Rim" + (axle + 1), truck.transform, corners[axle * 2] * 0.5f).AddComponent<Car_Rim>();
                rim.follow1 = mounts[axle * 2];
                rim.follow2 = mounts[axle * 2 + 1];
            }
            return Engine.Prefab(truck);
        }

        /// <summary>The composed body (garage truck 1, level trucks): its decals, and the composition camera and layer prefabs on a layer of their own, so that no HUD texture is drawn into the body.</summary>
        static CustomeTexture BodySkin(GameObject body)
        {
            const int CompositionLayer = 31;
            CustomeTexture skin = body.AddComponent<CustomeTexture>();
            skin.Strips = Blanks("Strips", 8);
            skin.Customtexture = Blanks("Customtexture", 170);
            GameObject cam = new GameObject("LayeredTextureCompositionCam");
            cam.layer = CompositionLayer;
            skin.layeredTextureCompositionCamPrefab = cam.AddComponent<Camera>();
            skin.layeredTextureCompositionCamPrefab.clearFlags = CameraClearFlags.Depth;
            skin.layeredTextureCompositionCamPrefab.cullingMask = 1 << CompositionLayer;
            cam.AddComponent<GUILayer>();
            Engine.Prefab(cam);
            GameObject layer = new GameObject("LayeredTextureCompositionLayer");
            layer.layer = CompositionLayer;
            skin.layeredTextureCompositionGUITexturePrefab = layer.AddComponent<GUITexture>();
            Engine.Prefab(layer);
            return Art(skin);
        }

        static Texture2D[] Blanks(string name, int count)
        {
            return Enumerable.Range(0, count).Select(i => new Texture2D(64, 64) { name = name + i }).ToArray();
        }
    }

    /// <summary>
    /// The host's print of the garage, as the player would see it: a line "garage: ..." whenever the truck shown, its
    /// wheels, its body layers and colour, its glass colour or the turntable's turn (whole degrees) change.
    /// </summary>
    public class GarageReport : MonoBehaviour
    {
        public Transform turntable;
        string truck, skin, glass, yaw;

        void LateUpdate()
        {
            Transform shown = turntable.Cast<Transform>().FirstOrDefault(t => t.gameObject.activeInHierarchy && t.name.StartsWith("Truck"));
            string nowTruck = "none", nowSkin = null, nowGlass = null;
            if (shown != null)
            {
                string[] wheels = shown.GetComponentsInChildren<WheelSelection>()
                    .Select(m => string.Join("+", m.transform.Cast<Transform>().Where(w => w.gameObject.activeInHierarchy).Select(w => w.name.Replace("(Clone)", "")).DefaultIfEmpty("-"))).ToArray();
                nowTruck = shown.name.Replace("(Clone)", "") + ", wheels " + string.Join(" ", wheels);
                CustomeTexture body = shown.GetComponentInChildren<CustomeTexture>();
                if (body != null) nowSkin = Skin(body);
                CarTextureSelector selector = shown.GetComponentInChildren<CarTextureSelector>();
                if (selector != null && selector.renderer.material.mainTexture != null) nowSkin = "texture " + selector.renderer.material.mainTexture.name;
                Custome_CarGlasscolor glassPart = shown.GetComponentInChildren<Custome_CarGlasscolor>();
                if (glassPart != null) nowGlass = Rgb(glassPart.renderer.material.color);
            }
            Report("truck", ref truck, nowTruck);
            if (nowSkin != null) Report("body", ref skin, nowSkin);
            if (nowGlass != null) Report("glass", ref glass, nowGlass);
            Report("turn", ref yaw, Mathf.RoundToInt(turntable.eulerAngles.y) % 360 + " degrees");
        }

        /// <summary>A composed body as the player sees it: its colour and the textures of its last composition, bottom first; null before the first.</summary>
        public static string Skin(CustomeTexture body)
        {
            Texture2D composed = body.renderer.material.mainTexture as Texture2D;
            if (composed == null) return null;
            int from = composed.layers.FindLastIndex(t => t == body.chassisBaseBodyTexture);
            return "color " + Rgb(body.carcolor) + ", layers " + string.Join(" ", composed.layers.Skip(Math.Max(0, from)).Select(t => t.name));
        }

        static string Rgb(Color c) { return Mathf.RoundToInt(c.r * 255) + "," + Mathf.RoundToInt(c.g * 255) + "," + Mathf.RoundToInt(c.b * 255); }

        static void Report(string what, ref string last, string now)
        {
            if (now == last) return;
            last = now;
            Console.WriteLine("garage " + what + ": " + now);
        }
    }
}
