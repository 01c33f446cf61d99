/*
 * Builds one drum pattern twice: once as audio samples placed on SSref tracks, and once as
 * animation curves and keyframe sets for the drums, sticks and pedals. Start composites the
 * samples first, at three time scales (Full, Half and Third). It then keys every animation around
 * Full's hit times and hands each set to animControl. Awake raises the animation flags, calls Set
 * and, for a pattern starting at time 0, publishes starting poses that Start later keys.
 * CombineBeats static fields decide the start offset and whether this pattern stands alone or is
 * one segment of a longer combination. Half schedules Assign, which completes the audio side.
 */
using UnityEngine;

/// <summary>
/// SSref, Set, the pose fields and the ks keyframe arrays used below are not declared in this
/// class. Because they are used unqualified, they come through BaseFillsNew.
/// </summary>
public class KickAttack : BaseFillsNew {

    /// <summary>
    /// Every curve and keyframe set built in Start is passed here. Unity serializes a public field,
    /// so it is set in the Inspector, and it must be non-null by the time Start runs.
    /// </summary>
    public AnimationControl animControl;
    /// <summary>
    /// Kick drum curve with values between 0 and 1: it holds 1 around each kick time and 0 between
    /// kicks. Start rebuilds it before keying.
    /// </summary>
    private AnimationCurve curve = new AnimationCurve();
    /// <summary>
    /// Same keys as curve, but the peak is z instead of 1.
    /// </summary>
    private AnimationCurve curve90 = new AnimationCurve();
    /// <summary>
    /// Snare curve with values between 0 and 1, keyed in Start.
    /// </summary>
    private AnimationCurve curve1 = new AnimationCurve();
    /// <summary>
    /// Same keys as curve1, with peak x.
    /// </summary>
    private AnimationCurve curve10 = new AnimationCurve();
    /// <summary>
    /// Hi-hat curve with values between 0 and 1, keyed in Start.
    /// </summary>
    private AnimationCurve curve2 = new AnimationCurve();
    /// <summary>
    /// Same keys as curve2, with peak x.
    /// </summary>
    private AnimationCurve curve20 = new AnimationCurve();

    /// <summary>
    /// Peak value of curve90. Every key that is 1 in curve is 0.04 here, so curve90 is curve scaled
    /// by 0.04.
    /// </summary>
    private float z = 0.04f;
    /// <summary>
    /// Shared peak of curve10 and curve20. It is used at every moment the snare and hi-hat 0/1
    /// curves reach 1.
    /// </summary>
    private float x = 0.05f;

	/// <summary>
	/// Unity calls Awake before Start, so the flags, Set and the published poses are all in place
	/// before Start reads the pose fields to build keyframes.
	/// </summary>
	private void Awake () {
        // Only a standalone pattern calls SSref with 0 here. This matches Assign, which calls
        // SSref.Assign(0) only outside combine mode.
        if (!CombineBeats.isCombine)
        {
            SSref.TrackDurAssign(0);
        }
        // Raises the usage flag on each of the seven animation classes this pattern feeds with
        // curves and keyframes.
        KickAnim.isKick = true;
        SnareAnim.isSnare = true;
        HihatAnim.isHihat = true;
        RightStickAnimationScript.isRstickUsed = true;
        LeftStickAnimationScript.isLstickUsed = true;
        KickThreeDAnimL.isKickL = true;
        KickThreeDAnimR.isKickR = true;
        // Set runs before the pose fields are copied out below and before Start reads them.
        // Whatever values it leaves in spl, srl, hpr, hrur and the LPU, LBU, RPU and RBU fields
        // are the ones published and keyed.
        Set();
        // Only a pattern starting at time 0 publishes its poses as starting poses; a later segment
        // keeps the poses already stored. The test is an exact comparison with 0f, so any nonzero
        // offset, however small, counts as a later segment.
        if (CombineBeats.timeBeinningF == 0f)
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
    /// Audio comes first, then animation. The three pattern methods composite samples, then each
    /// instrument and limb gets its keys built and passed to animControl. AnimInfoReceived is
    /// called only after every Assign call has been made.
    /// </summary>
    private void Start () {
        // The order matters. Half schedules Assign through Invoke, and Third still runs
        // synchronously afterwards, so Third's samples are composited before Assign fires 0.05 s
        // later.
        Full();
        Half();
        Third();
        // Start offset in seconds of this pattern inside a combination; it is 0 for a standalone
        // pattern or a first segment. Every animation time below is shifted by it, while Half and
        // Third read their own offsets.
        float comb = CombineBeats.timeBeinningF;

        //KickAnim
        curve = new AnimationCurve();
        // Keys come in groups of four around each kick time t: 0 at t-0.02, 1 at t and t+0.02, and
        // 0 again at t+0.04. The first kick, at 0, starts directly on 1. The peaks at 0, 0.187,
        // 0.75, 0.843, 0.937 and 1.031 are Full's kick times. Index 24 is the end of the
        // combination and index 25 is just before the shifted pattern begins.
        float[] times = new float[26] { 0f, 0.02f, 0.04f, 0.167f, 0.187f, 0.207f, 0.227f, 0.73f, 0.75f, 0.77f, 0.79f, 0.823f, 0.843f, 0.863f, 0.883f, 0.913f,
            0.937f, 0.957f, 0.977f, 1.011f, 1.031f, 1.051f, 1.071f, 1.5f, 1.5f * CombineBeats.totalToCombine, comb - 0.02f};

        // A shifted curve must stay flat before the pattern, so 0 keys at time 0 and at comb-0.02
        // hold it down. Example: comb 1.5 gives 0 at 0 and at 1.48, and the first kick key of 1 at
        // 1.5.
        if (comb != 0f)
        {
            // Length-2 leaves indices 24 and 25 unshifted, because they are already absolute
            // times.
            for (int i = 0; i < (times.Length - 2); i++) {
                times[i] = times[i] + comb;  
            }
            curve.AddKey(0, 0);
            curve90.AddKey(0, 0);
            curve.AddKey(times[25], 0f);
            curve90.AddKey(times[25], 0f);
        }

        // In combine mode, a 0 key at 1.5 × totalToCombine extends the curve to the end of the
        // whole combination. AnimationCurve rejects a key at a time that already has one. With
        // totalToCombine 1 and comb 0, this key and times[23] both fall on 1.5 with value 0, so
        // the result is unchanged.
        if (CombineBeats.isCombine)
        {
            curve.AddKey(times[24], 0);
            curve90.AddKey(times[24], 0);
        }
        // The order of AddKey calls does not matter, because AnimationCurve keeps its keys sorted
        // by time. That is why the lead-in and end keys could be added first.
        curve.AddKey(times[0], 1f);
        curve.AddKey(times[1], 1f);
        curve.AddKey(times[2], 0f);
        curve.AddKey(times[3], 0f);
        curve.AddKey(times[4], 1f);
        curve.AddKey(times[5], 1f);
        curve.AddKey(times[6], 0f);
        curve.AddKey(times[7], 0f);
        curve.AddKey(times[8], 1f);
        curve.AddKey(times[9], 1f);
        curve.AddKey(times[10], 0f);
        curve.AddKey(times[11], 0f);
        curve.AddKey(times[12], 1f);
        curve.AddKey(times[13], 1f);
        curve.AddKey(times[14], 0f);
        curve.AddKey(times[15], 0f);
        curve.AddKey(times[16], 1f);
        curve.AddKey(times[17], 1f);
        curve.AddKey(times[18], 0f);
        curve.AddKey(times[19], 0f);
        curve.AddKey(times[20], 1f);
        curve.AddKey(times[21], 1f);
        curve.AddKey(times[22], 0f);
        curve.AddKey(times[23], 0f);

        // Same times as curve, with z in place of every 1.
        curve90.AddKey(times[0], z);
        curve90.AddKey(times[1], z);
        curve90.AddKey(times[2], 0f);
        curve90.AddKey(times[3], 0f);
        curve90.AddKey(times[4], z);
        curve90.AddKey(times[5], z);
        curve90.AddKey(times[6], 0f);
        curve90.AddKey(times[7], 0f);
        curve90.AddKey(times[8], z);
        curve90.AddKey(times[9], z);
        curve90.AddKey(times[10], 0f);
        curve90.AddKey(times[11], 0f);
        curve90.AddKey(times[12], z);
        curve90.AddKey(times[13], z);
        curve90.AddKey(times[14], 0f);
        curve90.AddKey(times[15], 0f);
        curve90.AddKey(times[16], z);
        curve90.AddKey(times[17], z);
        curve90.AddKey(times[18], 0f);
        curve90.AddKey(times[19], 0f);
        curve90.AddKey(times[20], z);
        curve90.AddKey(times[21], z);
        curve90.AddKey(times[22], 0f);
        curve90.AddKey(times[23], 0f);

        // Both kick curves are complete before this call. The snare and hi-hat sections follow the
        // same build-then-assign sequence.
        animControl.AssignKick(curve, curve90);

        //SnareAnim


        float[] timess = new float[11] { 0f, 0.355f, 0.375f, 0.425f, 0.475f, 1.105f, 1.125f, 1.175f, 1.225f, 1.5f, 3f};
        // The snare uses four keys per hit: 0 at 0.355, 1 from 0.375 to 0.425, and 0 at 0.475,
        // then the same again from 1.105 to 1.225. 0.375 and 1.125 are Full's snare times. Index
        // 10 is a fixed 3f end time and is not shifted, so only indices 0 to 9 move.
        if (comb != 0f)
        {
            for (int i = 0; i < (timess.Length - 1); i++)
            {
                timess[i] = timess[i] + comb;
            }
            // No key is added just before comb here. The curve still stays flat, because it runs
            // from 0 at time 0 to timess[0] = comb, which is also 0.
            curve1.AddKey(0, 0);
            curve10.AddKey(0, 0);
        }

        // Combine mode closes the snare curve with 0 at 3 s.
        if (CombineBeats.isCombine)
        {
            curve1.AddKey(timess[10], 0);
            curve10.AddKey(timess[10], 0);
        }
            curve1.AddKey(timess[0], 0);
        curve1.AddKey(timess[1], 0);
        // First snare hit: value 1 from 0.375 to 0.425, plus comb.
        curve1.AddKey(timess[2], 1f);
        curve1.AddKey(timess[3], 1f);
        curve1.AddKey(timess[4], 0f);
        curve1.AddKey(timess[5], 0f);
        curve1.AddKey(timess[6], 1f);
        curve1.AddKey(timess[7], 1f);
        curve1.AddKey(timess[8], 0f);
        curve1.AddKey(timess[9], 0f);


        curve10.AddKey(timess[0], 0);
        curve10.AddKey(timess[1], 0);
        // curve10 mirrors curve1 with x (0.05) as the peak.
        curve10.AddKey(timess[2], x);
        curve10.AddKey(timess[3], x);
        curve10.AddKey(timess[4], 0f);
        curve10.AddKey(timess[5], 0f);
        curve10.AddKey(timess[6], x);
        curve10.AddKey(timess[7], x);
        curve10.AddKey(timess[8], 0f);
        curve10.AddKey(timess[9], 0f);

        animControl.AssignSnare(curve1, curve10);

        //HihatAnim
        float[] times2 = new float[18] { 0f, 0.05f, 0.1f, 0.355f, 0.375f, 0.425f, 0.475f, 0.73f, 0.75f, 0.8f, 0.85f, 1.105f, 1.125f, 1.175f, 1.225f, 1.5f, 1.5f * CombineBeats.totalToCombine, comb - 0.02f};

        // The hi-hat peaks at 0, 0.375, 0.75 and 1.125, Full's hi-hat times. The first hit holds 1
        // until 0.05 and falls by 0.1. The others rise 0.02 before the hit, hold for 0.05 and are
        // back at 0 by 0.1 after it. Indices 16 and 17 are absolute times and are excluded from
        // the shift.
        if (comb != 0f)
        {
            for (int i = 0; i < (times2.Length - 2); i++)
            {
                times2[i] = times2[i] + comb;
            }
            // For a shifted pattern, 0 keys at time 0 and at comb-0.02 keep the hi-hat at rest
            // until the pattern begins.
            curve2.AddKey(0, 0f);
            curve20.AddKey(0, 0f);
            curve2.AddKey(times2[17], 0f);
            curve20.AddKey(times2[17], 0f);
        }

        // Combine end: a 0 key at 1.5 × totalToCombine.
        if (CombineBeats.isCombine)
        {
            curve2.AddKey(times2[16], 0);
            curve20.AddKey(times2[16], 0);
        }
        curve2.AddKey(times2[0], 1f);
        curve2.AddKey(times2[1], 1f);
        curve2.AddKey(times2[2], 0f);
        curve2.AddKey(times2[3], 0f);
        curve2.AddKey(times2[4], 1f);
        curve2.AddKey(times2[5], 1f);
        curve2.AddKey(times2[6], 0f);
        curve2.AddKey(times2[7], 0f);
        curve2.AddKey(times2[8], 1f);
        curve2.AddKey(times2[9], 1f);
        curve2.AddKey(times2[10], 0f);
        curve2.AddKey(times2[11], 0f);
        curve2.AddKey(times2[12], 1f);
        curve2.AddKey(times2[13], 1f);
        curve2.AddKey(times2[14], 0f);
        curve2.AddKey(times2[15], 0f);


        // curve20 reuses the hi-hat times with peak x, the same peak as the snare's curve10.
        curve20.AddKey(times2[0], x);
        curve20.AddKey(times2[1], x);
        curve20.AddKey(times2[2], 0f);
        curve20.AddKey(times2[3], 0f);
        curve20.AddKey(times2[4], x);
        curve20.AddKey(times2[5], x);
        curve20.AddKey(times2[6], 0f);
        curve20.AddKey(times2[7], 0f);
        curve20.AddKey(times2[8], x);
        curve20.AddKey(times2[9], x);
        curve20.AddKey(times2[10], 0f);
        curve20.AddKey(times2[11], 0f);
        curve20.AddKey(times2[12], x);
        curve20.AddKey(times2[13], x);
        curve20.AddKey(times2[14], 0f);
        curve20.AddKey(times2[15], 0f);

        animControl.AssignHihat(curve2, curve20);
        
        // The array sizes match the slots filled below. Combine mode with an offset uses 12:
        // pattern 0 to 8, finish poses 9 and 10, and a lead-in at 11. Combine mode at offset 0
        // uses 11. A standalone pattern uses 10: pattern 0 to 8 plus a closing srl at 9.
        if (CombineBeats.isCombine)
        {
            if (comb != 0)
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
            // Two position keys per axis: spl at 1.275 and the combine hand-off position at 1.5,
            // both plus comb.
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

        // Left-stick pose times. The stick rests on srl, reaches srul at 0.275 and 1.025, and
        // reaches srdl at 0.375 and 1.125, which are Full's snare times. The last entry is
        // excluded from the shift.
        float[] timesKickLS = new float[12] { 0f, 0.075f, 0.275f, 0.375f, 0.525f, 0.825f, 1.025f, 1.125f, 1.275f, 1.400f, 1.500f, 1.5f * CombineBeats.totalToCombine};

        if (comb != 0f)
        {
            for (int i = 0; i < (timesKickLS.Length - 1); i++)
            {
                timesKickLS[i] = timesKickLS[i] + comb;
            }
            // Slot 11 keys the rest pose srl at time 0, before the shifted pattern starts. It is
            // stored in the last slot, after the pattern keys.
            ksRotX[11] = new Keyframe(0f, srl.x);
            ksRotY[11] = new Keyframe(0f, srl.y);
            ksRotZ[11] = new Keyframe(0f, srl.z);
            ksRotW[11] = new Keyframe(0f, srl.w);
        }

        // Each pose is split into four parallel arrays, one per x, y, z and w component. The four
        // arrays share the same time at each index.
        ksRotX[0] = new Keyframe(timesKickLS[0], srl.x);
        ksRotY[0] = new Keyframe(timesKickLS[0], srl.y);
        ksRotZ[0] = new Keyframe(timesKickLS[0], srl.z);
        ksRotW[0] = new Keyframe(timesKickLS[0], srl.w);

        ksRotX[1] = new Keyframe(timesKickLS[1], srl.x);
        ksRotY[1] = new Keyframe(timesKickLS[1], srl.y);
        ksRotZ[1] = new Keyframe(timesKickLS[1], srl.z);
        ksRotW[1] = new Keyframe(timesKickLS[1], srl.w);

        ksRotX[2] = new Keyframe(timesKickLS[2], srul.x);
        ksRotY[2] = new Keyframe(timesKickLS[2], srul.y);
        ksRotZ[2] = new Keyframe(timesKickLS[2], srul.z);
        ksRotW[2] = new Keyframe(timesKickLS[2], srul.w);

        ksRotX[3] = new Keyframe(timesKickLS[3], srdl.x);
        ksRotY[3] = new Keyframe(timesKickLS[3], srdl.y);
        ksRotZ[3] = new Keyframe(timesKickLS[3], srdl.z);
        ksRotW[3] = new Keyframe(timesKickLS[3], srdl.w);

        ksRotX[4] = new Keyframe(timesKickLS[4], srl.x);
        ksRotY[4] = new Keyframe(timesKickLS[4], srl.y);
        ksRotZ[4] = new Keyframe(timesKickLS[4], srl.z);
        ksRotW[4] = new Keyframe(timesKickLS[4], srl.w);

        ksRotX[5] = new Keyframe(timesKickLS[5], srl.x);
        ksRotY[5] = new Keyframe(timesKickLS[5], srl.y);
        ksRotZ[5] = new Keyframe(timesKickLS[5], srl.z);
        ksRotW[5] = new Keyframe(timesKickLS[5], srl.w);

        ksRotX[6] = new Keyframe(timesKickLS[6], srul.x);
        ksRotY[6] = new Keyframe(timesKickLS[6], srul.y);
        ksRotZ[6] = new Keyframe(timesKickLS[6], srul.z);
        ksRotW[6] = new Keyframe(timesKickLS[6], srul.w);

        ksRotX[7] = new Keyframe(timesKickLS[7], srdl.x);
        ksRotY[7] = new Keyframe(timesKickLS[7], srdl.y);
        ksRotZ[7] = new Keyframe(timesKickLS[7], srdl.z);
        ksRotW[7] = new Keyframe(timesKickLS[7], srdl.w);

        ksRotX[8] = new Keyframe(timesKickLS[8], srl.x);
        ksRotY[8] = new Keyframe(timesKickLS[8], srl.y);
        ksRotZ[8] = new Keyframe(timesKickLS[8], srl.z);
        ksRotW[8] = new Keyframe(timesKickLS[8], srl.w);

        // The closing keys depend on the mode. A standalone pattern returns to srl at 1.5. The
        // first combined segment (offset 0) and later segments (nonzero offset) move to one
        // CombineBeats finish pose at 1.4 and another at 1.5. They use the plain fields or the
        // ...2 fields respectively, and slide from spl at 1.275 to a hand-off position at 1.5.
        if (!CombineBeats.isCombine)
        {
            ksRotX[9] = new Keyframe(timesKickLS[10], srl.x);
            ksRotY[9] = new Keyframe(timesKickLS[10], srl.y);
            ksRotZ[9] = new Keyframe(timesKickLS[10], srl.z);
            ksRotW[9] = new Keyframe(timesKickLS[10], srl.w);
        }
        else if (comb == 0f)
        {
            ksPosX[0] = new Keyframe(timesKickLS[8], spl.x);
            ksPosY[0] = new Keyframe(timesKickLS[8], spl.y);
            ksPosZ[0] = new Keyframe(timesKickLS[8], spl.z);
            ksPosX[1] = new Keyframe(timesKickLS[10], CombineBeats.leftStickCombPOS.x);
            ksPosY[1] = new Keyframe(timesKickLS[10], CombineBeats.leftStickCombPOS.y);
            ksPosZ[1] = new Keyframe(timesKickLS[10], CombineBeats.leftStickCombPOS.z);

            ksRotX[9] = new Keyframe(timesKickLS[9], CombineBeats.leftStickCombFinishU.x);
            ksRotY[9] = new Keyframe(timesKickLS[9], CombineBeats.leftStickCombFinishU.y);
            ksRotZ[9] = new Keyframe(timesKickLS[9], CombineBeats.leftStickCombFinishU.z);
            ksRotW[9] = new Keyframe(timesKickLS[9], CombineBeats.leftStickCombFinishU.w);

            ksRotX[10] = new Keyframe(timesKickLS[10], CombineBeats.leftStickCombFinishD.x);
            ksRotY[10] = new Keyframe(timesKickLS[10], CombineBeats.leftStickCombFinishD.y);
            ksRotZ[10] = new Keyframe(timesKickLS[10], CombineBeats.leftStickCombFinishD.z);
            ksRotW[10] = new Keyframe(timesKickLS[10], CombineBeats.leftStickCombFinishD.w);
        }
        else
        {
            ksPosX[0] = new Keyframe(timesKickLS[8], spl.x);
            ksPosY[0] = new Keyframe(timesKickLS[8], spl.y);
            ksPosZ[0] = new Keyframe(timesKickLS[8], spl.z);
            ksPosX[1] = new Keyframe(timesKickLS[10], CombineBeats.leftStickCombPOS2.x);
            ksPosY[1] = new Keyframe(timesKickLS[10], CombineBeats.leftStickCombPOS2.y);
            ksPosZ[1] = new Keyframe(timesKickLS[10], CombineBeats.leftStickCombPOS2.z);

            ksRotX[9] = new Keyframe(timesKickLS[9], CombineBeats.leftStickCombFinishU2.x);
            ksRotY[9] = new Keyframe(timesKickLS[9], CombineBeats.leftStickCombFinishU2.y);
            ksRotZ[9] = new Keyframe(timesKickLS[9], CombineBeats.leftStickCombFinishU2.z);
            ksRotW[9] = new Keyframe(timesKickLS[9], CombineBeats.leftStickCombFinishU2.w);

            ksRotX[10] = new Keyframe(timesKickLS[10], CombineBeats.leftStickCombFinishD2.x);
            ksRotY[10] = new Keyframe(timesKickLS[10], CombineBeats.leftStickCombFinishD2.y);
            ksRotZ[10] = new Keyframe(timesKickLS[10], CombineBeats.leftStickCombFinishD2.z);
            ksRotW[10] = new Keyframe(timesKickLS[10], CombineBeats.leftStickCombFinishD2.w);
        }

        // The four rotation arrays go in two calls and the three position arrays in two more. The
        // right stick below is passed the same way.
        animControl.AssignLStickP1(ksRotX, ksRotY);
        animControl.AssignLStickP2(ksRotZ, ksRotW);
        animControl.AssignLStickPOS(ksPosX, ksPosY);
        animControl.AssignLStickPOS2(ksPosZ);

        //KickAnimR
        if (CombineBeats.isCombine)
        {
            // The right-stick arrays have 17 slots with an offset, with the lead-in at 16, and 16
            // slots otherwise. Slots 14 and 15 are filled in every branch: with hrur and hrdr when
            // standalone, or with CombineBeats finish poses in combine mode.
            if (comb != 0)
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
            // Three position keys: hpr at the start, hpr again at 1.275, then the hand-off
            // position at 1.5.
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
        // Right-stick times. hrdr lands on 0, 0.375, 0.75, 1.125 and 1.5, which are Full's hi-hat
        // times plus the pattern end. Between hits the stick returns to hrr and reaches hrur 0.1 s
        // before the next hit. Indices 16 and 17 are excluded from the shift.
        float[] times1 = new float[18] { 0f, 0.15f, 0.175f, 0.275f, 0.375f, 0.525f, 0.55f, 0.65f, 0.75f, 0.9f, 0.925f, 1.025f, 1.125f, 1.275f, 1.400f, 1.500f, comb - 0.02f, 1.5f * CombineBeats.totalToCombine};

        if (comb != 0)
        {
            for (int i = 0; i < (times1.Length - 2); i++)
            {
                times1[i] = times1[i] + comb;
            }
            // Lead-in rest pose hrr at time 0, stored in the extra last slot.
            ksRotX1[16] = new Keyframe(0f, hrr.x);
            ksRotY1[16] = new Keyframe(0f, hrr.y);
            ksRotZ1[16] = new Keyframe(0f, hrr.z);
            ksRotW1[16] = new Keyframe(0f, hrr.w);
        }

        // The pattern starts on hrdr, not hrr, so the stick is already down at the first hi-hat
        // time.
        ksRotX1[0] = new Keyframe(times1[0], hrdr.x);
        ksRotY1[0] = new Keyframe(times1[0], hrdr.y);
        ksRotZ1[0] = new Keyframe(times1[0], hrdr.z);
        ksRotW1[0] = new Keyframe(times1[0], hrdr.w);

        ksRotX1[1] = new Keyframe(times1[1], hrr.x);
        ksRotY1[1] = new Keyframe(times1[1], hrr.y);
        ksRotZ1[1] = new Keyframe(times1[1], hrr.z);
        ksRotW1[1] = new Keyframe(times1[1], hrr.w);

        ksRotX1[2] = new Keyframe(times1[2], hrr.x);
        ksRotY1[2] = new Keyframe(times1[2], hrr.y);
        ksRotZ1[2] = new Keyframe(times1[2], hrr.z);
        ksRotW1[2] = new Keyframe(times1[2], hrr.w);

        ksRotX1[3] = new Keyframe(times1[3], hrur.x);
        ksRotY1[3] = new Keyframe(times1[3], hrur.y);
        ksRotZ1[3] = new Keyframe(times1[3], hrur.z);
        ksRotW1[3] = new Keyframe(times1[3], hrur.w);

        ksRotX1[4] = new Keyframe(times1[4], hrdr.x);
        ksRotY1[4] = new Keyframe(times1[4], hrdr.y);
        ksRotZ1[4] = new Keyframe(times1[4], hrdr.z);
        ksRotW1[4] = new Keyframe(times1[4], hrdr.w);

        ksRotX1[5] = new Keyframe(times1[5], hrr.x);
        ksRotY1[5] = new Keyframe(times1[5], hrr.y);
        ksRotZ1[5] = new Keyframe(times1[5], hrr.z);
        ksRotW1[5] = new Keyframe(times1[5], hrr.w);

        ksRotX1[6] = new Keyframe(times1[6], hrr.x);
        ksRotY1[6] = new Keyframe(times1[6], hrr.y);
        ksRotZ1[6] = new Keyframe(times1[6], hrr.z);
        ksRotW1[6] = new Keyframe(times1[6], hrr.w);

        ksRotX1[7] = new Keyframe(times1[7], hrur.x);
        ksRotY1[7] = new Keyframe(times1[7], hrur.y);
        ksRotZ1[7] = new Keyframe(times1[7], hrur.z);
        ksRotW1[7] = new Keyframe(times1[7], hrur.w);

        ksRotX1[8] = new Keyframe(times1[8], hrdr.x);
        ksRotY1[8] = new Keyframe(times1[8], hrdr.y);
        ksRotZ1[8] = new Keyframe(times1[8], hrdr.z);
        ksRotW1[8] = new Keyframe(times1[8], hrdr.w);

        ksRotX1[9] = new Keyframe(times1[9], hrr.x);
        ksRotY1[9] = new Keyframe(times1[9], hrr.y);
        ksRotZ1[9] = new Keyframe(times1[9], hrr.z);
        ksRotW1[9] = new Keyframe(times1[9], hrr.w);

        ksRotX1[10] = new Keyframe(times1[10], hrr.x);
        ksRotY1[10] = new Keyframe(times1[10], hrr.y);
        ksRotZ1[10] = new Keyframe(times1[10], hrr.z);
        ksRotW1[10] = new Keyframe(times1[10], hrr.w);

        ksRotX1[11] = new Keyframe(times1[11], hrur.x);
        ksRotY1[11] = new Keyframe(times1[11], hrur.y);
        ksRotZ1[11] = new Keyframe(times1[11], hrur.z);
        ksRotW1[11] = new Keyframe(times1[11], hrur.w);

        ksRotX1[12] = new Keyframe(times1[12], hrdr.x);
        ksRotY1[12] = new Keyframe(times1[12], hrdr.y);
        ksRotZ1[12] = new Keyframe(times1[12], hrdr.z);
        ksRotW1[12] = new Keyframe(times1[12], hrdr.w);

        ksRotX1[13] = new Keyframe(times1[13], hrr.x);
        ksRotY1[13] = new Keyframe(times1[13], hrr.y);
        ksRotZ1[13] = new Keyframe(times1[13], hrr.z);
        ksRotW1[13] = new Keyframe(times1[13], hrr.w);

        // A standalone pattern reaches hrur at 1.4 and hrdr at 1.5. Combine mode keeps those times
        // but takes both poses from CombineBeats.
        if (!CombineBeats.isCombine)
        {
            ksRotX1[14] = new Keyframe(times1[14], hrur.x);
            ksRotY1[14] = new Keyframe(times1[14], hrur.y);
            ksRotZ1[14] = new Keyframe(times1[14], hrur.z);
            ksRotW1[14] = new Keyframe(times1[14], hrur.w);

            ksRotX1[15] = new Keyframe(times1[15], hrdr.x);
            ksRotY1[15] = new Keyframe(times1[15], hrdr.y);
            ksRotZ1[15] = new Keyframe(times1[15], hrdr.z);
            ksRotW1[15] = new Keyframe(times1[15], hrdr.w);
        }
        else if (comb == 0)
        {
            // Position holds hpr from the start through 1.275, then moves to rightStickCombPOS by
            // 1.5.
            ksPosX1[0] = new Keyframe(times1[0], hpr.x);
            ksPosY1[0] = new Keyframe(times1[0], hpr.y);
            ksPosZ1[0] = new Keyframe(times1[0], hpr.z);
            ksPosX1[1] = new Keyframe(times1[13], hpr.x);
            ksPosY1[1] = new Keyframe(times1[13], hpr.y);
            ksPosZ1[1] = new Keyframe(times1[13], hpr.z);
            ksPosX1[2] = new Keyframe(times1[15], CombineBeats.rightStickCombPOS.x);
            ksPosY1[2] = new Keyframe(times1[15], CombineBeats.rightStickCombPOS.y);
            ksPosZ1[2] = new Keyframe(times1[15], CombineBeats.rightStickCombPOS.z);

            ksRotX1[14] = new Keyframe(times1[14], CombineBeats.rightStickCombFinishU.x);
            ksRotY1[14] = new Keyframe(times1[14], CombineBeats.rightStickCombFinishU.y);
            ksRotZ1[14] = new Keyframe(times1[14], CombineBeats.rightStickCombFinishU.z);
            ksRotW1[14] = new Keyframe(times1[14], CombineBeats.rightStickCombFinishU.w);

            ksRotX1[15] = new Keyframe(times1[15], CombineBeats.rightStickCombFinishD.x);
            ksRotY1[15] = new Keyframe(times1[15], CombineBeats.rightStickCombFinishD.y);
            ksRotZ1[15] = new Keyframe(times1[15], CombineBeats.rightStickCombFinishD.z);
            ksRotW1[15] = new Keyframe(times1[15], CombineBeats.rightStickCombFinishD.w);
        }
        else
        {
            // Later segments use the ...2 variants of the hand-off position and of the finish
            // poses.
            ksPosX1[0] = new Keyframe(times1[0], hpr.x);
            ksPosY1[0] = new Keyframe(times1[0], hpr.y);
            ksPosZ1[0] = new Keyframe(times1[0], hpr.z);
            ksPosX1[1] = new Keyframe(times1[13], hpr.x);
            ksPosY1[1] = new Keyframe(times1[13], hpr.y);
            ksPosZ1[1] = new Keyframe(times1[13], hpr.z);
            ksPosX1[2] = new Keyframe(times1[15], CombineBeats.rightStickCombPOS2.x);
            ksPosY1[2] = new Keyframe(times1[15], CombineBeats.rightStickCombPOS2.y);
            ksPosZ1[2] = new Keyframe(times1[15], CombineBeats.rightStickCombPOS2.z);

            ksRotX1[14] = new Keyframe(times1[14], CombineBeats.rightStickCombFinishU2.x);
            ksRotY1[14] = new Keyframe(times1[14], CombineBeats.rightStickCombFinishU2.y);
            ksRotZ1[14] = new Keyframe(times1[14], CombineBeats.rightStickCombFinishU2.z);
            ksRotW1[14] = new Keyframe(times1[14], CombineBeats.rightStickCombFinishU2.w);

            ksRotX1[15] = new Keyframe(times1[15], CombineBeats.rightStickCombFinishD2.x);
            ksRotY1[15] = new Keyframe(times1[15], CombineBeats.rightStickCombFinishD2.y);
            ksRotZ1[15] = new Keyframe(times1[15], CombineBeats.rightStickCombFinishD2.z);
            ksRotW1[15] = new Keyframe(times1[15], CombineBeats.rightStickCombFinishD2.w);
        }

        animControl.AssignRStickP1(ksRotX1, ksRotY1);
        animControl.AssignRStickP2(ksRotZ1, ksRotW1);
        animControl.AssignRStickPOS(ksPosX1, ksPosY1);
        animControl.AssignRStickPOS2(ksPosZ1);


        //KickRP
        if (CombineBeats.isCombine)
        {
            // 14 slots in combine mode, which adds slot 13; 13 slots for a standalone pattern.
            ksRotX2 = new Keyframe[14];
            ksRotY2 = new Keyframe[14];
            ksRotZ2 = new Keyframe[14];
            ksRotW2 = new Keyframe[14];
            
        }
        else
        {
            ksRotX2 = new Keyframe[13];
            ksRotY2 = new Keyframe[13];
            ksRotZ2 = new Keyframe[13];
            ksRotW2 = new Keyframe[13];
        }

        // Times shared by both right-side keyframe sets. RPD lands on 0, 0.187, 0.75 and 0.937,
        // the four Full kicks composited with 1f. RPU is keyed before and after each of those, and
        // slot 12 at 1.5 closes the pattern. Index 13 is excluded from the shift.
        float[] timesKickRP = new float[14] { 0f, 0.07f, 0.137f, 0.187f, 0.257f, 0.7f, 0.75f, 0.82f, 0.887f, 0.937f, 1.007f, 1.45f, 1.5f, comb * CombineBeats.totalToCombine};

        if (comb != 0)
        {
            for (int i = 0; i < (timesKickRP.Length - 1); i++)
            {
                timesKickRP[i] = timesKickRP[i] + comb;
            }
            // With an offset, slot 13 keys RPU at time 0, so the pose rests on RPU until the
            // pattern begins.
            ksRotX2[13] = new Keyframe(0f, RPU.x);
            ksRotY2[13] = new Keyframe(0f, RPU.y);
            ksRotZ2[13] = new Keyframe(0f, RPU.z);
            ksRotW2[13] = new Keyframe(0f, RPU.w);
        }


        // First combined segment: slot 13 gets RPD at timesKickRP[13], which is 0 × totalToCombine
        // = 0 here.
        if (CombineBeats.isCombine && comb == 0f)
        {
            ksRotX2[13] = new Keyframe(timesKickRP[13], RPD.x);
            ksRotY2[13] = new Keyframe(timesKickRP[13], RPD.y);
            ksRotZ2[13] = new Keyframe(timesKickRP[13], RPD.z);
            ksRotW2[13] = new Keyframe(timesKickRP[13], RPD.w);
        }

        ksRotX2[0] = new Keyframe(timesKickRP[0], RPD.x);
        ksRotY2[0] = new Keyframe(timesKickRP[0], RPD.y);
        ksRotZ2[0] = new Keyframe(timesKickRP[0], RPD.z);
        ksRotW2[0] = new Keyframe(timesKickRP[0], RPD.w);

        ksRotX2[1] = new Keyframe(timesKickRP[1], RPU.x);
        ksRotY2[1] = new Keyframe(timesKickRP[1], RPU.y);
        ksRotZ2[1] = new Keyframe(timesKickRP[1], RPU.z);
        ksRotW2[1] = new Keyframe(timesKickRP[1], RPU.w);

        ksRotX2[2] = new Keyframe(timesKickRP[2], RPU.x);
        ksRotY2[2] = new Keyframe(timesKickRP[2], RPU.y);
        ksRotZ2[2] = new Keyframe(timesKickRP[2], RPU.z);
        ksRotW2[2] = new Keyframe(timesKickRP[2], RPU.w);

        ksRotX2[3] = new Keyframe(timesKickRP[3], RPD.x);
        ksRotY2[3] = new Keyframe(timesKickRP[3], RPD.y);
        ksRotZ2[3] = new Keyframe(timesKickRP[3], RPD.z);
        ksRotW2[3] = new Keyframe(timesKickRP[3], RPD.w);

        ksRotX2[4] = new Keyframe(timesKickRP[4], RPU.x);
        ksRotY2[4] = new Keyframe(timesKickRP[4], RPU.y);
        ksRotZ2[4] = new Keyframe(timesKickRP[4], RPU.z);
        ksRotW2[4] = new Keyframe(timesKickRP[4], RPU.w);

        ksRotX2[5] = new Keyframe(timesKickRP[5], RPU.x);
        ksRotY2[5] = new Keyframe(timesKickRP[5], RPU.y);
        ksRotZ2[5] = new Keyframe(timesKickRP[5], RPU.z);
        ksRotW2[5] = new Keyframe(timesKickRP[5], RPU.w);

        ksRotX2[6] = new Keyframe(timesKickRP[6], RPD.x);
        ksRotY2[6] = new Keyframe(timesKickRP[6], RPD.y);
        ksRotZ2[6] = new Keyframe(timesKickRP[6], RPD.z);
        ksRotW2[6] = new Keyframe(timesKickRP[6], RPD.w);

        ksRotX2[7] = new Keyframe(timesKickRP[7], RPU.x);
        ksRotY2[7] = new Keyframe(timesKickRP[7], RPU.y);
        ksRotZ2[7] = new Keyframe(timesKickRP[7], RPU.z);
        ksRotW2[7] = new Keyframe(timesKickRP[7], RPU.w);

        ksRotX2[8] = new Keyframe(timesKickRP[8], RPU.x);
        ksRotY2[8] = new Keyframe(timesKickRP[8], RPU.y);
        ksRotZ2[8] = new Keyframe(timesKickRP[8], RPU.z);
        ksRotW2[8] = new Keyframe(timesKickRP[8], RPU.w);

        ksRotX2[9] = new Keyframe(timesKickRP[9], RPD.x);
        ksRotY2[9] = new Keyframe(timesKickRP[9], RPD.y);
        ksRotZ2[9] = new Keyframe(timesKickRP[9], RPD.z);
        ksRotW2[9] = new Keyframe(timesKickRP[9], RPD.w);

        ksRotX2[10] = new Keyframe(timesKickRP[10], RPU.x);
        ksRotY2[10] = new Keyframe(timesKickRP[10], RPU.y);
        ksRotZ2[10] = new Keyframe(timesKickRP[10], RPU.z);
        ksRotW2[10] = new Keyframe(timesKickRP[10], RPU.w);

        ksRotX2[11] = new Keyframe(timesKickRP[11], RPU.x);
        ksRotY2[11] = new Keyframe(timesKickRP[11], RPU.y);
        ksRotZ2[11] = new Keyframe(timesKickRP[11], RPU.z);
        ksRotW2[11] = new Keyframe(timesKickRP[11], RPU.w);

        // kdR picks the closing pose at 1.5: RPD if set, RPU if not. It is shared static state
        // that Start sets to true at the end, so the next pattern closes on RPD unless kdR is
        // changed in between.
        if (CombineBeats.kdR)
        {
            ksRotX2[12] = new Keyframe(timesKickRP[12], RPD.x);
            ksRotY2[12] = new Keyframe(timesKickRP[12], RPD.y);
            ksRotZ2[12] = new Keyframe(timesKickRP[12], RPD.z);
            ksRotW2[12] = new Keyframe(timesKickRP[12], RPD.w);
        }
        else
        {
            ksRotX2[12] = new Keyframe(timesKickRP[12], RPU.x);
            ksRotY2[12] = new Keyframe(timesKickRP[12], RPU.y);
            ksRotZ2[12] = new Keyframe(timesKickRP[12], RPU.z);
            ksRotW2[12] = new Keyframe(timesKickRP[12], RPU.w);
        }

        // A standalone pattern always closes on RPD, overriding the kdR choice just made.
        if (!CombineBeats.isCombine)
        {
            ksRotX2[12] = new Keyframe(timesKickRP[12], RPD.x);
            ksRotY2[12] = new Keyframe(timesKickRP[12], RPD.y);
            ksRotZ2[12] = new Keyframe(timesKickRP[12], RPD.z);
            ksRotW2[12] = new Keyframe(timesKickRP[12], RPD.w);
        }

        animControl.AssignKickRP1(ksRotX2, ksRotY2);
        animControl.AssignKickRP2(ksRotZ2, ksRotW2);

        //KickRB
        if (CombineBeats.isCombine)
        {
            // Same layout and sizes as the ksRot*2 arrays, with RBU and RBD in place of RPU and
            // RPD.
            ksRotX3 = new Keyframe[14];
            ksRotY3 = new Keyframe[14];
            ksRotZ3 = new Keyframe[14];
            ksRotW3 = new Keyframe[14];
        }
        else
        {
            ksRotX3 = new Keyframe[13];
            ksRotY3 = new Keyframe[13];
            ksRotZ3 = new Keyframe[13];
            ksRotW3 = new Keyframe[13];
        }

        // No shift loop here: timesKickRP was already shifted above, so both right-side sets share
        // identical times.
        if (comb != 0)
        {
            ksRotX3[13] = new Keyframe(0f, RBU.x);
            ksRotY3[13] = new Keyframe(0f, RBU.y);
            ksRotZ3[13] = new Keyframe(0f, RBU.z);
            ksRotW3[13] = new Keyframe(0f, RBU.w);
        }

        if (CombineBeats.isCombine && comb == 0f)
        {
            ksRotX3[13] = new Keyframe(timesKickRP[13], RBD.x);
            ksRotY3[13] = new Keyframe(timesKickRP[13], RBD.y);
            ksRotZ3[13] = new Keyframe(timesKickRP[13], RBD.z);
            ksRotW3[13] = new Keyframe(timesKickRP[13], RBD.w);
        }

        ksRotX3[0] = new Keyframe(timesKickRP[0], RBD.x);
        ksRotY3[0] = new Keyframe(timesKickRP[0], RBD.y);
        ksRotZ3[0] = new Keyframe(timesKickRP[0], RBD.z);
        ksRotW3[0] = new Keyframe(timesKickRP[0], RBD.w);

        ksRotX3[1] = new Keyframe(timesKickRP[1], RBU.x);
        ksRotY3[1] = new Keyframe(timesKickRP[1], RBU.y);
        ksRotZ3[1] = new Keyframe(timesKickRP[1], RBU.z);
        ksRotW3[1] = new Keyframe(timesKickRP[1], RBU.w);

        ksRotX3[2] = new Keyframe(timesKickRP[2], RBU.x);
        ksRotY3[2] = new Keyframe(timesKickRP[2], RBU.y);
        ksRotZ3[2] = new Keyframe(timesKickRP[2], RBU.z);
        ksRotW3[2] = new Keyframe(timesKickRP[2], RBU.w);

        ksRotX3[3] = new Keyframe(timesKickRP[3], RBD.x);
        ksRotY3[3] = new Keyframe(timesKickRP[3], RBD.y);
        ksRotZ3[3] = new Keyframe(timesKickRP[3], RBD.z);
        ksRotW3[3] = new Keyframe(timesKickRP[3], RBD.w);

        ksRotX3[4] = new Keyframe(timesKickRP[4], RBU.x);
        ksRotY3[4] = new Keyframe(timesKickRP[4], RBU.y);
        ksRotZ3[4] = new Keyframe(timesKickRP[4], RBU.z);
        ksRotW3[4] = new Keyframe(timesKickRP[4], RBU.w);

        ksRotX3[5] = new Keyframe(timesKickRP[5], RBU.x);
        ksRotY3[5] = new Keyframe(timesKickRP[5], RBU.y);
        ksRotZ3[5] = new Keyframe(timesKickRP[5], RBU.z);
        ksRotW3[5] = new Keyframe(timesKickRP[5], RBU.w);

        ksRotX3[6] = new Keyframe(timesKickRP[6], RBD.x);
        ksRotY3[6] = new Keyframe(timesKickRP[6], RBD.y);
        ksRotZ3[6] = new Keyframe(timesKickRP[6], RBD.z);
        ksRotW3[6] = new Keyframe(timesKickRP[6], RBD.w);

        ksRotX3[7] = new Keyframe(timesKickRP[7], RBU.x);
        ksRotY3[7] = new Keyframe(timesKickRP[7], RBU.y);
        ksRotZ3[7] = new Keyframe(timesKickRP[7], RBU.z);
        ksRotW3[7] = new Keyframe(timesKickRP[7], RBU.w);

        ksRotX3[8] = new Keyframe(timesKickRP[8], RBU.x);
        ksRotY3[8] = new Keyframe(timesKickRP[8], RBU.y);
        ksRotZ3[8] = new Keyframe(timesKickRP[8], RBU.z);
        ksRotW3[8] = new Keyframe(timesKickRP[8], RBU.w);

        ksRotX3[9] = new Keyframe(timesKickRP[9], RBD.x);
        ksRotY3[9] = new Keyframe(timesKickRP[9], RBD.y);
        ksRotZ3[9] = new Keyframe(timesKickRP[9], RBD.z);
        ksRotW3[9] = new Keyframe(timesKickRP[9], RBD.w);

        ksRotX3[10] = new Keyframe(timesKickRP[10], RBU.x);
        ksRotY3[10] = new Keyframe(timesKickRP[10], RBU.y);
        ksRotZ3[10] = new Keyframe(timesKickRP[10], RBU.z);
        ksRotW3[10] = new Keyframe(timesKickRP[10], RBU.w);

        ksRotX3[11] = new Keyframe(timesKickRP[11], RBU.x);
        ksRotY3[11] = new Keyframe(timesKickRP[11], RBU.y);
        ksRotZ3[11] = new Keyframe(timesKickRP[11], RBU.z);
        ksRotW3[11] = new Keyframe(timesKickRP[11], RBU.w);

        // Same kdR rule and standalone override as the ksRot*2 arrays.
        if (CombineBeats.kdR)
        {
            ksRotX3[12] = new Keyframe(timesKickRP[12], RBD.x);
            ksRotY3[12] = new Keyframe(timesKickRP[12], RBD.y);
            ksRotZ3[12] = new Keyframe(timesKickRP[12], RBD.z);
            ksRotW3[12] = new Keyframe(timesKickRP[12], RBD.w);
        }
        else
        {
            ksRotX3[12] = new Keyframe(timesKickRP[12], RBU.x);
            ksRotY3[12] = new Keyframe(timesKickRP[12], RBU.y);
            ksRotZ3[12] = new Keyframe(timesKickRP[12], RBU.z);
            ksRotW3[12] = new Keyframe(timesKickRP[12], RBU.w);
        }

        if (!CombineBeats.isCombine)
        {
            ksRotX3[12] = new Keyframe(timesKickRP[12], RBD.x);
            ksRotY3[12] = new Keyframe(timesKickRP[12], RBD.y);
            ksRotZ3[12] = new Keyframe(timesKickRP[12], RBD.z);
            ksRotW3[12] = new Keyframe(timesKickRP[12], RBD.w);
        }

        animControl.AssignKickRB1(ksRotX3, ksRotY3);
        animControl.AssignKickRB2(ksRotZ3, ksRotW3);

        //KickP
        if (CombineBeats.isCombine)
        {
            // 9 slots in combine mode, which adds slot 8; 8 slots for a standalone pattern.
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
        // The left set goes to LPD at 0.843 and 1.031, the two Full kicks composited with 0.6. It
        // holds LPU from 0 to 0.793. Index 8 is excluded from the shift.
        float[] timesKickLP = new float[9] { 0f, 0.793f, 0.843f, 0.913f, 0.981f, 1.031f, 1.101f, 1.500f, comb * CombineBeats.totalToCombine};
        if (comb != 0)
        {
            for (int i = 0; i < (timesKickLP.Length - 1); i++)
            {
                timesKickLP[i] = timesKickLP[i] + comb;
            }
            // Lead-in LPU at time 0, stored in the last slot.
            ksRotX4[8] = new Keyframe(0f, LPU.x);
            ksRotY4[8] = new Keyframe(0f, LPU.y);
            ksRotZ4[8] = new Keyframe(0f, LPU.z);
            ksRotW4[8] = new Keyframe(0f, LPU.w);
        }

        // First combined segment: slot 8 is LPU at comb × totalToCombine, which is 0 here.
        if (CombineBeats.isCombine && comb == 0f)
        {
            ksRotX4[8] = new Keyframe(timesKickLP[8], LPU.x);
            ksRotY4[8] = new Keyframe(timesKickLP[8], LPU.y);
            ksRotZ4[8] = new Keyframe(timesKickLP[8], LPU.z);
            ksRotW4[8] = new Keyframe(timesKickLP[8], LPU.w);
        }

        ksRotX4[0] = new Keyframe(timesKickLP[0], LPU.x);
        ksRotY4[0] = new Keyframe(timesKickLP[0], LPU.y);
        ksRotZ4[0] = new Keyframe(timesKickLP[0], LPU.z);
        ksRotW4[0] = new Keyframe(timesKickLP[0], LPU.w);

        ksRotX4[1] = new Keyframe(timesKickLP[1], LPU.x);
        ksRotY4[1] = new Keyframe(timesKickLP[1], LPU.y);
        ksRotZ4[1] = new Keyframe(timesKickLP[1], LPU.z);
        ksRotW4[1] = new Keyframe(timesKickLP[1], LPU.w);

        ksRotX4[2] = new Keyframe(timesKickLP[2], LPD.x);
        ksRotY4[2] = new Keyframe(timesKickLP[2], LPD.y);
        ksRotZ4[2] = new Keyframe(timesKickLP[2], LPD.z);
        ksRotW4[2] = new Keyframe(timesKickLP[2], LPD.w);

        ksRotX4[3] = new Keyframe(timesKickLP[3], LPU.x);
        ksRotY4[3] = new Keyframe(timesKickLP[3], LPU.y);
        ksRotZ4[3] = new Keyframe(timesKickLP[3], LPU.z);
        ksRotW4[3] = new Keyframe(timesKickLP[3], LPU.w);

        ksRotX4[4] = new Keyframe(timesKickLP[4], LPU.x);
        ksRotY4[4] = new Keyframe(timesKickLP[4], LPU.y);
        ksRotZ4[4] = new Keyframe(timesKickLP[4], LPU.z);
        ksRotW4[4] = new Keyframe(timesKickLP[4], LPU.w);

        ksRotX4[5] = new Keyframe(timesKickLP[5], LPD.x);
        ksRotY4[5] = new Keyframe(timesKickLP[5], LPD.y);
        ksRotZ4[5] = new Keyframe(timesKickLP[5], LPD.z);
        ksRotW4[5] = new Keyframe(timesKickLP[5], LPD.w);

        ksRotX4[6] = new Keyframe(timesKickLP[6], LPU.x);
        ksRotY4[6] = new Keyframe(timesKickLP[6], LPU.y);
        ksRotZ4[6] = new Keyframe(timesKickLP[6], LPU.z);
        ksRotW4[6] = new Keyframe(timesKickLP[6], LPU.w);

        // kdL picks the closing pose at 1.5. Start clears kdL at the end, so by default the next
        // pattern closes on LPU.
        if (CombineBeats.kdL)
        {
            ksRotX4[7] = new Keyframe(timesKickLP[7], LPD.x);
            ksRotY4[7] = new Keyframe(timesKickLP[7], LPD.y);
            ksRotZ4[7] = new Keyframe(timesKickLP[7], LPD.z);
            ksRotW4[7] = new Keyframe(timesKickLP[7], LPD.w);
        }
        else
        {
            ksRotX4[7] = new Keyframe(timesKickLP[7], LPU.x);
            ksRotY4[7] = new Keyframe(timesKickLP[7], LPU.y);
            ksRotZ4[7] = new Keyframe(timesKickLP[7], LPU.z);
            ksRotW4[7] = new Keyframe(timesKickLP[7], LPU.w);
        }

        animControl.AssignKickLP1(ksRotX4, ksRotY4);
        animControl.AssignKickLP2(ksRotZ4, ksRotW4);

        //KickLb
        if (CombineBeats.isCombine)
        {
            // The ksRot*5 arrays mirror the ksRot*4 arrays, with LBU and LBD in place of LPU and
            // LPD.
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
        // Reuses the already shifted timesKickLP, so no second shift is applied.
        if (comb != 0)
        {
            ksRotX5[8] = new Keyframe(0f, LBU.x);
            ksRotY5[8] = new Keyframe(0f, LBU.y);
            ksRotZ5[8] = new Keyframe(0f, LBU.z);
            ksRotW5[8] = new Keyframe(0f, LBU.w);
        }

        if (CombineBeats.isCombine && comb == 0f)
        {
            ksRotX5[8] = new Keyframe(timesKickLP[8], LBU.x);
            ksRotY5[8] = new Keyframe(timesKickLP[8], LBU.y);
            ksRotZ5[8] = new Keyframe(timesKickLP[8], LBU.z);
            ksRotW5[8] = new Keyframe(timesKickLP[8], LBU.w);
        }

        ksRotX5[0] = new Keyframe(timesKickLP[0], LBU.x);
        ksRotY5[0] = new Keyframe(timesKickLP[0], LBU.y);
        ksRotZ5[0] = new Keyframe(timesKickLP[0], LBU.z);
        ksRotW5[0] = new Keyframe(timesKickLP[0], LBU.w);

        ksRotX5[1] = new Keyframe(timesKickLP[1], LBU.x);
        ksRotY5[1] = new Keyframe(timesKickLP[1], LBU.y);
        ksRotZ5[1] = new Keyframe(timesKickLP[1], LBU.z);
        ksRotW5[1] = new Keyframe(timesKickLP[1], LBU.w);

        ksRotX5[2] = new Keyframe(timesKickLP[2], LBD.x);
        ksRotY5[2] = new Keyframe(timesKickLP[2], LBD.y);
        ksRotZ5[2] = new Keyframe(timesKickLP[2], LBD.z);
        ksRotW5[2] = new Keyframe(timesKickLP[2], LBD.w);

        ksRotX5[3] = new Keyframe(timesKickLP[3], LBU.x);
        ksRotY5[3] = new Keyframe(timesKickLP[3], LBU.y);
        ksRotZ5[3] = new Keyframe(timesKickLP[3], LBU.z);
        ksRotW5[3] = new Keyframe(timesKickLP[3], LBU.w);

        ksRotX5[4] = new Keyframe(timesKickLP[4], LBU.x);
        ksRotY5[4] = new Keyframe(timesKickLP[4], LBU.y);
        ksRotZ5[4] = new Keyframe(timesKickLP[4], LBU.z);
        ksRotW5[4] = new Keyframe(timesKickLP[4], LBU.w);

        ksRotX5[5] = new Keyframe(timesKickLP[5], LBD.x);
        ksRotY5[5] = new Keyframe(timesKickLP[5], LBD.y);
        ksRotZ5[5] = new Keyframe(timesKickLP[5], LBD.z);
        ksRotW5[5] = new Keyframe(timesKickLP[5], LBD.w);

        ksRotX5[6] = new Keyframe(timesKickLP[6], LBU.x);
        ksRotY5[6] = new Keyframe(timesKickLP[6], LBU.y);
        ksRotZ5[6] = new Keyframe(timesKickLP[6], LBU.z);
        ksRotW5[6] = new Keyframe(timesKickLP[6], LBU.w);

        if (CombineBeats.kdL)
        {
            ksRotX5[7] = new Keyframe(timesKickLP[7], LBD.x);
            ksRotY5[7] = new Keyframe(timesKickLP[7], LBD.y);
            ksRotZ5[7] = new Keyframe(timesKickLP[7], LBD.z);
            ksRotW5[7] = new Keyframe(timesKickLP[7], LBD.w);
        }
        else
        {
            ksRotX5[7] = new Keyframe(timesKickLP[7], LBU.x);
            ksRotY5[7] = new Keyframe(timesKickLP[7], LBU.y);
            ksRotZ5[7] = new Keyframe(timesKickLP[7], LBU.z);
            ksRotW5[7] = new Keyframe(timesKickLP[7], LBU.w);
        }

        animControl.AssignKickLB1(ksRotX5, ksRotY5);
        animControl.AssignKickLB2(ksRotZ5, ksRotW5);

        // Static flags left for the next pattern: its right sets close on their D poses and its
        // left sets on their U poses, unless the flags are changed between patterns.
        CombineBeats.kdR = true;
        CombineBeats.kdL = false;

        // Called only after every Assign call above, once all curves and keyframe sets are in
        // place.
        animControl.AnimInfoReceived();                
    }

    /// <summary>
    /// Points SSref.PCMAll at PCMBuffer, then composites kicks, snares and hi-hats onto three
    /// tracks (plain, A and B), each time shifted by timeBeinningF. The animation keys in Start are
    /// built around these hit times.
    /// </summary>
    private void Full()
    {
        // Each pattern method re-points PCMAll first. Start calls Full, Half, Third in that order,
        // so PCMAll is left on PCMBuffer2 when Start continues.
        SSref.PCMAll = SSref.PCMBuffer;
        // Six kicks: the fourth and sixth get 0.6 as the second argument, the rest get 1. Example:
        // comb 3 puts the kicks at 3, 3.187, 3.75, 3.843, 3.937 and 4.031.
        float[] _Kick = new float[6] { 0f, 0.187f, 0.75f, 0.843f, 0.937f, 1.031f };
        float comb = CombineBeats.timeBeinningF;
        if (comb != 0)
        {
            for(int i = 0; i < _Kick.Length; i++)
            {
                _Kick[i] = _Kick[i] + comb;
            }
        }
        SSref.CompositeSampleOntoTrack(_Kick[0], 1f);
        SSref.CompositeSampleOntoTrack(_Kick[1], 1f);
        SSref.CompositeSampleOntoTrack(_Kick[2], 1f);
        SSref.CompositeSampleOntoTrack(_Kick[3], 0.6f);
        SSref.CompositeSampleOntoTrack(_Kick[4], 1f);
        SSref.CompositeSampleOntoTrack(_Kick[5], 0.6f);

        //Snare
        float[] _Snare = new float[2] { 0.375f, 1.125f };

        // Two snares, at 0.375 and 1.125, both passed 1.
        if (comb != 0)
        {
            for(int i = 0; i < _Snare.Length; i++)
            {
                _Snare[i] = _Snare[i] + comb;
            }
        }
        SSref.CompositeSampleOntoTrackA(_Snare[0], 1f);
        SSref.CompositeSampleOntoTrackA(_Snare[1], 1f);

        //HiHat
        float[] _Hiss = new float[4] { 0f, 0.375f, 0.75f, 1.125f };
        // Four hi-hats, one every 0.375 s, all passed 0.7.
        if (comb != 0)
        {
            for(int i = 0; i < _Hiss.Length; i++)
            {
                _Hiss[i] = _Hiss[i] + comb;
            }
        }
        SSref.CompositeSampleOntoTrackB(_Hiss[0], 0.7f);
        SSref.CompositeSampleOntoTrackB(_Hiss[1], 0.7f);
        SSref.CompositeSampleOntoTrackB(_Hiss[2], 0.7f);
        SSref.CompositeSampleOntoTrackB(_Hiss[3], 0.7f);
    }

    /// <summary>
    /// Same hits as Full with every time scaled by about 4/3: 0.187 becomes 0.25, 0.75 becomes 1,
    /// and 1.031 becomes 1.375. It goes through PCMBuffer2 and the ...2 track methods.
    /// </summary>
    private void Third()
    {
        SSref.PCMAll = SSref.PCMBuffer2;
        //Kick
        float[] _Kick = new float[6] { 0f, 0.25f, 1f, 1.125f, 1.25f, 1.375f };
        // Third reads timeBeinningT rather than timeBeinningF, so each time scale has its own
        // start offset inside a combination.
        float comb = CombineBeats.timeBeinningT;
        if (comb != 0)
        {
            for (int i = 0; i < _Kick.Length; i++)
            {
                _Kick[i] = _Kick[i] + comb;
            }
        }
        SSref.CompositeSampleOntoTrack2(_Kick[0], 1f);
        SSref.CompositeSampleOntoTrack2(_Kick[1], 1f);
        SSref.CompositeSampleOntoTrack2(_Kick[2], 1f);
        SSref.CompositeSampleOntoTrack2(_Kick[3], 0.6f);
        SSref.CompositeSampleOntoTrack2(_Kick[4], 1f);
        SSref.CompositeSampleOntoTrack2(_Kick[5], 0.6f);

        //Snare
        float[] _Snare = new float[2] { 0.5f, 1.5f };

        if (comb != 0)
        {
            for (int i = 0; i < _Snare.Length; i++)
            {
                _Snare[i] = _Snare[i] + comb;
            }
        }
        SSref.CompositeSampleOntoTrack2A(_Snare[0], 1f);
        SSref.CompositeSampleOntoTrack2A(_Snare[1], 1f);

        //HiHat
        float[] _Hiss = new float[4] { 0f, 0.5f, 1f, 1.5f };
        if (comb != 0)
        {
            for (int i = 0; i < _Hiss.Length; i++)
            {
                _Hiss[i] = _Hiss[i] + comb;
            }
        }
        SSref.CompositeSampleOntoTrack2B(_Hiss[0], 0.7f);
        SSref.CompositeSampleOntoTrack2B(_Hiss[1], 0.7f);
        SSref.CompositeSampleOntoTrack2B(_Hiss[2], 0.7f);
        SSref.CompositeSampleOntoTrack2B(_Hiss[3], 0.7f);
    }

    /// <summary>
    /// Same hits as Full at double length: 0.187 becomes 0.375, and 1.031 becomes 2.062. It goes
    /// through PCMBuffer3 and the ...3 track methods, with the timeBeinningH offset.
    /// </summary>
    private void Half()
    {
        SSref.PCMAll = SSref.PCMBuffer3;
        //Kick
        float[] _Kick = new float[6] { 0f, 0.375f, 1.5f, 1.687f, 1.875f, 2.062f };
        float comb = CombineBeats.timeBeinningH;
        if (comb != 0)
        {
            for (int i = 0; i < _Kick.Length; i++)
            {
                _Kick[i] = _Kick[i] + comb;
            }
        }
        SSref.CompositeSampleOntoTrack3(_Kick[0], 1f);
        SSref.CompositeSampleOntoTrack3(_Kick[1], 1f);
        SSref.CompositeSampleOntoTrack3(_Kick[2], 1f);
        SSref.CompositeSampleOntoTrack3(_Kick[3], 0.6f);
        SSref.CompositeSampleOntoTrack3(_Kick[4], 1f);
        SSref.CompositeSampleOntoTrack3(_Kick[5], 0.6f);

        //Snare
        float[] _Snare = new float[2] { 0.75f, 2.25f };

        if (comb != 0)
        {
            for (int i = 0; i < _Snare.Length; i++)
            {
                _Snare[i] = _Snare[i] + comb;
            }
        }
        SSref.CompositeSampleOntoTrack3A(_Snare[0], 1f);
        SSref.CompositeSampleOntoTrack3A(_Snare[1], 1f);

        //HiHat
        float[] _Hiss = new float[4] { 0f, 0.75f, 1.5f, 2.25f };
        if (comb != 0)
        {
            for (int i = 0; i < _Hiss.Length; i++)
            {
                _Hiss[i] = _Hiss[i] + comb;
            }
        }
        SSref.CompositeSampleOntoTrack3B(_Hiss[0], 0.7f);
        SSref.CompositeSampleOntoTrack3B(_Hiss[1], 0.7f);
        SSref.CompositeSampleOntoTrack3B(_Hiss[2], 0.7f);
        SSref.CompositeSampleOntoTrack3B(_Hiss[3], 0.7f);

        // Invoke by name defers Assign by 0.05 s. The string must match the method name exactly;
        // renaming Assign without updating it leaves the call with nothing to run.
        base.Invoke("Assign", 0.05f);
    }

    /// <summary>
    /// Mirrors Awake: only a standalone pattern calls SSref with 0, TrackDurAssign there and Assign
    /// here. In combine mode, animControl.AudioCreated is called instead.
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
