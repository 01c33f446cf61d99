/*
 * Builds one drum pattern segment: it writes kick, snare and hi-hat samples onto three audio
 * tracks and keys matching animation curves and keyframe arrays for the drums, both sticks and
 * both pedals. Awake raises the in-use flags of the animation scripts and, for a segment that
 * starts at time zero, publishes the starting stick and pedal poses. Start composites the audio
 * through Full, Half and Third, then offsets every beat table by CombineBeats.timeBeinningF, fills
 * curves and keyframes and hands each set to animControl, ending with AnimInfoReceived. Half
 * schedules Assign 0.05 seconds later, which finishes the audio through SSref and, in combined
 * mode, tells animControl the audio exists.
 */
using UnityEngine;

/// <summary>
/// SSref, the pose values (spl, srl, srul, srdl, hpr, hrr, hrur, hrdr, RPU, RPD, RBU, RBD, LPU,
/// LPD, LBU, LBD) and the ks* keyframe array fields are not declared here and come from
/// BaseFillsNew; this class only fills them with its own pattern. Two switches run through the
/// whole file: CombineBeats.isCombine picks between a standalone pattern and one segment of a
/// combination, and a non-zero start time means the segment is placed later on the timeline.
/// </summary>
public class MountainRiver : BaseFillsNew
{
    /// <summary>
    /// Receives every curve and keyframe set built in Start, then AnimInfoReceived and, in combined
    /// mode, AudioCreated from Assign, so it must be set (for example in the Inspector) before
    /// Start runs.
    /// </summary>
    public AnimationControl animControl;

    /// <summary>
    /// Kick pair: curve steps between 0 and 1, while curve90 uses exactly the same key times with z
    /// as its peak instead of 1.
    /// </summary>
    AnimationCurve curve = new AnimationCurve();
    AnimationCurve curve90 = new AnimationCurve();


    /// <summary>
    /// Snare pair, keyed like the kick pair but with x as the peak of curve10.
    /// </summary>
    AnimationCurve curve1 = new AnimationCurve();
    AnimationCurve curve10 = new AnimationCurve();


    /// <summary>
    /// Hi-hat pair, with x as the peak of curve20.
    /// </summary>
    AnimationCurve curve2 = new AnimationCurve();
    AnimationCurve curve20 = new AnimationCurve();

    /// <summary>
    /// Peak value of curve90, so curve90 reads .04 wherever curve reads 1.
    /// </summary>
    float z = .04f;
    /// <summary>
    /// Peak value shared by curve10 and curve20.
    /// </summary>
    float x = .05f;

    /// <summary>
    /// Unity calls Awake before Start on the same object, so the flags and starting poses written
    /// here are in place before any keyframes are built.
    /// </summary>
    void Awake()
    {
        // TrackDurAssign(0) is only called for a standalone pattern; in combined mode this call is
        // skipped.
        if(CombineBeats.isCombine == false)
        {
            SSref.TrackDurAssign(0);
        }        

        // Every piece of the kit is flagged as used because this pattern animates kick, snare,
        // hi-hat, both sticks and both pedals.
        KickAnim.isKick = true;
        SnareAnim.isSnare = true;
        HihatAnim.isHihat = true;
        RightStickAnimationScript.isRstickUsed = true;
        LeftStickAnimationScript.isLstickUsed = true;
        KickThreeDAnimL.isKickL = true;
        KickThreeDAnimR.isKickR = true;

        // Set runs before spl, srl, hpr, hrur and the pedal poses are copied below, so whatever it
        // assigns to them is what gets published.
        Set();

        // Only the segment that starts at time zero writes the starting poses; a later segment
        // (for example timeBeinningF 1.5) skips this block, so it does not overwrite the values
        // written by the first one.
        if(CombineBeats.timeBeinningF == 0f)
        {
            LeftStickAnimationScript.LSstartingPos = spl;
            LeftStickAnimationScript.LSstartingRot = srl;
            RightStickAnimationScript.RSstartingPos = hpr;
            RightStickAnimationScript.RSstartingRot = hrur;
            
            // Pedal start rotations are the U poses of the left and right pedal pairs.
            ManagerN.kpLStartRot = LPU;
            ManagerN.kbLStartRot = LBU;

            ManagerN.kpRStartRot = RPU;
            ManagerN.kbRStartRot = RBU;
        }

    }

    /// <summary>
    /// Audio is composited first, then the animation keys; the animation times below line up with
    /// the sample times written in Full.
    /// </summary>
    void Start()
    {

        Full();
        Half();
        Third();

        // Offset in seconds of this segment on the shared timeline; zero means the pattern starts
        // at the beginning, and every beat table below is written relative to the segment start
        // and shifted by this value.
        float currentTime = CombineBeats.timeBeinningF;

        // Entries 0 to 31 are keyed in groups of four with values 1, 1, 0, 0, so each hit holds 1
        // for 0.02 s and falls back to 0 within another 0.02 s; for example .093 and .113 give 1,
        // then .133 and .177 give 0. The hit times 0, .093, .187, .375, .75, 1.125, 1.218 and
        // 1.312 are exactly the kick sample times in Full. Entry 32 is the combined end time 1.5
        // times totalToCombine and entry 33 is 0.02 s before this segment begins.
        float[] beatArray = new float[]{
            0f,
            .02f,
            .04f,
            .083f,
            .093f,
            .113f,
            .133f,
            .177f,
            .187f,
            .207f,
            .227f,
            .365f,
            .375f,
            .395f,
            .415f,
            .74f,
            .75f,
            .77f,
            .79f,
            1.115f,
            1.125f,
            1.145f,
            1.165f,
            1.208f,
            1.218f,
            1.238f,
            1.258f,
            1.302f,
            1.312f,
            1.332f,
            1.352f,
            1.5f,
            1.5f * CombineBeats.totalToCombine,
            currentTime - .02f
        };

        // For a later segment the 32 pattern entries are shifted, while the last two are not:
        // entry 32 is already an absolute time and entry 33 was built from currentTime. The zero
        // keys at time 0 and at currentTime - .02 keep the curve flat until the segment starts;
        // with currentTime 1.5, the flat key sits at 1.48 and the first hit at 1.5.
        if(currentTime != 0)
        {
            // Length - 2 stops before the two trailing entries so they are not offset twice.
            for (int i = 0; i < beatArray.Length - 2; i++)
            {
                beatArray[i] += currentTime;
            }
            curve.AddKey(0, 0);
            curve90.AddKey(0, 0);
            curve.AddKey(beatArray[beatArray.Length - 1], 0);
            curve90.AddKey(beatArray[beatArray.Length - 1], 0);
        }

        // In combined mode a zero key is pinned at the combined end time; with totalToCombine 2
        // that is 3.0 seconds.
        if (CombineBeats.isCombine == true)
        {
            curve.AddKey(beatArray[beatArray.Length - 2], 0);
            curve90.AddKey(beatArray[beatArray.Length - 2], 0);
        }

        // AnimationCurve keeps its keys sorted by time, so adding the pattern keys after the
        // boundary keys above still places them in time order.
        curve.AddKey(beatArray[0], 1);
        curve.AddKey(beatArray[1], 1);
        curve.AddKey(beatArray[2], 0);
        curve.AddKey(beatArray[3], 0);
        curve.AddKey(beatArray[4], 1);
        curve.AddKey(beatArray[5], 1);
        curve.AddKey(beatArray[6], 0);
        curve.AddKey(beatArray[7], 0);
        curve.AddKey(beatArray[8], 1);
        curve.AddKey(beatArray[9], 1);
        curve.AddKey(beatArray[10], 0);
        curve.AddKey(beatArray[11], 0);
        curve.AddKey(beatArray[12], 1);
        curve.AddKey(beatArray[13], 1);
        curve.AddKey(beatArray[14], 0);
        curve.AddKey(beatArray[15], 0);
        curve.AddKey(beatArray[16], 1);
        curve.AddKey(beatArray[17], 1);
        curve.AddKey(beatArray[18], 0);
        curve.AddKey(beatArray[19], 0);
        curve.AddKey(beatArray[20], 1);
        curve.AddKey(beatArray[21], 1);
        curve.AddKey(beatArray[22], 0);
        curve.AddKey(beatArray[23], 0);
        curve.AddKey(beatArray[24], 1);
        curve.AddKey(beatArray[25], 1);
        curve.AddKey(beatArray[26], 0);
        curve.AddKey(beatArray[27], 0);
        curve.AddKey(beatArray[28], 1);
        curve.AddKey(beatArray[29], 1);
        curve.AddKey(beatArray[30], 0);
        curve.AddKey(beatArray[31], 0);

        // Same times as curve, with z in place of 1, so both curves rise and fall together.
        curve90.AddKey(beatArray[0], z);
        curve90.AddKey(beatArray[1], z);
        curve90.AddKey(beatArray[2], 0);
        curve90.AddKey(beatArray[3], 0);
        curve90.AddKey(beatArray[4], z);
        curve90.AddKey(beatArray[5], z);
        curve90.AddKey(beatArray[6], 0);
        curve90.AddKey(beatArray[7], 0);
        curve90.AddKey(beatArray[8], z);
        curve90.AddKey(beatArray[9], z);
        curve90.AddKey(beatArray[10], 0);
        curve90.AddKey(beatArray[11], 0);
        curve90.AddKey(beatArray[12], z);
        curve90.AddKey(beatArray[13], z);
        curve90.AddKey(beatArray[14], 0);
        curve90.AddKey(beatArray[15], 0);
        curve90.AddKey(beatArray[16], z);
        curve90.AddKey(beatArray[17], z);
        curve90.AddKey(beatArray[18], 0);
        curve90.AddKey(beatArray[19], 0);
        curve90.AddKey(beatArray[20], z);
        curve90.AddKey(beatArray[21], z);
        curve90.AddKey(beatArray[22], 0);
        curve90.AddKey(beatArray[23], 0);
        curve90.AddKey(beatArray[24], z);
        curve90.AddKey(beatArray[25], z);
        curve90.AddKey(beatArray[26], 0);
        curve90.AddKey(beatArray[27], 0);
        curve90.AddKey(beatArray[28], z);
        curve90.AddKey(beatArray[29], z);
        curve90.AddKey(beatArray[30], 0);
        curve90.AddKey(beatArray[31], 0);

        // Handed over only after every key is in place.
        animControl.AssignKick(curve, curve90);

      
        // Entries 0 to 13 are keyed 0, 0, 1, 1 in turn, so the value rises from 0 at .261 to 1 at
        // .281, holds to .331 and is back at 0 by .381. The hits at .281, .562 and .937 are the
        // snare sample times written to TrackA in Full. Entry 14 is a fixed 3, not scaled by
        // totalToCombine as in the kick table, and entry 15 is 0.02 s before the segment start.
        float[] beatArray1 = new float[]{
            0f,
            .261f,
            .281f,
            .331f,
            .381f,
            .512f,
            .562f,
            .612f,
            .662f,
            .917f,
            .937f,
            .987f,
            1.027f,
            1.5f,
            3,
            currentTime - .02f
        };

        // Same shift scheme as the kick: the first 14 entries move by currentTime and zero keys at
        // 0 and currentTime - .02 hold the curve flat before the segment.
        if(currentTime != 0)
        {
            for (int i = 0; i < beatArray1.Length - 2; i++)
            {
                beatArray1[i] += currentTime;
            }
            curve1.AddKey(0, 0);
            curve10.AddKey(0, 0);
            curve1.AddKey(beatArray1[beatArray1.Length - 1], 0);
            curve10.AddKey(beatArray1[beatArray1.Length - 1], 0);

        }
        

        // In combined mode the snare curves get a zero key at the fixed time 3.
        if (CombineBeats.isCombine == true)
        {
            curve1.AddKey(beatArray1[beatArray1.Length - 2], 0);
            curve10.AddKey(beatArray1[beatArray1.Length - 2], 0);
        }

        // Unlike the kick, the pattern starts at 0, so the snare is idle at the start of the
        // segment.
        curve1.AddKey(beatArray1[0], 0);
        curve1.AddKey(beatArray1[1], 0);
        curve1.AddKey(beatArray1[2], 1);
        curve1.AddKey(beatArray1[3], 1);
        curve1.AddKey(beatArray1[4], 0);
        curve1.AddKey(beatArray1[5], 0);
        curve1.AddKey(beatArray1[6], 1);
        curve1.AddKey(beatArray1[7], 1);
        curve1.AddKey(beatArray1[8], 0);
        curve1.AddKey(beatArray1[9], 0);
        curve1.AddKey(beatArray1[10], 1);
        curve1.AddKey(beatArray1[11], 1);
        curve1.AddKey(beatArray1[12], 0);
        curve1.AddKey(beatArray1[13], 0);

        // Same times as curve1, with x as the peak.
        curve10.AddKey(beatArray1[0], 0);
        curve10.AddKey(beatArray1[1], 0);
        curve10.AddKey(beatArray1[2], x);
        curve10.AddKey(beatArray1[3], x);
        curve10.AddKey(beatArray1[4], 0);
        curve10.AddKey(beatArray1[5], 0);
        curve10.AddKey(beatArray1[6], x);
        curve10.AddKey(beatArray1[7], x);
        curve10.AddKey(beatArray1[8], 0);
        curve10.AddKey(beatArray1[9], 0);
        curve10.AddKey(beatArray1[10], x);
        curve10.AddKey(beatArray1[11], x);
        curve10.AddKey(beatArray1[12], 0);
        curve10.AddKey(beatArray1[13], 0);

        // Snare curves are handed over complete, in the same way as the kick pair.
        animControl.AssignSnare(curve1, curve10);


        // Entries 0 to 15 are keyed 1, 1, 0, 0, so the value is 1 from 0 to .05 and 0 from .1 to
        // .355; the hits at 0, .375, .75 and 1.125 are the TrackB sample times in Full. Entry 16
        // is the combined end time 1.5 times totalToCombine and entry 17 is 0.02 s before the
        // segment start.
        float[] beatArray2 = new float[]{
            0f,
            .05f,
            .1f,
            .355f,
            .375f,
            .425f,
            .475f,
            .73f,
            .75f,
            .8f,
            .85f,
            1.105f,
            1.125f,
            1.175f,
            1.225f,
            1.5f,
            1.5f * CombineBeats.totalToCombine,
            currentTime - .02f
        };

        // Shifts the 16 pattern entries and holds both hi-hat curves at zero until just before the
        // segment.
        if(currentTime != 0)
        {
            for (int i = 0; i < beatArray2.Length - 2; i++)
            {
                beatArray2[i] += currentTime;
            }
            curve2.AddKey(0, 0);
            curve20.AddKey(0, 0);
            curve2.AddKey(beatArray2[beatArray2.Length - 1], 0);
            curve20.AddKey(beatArray2[beatArray2.Length - 1], 0);
        }
         

        // Zero key at the combined end time, as for the kick.
        if (CombineBeats.isCombine == true)
        {
            curve2.AddKey(beatArray2[beatArray2.Length - 2], 0);
            curve20.AddKey(beatArray2[beatArray2.Length - 2], 0);
        }
        

        curve2.AddKey(beatArray2[0], 1);
        curve2.AddKey(beatArray2[1], 1);
        curve2.AddKey(beatArray2[2], 0);
        curve2.AddKey(beatArray2[3], 0);
        curve2.AddKey(beatArray2[4], 1);
        curve2.AddKey(beatArray2[5], 1);
        curve2.AddKey(beatArray2[6], 0);
        curve2.AddKey(beatArray2[7], 0);
        curve2.AddKey(beatArray2[8], 1);
        curve2.AddKey(beatArray2[9], 1);
        curve2.AddKey(beatArray2[10], 0);
        curve2.AddKey(beatArray2[11], 0);
        curve2.AddKey(beatArray2[12], 1);
        curve2.AddKey(beatArray2[13], 1);
        curve2.AddKey(beatArray2[14], 0);
        curve2.AddKey(beatArray2[15], 0);

        // Same times as curve2, with x as the peak.
        curve20.AddKey(beatArray2[0], x);
        curve20.AddKey(beatArray2[1], x);
        curve20.AddKey(beatArray2[2], 0);
        curve20.AddKey(beatArray2[3], 0);
        curve20.AddKey(beatArray2[4], x);
        curve20.AddKey(beatArray2[5], x);
        curve20.AddKey(beatArray2[6], 0);
        curve20.AddKey(beatArray2[7], 0);
        curve20.AddKey(beatArray2[8], x);
        curve20.AddKey(beatArray2[9], x);
        curve20.AddKey(beatArray2[10], 0);
        curve20.AddKey(beatArray2[11], 0);
        curve20.AddKey(beatArray2[12], x);
        curve20.AddKey(beatArray2[13], x);
        curve20.AddKey(beatArray2[14], 0);
        curve20.AddKey(beatArray2[15], 0);

        animControl.AssignHihat(curve2, curve20);

        // Left stick rotation sizes: standalone uses slots 0 to 10; combined at time zero needs 12
        // for the two finishing rotations in slots 10 and 11; a later combined segment needs 13
        // because slot 12 holds the resting key at time 0. The position arrays are only created in
        // combined mode, with one key at the pattern end and one at the combined pose.
        if (CombineBeats.isCombine == true)
        {
            if(currentTime != 0)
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
            ksRotX = new Keyframe[11];
            ksRotY = new Keyframe[11];
            ksRotZ = new Keyframe[11];
            ksRotW = new Keyframe[11];
        }

        // Entries 0 to 11 are the pose times; entry 12 is 0.02 s before the segment start and
        // entry 13 is 3 times totalToCombine, and neither is shifted. srdl is keyed at .281, .562
        // and .937, the snare sample times in Full, with srul before each of those hits and srl at
        // rest.
        float[] beatArray5 = new float[]{
            0f,
            .187f,
            .281f,
            .462f,
            .562f,
            .662f,
            .837f,
            .937f,
            1.187f,
            1.200f,
            1.4f,
            1.5f,
            currentTime - .02f,
            3 * CombineBeats.totalToCombine
        };

        // In the shifted case slot 12 keys the rest rotation srl at absolute time 0, so the stick
        // stays at rest until its own segment; with currentTime 1.5 the first pattern key moves to
        // 1.5.
        if(currentTime != 0)
        {
            for (int i = 0; i < beatArray5.Length - 2; i++)
            {
                beatArray5[i] += currentTime;
            }

            ksRotX[12] = new Keyframe(0, srl.x);
            ksRotY[12] = new Keyframe(0, srl.y);
            ksRotZ[12] = new Keyframe(0, srl.z);
            ksRotW[12] = new Keyframe(0, srl.w);
        }

       
        // Each pose is split over four arrays, one per quaternion component, all keyed at the same
        // time: srl at 0, srul at .187, srdl at .281, srul at .462, srdl at .562, srl at .662,
        // srul at .837, srdl at .937, then srl at 1.187 and 1.2.
        ksRotX[0] = new Keyframe(beatArray5[0], srl.x);
        ksRotY[0] = new Keyframe(beatArray5[0], srl.y);
        ksRotZ[0] = new Keyframe(beatArray5[0], srl.z);
        ksRotW[0] = new Keyframe(beatArray5[0], srl.w);
        
        ksRotX[1] = new Keyframe(beatArray5[1], srul.x);
        ksRotY[1] = new Keyframe(beatArray5[1], srul.y);
        ksRotZ[1] = new Keyframe(beatArray5[1], srul.z);
        ksRotW[1] = new Keyframe(beatArray5[1], srul.w);
        
        ksRotX[2] = new Keyframe(beatArray5[2], srdl.x);
        ksRotY[2] = new Keyframe(beatArray5[2], srdl.y);
        ksRotZ[2] = new Keyframe(beatArray5[2], srdl.z);
        ksRotW[2] = new Keyframe(beatArray5[2], srdl.w);
        
        ksRotX[3] = new Keyframe(beatArray5[3], srul.x);
        ksRotY[3] = new Keyframe(beatArray5[3], srul.y);
        ksRotZ[3] = new Keyframe(beatArray5[3], srul.z);
        ksRotW[3] = new Keyframe(beatArray5[3], srul.w);
        
        ksRotX[4] = new Keyframe(beatArray5[4], srdl.x);
        ksRotY[4] = new Keyframe(beatArray5[4], srdl.y);
        ksRotZ[4] = new Keyframe(beatArray5[4], srdl.z);
        ksRotW[4] = new Keyframe(beatArray5[4], srdl.w);
        
        ksRotX[5] = new Keyframe(beatArray5[5], srl.x);
        ksRotY[5] = new Keyframe(beatArray5[5], srl.y);
        ksRotZ[5] = new Keyframe(beatArray5[5], srl.z);
        ksRotW[5] = new Keyframe(beatArray5[5], srl.w);
        
        ksRotX[6] = new Keyframe(beatArray5[6], srul.x);
        ksRotY[6] = new Keyframe(beatArray5[6], srul.y);
        ksRotZ[6] = new Keyframe(beatArray5[6], srul.z);
        ksRotW[6] = new Keyframe(beatArray5[6], srul.w);
        
        ksRotX[7] = new Keyframe(beatArray5[7], srdl.x);
        ksRotY[7] = new Keyframe(beatArray5[7], srdl.y);
        ksRotZ[7] = new Keyframe(beatArray5[7], srdl.z);
        ksRotW[7] = new Keyframe(beatArray5[7], srdl.w);
        
        ksRotX[8] = new Keyframe(beatArray5[8], srl.x);
        ksRotY[8] = new Keyframe(beatArray5[8], srl.y);
        ksRotZ[8] = new Keyframe(beatArray5[8], srl.z);
        ksRotW[8] = new Keyframe(beatArray5[8], srl.w);
        
        ksRotX[9] = new Keyframe(beatArray5[9], srl.x);
        ksRotY[9] = new Keyframe(beatArray5[9], srl.y);
        ksRotZ[9] = new Keyframe(beatArray5[9], srl.z);
        ksRotW[9] = new Keyframe(beatArray5[9], srl.w);

        

        // Standalone: the last key returns the stick to srl at entry 11 (1.5 s); the time in entry
        // 10 is not used in this branch.
        if (CombineBeats.isCombine == false)
        {
            ksRotX[10] = new Keyframe(beatArray5[11], srl.x);
            ksRotY[10] = new Keyframe(beatArray5[11], srl.y);
            ksRotZ[10] = new Keyframe(beatArray5[11], srl.z);
            ksRotW[10] = new Keyframe(beatArray5[11], srl.w);
        }

        else
        {
            // Combined first segment: the position holds spl at 1.2 s and then moves to
            // leftStickCombPOS at 1.5 s, while the rotation passes through leftStickCombFinishU at
            // 1.4 s to leftStickCombFinishD at 1.5 s. A later segment uses the same times with the
            // "2" variants from CombineBeats.
            if(currentTime == 0)
            {
                ksPosX[0] = new Keyframe(beatArray5[9], spl.x);
                ksPosY[0] = new Keyframe(beatArray5[9], spl.y);
                ksPosZ[0] = new Keyframe(beatArray5[9], spl.z);

                ksPosX[1] = new Keyframe(beatArray5[11], CombineBeats.leftStickCombPOS.x);
                ksPosY[1] = new Keyframe(beatArray5[11], CombineBeats.leftStickCombPOS.y);
                ksPosZ[1] = new Keyframe(beatArray5[11], CombineBeats.leftStickCombPOS.z);

                ksRotX[10] = new Keyframe(beatArray5[10], CombineBeats.leftStickCombFinishU.x);
                ksRotY[10] = new Keyframe(beatArray5[10], CombineBeats.leftStickCombFinishU.y);
                ksRotZ[10] = new Keyframe(beatArray5[10], CombineBeats.leftStickCombFinishU.z);
                ksRotW[10] = new Keyframe(beatArray5[10], CombineBeats.leftStickCombFinishU.w);
                
                ksRotX[11] = new Keyframe(beatArray5[11], CombineBeats.leftStickCombFinishD.x);
                ksRotY[11] = new Keyframe(beatArray5[11], CombineBeats.leftStickCombFinishD.y);
                ksRotZ[11] = new Keyframe(beatArray5[11], CombineBeats.leftStickCombFinishD.z);
                ksRotW[11] = new Keyframe(beatArray5[11], CombineBeats.leftStickCombFinishD.w);
            }
            else
            {
                ksPosX[0] = new Keyframe(beatArray5[9], spl.x);
                ksPosY[0] = new Keyframe(beatArray5[9], spl.y);
                ksPosZ[0] = new Keyframe(beatArray5[9], spl.z);

                ksPosX[1] = new Keyframe(beatArray5[11], CombineBeats.leftStickCombPOS2.x);
                ksPosY[1] = new Keyframe(beatArray5[11], CombineBeats.leftStickCombPOS2.y);
                ksPosZ[1] = new Keyframe(beatArray5[11], CombineBeats.leftStickCombPOS2.z);

                ksRotX[10] = new Keyframe(beatArray5[10], CombineBeats.leftStickCombFinishU2.x);
                ksRotY[10] = new Keyframe(beatArray5[10], CombineBeats.leftStickCombFinishU2.y);
                ksRotZ[10] = new Keyframe(beatArray5[10], CombineBeats.leftStickCombFinishU2.z);
                ksRotW[10] = new Keyframe(beatArray5[10], CombineBeats.leftStickCombFinishU2.w);
                
                ksRotX[11] = new Keyframe(beatArray5[11], CombineBeats.leftStickCombFinishD2.x);
                ksRotY[11] = new Keyframe(beatArray5[11], CombineBeats.leftStickCombFinishD2.y);
                ksRotZ[11] = new Keyframe(beatArray5[11], CombineBeats.leftStickCombFinishD2.z);
                ksRotW[11] = new Keyframe(beatArray5[11], CombineBeats.leftStickCombFinishD2.w);
            }
            
        }

        // The four quaternion components travel in two calls and the three position components in
        // two more. Only the combined branch fills the ksPos arrays in this method, so in
        // standalone mode they are passed exactly as the fields already hold them.
        animControl.AssignLStickP1(ksRotX, ksRotY);
        animControl.AssignLStickP2(ksRotZ, ksRotW);
        animControl.AssignLStickPOS(ksPosX, ksPosY);
        animControl.AssignLStickPOS2(ksPosZ);

        // Right stick sizes: standalone and combined at time zero both use slots 0 to 12; a later
        // combined segment needs 14 because slot 13 holds the resting key at time 0. The combined
        // branch also creates three position keys.
        if (CombineBeats.isCombine == true)
        {
            if(currentTime != 0)
            {
                ksRotX1 = new Keyframe[14];
                ksRotY1 = new Keyframe[14];
                ksRotZ1 = new Keyframe[14];
                ksRotW1 = new Keyframe[14];
            }
            else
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
            ksRotX1 = new Keyframe[13];
            ksRotY1 = new Keyframe[13];
            ksRotZ1 = new Keyframe[13];
            ksRotW1 = new Keyframe[13];
        }

        // Entries 0 to 13 are pose times; entry 13 (1.45) is listed after 1.5 but is only used as
        // the time of the third position key, so its place in the table does not matter. hrdr is
        // keyed at 0, .375, .75 and 1.125, the hi-hat sample times in Full.
        float[] beatArray6 = new float[]{
            0f,
            .075f,
            .275f,
            .375f,
            .525f,
            .65f,
            .75f,
            .9f,
            1.025f,
            1.125f,
            1.275f,
            1.4f,
            1.5f,
            1.45f,
            currentTime - .02f,
            3 * CombineBeats.totalToCombine
        };

        // Entries 0 to 13 are shifted; slot 13 keys hrr at absolute time 0 so the right stick
        // rests there before the segment.
        if(currentTime != 0)
        {
            for (int i = 0; i < beatArray6.Length - 2; i++)
            {
                beatArray6[i] += currentTime;
            }
            ksRotX1[13] = new Keyframe(0, hrr.x);
            ksRotY1[13] = new Keyframe(0, hrr.y);
            ksRotZ1[13] = new Keyframe(0, hrr.z);
            ksRotW1[13] = new Keyframe(0, hrr.w);
        }

        // The rotation cycles hrdr, hrr, hrur and repeats every .375 s: hrdr at 0, hrr at .075,
        // hrur at .275, then hrdr again at .375 on the next hi-hat hit.
        ksRotX1[0] = new Keyframe(beatArray6[0], hrdr.x);
        ksRotY1[0] = new Keyframe(beatArray6[0], hrdr.y);
        ksRotZ1[0] = new Keyframe(beatArray6[0], hrdr.z);
        ksRotW1[0] = new Keyframe(beatArray6[0], hrdr.w);

        ksRotX1[1] = new Keyframe(beatArray6[1], hrr.x);
        ksRotY1[1] = new Keyframe(beatArray6[1], hrr.y);
        ksRotZ1[1] = new Keyframe(beatArray6[1], hrr.z);
        ksRotW1[1] = new Keyframe(beatArray6[1], hrr.w);
        
        ksRotX1[2] = new Keyframe(beatArray6[2], hrur.x);
        ksRotY1[2] = new Keyframe(beatArray6[2], hrur.y);
        ksRotZ1[2] = new Keyframe(beatArray6[2], hrur.z);
        ksRotW1[2] = new Keyframe(beatArray6[2], hrur.w);
        
        ksRotX1[3] = new Keyframe(beatArray6[3], hrdr.x);
        ksRotY1[3] = new Keyframe(beatArray6[3], hrdr.y);
        ksRotZ1[3] = new Keyframe(beatArray6[3], hrdr.z);
        ksRotW1[3] = new Keyframe(beatArray6[3], hrdr.w);
        
        ksRotX1[4] = new Keyframe(beatArray6[4], hrr.x);
        ksRotY1[4] = new Keyframe(beatArray6[4], hrr.y);
        ksRotZ1[4] = new Keyframe(beatArray6[4], hrr.z);
        ksRotW1[4] = new Keyframe(beatArray6[4], hrr.w);
        
        ksRotX1[5] = new Keyframe(beatArray6[5], hrur.x);
        ksRotY1[5] = new Keyframe(beatArray6[5], hrur.y);
        ksRotZ1[5] = new Keyframe(beatArray6[5], hrur.z);
        ksRotW1[5] = new Keyframe(beatArray6[5], hrur.w);
        
        ksRotX1[6] = new Keyframe(beatArray6[6], hrdr.x);
        ksRotY1[6] = new Keyframe(beatArray6[6], hrdr.y);
        ksRotZ1[6] = new Keyframe(beatArray6[6], hrdr.z);
        ksRotW1[6] = new Keyframe(beatArray6[6], hrdr.w);
        
        ksRotX1[7] = new Keyframe(beatArray6[7], hrr.x);
        ksRotY1[7] = new Keyframe(beatArray6[7], hrr.y);
        ksRotZ1[7] = new Keyframe(beatArray6[7], hrr.z);
        ksRotW1[7] = new Keyframe(beatArray6[7], hrr.w);
        
        ksRotX1[8] = new Keyframe(beatArray6[8], hrur.x);
        ksRotY1[8] = new Keyframe(beatArray6[8], hrur.y);
        ksRotZ1[8] = new Keyframe(beatArray6[8], hrur.z);
        ksRotW1[8] = new Keyframe(beatArray6[8], hrur.w);
        
        ksRotX1[9] = new Keyframe(beatArray6[9], hrdr.x);
        ksRotY1[9] = new Keyframe(beatArray6[9], hrdr.y);
        ksRotZ1[9] = new Keyframe(beatArray6[9], hrdr.z);
        ksRotW1[9] = new Keyframe(beatArray6[9], hrdr.w);
        
        ksRotX1[10] = new Keyframe(beatArray6[10], hrr.x);
        ksRotY1[10] = new Keyframe(beatArray6[10], hrr.y);
        ksRotZ1[10] = new Keyframe(beatArray6[10], hrr.z);
        ksRotW1[10] = new Keyframe(beatArray6[10], hrr.w);
        
         

        // Standalone finish: the stick rises to hrur at 1.4 s and comes down to hrdr at 1.5 s.
        if (CombineBeats.isCombine == false)
        {
            ksRotX1[11] = new Keyframe(beatArray6[11], hrur.x);
            ksRotY1[11] = new Keyframe(beatArray6[11], hrur.y);
            ksRotZ1[11] = new Keyframe(beatArray6[11], hrur.z);
            ksRotW1[11] = new Keyframe(beatArray6[11], hrur.w);
            
            ksRotX1[12] = new Keyframe(beatArray6[12], hrdr.x);
            ksRotY1[12] = new Keyframe(beatArray6[12], hrdr.y);
            ksRotZ1[12] = new Keyframe(beatArray6[12], hrdr.z);
            ksRotW1[12] = new Keyframe(beatArray6[12], hrdr.w);
        }

        else
        {
            // Combined first segment: the position holds hpr from 0 to 1.275 s, then moves to
            // rightStickCombPOS at 1.45 s, while the rotation goes through rightStickCombFinishU
            // at 1.4 s and rightStickCombFinishD at 1.5 s; a later segment uses the "2" variants
            // at the same times.
            if(currentTime == 0)
            {
                 
                ksPosX1[0] = new Keyframe(beatArray6[0], hpr.x);
                ksPosY1[0] = new Keyframe(beatArray6[0], hpr.y);
                ksPosZ1[0] = new Keyframe(beatArray6[0], hpr.z);

                ksPosX1[1] = new Keyframe(beatArray6[10], hpr.x);
                ksPosY1[1] = new Keyframe(beatArray6[10], hpr.y);
                ksPosZ1[1] = new Keyframe(beatArray6[10], hpr.z);

                ksPosX1[2] = new Keyframe(beatArray6[13], CombineBeats.rightStickCombPOS.x);
                ksPosY1[2] = new Keyframe(beatArray6[13], CombineBeats.rightStickCombPOS.y);
                ksPosZ1[2] = new Keyframe(beatArray6[13], CombineBeats.rightStickCombPOS.z);

                ksRotX1[11] = new Keyframe(beatArray6[11], CombineBeats.rightStickCombFinishU.x);
                ksRotY1[11] = new Keyframe(beatArray6[11], CombineBeats.rightStickCombFinishU.y);
                ksRotZ1[11] = new Keyframe(beatArray6[11], CombineBeats.rightStickCombFinishU.z);
                ksRotW1[11] = new Keyframe(beatArray6[11], CombineBeats.rightStickCombFinishU.w);
                
                ksRotX1[12] = new Keyframe(beatArray6[12], CombineBeats.rightStickCombFinishD.x);
                ksRotY1[12] = new Keyframe(beatArray6[12], CombineBeats.rightStickCombFinishD.y);
                ksRotZ1[12] = new Keyframe(beatArray6[12], CombineBeats.rightStickCombFinishD.z);
                ksRotW1[12] = new Keyframe(beatArray6[12], CombineBeats.rightStickCombFinishD.w);
            }
            else
            {
                ksPosX1[0] = new Keyframe(beatArray6[0], hpr.x);
                ksPosY1[0] = new Keyframe(beatArray6[0], hpr.y);
                ksPosZ1[0] = new Keyframe(beatArray6[0], hpr.z);

                ksPosX1[1] = new Keyframe(beatArray6[10], hpr.x);
                ksPosY1[1] = new Keyframe(beatArray6[10], hpr.y);
                ksPosZ1[1] = new Keyframe(beatArray6[10], hpr.z);

                ksPosX1[2] = new Keyframe(beatArray6[13], CombineBeats.rightStickCombPOS2.x);
                ksPosY1[2] = new Keyframe(beatArray6[13], CombineBeats.rightStickCombPOS2.y);
                ksPosZ1[2] = new Keyframe(beatArray6[13], CombineBeats.rightStickCombPOS2.z);

                ksRotX1[11] = new Keyframe(beatArray6[11], CombineBeats.rightStickCombFinishU2.x);
                ksRotY1[11] = new Keyframe(beatArray6[11], CombineBeats.rightStickCombFinishU2.y);
                ksRotZ1[11] = new Keyframe(beatArray6[11], CombineBeats.rightStickCombFinishU2.z);
                ksRotW1[11] = new Keyframe(beatArray6[11], CombineBeats.rightStickCombFinishU2.w);
                
                ksRotX1[12] = new Keyframe(beatArray6[12], CombineBeats.rightStickCombFinishD2.x);
                ksRotY1[12] = new Keyframe(beatArray6[12], CombineBeats.rightStickCombFinishD2.y);
                ksRotZ1[12] = new Keyframe(beatArray6[12], CombineBeats.rightStickCombFinishD2.z);
                ksRotW1[12] = new Keyframe(beatArray6[12], CombineBeats.rightStickCombFinishD2.w);
            }
        }

        // Same split as the left stick: two calls for the quaternion components and two for the
        // position components.
        animControl.AssignRStickP1(ksRotX1, ksRotY1);
        animControl.AssignRStickP2(ksRotZ1, ksRotW1);
        animControl.AssignRStickPOS(ksPosX1, ksPosY1);
        animControl.AssignRStickPOS2(ksPosZ1);

        // Right pedal rotation: slots 0 to 18 always hold the pattern, and combined mode adds slot
        // 19 for the key at time 3.
        if (CombineBeats.isCombine == true)
        {
            ksRotX2 = new Keyframe[20];
            ksRotY2 = new Keyframe[20];
            ksRotZ2 = new Keyframe[20];
            ksRotW2 = new Keyframe[20];
        }
        else
        {
            ksRotX2 = new Keyframe[19];
            ksRotY2 = new Keyframe[19];
            ksRotZ2 = new Keyframe[19];
            ksRotW2 = new Keyframe[19];
        }

        // One table serves both right pedal sets below. RPD is keyed at 0, .187, .375, .75, 1.125
        // and 1.312, the kick samples written at volume 1 in Full, with RPU in between. Entry 19
        // is the fixed time 3.
        float[] beatArray7 = new float[]{
            0f,
            .070f,
            .137f,
            .187f,
            .257f,
            .325f,
            .375f,
            .445f,
            .700f,
            .750f,
            .820f,
            1.075f,
            1.125f,
            1.195f,
            1.262f,
            1.312f,
            1.382f,
            1.45f,
            1.500f,
            3f
        };

        // Length - 1 leaves entry 19 unshifted, so the closing key stays at absolute time 3 while
        // the pattern keys move by currentTime.
        if(currentTime != 0)
        {
            for (int i = 0; i < beatArray7.Length - 1; i++)
            {
                beatArray7[i] += currentTime;
            }
            ksRotX2[19] = new Keyframe(beatArray7[19], RPD.x);
            ksRotY2[19] = new Keyframe(beatArray7[19], RPD.y);
            ksRotZ2[19] = new Keyframe(beatArray7[19], RPD.z);
            ksRotW2[19] = new Keyframe(beatArray7[19], RPD.w);
        }

        // A combined segment at time zero also gets the closing RPD key at time 3.
        if (CombineBeats.isCombine == true && currentTime == 0)
        {
            ksRotX2[19] = new Keyframe(beatArray7[19], RPD.x);
            ksRotY2[19] = new Keyframe(beatArray7[19], RPD.y);
            ksRotZ2[19] = new Keyframe(beatArray7[19], RPD.z);
            ksRotW2[19] = new Keyframe(beatArray7[19], RPD.w);
        }

        // Each down pose is followed by two RPU keys before the next down; for example RPD at 0,
        // RPU at .07 and .137, then RPD at .187.
        ksRotX2[0] = new Keyframe(beatArray7[0], RPD.x);
        ksRotY2[0] = new Keyframe(beatArray7[0], RPD.y);
        ksRotZ2[0] = new Keyframe(beatArray7[0], RPD.z);
        ksRotW2[0] = new Keyframe(beatArray7[0], RPD.w);
        
        ksRotX2[1] = new Keyframe(beatArray7[1], RPU.x);
        ksRotY2[1] = new Keyframe(beatArray7[1], RPU.y);
        ksRotZ2[1] = new Keyframe(beatArray7[1], RPU.z);
        ksRotW2[1] = new Keyframe(beatArray7[1], RPU.w);
        
        ksRotX2[2] = new Keyframe(beatArray7[2], RPU.x);
        ksRotY2[2] = new Keyframe(beatArray7[2], RPU.y);
        ksRotZ2[2] = new Keyframe(beatArray7[2], RPU.z);
        ksRotW2[2] = new Keyframe(beatArray7[2], RPU.w);
        
        ksRotX2[3] = new Keyframe(beatArray7[3], RPD.x);
        ksRotY2[3] = new Keyframe(beatArray7[3], RPD.y);
        ksRotZ2[3] = new Keyframe(beatArray7[3], RPD.z);
        ksRotW2[3] = new Keyframe(beatArray7[3], RPD.w);
        
        ksRotX2[4] = new Keyframe(beatArray7[4], RPU.x);
        ksRotY2[4] = new Keyframe(beatArray7[4], RPU.y);
        ksRotZ2[4] = new Keyframe(beatArray7[4], RPU.z);
        ksRotW2[4] = new Keyframe(beatArray7[4], RPU.w);
        
        ksRotX2[5] = new Keyframe(beatArray7[5], RPU.x);
        ksRotY2[5] = new Keyframe(beatArray7[5], RPU.y);
        ksRotZ2[5] = new Keyframe(beatArray7[5], RPU.z);
        ksRotW2[5] = new Keyframe(beatArray7[5], RPU.w);
        
        ksRotX2[6] = new Keyframe(beatArray7[6], RPD.x);
        ksRotY2[6] = new Keyframe(beatArray7[6], RPD.y);
        ksRotZ2[6] = new Keyframe(beatArray7[6], RPD.z);
        ksRotW2[6] = new Keyframe(beatArray7[6], RPD.w);
        
        ksRotX2[7] = new Keyframe(beatArray7[7], RPU.x);
        ksRotY2[7] = new Keyframe(beatArray7[7], RPU.y);
        ksRotZ2[7] = new Keyframe(beatArray7[7], RPU.z);
        ksRotW2[7] = new Keyframe(beatArray7[7], RPU.w);
        
        ksRotX2[8] = new Keyframe(beatArray7[8], RPU.x);
        ksRotY2[8] = new Keyframe(beatArray7[8], RPU.y);
        ksRotZ2[8] = new Keyframe(beatArray7[8], RPU.z);
        ksRotW2[8] = new Keyframe(beatArray7[8], RPU.w);
        
        ksRotX2[9] = new Keyframe(beatArray7[9], RPD.x);
        ksRotY2[9] = new Keyframe(beatArray7[9], RPD.y);
        ksRotZ2[9] = new Keyframe(beatArray7[9], RPD.z);
        ksRotW2[9] = new Keyframe(beatArray7[9], RPD.w);
        
        ksRotX2[10] = new Keyframe(beatArray7[10], RPU.x);
        ksRotY2[10] = new Keyframe(beatArray7[10], RPU.y);
        ksRotZ2[10] = new Keyframe(beatArray7[10], RPU.z);
        ksRotW2[10] = new Keyframe(beatArray7[10], RPU.w);
        
        ksRotX2[11] = new Keyframe(beatArray7[11], RPU.x);
        ksRotY2[11] = new Keyframe(beatArray7[11], RPU.y);
        ksRotZ2[11] = new Keyframe(beatArray7[11], RPU.z);
        ksRotW2[11] = new Keyframe(beatArray7[11], RPU.w);
        
        ksRotX2[12] = new Keyframe(beatArray7[12], RPD.x);
        ksRotY2[12] = new Keyframe(beatArray7[12], RPD.y);
        ksRotZ2[12] = new Keyframe(beatArray7[12], RPD.z);
        ksRotW2[12] = new Keyframe(beatArray7[12], RPD.w);
        
        ksRotX2[13] = new Keyframe(beatArray7[13], RPU.x);
        ksRotY2[13] = new Keyframe(beatArray7[13], RPU.y);
        ksRotZ2[13] = new Keyframe(beatArray7[13], RPU.z);
        ksRotW2[13] = new Keyframe(beatArray7[13], RPU.w);
        
        ksRotX2[14] = new Keyframe(beatArray7[14], RPU.x);
        ksRotY2[14] = new Keyframe(beatArray7[14], RPU.y);
        ksRotZ2[14] = new Keyframe(beatArray7[14], RPU.z);
        ksRotW2[14] = new Keyframe(beatArray7[14], RPU.w);
        
        ksRotX2[15] = new Keyframe(beatArray7[15], RPD.x);
        ksRotY2[15] = new Keyframe(beatArray7[15], RPD.y);
        ksRotZ2[15] = new Keyframe(beatArray7[15], RPD.z);
        ksRotW2[15] = new Keyframe(beatArray7[15], RPD.w);
        
        ksRotX2[16] = new Keyframe(beatArray7[16], RPU.x);
        ksRotY2[16] = new Keyframe(beatArray7[16], RPU.y);
        ksRotZ2[16] = new Keyframe(beatArray7[16], RPU.z);
        ksRotW2[16] = new Keyframe(beatArray7[16], RPU.w);
        
        ksRotX2[17] = new Keyframe(beatArray7[17], RPU.x);
        ksRotY2[17] = new Keyframe(beatArray7[17], RPU.y);
        ksRotZ2[17] = new Keyframe(beatArray7[17], RPU.z);
        ksRotW2[17] = new Keyframe(beatArray7[17], RPU.w);

        // Slot 18 at 1.5 s takes RPD or RPU from CombineBeats.kdR, the flag this method sets to
        // true at its end.
        if (CombineBeats.kdR == true)
        {
            ksRotX2[18] = new Keyframe(beatArray7[18], RPD.x);
            ksRotY2[18] = new Keyframe(beatArray7[18], RPD.y);
            ksRotZ2[18] = new Keyframe(beatArray7[18], RPD.z);
            ksRotW2[18] = new Keyframe(beatArray7[18], RPD.w);
        }
        else
        {
            ksRotX2[18] = new Keyframe(beatArray7[18], RPU.x);
            ksRotY2[18] = new Keyframe(beatArray7[18], RPU.y);
            ksRotZ2[18] = new Keyframe(beatArray7[18], RPU.z);
            ksRotW2[18] = new Keyframe(beatArray7[18], RPU.w);
        }

        // Standalone mode always ends on RPD and overrides the choice just made from kdR.
        if (CombineBeats.isCombine == false)
        {
            ksRotX2[18] = new Keyframe(beatArray7[18], RPD.x);
            ksRotY2[18] = new Keyframe(beatArray7[18], RPD.y);
            ksRotZ2[18] = new Keyframe(beatArray7[18], RPD.z);
            ksRotW2[18] = new Keyframe(beatArray7[18], RPD.w);
        }
        
        // Right pedal rotation is sent as two component pairs, like the sticks.
        animControl.AssignKickRP1(ksRotX2, ksRotY2);
        animControl.AssignKickRP2(ksRotZ2, ksRotW2);


        // The RB set mirrors the RP set with RBD and RBU, using the same array sizes.
        if (CombineBeats.isCombine == true)
        {
            ksRotX3 = new Keyframe[20];
            ksRotY3 = new Keyframe[20];
            ksRotZ3 = new Keyframe[20];
            ksRotW3 = new Keyframe[20];
        }
        else
        {
            ksRotX3 = new Keyframe[19];
            ksRotY3 = new Keyframe[19];
            ksRotZ3 = new Keyframe[19];
            ksRotW3 = new Keyframe[19];
        }


        // Reuses beatArray7, which is already shifted above, so the times are not shifted a second
        // time here.
        if(currentTime != 0)
        { 
            ksRotX3[19] = new Keyframe(beatArray7[19], RBD.x);
            ksRotY3[19] = new Keyframe(beatArray7[19], RBD.y);
            ksRotZ3[19] = new Keyframe(beatArray7[19], RBD.z);
            ksRotW3[19] = new Keyframe(beatArray7[19], RBD.w);
        }

        if (CombineBeats.isCombine == true  && currentTime == 0)
        {
            ksRotX3[19] = new Keyframe(beatArray7[19], RBD.x);
            ksRotY3[19] = new Keyframe(beatArray7[19], RBD.y);
            ksRotZ3[19] = new Keyframe(beatArray7[19], RBD.z);
            ksRotW3[19] = new Keyframe(beatArray7[19], RBD.w);
        }

        // RBD and RBU follow the same order and times as RPD and RPU above.
        ksRotX3[0] = new Keyframe(beatArray7[0], RBD.x);
        ksRotY3[0] = new Keyframe(beatArray7[0], RBD.y);
        ksRotZ3[0] = new Keyframe(beatArray7[0], RBD.z);
        ksRotW3[0] = new Keyframe(beatArray7[0], RBD.w);
        
        ksRotX3[1] = new Keyframe(beatArray7[1], RBU.x);
        ksRotY3[1] = new Keyframe(beatArray7[1], RBU.y);
        ksRotZ3[1] = new Keyframe(beatArray7[1], RBU.z);
        ksRotW3[1] = new Keyframe(beatArray7[1], RBU.w);
        
        ksRotX3[2] = new Keyframe(beatArray7[2], RBU.x);
        ksRotY3[2] = new Keyframe(beatArray7[2], RBU.y);
        ksRotZ3[2] = new Keyframe(beatArray7[2], RBU.z);
        ksRotW3[2] = new Keyframe(beatArray7[2], RBU.w);
        
        ksRotX3[3] = new Keyframe(beatArray7[3], RBD.x);
        ksRotY3[3] = new Keyframe(beatArray7[3], RBD.y);
        ksRotZ3[3] = new Keyframe(beatArray7[3], RBD.z);
        ksRotW3[3] = new Keyframe(beatArray7[3], RBD.w);
        
        ksRotX3[4] = new Keyframe(beatArray7[4], RBU.x);
        ksRotY3[4] = new Keyframe(beatArray7[4], RBU.y);
        ksRotZ3[4] = new Keyframe(beatArray7[4], RBU.z);
        ksRotW3[4] = new Keyframe(beatArray7[4], RBU.w);
        
        ksRotX3[5] = new Keyframe(beatArray7[5], RBU.x);
        ksRotY3[5] = new Keyframe(beatArray7[5], RBU.y);
        ksRotZ3[5] = new Keyframe(beatArray7[5], RBU.z);
        ksRotW3[5] = new Keyframe(beatArray7[5], RBU.w);
        
        ksRotX3[6] = new Keyframe(beatArray7[6], RBD.x);
        ksRotY3[6] = new Keyframe(beatArray7[6], RBD.y);
        ksRotZ3[6] = new Keyframe(beatArray7[6], RBD.z);
        ksRotW3[6] = new Keyframe(beatArray7[6], RBD.w);
        
        ksRotX3[7] = new Keyframe(beatArray7[7], RBU.x);
        ksRotY3[7] = new Keyframe(beatArray7[7], RBU.y);
        ksRotZ3[7] = new Keyframe(beatArray7[7], RBU.z);
        ksRotW3[7] = new Keyframe(beatArray7[7], RBU.w);
        
        ksRotX3[8] = new Keyframe(beatArray7[8], RBU.x);
        ksRotY3[8] = new Keyframe(beatArray7[8], RBU.y);
        ksRotZ3[8] = new Keyframe(beatArray7[8], RBU.z);
        ksRotW3[8] = new Keyframe(beatArray7[8], RBU.w);
        
        ksRotX3[9] = new Keyframe(beatArray7[9], RBD.x);
        ksRotY3[9] = new Keyframe(beatArray7[9], RBD.y);
        ksRotZ3[9] = new Keyframe(beatArray7[9], RBD.z);
        ksRotW3[9] = new Keyframe(beatArray7[9], RBD.w);
        
        ksRotX3[10] = new Keyframe(beatArray7[10], RBU.x);
        ksRotY3[10] = new Keyframe(beatArray7[10], RBU.y);
        ksRotZ3[10] = new Keyframe(beatArray7[10], RBU.z);
        ksRotW3[10] = new Keyframe(beatArray7[10], RBU.w);
        
        ksRotX3[11] = new Keyframe(beatArray7[11], RBU.x);
        ksRotY3[11] = new Keyframe(beatArray7[11], RBU.y);
        ksRotZ3[11] = new Keyframe(beatArray7[11], RBU.z);
        ksRotW3[11] = new Keyframe(beatArray7[11], RBU.w);
        
        ksRotX3[12] = new Keyframe(beatArray7[12], RBD.x);
        ksRotY3[12] = new Keyframe(beatArray7[12], RBD.y);
        ksRotZ3[12] = new Keyframe(beatArray7[12], RBD.z);
        ksRotW3[12] = new Keyframe(beatArray7[12], RBD.w);
        
        ksRotX3[13] = new Keyframe(beatArray7[13], RBU.x);
        ksRotY3[13] = new Keyframe(beatArray7[13], RBU.y);
        ksRotZ3[13] = new Keyframe(beatArray7[13], RBU.z);
        ksRotW3[13] = new Keyframe(beatArray7[13], RBU.w);
        
        ksRotX3[14] = new Keyframe(beatArray7[14], RBU.x);
        ksRotY3[14] = new Keyframe(beatArray7[14], RBU.y);
        ksRotZ3[14] = new Keyframe(beatArray7[14], RBU.z);
        ksRotW3[14] = new Keyframe(beatArray7[14], RBU.w);
        
        ksRotX3[15] = new Keyframe(beatArray7[15], RBD.x);
        ksRotY3[15] = new Keyframe(beatArray7[15], RBD.y);
        ksRotZ3[15] = new Keyframe(beatArray7[15], RBD.z);
        ksRotW3[15] = new Keyframe(beatArray7[15], RBD.w);
        
        ksRotX3[16] = new Keyframe(beatArray7[16], RBU.x);
        ksRotY3[16] = new Keyframe(beatArray7[16], RBU.y);
        ksRotZ3[16] = new Keyframe(beatArray7[16], RBU.z);
        ksRotW3[16] = new Keyframe(beatArray7[16], RBU.w);
        
        ksRotX3[17] = new Keyframe(beatArray7[17], RBU.x);
        ksRotY3[17] = new Keyframe(beatArray7[17], RBU.y);
        ksRotZ3[17] = new Keyframe(beatArray7[17], RBU.z);
        ksRotW3[17] = new Keyframe(beatArray7[17], RBU.w);

        // Same kdR choice for slot 18 as the RP set.
        if (CombineBeats.kdR == true)
        {
            ksRotX3[18] = new Keyframe(beatArray7[18], RBD.x);
            ksRotY3[18] = new Keyframe(beatArray7[18], RBD.y);
            ksRotZ3[18] = new Keyframe(beatArray7[18], RBD.z);
            ksRotW3[18] = new Keyframe(beatArray7[18], RBD.w);
        }
        else
        {
            ksRotX3[18] = new Keyframe(beatArray7[18], RBU.x);
            ksRotY3[18] = new Keyframe(beatArray7[18], RBU.y);
            ksRotZ3[18] = new Keyframe(beatArray7[18], RBU.z);
            ksRotW3[18] = new Keyframe(beatArray7[18], RBU.w);
        }

        // Standalone mode again forces the down pose at 1.5 s.
        if (CombineBeats.isCombine == false)
        {
            ksRotX3[18] = new Keyframe(beatArray7[18], RBD.x);
            ksRotY3[18] = new Keyframe(beatArray7[18], RBD.y);
            ksRotZ3[18] = new Keyframe(beatArray7[18], RBD.z);
            ksRotW3[18] = new Keyframe(beatArray7[18], RBD.w);
        }

        animControl.AssignKickRB1(ksRotX3, ksRotY3);
        animControl.AssignKickRB2(ksRotZ3, ksRotW3);


        // Left pedal rotation: slots 0 to 7 hold the pattern and combined mode adds slot 8.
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

        // LPD is keyed at .093 and 1.218, the two kick samples that Full writes at volume 0.6,
        // with LPU everywhere else. Entry 8 is the fixed time 3.
        float[] beatArray9 = new float[] {
            0f,
            .043f,
            .093f,
            .163f,
            1.168f,
            1.218f,
            1.288f,
            1.5f,
            3
        };

        // Only entries 0 to 7 are shifted; unlike the right pedal, the extra slot 8 here keys LPU
        // at absolute time 0.
        if(currentTime != 0)
        {
            for (int i = 0; i < beatArray9.Length - 1; i++)
            {
                beatArray9[i] += currentTime;
            }

            ksRotX4[8] = new Keyframe(0, LPU.x);
            ksRotY4[8] = new Keyframe(0, LPU.y);
            ksRotZ4[8] = new Keyframe(0, LPU.z);
            ksRotW4[8] = new Keyframe(0, LPU.w);
        }

        // A combined segment at time zero keys LPU at time 3 instead.
        if (CombineBeats.isCombine == true && currentTime == 0)
        {
            ksRotX4[8] = new Keyframe(beatArray9[8], LPU.x);
            ksRotY4[8] = new Keyframe(beatArray9[8], LPU.y);
            ksRotZ4[8] = new Keyframe(beatArray9[8], LPU.z);
            ksRotW4[8] = new Keyframe(beatArray9[8], LPU.w);
        }

        ksRotX4[0] = new Keyframe(beatArray9[0], LPU.x);
        ksRotY4[0] = new Keyframe(beatArray9[0], LPU.y);
        ksRotZ4[0] = new Keyframe(beatArray9[0], LPU.z);
        ksRotW4[0] = new Keyframe(beatArray9[0], LPU.w);
        
        ksRotX4[1] = new Keyframe(beatArray9[1], LPU.x);
        ksRotY4[1] = new Keyframe(beatArray9[1], LPU.y);
        ksRotZ4[1] = new Keyframe(beatArray9[1], LPU.z);
        ksRotW4[1] = new Keyframe(beatArray9[1], LPU.w);
        
        ksRotX4[2] = new Keyframe(beatArray9[2], LPD.x);
        ksRotY4[2] = new Keyframe(beatArray9[2], LPD.y);
        ksRotZ4[2] = new Keyframe(beatArray9[2], LPD.z);
        ksRotW4[2] = new Keyframe(beatArray9[2], LPD.w);
        
        ksRotX4[3] = new Keyframe(beatArray9[3], LPU.x);
        ksRotY4[3] = new Keyframe(beatArray9[3], LPU.y);
        ksRotZ4[3] = new Keyframe(beatArray9[3], LPU.z);
        ksRotW4[3] = new Keyframe(beatArray9[3], LPU.w);
        
        ksRotX4[4] = new Keyframe(beatArray9[4], LPU.x);
        ksRotY4[4] = new Keyframe(beatArray9[4], LPU.y);
        ksRotZ4[4] = new Keyframe(beatArray9[4], LPU.z);
        ksRotW4[4] = new Keyframe(beatArray9[4], LPU.w);
        
        ksRotX4[5] = new Keyframe(beatArray9[5], LPD.x);
        ksRotY4[5] = new Keyframe(beatArray9[5], LPD.y);
        ksRotZ4[5] = new Keyframe(beatArray9[5], LPD.z);
        ksRotW4[5] = new Keyframe(beatArray9[5], LPD.w);
        
        ksRotX4[6] = new Keyframe(beatArray9[6], LPU.x);
        ksRotY4[6] = new Keyframe(beatArray9[6], LPU.y);
        ksRotZ4[6] = new Keyframe(beatArray9[6], LPU.z);
        ksRotW4[6] = new Keyframe(beatArray9[6], LPU.w);
        
        ksRotX4[7] = new Keyframe(beatArray9[7], LPU.x);
        ksRotY4[7] = new Keyframe(beatArray9[7], LPU.y);
        ksRotZ4[7] = new Keyframe(beatArray9[7], LPU.z);
        ksRotW4[7] = new Keyframe(beatArray9[7], LPU.w);

        animControl.AssignKickLP1(ksRotX4, ksRotY4);
        animControl.AssignKickLP2(ksRotZ4, ksRotW4);

        // The LB set reuses beatArray9, which is already shifted, with the same slot layout as the
        // LP set.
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
         
        // Same time-0 rest key as the LP set, using LBU.
        if(currentTime != 0)
        { 
            ksRotX5[8] = new Keyframe(0, LBU.x);
            ksRotY5[8] = new Keyframe(0, LBU.y);
            ksRotZ5[8] = new Keyframe(0, LBU.z);
            ksRotW5[8] = new Keyframe(0, LBU.w);
        }
        
        // A combined segment at time zero closes on LBU at time 3.
        if (CombineBeats.isCombine == true && currentTime == 0)
        {
            ksRotX5[8] = new Keyframe(beatArray9[8], LBU.x);
            ksRotY5[8] = new Keyframe(beatArray9[8], LBU.y);
            ksRotZ5[8] = new Keyframe(beatArray9[8], LBU.z);
            ksRotW5[8] = new Keyframe(beatArray9[8], LBU.w);
        }
        
        ksRotX5[0] = new Keyframe(beatArray9[0], LBU.x);
        ksRotY5[0] = new Keyframe(beatArray9[0], LBU.y);
        ksRotZ5[0] = new Keyframe(beatArray9[0], LBU.z);
        ksRotW5[0] = new Keyframe(beatArray9[0], LBU.w);
        
        ksRotX5[1] = new Keyframe(beatArray9[1], LBU.x);
        ksRotY5[1] = new Keyframe(beatArray9[1], LBU.y);
        ksRotZ5[1] = new Keyframe(beatArray9[1], LBU.z);
        ksRotW5[1] = new Keyframe(beatArray9[1], LBU.w);
        
        ksRotX5[2] = new Keyframe(beatArray9[2], LBD.x);
        ksRotY5[2] = new Keyframe(beatArray9[2], LBD.y);
        ksRotZ5[2] = new Keyframe(beatArray9[2], LBD.z);
        ksRotW5[2] = new Keyframe(beatArray9[2], LBD.w);
        
        ksRotX5[3] = new Keyframe(beatArray9[3], LBU.x);
        ksRotY5[3] = new Keyframe(beatArray9[3], LBU.y);
        ksRotZ5[3] = new Keyframe(beatArray9[3], LBU.z);
        ksRotW5[3] = new Keyframe(beatArray9[3], LBU.w);
        
        ksRotX5[4] = new Keyframe(beatArray9[4], LBU.x);
        ksRotY5[4] = new Keyframe(beatArray9[4], LBU.y);
        ksRotZ5[4] = new Keyframe(beatArray9[4], LBU.z);
        ksRotW5[4] = new Keyframe(beatArray9[4], LBU.w);
        
        ksRotX5[5] = new Keyframe(beatArray9[5], LBD.x);
        ksRotY5[5] = new Keyframe(beatArray9[5], LBD.y);
        ksRotZ5[5] = new Keyframe(beatArray9[5], LBD.z);
        ksRotW5[5] = new Keyframe(beatArray9[5], LBD.w);
        
        ksRotX5[6] = new Keyframe(beatArray9[6], LBU.x);
        ksRotY5[6] = new Keyframe(beatArray9[6], LBU.y);
        ksRotZ5[6] = new Keyframe(beatArray9[6], LBU.z);
        ksRotW5[6] = new Keyframe(beatArray9[6], LBU.w);
        
        ksRotX5[7] = new Keyframe(beatArray9[7], LBU.x);
        ksRotY5[7] = new Keyframe(beatArray9[7], LBU.y);
        ksRotZ5[7] = new Keyframe(beatArray9[7], LBU.z);
        ksRotW5[7] = new Keyframe(beatArray9[7], LBU.w);
        
        animControl.AssignKickLB1(ksRotX5, ksRotY5);
        animControl.AssignKickLB2(ksRotZ5, ksRotW5);




        // kdR is read when slot 18 of both right pedal sets is chosen, so the value left here
        // affects any later Start that runs that branch.
        CombineBeats.kdR = true;
        CombineBeats.kdL = false;

        // Called only after every curve and keyframe set has been assigned.
        animControl.AnimInfoReceived();
    }
    



    /// <summary>
    /// Writes the pattern's samples through SSref with PCMAll set to PCMBuffer, offset by
    /// timeBeinningF: the kick on Track, the snare on TrackA and the hi-hat on TrackB. These times
    /// are the ones the animation keys in Start are built around.
    /// </summary>
    void Full()
    {
        SSref.PCMAll = SSref.PCMBuffer;

        float[] beatArray = new float[]{
            0,
            .093f,
            .187f,
            .375f,
            .75f,
            1.125f,
            1.218f,
            1.312f
        };
        float currentTime = CombineBeats.timeBeinningF;

        // Unlike the tables in Start, every entry here is shifted, because these tables carry no
        // trailing absolute times.
        if(currentTime != 0)
        {
            for (int i = 0; i < beatArray.Length; i++)
            {
                beatArray[i] += currentTime;
            }
        }

        // Volume 0.6 is used for the hits at .093 and 1.218, the two that the left pedal keys as
        // LPD; the others play at 1.
        SSref.CompositeSampleOntoTrack(beatArray[0], 1);
        SSref.CompositeSampleOntoTrack(beatArray[1], 0.6f);
        SSref.CompositeSampleOntoTrack(beatArray[2], 1);
        SSref.CompositeSampleOntoTrack(beatArray[3], 1);
        SSref.CompositeSampleOntoTrack(beatArray[4], 1);
        SSref.CompositeSampleOntoTrack(beatArray[5], 1);
        SSref.CompositeSampleOntoTrack(beatArray[6], 0.6f);
        SSref.CompositeSampleOntoTrack(beatArray[7], 1);

        float[] beatArray2 = new float[]{
            .281f,
            .562f,
            .937f
        };

        if(currentTime != 0)
        {
            for (int i = 0; i < beatArray2.Length; i++)
            {
                beatArray2[i] += currentTime;
            }
        }

        SSref.CompositeSampleOntoTrackA(beatArray2[0], 1);
        SSref.CompositeSampleOntoTrackA(beatArray2[1], 1);
        SSref.CompositeSampleOntoTrackA(beatArray2[2], 1);
        
        float[] beatArray3 = new float[]{
            0,
            .375f,
            .75f,
            1.125f
        };

        if(currentTime != 0)
        {
            for (int i = 0; i < beatArray3.Length; i++)
            {
                beatArray3[i] += currentTime;
            }
        }

        // Every TrackB hit plays at volume .7.
        SSref.CompositeSampleOntoTrackB(beatArray3[0], .7f);
        SSref.CompositeSampleOntoTrackB(beatArray3[1], .7f);
        SSref.CompositeSampleOntoTrackB(beatArray3[2], .7f);
        SSref.CompositeSampleOntoTrackB(beatArray3[3], .7f);
        
    }
    
    /// <summary>
    /// Same pattern written to Track2, Track2A and Track2B with PCMAll set to PCMBuffer2 and offset
    /// by timeBeinningT. Every time is Full's time multiplied by 4/3: .375 becomes .5, .75 becomes
    /// 1, .093 becomes .125 and the snare at .937 becomes 1.25.
    /// </summary>
    void Third()
    {
        SSref.PCMAll = SSref.PCMBuffer2;

        float[] beatArray = new float[]{
            0,
            .125f,
            .25f,
            .5f,
            1f,
            1.5f,
            1.625f,
            1.750f
        };
        
        float currentTime = CombineBeats.timeBeinningT;

        if(currentTime != 0)
        {
            for (int i = 0; i < beatArray.Length; i++)
            {
                beatArray[i] += currentTime;
            }
        }

        // Same volume layout as Full: 0.6 on the second and seventh hits.
        SSref.CompositeSampleOntoTrack2(beatArray[0], 1);
        SSref.CompositeSampleOntoTrack2(beatArray[1], 0.6f);
        SSref.CompositeSampleOntoTrack2(beatArray[2], 1);
        SSref.CompositeSampleOntoTrack2(beatArray[3], 1);
        SSref.CompositeSampleOntoTrack2(beatArray[4], 1);
        SSref.CompositeSampleOntoTrack2(beatArray[5], 1);
        SSref.CompositeSampleOntoTrack2(beatArray[6], 0.6f);
        SSref.CompositeSampleOntoTrack2(beatArray[7], 1);

        float[] beatArray2 = new float[]{
            .375f,
            .75f,
            1.25f
        };

        if(currentTime != 0)
        {
            for (int i = 0; i < beatArray2.Length; i++)
            {
                beatArray2[i] += currentTime;
            }
        }

        SSref.CompositeSampleOntoTrack2A(beatArray2[0], 1);
        SSref.CompositeSampleOntoTrack2A(beatArray2[1], 1);
        SSref.CompositeSampleOntoTrack2A(beatArray2[2], 1);

        float[] beatArray3 = new float[]{
            0,
            .500f,
            1.0f,
            1.5f
        };

        if(currentTime != 0)
        {
            for (int i = 0; i < beatArray3.Length; i++)
            {
                beatArray3[i] += currentTime;
            }
        }

        SSref.CompositeSampleOntoTrack2B(beatArray3[0], .7f);
        SSref.CompositeSampleOntoTrack2B(beatArray3[1], .7f);
        SSref.CompositeSampleOntoTrack2B(beatArray3[2], .7f);
        SSref.CompositeSampleOntoTrack2B(beatArray3[3], .7f);
    }

    /// <summary>
    /// Same pattern written to Track3, Track3A and Track3B with PCMAll set to PCMBuffer3 and offset
    /// by timeBeinningH. Every time is Full's time multiplied by 2: .375 becomes .75, 1.125 becomes
    /// 2.25 and the snare at .281 becomes .562.
    /// </summary>
    void Half()
    {
        SSref.PCMAll = SSref.PCMBuffer3;

        float[] beatArray = new float[]{
            0,
            .187f,
            .375f,
            .750f,
            1.5f,
            2.250f,
            2.437f,
            2.625f
        };

        // Each of Full, Half and Third reads its own start offset, so the three tracks can be
        // placed independently.
        float currentTime = CombineBeats.timeBeinningH;

        if(currentTime != 0)
        {
            for (int i = 0; i < beatArray.Length; i++)
            {
                beatArray[i] += currentTime;
            }
        }

        SSref.CompositeSampleOntoTrack3(beatArray[0], 1);
        SSref.CompositeSampleOntoTrack3(beatArray[1], 0.6f);
        SSref.CompositeSampleOntoTrack3(beatArray[2], 1);
        SSref.CompositeSampleOntoTrack3(beatArray[3], 1);
        SSref.CompositeSampleOntoTrack3(beatArray[4], 1);
        SSref.CompositeSampleOntoTrack3(beatArray[5], 1);
        SSref.CompositeSampleOntoTrack3(beatArray[6], 0.6f);
        SSref.CompositeSampleOntoTrack3(beatArray[7], 1);

        float[] beatArray2 = new float[]{
            .562f,
            1.125f,
            1.875f
        };

        if(currentTime != 0)
        {
            for (int i = 0; i < beatArray2.Length; i++)
            {
                beatArray2[i] += currentTime;
            }
        }
        SSref.CompositeSampleOntoTrack3A(beatArray2[0], 1);
        SSref.CompositeSampleOntoTrack3A(beatArray2[1], 1);
        SSref.CompositeSampleOntoTrack3A(beatArray2[2], 1);

        float[] beatArray3 = new float[]
        {
            0,
            .750f,
            1.5f,
            2.25f
        };

        if(currentTime != 0)
        {
            for (int i = 0; i < beatArray3.Length; i++)
            {
                beatArray3[i] += currentTime;
            }
        }
        SSref.CompositeSampleOntoTrack3B(beatArray3[0], .7f);
        SSref.CompositeSampleOntoTrack3B(beatArray3[1], .7f);
        SSref.CompositeSampleOntoTrack3B(beatArray3[2], .7f);
        SSref.CompositeSampleOntoTrack3B(beatArray3[3], .7f);

        // Invoke calls the method by name after 0.05 s, so Assign runs after Start has returned
        // and after Third has also composited; the string must be changed if Assign is renamed.
        Invoke("Assign", 0.05f);
    }

    /// <summary>
    /// Finishes the audio after every track has been composited.
    /// </summary>
    void Assign()
    {
         
        // Always called once with 0.
        SSref.Assign(0);
        // Standalone mode calls SSref.Assign(0) a second time and never calls AudioCreated;
        // combined mode instead tells animControl the audio is ready.
        if(CombineBeats.isCombine == false)
        {
            SSref.Assign(0);
        }
        else
        {
            animControl.AudioCreated();
        }
        
    }
}
