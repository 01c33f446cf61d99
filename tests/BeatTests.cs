/*
 * Checks the drum screens in two ways. BeatTests runs command lines through a HostRun and reads
 * the printed lines, where + marks something shown or started and - something hidden or stopped.
 * BeatSceneTests calls Program in this process and inspects the engine's objects and static flags
 * directly. Its class sits in the in-process collection, so xUnit runs it one test at a time
 * alongside the other classes there, which share those statics. Each of its tests begins with
 * OpenBeatsList, which resets the flags it reads and restarts the scene.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Host;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Through the host: load a beat, play it, step mode; back is in BeatSceneTests.</summary>
public class BeatTests
{
    /// <summary>
    /// Each object that beat 1, Double Pump, animates, as two tests below expect; KickBeaterR and
    /// KickBeaterL are absent from the in-process Parts list further down.
    /// </summary>
    static readonly string[] DoublePumpParts = { "Kick", "Snare", "Hihat", "LeftStick", "RightStick", "KickPedalR", "KickBeaterR", "KickPedalL", "KickBeaterL" };

    /// <summary>The clicks (time, height) on an "audio SSNEw" line.</summary>
    static float[][] Clicks(List<string> lines, string start) =>
        lines.Single(l => l.StartsWith(start)).Split(" clicks ")[1].Split(' ')
            .Select(c => c.Split(':').Select(x => float.Parse(x, CultureInfo.InvariantCulture)).ToArray()).ToArray();

    /// <summary>The times of the clicks on an "audio SSNEw" line.</summary>
    static float[] Times(List<string> lines, string start) => Clicks(lines, start).Select(c => c[0]).ToArray();

    /// <summary>The lines printed after the first of the given commands.</summary>
    static List<string> AfterFirst(List<string> output, string command) =>
        output.Skip(output.IndexOf("> " + command) + 1).TakeWhile(l => !l.StartsWith("> ")).ToList();

    /// <summary>
    /// Beat 1 at the start tempo: the mixed track is Half, 3 s long, with sixteen clicks 3 / 16 =
    /// 0.1875 s apart, and every part plays 1_full at speed 0.5.
    /// </summary>
    [Fact]
    public void LoadMixesTheBeatsHitsAndBuildsItsPartsAnimations()
    {
        using var host = new HostRun();
        var o = host.Run("tap ManagerN.Beats", "tap ManagerN.LoadBeat 1", "wait 0.2", "tap AnimationControl.StartPlay");
        Assert.Contains("+ text ritText: Double Pump", HostRun.After(o, "tap ManagerN.LoadBeat 1"));
        var play = HostRun.After(o, "tap AnimationControl.StartPlay");
        // 80 BPM, the start tempo: Double Pump's 16 kicks over 3 s (Half in DoublePump.cs).
        Assert.Equal(new[] { 0f, .187f, .375f, .562f, .75f, .937f, 1.125f, 1.312f, 1.5f, 1.687f, 1.875f, 2.062f, 2.25f, 2.437f, 2.625f, 2.812f },
            Times(play, "+ audio SSNEw: Half 3s loop=False"));
        foreach (string part in DoublePumpParts) Assert.Contains("+ animation " + part + ": 1_full speed 0.5", play);
    }

    /// <summary>
    /// Speed 1 gives the Full track of 1.5 s with animations at speed 1, and speed 2 gives the
    /// Third track of 2 s at 0.75. The animation speed is 1.5 s divided by the track's length, as
    /// the 3 s Half track at 0.5 also shows.
    /// </summary>
    [Fact]
    public void PlayStopsAfterOnePassUnlessLoopedAndRestartsAtANewTempo()
    {
        using var host = new HostRun();
        var o = host.Run("tap ManagerN.Beats", "tap ManagerN.LoadBeat 1", "wait 0.2", "tap AnimationControl.ChangeSpeed 1",
            "tap AnimationControl.StartPlay", "wait 1.4", "wait 0.15", "tap AnimationControl.Loop", "tap AnimationControl.StartPlay",
            "tap AnimationControl.ChangeSpeed 2", "wait 4.5", "tap AnimationControl.LoopOff", "tap AnimationControl.Loop");
        // At 1.4 s, before the 1.5 s pass ends, nothing has stopped; 0.15 s later, at 1.55 s, the
        // unlooped track and its animations have.
        Assert.DoesNotContain(HostRun.After(o, "wait 1.4"), l => l.StartsWith("- "));
        var stop = HostRun.After(o, "wait 0.15");
        Assert.Contains(stop, l => l.StartsWith("- audio SSNEw: Full 1.5s loop=False"));
        Assert.Contains("- animation Kick: 1_full speed 1", stop);
        var slower = HostRun.After(o, "tap AnimationControl.ChangeSpeed 2");
        Assert.Contains(slower, l => l.StartsWith("+ audio SSNEw: Third 2s loop=True"));
        Assert.Contains(slower, l => l.StartsWith("+ audio AnimationControl: click120N "));
        Assert.Contains("+ animation Kick: 1_full speed 0.75", slower);
        // With looping on, 4.5 s covers more than two 2 s passes, and still nothing stops.
        Assert.DoesNotContain(HostRun.After(o, "wait 4.5"), l => l.StartsWith("- "));
        // Looping turned on again after LoopOff loops the click as well.
        Assert.Contains(HostRun.After(o, "tap AnimationControl.Loop"), l => l.StartsWith("+ audio AnimationControl: click120N 2s loop=True"));
    }

    /// <summary>
    /// ChangeStep 2 from step 1 lands on step 4, so moving back from the first step wraps to the
    /// last. InitStep then leaves step mode, and StartPlay plays the full 1.5 s beat.
    /// </summary>
    [Fact]
    public void StepsPlayOneStepWrapBackwardsAndInitStepReturnsToTheFullBeat()
    {
        using var host = new HostRun();
        var o = host.Run("tap ManagerN.Beats", "tap ManagerN.LoadBeat 1", "wait 0.2", "tap ManagerN.Steps", "wait 0.2",
            "tap AnimationControl.InitStep", "tap AnimationControl.ChangeSpeed 1", "tap AnimationControl.StartPlay",
            "tap AnimationControl.ChangeStep 2", "tap AnimationControl.InitStep", "tap AnimationControl.StartPlay");
        var step1 = AfterFirst(o, "tap AnimationControl.StartPlay");
        Assert.Equal(new[] { 0f, .187f, .375f }, Times(step1, "+ audio SSNEw: Step 1.5s"));
        foreach (string part in DoublePumpParts) Assert.Contains("+ animation " + part + ": step1 speed 1", step1);
        var step4 = HostRun.After(o, "tap AnimationControl.ChangeStep 2");
        Assert.Contains("+ text stepsText: Step: 4", step4);
        foreach (string part in DoublePumpParts) Assert.Contains("+ animation " + part + ": step4 speed 1", step4);
        var full = HostRun.After(o, "tap AnimationControl.StartPlay");
        Assert.Contains(full, l => l.StartsWith("+ audio SSNEw: Full 1.5s"));
        Assert.Contains("+ animation Kick: 1_full speed 1", full);
    }

    [Fact]
    public void SlowStepKeepsTheFullTempoStepsAccents()
    {
        using var host = new HostRun();
        var o = host.Run("tap ManagerN.Beats", "tap ManagerN.LoadBeat 3", "wait 0.2", "tap ManagerN.Steps", "wait 0.2",
            "tap AnimationControl.InitStep", "tap AnimationControl.StartPlay");
        // Procession's step one at 80 BPM: the kicks at .375 and .562 are Full()'s .187 at 0.6 and .281 at 1.
        var clicks = Clicks(HostRun.After(o, "tap AnimationControl.StartPlay"), "+ audio SSNEw: Step 3s").ToDictionary(c => c[0], c => c[1]);
        // Heights are looked up by click time, so the printed times must match exactly, and a
        // repeated time would make ToDictionary throw. Precision 2 compares the ratio rounded to
        // two decimal places, so 0.6 passes and 0.61 would not.
        Assert.Equal(0.6f, clicks[.375f] / clicks[.562f], 2);
    }
}

/// <summary>Looks inside the host's scene, in this process.</summary>
[Collection("in-process")]
public class BeatSceneTests
{
    static GameObject Go(string name) => Engine.All.First(g => g.name == name);

    /// <summary>
    /// Program.Run gives null for a command that worked; anything else fails the test and shows
    /// what came back.
    /// </summary>
    static void Run(params string[] lines)
    {
        foreach (string l in lines) Assert.Null(Program.Run(l));
    }

    /// <summary>A fresh "MainMenu" (it replaces what earlier tests left) on the beats list.</summary>
    static void OpenBeatsList()
    {
        // These statics outlive a scene, so they are cleared before Start rebuilds MainMenu.
        // Errors is cleared after Start, so later Assert.Empty checks see only this test's errors.
        CombineBeats.isCombine = ManagerN.isOnListen = ManagerN.isOnSavedArea = false;
        Program.Start();
        Engine.Errors.Clear();
        Run("tap ManagerN.Beats");
    }

    /// <summary>
    /// Parts and Used are parallel: the flag at index i says whether Parts[i] is used, so both must
    /// keep the same order and length, eleven each.
    /// </summary>
    static readonly string[] Parts = { "Kick", "Snare", "Hihat", "Tom1", "Tom2", "FloorTom", "RideBell", "LeftStick", "RightStick", "KickPedalR", "KickPedalL" };

    static bool[] Used() => new[] { KickAnim.isKick, SnareAnim.isSnare, HihatAnim.isHihat, Tom1Anim.isTom1, Tom2Anim.isTom2, FloorTomAnim.isFloor,
        RideBellAnim.isRideBell, LeftStickAnimationScript.isLstickUsed, RightStickAnimationScript.isRstickUsed, KickThreeDAnimR.isKickR, KickThreeDAnimL.isKickL };

    /// <summary>
    /// Clears every used flag, so that the next load alone decides which parts are checked.
    /// </summary>
    static void UseNone() => KickAnim.isKick = SnareAnim.isSnare = HihatAnim.isHihat = Tom1Anim.isTom1 = Tom2Anim.isTom2 = FloorTomAnim.isFloor =
        RideBellAnim.isRideBell = LeftStickAnimationScript.isLstickUsed = RightStickAnimationScript.isRstickUsed = KickThreeDAnimR.isKickR = KickThreeDAnimL.isKickL = false;

    /// <summary>Plays the current beat or step at each tempo: its track must hold clicks.</summary>
    static void AssertHeardAtEveryTempo(string what)
    {
        // Each of the three speeds is played and stopped in turn; Program.Clicks giving none for
        // the clip means the track is silent.
        foreach (int speed in new[] { 1, 2, 3 })
        {
            Run("tap AnimationControl.ChangeSpeed " + speed, "tap AnimationControl.StartPlay");
            AudioSource track = Go("SSNEw").GetComponent<AudioSource>();
            Assert.True(track.isPlaying && Program.Clicks(track.clip) != "none", what + " is silent at speed " + speed);
            Run("tap AnimationControl.StopPlay");
        }
    }

    /// <summary>Each part marked used has the clip, looping as the audio does, and every curve of it has keys.</summary>
    static void AssertUsedPartsHave(string clip, string what)
    {
        bool[] used = Used();
        for (int i = 0; i < Parts.Length; i++)
        {
            if (!used[i]) continue;
            AnimationState state = Go(Parts[i]).GetComponent<Animation>()[clip];
            Assert.True(state != null, what + ": " + Parts[i] + " has no " + clip);
            Assert.True(state.wrapMode == WrapMode.Loop, what + ": " + Parts[i] + " " + clip + " is " + state.wrapMode + " while its audio loops");
            foreach (var curve in state.clip.curves)
                Assert.True(curve.Value.length > 0, what + ": " + Parts[i] + " " + clip + " " + curve.Key + " has no keys");
        }
    }

    [Fact]
    public void EveryBeatAndEveryStepSoundsAndMovesItsParts()
    {
        OpenBeatsList();
        // Beats 1 to 25 are named by Scene.Beats at index id - 1. Engine.Errors is not cleared
        // between beats, so an error fails the check at the end of the beat that caused it.
        for (int id = 1; id <= 25; id++)
        {
            string beat = Scene.Beats[id - 1];
            UseNone();
            Run("tap ManagerN.LoadBeat " + id, "wait 0.2");
            AssertUsedPartsHave("1_full", beat);
            AssertHeardAtEveryTempo(beat);
            UseNone(); // from here the steps class marks its own parts
            Run("tap ManagerN.Steps", "wait 0.2", "tap AnimationControl.InitStep");
            // Steps 1 to stepMax - 1 are checked, with ChangeStep 1 moving on to the next step
            // after each one.
            for (int step = 1; step < AnimationControl.stepMax; step++)
            {
                AssertUsedPartsHave("step" + step, beat + " step " + step);
                AssertHeardAtEveryTempo(beat + " step " + step);
                Run("tap AnimationControl.ChangeStep 1");
            }
            Run("tap AnimationControl.InitStep", "tap ManagerN.BackBTN", "wait 0.1");
            Assert.Empty(Engine.Errors);
        }
    }

    /// <summary>Stampede's right stick stays on tom 2 in its steps: its position keys are its resting pose,
    /// not the keys another beat's steps left behind (Hidden's, opened just before).</summary>
    [Fact]
    public void StampedeStepsKeepTheRightStickAtItsRestingPose()
    {
        OpenBeatsList();
        Run("tap ManagerN.LoadBeat 24", "wait 0.2", "tap ManagerN.Steps", "wait 0.2", "tap ManagerN.BackBTN", "wait 0.1",
            "tap ManagerN.LoadBeat 25", "wait 0.2", "tap ManagerN.Steps", "wait 0.2");
        Vector3 rest = RightStickAnimationScript.RSstartingPos;
        AnimationClip step = Go("RightStick").GetComponent<Animation>()["step1"].clip;
        foreach (var (axis, value) in new[] { ("x", rest.x), ("y", rest.y), ("z", rest.z) })
        {
            Keyframe[] keys = step.curves.Single(c => c.Key.EndsWith("localPosition." + axis)).Value.keys;
            Assert.NotEmpty(keys);
            // Every key on each axis must equal the resting position exactly, with no tolerance.
            Assert.All(keys, k => Assert.Equal(value, k.value));
        }
    }

    /// <summary>
    /// The kick's last stereo frame is set to 0.5 on both channels, at 2 × last and 2 × last + 1 of
    /// the interleaved data. Mixed at time 0 into a track of 2 × 44100 values, that frame's right
    /// channel must arrive at 2 × last + 1.
    /// </summary>
    [Fact]
    public void MixingAddsTheWholeStereoSample()
    {
        OpenBeatsList();
        SSNEw mixer = Go("SSNEw").GetComponent<SSNEw>();
        AudioClip kick = mixer.sampleRef; // the kick of the metronome kit, loaded at the start
        int last = kick.samples - 1;
        kick.data[2 * last] = kick.data[2 * last + 1] = 0.5f;
        mixer.PCMAll = new float[2 * 44100];
        mixer.CompositeSampleOntoTrack(0f, 1f);
        Assert.Equal(0.5f, mixer.PCMAll[2 * last + 1]);
    }

    [Fact]
    public void EscapeOnTheDrumsStopsDeletesTheTracksAndReturnsToTheListAtItsScroll()
    {
        OpenBeatsList();
        // The list is scrolled to 0.25 before the beat opens; Escape must bring the list back at
        // that position.
        Go("beatsScreen").GetComponent<ScrollRect>().verticalNormalizedPosition = 0.25f;
        Run("tap ManagerN.LoadBeat 3", "wait 0.2", "tap AnimationControl.StartPlay");
        AudioClip track = Go("SSNEw").GetComponent<AudioSource>().clip;
        Run("key Escape", "wait 0.1");
        // track was read before Escape, so this checks that clip object itself, not whatever the
        // source holds now.
        Assert.True(track == null, "the played track is destroyed");
        Assert.False(AnimationControl.isPlay);
        Assert.True(Go("beatsSC").activeInHierarchy && !Go("drums2D").activeInHierarchy);
        Assert.Equal(0.25f, Go("beatsScreen").GetComponent<ScrollRect>().verticalNormalizedPosition);
        Assert.Empty(Engine.Errors);
    }
}
