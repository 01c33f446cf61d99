/*
 * Builds one drum pattern twice, once as audio and once as animation. Full, Half and Third place
 * hit samples onto three sets of tracks. The Half times are the Full times doubled and the Third
 * times are the Full times scaled by 4/3. Start turns the Full-speed times into AnimationCurves
 * and quaternion Keyframe arrays and hands them to animControl. Every time list can be shifted by
 * a start offset read from CombineBeats. When CombineBeats.isCombine is set, extra keys hold each
 * part still before the offset and carry the sticks and pedals to the combine poses at the end.
 * Awake runs before Start and sets flags, calls Set() and stores rest poses; Start ends with
 * animControl.AnimInfoReceived(), and Assign runs 0.05 s after Half through Invoke.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Uses members inherited from BaseFillsNew, namely SSref, Set, the pose quaternions and positions,
/// and the ks* Keyframe arrays. It reads and overwrites them. This class itself declares only the
/// six curves, the two peak heights and animControl.
/// </summary>
public class RoadRoller : BaseFillsNew
{
    /// <summary>
    /// Start and Assign call this reference directly, so it must point at an AnimationControl
    /// before Start runs. It receives every curve and keyframe array built here and the
    /// AnimInfoReceived and AudioCreated notifications.
    /// </summary>
    public AnimationControl animControl;

    /// <summary>
    /// The six curves form three pairs that share key times: curve and curve90 for kick, curve1 and
    /// curve10 for snare, curve2 and curve20 for hihat. The first curve of each pair peaks at 1 and
    /// the second at z or x. Only Start adds keys to them.
    /// </summary>
    AnimationCurve curve = new AnimationCurve();
    AnimationCurve curve90 = new AnimationCurve();
    AnimationCurve curve1 = new AnimationCurve();
    AnimationCurve curve10 = new AnimationCurve();
    AnimationCurve curve2 = new AnimationCurve();
    AnimationCurve curve20 = new AnimationCurve();

    /// <summary>
    /// Peak value of curve90 on each kick hit, in place of the 1 used by curve. Inside Third a
    /// local array also named z hides this field.
    /// </summary>
    float z = 0.04f;
    /// <summary>
    /// Peak value of curve10 and curve20 on snare and hihat hits. Inside Third a local array named
    /// x hides this field in the same way.
    /// </summary>
    float x = 0.05f;

    /// <summary>
    /// Unity calls Awake before Start on the same object. So the flags, the Set() call and the rest
    /// poses stored here are in place when Start reads the same pose fields to build keyframes.
    /// </summary>
    void Awake()
    {
        //initialise track durations
        if (!CombineBeats.isCombine)
            SSref.TrackDurAssign(0);

        // Raises the static used-flags for every part this pattern animates: kick, snare, hihat,
        // both sticks and both 3D kick pedals. This method never lowers any of them.
        KickAnim.isKick = true;
        SnareAnim.isSnare = true;
        HihatAnim.isHihat = true;
        RightStickAnimationScript.isRstickUsed = true;
        LeftStickAnimationScript.isLstickUsed = true;

        KickThreeDAnimL.isKickL = true;
        KickThreeDAnimR.isKickR = true;

        // Runs before spl, srl, hpr, hrur and the pedal quaternions are copied below, and before
        // Start builds keyframes from those same fields.
        Set();

        // The rest poses are stored only when the Full-speed offset is exactly 0, that is, when
        // this pattern starts at the very beginning. With any other offset this method leaves the
        // static start poses unchanged.
        if (CombineBeats.timeBeinningF == 0f)
        {
            //set rest pos
            LeftStickAnimationScript.LSstartingPos = spl;
            LeftStickAnimationScript.LSstartingRot = srl;

            // The right stick's starting rotation is hrur, the same rotation Start keys at bb[2],
            // bb[5] and bb[8].
            RightStickAnimationScript.RSstartingPos = hpr;
            RightStickAnimationScript.RSstartingRot = hrur;

            // Each pedal starts from its U rotation: LPU, LBU, RPU and RBU. These are the values
            // the pedal keyframes in Start hold between hits, so an animation starting here begins
            // from a matching pose.
            ManagerN.kpLStartRot = LPU;
            ManagerN.kbLStartRot = LBU;
            ManagerN.kpRStartRot = RPU;
            ManagerN.kbRStartRot = RBU;
        }
    }

    // Use this for initialization
    void Start()
    {
        //use isCombine when using the combine variable script to determaine beats to be combined
        Full();
        // Full, Half and Third each reassign SSref.PCMAll just before compositing their own hits,
        // so each assignment must stay ahead of its own composite calls. Half also schedules
        // Assign, which fires 0.05 s later, after Start has given animControl all its data.
        Half();
        Third();

        // Start offset in seconds for the Full-speed pattern. Every animation time list below is
        // shifted by it, so the animation lines up with the samples Full placed at b[] + comb.
        float comb = CombineBeats.timeBeinningF;

        //kick animations for cube pedals
        float[] t = new float[30];//list of times;
        // Each kick hit is four keys valued 1, 1, 0, 0. The curve rises during the 0.02 s before
        // the first key, holds its peak for 0.02 s (0.04 s for the hit at 0.75), falls over the
        // next 0.02 s and then stays at 0. The peaks start exactly on the Full kick-track times 0,
        // 0.125, 0.625, 0.75, 0.875, 1.0 and 1.25.
        t[0] = 0f;
        t[1] = 0.02f;
        t[2] = 0.04f;

        t[3] = 0.105f;
        t[4] = 0.125f;
        t[5] = 0.145f;
        t[6] = 0.165f;

        t[7] = 0.605f;
        t[8] = 0.625f;
        t[9] = 0.645f;
        t[10] = 0.665f;

        t[11] = 0.73f;
        t[12] = 0.75f;
        t[13] = 0.79f;
        t[14] = 0.81f;

        t[15] = 0.855f;
        t[16] = 0.875f;
        t[17] = 0.895f;
        t[18] = 0.915f;

        t[19] = 0.98f;
        t[20] = 1f;
        t[21] = 1.02f;
        t[22] = 1.04f;

        t[23] = 1.23f;
        t[24] = 1.25f;
        t[25] = 1.27f;
        t[26] = 1.29f;
        // Closing zero at 1.5 s. The snare, hihat and stick lists also end at 1.5 s, so all parts
        // finish together.
        t[27] = 1.5f;

        // This key is only added when combining: a flat zero at 1.5 s per combined pattern. For
        // example, it lands at 3.0 s when CombineBeats.totalToCombine is 2. The offset loop below
        // does not shift it.
        t[28] = 1.5f * CombineBeats.totalToCombine;
        // Last key of the lead-in. With comb = 1.5 it lies at 1.48, so the curve stays at 0 from
        // time 0 until 0.02 s before the shifted first hit at 1.5.
        t[29] = comb - 0.02f;

        if (comb != 0f)
        {
            // The Length - 2 bound shifts t[0] to t[27] only and leaves the two boundary times
            // t[28] and t[29] as computed. Adding an entry to t would change which entries escape
            // the shift.
            for (int i = 0; i < t.Length - 2; i++)
            {
                t[i] += comb;
            }

            // Anchors the curve at 0 from time 0 so nothing moves before the offset.
            // AnimationCurve.AddKey places each key by its time, so adding these keys before the
            // pattern keys does not disturb the order.
            curve.AddKey(0f, 0f);
            curve90.AddKey(0f, 0f);
            curve.AddKey(t[29], 0f);
            curve90.AddKey(t[29], 0f);
        }

        if (CombineBeats.isCombine)
        {
            // If this time equals a pattern key, AddKey keeps only the first key at that time. For
            // example, totalToCombine of 1 with comb 0 collides with t[27] = 1.5. Both keys are 0,
            // so the curve is the same either way.
            curve.AddKey(t[28], 0f);
            curve90.AddKey(t[28], 0f);
        }

        // The first hit starts already at its peak at time 0 (or at comb), so it has no rise of
        // its own.
        curve.AddKey(t[0], 1f);
        curve.AddKey(t[1], 1f);
        curve.AddKey(t[2], 0f);
        curve.AddKey(t[3], 0f);

        curve.AddKey(t[4], 1f);
        curve.AddKey(t[5], 1f);
        curve.AddKey(t[6], 0f);
        curve.AddKey(t[7], 0f);

        curve.AddKey(t[8], 1f);
        curve.AddKey(t[9], 1f);
        curve.AddKey(t[10], 0f);
        curve.AddKey(t[11], 0f);

        curve.AddKey(t[12], 1f);
        curve.AddKey(t[13], 1f);
        curve.AddKey(t[14], 0f);
        curve.AddKey(t[15], 0f);

        curve.AddKey(t[16], 1f);
        curve.AddKey(t[17], 1f);
        curve.AddKey(t[18], 0f);
        curve.AddKey(t[19], 0f);

        curve.AddKey(t[20], 1f);
        curve.AddKey(t[21], 1f);
        curve.AddKey(t[22], 0f);
        curve.AddKey(t[23], 0f);

        curve.AddKey(t[24], 1f);
        curve.AddKey(t[25], 1f);
        curve.AddKey(t[26], 0f);
        curve.AddKey(t[27], 0f);

        // curve90 repeats every kick key time exactly, with z (0.04) in place of 1.
        curve90.AddKey(t[0], z);
        curve90.AddKey(t[1], z);
        curve90.AddKey(t[2], 0f);
        curve90.AddKey(t[3], 0f);

        curve90.AddKey(t[4], z);
        curve90.AddKey(t[5], z);
        curve90.AddKey(t[6], 0f);
        curve90.AddKey(t[7], 0f);

        curve90.AddKey(t[8], z);
        curve90.AddKey(t[9], z);
        curve90.AddKey(t[10], 0f);
        curve90.AddKey(t[11], 0f);

        curve90.AddKey(t[12], z);
        curve90.AddKey(t[13], z);
        curve90.AddKey(t[14], 0f);
        curve90.AddKey(t[15], 0f);

        curve90.AddKey(t[16], z);
        curve90.AddKey(t[17], z);
        curve90.AddKey(t[18], 0f);
        curve90.AddKey(t[19], 0f);

        curve90.AddKey(t[20], z);
        curve90.AddKey(t[21], z);
        curve90.AddKey(t[22], 0f);
        curve90.AddKey(t[23], 0f);

        curve90.AddKey(t[24], z);
        curve90.AddKey(t[25], z);
        curve90.AddKey(t[26], 0f);
        curve90.AddKey(t[27], 0f);


        // The kick pair is handed over as full-value curve first and scaled curve second. The
        // snare and hihat calls below follow the same order.
        animControl.AssignKick(curve, curve90);

        //snare animations for cube snares
        float[] p = new float[12];//list of times;

        // Snare keys stay at 0 until 0.355, rise over 0.02 s to the peak at 0.375, hold 0.05 s to
        // 0.425 and fall 0.05 s to 0.475. The second hit repeats this shape from 1.105. The peaks
        // start on the Full snare times s[0] = 0.375 and s[1] = 1.125.
        p[0] = 0f;
        p[1] = 0.355f;
        p[2] = 0.375f;
        p[3] = 0.425f;
        p[4] = 0.475f;

        p[5] = 1.105f;
        p[6] = 1.125f;
        p[7] = 1.175f;
        p[8] = 1.225f;

        p[9] = 1.5f;

        // End-of-combine hold at a fixed 3 s. Unlike the kick and hihat lists, this time is not
        // scaled by CombineBeats.totalToCombine.
        p[10] = 3f;
        p[11] = comb - 0.02f;

        if (comb != 0f)
        {
            // Shifts p[0] to p[9]. The boundary times p[10] and p[11] stay absolute.
            for (int i = 0; i < p.Length - 2; i++)
            {
                p[i] += comb;
            }

            curve1.AddKey(0f, 0f);
            curve10.AddKey(0f, 0f);
            curve1.AddKey(p[11], 0f);
            curve10.AddKey(p[11], 0f);
        }

        if (CombineBeats.isCombine)
        {
            // Combining adds a zero key at p[10] = 3 s.
            curve1.AddKey(p[10], 0f);
            curve10.AddKey(p[10], 0f);
        }

        curve1.AddKey(p[0], 0f);
        curve1.AddKey(p[1], 0f);

        curve1.AddKey(p[2], 1f);
        curve1.AddKey(p[3], 1f);
        curve1.AddKey(p[4], 0f);

        curve1.AddKey(p[5], 0f);
        curve1.AddKey(p[6], 1f);
        curve1.AddKey(p[7], 1f);

        curve1.AddKey(p[8], 0f);
        curve1.AddKey(p[9], 0f);


        curve10.AddKey(p[0], 0f);
        curve10.AddKey(p[1], 0f);

        // curve10 keeps curve1's timing but peaks at x (0.05).
        curve10.AddKey(p[2], x);
        curve10.AddKey(p[3], x);
        curve10.AddKey(p[4], 0f);

        curve10.AddKey(p[5], 0f);
        curve10.AddKey(p[6], x);
        curve10.AddKey(p[7], x);

        curve10.AddKey(p[8], 0f);
        curve10.AddKey(p[9], 0f);


        animControl.AssignSnare(curve1, curve10);

        //hihat animations for single cube in the centre
        float[] h = new float[18];//list of times;

        // Hihat keys: four hits, each valued 1, 1, 0, 0. The first is at its peak at 0, holds 0.05
        // s and falls by 0.1. The later peaks start at 0.375, 0.75 and 1.125, the Full hihat-track
        // times h[1] to h[3]. Each later hit rises over 0.02 s, holds 0.05 s and falls over 0.05
        // s.
        h[0] = 0f;
        h[1] = 0.05f;
        h[2] = 0.1f;

        h[3] = 0.355f;
        h[4] = 0.375f;
        h[5] = 0.425f;
        h[6] = 0.475f;

        h[7] = 0.73f;
        h[8] = 0.75f;
        h[9] = 0.8f;
        h[10] = 0.85f;

        h[11] = 1.105f;
        h[12] = 1.125f;
        h[13] = 1.175f;
        h[14] = 1.225f;

        h[15] = 1.5f;
        // Same combine end as t[28]: 1.5 s times the number of combined patterns.
        h[16] = 1.5f * CombineBeats.totalToCombine;

        h[17] = comb - 0.02f;

        if (comb != 0f)
        {
            // Shifts h[0] to h[15]. The boundary times h[16] and h[17] are left unshifted.
            for (int i = 0; i < h.Length - 2; i++)
            {
                h[i] += comb;
            }


            curve2.AddKey(0f, 0f);
            curve20.AddKey(0f, 0f);
            curve2.AddKey(h[17], 0f);
            curve20.AddKey(h[17], 0f);
        }

        if (CombineBeats.isCombine)
        {
            // Combining adds a zero key at h[16], the combine end.
            curve2.AddKey(h[16], 0f);
            curve20.AddKey(h[16], 0f);
        }

        curve2.AddKey(h[0], 1f);
        curve2.AddKey(h[1], 1f);
        curve2.AddKey(h[2], 0f);
        curve2.AddKey(h[3], 0f);

        curve2.AddKey(h[4], 1f);
        curve2.AddKey(h[5], 1f);
        curve2.AddKey(h[6], 0f);
        curve2.AddKey(h[7], 0f);

        curve2.AddKey(h[8], 1f);
        curve2.AddKey(h[9], 1f);
        curve2.AddKey(h[10], 0f);
        curve2.AddKey(h[11], 0f);

        curve2.AddKey(h[12], 1f);
        curve2.AddKey(h[13], 1f);
        curve2.AddKey(h[14], 0f);
        curve2.AddKey(h[15], 0f);


        // curve20 uses curve2's times with x as the peak, the same height the snare's second curve
        // uses.
        curve20.AddKey(h[0], x);
        curve20.AddKey(h[1], x);
        curve20.AddKey(h[2], 0f);
        curve20.AddKey(h[3], 0f);

        curve20.AddKey(h[4], x);
        curve20.AddKey(h[5], x);
        curve20.AddKey(h[6], 0f);
        curve20.AddKey(h[7], 0f);

        curve20.AddKey(h[8], x);
        curve20.AddKey(h[9], x);
        curve20.AddKey(h[10], 0f);
        curve20.AddKey(h[11], 0f);

        curve20.AddKey(h[12], x);
        curve20.AddKey(h[13], x);
        curve20.AddKey(h[14], 0f);
        curve20.AddKey(h[15], 0f);


        animControl.AssignHihat(curve2, curve20);

        //left stick pedal 1 rotation
        if (CombineBeats.isCombine)
        {
            // Array length must match the highest index written below. It is 10 for a single
            // pattern (indices 0 to 9). It is 11 when combining from offset 0, which adds index 10
            // for the down finish. It is 12 when combining with an offset, which adds index 11, a
            // rest key at time 0.
            if (comb != 0f)
            {
                ksRotX = new Keyframe[12];// list of positions
                ksRotY = new Keyframe[12];// list of positions
                ksRotZ = new Keyframe[12];// list of positions
                ksRotW = new Keyframe[12];// list of positions
            }
            else
            {
                ksRotX = new Keyframe[11];// list of positions
                ksRotY = new Keyframe[11];// list of positions
                ksRotZ = new Keyframe[11];// list of positions
                ksRotW = new Keyframe[11];// list of positions
            }

            // Two position keys, made only when combining: spl at d[8] and the combine position at
            // d[10]. When not combining these arrays are not reassigned here, yet they are still
            // passed to animControl below.
            ksPosX = new Keyframe[2];// list of positions
            ksPosY = new Keyframe[2];// list of positions
            ksPosZ = new Keyframe[2];// list of positions
        }
        else
        {
            ksRotX = new Keyframe[10];//list of rotations
            ksRotY = new Keyframe[10];//list of rotations
            ksRotZ = new Keyframe[10];//list of rotations
            ksRotW = new Keyframe[10];//list of rotations
        }

        float[] d = new float[13];//list of times
        // Stick times are srl at 0 and 0.075, srul at 0.275, srdl at 0.375 and srl again at 0.525.
        // The same shape repeats at 0.825, 1.025, 1.125 and 1.275. The srdl keys fall exactly on
        // the Full snare times 0.375 and 1.125.
        d[0] = 0f;
        d[1] = 0.075f;

        d[2] = 0.275f;
        d[3] = 0.375f;
        d[4] = 0.525f;

        d[5] = 0.825f;
        d[6] = 1.025f;
        d[7] = 1.125f;
        d[8] = 1.275f;

        // d[9] is used only when combining, for the raised finish pose 0.1 s before the down
        // finish at d[10].
        d[9] = 1.4f;
        d[10] = 1.5f;

        d[11] = comb - 0.02f;
        d[12] = 3f * CombineBeats.totalToCombine;



        if (comb != 0f)
        {
            // Shifts d[0] to d[10], which includes d[9] and d[10] used by the finish keys.
            for (int i = 0; i < d.Length - 2; i++)
            {
                d[i] += comb;
            }

            // With an offset, index 11 holds srl at time 0, so the stick rests until the shifted
            // key d[0] = comb. No sorting happens here, so this key sits last in the array even
            // though its time is the earliest.
            ksRotX[11] = new Keyframe(0f, srl.x);
            ksRotY[11] = new Keyframe(0f, srl.y);
            ksRotZ[11] = new Keyframe(0f, srl.z);
            ksRotW[11] = new Keyframe(0f, srl.w);
        }

        ksRotX[0] = new Keyframe(d[0], srl.x);
        ksRotY[0] = new Keyframe(d[0], srl.y);
        ksRotZ[0] = new Keyframe(d[0], srl.z);
        ksRotW[0] = new Keyframe(d[0], srl.w);

        ksRotX[1] = new Keyframe(d[1], srl.x);
        ksRotY[1] = new Keyframe(d[1], srl.y);
        ksRotZ[1] = new Keyframe(d[1], srl.z);
        ksRotW[1] = new Keyframe(d[1], srl.w);

        ksRotX[2] = new Keyframe(d[2], srul.x);
        ksRotY[2] = new Keyframe(d[2], srul.y);
        ksRotZ[2] = new Keyframe(d[2], srul.z);
        ksRotW[2] = new Keyframe(d[2], srul.w);

        ksRotX[3] = new Keyframe(d[3], srdl.x);
        ksRotY[3] = new Keyframe(d[3], srdl.y);
        ksRotZ[3] = new Keyframe(d[3], srdl.z);
        ksRotW[3] = new Keyframe(d[3], srdl.w);

        ksRotX[4] = new Keyframe(d[4], srl.x);
        ksRotY[4] = new Keyframe(d[4], srl.y);
        ksRotZ[4] = new Keyframe(d[4], srl.z);
        ksRotW[4] = new Keyframe(d[4], srl.w);

        ksRotX[5] = new Keyframe(d[5], srl.x);
        ksRotY[5] = new Keyframe(d[5], srl.y);
        ksRotZ[5] = new Keyframe(d[5], srl.z);
        ksRotW[5] = new Keyframe(d[5], srl.w);

        ksRotX[6] = new Keyframe(d[6], srul.x);
        ksRotY[6] = new Keyframe(d[6], srul.y);
        ksRotZ[6] = new Keyframe(d[6], srul.z);
        ksRotW[6] = new Keyframe(d[6], srul.w);

        ksRotX[7] = new Keyframe(d[7], srdl.x);
        ksRotY[7] = new Keyframe(d[7], srdl.y);
        ksRotZ[7] = new Keyframe(d[7], srdl.z);
        ksRotW[7] = new Keyframe(d[7], srdl.w);

        ksRotX[8] = new Keyframe(d[8], srl.x);
        ksRotY[8] = new Keyframe(d[8], srl.y);
        ksRotZ[8] = new Keyframe(d[8], srl.z);
        ksRotW[8] = new Keyframe(d[8], srl.w);

        // For a single pattern the stick returns to srl at 1.5 s (d[10]), and d[9] goes unused.
        if (!CombineBeats.isCombine)
        {
            ksRotX[9] = new Keyframe(d[10], srl.x);
            ksRotY[9] = new Keyframe(d[10], srl.y);
            ksRotZ[9] = new Keyframe(d[10], srl.z);
            ksRotW[9] = new Keyframe(d[10], srl.w);
        }
        else
        {
            // Combining from offset 0 uses the CombineBeats ...Comb fields. With an offset, the
            // matching ...2 fields are used instead, at the same key times.
            if (comb == 0f)
            {
                ksPosX[0] = new Keyframe(d[8], spl.x);
                ksPosY[0] = new Keyframe(d[8], spl.y);
                ksPosZ[0] = new Keyframe(d[8], spl.z);

                ksPosX[1] = new Keyframe(d[10], CombineBeats.leftStickCombPOS.x);
                ksPosY[1] = new Keyframe(d[10], CombineBeats.leftStickCombPOS.y);
                ksPosZ[1] = new Keyframe(d[10], CombineBeats.leftStickCombPOS.z);

                // Raised finish at d[9] = 1.4 (plus comb), then the down finish at d[10] = 1.5.
                // The down finish takes the place of the srl end key used by a single pattern.
                ksRotX[9] = new Keyframe(d[9], CombineBeats.leftStickCombFinishU.x);
                ksRotY[9] = new Keyframe(d[9], CombineBeats.leftStickCombFinishU.y);
                ksRotZ[9] = new Keyframe(d[9], CombineBeats.leftStickCombFinishU.z);
                ksRotW[9] = new Keyframe(d[9], CombineBeats.leftStickCombFinishU.w);

                ksRotX[10] = new Keyframe(d[10], CombineBeats.leftStickCombFinishD.x);
                ksRotY[10] = new Keyframe(d[10], CombineBeats.leftStickCombFinishD.y);
                ksRotZ[10] = new Keyframe(d[10], CombineBeats.leftStickCombFinishD.z);
                ksRotW[10] = new Keyframe(d[10], CombineBeats.leftStickCombFinishD.w);
            }
            else
            {
                ksPosX[0] = new Keyframe(d[8], spl.x);
                ksPosY[0] = new Keyframe(d[8], spl.y);
                ksPosZ[0] = new Keyframe(d[8], spl.z);

                ksPosX[1] = new Keyframe(d[10], CombineBeats.leftStickCombPOS2.x);
                ksPosY[1] = new Keyframe(d[10], CombineBeats.leftStickCombPOS2.y);
                ksPosZ[1] = new Keyframe(d[10], CombineBeats.leftStickCombPOS2.z);

                ksRotX[9] = new Keyframe(d[9], CombineBeats.leftStickCombFinishU2.x);
                ksRotY[9] = new Keyframe(d[9], CombineBeats.leftStickCombFinishU2.y);
                ksRotZ[9] = new Keyframe(d[9], CombineBeats.leftStickCombFinishU2.z);
                ksRotW[9] = new Keyframe(d[9], CombineBeats.leftStickCombFinishU2.w);

                ksRotX[10] = new Keyframe(d[10], CombineBeats.leftStickCombFinishD2.x);
                ksRotY[10] = new Keyframe(d[10], CombineBeats.leftStickCombFinishD2.y);
                ksRotZ[10] = new Keyframe(d[10], CombineBeats.leftStickCombFinishD2.z);
                ksRotW[10] = new Keyframe(d[10], CombineBeats.leftStickCombFinishD2.w);
            }
        }

        // Each quaternion's components are split across two calls (x and y, then z and w). Each
        // position is split across two more (x and y, then z). All of these calls come before
        // AnimInfoReceived at the end of Start.
        animControl.AssignLStickP1(ksRotX, ksRotY);
        animControl.AssignLStickP2(ksRotZ, ksRotW);
        animControl.AssignLStickPOS(ksPosX, ksPosY);
        animControl.AssignLStickPOS2(ksPosZ);

        //right stick pedal 1 rotation
        if (CombineBeats.isCombine)
        {
            // Sizes follow the left stick's rule. There are 13 entries (0 to 12) for a single
            // pattern or a combine from offset 0. There are 14 when combining with an offset,
            // where index 13 holds hrr at time 0.
            if (comb != 0f)
            {
                ksRotX1 = new Keyframe[14];// list of rotations
                ksRotY1 = new Keyframe[14];// list of rotations
                ksRotZ1 = new Keyframe[14];// list of rotations
                ksRotW1 = new Keyframe[14];// list of rotations
            }
            else
            {
                ksRotX1 = new Keyframe[13];// list of rotations
                ksRotY1 = new Keyframe[13];// list of rotations
                ksRotZ1 = new Keyframe[13];// list of rotations
                ksRotW1 = new Keyframe[13];// list of rotations
            }

            // Three position keys when combining: hpr at bb[0] and at bb[10], so the stick holds
            // its position through the pattern. The third is the combine position at bb[13].
            ksPosX1 = new Keyframe[3];// list of positions
            ksPosY1 = new Keyframe[3];// list of positions
            ksPosZ1 = new Keyframe[3];// list of positions
        }
        else
        {
            ksRotX1 = new Keyframe[13];//list of rotations
            ksRotY1 = new Keyframe[13];//list of rotations
            ksRotZ1 = new Keyframe[13];//list of rotations
            ksRotW1 = new Keyframe[13];//list of rotations
        }

        // Right-stick hrdr keys fall at 0, 0.375, 0.75, 1.125 and 1.5, which are the Full
        // hihat-track times plus the end. Between two hrdr keys the stick passes hrr and then
        // hrur. For example: hrr at 0.075, hrur at 0.275, then hrdr at 0.375.
        float[] bb = new float[16];//list of times
        bb[0] = 0f;
        bb[1] = 0.075f;

        bb[2] = 0.275f;
        bb[3] = 0.375f;
        bb[4] = 0.525f;

        bb[5] = 0.65f;
        bb[6] = 0.75f;

        bb[7] = 0.9f;
        bb[8] = 1.025f;
        bb[9] = 1.125f;
        bb[10] = 1.275f;

        bb[11] = 1.4f;
        bb[12] = 1.5f;
        // bb[13] = 1.45 lies between bb[11] = 1.4 and bb[12] = 1.5 even though it comes later in
        // the array. It is used only for the third combine position key.
        bb[13] = 1.45f;

        bb[14] = comb - 0.02f;//can be combined
        bb[15] = 3f * CombineBeats.totalToCombine;


        if (comb != 0f)
        {
            // Shifts bb[0] to bb[13], bb[13] included, so the combine position key moves with the
            // offset. bb[14] and bb[15] stay as computed.
            for (int i = 0; i < bb.Length - 2; i++)
            {
                bb[i] += comb;
            }

            // With an offset the stick holds hrr from time 0 until the first shifted key, bb[0] =
            // comb.
            ksRotX1[13] = new Keyframe(0f, hrr.x);
            ksRotY1[13] = new Keyframe(0f, hrr.y);
            ksRotZ1[13] = new Keyframe(0f, hrr.z);
            ksRotW1[13] = new Keyframe(0f, hrr.w);
        }

        ksRotX1[0] = new Keyframe(bb[0], hrdr.x);
        ksRotY1[0] = new Keyframe(bb[0], hrdr.y);
        ksRotZ1[0] = new Keyframe(bb[0], hrdr.z);
        ksRotW1[0] = new Keyframe(bb[0], hrdr.w);

        ksRotX1[1] = new Keyframe(bb[1], hrr.x);
        ksRotY1[1] = new Keyframe(bb[1], hrr.y);
        ksRotZ1[1] = new Keyframe(bb[1], hrr.z);
        ksRotW1[1] = new Keyframe(bb[1], hrr.w);

        ksRotX1[2] = new Keyframe(bb[2], hrur.x);
        ksRotY1[2] = new Keyframe(bb[2], hrur.y);
        ksRotZ1[2] = new Keyframe(bb[2], hrur.z);
        ksRotW1[2] = new Keyframe(bb[2], hrur.w);


        ksRotX1[3] = new Keyframe(bb[3], hrdr.x);
        ksRotY1[3] = new Keyframe(bb[3], hrdr.y);
        ksRotZ1[3] = new Keyframe(bb[3], hrdr.z);
        ksRotW1[3] = new Keyframe(bb[3], hrdr.w);

        ksRotX1[4] = new Keyframe(bb[4], hrr.x);
        ksRotY1[4] = new Keyframe(bb[4], hrr.y);
        ksRotZ1[4] = new Keyframe(bb[4], hrr.z);
        ksRotW1[4] = new Keyframe(bb[4], hrr.w);


        ksRotX1[5] = new Keyframe(bb[5], hrur.x);
        ksRotY1[5] = new Keyframe(bb[5], hrur.y);
        ksRotZ1[5] = new Keyframe(bb[5], hrur.z);
        ksRotW1[5] = new Keyframe(bb[5], hrur.w);

        ksRotX1[6] = new Keyframe(bb[6], hrdr.x);
        ksRotY1[6] = new Keyframe(bb[6], hrdr.y);
        ksRotZ1[6] = new Keyframe(bb[6], hrdr.z);
        ksRotW1[6] = new Keyframe(bb[6], hrdr.w);


        ksRotX1[7] = new Keyframe(bb[7], hrr.x);
        ksRotY1[7] = new Keyframe(bb[7], hrr.y);
        ksRotZ1[7] = new Keyframe(bb[7], hrr.z);
        ksRotW1[7] = new Keyframe(bb[7], hrr.w);

        ksRotX1[8] = new Keyframe(bb[8], hrur.x);
        ksRotY1[8] = new Keyframe(bb[8], hrur.y);
        ksRotZ1[8] = new Keyframe(bb[8], hrur.z);
        ksRotW1[8] = new Keyframe(bb[8], hrur.w);

        ksRotX1[9] = new Keyframe(bb[9], hrdr.x);
        ksRotY1[9] = new Keyframe(bb[9], hrdr.y);
        ksRotZ1[9] = new Keyframe(bb[9], hrdr.z);
        ksRotW1[9] = new Keyframe(bb[9], hrdr.w);

        ksRotX1[10] = new Keyframe(bb[10], hrr.x);
        ksRotY1[10] = new Keyframe(bb[10], hrr.y);
        ksRotZ1[10] = new Keyframe(bb[10], hrr.z);
        ksRotW1[10] = new Keyframe(bb[10], hrr.w);

        // For a single pattern the stick rises to hrur at 1.4 and comes down to hrdr at 1.5,
        // closing on the same rotation it began with. When combining, these two indices take the
        // CombineBeats finish rotations instead.
        if (!CombineBeats.isCombine)
        {
            ksRotX1[11] = new Keyframe(bb[11], hrur.x);
            ksRotY1[11] = new Keyframe(bb[11], hrur.y);
            ksRotZ1[11] = new Keyframe(bb[11], hrur.z);
            ksRotW1[11] = new Keyframe(bb[11], hrur.w);

            ksRotX1[12] = new Keyframe(bb[12], hrdr.x);
            ksRotY1[12] = new Keyframe(bb[12], hrdr.y);
            ksRotZ1[12] = new Keyframe(bb[12], hrdr.z);
            ksRotW1[12] = new Keyframe(bb[12], hrdr.w);
        }
        else
        {
            if (comb == 0f)
            {
                ksPosX1[0] = new Keyframe(bb[0], hpr.x);
                ksPosY1[0] = new Keyframe(bb[0], hpr.y);
                ksPosZ1[0] = new Keyframe(bb[0], hpr.z);

                ksPosX1[1] = new Keyframe(bb[10], hpr.x);
                ksPosY1[1] = new Keyframe(bb[10], hpr.y);
                ksPosZ1[1] = new Keyframe(bb[10], hpr.z);



                // The position moves from hpr to the combine position between bb[10] = 1.275 and
                // bb[13] = 1.45. Meanwhile the rotations move toward the finish poses at 1.4 and
                // 1.5.
                ksPosX1[2] = new Keyframe(bb[13], CombineBeats.rightStickCombPOS.x);
                ksPosY1[2] = new Keyframe(bb[13], CombineBeats.rightStickCombPOS.y);
                ksPosZ1[2] = new Keyframe(bb[13], CombineBeats.rightStickCombPOS.z);

                ksRotX1[11] = new Keyframe(bb[11], CombineBeats.rightStickCombFinishU.x);
                ksRotY1[11] = new Keyframe(bb[11], CombineBeats.rightStickCombFinishU.y);
                ksRotZ1[11] = new Keyframe(bb[11], CombineBeats.rightStickCombFinishU.z);
                ksRotW1[11] = new Keyframe(bb[11], CombineBeats.rightStickCombFinishU.w);

                ksRotX1[12] = new Keyframe(bb[12], CombineBeats.rightStickCombFinishD.x);
                ksRotY1[12] = new Keyframe(bb[12], CombineBeats.rightStickCombFinishD.y);
                ksRotZ1[12] = new Keyframe(bb[12], CombineBeats.rightStickCombFinishD.z);
                ksRotW1[12] = new Keyframe(bb[12], CombineBeats.rightStickCombFinishD.w);
            }
            else
            {
                ksPosX1[0] = new Keyframe(bb[0], hpr.x);
                ksPosY1[0] = new Keyframe(bb[0], hpr.y);
                ksPosZ1[0] = new Keyframe(bb[0], hpr.z);

                ksPosX1[1] = new Keyframe(bb[10], hpr.x);
                ksPosY1[1] = new Keyframe(bb[10], hpr.y);
                ksPosZ1[1] = new Keyframe(bb[10], hpr.z);



                ksPosX1[2] = new Keyframe(bb[13], CombineBeats.rightStickCombPOS2.x);
                ksPosY1[2] = new Keyframe(bb[13], CombineBeats.rightStickCombPOS2.y);
                ksPosZ1[2] = new Keyframe(bb[13], CombineBeats.rightStickCombPOS2.z);

                ksRotX1[11] = new Keyframe(bb[11], CombineBeats.rightStickCombFinishU2.x);
                ksRotY1[11] = new Keyframe(bb[11], CombineBeats.rightStickCombFinishU2.y);
                ksRotZ1[11] = new Keyframe(bb[11], CombineBeats.rightStickCombFinishU2.z);
                ksRotW1[11] = new Keyframe(bb[11], CombineBeats.rightStickCombFinishU2.w);

                ksRotX1[12] = new Keyframe(bb[12], CombineBeats.rightStickCombFinishD2.x);
                ksRotY1[12] = new Keyframe(bb[12], CombineBeats.rightStickCombFinishD2.y);
                ksRotZ1[12] = new Keyframe(bb[12], CombineBeats.rightStickCombFinishD2.z);
                ksRotW1[12] = new Keyframe(bb[12], CombineBeats.rightStickCombFinishD2.w);
            }
        }

        animControl.AssignRStickP1(ksRotX1, ksRotY1);
        animControl.AssignRStickP2(ksRotZ1, ksRotW1);
        animControl.AssignRStickPOS(ksPosX1, ksPosY1);
        animControl.AssignRStickPOS2(ksPosZ1);


        //kick R pedals animations;

        if (CombineBeats.isCombine)
        {
            // Right kick pedal: 13 keys for a single pattern, 14 when combining, where index 13 is
            // a down key at n[13].
            ksRotX2 = new Keyframe[14];//list of rotations
            ksRotY2 = new Keyframe[14];//list of rotations
            ksRotZ2 = new Keyframe[14];//list of rotations
            ksRotW2 = new Keyframe[14];//list of rotations
        }
        else
        {
            ksRotX2 = new Keyframe[13];//list of rotations
            ksRotY2 = new Keyframe[13];//list of rotations
            ksRotZ2 = new Keyframe[13];//list of rotations
            ksRotW2 = new Keyframe[13];//list of rotations
        }

        // Right-pedal RPD keys are at 0, 0.75, 1.0 and 1.25, the Full kick-track times b[0], b[3],
        // b[5] and b[6]. The left pedal below takes the other three: 0.125, 0.625 and 0.875. After
        // each down key the pedal reaches RPU 0.07 s later and holds it until 0.05 s before the
        // next down key, for example 0.7 to 0.75.
        float[] n = new float[14];//list of times
        n[0] = 0.00f;
        n[1] = 0.07f;

        n[2] = 0.700f;
        n[3] = 0.750f;
        n[4] = 0.82f;//so that it returns to pos at end of clips and can then loop
        n[5] = 0.950f;

        n[6] = 1.000f;
        n[7] = 1.07f;
        n[8] = 1.200f;
        n[9] = 1.250f;
        n[10] = 1.32f;//so that it returns to pos at end of clips and can then loop
        n[11] = 1.45f;
        n[12] = 1.500f;
        // n[13] is the only entry the Length - 1 loop leaves unshifted, so the closing down key
        // stays at 3 s whatever the offset.
        n[13] = 3f;

        if (comb != 0f)
        {
            for (int i = 0; i < n.Length - 1; i++)
            {
                n[i] += comb;
            }

            // In each combining case exactly one of these two blocks writes index 13: this one
            // when there is an offset, the next one when the offset is 0.
            ksRotX2[13] = new Keyframe(n[13], RPD.x);
            ksRotY2[13] = new Keyframe(n[13], RPD.y);
            ksRotZ2[13] = new Keyframe(n[13], RPD.z);
            ksRotW2[13] = new Keyframe(n[13], RPD.w);
        }

        if (CombineBeats.isCombine && comb == 0f)
        {
            ksRotX2[13] = new Keyframe(n[13], RPD.x);
            ksRotY2[13] = new Keyframe(n[13], RPD.y);
            ksRotZ2[13] = new Keyframe(n[13], RPD.z);
            ksRotW2[13] = new Keyframe(n[13], RPD.w);
        }


        ksRotX2[0] = new Keyframe(n[0], RPD.x);
        ksRotY2[0] = new Keyframe(n[0], RPD.y);
        ksRotZ2[0] = new Keyframe(n[0], RPD.z);
        ksRotW2[0] = new Keyframe(n[0], RPD.w);

        ksRotX2[1] = new Keyframe(n[1], RPU.x);
        ksRotY2[1] = new Keyframe(n[1], RPU.y);
        ksRotZ2[1] = new Keyframe(n[1], RPU.z);
        ksRotW2[1] = new Keyframe(n[1], RPU.w);

        ksRotX2[2] = new Keyframe(n[2], RPU.x);
        ksRotY2[2] = new Keyframe(n[2], RPU.y);
        ksRotZ2[2] = new Keyframe(n[2], RPU.z);
        ksRotW2[2] = new Keyframe(n[2], RPU.w);

        ksRotX2[3] = new Keyframe(n[3], RPD.x);
        ksRotY2[3] = new Keyframe(n[3], RPD.y);
        ksRotZ2[3] = new Keyframe(n[3], RPD.z);
        ksRotW2[3] = new Keyframe(n[3], RPD.w);

        ksRotX2[4] = new Keyframe(n[4], RPU.x);
        ksRotY2[4] = new Keyframe(n[4], RPU.y);
        ksRotZ2[4] = new Keyframe(n[4], RPU.z);
        ksRotW2[4] = new Keyframe(n[4], RPU.w);

        ksRotX2[5] = new Keyframe(n[5], RPU.x);
        ksRotY2[5] = new Keyframe(n[5], RPU.y);
        ksRotZ2[5] = new Keyframe(n[5], RPU.z);
        ksRotW2[5] = new Keyframe(n[5], RPU.w);

        ksRotX2[6] = new Keyframe(n[6], RPD.x);
        ksRotY2[6] = new Keyframe(n[6], RPD.y);
        ksRotZ2[6] = new Keyframe(n[6], RPD.z);
        ksRotW2[6] = new Keyframe(n[6], RPD.w);

        ksRotX2[7] = new Keyframe(n[7], RPU.x);
        ksRotY2[7] = new Keyframe(n[7], RPU.y);
        ksRotZ2[7] = new Keyframe(n[7], RPU.z);
        ksRotW2[7] = new Keyframe(n[7], RPU.w);

        ksRotX2[8] = new Keyframe(n[8], RPU.x);
        ksRotY2[8] = new Keyframe(n[8], RPU.y);
        ksRotZ2[8] = new Keyframe(n[8], RPU.z);
        ksRotW2[8] = new Keyframe(n[8], RPU.w);

        ksRotX2[9] = new Keyframe(n[9], RPD.x);
        ksRotY2[9] = new Keyframe(n[9], RPD.y);
        ksRotZ2[9] = new Keyframe(n[9], RPD.z);
        ksRotW2[9] = new Keyframe(n[9], RPD.w);

        ksRotX2[10] = new Keyframe(n[10], RPU.x);
        ksRotY2[10] = new Keyframe(n[10], RPU.y);
        ksRotZ2[10] = new Keyframe(n[10], RPU.z);
        ksRotW2[10] = new Keyframe(n[10], RPU.w);

        ksRotX2[11] = new Keyframe(n[11], RPU.x);
        ksRotY2[11] = new Keyframe(n[11], RPU.y);
        ksRotZ2[11] = new Keyframe(n[11], RPU.z);
        ksRotW2[11] = new Keyframe(n[11], RPU.w);

        // The last key at 1.5 is down (RPD) if CombineBeats.kdR is set and up otherwise. kdR is
        // read here before Start sets it to true near its end, so the value left by earlier code
        // decides. For a single pattern the next block overrides this key with RPD.
        if (CombineBeats.kdR)
        {
            ksRotX2[12] = new Keyframe(n[12], RPD.x);
            ksRotY2[12] = new Keyframe(n[12], RPD.y);
            ksRotZ2[12] = new Keyframe(n[12], RPD.z);
            ksRotW2[12] = new Keyframe(n[12], RPD.w);
        }
        else
        {
            ksRotX2[12] = new Keyframe(n[12], RPU.x);
            ksRotY2[12] = new Keyframe(n[12], RPU.y);
            ksRotZ2[12] = new Keyframe(n[12], RPU.z);
            ksRotW2[12] = new Keyframe(n[12], RPU.w);
        }

        if (!CombineBeats.isCombine)
        {
            ksRotX2[12] = new Keyframe(n[12], RPD.x);
            ksRotY2[12] = new Keyframe(n[12], RPD.y);
            ksRotZ2[12] = new Keyframe(n[12], RPD.z);
            ksRotW2[12] = new Keyframe(n[12], RPD.w);
        }

        animControl.AssignKickRP1(ksRotX2, ksRotY2);
        animControl.AssignKickRP2(ksRotZ2, ksRotW2);

        //kick R bounce pedals animations;

        if (CombineBeats.isCombine)
        {
            // Sized by the same rule as the right pedal arrays above.
            ksRotX3 = new Keyframe[14];//list of rotations
            ksRotY3 = new Keyframe[14];//list of rotations
            ksRotZ3 = new Keyframe[14];//list of rotations
            ksRotW3 = new Keyframe[14];//list of rotations
        }
        else
        {
            ksRotX3 = new Keyframe[13];//list of rotations
            ksRotY3 = new Keyframe[13];//list of rotations
            ksRotZ3 = new Keyframe[13];//list of rotations
            ksRotW3 = new Keyframe[13];//list of rotations
        }


        // Reuses n, which the right pedal block has already shifted by comb, so this block must
        // stay after that one. Shifting n again would move these keys twice.
        if (comb != 0f)
        {
            ksRotX3[13] = new Keyframe(n[13], RBD.x);
            ksRotY3[13] = new Keyframe(n[13], RBD.y);
            ksRotZ3[13] = new Keyframe(n[13], RBD.z);
            ksRotW3[13] = new Keyframe(n[13], RBD.w);
        }

        if (CombineBeats.isCombine && comb == 0f)
        {
            ksRotX3[13] = new Keyframe(n[13], RBD.x);
            ksRotY3[13] = new Keyframe(n[13], RBD.y);
            ksRotZ3[13] = new Keyframe(n[13], RBD.z);
            ksRotW3[13] = new Keyframe(n[13], RBD.w);
        }

        // Same timing as the right pedal, with RBD and RBU in place of RPD and RPU.
        ksRotX3[0] = new Keyframe(n[0], RBD.x);
        ksRotY3[0] = new Keyframe(n[0], RBD.y);
        ksRotZ3[0] = new Keyframe(n[0], RBD.z);
        ksRotW3[0] = new Keyframe(n[0], RBD.w);

        ksRotX3[1] = new Keyframe(n[1], RBU.x);
        ksRotY3[1] = new Keyframe(n[1], RBU.y);
        ksRotZ3[1] = new Keyframe(n[1], RBU.z);
        ksRotW3[1] = new Keyframe(n[1], RBU.w);

        ksRotX3[2] = new Keyframe(n[2], RBU.x);
        ksRotY3[2] = new Keyframe(n[2], RBU.y);
        ksRotZ3[2] = new Keyframe(n[2], RBU.z);
        ksRotW3[2] = new Keyframe(n[2], RBU.w);

        ksRotX3[3] = new Keyframe(n[3], RBD.x);
        ksRotY3[3] = new Keyframe(n[3], RBD.y);
        ksRotZ3[3] = new Keyframe(n[3], RBD.z);
        ksRotW3[3] = new Keyframe(n[3], RBD.w);

        ksRotX3[4] = new Keyframe(n[4], RBU.x);
        ksRotY3[4] = new Keyframe(n[4], RBU.y);
        ksRotZ3[4] = new Keyframe(n[4], RBU.z);
        ksRotW3[4] = new Keyframe(n[4], RBU.w);

        ksRotX3[5] = new Keyframe(n[5], RBU.x);
        ksRotY3[5] = new Keyframe(n[5], RBU.y);
        ksRotZ3[5] = new Keyframe(n[5], RBU.z);
        ksRotW3[5] = new Keyframe(n[5], RBU.w);

        ksRotX3[6] = new Keyframe(n[6], RBD.x);
        ksRotY3[6] = new Keyframe(n[6], RBD.y);
        ksRotZ3[6] = new Keyframe(n[6], RBD.z);
        ksRotW3[6] = new Keyframe(n[6], RBD.w);

        ksRotX3[7] = new Keyframe(n[7], RBU.x);
        ksRotY3[7] = new Keyframe(n[7], RBU.y);
        ksRotZ3[7] = new Keyframe(n[7], RBU.z);
        ksRotW3[7] = new Keyframe(n[7], RBU.w);

        ksRotX3[8] = new Keyframe(n[8], RBU.x);
        ksRotY3[8] = new Keyframe(n[8], RBU.y);
        ksRotZ3[8] = new Keyframe(n[8], RBU.z);
        ksRotW3[8] = new Keyframe(n[8], RBU.w);

        ksRotX3[9] = new Keyframe(n[9], RBD.x);
        ksRotY3[9] = new Keyframe(n[9], RBD.y);
        ksRotZ3[9] = new Keyframe(n[9], RBD.z);
        ksRotW3[9] = new Keyframe(n[9], RBD.w);

        ksRotX3[10] = new Keyframe(n[10], RBU.x);
        ksRotY3[10] = new Keyframe(n[10], RBU.y);
        ksRotZ3[10] = new Keyframe(n[10], RBU.z);
        ksRotW3[10] = new Keyframe(n[10], RBU.w);

        ksRotX3[11] = new Keyframe(n[11], RBU.x);
        ksRotY3[11] = new Keyframe(n[11], RBU.y);
        ksRotZ3[11] = new Keyframe(n[11], RBU.z);
        ksRotW3[11] = new Keyframe(n[11], RBU.w);

        // The same kdR choice and single-pattern override as the right pedal apply to this closing
        // key.
        if (CombineBeats.kdR)
        {
            ksRotX3[12] = new Keyframe(n[12], RBD.x);
            ksRotY3[12] = new Keyframe(n[12], RBD.y);
            ksRotZ3[12] = new Keyframe(n[12], RBD.z);
            ksRotW3[12] = new Keyframe(n[12], RBD.w);
        }
        else
        {
            ksRotX3[12] = new Keyframe(n[12], RBU.x);
            ksRotY3[12] = new Keyframe(n[12], RBU.y);
            ksRotZ3[12] = new Keyframe(n[12], RBU.z);
            ksRotW3[12] = new Keyframe(n[12], RBU.w);
        }

        if (!CombineBeats.isCombine)
        {
            ksRotX3[12] = new Keyframe(n[12], RBD.x);
            ksRotY3[12] = new Keyframe(n[12], RBD.y);
            ksRotZ3[12] = new Keyframe(n[12], RBD.z);
            ksRotW3[12] = new Keyframe(n[12], RBD.w);
        }

        animControl.AssignKickRB1(ksRotX3, ksRotY3);
        animControl.AssignKickRB2(ksRotZ3, ksRotW3);


        //kick L pedals animations;

        if (CombineBeats.isCombine)
        {
            // Left kick pedal: 12 keys when combining, where index 11 is an extra LPU key; 11 keys
            // for a single pattern.
            ksRotX4 = new Keyframe[12];//list of rotations
            ksRotY4 = new Keyframe[12];//list of rotations
            ksRotZ4 = new Keyframe[12];//list of rotations
            ksRotW4 = new Keyframe[12];//list of rotations
        }
        else
        {
            ksRotX4 = new Keyframe[11];//list of rotations
            ksRotY4 = new Keyframe[11];//list of rotations
            ksRotZ4 = new Keyframe[11];//list of rotations
            ksRotW4 = new Keyframe[11];//list of rotations
        }

        // Left-pedal LPD keys are at 0.125, 0.625 and 0.875. Each has an LPU key 0.05 s earlier
        // and another 0.07 s later, for example 0.575, 0.625 and 0.695. The pedal holds LPU from 0
        // to 0.075 and again from 0.945 to 1.5.
        float[] m = new float[12];//list of times
        m[0] = 0f;
        m[1] = 0.075f;

        m[2] = 0.125f;
        m[3] = 0.195f;

        m[4] = 0.575f;
        m[5] = 0.625f;

        m[6] = 0.695f;
        m[7] = 0.825f;
        m[8] = 0.875f;

        m[9] = 0.945f;
        m[10] = 1.500f;
        m[11] = 3f;//for if clips need to be looped because clip length is short, when the pedals loop it starts  kick on 1



        if (comb != 0f)
        {
            // Shifts m[0] to m[10]. m[11] stays at 3.
            for (int i = 0; i < m.Length - 1; i++)
            {
                m[i] += comb;
            }

            // With an offset, index 11 is LPU at time 0. The right pedal's extra key sits at 3 s
            // instead.
            ksRotX4[11] = new Keyframe(0f, LPU.x);
            ksRotY4[11] = new Keyframe(0f, LPU.y);
            ksRotZ4[11] = new Keyframe(0f, LPU.z);
            ksRotW4[11] = new Keyframe(0f, LPU.w);
        }

        if (CombineBeats.isCombine && comb == 0f)
        {
            // When combining from offset 0, index 11 is LPU at m[11] = 3.
            ksRotX4[11] = new Keyframe(m[11], LPU.x);
            ksRotY4[11] = new Keyframe(m[11], LPU.y);
            ksRotZ4[11] = new Keyframe(m[11], LPU.z);
            ksRotW4[11] = new Keyframe(m[11], LPU.w);
        }

            ksRotX4[0] = new Keyframe(m[0], LPU.x);
            ksRotY4[0] = new Keyframe(m[0], LPU.y);
            ksRotZ4[0] = new Keyframe(m[0], LPU.z);
            ksRotW4[0] = new Keyframe(m[0], LPU.w);

            ksRotX4[1] = new Keyframe(m[1], LPU.x);
            ksRotY4[1] = new Keyframe(m[1], LPU.y);
            ksRotZ4[1] = new Keyframe(m[1], LPU.z);
            ksRotW4[1] = new Keyframe(m[1], LPU.w);

            ksRotX4[2] = new Keyframe(m[2], LPD.x);
            ksRotY4[2] = new Keyframe(m[2], LPD.y);
            ksRotZ4[2] = new Keyframe(m[2], LPD.z);
            ksRotW4[2] = new Keyframe(m[2], LPD.w);

            ksRotX4[3] = new Keyframe(m[3], LPU.x);
            ksRotY4[3] = new Keyframe(m[3], LPU.y);
            ksRotZ4[3] = new Keyframe(m[3], LPU.z);
            ksRotW4[3] = new Keyframe(m[3], LPU.w);

            ksRotX4[4] = new Keyframe(m[4], LPU.x);
            ksRotY4[4] = new Keyframe(m[4], LPU.y);
            ksRotZ4[4] = new Keyframe(m[4], LPU.z);
            ksRotW4[4] = new Keyframe(m[4], LPU.w);

            ksRotX4[5] = new Keyframe(m[5], LPD.x);
            ksRotY4[5] = new Keyframe(m[5], LPD.y);
            ksRotZ4[5] = new Keyframe(m[5], LPD.z);
            ksRotW4[5] = new Keyframe(m[5], LPD.w);

            ksRotX4[6] = new Keyframe(m[6], LPU.x);
            ksRotY4[6] = new Keyframe(m[6], LPU.y);
            ksRotZ4[6] = new Keyframe(m[6], LPU.z);
            ksRotW4[6] = new Keyframe(m[6], LPU.w);

            ksRotX4[7] = new Keyframe(m[7], LPU.x);
            ksRotY4[7] = new Keyframe(m[7], LPU.y);
            ksRotZ4[7] = new Keyframe(m[7], LPU.z);
            ksRotW4[7] = new Keyframe(m[7], LPU.w);

            ksRotX4[8] = new Keyframe(m[8], LPD.x);
            ksRotY4[8] = new Keyframe(m[8], LPD.y);
            ksRotZ4[8] = new Keyframe(m[8], LPD.z);
            ksRotW4[8] = new Keyframe(m[8], LPD.w);

            ksRotX4[9] = new Keyframe(m[9], LPU.x);
            ksRotY4[9] = new Keyframe(m[9], LPU.y);
            ksRotZ4[9] = new Keyframe(m[9], LPU.z);
            ksRotW4[9] = new Keyframe(m[9], LPU.w);

            ksRotX4[10] = new Keyframe(m[10], LPU.x);
            ksRotY4[10] = new Keyframe(m[10], LPU.y);
            ksRotZ4[10] = new Keyframe(m[10], LPU.z);
            ksRotW4[10] = new Keyframe(m[10], LPU.w);


        animControl.AssignKickLP1(ksRotX4, ksRotY4);
        animControl.AssignKickLP2(ksRotZ4, ksRotW4);

        //kick L bounce pedal animations;

        if (CombineBeats.isCombine)
        {
            // The left bounce pedal repeats the left pedal pattern with LBU and LBD. It reuses m,
            // already shifted above, so it must follow the left pedal block.
            ksRotX5 = new Keyframe[12];//list of rotations
            ksRotY5 = new Keyframe[12];//list of rotations
            ksRotZ5 = new Keyframe[12];//list of rotations
            ksRotW5 = new Keyframe[12];//list of rotations
        }
        else
        {
            ksRotX5 = new Keyframe[11];//list of rotations
            ksRotY5 = new Keyframe[11];//list of rotations
            ksRotZ5 = new Keyframe[11];//list of rotations
            ksRotW5 = new Keyframe[11];//list of rotations
        }

        if (comb != 0f)
        {
            ksRotX5[11] = new Keyframe(0f, LBU.x);
            ksRotY5[11] = new Keyframe(0f, LBU.y);
            ksRotZ5[11] = new Keyframe(0f, LBU.z);
            ksRotW5[11] = new Keyframe(0f, LBU.w);
        }



        if (CombineBeats.isCombine && comb == 0f)
        {
            ksRotX5[11] = new Keyframe(m[11], LBU.x);
            ksRotY5[11] = new Keyframe(m[11], LBU.y);
            ksRotZ5[11] = new Keyframe(m[11], LBU.z);
            ksRotW5[11] = new Keyframe(m[11], LBU.w);
        }
            ksRotX5[0] = new Keyframe(m[0], LBU.x);
            ksRotY5[0] = new Keyframe(m[0], LBU.y);
            ksRotZ5[0] = new Keyframe(m[0], LBU.z);
            ksRotW5[0] = new Keyframe(m[0], LBU.w);

            ksRotX5[1] = new Keyframe(m[1], LBU.x);
            ksRotY5[1] = new Keyframe(m[1], LBU.y);
            ksRotZ5[1] = new Keyframe(m[1], LBU.z);
            ksRotW5[1] = new Keyframe(m[1], LBU.w);

            ksRotX5[2] = new Keyframe(m[2], LBD.x);
            ksRotY5[2] = new Keyframe(m[2], LBD.y);
            ksRotZ5[2] = new Keyframe(m[2], LBD.z);
            ksRotW5[2] = new Keyframe(m[2], LBD.w);

            ksRotX5[3] = new Keyframe(m[3], LBU.x);
            ksRotY5[3] = new Keyframe(m[3], LBU.y);
            ksRotZ5[3] = new Keyframe(m[3], LBU.z);
            ksRotW5[3] = new Keyframe(m[3], LBU.w);

            ksRotX5[4] = new Keyframe(m[4], LBU.x);
            ksRotY5[4] = new Keyframe(m[4], LBU.y);
            ksRotZ5[4] = new Keyframe(m[4], LBU.z);
            ksRotW5[4] = new Keyframe(m[4], LBU.w);

            ksRotX5[5] = new Keyframe(m[5], LBD.x);
            ksRotY5[5] = new Keyframe(m[5], LBD.y);
            ksRotZ5[5] = new Keyframe(m[5], LBD.z);
            ksRotW5[5] = new Keyframe(m[5], LBD.w);

            ksRotX5[6] = new Keyframe(m[6], LBU.x);
            ksRotY5[6] = new Keyframe(m[6], LBU.y);
            ksRotZ5[6] = new Keyframe(m[6], LBU.z);
            ksRotW5[6] = new Keyframe(m[6], LBU.w);

            ksRotX5[7] = new Keyframe(m[7], LBU.x);
            ksRotY5[7] = new Keyframe(m[7], LBU.y);
            ksRotZ5[7] = new Keyframe(m[7], LBU.z);
            ksRotW5[7] = new Keyframe(m[7], LBU.w);

            ksRotX5[8] = new Keyframe(m[8], LBD.x);
            ksRotY5[8] = new Keyframe(m[8], LBD.y);
            ksRotZ5[8] = new Keyframe(m[8], LBD.z);
            ksRotW5[8] = new Keyframe(m[8], LBD.w);

            ksRotX5[9] = new Keyframe(m[9], LBU.x);
            ksRotY5[9] = new Keyframe(m[9], LBU.y);
            ksRotZ5[9] = new Keyframe(m[9], LBU.z);
            ksRotW5[9] = new Keyframe(m[9], LBU.w);

            ksRotX5[10] = new Keyframe(m[10], LBU.x);
            ksRotY5[10] = new Keyframe(m[10], LBU.y);
            ksRotZ5[10] = new Keyframe(m[10], LBU.z);
            ksRotW5[10] = new Keyframe(m[10], LBU.w);

        // Handed over in the same pairing as the other pedals: x and y, then z and w.
        animControl.AssignKickLB1(ksRotX5, ksRotY5);
        animControl.AssignKickLB2(ksRotZ5, ksRotW5);



        // Both pedal blocks above have already read kdR by this point.
        CombineBeats.kdR = true;//use right first when combined
        CombineBeats.kdL = false;


        // Called last, after every Assign* call on animControl in this method.
        animControl.AnimInfoReceived();
    }

    /// <summary>
    /// Places the Full-speed pattern on the first track set: seven hits through
    /// CompositeSampleOntoTrack, two through ...TrackA and four through ...TrackB. Each time is
    /// shifted by CombineBeats.timeBeinningF when that offset is non-zero. Start keys the animation
    /// to these same times.
    /// </summary>
    void Full()
    {
        //4/4
        SSref.PCMAll = SSref.PCMBuffer;

        // The second argument is 1 for entries labelled kick and 0.6 for those labelled hihat. The
        // TrackA calls use 1 and the TrackB calls use 0.7.
        float[] b = new float[7];//list of times
        b[0] = 0f;
        b[1] = 0.125f;

        b[2] = 0.625f;

        b[3] = 0.75f;
        b[4] = 0.875f;

        b[5] = 1.0f;

        b[6] = 1.25f;

        // Start reads the same field, so audio and animation shift by the same amount as long as
        // the field does not change between the two reads.
        float comb = CombineBeats.timeBeinningF;

        if (comb != 0f)
        {
            for (int i = 0; i < b.Length; i++)
            {
                b[i] += comb;
            }
        }


        // b[0], b[3], b[5] and b[6] match the right pedal down keys; b[1], b[2] and b[4] match the
        // left pedal down keys.
        SSref.CompositeSampleOntoTrack(b[0], 1f);// kick
        SSref.CompositeSampleOntoTrack(b[1], .6f);// hihat
        SSref.CompositeSampleOntoTrack(b[2], 1f);// kick

        SSref.CompositeSampleOntoTrack(b[3], 1f);// kick
        SSref.CompositeSampleOntoTrack(b[4], .6f);// hihat
        SSref.CompositeSampleOntoTrack(b[5], 1f);// kick
        SSref.CompositeSampleOntoTrack(b[6], 1f);// kick

        float[] s = new float[2];//list of times
        s[0] = 0.375f;// snare
        s[1] = 1.125f;// snare

        if (comb != 0f)
        {
            for (int i = 0; i < s.Length; i++)
            {
                s[i] += comb;
            }
        }

        // These times match the snare curve peaks and the left stick srdl keys.
        SSref.CompositeSampleOntoTrackA(s[0], 1f);//snare
        SSref.CompositeSampleOntoTrackA(s[1], 1f);//snare

        float[] h = new float[4];//list of times
        h[0] = 0f;// kick, snare, hihat
        h[1] = 0.375f;// snare, hihat
        h[2] = 0.750f;// snare, hihat
        h[3] = 1.125f;// snare, hihat

        if (comb != 0f)
        {
            for (int i = 0; i < h.Length; i++)
            {
                h[i] += comb;
            }
        }

        // These times match the hihat curve peaks and the right stick hrdr keys.
        SSref.CompositeSampleOntoTrackB(h[0], .7f);//hihat
        SSref.CompositeSampleOntoTrackB(h[1], .7f);//hihat
        SSref.CompositeSampleOntoTrackB(h[2], .7f);//hihat
        SSref.CompositeSampleOntoTrackB(h[3], .7f);//hihat
    }

    /// <summary>
    /// Places the same pattern stretched by 4/3 using the Track2 methods. For example, 0.125
    /// becomes 0.166, 0.625 becomes 0.833 and 1.25 becomes 1.666, and the snares at 0.375 and 1.125
    /// become 0.5 and 1.5. It uses its own offset, CombineBeats.timeBeinningT, and no animation is
    /// built from these times.
    /// </summary>
    void Third()
    {
        float comb = CombineBeats.timeBeinningT;

        //4/4
        SSref.PCMAll = SSref.PCMBuffer2;

        // The local arrays z and x hide the fields of the same names for the rest of this method.
        float[] z = new float[7];//list of times
        z[0] = 0f;
        z[1] = 0.166f;

        z[2] = 0.833f;

        z[3] = 1f;
        z[4] = 1.166f;

        z[5] = 1.333f;

        z[6] = 1.666f;

        if (comb != 0f)
        {
            for (int i = 0; i < z.Length; i++)
            {
                z[i] += comb;
            }
        }

        // The same 1 and 0.6 second arguments as in Full, on the second track set.
        SSref.CompositeSampleOntoTrack2(z[0], 1f);// kick
        SSref.CompositeSampleOntoTrack2(z[1], .6f);// hihat
        SSref.CompositeSampleOntoTrack2(z[2], 1f);// kick

        SSref.CompositeSampleOntoTrack2(z[3], 1f);// kick
        SSref.CompositeSampleOntoTrack2(z[4], .6f);// hihat
        SSref.CompositeSampleOntoTrack2(z[5], 1f);// kick
        SSref.CompositeSampleOntoTrack2(z[6], 1f);// kick

        float[] y = new float[2];//list of times
        y[0] = 0.5f;// snare
        y[1] = 1.5f;// snare

        if (comb != 0f)
        {
            for (int i = 0; i < y.Length; i++)
            {
                y[i] += comb;
            }
        }

        SSref.CompositeSampleOntoTrack2A(y[0], 1f);//snare
        SSref.CompositeSampleOntoTrack2A(y[1], 1f);//snare

        float[] x = new float[4];//list of times
        x[0] = 0f;// kick, snare, hihat
        x[1] = 0.5f;// snare, hihat
        x[2] = 1f;// snare, hihat
        x[3] = 1.5f;// snare, hihat

        if (comb != 0f)
        {
            for (int i = 0; i < x.Length; i++)
            {
                x[i] += comb;
            }
        }

        SSref.CompositeSampleOntoTrack2B(x[0], .7f);//hihat
        SSref.CompositeSampleOntoTrack2B(x[1], .7f);//hihat
        SSref.CompositeSampleOntoTrack2B(x[2], .7f);//hihat
        SSref.CompositeSampleOntoTrack2B(x[3], .7f);//hihat

    }

    /// <summary>
    /// Places the same pattern at twice the spacing using the Track3 methods: 0.125 becomes 0.25,
    /// 1.25 becomes 2.5, and the snares move to 0.75 and 2.25. It is shifted by its own offset,
    /// CombineBeats.timeBeinningH.
    /// </summary>
    void Half()
    {
        float comb = CombineBeats.timeBeinningH;

        //4/4
        SSref.PCMAll = SSref.PCMBuffer3;

        float[] t = new float[7];//list of times
        t[0] = 0f;
        t[1] = 0.25f;

        t[2] = 1.25f;

        t[3] = 1.5f;
        t[4] = 1.75f;

        t[5] = 2.0f;

        t[6] = 2.5f;

        if (comb != 0f)
        {
            for (int i = 0; i < t.Length; i++)
            {
                t[i] += comb;
            }
        }

        // Seven Track3 hits spanning 0 to 2.5 s before the offset.
        SSref.CompositeSampleOntoTrack3(t[0], 1f);// kick
        SSref.CompositeSampleOntoTrack3(t[1], .6f);// hihat
        SSref.CompositeSampleOntoTrack3(t[2], 1f);// kick

        SSref.CompositeSampleOntoTrack3(t[3], 1f);// kick
        SSref.CompositeSampleOntoTrack3(t[4], .6f);// hihat
        SSref.CompositeSampleOntoTrack3(t[5], 1f);// kick
        SSref.CompositeSampleOntoTrack3(t[6], 1f);// kick

        float[] p = new float[2];//list of times
        p[0] = 0.75f;// snare
        p[1] = 2.25f;// snare

        if (comb != 0f)
        {
            for (int i = 0; i < p.Length; i++)
            {
                p[i] += comb;
            }
        }

        SSref.CompositeSampleOntoTrack3A(p[0], 1f);//snare
        SSref.CompositeSampleOntoTrack3A(p[1], 1f);//snare

        float[] m = new float[4];//list of times
        m[0] = 0f;// kick, snare, hihat
        m[1] = 0.75f;// snare, hihat
        m[2] = 1.5f;// snare, hihat
        m[3] = 2.25f;// snare, hihat

        if (comb != 0f)
        {
            for (int i = 0; i < m.Length; i++)
            {
                m[i] += comb;
            }
        }

        SSref.CompositeSampleOntoTrack3B(m[0], .7f);//hihat
        SSref.CompositeSampleOntoTrack3B(m[1], .7f);//hihat
        SSref.CompositeSampleOntoTrack3B(m[2], .7f);//hihat
        SSref.CompositeSampleOntoTrack3B(m[3], .7f);//hihat

        // Invoke finds the method by this name string, so renaming Assign stops it from running
        // with no compile error. The 0.05 s delay puts the call after Start has finished.
        Invoke("Assign", 0.05f);
    }

    /// <summary>
    /// SSref.Assign(0) runs once in every case and again for a single pattern. When combining,
    /// animControl.AudioCreated is called in place of the second Assign.
    /// </summary>
    void Assign()
    {
        SSref.Assign(0);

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
