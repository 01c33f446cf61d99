/*
 * Mixes one drum pattern into audio tracks at three spacings and builds the animation data that
 * matches it. The three spacings are roughly 1×, 4/3× and 2× the base timing. In Start, Full, Half
 * and Third mix sample hits into their tracks first. Start then builds nine animation sets from
 * hand-timed tables in seconds and gives them to animControl. The sets are the curves for
 * AssignKick, AssignSnare and AssignHihat, plus keyframe arrays for the left and right sticks and
 * the RP, RB, LP and LB poses. Static CombineBeats fields steer everything: the start offsets
 * shift each table, isCombine adds end and position keys and picks how Assign finishes, and
 * kdR/kdL choose the pedal end pose before being reset for the next pattern.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Most inputs are static CombineBeats fields: isCombine, timeBeinningF/T/H, totalToCombine, kdR,
/// kdL and the combination finish poses and positions for each stick.
/// </summary>
public class Ghost : BaseFillsNew
{
    [SerializeField] public AnimationControl animControl;
    /// <summary>
    /// The six curves form three pairs, and each pair goes to one animControl Assign method. The
    /// first curve of a pair peaks at 1 and its partner peaks at z or x. curve/curve90 go to the
    /// kick, curve1/curve10 to the snare and curve2/curve20 to the hi-hat.
    /// </summary>
    AnimationCurve curve = new AnimationCurve();
    AnimationCurve curve90 = new AnimationCurve();
    AnimationCurve curve1 = new AnimationCurve();
    AnimationCurve curve10 = new AnimationCurve();
    AnimationCurve curve2 = new AnimationCurve();
    AnimationCurve curve20 = new AnimationCurve();
    /// <summary>
    /// Peak value of curve90; it sits at 0.04 wherever curve sits at 1.
    /// </summary>
    float z = 0.04f;
    /// <summary>
    /// Peak value shared by curve10 and curve20, the partners of the snare and hi-hat curves.
    /// </summary>
    float x = 0.05f;

    /// <summary>
    /// Runs before Start. It raises the static flags, calls Set(), and for a pattern starting at
    /// time zero publishes its rest poses as the shared starting values.
    /// </summary>
    void Awake()
    {
        // Only a standalone pattern resets the track duration. This pairs with Assign, which calls
        // SSref.Assign(0) only when not combining.
        if (!CombineBeats.isCombine)
        {
            SSref.TrackDurAssign(0);
        }
        // Raises a static flag on each of the seven animation scripts; nothing in this class
        // lowers them again.
        KickAnim.isKick = true;
        SnareAnim.isSnare = true;
        HihatAnim.isHihat = true;
        RightStickAnimationScript.isRstickUsed = true;
        LeftStickAnimationScript.isLstickUsed = true;
        KickThreeDAnimL.isKickL = true;
        KickThreeDAnimR.isKickR = true;
        // Set() must stay ahead of the block below and of Start, because both read spl, srl, hpr,
        // hrur and the pedal poses afterwards.
        Set();
        // Only the pattern at offset zero writes its poses as the scripts' starting position and
        // rotation. Patterns with a non-zero offset leave the existing values untouched.
        if (CombineBeats.timeBeinningF == 0)
        {
            LeftStickAnimationScript.LSstartingPos = spl;
            LeftStickAnimationScript.LSstartingRot = srl;
            RightStickAnimationScript.RSstartingPos = hpr;
            RightStickAnimationScript.RSstartingRot = hrur;
            ManagerN.kpLStartRot = LPU;
            ManagerN.kbLStartRot = LBU;
            ManagerN.kpRStartRot = RPU;
            ManagerN.kbRStartRot = RBU;
        }
    }
    /// <summary>
    /// Mixes audio first and then builds the nine animation sets. Each set uses the same scheme. A
    /// table of times covers one 1.5 s pattern and is shifted by f when f is non-zero. Extra keys
    /// are added at time 0, just before f, or at the end of a combination. Values then alternate
    /// between rest and hit states. animControl.AnimInfoReceived is called last.
    /// </summary>
    void Start()
    {
        // Half schedules Assign 0.05 s later, so Assign fires only after Start, including every
        // animControl call below, has returned.
        Full();
        Half();
        Third();

        // Start time of this pattern in seconds; every table below adds it to its own
        // pattern-relative times.
        float f = CombineBeats.timeBeinningF;
        curve = new AnimationCurve();
        // Kick table. Each hit takes four entries: a rest key 0.02 s before the hit, the hit, 0.02
        // s after, and a fall 0.04 s after. The hit times 0, 0.562, 0.656, 0.75, 0.937, 1.031,
        // 1.218 and 1.312 match Full's ff. Index 31 is the 1.5 s end, 32 the end of the whole
        // combination, and 33 lies 0.02 s before f.
        float[] r = new float[]
        {
            0,
            0.02f,
            0.04f,

            0.542f,
            0.562f,
            0.582f,
            0.602f,

            0.646f,
            0.656f,
            0.676f,
            0.696f,

            0.74f,
            0.75f,
            0.77f,
            0.79f,

            0.917f,
            0.937f,
            0.957f,
            0.977f,

            1.011f,
            1.031f,
            1.051f,
            1.071f,

            1.198f,
            1.218f,
            1.238f,
            1.258f,

            1.292f,
            1.312f,
            1.332f,
            1.352f,

            1.5f,
            1.5f * CombineBeats.totalToCombine,
            f - 0.02f

        };
        // For an offset pattern the curve is pinned at 0 from time 0 until 0.02 s before f.
        // Example: f = 3 gives keys (0, 0) and (2.98, 0), and the first hit rises to 1 at 3.
        if (f != 0)
        {
            // Length - 2 leaves indices 32 and 33 unshifted, because both are already absolute
            // times.
            for (var i = 0; i < (r.Length - 2); i++)
            {
                r[i] = r[i] + f;
            }
            curve.AddKey(0, 0);
            curve90.AddKey(0, 0);

            curve.AddKey(r[33], 0);
            curve90.AddKey(r[33], 0);

        }
        // In combined mode a 0 key at 1.5 × totalToCombine extends the curve to the end of the
        // combination. For example, totalToCombine = 4 puts it at 6 s.
        if (CombineBeats.isCombine)
        {
            curve.AddKey(r[32], 0);
            curve90.AddKey(r[32], 0);
        }
        // Each group of four follows the same shape: 1 at the hit and 0.02 s later, 0 at 0.04 s
        // after, and 0 again 0.02 s before the next hit. Example: indices 3–6 give 0, 1, 1, 0 at
        // 0.542, 0.562, 0.582 and 0.602.
        curve.AddKey(r[0], 1);
        curve.AddKey(r[1], 1);
        curve.AddKey(r[2], 0);
        curve.AddKey(r[3], 0);
        curve.AddKey(r[4], 1);
        curve.AddKey(r[5], 1);
        curve.AddKey(r[6], 0);
        curve.AddKey(r[7], 0);
        curve.AddKey(r[8], 1);
        curve.AddKey(r[9], 1);
        curve.AddKey(r[10], 0);
        curve.AddKey(r[11], 0);
        curve.AddKey(r[12], 1);
        curve.AddKey(r[13], 1);
        curve.AddKey(r[14], 0);
        curve.AddKey(r[15], 0);
        curve.AddKey(r[16], 1);
        curve.AddKey(r[17], 1);
        curve.AddKey(r[18], 0);
        curve.AddKey(r[19], 0);
        curve.AddKey(r[20], 1);
        curve.AddKey(r[21], 1);
        curve.AddKey(r[22], 0);
        curve.AddKey(r[23], 0);
        curve.AddKey(r[24], 1);
        curve.AddKey(r[25], 1);
        curve.AddKey(r[26], 0);
        curve.AddKey(r[27], 0);
        curve.AddKey(r[28], 1);
        curve.AddKey(r[29], 1);
        curve.AddKey(r[30], 0);
        curve.AddKey(r[31], 0);

        // Same key times as curve, but with peak value z instead of 1.
        curve90.AddKey(r[0], z);
        curve90.AddKey(r[1], z);
        curve90.AddKey(r[2], 0);
        curve90.AddKey(r[3], 0);
        curve90.AddKey(r[4], z);
        curve90.AddKey(r[5], z);
        curve90.AddKey(r[6], 0);
        curve90.AddKey(r[7], 0);
        curve90.AddKey(r[8], z);
        curve90.AddKey(r[9], z);
        curve90.AddKey(r[10], 0);
        curve90.AddKey(r[11], 0);
        curve90.AddKey(r[12], z);
        curve90.AddKey(r[13], z);
        curve90.AddKey(r[14], 0);
        curve90.AddKey(r[15], 0);
        curve90.AddKey(r[16], z);
        curve90.AddKey(r[17], z);
        curve90.AddKey(r[18], 0);
        curve90.AddKey(r[19], 0);
        curve90.AddKey(r[20], z);
        curve90.AddKey(r[21], z);
        curve90.AddKey(r[22], 0);
        curve90.AddKey(r[23], 0);
        curve90.AddKey(r[24], z);
        curve90.AddKey(r[25], z);
        curve90.AddKey(r[26], 0);
        curve90.AddKey(r[27], 0);
        curve90.AddKey(r[28], z);
        curve90.AddKey(r[29], z);
        curve90.AddKey(r[30], 0);
        curve90.AddKey(r[31], 0);
        // Both kick curves are handed over as one pair.
        animControl.AssignKick(curve, curve90);

        // Snare table with hits at 0.281 and 1.125, the same times as Full's f2. Each hit has a 0
        // key 0.02 s before, holds 1 for 0.05 s from the hit, and is back to 0 by 0.1 s after it.
        // Index 9 is the 1.5 s end and index 10 is a fixed 3 s.
        float[] e1 = new float[]
        {
            0,

            0.261f,
            0.281f,

            0.331f,
            0.381f,

            1.105f,
            1.125f,

            1.175f,
            1.225f,

            1.5f,
            3f,
        };
        // Only a (0, 0) key is added here. Since e1[0] becomes f with value 0, the curve stays at
        // 0 until the first hit without a second pin key.
        if (f != 0)
        {
            // Length - 1 shifts indices 0–9 and leaves the fixed 3 s entry as it is.
            for (int i = 0; i < (e1.Length - 1); i++)
            {
                e1[i] = e1[i] + f;
            }
            curve1.AddKey(0, 0);
            curve10.AddKey(0, 0);
        }
        // Here the combined end key is the fixed 3 s, not 1.5 × totalToCombine as in the kick and
        // hi-hat tables.
        if (CombineBeats.isCombine)
        {
            curve1.AddKey(e1[10], 0);
            curve10.AddKey(e1[10], 0);
        }
        // Values per hit run 0 before, 1 for 0.05 s, then 0, matching the four table entries of
        // each hit.
        curve1.AddKey(e1[0], 0);
        curve1.AddKey(e1[1], 0);
        curve1.AddKey(e1[2], 1);
        curve1.AddKey(e1[3], 1);
        curve1.AddKey(e1[4], 0);
        curve1.AddKey(e1[5], 0);
        curve1.AddKey(e1[6], 1);
        curve1.AddKey(e1[7], 1);
        curve1.AddKey(e1[8], 0);
        curve1.AddKey(e1[9], 0);
        // Same key times as curve1, with peak value x.
        curve10.AddKey(e1[0], 0);
        curve10.AddKey(e1[1], 0);
        curve10.AddKey(e1[2], x);
        curve10.AddKey(e1[3], x);
        curve10.AddKey(e1[4], 0);
        curve10.AddKey(e1[5], 0);
        curve10.AddKey(e1[6], x);
        curve10.AddKey(e1[7], x);
        curve10.AddKey(e1[8], 0);
        curve10.AddKey(e1[9], 0);
        animControl.AssignSnare(curve1, curve10);

        // Hi-hat table with hits at 0, 0.375, 0.75 and 1.125, the same times as Full's f1. Each
        // hit holds 1 for 0.05 s, falls to 0 by 0.1 s, and rests from 0.02 s before the next hit.
        // Index 15 is the 1.5 s end, 16 the combination end and 17 lies 0.02 s before f.
        float[] e2 = new float[]
        {
        0,
        0.05f,
        0.1f,

        0.355f,
        0.375f,
        0.425f,
        0.475f,

        0.73f,
        0.75f,
        0.8f,
        0.85f,

        1.105f,
        1.125f,
        1.175f,
        1.225f,

        1.5f,
        1.5f * CombineBeats.totalToCombine,
        f - 0.02f,
        };
        // Same offset handling as the kick: the last two entries stay unshifted, and the curve is
        // held at 0 from time 0 to f - 0.02.
        if (f != 0)
        {
            for (int i = 0; i < (e2.Length - 2); i++)
            {
                e2[i] = e2[i] + f;
            }
            curve2.AddKey(0, 0);
            curve20.AddKey(0, 0);
            curve2.AddKey(e2[17], 0);
            curve20.AddKey(e2[17], 0);

        }
        if (CombineBeats.isCombine)
        {
            curve2.AddKey(e2[16], 0);
            curve20.AddKey(e2[16], 0);
        }

        // Values run 1, 1, 0, 0 per group of four, starting with a hit at index 0.
        curve2.AddKey(e2[0], 1);
        curve2.AddKey(e2[1], 1);
        curve2.AddKey(e2[2], 0);
        curve2.AddKey(e2[3], 0);
        curve2.AddKey(e2[4], 1);
        curve2.AddKey(e2[5], 1);
        curve2.AddKey(e2[6], 0);
        curve2.AddKey(e2[7], 0);
        curve2.AddKey(e2[8], 1);
        curve2.AddKey(e2[9], 1);
        curve2.AddKey(e2[10], 0);
        curve2.AddKey(e2[11], 0);
        curve2.AddKey(e2[12], 1);
        curve2.AddKey(e2[13], 1);
        curve2.AddKey(e2[14], 0);
        curve2.AddKey(e2[15], 0);
        // Same key times as curve2, with peak value x.
        curve20.AddKey(e2[0], x);
        curve20.AddKey(e2[1], x);
        curve20.AddKey(e2[2], 0);
        curve20.AddKey(e2[3], 0);
        curve20.AddKey(e2[4], x);
        curve20.AddKey(e2[5], x);
        curve20.AddKey(e2[6], 0);
        curve20.AddKey(e2[7], 0);
        curve20.AddKey(e2[8], x);
        curve20.AddKey(e2[9], x);
        curve20.AddKey(e2[10], 0);
        curve20.AddKey(e2[11], 0);
        curve20.AddKey(e2[12], x);
        curve20.AddKey(e2[13], x);
        curve20.AddKey(e2[14], 0);
        curve20.AddKey(e2[15], 0);
        animControl.AssignHihat(curve2, curve20);

        // Rotation arrays are sized to the slots filled below. A standalone pattern uses 10 (slots
        // 0–9). A combined pattern uses 11, adding slot 10 for the finish pose, or 12 when it is
        // also offset, adding slot 11 for the rest pose at time 0.
        if (CombineBeats.isCombine)
        {
            if (f != 0)
            {
                ksRotX = new Keyframe[12];
                ksRotY = new Keyframe[12];
                ksRotZ = new Keyframe[12];
                ksRotW = new Keyframe[12];
            }
            else
            {
                ksRotX = new Keyframe[11];
                ksRotY = new Keyframe[11];
                ksRotZ = new Keyframe[11];
                ksRotW = new Keyframe[11];
            }
            // Combined mode adds two position keys per axis: one holding spl and one moving to the
            // combination position.
            ksPosX = new Keyframe[2];
            ksPosY = new Keyframe[2];
            ksPosZ = new Keyframe[2];
        }
        else
        {
            ksRotX = new Keyframe[10];
            ksRotY = new Keyframe[10];
            ksRotZ = new Keyframe[10];
            ksRotW = new Keyframe[10];
        }
        // Left-stick table. srl holds first, srul comes at 0.181, srdl at 0.281, and srl again by
        // 0.431. Then srul comes at 1.025 and srdl at 1.125, so each srdl key lands on a snare
        // hit. Index 10 is the 1.5 s end and 11 the combination end.
        float[] s = new float[]
        {
        0,
        0.081f,
        0.181f,
        0.281f,
        0.431f,
        0.825f,
        1.025f,
        1.125f,
        1.275f,
        1.4f,
        1.5f,
        1.5f*CombineBeats.totalToCombine,
        };
        // Shifts indices 0–10. For an offset pattern, slot 11 then puts srl at absolute time 0 so
        // the stick rests until the first shifted key at f.
        if (f != 0)
        {
            for (int i = 0; i < (s.Length - 1); i++)
            {
                s[i] = s[i] + f;
            }
            ksRotX[11] = new Keyframe(0, srl.x);
            ksRotY[11] = new Keyframe(0, srl.y);
            ksRotZ[11] = new Keyframe(0, srl.z);
            ksRotW[11] = new Keyframe(0, srl.w);
        }
        // Slots 0–8 are filled the same way in every mode; only the tail after index 8 differs.
        ksRotX[0] = new Keyframe(s[0], srl.x);
        ksRotY[0] = new Keyframe(s[0], srl.y);
        ksRotZ[0] = new Keyframe(s[0], srl.z);
        ksRotW[0] = new Keyframe(s[0], srl.w);

        ksRotX[1] = new Keyframe(s[1], srl.x);
        ksRotY[1] = new Keyframe(s[1], srl.y);
        ksRotZ[1] = new Keyframe(s[1], srl.z);
        ksRotW[1] = new Keyframe(s[1], srl.w);

        ksRotX[2] = new Keyframe(s[2], srul.x);
        ksRotY[2] = new Keyframe(s[2], srul.y);
        ksRotZ[2] = new Keyframe(s[2], srul.z);
        ksRotW[2] = new Keyframe(s[2], srul.w);

        ksRotX[3] = new Keyframe(s[3], srdl.x);
        ksRotY[3] = new Keyframe(s[3], srdl.y);
        ksRotZ[3] = new Keyframe(s[3], srdl.z);
        ksRotW[3] = new Keyframe(s[3], srdl.w);

        ksRotX[4] = new Keyframe(s[4], srl.x);
        ksRotY[4] = new Keyframe(s[4], srl.y);
        ksRotZ[4] = new Keyframe(s[4], srl.z);
        ksRotW[4] = new Keyframe(s[4], srl.w);

        ksRotX[5] = new Keyframe(s[5], srl.x);
        ksRotY[5] = new Keyframe(s[5], srl.y);
        ksRotZ[5] = new Keyframe(s[5], srl.z);
        ksRotW[5] = new Keyframe(s[5], srl.w);

        ksRotX[6] = new Keyframe(s[6], srul.x);
        ksRotY[6] = new Keyframe(s[6], srul.y);
        ksRotZ[6] = new Keyframe(s[6], srul.z);
        ksRotW[6] = new Keyframe(s[6], srul.w);

        ksRotX[7] = new Keyframe(s[7], srdl.x);
        ksRotY[7] = new Keyframe(s[7], srdl.y);
        ksRotZ[7] = new Keyframe(s[7], srdl.z);
        ksRotW[7] = new Keyframe(s[7], srdl.w);

        ksRotX[8] = new Keyframe(s[8], srl.x);
        ksRotY[8] = new Keyframe(s[8], srl.y);
        ksRotZ[8] = new Keyframe(s[8], srl.z);
        ksRotW[8] = new Keyframe(s[8], srl.w);
        // Standalone tail: slot 9 returns to srl at the 1.5 s end, taken from s[10].
        if (!CombineBeats.isCombine)
        {
            ksRotX[9] = new Keyframe(s[10], srl.x);
            ksRotY[9] = new Keyframe(s[10], srl.y);
            ksRotZ[9] = new Keyframe(s[10], srl.z);
            ksRotW[9] = new Keyframe(s[10], srl.w);
        }
        else
        {
            // Both branches below overwrite this slot 0, moving the first position key to s[8].
            ksPosX[0] = new Keyframe(s[0], spl.x);
            ksPosY[0] = new Keyframe(s[0], spl.y);
            ksPosZ[0] = new Keyframe(s[0], spl.z);

            // The pattern at offset zero takes leftStickCombPOS, FinishU and FinishD; an offset
            // pattern takes the ...2 variants. Either way, position holds spl until 1.275 s and
            // reaches the target at 1.5 s. Rotation reaches FinishU at 1.4 s and FinishD at 1.5 s,
            // all plus f.
            if (f == 0)
            {
                ksPosX[0] = new Keyframe(s[8], spl.x);
                ksPosY[0] = new Keyframe(s[8], spl.y);
                ksPosZ[0] = new Keyframe(s[8], spl.z);
                ksPosX[1] = new Keyframe(s[10], CombineBeats.leftStickCombPOS.x);
                ksPosY[1] = new Keyframe(s[10], CombineBeats.leftStickCombPOS.y);
                ksPosZ[1] = new Keyframe(s[10], CombineBeats.leftStickCombPOS.z);

                ksRotX[9] = new Keyframe(s[9], CombineBeats.leftStickCombFinishU.x);
                ksRotY[9] = new Keyframe(s[9], CombineBeats.leftStickCombFinishU.y);
                ksRotZ[9] = new Keyframe(s[9], CombineBeats.leftStickCombFinishU.z);
                ksRotW[9] = new Keyframe(s[9], CombineBeats.leftStickCombFinishU.w);

                ksRotX[10] = new Keyframe(s[10], CombineBeats.leftStickCombFinishD.x);
                ksRotY[10] = new Keyframe(s[10], CombineBeats.leftStickCombFinishD.y);
                ksRotZ[10] = new Keyframe(s[10], CombineBeats.leftStickCombFinishD.z);
                ksRotW[10] = new Keyframe(s[10], CombineBeats.leftStickCombFinishD.w);
            }
            else
            {
                ksPosX[0] = new Keyframe(s[8], spl.x);
                ksPosY[0] = new Keyframe(s[8], spl.y);
                ksPosZ[0] = new Keyframe(s[8], spl.z);
                ksPosX[1] = new Keyframe(s[10], CombineBeats.leftStickCombPOS2.x);
                ksPosY[1] = new Keyframe(s[10], CombineBeats.leftStickCombPOS2.y);
                ksPosZ[1] = new Keyframe(s[10], CombineBeats.leftStickCombPOS2.z);

                ksRotX[9] = new Keyframe(s[9], CombineBeats.leftStickCombFinishU2.x);
                ksRotY[9] = new Keyframe(s[9], CombineBeats.leftStickCombFinishU2.y);
                ksRotZ[9] = new Keyframe(s[9], CombineBeats.leftStickCombFinishU2.z);
                ksRotW[9] = new Keyframe(s[9], CombineBeats.leftStickCombFinishU2.w);

                ksRotX[10] = new Keyframe(s[10], CombineBeats.leftStickCombFinishD2.x);
                ksRotY[10] = new Keyframe(s[10], CombineBeats.leftStickCombFinishD2.y);
                ksRotZ[10] = new Keyframe(s[10], CombineBeats.leftStickCombFinishD2.z);
                ksRotW[10] = new Keyframe(s[10], CombineBeats.leftStickCombFinishD2.w);
            }



        }



        // Rotation arrays go in X/Y and Z/W pairs and position arrays in X/Y and Z. In standalone
        // mode the ksPos arrays are not reassigned in this method and are passed as they stand.
        animControl.AssignLStickP1(ksRotX, ksRotY);
        animControl.AssignLStickP2(ksRotZ, ksRotW);
        animControl.AssignLStickPOS(ksPosX, ksPosY);
        animControl.AssignLStickPOS2(ksPosZ);



        // Right-stick arrays hold 16 rotation slots, or 17 when combined with a non-zero offset,
        // where slot 16 is the rest pose at time 0. Combined mode adds three position slots.
        if (CombineBeats.isCombine)
        {
            if (f != 0)
            {
                ksRotX1 = new Keyframe[17];
                ksRotY1 = new Keyframe[17];
                ksRotZ1 = new Keyframe[17];
                ksRotW1 = new Keyframe[17];
            }
            else
            {
                ksRotX1 = new Keyframe[16];
                ksRotY1 = new Keyframe[16];
                ksRotZ1 = new Keyframe[16];
                ksRotW1 = new Keyframe[16];
            }
            ksPosX1 = new Keyframe[3];
            ksPosY1 = new Keyframe[3];
            ksPosZ1 = new Keyframe[3];
        }
        else
        {
            ksRotX1 = new Keyframe[16];
            ksRotY1 = new Keyframe[16];
            ksRotZ1 = new Keyframe[16];
            ksRotW1 = new Keyframe[16];
        }
        // Right-stick table on a 0.375 s cycle. hrdr sits at 0, 0.375, 0.75 and 1.125, the hi-hat
        // hit times, followed by hrr 0.15 and 0.175 s later and hrur at 0.275 s. Indices 16 and 17
        // are left unshifted.
        float[] s0 = new float[]
        {
            0,
            0.15f,
            0.175f,
            0.275f,
            0.375f,
            0.525f,
            0.55f,
            0.65f,
            0.75f,
            0.9f,
            0.925f,
            1.025f,
            1.125f,
            1.275f,
            1.4f,
            1.5f,
            f - 0.02f,
            1.5f*CombineBeats.totalToCombine,
        };
        if (f != 0)
        {
            for (int i = 0; i < (s0.Length - 2); i++)
            {
                s0[i] = s0[i] + f;
            }
            // Offset pattern: hrr holds from time 0 until the first shifted key at f.
            ksRotX1[16] = new Keyframe(0, hrr.x);
            ksRotY1[16] = new Keyframe(0, hrr.y);
            ksRotZ1[16] = new Keyframe(0, hrr.z);
            ksRotW1[16] = new Keyframe(0, hrr.w);
        }
        // Slots 0–13 repeat hrdr, hrr, hrr, hrur every four slots, following the cycle in the
        // table.
        ksRotX1[0] = new Keyframe(s0[0], hrdr.x);
        ksRotY1[0] = new Keyframe(s0[0], hrdr.y);
        ksRotZ1[0] = new Keyframe(s0[0], hrdr.z);
        ksRotW1[0] = new Keyframe(s0[0], hrdr.w);

        ksRotX1[1] = new Keyframe(s0[1], hrr.x);
        ksRotY1[1] = new Keyframe(s0[1], hrr.y);
        ksRotZ1[1] = new Keyframe(s0[1], hrr.z);
        ksRotW1[1] = new Keyframe(s0[1], hrr.w);

        ksRotX1[2] = new Keyframe(s0[2], hrr.x);
        ksRotY1[2] = new Keyframe(s0[2], hrr.y);
        ksRotZ1[2] = new Keyframe(s0[2], hrr.z);
        ksRotW1[2] = new Keyframe(s0[2], hrr.w);

        ksRotX1[3] = new Keyframe(s0[3], hrur.x);
        ksRotY1[3] = new Keyframe(s0[3], hrur.y);
        ksRotZ1[3] = new Keyframe(s0[3], hrur.z);
        ksRotW1[3] = new Keyframe(s0[3], hrur.w);

        ksRotX1[4] = new Keyframe(s0[4], hrdr.x);
        ksRotY1[4] = new Keyframe(s0[4], hrdr.y);
        ksRotZ1[4] = new Keyframe(s0[4], hrdr.z);
        ksRotW1[4] = new Keyframe(s0[4], hrdr.w);

        ksRotX1[5] = new Keyframe(s0[5], hrr.x);
        ksRotY1[5] = new Keyframe(s0[5], hrr.y);
        ksRotZ1[5] = new Keyframe(s0[5], hrr.z);
        ksRotW1[5] = new Keyframe(s0[5], hrr.w);

        ksRotX1[6] = new Keyframe(s0[6], hrr.x);
        ksRotY1[6] = new Keyframe(s0[6], hrr.y);
        ksRotZ1[6] = new Keyframe(s0[6], hrr.z);
        ksRotW1[6] = new Keyframe(s0[6], hrr.w);

        ksRotX1[7] = new Keyframe(s0[7], hrur.x);
        ksRotY1[7] = new Keyframe(s0[7], hrur.y);
        ksRotZ1[7] = new Keyframe(s0[7], hrur.z);
        ksRotW1[7] = new Keyframe(s0[7], hrur.w);

        ksRotX1[8] = new Keyframe(s0[8], hrdr.x);
        ksRotY1[8] = new Keyframe(s0[8], hrdr.y);
        ksRotZ1[8] = new Keyframe(s0[8], hrdr.z);
        ksRotW1[8] = new Keyframe(s0[8], hrdr.w);

        ksRotX1[9] = new Keyframe(s0[9], hrr.x);
        ksRotY1[9] = new Keyframe(s0[9], hrr.y);
        ksRotZ1[9] = new Keyframe(s0[9], hrr.z);
        ksRotW1[9] = new Keyframe(s0[9], hrr.w);

        ksRotX1[10] = new Keyframe(s0[10], hrr.x);
        ksRotY1[10] = new Keyframe(s0[10], hrr.y);
        ksRotZ1[10] = new Keyframe(s0[10], hrr.z);
        ksRotW1[10] = new Keyframe(s0[10], hrr.w);

        ksRotX1[11] = new Keyframe(s0[11], hrur.x);
        ksRotY1[11] = new Keyframe(s0[11], hrur.y);
        ksRotZ1[11] = new Keyframe(s0[11], hrur.z);
        ksRotW1[11] = new Keyframe(s0[11], hrur.w);

        ksRotX1[12] = new Keyframe(s0[12], hrdr.x);
        ksRotY1[12] = new Keyframe(s0[12], hrdr.y);
        ksRotZ1[12] = new Keyframe(s0[12], hrdr.z);
        ksRotW1[12] = new Keyframe(s0[12], hrdr.w);

        ksRotX1[13] = new Keyframe(s0[13], hrr.x);
        ksRotY1[13] = new Keyframe(s0[13], hrr.y);
        ksRotZ1[13] = new Keyframe(s0[13], hrr.z);
        ksRotW1[13] = new Keyframe(s0[13], hrr.w);
        // Standalone tail: hrur at 1.4 s and hrdr at 1.5 s, so the pattern ends in the same hrdr
        // pose it begins with.
        if (!CombineBeats.isCombine)
        {
            ksRotX1[14] = new Keyframe(s0[14], hrur.x);
            ksRotY1[14] = new Keyframe(s0[14], hrur.y);
            ksRotZ1[14] = new Keyframe(s0[14], hrur.z);
            ksRotW1[14] = new Keyframe(s0[14], hrur.w);

            ksRotX1[15] = new Keyframe(s0[15], hrdr.x);
            ksRotY1[15] = new Keyframe(s0[15], hrdr.y);
            ksRotZ1[15] = new Keyframe(s0[15], hrdr.z);
            ksRotW1[15] = new Keyframe(s0[15], hrdr.w);
        }
        else
        {

            // Combined tail: position holds hpr from the first key to 1.275 s and moves to the
            // combination position by 1.5 s. Rotation goes to FinishU at 1.4 s and FinishD at 1.5
            // s. Offset zero uses the rightStickComb values, and other offsets use the ...2
            // variants.
            if (f == 0)
            {
                ksPosX1[0] = new Keyframe(s0[0], hpr.x);
                ksPosY1[0] = new Keyframe(s0[0], hpr.y);
                ksPosZ1[0] = new Keyframe(s0[0], hpr.z);

                ksPosX1[1] = new Keyframe(s0[13], hpr.x);
                ksPosY1[1] = new Keyframe(s0[13], hpr.y);
                ksPosZ1[1] = new Keyframe(s0[13], hpr.z);

                ksPosX1[2] = new Keyframe(s0[15], CombineBeats.rightStickCombPOS.x);
                ksPosY1[2] = new Keyframe(s0[15], CombineBeats.rightStickCombPOS.y);
                ksPosZ1[2] = new Keyframe(s0[15], CombineBeats.rightStickCombPOS.z);

                ksRotX1[14] = new Keyframe(s0[14], CombineBeats.rightStickCombFinishU.x);
                ksRotY1[14] = new Keyframe(s0[14], CombineBeats.rightStickCombFinishU.y);
                ksRotZ1[14] = new Keyframe(s0[14], CombineBeats.rightStickCombFinishU.z);
                ksRotW1[14] = new Keyframe(s0[14], CombineBeats.rightStickCombFinishU.w);

                ksRotX1[15] = new Keyframe(s0[15], CombineBeats.rightStickCombFinishD.x);
                ksRotY1[15] = new Keyframe(s0[15], CombineBeats.rightStickCombFinishD.y);
                ksRotZ1[15] = new Keyframe(s0[15], CombineBeats.rightStickCombFinishD.z);
                ksRotW1[15] = new Keyframe(s0[15], CombineBeats.rightStickCombFinishD.w);
            }
            else
            {
                ksPosX1[0] = new Keyframe(s0[0], hpr.x);
                ksPosY1[0] = new Keyframe(s0[0], hpr.y);
                ksPosZ1[0] = new Keyframe(s0[0], hpr.z);

                ksPosX1[1] = new Keyframe(s0[13], hpr.x);
                ksPosY1[1] = new Keyframe(s0[13], hpr.y);
                ksPosZ1[1] = new Keyframe(s0[13], hpr.z);

                ksPosX1[2] = new Keyframe(s0[15], CombineBeats.rightStickCombPOS2.x);
                ksPosY1[2] = new Keyframe(s0[15], CombineBeats.rightStickCombPOS2.y);
                ksPosZ1[2] = new Keyframe(s0[15], CombineBeats.rightStickCombPOS2.z);

                ksRotX1[14] = new Keyframe(s0[14], CombineBeats.rightStickCombFinishU2.x);
                ksRotY1[14] = new Keyframe(s0[14], CombineBeats.rightStickCombFinishU2.y);
                ksRotZ1[14] = new Keyframe(s0[14], CombineBeats.rightStickCombFinishU2.z);
                ksRotW1[14] = new Keyframe(s0[14], CombineBeats.rightStickCombFinishU2.w);

                ksRotX1[15] = new Keyframe(s0[15], CombineBeats.rightStickCombFinishD2.x);
                ksRotY1[15] = new Keyframe(s0[15], CombineBeats.rightStickCombFinishD2.y);
                ksRotZ1[15] = new Keyframe(s0[15], CombineBeats.rightStickCombFinishD2.z);
                ksRotW1[15] = new Keyframe(s0[15], CombineBeats.rightStickCombFinishD2.w);
            }
        }




        // Handed over in the same X/Y, Z/W and position pairing as the left stick.
        animControl.AssignRStickP1(ksRotX1, ksRotY1);
        animControl.AssignRStickP2(ksRotZ1, ksRotW1);
        animControl.AssignRStickPOS(ksPosX1, ksPosY1);
        animControl.AssignRStickPOS2(ksPosZ1);




        // RP arrays hold 16 slots standalone and 17 when combined; in combined mode slot 16 is
        // filled by one of the two blocks below.
        if (CombineBeats.isCombine)
        {
            ksRotX2 = new Keyframe[17];
            ksRotY2 = new Keyframe[17];
            ksRotZ2 = new Keyframe[17];
            ksRotW2 = new Keyframe[17];
        }
        else
        {
            ksRotX2 = new Keyframe[16];
            ksRotY2 = new Keyframe[16];
            ksRotZ2 = new Keyframe[16];
            ksRotW2 = new Keyframe[16];
        }
        // RP table: RPD at 0, 0.562, 0.75, 0.937 and 1.218, which are the kick hits in Full's ff
        // not taken by the LP table. RPU comes 0.07 s after each press and holds from 0.05 s
        // before the next. Index 16 is f × totalToCombine.
        float[] s1 = new float[]
        {
        0,
        0.07f,

        0.512f,
        0.562f,
        0.632f,
        0.7f,
        0.75f,
        0.82f,
        0.887f,
        0.937f,
        1.007f,

        1.168f,
        1.218f,
        1.288f,

        1.45f,
        1.5f,
        f*CombineBeats.totalToCombine

        };
        // Length - 1 shifts indices 0–15 and keeps index 16 as computed.
        if (f != 0)
        {
            for (int i = 0; i < (s1.Length - 1); i++)
            {
                s1[i] = s1[i] + f;

            }
            // Offset pattern: RPU holds from time 0 until the first shifted key.
            ksRotX2[16] = new Keyframe(0, RPU.x);
            ksRotY2[16] = new Keyframe(0, RPU.y);
            ksRotZ2[16] = new Keyframe(0, RPU.z);
            ksRotW2[16] = new Keyframe(0, RPU.w);
        }
        // Combined at offset zero: slot 16 holds RPD at s1[16].
        if (CombineBeats.isCombine)
        {
            if (f == 0)
            {
                ksRotX2[16] = new Keyframe(s1[16], RPD.x);
                ksRotY2[16] = new Keyframe(s1[16], RPD.y);
                ksRotZ2[16] = new Keyframe(s1[16], RPD.z);
                ksRotW2[16] = new Keyframe(s1[16], RPD.w);
            }
        }
        // Slots 0–14 follow the table: RPD on each press, and RPU 0.07 s after it and 0.05 s
        // before the next press.
        ksRotX2[0] = new Keyframe(s1[0], RPD.x);
        ksRotY2[0] = new Keyframe(s1[0], RPD.y);
        ksRotZ2[0] = new Keyframe(s1[0], RPD.z);
        ksRotW2[0] = new Keyframe(s1[0], RPD.w);

        ksRotX2[1] = new Keyframe(s1[1], RPU.x);
        ksRotY2[1] = new Keyframe(s1[1], RPU.y);
        ksRotZ2[1] = new Keyframe(s1[1], RPU.z);
        ksRotW2[1] = new Keyframe(s1[1], RPU.w);

        ksRotX2[2] = new Keyframe(s1[2], RPU.x);
        ksRotY2[2] = new Keyframe(s1[2], RPU.y);
        ksRotZ2[2] = new Keyframe(s1[2], RPU.z);
        ksRotW2[2] = new Keyframe(s1[2], RPU.w);

        ksRotX2[3] = new Keyframe(s1[3], RPD.x);
        ksRotY2[3] = new Keyframe(s1[3], RPD.y);
        ksRotZ2[3] = new Keyframe(s1[3], RPD.z);
        ksRotW2[3] = new Keyframe(s1[3], RPD.w);

        ksRotX2[4] = new Keyframe(s1[4], RPU.x);
        ksRotY2[4] = new Keyframe(s1[4], RPU.y);
        ksRotZ2[4] = new Keyframe(s1[4], RPU.z);
        ksRotW2[4] = new Keyframe(s1[4], RPU.w);

        ksRotX2[5] = new Keyframe(s1[5], RPU.x);
        ksRotY2[5] = new Keyframe(s1[5], RPU.y);
        ksRotZ2[5] = new Keyframe(s1[5], RPU.z);
        ksRotW2[5] = new Keyframe(s1[5], RPU.w);

        ksRotX2[6] = new Keyframe(s1[6], RPD.x);
        ksRotY2[6] = new Keyframe(s1[6], RPD.y);
        ksRotZ2[6] = new Keyframe(s1[6], RPD.z);
        ksRotW2[6] = new Keyframe(s1[6], RPD.w);

        ksRotX2[7] = new Keyframe(s1[7], RPU.x);
        ksRotY2[7] = new Keyframe(s1[7], RPU.y);
        ksRotZ2[7] = new Keyframe(s1[7], RPU.z);
        ksRotW2[7] = new Keyframe(s1[7], RPU.w);

        ksRotX2[8] = new Keyframe(s1[8], RPU.x);
        ksRotY2[8] = new Keyframe(s1[8], RPU.y);
        ksRotZ2[8] = new Keyframe(s1[8], RPU.z);
        ksRotW2[8] = new Keyframe(s1[8], RPU.w);

        ksRotX2[9] = new Keyframe(s1[9], RPD.x);
        ksRotY2[9] = new Keyframe(s1[9], RPD.y);
        ksRotZ2[9] = new Keyframe(s1[9], RPD.z);
        ksRotW2[9] = new Keyframe(s1[9], RPD.w);

        ksRotX2[10] = new Keyframe(s1[10], RPU.x);
        ksRotY2[10] = new Keyframe(s1[10], RPU.y);
        ksRotZ2[10] = new Keyframe(s1[10], RPU.z);
        ksRotW2[10] = new Keyframe(s1[10], RPU.w);

        ksRotX2[11] = new Keyframe(s1[11], RPU.x);
        ksRotY2[11] = new Keyframe(s1[11], RPU.y);
        ksRotZ2[11] = new Keyframe(s1[11], RPU.z);
        ksRotW2[11] = new Keyframe(s1[11], RPU.w);

        ksRotX2[12] = new Keyframe(s1[12], RPD.x);
        ksRotY2[12] = new Keyframe(s1[12], RPD.y);
        ksRotZ2[12] = new Keyframe(s1[12], RPD.z);
        ksRotW2[12] = new Keyframe(s1[12], RPD.w);

        ksRotX2[13] = new Keyframe(s1[13], RPU.x);
        ksRotY2[13] = new Keyframe(s1[13], RPU.y);
        ksRotZ2[13] = new Keyframe(s1[13], RPU.z);
        ksRotW2[13] = new Keyframe(s1[13], RPU.w);

        ksRotX2[14] = new Keyframe(s1[14], RPU.x);
        ksRotY2[14] = new Keyframe(s1[14], RPU.y);
        ksRotZ2[14] = new Keyframe(s1[14], RPU.z);
        ksRotW2[14] = new Keyframe(s1[14], RPU.w);
        // The final 1.5 s key is RPD when CombineBeats.kdR is set and RPU otherwise.
        if (CombineBeats.kdR)
        {
            ksRotX2[15] = new Keyframe(s1[15], RPD.x);
            ksRotY2[15] = new Keyframe(s1[15], RPD.y);
            ksRotZ2[15] = new Keyframe(s1[15], RPD.z);
            ksRotW2[15] = new Keyframe(s1[15], RPD.w);
        }
        else
        {
            ksRotX2[15] = new Keyframe(s1[15], RPU.x);
            ksRotY2[15] = new Keyframe(s1[15], RPU.y);
            ksRotZ2[15] = new Keyframe(s1[15], RPU.z);
            ksRotW2[15] = new Keyframe(s1[15], RPU.w);
        }
        // A standalone pattern always ends on RPD, replacing whatever the kdR choice above wrote.
        if (!CombineBeats.isCombine)
        {
            ksRotX2[15] = new Keyframe(s1[15], RPD.x);
            ksRotY2[15] = new Keyframe(s1[15], RPD.y);
            ksRotZ2[15] = new Keyframe(s1[15], RPD.z);
            ksRotW2[15] = new Keyframe(s1[15], RPD.w);
        }
        // Passed in the same X/Y and Z/W pairing as the sticks.
        animControl.AssignKickRP1(ksRotX2, ksRotY2);
        animControl.AssignKickRP2(ksRotZ2, ksRotW2);



        // The RB arrays repeat the RP layout with RBU/RBD poses, the same s1 times and the same
        // size, start and end rules.
        if (CombineBeats.isCombine)
        {
            ksRotX3 = new Keyframe[17];
            ksRotY3 = new Keyframe[17];
            ksRotZ3 = new Keyframe[17];
            ksRotW3 = new Keyframe[17];
        }
        else
        {
            ksRotX3 = new Keyframe[16];
            ksRotY3 = new Keyframe[16];
            ksRotZ3 = new Keyframe[16];
            ksRotW3 = new Keyframe[16];
        }
        if (f != 0)
        {
            ksRotX3[16] = new Keyframe(0, RBU.x);
            ksRotY3[16] = new Keyframe(0, RBU.y);
            ksRotZ3[16] = new Keyframe(0, RBU.z);
            ksRotW3[16] = new Keyframe(0, RBU.w);
        }
        if (CombineBeats.isCombine)
        {
            if (f == 0)
            {
                ksRotX3[16] = new Keyframe(s1[16], RBD.x);
                ksRotY3[16] = new Keyframe(s1[16], RBD.y);
                ksRotZ3[16] = new Keyframe(s1[16], RBD.z);
                ksRotW3[16] = new Keyframe(s1[16], RBD.w);
            }
        }
        // Slot layout matches ksRotX2 one for one, with RBD where RP has RPD.
        ksRotX3[0] = new Keyframe(s1[0], RBD.x);
        ksRotY3[0] = new Keyframe(s1[0], RBD.y);
        ksRotZ3[0] = new Keyframe(s1[0], RBD.z);
        ksRotW3[0] = new Keyframe(s1[0], RBD.w);

        ksRotX3[1] = new Keyframe(s1[1], RBU.x);
        ksRotY3[1] = new Keyframe(s1[1], RBU.y);
        ksRotZ3[1] = new Keyframe(s1[1], RBU.z);
        ksRotW3[1] = new Keyframe(s1[1], RBU.w);

        ksRotX3[2] = new Keyframe(s1[2], RBU.x);
        ksRotY3[2] = new Keyframe(s1[2], RBU.y);
        ksRotZ3[2] = new Keyframe(s1[2], RBU.z);
        ksRotW3[2] = new Keyframe(s1[2], RBU.w);

        ksRotX3[3] = new Keyframe(s1[3], RBD.x);
        ksRotY3[3] = new Keyframe(s1[3], RBD.y);
        ksRotZ3[3] = new Keyframe(s1[3], RBD.z);
        ksRotW3[3] = new Keyframe(s1[3], RBD.w);

        ksRotX3[4] = new Keyframe(s1[4], RBU.x);
        ksRotY3[4] = new Keyframe(s1[4], RBU.y);
        ksRotZ3[4] = new Keyframe(s1[4], RBU.z);
        ksRotW3[4] = new Keyframe(s1[4], RBU.w);

        ksRotX3[5] = new Keyframe(s1[5], RBU.x);
        ksRotY3[5] = new Keyframe(s1[5], RBU.y);
        ksRotZ3[5] = new Keyframe(s1[5], RBU.z);
        ksRotW3[5] = new Keyframe(s1[5], RBU.w);

        ksRotX3[6] = new Keyframe(s1[6], RBD.x);
        ksRotY3[6] = new Keyframe(s1[6], RBD.y);
        ksRotZ3[6] = new Keyframe(s1[6], RBD.z);
        ksRotW3[6] = new Keyframe(s1[6], RBD.w);

        ksRotX3[7] = new Keyframe(s1[7], RBU.x);
        ksRotY3[7] = new Keyframe(s1[7], RBU.y);
        ksRotZ3[7] = new Keyframe(s1[7], RBU.z);
        ksRotW3[7] = new Keyframe(s1[7], RBU.w);

        ksRotX3[8] = new Keyframe(s1[8], RBU.x);
        ksRotY3[8] = new Keyframe(s1[8], RBU.y);
        ksRotZ3[8] = new Keyframe(s1[8], RBU.z);
        ksRotW3[8] = new Keyframe(s1[8], RBU.w);

        ksRotX3[9] = new Keyframe(s1[9], RBD.x);
        ksRotY3[9] = new Keyframe(s1[9], RBD.y);
        ksRotZ3[9] = new Keyframe(s1[9], RBD.z);
        ksRotW3[9] = new Keyframe(s1[9], RBD.w);

        ksRotX3[10] = new Keyframe(s1[10], RBU.x);
        ksRotY3[10] = new Keyframe(s1[10], RBU.y);
        ksRotZ3[10] = new Keyframe(s1[10], RBU.z);
        ksRotW3[10] = new Keyframe(s1[10], RBU.w);

        ksRotX3[11] = new Keyframe(s1[11], RBU.x);
        ksRotY3[11] = new Keyframe(s1[11], RBU.y);
        ksRotZ3[11] = new Keyframe(s1[11], RBU.z);
        ksRotW3[11] = new Keyframe(s1[11], RBU.w);

        ksRotX3[12] = new Keyframe(s1[12], RBD.x);
        ksRotY3[12] = new Keyframe(s1[12], RBD.y);
        ksRotZ3[12] = new Keyframe(s1[12], RBD.z);
        ksRotW3[12] = new Keyframe(s1[12], RBD.w);

        ksRotX3[13] = new Keyframe(s1[13], RBU.x);
        ksRotY3[13] = new Keyframe(s1[13], RBU.y);
        ksRotZ3[13] = new Keyframe(s1[13], RBU.z);
        ksRotW3[13] = new Keyframe(s1[13], RBU.w);

        ksRotX3[14] = new Keyframe(s1[14], RBU.x);
        ksRotY3[14] = new Keyframe(s1[14], RBU.y);
        ksRotZ3[14] = new Keyframe(s1[14], RBU.z);
        ksRotW3[14] = new Keyframe(s1[14], RBU.w);
        if (CombineBeats.kdR)
        {
            ksRotX3[15] = new Keyframe(s1[15], RBD.x);
            ksRotY3[15] = new Keyframe(s1[15], RBD.y);
            ksRotZ3[15] = new Keyframe(s1[15], RBD.z);
            ksRotW3[15] = new Keyframe(s1[15], RBD.w);
        }
        else
        {
            ksRotX3[15] = new Keyframe(s1[15], RBU.x);
            ksRotY3[15] = new Keyframe(s1[15], RBU.y);
            ksRotZ3[15] = new Keyframe(s1[15], RBU.z);
            ksRotW3[15] = new Keyframe(s1[15], RBU.w);
        }
        if (!CombineBeats.isCombine)
        {
            ksRotX3[15] = new Keyframe(s1[15], RBD.x);
            ksRotY3[15] = new Keyframe(s1[15], RBD.y);
            ksRotZ3[15] = new Keyframe(s1[15], RBD.z);
            ksRotW3[15] = new Keyframe(s1[15], RBD.w);
        }
        animControl.AssignKickRB1(ksRotX3, ksRotY3);
        animControl.AssignKickRB2(ksRotZ3, ksRotW3);




        // LP arrays hold 12 slots standalone and 13 combined; slot 12 is the extra start or end
        // key.
        if (CombineBeats.isCombine)
        {
            ksRotX4 = new Keyframe[13];
            ksRotY4 = new Keyframe[13];
            ksRotZ4 = new Keyframe[13];
            ksRotW4 = new Keyframe[13];
        }
        else
        {
            ksRotX4 = new Keyframe[12];
            ksRotY4 = new Keyframe[12];
            ksRotZ4 = new Keyframe[12];
            ksRotW4 = new Keyframe[12];
        }

        // LP table: LPD at 0.656, 1.031 and 1.312, the kick hits in Full's ff not taken by RP; two
        // of these carry Full's 0.6 volume. Each press has LPU just before it (0.04 s for the
        // first, 0.05 s after that) and 0.07 s after it. Index 12 is f × totalToCombine.
        float[] s2 = new float[]
        {
            0,
            0.616f,
            0.656f,
            0.726f,
            0.981f,
            1.031f,
            1.101f,

            1.262f,
            1.312f,
            1.382f,
            1.45f,

            1.5f,
            f*CombineBeats.totalToCombine,
        };
        // Shifts indices 0–11. For an offset pattern, slot 12 holds LPU at time 0 until the first
        // shifted key.
        if (f != 0)
        {
            for (int i = 0; i < (s2.Length - 1); i++)
            {
                s2[i] = s2[i] + f;
            }
            ksRotX4[12] = new Keyframe(0, LPU.x);
            ksRotY4[12] = new Keyframe(0, LPU.y);
            ksRotZ4[12] = new Keyframe(0, LPU.z);
            ksRotW4[12] = new Keyframe(0, LPU.w);
        }
        // Combined at offset zero: slot 12 holds LPU at s2[12] instead.
        if (CombineBeats.isCombine)
        {
            if (f == 0)
            {
                ksRotX4[12] = new Keyframe(s2[12], LPU.x);
                ksRotY4[12] = new Keyframe(s2[12], LPU.y);
                ksRotZ4[12] = new Keyframe(s2[12], LPU.z);
                ksRotW4[12] = new Keyframe(s2[12], LPU.w);
            }
        }
        // Unlike RP, slot 0 is LPU, since no LP press falls at the pattern start.
        ksRotX4[0] = new Keyframe(s2[0], LPU.x);
        ksRotY4[0] = new Keyframe(s2[0], LPU.y);
        ksRotZ4[0] = new Keyframe(s2[0], LPU.z);
        ksRotW4[0] = new Keyframe(s2[0], LPU.w);

        ksRotX4[1] = new Keyframe(s2[1], LPU.x);
        ksRotY4[1] = new Keyframe(s2[1], LPU.y);
        ksRotZ4[1] = new Keyframe(s2[1], LPU.z);
        ksRotW4[1] = new Keyframe(s2[1], LPU.w);

        ksRotX4[2] = new Keyframe(s2[2], LPD.x);
        ksRotY4[2] = new Keyframe(s2[2], LPD.y);
        ksRotZ4[2] = new Keyframe(s2[2], LPD.z);
        ksRotW4[2] = new Keyframe(s2[2], LPD.w);

        ksRotX4[3] = new Keyframe(s2[3], LPU.x);
        ksRotY4[3] = new Keyframe(s2[3], LPU.y);
        ksRotZ4[3] = new Keyframe(s2[3], LPU.z);
        ksRotW4[3] = new Keyframe(s2[3], LPU.w);

        ksRotX4[4] = new Keyframe(s2[4], LPU.x);
        ksRotY4[4] = new Keyframe(s2[4], LPU.y);
        ksRotZ4[4] = new Keyframe(s2[4], LPU.z);
        ksRotW4[4] = new Keyframe(s2[4], LPU.w);

        ksRotX4[5] = new Keyframe(s2[5], LPD.x);
        ksRotY4[5] = new Keyframe(s2[5], LPD.y);
        ksRotZ4[5] = new Keyframe(s2[5], LPD.z);
        ksRotW4[5] = new Keyframe(s2[5], LPD.w);

        ksRotX4[6] = new Keyframe(s2[6], LPU.x);
        ksRotY4[6] = new Keyframe(s2[6], LPU.y);
        ksRotZ4[6] = new Keyframe(s2[6], LPU.z);
        ksRotW4[6] = new Keyframe(s2[6], LPU.w);

        ksRotX4[7] = new Keyframe(s2[7], LPU.x);
        ksRotY4[7] = new Keyframe(s2[7], LPU.y);
        ksRotZ4[7] = new Keyframe(s2[7], LPU.z);
        ksRotW4[7] = new Keyframe(s2[7], LPU.w);

        ksRotX4[8] = new Keyframe(s2[8], LPD.x);
        ksRotY4[8] = new Keyframe(s2[8], LPD.y);
        ksRotZ4[8] = new Keyframe(s2[8], LPD.z);
        ksRotW4[8] = new Keyframe(s2[8], LPD.w);

        ksRotX4[9] = new Keyframe(s2[9], LPU.x);
        ksRotY4[9] = new Keyframe(s2[9], LPU.y);
        ksRotZ4[9] = new Keyframe(s2[9], LPU.z);
        ksRotW4[9] = new Keyframe(s2[9], LPU.w);

        ksRotX4[10] = new Keyframe(s2[10], LPU.x);
        ksRotY4[10] = new Keyframe(s2[10], LPU.y);
        ksRotZ4[10] = new Keyframe(s2[10], LPU.z);
        ksRotW4[10] = new Keyframe(s2[10], LPU.w);
        // The end pose depends only on kdL; unlike RP, there is no standalone override.
        if (CombineBeats.kdL)
        {
            ksRotX4[11] = new Keyframe(s2[11], LPD.x);
            ksRotY4[11] = new Keyframe(s2[11], LPD.y);
            ksRotZ4[11] = new Keyframe(s2[11], LPD.z);
            ksRotW4[11] = new Keyframe(s2[11], LPD.w);
        }
        else
        {
            ksRotX4[11] = new Keyframe(s2[11], LPU.x);
            ksRotY4[11] = new Keyframe(s2[11], LPU.y);
            ksRotZ4[11] = new Keyframe(s2[11], LPU.z);
            ksRotW4[11] = new Keyframe(s2[11], LPU.w);
        }
        animControl.AssignKickLP1(ksRotX4, ksRotY4);
        animControl.AssignKickLP2(ksRotZ4, ksRotW4);





        // The LB arrays mirror the LP layout with LBU/LBD poses, the same s2 times and the same
        // size, start and end rules.
        if (CombineBeats.isCombine)
        {
            ksRotX5 = new Keyframe[13];
            ksRotY5 = new Keyframe[13];
            ksRotZ5 = new Keyframe[13];
            ksRotW5 = new Keyframe[13];
        }
        else
        {
            ksRotX5 = new Keyframe[12];
            ksRotY5 = new Keyframe[12];
            ksRotZ5 = new Keyframe[12];
            ksRotW5 = new Keyframe[12];
        }
        if (f != 0)
        {
            ksRotX5[12] = new Keyframe(0, LBU.x);
            ksRotY5[12] = new Keyframe(0, LBU.y);
            ksRotZ5[12] = new Keyframe(0, LBU.z);
            ksRotW5[12] = new Keyframe(0, LBU.w);
        }
        if (CombineBeats.isCombine)
        {
            if (f == 0)
            {
                ksRotX5[12] = new Keyframe(s2[12], LBU.x);
                ksRotY5[12] = new Keyframe(s2[12], LBU.y);
                ksRotZ5[12] = new Keyframe(s2[12], LBU.z);
                ksRotW5[12] = new Keyframe(s2[12], LBU.w);
            }
        }
        // Slot layout matches ksRotX4 one for one, with LBD where LP has LPD.
        ksRotX5[0] = new Keyframe(s2[0], LBU.x);
        ksRotY5[0] = new Keyframe(s2[0], LBU.y);
        ksRotZ5[0] = new Keyframe(s2[0], LBU.z);
        ksRotW5[0] = new Keyframe(s2[0], LBU.w);

        ksRotX5[1] = new Keyframe(s2[1], LBU.x);
        ksRotY5[1] = new Keyframe(s2[1], LBU.y);
        ksRotZ5[1] = new Keyframe(s2[1], LBU.z);
        ksRotW5[1] = new Keyframe(s2[1], LBU.w);

        ksRotX5[2] = new Keyframe(s2[2], LBD.x);
        ksRotY5[2] = new Keyframe(s2[2], LBD.y);
        ksRotZ5[2] = new Keyframe(s2[2], LBD.z);
        ksRotW5[2] = new Keyframe(s2[2], LBD.w);

        ksRotX5[3] = new Keyframe(s2[3], LBU.x);
        ksRotY5[3] = new Keyframe(s2[3], LBU.y);
        ksRotZ5[3] = new Keyframe(s2[3], LBU.z);
        ksRotW5[3] = new Keyframe(s2[3], LBU.w);

        ksRotX5[4] = new Keyframe(s2[4], LBU.x);
        ksRotY5[4] = new Keyframe(s2[4], LBU.y);
        ksRotZ5[4] = new Keyframe(s2[4], LBU.z);
        ksRotW5[4] = new Keyframe(s2[4], LBU.w);

        ksRotX5[5] = new Keyframe(s2[5], LBD.x);
        ksRotY5[5] = new Keyframe(s2[5], LBD.y);
        ksRotZ5[5] = new Keyframe(s2[5], LBD.z);
        ksRotW5[5] = new Keyframe(s2[5], LBD.w);

        ksRotX5[6] = new Keyframe(s2[6], LBU.x);
        ksRotY5[6] = new Keyframe(s2[6], LBU.y);
        ksRotZ5[6] = new Keyframe(s2[6], LBU.z);
        ksRotW5[6] = new Keyframe(s2[6], LBU.w);

        ksRotX5[7] = new Keyframe(s2[7], LBU.x);
        ksRotY5[7] = new Keyframe(s2[7], LBU.y);
        ksRotZ5[7] = new Keyframe(s2[7], LBU.z);
        ksRotW5[7] = new Keyframe(s2[7], LBU.w);

        ksRotX5[8] = new Keyframe(s2[8], LBD.x);
        ksRotY5[8] = new Keyframe(s2[8], LBD.y);
        ksRotZ5[8] = new Keyframe(s2[8], LBD.z);
        ksRotW5[8] = new Keyframe(s2[8], LBD.w);

        ksRotX5[9] = new Keyframe(s2[9], LBU.x);
        ksRotY5[9] = new Keyframe(s2[9], LBU.y);
        ksRotZ5[9] = new Keyframe(s2[9], LBU.z);
        ksRotW5[9] = new Keyframe(s2[9], LBU.w);

        ksRotX5[10] = new Keyframe(s2[10], LBU.x);
        ksRotY5[10] = new Keyframe(s2[10], LBU.y);
        ksRotZ5[10] = new Keyframe(s2[10], LBU.z);
        ksRotW5[10] = new Keyframe(s2[10], LBU.w);
        // Same kdL choice as for LP, so the LB and LP end poses always agree.
        if (CombineBeats.kdL)
        {
            ksRotX5[11] = new Keyframe(s2[11], LBD.x);
            ksRotY5[11] = new Keyframe(s2[11], LBD.y);
            ksRotZ5[11] = new Keyframe(s2[11], LBD.z);
            ksRotW5[11] = new Keyframe(s2[11], LBD.w);
        }
        else
        {
            ksRotX5[11] = new Keyframe(s2[11], LBU.x);
            ksRotY5[11] = new Keyframe(s2[11], LBU.y);
            ksRotZ5[11] = new Keyframe(s2[11], LBU.z);
            ksRotW5[11] = new Keyframe(s2[11], LBU.w);
        }
        animControl.AssignKickLB1(ksRotX5, ksRotY5);
        animControl.AssignKickLB2(ksRotZ5, ksRotW5);
        // Set only after all four pedal sets have read them. The next pattern built will end with
        // RP/RB down and LP/LB up unless something else changes these flags first.
        CombineBeats.kdR = true;
        CombineBeats.kdL = false;
        // Called last, once every Assign call above has delivered its data.
        animControl.AnimInfoReceived();
    }

    /// <summary>
    /// Mixes one 1.5 s pattern using PCMBuffer, shifted by timeBeinningF. It makes eight hits
    /// through CompositeSampleOntoTrack, two hits through the A variant and four through the B
    /// variant at volume 0.7. Start's animation tables are built on these same times.
    /// </summary>
    void Full()
    {
        // PCMAll is set before the mixing calls. Half and Third repoint it to their own buffers,
        // and since Third runs last in Start, PCMAll ends up holding PCMBuffer2.
        SSref.PCMAll = SSref.PCMBuffer;
        // Eight hit times; those at 0.656 and 1.031 are mixed at volume 0.6, and these are the LP
        // presses in Start.
        float[] ff = new float[8];
        ff[0] = 0;
        ff[1] = 0.562f;
        ff[2] = 0.656f;

        ff[3] = 0.75f;
        ff[4] = 0.937f;
        ff[5] = 1.031f;

        ff[6] = 1.218f;
        ff[7] = 1.312f;
        // Example: timeBeinningF = 1.5 moves the first hit to 1.5 s and the last to 2.812 s.
        float f = CombineBeats.timeBeinningF;
        if (f != 0)
        {
            for (int i = 0; i < ff.Length; i++)
            {
                ff[i] = ff[i] + f;
            }
        }
        SSref.CompositeSampleOntoTrack(ff[0], 1);
        SSref.CompositeSampleOntoTrack(ff[1], 1);
        SSref.CompositeSampleOntoTrack(ff[2], 0.6f);

        SSref.CompositeSampleOntoTrack(ff[3], 1);
        SSref.CompositeSampleOntoTrack(ff[4], 1);
        SSref.CompositeSampleOntoTrack(ff[5], 0.6f);

        SSref.CompositeSampleOntoTrack(ff[6], 1);
        SSref.CompositeSampleOntoTrack(ff[7], 1);


        // Two hits at 0.281 and 1.125, the same times as the snare curve and the left stick's srdl
        // keys.
        float[] f2 = new float[2];
        f2[0] = 0.281f;
        f2[1] = 1.125f;
        if (f != 0)
        {
            for (int i = 0; i < f2.Length; i++)
            {
                f2[i] = f2[i] + f;
            }
        }
        SSref.CompositeSampleOntoTrackA(f2[0], 1);
        SSref.CompositeSampleOntoTrackA(f2[1], 1);



        // Four hits spaced 0.375 s apart, the same times as the hi-hat curve and the right stick's
        // hrdr keys.
        float[] f1 = new float[4];
        f1[0] = 0;
        f1[1] = 0.375f;
        f1[2] = 0.75f;

        f1[3] = 1.125f;
        if (f != 0)
        {
            for (int i = 0; i < f1.Length; i++)
            {
                f1[i] = f1[i] + f;
            }
        }
        SSref.CompositeSampleOntoTrackB(f1[0], 0.7f);
        SSref.CompositeSampleOntoTrackB(f1[1], 0.7f);
        SSref.CompositeSampleOntoTrackB(f1[2], 0.7f);
        SSref.CompositeSampleOntoTrackB(f1[3], 0.7f);
    }

    /// <summary>
    /// Mixes Full's layout into the ...2 tracks using PCMBuffer2 and shifts it by timeBeinningT.
    /// Every time is stretched by about 4/3, for example 0.562 becomes 0.75 and 0.375 becomes 0.5.
    /// No animation is built in this class for these times.
    /// </summary>
    void Third()
    {
        SSref.PCMAll = SSref.PCMBuffer2;
        float[] ff = new float[8];
        ff[0] = 0;
        ff[1] = 0.75f;
        ff[2] = 0.875f;

        ff[3] = 1f;
        ff[4] = 1.25f;
        ff[5] = 1.375f;

        ff[6] = 1.625f;
        ff[7] = 1.75f;
        // Uses its own offset, so this spacing can start at a different time from the other two.
        float f = CombineBeats.timeBeinningT;
        if (f != 0)
        {
            for (int i = 0; i < ff.Length; i++)
            {
                ff[i] = ff[i] + f;
            }
        }
        SSref.CompositeSampleOntoTrack2(ff[0], 1);
        SSref.CompositeSampleOntoTrack2(ff[1], 1);
        SSref.CompositeSampleOntoTrack2(ff[2], 0.6f);

        SSref.CompositeSampleOntoTrack2(ff[3], 1);
        SSref.CompositeSampleOntoTrack2(ff[4], 1);
        SSref.CompositeSampleOntoTrack2(ff[5], 0.6f);

        SSref.CompositeSampleOntoTrack2(ff[6], 1);
        SSref.CompositeSampleOntoTrack2(ff[7], 1);


        // Stretched snare-side times: 0.281 becomes 0.375 and 1.125 becomes 1.5.
        float[] f2 = new float[2];
        f2[0] = 0.375f;
        f2[1] = 1.5f;
        if (f != 0)
        {
            for (int i = 0; i < f2.Length; i++)
            {
                f2[i] = f2[i] + f;
            }
        }
        SSref.CompositeSampleOntoTrack2A(f2[0], 1);
        SSref.CompositeSampleOntoTrack2A(f2[1], 1);



        // Four hits now 0.5 s apart instead of 0.375 s.
        float[] f1 = new float[4];
        f1[0] = 0;
        f1[1] = 0.5f;
        f1[2] = 1f;

        f1[3] = 1.5f;
        if (f != 0)
        {
            for (int i = 0; i < f1.Length; i++)
            {
                f1[i] = f1[i] + f;
            }
        }
        SSref.CompositeSampleOntoTrack2B(f1[0], 0.7f);
        SSref.CompositeSampleOntoTrack2B(f1[1], 0.7f);
        SSref.CompositeSampleOntoTrack2B(f1[2], 0.7f);
        SSref.CompositeSampleOntoTrack2B(f1[3], 0.7f);
    }

    /// <summary>
    /// Mixes Full's layout into the ...3 tracks using PCMBuffer3 and shifts it by timeBeinningH.
    /// Every time is about doubled, for example 0.562 becomes 1.125 and 0.375 becomes 0.75.
    /// </summary>
    void Half()
    {
        SSref.PCMAll = SSref.PCMBuffer3;
        float[] ff = new float[8];
        ff[0] = 0;
        ff[1] = 1.125f;
        ff[2] = 1.312f;

        ff[3] = 1.5f;
        ff[4] = 1.875f;
        ff[5] = 2.062f;

        ff[6] = 2.437f;
        ff[7] = 2.625f;
        // Uses its own offset, independent of timeBeinningF and timeBeinningT.
        float f = CombineBeats.timeBeinningH;
        if (f != 0)
        {
            for (int i = 0; i < ff.Length; i++)
            {
                ff[i] = ff[i] + f;
            }
        }
        SSref.CompositeSampleOntoTrack3(ff[0], 1);
        SSref.CompositeSampleOntoTrack3(ff[1], 1);
        SSref.CompositeSampleOntoTrack3(ff[2], 0.6f);

        SSref.CompositeSampleOntoTrack3(ff[3], 1);
        SSref.CompositeSampleOntoTrack3(ff[4], 1);
        SSref.CompositeSampleOntoTrack3(ff[5], 0.6f);

        SSref.CompositeSampleOntoTrack3(ff[6], 1);
        SSref.CompositeSampleOntoTrack3(ff[7], 1);


        float[] f2 = new float[2];
        f2[0] = 0.562f;
        f2[1] = 2.25f;
        if (f != 0)
        {
            for (int i = 0; i < f2.Length; i++)
            {
                f2[i] = f2[i] + f;
            }
        }
        SSref.CompositeSampleOntoTrack3A(f2[0], 1);
        SSref.CompositeSampleOntoTrack3A(f2[1], 1);



        // Four hits now 0.75 s apart, spanning 0 to 2.25 s before the shift.
        float[] f1 = new float[4];
        f1[0] = 0;
        f1[1] = 0.75f;
        f1[2] = 1.5f;

        f1[3] = 2.25f;
        if (f != 0)
        {
            for (int i = 0; i < f1.Length; i++)
            {
                f1[i] = f1[i] + f;
            }
        }
        SSref.CompositeSampleOntoTrack3B(f1[0], 0.7f);
        SSref.CompositeSampleOntoTrack3B(f1[1], 0.7f);
        SSref.CompositeSampleOntoTrack3B(f1[2], 0.7f);
        SSref.CompositeSampleOntoTrack3B(f1[3], 0.7f);
        // Schedules Assign by name 0.05 s later; because Invoke takes a string, renaming Assign
        // would stop this call without a compile error. Third and the animation setup both finish
        // first, since they run in the same Start call.
        Invoke("Assign", 0.05f);

    }

    /// <summary>
    /// Final audio step. A standalone pattern hands over through SSref.Assign(0), and a combined
    /// one reports through animControl.AudioCreated instead.
    /// </summary>
    void Assign()
    {
        if (!CombineBeats.isCombine)
            SSref.Assign(0);
        else
            animControl.AudioCreated();
    }
}
