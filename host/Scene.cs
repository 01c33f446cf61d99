// The engine's part of loading "MainMenu": the scene's objects are made in code, their public
// fields set as the scene would set them, and the objects that are on at load switched on.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Assets.SimpleAndroidNotifications;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    /// <summary>
    /// Builds the scene by name. Objects are made inactive and kept in a dictionary. Then every
    /// public field of every script is filled by type, alias or field name, the objects are
    /// parented by Parents, and finally the ones meant to be on at load are switched on.
    /// </summary>
    public static class Scene
    {
        /// <summary>The 25 fills, in the order of ManagerN.ritNames; each has its *Steps class.</summary>
        public static readonly string[] Beats =
        {
            "DoublePump", "KickAttack", "Procession", "Fluid", "HeavyBeater", "Vertigo", "JumpEmpt", "Beating",
            "Tornado", "Predator", "Headache", "LongJump", "ShortJump", "RoadRoller", "Avalanche", "SuddenChange",
            "Hallucination", "KickFace", "MountainRiver", "WalkOver", "Utopia", "Ghost", "Escape", "Hidden", "Stampede"
        };

        /// <summary>
        /// The steps class of Fluid is named FuildSteps, so it is mapped by hand. Every other fill
        /// adds "Steps" to its name.
        /// </summary>
        static string StepsOf(string beat) => beat == "Fluid" ? "FuildSteps" : beat + "Steps";

        /// <summary>Fields that name a shared object under another name ("Class.field" before "field").</summary>
        static readonly Dictionary<string, string> Alias = new Dictionary<string, string>();

        /// <summary>
        /// Later calls overwrite earlier ones, so a field name listed under two objects resolves to
        /// the last one.
        /// </summary>
        static void Names(string obj, params string[] fields)
        {
            foreach (string f in fields) Alias[f] = obj;
        }

        /// <summary>
        /// Fills Alias before any Build can use it. A "Class.field" key applies only to that field
        /// on that class or a class derived from it. For example, DrumImages.kick0 goes to Kick,
        /// while any other kick0 field is not aliased.
        /// </summary>
        static Scene()
        {
            // hideScript is aliased to Kick, so it gets the HideWhenCombining made on Kick.
            Names("Kick", "kickColorChange", "kAnim", "kickAnim", "hideScript", "DrumImages.kick0");
            Names("Snare", "snareColorChange", "sAnim", "snareAnim", "DrumImages.snare0");
            Names("Hihat", "hihatColorChange", "hAnim", "hihatAnim");
            Names("Tom1", "tom1ColorChange", "t1Anim", "tom1Anim", "DrumImages.tom1_0");
            Names("Tom2", "tom2ColorChange", "t2Anim", "tom2Anim", "DrumImages.tom2_0");
            Names("FloorTom", "floorTomColorChange", "fAnim", "floorAnim", "DrumImages.floor0");
            Names("RideBell", "rideBellColorChange", "bAnim", "rideBellAnim");
            Names("Crash", "crashColorChange", "crashAnim");
            Names("Ride", "rideColorChange", "rideAnim");
            Names("Kick-2", "k2", "k2Anim", "kickAnim2", "DrumImages.kick1");
            Names("Snare-2", "s2", "s2Anim", "snareAnim2", "DrumImages.snare1");
            Names("Hihat-2", "h2", "h2Anim", "hihatAnim2");
            Names("Tom1-2", "t12", "t12Anim", "tom1Anim2", "DrumImages.tom1_1");
            Names("Tom2-2", "t22", "t22Anim", "tom2Anim2", "DrumImages.tom2_1");
            Names("FloorTom-2", "f2", "f2Anim", "floorAnim2", "DrumImages.floor1");
            Names("RideBell-2", "b2", "b2Anim", "rideBellAnim2");
            Names("LeftStick", "leftStick", "ls", "lsAnim");
            Names("RightStick", "rightStick", "rsAnim");
            Names("LeftStick-2", "leftStick2", "ls2", "ls2Anim");
            Names("RightStick-2", "rightStick2", "rs2", "rs2Anim");
            Names("KickPedalR", "kickPedalR", "kpRAnim", "kickThreeDR", "rightPedalObj");
            Names("KickBeaterR", "kickBeaterR", "kbRAnim", "kickThreeDR2");
            Names("KickPedalL", "kickPedalL", "kpLAnim", "kickThreeDL", "leftPedalObj");
            Names("KickBeaterL", "kickBeaterL", "kbLAnim", "kickThreeDL2");
            Names("KickPedalR-2", "kickPedalR1", "kickPedalR2", "kpR2", "kpR2Anim", "kickThreeDR1P2", "rightPedalObj2");
            Names("KickBeaterR-2", "kickBeaterR1", "kickBeaterR2", "kbR2", "kbR2Anim", "kickThreeDR2P2");
            Names("KickPedalL-2", "kickPedalL1", "kickPedalL2", "kpL2", "kpL2Anim", "kickThreeDL1P2", "leftPedalObj2");
            Names("KickBeaterL-2", "kickBeaterL1", "kickBeaterL2", "kbL2", "kbL2Anim", "kickThreeDL2P2");
            Names("ritText", "ritNames", "ritName");
            Names("beatsScreen", "scroll");
            Names("Camera", "cam");
            Names("ManagerN", "man");
            Names("Stampede", "stampede");
            Names("NotificationsMain", "notificationsMain");
            Names("AdMob", "admob");
            // The class-qualified names keep SlowSpeed's playBtn and loopBtn apart from the
            // playBtn and loopBtn that guiParent holds.
            Names("slowPlayBtn", "SlowSpeed.playBtn");
            Names("slowLoopBtn", "SlowSpeed.loopBtn");
            // SavedCombis' okBtn and cancelBtn go to separate delete-dialog buttons rather than
            // the beatsSC ones.
            Names("delOkBtn", "SavedCombis.okBtn");
            Names("delCancelBtn", "SavedCombis.cancelBtn");
        }

        /// <summary>Panels and the buttons and labels on them (a name ending in digits stands for all its numbers).</summary>
        static readonly Dictionary<string, string[]> Parents = new Dictionary<string, string[]>
        {
            ["beatsScreen"] = new[] { "beatsSC" },
            ["beatsSC"] = new[] { "combineBtn", "savedBtn", "cat1Buttons", "cat2Buttons", "okBtn", "cancelBtn", "saveBtn", "check" },
            ["guiParent"] = new[] { "metronomeBtn", "loopBtn", "playBtn", "fullBtn", "halfBtn", "slowBtn", "stepsBtn", "stepsButton", "ritText" },
            ["stepsParent"] = new[] { "stepsText" },
            ["savedAreaObj"] = new[] { "savedName", "savedCheck", "delBtn", "delOkBtn", "delCancelBtn" },
            ["slowGUI"] = new[] { "listenBtn", "slowPlayBtn", "slowLoopBtn", "clickBtn" },
            ["changeParent"] = new[] { "funk1", "jazz1", "metal1", "rock1_1", "rock2_1" },
            ["soundChangeListen"] = new[] { "funk2", "jazz2", "metal2", "rock1_2", "rock2_2" },
        };

        /// <summary>Placeholder heights: each sample's one click is its own height, so a mix shows what landed.</summary>
        public static readonly Dictionary<string, float> Heights = new Dictionary<string, float>();

        /// <summary>
        /// Keyed by object name. Make overwrites, so a name made twice keeps the last object.
        /// </summary>
        static readonly Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>();
        /// <summary>
        /// These are switched on only at the end of Build, after wiring and parenting.
        /// </summary>
        static readonly List<GameObject> activeAtLoad = new List<GameObject>();

        /// <summary>
        /// The object is switched off before components are added. Its scripts therefore don't wake
        /// before their fields are wired.
        /// </summary>
        static GameObject Make(string name, bool active, params Type[] components)
        {
            var go = new GameObject(name);
            go.SetActive(false);
            foreach (Type t in components) go.AddComponent(t);
            objects[name] = go;
            if (active) activeAtLoad.Add(go);
            return go;
        }

        /// <summary>
        /// Finds a type by name in the game's assembly. An unknown name throws with that name and
        /// stops Build.
        /// </summary>
        static Type T(string name) => typeof(ManagerN).Assembly.GetType(name) ?? throw new ArgumentException(name);

        /// <summary>Builds "MainMenu"; it is also the loader that SceneManager.LoadScene calls.</summary>
        public static void Build()
        {
            // Both lists are reset so a second load makes fresh objects rather than reusing last
            // load's by name.
            objects.Clear();
            activeAtLoad.Clear();
            Make("Camera", true, typeof(Camera));
            Make("ManagerN", true, typeof(ManagerN));
            Make("SSNEw", true, typeof(SSNEw), typeof(AudioSource));
            Make("AnimationControl", true, typeof(AnimationControl), typeof(AudioSource));
            Make("CombineBeats", true, typeof(CombineBeats));
            Make("SavedCombis", true, typeof(SavedCombis));
            Make("ResolutionCheck", true, typeof(ResolutionCheck));
            Make("DrumImages", true, typeof(DrumImages));
            Make("NotificationsMain", true, typeof(NotificationsMain));
            Make("AdMob", true, typeof(AdmobScript)).tag = "AdMob";
            Make("androidAudio", false, typeof(NativeAudio));
            Make("slowObj", false, typeof(SlowSpeed), typeof(AudioSource));
            // Two sets of drums, sticks and pedals: the plain names are on at load, and the "-2"
            // copies stay off until something activates them.
            foreach (string set in new[] { "", "-2" })
            {
                bool first = set == "";
                Make("Kick" + set, first, typeof(GUITexture), typeof(Animation), typeof(KickAnim), typeof(HideWhenCombining));
                Make("Snare" + set, first, typeof(GUITexture), typeof(Animation), typeof(SnareAnim));
                Make("Hihat" + set, first, typeof(GUITexture), typeof(Animation), typeof(HihatAnim));
                Make("Tom1" + set, first, typeof(GUITexture), typeof(Animation), typeof(Tom1Anim));
                Make("Tom2" + set, first, typeof(GUITexture), typeof(Animation), typeof(Tom2Anim));
                Make("FloorTom" + set, first, typeof(GUITexture), typeof(Animation), typeof(FloorTomAnim));
                Make("RideBell" + set, first, typeof(GUITexture), typeof(Animation), typeof(RideBellAnim));
                Make("LeftStick" + set, first, typeof(Animation), typeof(MeshRenderer), typeof(LeftStickAnimationScript));
                Make("RightStick" + set, first, typeof(Animation), typeof(MeshRenderer), typeof(RightStickAnimationScript));
                Make("KickPedalR" + set, first, typeof(Animation), typeof(MeshRenderer), typeof(KickThreeDAnimR));
                Make("KickBeaterR" + set, first, typeof(Animation), typeof(MeshRenderer), typeof(KickThreeDAnimR));
                Make("KickPedalL" + set, first, typeof(Animation), typeof(MeshRenderer), typeof(KickThreeDAnimL));
                Make("KickBeaterL" + set, first, typeof(Animation), typeof(MeshRenderer), typeof(KickThreeDAnimL));
            }
            // Only the first kick keeps an enabled HideWhenCombining.
            objects["Kick-2"].GetComponent<HideWhenCombining>().enabled = false;
            // The click starts muted, as AnimationControl's isMetronome starts false.
            objects["AnimationControl"].GetComponent<AudioSource>().volume = 0f;
            // The second set's meshes start hidden. The stick scripts' Show and Hide later swap
            // them with the first set.
            foreach (GameObject go in objects.Values.Where(o => o.name.EndsWith("-2") && o.GetComponent<MeshRenderer>() != null))
                go.GetComponent<MeshRenderer>().enabled = false;
            // Crash and Ride are made after the loop, so they have no "-2" copy.
            Make("Crash", true, typeof(GUITexture), typeof(Animation), typeof(CrashAnim));
            Make("Ride", true, typeof(GUITexture), typeof(Animation), typeof(RideAnim));
            // Each fill and its steps object start off, their components found through T.
            foreach (string b in Beats)
            {
                Make(b, false, T(b));
                Make(StepsOf(b), false, T(StepsOf(b)));
            }
            // These counts must match the ranges in Array, which looks the names up in objects and
            // would throw on a missing one.
            for (int i = 0; i < 25; i++) Make("check" + i, false, typeof(Image), typeof(ChecksControl));
            for (int i = 0; i < 20; i++)
            {
                Make("savedCheck" + i, false, typeof(Image), typeof(ChecksControl));
                Make("savedName" + i, true, typeof(Text));
            }
            for (int i = 0; i < 25; i++) Make("listenBtn" + i, true, typeof(Image));
            // startSC has no components, so Show reports it as a panel.
            Make("startSC", true);
            Make("beatsScreen", true, typeof(ScrollRect));
            Make("ritText", true, typeof(Text));
            Make("stepsText", true, typeof(Text));
            // ToArray takes a snapshot because Resolve can Make new objects, which would change
            // the dictionary during the loop.
            foreach (GameObject go in objects.Values.ToArray())
                foreach (MonoBehaviour mb in go.GetComponents<MonoBehaviour>())
                    Wire(mb);
            // A child name matches exactly or after trailing digits are trimmed. For example,
            // "check12" and "savedName3" match "check" and "savedName". objects[p.Key] needs every
            // parent to exist by now, made by wiring a field that names it.
            foreach (var p in Parents)
                foreach (string child in p.Value)
                    foreach (GameObject go in objects.Values.Where(o => o.name == child || o.name.TrimEnd("0123456789".ToCharArray()) == child))
                        go.transform.parent = objects[p.Key].transform;
            // Panels that the scripts name are off at load, buttons and labels on.
            foreach (GameObject go in activeAtLoad) go.SetActive(true);
        }

        static void Wire(Component c)
        {
            // Only public instance fields are filled. NonSerialized and readonly fields are
            // skipped, and a null from Resolve leaves the field's own value.
            foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                if ((f.Attributes & (FieldAttributes.NotSerialized | FieldAttributes.InitOnly)) != 0) continue;
                object v = Resolve(c.GetType(), f);
                if (v != null) f.SetValue(c, v);
            }
        }

        static object Resolve(Type owner, FieldInfo f)
        {
            Type ft = f.FieldType;
            // Clips, sprites and textures are named after the field, so equal field names share
            // one clip height.
            if (ft == typeof(AudioClip)) return Clip(f.Name);
            if (ft == typeof(Sprite)) return new Sprite { name = f.Name };
            if (ft == typeof(Texture)) return new Texture { name = f.Name };
            // Arrays are handled before any alias. Only the known array fields are filled, the
            // rest stay as the class sets them.
            if (ft.IsArray) return Array(owner, f.Name, ft.GetElementType());
            // Other value types, such as numbers and strings, are not touched.
            if (ft != typeof(GameObject) && !typeof(Component).IsAssignableFrom(ft)) return null;
            string name = null;
            // Walks from the field's class up to MonoBehaviour, and the first "Class.field" alias
            // found wins.
            for (Type t = owner; name == null && t != typeof(MonoBehaviour); t = t.BaseType)
                Alias.TryGetValue(t.Name + "." + f.Name, out name);
            // Without an alias, a component type held by exactly one object goes to that object,
            // for example a ManagerN field. Transform and GameObject fields skip this step.
            // Otherwise the field name is taken as the object name.
            if (name == null && !Alias.TryGetValue(f.Name, out name))
            {
                GameObject[] holders = objects.Values.Where(o => o.GetComponent(ft) != null).ToArray();
                if (ft != typeof(Transform) && ft != typeof(GameObject) && holders.Length == 1) return As(holders[0], ft);
                name = f.Name;
            }
            // An unknown name is made on demand. Transform and GameObject fields get a bare
            // inactive object, shown as a panel. Image and Text fields get an active object. Other
            // types get an inactive one. Later fields with the same name reuse it.
            if (!objects.TryGetValue(name, out GameObject go))
                go = ft == typeof(Transform) || ft == typeof(GameObject) ? Make(name, false) : Make(name, ft == typeof(Image) || ft == typeof(Text), ft);
            return As(go, ft);
        }

        /// <summary>
        /// Gives the object itself, its transform, or the component of type t.
        /// </summary>
        static object As(GameObject go, Type t) => t == typeof(GameObject) ? go : t == typeof(Transform) ? go.transform : (object)go.GetComponent(t);

        /// <summary>
        /// Fixed lists by field name: beats and steps are the 25 fills, checks is 25 for
        /// CombineBeats and 20 for any other owner, texts is the 20 saved names, and images is the
        /// 25 listen buttons.
        /// </summary>
        static object Array(Type owner, string field, Type element)
        {
            string[] names;
            if (field == "beats") names = Beats;
            else if (field == "steps") names = Beats.Select(StepsOf).ToArray();
            else if (field == "checks") names = Enumerable.Range(0, owner == typeof(CombineBeats) ? 25 : 20).Select(i => (owner == typeof(CombineBeats) ? "check" : "savedCheck") + i).ToArray();
            else if (field == "texts") names = Enumerable.Range(0, 20).Select(i => "savedName" + i).ToArray();
            else if (field == "images") names = Enumerable.Range(0, 25).Select(i => "listenBtn" + i).ToArray();
            else return null;
            // The array is created with the field's element type, so SetValue stores each
            // looked-up component or object as it is.
            System.Array a = System.Array.CreateInstance(element, names.Length);
            for (int i = 0; i < names.Length; i++) a.SetValue(As(objects[names[i]], element), i);
            return a;
        }

        /// <summary>A stereo 44.1 kHz placeholder whose clicks are the sample's own height: one short click,
        /// or for a click clip ("click" and its tempo) a bar at that tempo with a click on each of its four beats.</summary>
        static AudioClip Clip(string name)
        {
            // Heights are given in first-use order, 0.01, 0.02 and so on. Build never clears
            // Heights, so they stay the same across loads.
            if (!Heights.TryGetValue(name, out float h)) Heights[name] = h = (Heights.Count + 1) / 100f;
            // The digits after "click" are the tempo: "click120" gives 120 and a bar of 44100 *
            // 240 / 120 = 88200 samples, which is 2 s at 0.5 s a beat. Without digits the name
            // gets a single short click.
            string bpm = name.StartsWith("click") ? new string(name.Substring(5).TakeWhile(char.IsDigit).ToArray()) : "";
            int bar = bpm == "" ? 0 : 44100 * 240 / int.Parse(bpm);
            // A plain clip is 2205 sample frames, 0.05 s. Since bar is 0 for it, all four beats
            // write the same first frame.
            AudioClip clip = AudioClip.Create(name, bpm == "" ? 2205 : bar, 2, 44100, false);
            // Both channels of the frame at each quarter bar get the height.
            for (int beat = 0; beat < 4; beat++) clip.data[2 * (beat * bar / 4)] = clip.data[2 * (beat * bar / 4) + 1] = h;
            return clip;
        }
    }
}
