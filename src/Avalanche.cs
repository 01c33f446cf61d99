/*
 * Builds one drum pattern and its animation data. In Start, Full, Half and Third first composite
 * the kick, snare, bell and tom1 samples onto three tracks, each with its own timing. Start then
 * builds a pair of pulse curves for each drum and keyframe arrays for both sticks and both kick
 * pedals, passes them all to animControl and calls AnimInfoReceived. A non-zero CombineBeats start
 * offset shifts every pattern and adds zero keys before it. CombineBeats.isCombine changes the
 * array sizes, the closing poses and how the finished audio is handed on; Awake has to run first
 * to raise the instrument flags and copy the starting poses.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

/// <summary>
/// Uses SSref, Set() and the pose and keyframe fields (spl, srl, ksRotX and the rest) inherited
/// from BaseFillsNew without declaring them. Every timing table below is written as if the pattern
/// starts at 0; the offsets on CombineBeats move it.
/// </summary>
public class Avalanche : BaseFillsNew
{

    /// <summary>
    /// Receives every curve and keyframe array built in Start. Awake writes to it with no null
    /// check, so it must be set before this component wakes.
    /// </summary>
    public AnimationControl animControl;


    /// <summary>
    /// Kick pulse curve and its companion: the first goes between 0 and 1 and the second follows
    /// the same times between 0 and z.
    /// </summary>
    AnimationCurve curve = new AnimationCurve();
    AnimationCurve curve90 = new AnimationCurve();
    /// <summary>
    /// Snare pair: curve1 goes between 0 and 1 and curve10 between 0 and x, on the same times.
    /// </summary>
    AnimationCurve curve1 = new AnimationCurve();
    AnimationCurve curve10 = new AnimationCurve();
    /// <summary>
    /// Bell pair: curve2 goes between 0 and 1 and curve20 between 0 and z.
    /// </summary>
    AnimationCurve curve2 = new AnimationCurve();
    AnimationCurve curve20 = new AnimationCurve();
    /// <summary>
    /// Tom1 pair: curve3 goes between 0 and 1 and curve30 between 0 and x.
    /// </summary>
    AnimationCurve curve3 = new AnimationCurve();
    AnimationCurve curve30 = new AnimationCurve();

    /// <summary>
    /// Peak value of the second kick and bell curves (curve90, curve20), used in place of 1 on
    /// every "on" key.
    /// </summary>
    float z = 0.04f;
    /// <summary>
    /// Peak value of the second snare and tom1 curves (curve10, curve30), used in place of 1 on
    /// every "on" key.
    /// </summary>
    float x = .05f;


    /// <summary>
    /// Runs before Start. It raises the instrument flags, runs Set(), and publishes this pattern's
    /// starting stick and pedal poses to the static fields that other scripts read.
    /// </summary>
    void Awake()
    {
        // The track duration is reset only for a standalone pattern. In combine mode this call is
        // skipped, so the duration set up elsewhere is left in place.
        if (!CombineBeats.isCombine)
        {
            SSref.TrackDurAssign(0);
        }
        
        
        // Marks each instrument and both sticks and both kick pedals as used by this pattern.
        // These are static flags, so they stay set for every other reader after this object wakes.
        KickAnim.isKick = true;
        SnareAnim.isSnare = true;
        RideBellAnim.isRideBell = true;
        Tom1Anim.isTom1 = true;
        RightStickAnimationScript.isRstickUsed = true;
        LeftStickAnimationScript.isLstickUsed = true;
        KickThreeDAnimL.isKickL = true;
        KickThreeDAnimR.isKickR = true;
        // Set() runs before any inherited pose such as spl, srl, rbpr or LPU is read below, so
        // whatever it assigns is what gets copied out.
        Set();
        // The starting stick poses are published only when the pattern begins at time 0. A pattern
        // placed later in a combined sequence leaves the values written by an earlier one.
        if (CombineBeats.timeBeinningF == 0)
        {

            LeftStickAnimationScript.LSstartingPos = spl;
            LeftStickAnimationScript.LSstartingRot = srl;
            RightStickAnimationScript.RSstartingPos = rbpr;
            RightStickAnimationScript.RSstartingRot = rbrur;
        }

        

        // Both sticks are flagged as moving before Start builds their keyframes.
        animControl.isLeftStickMoving = true;
        animControl.isRightStickMoving = true;
        // The raised pedal rotations (LPU, LBU, RPU, RBU) become the starting rotations on
        // ManagerN for the four kick-pedal parts.
        ManagerN.kpLStartRot = LPU;
        ManagerN.kbLStartRot = LBU;
        ManagerN.kpRStartRot = RPU;
        ManagerN.kbRStartRot = RBU;
    }


    /// <summary>
    /// Builds the audio first, then all animation data in this order: drum curves, left stick,
    /// right stick, right kick (two parts), left kick (two parts). It ends by setting the
    /// CombineBeats pedal flags and calling AnimInfoReceived.
    /// </summary>
    void Start()
    {
        // Half queues Assign with Invoke, so the audio hand-off happens after this whole Start
        // method has returned, not between these calls.
        Full();
        Half();
        Third();

        // Only the Full offset (timeBeinningF) is used for the animation. Half and Third read
        // their own offsets, but only for audio.
        float time = CombineBeats.timeBeinningF;
        //KICK
        curve = new AnimationCurve();

        // Indices 0–23 are four keys per hit for six kick hits (0, 0.25, 0.5, 0.75, 0.875, 1.0).
        // Index 23 is the rest at 1.5, index 24 is the end of a combined sequence, and index 25 is
        // the lead-in before an offset start.
        float[] kickTime = new float[26];
        kickTime[0] = 0;
        kickTime[1] = 0.02f;
        kickTime[2] = 0.04f;
        kickTime[3] = 0.23f;
        kickTime[4] = 0.25f;
        kickTime[5] = 0.27f;
        kickTime[6] = 0.29f;
        kickTime[7] = 0.48f;
        kickTime[8] = 0.5f;
        kickTime[9] = 0.52f;
        kickTime[10] = 0.54f;
        kickTime[11] = 0.73f;
        kickTime[12] = 0.75f;
        kickTime[13] = 0.77f;
        kickTime[14] = 0.79f;
        // The extra 0.855–0.915 pulse matches the 0.875 kick in Full, which is composited with 0.6
        // instead of 1.
        kickTime[15] = 0.855f;
        kickTime[16] = 0.875f;
        kickTime[17] = 0.895f;
        kickTime[18] = 0.915f;
        kickTime[19] = 0.98f;
        kickTime[20] = 1f;
        kickTime[21] = 1.02f;
        kickTime[22] = 1.04f;
        kickTime[23] = 1.5f;
        // With totalToCombine = 2 this is 3.0, so in combine mode the curve stays at 0 from 1.5
        // until 3.0.
        kickTime[24] = 1.5f * CombineBeats.totalToCombine;
        // Key placed 0.02 before the shifted start. It gives the first hit the same 0.02 rise the
        // later hits get, for example from 0.23 to 0.25.
        kickTime[25] = time - 0.02f;

        // Example with time = 3: kickTime[4] goes from 0.25 to 3.25 and kickTime[25] is 2.98, so
        // the curve stays at 0 from 0 to 2.98 and reaches 1 at 3.0.
        if (time != 0)
        {
            // Length − 2 leaves the last two entries unshifted: the combine end, which is already
            // absolute, and the lead-in, which already includes time.
            for (int i = 0; i < kickTime.Length - 2; i++)
            {
                kickTime[i] = kickTime[i] + time;
            }
            // The key at 0 holds the curve at 0 until the shifted pattern begins. AddKey keeps
            // keys in time order, so these keys can be added before the pattern keys.
            curve.AddKey(0, 0);
            curve90.AddKey(0, 0);
            curve.AddKey(kickTime[25], 0);
            curve90.AddKey(kickTime[25], 0);
        }

        // The combine end key keeps the curve at 0 from the end of this pattern to the end of the
        // combined sequence.
        if (CombineBeats.isCombine)
        {
            curve.AddKey(kickTime[24], 0);
            curve90.AddKey(kickTime[24], 0);
        }

        //kick
        curve.AddKey(kickTime[0], 1);
        // Each hit is four keys: at 1 on the hit and 0.02 after it, back to 0 at 0.04, and held at
        // 0 until 0.02 before the next hit.
        curve.AddKey(kickTime[1], 1);
        curve.AddKey(kickTime[2], 0);
        curve.AddKey(kickTime[3], 0);
        curve.AddKey(kickTime[4], 1);
        curve.AddKey(kickTime[5], 1);
        curve.AddKey(kickTime[6], 0);
        curve.AddKey(kickTime[7], 0);
        curve.AddKey(kickTime[8], 1);
        curve.AddKey(kickTime[9], 1);
        curve.AddKey(kickTime[10], 0);
        curve.AddKey(kickTime[11], 0);
        curve.AddKey(kickTime[12], 1);
        curve.AddKey(kickTime[13], 1);
        curve.AddKey(kickTime[14], 0);
        curve.AddKey(kickTime[15], 0);
        curve.AddKey(kickTime[16], 1);
        curve.AddKey(kickTime[17], 1);
        curve.AddKey(kickTime[18], 0);
        curve.AddKey(kickTime[19], 0);
        curve.AddKey(kickTime[20], 1);
        curve.AddKey(kickTime[21], 1);
        curve.AddKey(kickTime[22], 0);
        curve.AddKey(kickTime[23], 0);

        //90
        curve90.AddKey(kickTime[0], z);
        // Same times as curve, with z (0.04) in place of 1, so the two curves move together.
        curve90.AddKey(kickTime[1], z);
        curve90.AddKey(kickTime[2], 0);
        curve90.AddKey(kickTime[3], 0);
        curve90.AddKey(kickTime[4], z);
        curve90.AddKey(kickTime[5], z);
        curve90.AddKey(kickTime[6], 0);
        curve90.AddKey(kickTime[7], 0);
        curve90.AddKey(kickTime[8], z);
        curve90.AddKey(kickTime[9], z);
        curve90.AddKey(kickTime[10], 0);
        curve90.AddKey(kickTime[11], 0);
        curve90.AddKey(kickTime[12], z);
        curve90.AddKey(kickTime[13], z);
        curve90.AddKey(kickTime[14], 0);
        curve90.AddKey(kickTime[15], 0);
        curve90.AddKey(kickTime[16], z);
        curve90.AddKey(kickTime[17], z);
        curve90.AddKey(kickTime[18], 0);
        curve90.AddKey(kickTime[19], 0);
        curve90.AddKey(kickTime[20], z);
        curve90.AddKey(kickTime[21], z);
        curve90.AddKey(kickTime[22], 0);
        curve90.AddKey(kickTime[23], 0);

        // The kick curve pair is passed on here.
        animControl.AssignKick(curve, curve90);


        //SNARE
        float[] snareTime = new float[12];

        // The snare hits at 0.375 and 1.125, matching the snare samples in Full. Each rises over
        // 0.02, holds for 0.05 and falls over 0.05.
        snareTime[0] = 0;
        snareTime[1] = 0.355f;
        snareTime[2] = 0.375f;
        snareTime[3] = 0.425f;
        snareTime[4] = 0.475f;
        snareTime[5] = 1.105f;
        snareTime[6] = 1.125f;
        snareTime[7] = 1.175f;
        snareTime[8] = 1.225f;
        snareTime[9] = 1.5f;
        // Combine end for the snare, fixed at 3 rather than scaled by totalToCombine like the
        // other drums. It is also not shifted by time.
        snareTime[10] = 3f;
        snareTime[11] = time - 0.02f;

        if (time != 0)
        {
            // The same shift as the kick: every entry except the combine end (10) and the lead-in
            // (11) moves by time.
            for (int i = 0; i < snareTime.Length - 2; i++)
            {
                snareTime[i] = snareTime[i] + time;
            }
            curve1.AddKey(0, 0);
            curve10.AddKey(0, 0);
            curve1.AddKey(snareTime[11], 0);
            curve10.AddKey(snareTime[11], 0);
        }

        if (CombineBeats.isCombine)
        {
            curve1.AddKey(snareTime[10], 0);
            curve10.AddKey(snareTime[10], 0);
        }

        //snare
        curve1.AddKey(snareTime[0], 0);
        // Zero up to 0.355, so the first snare pulse starts from rest. For example, between 0.355
        // and 0.375 the value rises from 0 to 1.
        curve1.AddKey(snareTime[1], 0);
        curve1.AddKey(snareTime[2], 1);
        curve1.AddKey(snareTime[3], 1);
        curve1.AddKey(snareTime[4], 0);
        curve1.AddKey(snareTime[5], 0);
        curve1.AddKey(snareTime[6], 1);
        curve1.AddKey(snareTime[7], 1);
        curve1.AddKey(snareTime[8], 0);
        curve1.AddKey(snareTime[9], 0);

        //F
        curve10.AddKey(snareTime[0], 0);
        // Same times as curve1, with x (0.05) as the peak.
        curve10.AddKey(snareTime[1], 0);
        curve10.AddKey(snareTime[2], x);
        curve10.AddKey(snareTime[3], x);
        curve10.AddKey(snareTime[4], 0);
        curve10.AddKey(snareTime[5], 0);
        curve10.AddKey(snareTime[6], x);
        curve10.AddKey(snareTime[7], x);
        curve10.AddKey(snareTime[8], 0);
        curve10.AddKey(snareTime[9], 0);

        // The snare curve pair is passed on here.
        animControl.AssignSnare(curve1, curve10);

        //BELL
        float[] bellTime = new float[22];

        // Bell hits at 0, 0.25, 0.5, 0.75 and 1.0, the same times as the bell samples in Full.
        // Each holds at 1 for 0.03 and takes 0.03 to fall.
        bellTime[0] = 0;
        bellTime[1] = 0.03f;
        bellTime[2] = 0.06f;
        bellTime[3] = 0.23f;
        bellTime[4] = 0.25f;
        bellTime[5] = 0.28f;
        bellTime[6] = 0.31f;
        bellTime[7] = 0.48f;
        bellTime[8] = 0.5f;
        bellTime[9] = 0.53f;
        bellTime[10] = 0.56f;
        bellTime[11] = 0.73f;
        bellTime[12] = 0.75f;
        bellTime[13] = 0.78f;
        bellTime[14] = 0.81f;
        bellTime[15] = 0.98f;
        bellTime[16] = 1f;
        bellTime[17] = 1.03f;
        bellTime[18] = 1.06f;
        bellTime[19] = 1.5f;
        // Index 20 is the combine end and index 21 the lead-in; neither is shifted below.
        bellTime[20] = 1.5f * CombineBeats.totalToCombine;
        bellTime[21] = time - 0.02f;


        if (time != 0)
        {
            // Shifts indices 0–19 by time, the same way as the kick.
            for (int i = 0; i < bellTime.Length - 2; i++)
            {
                bellTime[i] = bellTime[i] + time;
            }
            curve2.AddKey(0, 0);
            curve20.AddKey(0, 0);
            curve2.AddKey(bellTime[21], 0);
            curve20.AddKey(bellTime[21], 0);
        }

        if (CombineBeats.isCombine)
        {
            curve2.AddKey(bellTime[20], 0);
            curve20.AddKey(bellTime[20], 0);
        }

        //bell
        curve2.AddKey(bellTime[0], 1);
        // The pattern is at 1 from 0 to 0.03, falls to 0 by 0.06, and rises again from 0.23, five
        // hits in all.
        curve2.AddKey(bellTime[1], 1);
        curve2.AddKey(bellTime[2], 0);
        curve2.AddKey(bellTime[3], 0);
        curve2.AddKey(bellTime[4], 1);
        curve2.AddKey(bellTime[5], 1);
        curve2.AddKey(bellTime[6], 0);
        curve2.AddKey(bellTime[7], 0);
        curve2.AddKey(bellTime[8], 1);
        curve2.AddKey(bellTime[9], 1);
        curve2.AddKey(bellTime[10], 0);
        curve2.AddKey(bellTime[11], 0);
        curve2.AddKey(bellTime[12], 1);
        curve2.AddKey(bellTime[13], 1);
        curve2.AddKey(bellTime[14], 0);
        curve2.AddKey(bellTime[15], 0);
        curve2.AddKey(bellTime[16], 1);
        curve2.AddKey(bellTime[17], 1);
        curve2.AddKey(bellTime[18], 0);
        curve2.AddKey(bellTime[19], 0);

        //90
        curve20.AddKey(bellTime[0], z);
        // Same times as curve2, with z as the peak.
        curve20.AddKey(bellTime[1], z);
        curve20.AddKey(bellTime[2], 0);
        curve20.AddKey(bellTime[3], 0);
        curve20.AddKey(bellTime[4], z);
        curve20.AddKey(bellTime[5], z);
        curve20.AddKey(bellTime[6], 0);
        curve20.AddKey(bellTime[7], 0);
        curve20.AddKey(bellTime[8], z);
        curve20.AddKey(bellTime[9], z);
        curve20.AddKey(bellTime[10], 0);
        curve20.AddKey(bellTime[11], 0);
        curve20.AddKey(bellTime[12], z);
        curve20.AddKey(bellTime[13], z);
        curve20.AddKey(bellTime[14], 0);
        curve20.AddKey(bellTime[15], 0);
        curve20.AddKey(bellTime[16], z);
        curve20.AddKey(bellTime[17], z);
        curve20.AddKey(bellTime[18], 0);
        curve20.AddKey(bellTime[19], 0);


        // The bell curve pair is passed on here.
        animControl.AssignBell(curve2, curve20);


        //TOM1
        float[] t1Time = new float[12];
        // Tom1 stays at 0 until 1.23. Its two hits at 1.25 and 1.375 match the tom1 samples in
        // Full.
        t1Time[0] = 0;
        t1Time[1] = 1.23f;
        t1Time[2] = 1.25f;
        t1Time[3] = 1.27f;
        t1Time[4] = 1.29f;
        t1Time[5] = 1.355f;
        t1Time[6] = 1.375f;
        t1Time[7] = 1.395f;
        t1Time[8] = 1.415f;
        t1Time[9] = 1.5f;
        t1Time[10] = 1.5f * CombineBeats.totalToCombine;
        // Lead-in 0.02 before the shifted start, as for the other drums.
        t1Time[11] = time - 0.02f;

        if (time != 0)
        {
            // Shifts indices 0–9 by time, leaving the combine end and the lead-in as they are.
            for (int i = 0; i < t1Time.Length - 2; i++)
            {
                t1Time[i] = t1Time[i] + time;
            }
            curve3.AddKey(0, 0);
            curve30.AddKey(0, 0);
            curve3.AddKey(t1Time[11], 0);
            curve30.AddKey(t1Time[11], 0);
        }

        if (CombineBeats.isCombine)
        {
            curve3.AddKey(t1Time[10], 0);
            curve30.AddKey(t1Time[10], 0);
        }

        //tom1
        curve3.AddKey(t1Time[0], 0);
        // The first key is at 0 and the curve stays flat until 1.23, so this drum is silent for
        // most of the pattern.
        curve3.AddKey(t1Time[1], 0);
        curve3.AddKey(t1Time[2], 1);
        curve3.AddKey(t1Time[3], 1);
        curve3.AddKey(t1Time[4], 0);
        curve3.AddKey(t1Time[5], 0);
        curve3.AddKey(t1Time[6], 1);
        curve3.AddKey(t1Time[7], 1);
        curve3.AddKey(t1Time[8], 0);
        curve3.AddKey(t1Time[9], 0);

        //F
        curve30.AddKey(t1Time[0], 0);
        // Same times as curve3, with x as the peak.
        curve30.AddKey(t1Time[1], 0);
        curve30.AddKey(t1Time[2], x);
        curve30.AddKey(t1Time[3], x);
        curve30.AddKey(t1Time[4], 0);
        curve30.AddKey(t1Time[5], 0);
        curve30.AddKey(t1Time[6], x);
        curve30.AddKey(t1Time[7], x);
        curve30.AddKey(t1Time[8], 0);
        curve30.AddKey(t1Time[9], 0);

        // The tom1 curve pair is passed on here.
        animControl.AssignTom1(curve3, curve30);

        // LSTICK

        if (CombineBeats.isCombine)
        {
            // Left-stick rotation arrays get 11 keys for a standalone pattern, 12 in combine mode,
            // and 13 in combine mode with an offset. The extra slots hold the two combine finish
            // keys and the key at time 0.
            if (time != 0)
            {
                ksRotX = new UnityEngine.Keyframe[13];
                ksRotY = new UnityEngine.Keyframe[13];
                ksRotZ = new UnityEngine.Keyframe[13];
                ksRotW = new UnityEngine.Keyframe[13];
            }
            else
            {
                ksRotX = new UnityEngine.Keyframe[12];
                ksRotY = new UnityEngine.Keyframe[12];
                ksRotZ = new UnityEngine.Keyframe[12];
                ksRotW = new UnityEngine.Keyframe[12];
            }
            // Left-stick position arrays get four keys standalone and six in combine mode, where
            // slots 4 and 5 are filled below.
            ksPosX = new UnityEngine.Keyframe[6];
            ksPosY = new UnityEngine.Keyframe[6];
            ksPosZ = new UnityEngine.Keyframe[6];
        }
        else
        {
            ksRotX = new UnityEngine.Keyframe[11];
            ksRotY = new UnityEngine.Keyframe[11];
            ksRotZ = new UnityEngine.Keyframe[11];
            ksRotW = new UnityEngine.Keyframe[11];
            ksPosX = new UnityEngine.Keyframe[4];
            ksPosY = new UnityEngine.Keyframe[4];
            ksPosZ = new UnityEngine.Keyframe[4];
        }

        // The times are in time order except index 12 (1.155), the time of the mid-pattern
        // position key. Index 13 is the lead-in and index 14 the combine end.
        float[] LSpourTimes = new float[15];
        LSpourTimes[0] = 0;
        LSpourTimes[1] = 0.075f;
        LSpourTimes[2] = 0.275f;
        LSpourTimes[3] = 0.375f;
        LSpourTimes[4] = 0.525f;
        LSpourTimes[5] = 0.825f;
        LSpourTimes[6] = 1.025f;
        LSpourTimes[7] = 1.125f;
        LSpourTimes[8] = 1.275f;
        LSpourTimes[9] = 1.375f;
        LSpourTimes[10] = 1.45f;
        LSpourTimes[11] = 1.5f;
        LSpourTimes[12] = 1.155f;
        LSpourTimes[13] = time - 0.02f;
        LSpourTimes[14] = 1.5f * CombineBeats.totalToCombine;

        //up pos p1
        if (time != 0)
        {
            // Shifts indices 0–12, including the 1.155 position time, by time.
            for (int i = 0; i < LSpourTimes.Length - 2; i++)
            {
                LSpourTimes[i] = LSpourTimes[i] + time;
            }
            // With an offset, slot 12 holds the start rotation srl at time 0, so the stick rests
            // there until the shifted pattern begins.
            ksRotX[12] = new Keyframe(0, srl.x);
            ksRotY[12] = new Keyframe(0, srl.y);
            ksRotZ[12] = new Keyframe(0, srl.z);
            ksRotW[12] = new Keyframe(0, srl.w);
        }

        // start
        ksPosX[0] = new Keyframe(LSpourTimes[0], spl.x);
        // The stick starts at position spl and rotation srl.
        ksPosY[0] = new Keyframe(LSpourTimes[0], spl.y);
        ksPosZ[0] = new Keyframe(LSpourTimes[0], spl.z);
        ksRotX[0] = new Keyframe(LSpourTimes[0], srl.x);
        ksRotY[0] = new Keyframe(LSpourTimes[0], srl.y);
        ksRotZ[0] = new Keyframe(LSpourTimes[0], srl.z);
        ksRotW[0] = new Keyframe(LSpourTimes[0], srl.w);

        // up

        ksRotX[1] = new Keyframe(LSpourTimes[1], srl.x);
        // Holding srl until 0.075 delays the first stroke's lift.
        ksRotY[1] = new Keyframe(LSpourTimes[1], srl.y);
        ksRotZ[1] = new Keyframe(LSpourTimes[1], srl.z);
        ksRotW[1] = new Keyframe(LSpourTimes[1], srl.w);

        // down 

        ksRotX[2] = new Keyframe(LSpourTimes[2], srul.x);
        // Goes to srul by 0.275, the lift before the 0.375 snare.
        ksRotY[2] = new Keyframe(LSpourTimes[2], srul.y);
        ksRotZ[2] = new Keyframe(LSpourTimes[2], srul.z);
        ksRotW[2] = new Keyframe(LSpourTimes[2], srul.w);

        // up 2

        ksRotX[3] = new Keyframe(LSpourTimes[3], srdl.x);
        // Reaches srdl at 0.375, the time of the first snare hit.
        ksRotY[3] = new Keyframe(LSpourTimes[3], srdl.y);
        ksRotZ[3] = new Keyframe(LSpourTimes[3], srdl.z);
        ksRotW[3] = new Keyframe(LSpourTimes[3], srdl.w);

        // down 2

        ksRotX[4] = new Keyframe(LSpourTimes[4], srl.x);
        // Back to srl by 0.525 and held to 0.825, a rest before the second stroke.
        ksRotY[4] = new Keyframe(LSpourTimes[4], srl.y);
        ksRotZ[4] = new Keyframe(LSpourTimes[4], srl.z);
        ksRotW[4] = new Keyframe(LSpourTimes[4], srl.w);

        // up 3

        ksRotX[5] = new Keyframe(LSpourTimes[5], srl.x);
        ksRotY[5] = new Keyframe(LSpourTimes[5], srl.y);
        ksRotZ[5] = new Keyframe(LSpourTimes[5], srl.z);
        ksRotW[5] = new Keyframe(LSpourTimes[5], srl.w);

        // down 3

        ksRotX[6] = new Keyframe(LSpourTimes[6], srul.x);
        // Lifts to srul at 1.025 for the second snare at 1.125.
        ksRotY[6] = new Keyframe(LSpourTimes[6], srul.y);
        ksRotZ[6] = new Keyframe(LSpourTimes[6], srul.z);
        ksRotW[6] = new Keyframe(LSpourTimes[6], srul.w);

        // up pos 2
        ksPosX[1] = new Keyframe(LSpourTimes[12], spl.x);
        // Second position key, at 1.155, still at spl. It pins the position until the move toward
        // the tom begins.
        ksPosY[1] = new Keyframe(LSpourTimes[12], spl.y);
        ksPosZ[1] = new Keyframe(LSpourTimes[12], spl.z);

        // down 

        ksRotX[7] = new Keyframe(LSpourTimes[7], srdl.x);
        // Reaches srdl at 1.125, the second snare hit.
        ksRotY[7] = new Keyframe(LSpourTimes[7], srdl.y);
        ksRotZ[7] = new Keyframe(LSpourTimes[7], srdl.z);
        ksRotW[7] = new Keyframe(LSpourTimes[7], srdl.w);

        // up

        ksRotX[8] = new Keyframe(LSpourTimes[8], t1rul.x);
        // Lifts to t1rul at 1.275, between the snare and the tom.
        ksRotY[8] = new Keyframe(LSpourTimes[8], t1rul.y);
        ksRotZ[8] = new Keyframe(LSpourTimes[8], t1rul.z);
        ksRotW[8] = new Keyframe(LSpourTimes[8], t1rul.w);

        // down p2

        ksPosX[2] = new Keyframe(LSpourTimes[9], t1pl.x);
        // Moves to t1pl and rotates to t1rdl at 1.375, the second tom1 hit.
        ksPosY[2] = new Keyframe(LSpourTimes[9], t1pl.y);
        ksPosZ[2] = new Keyframe(LSpourTimes[9], t1pl.z);

        ksRotX[9] = new Keyframe(LSpourTimes[9], t1rdl.x);
        ksRotY[9] = new Keyframe(LSpourTimes[9], t1rdl.y);
        ksRotZ[9] = new Keyframe(LSpourTimes[9], t1rdl.z);
        ksRotW[9] = new Keyframe(LSpourTimes[9], t1rdl.w);

        //2


        if (!CombineBeats.isCombine)
        {
            //change p2 on left always to the pos
            ksPosX[3] = new Keyframe(LSpourTimes[11], spl.x);
            // Standalone: at 1.5 the stick returns to its start position and rotation, so the end
            // pose matches the start pose.
            ksPosY[3] = new Keyframe(LSpourTimes[11], spl.y);
            ksPosZ[3] = new Keyframe(LSpourTimes[11], spl.z);

            //change p3 on right always to the rot
            ksRotX[10] = new Keyframe(LSpourTimes[11], srl.x);
            ksRotY[10] = new Keyframe(LSpourTimes[11], srl.y);
            ksRotZ[10] = new Keyframe(LSpourTimes[11], srl.z);
            ksRotW[10] = new Keyframe(LSpourTimes[11], srl.w);
        }
        else
        {
            //change p2 on left always to the pos
            ksPosX[4] = new Keyframe(LSpourTimes[0], spl.x);
            // Combine: slot 4 repeats the start position at the start time.
            ksPosY[4] = new Keyframe(LSpourTimes[0], spl.y);
            ksPosZ[4] = new Keyframe(LSpourTimes[0], spl.z);

            // A pattern at time 0 closes on the first set of CombineBeats finish poses; an offset
            // pattern closes on the "2" set.
            if (time == 0)
            {
                //change p2 on left always to the pos
                ksPosX[5] = new Keyframe(LSpourTimes[11], CombineBeats.leftStickCombPOS.x);
                ksPosY[5] = new Keyframe(LSpourTimes[11], CombineBeats.leftStickCombPOS.y);
                ksPosZ[5] = new Keyframe(LSpourTimes[11], CombineBeats.leftStickCombPOS.z);

                //change p3 on right always to the rot
                ksRotX[10] = new Keyframe(LSpourTimes[10], CombineBeats.leftStickCombFinishU.x);
                // The up pose is at 1.45 and the down pose at 1.5, the hand-over into the next
                // combined pattern.
                ksRotY[10] = new Keyframe(LSpourTimes[10], CombineBeats.leftStickCombFinishU.y);
                ksRotZ[10] = new Keyframe(LSpourTimes[10], CombineBeats.leftStickCombFinishU.z);
                ksRotW[10] = new Keyframe(LSpourTimes[10], CombineBeats.leftStickCombFinishU.w);

                //change p3 on right always to the rot
                ksRotX[11] = new Keyframe(LSpourTimes[11], CombineBeats.leftStickCombFinishD.x);
                ksRotY[11] = new Keyframe(LSpourTimes[11], CombineBeats.leftStickCombFinishD.y);
                ksRotZ[11] = new Keyframe(LSpourTimes[11], CombineBeats.leftStickCombFinishD.z);
                ksRotW[11] = new Keyframe(LSpourTimes[11], CombineBeats.leftStickCombFinishD.w);
            }
            else
            {
                //change p2 on left always to the pos
                ksPosX[5] = new Keyframe(LSpourTimes[11], CombineBeats.leftStickCombPOS2.x);
                ksPosY[5] = new Keyframe(LSpourTimes[11], CombineBeats.leftStickCombPOS2.y);
                ksPosZ[5] = new Keyframe(LSpourTimes[11], CombineBeats.leftStickCombPOS2.z);

                //change p3 on right always to the rot
                ksRotX[10] = new Keyframe(LSpourTimes[10], CombineBeats.leftStickCombFinishU2.x);
                ksRotY[10] = new Keyframe(LSpourTimes[10], CombineBeats.leftStickCombFinishU2.y);
                ksRotZ[10] = new Keyframe(LSpourTimes[10], CombineBeats.leftStickCombFinishU2.z);
                ksRotW[10] = new Keyframe(LSpourTimes[10], CombineBeats.leftStickCombFinishU2.w);

                //change p3 on right always to the rot
                ksRotX[11] = new Keyframe(LSpourTimes[11], CombineBeats.leftStickCombFinishD2.x);
                ksRotY[11] = new Keyframe(LSpourTimes[11], CombineBeats.leftStickCombFinishD2.y);
                ksRotZ[11] = new Keyframe(LSpourTimes[11], CombineBeats.leftStickCombFinishD2.z);
                ksRotW[11] = new Keyframe(LSpourTimes[11], CombineBeats.leftStickCombFinishD2.w);
            }
        }

        // Each four-component rotation is split over two calls (X with Y, Z with W), and the
        // position over two calls (X with Y, then Z alone).
        animControl.AssignLStickP1(ksRotX, ksRotY);
        animControl.AssignLStickP2(ksRotZ, ksRotW);
        animControl.AssignLStickPOS(ksPosX, ksPosY);
        animControl.AssignLStickPOS2(ksPosZ);

        if (CombineBeats.isCombine)
        {
            if (time != 0)
            {
                // Right-stick rotation arrays: 13 keys standalone or in combine mode at time 0,
                // and 14 in combine mode with an offset, where slot 13 holds the time-0 key.
                // Position arrays have four keys in every case.
                ksRotX1 = new UnityEngine.Keyframe[14];
                ksRotY1 = new UnityEngine.Keyframe[14];
                ksRotZ1 = new UnityEngine.Keyframe[14];
                ksRotW1 = new UnityEngine.Keyframe[14];
            }
            else
            {
                ksRotX1 = new UnityEngine.Keyframe[13];
                ksRotY1 = new UnityEngine.Keyframe[13];
                ksRotZ1 = new UnityEngine.Keyframe[13];
                ksRotW1 = new UnityEngine.Keyframe[13];
            }
            ksPosX1 = new UnityEngine.Keyframe[4];
            ksPosY1 = new UnityEngine.Keyframe[4];
            ksPosZ1 = new UnityEngine.Keyframe[4];
        }
        else
        {
            ksRotX1 = new UnityEngine.Keyframe[13];
            ksRotY1 = new UnityEngine.Keyframe[13];
            ksRotZ1 = new UnityEngine.Keyframe[13];
            ksRotW1 = new UnityEngine.Keyframe[13];
            ksPosX1 = new UnityEngine.Keyframe[4];
            ksPosY1 = new UnityEngine.Keyframe[4];
            ksPosZ1 = new UnityEngine.Keyframe[4];
        }

        // Strokes on each quarter (0, 0.25, 0.5, 0.75, 1.0) with a lift 0.15 after each, matching
        // the bell samples. Index 13 is a lead-in of 0.08 and index 14 the combine end.
        float[] RSpourTimes = new float[15];
        RSpourTimes[0] = 0;
        RSpourTimes[1] = 0.15f;
        RSpourTimes[2] = 0.25f;
        RSpourTimes[3] = 0.4f;
        RSpourTimes[4] = 0.5f;
        RSpourTimes[5] = 0.65f;
        RSpourTimes[6] = 0.75f;
        RSpourTimes[7] = 0.9f;
        RSpourTimes[8] = 1f;
        RSpourTimes[9] = 1.15f;
        RSpourTimes[10] = 1.25f;
        RSpourTimes[11] = 1.4f;
        RSpourTimes[12] = 1.5f;
        RSpourTimes[13] = time - 0.08f;
        RSpourTimes[14] = 1.5f * CombineBeats.totalToCombine;
        if (time != 0)
        {
            // Shifts indices 0–12 by time, leaving the lead-in and the combine end unshifted.
            for (int i = 0; i < RSpourTimes.Length - 2; i++)
            {
                RSpourTimes[i] = RSpourTimes[i] + time;
            }
            // With an offset, slot 13 holds hrr at time 0, the rest pose before the shifted
            // pattern.
            ksRotX1[13] = new Keyframe(0, hrr.x);
            ksRotY1[13] = new Keyframe(0, hrr.y);
            ksRotZ1[13] = new Keyframe(0, hrr.z);
            ksRotW1[13] = new Keyframe(0, hrr.w);
        }

        // The right stick starts at position rbpr.
        ksPosX1[0] = new Keyframe(RSpourTimes[0], rbpr.x);
        ksPosY1[0] = new Keyframe(RSpourTimes[0], rbpr.y);
        ksPosZ1[0] = new Keyframe(RSpourTimes[0], rbpr.z);


        // Rotations alternate between rbrdr on each quarter and rbrur 0.15 later. For example, it
        // is at rbrdr at 0.25 and rbrur at 0.4.
        ksRotX1[0] = new Keyframe(RSpourTimes[0], rbrdr.x);
        ksRotY1[0] = new Keyframe(RSpourTimes[0], rbrdr.y);
        ksRotZ1[0] = new Keyframe(RSpourTimes[0], rbrdr.z);
        ksRotW1[0] = new Keyframe(RSpourTimes[0], rbrdr.w);
        ksRotX1[1] = new Keyframe(RSpourTimes[1], rbrur.x);


        ksRotY1[1] = new Keyframe(RSpourTimes[1], rbrur.y);
        ksRotZ1[1] = new Keyframe(RSpourTimes[1], rbrur.z);
        ksRotW1[1] = new Keyframe(RSpourTimes[1], rbrur.w);
        ksRotX1[2] = new Keyframe(RSpourTimes[2], rbrdr.x);
        ksRotY1[2] = new Keyframe(RSpourTimes[2], rbrdr.y);
        ksRotZ1[2] = new Keyframe(RSpourTimes[2], rbrdr.z);
        ksRotW1[2] = new Keyframe(RSpourTimes[2], rbrdr.w);
        ksRotX1[3] = new Keyframe(RSpourTimes[3], rbrur.x);
        ksRotY1[3] = new Keyframe(RSpourTimes[3], rbrur.y);
        ksRotZ1[3] = new Keyframe(RSpourTimes[3], rbrur.z);
        ksRotW1[3] = new Keyframe(RSpourTimes[3], rbrur.w);
        ksRotX1[4] = new Keyframe(RSpourTimes[4], rbrdr.x);
        ksRotY1[4] = new Keyframe(RSpourTimes[4], rbrdr.y);
        ksRotZ1[4] = new Keyframe(RSpourTimes[4], rbrdr.z);
        ksRotW1[4] = new Keyframe(RSpourTimes[4], rbrdr.w);
        ksRotX1[5] = new Keyframe(RSpourTimes[5], rbrur.x);
        ksRotY1[5] = new Keyframe(RSpourTimes[5], rbrur.y);
        ksRotZ1[5] = new Keyframe(RSpourTimes[5], rbrur.z);
        ksRotW1[5] = new Keyframe(RSpourTimes[5], rbrur.w);
        ksRotX1[6] = new Keyframe(RSpourTimes[6], rbrdr.x);
        ksRotY1[6] = new Keyframe(RSpourTimes[6], rbrdr.y);
        ksRotZ1[6] = new Keyframe(RSpourTimes[6], rbrdr.z);
        ksRotW1[6] = new Keyframe(RSpourTimes[6], rbrdr.w);
        ksRotX1[7] = new Keyframe(RSpourTimes[7], rbrur.x);
        ksRotY1[7] = new Keyframe(RSpourTimes[7], rbrur.y);
        ksRotZ1[7] = new Keyframe(RSpourTimes[7], rbrur.z);
        ksRotW1[7] = new Keyframe(RSpourTimes[7], rbrur.w);
        // A position key at 1.0 keeps rbpr until the move toward the tom.
        ksPosX1[1] = new Keyframe(RSpourTimes[8], rbpr.x);
        ksPosY1[1] = new Keyframe(RSpourTimes[8], rbpr.y);
        ksPosZ1[1] = new Keyframe(RSpourTimes[8], rbpr.z);
        ksRotX1[8] = new Keyframe(RSpourTimes[8], rbrdr.x);
        ksRotY1[8] = new Keyframe(RSpourTimes[8], rbrdr.y);
        ksRotZ1[8] = new Keyframe(RSpourTimes[8], rbrdr.z);
        ksRotW1[8] = new Keyframe(RSpourTimes[8], rbrdr.w);
        // Lifts to t1rur at 1.15, then at 1.25 moves to t1pr and rotates to t1rdr, the first tom1
        // hit.
        ksRotX1[9] = new Keyframe(RSpourTimes[9], t1rur.x);
        ksRotY1[9] = new Keyframe(RSpourTimes[9], t1rur.y);
        ksRotZ1[9] = new Keyframe(RSpourTimes[9], t1rur.z);
        ksRotW1[9] = new Keyframe(RSpourTimes[9], t1rur.w);
        ksPosX1[2] = new Keyframe(RSpourTimes[10], t1pr.x);
        ksPosY1[2] = new Keyframe(RSpourTimes[10], t1pr.y);
        ksPosZ1[2] = new Keyframe(RSpourTimes[10], t1pr.z);
        ksRotX1[10] = new Keyframe(RSpourTimes[10], t1rdr.x);
        ksRotY1[10] = new Keyframe(RSpourTimes[10], t1rdr.y);
        ksRotZ1[10] = new Keyframe(RSpourTimes[10], t1rdr.z);
        ksRotW1[10] = new Keyframe(RSpourTimes[10], t1rdr.w);



        // Standalone: lifts to rbrur at 1.4, then returns to rbpr and rbrdr at 1.5, the start
        // pose.
        if (!CombineBeats.isCombine)
        {
            ksPosX1[3] = new Keyframe(RSpourTimes[12], rbpr.x);
            ksPosY1[3] = new Keyframe(RSpourTimes[12], rbpr.y);
            ksPosZ1[3] = new Keyframe(RSpourTimes[12], rbpr.z);
            ksRotX1[11] = new Keyframe(RSpourTimes[11], rbrur.x);
            ksRotY1[11] = new Keyframe(RSpourTimes[11], rbrur.y);
            ksRotZ1[11] = new Keyframe(RSpourTimes[11], rbrur.z);
            ksRotW1[11] = new Keyframe(RSpourTimes[11], rbrur.w);
            ksRotX1[12] = new Keyframe(RSpourTimes[12], rbrdr.x);
            ksRotY1[12] = new Keyframe(RSpourTimes[12], rbrdr.y);
            ksRotZ1[12] = new Keyframe(RSpourTimes[12], rbrdr.z);
            ksRotW1[12] = new Keyframe(RSpourTimes[12], rbrdr.w);
        }
        else
        {
            // As for the left stick, time 0 uses the first CombineBeats finish set and an offset
            // uses the "2" set.
            if (time == 0)
            {
                ksPosX1[3] = new Keyframe(RSpourTimes[12], CombineBeats.rightStickCombPOS.x);
                ksPosY1[3] = new Keyframe(RSpourTimes[12], CombineBeats.rightStickCombPOS.y);
                ksPosZ1[3] = new Keyframe(RSpourTimes[12], CombineBeats.rightStickCombPOS.z);

                ksRotX1[11] = new Keyframe(RSpourTimes[11], CombineBeats.rightStickCombFinishU.x);
                ksRotY1[11] = new Keyframe(RSpourTimes[11], CombineBeats.rightStickCombFinishU.y);
                ksRotZ1[11] = new Keyframe(RSpourTimes[11], CombineBeats.rightStickCombFinishU.z);
                ksRotW1[11] = new Keyframe(RSpourTimes[11], CombineBeats.rightStickCombFinishU.w);

                ksRotX1[12] = new Keyframe(RSpourTimes[12], CombineBeats.rightStickCombFinishD.x);
                ksRotY1[12] = new Keyframe(RSpourTimes[12], CombineBeats.rightStickCombFinishD.y);
                ksRotZ1[12] = new Keyframe(RSpourTimes[12], CombineBeats.rightStickCombFinishD.z);
                ksRotW1[12] = new Keyframe(RSpourTimes[12], CombineBeats.rightStickCombFinishD.w);
            }
            else
            {
                ksPosX1[3] = new Keyframe(RSpourTimes[12], CombineBeats.rightStickCombPOS2.x);
                ksPosY1[3] = new Keyframe(RSpourTimes[12], CombineBeats.rightStickCombPOS2.y);
                ksPosZ1[3] = new Keyframe(RSpourTimes[12], CombineBeats.rightStickCombPOS2.z);

                ksRotX1[11] = new Keyframe(RSpourTimes[11], CombineBeats.rightStickCombFinishU2.x);
                ksRotY1[11] = new Keyframe(RSpourTimes[11], CombineBeats.rightStickCombFinishU2.y);
                ksRotZ1[11] = new Keyframe(RSpourTimes[11], CombineBeats.rightStickCombFinishU2.z);
                ksRotW1[11] = new Keyframe(RSpourTimes[11], CombineBeats.rightStickCombFinishU2.w);

                ksRotX1[12] = new Keyframe(RSpourTimes[12], CombineBeats.rightStickCombFinishD2.x);
                ksRotY1[12] = new Keyframe(RSpourTimes[12], CombineBeats.rightStickCombFinishD2.y);
                ksRotZ1[12] = new Keyframe(RSpourTimes[12], CombineBeats.rightStickCombFinishD2.z);
                ksRotW1[12] = new Keyframe(RSpourTimes[12], CombineBeats.rightStickCombFinishD2.w);
            }
        }



        // The same split as the left stick: rotation components in pairs, position as X with Y,
        // then Z.
        animControl.AssignRStickP1(ksRotX1, ksRotY1);
        animControl.AssignRStickP2(ksRotZ1, ksRotW1);
        animControl.AssignRStickPOS(ksPosX1, ksPosY1);
        animControl.AssignRStickPOS2(ksPosZ1);

        //KICK RSTIC

        if (CombineBeats.isCombine)
        {
            // The right-kick rotation arrays have 16 keys in both modes.
            ksRotX2 = new UnityEngine.Keyframe[16];
            ksRotY2 = new UnityEngine.Keyframe[16];
            ksRotZ2 = new UnityEngine.Keyframe[16];
            ksRotW2 = new UnityEngine.Keyframe[16];
        }
        else
        {
            ksRotX2 = new UnityEngine.Keyframe[16];
            ksRotY2 = new UnityEngine.Keyframe[16];
            ksRotZ2 = new UnityEngine.Keyframe[16];
            ksRotW2 = new UnityEngine.Keyframe[16];
        }

        // Shared by the right-kick part pair (RP and RB). Indices 0–15 are the pattern and index
        // 16 is time × totalToCombine.
        float[] skickTimes = new float[17];
        skickTimes[0] = 0;
        skickTimes[1] = 0.07f;
        skickTimes[2] = 0.2f;
        skickTimes[3] = 0.25f;
        skickTimes[4] = 0.32f;
        skickTimes[5] = 0.45f;
        skickTimes[6] = 0.5f;
        skickTimes[7] = 0.57f;
        skickTimes[8] = 0.7f;
        skickTimes[9] = 0.75f;

        skickTimes[10] = 0.82f;
        skickTimes[11] = 0.95f;
        skickTimes[12] = 1f;
        skickTimes[13] = 1.07f;
        skickTimes[14] = 1.45f;

        skickTimes[15] = 1.5f;
        skickTimes[16] = time * CombineBeats.totalToCombine;

        if (time != 0)
        {
            // Length − 1 shifts indices 0–15 and leaves index 16 as computed.
            for (int i = 0; i < skickTimes.Length - 1; i++)
            {
                skickTimes[i] = skickTimes[i] + time;
            }


        }

        // start

        ksRotX2[0] = new Keyframe(skickTimes[0], RPD.x);
        // The down pose RPD falls on 0, 0.25, 0.5, 0.75 and 1.0, the kick sample times in Full.
        // The up pose RPU fills the time between them.
        ksRotY2[0] = new Keyframe(skickTimes[0], RPD.y);
        ksRotZ2[0] = new Keyframe(skickTimes[0], RPD.z);
        ksRotW2[0] = new Keyframe(skickTimes[0], RPD.w);

        // up

        ksRotX2[1] = new Keyframe(skickTimes[1], RPU.x);
        // Goes up 0.07 after each down key and stays up until the next down key. For example: down
        // at 0.25, up at 0.32 and 0.45, down at 0.5.
        ksRotY2[1] = new Keyframe(skickTimes[1], RPU.y);
        ksRotZ2[1] = new Keyframe(skickTimes[1], RPU.z);
        ksRotW2[1] = new Keyframe(skickTimes[1], RPU.w);

        // down 

        ksRotX2[2] = new Keyframe(skickTimes[2], RPU.x);
        ksRotY2[2] = new Keyframe(skickTimes[2], RPU.y);
        ksRotZ2[2] = new Keyframe(skickTimes[2], RPU.z);
        ksRotW2[2] = new Keyframe(skickTimes[2], RPU.w);

        // up 2

        ksRotX2[3] = new Keyframe(skickTimes[3], RPD.x);
        ksRotY2[3] = new Keyframe(skickTimes[3], RPD.y);
        ksRotZ2[3] = new Keyframe(skickTimes[3], RPD.z);
        ksRotW2[3] = new Keyframe(skickTimes[3], RPD.w);

        // down 2

        ksRotX2[4] = new Keyframe(skickTimes[4], RPU.x);
        ksRotY2[4] = new Keyframe(skickTimes[4], RPU.y);
        ksRotZ2[4] = new Keyframe(skickTimes[4], RPU.z);
        ksRotW2[4] = new Keyframe(skickTimes[4], RPU.w);

        // up 3

        ksRotX2[5] = new Keyframe(skickTimes[5], RPU.x);
        ksRotY2[5] = new Keyframe(skickTimes[5], RPU.y);
        ksRotZ2[5] = new Keyframe(skickTimes[5], RPU.z);
        ksRotW2[5] = new Keyframe(skickTimes[5], RPU.w);

        // down 3

        ksRotX2[6] = new Keyframe(skickTimes[6], RPD.x);
        ksRotY2[6] = new Keyframe(skickTimes[6], RPD.y);
        ksRotZ2[6] = new Keyframe(skickTimes[6], RPD.z);
        ksRotW2[6] = new Keyframe(skickTimes[6], RPD.w);

        // up 4

        ksRotX2[7] = new Keyframe(skickTimes[7], RPU.x);
        ksRotY2[7] = new Keyframe(skickTimes[7], RPU.y);
        ksRotZ2[7] = new Keyframe(skickTimes[7], RPU.z);
        ksRotW2[7] = new Keyframe(skickTimes[7], RPU.w);

        // up to down 

        ksRotX2[8] = new Keyframe(skickTimes[8], RPU.x);
        ksRotY2[8] = new Keyframe(skickTimes[8], RPU.y);
        ksRotZ2[8] = new Keyframe(skickTimes[8], RPU.z);
        ksRotW2[8] = new Keyframe(skickTimes[8], RPU.w);

        // down to down2
        ksRotX2[9] = new Keyframe(skickTimes[9], RPD.x);

        ksRotY2[9] = new Keyframe(skickTimes[9], RPD.y);
        ksRotZ2[9] = new Keyframe(skickTimes[9], RPD.z);
        ksRotW2[9] = new Keyframe(skickTimes[9], RPD.w);

        // down2 to up 

        ksRotX2[10] = new Keyframe(skickTimes[10], RPU.x);
        ksRotY2[10] = new Keyframe(skickTimes[10], RPU.y);
        ksRotZ2[10] = new Keyframe(skickTimes[10], RPU.z);
        ksRotW2[10] = new Keyframe(skickTimes[10], RPU.w);

        // up to down 2

        ksRotX2[11] = new Keyframe(skickTimes[11], RPU.x);
        ksRotY2[11] = new Keyframe(skickTimes[11], RPU.y);
        ksRotZ2[11] = new Keyframe(skickTimes[11], RPU.z);
        ksRotW2[11] = new Keyframe(skickTimes[11], RPU.w);

        // down2 to down2

        ksRotX2[12] = new Keyframe(skickTimes[12], RPD.x);

        ksRotY2[12] = new Keyframe(skickTimes[12], RPD.y);
        ksRotZ2[12] = new Keyframe(skickTimes[12], RPD.z);
        ksRotW2[12] = new Keyframe(skickTimes[12], RPD.w);

        // down2 to up

        ksRotX2[13] = new Keyframe(skickTimes[13], RPU.x);
        ksRotY2[13] = new Keyframe(skickTimes[13], RPU.y);
        ksRotZ2[13] = new Keyframe(skickTimes[13], RPU.z);
        ksRotW2[13] = new Keyframe(skickTimes[13], RPU.w);

        // down to up

        ksRotX2[14] = new Keyframe(skickTimes[14], RPU.x);
        ksRotY2[14] = new Keyframe(skickTimes[14], RPU.y);
        ksRotZ2[14] = new Keyframe(skickTimes[14], RPU.z);
        ksRotW2[14] = new Keyframe(skickTimes[14], RPU.w);
        // The final pose depends on CombineBeats.kdR as read before this Start sets it to true at
        // the end.
        if (CombineBeats.kdR)
        {
            ksRotX2[15] = new Keyframe(skickTimes[15], RPD.x);
            ksRotY2[15] = new Keyframe(skickTimes[15], RPD.y);
            ksRotZ2[15] = new Keyframe(skickTimes[15], RPD.z);
            ksRotW2[15] = new Keyframe(skickTimes[15], RPD.w);
        }
        else
        {
            ksRotX2[15] = new Keyframe(skickTimes[15], RPU.x);
            ksRotY2[15] = new Keyframe(skickTimes[15], RPU.y);
            ksRotZ2[15] = new Keyframe(skickTimes[15], RPU.z);
            ksRotW2[15] = new Keyframe(skickTimes[15], RPU.w);
        }

        // Standalone patterns end on RPD whatever kdR holds.
        if (!CombineBeats.isCombine)
        {
            ksRotX2[15] = new Keyframe(skickTimes[15], RPD.x);
            ksRotY2[15] = new Keyframe(skickTimes[15], RPD.y);
            ksRotZ2[15] = new Keyframe(skickTimes[15], RPD.z);
            ksRotW2[15] = new Keyframe(skickTimes[15], RPD.w);
        }


        // The right-kick rotation is passed as two pairs of components.
        animControl.AssignKickRP1(ksRotX2, ksRotY2);
        animControl.AssignKickRP2(ksRotZ2, ksRotW2);

        //KICK RB

        if (CombineBeats.isCombine)
        {
            // Same size as the RP arrays, since RB uses the same skickTimes.
            ksRotX3 = new UnityEngine.Keyframe[16];
            ksRotY3 = new UnityEngine.Keyframe[16];
            ksRotZ3 = new UnityEngine.Keyframe[16];
            ksRotW3 = new UnityEngine.Keyframe[16];
        }
        else
        {
            ksRotX3 = new UnityEngine.Keyframe[16];
            ksRotY3 = new UnityEngine.Keyframe[16];
            ksRotZ3 = new UnityEngine.Keyframe[16];
            ksRotW3 = new UnityEngine.Keyframe[16];

        }

        // start

        ksRotX3[0] = new Keyframe(skickTimes[0], RBD.x);
        // Same times as RP, with RBD and RBU in place of RPD and RPU, so both parts move together.
        ksRotY3[0] = new Keyframe(skickTimes[0], RBD.y);
        ksRotZ3[0] = new Keyframe(skickTimes[0], RBD.z);
        ksRotW3[0] = new Keyframe(skickTimes[0], RBD.w);

        // up

        ksRotX3[1] = new Keyframe(skickTimes[1], RBU.x);
        ksRotY3[1] = new Keyframe(skickTimes[1], RBU.y);
        ksRotZ3[1] = new Keyframe(skickTimes[1], RBU.z);
        ksRotW3[1] = new Keyframe(skickTimes[1], RBU.w);

        // down 

        ksRotX3[2] = new Keyframe(skickTimes[2], RBU.x);
        ksRotY3[2] = new Keyframe(skickTimes[2], RBU.y);
        ksRotZ3[2] = new Keyframe(skickTimes[2], RBU.z);
        ksRotW3[2] = new Keyframe(skickTimes[2], RBU.w);

        // up 2
        ksRotX3[3] = new Keyframe(skickTimes[3], RBD.x);
        ksRotY3[3] = new Keyframe(skickTimes[3], RBD.y);
        ksRotZ3[3] = new Keyframe(skickTimes[3], RBD.z);
        ksRotW3[3] = new Keyframe(skickTimes[3], RBD.w);

        // down 2

        ksRotX3[4] = new Keyframe(skickTimes[4], RBU.x);
        ksRotY3[4] = new Keyframe(skickTimes[4], RBU.y);
        ksRotZ3[4] = new Keyframe(skickTimes[4], RBU.z);
        ksRotW3[4] = new Keyframe(skickTimes[4], RBU.w);

        // up 3

        ksRotX3[5] = new Keyframe(skickTimes[5], RBU.x);
        ksRotY3[5] = new Keyframe(skickTimes[5], RBU.y);
        ksRotZ3[5] = new Keyframe(skickTimes[5], RBU.z);
        ksRotW3[5] = new Keyframe(skickTimes[5], RBU.w);

        // down 3

        ksRotX3[6] = new Keyframe(skickTimes[6], RBD.x);
        ksRotY3[6] = new Keyframe(skickTimes[6], RBD.y);
        ksRotZ3[6] = new Keyframe(skickTimes[6], RBD.z);
        ksRotW3[6] = new Keyframe(skickTimes[6], RBD.w);

        // up 4

        ksRotX3[7] = new Keyframe(skickTimes[7], RBU.x);
        ksRotY3[7] = new Keyframe(skickTimes[7], RBU.y);
        ksRotZ3[7] = new Keyframe(skickTimes[7], RBU.z);
        ksRotW3[7] = new Keyframe(skickTimes[7], RBU.w);

        // up to down 

        ksRotX3[8] = new Keyframe(skickTimes[8], RBU.x);
        ksRotY3[8] = new Keyframe(skickTimes[8], RBU.y);
        ksRotZ3[8] = new Keyframe(skickTimes[8], RBU.z);
        ksRotW3[8] = new Keyframe(skickTimes[8], RBU.w);
        // down to down2
        ksRotX3[9] = new Keyframe(skickTimes[9], RBD.x);
        ksRotY3[9] = new Keyframe(skickTimes[9], RBD.y);
        ksRotZ3[9] = new Keyframe(skickTimes[9], RBD.z);
        ksRotW3[9] = new Keyframe(skickTimes[9], RBD.w);

        // down2 to up 

        ksRotX3[10] = new Keyframe(skickTimes[10], RBU.x);
        ksRotY3[10] = new Keyframe(skickTimes[10], RBU.y);
        ksRotZ3[10] = new Keyframe(skickTimes[10], RBU.z);
        ksRotW3[10] = new Keyframe(skickTimes[10], RBU.w);

        // up to down 2

        ksRotX3[11] = new Keyframe(skickTimes[11], RBU.x);
        ksRotY3[11] = new Keyframe(skickTimes[11], RBU.y);
        ksRotZ3[11] = new Keyframe(skickTimes[11], RBU.z);
        ksRotW3[11] = new Keyframe(skickTimes[11], RBU.w);

        // down2 to down2

        ksRotX3[12] = new Keyframe(skickTimes[12], RBD.x);
        ksRotY3[12] = new Keyframe(skickTimes[12], RBD.y);
        ksRotZ3[12] = new Keyframe(skickTimes[12], RBD.z);
        ksRotW3[12] = new Keyframe(skickTimes[12], RBD.w);

        // down2 to up

        ksRotX3[13] = new Keyframe(skickTimes[13], RBU.x);
        ksRotY3[13] = new Keyframe(skickTimes[13], RBU.y);
        ksRotZ3[13] = new Keyframe(skickTimes[13], RBU.z);
        ksRotW3[13] = new Keyframe(skickTimes[13], RBU.w);

        // down to up

        ksRotX3[14] = new Keyframe(skickTimes[14], RBU.x);
        ksRotY3[14] = new Keyframe(skickTimes[14], RBU.y);
        ksRotZ3[14] = new Keyframe(skickTimes[14], RBU.z);
        ksRotW3[14] = new Keyframe(skickTimes[14], RBU.w);
        // The same kdR rule as RP: RBD if set, otherwise RBU.
        if (CombineBeats.kdR)
        {
            ksRotX3[15] = new Keyframe(skickTimes[15], RBD.x);
            ksRotY3[15] = new Keyframe(skickTimes[15], RBD.y);
            ksRotZ3[15] = new Keyframe(skickTimes[15], RBD.z);
            ksRotW3[15] = new Keyframe(skickTimes[15], RBD.w);
        }
        else
        {
            ksRotX3[15] = new Keyframe(skickTimes[15], RBU.x);
            ksRotY3[15] = new Keyframe(skickTimes[15], RBU.y);
            ksRotZ3[15] = new Keyframe(skickTimes[15], RBU.z);
            ksRotW3[15] = new Keyframe(skickTimes[15], RBU.w);
        }

        // Standalone forces the final key to RBD, as for RP.
        if (!CombineBeats.isCombine)
        {
            ksRotX3[15] = new Keyframe(skickTimes[15], RBD.x);
            ksRotY3[15] = new Keyframe(skickTimes[15], RBD.y);
            ksRotZ3[15] = new Keyframe(skickTimes[15], RBD.z);
            ksRotW3[15] = new Keyframe(skickTimes[15], RBD.w);
        }


        // The RB rotation is passed as two pairs of components.
        animControl.AssignKickRB1(ksRotX3, ksRotY3);
        animControl.AssignKickRB2(ksRotZ3, ksRotW3);

        //KICK LP
        if (CombineBeats.isCombine)
        {
            // Left-kick rotation arrays: six keys in combine mode and five otherwise, the sixth
            // being an extra LPU key.
            ksRotX4 = new UnityEngine.Keyframe[6];
            ksRotY4 = new UnityEngine.Keyframe[6];
            ksRotZ4 = new UnityEngine.Keyframe[6];
            ksRotW4 = new UnityEngine.Keyframe[6];
        }
        else
        {
            ksRotX4 = new UnityEngine.Keyframe[5];
            ksRotY4 = new UnityEngine.Keyframe[5];
            ksRotZ4 = new UnityEngine.Keyframe[5];
            ksRotW4 = new UnityEngine.Keyframe[5];
        }

        // Shared by LP and LB: up until 0.825, down at 0.875, up again by 0.945, held to 1.5.
        // Index 5 is time × totalToCombine.
        float[] skp = new float[6];
        skp[0] = 0;
        skp[1] = 0.825f;
        skp[2] = 0.875f;
        skp[3] = 0.945f;
        skp[4] = 1.5f;
        skp[5] = time * CombineBeats.totalToCombine;

        if (time != 0)
        {
            // Shifts indices 0–4 by time; index 5 already includes time.
            for (int i = 0; i < skp.Length - 1; i++)
            {
                skp[i] = skp[i] + time;
            }
            // With an offset, slot 5 holds LPU at time 0 so the pedal stays up before the shifted
            // pattern.
            ksRotX4[5] = new Keyframe(0, LPU.x);
            ksRotY4[5] = new Keyframe(0, LPU.y);
            ksRotZ4[5] = new Keyframe(0, LPU.z);
            ksRotW4[5] = new Keyframe(0, LPU.w);
        }
        // Without an offset, the combine slot gets LPU at skp[5].
        if (CombineBeats.isCombine && time == 0)
        {
            ksRotX4[5] = new Keyframe(skp[5], LPU.x);
            ksRotY4[5] = new Keyframe(skp[5], LPU.y);
            ksRotZ4[5] = new Keyframe(skp[5], LPU.z);
            ksRotW4[5] = new Keyframe(skp[5], LPU.w);
        }
        //up pos
        ksRotX4[0] = new Keyframe(skp[0], LPU.x);
        // Starts up and holds LPU until 0.825.
        ksRotY4[0] = new Keyframe(skp[0], LPU.y);
        ksRotZ4[0] = new Keyframe(skp[0], LPU.z);
        ksRotW4[0] = new Keyframe(skp[0], LPU.w);

        // up

        ksRotX4[1] = new Keyframe(skp[1], LPU.x);
        ksRotY4[1] = new Keyframe(skp[1], LPU.y);
        ksRotZ4[1] = new Keyframe(skp[1], LPU.z);
        ksRotW4[1] = new Keyframe(skp[1], LPU.w);

        // down 

        ksRotX4[2] = new Keyframe(skp[2], LPD.x);
        // The only left-pedal stroke: LPD at 0.875, the time of the 0.6 kick sample in Full.
        ksRotY4[2] = new Keyframe(skp[2], LPD.y);
        ksRotZ4[2] = new Keyframe(skp[2], LPD.z);
        ksRotW4[2] = new Keyframe(skp[2], LPD.w);

        // up 2

        ksRotX4[3] = new Keyframe(skp[3], LPU.x);
        ksRotY4[3] = new Keyframe(skp[3], LPU.y);
        ksRotZ4[3] = new Keyframe(skp[3], LPU.z);
        ksRotW4[3] = new Keyframe(skp[3], LPU.w);

        // down 2

        ksRotX4[4] = new Keyframe(skp[4], LPU.x);
        // Back up and held at LPU to 1.5, so the pattern ends on its start pose.
        ksRotY4[4] = new Keyframe(skp[4], LPU.y);
        ksRotZ4[4] = new Keyframe(skp[4], LPU.z);
        ksRotW4[4] = new Keyframe(skp[4], LPU.w);



        // The LP rotation is passed as two pairs of components.
        animControl.AssignKickLP1(ksRotX4, ksRotY4);
        animControl.AssignKickLP2(ksRotZ4, ksRotW4);

        //KICK LB

        if (CombineBeats.isCombine)
        {
            // The LB arrays are sized by the same rule as LP.
            ksRotX5 = new UnityEngine.Keyframe[6];
            ksRotY5 = new UnityEngine.Keyframe[6];
            ksRotZ5 = new UnityEngine.Keyframe[6];
            ksRotW5 = new UnityEngine.Keyframe[6];
        }
        else
        {
            ksRotX5 = new UnityEngine.Keyframe[5];
            ksRotY5 = new UnityEngine.Keyframe[5];
            ksRotZ5 = new UnityEngine.Keyframe[5];
            ksRotW5 = new UnityEngine.Keyframe[5];
        }



        // skp was already shifted in the LP block and is reused here without shifting again.
        if (time != 0)
        {
            ksRotX5[5] = new Keyframe(0, LBU.x);
            ksRotY5[5] = new Keyframe(0, LBU.y);
            ksRotZ5[5] = new Keyframe(0, LBU.z);
            ksRotW5[5] = new Keyframe(0, LBU.w);
        }
        // The same combine-at-zero key as LP, with LBU.
        if (CombineBeats.isCombine && time == 0)
        {
            {
                ksRotX5[5] = new Keyframe(skp[5], LBU.x);
                ksRotY5[5] = new Keyframe(skp[5], LBU.y);
                ksRotZ5[5] = new Keyframe(skp[5], LBU.z);
                ksRotW5[5] = new Keyframe(skp[5], LBU.w);
            }
        }
        // start

        ksRotX5[0] = new Keyframe(skp[0], LBU.x);
        // Same times as LP with LBU and LBD, so both left-kick parts move together.
        ksRotY5[0] = new Keyframe(skp[0], LBU.y);
        ksRotZ5[0] = new Keyframe(skp[0], LBU.z);
        ksRotW5[0] = new Keyframe(skp[0], LBU.w);

        // up

        ksRotX5[1] = new Keyframe(skp[1], LBU.x);
        ksRotY5[1] = new Keyframe(skp[1], LBU.y);
        ksRotZ5[1] = new Keyframe(skp[1], LBU.z);
        ksRotW5[1] = new Keyframe(skp[1], LBU.w);

        // down 

        ksRotX5[2] = new Keyframe(skp[2], LBD.x);
        ksRotY5[2] = new Keyframe(skp[2], LBD.y);
        ksRotZ5[2] = new Keyframe(skp[2], LBD.z);
        ksRotW5[2] = new Keyframe(skp[2], LBD.w);

        // up 2

        ksRotX5[3] = new Keyframe(skp[3], LBU.x);
        ksRotY5[3] = new Keyframe(skp[3], LBU.y);
        ksRotZ5[3] = new Keyframe(skp[3], LBU.z);
        ksRotW5[3] = new Keyframe(skp[3], LBU.w);

        // down 2

        ksRotX5[4] = new Keyframe(skp[4], LBU.x);
        ksRotY5[4] = new Keyframe(skp[4], LBU.y);
        ksRotZ5[4] = new Keyframe(skp[4], LBU.z);
        ksRotW5[4] = new Keyframe(skp[4], LBU.w);


        // The LB rotation is passed as two pairs of components.
        animControl.AssignKickLB1(ksRotX5, ksRotY5);
        animControl.AssignKickLB2(ksRotZ5, ksRotW5);
        // Set only after all four kick arrays have used the old kdR, so these values affect only
        // code that reads them later.
        CombineBeats.kdR = true;
        CombineBeats.kdL = false;
        // Called last, after every Assign* call above has handed over its data.
        animControl.AnimInfoReceived();

    }

    /// <summary>
    /// Composites the Full version of the pattern. The sample times match the animation keys in
    /// Start, shifted by timeBeinningF.
    /// </summary>
    private void Full()
    {
        // Points PCMAll at PCMBuffer before compositing; Half and Third change it to their own
        // buffers, so the order of these three calls matters.
        SSref.PCMAll = SSref.PCMBuffer;

        float[] kickTime = new float[6];
        kickTime[0] = 0;
        kickTime[1] = 0.25f;
        kickTime[2] = 0.5f;
        kickTime[3] = 0.75f;
        kickTime[4] = 0.875f;
        kickTime[5] = 1f;
        
        float time = CombineBeats.timeBeinningF;
        // Shifts every entry, since this array has no combine-end or lead-in entries.
        if (time != 0)
        {
            for (int i = 0; i < kickTime.Length; i++)
            {
                kickTime[i] = kickTime[i] + time;
            }
        }

        SSref.CompositeSampleOntoTrack(kickTime[0], 1);
        SSref.CompositeSampleOntoTrack(kickTime[1], 1);
        SSref.CompositeSampleOntoTrack(kickTime[2], 1);
        SSref.CompositeSampleOntoTrack(kickTime[3], 1);
        // The 0.875 kick is the only one with 0.6 as the second argument; the others use 1. It
        // lines up with the left-pedal stroke in Start.
        SSref.CompositeSampleOntoTrack(kickTime[4], 0.6f);
        SSref.CompositeSampleOntoTrack(kickTime[5], 1);


        //snare
        float[] snareTime = new float[2];
        // Snare at 0.375 and 1.125, the peaks of curve1.
        snareTime[0] = 0.375f;
        snareTime[1] = 1.125f;
        if (time != 0)
        {
            for (int i = 0; i < snareTime.Length; i++)
            {
                snareTime[i] = snareTime[i] + time;
            }
        }

        SSref.CompositeSampleOntoTrackA(snareTime[0], 1);
        SSref.CompositeSampleOntoTrackA(snareTime[1], 1);


       
        //bell
        float[] bellTime = new float[5];
        // Bell on each quarter from 0 to 1.0, each with 0.7.
        bellTime[0] = 0;
        bellTime[1] = 0.25f;
        bellTime[2] = 0.5f;
        bellTime[3] = 0.75f;
        bellTime[4] = 1f;
        if (time != 0)
        {
            for (int i = 0; i < bellTime.Length; i++)
            {
                bellTime[i] = bellTime[i] + time;
            }
        }

        SSref.CompositeSampleOntoTrackK(bellTime[0], 0.7f);
        SSref.CompositeSampleOntoTrackK(bellTime[1], 0.7f);
        SSref.CompositeSampleOntoTrackK(bellTime[2], 0.7f);
        SSref.CompositeSampleOntoTrackK(bellTime[3], 0.7f);
        SSref.CompositeSampleOntoTrackK(bellTime[4], 0.7f);


        //tom1
        float[] tom1Time = new float[2];
        // Tom1 at 1.25 and 1.375, the peaks of curve3.
        tom1Time[0] = 1.25f;
        tom1Time[1] = 1.375f;
        if (time != 0)
        {
            for (int i = 0; i < tom1Time.Length; i++)
            {
                tom1Time[i] = tom1Time[i] + time;
            }
        }

        SSref.CompositeSampleOntoTrackE(tom1Time[0], 1);
        SSref.CompositeSampleOntoTrackE(tom1Time[1], 1);

    }
    /// <summary>
    /// The Third version: every Full time multiplied by about 4/3. For example, kicks at 0.25, 0.75
    /// and 1.0 become 0.333, 1.0 and 1.333, and snares at 0.375 and 1.125 become 0.5 and 1.5.
    /// </summary>
    private void Third()
    {
        // Points PCMAll at PCMBuffer2, then writes through the "2" family of composite calls.
        SSref.PCMAll = SSref.PCMBuffer2;

        float[] kickTime = new float[6];
        kickTime[0] = 0;
        kickTime[1] = 0.333f;
        kickTime[2] = 0.666f;
        kickTime[3] = 1f;
        kickTime[4] = 1.166f;
        kickTime[5] = 1.333f;

        // Uses its own offset (timeBeinningT), independent of the animation offset.
        float time = CombineBeats.timeBeinningT;
        if (time != 0)
        {
            for (int i = 0; i < kickTime.Length; i++)
            {
                kickTime[i] = kickTime[i] + time;
            }
        }

        SSref.CompositeSampleOntoTrack2(kickTime[0], 1);
        SSref.CompositeSampleOntoTrack2(kickTime[1], 1);
        SSref.CompositeSampleOntoTrack2(kickTime[2], 1);
        SSref.CompositeSampleOntoTrack2(kickTime[3], 1);
        SSref.CompositeSampleOntoTrack2(kickTime[4], 0.6f);
        SSref.CompositeSampleOntoTrack2(kickTime[5], 1);

        //snare
        float[] snareTime = new float[2];
        // Snare at 0.5 and 1.5, which is 0.375 × 4/3 and 1.125 × 4/3.
        snareTime[0] = 0.5f;
        snareTime[1] = 1.5f;
        if (time != 0)
        {
            for (int i = 0; i < snareTime.Length; i++)
            {
                snareTime[i] = snareTime[i] + time;
            }
        }

        SSref.CompositeSampleOntoTrack2A(snareTime[0], 1);
        SSref.CompositeSampleOntoTrack2A(snareTime[1], 1);

        //bell
        float[] bellTime = new float[5];
        bellTime[0] = 0;
        bellTime[1] = 0.333f;
        bellTime[2] = 0.666f;
        bellTime[3] = 1f;
        bellTime[4] = 1.333f;
        if (time != 0)
        {
            for (int i = 0; i < bellTime.Length; i++)
            {
                bellTime[i] = bellTime[i] + time;
            }
        }

        SSref.CompositeSampleOntoTrack2K(bellTime[0], 0.7f);
        SSref.CompositeSampleOntoTrack2K(bellTime[1], 0.7f);
        SSref.CompositeSampleOntoTrack2K(bellTime[2], 0.7f);
        SSref.CompositeSampleOntoTrack2K(bellTime[3], 0.7f);
        SSref.CompositeSampleOntoTrack2K(bellTime[4], 0.7f);

      

        //tom1
        float[] tom1Time = new float[2];
        // Tom1 at 1.666 and 1.833, which is 1.25 × 4/3 and 1.375 × 4/3.
        tom1Time[0] = 1.666f;
        tom1Time[1] = 1.833f;
        if (time != 0)
        {
            for (int i = 0; i < tom1Time.Length; i++)
            {
                tom1Time[i] = tom1Time[i] + time;
            }
        }

        SSref.CompositeSampleOntoTrack2E(tom1Time[0], 1);
        SSref.CompositeSampleOntoTrack2E(tom1Time[1], 1);

        
    }
    
    /// <summary>
    /// The Half version: every Full time doubled. For example, the 0.875 kick becomes 1.75 and the
    /// tom hits become 2.5 and 2.75.
    /// </summary>
    private void Half()
    {
        // Points PCMAll at PCMBuffer3, then writes through the "3" family of composite calls.
        SSref.PCMAll = SSref.PCMBuffer3;

        float[] kickTime = new float[6];
        kickTime[0] = 0;
        kickTime[1] = 0.5f;
        kickTime[2] = 1f;
        kickTime[3] = 1.5f;
        kickTime[4] = 1.75f;
        kickTime[5] = 2f;
        
        // Uses its own offset (timeBeinningH) to shift all of its times.
        float time = CombineBeats.timeBeinningH;
        if (time != 0)
        {
            for (int i = 0; i < kickTime.Length; i++)
            {
                kickTime[i] = kickTime[i] + time;
            }
        }

        SSref.CompositeSampleOntoTrack3(kickTime[0], 1);
        SSref.CompositeSampleOntoTrack3(kickTime[1], 1);
        SSref.CompositeSampleOntoTrack3(kickTime[2], 1);
        SSref.CompositeSampleOntoTrack3(kickTime[3], 1);
        SSref.CompositeSampleOntoTrack3(kickTime[4], 0.6f);
        SSref.CompositeSampleOntoTrack3(kickTime[5], 1);

        //snare
        float[] snareTime = new float[2];
        snareTime[0] = 0.75f;
        snareTime[1] = 2.25f;
        if (time != 0)
        {
            for (int i = 0; i < snareTime.Length; i++)
            {
                snareTime[i] = snareTime[i] + time;
            }
        }

        SSref.CompositeSampleOntoTrack3A(snareTime[0], 1);
        SSref.CompositeSampleOntoTrack3A(snareTime[1], 1);

        //Bell
        float[] bellTime = new float[5];
        bellTime[0] = 0;
        bellTime[1] = 0.5f;
        bellTime[2] = 1f;
        bellTime[3] = 1.5f;
        bellTime[4] = 2f;
        if (time != 0)
        {
            for (int i = 0; i < bellTime.Length; i++)
            {
                bellTime[i] = bellTime[i] + time;
            }
        }

        SSref.CompositeSampleOntoTrack3K(bellTime[0], 0.7f);
        SSref.CompositeSampleOntoTrack3K(bellTime[1], 0.7f);
        SSref.CompositeSampleOntoTrack3K(bellTime[2], 0.7f);
        SSref.CompositeSampleOntoTrack3K(bellTime[3], 0.7f);
        SSref.CompositeSampleOntoTrack3K(bellTime[4], 0.7f);

     

        //tom1
        float[] tom1Time = new float[2];
        tom1Time[0] = 2.5f;
        tom1Time[1] = 2.75f;
        if (time != 0)
        {
            for (int i = 0; i < tom1Time.Length; i++)
            {
                tom1Time[i] = tom1Time[i] + time;
            }
        }

        SSref.CompositeSampleOntoTrack3E(tom1Time[0], 1);
        SSref.CompositeSampleOntoTrack3E(tom1Time[1], 1);

        
        // Assign is not called here. Unity runs it about 0.05 seconds later, after Third and the
        // rest of Start have finished.
        Invoke("Assign", 0.05f);

    }
    
   /// <summary>
   /// Finishes the audio step: a standalone pattern hands track 0 to SSref.Assign, and a combined
   /// pattern tells animControl that the audio has been created.
   /// </summary>
   private void Assign()
    {
        if (!CombineBeats.isCombine)
        {
            SSref.Assign(0);
        }
        else
        {
            animControl.AudioCreated();
        }
    }
}
