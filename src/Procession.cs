/*
 * Builds one drum pattern in two linked forms. Full, Half and Third composite sample hits through
 * SSref, each after pointing SSref.PCMAll at its own buffer. Start then turns the same hit times
 * into animation curves and keyframe arrays for the kick, snare, hi-hat, both sticks and both
 * pedals, and hands each set to animControl. Every time table is shifted by an offset read from
 * static CombineBeats fields. CombineBeats.isCombine decides whether end keys and larger arrays
 * are built. Awake runs first to publish static flags and poses, and Assign runs last, 0.05 after
 * Half schedules it.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Declares only animControl, six curves and the hi-hat peak x. The ksRot/ksPos arrays and the
/// poses such as spl, srl, hpr, hrr, LPU and RPD are not declared here, so they come from
/// BaseFillsNew. Results leave through animControl, SSref and static fields of other classes.
/// </summary>
public class Procession : BaseFillsNew
{
    /// <summary>
    /// Receives every curve and keyframe array built in Start, plus the AnimInfoReceived and
    /// AudioCreated calls, so it has to be assigned before Start runs.
    /// </summary>
    public AnimationControl animControl;
    /// <summary>
    /// Kick pair. Both curves get keys at the same times, with peaks of 1 in curve and 0.03 in
    /// curve90.
    /// </summary>
    AnimationCurve curve = new AnimationCurve();
    AnimationCurve curve90 = new AnimationCurve();

    /// <summary>
    /// Snare pair. curve1 peaks at 1 and curve10 at 0.04, around the two hits in times1.
    /// </summary>
    AnimationCurve curve1 = new AnimationCurve();
    AnimationCurve curve10 = new AnimationCurve();

    /// <summary>
    /// Hi-hat pair. curve2 peaks at 1 and curve20 at the value of x.
    /// </summary>
    AnimationCurve curve2 = new AnimationCurve();
    AnimationCurve curve20 = new AnimationCurve();
    /// <summary>
    /// Peak height of every hi-hat hit in curve20. Changing it rescales that curve only; curve2
    /// keeps its peak of 1.
    /// </summary>
    float x = 0.05f;

    /// <summary>
    /// Unity calls Awake before Start, so the static flags and starting poses written here are in
    /// place before any curve is built.
    /// </summary>
    void Awake()
    {
        // Outside combine mode SSref.TrackDurAssign(0) runs here. In combine mode the call is
        // skipped.
        if (!CombineBeats.isCombine)
        {
            SSref.TrackDurAssign(0);
        }

        // Sets the static use flags of all seven animation scripts to true. Being static, they are
        // shared by every instance and stay set after this object is gone.
        KickAnim.isKick = true;
        SnareAnim.isSnare = true;
        HihatAnim.isHihat = true;
        RightStickAnimationScript.isRstickUsed = true;
        LeftStickAnimationScript.isLstickUsed = true;
        KickThreeDAnimL.isKickL = true;
        KickThreeDAnimR.isKickR = true;
        // Set is called before the inherited pose fields are read, both in the block below and
        // throughout Start, so it has to keep this place in the order.
        Set();

        // Only a pattern placed at offset zero publishes its poses as the starting poses of the
        // sticks and pedals. A shifted pattern leaves the stored ones as they were.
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
    // Start is called before the first frame update
    void Start()
    {
        // The three audio passes run in this order, and each first sets SSref.PCMAll to a
        // different buffer before its composite calls. Half also schedules Assign, which fires
        // 0.05 later, after Third and the rest of Start have returned.
        Full();
        Half();
        Third();



        // Offset that every animation time below is shifted by. It is the same offset Full uses,
        // so the curves line up with Full's hits and not with the stretched copies made by Half
        // and Third.
        float X = CombineBeats.timeBeinningF;

        curve = new AnimationCurve();

        // Kick timeline of eight hits in groups of four keys: the hit, hit+0.02, hit+0.04 and next
        // hit−0.02. The hits sit at indices 0, 4, 8 … 28, which are 0, 0.187, 0.281, 0.468, 0.656,
        // 0.75, 0.937 and 1.031. These are the times Full composites with
        // CompositeSampleOntoTrack.
        float[] times = new float[34];
        times[0] = 0;
        times[1] = 0.02f;
        times[2] = 0.04f;

        // 0.167 is 0.187 minus 0.02. Each flat zero stretch ends 0.02 before the next hit, so the
        // value climbs from 0 to 1 over that interval.
        times[3] = 0.167f;
        times[4] = 0.187f;
        times[5] = 0.207f;
        times[6] = 0.227f;
        times[7] = 0.261f;
        times[8] = 0.281f;
        times[9] = 0.301f;
        times[10] = 0.321f;

        times[11] = 0.448f;
        times[12] = 0.468f;
        times[13] = 0.488f;
        times[14] = 0.508f;

        times[15] = 0.636f;
        times[16] = 0.656f;
        times[17] = 0.676f;
        times[18] = 0.696f;
        times[19] = 0.73f;
        times[20] = 0.75f;
        times[21] = 0.77f;
        times[22] = 0.79f;

        times[23] = 0.917f;
        times[24] = 0.937f;
        times[25] = 0.957f;
        times[26] = 0.977f;
        times[27] = 1.011f;
        times[28] = 1.031f;
        times[29] = 1.051f;
        times[30] = 1.071f;


        // Closing zero key after the last hit's group. It is shifted along with the pattern.
        times[31] = 1.5f;
        // Combine-mode end key, left unshifted. For example, totalToCombine 3 puts it at 1.5 × 3 =
        // 4.5.
        times[32] = 1.5f * CombineBeats.totalToCombine;
        // Lead-in key just before the shifted first hit, also left unshifted. For an offset of 1.5
        // it sits at 1.48, so the curve stays at 0 from time 0 and rises only over 1.48–1.5.
        times[33] = X - 0.02f;
        // At offset zero the pattern already starts at time 0, so the lead-in keys are skipped.
        // The loop below stops two short of the end, leaving entries 32 and 33 as computed.
        if (X != 0)
        {
            // Shifts indices 0 through 31. Entries 32 and 33 are already absolute times, so
            // shifting them again would move the combine end and the lead-in key.
            for (int i = 0; i < (times.Length - 2); i++)
            {
                times[i] = times[i] + X;
            }

            // Zero key at time 0 keeps both kick curves at rest before the shifted pattern. AddKey
            // places each key by its time, so these keys can be added before the pattern keys.
            curve.AddKey(0f, 0f);
            curve90.AddKey(0f, 0f);

            curve.AddKey(times[33], 0f);
            curve90.AddKey(times[33], 0f);
        }


        // In combine mode both kick curves get a zero key at 1.5 × totalToCombine, extending them
        // over the combined length.
        if (CombineBeats.isCombine)
        {

            // AddKey returns -1 and adds nothing when a key already exists at that time. With
            // offset 0 and totalToCombine 1, this key at 1.5 comes first, and the pattern's own
            // 1.5 key is dropped; both are 0.
            curve.AddKey(times[32], 0f);
            curve90.AddKey(times[32], 0f);
        }


        // Each group adds values 1, 1, 0, 0. The last group's fourth key is times[31], the closing
        // key.
        curve.AddKey(times[0], 1);
        curve.AddKey(times[1], 1);
        curve.AddKey(times[2], 0);
        // The fourth key of each group reuses the next hit's time minus 0.02, so the groups join
        // with no gap in the key list.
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
        ///90 curve start

        curve90.AddKey(times[0], 0.03f);
        // curve90 repeats the kick timing with 0.03 in place of 1, so the two kick curves move in
        // step and differ only in height.
        curve90.AddKey(times[1], 0.03f);
        curve90.AddKey(times[2], 0);
        curve90.AddKey(times[3], 0);

        curve90.AddKey(times[4], 0.03f);
        curve90.AddKey(times[5], 0.03f);
        curve90.AddKey(times[6], 0);
        curve90.AddKey(times[7], 0);

        curve90.AddKey(times[8], 0.03f);
        curve90.AddKey(times[9], 0.03f);
        curve90.AddKey(times[10], 0);
        curve90.AddKey(times[11], 0);

        curve90.AddKey(times[12], 0.03f);
        curve90.AddKey(times[13], 0.03f);
        curve90.AddKey(times[14], 0);
        curve90.AddKey(times[15], 0);

        curve90.AddKey(times[16], 0.03f);
        curve90.AddKey(times[17], 0.03f);
        curve90.AddKey(times[18], 0);
        curve90.AddKey(times[19], 0);

        curve90.AddKey(times[20], 0.03f);
        curve90.AddKey(times[21], 0.03f);
        curve90.AddKey(times[22], 0);
        curve90.AddKey(times[23], 0);

        curve90.AddKey(times[24], 0.03f);
        curve90.AddKey(times[25], 0.03f);
        curve90.AddKey(times[26], 0);
        curve90.AddKey(times[27], 0);

        curve90.AddKey(times[28], 0.03f);
        curve90.AddKey(times[29], 0.03f);
        curve90.AddKey(times[30], 0);
        curve90.AddKey(times[31], 0);

        // Both kick curves go to animControl in one call. The snare and hi-hat below follow the
        // same build-then-assign order.
        animControl.AssignKick(curve, curve90);

        // Snare timeline with two hits at 0.375 and 1.125, the two times Full sends to
        // CompositeSampleOntoTrackA. Each hit rises from 0.355, holds from 0.375 to 0.425 and is
        // back at 0 by 0.475.
        float[] times1 = new float[11];
        times1[0] = 0;
        // The first three zero-to-peak keys sit 0.02 before the hit, matching the kick's rise.
        times1[1] = 0.355f;
        times1[2] = 0.375f;
        times1[3] = 0.425f;
        times1[4] = 0.475f;

        times1[5] = 1.105f;
        times1[6] = 1.125f;
        times1[7] = 1.175f;
        times1[8] = 1.225f;

        times1[9] = 1.5f;
        // Combine end key, fixed at 3 instead of being derived from totalToCombine. The shift loop
        // below leaves it alone.
        times1[10] = 3f;

        // No X−0.02 key is needed here, because times1[0] is already a zero key. After the shift
        // the curve is 0 from time 0 up to the offset.
        if (X != 0)
        {
            // Stops one short, so indices 0–9 move and times1[10] stays at 3. With offset 1.5, the
            // first rise starts at 1.855, and times1[9] becomes 3.0, the same time as the combine
            // key, so AddKey drops that zero key.
            for (int i = 0; i < (times1.Length - 1); i++)
            {
                times1[i] = times1[i] + X;
            }
            curve1.AddKey(0f, 0f);
            curve10.AddKey(0f, 0f);
        }

        // Adds the fixed end key at 3 to both snare curves in combine mode.
        if (CombineBeats.isCombine) {
            curve1.AddKey(times1[10], 0f);
            curve10.AddKey(times1[10], 0f);
        }
        // Values 0, 0, 1, 1, 0, 0 over times1[0..5]: zero until 0.355, peak over 0.375–0.425, zero
        // again from 0.475 to 1.105.
        curve1.AddKey(times1[0], 0);
        curve1.AddKey(times1[1], 0);
        curve1.AddKey(times1[2], 1);
        curve1.AddKey(times1[3], 1);
        curve1.AddKey(times1[4], 0);
        curve1.AddKey(times1[5], 0);

        curve1.AddKey(times1[6], 1);
        curve1.AddKey(times1[7], 1);
        curve1.AddKey(times1[8], 0);
        curve1.AddKey(times1[9], 0);




        // Same times as curve1, with 0.04 as the peak value.
        curve10.AddKey(times1[0], 0);
        curve10.AddKey(times1[1], 0);
        curve10.AddKey(times1[2], 0.04f);
        curve10.AddKey(times1[3], 0.04f);
        curve10.AddKey(times1[4], 0);
        curve10.AddKey(times1[5], 0);

        curve10.AddKey(times1[6], 0.04f);
        curve10.AddKey(times1[7], 0.04f);
        curve10.AddKey(times1[8], 0);
        curve10.AddKey(times1[9], 0);



        // Both snare curves go to animControl together.
        animControl.AssignSnare(curve1, curve10);

        // Hi-hat timeline with four hits at 0, 0.375, 0.75 and 1.125, the times Full sends to
        // CompositeSampleOntoTrackB. Each hit holds its peak for 0.05 and falls to 0 over the next
        // 0.05. The later three also rise over the 0.02 before the hit.
        float[] times2 = new float[18];
        times2[0] = 0;
        times2[1] = 0.05f;
        times2[2] = 0.1f;

        // 0.355 is the last zero key before the hit at 0.375. The same spacing repeats at 0.73 and
        // 1.105.
        times2[3] = 0.355f;
        times2[4] = 0.375f;
        times2[5] = 0.425f;
        times2[6] = 0.475f;


        times2[7] = 0.73f;
        times2[8] = 0.75f;
        times2[9] = 0.8f;
        times2[10] = 0.85f;


        times2[11] = 1.105f;
        times2[12] = 1.125f;
        times2[13] = 1.175f;
        times2[14] = 1.225f;

        // Closing zero key, shifted with the pattern. Entries 16 and 17 follow the same rules as
        // kick entries 32 and 33.
        times2[15] = 1.5f;
        times2[16] = 1.5f * CombineBeats.totalToCombine;
        times2[17] = X - 0.02f;

        // Same offset handling as the kick. Entries 16 and 17 are absolute and are not shifted.
        if (X != 0)
        {
            for (int i = 0; i < (times2.Length - 2); i++)
            {
                times2[i] = times2[i] + X;
            }

            // Zero keys at 0 and at X−0.02 give a flat lead-in ending 0.02 before the first hit.
            curve2.AddKey(0f, 0f);
            curve20.AddKey(0f, 0f);

            curve2.AddKey(times2[17], 0f);
            curve20.AddKey(times2[17], 0);
        }


        // Combine end key at 1.5 × totalToCombine for both hi-hat curves.
        if (CombineBeats.isCombine)
        {

            curve2.AddKey(times2[16], 0f);
            curve20.AddKey(times2[16], 0);
        }

        // Values 1, 1, 0, 0 per group, as in the kick curve.
        curve2.AddKey(times2[0], 1);
        curve2.AddKey(times2[1], 1);
        curve2.AddKey(times2[2], 0);
        curve2.AddKey(times2[3], 0);

        curve2.AddKey(times2[4], 1);
        curve2.AddKey(times2[5], 1);
        curve2.AddKey(times2[6], 0);
        curve2.AddKey(times2[7], 0);

        curve2.AddKey(times2[8], 1);
        curve2.AddKey(times2[9], 1);
        curve2.AddKey(times2[10], 0);
        curve2.AddKey(times2[11], 0);

        curve2.AddKey(times2[12], 1);
        curve2.AddKey(times2[13], 1);
        curve2.AddKey(times2[14], 0);
        curve2.AddKey(times2[15], 0);


        // curve20 repeats the timing with x (0.05) as the peak.
        curve20.AddKey(times2[0], x);
        curve20.AddKey(times2[1], x);
        curve20.AddKey(times2[2], 0);
        curve20.AddKey(times2[3], 0);

        curve20.AddKey(times2[4], x);
        curve20.AddKey(times2[5], x);
        curve20.AddKey(times2[6], 0);
        curve20.AddKey(times2[7], 0);

        curve20.AddKey(times2[8], x);
        curve20.AddKey(times2[9], x);
        curve20.AddKey(times2[10], 0);
        curve20.AddKey(times2[11], 0);

        curve20.AddKey(times2[12], x);
        curve20.AddKey(times2[13], x);
        curve20.AddKey(times2[14], 0);
        curve20.AddKey(times2[15], 0);

        // Both hi-hat curves go to animControl together.
        animControl.AssignHihat(curve2, curve20);


        // Array sizes for the left stick rotation tracks. Outside combine mode there are 10 keys
        // (indices 0–9). In combine mode at offset zero there are 11 (index 10 added), and with an
        // offset 12 (index 11 holds the time-0 key). Position tracks are created only in this
        // branch, with two keys each.
        if (CombineBeats.isCombine)
        {

            // The extra slot for a non-zero offset is index 11, written in the shift block below.
            if (X != 0)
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
            // Two position keys: spl at 1.275 and the combine position at 1.4.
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

        // Left stick timeline. srul at 0.275 and srdl at 0.375, then again at 1.025 and 1.125, put
        // the strokes on the snare hits at 0.375 and 1.125. Between them the stick sits at srl.
        // Entries 10 and 11 (1.4 and 1.5) serve only the combine finish.
        float[] times3 = new float[12];

        times3[0] = 0;
        times3[1] = 0.075f;
        times3[2] = 0.275f;
        times3[3] = 0.375f;
        times3[4] = 0.525f;
        times3[5] = 0.825f;
        times3[6] = 1.025f;
        times3[7] = 1.125f;
        times3[8] = 1.275f;

        times3[9] = 1.5f;
        // times3[10] is 1.4, earlier than times3[9]. Entry 9 is used only outside combine mode and
        // entry 10 only inside it, so the key times rise within each mode.
        times3[10] = 1.4f;
        times3[11] = 1.5f;

        // Unlike the audio-curve tables, this loop shifts every entry, including the combine
        // finish at 1.4 and 1.5, so the finish moves with the offset.
        if (X != 0)
        {

            for (int i = 0; i < (times3.Length); i++)
            {
                times3[i] = times3[i] + X;
            }
            // With an offset, index 11 holds srl at time 0, keeping the stick at its rest pose
            // from the start until the shifted pattern begins.
            ksRotX[11] = new Keyframe(0, srl.x);
            ksRotY[11] = new Keyframe(0, srl.y);
            ksRotZ[11] = new Keyframe(0, srl.z);
            ksRotW[11] = new Keyframe(0, srl.w);

        }


        // Each pose is written as four parallel keys, one per component x, y, z and w, at the same
        // index and time in each array.
        ksRotX[0] = new Keyframe(times3[0], srl.x);
        ksRotY[0] = new Keyframe(times3[0], srl.y);
        ksRotZ[0] = new Keyframe(times3[0], srl.z);
        ksRotW[0] = new Keyframe(times3[0], srl.w);

        ksRotX[1] = new Keyframe(times3[1], srl.x);
        ksRotY[1] = new Keyframe(times3[1], srl.y);
        ksRotZ[1] = new Keyframe(times3[1], srl.z);
        ksRotW[1] = new Keyframe(times3[1], srl.w);


        // Up pose 0.1 before the stroke, then the down pose at the snare hit on the next index.
        ksRotX[2] = new Keyframe(times3[2], srul.x);
        ksRotY[2] = new Keyframe(times3[2], srul.y);
        ksRotZ[2] = new Keyframe(times3[2], srul.z);
        ksRotW[2] = new Keyframe(times3[2], srul.w);

        ksRotX[3] = new Keyframe(times3[3], srdl.x);
        ksRotY[3] = new Keyframe(times3[3], srdl.y);
        ksRotZ[3] = new Keyframe(times3[3], srdl.z);
        ksRotW[3] = new Keyframe(times3[3], srdl.w);


        ksRotX[4] = new Keyframe(times3[4], srl.x);
        ksRotY[4] = new Keyframe(times3[4], srl.y);
        ksRotZ[4] = new Keyframe(times3[4], srl.z);
        ksRotW[4] = new Keyframe(times3[4], srl.w);

        ksRotX[5] = new Keyframe(times3[5], srl.x);
        ksRotY[5] = new Keyframe(times3[5], srl.y);
        ksRotZ[5] = new Keyframe(times3[5], srl.z);
        ksRotW[5] = new Keyframe(times3[5], srl.w);


        ksRotX[6] = new Keyframe(times3[6], srul.x);
        ksRotY[6] = new Keyframe(times3[6], srul.y);
        ksRotZ[6] = new Keyframe(times3[6], srul.z);
        ksRotW[6] = new Keyframe(times3[6], srul.w);

        ksRotX[7] = new Keyframe(times3[7], srdl.x);
        ksRotY[7] = new Keyframe(times3[7], srdl.y);
        ksRotZ[7] = new Keyframe(times3[7], srdl.z);
        ksRotW[7] = new Keyframe(times3[7], srdl.w);

        ksRotX[8] = new Keyframe(times3[8], srl.x);
        ksRotY[8] = new Keyframe(times3[8], srl.y);
        ksRotZ[8] = new Keyframe(times3[8], srl.z);
        ksRotW[8] = new Keyframe(times3[8], srl.w);

        // Outside combine mode the stick returns to srl at 1.5. In combine mode, index 9 is
        // written in the block below.
        if (!CombineBeats.isCombine)
        {
            ksRotX[9] = new Keyframe(times3[9], srl.x);
            ksRotY[9] = new Keyframe(times3[9], srl.y);
            ksRotZ[9] = new Keyframe(times3[9], srl.z);
            ksRotW[9] = new Keyframe(times3[9], srl.w);
        }



        if (CombineBeats.isCombine)
        {
            // At offset zero the finish uses leftStickCombPOS and leftStickCombFinishU/D. A
            // shifted pattern uses the variants ending in 2. Both branches fill the same indices
            // at the same times.
            if (X == 0)
            {
                ksPosX[0] = new Keyframe(times3[8], spl.x);
                ksPosY[0] = new Keyframe(times3[8], spl.y);
                ksPosZ[0] = new Keyframe(times3[8], spl.z);

                // Position moves from spl at 1.275 to the combine position at 1.4.
                ksPosX[1] = new Keyframe(times3[10], CombineBeats.leftStickCombPOS.x);
                ksPosY[1] = new Keyframe(times3[10], CombineBeats.leftStickCombPOS.y);
                ksPosZ[1] = new Keyframe(times3[10], CombineBeats.leftStickCombPOS.z);


                // Finish rotation: FinishU at 1.4, then FinishD at 1.5.
                ksRotX[9] = new Keyframe(times3[10], CombineBeats.leftStickCombFinishU.x);
                ksRotY[9] = new Keyframe(times3[10], CombineBeats.leftStickCombFinishU.y);
                ksRotZ[9] = new Keyframe(times3[10], CombineBeats.leftStickCombFinishU.z);
                ksRotW[9] = new Keyframe(times3[10], CombineBeats.leftStickCombFinishU.w);

                ksRotX[10] = new Keyframe(times3[11], CombineBeats.leftStickCombFinishD.x);
                ksRotY[10] = new Keyframe(times3[11], CombineBeats.leftStickCombFinishD.y);
                ksRotZ[10] = new Keyframe(times3[11], CombineBeats.leftStickCombFinishD.z);
                ksRotW[10] = new Keyframe(times3[11], CombineBeats.leftStickCombFinishD.w);
            }
            else
            {
                ksPosX[0] = new Keyframe(times3[8], spl.x);
                ksPosY[0] = new Keyframe(times3[8], spl.y);
                ksPosZ[0] = new Keyframe(times3[8], spl.z);

                // Same layout as the offset-zero branch, taking its values from the "2" fields.
                ksPosX[1] = new Keyframe(times3[10], CombineBeats.leftStickCombPOS2.x);
                ksPosY[1] = new Keyframe(times3[10], CombineBeats.leftStickCombPOS2.y);
                ksPosZ[1] = new Keyframe(times3[10], CombineBeats.leftStickCombPOS2.z);




                ksRotX[9] = new Keyframe(times3[10], CombineBeats.leftStickCombFinishU2.x);
                ksRotY[9] = new Keyframe(times3[10], CombineBeats.leftStickCombFinishU2.y);
                ksRotZ[9] = new Keyframe(times3[10], CombineBeats.leftStickCombFinishU2.z);
                ksRotW[9] = new Keyframe(times3[10], CombineBeats.leftStickCombFinishU2.w);

                ksRotX[10] = new Keyframe(times3[11], CombineBeats.leftStickCombFinishD2.x);
                ksRotY[10] = new Keyframe(times3[11], CombineBeats.leftStickCombFinishD2.y);
                ksRotZ[10] = new Keyframe(times3[11], CombineBeats.leftStickCombFinishD2.z);
                ksRotW[10] = new Keyframe(times3[11], CombineBeats.leftStickCombFinishD2.w);
            }

        }


        // Rotation components go out in pairs, x and y through P1 and z and w through P2.
        // Positions go x and y through POS and z through POS2.
        animControl.AssignLStickP1(ksRotX, ksRotY);
        animControl.AssignLStickP2(ksRotZ, ksRotW);
        animControl.AssignLStickPOS(ksPosX, ksPosY);
        animControl.AssignLStickPOS2(ksPosZ);



        // Right stick rotation arrays have 16 keys, except in combine mode with an offset, which
        // has 17. The extra key is the time-0 key at index 16. Combine mode also gets three
        // position keys.
        if (CombineBeats.isCombine)
        {
            if (X != 0)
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

        // Right stick timeline, repeating every 0.375 after an hrdr key at 0: hrr at t+0.15 and
        // t+0.175, hrur at t+0.275, then hrdr at t+0.375. The hrdr keys fall at 0, 0.375, 0.75 and
        // 1.125, the hi-hat hits. Entries 14 and 15 (1.4 and 1.5) carry the ending.
        float[] times4 = new float[18];
        times4[0] = 0;
        times4[1] = 0.15f;
        times4[2] = 0.175f;
        times4[3] = 0.275f;
        times4[4] = 0.375f;

        times4[5] = 0.525f;
        times4[6] = 0.55f;
        times4[7] = 0.65f;
        times4[8] = 0.75f;

        times4[9] = 0.9f;
        times4[10] = 0.925f;
        times4[11] = 1.025f;
        times4[12] = 1.125f;

        times4[13] = 1.275f;
        times4[14] = 1.4f;
        times4[15] = 1.5f;
        times4[16] = X - 0.02f;
        times4[17] = 1.5f * CombineBeats.totalToCombine;
        if (X != 0)
        {

            // Shifts indices 0–15, every time a rotation or position key below reads.
            for (int i = 0; i < (times4.Length-2); i++)
            {
                times4[i] = times4[i] + X;
            }
            // With an offset, index 16 holds hrr at time 0.
            ksRotX1[16] = new Keyframe(0, hrr.x);
            ksRotY1[16] = new Keyframe(0, hrr.y);
            ksRotZ1[16] = new Keyframe(0, hrr.z);
            ksRotW1[16] = new Keyframe(0, hrr.w);
        }



        // The first key is hrdr, on the hi-hat hit at 0.
        ksRotX1[0] = new Keyframe(times4[0], hrdr.x);
        ksRotY1[0] = new Keyframe(times4[0], hrdr.y);
        ksRotZ1[0] = new Keyframe(times4[0], hrdr.z);
        ksRotW1[0] = new Keyframe(times4[0], hrdr.w);

        ksRotX1[1] = new Keyframe(times4[1], hrr.x);
        ksRotY1[1] = new Keyframe(times4[1], hrr.y);
        ksRotZ1[1] = new Keyframe(times4[1], hrr.z);
        ksRotW1[1] = new Keyframe(times4[1], hrr.w);

        ksRotX1[2] = new Keyframe(times4[2], hrr.x);
        ksRotY1[2] = new Keyframe(times4[2], hrr.y);
        ksRotZ1[2] = new Keyframe(times4[2], hrr.z);
        ksRotW1[2] = new Keyframe(times4[2], hrr.w);

        // hrur 0.1 before each hrdr, so each stroke goes from up to down over the last 0.1 before
        // a hi-hat hit.
        ksRotX1[3] = new Keyframe(times4[3], hrur.x);
        ksRotY1[3] = new Keyframe(times4[3], hrur.y);
        ksRotZ1[3] = new Keyframe(times4[3], hrur.z);
        ksRotW1[3] = new Keyframe(times4[3], hrur.w);

        ksRotX1[4] = new Keyframe(times4[4], hrdr.x);
        ksRotY1[4] = new Keyframe(times4[4], hrdr.y);
        ksRotZ1[4] = new Keyframe(times4[4], hrdr.z);
        ksRotW1[4] = new Keyframe(times4[4], hrdr.w);

        ksRotX1[5] = new Keyframe(times4[5], hrr.x);
        ksRotY1[5] = new Keyframe(times4[5], hrr.y);
        ksRotZ1[5] = new Keyframe(times4[5], hrr.z);
        ksRotW1[5] = new Keyframe(times4[5], hrr.w);

        ksRotX1[6] = new Keyframe(times4[6], hrr.x);
        ksRotY1[6] = new Keyframe(times4[6], hrr.y);
        ksRotZ1[6] = new Keyframe(times4[6], hrr.z);
        ksRotW1[6] = new Keyframe(times4[6], hrr.w);

        ksRotX1[7] = new Keyframe(times4[7], hrur.x);
        ksRotY1[7] = new Keyframe(times4[7], hrur.y);
        ksRotZ1[7] = new Keyframe(times4[7], hrur.z);
        ksRotW1[7] = new Keyframe(times4[7], hrur.w);

        ksRotX1[8] = new Keyframe(times4[8], hrdr.x);
        ksRotY1[8] = new Keyframe(times4[8], hrdr.y);
        ksRotZ1[8] = new Keyframe(times4[8], hrdr.z);
        ksRotW1[8] = new Keyframe(times4[8], hrdr.w);

        ksRotX1[9] = new Keyframe(times4[9], hrr.x);
        ksRotY1[9] = new Keyframe(times4[9], hrr.y);
        ksRotZ1[9] = new Keyframe(times4[9], hrr.z);
        ksRotW1[9] = new Keyframe(times4[9], hrr.w);

        ksRotX1[10] = new Keyframe(times4[10], hrr.x);
        ksRotY1[10] = new Keyframe(times4[10], hrr.y);
        ksRotZ1[10] = new Keyframe(times4[10], hrr.z);
        ksRotW1[10] = new Keyframe(times4[10], hrr.w);

        ksRotX1[11] = new Keyframe(times4[11], hrur.x);
        ksRotY1[11] = new Keyframe(times4[11], hrur.y);
        ksRotZ1[11] = new Keyframe(times4[11], hrur.z);
        ksRotW1[11] = new Keyframe(times4[11], hrur.w);

        ksRotX1[12] = new Keyframe(times4[12], hrdr.x);
        ksRotY1[12] = new Keyframe(times4[12], hrdr.y);
        ksRotZ1[12] = new Keyframe(times4[12], hrdr.z);
        ksRotW1[12] = new Keyframe(times4[12], hrdr.w);

        ksRotX1[13] = new Keyframe(times4[13], hrr.x);
        ksRotY1[13] = new Keyframe(times4[13], hrr.y);
        ksRotZ1[13] = new Keyframe(times4[13], hrr.z);
        ksRotW1[13] = new Keyframe(times4[13], hrr.w);
        // Outside combine mode the stick ends with hrur at 1.4 and hrr at 1.5. In combine mode,
        // indices 14 and 15 are written below instead.
        if (!CombineBeats.isCombine)
        {
            ksRotX1[14] = new Keyframe(times4[14], hrur.x);
            ksRotY1[14] = new Keyframe(times4[14], hrur.y);
            ksRotZ1[14] = new Keyframe(times4[14], hrur.z);
            ksRotW1[14] = new Keyframe(times4[14], hrur.w);

            ksRotX1[15] = new Keyframe(times4[15], hrr.x);
            ksRotY1[15] = new Keyframe(times4[15], hrr.y);
            ksRotZ1[15] = new Keyframe(times4[15], hrr.z);
            ksRotW1[15] = new Keyframe(times4[15], hrr.w);
        }
        if (CombineBeats.isCombine)
        {
            if (X == 0)
            {
                // Positions: hpr at 0 and at 1.275, then the combine position at 1.5. Both earlier
                // keys have the same value, so the only change in key values lies between 1.275
                // and 1.5.
                ksPosX1[0] = new Keyframe(times4[0], hpr.x);
                ksPosY1[0] = new Keyframe(times4[0], hpr.y);
                ksPosZ1[0] = new Keyframe(times4[0], hpr.z);

                ksPosX1[1] = new Keyframe(times4[13], hpr.x);
                ksPosY1[1] = new Keyframe(times4[13], hpr.y);
                ksPosZ1[1] = new Keyframe(times4[13], hpr.z);

                ksPosX1[2] = new Keyframe(times4[15], CombineBeats.rightStickCombPOS.x);
                ksPosY1[2] = new Keyframe(times4[15], CombineBeats.rightStickCombPOS.y);
                ksPosZ1[2] = new Keyframe(times4[15], CombineBeats.rightStickCombPOS.z);

                // Finish rotation: FinishU at 1.4, FinishD at 1.5.
                ksRotX1[14] = new Keyframe(times4[14], CombineBeats.rightStickCombFinishU.x);
                ksRotY1[14] = new Keyframe(times4[14], CombineBeats.rightStickCombFinishU.y);
                ksRotZ1[14] = new Keyframe(times4[14], CombineBeats.rightStickCombFinishU.z);
                ksRotW1[14] = new Keyframe(times4[14], CombineBeats.rightStickCombFinishU.w);

                ksRotX1[15] = new Keyframe(times4[15], CombineBeats.rightStickCombFinishD.x);
                ksRotY1[15] = new Keyframe(times4[15], CombineBeats.rightStickCombFinishD.y);
                ksRotZ1[15] = new Keyframe(times4[15], CombineBeats.rightStickCombFinishD.z);
                ksRotW1[15] = new Keyframe(times4[15], CombineBeats.rightStickCombFinishD.w);
            }
            else
            {
                // A shifted pattern uses rightStickCombPOS2 and the FinishU2/D2 poses, at the same
                // indices and times.
                ksPosX1[0] = new Keyframe(times4[0], hpr.x);
                ksPosY1[0] = new Keyframe(times4[0], hpr.y);
                ksPosZ1[0] = new Keyframe(times4[0], hpr.z);

                ksPosX1[1] = new Keyframe(times4[13], hpr.x);
                ksPosY1[1] = new Keyframe(times4[13], hpr.y);
                ksPosZ1[1] = new Keyframe(times4[13], hpr.z);

                ksPosX1[2] = new Keyframe(times4[15], CombineBeats.rightStickCombPOS2.x);
                ksPosY1[2] = new Keyframe(times4[15], CombineBeats.rightStickCombPOS2.y);
                ksPosZ1[2] = new Keyframe(times4[15], CombineBeats.rightStickCombPOS2.z);



                ksRotX1[14] = new Keyframe(times4[14], CombineBeats.rightStickCombFinishU2.x);
                ksRotY1[14] = new Keyframe(times4[14], CombineBeats.rightStickCombFinishU2.y);
                ksRotZ1[14] = new Keyframe(times4[14], CombineBeats.rightStickCombFinishU2.z);
                ksRotW1[14] = new Keyframe(times4[14], CombineBeats.rightStickCombFinishU2.w);

                ksRotX1[15] = new Keyframe(times4[15], CombineBeats.rightStickCombFinishD2.x);
                ksRotY1[15] = new Keyframe(times4[15], CombineBeats.rightStickCombFinishD2.y);
                ksRotZ1[15] = new Keyframe(times4[15], CombineBeats.rightStickCombFinishD2.z);
                ksRotW1[15] = new Keyframe(times4[15], CombineBeats.rightStickCombFinishD2.w);
            }

        }

        // Same component pairing as the left stick: x/y, z/w, then position x/y and z.
        animControl.AssignRStickP1(ksRotX1, ksRotY1);
        animControl.AssignRStickP2(ksRotZ1, ksRotW1);
        animControl.AssignRStickPOS(ksPosX1, ksPosY1);
        animControl.AssignRStickPOS2(ksPosZ1);

        // Right kick pedal arrays: 17 keys in combine mode, 16 outside it.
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


        // Right pedal timeline. RPD keys sit at 0, 0.187, 0.468, 0.75 and 0.937, five of Full's
        // eight kick hits. After each, RPU follows 0.07 later and is held until 0.05 before the
        // next RPD. Example: RPD 0.187, RPU 0.257, RPU 0.418, RPD 0.468.
        float[] times5 = new float[17];
        times5[0] = 0;
        times5[1] = 0.07f;
        times5[2] = 0.137f;
        times5[3] = 0.187f;
        times5[4] = 0.257f;

        times5[5] = 0.418f;
        times5[6] = 0.468f;
        times5[7] = 0.538f;
        times5[8] = 0.7f;

        times5[9] = 0.75f;
        times5[10] = 0.82f;
        times5[11] = 0.887f;
        times5[12] = 0.937f;

        times5[13] = 1.007f;
        // Last RPU, 0.05 before the closing key at 1.5.
        times5[14] = 1.45f;
        times5[15] = 1.5f;
        // Fixed at 3 and left out of the shift, like the snare's end key. It times the combine end
        // key.
        times5[16] = 3f;

        if (X != 0)  
        {

            // Shifts indices 0–15. The RB tracks below reuse this shifted array, so it must run
            // before them.
            for (int i = 0; i < (times5.Length-1); i++)
            {
                times5[i] = times5[i] + X;
            }
            // With an offset, index 16 is RPU at time 0. The combine branch below writes index 16
            // only at offset zero, so the two writes never overlap.
            ksRotX2[16] = new Keyframe(0, RPU.x);
            ksRotY2[16] = new Keyframe(0, RPU.y);
            ksRotZ2[16] = new Keyframe(0, RPU.z);
            ksRotW2[16] = new Keyframe(0, RPU.w);
        }

        if (CombineBeats.isCombine)
        {
            if (X == 0)
            {
                // Combine mode at offset zero ends the pedal on RPD at 3.
                ksRotX2[16] = new Keyframe(times5[16], RPD.x);
                ksRotY2[16] = new Keyframe(times5[16], RPD.y);
                ksRotZ2[16] = new Keyframe(times5[16], RPD.z);
                ksRotW2[16] = new Keyframe(times5[16], RPD.w);
            }
        }



        // Starts down on the kick hit at 0.
        ksRotX2[0] = new Keyframe(times5[0], RPD.x);
        ksRotY2[0] = new Keyframe(times5[0], RPD.y);
        ksRotZ2[0] = new Keyframe(times5[0], RPD.z);
        ksRotW2[0] = new Keyframe(times5[0], RPD.w);

        ksRotX2[1] = new Keyframe(times5[1], RPU.x);
        ksRotY2[1] = new Keyframe(times5[1], RPU.y);
        ksRotZ2[1] = new Keyframe(times5[1], RPU.z);
        ksRotW2[1] = new Keyframe(times5[1], RPU.w);

        ksRotX2[2] = new Keyframe(times5[2], RPU.x);
        ksRotY2[2] = new Keyframe(times5[2], RPU.y);
        ksRotZ2[2] = new Keyframe(times5[2], RPU.z);
        ksRotW2[2] = new Keyframe(times5[2], RPU.w);

        ksRotX2[3] = new Keyframe(times5[3], RPD.x);
        ksRotY2[3] = new Keyframe(times5[3], RPD.y);
        ksRotZ2[3] = new Keyframe(times5[3], RPD.z);
        ksRotW2[3] = new Keyframe(times5[3], RPD.w);

        ksRotX2[4] = new Keyframe(times5[4], RPU.x);
        ksRotY2[4] = new Keyframe(times5[4], RPU.y);
        ksRotZ2[4] = new Keyframe(times5[4], RPU.z);
        ksRotW2[4] = new Keyframe(times5[4], RPU.w);

        ksRotX2[5] = new Keyframe(times5[5], RPU.x);
        ksRotY2[5] = new Keyframe(times5[5], RPU.y);
        ksRotZ2[5] = new Keyframe(times5[5], RPU.z);
        ksRotW2[5] = new Keyframe(times5[5], RPU.w);

        ksRotX2[6] = new Keyframe(times5[6], RPD.x);
        ksRotY2[6] = new Keyframe(times5[6], RPD.y);
        ksRotZ2[6] = new Keyframe(times5[6], RPD.z);
        ksRotW2[6] = new Keyframe(times5[6], RPD.w);

        ksRotX2[7] = new Keyframe(times5[7], RPU.x);
        ksRotY2[7] = new Keyframe(times5[7], RPU.y);
        ksRotZ2[7] = new Keyframe(times5[7], RPU.z);
        ksRotW2[7] = new Keyframe(times5[7], RPU.w);

        ksRotX2[8] = new Keyframe(times5[8], RPU.x);
        ksRotY2[8] = new Keyframe(times5[8], RPU.y);
        ksRotZ2[8] = new Keyframe(times5[8], RPU.z);
        ksRotW2[8] = new Keyframe(times5[8], RPU.w);

        ksRotX2[9] = new Keyframe(times5[9], RPD.x);
        ksRotY2[9] = new Keyframe(times5[9], RPD.y);
        ksRotZ2[9] = new Keyframe(times5[9], RPD.z);
        ksRotW2[9] = new Keyframe(times5[9], RPD.w);

        ksRotX2[10] = new Keyframe(times5[10], RPU.x);
        ksRotY2[10] = new Keyframe(times5[10], RPU.y);
        ksRotZ2[10] = new Keyframe(times5[10], RPU.z);
        ksRotW2[10] = new Keyframe(times5[10], RPU.w);

        ksRotX2[11] = new Keyframe(times5[11], RPU.x);
        ksRotY2[11] = new Keyframe(times5[11], RPU.y);
        ksRotZ2[11] = new Keyframe(times5[11], RPU.z);
        ksRotW2[11] = new Keyframe(times5[11], RPU.w);

        ksRotX2[12] = new Keyframe(times5[12], RPD.x);
        ksRotY2[12] = new Keyframe(times5[12], RPD.y);
        ksRotZ2[12] = new Keyframe(times5[12], RPD.z);
        ksRotW2[12] = new Keyframe(times5[12], RPD.w);

        ksRotX2[13] = new Keyframe(times5[13], RPU.x);
        ksRotY2[13] = new Keyframe(times5[13], RPU.y);
        ksRotZ2[13] = new Keyframe(times5[13], RPU.z);
        ksRotW2[13] = new Keyframe(times5[13], RPU.w);

        ksRotX2[14] = new Keyframe(times5[14], RPU.x);
        ksRotY2[14] = new Keyframe(times5[14], RPU.y);
        ksRotZ2[14] = new Keyframe(times5[14], RPU.z);
        ksRotW2[14] = new Keyframe(times5[14], RPU.w);
        // The closing key at 1.5 reads the static CombineBeats.kdR: RPD when set, RPU when clear.
        // Outside combine mode the block below overwrites it with RPD, so kdR only matters in
        // combine mode.
        if (CombineBeats.kdR)
        {
            ksRotX2[15] = new Keyframe(times5[15], RPD.x);
            ksRotY2[15] = new Keyframe(times5[15], RPD.y);
            ksRotZ2[15] = new Keyframe(times5[15], RPD.z);
            ksRotW2[15] = new Keyframe(times5[15], RPD.w);
        }
        else
        {

            ksRotX2[15] = new Keyframe(times5[15], RPU.x);
            ksRotY2[15] = new Keyframe(times5[15], RPU.y);
            ksRotZ2[15] = new Keyframe(times5[15], RPU.z);
            ksRotW2[15] = new Keyframe(times5[15], RPU.w);
        }
        // Overrides the kdR choice for the single-pattern case.
        if (!CombineBeats.isCombine)
        {
            ksRotX2[15] = new Keyframe(times5[15], RPD.x);
            ksRotY2[15] = new Keyframe(times5[15], RPD.y);
            ksRotZ2[15] = new Keyframe(times5[15], RPD.z);
            ksRotW2[15] = new Keyframe(times5[15], RPD.w);
        }

        // Right pedal P arrays go out as x/y then z/w.
        animControl.AssignKickRP1(ksRotX2, ksRotY2);
        animControl.AssignKickRP2(ksRotZ2, ksRotW2);

        // RB arrays have the same sizes and layout as the RP arrays, reusing times5 as already
        // shifted, with RBU and RBD in place of RPU and RPD.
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

        // No shift loop here. times5 was already shifted above, and shifting it twice would double
        // the offset.
        if (X != 0)
        {
            ksRotX3[16] = new Keyframe(0, RBU.x);
            ksRotY3[16] = new Keyframe(0, RBU.y);
            ksRotZ3[16] = new Keyframe(0, RBU.z);
            ksRotW3[16] = new Keyframe(0, RBU.w);
        }

        // Combine mode at offset zero ends on RBD at 3, matching the RP end key.
        if (CombineBeats.isCombine)
        {
            if (X == 0)
            {
                ksRotX3[16] = new Keyframe(times5[16], RBD.x);
                ksRotY3[16] = new Keyframe(times5[16], RBD.y);
                ksRotZ3[16] = new Keyframe(times5[16], RBD.z);
                ksRotW3[16] = new Keyframe(times5[16], RBD.w);
            }
        }


        ksRotX3[0] = new Keyframe(times5[0], RBD.x);
        ksRotY3[0] = new Keyframe(times5[0], RBD.y);
        ksRotZ3[0] = new Keyframe(times5[0], RBD.z);
        ksRotW3[0] = new Keyframe(times5[0], RBD.w);

        ksRotX3[1] = new Keyframe(times5[1], RBU.x);
        ksRotY3[1] = new Keyframe(times5[1], RBU.y);
        ksRotZ3[1] = new Keyframe(times5[1], RBU.z);
        ksRotW3[1] = new Keyframe(times5[1], RBU.w);

        ksRotX3[2] = new Keyframe(times5[2], RBU.x);
        ksRotY3[2] = new Keyframe(times5[2], RBU.y);
        ksRotZ3[2] = new Keyframe(times5[2], RBU.z);
        ksRotW3[2] = new Keyframe(times5[2], RBU.w);

        ksRotX3[3] = new Keyframe(times5[3], RBD.x);
        ksRotY3[3] = new Keyframe(times5[3], RBD.y);
        ksRotZ3[3] = new Keyframe(times5[3], RBD.z);
        ksRotW3[3] = new Keyframe(times5[3], RBD.w);

        ksRotX3[4] = new Keyframe(times5[4], RBU.x);
        ksRotY3[4] = new Keyframe(times5[4], RBU.y);
        ksRotZ3[4] = new Keyframe(times5[4], RBU.z);
        ksRotW3[4] = new Keyframe(times5[4], RBU.w);

        ksRotX3[5] = new Keyframe(times5[5], RBU.x);
        ksRotY3[5] = new Keyframe(times5[5], RBU.y);
        ksRotZ3[5] = new Keyframe(times5[5], RBU.z);
        ksRotW3[5] = new Keyframe(times5[5], RBU.w);

        ksRotX3[6] = new Keyframe(times5[6], RBD.x);
        ksRotY3[6] = new Keyframe(times5[6], RBD.y);
        ksRotZ3[6] = new Keyframe(times5[6], RBD.z);
        ksRotW3[6] = new Keyframe(times5[6], RBD.w);

        ksRotX3[7] = new Keyframe(times5[7], RBU.x);
        ksRotY3[7] = new Keyframe(times5[7], RBU.y);
        ksRotZ3[7] = new Keyframe(times5[7], RBU.z);
        ksRotW3[7] = new Keyframe(times5[7], RBU.w);

        ksRotX3[8] = new Keyframe(times5[8], RBU.x);
        ksRotY3[8] = new Keyframe(times5[8], RBU.y);
        ksRotZ3[8] = new Keyframe(times5[8], RBU.z);
        ksRotW3[8] = new Keyframe(times5[8], RBU.w);

        ksRotX3[9] = new Keyframe(times5[9], RBD.x);
        ksRotY3[9] = new Keyframe(times5[9], RBD.y);
        ksRotZ3[9] = new Keyframe(times5[9], RBD.z);
        ksRotW3[9] = new Keyframe(times5[9], RBD.w);

        ksRotX3[10] = new Keyframe(times5[10], RBU.x);
        ksRotY3[10] = new Keyframe(times5[10], RBU.y);
        ksRotZ3[10] = new Keyframe(times5[10], RBU.z);
        ksRotW3[10] = new Keyframe(times5[10], RBU.w);

        ksRotX3[11] = new Keyframe(times5[11], RBU.x);
        ksRotY3[11] = new Keyframe(times5[11], RBU.y);
        ksRotZ3[11] = new Keyframe(times5[11], RBU.z);
        ksRotW3[11] = new Keyframe(times5[11], RBU.w);

        ksRotX3[12] = new Keyframe(times5[12], RBD.x);
        ksRotY3[12] = new Keyframe(times5[12], RBD.y);
        ksRotZ3[12] = new Keyframe(times5[12], RBD.z);
        ksRotW3[12] = new Keyframe(times5[12], RBD.w);

        ksRotX3[13] = new Keyframe(times5[13], RBU.x);
        ksRotY3[13] = new Keyframe(times5[13], RBU.y);
        ksRotZ3[13] = new Keyframe(times5[13], RBU.z);
        ksRotW3[13] = new Keyframe(times5[13], RBU.w);

        ksRotX3[14] = new Keyframe(times5[14], RBU.x);
        ksRotY3[14] = new Keyframe(times5[14], RBU.y);
        ksRotZ3[14] = new Keyframe(times5[14], RBU.z);
        ksRotW3[14] = new Keyframe(times5[14], RBU.w);
        // Same kdR rule and non-combine override as the RP closing key.
        if (CombineBeats.kdR)
        {
            ksRotX3[15] = new Keyframe(times5[15], RBD.x);
            ksRotY3[15] = new Keyframe(times5[15], RBD.y);
            ksRotZ3[15] = new Keyframe(times5[15], RBD.z);
            ksRotW3[15] = new Keyframe(times5[15], RBD.w);
        }
        else
        {

            ksRotX3[15] = new Keyframe(times5[15], RBU.x);
            ksRotY3[15] = new Keyframe(times5[15], RBU.y);
            ksRotZ3[15] = new Keyframe(times5[15], RBU.z);
            ksRotW3[15] = new Keyframe(times5[15], RBU.w);
        }
        if (!CombineBeats.isCombine)
        {
            ksRotX3[15] = new Keyframe(times5[15], RBD.x);
            ksRotY3[15] = new Keyframe(times5[15], RBD.y);
            ksRotZ3[15] = new Keyframe(times5[15], RBD.z);
            ksRotW3[15] = new Keyframe(times5[15], RBD.w);
        }

        // RB arrays go out as x/y then z/w.
        animControl.AssignKickRB1(ksRotX3, ksRotY3);
        animControl.AssignKickRB2(ksRotZ3, ksRotW3);

        // Left pedal arrays: 12 keys in combine mode, 11 outside it.
        if (CombineBeats.isCombine)
        {
            ksRotX4 = new Keyframe[12];
            ksRotY4 = new Keyframe[12];
            ksRotZ4 = new Keyframe[12];
            ksRotW4 = new Keyframe[12];
        }
        else
        {

            ksRotX4 = new Keyframe[11];
            ksRotY4 = new Keyframe[11];
            ksRotZ4 = new Keyframe[11];
            ksRotW4 = new Keyframe[11];
        }

        // Left pedal timeline. LPD sits at 0.281, 0.656 and 1.031, the three kick hits the right
        // pedal skips, so together the pedals cover all eight. Each down has LPU 0.05 before it
        // and 0.07 after it. Entry 10 at 1.5 closes the pattern and entry 11 at 3 is the combine
        // end.
        float[] times7 = new float[12];
        times7[0] = 0;
        times7[1] = 0.231f;
        times7[2] = 0.281f;
        times7[3] = 0.351f;

        times7[4] = 0.606f;
        times7[5] = 0.656f;
        times7[6] = 0.726f;
        times7[7] = 0.981f;

        times7[8] = 1.031f;
        times7[9] = 1.101f;
        times7[10] = 1.5f;
        times7[11] = 3.0f;
        if (X != 0)
        {

            // Shifts indices 0–10. times7[11] stays at 3.
            for (int i = 0; i < (times7.Length-1); i++)
            {
                times7[i] = times7[i] + X;
            }
            // With an offset, index 11 is LPU at time 0. The combine branch below writes index 11
            // only at offset zero.
            ksRotX4[11] = new Keyframe(0, LPU.x);
            ksRotY4[11] = new Keyframe(0, LPU.y);
            ksRotZ4[11] = new Keyframe(0, LPU.z);
            ksRotW4[11] = new Keyframe(0, LPU.w);
        }

        // Unlike the right pedal, the combine end key here is the up pose, LPU.
        if (CombineBeats.isCombine)
        {
            if (X == 0)
            {

                ksRotX4[11] = new Keyframe(times7[11], LPU.x);
                ksRotY4[11] = new Keyframe(times7[11], LPU.y);
                ksRotZ4[11] = new Keyframe(times7[11], LPU.z);
                ksRotW4[11] = new Keyframe(times7[11], LPU.w);
            }
        }
        // Starts up, since the first left-pedal hit is at 0.281.
        ksRotX4[0] = new Keyframe(times7[0], LPU.x);
        ksRotY4[0] = new Keyframe(times7[0], LPU.y);
        ksRotZ4[0] = new Keyframe(times7[0], LPU.z);
        ksRotW4[0] = new Keyframe(times7[0], LPU.w);

        ksRotX4[1] = new Keyframe(times7[1], LPU.x);
        ksRotY4[1] = new Keyframe(times7[1], LPU.y);
        ksRotZ4[1] = new Keyframe(times7[1], LPU.z);
        ksRotW4[1] = new Keyframe(times7[1], LPU.w);

        ksRotX4[2] = new Keyframe(times7[2], LPD.x);
        ksRotY4[2] = new Keyframe(times7[2], LPD.y);
        ksRotZ4[2] = new Keyframe(times7[2], LPD.z);
        ksRotW4[2] = new Keyframe(times7[2], LPD.w);

        ksRotX4[3] = new Keyframe(times7[3], LPU.x);
        ksRotY4[3] = new Keyframe(times7[3], LPU.y);
        ksRotZ4[3] = new Keyframe(times7[3], LPU.z);
        ksRotW4[3] = new Keyframe(times7[3], LPU.w);

        ksRotX4[4] = new Keyframe(times7[4], LPU.x);
        ksRotY4[4] = new Keyframe(times7[4], LPU.y);
        ksRotZ4[4] = new Keyframe(times7[4], LPU.z);
        ksRotW4[4] = new Keyframe(times7[4], LPU.w);

        ksRotX4[5] = new Keyframe(times7[5], LPD.x);
        ksRotY4[5] = new Keyframe(times7[5], LPD.y);
        ksRotZ4[5] = new Keyframe(times7[5], LPD.z);
        ksRotW4[5] = new Keyframe(times7[5], LPD.w);

        ksRotX4[6] = new Keyframe(times7[6], LPU.x);
        ksRotY4[6] = new Keyframe(times7[6], LPU.y);
        ksRotZ4[6] = new Keyframe(times7[6], LPU.z);
        ksRotW4[6] = new Keyframe(times7[6], LPU.w);

        ksRotX4[7] = new Keyframe(times7[7], LPU.x);
        ksRotY4[7] = new Keyframe(times7[7], LPU.y);
        ksRotZ4[7] = new Keyframe(times7[7], LPU.z);
        ksRotW4[7] = new Keyframe(times7[7], LPU.w);

        ksRotX4[8] = new Keyframe(times7[8], LPD.x);
        ksRotY4[8] = new Keyframe(times7[8], LPD.y);
        ksRotZ4[8] = new Keyframe(times7[8], LPD.z);
        ksRotW4[8] = new Keyframe(times7[8], LPD.w);

        ksRotX4[9] = new Keyframe(times7[9], LPU.x);
        ksRotY4[9] = new Keyframe(times7[9], LPU.y);
        ksRotZ4[9] = new Keyframe(times7[9], LPU.z);
        ksRotW4[9] = new Keyframe(times7[9], LPU.w);

        // The closing key reads CombineBeats.kdL: LPD when set, LPU when clear. No non-combine
        // override follows, so kdL decides in both modes.
        if (CombineBeats.kdL)
        {
            ksRotX4[10] = new Keyframe(times7[10], LPD.x);
            ksRotY4[10] = new Keyframe(times7[10], LPD.y);
            ksRotZ4[10] = new Keyframe(times7[10], LPD.z);
            ksRotW4[10] = new Keyframe(times7[10], LPD.w);

        }
        else
        {

            ksRotX4[10] = new Keyframe(times7[10], LPU.x);
            ksRotY4[10] = new Keyframe(times7[10], LPU.y);
            ksRotZ4[10] = new Keyframe(times7[10], LPU.z);
            ksRotW4[10] = new Keyframe(times7[10], LPU.w);
        }

        // LP arrays go out as x/y then z/w.
        animControl.AssignKickLP1(ksRotX4, ksRotY4);
        animControl.AssignKickLP2(ksRotZ4, ksRotW4);

        // LB arrays have the same sizes and layout as LP, reusing the shifted times7, with LBU and
        // LBD.
        if (CombineBeats.isCombine)
        {
            ksRotX5 = new Keyframe[12];
            ksRotY5 = new Keyframe[12];
            ksRotZ5 = new Keyframe[12];
            ksRotW5 = new Keyframe[12];
        }
        else
        {

            ksRotX5 = new Keyframe[11];
            ksRotY5 = new Keyframe[11];
            ksRotZ5 = new Keyframe[11];
            ksRotW5 = new Keyframe[11];
        }

        // Time-0 rest key at index 11 for a shifted pattern.
        if (X != 0)
        {
            ksRotX5[11] = new Keyframe(0, LBU.x);
            ksRotY5[11] = new Keyframe(0, LBU.y);
            ksRotZ5[11] = new Keyframe(0, LBU.z);
            ksRotW5[11] = new Keyframe(0, LBU.w);
        }

        if (CombineBeats.isCombine)
        {
            if (X == 0)
            {

                ksRotX5[11] = new Keyframe(times7[11], LBU.x);
                ksRotY5[11] = new Keyframe(times7[11], LBU.y);
                ksRotZ5[11] = new Keyframe(times7[11], LBU.z);
                ksRotW5[11] = new Keyframe(times7[11], LBU.w);
            }
        }
        ksRotX5[0] = new Keyframe(times7[0], LBU.x);
        ksRotY5[0] = new Keyframe(times7[0], LBU.y);
        ksRotZ5[0] = new Keyframe(times7[0], LBU.z);
        ksRotW5[0] = new Keyframe(times7[0], LBU.w);

        ksRotX5[1] = new Keyframe(times7[1], LBU.x);
        ksRotY5[1] = new Keyframe(times7[1], LBU.y);
        ksRotZ5[1] = new Keyframe(times7[1], LBU.z);
        ksRotW5[1] = new Keyframe(times7[1], LBU.w);

        ksRotX5[2] = new Keyframe(times7[2], LBD.x);
        ksRotY5[2] = new Keyframe(times7[2], LBD.y);
        ksRotZ5[2] = new Keyframe(times7[2], LBD.z);
        ksRotW5[2] = new Keyframe(times7[2], LBD.w);

        ksRotX5[3] = new Keyframe(times7[3], LBU.x);
        ksRotY5[3] = new Keyframe(times7[3], LBU.y);
        ksRotZ5[3] = new Keyframe(times7[3], LBU.z);
        ksRotW5[3] = new Keyframe(times7[3], LBU.w);

        ksRotX5[4] = new Keyframe(times7[4], LBU.x);
        ksRotY5[4] = new Keyframe(times7[4], LBU.y);
        ksRotZ5[4] = new Keyframe(times7[4], LBU.z);
        ksRotW5[4] = new Keyframe(times7[4], LBU.w);

        ksRotX5[5] = new Keyframe(times7[5], LBD.x);
        ksRotY5[5] = new Keyframe(times7[5], LBD.y);
        ksRotZ5[5] = new Keyframe(times7[5], LBD.z);
        ksRotW5[5] = new Keyframe(times7[5], LBD.w);

        ksRotX5[6] = new Keyframe(times7[6], LBU.x);
        ksRotY5[6] = new Keyframe(times7[6], LBU.y);
        ksRotZ5[6] = new Keyframe(times7[6], LBU.z);
        ksRotW5[6] = new Keyframe(times7[6], LBU.w);

        ksRotX5[7] = new Keyframe(times7[7], LBU.x);
        ksRotY5[7] = new Keyframe(times7[7], LBU.y);
        ksRotZ5[7] = new Keyframe(times7[7], LBU.z);
        ksRotW5[7] = new Keyframe(times7[7], LBU.w);

        ksRotX5[8] = new Keyframe(times7[8], LBD.x);
        ksRotY5[8] = new Keyframe(times7[8], LBD.y);
        ksRotZ5[8] = new Keyframe(times7[8], LBD.z);
        ksRotW5[8] = new Keyframe(times7[8], LBD.w);

        ksRotX5[9] = new Keyframe(times7[9], LBU.x);
        ksRotY5[9] = new Keyframe(times7[9], LBU.y);
        ksRotZ5[9] = new Keyframe(times7[9], LBU.z);
        ksRotW5[9] = new Keyframe(times7[9], LBU.w);

        // Same kdL rule as the LP closing key.
        if (CombineBeats.kdL)
        {
            ksRotX5[10] = new Keyframe(times7[10], LBD.x);
            ksRotY5[10] = new Keyframe(times7[10], LBD.y);
            ksRotZ5[10] = new Keyframe(times7[10], LBD.z);
            ksRotW5[10] = new Keyframe(times7[10], LBD.w);

        }
        else
        {

            ksRotX5[10] = new Keyframe(times7[10], LBU.x);
            ksRotY5[10] = new Keyframe(times7[10], LBU.y);
            ksRotZ5[10] = new Keyframe(times7[10], LBU.z);
            ksRotW5[10] = new Keyframe(times7[10], LBU.w);
        }

        animControl.AssignKickLB1(ksRotX5, ksRotY5);
        animControl.AssignKickLB2(ksRotZ5, ksRotW5);




        // Written only after both pedal tracks have read them. This Start uses the incoming
        // values, and only later reads of these static flags see kdR true and kdL false.
        CombineBeats.kdR = true;
        CombineBeats.kdL = false;
        // Sent after every Assign call above has passed its data. In combine mode AudioCreated
        // follows later, from Assign.
        animControl.AnimInfoReceived();
    }

    /// <summary>
    /// Composites the pattern at its base spacing. It makes eight CompositeSampleOntoTrack hits,
    /// two A hits at 0.375 and 1.125, and four B hits every 0.375 with 0.7 as the second argument.
    /// Every time shifts by timeBeinningF, the same offset Start uses for the curves.
    /// </summary>
    void Full()
    {
        // Half and Third reassign PCMAll after this, so once Start returns it refers to
        // PCMBuffer2, the buffer Third sets last.
        SSref.PCMAll = SSref.PCMBuffer;
        float[] times = new float[8];
        times[0] = 0;

        times[1] = 0.187f;
        times[2] = 0.281f;

        times[3] = 0.468f;
        times[4] = 0.656f;
        times[5] = 0.75f;

        times[6] = 0.937f;
        times[7] = 1.031f;
        // At offset zero the loops are skipped. Otherwise, for example, timeBeinningF 1.5 moves
        // the first hit to 1.5 and the last to 2.531.
        float X = CombineBeats.timeBeinningF;
        if (X != 0)
        {
            for (int i = 0; i < times.Length; i++)
            {
                times[i] = times[i] + X;
            }
        }


        // The second arguments follow a fixed order, 1, 0.6, 1, 1, 0.6, 1, 0.6, 1. Third and Half
        // repeat this order.
        SSref.CompositeSampleOntoTrack(times[0], 1.0f);
        SSref.CompositeSampleOntoTrack(times[1], 0.6f);
        SSref.CompositeSampleOntoTrack(times[2], 1f);
        SSref.CompositeSampleOntoTrack(times[3], 1f);
        SSref.CompositeSampleOntoTrack(times[4], 0.6f);
        SSref.CompositeSampleOntoTrack(times[5], 1f);
        SSref.CompositeSampleOntoTrack(times[6], 0.6f);
        SSref.CompositeSampleOntoTrack(times[7], 1.0f);

        // A hits at the two snare times, shifted by the same offset.
        float[] timesB = new float[2];
        timesB[0] = 0.375f;
        timesB[1] = 1.125f;
        if (X != 0)
        {
            for (int i = 0; i < timesB.Length; i++)
            {
                timesB[i] = timesB[i] + X;
            }
        }


        SSref.CompositeSampleOntoTrackA(timesB[0], 1.0f);
        SSref.CompositeSampleOntoTrackA(timesB[1], 1f);
        // B hits every 0.375, at the four hi-hat times.
        float[] timesC = new float[4];
        timesC[0] = 0;
        timesC[1] = 0.375f;
        timesC[2] = 0.75f;
        timesC[3] = 1.125f;
        if (X != 0)
        {
            for (int i = 0; i < timesC.Length; i++)
            {
                timesC[i] = timesC[i] + X;
            }
        }


        SSref.CompositeSampleOntoTrackB(timesC[0], 0.7f);
        SSref.CompositeSampleOntoTrackB(timesC[1], 0.7f);
        SSref.CompositeSampleOntoTrackB(timesC[2], 0.7f);
        SSref.CompositeSampleOntoTrackB(timesC[3], 0.7f);


    }

    /// <summary>
    /// Same pattern as Full with every time scaled by 4/3: 0.187→0.25, 0.281→0.375, 1.031→1.375. A
    /// hits move to 0.5 and 1.5 and B hits come every 0.5. It writes through the Track2 methods
    /// after setting PCMAll to PCMBuffer2.
    /// </summary>
    void Third()
    {
        SSref.PCMAll = SSref.PCMBuffer2;
        float[] times = new float[8];
        times[0] = 0;

        times[1] = 0.25f;
        times[2] = 0.375f;

        times[3] = 0.625f;
        times[4] = 0.875f;
        times[5] = 1f;

        times[6] = 1.25f;
        times[7] = 1.375f;
        // Shifts by timeBeinningT, not timeBeinningF. Start's curves never read this offset.
        float X = CombineBeats.timeBeinningT;
        if (X != 0)
        {
            for (int i = 0; i < times.Length; i++)
            {
                times[i] = times[i] + X;
            }
        }


        SSref.CompositeSampleOntoTrack2(times[0], 1.0f);
        SSref.CompositeSampleOntoTrack2(times[1], 0.6f);
        SSref.CompositeSampleOntoTrack2(times[2], 1f);
        SSref.CompositeSampleOntoTrack2(times[3], 1f);
        SSref.CompositeSampleOntoTrack2(times[4], 0.6f);
        SSref.CompositeSampleOntoTrack2(times[5], 1f);
        SSref.CompositeSampleOntoTrack2(times[6], 0.6f);
        SSref.CompositeSampleOntoTrack2(times[7], 1.0f);

        // A hits at 0.375 × 4/3 = 0.5 and 1.125 × 4/3 = 1.5.
        float[] timesB = new float[2];
        timesB[0] = 0.5f;
        timesB[1] = 1.5f;
        if (X != 0)
        {
            for (int i = 0; i < timesB.Length; i++)
            {
                timesB[i] = timesB[i] + X;
            }
        }


        SSref.CompositeSampleOntoTrack2A(timesB[0], 1.0f);
        SSref.CompositeSampleOntoTrack2A(timesB[1], 1f);
        // B hits every 0.5, the 0.375 spacing scaled by 4/3.
        float[] timesC = new float[4];
        timesC[0] = 0;
        timesC[1] = 0.5f;
        timesC[2] = 1f;
        timesC[3] = 1.5f;
        if (X != 0)
        {
            for (int i = 0; i < timesC.Length; i++)
            {
                timesC[i] = timesC[i] + X;
            }
        }


        SSref.CompositeSampleOntoTrack2B(timesC[0], 0.7f);
        SSref.CompositeSampleOntoTrack2B(timesC[1], 0.7f);
        SSref.CompositeSampleOntoTrack2B(timesC[2], 0.7f);
        SSref.CompositeSampleOntoTrack2B(timesC[3], 0.7f);
    }

    /// <summary>
    /// Same pattern scaled by 2: 0.187→0.375, 0.937→1.875, 1.031→2.062. A hits move to 0.75 and
    /// 2.25 and B hits come every 0.75. It writes through the Track3 methods into PCMBuffer3 and
    /// then schedules Assign.
    /// </summary>
    void Half()
    {
        SSref.PCMAll = SSref.PCMBuffer3;
        float[] times = new float[8];
        times[0] = 0;

        times[1] = 0.375f;
        times[2] = 0.562f;

        times[3] = 0.937f;
        times[4] = 1.312f;
        times[5] = 1.5f;

        times[6] = 1.875f;
        times[7] = 2.062f;
        // Own offset, timeBeinningH, which none of the animation times use.
        float X = CombineBeats.timeBeinningH;
        if (X != 0)
        {
            for (int i = 0; i < times.Length; i++)
            {
                times[i] = times[i] + X;
            }
        }


        SSref.CompositeSampleOntoTrack3(times[0], 1.0f);
        SSref.CompositeSampleOntoTrack3(times[1], 0.6f);
        SSref.CompositeSampleOntoTrack3(times[2], 1f);
        SSref.CompositeSampleOntoTrack3(times[3], 1f);
        SSref.CompositeSampleOntoTrack3(times[4], 0.6f);
        SSref.CompositeSampleOntoTrack3(times[5], 1f);
        SSref.CompositeSampleOntoTrack3(times[6], 0.6f);
        SSref.CompositeSampleOntoTrack3(times[7], 1.0f);

        // A hits at 0.375 × 2 and 1.125 × 2.
        float[] timesB = new float[2];
        timesB[0] = 0.75f;
        timesB[1] = 2.25f;
        if (X != 0)
        {
            for (int i = 0; i < timesB.Length; i++)
            {
                timesB[i] = timesB[i] + X;
            }
        }


        SSref.CompositeSampleOntoTrack3A(timesB[0], 1.0f);
        SSref.CompositeSampleOntoTrack3A(timesB[1], 1f);
        // B hits every 0.75, the 0.375 spacing doubled.
        float[] timesC = new float[4];
        timesC[0] = 0;
        timesC[1] = 0.75f;
        timesC[2] = 1.5f;
        timesC[3] = 2.25f;
        if (X != 0)
        {
            for (int i = 0; i < timesC.Length; i++)
            {
                timesC[i] = timesC[i] + X;
            }
        }


        SSref.CompositeSampleOntoTrack3B(timesC[0], 0.7f);
        SSref.CompositeSampleOntoTrack3B(timesC[1], 0.7f);
        SSref.CompositeSampleOntoTrack3B(timesC[2], 0.7f);
        SSref.CompositeSampleOntoTrack3B(timesC[3], 0.7f);

        // Invoke calls Assign by name after 0.05 seconds rather than at once, so Third and all of
        // Start run first. The compiler does not check this string, so renaming Assign means
        // changing it too.
        Invoke("Assign", 0.05f);
    }

    /// <summary>
    /// Final step of setup. Outside combine mode SSref.Assign(0) runs; in combine mode
    /// animControl.AudioCreated is called instead. Either way it runs after Start has already
    /// called AnimInfoReceived.
    /// </summary>
    void Assign()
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
