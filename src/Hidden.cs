/*
 * Builds one drum pattern in two forms: audio hits laid onto sample buffers, and animation data
 * for the drum and stick visuals, all keyed to the same hit times. Awake sets the static "in use"
 * flags, calls the inherited Set, and records starting poses. Start first runs Full, Half and
 * Third, which place hits on three buffers at three time scales. It then builds 0-to-peak pulse
 * curves for kick, snare, bell, tom1 and tom2, plus component-wise keyframe arrays for both sticks
 * and the four kick parts, and hands each set to animControl. CombineBeats statics supply the time
 * offsets, the combine mode and the end time of a combined track. Assign runs 0.05 s after Half
 * and finishes audio setup in one of two ways.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Relies on fields and methods inherited from BaseFillsNew: SSref, the pose values such as spl,
/// srl, rbpr, RPU and LBD, the ksRot/ksPos Keyframe arrays, and Set. This class only shows how they
/// are filled and read.
/// </summary>
public class Hidden : BaseFillsNew
{
    /// <summary>
    /// Receives every curve and keyframe array built in Start, the stick-moving flags set in Awake,
    /// and the two closing calls AnimInfoReceived and AudioCreated.
    /// </summary>
    public AnimationControl animControl;

    /// <summary>
    /// The curves come in pairs: curve/curve90 (kick), curve1/curve10 (snare), curve6/curve60
    /// (bell), curve4/curve40 (tom1), curve3/curve30 (tom2). In each pair the first curve pulses
    /// between 0 and 1. The second uses the same times, but its peak is z, x or w.
    /// </summary>
    private AnimationCurve curve = new AnimationCurve();
    private AnimationCurve curve90 = new AnimationCurve();
    private AnimationCurve curve1 = new AnimationCurve();
    private AnimationCurve curve10 = new AnimationCurve();
    private AnimationCurve curve6 = new AnimationCurve();
    private AnimationCurve curve60 = new AnimationCurve();
    private AnimationCurve curve4 = new AnimationCurve();
    private AnimationCurve curve40 = new AnimationCurve();
    private AnimationCurve curve3 = new AnimationCurve();
    private AnimationCurve curve30 = new AnimationCurve();

    /// <summary>
    /// Peak values for the second curve of each pair: z (0.04) for kick, x (0.05) for snare, tom1
    /// and tom2, and w (0.02) for bell.
    /// </summary>
    private float z = 0.04f;
    private float x = 0.05f;
    private float w = 0.02f;

    /// <summary>
    /// Unity runs Awake on all objects before any Start, so the static flags and starting poses
    /// written here are in place before Start builds the curves.
    /// </summary>
    void Awake()
    {
        // A standalone pattern sets the track duration through SSref itself. In combine mode that
        // call is skipped here.
        if (CombineBeats.isCombine == false)
        {
            SSref.TrackDurAssign(0);
        }
        // Raises a static flag on each animation class this pattern drives, two sticks included.
        KickAnim.isKick = true;
        SnareAnim.isSnare = true;
        RideBellAnim.isRideBell = true;
        Tom1Anim.isTom1 = true;
        Tom2Anim.isTom2 = true;
        RightStickAnimationScript.isRstickUsed = true;
        LeftStickAnimationScript.isLstickUsed = true;
        KickThreeDAnimL.isKickL = true;
        KickThreeDAnimR.isKickR = true;
        // The inherited Set runs before the pose fields (spl, srl, rbpr, rbrur, LPU, LBU, RPU,
        // RBU) are read below.
        Set();
        // Starting poses are published only when the full-speed pattern begins at track time 0,
        // meaning it is the first segment. Later segments leave the stored start poses unchanged.
        if (CombineBeats.timeBeinningF == 0)
        {
            LeftStickAnimationScript.LSstartingPos = spl;
            LeftStickAnimationScript.LSstartingRot = srl;
            RightStickAnimationScript.RSstartingPos = rbpr;
            RightStickAnimationScript.RSstartingRot = rbrur;
            ManagerN.kpLStartRot = LPU;
            ManagerN.kbLStartRot = LBU;
            ManagerN.kpRStartRot = RPU;
            ManagerN.kbRStartRot = RBU;
        }
        // Marks both sticks as moving before Start assigns their keyframes.
        animControl.isRightStickMoving = true;
        animControl.isLeftStickMoving = true;
    }

    /// <summary>
    /// Audio runs before animation. Half schedules Assign for 0.05 s later, and Third then runs, so
    /// SSref.PCMAll was last set to PCMBuffer2 before Assign fires.
    /// </summary>
    void Start()
    {
        Full();
        Half();
        Third();

        // Every animation time below is offset by the full-speed start time, which is the same
        // offset Full uses for its audio.
        float trackStart = CombineBeats.timeBeinningF;

        curve = new AnimationCurve();
        // Layout: indices 0 to 30 are the kick pulse times and 31 is 1.5, the pattern length.
        // Index 32 (1.5 × totalToCombine) and index 33 (trackStart − 0.02) are already absolute
        // times, so they are not shifted.
        float[] times = new float[] {
            0f, 0.02f, 0.04f, 0.073f, 0.093f, 0.113f, 0.133f, 0.167f, 0.187f, 0.207f, 0.227f, 0.261f, 0.281f, 0.301f, 0.321f,
            0.730f, 0.750f, 0.770f, 0.790f, 0.823f, 0.843f, 0.863f, 0.883f, 0.917f, 0.937f, 0.957f, 0.977f, 1.011f, 1.031f, 1.051f, 1.071f,
            1.5f, 1.5f * CombineBeats.totalToCombine, trackStart - 0.02f
        };

        // For a later segment the curve must rest at 0 from time 0 until just before the segment
        // starts. Example: with trackStart 1.5, the keys sit at 0 and 1.48, and the first hit
        // moves to 1.5.
        if (trackStart != 0)
        {
            // The Length − 2 bound shifts indices 0 to 31 only, leaving the two absolute times at
            // 32 and 33 untouched.
            for (int i = 0; i < times.Length - 2; i++)
            {
                times[i] = times[i] + trackStart;
            }

            curve.AddKey(0f, 0);
            curve90.AddKey(0f, 0);

            curve.AddKey(times[33], 0);
            curve90.AddKey(times[33], 0);
        }

        // In combine mode a rest key at the combined end time keeps the curve at 0 after the
        // pattern. Example: totalToCombine 3 puts it at 4.5.
        if (CombineBeats.isCombine)
        {
            curve.AddKey(times[32], 0);
            curve90.AddKey(times[32], 0);
        }

        //kick hand animation curves
        curve.AddKey(times[0], 1);
        // Each hit is 1 at the hit time, holds 1 for 0.02 s, and returns to 0 by 0.04 s, with a 0
        // key 0.02 s before the next hit. The hits at 0, 0.093, 0.187 and 0.281 match the kick
        // times in Full. The first hit has no lead-in because it starts high at 0.
        curve.AddKey(times[1], 1);
        curve.AddKey(times[2], 0);
        curve.AddKey(times[3], 0);
        curve.AddKey(times[4], 1);
        curve.AddKey(times[5], 1);
        curve.AddKey(times[6], 0);
        curve.AddKey(times[7], 0);
        curve.AddKey(times[8], 1);
        curve.AddKey(times[9], 1);
        curve.AddKey(times[10], 0);
        curve.AddKey(times[11], 0);
        curve.AddKey(times[12], 1);
        curve.AddKey(times[13], 1);
        curve.AddKey(times[14], 0);
        curve.AddKey(times[15], 0);

        // The second half repeats the shape at 0.750, 0.843, 0.937 and 1.031 and ends at rest at
        // 1.5 (index 31).
        curve.AddKey(times[16], 1);
        curve.AddKey(times[17], 1);
        curve.AddKey(times[18], 0);
        curve.AddKey(times[19], 0);
        curve.AddKey(times[20], 1);
        curve.AddKey(times[21], 1);
        curve.AddKey(times[22], 0);
        curve.AddKey(times[23], 0);
        curve.AddKey(times[24], 1);
        curve.AddKey(times[25], 1);
        curve.AddKey(times[26], 0);
        curve.AddKey(times[27], 0);
        curve.AddKey(times[28], 1);
        curve.AddKey(times[29], 1);
        curve.AddKey(times[30], 0);
        curve.AddKey(times[31], 0);

        //kick hand animation curves DTW
        curve90.AddKey(times[0], z);
        // Same key times as curve, with a peak of z instead of 1, so the two curves of the kick
        // pair stay in step.
        curve90.AddKey(times[1], z);
        curve90.AddKey(times[2], 0);
        curve90.AddKey(times[3], 0);
        curve90.AddKey(times[4], z);
        curve90.AddKey(times[5], z);
        curve90.AddKey(times[6], 0);
        curve90.AddKey(times[7], 0);
        curve90.AddKey(times[8], z);
        curve90.AddKey(times[9], z);
        curve90.AddKey(times[10], 0);
        curve90.AddKey(times[11], 0);
        curve90.AddKey(times[12], z);
        curve90.AddKey(times[13], z);
        curve90.AddKey(times[14], 0);
        curve90.AddKey(times[15], 0);

        curve90.AddKey(times[16], z);
        curve90.AddKey(times[17], z);
        curve90.AddKey(times[18], 0);
        curve90.AddKey(times[19], 0);
        curve90.AddKey(times[20], z);
        curve90.AddKey(times[21], z);
        curve90.AddKey(times[22], 0);
        curve90.AddKey(times[23], 0);
        curve90.AddKey(times[24], z);
        curve90.AddKey(times[25], z);
        curve90.AddKey(times[26], 0);
        curve90.AddKey(times[27], 0);
        curve90.AddKey(times[28], z);
        curve90.AddKey(times[29], z);
        curve90.AddKey(times[30], 0);
        curve90.AddKey(times[31], 0);

        // The 0-to-1 curve and the z-scaled curve are passed together as the kick pair.
        animControl.AssignKick(curve, curve90);

        //snare hand animation curves

        float[] times1 = new float[] {
            0f, 0.355f, 0.375f, 0.425f, 0.475f,
            1.105f, 1.125f, 1.175f, 1.225f,
            1.5f, 3.0f
        };

        // Snare times: hits at 0.375 (index 2) and 1.125 (index 6), each with a 0 key 0.02 s
        // before, a 1 key 0.05 s after, and 0 again 0.1 s after. Index 9 is 1.5 and index 10 is a
        // fixed 3.0.
        if (trackStart != 0)
        {
            // Length − 1 shifts indices 0 to 9 only. The fixed 3.0 at index 10 is used unshifted
            // as the combine end key.
            for (int i = 0; i < times1.Length - 1; i++)
            {
                times1[i] = times1[i] + trackStart;
            }

            // Unlike the kick, no key is added at trackStart − 0.02. The curve holds 0 from time 0
            // until the shifted times1[1].
            curve1.AddKey(0f, 0);
            curve10.AddKey(0f, 0);
        }

        if (CombineBeats.isCombine)
        {
            // The combine end key here is the constant 3.0, not a value derived from
            // totalToCombine.
            curve1.AddKey(times1[10], 0);
            curve10.AddKey(times1[10], 0);
        }

        // The hits at 0.375 and 1.125 match the CompositeSampleOntoTrackA times in Full: a rise of
        // 0.02 s, a hold of 0.05 s and a fall of 0.05 s.
        curve1.AddKey(times1[0], 0f);
        curve1.AddKey(times1[1], 0f);
        curve1.AddKey(times1[2], 1f);
        curve1.AddKey(times1[3], 1f);
        curve1.AddKey(times1[4], 0f);
        curve1.AddKey(times1[5], 0f);

        curve1.AddKey(times1[6], 1f);
        curve1.AddKey(times1[7], 1f);
        curve1.AddKey(times1[8], 0f);
        curve1.AddKey(times1[9], 0f);

        // Same timing as curve1, with peak x.
        curve10.AddKey(times1[0], 0f);
        curve10.AddKey(times1[1], 0f);
        curve10.AddKey(times1[2], x);
        curve10.AddKey(times1[3], x);
        curve10.AddKey(times1[4], 0f);
        curve10.AddKey(times1[5], 0f);

        curve10.AddKey(times1[6], x);
        curve10.AddKey(times1[7], x);
        curve10.AddKey(times1[8], 0f);
        curve10.AddKey(times1[9], 0f);

        // Hands the snare pair to animControl.
        animControl.AssignSnare(curve1, curve10);

        //bell hand animation curves

        float[] times2 = new float[] {
            0f, 0.03f, 0.06f,
            0.355f, 0.375f, 0.395f, 0.415f,
            0.730f, 0.750f, 0.780f, 0.810f,
            1.105f, 1.125f, 1.145f, 1.165f, 1.5f, 1.5f * CombineBeats.totalToCombine, trackStart - 0.02f
        };

        // Bell times are grouped per hit. Hits fall at 0, 0.375, 0.750 and 1.125 (indices 0, 4, 8,
        // 12), index 15 is 1.5, and indices 16 and 17 are the absolute combine-end and pre-start
        // times.
        if (trackStart != 0)
        {
            // Shifts indices 0 to 15 only. The two absolute times at 16 and 17 stay fixed.
            for (int i = 0; i < times2.Length - 2; i++)
            {
                times2[i] = times2[i] + trackStart;
            }

            curve6.AddKey(0f, 0);
            curve60.AddKey(0f, 0);

            // Holds the bell curves at 0 from time 0 until 0.02 s before a later segment starts.
            curve6.AddKey(times2[17], 0);
            curve60.AddKey(times2[17], 0);
        }

        if (CombineBeats.isCombine)
        {
            curve6.AddKey(times2[16], 0);
            curve60.AddKey(times2[16], 0);
        }

        // The hits match the CompositeSampleOntoTrackK times in Full. The first starts high at
        // time 0. The third hit holds for 0.03 s (0.750 to 0.780); the second and fourth hold for
        // 0.02 s.
        curve6.AddKey(times2[0], 1);
        curve6.AddKey(times2[1], 1);
        curve6.AddKey(times2[2], 0);

        curve6.AddKey(times2[3], 0);
        curve6.AddKey(times2[4], 1);
        curve6.AddKey(times2[5], 1);
        curve6.AddKey(times2[6], 0);

        curve6.AddKey(times2[7], 0);
        curve6.AddKey(times2[8], 1);
        curve6.AddKey(times2[9], 1);
        curve6.AddKey(times2[10], 0);

        curve6.AddKey(times2[11], 0);
        curve6.AddKey(times2[12], 1);
        curve6.AddKey(times2[13], 1);
        curve6.AddKey(times2[14], 0);
        curve6.AddKey(times2[15], 0);

        // Same timing as curve6, with peak w.
        curve60.AddKey(times2[0], w);
        curve60.AddKey(times2[1], w);
        curve60.AddKey(times2[2], 0);

        curve60.AddKey(times2[3], 0);
        curve60.AddKey(times2[4], w);
        curve60.AddKey(times2[5], w);
        curve60.AddKey(times2[6], 0);

        curve60.AddKey(times2[7], 0);
        curve60.AddKey(times2[8], w);
        curve60.AddKey(times2[9], w);
        curve60.AddKey(times2[10], 0);

        curve60.AddKey(times2[11], 0);
        curve60.AddKey(times2[12], w);
        curve60.AddKey(times2[13], w);
        curve60.AddKey(times2[14], 0);
        curve60.AddKey(times2[15], 0);

        // Hands the bell pair to animControl.
        animControl.AssignBell(curve6, curve60);

        //tom1 hand animation curves

        float[] times3 = new float[] {
            0f, 0.636f, 0.656f, 0.706f, 0.756f, 1.5f, 1.5f * CombineBeats.totalToCombine, trackStart - 0.02f
        };

        // Tom1 has a single hit at 0.656 (index 2). Index 5 is 1.5, and indices 6 and 7 are the
        // absolute combine-end and pre-start times, so the loop shifts only indices 0 to 5.
        if (trackStart != 0)
        {
            for (int i = 0; i < times3.Length - 2; i++)
            {
                times3[i] = times3[i] + trackStart;
            }

            curve4.AddKey(0f, 0);
            curve40.AddKey(0f, 0);

            curve4.AddKey(times3[7], 0);
            curve40.AddKey(times3[7], 0);
        }

        if (CombineBeats.isCombine)
        {
            curve4.AddKey(times3[6], 0);
            curve40.AddKey(times3[6], 0);
        }

        // The 0.656 hit matches CompositeSampleOntoTrackE in Full: 0 at 0.636, 1 from 0.656 to
        // 0.706, and back to 0 at 0.756.
        curve4.AddKey(times3[0], 0);
        curve4.AddKey(times3[1], 0);
        curve4.AddKey(times3[2], 1);
        curve4.AddKey(times3[3], 1);
        curve4.AddKey(times3[4], 0);
        curve4.AddKey(times3[5], 0);

        // Same timing as curve4, with peak x.
        curve40.AddKey(times3[0], 0);
        curve40.AddKey(times3[1], 0);
        curve40.AddKey(times3[2], x);
        curve40.AddKey(times3[3], x);
        curve40.AddKey(times3[4], 0);
        curve40.AddKey(times3[5], 0);

        // Hands the tom1 pair to animControl.
        animControl.AssignTom1(curve4, curve40);

        //tom2 hand animation curves

        float[] times4 = new float[] {
            0f, 0.542f, 0.562f, 0.612f, 0.662f,
            1.292f, 1.312f, 1.362f, 1.412f,
            1.5f, 1.5f * CombineBeats.totalToCombine, trackStart - 0.02f
        };

        // Tom2 hits fall at 0.562 (index 2) and 1.312 (index 6). Index 9 is 1.5, and indices 10
        // and 11 are absolute, so the loop shifts 0 to 9.
        if (trackStart != 0)
        {
            for (int i = 0; i < times4.Length - 2; i++)
            {
                times4[i] = times4[i] + trackStart;
            }

            curve3.AddKey(0f, 0);
            curve30.AddKey(0f, 0);

            curve3.AddKey(times4[11], 0);
            curve30.AddKey(times4[11], 0);
        }

        if (CombineBeats.isCombine)
        {
            curve3.AddKey(times4[10], 0);
            curve30.AddKey(times4[10], 0);
        }

        // These hits match CompositeSampleOntoTrackF in Full: a rise of 0.02 s, a hold of 0.05 s
        // and a fall of 0.05 s for each.
        curve3.AddKey(times4[0], 0);
        curve3.AddKey(times4[1], 0);
        curve3.AddKey(times4[2], 1);
        curve3.AddKey(times4[3], 1);
        curve3.AddKey(times4[4], 0);
        curve3.AddKey(times4[5], 0);

        curve3.AddKey(times4[6], 1);
        curve3.AddKey(times4[7], 1);
        curve3.AddKey(times4[8], 0);
        curve3.AddKey(times4[9], 0);

        // Same timing as curve3, with peak x.
        curve30.AddKey(times4[0], 0);
        curve30.AddKey(times4[1], 0);
        curve30.AddKey(times4[2], x);
        curve30.AddKey(times4[3], x);
        curve30.AddKey(times4[4], 0);
        curve30.AddKey(times4[5], 0);

        curve30.AddKey(times4[6], x);
        curve30.AddKey(times4[7], x);
        curve30.AddKey(times4[8], 0);
        curve30.AddKey(times4[9], 0);

        // Hands the tom2 pair to animControl.
        animControl.AssignTom2(curve3, curve30);

        //3D animation arrays

        if (CombineBeats.isCombine)
        {
            // Left stick array sizes depend on mode. Combine mode with a start offset fills
            // rotation 0 to 13 and position 0 to 7. Combine mode at offset 0 fills rotation 0 to
            // 12 and position 0 to 7.
            if (trackStart != 0)
            {
                ksRotX = new UnityEngine.Keyframe[14];
                ksRotY = new Keyframe[14];
                ksRotZ = new Keyframe[14];
                ksRotW = new Keyframe[14];
                ksPosX = new UnityEngine.Keyframe[8];
                ksPosY = new Keyframe[8];
                ksPosZ = new Keyframe[8];
            }
            else
            {
                ksRotX = new UnityEngine.Keyframe[13];
                ksRotY = new Keyframe[13];
                ksRotZ = new Keyframe[13];
                ksRotW = new Keyframe[13];
                ksPosX = new UnityEngine.Keyframe[8];
                ksPosY = new Keyframe[8];
                ksPosZ = new Keyframe[8];
            }
        }
        else
        {
            // Standalone size: rotation keys 0 to 11 and position keys 0 to 4, both filled below.
            ksRotX = new UnityEngine.Keyframe[12];
            ksRotY = new Keyframe[12];
            ksRotZ = new Keyframe[12];
            ksRotW = new Keyframe[12];
            ksPosX = new Keyframe[5];
            ksPosY = new Keyframe[5];
            ksPosZ = new Keyframe[5];
        }

        // Indices 0 to 12 are the rotation key times, ending at 1.5. Indices 13 to 15 (0.475,
        // 0.606, 1.075) are position-only times appended at the end, so the array is not in time
        // order.
        float[] times5 = new float[] {
            0f, 0.075f, 0.275f, 0.375f, 0.556f, 0.656f, 0.806f, 0.825f, 1.025f, 1.125f, 1.275f, 1.4f, 1.5f, 0.475f, 0.606f, 1.075f
        };

        //Left
        if (trackStart != 0)
        {
            // Every entry is shifted here, because times5 holds no absolute times.
            for (int i = 0; i < times5.Length; i++)
            {
                times5[i] = times5[i] + trackStart;
            }

            // The time-0 rest keys use the last array slots (rotation 13, position 7), so the keys
            // for a later segment still start at the pattern's own indices.
            ksRotX[13] = new Keyframe(0f, srl.x);
            ksRotY[13] = new Keyframe(0, srl.y);
            ksRotZ[13] = new Keyframe(0f, srl.z);
            ksRotW[13] = new Keyframe(0f, srl.w);

            ksPosX[7] = new Keyframe(0f, spl.x);
            ksPosY[7] = new Keyframe(0f, spl.y);
            ksPosZ[7] = new Keyframe(0f, spl.z);
        }

        // In combine mode position slot 7 gets a spl key at the pattern end, times5[12].
        if (CombineBeats.isCombine) ksPosX[7] = new Keyframe(times5[12], spl.x);
        if (CombineBeats.isCombine) ksPosY[7] = new Keyframe(times5[12], spl.y);
        if (CombineBeats.isCombine) ksPosZ[7] = new Keyframe(times5[12], spl.z);

        // The position holds spl from 0 to 0.475, moves to t1pl by 0.606, holds it until 0.825,
        // and returns to spl by 1.075.
        ksPosX[0] = new Keyframe(times5[0], spl.x);
        ksPosY[0] = new Keyframe(times5[0], spl.y);
        ksPosZ[0] = new Keyframe(times5[0], spl.z);

        ksPosX[1] = new Keyframe(times5[13], spl.x);
        ksPosY[1] = new Keyframe(times5[13], spl.y);
        ksPosZ[1] = new Keyframe(times5[13], spl.z);

        // Every pose is written as four separate x, y, z, w keyframes that share the same time.
        // The four arrays must stay index-aligned.
        ksRotX[0] = new Keyframe(times5[0], srl.x);
        ksRotY[0] = new Keyframe(times5[0], srl.y);
        ksRotZ[0] = new Keyframe(times5[0], srl.z);
        ksRotW[0] = new Keyframe(times5[0], srl.w);

        ksRotX[1] = new Keyframe(times5[1], srl.x);
        ksRotY[1] = new Keyframe(times5[1], srl.y);
        ksRotZ[1] = new Keyframe(times5[1], srl.z);
        ksRotW[1] = new Keyframe(times5[1], srl.w);

        // Rotation goes srl, then srul at 0.275, then srdl at 0.375, the snare hit time.
        ksRotX[2] = new Keyframe(times5[2], srul.x);
        ksRotY[2] = new Keyframe(times5[2], srul.y);
        ksRotZ[2] = new Keyframe(times5[2], srul.z);
        ksRotW[2] = new Keyframe(times5[2], srul.w);

        ksRotX[3] = new Keyframe(times5[3], srdl.x);
        ksRotY[3] = new Keyframe(times5[3], srdl.y);
        ksRotZ[3] = new Keyframe(times5[3], srdl.z);
        ksRotW[3] = new Keyframe(times5[3], srdl.w);

        // Rotates to t1rul at 0.556, then t1rdl at 0.656 (the tom1 hit), while the position moves
        // to t1pl between 0.606 and 0.825.
        ksRotX[4] = new Keyframe(times5[4], t1rul.x);
        ksRotY[4] = new Keyframe(times5[4], t1rul.y);
        ksRotZ[4] = new Keyframe(times5[4], t1rul.z);
        ksRotW[4] = new Keyframe(times5[4], t1rul.w);

        ksPosX[2] = new Keyframe(times5[14], t1pl.x);
        ksPosY[2] = new Keyframe(times5[14], t1pl.y);
        ksPosZ[2] = new Keyframe(times5[14], t1pl.z);

        ksPosX[3] = new Keyframe(times5[7], t1pl.x);
        ksPosY[3] = new Keyframe(times5[7], t1pl.y);
        ksPosZ[3] = new Keyframe(times5[7], t1pl.z);

        ksRotX[5] = new Keyframe(times5[5], t1rdl.x);
        ksRotY[5] = new Keyframe(times5[5], t1rdl.y);
        ksRotZ[5] = new Keyframe(times5[5], t1rdl.z);
        ksRotW[5] = new Keyframe(times5[5], t1rdl.w);

        // Holds t1rl from 0.806 to 0.825, the span over which the position still sits at t1pl.
        ksRotX[6] = new Keyframe(times5[6], t1rl.x);
        ksRotY[6] = new Keyframe(times5[6], t1rl.y);
        ksRotZ[6] = new Keyframe(times5[6], t1rl.z);
        ksRotW[6] = new Keyframe(times5[6], t1rl.w);

        ksRotX[7] = new Keyframe(times5[7], t1rl.x);
        ksRotY[7] = new Keyframe(times5[7], t1rl.y);
        ksRotZ[7] = new Keyframe(times5[7], t1rl.z);
        ksRotW[7] = new Keyframe(times5[7], t1rl.w);

        // Back to srul at 1.025, so that srdl lands on the second snare hit at 1.125.
        ksRotX[8] = new Keyframe(times5[8], srul.x);
        ksRotY[8] = new Keyframe(times5[8], srul.y);
        ksRotZ[8] = new Keyframe(times5[8], srul.z);
        ksRotW[8] = new Keyframe(times5[8], srul.w);

        ksPosX[4] = new Keyframe(times5[15], spl.x);
        ksPosY[4] = new Keyframe(times5[15], spl.y);
        ksPosZ[4] = new Keyframe(times5[15], spl.z);

        ksRotX[9] = new Keyframe(times5[9], srdl.x);
        ksRotY[9] = new Keyframe(times5[9], srdl.y);
        ksRotZ[9] = new Keyframe(times5[9], srdl.z);
        ksRotW[9] = new Keyframe(times5[9], srdl.w);

        // Returns to srl by 1.275.
        ksRotX[10] = new Keyframe(times5[10], srl.x);
        ksRotY[10] = new Keyframe(times5[10], srl.y);
        ksRotZ[10] = new Keyframe(times5[10], srl.z);
        ksRotW[10] = new Keyframe(times5[10], srl.w);

        // A standalone pattern ends at srl at 1.5. In combine mode the last two rotation keys and
        // the last position keys come instead from CombineBeats, which supplies the pose for the
        // handoff.
        if (!CombineBeats.isCombine)
        {
            ksRotX[11] = new Keyframe(times5[12], srl.x);
            ksRotY[11] = new Keyframe(times5[12], srl.y);
            ksRotZ[11] = new Keyframe(times5[12], srl.z);
            ksRotW[11] = new Keyframe(times5[12], srl.w);
        }
        else
        {
            // A segment at offset 0 uses the first set of finish values (leftStickCombPOS,
            // FinishU, FinishD). Any other offset uses the "2" set.
            if (trackStart == 0)
            {
                ksPosX[5] = new Keyframe(times5[10], spl.x);
                ksPosY[5] = new Keyframe(times5[10], spl.y);
                ksPosZ[5] = new Keyframe(times5[10], spl.z);

                // The position moves from spl at 1.275 to the combine position at 1.5.
                ksPosX[6] = new Keyframe(times5[12], CombineBeats.leftStickCombPOS.x);
                ksPosY[6] = new Keyframe(times5[12], CombineBeats.leftStickCombPOS.y);
                ksPosZ[6] = new Keyframe(times5[12], CombineBeats.leftStickCombPOS.z);

                // The rotation reaches the combine "U" pose at 1.4 and the "D" pose at 1.5.
                ksRotX[11] = new Keyframe(times5[11], CombineBeats.leftStickCombFinishU.x);
                ksRotY[11] = new Keyframe(times5[11], CombineBeats.leftStickCombFinishU.y);
                ksRotZ[11] = new Keyframe(times5[11], CombineBeats.leftStickCombFinishU.z);
                ksRotW[11] = new Keyframe(times5[11], CombineBeats.leftStickCombFinishU.w);

                ksRotX[12] = new Keyframe(times5[12], CombineBeats.leftStickCombFinishD.x);
                ksRotY[12] = new Keyframe(times5[12], CombineBeats.leftStickCombFinishD.y);
                ksRotZ[12] = new Keyframe(times5[12], CombineBeats.leftStickCombFinishD.z);
                ksRotW[12] = new Keyframe(times5[12], CombineBeats.leftStickCombFinishD.w);
            }
            else
            {
                ksPosX[5] = new Keyframe(times5[10], spl.x);
                ksPosY[5] = new Keyframe(times5[10], spl.y);
                ksPosZ[5] = new Keyframe(times5[10], spl.z);

                ksPosX[6] = new Keyframe(times5[12], CombineBeats.leftStickCombPOS2.x);
                ksPosY[6] = new Keyframe(times5[12], CombineBeats.leftStickCombPOS2.y);
                ksPosZ[6] = new Keyframe(times5[12], CombineBeats.leftStickCombPOS2.z);

                ksRotX[11] = new Keyframe(times5[11], CombineBeats.leftStickCombFinishU2.x);
                ksRotY[11] = new Keyframe(times5[11], CombineBeats.leftStickCombFinishU2.y);
                ksRotZ[11] = new Keyframe(times5[11], CombineBeats.leftStickCombFinishU2.z);
                ksRotW[11] = new Keyframe(times5[11], CombineBeats.leftStickCombFinishU2.w);

                ksRotX[12] = new Keyframe(times5[12], CombineBeats.leftStickCombFinishD2.x);
                ksRotY[12] = new Keyframe(times5[12], CombineBeats.leftStickCombFinishD2.y);
                ksRotZ[12] = new Keyframe(times5[12], CombineBeats.leftStickCombFinishD2.z);
                ksRotW[12] = new Keyframe(times5[12], CombineBeats.leftStickCombFinishD2.w);
            }
        }

        // The Keyframe arrays go to animControl in pairs (X with Y, Z with W) through separate
        // calls, and the position Z array is sent on its own.
        animControl.AssignLStickP1(ksRotX, ksRotY);
        animControl.AssignLStickP2(ksRotZ, ksRotW);
        animControl.AssignLStickPOS(ksPosX, ksPosY);
        animControl.AssignLStickPOS2(ksPosZ);

        //Right

        if (CombineBeats.isCombine)
        {
            // Right stick sizes: combine mode with an offset uses rotation 0 to 15 and position 0
            // to 9. In all other modes the arrays hold 15 rotation and 9 position keys.
            if (trackStart != 0)
            {
                ksRotX1 = new UnityEngine.Keyframe[16];
                ksRotY1 = new Keyframe[16];
                ksRotZ1 = new Keyframe[16];
                ksRotW1 = new Keyframe[16];
                ksPosX1 = new UnityEngine.Keyframe[10];
                ksPosY1 = new Keyframe[10];
                ksPosZ1 = new Keyframe[10];
            }
            else
            {
                ksRotX1 = new UnityEngine.Keyframe[15];
                ksRotY1 = new Keyframe[15];
                ksRotZ1 = new Keyframe[15];
                ksRotW1 = new Keyframe[15];
                ksPosX1 = new UnityEngine.Keyframe[9];
                ksPosY1 = new Keyframe[9];
                ksPosZ1 = new Keyframe[9];
            }
        }
        else
        {
            ksRotX1 = new UnityEngine.Keyframe[15];
            ksRotY1 = new Keyframe[15];
            ksRotZ1 = new Keyframe[15];
            ksRotW1 = new Keyframe[15];
            ksPosX1 = new Keyframe[9];
            ksPosY1 = new Keyframe[9];
            ksPosZ1 = new Keyframe[9];
        }

        // Indices 0 to 14 are the rotation times, ending at 1.5. Indices 15 to 20 are
        // position-only times. Indices 21 and 22 are computed, but no key below reads them.
        float[] times6 = new float[] {
            0f, 0.15f, 0.275f, 0.375f, 0.475f, 0.562f, 0.65f, 0.75f, 0.85f, 1.025f, 1.125f, 1.225f, 1.312f, 1.4f, 1.5f,
            0.4f, 0.512f, 0.6f, 0.7f, 1.15f, 1.33f, trackStart - 0.08f, 1.5f * CombineBeats.totalToCombine
        };

        //Right
        if (trackStart != 0)
        {
            // Length − 2 shifts indices 0 to 20.
            for (int i = 0; i < times6.Length - 2; i++)
            {
                times6[i] = times6[i] + trackStart;
            }

            // The rest keys at time 0 use the last slots, rotation 15 and position 9, with hrr and
            // hpr as the values.
            ksRotX1[15] = new Keyframe(0f, hrr.x);
            ksRotY1[15] = new Keyframe(0, hrr.y);
            ksRotZ1[15] = new Keyframe(0f, hrr.z);
            ksRotW1[15] = new Keyframe(0f, hrr.w);

            ksPosX1[9] = new Keyframe(0f, hpr.x);
            ksPosY1[9] = new Keyframe(0f, hpr.y);
            ksPosZ1[9] = new Keyframe(0f, hpr.z);
        }

        // Position starts at rbpr and rotation at rbrdr at time 0, which is the first bell hit.
        ksPosX1[0] = new Keyframe(times6[0], rbpr.x);
        ksPosY1[0] = new Keyframe(times6[0], rbpr.y);
        ksPosZ1[0] = new Keyframe(times6[0], rbpr.z);

        ksRotX1[0] = new Keyframe(times6[0], rbrdr.x);
        ksRotY1[0] = new Keyframe(times6[0], rbrdr.y);
        ksRotZ1[0] = new Keyframe(times6[0], rbrdr.z);
        ksRotW1[0] = new Keyframe(times6[0], rbrdr.w);

        // Rotation goes rbrr at 0.15, rbrur at 0.275, then rbrdr at 0.375, in line with the bell
        // hit.
        ksRotX1[1] = new Keyframe(times6[1], rbrr.x);
        ksRotY1[1] = new Keyframe(times6[1], rbrr.y);
        ksRotZ1[1] = new Keyframe(times6[1], rbrr.z);
        ksRotW1[1] = new Keyframe(times6[1], rbrr.w);

        ksRotX1[2] = new Keyframe(times6[2], rbrur.x);
        ksRotY1[2] = new Keyframe(times6[2], rbrur.y);
        ksRotZ1[2] = new Keyframe(times6[2], rbrur.z);
        ksRotW1[2] = new Keyframe(times6[2], rbrur.w);

        ksPosX1[1] = new Keyframe(times6[15], rbpr.x);
        ksPosY1[1] = new Keyframe(times6[15], rbpr.y);
        ksPosZ1[1] = new Keyframe(times6[15], rbpr.z);

        ksRotX1[3] = new Keyframe(times6[3], rbrdr.x);
        ksRotY1[3] = new Keyframe(times6[3], rbrdr.y);
        ksRotZ1[3] = new Keyframe(times6[3], rbrdr.z);
        ksRotW1[3] = new Keyframe(times6[3], rbrdr.w);

        // Moves to t2rur at 0.475 and t2rdr at 0.562, the first tom2 hit, while the position sits
        // at t2pr from 0.512 to 0.6.
        ksRotX1[4] = new Keyframe(times6[4], t2rur.x);
        ksRotY1[4] = new Keyframe(times6[4], t2rur.y);
        ksRotZ1[4] = new Keyframe(times6[4], t2rur.z);
        ksRotW1[4] = new Keyframe(times6[4], t2rur.w);

        ksPosX1[2] = new Keyframe(times6[16], t2pr.x);
        ksPosY1[2] = new Keyframe(times6[16], t2pr.y);
        ksPosZ1[2] = new Keyframe(times6[16], t2pr.z);

        ksPosX1[3] = new Keyframe(times6[17], t2pr.x);
        ksPosY1[3] = new Keyframe(times6[17], t2pr.y);
        ksPosZ1[3] = new Keyframe(times6[17], t2pr.z);

        ksRotX1[5] = new Keyframe(times6[5], t2rdr.x);
        ksRotY1[5] = new Keyframe(times6[5], t2rdr.y);
        ksRotZ1[5] = new Keyframe(times6[5], t2rdr.z);
        ksRotW1[5] = new Keyframe(times6[5], t2rdr.w);

        // Returns to rbrur at 0.65 and rbrdr at 0.75 (the third bell hit), with the position back
        // at rbpr by 0.7.
        ksRotX1[6] = new Keyframe(times6[6], rbrur.x);
        ksRotY1[6] = new Keyframe(times6[6], rbrur.y);
        ksRotZ1[6] = new Keyframe(times6[6], rbrur.z);
        ksRotW1[6] = new Keyframe(times6[6], rbrur.w);

        ksPosX1[4] = new Keyframe(times6[18], rbpr.x);
        ksPosY1[4] = new Keyframe(times6[18], rbpr.y);
        ksPosZ1[4] = new Keyframe(times6[18], rbpr.z);

        ksRotX1[7] = new Keyframe(times6[7], rbrdr.x);
        ksRotY1[7] = new Keyframe(times6[7], rbrdr.y);
        ksRotZ1[7] = new Keyframe(times6[7], rbrdr.z);
        ksRotW1[7] = new Keyframe(times6[7], rbrdr.w);

        ksRotX1[8] = new Keyframe(times6[8], rbrr.x);
        ksRotY1[8] = new Keyframe(times6[8], rbrr.y);
        ksRotZ1[8] = new Keyframe(times6[8], rbrr.z);
        ksRotW1[8] = new Keyframe(times6[8], rbrr.w);

        // rbrur at 1.025, then rbrdr at 1.125 for the fourth bell hit.
        ksRotX1[9] = new Keyframe(times6[9], rbrur.x);
        ksRotY1[9] = new Keyframe(times6[9], rbrur.y);
        ksRotZ1[9] = new Keyframe(times6[9], rbrur.z);
        ksRotW1[9] = new Keyframe(times6[9], rbrur.w);

        ksPosX1[5] = new Keyframe(times6[19], rbpr.x);
        ksPosY1[5] = new Keyframe(times6[19], rbpr.y);
        ksPosZ1[5] = new Keyframe(times6[19], rbpr.z);

        ksRotX1[10] = new Keyframe(times6[10], rbrdr.x);
        ksRotY1[10] = new Keyframe(times6[10], rbrdr.y);
        ksRotZ1[10] = new Keyframe(times6[10], rbrdr.z);
        ksRotW1[10] = new Keyframe(times6[10], rbrdr.w);

        // t2rur at 1.225 and t2rdr at 1.312, the second tom2 hit. Position t2pr is keyed at 1.312
        // and 1.33.
        ksRotX1[11] = new Keyframe(times6[11], t2rur.x);
        ksRotY1[11] = new Keyframe(times6[11], t2rur.y);
        ksRotZ1[11] = new Keyframe(times6[11], t2rur.z);
        ksRotW1[11] = new Keyframe(times6[11], t2rur.w);

        ksPosX1[6] = new Keyframe(times6[12], t2pr.x);
        ksPosY1[6] = new Keyframe(times6[12], t2pr.y);
        ksPosZ1[6] = new Keyframe(times6[12], t2pr.z);

        ksPosX1[7] = new Keyframe(times6[20], t2pr.x);
        ksPosY1[7] = new Keyframe(times6[20], t2pr.y);
        ksPosZ1[7] = new Keyframe(times6[20], t2pr.z);

        ksRotX1[12] = new Keyframe(times6[12], t2rdr.x);
        ksRotY1[12] = new Keyframe(times6[12], t2rdr.y);
        ksRotZ1[12] = new Keyframe(times6[12], t2rdr.z);
        ksRotW1[12] = new Keyframe(times6[12], t2rdr.w);

        // A standalone pattern ends back at rbpr, passing rbrur at 1.4 and reaching rbrdr at 1.5.
        if (!CombineBeats.isCombine)
        {
            ksPosX1[8] = new Keyframe(times6[14], rbpr.x);
            ksPosY1[8] = new Keyframe(times6[14], rbpr.y);
            ksPosZ1[8] = new Keyframe(times6[14], rbpr.z);

            ksRotX1[13] = new Keyframe(times6[13], rbrur.x);
            ksRotY1[13] = new Keyframe(times6[13], rbrur.y);
            ksRotZ1[13] = new Keyframe(times6[13], rbrur.z);
            ksRotW1[13] = new Keyframe(times6[13], rbrur.w);

            ksRotX1[14] = new Keyframe(times6[14], rbrdr.x);
            ksRotY1[14] = new Keyframe(times6[14], rbrdr.y);
            ksRotZ1[14] = new Keyframe(times6[14], rbrdr.z);
            ksRotW1[14] = new Keyframe(times6[14], rbrdr.w);
        }
        else
        {
            // In combine mode the finish pose comes from CombineBeats: the first set at offset 0,
            // the "2" set otherwise. Same split as for the left stick.
            if (trackStart == 0)
            {
                ksPosX1[8] = new Keyframe(times6[14], CombineBeats.rightStickCombPOS.x);
                ksPosY1[8] = new Keyframe(times6[14], CombineBeats.rightStickCombPOS.y);
                ksPosZ1[8] = new Keyframe(times6[14], CombineBeats.rightStickCombPOS.z);

                ksRotX1[13] = new Keyframe(times6[13], CombineBeats.rightStickCombFinishU.x);
                ksRotY1[13] = new Keyframe(times6[13], CombineBeats.rightStickCombFinishU.y);
                ksRotZ1[13] = new Keyframe(times6[13], CombineBeats.rightStickCombFinishU.z);
                ksRotW1[13] = new Keyframe(times6[13], CombineBeats.rightStickCombFinishU.w);

                ksRotX1[14] = new Keyframe(times6[14], CombineBeats.rightStickCombFinishD.x);
                ksRotY1[14] = new Keyframe(times6[14], CombineBeats.rightStickCombFinishD.y);
                ksRotZ1[14] = new Keyframe(times6[14], CombineBeats.rightStickCombFinishD.z);
                ksRotW1[14] = new Keyframe(times6[14], CombineBeats.rightStickCombFinishD.w);
            }
            else
            {
                ksPosX1[8] = new Keyframe(times6[14], CombineBeats.rightStickCombPOS2.x);
                ksPosY1[8] = new Keyframe(times6[14], CombineBeats.rightStickCombPOS2.y);
                ksPosZ1[8] = new Keyframe(times6[14], CombineBeats.rightStickCombPOS2.z);

                ksRotX1[13] = new Keyframe(times6[13], CombineBeats.rightStickCombFinishU2.x);
                ksRotY1[13] = new Keyframe(times6[13], CombineBeats.rightStickCombFinishU2.y);
                ksRotZ1[13] = new Keyframe(times6[13], CombineBeats.rightStickCombFinishU2.z);
                ksRotW1[13] = new Keyframe(times6[13], CombineBeats.rightStickCombFinishU2.w);

                ksRotX1[14] = new Keyframe(times6[14], CombineBeats.rightStickCombFinishD2.x);
                ksRotY1[14] = new Keyframe(times6[14], CombineBeats.rightStickCombFinishD2.y);
                ksRotZ1[14] = new Keyframe(times6[14], CombineBeats.rightStickCombFinishD2.z);
                ksRotW1[14] = new Keyframe(times6[14], CombineBeats.rightStickCombFinishD2.w);
            }
        }

        // Sends the right stick arrays in the same pairing as the left.
        animControl.AssignRStickP1(ksRotX1, ksRotY1);
        animControl.AssignRStickP2(ksRotZ1, ksRotW1);
        animControl.AssignRStickPOS(ksPosX1, ksPosY1);
        animControl.AssignRStickPOS2(ksPosZ1);

        //Hand

        if (CombineBeats.isCombine)
        {
            // RP and RB kick arrays have 14 rotation keys in combine mode and 13 in standalone
            // mode.
            ksRotX2 = new UnityEngine.Keyframe[14];
            ksRotY2 = new Keyframe[14];
            ksRotZ2 = new Keyframe[14];
            ksRotW2 = new Keyframe[14];
        }
        else
        {
            ksRotX2 = new UnityEngine.Keyframe[13];
            ksRotY2 = new Keyframe[13];
            ksRotZ2 = new Keyframe[13];
            ksRotW2 = new Keyframe[13];
        }

        // Indices 0 to 12 are key times ending at 1.5. Index 13 is trackStart × totalToCombine, so
        // it is 0 when trackStart is 0. The shift below skips it.
        float[] times7 = new float[] {
            0f, 0.070f, 0.137f, 0.187f, 0.257f, 0.700f, 0.750f, 0.820f, 0.887f, 0.937f, 1.007f, 1.450f, 1.500f, trackStart * CombineBeats.totalToCombine
        };

        //Right

        if (trackStart != 0)
        {
            // Shifts indices 0 to 12 only.
            for (int i = 0; i < times7.Length - 1; i++)
            {
                times7[i] = times7[i] + trackStart;
            }
            // For a later segment, slot 13 holds RPU at time 0 as the pose before the segment
            // starts.
            ksRotX2[13] = new Keyframe(0f, RPU.x);
            ksRotY2[13] = new Keyframe(0, RPU.y);
            ksRotZ2[13] = new Keyframe(0f, RPU.z);
            ksRotW2[13] = new Keyframe(0f, RPU.w);
        }

        if (CombineBeats.isCombine)
        {
            if (trackStart == 0)
            {
                // With trackStart 0, times7[13] is 0, so this key sits at time 0 with the same RPD
                // values as index 0.
                ksRotX2[13] = new Keyframe(times7[13], RPD.x);
                ksRotY2[13] = new Keyframe(times7[13], RPD.y);
                ksRotZ2[13] = new Keyframe(times7[13], RPD.z);
                ksRotW2[13] = new Keyframe(times7[13], RPD.w);
            }
        }

        // RPD marks the down keys at 0, 0.187, 0.750 and 0.937, with RPU in between. The left kick
        // takes the remaining Full kick times (0.093, 0.281, 0.843, 1.031).
        ksRotX2[0] = new Keyframe(times7[0], RPD.x);
        ksRotY2[0] = new Keyframe(times7[0], RPD.y);
        ksRotZ2[0] = new Keyframe(times7[0], RPD.z);
        ksRotW2[0] = new Keyframe(times7[0], RPD.w);

        ksRotX2[1] = new Keyframe(times7[1], RPU.x);
        ksRotY2[1] = new Keyframe(times7[1], RPU.y);
        ksRotZ2[1] = new Keyframe(times7[1], RPU.z);
        ksRotW2[1] = new Keyframe(times7[1], RPU.w);

        ksRotX2[2] = new Keyframe(times7[2], RPU.x);
        ksRotY2[2] = new Keyframe(times7[2], RPU.y);
        ksRotZ2[2] = new Keyframe(times7[2], RPU.z);
        ksRotW2[2] = new Keyframe(times7[2], RPU.w);

        ksRotX2[3] = new Keyframe(times7[3], RPD.x);
        ksRotY2[3] = new Keyframe(times7[3], RPD.y);
        ksRotZ2[3] = new Keyframe(times7[3], RPD.z);
        ksRotW2[3] = new Keyframe(times7[3], RPD.w);

        ksRotX2[4] = new Keyframe(times7[4], RPU.x);
        ksRotY2[4] = new Keyframe(times7[4], RPU.y);
        ksRotZ2[4] = new Keyframe(times7[4], RPU.z);
        ksRotW2[4] = new Keyframe(times7[4], RPU.w);

        ksRotX2[5] = new Keyframe(times7[5], RPU.x);
        ksRotY2[5] = new Keyframe(times7[5], RPU.y);
        ksRotZ2[5] = new Keyframe(times7[5], RPU.z);
        ksRotW2[5] = new Keyframe(times7[5], RPU.w);

        ksRotX2[6] = new Keyframe(times7[6], RPD.x);
        ksRotY2[6] = new Keyframe(times7[6], RPD.y);
        ksRotZ2[6] = new Keyframe(times7[6], RPD.z);
        ksRotW2[6] = new Keyframe(times7[6], RPD.w);

        ksRotX2[7] = new Keyframe(times7[7], RPU.x);
        ksRotY2[7] = new Keyframe(times7[7], RPU.y);
        ksRotZ2[7] = new Keyframe(times7[7], RPU.z);
        ksRotW2[7] = new Keyframe(times7[7], RPU.w);

        ksRotX2[8] = new Keyframe(times7[8], RPU.x);
        ksRotY2[8] = new Keyframe(times7[8], RPU.y);
        ksRotZ2[8] = new Keyframe(times7[8], RPU.z);
        ksRotW2[8] = new Keyframe(times7[8], RPU.w);

        ksRotX2[9] = new Keyframe(times7[9], RPD.x);
        ksRotY2[9] = new Keyframe(times7[9], RPD.y);
        ksRotZ2[9] = new Keyframe(times7[9], RPD.z);
        ksRotW2[9] = new Keyframe(times7[9], RPD.w);

        ksRotX2[10] = new Keyframe(times7[10], RPU.x);
        ksRotY2[10] = new Keyframe(times7[10], RPU.y);
        ksRotZ2[10] = new Keyframe(times7[10], RPU.z);
        ksRotW2[10] = new Keyframe(times7[10], RPU.w);

        ksRotX2[11] = new Keyframe(times7[11], RPU.x);
        ksRotY2[11] = new Keyframe(times7[11], RPU.y);
        ksRotZ2[11] = new Keyframe(times7[11], RPU.z);
        ksRotW2[11] = new Keyframe(times7[11], RPU.w);

        // The pose at 1.5 follows the static CombineBeats.kdR: down when it is set, up otherwise.
        if (CombineBeats.kdR)
        {
            ksRotX2[12] = new Keyframe(times7[12], RPD.x);
            ksRotY2[12] = new Keyframe(times7[12], RPD.y);
            ksRotZ2[12] = new Keyframe(times7[12], RPD.z);
            ksRotW2[12] = new Keyframe(times7[12], RPD.w);
        }
        else
        {
            ksRotX2[12] = new Keyframe(times7[12], RPU.x);
            ksRotY2[12] = new Keyframe(times7[12], RPU.y);
            ksRotZ2[12] = new Keyframe(times7[12], RPU.z);
            ksRotW2[12] = new Keyframe(times7[12], RPU.w);
        }

        // In standalone mode the kdR choice above is overridden, and the right kick always ends
        // down at 1.5.
        if (!CombineBeats.isCombine)
        {
            ksRotX2[12] = new Keyframe(times7[12], RPD.x);
            ksRotY2[12] = new Keyframe(times7[12], RPD.y);
            ksRotZ2[12] = new Keyframe(times7[12], RPD.z);
            ksRotW2[12] = new Keyframe(times7[12], RPD.w);
        }

        // Hands the RP arrays over in X/Y and Z/W pairs.
        animControl.AssignKickRP1(ksRotX2, ksRotY2);
        animControl.AssignKickRP2(ksRotZ2, ksRotW2);

        if (CombineBeats.isCombine)
        {
            // RB uses the same key times as RP (times7, already shifted), with RBU and RBD values.
            ksRotX3 = new UnityEngine.Keyframe[14];
            ksRotY3 = new Keyframe[14];
            ksRotZ3 = new Keyframe[14];
            ksRotW3 = new Keyframe[14];
        }
        else
        {
            ksRotX3 = new UnityEngine.Keyframe[13];
            ksRotY3 = new Keyframe[13];
            ksRotZ3 = new Keyframe[13];
            ksRotW3 = new Keyframe[13];
        }

        // The rest key at time 0 for a later segment is the up pose, RBU.
        if (trackStart != 0)
        {
            ksRotX3[13] = new Keyframe(0f, RBU.x);
            ksRotY3[13] = new Keyframe(0, RBU.y);
            ksRotZ3[13] = new Keyframe(0f, RBU.z);
            ksRotW3[13] = new Keyframe(0f, RBU.w);
        }

        // At offset 0 in combine mode, slot 13 gets RBD at times7[13], which is 0.
        if (CombineBeats.isCombine && trackStart == 0)
        {
            ksRotX3[13] = new Keyframe(times7[13], RBD.x);
            ksRotY3[13] = new Keyframe(times7[13], RBD.y);
            ksRotZ3[13] = new Keyframe(times7[13], RBD.z);
            ksRotW3[13] = new Keyframe(times7[13], RBD.w);
        }

        // Same down/up sequence as RP: down at 0, 0.187, 0.750 and 0.937.
        ksRotX3[0] = new Keyframe(times7[0], RBD.x);
        ksRotY3[0] = new Keyframe(times7[0], RBD.y);
        ksRotZ3[0] = new Keyframe(times7[0], RBD.z);
        ksRotW3[0] = new Keyframe(times7[0], RBD.w);

        ksRotX3[1] = new Keyframe(times7[1], RBU.x);
        ksRotY3[1] = new Keyframe(times7[1], RBU.y);
        ksRotZ3[1] = new Keyframe(times7[1], RBU.z);
        ksRotW3[1] = new Keyframe(times7[1], RBU.w);

        ksRotX3[2] = new Keyframe(times7[2], RBU.x);
        ksRotY3[2] = new Keyframe(times7[2], RBU.y);
        ksRotZ3[2] = new Keyframe(times7[2], RBU.z);
        ksRotW3[2] = new Keyframe(times7[2], RBU.w);

        ksRotX3[3] = new Keyframe(times7[3], RBD.x);
        ksRotY3[3] = new Keyframe(times7[3], RBD.y);
        ksRotZ3[3] = new Keyframe(times7[3], RBD.z);
        ksRotW3[3] = new Keyframe(times7[3], RBD.w);

        ksRotX3[4] = new Keyframe(times7[4], RBU.x);
        ksRotY3[4] = new Keyframe(times7[4], RBU.y);
        ksRotZ3[4] = new Keyframe(times7[4], RBU.z);
        ksRotW3[4] = new Keyframe(times7[4], RBU.w);

        ksRotX3[5] = new Keyframe(times7[5], RBU.x);
        ksRotY3[5] = new Keyframe(times7[5], RBU.y);
        ksRotZ3[5] = new Keyframe(times7[5], RBU.z);
        ksRotW3[5] = new Keyframe(times7[5], RBU.w);

        ksRotX3[6] = new Keyframe(times7[6], RBD.x);
        ksRotY3[6] = new Keyframe(times7[6], RBD.y);
        ksRotZ3[6] = new Keyframe(times7[6], RBD.z);
        ksRotW3[6] = new Keyframe(times7[6], RBD.w);

        ksRotX3[7] = new Keyframe(times7[7], RBU.x);
        ksRotY3[7] = new Keyframe(times7[7], RBU.y);
        ksRotZ3[7] = new Keyframe(times7[7], RBU.z);
        ksRotW3[7] = new Keyframe(times7[7], RBU.w);

        ksRotX3[8] = new Keyframe(times7[8], RBU.x);
        ksRotY3[8] = new Keyframe(times7[8], RBU.y);
        ksRotZ3[8] = new Keyframe(times7[8], RBU.z);
        ksRotW3[8] = new Keyframe(times7[8], RBU.w);

        ksRotX3[9] = new Keyframe(times7[9], RBD.x);
        ksRotY3[9] = new Keyframe(times7[9], RBD.y);
        ksRotZ3[9] = new Keyframe(times7[9], RBD.z);
        ksRotW3[9] = new Keyframe(times7[9], RBD.w);

        ksRotX3[10] = new Keyframe(times7[10], RBU.x);
        ksRotY3[10] = new Keyframe(times7[10], RBU.y);
        ksRotZ3[10] = new Keyframe(times7[10], RBU.z);
        ksRotW3[10] = new Keyframe(times7[10], RBU.w);

        ksRotX3[11] = new Keyframe(times7[11], RBU.x);
        ksRotY3[11] = new Keyframe(times7[11], RBU.y);
        ksRotZ3[11] = new Keyframe(times7[11], RBU.z);
        ksRotW3[11] = new Keyframe(times7[11], RBU.w);

        // The end pose follows kdR, the same rule as RP.
        if (CombineBeats.kdR)
        {
            ksRotX3[12] = new Keyframe(times7[12], RBD.x);
            ksRotY3[12] = new Keyframe(times7[12], RBD.y);
            ksRotZ3[12] = new Keyframe(times7[12], RBD.z);
            ksRotW3[12] = new Keyframe(times7[12], RBD.w);
        }
        else
        {
            ksRotX3[12] = new Keyframe(times7[12], RBU.x);
            ksRotY3[12] = new Keyframe(times7[12], RBU.y);
            ksRotZ3[12] = new Keyframe(times7[12], RBU.z);
            ksRotW3[12] = new Keyframe(times7[12], RBU.w);
        }

        // Standalone mode forces RBD at 1.5, the same override as RP.
        if (!CombineBeats.isCombine)
        {
            ksRotX3[12] = new Keyframe(times7[12], RBD.x);
            ksRotY3[12] = new Keyframe(times7[12], RBD.y);
            ksRotZ3[12] = new Keyframe(times7[12], RBD.z);
            ksRotW3[12] = new Keyframe(times7[12], RBD.w);
        }

        // Hands the RB arrays over in X/Y and Z/W pairs.
        animControl.AssignKickRB1(ksRotX3, ksRotY3);
        animControl.AssignKickRB2(ksRotZ3, ksRotW3);

        //Left

        if (CombineBeats.isCombine)
        {
            // LP and LB arrays have 15 rotation keys in combine mode and 14 in standalone mode.
            ksRotX4 = new UnityEngine.Keyframe[15];
            ksRotY4 = new Keyframe[15];
            ksRotZ4 = new Keyframe[15];
            ksRotW4 = new Keyframe[15];
        }
        else
        {
            ksRotX4 = new UnityEngine.Keyframe[14];
            ksRotY4 = new Keyframe[14];
            ksRotZ4 = new Keyframe[14];
            ksRotW4 = new Keyframe[14];
        }

        // Indices 0 to 13 are key times ending at 1.5. Index 14 is trackStart × totalToCombine,
        // which is 0 when trackStart is 0, and is not shifted.
        float[] times8 = new float[] {
            0f, 0.043f, 0.093f, 0.143f, 0.231f, 0.281f, 0.351f, 0.793f, 0.843f, 0.913f, 0.981f, 1.031f, 1.111f, 1.500f, trackStart * CombineBeats.totalToCombine
        };

        //Left

        if (trackStart != 0)
        {
            // Shifts indices 0 to 13 only.
            for (int i = 0; i < times8.Length - 1; i++)
            {
                times8[i] = times8[i] + trackStart;
            }
            // The rest key for a later segment uses slot 14 with LPU at time 0.
            ksRotX4[14] = new Keyframe(0f, LPU.x);
            ksRotY4[14] = new Keyframe(0, LPU.y);
            ksRotZ4[14] = new Keyframe(0f, LPU.z);
            ksRotW4[14] = new Keyframe(0f, LPU.w);
        }

        if (CombineBeats.isCombine)
        {
            if (trackStart == 0)
            {
                // With trackStart 0, times8[14] is 0, so this adds LPU at time 0, the same value
                // index 0 holds.
                ksRotX4[14] = new Keyframe(times8[14], LPU.x);
                ksRotY4[14] = new Keyframe(times8[14], LPU.y);
                ksRotZ4[14] = new Keyframe(times8[14], LPU.z);
                ksRotW4[14] = new Keyframe(times8[14], LPU.w);
            }
        }

        // Starts up. LPD marks the down keys at 0.093, 0.281, 0.843 and 1.031, each with an LPU
        // key 0.05 s before it and another up key after it.
        ksRotX4[0] = new Keyframe(times8[0], LPU.x);
        ksRotY4[0] = new Keyframe(times8[0], LPU.y);
        ksRotZ4[0] = new Keyframe(times8[0], LPU.z);
        ksRotW4[0] = new Keyframe(times8[0], LPU.w);

        ksRotX4[1] = new Keyframe(times8[1], LPU.x);
        ksRotY4[1] = new Keyframe(times8[1], LPU.y);
        ksRotZ4[1] = new Keyframe(times8[1], LPU.z);
        ksRotW4[1] = new Keyframe(times8[1], LPU.w);

        ksRotX4[2] = new Keyframe(times8[2], LPD.x);
        ksRotY4[2] = new Keyframe(times8[2], LPD.y);
        ksRotZ4[2] = new Keyframe(times8[2], LPD.z);
        ksRotW4[2] = new Keyframe(times8[2], LPD.w);

        ksRotX4[3] = new Keyframe(times8[3], LPU.x);
        ksRotY4[3] = new Keyframe(times8[3], LPU.y);
        ksRotZ4[3] = new Keyframe(times8[3], LPU.z);
        ksRotW4[3] = new Keyframe(times8[3], LPU.w);

        ksRotX4[4] = new Keyframe(times8[4], LPU.x);
        ksRotY4[4] = new Keyframe(times8[4], LPU.y);
        ksRotZ4[4] = new Keyframe(times8[4], LPU.z);
        ksRotW4[4] = new Keyframe(times8[4], LPU.w);

        ksRotX4[5] = new Keyframe(times8[5], LPD.x);
        ksRotY4[5] = new Keyframe(times8[5], LPD.y);
        ksRotZ4[5] = new Keyframe(times8[5], LPD.z);
        ksRotW4[5] = new Keyframe(times8[5], LPD.w);

        ksRotX4[6] = new Keyframe(times8[6], LPU.x);
        ksRotY4[6] = new Keyframe(times8[6], LPU.y);
        ksRotZ4[6] = new Keyframe(times8[6], LPU.z);
        ksRotW4[6] = new Keyframe(times8[6], LPU.w);

        ksRotX4[7] = new Keyframe(times8[7], LPU.x);
        ksRotY4[7] = new Keyframe(times8[7], LPU.y);
        ksRotZ4[7] = new Keyframe(times8[7], LPU.z);
        ksRotW4[7] = new Keyframe(times8[7], LPU.w);

        ksRotX4[8] = new Keyframe(times8[8], LPD.x);
        ksRotY4[8] = new Keyframe(times8[8], LPD.y);
        ksRotZ4[8] = new Keyframe(times8[8], LPD.z);
        ksRotW4[8] = new Keyframe(times8[8], LPD.w);

        ksRotX4[9] = new Keyframe(times8[9], LPU.x);
        ksRotY4[9] = new Keyframe(times8[9], LPU.y);
        ksRotZ4[9] = new Keyframe(times8[9], LPU.z);
        ksRotW4[9] = new Keyframe(times8[9], LPU.w);

        ksRotX4[10] = new Keyframe(times8[10], LPU.x);
        ksRotY4[10] = new Keyframe(times8[10], LPU.y);
        ksRotZ4[10] = new Keyframe(times8[10], LPU.z);
        ksRotW4[10] = new Keyframe(times8[10], LPU.w);

        ksRotX4[11] = new Keyframe(times8[11], LPD.x);
        ksRotY4[11] = new Keyframe(times8[11], LPD.y);
        ksRotZ4[11] = new Keyframe(times8[11], LPD.z);
        ksRotW4[11] = new Keyframe(times8[11], LPD.w);

        ksRotX4[12] = new Keyframe(times8[12], LPU.x);
        ksRotY4[12] = new Keyframe(times8[12], LPU.y);
        ksRotZ4[12] = new Keyframe(times8[12], LPU.z);
        ksRotW4[12] = new Keyframe(times8[12], LPU.w);

        // The end pose at 1.5 follows kdL. Unlike the right side, there is no standalone override,
        // so kdL decides it in both modes.
        if (CombineBeats.kdL)
        {
            ksRotX4[13] = new Keyframe(times8[13], LPD.x);
            ksRotY4[13] = new Keyframe(times8[13], LPD.y);
            ksRotZ4[13] = new Keyframe(times8[13], LPD.z);
            ksRotW4[13] = new Keyframe(times8[13], LPD.w);
        }
        else
        {
            ksRotX4[13] = new Keyframe(times8[13], LPU.x);
            ksRotY4[13] = new Keyframe(times8[13], LPU.y);
            ksRotZ4[13] = new Keyframe(times8[13], LPU.z);
            ksRotW4[13] = new Keyframe(times8[13], LPU.w);
        }

        // Hands the LP arrays over in X/Y and Z/W pairs.
        animControl.AssignKickLP1(ksRotX4, ksRotY4);
        animControl.AssignKickLP2(ksRotZ4, ksRotW4);

        // LB mirrors LP: same sizes, same times8 times, with LBU and LBD values.
        if (CombineBeats.isCombine)
        {
            ksRotX5 = new UnityEngine.Keyframe[15];
            ksRotY5 = new Keyframe[15];
            ksRotZ5 = new Keyframe[15];
            ksRotW5 = new Keyframe[15];
        }
        else
        {
            ksRotX5 = new UnityEngine.Keyframe[14];
            ksRotY5 = new Keyframe[14];
            ksRotZ5 = new Keyframe[14];
            ksRotW5 = new Keyframe[14];
        }

        // The rest key for a later segment is LBU at time 0, in slot 14.
        if (trackStart != 0)
        {
            ksRotX5[14] = new Keyframe(0f, LBU.x);
            ksRotY5[14] = new Keyframe(0, LBU.y);
            ksRotZ5[14] = new Keyframe(0f, LBU.z);
            ksRotW5[14] = new Keyframe(0f, LBU.w);
        }

        if (CombineBeats.isCombine)
        {
            if (trackStart == 0)
            {
                // With trackStart 0, this adds LBU at time 0 in slot 14.
                ksRotX5[14] = new Keyframe(times8[14], LBU.x);
                ksRotY5[14] = new Keyframe(times8[14], LBU.y);
                ksRotZ5[14] = new Keyframe(times8[14], LBU.z);
                ksRotW5[14] = new Keyframe(times8[14], LBU.w);
            }
        }

        // Down at 0.093, 0.281, 0.843 and 1.031, the same as LP.
        ksRotX5[0] = new Keyframe(times8[0], LBU.x);
        ksRotY5[0] = new Keyframe(times8[0], LBU.y);
        ksRotZ5[0] = new Keyframe(times8[0], LBU.z);
        ksRotW5[0] = new Keyframe(times8[0], LBU.w);

        ksRotX5[1] = new Keyframe(times8[1], LBU.x);
        ksRotY5[1] = new Keyframe(times8[1], LBU.y);
        ksRotZ5[1] = new Keyframe(times8[1], LBU.z);
        ksRotW5[1] = new Keyframe(times8[1], LBU.w);

        ksRotX5[2] = new Keyframe(times8[2], LBD.x);
        ksRotY5[2] = new Keyframe(times8[2], LBD.y);
        ksRotZ5[2] = new Keyframe(times8[2], LBD.z);
        ksRotW5[2] = new Keyframe(times8[2], LBD.w);

        ksRotX5[3] = new Keyframe(times8[3], LBU.x);
        ksRotY5[3] = new Keyframe(times8[3], LBU.y);
        ksRotZ5[3] = new Keyframe(times8[3], LBU.z);
        ksRotW5[3] = new Keyframe(times8[3], LBU.w);

        ksRotX5[4] = new Keyframe(times8[4], LBU.x);
        ksRotY5[4] = new Keyframe(times8[4], LBU.y);
        ksRotZ5[4] = new Keyframe(times8[4], LBU.z);
        ksRotW5[4] = new Keyframe(times8[4], LBU.w);

        ksRotX5[5] = new Keyframe(times8[5], LBD.x);
        ksRotY5[5] = new Keyframe(times8[5], LBD.y);
        ksRotZ5[5] = new Keyframe(times8[5], LBD.z);
        ksRotW5[5] = new Keyframe(times8[5], LBD.w);

        ksRotX5[6] = new Keyframe(times8[6], LBU.x);
        ksRotY5[6] = new Keyframe(times8[6], LBU.y);
        ksRotZ5[6] = new Keyframe(times8[6], LBU.z);
        ksRotW5[6] = new Keyframe(times8[6], LBU.w);

        ksRotX5[7] = new Keyframe(times8[7], LBU.x);
        ksRotY5[7] = new Keyframe(times8[7], LBU.y);
        ksRotZ5[7] = new Keyframe(times8[7], LBU.z);
        ksRotW5[7] = new Keyframe(times8[7], LBU.w);

        ksRotX5[8] = new Keyframe(times8[8], LBD.x);
        ksRotY5[8] = new Keyframe(times8[8], LBD.y);
        ksRotZ5[8] = new Keyframe(times8[8], LBD.z);
        ksRotW5[8] = new Keyframe(times8[8], LBD.w);

        ksRotX5[9] = new Keyframe(times8[9], LBU.x);
        ksRotY5[9] = new Keyframe(times8[9], LBU.y);
        ksRotZ5[9] = new Keyframe(times8[9], LBU.z);
        ksRotW5[9] = new Keyframe(times8[9], LBU.w);

        ksRotX5[10] = new Keyframe(times8[10], LBU.x);
        ksRotY5[10] = new Keyframe(times8[10], LBU.y);
        ksRotZ5[10] = new Keyframe(times8[10], LBU.z);
        ksRotW5[10] = new Keyframe(times8[10], LBU.w);

        ksRotX5[11] = new Keyframe(times8[11], LBD.x);
        ksRotY5[11] = new Keyframe(times8[11], LBD.y);
        ksRotZ5[11] = new Keyframe(times8[11], LBD.z);
        ksRotW5[11] = new Keyframe(times8[11], LBD.w);

        ksRotX5[12] = new Keyframe(times8[12], LBU.x);
        ksRotY5[12] = new Keyframe(times8[12], LBU.y);
        ksRotZ5[12] = new Keyframe(times8[12], LBU.z);
        ksRotW5[12] = new Keyframe(times8[12], LBU.w);

        // The end pose follows kdL, the same as LP.
        if (CombineBeats.kdL)
        {
            ksRotX5[13] = new Keyframe(times8[13], LBD.x);
            ksRotY5[13] = new Keyframe(times8[13], LBD.y);
            ksRotZ5[13] = new Keyframe(times8[13], LBD.z);
            ksRotW5[13] = new Keyframe(times8[13], LBD.w);
        }
        else
        {
            ksRotX5[13] = new Keyframe(times8[13], LBU.x);
            ksRotY5[13] = new Keyframe(times8[13], LBU.y);
            ksRotZ5[13] = new Keyframe(times8[13], LBU.z);
            ksRotW5[13] = new Keyframe(times8[13], LBU.w);
        }

        // Hands the LB arrays over in X/Y and Z/W pairs.
        animControl.AssignKickLB1(ksRotX5, ksRotY5);
        animControl.AssignKickLB2(ksRotZ5, ksRotW5);

        // The end-pose flags are read above before they are written here. Whatever reads them next
        // sees kdR true and kdL false.
        CombineBeats.kdR = true;
        CombineBeats.kdL = false;
        // Signals animControl only after all curve and keyframe sets have been assigned.
        animControl.AnimInfoReceived();
    }

    /// <summary>
    /// Lays the full-speed hits onto the buffer chosen by PCMAll. Every time is offset by
    /// timeBeinningF, the same offset the animation keys use.
    /// </summary>
    void Full()
    {
        // PCMAll is selected before any CompositeSampleOntoTrack call, so this block writes to
        // PCMBuffer.
        SSref.PCMAll = SSref.PCMBuffer;

        float[] times = new float[] {
            0f, 0.093f, 0.187f, 0.281f, 0.750f, 0.843f, 0.937f, 1.031f
        };
        float trackStart = CombineBeats.timeBeinningF;

        if (trackStart != 0)
        {
            for (int i = 0; i < times.Length; i++)
            {
                times[i] = times[i] + trackStart;
            }
        }

        // The second argument alternates 1 and 0.6 on the first six hits, and the last two both
        // use 1.
        SSref.CompositeSampleOntoTrack(times[0], 1f);
        SSref.CompositeSampleOntoTrack(times[1], 0.6f);
        SSref.CompositeSampleOntoTrack(times[2], 1f);
        SSref.CompositeSampleOntoTrack(times[3], 0.6f);
        SSref.CompositeSampleOntoTrack(times[4], 1f);
        SSref.CompositeSampleOntoTrack(times[5], 0.6f);
        SSref.CompositeSampleOntoTrack(times[6], 1f);
        SSref.CompositeSampleOntoTrack(times[7], 1f);

        float[] times1 = new float[] {
            0.375f, 1.125f
        };
        if (trackStart != 0)
        {
            for (int i = 0; i < times1.Length; i++)
            {
                times1[i] = times1[i] + trackStart;
            }
        }

        // Two hits at 0.375 and 1.125, the same times as the snare curve.
        SSref.CompositeSampleOntoTrackA(times1[0], 1f);
        SSref.CompositeSampleOntoTrackA(times1[1], 1f);

        float[] times2 = new float[] {
            0f, 0.375f, 0.750f, 1.125f
        };
        if (trackStart != 0)
        {
            for (int i = 0; i < times2.Length; i++)
            {
                times2[i] = times2[i] + trackStart;
            }
        }

        // Four hits at 0, 0.375, 0.750 and 1.125, all with 0.7, the same times as the bell curve.
        SSref.CompositeSampleOntoTrackK(times2[0], 0.7f);
        SSref.CompositeSampleOntoTrackK(times2[1], 0.7f);
        SSref.CompositeSampleOntoTrackK(times2[2], 0.7f);
        SSref.CompositeSampleOntoTrackK(times2[3], 0.7f);

        float[] times3 = new float[] {
            0.656f
        };
        if (trackStart != 0)
        {
            for (int i = 0; i < times3.Length; i++)
            {
                times3[i] = times3[i] + trackStart;
            }
        }

        // One hit at 0.656, the same time as the tom1 curve.
        SSref.CompositeSampleOntoTrackE(times3[0], 1f);

        float[] times4 = new float[] {
            0.562f, 1.312f
        };
        if (trackStart != 0)
        {
            for (int i = 0; i < times4.Length; i++)
            {
                times4[i] = times4[i] + trackStart;
            }
        }

        // Two hits at 0.562 and 1.312, the same times as the tom2 curve.
        SSref.CompositeSampleOntoTrackF(times4[0], 1f);
        SSref.CompositeSampleOntoTrackF(times4[1], 1f);
    }

    /// <summary>
    /// Lays the same pattern as Full, stretched by 4/3, offset by timeBeinningT. Example: 0.750
    /// becomes 1.000 and 0.656 becomes 0.875.
    /// </summary>
    void Third()
    {
        // PCMAll switches to PCMBuffer2 before any Track2 call.
        SSref.PCMAll = SSref.PCMBuffer2;
        float[] times = new float[] {
            0f, 0.125f, 0.250f, 0.375f, 1.000f, 1.125f, 1.250f, 1.375f
        };
        float trackStart = CombineBeats.timeBeinningT;

        if (trackStart != 0)
        {
            for (int i = 0; i < times.Length; i++)
            {
                times[i] = times[i] + trackStart;
            }
        }

        // Full's 0.093, 0.187 and 0.281 become 0.125, 0.250 and 0.375, with the same 1/0.6
        // arguments.
        SSref.CompositeSampleOntoTrack2(times[0], 1f);
        SSref.CompositeSampleOntoTrack2(times[1], 0.6f);
        SSref.CompositeSampleOntoTrack2(times[2], 1f);
        SSref.CompositeSampleOntoTrack2(times[3], 0.6f);
        SSref.CompositeSampleOntoTrack2(times[4], 1f);
        SSref.CompositeSampleOntoTrack2(times[5], 0.6f);
        SSref.CompositeSampleOntoTrack2(times[6], 1f);
        SSref.CompositeSampleOntoTrack2(times[7], 1f);

        float[] times1 = new float[] {
            0.5f, 1.5f
        };
        if (trackStart != 0)
        {
            for (int i = 0; i < times1.Length; i++)
            {
                times1[i] = times1[i] + trackStart;
            }
        }

        // Full's 0.375 and 1.125 × 4/3 give 0.5 and 1.5.
        SSref.CompositeSampleOntoTrack2A(times1[0], 1f);
        SSref.CompositeSampleOntoTrack2A(times1[1], 1f);

        float[] times2 = new float[] {
            0f, 0.5f, 1f, 1.5f
        };
        if (trackStart != 0)
        {
            for (int i = 0; i < times2.Length; i++)
            {
                times2[i] = times2[i] + trackStart;
            }
        }

        // Full's 0, 0.375, 0.750 and 1.125 × 4/3 give 0, 0.5, 1 and 1.5.
        SSref.CompositeSampleOntoTrack2K(times2[0], 0.7f);
        SSref.CompositeSampleOntoTrack2K(times2[1], 0.7f);
        SSref.CompositeSampleOntoTrack2K(times2[2], 0.7f);
        SSref.CompositeSampleOntoTrack2K(times2[3], 0.7f);

        float[] times3 = new float[] {
            0.875f
        };
        if (trackStart != 0)
        {
            for (int i = 0; i < times3.Length; i++)
            {
                times3[i] = times3[i] + trackStart;
            }
        }

        // 0.656 × 4/3 is about 0.875.
        SSref.CompositeSampleOntoTrack2E(times3[0], 1f);

        float[] times4 = new float[] {
            0.750f, 1.750f
        };
        if (trackStart != 0)
        {
            for (int i = 0; i < times4.Length; i++)
            {
                times4[i] = times4[i] + trackStart;
            }
        }

        // 0.562 and 1.312 × 4/3 give about 0.750 and 1.750.
        SSref.CompositeSampleOntoTrack2F(times4[0], 1f);
        SSref.CompositeSampleOntoTrack2F(times4[1], 1f);
    }

    /// <summary>
    /// Lays the same pattern as Full at twice the length, offset by timeBeinningH. Example: 0.093
    /// becomes 0.187 and 1.125 becomes 2.250. It also schedules Assign.
    /// </summary>
    void Half()
    {
        // PCMAll switches to PCMBuffer3 before any Track3 call.
        SSref.PCMAll = SSref.PCMBuffer3;
        float[] times = new float[] {
            0f, 0.187f, 0.375f, 0.562f, 1.500f, 1.687f, 1.875f, 2.062f
        };

        float trackStart = CombineBeats.timeBeinningH;

        if (trackStart != 0)
        {
            for (int i = 0; i < times.Length; i++)
            {
                times[i] = times[i] + trackStart;
            }
        }

        // Full's kick times doubled: 0, 0.187, 0.375, 0.562, then 1.500 to 2.062, with the same
        // 1/0.6 arguments.
        SSref.CompositeSampleOntoTrack3(times[0], 1f);
        SSref.CompositeSampleOntoTrack3(times[1], 0.6f);
        SSref.CompositeSampleOntoTrack3(times[2], 1f);
        SSref.CompositeSampleOntoTrack3(times[3], 0.6f);
        SSref.CompositeSampleOntoTrack3(times[4], 1f);
        SSref.CompositeSampleOntoTrack3(times[5], 0.6f);
        SSref.CompositeSampleOntoTrack3(times[6], 1f);
        SSref.CompositeSampleOntoTrack3(times[7], 1f);

        float[] times1 = new float[] {
            0.750f, 2.250f
        };
        if (trackStart != 0)
        {
            for (int i = 0; i < times1.Length; i++)
            {
                times1[i] = times1[i] + trackStart;
            }
        }

        // 0.375 and 1.125 doubled give 0.750 and 2.250.
        SSref.CompositeSampleOntoTrack3A(times1[0], 1f);
        SSref.CompositeSampleOntoTrack3A(times1[1], 1f);

        float[] times2 = new float[] {
            0f, 0.750f, 1.500f, 2.250f
        };
        if (trackStart != 0)
        {
            for (int i = 0; i < times2.Length; i++)
            {
                times2[i] = times2[i] + trackStart;
            }
        }

        // 0, 0.375, 0.750 and 1.125 doubled give 0, 0.750, 1.500 and 2.250.
        SSref.CompositeSampleOntoTrack3K(times2[0], 0.7f);
        SSref.CompositeSampleOntoTrack3K(times2[1], 0.7f);
        SSref.CompositeSampleOntoTrack3K(times2[2], 0.7f);
        SSref.CompositeSampleOntoTrack3K(times2[3], 0.7f);

        float[] times3 = new float[] {
            1.312f
        };
        if (trackStart != 0)
        {
            for (int i = 0; i < times3.Length; i++)
            {
                times3[i] = times3[i] + trackStart;
            }
        }

        // 0.656 doubled gives 1.312.
        SSref.CompositeSampleOntoTrack3E(times3[0], 1f);

        float[] times4 = new float[] {
            1.125f, 2.625f
        };
        if (trackStart != 0)
        {
            for (int i = 0; i < times4.Length; i++)
            {
                times4[i] = times4[i] + trackStart;
            }
        }

        // 0.562 and 1.312 doubled give 1.125 and 2.625.
        SSref.CompositeSampleOntoTrack3F(times4[0], 1f);
        SSref.CompositeSampleOntoTrack3F(times4[1], 1f);

        // Unity's Invoke calls Assign by its string name after 0.05 s. Renaming Assign without
        // updating this string stops the call. By the time it fires, Start has also run Third and
        // the animation setup.
        Invoke("Assign", 0.05f);
    }  

    /// <summary>
    /// Finishes audio setup once the buffers have been written.
    /// </summary>
    void Assign()
    {
        // A standalone pattern hands off through SSref.Assign(0). This matches the
        // TrackDurAssign(0) call made in Awake for the same case.
        if (CombineBeats.isCombine == false)
        {
            SSref.Assign(0);
        }
        else
        {
            // In combine mode, audio completion is reported to animControl instead.
            animControl.AudioCreated();
        }
    }
}
