// The host's command loop: frames, input, physics contacts, level loads and the screen print.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

namespace Example
{
    /// <summary>
    /// Drives a loaded game from text commands: Start builds the first scene, then each Run call
    /// handles one line, such as a frame count, an input change, a simulated contact or a print.
    /// </summary>
    public class Host
    {
        /// <summary>
        /// Resets the engine first, then gives it the level names and the scene builder before
        /// LoadNow builds the named scene at once.
        /// </summary>
        public void Start(string scene)
        {
            Engine.Reset();
            Application.levels = Scenes.Names;
            Engine.SceneBuilder = Scenes.Build;
            Engine.LoadNow(scene);
        }

        /// <summary>
        /// Uses the invariant culture, so "0.5" reads as one half whatever the machine's locale.
        /// </summary>
        static float F(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

        /// <summary>Runs one command line; false when the host should end.</summary>
        public bool Run(string line)
        {
            // Splits the command word from the rest into at most two parts: "axis Mouse X 0.5"
            // gives "axis" and "Mouse X 0.5".
            string[] p = line.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
            // Blank lines and lines starting with # do nothing and keep the host running.
            if (p.Length == 0 || p[0].StartsWith("#")) return true;
            string arg = p.Length > 1 ? p[1] : "";
            switch (p[0])
            {
                case "frames":
                    int n = int.Parse(arg, CultureInfo.InvariantCulture);
                    // Runs up to n frames but stops as soon as the game has asked to quit; the
                    // screen is printed once, after the last frame run.
                    for (int i = 0; i < n && !Engine.QuitRequested; i++) Engine.Frame();
                    Screen();
                    break;
                case "key": Input.HoldKey(Input.KeyByName(arg)); break;
                case "release": Input.ReleaseKey(Input.KeyByName(arg)); break;
                case "button": Input.HoldButton(arg); break;
                case "unbutton": Input.ReleaseButton(arg); break;
                case "axis":
                    // The axis name may hold spaces, so the value is taken after the last space:
                    // "Mouse X 0.5" sets axis "Mouse X" to 0.5.
                    int cut = arg.LastIndexOf(' ');
                    Input.SetAxis(arg.Substring(0, cut), F(arg.Substring(cut + 1)));
                    break;
                case "click":
                    string[] xy = arg.Split(' ');
                    Input.Click(F(xy[0]), F(xy[1]));
                    // One frame runs right after the click, so the click is handled within that
                    // frame.
                    Engine.Frame();
                    break;
                case "type": GUI.Type(arg); break;
                case "touch":
                    string[] ab = arg.Split(' ');
                    Touch(ab[0], ab[1]);
                    break;
                // One frame runs after the level load is requested.
                case "load": Application.LoadLevel(arg); Engine.Frame(); break;
                case "screen": Screen(); break;
                case "show": Show(arg); break;
                case "get": Get(arg); break;
                case "quit": return false;
                default: Console.WriteLine("unknown command: " + p[0]); break;
            }
            // Every handled command returns false once the game has asked to quit, which ends the
            // host.
            return !Engine.QuitRequested;
        }

        /// <summary>
        /// Stands for a physical contact: each object's first collider in its children gets
        /// OnTriggerEnter with the other's collider, in both directions, and DontRequireReceiver
        /// lets objects without that handler pass quietly.
        /// </summary>
        static void Touch(string a, string b)
        {
            GameObject ga = GameObject.Find(a), gb = GameObject.Find(b);
            if (ga == null || gb == null) { Console.WriteLine("touch: no object " + (ga == null ? a : b)); return; }
            Collider ca = ga.GetComponentInChildren<Collider>(), cb = gb.GetComponentInChildren<Collider>();
            if (ca == null || cb == null) { Console.WriteLine("touch: no collider"); return; }
            ca.gameObject.SendMessage("OnTriggerEnter", cb, SendMessageOptions.DontRequireReceiver);
            if (cb != null) cb.gameObject.SendMessage("OnTriggerEnter", ca, SendMessageOptions.DontRequireReceiver);
        }

        /// <summary>Prints an object's place, activity, texture and sounds (what a player would see and hear of it).</summary>
        static void Show(string name)
        {
            GameObject g = GameObject.Find(name);
            if (g == null) { Console.WriteLine("show: no object " + name); return; }
            Renderer r = g.GetComponent<Renderer>();
            // The texture comes from the renderer's material, else from an enabled GUITexture,
            // else no texture is printed.
            Texture t = r != null ? r.material.mainTexture : g.guiTexture != null && g.guiTexture.enabled ? g.guiTexture.texture : null;
            CustomeTexture body = g.GetComponent<CustomeTexture>();
            // The composed body and the texture offset are added only when present, the offset
            // only when it is not zero.
            Console.WriteLine("show: " + name + " pos=" + g.transform.position + " rot=" + g.transform.eulerAngles
                + (t != null ? " texture=" + t.name : "") + (body != null ? " body: " + GarageReport.Skin(body) : "")
                + (r != null && r.material.mainTextureOffset != Vector2.zero ? " offset=" + r.material.mainTextureOffset : ""));
            foreach (AudioSource a in g.GetComponents<AudioSource>())
                Console.WriteLine("  audio " + (a.clip != null ? a.clip.name : "-") + (a.isPlaying ? " playing" : "") + " pitch=" + a.pitch.ToString("0.00", CultureInfo.InvariantCulture));
        }

        /// <summary>Prints a member of a game class: a static one, or that of the scene's live instance (e.g. Blackbox.uni_carspeed, Car.carDamage).</summary>
        static void Get(string path)
        {
            // The type is everything before the last dot: "Car.carDamage" splits into type "Car"
            // and member "carDamage".
            int dot = path.LastIndexOf('.');
            Type t = dot < 0 ? null : Engine.TypeByName(path.Substring(0, dot));
            const System.Reflection.BindingFlags all = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Instance;
            // Takes the first member of that name that is a field, a property or a method with no
            // parameters; methods with parameters are passed over.
            System.Reflection.MemberInfo m = t == null ? null : t.GetMember(path.Substring(dot + 1), all)
                .FirstOrDefault(x => x is System.Reflection.FieldInfo || x is System.Reflection.PropertyInfo || x is System.Reflection.MethodInfo && ((System.Reflection.MethodInfo)x).GetParameters().Length == 0);
            if (m == null) { Console.WriteLine("get: no member " + path); return; }
            // A property's getter is taken even when it is not public; a field has no getter, so
            // its own IsStatic decides.
            System.Reflection.MethodInfo getter = m is System.Reflection.PropertyInfo ? ((System.Reflection.PropertyInfo)m).GetGetMethod(true) : m as System.Reflection.MethodInfo;
            bool isStatic = getter != null ? getter.IsStatic : ((System.Reflection.FieldInfo)m).IsStatic;
            // An instance member is read from the first live object of that type found in the
            // scene.
            object owner = isStatic ? null : UnityEngine.Object.FindObjectOfType(t);
            if (!isStatic && owner == null) { Console.WriteLine("get: no live " + t.Name); return; }
            object v = getter != null ? getter.Invoke(owner, null) : ((System.Reflection.FieldInfo)m).GetValue(owner);
            Console.WriteLine("get: " + path + " = " + Convert.ToString(v, CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Prints the loaded level and the game time to two decimals, then each GUI control drawn,
        /// one per line.
        /// </summary>
        public static void Screen()
        {
            Console.WriteLine("screen: " + Application.loadedLevelName + " t=" + Time.time.ToString("0.00", CultureInfo.InvariantCulture));
            foreach (DrawnControl c in GUI.Drawn) Console.WriteLine("  " + c);
        }
    }
}
