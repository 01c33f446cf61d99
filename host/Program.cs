// The start: does the engine's part for the drum-beat game. It builds "MainMenu", runs a second of
// frames, then reads one command a line (standard input, or the file named as the argument) and
// prints what changed on the screen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using Assets.SimpleAndroidNotifications;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    /// <summary>
    /// Runs the game without a device. Start builds the scene and runs its first second. Main then
    /// passes each command line to Run and prints the engine log it produced. After that it prints
    /// the difference between Show's screen lines taken before and after the command.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// One frame's length in seconds. Every command that changes something advances at least
        /// one frame of this length, and wait advances in steps of it.
        /// </summary>
        const float FrameTime = 0.02f;

        public static int Main(string[] args)
        {
            // With a file argument the commands come from that file, so a whole session can be
            // replayed from a script.
            TextReader input = args.Length > 0 ? new StreamReader(args[0]) : Console.In;
            Start();
            Console.WriteLine("started");
            // Messages logged during the load are printed before the first screen.
            Print(TakeLog());
            Print(Show());
            string line;
            while ((line = input.ReadLine()) != null)
            {
                // "quit" leaves the loop but still reaches the PlayerPrefs.Save below. Blank lines
                // and lines starting with # are skipped without an echo or a frame.
                if (line.Trim() == "quit") break;
                if (line.Trim().Length == 0 || line.TrimStart().StartsWith("#")) continue;
                Console.WriteLine("> " + line.Trim());
                // The snapshot is taken before the command so the diff holds only what this
                // command changed.
                List<string> before = Show();
                string answer = Run(line);
                if (answer != null) Console.WriteLine(answer);
                Print(TakeLog());
                // For "show" the whole snapshot is printed rather than a diff. Show runs no frame,
                // so the snapshot is already the current screen.
                if (line.Trim() == "show")
                    Print(before);
                else
                {
                    List<string> after = Show();
                    // Removed lines come first, then added ones. For example, before [a, a, b] and
                    // after [a, b, c] print "- a" and then "+ c".
                    Print(Minus(before, after).Select(l => "- " + l));
                    Print(Minus(after, before).Select(l => "+ " + l));
                }
            }
            PlayerPrefs.Save();
            return 0;
        }

        /// <summary>The lines of a that b lacks, a repeated line counted as often as it stands.</summary>
        static IEnumerable<string> Minus(List<string> a, List<string> b)
        {
            // Works on a copy of b, so each line of a cancels at most one equal line of b. For
            // example, a [x, x] and b [x] give [x].
            var rest = new List<string>(b);
            // ToList runs the query at once. The lambda empties rest as it goes, so a lazy query
            // would give a different answer each time it was enumerated.
            return a.Where(l => !rest.Remove(l)).ToList();
        }

        static void Print(IEnumerable<string> lines)
        {
            foreach (string l in lines) Console.WriteLine(l);
        }

        /// <summary>Loads the scene (in place of any other) and runs its first second, as the engine does at launch.</summary>
        public static void Start(Action loader = null)
        {
            // Engine.SceneLoader is what LoadScene calls. A caller can pass its own loader,
            // otherwise Scene.Build is used.
            Engine.SceneLoader = loader ?? Scene.Build;
            UnityEngine.SceneManagement.SceneManager.LoadScene("MainMenu");
            // Runs one second plus one frame's length in FrameTime steps, so the frame that lands
            // at the one-second mark is included.
            Engine.Run(1f + FrameTime, FrameTime);
        }

        /// <summary>Carries out one command; returns a message for a command it can't take.</summary>
        public static string Run(string line)
        {
            // Empty entries are dropped, so extra spaces between words do no harm: "tap  X.Y   3"
            // becomes [tap, X.Y, 3].
            string[] w = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (w.Length == 0) return null;
            switch (w[0])
            {
                // A case whose when-guard fails leaves the switch and falls to the unknown-command
                // message. Examples are "wait abc" and "focus maybe".
                case "tap" when w.Length >= 2:
                    return Tap(w[1], w.Skip(2).ToArray());
                // Enum.TryParse is case-sensitive here, so only the exact KeyCode name, such as
                // Escape, matches.
                case "key" when w.Length == 2 && Enum.TryParse(w[1], out KeyCode key):
                    Engine.PressKey(key);
                    Engine.Tick(FrameTime);
                    return null;
                // The invariant culture makes "0.5" parse the same on every machine. wait runs
                // only the given time, with no extra frame.
                case "wait" when w.Length == 2 && float.TryParse(w[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float s):
                    Engine.Run(s, FrameTime);
                    return null;
                case "focus" when w.Length == 2 && (w[1] == "on" || w[1] == "off"):
                    // Each handler gets the flag, then one frame runs so the reactions reach the
                    // screen.
                    Engine.Broadcast("OnApplicationFocus", w[1] == "on");
                    Engine.Tick(FrameTime);
                    return null;
                case "pause" when w.Length == 2 && (w[1] == "on" || w[1] == "off"):
                    Engine.Broadcast("OnApplicationPause", w[1] == "on");
                    Engine.Tick(FrameTime);
                    return null;
                case "show" when w.Length == 1:
                    return null;
            }
            return "unknown command: " + line.Trim() + " (tap <Component>.<Method> [int], key Escape, wait <s>, focus on|off, pause on|off, show, quit)";
        }

        /// <summary>A button's OnClick: the public method of the scene component, then a frame.</summary>
        static string Tap(string target, string[] args)
        {
            // The target needs exactly one dot: "ManagerN.Ready" splits into two parts, but
            // "A.B.C" is rejected.
            string[] parts = target.Split('.');
            if (parts.Length != 2) return "tap needs <Component>.<Method>";
            // Only components on active objects count, so a script on a switched-off panel can't
            // be tapped. The first component whose short type name matches wins.
            MonoBehaviour mb = Engine.All.Where(go => go.activeInHierarchy)
                .SelectMany(go => go.GetComponents<MonoBehaviour>()).FirstOrDefault(c => c.GetType().Name == parts[0]);
            if (mb == null) return "no active " + parts[0] + " in the scene";
            // The overload is picked by name and parameter count only. Every argument is then
            // passed as an int.
            MethodInfo m = mb.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public)
                .FirstOrDefault(x => x.Name == parts[1] && x.GetParameters().Length == args.Length);
            if (m == null) return parts[0] + " has no public " + parts[1] + " taking " + args.Length + " argument(s)";
            object[] values = new object[args.Length];
            for (int i = 0; i < args.Length; i++)
            {
                // A bad argument returns before the call, so no frame runs and nothing changes.
                if (!int.TryParse(args[i], out int v)) return "argument " + args[i] + " is not a whole number";
                values[i] = v;
            }
            try
            {
                m.Invoke(mb, values);
            }
            catch (TargetInvocationException e)
            {
                // An exception thrown inside the called method is logged, as the engine logs a
                // script error. The frame below still runs.
                Debug.LogException(e.InnerException);
            }
            Engine.Tick(FrameTime);
            return null;
        }

        static List<string> TakeLog()
        {
            // Each log line is prefixed and then cleared, so it is printed exactly once.
            List<string> lines = Engine.Log.Select(l => "log: " + l).ToList();
            Engine.Log.Clear();
            return lines;
        }

        /// <summary>
        /// Up to three decimals, invariant culture: 2 gives "2" and 1.23456 gives "1.235".
        /// </summary>
        static string F(float f) => f.ToString("0.###", CultureInfo.InvariantCulture);

        /// <summary>What the screen shows, a fact a line.</summary>
        public static List<string> Show()
        {
            var lines = new List<string>();
            foreach (GameObject go in Engine.All.Where(g => g.activeInHierarchy))
            {
                // An object whose single component is its transform is reported as a panel.
                if (go.GetComponents<Component>().Length == 1) lines.Add("panel " + go.name);
                Text text = go.GetComponent<Text>();
                // Labels with empty text are left out.
                if (text != null && text.text != "") lines.Add("text " + go.name + ": " + text.text);
                ScrollRect scroll = go.GetComponent<ScrollRect>();
                if (scroll != null) lines.Add("list " + go.name + " scrolled to " + F(scroll.verticalNormalizedPosition));
                Image img = go.GetComponent<Image>();
                if (img != null) lines.Add("button " + go.name + ": " + img.color + (img.sprite != null ? " " + img.sprite.name : ""));
                AudioSource a = go.GetComponent<AudioSource>();
                // Only playing sources are listed. Their clicks show which sample heights, as set
                // by Scene.Clip, ended up in the clip.
                if (a != null && a.isPlaying)
                    lines.Add("audio " + go.name + ": " + a.clip.name + " " + F(a.clip.length) + "s loop=" + a.loop + " volume=" + F(a.volume) + " clicks " + Clicks(a.clip));
                Animation an = go.GetComponent<Animation>();
                if (an != null)
                    foreach (AnimationState st in an.States.Where(s => s.enabled))
                        lines.Add("animation " + go.name + ": " + st.name + " speed " + F(st.speed));
            }
            // Ads, the loaded native kit and the scheduled notifications are static state, so they
            // are reported whatever objects are active.
            lines.Add("banner " + (AdmobScript.BannerShown ? "shown" : "hidden") + ", interstitials shown " + AdmobScript.IntersShown);
            lines.Add("drum kit loaded on the device: " + (NativeAudio.LoadedKit > 0 ? NativeAudio.LoadedKit.ToString() : "none"));
            foreach (var n in NotificationManager.Scheduled)
                lines.Add("notification in " + n.Delay + ": " + n.Title + ": " + n.Message + (n.Repeat ? " (repeats)" : ""));
            return lines;
        }

        /// <summary>The times and heights of the clicks in a clip's left channel.</summary>
        public static string Clicks(AudioClip clip)
        {
            var parts = new List<string>();
            for (int i = 0; i < clip.samples; i++)
            {
                // Samples are interleaved by channel, so the left value of sample i sits at i *
                // channels.
                float v = clip.data[i * clip.channels];
                // A click is recorded only where a nonzero value follows a zero (or starts the
                // clip), so a long run of equal values counts once. For a "click120" clip with
                // height h there are clicks at samples 0, 22050, 44100 and 66150. At 44100 Hz this
                // prints "0:h 0.5:h 1:h 1.5:h".
                if (v != 0f && (i == 0 || clip.data[(i - 1) * clip.channels] == 0f))
                    parts.Add(F((float)i / clip.frequency) + ":" + F(v));
            }
            return parts.Count == 0 ? "none" : string.Join(" ", parts);
        }
    }
}
