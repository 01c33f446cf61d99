/*
 * Builds one fixed drum fill: it writes hits into three PCM buffers at three time scales and turns
 * the same hit pattern into animation data for kick, snare, hihat, both sticks and both kick
 * pedals and beaters. Awake turns on the static use flags and, when the F offset is zero, stores
 * the starting poses. Start first calls Full, Half and Third to lay out audio, then builds curves
 * and keyframe arrays from timing tables shifted by CombineBeats.timeBeinningF and passes each to
 * animControl, finishing with AnimInfoReceived. Half schedules Assign 0.05 s later, and Assign
 * hands the buffers to SSref. CombineBeats statics carry the combine mode, offsets, finishing
 * poses and the kdR/kdL hand-off between fills.
 */
using UnityEngine;

/// <summary>
/// Inherits SSref, Set(), the pose fields (srl, spl, hrr, RPU, LBD and so on) and the ksRot/ksPos
/// keyframe arrays from BaseFillsNew. This class only fills them in and forwards them.
/// </summary>
public class DoublePump : BaseFillsNew
{
    /// <summary>
    /// Receives every curve and keyframe array built in Start. Start dereferences it without a
    /// check, so it must be assigned before Start runs.
    /// </summary>
    public AnimationControl animControl;

    /// <summary>
    /// Each instrument gets a pair of curves: the first goes between 0 and 1, the second between 0
    /// and a small amount (z or x). curve/curve90 are the kick pair, curve1/curve10 the snare pair,
    /// curve2/curve20 the hihat pair.
    /// </summary>
    AnimationCurve curve = new AnimationCurve();
    AnimationCurve curve90 = new AnimationCurve();
    AnimationCurve curve1 = new AnimationCurve();
    AnimationCurve curve10 = new AnimationCurve();
    AnimationCurve curve2 = new AnimationCurve();
    AnimationCurve curve20 = new AnimationCurve();

    /// <summary>
    /// Top value of the second curve of each pair: z for the kick (curve90), x for the snare
    /// (curve10) and hihat (curve20). Where the first curve of a pair holds 1, the second holds
    /// this value.
    /// </summary>
    float z = .04f;
    float x = .05f;

    /// <summary>
    /// Runs before Start. Every static flag and starting pose this method sets is shared with other
    /// scripts, so it changes state beyond this component.
    /// </summary>
    void Awake()
    {
        // The track duration is assigned only for a standalone fill. In combine mode this call is
        // left to other code.
        if (!CombineBeats.isCombine)
        SSref.TrackDurAssign(0);

        // These statics are set to true and never cleared here, so after this fill has run they
        // stay true for every later reader.
        KickAnim.isKick = true;
        SnareAnim.isSnare = true;
        HihatAnim.isHihat = true;
        
        RightStickAnimationScript.isRstickUsed = true;
        LeftStickAnimationScript.isLstickUsed = true;
        
        KickThreeDAnimL.isKickL = true;
        KickThreeDAnimR.isKickR = true;

        // Set() runs before the pose fields below are copied into the statics, so any values it
        // prepares are the ones that get published.
        Set();

        // Only a fill whose F-scale start offset is zero publishes its poses as the starting
        // poses. Fills placed later in a combined sequence leave the earlier values alone.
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
    /// Audio comes first: Full, Half and Third run before any animation is built. The animation
    /// then takes its timings only from CombineBeats.timeBeinningF, which is the offset Full uses.
    /// Every table below is written in seconds from the start of the fill, and each is shifted by
    /// that offset.
    /// </summary>
    void Start()
    {
        // The three calls share SSref.PCMAll and leave it pointing at the buffer Third selects,
        // because Third runs last. Half also schedules Assign, which runs only after this whole
        // Start has returned.
        Full();
        Half();
        Third();

        //Whole filling section numbers
        float totalTime = CombineBeats.timeBeinningF;

        // Kick timing table. Entries 0 to 63 are the fill pattern. Entry 64 is the end of the
        // combined sequence and entry 65 is a rest key just before this fill begins. The pattern
        // is built from groups of four, ka[4k] to ka[4k+3]: two keys holding the high value, then
        // two keys holding 0.
        float[] ka = new float[66];
        // The high plateaus start at ka[0], ka[4], ka[8] … ka[60], which are 0, .093, .187 …
        // 1.406. These are the same 16 kick times Full composites onto SSref's first track, so
        // editing either table on its own puts sound and motion out of step.
        ka[0] = 0f; 
        ka[1] = .02f;
        ka[2] = .04f;

        ka[3] = .091f;
        ka[4] = .093f;

        ka[5] = .113f;
        ka[6] = .133f;

        ka[7] = .167f;
        ka[8] = .187f;

        ka[9] = .207f;
        ka[10] = .227f;

        ka[11] = .261f;
        ka[12] = .281f;

        ka[13] = .301f;
        ka[14] = .321f;

        ka[15] = .355f;
        ka[16] = .375f;

        ka[17] = .395f;
        ka[18] = .415f;

        ka[19] = .448f;
        ka[20] = .468f;

        ka[21] = .488f;
        ka[22] = .508f;

        ka[23] = .542f;
        ka[24] = .562f;

        ka[25] = .582f;
        ka[26] = .602f;

        ka[27] = .636f;
        ka[28] = .656f;

        ka[29] = .676f;
        ka[30] = .696f;

        ka[31] = .73f;
        ka[32] = .75f;

        ka[33] = .77f;
        ka[34] = .79f;

        ka[35] = .823f;
        ka[36] = .843f;

        ka[37] = .863f;
        ka[38] = .883f;

        ka[39] = .917f;
        ka[40] = .937f;

        ka[41] = .957f;
        ka[42] = .977f;

        ka[43] = 1.011f;
        ka[44] = 1.031f;

        ka[45] = 1.051f;
        ka[46] = 1.071f;

        ka[47] = 1.105f;
        ka[48] = 1.125f;

        ka[49] = 1.145f;
        ka[50] = 1.165f;

        ka[51] = 1.198f;
        ka[52] = 1.218f;

        ka[53] = 1.238f;
        ka[54] = 1.258f;

        ka[55] = 1.292f;
        ka[56] = 1.312f;

        ka[57] = 1.332f;
        ka[58] = 1.352f;

        ka[59] = 1.386f;
        ka[60] = 1.406f;

        ka[61] = 1.426f;
        ka[62] = 1.446f;

        // The pattern ends at 1.5 s, where the last kick plateau has already dropped to 0. This
        // matches the 1.5 s span of Full's 16 kicks.
        ka[63] = 1.5f;

        // Example: with totalToCombine 3 this gives 4.5. The loop below does not shift it, so it
        // is an absolute time. It is keyed only in combine mode.
        ka[64] = 1.5f * CombineBeats.totalToCombine;
        
        // Example: with totalTime 3 this is 2.98. It is keyed only when totalTime is nonzero, so
        // the value -.02 it takes for a fill starting at zero is never used.
        ka[65] = totalTime - .02f;

        // A fill placed later in a combined sequence moves its whole pattern forward by its start
        // time. With totalTime 3, ka[0] becomes 3 and ka[63] becomes 4.5.
        if (totalTime != 0)
        {
            // The bound Length - 2 stops at index 63, so ka[64] and ka[65] keep the absolute times
            // they were given above.
            for (int i = 0; i < ka.Length - 2; i++)
            {
                ka[i] = ka[i] + totalTime;
            }

            //Set huge keyframes before and after clips start and end
            curve.AddKey(0f, 0f);
            curve90.AddKey(0f, 0f);
            // The keys at 0 and just before the start hold the curve at 0 through the earlier part
            // of the sequence. The fill's first key then rises to 1 at totalTime, for example from
            // 0 at 2.98 to 1 at 3.
            curve.AddKey(ka[65], 0f);
            curve90.AddKey(ka[65], 0f);
        }

        // Unity's AddKey does not add a key at a time that already has one. This 0 key is added
        // first, so it takes precedence. Example: totalTime 0 and totalToCombine 1 put ka[64] at
        // 1.5, which equals ka[63], and both are 0, so the later key is rejected with no change in
        // shape.
        if (CombineBeats.isCombine)
        {
            curve.AddKey(ka[64], 0f);
            curve90.AddKey(ka[64], 0f);
        }

        // Pairs of keys make flat plateaus. For example, 1 at 0 and .02 and then 0 at .04 and .091
        // gives a short hit followed by a rest. The ramps between plateaus are the transitions.
        curve.AddKey(ka[0], 1f);
        curve.AddKey(ka[1], 1f);

        curve.AddKey(ka[2], 0f);
        curve.AddKey(ka[3], 0f);

        curve.AddKey(ka[4], 1f);
        curve.AddKey(ka[5], 1f);

        curve.AddKey(ka[6], 0f);
        curve.AddKey(ka[7], 0f);

        curve.AddKey(ka[8], 1f);
        curve.AddKey(ka[9], 1f);

        curve.AddKey(ka[10], 0f);
        curve.AddKey(ka[11], 0f);

        curve.AddKey(ka[12], 1f);
        curve.AddKey(ka[13], 1f);

        curve.AddKey(ka[14], 0f);
        curve.AddKey(ka[15], 0f);

        curve.AddKey(ka[16], 1f);
        curve.AddKey(ka[17], 1f);

        curve.AddKey(ka[18], 0f);
        curve.AddKey(ka[19], 0f);

        curve.AddKey(ka[20], 1f);
        curve.AddKey(ka[21], 1f);

        curve.AddKey(ka[22], 0f);
        curve.AddKey(ka[23], 0f);

        curve.AddKey(ka[24], 1f);
        curve.AddKey(ka[25], 1f);

        curve.AddKey(ka[26], 0f);
        curve.AddKey(ka[27], 0f);

        curve.AddKey(ka[28], 1f);
        curve.AddKey(ka[29], 1f);

        curve.AddKey(ka[30], 0f);
        curve.AddKey(ka[31], 0f);

        curve.AddKey(ka[32], 1f);
        curve.AddKey(ka[33], 1f);

        curve.AddKey(ka[34], 0f);
        curve.AddKey(ka[35], 0f);

        curve.AddKey(ka[36], 1f);
        curve.AddKey(ka[37], 1f);

        curve.AddKey(ka[38], 0f);
        curve.AddKey(ka[39], 0f);

        curve.AddKey(ka[40], 1f);
        curve.AddKey(ka[41], 1f);

        curve.AddKey(ka[42], 0f);
        curve.AddKey(ka[43], 0f);

        curve.AddKey(ka[44], 1f);
        curve.AddKey(ka[45], 1f);

        curve.AddKey(ka[46], 0f);
        curve.AddKey(ka[47], 0f);

        curve.AddKey(ka[48], 1f);
        curve.AddKey(ka[49], 1f);

        curve.AddKey(ka[50], 0f);
        curve.AddKey(ka[51], 0f);

        curve.AddKey(ka[52], 1f);
        curve.AddKey(ka[53], 1f);

        curve.AddKey(ka[54], 0f);
        curve.AddKey(ka[55], 0f);

        curve.AddKey(ka[56], 1f);
        curve.AddKey(ka[57], 1f);

        curve.AddKey(ka[58], 0f);
        curve.AddKey(ka[59], 0f);

        curve.AddKey(ka[60], 1f);
        curve.AddKey(ka[61], 1f);

        curve.AddKey(ka[62], 0f);
        curve.AddKey(ka[63], 0f);

        // The same key times as curve, with z (.04) in place of 1. curve90 therefore moves in step
        // with the kick curve but with a smaller peak.
        curve90.AddKey(ka[0], z);
        curve90.AddKey(ka[1], z);

        curve90.AddKey(ka[2], 0);
        curve90.AddKey(ka[3], 0);

        curve90.AddKey(ka[4], z);
        curve90.AddKey(ka[5], z);

        curve90.AddKey(ka[6], 0);
        curve90.AddKey(ka[7], 0);

        curve90.AddKey(ka[8], z);
        curve90.AddKey(ka[9], z);

        curve90.AddKey(ka[10], 0);
        curve90.AddKey(ka[11], 0);

        curve90.AddKey(ka[12], z);
        curve90.AddKey(ka[13], z);

        curve90.AddKey(ka[14], 0);
        curve90.AddKey(ka[15], 0);

        curve90.AddKey(ka[16], z);
        curve90.AddKey(ka[17], z);

        curve90.AddKey(ka[18], 0);
        curve90.AddKey(ka[19], 0);

        curve90.AddKey(ka[20], z);
        curve90.AddKey(ka[21], z);

        curve90.AddKey(ka[22], 0);
        curve90.AddKey(ka[23], 0);

        curve90.AddKey(ka[24], z);
        curve90.AddKey(ka[25], z);

        curve90.AddKey(ka[26], 0);
        curve90.AddKey(ka[27], 0);

        curve90.AddKey(ka[28], z);
        curve90.AddKey(ka[29], z);

        curve90.AddKey(ka[30], 0);
        curve90.AddKey(ka[31], 0);

        curve90.AddKey(ka[32], z);
        curve90.AddKey(ka[33], z);

        curve90.AddKey(ka[34], 0);
        curve90.AddKey(ka[35], 0);

        curve90.AddKey(ka[36], z);
        curve90.AddKey(ka[37], z);

        curve90.AddKey(ka[38], 0);
        curve90.AddKey(ka[39], 0);

        curve90.AddKey(ka[40], z);
        curve90.AddKey(ka[41], z);

        curve90.AddKey(ka[42], 0);
        curve90.AddKey(ka[43], 0);

        curve90.AddKey(ka[44], z);
        curve90.AddKey(ka[45], z);

        curve90.AddKey(ka[46], 0);
        curve90.AddKey(ka[47], 0);

        curve90.AddKey(ka[48], z);
        curve90.AddKey(ka[49], z);

        curve90.AddKey(ka[50], 0);
        curve90.AddKey(ka[51], 0);

        curve90.AddKey(ka[52], z);
        curve90.AddKey(ka[53], z);

        curve90.AddKey(ka[54], 0);
        curve90.AddKey(ka[55], 0);

        curve90.AddKey(ka[56], z);
        curve90.AddKey(ka[57], z);

        curve90.AddKey(ka[58], 0);
        curve90.AddKey(ka[59], 0);

        curve90.AddKey(ka[60], z);
        curve90.AddKey(ka[61], z);

        curve90.AddKey(ka[62], 0);
        curve90.AddKey(ka[63], 0);

        // Both kick curves must be complete before this call, because every key is added above it
        // and nothing is added afterwards.
        animControl.AssignKick(curve, curve90);

        // Snare timing table. Entries 0 to 9 are the pattern, entry 10 is the combine end key and
        // entry 11 is the rest key before the start. The high plateaus begin at .375 and 1.125,
        // the two times Full composites onto TrackA.
        float[] can = new float[12];
        can[0] = 0f; can[1] = .355f;
        can[2] = .375f; can[3] = .425f; can[4] = .475f;

        can[5] = 1.105f; can[6] = 1.125f;
        can[7] = 1.175f; can[8] = 1.225f;

        // Unlike the kick and hihat tables, the combine end key here is a fixed 3 s. It does not
        // use 1.5 × totalToCombine, and the shift loop leaves it unchanged.
        can[9] = 1.5f; can[10] = 3f;
        can[11] = totalTime - .02f;

        if (totalTime != 0)
        {
            // Length - 2 shifts entries 0 to 9 only. can[10] and can[11] keep their absolute
            // times.
            for (int i = 0; i < can.Length - 2; i++)
            {
                can[i] = can[i] + totalTime;
            }

            //Set huge keyframes before and after clips start and end
            curve1.AddKey(0f, 0f);
            curve10.AddKey(0f, 0f);
            curve1.AddKey(can[11], 0f);
            curve10.AddKey(can[11], 0f);
        }

        // Added before the pattern keys, so if its time equals a pattern time it is this 0 key
        // that takes precedence.
        if (CombineBeats.isCombine)
        {
            curve1.AddKey(can[10], 0f);
            curve10.AddKey(can[10], 0f);
        }

        // The curve is 0 until .355, 1 from .375 to .425, 0 from .475 to 1.105, 1 from 1.125 to
        // 1.175, and 0 again by 1.225 through 1.5.
        curve1.AddKey(can[0], 0f);
        curve1.AddKey(can[1], 0f);

        curve1.AddKey(can[2], 1f);
        curve1.AddKey(can[3], 1f);

        curve1.AddKey(can[4], 0f);
        curve1.AddKey(can[5], 0f);

        curve1.AddKey(can[6], 1f);
        curve1.AddKey(can[7], 1f);

        curve1.AddKey(can[8], 0f);
        curve1.AddKey(can[9], 0f);

        //Snare bc
        curve10.AddKey(can[0], 0f);
        curve10.AddKey(can[1], 0f);

        curve10.AddKey(can[2], x);
        curve10.AddKey(can[3], x);

        curve10.AddKey(can[4], 0f);
        curve10.AddKey(can[5], 0f);

        curve10.AddKey(can[6], x);
        curve10.AddKey(can[7], x);

        curve10.AddKey(can[8], 0f);
        curve10.AddKey(can[9], 0f);

        // The snare pair is complete here. curve10 uses x (.05) as its high value.
        animControl.AssignSnare(curve1, curve10);

        // Hihat timing table, laid out like the kick table: entries 0 to 15 are the pattern, 16 is
        // the combine end and 17 is the rest key. The plateaus start at 0, .375, .75 and 1.125,
        // the four times Full composites onto TrackB.
        float[] can2 = new float[18];
        can2[0] = 0f; can2[1] = .05f; can2[2] = .1f; can2[3] = .355f;

        can2[4] = .375f; can2[5] = .425f;
        can2[6] = .475f; can2[7] = .73f;

        can2[8] = .75f; can2[9] = .8f;
        can2[10] = .85f; can2[11] = 1.105f;

        can2[12] = 1.125f; can2[13] = 1.175f;
        can2[14] = 1.225f; can2[15] = 1.5f;

        // Example: totalToCombine 2 gives 3.0. The loop does not shift it, so it marks an absolute
        // time in the combined sequence.
        can2[16] = 1.5f * CombineBeats.totalToCombine;

        can2[17] = totalTime - .02f;

        if (totalTime != 0)
        {
            // Length - 2 leaves can2[16] and can2[17] unshifted, the same as the other curve
            // tables.
            for (int i = 0; i < can2.Length - 2; i++)
            {
                can2[i] = can2[i] + totalTime;
            }

            //Set huge keyframes before and after clips start and end
            curve2.AddKey(0f, 0f);
            curve20.AddKey(0f, 0f);
            curve2.AddKey(can2[17], 0f);
            curve20.AddKey(can2[17], 0f);
        }

        if (CombineBeats.isCombine)
        {
            curve2.AddKey(can2[16], 0f);
            curve20.AddKey(can2[16], 0f);
        }

        // Unlike the snare, the hihat starts high: 1 from 0 to .05, down to 0 by .1. Each group of
        // four keys repeats this over a .375 s stride.
        curve2.AddKey(can2[0], 1f);
        curve2.AddKey(can2[1], 1f);

        curve2.AddKey(can2[2], 0f);
        curve2.AddKey(can2[3], 0f);

        curve2.AddKey(can2[4], 1f);
        curve2.AddKey(can2[5], 1f);

        curve2.AddKey(can2[6], 0f);
        curve2.AddKey(can2[7], 0f);

        curve2.AddKey(can2[8], 1f);
        curve2.AddKey(can2[9], 1f);

        curve2.AddKey(can2[10], 0f);
        curve2.AddKey(can2[11], 0f);

        curve2.AddKey(can2[12], 1f);
        curve2.AddKey(can2[13], 1f);

        curve2.AddKey(can2[14], 0f);
        curve2.AddKey(can2[15], 0f);

        //Hihat
        curve20.AddKey(can2[0], x);
        curve20.AddKey(can2[1], x);

        curve20.AddKey(can2[2], 0f);
        curve20.AddKey(can2[3], 0f);

        curve20.AddKey(can2[4], x);
        curve20.AddKey(can2[5], x);

        curve20.AddKey(can2[6], 0f);
        curve20.AddKey(can2[7], 0f);

        curve20.AddKey(can2[8], x);
        curve20.AddKey(can2[9], x);

        curve20.AddKey(can2[10], 0f);
        curve20.AddKey(can2[11], 0f);

        curve20.AddKey(can2[12], x);
        curve20.AddKey(can2[13], x);

        curve20.AddKey(can2[14], 0f);
        curve20.AddKey(can2[15], 0f);

        // Third and last curve pair. The keyframe arrays that follow are passed as separate x, y,
        // z and w components rather than as curves.
        animControl.AssignHihat(curve2, curve20);

        // Left stick rotation arrays. In combine mode they hold 11 keys: indices 0 to 8, then two
        // finishing keys at 9 and 10. A shifted fill adds a rest key at index 11.
        if (CombineBeats.isCombine)
        {
            if (totalTime != 0)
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

            // Position keys exist only in combine mode: a start pose and a hand-off pose for the
            // next fill.
            ksPosX = new Keyframe[2];
            ksPosY = new Keyframe[2];
            ksPosZ = new Keyframe[2];
        }
        else
        {
            // A standalone fill has 10 rotation keys. The position arrays are not reallocated on
            // this path, so the later AssignLStickPOS calls receive whatever the inherited fields
            // already reference.
            ksRotX = new Keyframe[10];
            ksRotY = new Keyframe[10];
            ksRotZ = new Keyframe[10];
            ksRotW = new Keyframe[10];
        }

        // The left stick cycles through srl, srl, srul and srdl. srdl is keyed at .375 and 1.125,
        // the TrackA times, so the stick is in its srdl pose on those hits.
        float[] leftStick = new float[13];
        leftStick[0] = 0f; leftStick[1] = .075f; leftStick[2] = .275f; leftStick[3] = .375f; leftStick[4] = .525f;
        leftStick[5] = .825f; leftStick[6] = 1.025f; leftStick[7] = 1.125f; leftStick[8] = 1.275f;
        leftStick[9] = 1.4f; leftStick[10] = 1.5f;

        // Entries 11 and 12 are placed after the pattern and are left out of the shift.
        leftStick[11] = totalTime - .02f;

        leftStick[12] = 1.5f * CombineBeats.totalToCombine;

        if (totalTime != 0)
        {
            // Length - 2 shifts entries 0 to 10. With totalTime 3, leftStick[10] becomes 4.5.
            for (int i = 0; i < leftStick.Length - 2; i++)
            {
                leftStick[i] = leftStick[i] + totalTime;
            }

            // For a shifted fill the rest key sits at time 0 but is stored at the last index. The
            // arrays are therefore not in time order, and whatever uses them has to allow for
            // that.
            ksRotX[11] = new Keyframe(0f, srl.x);
            ksRotY[11] = new Keyframe(0f, srl.y);
            ksRotZ[11] = new Keyframe(0f, srl.z);
            ksRotW[11] = new Keyframe(0f, srl.w);
        }

        // Each pose is split into x, y, z and w keys at the same time, so all four arrays always
        // have the same length and the same index-to-time mapping.
        ksRotX[0] = new Keyframe(leftStick[0], srl.x);
        ksRotY[0] = new Keyframe(leftStick[0], srl.y);
        ksRotZ[0] = new Keyframe(leftStick[0], srl.z);
        ksRotW[0] = new Keyframe(leftStick[0], srl.w);

        ksRotX[1] = new Keyframe(leftStick[1], srl.x);
        ksRotY[1] = new Keyframe(leftStick[1], srl.y);
        ksRotZ[1] = new Keyframe(leftStick[1], srl.z);
        ksRotW[1] = new Keyframe(leftStick[1], srl.w);

        ksRotX[2] = new Keyframe(leftStick[2], srul.x);
        ksRotY[2] = new Keyframe(leftStick[2], srul.y);
        ksRotZ[2] = new Keyframe(leftStick[2], srul.z);
        ksRotW[2] = new Keyframe(leftStick[2], srul.w);

        ksRotX[3] = new Keyframe(leftStick[3], srdl.x);
        ksRotY[3] = new Keyframe(leftStick[3], srdl.y);
        ksRotZ[3] = new Keyframe(leftStick[3], srdl.z);
        ksRotW[3] = new Keyframe(leftStick[3], srdl.w);

        ksRotX[4] = new Keyframe(leftStick[4], srl.x);
        ksRotY[4] = new Keyframe(leftStick[4], srl.y);
        ksRotZ[4] = new Keyframe(leftStick[4], srl.z);
        ksRotW[4] = new Keyframe(leftStick[4], srl.w);

        ksRotX[5] = new Keyframe(leftStick[5], srl.x);
        ksRotY[5] = new Keyframe(leftStick[5], srl.y);
        ksRotZ[5] = new Keyframe(leftStick[5], srl.z);
        ksRotW[5] = new Keyframe(leftStick[5], srl.w);

        ksRotX[6] = new Keyframe(leftStick[6], srul.x);
        ksRotY[6] = new Keyframe(leftStick[6], srul.y);
        ksRotZ[6] = new Keyframe(leftStick[6], srul.z);
        ksRotW[6] = new Keyframe(leftStick[6], srul.w);

        ksRotX[7] = new Keyframe(leftStick[7], srdl.x);
        ksRotY[7] = new Keyframe(leftStick[7], srdl.y);
        ksRotZ[7] = new Keyframe(leftStick[7], srdl.z);
        ksRotW[7] = new Keyframe(leftStick[7], srdl.w);

        ksRotX[8] = new Keyframe(leftStick[8], srl.x);
        ksRotY[8] = new Keyframe(leftStick[8], srl.y);
        ksRotZ[8] = new Keyframe(leftStick[8], srl.z);
        ksRotW[8] = new Keyframe(leftStick[8], srl.w);

        // The three branches differ only in their ending. Standalone: back to srl at 1.5. Combine
        // at offset zero: the first set of CombineBeats finishing poses. Combine with an offset:
        // the "2" set.
        if (!CombineBeats.isCombine)
        {
            ksRotX[9] = new Keyframe(leftStick[10], srl.x);
            ksRotY[9] = new Keyframe(leftStick[10], srl.y);
            ksRotZ[9] = new Keyframe(leftStick[10], srl.z);
            ksRotW[9] = new Keyframe(leftStick[10], srl.w);
        }
        else if (totalTime == 0)
        {
            // The stick holds spl until leftStick[8] (1.275 + offset), then moves to the combine
            // position by leftStick[10] (1.5 + offset).
            ksPosX[0] = new Keyframe(leftStick[8], spl.x);
            ksPosY[0] = new Keyframe(leftStick[8], spl.y);
            ksPosZ[0] = new Keyframe(leftStick[8], spl.z);

            ksPosX[1] = new Keyframe(leftStick[10], CombineBeats.leftStickCombPOS.x);
            ksPosY[1] = new Keyframe(leftStick[10], CombineBeats.leftStickCombPOS.y);
            ksPosZ[1] = new Keyframe(leftStick[10], CombineBeats.leftStickCombPOS.z);

            // The rotation passes through the "FinishU" pose at 1.4 and lands on the "FinishD"
            // pose at 1.5, where the next fill is expected to take over.
            ksRotX[9] = new Keyframe(leftStick[9], CombineBeats.leftStickCombFinishU.x);
            ksRotY[9] = new Keyframe(leftStick[9], CombineBeats.leftStickCombFinishU.y);
            ksRotZ[9] = new Keyframe(leftStick[9], CombineBeats.leftStickCombFinishU.z);
            ksRotW[9] = new Keyframe(leftStick[9], CombineBeats.leftStickCombFinishU.w);

            ksRotX[10] = new Keyframe(leftStick[10], CombineBeats.leftStickCombFinishD.x);
            ksRotY[10] = new Keyframe(leftStick[10], CombineBeats.leftStickCombFinishD.y);
            ksRotZ[10] = new Keyframe(leftStick[10], CombineBeats.leftStickCombFinishD.z);
            ksRotW[10] = new Keyframe(leftStick[10], CombineBeats.leftStickCombFinishD.w);
        }
        else
        {
            // Same shape as the offset-zero branch, but it reads the "2" poses from CombineBeats.
            // This lets a shifted fill end on a different hand-off pose than a fill that starts at
            // zero.
            ksPosX[0] = new Keyframe(leftStick[8], spl.x);
            ksPosY[0] = new Keyframe(leftStick[8], spl.y);
            ksPosZ[0] = new Keyframe(leftStick[8], spl.z);

            ksPosX[1] = new Keyframe(leftStick[10], CombineBeats.leftStickCombPOS2.x);
            ksPosY[1] = new Keyframe(leftStick[10], CombineBeats.leftStickCombPOS2.y);
            ksPosZ[1] = new Keyframe(leftStick[10], CombineBeats.leftStickCombPOS2.z);

            ksRotX[9] = new Keyframe(leftStick[9], CombineBeats.leftStickCombFinishU2.x);
            ksRotY[9] = new Keyframe(leftStick[9], CombineBeats.leftStickCombFinishU2.y);
            ksRotZ[9] = new Keyframe(leftStick[9], CombineBeats.leftStickCombFinishU2.z);
            ksRotW[9] = new Keyframe(leftStick[9], CombineBeats.leftStickCombFinishU2.w);

            ksRotX[10] = new Keyframe(leftStick[10], CombineBeats.leftStickCombFinishD2.x);
            ksRotY[10] = new Keyframe(leftStick[10], CombineBeats.leftStickCombFinishD2.y);
            ksRotZ[10] = new Keyframe(leftStick[10], CombineBeats.leftStickCombFinishD2.z);
            ksRotW[10] = new Keyframe(leftStick[10], CombineBeats.leftStickCombFinishD2.w);
        }

        // Rotation and position are passed two components at a time. X and Y go in the first call
        // and Z and W in the second, so both calls are needed before the stick data is complete.
        animControl.AssignLStickP1(ksRotX, ksRotY);
        animControl.AssignLStickP2(ksRotZ, ksRotW);
        animControl.AssignLStickPOS(ksPosX, ksPosY);
        animControl.AssignLStickPOS2(ksPosZ);

        // Right stick arrays: 16 rotation keys for a standalone fill or a combine fill at offset
        // zero, and 17 when a shifted fill adds its rest key at index 16. Three position keys are
        // used in combine mode.
        if (CombineBeats.isCombine)
        {
            if (totalTime != 0)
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

        // The pattern repeats hrdr, hrr, hrr and hrur over a .375 s stride. hrdr is keyed at 0,
        // .375, .75 and 1.125, the TrackB times. Entries 16 and 17 are placed after the pattern.
        float[] rightStick = new float[18];
        rightStick[0] = 0f; rightStick[1] = .15f; rightStick[2] = .175f; rightStick[3] = .275f;
        rightStick[4] = .375f; rightStick[5] = .525f; rightStick[6] = .55f; rightStick[7] = .65f;
        rightStick[8] = .75f; rightStick[9] = .9f; rightStick[10] = .925f; rightStick[11] = 1.025f;
        rightStick[12] = 1.125f; rightStick[13] = 1.275f; rightStick[14] = 1.4f; rightStick[15] = 1.5f; rightStick[16] = totalTime - .02f;

        rightStick[17] = 1.5f * CombineBeats.totalToCombine;

        if (totalTime != 0)
        {
            // Length - 2 shifts entries 0 to 15. rightStick[16] and rightStick[17] stay as they
            // were computed.
            for (int i = 0; i < rightStick.Length - 2; i++)
            {
                rightStick[i] = rightStick[i] + totalTime;
            }

            // The rest key is placed at time 0 in the last slot, as for the left stick. Here it
            // uses hrr rather than the hrdr pose that opens the pattern.
            ksRotX1[16] = new Keyframe(0f, hrr.x);
            ksRotY1[16] = new Keyframe(0f, hrr.y);
            ksRotZ1[16] = new Keyframe(0f, hrr.z);
            ksRotW1[16] = new Keyframe(0f, hrr.w);
        }

        // The pattern keys are shared by every mode. Only indices 14 and 15 depend on the branch
        // below.
        ksRotX1[0] = new Keyframe(rightStick[0], hrdr.x);
        ksRotY1[0] = new Keyframe(rightStick[0], hrdr.y);
        ksRotZ1[0] = new Keyframe(rightStick[0], hrdr.z);
        ksRotW1[0] = new Keyframe(rightStick[0], hrdr.w);

        ksRotX1[1] = new Keyframe(rightStick[1], hrr.x);
        ksRotY1[1] = new Keyframe(rightStick[1], hrr.y);
        ksRotZ1[1] = new Keyframe(rightStick[1], hrr.z);
        ksRotW1[1] = new Keyframe(rightStick[1], hrr.w);

        ksRotX1[2] = new Keyframe(rightStick[2], hrr.x);
        ksRotY1[2] = new Keyframe(rightStick[2], hrr.y);
        ksRotZ1[2] = new Keyframe(rightStick[2], hrr.z);
        ksRotW1[2] = new Keyframe(rightStick[2], hrr.w);

        ksRotX1[3] = new Keyframe(rightStick[3], hrur.x);
        ksRotY1[3] = new Keyframe(rightStick[3], hrur.y);
        ksRotZ1[3] = new Keyframe(rightStick[3], hrur.z);
        ksRotW1[3] = new Keyframe(rightStick[3], hrur.w);

        ksRotX1[4] = new Keyframe(rightStick[4], hrdr.x);
        ksRotY1[4] = new Keyframe(rightStick[4], hrdr.y);
        ksRotZ1[4] = new Keyframe(rightStick[4], hrdr.z);
        ksRotW1[4] = new Keyframe(rightStick[4], hrdr.w);

        ksRotX1[5] = new Keyframe(rightStick[5], hrr.x);
        ksRotY1[5] = new Keyframe(rightStick[5], hrr.y);
        ksRotZ1[5] = new Keyframe(rightStick[5], hrr.z);
        ksRotW1[5] = new Keyframe(rightStick[5], hrr.w);

        ksRotX1[6] = new Keyframe(rightStick[6], hrr.x);
        ksRotY1[6] = new Keyframe(rightStick[6], hrr.y);
        ksRotZ1[6] = new Keyframe(rightStick[6], hrr.z);
        ksRotW1[6] = new Keyframe(rightStick[6], hrr.w);

        ksRotX1[7] = new Keyframe(rightStick[7], hrur.x);
        ksRotY1[7] = new Keyframe(rightStick[7], hrur.y);
        ksRotZ1[7] = new Keyframe(rightStick[7], hrur.z);
        ksRotW1[7] = new Keyframe(rightStick[7], hrur.w);

        ksRotX1[8] = new Keyframe(rightStick[8], hrdr.x);
        ksRotY1[8] = new Keyframe(rightStick[8], hrdr.y);
        ksRotZ1[8] = new Keyframe(rightStick[8], hrdr.z);
        ksRotW1[8] = new Keyframe(rightStick[8], hrdr.w);

        ksRotX1[9] = new Keyframe(rightStick[9], hrr.x);
        ksRotY1[9] = new Keyframe(rightStick[9], hrr.y);
        ksRotZ1[9] = new Keyframe(rightStick[9], hrr.z);
        ksRotW1[9] = new Keyframe(rightStick[9], hrr.w);

        ksRotX1[10] = new Keyframe(rightStick[10], hrr.x);
        ksRotY1[10] = new Keyframe(rightStick[10], hrr.y);
        ksRotZ1[10] = new Keyframe(rightStick[10], hrr.z);
        ksRotW1[10] = new Keyframe(rightStick[10], hrr.w);

        ksRotX1[11] = new Keyframe(rightStick[11], hrur.x);
        ksRotY1[11] = new Keyframe(rightStick[11], hrur.y);
        ksRotZ1[11] = new Keyframe(rightStick[11], hrur.z);
        ksRotW1[11] = new Keyframe(rightStick[11], hrur.w);

        ksRotX1[12] = new Keyframe(rightStick[12], hrdr.x);
        ksRotY1[12] = new Keyframe(rightStick[12], hrdr.y);
        ksRotZ1[12] = new Keyframe(rightStick[12], hrdr.z);
        ksRotW1[12] = new Keyframe(rightStick[12], hrdr.w);

        ksRotX1[13] = new Keyframe(rightStick[13], hrr.x);
        ksRotY1[13] = new Keyframe(rightStick[13], hrr.y);
        ksRotZ1[13] = new Keyframe(rightStick[13], hrr.z);
        ksRotW1[13] = new Keyframe(rightStick[13], hrr.w);

        // Standalone fills end on hrur at 1.4 and hrdr at 1.5. Combine fills replace these with
        // the CombineBeats finishing poses at the same times.
        if (!CombineBeats.isCombine)
        {
            ksRotX1[14] = new Keyframe(rightStick[14], hrur.x);
            ksRotY1[14] = new Keyframe(rightStick[14], hrur.y);
            ksRotZ1[14] = new Keyframe(rightStick[14], hrur.z);
            ksRotW1[14] = new Keyframe(rightStick[14], hrur.w);

            ksRotX1[15] = new Keyframe(rightStick[15], hrdr.x);
            ksRotY1[15] = new Keyframe(rightStick[15], hrdr.y);
            ksRotZ1[15] = new Keyframe(rightStick[15], hrdr.z);
            ksRotW1[15] = new Keyframe(rightStick[15], hrdr.w);
        }
        else if (totalTime == 0)
        {
            // The position stays at hpr from the start through rightStick[13] (1.275 + offset),
            // then moves to the combine position by 1.5 + offset. The first key holds it steady
            // until the final move.
            ksPosX1[0] = new Keyframe(rightStick[0], hpr.x);
            ksPosY1[0] = new Keyframe(rightStick[0], hpr.y);
            ksPosZ1[0] = new Keyframe(rightStick[0], hpr.z);

            ksPosX1[1] = new Keyframe(rightStick[13], hpr.x);
            ksPosY1[1] = new Keyframe(rightStick[13], hpr.y);
            ksPosZ1[1] = new Keyframe(rightStick[13], hpr.z);

            ksPosX1[2] = new Keyframe(rightStick[15], CombineBeats.rightStickCombPOS.x);
            ksPosY1[2] = new Keyframe(rightStick[15], CombineBeats.rightStickCombPOS.y);
            ksPosZ1[2] = new Keyframe(rightStick[15], CombineBeats.rightStickCombPOS.z);

            ksRotX1[14] = new Keyframe(rightStick[14], CombineBeats.rightStickCombFinishU.x);
            ksRotY1[14] = new Keyframe(rightStick[14], CombineBeats.rightStickCombFinishU.y);
            ksRotZ1[14] = new Keyframe(rightStick[14], CombineBeats.rightStickCombFinishU.z);
            ksRotW1[14] = new Keyframe(rightStick[14], CombineBeats.rightStickCombFinishU.w);

            ksRotX1[15] = new Keyframe(rightStick[15], CombineBeats.rightStickCombFinishD.x);
            ksRotY1[15] = new Keyframe(rightStick[15], CombineBeats.rightStickCombFinishD.y);
            ksRotZ1[15] = new Keyframe(rightStick[15], CombineBeats.rightStickCombFinishD.z);
            ksRotW1[15] = new Keyframe(rightStick[15], CombineBeats.rightStickCombFinishD.w);
        }
        else
        {
            // As for the left stick, a shifted fill reads the "2" position and finishing poses so
            // its hand-off differs from a fill that starts at zero.
            ksPosX1[0] = new Keyframe(rightStick[0], hpr.x);
            ksPosY1[0] = new Keyframe(rightStick[0], hpr.y);
            ksPosZ1[0] = new Keyframe(rightStick[0], hpr.z);

            ksPosX1[1] = new Keyframe(rightStick[13], hpr.x);
            ksPosY1[1] = new Keyframe(rightStick[13], hpr.y);
            ksPosZ1[1] = new Keyframe(rightStick[13], hpr.z);

            ksPosX1[2] = new Keyframe(rightStick[15], CombineBeats.rightStickCombPOS2.x);
            ksPosY1[2] = new Keyframe(rightStick[15], CombineBeats.rightStickCombPOS2.y);
            ksPosZ1[2] = new Keyframe(rightStick[15], CombineBeats.rightStickCombPOS2.z);

            ksRotX1[14] = new Keyframe(rightStick[14], CombineBeats.rightStickCombFinishU2.x);
            ksRotY1[14] = new Keyframe(rightStick[14], CombineBeats.rightStickCombFinishU2.y);
            ksRotZ1[14] = new Keyframe(rightStick[14], CombineBeats.rightStickCombFinishU2.z);
            ksRotW1[14] = new Keyframe(rightStick[14], CombineBeats.rightStickCombFinishU2.w);

            ksRotX1[15] = new Keyframe(rightStick[15], CombineBeats.rightStickCombFinishD2.x);
            ksRotY1[15] = new Keyframe(rightStick[15], CombineBeats.rightStickCombFinishD2.y);
            ksRotZ1[15] = new Keyframe(rightStick[15], CombineBeats.rightStickCombFinishD2.z);
            ksRotW1[15] = new Keyframe(rightStick[15], CombineBeats.rightStickCombFinishD2.w);
        }

        // Same split as the left stick: X and Y go first, then Z and W, then the position
        // components.
        animControl.AssignRStickP1(ksRotX1, ksRotY1);
        animControl.AssignRStickP2(ksRotZ1, ksRotW1);
        animControl.AssignRStickPOS(ksPosX1, ksPosY1);
        animControl.AssignRStickPOS2(ksPosZ1);

        // Right kick pedal arrays: 25 pattern keys, plus one extra key at index 25 in combine
        // mode.
        if (CombineBeats.isCombine)
        {
            ksRotX2 = new Keyframe[26];
            ksRotY2 = new Keyframe[26];
            ksRotZ2 = new Keyframe[26];
            ksRotW2 = new Keyframe[26];
        }
        else
        {
            ksRotX2 = new Keyframe[25];
            ksRotY2 = new Keyframe[25];
            ksRotZ2 = new Keyframe[25];
            ksRotW2 = new Keyframe[25];
        }

        // The right pedal is at RPD at 0, .187, .375 … 1.312. These are the even-numbered Full
        // kick times, which are composited at volume 1. The final 3 s entry is the rest time used
        // at index 25.
        float[] GPD = new float[] { 0f, .07f, .137f, .187f, .257f, .325f,
            .375f, .445f, .512f, .562f, .632f, .7f, .75f, .82f, .887f, .937f,
            1.007f, 1.075f, 1.125f, 1.195f, 1.262f, 1.312f, 1.382f, 1.452f, 1.5f,
            3f};

        // Length - 1 shifts entries 0 to 24 and leaves GPD[25] at 3. The rest key therefore stays
        // at an absolute 3 s, unlike the stick rest keys at 0.
        if (totalTime != 0)
        {
            for (int i = 0; i < GPD.Length - 1; i++)
            {
                GPD[i] = GPD[i] + totalTime;
            }

            // Both this block and the next write the same (3, RPD) key. Between them they fill
            // index 25 for a combine fill at any offset.
            ksRotX2[25] = new Keyframe(GPD[25], RPD.x);
            ksRotY2[25] = new Keyframe(GPD[25], RPD.y);
            ksRotZ2[25] = new Keyframe(GPD[25], RPD.z);
            ksRotW2[25] = new Keyframe(GPD[25], RPD.w);
        }

        if (CombineBeats.isCombine && totalTime == 0)
        {
            ksRotX2[25] = new Keyframe(GPD[25], RPD.x);
            ksRotY2[25] = new Keyframe(GPD[25], RPD.y);
            ksRotZ2[25] = new Keyframe(GPD[25], RPD.z);
            ksRotW2[25] = new Keyframe(GPD[25], RPD.w);
        }

        // The pattern runs RPD, RPU, RPU across each triple of entries. The pedal starts down on
        // each of its eight hits and stays up through the two keys in between.
        ksRotX2[0] = new Keyframe(GPD[0], RPD.x);
        ksRotY2[0] = new Keyframe(GPD[0], RPD.y);
        ksRotZ2[0] = new Keyframe(GPD[0], RPD.z);
        ksRotW2[0] = new Keyframe(GPD[0], RPD.w);

        ksRotX2[1] = new Keyframe(GPD[1], RPU.x);
        ksRotY2[1] = new Keyframe(GPD[1], RPU.y);
        ksRotZ2[1] = new Keyframe(GPD[1], RPU.z);
        ksRotW2[1] = new Keyframe(GPD[1], RPU.w);

        ksRotX2[2] = new Keyframe(GPD[2], RPU.x);
        ksRotY2[2] = new Keyframe(GPD[2], RPU.y);
        ksRotZ2[2] = new Keyframe(GPD[2], RPU.z);
        ksRotW2[2] = new Keyframe(GPD[2], RPU.w);

        ksRotX2[3] = new Keyframe(GPD[3], RPD.x);
        ksRotY2[3] = new Keyframe(GPD[3], RPD.y);
        ksRotZ2[3] = new Keyframe(GPD[3], RPD.z);
        ksRotW2[3] = new Keyframe(GPD[3], RPD.w);

        ksRotX2[4] = new Keyframe(GPD[4], RPU.x);
        ksRotY2[4] = new Keyframe(GPD[4], RPU.y);
        ksRotZ2[4] = new Keyframe(GPD[4], RPU.z);
        ksRotW2[4] = new Keyframe(GPD[4], RPU.w);

        ksRotX2[5] = new Keyframe(GPD[5], RPU.x);
        ksRotY2[5] = new Keyframe(GPD[5], RPU.y);
        ksRotZ2[5] = new Keyframe(GPD[5], RPU.z);
        ksRotW2[5] = new Keyframe(GPD[5], RPU.w);

        ksRotX2[6] = new Keyframe(GPD[6], RPD.x);
        ksRotY2[6] = new Keyframe(GPD[6], RPD.y);
        ksRotZ2[6] = new Keyframe(GPD[6], RPD.z);
        ksRotW2[6] = new Keyframe(GPD[6], RPD.w);

        ksRotX2[7] = new Keyframe(GPD[7], RPU.x);
        ksRotY2[7] = new Keyframe(GPD[7], RPU.y);
        ksRotZ2[7] = new Keyframe(GPD[7], RPU.z);
        ksRotW2[7] = new Keyframe(GPD[7], RPU.w);

        ksRotX2[8] = new Keyframe(GPD[8], RPU.x);
        ksRotY2[8] = new Keyframe(GPD[8], RPU.y);
        ksRotZ2[8] = new Keyframe(GPD[8], RPU.z);
        ksRotW2[8] = new Keyframe(GPD[8], RPU.w);

        ksRotX2[9] = new Keyframe(GPD[9], RPD.x);
        ksRotY2[9] = new Keyframe(GPD[9], RPD.y);
        ksRotZ2[9] = new Keyframe(GPD[9], RPD.z);
        ksRotW2[9] = new Keyframe(GPD[9], RPD.w);

        ksRotX2[10] = new Keyframe(GPD[10], RPU.x);
        ksRotY2[10] = new Keyframe(GPD[10], RPU.y);
        ksRotZ2[10] = new Keyframe(GPD[10], RPU.z);
        ksRotW2[10] = new Keyframe(GPD[10], RPU.w);

        ksRotX2[11] = new Keyframe(GPD[11], RPU.x);
        ksRotY2[11] = new Keyframe(GPD[11], RPU.y);
        ksRotZ2[11] = new Keyframe(GPD[11], RPU.z);
        ksRotW2[11] = new Keyframe(GPD[11], RPU.w);

        ksRotX2[12] = new Keyframe(GPD[12], RPD.x);
        ksRotY2[12] = new Keyframe(GPD[12], RPD.y);
        ksRotZ2[12] = new Keyframe(GPD[12], RPD.z);
        ksRotW2[12] = new Keyframe(GPD[12], RPD.w);

        ksRotX2[13] = new Keyframe(GPD[13], RPU.x);
        ksRotY2[13] = new Keyframe(GPD[13], RPU.y);
        ksRotZ2[13] = new Keyframe(GPD[13], RPU.z);
        ksRotW2[13] = new Keyframe(GPD[13], RPU.w);

        ksRotX2[14] = new Keyframe(GPD[14], RPU.x);
        ksRotY2[14] = new Keyframe(GPD[14], RPU.y);
        ksRotZ2[14] = new Keyframe(GPD[14], RPU.z);
        ksRotW2[14] = new Keyframe(GPD[14], RPU.w);

        ksRotX2[15] = new Keyframe(GPD[15], RPD.x);
        ksRotY2[15] = new Keyframe(GPD[15], RPD.y);
        ksRotZ2[15] = new Keyframe(GPD[15], RPD.z);
        ksRotW2[15] = new Keyframe(GPD[15], RPD.w);

        ksRotX2[16] = new Keyframe(GPD[16], RPU.x);
        ksRotY2[16] = new Keyframe(GPD[16], RPU.y);
        ksRotZ2[16] = new Keyframe(GPD[16], RPU.z);
        ksRotW2[16] = new Keyframe(GPD[16], RPU.w);

        ksRotX2[17] = new Keyframe(GPD[17], RPU.x);
        ksRotY2[17] = new Keyframe(GPD[17], RPU.y);
        ksRotZ2[17] = new Keyframe(GPD[17], RPU.z);
        ksRotW2[17] = new Keyframe(GPD[17], RPU.w);

        ksRotX2[18] = new Keyframe(GPD[18], RPD.x);
        ksRotY2[18] = new Keyframe(GPD[18], RPD.y);
        ksRotZ2[18] = new Keyframe(GPD[18], RPD.z);
        ksRotW2[18] = new Keyframe(GPD[18], RPD.w);

        ksRotX2[19] = new Keyframe(GPD[19], RPU.x);
        ksRotY2[19] = new Keyframe(GPD[19], RPU.y);
        ksRotZ2[19] = new Keyframe(GPD[19], RPU.z);
        ksRotW2[19] = new Keyframe(GPD[19], RPU.w);

        ksRotX2[20] = new Keyframe(GPD[20], RPU.x);
        ksRotY2[20] = new Keyframe(GPD[20], RPU.y);
        ksRotZ2[20] = new Keyframe(GPD[20], RPU.z);
        ksRotW2[20] = new Keyframe(GPD[20], RPU.w);

        ksRotX2[21] = new Keyframe(GPD[21], RPD.x);
        ksRotY2[21] = new Keyframe(GPD[21], RPD.y);
        ksRotZ2[21] = new Keyframe(GPD[21], RPD.z);
        ksRotW2[21] = new Keyframe(GPD[21], RPD.w);

        ksRotX2[22] = new Keyframe(GPD[22], RPU.x);
        ksRotY2[22] = new Keyframe(GPD[22], RPU.y);
        ksRotZ2[22] = new Keyframe(GPD[22], RPU.z);
        ksRotW2[22] = new Keyframe(GPD[22], RPU.w);

        ksRotX2[23] = new Keyframe(GPD[23], RPU.x);
        ksRotY2[23] = new Keyframe(GPD[23], RPU.y);
        ksRotZ2[23] = new Keyframe(GPD[23], RPU.z);
        ksRotW2[23] = new Keyframe(GPD[23], RPU.w);

        // At a combine boundary, the last key depends on kdR, which the previous fill may have
        // left set. true ends the pedal down and false ends it up.
        if (CombineBeats.kdR)
        {
            ksRotX2[24] = new Keyframe(GPD[24], RPD.x);
            ksRotY2[24] = new Keyframe(GPD[24], RPD.y);
            ksRotZ2[24] = new Keyframe(GPD[24], RPD.z);
            ksRotW2[24] = new Keyframe(GPD[24], RPD.w);
        }
        else
        {
            ksRotX2[24] = new Keyframe(GPD[24], RPU.x);
            ksRotY2[24] = new Keyframe(GPD[24], RPU.y);
            ksRotZ2[24] = new Keyframe(GPD[24], RPU.z);
            ksRotW2[24] = new Keyframe(GPD[24], RPU.w);
        }

        // A standalone fill ignores kdR: this overwrites index 24 so the pedal always ends at RPD.
        if (!CombineBeats.isCombine)
        {
            ksRotX2[24] = new Keyframe(GPD[24], RPD.x);
            ksRotY2[24] = new Keyframe(GPD[24], RPD.y);
            ksRotZ2[24] = new Keyframe(GPD[24], RPD.z);
            ksRotW2[24] = new Keyframe(GPD[24], RPD.w);
        }

        // The right pedal arrays must be complete before this point. Their times (GPD) are reused
        // as they are for the beater below.
        animControl.AssignKickRP1(ksRotX2, ksRotY2);
        animControl.AssignKickRP2(ksRotZ2, ksRotW2);

        // Right-beater arrays, sized as the right pedal's: slot 25 is the extra rest key.
        if (CombineBeats.isCombine)
        {
            ksRotX3 = new Keyframe[26];
            ksRotY3 = new Keyframe[26];
            ksRotZ3 = new Keyframe[26];
            ksRotW3 = new Keyframe[26];
        }
        else
        {
            ksRotX3 = new Keyframe[25];
            ksRotY3 = new Keyframe[25];
            ksRotZ3 = new Keyframe[25];
            ksRotW3 = new Keyframe[25];
        }

        // Uses GPD as already shifted above, so the beater keys share the pedal's times exactly
        // and the beater moves with the pedal.
        if (totalTime != 0)
        {
            ksRotX3[25] = new Keyframe(GPD[25], RBD.x);
            ksRotY3[25] = new Keyframe(GPD[25], RBD.y);
            ksRotZ3[25] = new Keyframe(GPD[25], RBD.z);
            ksRotW3[25] = new Keyframe(GPD[25], RBD.w);
        }

        if (CombineBeats.isCombine && totalTime == 0)
        {
            ksRotX3[25] = new Keyframe(GPD[25], RBD.x);
            ksRotY3[25] = new Keyframe(GPD[25], RBD.y);
            ksRotZ3[25] = new Keyframe(GPD[25], RBD.z);
            ksRotW3[25] = new Keyframe(GPD[25], RBD.w);
        }

        // The beater follows the same down-up-up triple as the pedal, with RBD and RBU in place of
        // RPD and RPU.
        ksRotX3[0] = new Keyframe(GPD[0], RBD.x);
        ksRotY3[0] = new Keyframe(GPD[0], RBD.y);
        ksRotZ3[0] = new Keyframe(GPD[0], RBD.z);
        ksRotW3[0] = new Keyframe(GPD[0], RBD.w);

        ksRotX3[1] = new Keyframe(GPD[1], RBU.x);
        ksRotY3[1] = new Keyframe(GPD[1], RBU.y);
        ksRotZ3[1] = new Keyframe(GPD[1], RBU.z);
        ksRotW3[1] = new Keyframe(GPD[1], RBU.w);

        ksRotX3[2] = new Keyframe(GPD[2], RBU.x);
        ksRotY3[2] = new Keyframe(GPD[2], RBU.y);
        ksRotZ3[2] = new Keyframe(GPD[2], RBU.z);
        ksRotW3[2] = new Keyframe(GPD[2], RBU.w);

        ksRotX3[3] = new Keyframe(GPD[3], RBD.x);
        ksRotY3[3] = new Keyframe(GPD[3], RBD.y);
        ksRotZ3[3] = new Keyframe(GPD[3], RBD.z);
        ksRotW3[3] = new Keyframe(GPD[3], RBD.w);

        ksRotX3[4] = new Keyframe(GPD[4], RBU.x);
        ksRotY3[4] = new Keyframe(GPD[4], RBU.y);
        ksRotZ3[4] = new Keyframe(GPD[4], RBU.z);
        ksRotW3[4] = new Keyframe(GPD[4], RBU.w);

        ksRotX3[5] = new Keyframe(GPD[5], RBU.x);
        ksRotY3[5] = new Keyframe(GPD[5], RBU.y);
        ksRotZ3[5] = new Keyframe(GPD[5], RBU.z);
        ksRotW3[5] = new Keyframe(GPD[5], RBU.w);

        ksRotX3[6] = new Keyframe(GPD[6], RBD.x);
        ksRotY3[6] = new Keyframe(GPD[6], RBD.y);
        ksRotZ3[6] = new Keyframe(GPD[6], RBD.z);
        ksRotW3[6] = new Keyframe(GPD[6], RBD.w);

        ksRotX3[7] = new Keyframe(GPD[7], RBU.x);
        ksRotY3[7] = new Keyframe(GPD[7], RBU.y);
        ksRotZ3[7] = new Keyframe(GPD[7], RBU.z);
        ksRotW3[7] = new Keyframe(GPD[7], RBU.w);

        ksRotX3[8] = new Keyframe(GPD[8], RBU.x);
        ksRotY3[8] = new Keyframe(GPD[8], RBU.y);
        ksRotZ3[8] = new Keyframe(GPD[8], RBU.z);
        ksRotW3[8] = new Keyframe(GPD[8], RBU.w);

        ksRotX3[9] = new Keyframe(GPD[9], RBD.x);
        ksRotY3[9] = new Keyframe(GPD[9], RBD.y);
        ksRotZ3[9] = new Keyframe(GPD[9], RBD.z);
        ksRotW3[9] = new Keyframe(GPD[9], RBD.w);

        ksRotX3[10] = new Keyframe(GPD[10], RBU.x);
        ksRotY3[10] = new Keyframe(GPD[10], RBU.y);
        ksRotZ3[10] = new Keyframe(GPD[10], RBU.z);
        ksRotW3[10] = new Keyframe(GPD[10], RBU.w);

        ksRotX3[11] = new Keyframe(GPD[11], RBU.x);
        ksRotY3[11] = new Keyframe(GPD[11], RBU.y);
        ksRotZ3[11] = new Keyframe(GPD[11], RBU.z);
        ksRotW3[11] = new Keyframe(GPD[11], RBU.w);

        ksRotX3[12] = new Keyframe(GPD[12], RBD.x);
        ksRotY3[12] = new Keyframe(GPD[12], RBD.y);
        ksRotZ3[12] = new Keyframe(GPD[12], RBD.z);
        ksRotW3[12] = new Keyframe(GPD[12], RBD.w);

        ksRotX3[13] = new Keyframe(GPD[13], RBU.x);
        ksRotY3[13] = new Keyframe(GPD[13], RBU.y);
        ksRotZ3[13] = new Keyframe(GPD[13], RBU.z);
        ksRotW3[13] = new Keyframe(GPD[13], RBU.w);

        ksRotX3[14] = new Keyframe(GPD[14], RBU.x);
        ksRotY3[14] = new Keyframe(GPD[14], RBU.y);
        ksRotZ3[14] = new Keyframe(GPD[14], RBU.z);
        ksRotW3[14] = new Keyframe(GPD[14], RBU.w);

        ksRotX3[15] = new Keyframe(GPD[15], RBD.x);
        ksRotY3[15] = new Keyframe(GPD[15], RBD.y);
        ksRotZ3[15] = new Keyframe(GPD[15], RBD.z);
        ksRotW3[15] = new Keyframe(GPD[15], RBD.w);

        ksRotX3[16] = new Keyframe(GPD[16], RBU.x);
        ksRotY3[16] = new Keyframe(GPD[16], RBU.y);
        ksRotZ3[16] = new Keyframe(GPD[16], RBU.z);
        ksRotW3[16] = new Keyframe(GPD[16], RBU.w);

        ksRotX3[17] = new Keyframe(GPD[17], RBU.x);
        ksRotY3[17] = new Keyframe(GPD[17], RBU.y);
        ksRotZ3[17] = new Keyframe(GPD[17], RBU.z);
        ksRotW3[17] = new Keyframe(GPD[17], RBU.w);

        ksRotX3[18] = new Keyframe(GPD[18], RBD.x);
        ksRotY3[18] = new Keyframe(GPD[18], RBD.y);
        ksRotZ3[18] = new Keyframe(GPD[18], RBD.z);
        ksRotW3[18] = new Keyframe(GPD[18], RBD.w);

        ksRotX3[19] = new Keyframe(GPD[19], RBU.x);
        ksRotY3[19] = new Keyframe(GPD[19], RBU.y);
        ksRotZ3[19] = new Keyframe(GPD[19], RBU.z);
        ksRotW3[19] = new Keyframe(GPD[19], RBU.w);

        ksRotX3[20] = new Keyframe(GPD[20], RBU.x);
        ksRotY3[20] = new Keyframe(GPD[20], RBU.y);
        ksRotZ3[20] = new Keyframe(GPD[20], RBU.z);
        ksRotW3[20] = new Keyframe(GPD[20], RBU.w);

        ksRotX3[21] = new Keyframe(GPD[21], RBD.x);
        ksRotY3[21] = new Keyframe(GPD[21], RBD.y);
        ksRotZ3[21] = new Keyframe(GPD[21], RBD.z);
        ksRotW3[21] = new Keyframe(GPD[21], RBD.w);

        ksRotX3[22] = new Keyframe(GPD[22], RBU.x);
        ksRotY3[22] = new Keyframe(GPD[22], RBU.y);
        ksRotZ3[22] = new Keyframe(GPD[22], RBU.z);
        ksRotW3[22] = new Keyframe(GPD[22], RBU.w);

        ksRotX3[23] = new Keyframe(GPD[23], RBU.x);
        ksRotY3[23] = new Keyframe(GPD[23], RBU.y);
        ksRotZ3[23] = new Keyframe(GPD[23], RBU.z);
        ksRotW3[23] = new Keyframe(GPD[23], RBU.w);

        // The same kdR rule and standalone override as the pedal, so the pedal and beater always
        // end in matching states.
        if (CombineBeats.kdR)
        {
            ksRotX3[24] = new Keyframe(GPD[24], RBD.x);
            ksRotY3[24] = new Keyframe(GPD[24], RBD.y);
            ksRotZ3[24] = new Keyframe(GPD[24], RBD.z);
            ksRotW3[24] = new Keyframe(GPD[24], RBD.w);
        }
        else
        {
            ksRotX3[24] = new Keyframe(GPD[24], RBU.x);
            ksRotY3[24] = new Keyframe(GPD[24], RBU.y);
            ksRotZ3[24] = new Keyframe(GPD[24], RBU.z);
            ksRotW3[24] = new Keyframe(GPD[24], RBU.w);
        }

        if (!CombineBeats.isCombine)
        {
            ksRotX3[24] = new Keyframe(GPD[24], RBD.x);
            ksRotY3[24] = new Keyframe(GPD[24], RBD.y);
            ksRotZ3[24] = new Keyframe(GPD[24], RBD.z);
            ksRotW3[24] = new Keyframe(GPD[24], RBD.w);
        }

        // Right beater done. The left side that follows uses its own timing table offset by half a
        // stride.
        animControl.AssignKickRB1(ksRotX3, ksRotY3);
        animControl.AssignKickRB2(ksRotZ3, ksRotW3);

        // Left kick pedal arrays: 26 pattern keys, plus an extra key at index 26 in combine mode.
        if (CombineBeats.isCombine)
        {
            ksRotX4 = new Keyframe[27];
            ksRotY4 = new Keyframe[27];
            ksRotZ4 = new Keyframe[27];
            ksRotW4 = new Keyframe[27];
        }
        else
        {
            ksRotX4 = new Keyframe[26];
            ksRotY4 = new Keyframe[26];
            ksRotZ4 = new Keyframe[26];
            ksRotW4 = new Keyframe[26];
        }

        // The left pedal is at LPD at .093, .281 … 1.406. These are the odd-numbered Full kick
        // times, composited at volume .6. The two feet therefore alternate with the right pedal's
        // hits.
        float[] GPD2 = new float[] { 0f, .043f, .093f, .163f, .231f, .281f,
            .351f, .418f, .468f, .538f, .606f, .656f, .726f, .793f, .843f,
            .913f, .981f, 1.031f, 1.101f, 1.168f, 1.218f, 1.288f, 1.356f, 1.406f, 1.456f,
            1.5f, 3f};

        if (totalTime != 0)
        {
            for (int i = 0; i < GPD2.Length - 1; i++)
            {
                GPD2[i] = GPD2[i] + totalTime;
            }

            // Unlike the right pedal, whose rest key stays at 3 s, the left pedal's rest key for a
            // shifted fill is at time 0 and holds LPU before the fill starts.
            ksRotX4[26] = new Keyframe(0f, LPU.x);
            ksRotY4[26] = new Keyframe(0f, LPU.y);
            ksRotZ4[26] = new Keyframe(0f, LPU.z);
            ksRotW4[26] = new Keyframe(0f, LPU.w);
        }

        // A combine fill starting at zero instead keys LPU at 3 s. That is the unshifted GPD2[26],
        // after the fill's own keys end at 1.5.
        if (CombineBeats.isCombine && totalTime == 0)
        {
            ksRotX4[26] = new Keyframe(GPD2[26], LPU.x);
            ksRotY4[26] = new Keyframe(GPD2[26], LPU.y);
            ksRotZ4[26] = new Keyframe(GPD2[26], LPU.z);
            ksRotW4[26] = new Keyframe(GPD2[26], LPU.w);
        }

        // The pattern runs LPU, LPU, LPD across each triple. The pedal comes down on the third key
        // of each triple and ends up, at LPU, at 1.456 and 1.5 in every mode.
        ksRotX4[0] = new Keyframe(GPD2[0], LPU.x);
        ksRotY4[0] = new Keyframe(GPD2[0], LPU.y);
        ksRotZ4[0] = new Keyframe(GPD2[0], LPU.z);
        ksRotW4[0] = new Keyframe(GPD2[0], LPU.w);

        ksRotX4[1] = new Keyframe(GPD2[1], LPU.x);
        ksRotY4[1] = new Keyframe(GPD2[1], LPU.y);
        ksRotZ4[1] = new Keyframe(GPD2[1], LPU.z);
        ksRotW4[1] = new Keyframe(GPD2[1], LPU.w);

        ksRotX4[2] = new Keyframe(GPD2[2], LPD.x);
        ksRotY4[2] = new Keyframe(GPD2[2], LPD.y);
        ksRotZ4[2] = new Keyframe(GPD2[2], LPD.z);
        ksRotW4[2] = new Keyframe(GPD2[2], LPD.w);

        ksRotX4[3] = new Keyframe(GPD2[3], LPU.x);
        ksRotY4[3] = new Keyframe(GPD2[3], LPU.y);
        ksRotZ4[3] = new Keyframe(GPD2[3], LPU.z);
        ksRotW4[3] = new Keyframe(GPD2[3], LPU.w);

        ksRotX4[4] = new Keyframe(GPD2[4], LPU.x);
        ksRotY4[4] = new Keyframe(GPD2[4], LPU.y);
        ksRotZ4[4] = new Keyframe(GPD2[4], LPU.z);
        ksRotW4[4] = new Keyframe(GPD2[4], LPU.w);

        ksRotX4[5] = new Keyframe(GPD2[5], LPD.x);
        ksRotY4[5] = new Keyframe(GPD2[5], LPD.y);
        ksRotZ4[5] = new Keyframe(GPD2[5], LPD.z);
        ksRotW4[5] = new Keyframe(GPD2[5], LPD.w);

        ksRotX4[6] = new Keyframe(GPD2[6], LPU.x);
        ksRotY4[6] = new Keyframe(GPD2[6], LPU.y);
        ksRotZ4[6] = new Keyframe(GPD2[6], LPU.z);
        ksRotW4[6] = new Keyframe(GPD2[6], LPU.w);

        ksRotX4[7] = new Keyframe(GPD2[7], LPU.x);
        ksRotY4[7] = new Keyframe(GPD2[7], LPU.y);
        ksRotZ4[7] = new Keyframe(GPD2[7], LPU.z);
        ksRotW4[7] = new Keyframe(GPD2[7], LPU.w);

        ksRotX4[8] = new Keyframe(GPD2[8], LPD.x);
        ksRotY4[8] = new Keyframe(GPD2[8], LPD.y);
        ksRotZ4[8] = new Keyframe(GPD2[8], LPD.z);
        ksRotW4[8] = new Keyframe(GPD2[8], LPD.w);

        ksRotX4[9] = new Keyframe(GPD2[9], LPU.x);
        ksRotY4[9] = new Keyframe(GPD2[9], LPU.y);
        ksRotZ4[9] = new Keyframe(GPD2[9], LPU.z);
        ksRotW4[9] = new Keyframe(GPD2[9], LPU.w);

        ksRotX4[10] = new Keyframe(GPD2[10], LPU.x);
        ksRotY4[10] = new Keyframe(GPD2[10], LPU.y);
        ksRotZ4[10] = new Keyframe(GPD2[10], LPU.z);
        ksRotW4[10] = new Keyframe(GPD2[10], LPU.w);

        ksRotX4[11] = new Keyframe(GPD2[11], LPD.x);
        ksRotY4[11] = new Keyframe(GPD2[11], LPD.y);
        ksRotZ4[11] = new Keyframe(GPD2[11], LPD.z);
        ksRotW4[11] = new Keyframe(GPD2[11], LPD.w);

        ksRotX4[12] = new Keyframe(GPD2[12], LPU.x);
        ksRotY4[12] = new Keyframe(GPD2[12], LPU.y);
        ksRotZ4[12] = new Keyframe(GPD2[12], LPU.z);
        ksRotW4[12] = new Keyframe(GPD2[12], LPU.w);

        ksRotX4[13] = new Keyframe(GPD2[13], LPU.x);
        ksRotY4[13] = new Keyframe(GPD2[13], LPU.y);
        ksRotZ4[13] = new Keyframe(GPD2[13], LPU.z);
        ksRotW4[13] = new Keyframe(GPD2[13], LPU.w);

        ksRotX4[14] = new Keyframe(GPD2[14], LPD.x);
        ksRotY4[14] = new Keyframe(GPD2[14], LPD.y);
        ksRotZ4[14] = new Keyframe(GPD2[14], LPD.z);
        ksRotW4[14] = new Keyframe(GPD2[14], LPD.w);

        ksRotX4[15] = new Keyframe(GPD2[15], LPU.x);
        ksRotY4[15] = new Keyframe(GPD2[15], LPU.y);
        ksRotZ4[15] = new Keyframe(GPD2[15], LPU.z);
        ksRotW4[15] = new Keyframe(GPD2[15], LPU.w);

        ksRotX4[16] = new Keyframe(GPD2[16], LPU.x);
        ksRotY4[16] = new Keyframe(GPD2[16], LPU.y);
        ksRotZ4[16] = new Keyframe(GPD2[16], LPU.z);
        ksRotW4[16] = new Keyframe(GPD2[16], LPU.w);

        ksRotX4[17] = new Keyframe(GPD2[17], LPD.x);
        ksRotY4[17] = new Keyframe(GPD2[17], LPD.y);
        ksRotZ4[17] = new Keyframe(GPD2[17], LPD.z);
        ksRotW4[17] = new Keyframe(GPD2[17], LPD.w);

        ksRotX4[18] = new Keyframe(GPD2[18], LPU.x);
        ksRotY4[18] = new Keyframe(GPD2[18], LPU.y);
        ksRotZ4[18] = new Keyframe(GPD2[18], LPU.z);
        ksRotW4[18] = new Keyframe(GPD2[18], LPU.w);

        ksRotX4[19] = new Keyframe(GPD2[19], LPU.x);
        ksRotY4[19] = new Keyframe(GPD2[19], LPU.y);
        ksRotZ4[19] = new Keyframe(GPD2[19], LPU.z);
        ksRotW4[19] = new Keyframe(GPD2[19], LPU.w);

        ksRotX4[20] = new Keyframe(GPD2[20], LPD.x);
        ksRotY4[20] = new Keyframe(GPD2[20], LPD.y);
        ksRotZ4[20] = new Keyframe(GPD2[20], LPD.z);
        ksRotW4[20] = new Keyframe(GPD2[20], LPD.w);

        ksRotX4[21] = new Keyframe(GPD2[21], LPU.x);
        ksRotY4[21] = new Keyframe(GPD2[21], LPU.y);
        ksRotZ4[21] = new Keyframe(GPD2[21], LPU.z);
        ksRotW4[21] = new Keyframe(GPD2[21], LPU.w);

        ksRotX4[22] = new Keyframe(GPD2[22], LPU.x);
        ksRotY4[22] = new Keyframe(GPD2[22], LPU.y);
        ksRotZ4[22] = new Keyframe(GPD2[22], LPU.z);
        ksRotW4[22] = new Keyframe(GPD2[22], LPU.w);

        ksRotX4[23] = new Keyframe(GPD2[23], LPD.x);
        ksRotY4[23] = new Keyframe(GPD2[23], LPD.y);
        ksRotZ4[23] = new Keyframe(GPD2[23], LPD.z);
        ksRotW4[23] = new Keyframe(GPD2[23], LPD.w);

        ksRotX4[24] = new Keyframe(GPD2[24], LPU.x);
        ksRotY4[24] = new Keyframe(GPD2[24], LPU.y);
        ksRotZ4[24] = new Keyframe(GPD2[24], LPU.z);
        ksRotW4[24] = new Keyframe(GPD2[24], LPU.w);

        ksRotX4[25] = new Keyframe(GPD2[25], LPU.x);
        ksRotY4[25] = new Keyframe(GPD2[25], LPU.y);
        ksRotZ4[25] = new Keyframe(GPD2[25], LPU.z);
        ksRotW4[25] = new Keyframe(GPD2[25], LPU.w);

        // No kdL test here. The left pedal's ending does not depend on the previous fill.
        animControl.AssignKickLP1(ksRotX4, ksRotY4);
        animControl.AssignKickLP2(ksRotZ4, ksRotW4);

        // Left beater arrays, sized like the left pedal's.
        if (CombineBeats.isCombine)
        {
            ksRotX5 = new Keyframe[27];
            ksRotY5 = new Keyframe[27];
            ksRotZ5 = new Keyframe[27];
            ksRotW5 = new Keyframe[27];
        }
        else
        {
            ksRotX5 = new Keyframe[26];
            ksRotY5 = new Keyframe[26];
            ksRotZ5 = new Keyframe[26];
            ksRotW5 = new Keyframe[26];
        }

        // Same rest-key rule as the left pedal: time 0 for a shifted fill and 3 s for a combine
        // fill starting at zero.
        if (totalTime != 0)
        {
            ksRotX5[26] = new Keyframe(0f, LBU.x);
            ksRotY5[26] = new Keyframe(0f, LBU.y);
            ksRotZ5[26] = new Keyframe(0f, LBU.z);
            ksRotW5[26] = new Keyframe(0f, LBU.w);
        }

        if (CombineBeats.isCombine && totalTime == 0)
        {
            ksRotX5[26] = new Keyframe(GPD2[26], LBU.x);
            ksRotY5[26] = new Keyframe(GPD2[26], LBU.y);
            ksRotZ5[26] = new Keyframe(GPD2[26], LBU.z);
            ksRotW5[26] = new Keyframe(GPD2[26], LBU.w);
        }

        // Uses the shifted GPD2 with LBU and LBD, so the left beater moves with the left pedal key
        // for key.
        ksRotX5[0] = new Keyframe(GPD2[0], LBU.x);
        ksRotY5[0] = new Keyframe(GPD2[0], LBU.y);
        ksRotZ5[0] = new Keyframe(GPD2[0], LBU.z);
        ksRotW5[0] = new Keyframe(GPD2[0], LBU.w);

        ksRotX5[1] = new Keyframe(GPD2[1], LBU.x);
        ksRotY5[1] = new Keyframe(GPD2[1], LBU.y);
        ksRotZ5[1] = new Keyframe(GPD2[1], LBU.z);
        ksRotW5[1] = new Keyframe(GPD2[1], LBU.w);

        ksRotX5[2] = new Keyframe(GPD2[2], LBD.x);
        ksRotY5[2] = new Keyframe(GPD2[2], LBD.y);
        ksRotZ5[2] = new Keyframe(GPD2[2], LBD.z);
        ksRotW5[2] = new Keyframe(GPD2[2], LBD.w);

        ksRotX5[3] = new Keyframe(GPD2[3], LBU.x);
        ksRotY5[3] = new Keyframe(GPD2[3], LBU.y);
        ksRotZ5[3] = new Keyframe(GPD2[3], LBU.z);
        ksRotW5[3] = new Keyframe(GPD2[3], LBU.w);

        ksRotX5[4] = new Keyframe(GPD2[4], LBU.x);
        ksRotY5[4] = new Keyframe(GPD2[4], LBU.y);
        ksRotZ5[4] = new Keyframe(GPD2[4], LBU.z);
        ksRotW5[4] = new Keyframe(GPD2[4], LBU.w);

        ksRotX5[5] = new Keyframe(GPD2[5], LBD.x);
        ksRotY5[5] = new Keyframe(GPD2[5], LBD.y);
        ksRotZ5[5] = new Keyframe(GPD2[5], LBD.z);
        ksRotW5[5] = new Keyframe(GPD2[5], LBD.w);

        ksRotX5[6] = new Keyframe(GPD2[6], LBU.x);
        ksRotY5[6] = new Keyframe(GPD2[6], LBU.y);
        ksRotZ5[6] = new Keyframe(GPD2[6], LBU.z);
        ksRotW5[6] = new Keyframe(GPD2[6], LBU.w);

        ksRotX5[7] = new Keyframe(GPD2[7], LBU.x);
        ksRotY5[7] = new Keyframe(GPD2[7], LBU.y);
        ksRotZ5[7] = new Keyframe(GPD2[7], LBU.z);
        ksRotW5[7] = new Keyframe(GPD2[7], LBU.w);

        ksRotX5[8] = new Keyframe(GPD2[8], LBD.x);
        ksRotY5[8] = new Keyframe(GPD2[8], LBD.y);
        ksRotZ5[8] = new Keyframe(GPD2[8], LBD.z);
        ksRotW5[8] = new Keyframe(GPD2[8], LBD.w);

        ksRotX5[9] = new Keyframe(GPD2[9], LBU.x);
        ksRotY5[9] = new Keyframe(GPD2[9], LBU.y);
        ksRotZ5[9] = new Keyframe(GPD2[9], LBU.z);
        ksRotW5[9] = new Keyframe(GPD2[9], LBU.w);

        ksRotX5[10] = new Keyframe(GPD2[10], LBU.x);
        ksRotY5[10] = new Keyframe(GPD2[10], LBU.y);
        ksRotZ5[10] = new Keyframe(GPD2[10], LBU.z);
        ksRotW5[10] = new Keyframe(GPD2[10], LBU.w);

        ksRotX5[11] = new Keyframe(GPD2[11], LBD.x);
        ksRotY5[11] = new Keyframe(GPD2[11], LBD.y);
        ksRotZ5[11] = new Keyframe(GPD2[11], LBD.z);
        ksRotW5[11] = new Keyframe(GPD2[11], LBD.w);

        ksRotX5[12] = new Keyframe(GPD2[12], LBU.x);
        ksRotY5[12] = new Keyframe(GPD2[12], LBU.y);
        ksRotZ5[12] = new Keyframe(GPD2[12], LBU.z);
        ksRotW5[12] = new Keyframe(GPD2[12], LBU.w);

        ksRotX5[13] = new Keyframe(GPD2[13], LBU.x);
        ksRotY5[13] = new Keyframe(GPD2[13], LBU.y);
        ksRotZ5[13] = new Keyframe(GPD2[13], LBU.z);
        ksRotW5[13] = new Keyframe(GPD2[13], LBU.w);

        ksRotX5[14] = new Keyframe(GPD2[14], LBD.x);
        ksRotY5[14] = new Keyframe(GPD2[14], LBD.y);
        ksRotZ5[14] = new Keyframe(GPD2[14], LBD.z);
        ksRotW5[14] = new Keyframe(GPD2[14], LBD.w);

        ksRotX5[15] = new Keyframe(GPD2[15], LBU.x);
        ksRotY5[15] = new Keyframe(GPD2[15], LBU.y);
        ksRotZ5[15] = new Keyframe(GPD2[15], LBU.z);
        ksRotW5[15] = new Keyframe(GPD2[15], LBU.w);

        ksRotX5[16] = new Keyframe(GPD2[16], LBU.x);
        ksRotY5[16] = new Keyframe(GPD2[16], LBU.y);
        ksRotZ5[16] = new Keyframe(GPD2[16], LBU.z);
        ksRotW5[16] = new Keyframe(GPD2[16], LBU.w);

        ksRotX5[17] = new Keyframe(GPD2[17], LBD.x);
        ksRotY5[17] = new Keyframe(GPD2[17], LBD.y);
        ksRotZ5[17] = new Keyframe(GPD2[17], LBD.z);
        ksRotW5[17] = new Keyframe(GPD2[17], LBD.w);

        ksRotX5[18] = new Keyframe(GPD2[18], LBU.x);
        ksRotY5[18] = new Keyframe(GPD2[18], LBU.y);
        ksRotZ5[18] = new Keyframe(GPD2[18], LBU.z);
        ksRotW5[18] = new Keyframe(GPD2[18], LBU.w);

        ksRotX5[19] = new Keyframe(GPD2[19], LBU.x);
        ksRotY5[19] = new Keyframe(GPD2[19], LBU.y);
        ksRotZ5[19] = new Keyframe(GPD2[19], LBU.z);
        ksRotW5[19] = new Keyframe(GPD2[19], LBU.w);

        ksRotX5[20] = new Keyframe(GPD2[20], LBD.x);
        ksRotY5[20] = new Keyframe(GPD2[20], LBD.y);
        ksRotZ5[20] = new Keyframe(GPD2[20], LBD.z);
        ksRotW5[20] = new Keyframe(GPD2[20], LBD.w);

        ksRotX5[21] = new Keyframe(GPD2[21], LBU.x);
        ksRotY5[21] = new Keyframe(GPD2[21], LBU.y);
        ksRotZ5[21] = new Keyframe(GPD2[21], LBU.z);
        ksRotW5[21] = new Keyframe(GPD2[21], LBU.w);

        ksRotX5[22] = new Keyframe(GPD2[22], LBU.x);
        ksRotY5[22] = new Keyframe(GPD2[22], LBU.y);
        ksRotZ5[22] = new Keyframe(GPD2[22], LBU.z);
        ksRotW5[22] = new Keyframe(GPD2[22], LBU.w);

        ksRotX5[23] = new Keyframe(GPD2[23], LBD.x);
        ksRotY5[23] = new Keyframe(GPD2[23], LBD.y);
        ksRotZ5[23] = new Keyframe(GPD2[23], LBD.z);
        ksRotW5[23] = new Keyframe(GPD2[23], LBD.w);

        ksRotX5[24] = new Keyframe(GPD2[24], LBU.x);
        ksRotY5[24] = new Keyframe(GPD2[24], LBU.y);
        ksRotZ5[24] = new Keyframe(GPD2[24], LBU.z);
        ksRotW5[24] = new Keyframe(GPD2[24], LBU.w);

        ksRotX5[25] = new Keyframe(GPD2[25], LBU.x);
        ksRotY5[25] = new Keyframe(GPD2[25], LBU.y);
        ksRotZ5[25] = new Keyframe(GPD2[25], LBU.z);
        ksRotW5[25] = new Keyframe(GPD2[25], LBU.w);

        // Last keyframe hand-off. Only the CombineBeats updates and the final notification remain.
        animControl.AssignKickLB1(ksRotX5, ksRotY5);
        animControl.AssignKickLB2(ksRotZ5, ksRotW5);

        // This fill always ends with its right pedal flag set and its left cleared. The next fill
        // in a combine sequence reads kdR when it chooses its own ending pose.
        CombineBeats.kdR = true;
        CombineBeats.kdL = false;

        // Called only after every Assign* call above. Any consumer relying on it can assume all
        // curves and arrays for this fill have been delivered.
        animControl.AnimInfoReceived();
    }

    /// <summary>
    /// Composites the fill at its shortest time scale: 16 hits over 1.5 s, two TrackA hits and four
    /// TrackB hits. All timing tables in Start are built on this scale.
    /// </summary>
    void Full()
    {
        // Points the shared PCMAll at this method's buffer before any compositing. Half and Third
        // redirect it to their own buffers, so the order of calls in Start decides which buffer
        // PCMAll is left on.
        SSref.PCMAll = SSref.PCMBuffer;

        // Sixteen hits 1.5/16 = .09375 s apart, rounded to three decimals, for example .093, .187,
        // .281.
        float[] drumL = new float[] { 0f, .093f, .187f, .281f, .375f, .468f, .562f, .656f, .75f, .843f, .937f, 1.031f, 1.125f, 1.218f, 1.312f, 1.406f };

        // Uses the F offset, the same one Start applies to the animation, so this buffer's hits
        // line up with the animated kicks.
        float timeB = CombineBeats.timeBeinningF;

        if (timeB != 0)
        {
            for (int i = 0; i < (drumL.Length); i++)
            {
                drumL[i] = drumL[i] + timeB;
            }
        }

        // Volumes alternate 1 and .6. Even entries, at volume 1, match the right pedal's down
        // keys, and odd entries, at .6, match the left pedal's.
        SSref.CompositeSampleOntoTrack(drumL[0], 1f);
        SSref.CompositeSampleOntoTrack(drumL[1], .6f);
        SSref.CompositeSampleOntoTrack(drumL[2], 1f);
        SSref.CompositeSampleOntoTrack(drumL[3], .6f);
        SSref.CompositeSampleOntoTrack(drumL[4], 1f);
        SSref.CompositeSampleOntoTrack(drumL[5], .6f);
        SSref.CompositeSampleOntoTrack(drumL[6], 1f);
        SSref.CompositeSampleOntoTrack(drumL[7], .6f);
        SSref.CompositeSampleOntoTrack(drumL[8], 1f);
        SSref.CompositeSampleOntoTrack(drumL[9], .6f);
        SSref.CompositeSampleOntoTrack(drumL[10], 1f);
        SSref.CompositeSampleOntoTrack(drumL[11], .6f);
        SSref.CompositeSampleOntoTrack(drumL[12], 1f);
        SSref.CompositeSampleOntoTrack(drumL[13], .6f);
        SSref.CompositeSampleOntoTrack(drumL[14], 1f);
        SSref.CompositeSampleOntoTrack(drumL[15], .6f);

        // Two TrackA hits at .375 and 1.125, the same times as the snare curve's plateaus and the
        // left stick's srdl keys.
        float[] crashH = new float[] { .375f, 1.125f };

        if (timeB != 0)
        {
            for (int i = 0; i < (crashH.Length); i++)
            {
                crashH[i] = crashH[i] + timeB;
            }
        }

        // Both TrackA hits are at full volume.
        SSref.CompositeSampleOntoTrackA(crashH[0], 1f);
        SSref.CompositeSampleOntoTrackA(crashH[1], 1f);

        // Four TrackB hits, one every .375 s, matching the hihat curve's plateaus and the right
        // stick's hrdr keys.
        float[] HiH = new float[] { 0f, .375f, .75f, 1.125f };

        if (timeB != 0)
        {
            for (int i = 0; i < (HiH.Length); i++)
            {
                HiH[i] = HiH[i] + timeB;
            }
        }

        // Every TrackB hit uses volume .7.
        SSref.CompositeSampleOntoTrackB(HiH[0], .7f);
        SSref.CompositeSampleOntoTrackB(HiH[1], .7f);
        SSref.CompositeSampleOntoTrackB(HiH[2], .7f);
        SSref.CompositeSampleOntoTrackB(HiH[3], .7f);
    }

    /// <summary>
    /// The same pattern as Full, stretched by 4/3: 16 hits over 2 s, for example .375 becomes .5.
    /// It writes to the "2" tracks of PCMBuffer2.
    /// </summary>
    void Third()
    {
        // Runs last in Start, so PCMBuffer2 is the buffer PCMAll still refers to when Assign runs.
        SSref.PCMAll = SSref.PCMBuffer2;

        // Hits are .125 s apart, 2/16, with the same alternating 1 and .6 volumes as Full.
        float[] drumL = new float[] { 0f, .125f, .25f, .375f, .5f, .625f, .75f, .875f, 1f, 1.125f, 1.25f, 1.375f, 1.5f, 1.625f, 1.75f, 1.875f };

        // Has its own T offset, independent of the F offset that Start uses for the animation.
        float timeB = CombineBeats.timeBeinningT;

        if (timeB != 0)
        {
            for (int i = 0; i < (drumL.Length); i++)
            {
                drumL[i] = drumL[i] + timeB;
            }
        }

        SSref.CompositeSampleOntoTrack2(drumL[0], 1f);
        SSref.CompositeSampleOntoTrack2(drumL[1], .6f);
        SSref.CompositeSampleOntoTrack2(drumL[2], 1f);
        SSref.CompositeSampleOntoTrack2(drumL[3], .6f);
        SSref.CompositeSampleOntoTrack2(drumL[4], 1f);
        SSref.CompositeSampleOntoTrack2(drumL[5], .6f);
        SSref.CompositeSampleOntoTrack2(drumL[6], 1f);
        SSref.CompositeSampleOntoTrack2(drumL[7], .6f);
        SSref.CompositeSampleOntoTrack2(drumL[8], 1f);
        SSref.CompositeSampleOntoTrack2(drumL[9], .6f);
        SSref.CompositeSampleOntoTrack2(drumL[10], 1f);
        SSref.CompositeSampleOntoTrack2(drumL[11], .6f);
        SSref.CompositeSampleOntoTrack2(drumL[12], 1f);
        SSref.CompositeSampleOntoTrack2(drumL[13], .6f);
        SSref.CompositeSampleOntoTrack2(drumL[14], 1f);
        SSref.CompositeSampleOntoTrack2(drumL[15], .6f);

        // .5 and 1.5 are Full's .375 and 1.125 multiplied by 4/3.
        float[] crashH = new float[] { .5f, 1.5f };

        if (timeB != 0)
        {
            for (int i = 0; i < (crashH.Length); i++)
            {
                crashH[i] = crashH[i] + timeB;
            }
        }

        SSref.CompositeSampleOntoTrack2A(crashH[0], 1f);
        SSref.CompositeSampleOntoTrack2A(crashH[1], 1f);

        // Four TrackB hits .5 s apart, Full's .375 stride × 4/3.
        float[] HiH = new float[] { 0f, .5f, 1f, 1.5f };

        if (timeB != 0)
        {
            for (int i = 0; i < (HiH.Length); i++)
            {
                HiH[i] = HiH[i] + timeB;
            }
        }

        SSref.CompositeSampleOntoTrack2B(HiH[0], .7f);
        SSref.CompositeSampleOntoTrack2B(HiH[1], .7f);
        SSref.CompositeSampleOntoTrack2B(HiH[2], .7f);
        SSref.CompositeSampleOntoTrack2B(HiH[3], .7f);

    }

    /// <summary>
    /// The same pattern as Full at twice its spacing: 16 hits over 3 s on the "3" tracks of
    /// PCMBuffer3. It also schedules Assign.
    /// </summary>
    void Half()
    {
        SSref.PCMAll = SSref.PCMBuffer3;

        // Hits are .1875 s apart, 3/16. For example the last one is at 15 × .1875 ≈ 2.812.
        float[] drumL = new float[] { 0f, .187f, .375f, .562f, .75f, .937f, 1.125f, 1.312f, 1.5f, 1.687f, 1.875f, 2.062f, 2.25f, 2.437f, 2.625f, 2.812f };

        // Has its own H offset. Like T, it does not affect the animation built in Start.
        float timeB = CombineBeats.timeBeinningH;

        if (timeB != 0)
        {
            for (int i = 0; i < (drumL.Length); i++)
            {
                drumL[i] = drumL[i] + timeB;
            }
        }

        SSref.CompositeSampleOntoTrack3(drumL[0], 1f);
        SSref.CompositeSampleOntoTrack3(drumL[1], .6f);
        SSref.CompositeSampleOntoTrack3(drumL[2], 1f);
        SSref.CompositeSampleOntoTrack3(drumL[3], .6f);
        SSref.CompositeSampleOntoTrack3(drumL[4], 1f);
        SSref.CompositeSampleOntoTrack3(drumL[5], .6f);
        SSref.CompositeSampleOntoTrack3(drumL[6], 1f);
        SSref.CompositeSampleOntoTrack3(drumL[7], .6f);
        SSref.CompositeSampleOntoTrack3(drumL[8], 1f);
        SSref.CompositeSampleOntoTrack3(drumL[9], .6f);
        SSref.CompositeSampleOntoTrack3(drumL[10], 1f);
        SSref.CompositeSampleOntoTrack3(drumL[11], .6f);
        SSref.CompositeSampleOntoTrack3(drumL[12], 1f);
        SSref.CompositeSampleOntoTrack3(drumL[13], .6f);
        SSref.CompositeSampleOntoTrack3(drumL[14], 1f);
        SSref.CompositeSampleOntoTrack3(drumL[15], .6f);

        // .75 and 2.25 are Full's TrackA times doubled.
        float[] crashH = new float[] { .75f, 2.25f };

        if (timeB != 0)
        {
            for (int i = 0; i < (crashH.Length); i++)
            {
                crashH[i] = crashH[i] + timeB;
            }
        }

        SSref.CompositeSampleOntoTrack3A(crashH[0], 1f);
        SSref.CompositeSampleOntoTrack3A(crashH[1], 1f);

        // Four TrackB hits .75 s apart, double Full's stride.
        float[] HiH = new float[] { 0f, .75f, 1.5f, 2.25f };

        if (timeB != 0)
        {
            for (int i = 0; i < (HiH.Length); i++)
            {
                HiH[i] = HiH[i] + timeB;
            }
        }

        SSref.CompositeSampleOntoTrack3B(HiH[0], .7f);
        SSref.CompositeSampleOntoTrack3B(HiH[1], .7f);
        SSref.CompositeSampleOntoTrack3B(HiH[2], .7f);
        SSref.CompositeSampleOntoTrack3B(HiH[3], .7f);

        // Unity's Invoke runs Assign at least 0.05 s later, after Start has returned. By then
        // Third has composited too, so all three buffers are written before Assign runs.
        Invoke("Assign", .05f);
    }

    /// <summary>
    /// Runs once, from the Invoke in Half. Combine mode and standalone mode diverge here in what
    /// follows SSref.Assign.
    /// </summary>
    void Assign()
    {
        // Index 0 is the only argument this class passes, matching the TrackDurAssign(0) call in
        // Awake.
        SSref.Assign(0);

        // Only a combine fill tells animControl that the audio exists. A standalone fill calls
        // SSref.Assign(0) once more instead.
        if (CombineBeats.isCombine == false)
        {
            SSref.Assign(0);
        }
        else
        {
            animControl.AudioCreated();
        }
    }
}
