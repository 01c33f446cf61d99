/*
 * Builds one short drum pattern twice: as audio hits composited by SSref and as keyframed
 * animation for the kick, snare, hi-hat, both sticks and the kick arrays passed to animControl.
 * Awake raises static in-use flags on the animation scripts and calls the inherited Set. For a
 * segment that starts at time zero, it also publishes starting poses. Start first composites the
 * audio through Full, Half and Third, which use the same hit layout at three time scales. It then
 * builds each piece's curves or keyframe arrays from time lists written for offset zero and
 * shifted by the CombineBeats offset, hands each to animControl, and ends with AnimInfoReceived.
 * Half schedules Assign 0.05 s later, and in combine mode Assign tells animControl that the audio
 * is ready.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShortJump : BaseFillsNew
{

    /// <summary>
    /// Receives every curve and keyframe array built in Start, plus the AnimInfoReceived and
    /// AudioCreated calls. It must be assigned before Start runs, because nothing in this class
    /// checks it for null.
    /// </summary>
    public AnimationControl animControl;
    /// <summary>
    /// Kick pair: curve swings between 0 and 1, and curve90 uses the same key times but peaks at z.
    /// The two are always handed to animControl together.
    /// </summary>
    AnimationCurve curve = new AnimationCurve();
    AnimationCurve curve90 = new AnimationCurve();
    /// <summary>
    /// Snare pair: curve1 swings between 0 and 1, and curve10 uses the same times but peaks at x.
    /// </summary>
    AnimationCurve curve1 = new AnimationCurve();
    AnimationCurve curve10 = new AnimationCurve();
    /// <summary>
    /// Hi-hat pair: curve2 swings between 0 and 1, and curve20 uses the same times but peaks at x.
    /// </summary>
    AnimationCurve curve2 = new AnimationCurve();
    AnimationCurve curve20 = new AnimationCurve();

    /// <summary>
    /// z is the peak of curve90, and x is the peak of curve10 and curve20. Changing them only
    /// scales those second curves; the 0-to-1 curves keep their height.
    /// </summary>
    float z = 0.04f;
    float x = 0.05f;

    /// <summary>
    /// Unity calls Awake before this object's Start, so the static flags and shared poses set here
    /// are already in place when the curves are built.
    /// </summary>
    void Awake()
    {
        // Only a standalone run calls TrackDurAssign(0). In combine mode the track is left as it
        // is.
        if (CombineBeats.isCombine == false)
            SSref.TrackDurAssign(0);

        // Each flag is static, so setting it marks that piece as used for every instance of the
        // matching script, not just one. All seven pieces are flagged because this pattern
        // animates all of them.
        KickAnim.isKick = true;
        SnareAnim.isSnare = true;
        HihatAnim.isHihat = true;
        RightStickAnimationScript.isRstickUsed = true;
        LeftStickAnimationScript.isLstickUsed = true;
        KickThreeDAnimL.isKickL = true;
        KickThreeDAnimR.isKickR = true;
        // Set is inherited. The pose fields copied out below are read only after it has returned.
        Set();
        // Only a segment whose offset timeBeinningF is exactly zero publishes its poses as the
        // shared starting poses. A later segment on a combined timeline therefore leaves the first
        // segment's poses alone.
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
    /// The order is fixed: audio first, then one block per piece. Each Assign call follows the
    /// filling of its arrays, and AnimInfoReceived comes last, after every piece has been handed
    /// over.
    /// </summary>
    void Start()
    {

        Full();
        Half();
        Third();
        // bb is this pattern's offset on the timeline, and every animation time below is shifted
        // by it. Full uses the same offset, while Half and Third read their own offsets.
        float bb = CombineBeats.timeBeinningF;

        // Indices 0 to 27 are the pattern at offset zero, in groups of two keys at 1 then two at
        // 0. Plateaus at 1 start at 0, 0.125, 0.25, 0.75, 0.875, 1.0 and 1.25, the same times as
        // Full's main-track samples. Index 28 is the end of the combined run, at 1.5 per combined
        // pattern. Index 29 is a point just before the shifted pattern. Both are absolute.
        float[] kickCurveTimesOriginal = { 0.0f,  0.02f, 0.03f, 0.105f, 0.125f, 0.145f, 0.165f, 0.230f, 0.25f,  0.270f, 0.29f, 0.73f, 0.75f, 0.77f, 0.79f, 0.855f, 0.875f, 0.895f, 0.915f, 0.98f, 1f, 1.02f, 1.04f, 1.23f, 1.25f, 1.27f, 1.29f, 1.5f, (1.5f) * (CombineBeats.totalToCombine), (bb - 0.02f) };
        
        if (bb != 0)
        {
            // Length - 2 stops before the two absolute entries at 28 and 29. Example with bb = 3:
            // index 0 becomes 3.0 and index 27 becomes 4.5, while index 29 stays at 2.98.
            for (int i = 0; i < kickCurveTimesOriginal.Length - 2; i++)
            {
                kickCurveTimesOriginal[i] += bb;
            }
            // Zero keys at time 0 and at bb - 0.02 keep both kick curves flat at 0 through the
            // lead-in. With bb = 3, the curve holds 0 up to 2.98 and reaches 1 at 3.0.
            curve.AddKey(0, 0);
            curve90.AddKey(0, 0);
            curve.AddKey(kickCurveTimesOriginal[29], 0);
            curve90.AddKey(kickCurveTimesOriginal[29], 0);
        }
        
        // In combine mode a zero key at 1.5 × totalToCombine pins the curve to rest at the end of
        // the whole run. With bb = 0 and totalToCombine = 1, this time equals index 27 (1.5).
        // AddKey rejects a second key at an occupied time, but both values are 0, so the shape
        // does not change.
        if (CombineBeats.isCombine == true)
        {
            curve.AddKey(kickCurveTimesOriginal[28], 0.0f);
            curve90.AddKey(kickCurveTimesOriginal[28], 0.0f);
        }
        // AddKey inserts keys by time, so the framing keys above can come first. Example group:
        // 0.105 at 0, 0.125 at 1, 0.145 at 1, 0.165 at 0, which gives a 0.02 rise, a 0.02 plateau
        // and a 0.02 fall.
        curve.AddKey(kickCurveTimesOriginal[0], 1);
        curve.AddKey(kickCurveTimesOriginal[1], 1);
        curve.AddKey(kickCurveTimesOriginal[2], 0);
        curve.AddKey(kickCurveTimesOriginal[3], 0);
        curve.AddKey(kickCurveTimesOriginal[4], 1);
        curve.AddKey(kickCurveTimesOriginal[5], 1);
        curve.AddKey(kickCurveTimesOriginal[6], 0);
        curve.AddKey(kickCurveTimesOriginal[7], 0);
        curve.AddKey(kickCurveTimesOriginal[8], 1);
        curve.AddKey(kickCurveTimesOriginal[9], 1);
        curve.AddKey(kickCurveTimesOriginal[10], 0);
        curve.AddKey(kickCurveTimesOriginal[11], 0);
        curve.AddKey(kickCurveTimesOriginal[12], 1);
        curve.AddKey(kickCurveTimesOriginal[13], 1);
        curve.AddKey(kickCurveTimesOriginal[14], 0);
        curve.AddKey(kickCurveTimesOriginal[15], 0);
        curve.AddKey(kickCurveTimesOriginal[16], 1);
        curve.AddKey(kickCurveTimesOriginal[17], 1);
        curve.AddKey(kickCurveTimesOriginal[18], 0);
        curve.AddKey(kickCurveTimesOriginal[19], 0);
        curve.AddKey(kickCurveTimesOriginal[20], 1);
        curve.AddKey(kickCurveTimesOriginal[21], 1);
        curve.AddKey(kickCurveTimesOriginal[22], 0);
        curve.AddKey(kickCurveTimesOriginal[23], 0);
        curve.AddKey(kickCurveTimesOriginal[24], 1);
        curve.AddKey(kickCurveTimesOriginal[25], 1);
        curve.AddKey(kickCurveTimesOriginal[26], 0);
        curve.AddKey(kickCurveTimesOriginal[27], 0);

        // curve90 uses exactly the same times as curve, with z in place of 1, so both peak
        // together and differ only in height.
        curve90.AddKey(kickCurveTimesOriginal[0], z);
        curve90.AddKey(kickCurveTimesOriginal[1], z);
        curve90.AddKey(kickCurveTimesOriginal[2], 0);
        curve90.AddKey(kickCurveTimesOriginal[3], 0);
        curve90.AddKey(kickCurveTimesOriginal[4], z);
        curve90.AddKey(kickCurveTimesOriginal[5], z);
        curve90.AddKey(kickCurveTimesOriginal[6], 0);
        curve90.AddKey(kickCurveTimesOriginal[7], 0);
        curve90.AddKey(kickCurveTimesOriginal[8], z);
        curve90.AddKey(kickCurveTimesOriginal[9], z);
        curve90.AddKey(kickCurveTimesOriginal[10], 0);
        curve90.AddKey(kickCurveTimesOriginal[11], 0);
        curve90.AddKey(kickCurveTimesOriginal[12], z);
        curve90.AddKey(kickCurveTimesOriginal[13], z);
        curve90.AddKey(kickCurveTimesOriginal[14], 0);
        curve90.AddKey(kickCurveTimesOriginal[15], 0);
        curve90.AddKey(kickCurveTimesOriginal[16], z);
        curve90.AddKey(kickCurveTimesOriginal[17], z);
        curve90.AddKey(kickCurveTimesOriginal[18], 0);
        curve90.AddKey(kickCurveTimesOriginal[19], 0);
        curve90.AddKey(kickCurveTimesOriginal[20], z);
        curve90.AddKey(kickCurveTimesOriginal[21], z);
        curve90.AddKey(kickCurveTimesOriginal[22], 0);
        curve90.AddKey(kickCurveTimesOriginal[23], 0);
        curve90.AddKey(kickCurveTimesOriginal[24], z);
        curve90.AddKey(kickCurveTimesOriginal[25], z);
        curve90.AddKey(kickCurveTimesOriginal[26], 0);
        curve90.AddKey(kickCurveTimesOriginal[27], 0);

        // Both kick curves are complete at this point and go to animControl as a pair.
        animControl.AssignKick(curve, curve90);

        // Snare pattern at offset zero: plateaus at 1 from 0.375 to 0.425, 0.625 to 0.675 and
        // 1.125 to 1.175, matching the A-track samples in Full. Index 14 is an absolute time of 3,
        // used only in combine mode. Index 15 is the point just before the pattern. Neither is
        // shifted.
        float[] snareCurveTimes = { 0.0f, 0.355f, 0.375f, 0.425f, 0.475f, 0.605f, 0.625f, 0.675f, 0.725f, 1.105f, 1.125f, 1.175f, 1.225f, 1.5f, 3f, (bb - 0.02f) };
        if (bb != 0)
        {
            // Shifts indices 0 to 13 only; entries 14 and 15 keep their absolute values.
            for (int i = 0; i < snareCurveTimes.Length - 2; i++)
            {
                snareCurveTimes[i] += bb;
            }
            curve1.AddKey(0, 0);
            curve10.AddKey(0, 0);
            // Same lead-in framing as the kick: zero at time 0 and at bb - 0.02, so the snare
            // rests until the shifted pattern begins.
            curve1.AddKey(snareCurveTimes[15], 0);
            curve10.AddKey(snareCurveTimes[15], 0);
        }
        // The snare's combine end key sits at a fixed time of 3, not at a multiple of
        // totalToCombine as for the kick and hi-hat.
        if (CombineBeats.isCombine == true)
        {
            curve1.AddKey(snareCurveTimes[14], 0.0f);
            curve10.AddKey(snareCurveTimes[14], 0.0f);
        }
        // The pattern opens at 0, not 1, because the first snare hit is at 0.375. Keys at 0.355
        // and 0.375 form the 0.02 rise into it.
        curve1.AddKey(snareCurveTimes[0], 0);
        curve1.AddKey(snareCurveTimes[1], 0);
        curve1.AddKey(snareCurveTimes[2], 1);
        curve1.AddKey(snareCurveTimes[3], 1);
        curve1.AddKey(snareCurveTimes[4], 0);
        curve1.AddKey(snareCurveTimes[5], 0);
        curve1.AddKey(snareCurveTimes[6], 1);
        curve1.AddKey(snareCurveTimes[7], 1);
        curve1.AddKey(snareCurveTimes[8], 0);
        curve1.AddKey(snareCurveTimes[9], 0);
        curve1.AddKey(snareCurveTimes[10], 1);
        curve1.AddKey(snareCurveTimes[11], 1);
        curve1.AddKey(snareCurveTimes[12], 0);
        curve1.AddKey(snareCurveTimes[13], 0);

        // curve10 mirrors curve1 key for key, with x as its peak.
        curve10.AddKey(snareCurveTimes[0], 0);
        curve10.AddKey(snareCurveTimes[1], 0);
        curve10.AddKey(snareCurveTimes[2], x);
        curve10.AddKey(snareCurveTimes[3], x);
        curve10.AddKey(snareCurveTimes[4], 0);
        curve10.AddKey(snareCurveTimes[5], 0);
        curve10.AddKey(snareCurveTimes[6], x);
        curve10.AddKey(snareCurveTimes[7], x);
        curve10.AddKey(snareCurveTimes[8], 0);
        curve10.AddKey(snareCurveTimes[9], 0);
        curve10.AddKey(snareCurveTimes[10], x);
        curve10.AddKey(snareCurveTimes[11], x);
        curve10.AddKey(snareCurveTimes[12], 0);
        curve10.AddKey(snareCurveTimes[13], 0);

        animControl.AssignSnare(curve1, curve10);

        // Hi-hat pattern at offset zero: plateaus at 1 from 0 to 0.05, 0.375 to 0.425, 0.75 to 0.8
        // and 1.125 to 1.175, matching Full's B-track samples. Index 16 (combined end) and index
        // 17 (the point before the pattern) stay absolute.
        float[] hatCurveTimes = { 0.0f, 0.05f, 0.1f, 0.355f, 0.375f, 0.425f, 0.475f, 0.73f, 0.75f, 0.8f, 0.85f, 1.105f, 1.125f, 1.175f, 1.225f, 1.5f, (1.5f) * (CombineBeats.totalToCombine), (bb - 0.02f) };

        if (bb != 0)
        {
            for (int i = 0; i < hatCurveTimes.Length - 2; i++)
            {
                hatCurveTimes[i] += bb;
            }
            curve2.AddKey(0, 0);
            curve20.AddKey(0, 0);
            // Lead-in framing as for the kick and snare, so the curve is 0 before the shifted
            // pattern.
            curve2.AddKey(hatCurveTimes[17], 0);
            curve20.AddKey(hatCurveTimes[17], 0);
        }
        if (CombineBeats.isCombine == true)
        {
            // Combined end key at 1.5 × totalToCombine, the same time the kick uses.
            curve2.AddKey(hatCurveTimes[16], 0.0f);
            curve20.AddKey(hatCurveTimes[16], 0.0f);
        }
        // The first pair is at 1, so with bb = 0 there is no earlier key and the curve starts high
        // at time 0.
        curve2.AddKey(hatCurveTimes[0], 1);
        curve2.AddKey(hatCurveTimes[1], 1);
        curve2.AddKey(hatCurveTimes[2], 0);
        curve2.AddKey(hatCurveTimes[3], 0);
        curve2.AddKey(hatCurveTimes[4], 1);
        curve2.AddKey(hatCurveTimes[5], 1);
        curve2.AddKey(hatCurveTimes[6], 0);
        curve2.AddKey(hatCurveTimes[7], 0);
        curve2.AddKey(hatCurveTimes[8], 1);
        curve2.AddKey(hatCurveTimes[9], 1);
        curve2.AddKey(hatCurveTimes[10], 0);
        curve2.AddKey(hatCurveTimes[11], 0);
        curve2.AddKey(hatCurveTimes[12], 1);
        curve2.AddKey(hatCurveTimes[13], 1);
        curve2.AddKey(hatCurveTimes[14], 0);
        curve2.AddKey(hatCurveTimes[15], 0);

        // curve20 mirrors curve2 with x as its peak.
        curve20.AddKey(hatCurveTimes[0], x);
        curve20.AddKey(hatCurveTimes[1], x);
        curve20.AddKey(hatCurveTimes[2], 0);
        curve20.AddKey(hatCurveTimes[3], 0);
        curve20.AddKey(hatCurveTimes[4], x);
        curve20.AddKey(hatCurveTimes[5], x);
        curve20.AddKey(hatCurveTimes[6], 0);
        curve20.AddKey(hatCurveTimes[7], 0);
        curve20.AddKey(hatCurveTimes[8], x);
        curve20.AddKey(hatCurveTimes[9], x);
        curve20.AddKey(hatCurveTimes[10], 0);
        curve20.AddKey(hatCurveTimes[11], 0);
        curve20.AddKey(hatCurveTimes[12], x);
        curve20.AddKey(hatCurveTimes[13], x);
        curve20.AddKey(hatCurveTimes[14], 0);
        curve20.AddKey(hatCurveTimes[15], 0);

        // All three sound curves are assigned before any stick or kick keyframes are built.
        animControl.AssignHihat(curve2, curve20);

        // In combine mode the left-stick rotation arrays fit the keys written below exactly: 10
        // pattern keys plus two finish keys make 12, and a nonzero bb adds the time-zero hold at
        // index 12, making 13. The two-slot position arrays are created only in combine mode.
        if (CombineBeats.isCombine == true)
        {
            if (bb != 0.0f)
            {
                ksRotX = new Keyframe[13];
                ksRotY = new Keyframe[13];
                ksRotZ = new Keyframe[13];
                ksRotW = new Keyframe[13];
            }
            else
            {
                ksRotX = new Keyframe[12];
                ksRotY = new Keyframe[12];
                ksRotZ = new Keyframe[12];
                ksRotW = new Keyframe[12];
            }
            ksPosX = new Keyframe[2];
            ksPosY = new Keyframe[2];
            ksPosZ = new Keyframe[2];
        }
        else
        {
            // Standalone size: 10 pattern keys plus one closing key at index 10.
            ksRotX = new Keyframe[11];
            ksRotY = new Keyframe[11];
            ksRotZ = new Keyframe[11];
            ksRotW = new Keyframe[11];
        }

        // Left-stick times at offset zero. The srdl keys fall at 0.375, 0.625 and 1.125, the snare
        // hit times. Indices 0 to 11 are shifted below; indices 12 and 13 are not.
        float[] lp1CurveTimes = {0.0f, 0.075f, 0.275f, 0.375f, 0.525f, 0.625f, 0.775f, 1.025f, 1.125f, 1.275f, 1.4f, 1.500f, bb - 0.02f, (1.5f) * (CombineBeats.totalToCombine) };
        if (bb != 0f)
        {
            for (int i = 0; i < lp1CurveTimes.Length - 2; i++)
            {
                lp1CurveTimes[i] += bb;
            }
            // With a nonzero offset, slot 12 holds srl at time 0, so the stick sits at its
            // starting rotation through the lead-in. It sits last in the array even though its
            // time is earliest.
            ksRotX[12] = new Keyframe(0, srl.x);
            ksRotY[12] = new Keyframe(0, srl.y);
            ksRotZ[12] = new Keyframe(0, srl.z);
            ksRotW[12] = new Keyframe(0, srl.w);
        } 
        // One pose is split into x, y, z and w across four parallel arrays. Every component of a
        // key must share the same index and time, or interpolation would mix parts of different
        // poses.
        ksRotX[0] = new Keyframe(lp1CurveTimes[0], srl.x);
        ksRotY[0] = new Keyframe(lp1CurveTimes[0], srl.y);
        ksRotZ[0] = new Keyframe(lp1CurveTimes[0], srl.z);
        ksRotW[0] = new Keyframe(lp1CurveTimes[0], srl.w);
        ksRotX[1] = new Keyframe(lp1CurveTimes[1], srl.x);
        ksRotY[1] = new Keyframe(lp1CurveTimes[1], srl.y);
        ksRotZ[1] = new Keyframe(lp1CurveTimes[1], srl.z);
        ksRotW[1] = new Keyframe(lp1CurveTimes[1], srl.w);
        // From here srul and srdl alternate: srul at 0.275, srdl at 0.375, srul at 0.525, srdl at
        // 0.625. The stick then returns to srl at 0.775.
        ksRotX[2] = new Keyframe(lp1CurveTimes[2], srul.x);
        ksRotY[2] = new Keyframe(lp1CurveTimes[2], srul.y);
        ksRotZ[2] = new Keyframe(lp1CurveTimes[2], srul.z);
        ksRotW[2] = new Keyframe(lp1CurveTimes[2], srul.w);
        ksRotX[3] = new Keyframe(lp1CurveTimes[3], srdl.x);
        ksRotY[3] = new Keyframe(lp1CurveTimes[3], srdl.y);
        ksRotZ[3] = new Keyframe(lp1CurveTimes[3], srdl.z);
        ksRotW[3] = new Keyframe(lp1CurveTimes[3], srdl.w);
        ksRotX[4] = new Keyframe(lp1CurveTimes[4], srul.x);
        ksRotY[4] = new Keyframe(lp1CurveTimes[4], srul.y);
        ksRotZ[4] = new Keyframe(lp1CurveTimes[4], srul.z);
        ksRotW[4] = new Keyframe(lp1CurveTimes[4], srul.w);
        ksRotX[5] = new Keyframe(lp1CurveTimes[5], srdl.x);
        ksRotY[5] = new Keyframe(lp1CurveTimes[5], srdl.y);
        ksRotZ[5] = new Keyframe(lp1CurveTimes[5], srdl.z);
        ksRotW[5] = new Keyframe(lp1CurveTimes[5], srdl.w);
        ksRotX[6] = new Keyframe(lp1CurveTimes[6], srl.x);
        ksRotY[6] = new Keyframe(lp1CurveTimes[6], srl.y);
        ksRotZ[6] = new Keyframe(lp1CurveTimes[6], srl.z);
        ksRotW[6] = new Keyframe(lp1CurveTimes[6], srl.w);
        ksRotX[7] = new Keyframe(lp1CurveTimes[7], srul.x);
        ksRotY[7] = new Keyframe(lp1CurveTimes[7], srul.y);
        ksRotZ[7] = new Keyframe(lp1CurveTimes[7], srul.z);
        ksRotW[7] = new Keyframe(lp1CurveTimes[7], srul.w);
        ksRotX[8] = new Keyframe(lp1CurveTimes[8], srdl.x);
        ksRotY[8] = new Keyframe(lp1CurveTimes[8], srdl.y);
        ksRotZ[8] = new Keyframe(lp1CurveTimes[8], srdl.z);
        ksRotW[8] = new Keyframe(lp1CurveTimes[8], srdl.w);
        ksRotX[9] = new Keyframe(lp1CurveTimes[9], srl.x);
        ksRotY[9] = new Keyframe(lp1CurveTimes[9], srl.y);
        ksRotZ[9] = new Keyframe(lp1CurveTimes[9], srl.z);
        ksRotW[9] = new Keyframe(lp1CurveTimes[9], srl.w);
        // A standalone run closes at time index 11 (1.5), back on srl. Time index 10 (1.4) is used
        // only by the combine branches.
        if (CombineBeats.isCombine == false)
        {
            ksRotX[10] = new Keyframe(lp1CurveTimes[11], srl.x);
            ksRotY[10] = new Keyframe(lp1CurveTimes[11], srl.y);
            ksRotZ[10] = new Keyframe(lp1CurveTimes[11], srl.z);
            ksRotW[10] = new Keyframe(lp1CurveTimes[11], srl.w);
        }
        else
        {
            // Combine with offset zero: position moves from spl at 1.275 to leftStickCombPOS at
            // 1.5. Rotation passes through leftStickCombFinishU at 1.4 and ends on
            // leftStickCombFinishD at 1.5. The stick thus finishes on a pose supplied by
            // CombineBeats.
            if (bb == 0.0f)
            {
                ksPosX[0] = new Keyframe(lp1CurveTimes[9], spl.x);
                ksPosY[0] = new Keyframe(lp1CurveTimes[9], spl.y);
                ksPosZ[0] = new Keyframe(lp1CurveTimes[9], spl.z);
                ksPosX[1] = new Keyframe(lp1CurveTimes[11], CombineBeats.leftStickCombPOS.x);
                ksPosY[1] = new Keyframe(lp1CurveTimes[11], CombineBeats.leftStickCombPOS.y);
                ksPosZ[1] = new Keyframe(lp1CurveTimes[11], CombineBeats.leftStickCombPOS.z);
                ksRotX[10] = new Keyframe(lp1CurveTimes[10], CombineBeats.leftStickCombFinishU.x);
                ksRotY[10] = new Keyframe(lp1CurveTimes[10], CombineBeats.leftStickCombFinishU.y);
                ksRotZ[10] = new Keyframe(lp1CurveTimes[10], CombineBeats.leftStickCombFinishU.z);
                ksRotW[10] = new Keyframe(lp1CurveTimes[10], CombineBeats.leftStickCombFinishU.w);
                ksRotX[11] = new Keyframe(lp1CurveTimes[11], CombineBeats.leftStickCombFinishD.x);
                ksRotY[11] = new Keyframe(lp1CurveTimes[11], CombineBeats.leftStickCombFinishD.y);
                ksRotZ[11] = new Keyframe(lp1CurveTimes[11], CombineBeats.leftStickCombFinishD.z);
                ksRotW[11] = new Keyframe(lp1CurveTimes[11], CombineBeats.leftStickCombFinishD.w);
            }
            else
            {
                // A nonzero offset uses the second set of CombineBeats values, with the same
                // timing as the branch above.
                ksPosX[0] = new Keyframe(lp1CurveTimes[9], spl.x);
                ksPosY[0] = new Keyframe(lp1CurveTimes[9], spl.y);
                ksPosZ[0] = new Keyframe(lp1CurveTimes[9], spl.z);
                ksPosX[1] = new Keyframe(lp1CurveTimes[11], CombineBeats.leftStickCombPOS2.x);
                ksPosY[1] = new Keyframe(lp1CurveTimes[11], CombineBeats.leftStickCombPOS2.y);
                ksPosZ[1] = new Keyframe(lp1CurveTimes[11], CombineBeats.leftStickCombPOS2.z);
                ksRotX[10] = new Keyframe(lp1CurveTimes[10], CombineBeats.leftStickCombFinishU2.x);
                ksRotY[10] = new Keyframe(lp1CurveTimes[10], CombineBeats.leftStickCombFinishU2.y);
                ksRotZ[10] = new Keyframe(lp1CurveTimes[10], CombineBeats.leftStickCombFinishU2.z);
                ksRotW[10] = new Keyframe(lp1CurveTimes[10], CombineBeats.leftStickCombFinishU2.w);
                ksRotX[11] = new Keyframe(lp1CurveTimes[11], CombineBeats.leftStickCombFinishD2.x);
                ksRotY[11] = new Keyframe(lp1CurveTimes[11], CombineBeats.leftStickCombFinishD2.y);
                ksRotZ[11] = new Keyframe(lp1CurveTimes[11], CombineBeats.leftStickCombFinishD2.z);
                ksRotW[11] = new Keyframe(lp1CurveTimes[11], CombineBeats.leftStickCombFinishD2.w);
            }
        }

        // The four rotation components go out in two calls and the three position components in
        // two more. ksPosX, ksPosY and ksPosZ are filled only in the combine branches above.
        animControl.AssignLStickP1(ksRotX, ksRotY);
        animControl.AssignLStickP2(ksRotZ, ksRotW);
        animControl.AssignLStickPOS(ksPosX, ksPosY);
        animControl.AssignLStickPOS2(ksPosZ);


        // In combine mode the right stick has 11 pattern keys plus two finish keys (13), plus the
        // time-zero hold at index 13 when bb is nonzero (14). Its position arrays have three
        // slots.
        if (CombineBeats.isCombine)
        {
            if (bb != 0.0f)
            {
                ksRotX1 = new Keyframe[14];
                ksRotY1 = new Keyframe[14];
                ksRotZ1 = new Keyframe[14];
                ksRotW1 = new Keyframe[14];
            } else
            {
                ksRotX1 = new Keyframe[13];
                ksRotY1 = new Keyframe[13];
                ksRotZ1 = new Keyframe[13];
                ksRotW1 = new Keyframe[13];
            }
            ksPosX1 = new Keyframe[3];
            ksPosY1 = new Keyframe[3];
            ksPosZ1 = new Keyframe[3];
        }
        else
        {
            // Standalone size: 13 keys, indices 0 to 12, all written below.
            ksRotX1 = new Keyframe[13];
            ksRotY1 = new Keyframe[13];
            ksRotZ1 = new Keyframe[13];
            ksRotW1 = new Keyframe[13];
        }

        // Right-stick times at offset zero. The hrdr keys at 0, 0.375, 0.75 and 1.125 match the
        // hi-hat plateaus. Index 13 (1.45) is out of time order and serves only as the time of the
        // last combine position key. Indices 0 to 13 are shifted; 14 and 15 are not.
        float[] rp1CurveTimes = { 0.0f, 0.075f, 0.275f, 0.375f, 0.525f, 0.65f, 0.75f, 0.9f, 1.025f, 1.125f, 1.275f, 1.4f, 1.500f, 1.45f, bb - 0.02f, (1.5f) * (CombineBeats.totalToCombine) };
        if (bb != 0)
        {
            // Length - 2 shifts the 14 pattern entries, including the out-of-order 1.45.
            for (int i = 0; i < rp1CurveTimes.Length - 2; i++)
            {
                rp1CurveTimes[i] += bb;
            }
            // Lead-in hold at time 0 on hrr, placed in the last slot.
            ksRotX1[13] = new Keyframe(0f, hrr.x);
            ksRotY1[13] = new Keyframe(0f, hrr.y);
            ksRotZ1[13] = new Keyframe(0f, hrr.z);
            ksRotW1[13] = new Keyframe(0f, hrr.w);
        }
        // The stick starts down on hrdr with no lead-in when bb is zero. Each stroke then cycles
        // hrdr, hrr, hrur: 0 hrdr, 0.075 hrr, 0.275 hrur, 0.375 hrdr.
        ksRotX1[0] = new Keyframe(rp1CurveTimes[0], hrdr.x);
        ksRotY1[0] = new Keyframe(rp1CurveTimes[0], hrdr.y);
        ksRotZ1[0] = new Keyframe(rp1CurveTimes[0], hrdr.z);
        ksRotW1[0] = new Keyframe(rp1CurveTimes[0], hrdr.w);
        ksRotX1[1] = new Keyframe(rp1CurveTimes[1], hrr.x);
        ksRotY1[1] = new Keyframe(rp1CurveTimes[1], hrr.y);
        ksRotZ1[1] = new Keyframe(rp1CurveTimes[1], hrr.z);
        ksRotW1[1] = new Keyframe(rp1CurveTimes[1], hrr.w);
        ksRotX1[2] = new Keyframe(rp1CurveTimes[2], hrur.x);
        ksRotY1[2] = new Keyframe(rp1CurveTimes[2], hrur.y);
        ksRotZ1[2] = new Keyframe(rp1CurveTimes[2], hrur.z);
        ksRotW1[2] = new Keyframe(rp1CurveTimes[2], hrur.w);
        ksRotX1[3] = new Keyframe(rp1CurveTimes[3], hrdr.x);
        ksRotY1[3] = new Keyframe(rp1CurveTimes[3], hrdr.y);
        ksRotZ1[3] = new Keyframe(rp1CurveTimes[3], hrdr.z);
        ksRotW1[3] = new Keyframe(rp1CurveTimes[3], hrdr.w);
        ksRotX1[4] = new Keyframe(rp1CurveTimes[4], hrr.x);
        ksRotY1[4] = new Keyframe(rp1CurveTimes[4], hrr.y);
        ksRotZ1[4] = new Keyframe(rp1CurveTimes[4], hrr.z);
        ksRotW1[4] = new Keyframe(rp1CurveTimes[4], hrr.w);
        ksRotX1[5] = new Keyframe(rp1CurveTimes[5], hrur.x);
        ksRotY1[5] = new Keyframe(rp1CurveTimes[5], hrur.y);
        ksRotZ1[5] = new Keyframe(rp1CurveTimes[5], hrur.z);
        ksRotW1[5] = new Keyframe(rp1CurveTimes[5], hrur.w);
        ksRotX1[6] = new Keyframe(rp1CurveTimes[6], hrdr.x);
        ksRotY1[6] = new Keyframe(rp1CurveTimes[6], hrdr.y);
        ksRotZ1[6] = new Keyframe(rp1CurveTimes[6], hrdr.z);
        ksRotW1[6] = new Keyframe(rp1CurveTimes[6], hrdr.w);
        ksRotX1[7] = new Keyframe(rp1CurveTimes[7], hrr.x);
        ksRotY1[7] = new Keyframe(rp1CurveTimes[7], hrr.y);
        ksRotZ1[7] = new Keyframe(rp1CurveTimes[7], hrr.z);
        ksRotW1[7] = new Keyframe(rp1CurveTimes[7], hrr.w);
        ksRotX1[8] = new Keyframe(rp1CurveTimes[8], hrur.x);
        ksRotY1[8] = new Keyframe(rp1CurveTimes[8], hrur.y);
        ksRotZ1[8] = new Keyframe(rp1CurveTimes[8], hrur.z);
        ksRotW1[8] = new Keyframe(rp1CurveTimes[8], hrur.w);
        ksRotX1[9] = new Keyframe(rp1CurveTimes[9], hrdr.x);
        ksRotY1[9] = new Keyframe(rp1CurveTimes[9], hrdr.y);
        ksRotZ1[9] = new Keyframe(rp1CurveTimes[9], hrdr.z);
        ksRotW1[9] = new Keyframe(rp1CurveTimes[9], hrdr.w);
        ksRotX1[10] = new Keyframe(rp1CurveTimes[10], hrr.x);
        ksRotY1[10] = new Keyframe(rp1CurveTimes[10], hrr.y);
        ksRotZ1[10] = new Keyframe(rp1CurveTimes[10], hrr.z);
        ksRotW1[10] = new Keyframe(rp1CurveTimes[10], hrr.w);
        // A standalone run adds one more stroke: hrur at 1.4, then hrdr at 1.5.
        if (!CombineBeats.isCombine)
        {
            ksRotX1[11] = new Keyframe(rp1CurveTimes[11], hrur.x);
            ksRotY1[11] = new Keyframe(rp1CurveTimes[11], hrur.y);
            ksRotZ1[11] = new Keyframe(rp1CurveTimes[11], hrur.z);
            ksRotW1[11] = new Keyframe(rp1CurveTimes[11], hrur.w);
            ksRotX1[12] = new Keyframe(rp1CurveTimes[12], hrdr.x);
            ksRotY1[12] = new Keyframe(rp1CurveTimes[12], hrdr.y);
            ksRotZ1[12] = new Keyframe(rp1CurveTimes[12], hrdr.z);
            ksRotW1[12] = new Keyframe(rp1CurveTimes[12], hrdr.w);
        }
        else
        {
            // Combine with offset zero: position holds hpr from 0 to 1.275, then moves to
            // rightStickCombPOS at 1.45. The two hpr keys keep the stick still during the pattern.
            // Rotation runs through rightStickCombFinishU at 1.4 and ends on rightStickCombFinishD
            // at 1.5.
            if (bb == 0.0f)
            {
                ksPosX1[0] = new Keyframe(rp1CurveTimes[0], hpr.x);
                ksPosY1[0] = new Keyframe(rp1CurveTimes[0], hpr.y);
                ksPosZ1[0] = new Keyframe(rp1CurveTimes[0], hpr.z);
                ksPosX1[1] = new Keyframe(rp1CurveTimes[10], hpr.x);
                ksPosY1[1] = new Keyframe(rp1CurveTimes[10], hpr.y);
                ksPosZ1[1] = new Keyframe(rp1CurveTimes[10], hpr.z);
                ksPosX1[2] = new Keyframe(rp1CurveTimes[13], CombineBeats.rightStickCombPOS.x);
                ksPosY1[2] = new Keyframe(rp1CurveTimes[13], CombineBeats.rightStickCombPOS.y);
                ksPosZ1[2] = new Keyframe(rp1CurveTimes[13], CombineBeats.rightStickCombPOS.z);
                ksRotX1[11] = new Keyframe(rp1CurveTimes[11], CombineBeats.rightStickCombFinishU.x);
                ksRotY1[11] = new Keyframe(rp1CurveTimes[11], CombineBeats.rightStickCombFinishU.y);
                ksRotZ1[11] = new Keyframe(rp1CurveTimes[11], CombineBeats.rightStickCombFinishU.z);
                ksRotW1[11] = new Keyframe(rp1CurveTimes[11], CombineBeats.rightStickCombFinishU.w);
                ksRotX1[12] = new Keyframe(rp1CurveTimes[12], CombineBeats.rightStickCombFinishD.x);
                ksRotY1[12] = new Keyframe(rp1CurveTimes[12], CombineBeats.rightStickCombFinishD.y);
                ksRotZ1[12] = new Keyframe(rp1CurveTimes[12], CombineBeats.rightStickCombFinishD.z);
                ksRotW1[12] = new Keyframe(rp1CurveTimes[12], CombineBeats.rightStickCombFinishD.w);
            }
            else
            {
                // A nonzero offset uses the second set of CombineBeats values with the same
                // timing.
                ksPosX1[0] = new Keyframe(rp1CurveTimes[0], hpr.x);
                ksPosY1[0] = new Keyframe(rp1CurveTimes[0], hpr.y);
                ksPosZ1[0] = new Keyframe(rp1CurveTimes[0], hpr.z);
                ksPosX1[1] = new Keyframe(rp1CurveTimes[10], hpr.x);
                ksPosY1[1] = new Keyframe(rp1CurveTimes[10], hpr.y);
                ksPosZ1[1] = new Keyframe(rp1CurveTimes[10], hpr.z);
                ksPosX1[2] = new Keyframe(rp1CurveTimes[13], CombineBeats.rightStickCombPOS2.x);
                ksPosY1[2] = new Keyframe(rp1CurveTimes[13], CombineBeats.rightStickCombPOS2.y);
                ksPosZ1[2] = new Keyframe(rp1CurveTimes[13], CombineBeats.rightStickCombPOS2.z);
                ksRotX1[11] = new Keyframe(rp1CurveTimes[11], CombineBeats.rightStickCombFinishU2.x);
                ksRotY1[11] = new Keyframe(rp1CurveTimes[11], CombineBeats.rightStickCombFinishU2.y);
                ksRotZ1[11] = new Keyframe(rp1CurveTimes[11], CombineBeats.rightStickCombFinishU2.z);
                ksRotW1[11] = new Keyframe(rp1CurveTimes[11], CombineBeats.rightStickCombFinishU2.w);
                ksRotX1[12] = new Keyframe(rp1CurveTimes[12], CombineBeats.rightStickCombFinishD2.x);
                ksRotY1[12] = new Keyframe(rp1CurveTimes[12], CombineBeats.rightStickCombFinishD2.y);
                ksRotZ1[12] = new Keyframe(rp1CurveTimes[12], CombineBeats.rightStickCombFinishD2.z);
                ksRotW1[12] = new Keyframe(rp1CurveTimes[12], CombineBeats.rightStickCombFinishD2.w);
            }
        }

        // Right-stick keys are handed over in the same grouping as the left stick's.
        animControl.AssignRStickP1(ksRotX1, ksRotY1);
        animControl.AssignRStickP2(ksRotZ1, ksRotW1);
        animControl.AssignRStickPOS(ksPosX1, ksPosY1);
        animControl.AssignRStickPOS2(ksPosZ1);

        // AssignKickRP arrays: 16 pattern keys, plus slot 16 in combine mode.
        if (CombineBeats.isCombine == true)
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

        // These times are shared by the AssignKickRP and AssignKickRB arrays. RPD keys at 0, 0.25,
        // 0.75, 1.0 and 1.25 cover five of Full's seven kick times. The other two, 0.125 and
        // 0.875, are the LPD and LBD keys further down. Index 16 is an absolute time of 3.
        float[] rp2CurveTimes = { 0.0f, 0.07f, 0.2f, 0.25f, 0.32f, 0.7f, 0.75f, 0.82f, 0.95f, 1f, 1.07f, 1.2f, 1.25f, 1.32f, 1.45f, 1.50f, 3.0f };
        if (bb != 0)
        {
            // Length - 1 leaves index 16 at 3. Because the array is shifted in place, the
            // AssignKickRB block below reuses these shifted times and must not shift them again.
            for (int i = 0; i < rp2CurveTimes.Length - 1; i++)
            {
                rp2CurveTimes[i] += bb;
            }
            // Slot 16 holds RPD at the absolute time 3. It is written here when bb is nonzero, and
            // in the next block when combining with bb zero.
            ksRotX2[16] = new Keyframe(rp2CurveTimes[16], RPD.x);
            ksRotY2[16] = new Keyframe(rp2CurveTimes[16], RPD.y);
            ksRotZ2[16] = new Keyframe(rp2CurveTimes[16], RPD.z);
            ksRotW2[16] = new Keyframe(rp2CurveTimes[16], RPD.w);
        }
        if (CombineBeats.isCombine == true && bb == 0)
        {
            ksRotX2[16] = new Keyframe(rp2CurveTimes[16], RPD.x);
            ksRotY2[16] = new Keyframe(rp2CurveTimes[16], RPD.y);
            ksRotZ2[16] = new Keyframe(rp2CurveTimes[16], RPD.z);
            ksRotW2[16] = new Keyframe(rp2CurveTimes[16], RPD.w);
        }
        // Each hit is down, up, then held up until the next down: 0 RPD, 0.07 RPU, 0.2 RPU, 0.25
        // RPD, 0.32 RPU.
        ksRotX2[0] = new Keyframe(rp2CurveTimes[0], RPD.x);
        ksRotY2[0] = new Keyframe(rp2CurveTimes[0], RPD.y);
        ksRotZ2[0] = new Keyframe(rp2CurveTimes[0], RPD.z);
        ksRotW2[0] = new Keyframe(rp2CurveTimes[0], RPD.w);
        ksRotX2[1] = new Keyframe(rp2CurveTimes[1], RPU.x);
        ksRotY2[1] = new Keyframe(rp2CurveTimes[1], RPU.y);
        ksRotZ2[1] = new Keyframe(rp2CurveTimes[1], RPU.z);
        ksRotW2[1] = new Keyframe(rp2CurveTimes[1], RPU.w);
        ksRotX2[2] = new Keyframe(rp2CurveTimes[2], RPU.x);
        ksRotY2[2] = new Keyframe(rp2CurveTimes[2], RPU.y);
        ksRotZ2[2] = new Keyframe(rp2CurveTimes[2], RPU.z);
        ksRotW2[2] = new Keyframe(rp2CurveTimes[2], RPU.w);
        ksRotX2[3] = new Keyframe(rp2CurveTimes[3], RPD.x);
        ksRotY2[3] = new Keyframe(rp2CurveTimes[3], RPD.y);
        ksRotZ2[3] = new Keyframe(rp2CurveTimes[3], RPD.z);
        ksRotW2[3] = new Keyframe(rp2CurveTimes[3], RPD.w);
        ksRotX2[4] = new Keyframe(rp2CurveTimes[4], RPU.x);
        ksRotY2[4] = new Keyframe(rp2CurveTimes[4], RPU.y);
        ksRotZ2[4] = new Keyframe(rp2CurveTimes[4], RPU.z);
        ksRotW2[4] = new Keyframe(rp2CurveTimes[4], RPU.w);
        ksRotX2[5] = new Keyframe(rp2CurveTimes[5], RPU.x);
        ksRotY2[5] = new Keyframe(rp2CurveTimes[5], RPU.y);
        ksRotZ2[5] = new Keyframe(rp2CurveTimes[5], RPU.z);
        ksRotW2[5] = new Keyframe(rp2CurveTimes[5], RPU.w);
        ksRotX2[6] = new Keyframe(rp2CurveTimes[6], RPD.x);
        ksRotY2[6] = new Keyframe(rp2CurveTimes[6], RPD.y);
        ksRotZ2[6] = new Keyframe(rp2CurveTimes[6], RPD.z);
        ksRotW2[6] = new Keyframe(rp2CurveTimes[6], RPD.w);
        ksRotX2[7] = new Keyframe(rp2CurveTimes[7], RPU.x);
        ksRotY2[7] = new Keyframe(rp2CurveTimes[7], RPU.y);
        ksRotZ2[7] = new Keyframe(rp2CurveTimes[7], RPU.z);
        ksRotW2[7] = new Keyframe(rp2CurveTimes[7], RPU.w);
        ksRotX2[8] = new Keyframe(rp2CurveTimes[8], RPU.x);
        ksRotY2[8] = new Keyframe(rp2CurveTimes[8], RPU.y);
        ksRotZ2[8] = new Keyframe(rp2CurveTimes[8], RPU.z);
        ksRotW2[8] = new Keyframe(rp2CurveTimes[8], RPU.w);
        ksRotX2[9] = new Keyframe(rp2CurveTimes[9], RPD.x);
        ksRotY2[9] = new Keyframe(rp2CurveTimes[9], RPD.y);
        ksRotZ2[9] = new Keyframe(rp2CurveTimes[9], RPD.z);
        ksRotW2[9] = new Keyframe(rp2CurveTimes[9], RPD.w);
        ksRotX2[10] = new Keyframe(rp2CurveTimes[10], RPU.x);
        ksRotY2[10] = new Keyframe(rp2CurveTimes[10], RPU.y);
        ksRotZ2[10] = new Keyframe(rp2CurveTimes[10], RPU.z);
        ksRotW2[10] = new Keyframe(rp2CurveTimes[10], RPU.w);
        ksRotX2[11] = new Keyframe(rp2CurveTimes[11], RPU.x);
        ksRotY2[11] = new Keyframe(rp2CurveTimes[11], RPU.y);
        ksRotZ2[11] = new Keyframe(rp2CurveTimes[11], RPU.z);
        ksRotW2[11] = new Keyframe(rp2CurveTimes[11], RPU.w);
        ksRotX2[12] = new Keyframe(rp2CurveTimes[12], RPD.x);
        ksRotY2[12] = new Keyframe(rp2CurveTimes[12], RPD.y);
        ksRotZ2[12] = new Keyframe(rp2CurveTimes[12], RPD.z);
        ksRotW2[12] = new Keyframe(rp2CurveTimes[12], RPD.w);
        ksRotX2[13] = new Keyframe(rp2CurveTimes[13], RPU.x);
        ksRotY2[13] = new Keyframe(rp2CurveTimes[13], RPU.y);
        ksRotZ2[13] = new Keyframe(rp2CurveTimes[13], RPU.z);
        ksRotW2[13] = new Keyframe(rp2CurveTimes[13], RPU.w);
        ksRotX2[14] = new Keyframe(rp2CurveTimes[14], RPU.x);
        ksRotY2[14] = new Keyframe(rp2CurveTimes[14], RPU.y);
        ksRotZ2[14] = new Keyframe(rp2CurveTimes[14], RPU.z);
        ksRotW2[14] = new Keyframe(rp2CurveTimes[14], RPU.w);
        // The last key at 1.5 is RPD when kdR is true and RPU otherwise. The block below forces
        // RPD for standalone runs, so RPU happens only in combine mode with kdR false.
        if (CombineBeats.kdR == true)
        {
            ksRotX2[15] = new Keyframe(rp2CurveTimes[15], RPD.x);
            ksRotY2[15] = new Keyframe(rp2CurveTimes[15], RPD.y);
            ksRotZ2[15] = new Keyframe(rp2CurveTimes[15], RPD.z);
            ksRotW2[15] = new Keyframe(rp2CurveTimes[15], RPD.w);
        }
        else
        {
            ksRotX2[15] = new Keyframe(rp2CurveTimes[15], RPU.x);
            ksRotY2[15] = new Keyframe(rp2CurveTimes[15], RPU.y);
            ksRotZ2[15] = new Keyframe(rp2CurveTimes[15], RPU.z);
            ksRotW2[15] = new Keyframe(rp2CurveTimes[15], RPU.w);
        }

        if (CombineBeats.isCombine == false)
        {
            ksRotX2[15] = new Keyframe(rp2CurveTimes[15], RPD.x);
            ksRotY2[15] = new Keyframe(rp2CurveTimes[15], RPD.y);
            ksRotZ2[15] = new Keyframe(rp2CurveTimes[15], RPD.z);
            ksRotW2[15] = new Keyframe(rp2CurveTimes[15], RPD.w);
        }
        // Rotation components are handed over in two pairs, as for the sticks.
        animControl.AssignKickRP1(ksRotX2, ksRotY2);
        animControl.AssignKickRP2(ksRotZ2, ksRotW2);


        // AssignKickRB sizing matches AssignKickRP: 16 keys, plus 17 in combine mode.
        if (CombineBeats.isCombine == true)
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
        // Slot 16 holds RBD at the absolute time 3 when bb is nonzero, using the already-shifted
        // shared times.
        if (bb != 0.0f)
        {
            ksRotX3[16] = new Keyframe(rp2CurveTimes[16], RBD.x);
            ksRotY3[16] = new Keyframe(rp2CurveTimes[16], RBD.y);
            ksRotZ3[16] = new Keyframe(rp2CurveTimes[16], RBD.z);
            ksRotW3[16] = new Keyframe(rp2CurveTimes[16], RBD.w);
        }
        if (CombineBeats.isCombine == true && bb == 0)
        {
            ksRotX3[16] = new Keyframe(rp2CurveTimes[16], RBD.x);
            ksRotY3[16] = new Keyframe(rp2CurveTimes[16], RBD.y);
            ksRotZ3[16] = new Keyframe(rp2CurveTimes[16], RBD.z);
            ksRotW3[16] = new Keyframe(rp2CurveTimes[16], RBD.w);
        }
        // RBD and RBU follow the same down-up-up timing as the RPD and RPU keys above.
        ksRotX3[0] = new Keyframe(rp2CurveTimes[0], RBD.x);
        ksRotY3[0] = new Keyframe(rp2CurveTimes[0], RBD.y);
        ksRotZ3[0] = new Keyframe(rp2CurveTimes[0], RBD.z);
        ksRotW3[0] = new Keyframe(rp2CurveTimes[0], RBD.w);
        ksRotX3[1] = new Keyframe(rp2CurveTimes[1], RBU.x);
        ksRotY3[1] = new Keyframe(rp2CurveTimes[1], RBU.y);
        ksRotZ3[1] = new Keyframe(rp2CurveTimes[1], RBU.z);
        ksRotW3[1] = new Keyframe(rp2CurveTimes[1], RBU.w);
        ksRotX3[2] = new Keyframe(rp2CurveTimes[2], RBU.x);
        ksRotY3[2] = new Keyframe(rp2CurveTimes[2], RBU.y);
        ksRotZ3[2] = new Keyframe(rp2CurveTimes[2], RBU.z);
        ksRotW3[2] = new Keyframe(rp2CurveTimes[2], RBU.w);
        ksRotX3[3] = new Keyframe(rp2CurveTimes[3], RBD.x);
        ksRotY3[3] = new Keyframe(rp2CurveTimes[3], RBD.y);
        ksRotZ3[3] = new Keyframe(rp2CurveTimes[3], RBD.z);
        ksRotW3[3] = new Keyframe(rp2CurveTimes[3], RBD.w);
        ksRotX3[4] = new Keyframe(rp2CurveTimes[4], RBU.x);
        ksRotY3[4] = new Keyframe(rp2CurveTimes[4], RBU.y);
        ksRotZ3[4] = new Keyframe(rp2CurveTimes[4], RBU.z);
        ksRotW3[4] = new Keyframe(rp2CurveTimes[4], RBU.w);
        ksRotX3[5] = new Keyframe(rp2CurveTimes[5], RBU.x);
        ksRotY3[5] = new Keyframe(rp2CurveTimes[5], RBU.y);
        ksRotZ3[5] = new Keyframe(rp2CurveTimes[5], RBU.z);
        ksRotW3[5] = new Keyframe(rp2CurveTimes[5], RBU.w);
        ksRotX3[6] = new Keyframe(rp2CurveTimes[6], RBD.x);
        ksRotY3[6] = new Keyframe(rp2CurveTimes[6], RBD.y);
        ksRotZ3[6] = new Keyframe(rp2CurveTimes[6], RBD.z);
        ksRotW3[6] = new Keyframe(rp2CurveTimes[6], RBD.w);
        ksRotX3[7] = new Keyframe(rp2CurveTimes[7], RBU.x);
        ksRotY3[7] = new Keyframe(rp2CurveTimes[7], RBU.y);
        ksRotZ3[7] = new Keyframe(rp2CurveTimes[7], RBU.z);
        ksRotW3[7] = new Keyframe(rp2CurveTimes[7], RBU.w);
        ksRotX3[8] = new Keyframe(rp2CurveTimes[8], RBU.x);
        ksRotY3[8] = new Keyframe(rp2CurveTimes[8], RBU.y);
        ksRotZ3[8] = new Keyframe(rp2CurveTimes[8], RBU.z);
        ksRotW3[8] = new Keyframe(rp2CurveTimes[8], RBU.w);
        ksRotX3[9] = new Keyframe(rp2CurveTimes[9], RBD.x);
        ksRotY3[9] = new Keyframe(rp2CurveTimes[9], RBD.y);
        ksRotZ3[9] = new Keyframe(rp2CurveTimes[9], RBD.z);
        ksRotW3[9] = new Keyframe(rp2CurveTimes[9], RBD.w);
        ksRotX3[10] = new Keyframe(rp2CurveTimes[10], RBU.x);
        ksRotY3[10] = new Keyframe(rp2CurveTimes[10], RBU.y);
        ksRotZ3[10] = new Keyframe(rp2CurveTimes[10], RBU.z);
        ksRotW3[10] = new Keyframe(rp2CurveTimes[10], RBU.w);
        ksRotX3[11] = new Keyframe(rp2CurveTimes[11], RBU.x);
        ksRotY3[11] = new Keyframe(rp2CurveTimes[11], RBU.y);
        ksRotZ3[11] = new Keyframe(rp2CurveTimes[11], RBU.z);
        ksRotW3[11] = new Keyframe(rp2CurveTimes[11], RBU.w);
        ksRotX3[12] = new Keyframe(rp2CurveTimes[12], RBD.x);
        ksRotY3[12] = new Keyframe(rp2CurveTimes[12], RBD.y);
        ksRotZ3[12] = new Keyframe(rp2CurveTimes[12], RBD.z);
        ksRotW3[12] = new Keyframe(rp2CurveTimes[12], RBD.w);
        ksRotX3[13] = new Keyframe(rp2CurveTimes[13], RBU.x);
        ksRotY3[13] = new Keyframe(rp2CurveTimes[13], RBU.y);
        ksRotZ3[13] = new Keyframe(rp2CurveTimes[13], RBU.z);
        ksRotW3[13] = new Keyframe(rp2CurveTimes[13], RBU.w);
        ksRotX3[14] = new Keyframe(rp2CurveTimes[14], RBU.x);
        ksRotY3[14] = new Keyframe(rp2CurveTimes[14], RBU.y);
        ksRotZ3[14] = new Keyframe(rp2CurveTimes[14], RBU.z);
        ksRotW3[14] = new Keyframe(rp2CurveTimes[14], RBU.w);
        // Same kdR rule as the RP arrays: RBD when kdR is true, otherwise RBU, unless the
        // standalone override below forces RBD.
        if (CombineBeats.kdR == true)
        {
            ksRotX3[15] = new Keyframe(rp2CurveTimes[15], RBD.x);
            ksRotY3[15] = new Keyframe(rp2CurveTimes[15], RBD.y);
            ksRotZ3[15] = new Keyframe(rp2CurveTimes[15], RBD.z);
            ksRotW3[15] = new Keyframe(rp2CurveTimes[15], RBD.w);
        }
        else
        {
            ksRotX3[15] = new Keyframe(rp2CurveTimes[15], RBU.x);
            ksRotY3[15] = new Keyframe(rp2CurveTimes[15], RBU.y);
            ksRotZ3[15] = new Keyframe(rp2CurveTimes[15], RBU.z);
            ksRotW3[15] = new Keyframe(rp2CurveTimes[15], RBU.w);
        }

        if (CombineBeats.isCombine == false)
        {
            ksRotX3[15] = new Keyframe(rp2CurveTimes[15], RBD.x);
            ksRotY3[15] = new Keyframe(rp2CurveTimes[15], RBD.y);
            ksRotZ3[15] = new Keyframe(rp2CurveTimes[15], RBD.z);
            ksRotW3[15] = new Keyframe(rp2CurveTimes[15], RBD.w);
        }
        // Both right-side kick array sets are handed over before the left side is built.
        animControl.AssignKickRB1(ksRotX3, ksRotY3);
        animControl.AssignKickRB2(ksRotZ3, ksRotW3);


        // AssignKickLP arrays: 8 pattern keys, plus slot 8 in combine mode.
        if (CombineBeats.isCombine == true)
        {
            ksRotX4 = new Keyframe[9];
            ksRotY4 = new Keyframe[9];
            ksRotZ4 = new Keyframe[9];
            ksRotW4 = new Keyframe[9];
        }
        else
        {
            ksRotX4 = new Keyframe[8];
            ksRotY4 = new Keyframe[8];
            ksRotZ4 = new Keyframe[8];
            ksRotW4 = new Keyframe[8];
        }
        // The LPD keys at 0.125 and 0.875 take the two kick times the RP keys leave out. Index 8
        // is an absolute time of 3.
        float[] lp6CurveTimes = { 0.0f, 0.075f, 0.125f, 0.195f, 0.825f, 0.875f, 0.945f, 1.5f, 3.0f };
        if (bb != 0)
        {
            // Only indices 0 to 7 are shifted, in place, and the AssignKickLB block reuses the
            // shifted values.
            for (int i = 0; i < lp6CurveTimes.Length - 1; i++)
            {
                lp6CurveTimes[i] += bb;
            }
            // With a nonzero offset, the left side puts its extra key at time 0 on LPU, holding
            // the up pose through the lead-in. The RP arrays put theirs at time 3 instead.
            ksRotX4[8] = new Keyframe(0f, LPU.x);
            ksRotY4[8] = new Keyframe(0f, LPU.y);
            ksRotZ4[8] = new Keyframe(0f, LPU.z);
            ksRotW4[8] = new Keyframe(0f, LPU.w);
        }
        // Combine with offset zero puts slot 8 at time 3 on LPU.
        if (CombineBeats.isCombine == true && bb == 0)
        {
            ksRotX4[8] = new Keyframe(lp6CurveTimes[8], LPU.x);
            ksRotY4[8] = new Keyframe(lp6CurveTimes[8], LPU.y);
            ksRotZ4[8] = new Keyframe(lp6CurveTimes[8], LPU.z);
            ksRotW4[8] = new Keyframe(lp6CurveTimes[8], LPU.w);
        }
        // Mostly held up, with a short dip: LPU at 0 and 0.075, LPD at 0.125, back to LPU at
        // 0.195, and the same around 0.875.
        ksRotX4[0] = new Keyframe(lp6CurveTimes[0], LPU.x);
        ksRotY4[0] = new Keyframe(lp6CurveTimes[0], LPU.y);
        ksRotZ4[0] = new Keyframe(lp6CurveTimes[0], LPU.z);
        ksRotW4[0] = new Keyframe(lp6CurveTimes[0], LPU.w);
        ksRotX4[1] = new Keyframe(lp6CurveTimes[1], LPU.x);
        ksRotY4[1] = new Keyframe(lp6CurveTimes[1], LPU.y);
        ksRotZ4[1] = new Keyframe(lp6CurveTimes[1], LPU.z);
        ksRotW4[1] = new Keyframe(lp6CurveTimes[1], LPU.w);
        ksRotX4[2] = new Keyframe(lp6CurveTimes[2], LPD.x);
        ksRotY4[2] = new Keyframe(lp6CurveTimes[2], LPD.y);
        ksRotZ4[2] = new Keyframe(lp6CurveTimes[2], LPD.z);
        ksRotW4[2] = new Keyframe(lp6CurveTimes[2], LPD.w);
        ksRotX4[3] = new Keyframe(lp6CurveTimes[3], LPU.x);
        ksRotY4[3] = new Keyframe(lp6CurveTimes[3], LPU.y);
        ksRotZ4[3] = new Keyframe(lp6CurveTimes[3], LPU.z);
        ksRotW4[3] = new Keyframe(lp6CurveTimes[3], LPU.w);
        ksRotX4[4] = new Keyframe(lp6CurveTimes[4], LPU.x);
        ksRotY4[4] = new Keyframe(lp6CurveTimes[4], LPU.y);
        ksRotZ4[4] = new Keyframe(lp6CurveTimes[4], LPU.z);
        ksRotW4[4] = new Keyframe(lp6CurveTimes[4], LPU.w);
        ksRotX4[5] = new Keyframe(lp6CurveTimes[5], LPD.x);
        ksRotY4[5] = new Keyframe(lp6CurveTimes[5], LPD.y);
        ksRotZ4[5] = new Keyframe(lp6CurveTimes[5], LPD.z);
        ksRotW4[5] = new Keyframe(lp6CurveTimes[5], LPD.w);
        ksRotX4[6] = new Keyframe(lp6CurveTimes[6], LPU.x);
        ksRotY4[6] = new Keyframe(lp6CurveTimes[6], LPU.y);
        ksRotZ4[6] = new Keyframe(lp6CurveTimes[6], LPU.z);
        ksRotW4[6] = new Keyframe(lp6CurveTimes[6], LPU.w);
        ksRotX4[7] = new Keyframe(lp6CurveTimes[7], LPU.x);
        ksRotY4[7] = new Keyframe(lp6CurveTimes[7], LPU.y);
        ksRotZ4[7] = new Keyframe(lp6CurveTimes[7], LPU.z);
        ksRotW4[7] = new Keyframe(lp6CurveTimes[7], LPU.w);

        animControl.AssignKickLP1(ksRotX4, ksRotY4);
        animControl.AssignKickLP2(ksRotZ4, ksRotW4);

        // AssignKickLB sizing matches AssignKickLP.
        if (CombineBeats.isCombine == true)
        {
            ksRotX5 = new Keyframe[9];
            ksRotY5 = new Keyframe[9];
            ksRotZ5 = new Keyframe[9];
            ksRotW5 = new Keyframe[9];
        }
        else
        {
            ksRotX5 = new Keyframe[8];
            ksRotY5 = new Keyframe[8];
            ksRotZ5 = new Keyframe[8];
            ksRotW5 = new Keyframe[8];
        }
        // Lead-in hold on LBU at time 0 when bb is nonzero.
        if (bb != 0.0f)
        {
            ksRotX5[8] = new Keyframe(0f, LBU.x);
            ksRotY5[8] = new Keyframe(0f, LBU.y);
            ksRotZ5[8] = new Keyframe(0f, LBU.z);
            ksRotW5[8] = new Keyframe(0f, LBU.w);
        }
        if (CombineBeats.isCombine == true && bb == 0)
        {
            ksRotX5[8] = new Keyframe(lp6CurveTimes[8], LBU.x);
            ksRotY5[8] = new Keyframe(lp6CurveTimes[8], LBU.y);
            ksRotZ5[8] = new Keyframe(lp6CurveTimes[8], LBU.z);
            ksRotW5[8] = new Keyframe(lp6CurveTimes[8], LBU.w);
        }
        // LBU and LBD use the same times as the LPU and LPD keys above.
        ksRotX5[0] = new Keyframe(lp6CurveTimes[0], LBU.x);
        ksRotY5[0] = new Keyframe(lp6CurveTimes[0], LBU.y);
        ksRotZ5[0] = new Keyframe(lp6CurveTimes[0], LBU.z);
        ksRotW5[0] = new Keyframe(lp6CurveTimes[0], LBU.w);
        ksRotX5[1] = new Keyframe(lp6CurveTimes[1], LBU.x);
        ksRotY5[1] = new Keyframe(lp6CurveTimes[1], LBU.y);
        ksRotZ5[1] = new Keyframe(lp6CurveTimes[1], LBU.z);
        ksRotW5[1] = new Keyframe(lp6CurveTimes[1], LBU.w);
        ksRotX5[2] = new Keyframe(lp6CurveTimes[2], LBD.x);
        ksRotY5[2] = new Keyframe(lp6CurveTimes[2], LBD.y);
        ksRotZ5[2] = new Keyframe(lp6CurveTimes[2], LBD.z);
        ksRotW5[2] = new Keyframe(lp6CurveTimes[2], LBD.w);
        ksRotX5[3] = new Keyframe(lp6CurveTimes[3], LBU.x);
        ksRotY5[3] = new Keyframe(lp6CurveTimes[3], LBU.y);
        ksRotZ5[3] = new Keyframe(lp6CurveTimes[3], LBU.z);
        ksRotW5[3] = new Keyframe(lp6CurveTimes[3], LBU.w);
        ksRotX5[4] = new Keyframe(lp6CurveTimes[4], LBU.x);
        ksRotY5[4] = new Keyframe(lp6CurveTimes[4], LBU.y);
        ksRotZ5[4] = new Keyframe(lp6CurveTimes[4], LBU.z);
        ksRotW5[4] = new Keyframe(lp6CurveTimes[4], LBU.w);
        ksRotX5[5] = new Keyframe(lp6CurveTimes[5], LBD.x);
        ksRotY5[5] = new Keyframe(lp6CurveTimes[5], LBD.y);
        ksRotZ5[5] = new Keyframe(lp6CurveTimes[5], LBD.z);
        ksRotW5[5] = new Keyframe(lp6CurveTimes[5], LBD.w);
        ksRotX5[6] = new Keyframe(lp6CurveTimes[6], LBU.x);
        ksRotY5[6] = new Keyframe(lp6CurveTimes[6], LBU.y);
        ksRotZ5[6] = new Keyframe(lp6CurveTimes[6], LBU.z);
        ksRotW5[6] = new Keyframe(lp6CurveTimes[6], LBU.w);
        ksRotX5[7] = new Keyframe(lp6CurveTimes[7], LBU.x);
        ksRotY5[7] = new Keyframe(lp6CurveTimes[7], LBU.y);
        ksRotZ5[7] = new Keyframe(lp6CurveTimes[7], LBU.z);
        ksRotW5[7] = new Keyframe(lp6CurveTimes[7], LBU.w);

        // Every kick array is handed over at this point.
        animControl.AssignKickLB1(ksRotX5, ksRotY5);
        animControl.AssignKickLB2(ksRotZ5, ksRotW5);
        // Both flags are static and are set only after the kick arrays are built, so this Start
        // read kdR before the change. Any later Start of this class sees kdR as true and, in
        // combine mode, ends its RP and RB arrays on the down pose.
        CombineBeats.kdR = true;
        CombineBeats.kdL = false;

        // Sent only after every Assign call above. The audio side reports separately through
        // AudioCreated in Assign.
        animControl.AnimInfoReceived();
    }

    /// <summary>
    /// Composites hits onto three tracks, all shifted by timeBeinningF: the main track at seven
    /// times with gain 1.0 or 0.6, the A track at three times at 1.0, and the B track at four times
    /// at 0.7.
    /// </summary>
    void Full()
    {
        // PCMAll is repointed before compositing. Half and Third each repoint it to their own
        // buffer, so after Start's Full, Half, Third sequence it refers to PCMBuffer2.
        SSref.PCMAll = SSref.PCMBuffer;
        // Main-track times at offset zero: the same seven times as the kick plateaus in Start.
        float[] timesForSSref = { 0.0f, 0.125f, 0.25f, 0.75f, 0.875f, 1.0f, 1.25f };
        float bb = CombineBeats.timeBeinningF;
        // The whole array is shifted, since these lists hold no absolute entries. Example with bb
        // = 3: 0.125 becomes 3.125.
        if (bb != 0.0f)
        {
            for (int i = 0; i < timesForSSref.Length; i++)
            {
                timesForSSref[i] += bb;
            }
        }
        // The two 0.6 gains fall at 0.125 and 0.875, the hits that the LPD keys animate in Start.
        SSref.CompositeSampleOntoTrack(timesForSSref[0], 1.0f);
        SSref.CompositeSampleOntoTrack(timesForSSref[1], 0.6f);
        SSref.CompositeSampleOntoTrack(timesForSSref[2], 1.0f);
        SSref.CompositeSampleOntoTrack(timesForSSref[3], 1.0f);
        SSref.CompositeSampleOntoTrack(timesForSSref[4], 0.6f);
        SSref.CompositeSampleOntoTrack(timesForSSref[5], 1.0f);
        SSref.CompositeSampleOntoTrack(timesForSSref[6], 1.0f);
        // A-track times: the same three times as the snare plateaus and the srdl stick keys.
        float[] timesForSSrefA = { 0.375f, 0.625f, 1.125f };
        if (bb != 0.0f)
        {
            for (int i = 0; i < timesForSSrefA.Length; i++)
            {
                timesForSSrefA[i] += bb;
            }
        }
        SSref.CompositeSampleOntoTrackA(timesForSSrefA[0], 1.0f);
        SSref.CompositeSampleOntoTrackA(timesForSSrefA[1], 1.0f);
        SSref.CompositeSampleOntoTrackA(timesForSSrefA[2], 1.0f);
        // B-track times: the same four times as the hi-hat plateaus and the hrdr stick keys.
        float[] timesForSSrefB = { 0.0f, 0.375f, 0.75f, 1.125f };
        if (bb != 0.0f)
        {
            for (int i = 0; i < timesForSSrefB.Length; i++)
            {
                timesForSSrefB[i] += bb;
            }
        }
        SSref.CompositeSampleOntoTrackB(timesForSSrefB[0], 0.7f);
        SSref.CompositeSampleOntoTrackB(timesForSSrefB[1], 0.7f);
        SSref.CompositeSampleOntoTrackB(timesForSSrefB[2], 0.7f);
        SSref.CompositeSampleOntoTrackB(timesForSSrefB[3], 0.7f);
    }

    /// <summary>
    /// Same layout as Full on the track-2 methods, with every time multiplied by 4/3 and rounded to
    /// three decimals. It uses PCMBuffer2 and its own offset, timeBeinningT. Example: 0.75 becomes
    /// 1.0 and 1.125 becomes 1.5.
    /// </summary>
    void Third()
    {
        SSref.PCMAll = SSref.PCMBuffer2;
        float[] timesForSSref = { 0.0f, 0.166f, 0.333f, 1.0f, 1.166f, 1.333f, 1.666f };
        // Reads timeBeinningT, not the timeBeinningF used by Full and the animation curves.
        float bb = CombineBeats.timeBeinningT;
        if (bb != 0.0f)
        {
            for (int i = 0; i < timesForSSref.Length; i++)
            {
                timesForSSref[i] += bb;
            }
        }
        SSref.CompositeSampleOntoTrack2(timesForSSref[0], 1.0f);
        SSref.CompositeSampleOntoTrack2(timesForSSref[1], 0.6f);
        SSref.CompositeSampleOntoTrack2(timesForSSref[2], 1.0f);
        SSref.CompositeSampleOntoTrack2(timesForSSref[3], 1.0f);
        SSref.CompositeSampleOntoTrack2(timesForSSref[4], 0.6f);
        SSref.CompositeSampleOntoTrack2(timesForSSref[5], 1.0f);
        SSref.CompositeSampleOntoTrack2(timesForSSref[6], 1.0f);
        // Full's A times 0.375, 0.625 and 1.125, each times 4/3.
        float[] timesForSSrefA = { 0.5f, 0.833f, 1.5f };
        if (bb != 0.0f)
        {
            for (int i = 0; i < timesForSSrefA.Length; i++)
            {
                timesForSSrefA[i] += bb;
            }
        }
        SSref.CompositeSampleOntoTrack2A(timesForSSrefA[0], 1.0f);
        SSref.CompositeSampleOntoTrack2A(timesForSSrefA[1], 1.0f);
        SSref.CompositeSampleOntoTrack2A(timesForSSrefA[2], 1.0f);
        // Full's B times 0, 0.375, 0.75 and 1.125, each times 4/3.
        float[] timesForSSrefB = { 0.0f, 0.5f, 1.0f, 1.5f };
        if (bb != 0.0f)
        {
            for (int i = 0; i < timesForSSrefB.Length; i++)
            {
                timesForSSrefB[i] += bb;
            }
        }
        SSref.CompositeSampleOntoTrack2B(timesForSSrefB[0], 0.7f);
        SSref.CompositeSampleOntoTrack2B(timesForSSrefB[1], 0.7f);
        SSref.CompositeSampleOntoTrack2B(timesForSSrefB[2], 0.7f);
        SSref.CompositeSampleOntoTrack2B(timesForSSrefB[3], 0.7f);
    }

    /// <summary>
    /// Same layout as Full on the track-3 methods, with every time doubled. It uses PCMBuffer3 and
    /// its own offset, timeBeinningH.
    /// </summary>
    void Half()
    {
        SSref.PCMAll = SSref.PCMBuffer3;
        // Full's times doubled: 0.875 becomes 1.75, and the last hit, 1.25, becomes 2.5.
        float[] timesForSSref = { 0.0f, 0.25f, 0.5f, 1.5f, 1.75f, 2.0f, 2.5f };
        float bb = CombineBeats.timeBeinningH;
        if (bb != 0.0f)
        {
            for (int i = 0; i < timesForSSref.Length; i++)
            {
                timesForSSref[i] += bb;
            }
        }
        SSref.CompositeSampleOntoTrack3(timesForSSref[0], 1.0f);
        SSref.CompositeSampleOntoTrack3(timesForSSref[1], 0.6f);
        SSref.CompositeSampleOntoTrack3(timesForSSref[2], 1.0f);
        SSref.CompositeSampleOntoTrack3(timesForSSref[3], 1.0f);
        SSref.CompositeSampleOntoTrack3(timesForSSref[4], 0.6f);
        SSref.CompositeSampleOntoTrack3(timesForSSref[5], 1.0f);
        SSref.CompositeSampleOntoTrack3(timesForSSref[6], 1.0f);
        // Full's A times 0.375, 0.625 and 1.125, doubled.
        float[] timesForSSrefA = { 0.75f, 1.25f, 2.25f };
        if (bb != 0.0f)
        {
            for (int i = 0; i < timesForSSrefA.Length; i++)
            {
                timesForSSrefA[i] += bb;
            }
        }
        SSref.CompositeSampleOntoTrack3A(timesForSSrefA[0], 1.0f);
        SSref.CompositeSampleOntoTrack3A(timesForSSrefA[1], 1.0f );
        SSref.CompositeSampleOntoTrack3A(timesForSSrefA[2], 1.0f);
        // Full's B times doubled; 0.375 becomes 0.75.
        float[] timesForSSrefB = { 0.0f, 0.75f, 1.5f, 2.25f };
        if (bb != 0.0f)
        {
            for (int i = 0; i < timesForSSrefB.Length; i++)
            {
                timesForSSrefB[i] += bb;
            }
        }
        SSref.CompositeSampleOntoTrack3B(timesForSSrefB[0], 0.7f);
        SSref.CompositeSampleOntoTrack3B(timesForSSrefB[1], 0.7f);
        SSref.CompositeSampleOntoTrack3B(timesForSSrefB[2], 0.7f);
        SSref.CompositeSampleOntoTrack3B(timesForSSrefB[3], 0.7f);
        // Invoke looks the method up by name, so renaming Assign would stop this call without a
        // compile error. The 0.05 s wait counts game time from now. Start runs to the end without
        // yielding, so Third and all the curve building finish before Assign runs.
        Invoke("Assign", 0.05f);
    }

    /// <summary>
    /// Runs once, from the Invoke in Half.
    /// </summary>
    void Assign()
    {
        // Called in both modes before the branch.
        SSref.Assign(0);
        // A standalone run calls Assign(0) once more. A combine run instead tells animControl that
        // the audio has been created.
        if (!CombineBeats.isCombine)
        {
            SSref.Assign(0);
        } else
        {
            animControl.AudioCreated();
        } 
    }
}
