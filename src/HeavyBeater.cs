/*
 * Places one beat pattern's sample hits onto several SSref tracks at fixed times, then turns the
 * same times into AnimationCurves and Keyframe arrays for the kick, snare, hi-hat, both sticks and
 * the pedal parts, all handed to animControl. Awake raises the static flags of the instrument and
 * stick animation classes and calls Set. When the pattern starts at time 0, Awake also publishes
 * the starting stick and pedal poses into static fields. Start first composites audio through
 * Full, Half and Third, then builds each part's keys in turn and ends with AnimInfoReceived; Half
 * schedules Assign 0.05 s later, which calls SSref.Assign(0) or animControl.AudioCreated. Every
 * time is shifted by a start time read from static CombineBeats fields. CombineBeats.isCombine
 * adds end keys and takes the final stick and pedal poses from CombineBeats.
 */
using UnityEngine;

/// <summary>
/// Relies on members inherited from BaseFillsNew: SSref, the pose fields such as spl, srl, hpr,
/// hrr, RPU and LBD, and the ks* Keyframe arrays. Start fills those arrays and passes them to
/// animControl.
/// </summary>
public class HeavyBeater : BaseFillsNew
{
    /// <summary>
    /// Receives every curve and key array built in Start and the final call from Assign, so it must
    /// be set before Start runs.
    /// </summary>
    public AnimationControl animControl;

    /// <summary>
    /// Kick curves: curve carries hit pulses of height 1 and curve90 the same pulses at height z;
    /// curve1/curve10 do the same for the snare and curve2/curve20 for the hi-hat, the second of
    /// each pair peaking at x.
    /// </summary>
    private AnimationCurve curve = new AnimationCurve();
    private AnimationCurve curve90 = new AnimationCurve();
    private AnimationCurve curve1 = new AnimationCurve();
    private AnimationCurve curve10 = new AnimationCurve();
    private AnimationCurve curve2 = new AnimationCurve();
    private AnimationCurve curve20 = new AnimationCurve();

    /// <summary>
    /// Peak written into curve90 at each kick hit, where curve has 1.
    /// </summary>
    float z = 0.04f;
    /// <summary>
    /// Peak written into the snare's curve10 and the hi-hat's curve20, where curve1 and curve2 have
    /// 1.
    /// </summary>
    float x = 0.05f;

    void Awake()
    {

        // TrackDurAssign(0) is requested only for a standalone pattern. In combine mode the call
        // is skipped here.
        if (!CombineBeats.isCombine)
        {
            SSref.TrackDurAssign(0);
        }
        // Marks the kick, snare, hi-hat, both stick and both 3D kick animation classes as used,
        // through their static flags, before any curve is built.
        KickAnim.isKick = true;
        SnareAnim.isSnare = true;
        HihatAnim.isHihat = true;
        RightStickAnimationScript.isRstickUsed = true;
        LeftStickAnimationScript.isLstickUsed = true;
        KickThreeDAnimL.isKickL = true;
        KickThreeDAnimR.isKickR = true;

        // Set runs before the pose fields (spl, srl, hpr, hrur, LPU, LBU, RPU, RBU) are read just
        // below and throughout Start.
        Set();


        // Only a pattern starting at time 0 publishes its poses as the starting position and
        // rotation values held statically by the stick scripts and ManagerN. A pattern with a
        // later start leaves whatever those fields already hold.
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



    void Start()
    {
        // Audio comes first, in the order Full, Half, Third. Half's Invoke of Assign cannot fire
        // during Start, so the animation below is built and sent before Assign runs.
        Full();
        Half();
        Third();

        // One start offset is reused by every part below; it is re-read from
        // CombineBeats.timeBeinningF before the snare and hi-hat blocks, giving the same value
        // each time.
        float beginning;


        beginning = CombineBeats.timeBeinningF;
        curve = new AnimationCurve();
        // Kick key times. Indices 0 to 30 form eight pulses with hits at 0, 0.281, 0.468, 0.562,
        // 0.75, 0.843, 0.937 and 1.031, the times Full places on the main track. After the first,
        // each pulse ramps up over 0.02 to its hit, holds about 0.02 and ramps down over 0.02.
        // Index 31 is the pattern end, 32 the combined end and 33 a lead-in point.
        float[] cPS = new float[34];

        cPS[0] = 0f;
        cPS[1] = 0.02f;
        cPS[2] = cPS[0] + 0.04f;
        cPS[3] = cPS[0] + 0.261f;
        cPS[4] = cPS[0] + 0.281f;
        cPS[5] = cPS[0] + 0.307f;
        cPS[6] = cPS[0] + 0.327f;
        cPS[7] = cPS[0] + 0.448f;
        cPS[8] = cPS[0] + 0.468f;
        cPS[9] = cPS[0] + 0.488f;
        cPS[10] = cPS[0] + 0.508f;
        cPS[11] = cPS[0] + 0.542f;
        cPS[12] = cPS[0] + 0.562f;
        cPS[13] = cPS[0] + 0.582f;
        cPS[14] = cPS[0] + 0.602f;
        cPS[15] = cPS[0] + 0.73f;
        cPS[16] = cPS[0] + 0.75f;
        cPS[17] = cPS[0] + 0.77f;
        cPS[18] = cPS[0] + 0.79f;
        cPS[19] = cPS[0] + 0.823f;
        cPS[20] = cPS[0] + 0.843f;
        cPS[21] = cPS[0] + 0.863f;
        cPS[22] = cPS[0] + 0.883f;
        cPS[23] = cPS[0] + 0.917f;
        cPS[24] = cPS[0] + 0.937f;
        cPS[25] = cPS[0] + 0.957f;
        cPS[26] = cPS[0] + 0.977f;
        cPS[27] = cPS[0] + 1.011f;
        cPS[28] = cPS[0] + 1.031f;
        cPS[29] = cPS[0] + 1.051f;
        cPS[30] = cPS[0] + 1.071f;
        // Pattern end at 1.5; it is shifted with the hit times, so with beginning 1.5 it becomes
        // 3.
        cPS[31] = 1.5f;
        // End of the whole combined run, for example 3 when totalToCombine is 2; it is never
        // shifted because the loop stops before index 32.
        cPS[32] = 1.5f * CombineBeats.totalToCombine;
        
        // Taken straight from beginning and also left unshifted. With beginning 1.5 this is 1.48,
        // the last zero key before the first pulse at 1.5.
        cPS[33] = beginning - 0.02f;

        // For a later start, indices 0 to 31 move by beginning (Length - 2 leaves out 32 and 33).
        // Zero keys at 0 and just before the start then hold the curve flat up to the first hit.
        // Example: beginning 1.5 moves the second hit from 0.281 to 1.781.
        if (beginning != 0)
        {
            // Shifting in place means cPS[0] is read as the unshifted 0 only during the
            // assignments above; after this loop every cPS value up to index 31 already includes
            // beginning.
            for (int i = 0; i < cPS.Length - 2; i++)
            {
                cPS[i] = cPS[i] + beginning;
            }
           // A key at 0 gives the curve a defined value from the very start of the timeline
           // instead of beginning at the first shifted key.
           curve.AddKey(0f, 0f);

            curve90.AddKey(0f, 0f);



            // The key at beginning - 0.02 keeps the flat stretch exactly 0 up to 0.02 before the
            // first pulse, which starts at 1 at beginning.
            curve.AddKey(cPS[33], 0f);
            curve90.AddKey(cPS[33], 0f);



        }
        // In combine mode a zero key at the combined end stretches the curve over the whole run.
        // With totalToCombine 1 and beginning 0 this time equals cPS[31]; both keys are 0, and
        // AnimationCurve.AddKey adds no second key at a time already used.
        if (CombineBeats.isCombine)
        {
    
            // Added before the pattern keys, but AddKey places each key by its time, so the order
            // of these calls does not change the resulting curve.
            curve.AddKey(cPS[32], 0f);

            
            curve90.AddKey(cPS[32], 0f);

          
        }

        // Keys go in as 1,1,0,0 repeating, making each hit a short plateau followed by a ramp down
        // and a rest at 0 until the next ramp up.
        curve.AddKey(cPS[0], 1f); 
        curve.AddKey(cPS[1], 1f); 
        curve.AddKey(cPS[2], 0f);
        curve.AddKey(cPS[3], 0f);
        curve.AddKey(cPS[4], 1f);
        curve.AddKey(cPS[5], 1f);
        curve.AddKey(cPS[6], 0f);
        curve.AddKey(cPS[7], 0f);
        curve.AddKey(cPS[8], 1f);
        curve.AddKey(cPS[9], 1f);
        curve.AddKey(cPS[10], 0f);
        curve.AddKey(cPS[11], 0f);
        curve.AddKey(cPS[12], 1f);
        curve.AddKey(cPS[13], 1f);
        curve.AddKey(cPS[14], 0f);
        curve.AddKey(cPS[15], 0f);
        curve.AddKey(cPS[16], 1f);
        curve.AddKey(cPS[17], 1f);
        curve.AddKey(cPS[18], 0f);
        curve.AddKey(cPS[19], 0f);
        curve.AddKey(cPS[20], 1f);
        curve.AddKey(cPS[21], 1f);
        curve.AddKey(cPS[22], 0f);
        curve.AddKey(cPS[23], 0f);
        curve.AddKey(cPS[24], 1f);
        curve.AddKey(cPS[25], 1f);
        curve.AddKey(cPS[26], 0f);
        curve.AddKey(cPS[27], 0f);
        curve.AddKey(cPS[28], 1f);
        curve.AddKey(cPS[29], 1f);
        curve.AddKey(cPS[30], 0f);
        curve.AddKey(cPS[31], 0f);


        // Same times as curve, with peaks of z (0.04) in place of 1.
        curve90.AddKey(cPS[0], z);
        curve90.AddKey(cPS[1], z);
        curve90.AddKey(cPS[2], 0f);
        curve90.AddKey(cPS[3], 0f);
        curve90.AddKey(cPS[4], z);
        curve90.AddKey(cPS[5], z);
        curve90.AddKey(cPS[6], 0f);
        curve90.AddKey(cPS[7], 0f);
        curve90.AddKey(cPS[8], z);
        curve90.AddKey(cPS[9], z);
        curve90.AddKey(cPS[10], 0f);
        curve90.AddKey(cPS[11], 0f);
        curve90.AddKey(cPS[12], z);
        curve90.AddKey(cPS[13], z);
        curve90.AddKey(cPS[14], 0f);
        curve90.AddKey(cPS[15], 0f);
        curve90.AddKey(cPS[16], z);
        curve90.AddKey(cPS[17], z);
        curve90.AddKey(cPS[18], 0f);
        curve90.AddKey(cPS[19], 0f);
        curve90.AddKey(cPS[20], z);
        curve90.AddKey(cPS[21], z);
        curve90.AddKey(cPS[22], 0f);
        curve90.AddKey(cPS[23], 0f);
        curve90.AddKey(cPS[24], z);
        curve90.AddKey(cPS[25], z);
        curve90.AddKey(cPS[26], 0f);
        curve90.AddKey(cPS[27], 0f);
        curve90.AddKey(cPS[28], z);
        curve90.AddKey(cPS[29], z);
        curve90.AddKey(cPS[30], 0f);
        curve90.AddKey(cPS[31], 0f);
        


        // Both kick curves are complete at this point; nothing in this class adds keys to them
        // after the hand-off.
        animControl.AssignKick(curve, curve90);


        // Same start offset as for the kick, so snare hits stay aligned with the kick and with
        // Full's audio times.
        beginning = CombineBeats.timeBeinningF;


        // Snare key times. A pulse starts rising at 0.355, is at 1 from 0.375 to 0.425 and back at
        // 0 by 0.475, and repeats 0.75 later with its hit at 1.125. The hits at 0.375 and 1.125
        // match Full's track A times. Index 9 is the end at 1.5 and index 10 a fixed combine end.
        float[] point1 = new float[11];


        point1[0] = 0f;
        point1[1] = point1[0] + 0.355f;
        point1[2] = point1[0] + 0.375f;
        point1[3] = point1[0] + 0.425f;
        point1[4] = point1[0] + 0.475f;
        point1[5] = point1[0] + 1.105f;
        point1[6] = point1[0] + 1.125f;
        point1[7] = point1[0] + 1.175f;
        point1[8] = point1[0] + 1.225f;
        point1[9] = 1.5f;
        // Unlike the kick and hi-hat end keys, this is a constant 3, not 1.5 times totalToCombine,
        // and the loop below never shifts it.
        point1[10] = 3f;
        

        // Shifts indices 0 to 9. Only a zero key at 0 is added before the start; since point1[0]
        // is itself a zero key, the curve is 0 from time 0 until the shifted 0.355 either way.
        if (beginning != 0)
        {
            for (int i = 0; i < point1.Length - 1; i++)
            {
                point1[i] = point1[i] + beginning;
            }
            // No lead-in key at beginning - 0.02 is needed here, as the snare pattern starts at
            // rest.
            curve1.AddKey(0f, 0f);
            curve10.AddKey(0f, 0f);
        }
        if (CombineBeats.isCombine)
        {
            // Zero key at 3 when combining; with beginning 0 and the pattern end at 1.5, the curve
            // stays at 0 from 1.5 to 3.
            curve1.AddKey(point1[10], 0f);
            curve10.AddKey(point1[10], 0f);
        }
        // Each snare pulse is grouped 0,1,1,0, unlike the kick's 1,1,0,0, because the first snare
        // hit comes after a rest.
        curve1.AddKey(point1[0], 0f);
        curve1.AddKey(point1[1], 0f);
        curve1.AddKey(point1[2], 1f);
        curve1.AddKey(point1[3], 1f);
        curve1.AddKey(point1[4], 0f);
        curve1.AddKey(point1[5], 0f);
        curve1.AddKey(point1[6], 1f);
        curve1.AddKey(point1[7], 1f);
        curve1.AddKey(point1[8], 0f);
        curve1.AddKey(point1[9], 0f);
        curve10.AddKey(point1[0], 0f);
        curve10.AddKey(point1[1], 0f);
        // Same times as curve1, peaking at x (0.05).
        curve10.AddKey(point1[2], x);
        curve10.AddKey(point1[3], x);
        curve10.AddKey(point1[4], 0f);
        curve10.AddKey(point1[5], 0f);
        curve10.AddKey(point1[6], x);
        curve10.AddKey(point1[7], x);
        curve10.AddKey(point1[8], 0f);
        curve10.AddKey(point1[9], 0f);


        // Snare curves are handed over only after both are complete; nothing later in Start adds
        // snare keys.
        animControl.AssignSnare(curve1, curve10);

        // Hi-hat key times: four pulses with hits at 0, 0.375, 0.75 and 1.125, the times Full
        // places on track B. The first starts at 1, holds 0.05 and falls by 0.1; each later one
        // ramps up over 0.02 to its hit, holds 0.05 and falls over 0.05. Index 16 is the combined
        // end, 17 the lead-in.
        float[] points3 = new float[18];

        beginning = CombineBeats.timeBeinningF;



        points3[0] = 0f;
        points3[1] = points3[0] + 0.05f;
        points3[2] = points3[0] + 0.1f;

        points3[3] = points3[0] + 0.355f;
        points3[4] = points3[0] + 0.375f;
        points3[5] = points3[0] + 0.425f;
        points3[6] = points3[0] + 0.475f;

        points3[7] = points3[0] + 0.73f;
        points3[8] = points3[0] + 0.75f;
        points3[9] = points3[0] + 0.8f;
        points3[10] = points3[0] + 0.85f;

        points3[11] = points3[0] + 1.105f;
        points3[12] = points3[0] + 1.125f;
        points3[13] = points3[0] + 1.175f;
        points3[14] = points3[0] + 1.225f;
        points3[15] = 1.5f;

        points3[16] = 1.5f * CombineBeats.totalToCombine;

        // Lead-in zero key 0.02 before the first hit, left unshifted like index 16.
        points3[17] = beginning - 0.02f;

        // Shifts indices 0 to 15 and adds zero keys at 0 and at beginning - 0.02, in the same way
        // as the kick.
        if (beginning != 0)
        {
            for (int i = 0; i < points3.Length - 2; i++)
            {
                points3[i] = points3[i] + beginning;
            }
            curve2.AddKey(0f, 0f);
            curve20.AddKey(0f, 0f);

            // With beginning 1.5 this key sits at 1.48, just before the first hi-hat pulse starts
            // at 1 at 1.5.
            curve2.AddKey(points3[17], 0f);
            curve20.AddKey(points3[17], 0f);



        }
        // Zero key at the combined end, for example 3 when totalToCombine is 2.
        if (CombineBeats.isCombine)
        {
            curve2.AddKey(points3[16], 0f);
            curve20.AddKey(points3[16], 0f);
        }
      

        // Grouped 1,1,0,0 like the kick, because the hi-hat pattern opens with a hit at its start.
        curve2.AddKey(points3[0], 1f);
        curve2.AddKey(points3[1], 1f);
        curve2.AddKey(points3[2], 0f);
        curve2.AddKey(points3[3], 0f);
        curve2.AddKey(points3[4], 1f);
        curve2.AddKey(points3[5], 1f);
        curve2.AddKey(points3[6], 0f);
        curve2.AddKey(points3[7], 0f);
        curve2.AddKey(points3[8], 1f);
        curve2.AddKey(points3[9], 1f);
        curve2.AddKey(points3[10], 0f);
        curve2.AddKey(points3[11], 0f);
        curve2.AddKey(points3[12], 1f);
        curve2.AddKey(points3[13], 1f);
        curve2.AddKey(points3[14], 0f);
        curve2.AddKey(points3[15], 0f);

        // Same times as curve2, peaking at x (0.05).
        curve20.AddKey(points3[0], x);
        curve20.AddKey(points3[1], x);
        curve20.AddKey(points3[2], 0f);
        curve20.AddKey(points3[3], 0f);
        curve20.AddKey(points3[4], x);
        curve20.AddKey(points3[5], x);
        curve20.AddKey(points3[6], 0f);
        curve20.AddKey(points3[7], 0f);
        curve20.AddKey(points3[8], x);
        curve20.AddKey(points3[9], x);
        curve20.AddKey(points3[10], 0f);
        curve20.AddKey(points3[11], 0f);
        curve20.AddKey(points3[12], x);
        curve20.AddKey(points3[13], x);
        curve20.AddKey(points3[14], 0f);
        curve20.AddKey(points3[15], 0f);

   

        

        // Last of the three instrument hand-offs; the stick and pedal blocks below use Keyframe
        // arrays instead of AnimationCurves.
        animControl.AssignHihat(curve2, curve20);

        //----------------------------------------------------------------------------------------------------------------------
        //---------------------------------------------------------------------------------------------------------------------
        //---------------------------------------------------------------------------------------------------------------------
        //---------------------------------------------------------------------------------------------------------------------
        //                        LEFT STICK CODE BELOW
        //---------------------------------------------------------------------------------------------------------------------
        //---------------------------------------------------------------------------------------------------------------------
        //---------------------------------------------------------------------------------------------------------------------
        if (CombineBeats.isCombine)
        {
            // Array sizes match the indices written below: keys 0 to 9 for a standalone pattern,
            // index 10 for the second combine finish pose, and index 11 for the time-0 key that a
            // later start adds. Position arrays are built only in combine mode.
            if (beginning != 0)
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
        

            // Two position keys: the pose spl at tpr[8] and a stored combine position at tpr[10].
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
        

        // Left-stick key times: the stick rests on srl, turns to srul at 0.275 and to srdl at
        // 0.375, returns to srl at 0.525, then repeats 0.75 later (srul 1.025, srdl 1.125, srl
        // 1.275). The srdl times are the snare hits. Indices 9 and 10 are for the finish, and
        // index 11 is 1.5 times totalToCombine.
        float[] tpr = new float[12];


        tpr[0] = 0;
        tpr[1] = tpr[0] + 0.075f;
        tpr[2] = tpr[0] + 0.275f;
        tpr[3] = tpr[0] + 0.375f;
        tpr[4] = tpr[0] + 0.525f;
        tpr[5] = tpr[0] + 0.825f;
        tpr[6] = tpr[0] + 1.025f;
        tpr[7] = tpr[0] + 1.125f;
        tpr[8] = tpr[0] + 1.275f;
        tpr[9] = tpr[0] + 1.4f;
        // 0.15 + 1.35 = 1.5, the pattern end.
        tpr[10] = 0.15f + 1.35f;
        tpr[11] = 1.5f * CombineBeats.totalToCombine;



        // Shifts indices 0 to 10. The key at index 11 sits at time 0 holding srl, so the stick
        // rests until the shifted first key at beginning, even though that key is stored last in
        // the arrays.
        if (beginning != 0)
        {
            for (int i = 0; i < tpr.Length - 1; i++)
            {
                tpr[i] = tpr[i] + beginning;
            }

            ksRotX[11] = new Keyframe(0f, srl.x);
            ksRotY[11] = new Keyframe(0f, srl.y);
            ksRotZ[11] = new Keyframe(0f, srl.z);
            ksRotW[11] = new Keyframe(0f, srl.w);
        }

        // Keys 0 and 1 both hold srl, so the stick stays still from the start until 0.075 and only
        // then heads toward srul.
        ksRotX[0] = new Keyframe(tpr[0], srl.x);
        ksRotY[0] = new Keyframe(tpr[0], srl.y);
        ksRotZ[0] = new Keyframe(tpr[0], srl.z);
        ksRotW[0] = new Keyframe(tpr[0], srl.w);

        ksRotX[1] = new Keyframe(tpr[1], srl.x);
        ksRotY[1] = new Keyframe(tpr[1], srl.y);
        ksRotZ[1] = new Keyframe(tpr[1], srl.z);
        ksRotW[1] = new Keyframe(tpr[1], srl.w);

        ksRotX[2] = new Keyframe(tpr[2], srul.x);
        ksRotY[2] = new Keyframe(tpr[2], srul.y);
        ksRotZ[2] = new Keyframe(tpr[2], srul.z);
        ksRotW[2] = new Keyframe(tpr[2], srul.w);

        // Down pose exactly at the first snare hit, 0.375 after the start.
        ksRotX[3] = new Keyframe(tpr[3], srdl.x);
        ksRotY[3] = new Keyframe(tpr[3], srdl.y);
        ksRotZ[3] = new Keyframe(tpr[3], srdl.z);
        ksRotW[3] = new Keyframe(tpr[3], srdl.w);

        ksRotX[4] = new Keyframe(tpr[4], srl.x);
        ksRotY[4] = new Keyframe(tpr[4], srl.y);
        ksRotZ[4] = new Keyframe(tpr[4], srl.z);
        ksRotW[4] = new Keyframe(tpr[4], srl.w);

        ksRotX[5] = new Keyframe(tpr[5], srl.x);
        ksRotY[5] = new Keyframe(tpr[5], srl.y);
        ksRotZ[5] = new Keyframe(tpr[5], srl.z);
        ksRotW[5] = new Keyframe(tpr[5], srl.w);

        ksRotX[6] = new Keyframe(tpr[6], srul.x);
        ksRotY[6] = new Keyframe(tpr[6], srul.y);
        ksRotZ[6] = new Keyframe(tpr[6], srul.z);
        ksRotW[6] = new Keyframe(tpr[6], srul.w);

        ksRotX[7] = new Keyframe(tpr[7], srdl.x);
        ksRotY[7] = new Keyframe(tpr[7], srdl.y);
        ksRotZ[7] = new Keyframe(tpr[7], srdl.z);
        ksRotW[7] = new Keyframe(tpr[7], srdl.w);

        ksRotX[8] = new Keyframe(tpr[8], srl.x);
        ksRotY[8] = new Keyframe(tpr[8], srl.y);
        ksRotZ[8] = new Keyframe(tpr[8], srl.z);
        ksRotW[8] = new Keyframe(tpr[8], srl.w);

        // Standalone: the stick returns to srl at 1.5. Combine: it turns to a finish rotation at
        // 1.4 and to a second one at 1.5, while its position moves from spl at 1.275 to a stored
        // combine position at 1.5. A pattern at time 0 reads the plain CombineBeats values, a
        // later one the ...2 variants.
        if (!CombineBeats.isCombine)
        {
            ksRotX[9] = new Keyframe(tpr[10], srl.x);
            ksRotY[9] = new Keyframe(tpr[10], srl.y);
            ksRotZ[9] = new Keyframe(tpr[10], srl.z);
            ksRotW[9] = new Keyframe(tpr[10], srl.w);
        }

        else
        {
            if (beginning == 0)
            {
                // With beginning 0, tpr[8] is 1.275 and tpr[10] is 1.5, so the position change
                // happens within the last 0.225 of the pattern.
                ksPosX[0] = new Keyframe(tpr[8], spl.x);
                ksPosY[0] = new Keyframe(tpr[8], spl.y);
                ksPosZ[0] = new Keyframe(tpr[8], spl.z);
                ksPosX[1] = new Keyframe(tpr[10], CombineBeats.leftStickCombPOS.x);
                ksPosY[1] = new Keyframe(tpr[10], CombineBeats.leftStickCombPOS.y);
                ksPosZ[1] = new Keyframe(tpr[10], CombineBeats.leftStickCombPOS.z);
                ksRotX[9] = new Keyframe(tpr[9], CombineBeats.leftStickCombFinishU.x);
                ksRotY[9] = new Keyframe(tpr[9], CombineBeats.leftStickCombFinishU.y);
                ksRotZ[9] = new Keyframe(tpr[9], CombineBeats.leftStickCombFinishU.z);
                ksRotW[9] = new Keyframe(tpr[9], CombineBeats.leftStickCombFinishU.w);
                ksRotX[10] = new Keyframe(tpr[10], CombineBeats.leftStickCombFinishD.x);
                ksRotY[10] = new Keyframe(tpr[10], CombineBeats.leftStickCombFinishD.y);
                ksRotZ[10] = new Keyframe(tpr[10], CombineBeats.leftStickCombFinishD.z);
                ksRotW[10] = new Keyframe(tpr[10], CombineBeats.leftStickCombFinishD.w);
            }
            else
            {
                ksPosX[0] = new Keyframe(tpr[8], spl.x);
                ksPosY[0] = new Keyframe(tpr[8], spl.y);
                ksPosZ[0] = new Keyframe(tpr[8], spl.z);
                ksPosX[1] = new Keyframe(tpr[10], CombineBeats.leftStickCombPOS2.x);
                ksPosY[1] = new Keyframe(tpr[10], CombineBeats.leftStickCombPOS2.y);
                ksPosZ[1] = new Keyframe(tpr[10], CombineBeats.leftStickCombPOS2.z);
                ksRotX[9] = new Keyframe(tpr[9], CombineBeats.leftStickCombFinishU2.x);
                ksRotY[9] = new Keyframe(tpr[9], CombineBeats.leftStickCombFinishU2.y);
                ksRotZ[9] = new Keyframe(tpr[9], CombineBeats.leftStickCombFinishU2.z);
                ksRotW[9] = new Keyframe(tpr[9], CombineBeats.leftStickCombFinishU2.w);
                ksRotX[10] = new Keyframe(tpr[10], CombineBeats.leftStickCombFinishD2.x);
                ksRotY[10] = new Keyframe(tpr[10], CombineBeats.leftStickCombFinishD2.y);
                ksRotZ[10] = new Keyframe(tpr[10], CombineBeats.leftStickCombFinishD2.z);
                ksRotW[10] = new Keyframe(tpr[10], CombineBeats.leftStickCombFinishD2.w);
            }
            
        }

        
        // Rotations go out as two pairs of components (x,y, then z,w) and positions as x,y, then
        // z. The position arrays are built only in combine mode; in standalone mode ksPosX, ksPosY
        // and ksPosZ are passed as they already stand.
        animControl.AssignLStickP1(ksRotX, ksRotY);
        animControl.AssignLStickP2(ksRotZ, ksRotW);
        animControl.AssignLStickPOS(ksPosX, ksPosY);
        animControl.AssignLStickPOS2(ksPosZ);


        //---------------------------------------------------------------------------------------------------------------------
        //---------------------------------------------------------------------------------------------------------------------
        //---------------------------------------------------------------------------------------------------------------------
        //---------------------------------------------------------------------------------------------------------------------
        //                        RIGHT STICK CODE BELOW
        //---------------------------------------------------------------------------------------------------------------------
        //---------------------------------------------------------------------------------------------------------------------
        //---------------------------------------------------------------------------------------------------------------------

        if (CombineBeats.isCombine)
        {
            // Rotation keys 0 to 15 exist in both modes, index 16 is added for the time-0 key of a
            // later start in combine mode, and three position keys are used in combine mode.
            if (beginning != 0)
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
       

        // Right-stick key times: the stick is at hrdr at 0, 0.375, 0.75 and 1.125, the hi-hat
        // hits. It is back on hrr 0.15 after each hit, holds 0.025, and reaches hrur 0.1 before
        // the next hit. Index 16 (beginning - 0.02) and 17 (the combined end) are not shifted.
        float[] tppr = new float[18];

        tppr[0] = 0f;
        tppr[1] = tppr[0] + 0.15f;
        tppr[2] = tppr[0] + 0.175f;
        tppr[3] = tppr[0] + 0.275f;
        tppr[4] = tppr[0] + 0.375f;
        tppr[5] = tppr[0] + 0.525f;
        tppr[6] = tppr[0] + 0.55f;
        tppr[7] = tppr[0] + 0.65f;
        tppr[8] = tppr[0] + 0.75f;
        tppr[9] = tppr[0] + 0.9f;
        tppr[10] = tppr[0] + 0.925f;
        tppr[11] = tppr[0] + 1.025f;
        tppr[12] = tppr[0] + 1.125f;
        tppr[13] = tppr[0] + 1.275f;
        tppr[14] = tppr[0] + 1.4f;
        tppr[15] = 1.5f;
        tppr[16] = beginning - 0.02f;
        tppr[17] = 1.5f * CombineBeats.totalToCombine;

        // Shifts indices 0 to 15. The key at index 16, at time 0 with hrr, holds the stick up to
        // the first shifted key, where it is already at hrdr.
        if (beginning != 0)
        {
            for (int i = 0; i < tppr.Length - 2; i++)
            {
                tppr[i] = tppr[i] + beginning;
            }



            // Key time is 0, not tppr[16], so the hold runs from the start of the timeline and not
            // from 0.02 before this pattern.
            ksRotX1[16] = new Keyframe(0, hrr.x);
            ksRotY1[16] = new Keyframe(0, hrr.y);
            ksRotZ1[16] = new Keyframe(0, hrr.z);
            ksRotW1[16] = new Keyframe(0, hrr.w);
        }

        

        // Starts down on hrdr at the first hi-hat hit, time 0 before shifting.
        ksRotX1[0] = new Keyframe(tppr[0], hrdr.x);
        ksRotY1[0] = new Keyframe(tppr[0], hrdr.y);
        ksRotZ1[0] = new Keyframe(tppr[0], hrdr.z);
        ksRotW1[0] = new Keyframe(tppr[0], hrdr.w);

        ksRotX1[1] = new Keyframe(tppr[1], hrr.x);
        ksRotY1[1] = new Keyframe(tppr[1], hrr.y);
        ksRotZ1[1] = new Keyframe(tppr[1], hrr.z);
        ksRotW1[1] = new Keyframe(tppr[1], hrr.w);

        ksRotX1[2] = new Keyframe(tppr[2], hrr.x);
        ksRotY1[2] = new Keyframe(tppr[2], hrr.y);
        ksRotZ1[2] = new Keyframe(tppr[2], hrr.z);
        ksRotW1[2] = new Keyframe(tppr[2], hrr.w);

        // hrur at 0.275 is the raise before the down key at 0.375; the same 0.1 lead repeats at
        // 0.65, 1.025 and, in standalone mode, 1.4.
        ksRotX1[3] = new Keyframe(tppr[3], hrur.x);
        ksRotY1[3] = new Keyframe(tppr[3], hrur.y);
        ksRotZ1[3] = new Keyframe(tppr[3], hrur.z);
        ksRotW1[3] = new Keyframe(tppr[3], hrur.w);

        ksRotX1[4] = new Keyframe(tppr[4], hrdr.x);
        ksRotY1[4] = new Keyframe(tppr[4], hrdr.y);
        ksRotZ1[4] = new Keyframe(tppr[4], hrdr.z);
        ksRotW1[4] = new Keyframe(tppr[4], hrdr.w);

        ksRotX1[5] = new Keyframe(tppr[5], hrr.x);
        ksRotY1[5] = new Keyframe(tppr[5], hrr.y);
        ksRotZ1[5] = new Keyframe(tppr[5], hrr.z);
        ksRotW1[5] = new Keyframe(tppr[5], hrr.w);

        ksRotX1[6] = new Keyframe(tppr[6], hrr.x);
        ksRotY1[6] = new Keyframe(tppr[6], hrr.y);
        ksRotZ1[6] = new Keyframe(tppr[6], hrr.z);
        ksRotW1[6] = new Keyframe(tppr[6], hrr.w);

        ksRotX1[7] = new Keyframe(tppr[7], hrur.x);
        ksRotY1[7] = new Keyframe(tppr[7], hrur.y);
        ksRotZ1[7] = new Keyframe(tppr[7], hrur.z);
        ksRotW1[7] = new Keyframe(tppr[7], hrur.w);

        ksRotX1[8] = new Keyframe(tppr[8], hrdr.x);
        ksRotY1[8] = new Keyframe(tppr[8], hrdr.y);
        ksRotZ1[8] = new Keyframe(tppr[8], hrdr.z);
        ksRotW1[8] = new Keyframe(tppr[8], hrdr.w);

        ksRotX1[9] = new Keyframe(tppr[9], hrr.x);
        ksRotY1[9] = new Keyframe(tppr[9], hrr.y);
        ksRotZ1[9] = new Keyframe(tppr[9], hrr.z);
        ksRotW1[9] = new Keyframe(tppr[9], hrr.w);

        ksRotX1[10] = new Keyframe(tppr[10], hrr.x);
        ksRotY1[10] = new Keyframe(tppr[10], hrr.y);
        ksRotZ1[10] = new Keyframe(tppr[10], hrr.z);
        ksRotW1[10] = new Keyframe(tppr[10], hrr.w);

        ksRotX1[11] = new Keyframe(tppr[11], hrur.x);
        ksRotY1[11] = new Keyframe(tppr[11], hrur.y);
        ksRotZ1[11] = new Keyframe(tppr[11], hrur.z);
        ksRotW1[11] = new Keyframe(tppr[11], hrur.w);

        ksRotX1[12] = new Keyframe(tppr[12], hrdr.x);
        ksRotY1[12] = new Keyframe(tppr[12], hrdr.y);
        ksRotZ1[12] = new Keyframe(tppr[12], hrdr.z);
        ksRotW1[12] = new Keyframe(tppr[12], hrdr.w);

        ksRotX1[13] = new Keyframe(tppr[13], hrr.x);
        ksRotY1[13] = new Keyframe(tppr[13], hrr.y);
        ksRotZ1[13] = new Keyframe(tppr[13], hrr.z);
        ksRotW1[13] = new Keyframe(tppr[13], hrr.w);

        // Standalone: after the last return to hrr at 1.275 the stick lifts to hrur at 1.4 and
        // ends on hrr at 1.5. Combine: the finish rotations at 1.4 and 1.5 come from CombineBeats,
        // and the position holds hpr from the start through 1.275 before moving to the stored
        // combine position at 1.5.
        if (!CombineBeats.isCombine)
        {
            ksRotX1[14] = new Keyframe(tppr[14], hrur.x);
            ksRotY1[14] = new Keyframe(tppr[14], hrur.y);
            ksRotZ1[14] = new Keyframe(tppr[14], hrur.z);
            ksRotW1[14] = new Keyframe(tppr[14], hrur.w);

            ksRotX1[15] = new Keyframe(tppr[15], hrr.x);
            ksRotY1[15] = new Keyframe(tppr[15], hrr.y);
            ksRotZ1[15] = new Keyframe(tppr[15], hrr.z);
            ksRotW1[15] = new Keyframe(tppr[15], hrr.w);
            

        }
        else
        {
            if (beginning == 0)
            {
                // The two hpr keys at the start and at tppr[13] pin the position, so it changes
                // only between 1.275 and 1.5 after the start.
                ksPosX1[0] = new Keyframe(tppr[0], hpr.x);
                ksPosY1[0] = new Keyframe(tppr[0], hpr.y);
                ksPosZ1[0] = new Keyframe(tppr[0], hpr.z);
                ksPosX1[1] = new Keyframe(tppr[13], hpr.x);
                ksPosY1[1] = new Keyframe(tppr[13], hpr.y);
                ksPosZ1[1] = new Keyframe(tppr[13], hpr.z);
                ksPosX1[2] = new Keyframe(tppr[15], CombineBeats.rightStickCombPOS.x);
                ksPosY1[2] = new Keyframe(tppr[15], CombineBeats.rightStickCombPOS.y);
                ksPosZ1[2] = new Keyframe(tppr[15], CombineBeats.rightStickCombPOS.z);
                ksRotX1[14] = new Keyframe(tppr[14], CombineBeats.rightStickCombFinishU.x);
                ksRotY1[14] = new Keyframe(tppr[14], CombineBeats.rightStickCombFinishU.y);
                ksRotZ1[14] = new Keyframe(tppr[14], CombineBeats.rightStickCombFinishU.z);
                ksRotW1[14] = new Keyframe(tppr[14], CombineBeats.rightStickCombFinishU.w);
                ksRotX1[15] = new Keyframe(tppr[15], CombineBeats.rightStickCombFinishD.x);
                ksRotY1[15] = new Keyframe(tppr[15], CombineBeats.rightStickCombFinishD.y);
                ksRotZ1[15] = new Keyframe(tppr[15], CombineBeats.rightStickCombFinishD.z);
                ksRotW1[15] = new Keyframe(tppr[15], CombineBeats.rightStickCombFinishD.w);
            }
            else
            {
                ksPosX1[0] = new Keyframe(tppr[0], hpr.x);
                ksPosY1[0] = new Keyframe(tppr[0], hpr.y);
                ksPosZ1[0] = new Keyframe(tppr[0], hpr.z);
                ksPosX1[1] = new Keyframe(tppr[13], hpr.x);
                ksPosY1[1] = new Keyframe(tppr[13], hpr.y);
                ksPosZ1[1] = new Keyframe(tppr[13], hpr.z);
                ksPosX1[2] = new Keyframe(tppr[15], CombineBeats.rightStickCombPOS2.x);
                ksPosY1[2] = new Keyframe(tppr[15], CombineBeats.rightStickCombPOS2.y);
                ksPosZ1[2] = new Keyframe(tppr[15], CombineBeats.rightStickCombPOS2.z);
                ksRotX1[14] = new Keyframe(tppr[14], CombineBeats.rightStickCombFinishU2.x);
                ksRotY1[14] = new Keyframe(tppr[14], CombineBeats.rightStickCombFinishU2.y);
                ksRotZ1[14] = new Keyframe(tppr[14], CombineBeats.rightStickCombFinishU2.z);
                ksRotW1[14] = new Keyframe(tppr[14], CombineBeats.rightStickCombFinishU2.w);
                ksRotX1[15] = new Keyframe(tppr[15], CombineBeats.rightStickCombFinishD2.x);
                ksRotY1[15] = new Keyframe(tppr[15], CombineBeats.rightStickCombFinishD2.y);
                ksRotZ1[15] = new Keyframe(tppr[15], CombineBeats.rightStickCombFinishD2.z);
                ksRotW1[15] = new Keyframe(tppr[15], CombineBeats.rightStickCombFinishD2.w);
            }
           

        }

        // Handed over in the same split as the left stick: rotation as x,y and z,w, position as
        // x,y and z.
        animControl.AssignRStickP1(ksRotX1, ksRotY1);
        animControl.AssignRStickP2(ksRotZ1, ksRotW1);
        animControl.AssignRStickPOS(ksPosX1, ksPosY1);
        animControl.AssignRStickPOS2(ksPosZ1);




        //---------------------------------------------------------------------------------------------------------------------
        //---------------------------------------------------------------------------------------------------------------------
        //---------------------------------------------------------------------------------------------------------------------
        //---------------------------------------------------------------------------------------------------------------------
        //                        RIGHT PEDAL CODE BELOW
        //---------------------------------------------------------------------------------------------------------------------
        //---------------------------------------------------------------------------------------------------------------------
        //---------------------------------------------------------------------------------------------------------------------



        if (CombineBeats.isCombine)
        {
            // Keys 0 to 15 in both modes; combine mode adds index 16, which is filled below in
            // either of its two cases.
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
        
     


        // Right-pedal key times: down (RPD) at 0, 0.281, 0.562, 0.75 and 0.937, the Full hits
        // passed 1, and up (RPU) 0.07 after each. The pedal then stays up until 0.05 to 0.07
        // before the next down key. Index 14 is 1.45, 15 is 1.5, and 16 is beginning times
        // totalToCombine.
        float[] p1pr = new float[17];

        p1pr[0] = 0f;
        p1pr[1] = p1pr[0] + 0.07f;
        // 0.141 + 0.07 = 0.211, 0.07 before the down key at 0.281.
        p1pr[2] = 0.141f + 0.07f;
        p1pr[3] = 0.211f + 0.07f;
        p1pr[4] = 0.351f;
        p1pr[5] = p1pr[4] + 0.161f;
        p1pr[6] = 0.562f;
        p1pr[7] = p1pr[6] + 0.07f;
        p1pr[8] = 0.7f;
        p1pr[9] = 0.75f;
        p1pr[10] = 0.82f;
        p1pr[11] = 0.887f;
        p1pr[12] = 0.937f;
        p1pr[13] = 1.007f;

        // 0.443 + 1.007 = 1.45, 0.05 before the final key at 1.5.
        p1pr[14] = 0.443f + 1.007f;
        p1pr[15] = 1.5f;
        // Being a product with beginning, this is 0 whenever beginning is 0, whatever
        // totalToCombine holds.
        p1pr[16] = beginning * CombineBeats.totalToCombine;
        
        // Shifts indices 0 to 15 (Length - 1 excludes 16). A time-0 RPU key at index 16 then holds
        // the pedal up until the shifted first hit.
        if (beginning != 0)
        {
            for (int i = 0; i < p1pr.Length - 1; i++)
            {
                p1pr[i] = p1pr[i] + beginning;
            }

            ksRotX2[16] = new Keyframe(0, RPU.x);
            ksRotY2[16] = new Keyframe(0, RPU.y);
            ksRotZ2[16] = new Keyframe(0, RPU.z);
            ksRotW2[16] = new Keyframe(0, RPU.w);
        }

        // In combine mode at time 0, index 16 instead gets RPD at p1pr[16], which is 0 here: the
        // same time and pose as key 0.
        if (CombineBeats.isCombine)
        {
            if (beginning == 0)
            {
                ksRotX2[16] = new Keyframe(p1pr[16], RPD.x);
                ksRotY2[16] = new Keyframe(p1pr[16], RPD.y);
                ksRotZ2[16] = new Keyframe(p1pr[16], RPD.z);
                ksRotW2[16] = new Keyframe(p1pr[16], RPD.w);
            }
        }

       

        // Down at time 0, matching the first Full hit passed 1.
        ksRotX2[0] = new Keyframe(p1pr[0], RPD.x);
        ksRotY2[0] = new Keyframe(p1pr[0], RPD.y);
        ksRotZ2[0] = new Keyframe(p1pr[0], RPD.z);
        ksRotW2[0] = new Keyframe(p1pr[0], RPD.w);

        ksRotX2[1] = new Keyframe(p1pr[1], RPU.x);
        ksRotY2[1] = new Keyframe(p1pr[1], RPU.y);
        ksRotZ2[1] = new Keyframe(p1pr[1], RPU.z);
        ksRotW2[1] = new Keyframe(p1pr[1], RPU.w);

        ksRotX2[2] = new Keyframe(p1pr[2], RPU.x);
        ksRotY2[2] = new Keyframe(p1pr[2], RPU.y);
        ksRotZ2[2] = new Keyframe(p1pr[2], RPU.z);
        ksRotW2[2] = new Keyframe(p1pr[2], RPU.w);

        ksRotX2[3] = new Keyframe(p1pr[3], RPD.x);
        ksRotY2[3] = new Keyframe(p1pr[3], RPD.y);
        ksRotZ2[3] = new Keyframe(p1pr[3], RPD.z);
        ksRotW2[3] = new Keyframe(p1pr[3], RPD.w);

        ksRotX2[4] = new Keyframe(p1pr[4], RPU.x);
        ksRotY2[4] = new Keyframe(p1pr[4], RPU.y);
        ksRotZ2[4] = new Keyframe(p1pr[4], RPU.z);
        ksRotW2[4] = new Keyframe(p1pr[4], RPU.w);

        ksRotX2[5] = new Keyframe(p1pr[5], RPU.x);
        ksRotY2[5] = new Keyframe(p1pr[5], RPU.y);
        ksRotZ2[5] = new Keyframe(p1pr[5], RPU.z);
        ksRotW2[5] = new Keyframe(p1pr[5], RPU.w);

        ksRotX2[6] = new Keyframe(p1pr[6], RPD.x);
        ksRotY2[6] = new Keyframe(p1pr[6], RPD.y);
        ksRotZ2[6] = new Keyframe(p1pr[6], RPD.z);
        ksRotW2[6] = new Keyframe(p1pr[6], RPD.w);

        ksRotX2[7] = new Keyframe(p1pr[7], RPU.x);
        ksRotY2[7] = new Keyframe(p1pr[7], RPU.y);
        ksRotZ2[7] = new Keyframe(p1pr[7], RPU.z);
        ksRotW2[7] = new Keyframe(p1pr[7], RPU.w);

        ksRotX2[8] = new Keyframe(p1pr[8], RPU.x);
        ksRotY2[8] = new Keyframe(p1pr[8], RPU.y);
        ksRotZ2[8] = new Keyframe(p1pr[8], RPU.z);
        ksRotW2[8] = new Keyframe(p1pr[8], RPU.w);

        ksRotX2[9] = new Keyframe(p1pr[9], RPD.x);
        ksRotY2[9] = new Keyframe(p1pr[9], RPD.y);
        ksRotZ2[9] = new Keyframe(p1pr[9], RPD.z);
        ksRotW2[9] = new Keyframe(p1pr[9], RPD.w);

        ksRotX2[10] = new Keyframe(p1pr[10], RPU.x);
        ksRotY2[10] = new Keyframe(p1pr[10], RPU.y);
        ksRotZ2[10] = new Keyframe(p1pr[10], RPU.z);
        ksRotW2[10] = new Keyframe(p1pr[10], RPU.w);

        ksRotX2[11] = new Keyframe(p1pr[11], RPU.x);
        ksRotY2[11] = new Keyframe(p1pr[11], RPU.y);
        ksRotZ2[11] = new Keyframe(p1pr[11], RPU.z);
        ksRotW2[11] = new Keyframe(p1pr[11], RPU.w);

        ksRotX2[12] = new Keyframe(p1pr[12], RPD.x);
        ksRotY2[12] = new Keyframe(p1pr[12], RPD.y);
        ksRotZ2[12] = new Keyframe(p1pr[12], RPD.z);
        ksRotW2[12] = new Keyframe(p1pr[12], RPD.w);

        ksRotX2[13] = new Keyframe(p1pr[13], RPU.x);
        ksRotY2[13] = new Keyframe(p1pr[13], RPU.y);
        ksRotZ2[13] = new Keyframe(p1pr[13], RPU.z);
        ksRotW2[13] = new Keyframe(p1pr[13], RPU.w);


        // Up key at 1.45 so the last move, into the final pose at 1.5, lasts 0.05.
        ksRotX2[14] = new Keyframe(p1pr[14], RPU.x);
            ksRotY2[14] = new Keyframe(p1pr[14], RPU.y);
            ksRotZ2[14] = new Keyframe(p1pr[14], RPU.z);
            ksRotW2[14] = new Keyframe(p1pr[14], RPU.w);

        // Final pose at 1.5 follows CombineBeats.kdR in combine mode. In standalone mode the check
        // below overwrites it with RPD either way.
        if (CombineBeats.kdR)
        {
            ksRotX2[15] = new Keyframe(p1pr[15], RPD.x);
            ksRotY2[15] = new Keyframe(p1pr[15], RPD.y);
            ksRotZ2[15] = new Keyframe(p1pr[15], RPD.z);
            ksRotW2[15] = new Keyframe(p1pr[15], RPD.w);
        }
        else
        {
            ksRotX2[15] = new Keyframe(p1pr[15], RPU.x);
            ksRotY2[15] = new Keyframe(p1pr[15], RPU.y);
            ksRotZ2[15] = new Keyframe(p1pr[15], RPU.z);
            ksRotW2[15] = new Keyframe(p1pr[15], RPU.w);
        }

        

            // Standalone patterns always end the right pedal down, regardless of kdR.
            if (!CombineBeats.isCombine)
            {
                ksRotX2[15] = new Keyframe(p1pr[15], RPD.x);
                ksRotY2[15] = new Keyframe(p1pr[15], RPD.y);
                ksRotZ2[15] = new Keyframe(p1pr[15], RPD.z);
                ksRotW2[15] = new Keyframe(p1pr[15], RPD.w);
            }

        // Pedal rotation is handed over as x,y and z,w, the same split as the sticks.
        animControl.AssignKickRP1(ksRotX2, ksRotY2);
        animControl.AssignKickRP2(ksRotZ2, ksRotW2);



            //---------------------------------------------------------------------------------------------------------------------
            //---------------------------------------------------------------------------------------------------------------------
            //---------------------------------------------------------------------------------------------------------------------
            //---------------------------------------------------------------------------------------------------------------------
            //                        RIGHT SANDAL CODE
            //---------------------------------------------------------------------------------------------------------------------
            //---------------------------------------------------------------------------------------------------------------------
            //---------------------------------------------------------------------------------------------------------------------



            if (CombineBeats.isCombine)
            {
                // Uses the right pedal's times with RBD/RBU in the same down/up order, so both
                // parts move in step. It must stay after the pedal block, since p1pr is shifted
                // there and is not shifted again here.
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
     
         

           

            // A later start holds RBU from time 0, mirroring the pedal's RPU key at index 16.
            if (beginning != 0)
            {
                ksRotX3[16] = new Keyframe(0, RBU.x);
                ksRotY3[16] = new Keyframe(0, RBU.y);
                ksRotZ3[16] = new Keyframe(0, RBU.z);
                ksRotW3[16] = new Keyframe(0, RBU.w);
            }
            if (CombineBeats.isCombine)
            {
                if (beginning == 0)
                {
                    // At time 0 in combine mode p1pr[16] is 0, so this key shares time 0 and the
                    // RBD pose with key 0.
                    ksRotX3[16] = new Keyframe(p1pr[16], RBD.x);
                    ksRotY3[16] = new Keyframe(p1pr[16], RBD.y);
                    ksRotZ3[16] = new Keyframe(p1pr[16], RBD.z);
                    ksRotW3[16] = new Keyframe(p1pr[16], RBD.w);
                }
            }

            // The down keys are at 0, 0.281, 0.562, 0.75 and 0.937 after the start, the same as
            // the pedal's.
            ksRotX3[0] = new Keyframe(p1pr[0], RBD.x);
            ksRotY3[0] = new Keyframe(p1pr[0], RBD.y);
            ksRotZ3[0] = new Keyframe(p1pr[0], RBD.z);
            ksRotW3[0] = new Keyframe(p1pr[0], RBD.w);

            ksRotX3[1] = new Keyframe(p1pr[1], RBU.x);
            ksRotY3[1] = new Keyframe(p1pr[1], RBU.y);
            ksRotZ3[1] = new Keyframe(p1pr[1], RBU.z);
            ksRotW3[1] = new Keyframe(p1pr[1], RBU.w);

            ksRotX3[2] = new Keyframe(p1pr[2], RBU.x);
            ksRotY3[2] = new Keyframe(p1pr[2], RBU.y);
            ksRotZ3[2] = new Keyframe(p1pr[2], RBU.z);
            ksRotW3[2] = new Keyframe(p1pr[2], RBU.w);

            ksRotX3[3] = new Keyframe(p1pr[3], RBD.x);
            ksRotY3[3] = new Keyframe(p1pr[3], RBD.y);
            ksRotZ3[3] = new Keyframe(p1pr[3], RBD.z);
            ksRotW3[3] = new Keyframe(p1pr[3], RBD.w);

            ksRotX3[4] = new Keyframe(p1pr[4], RBU.x);
            ksRotY3[4] = new Keyframe(p1pr[4], RBU.y);
            ksRotZ3[4] = new Keyframe(p1pr[4], RBU.z);
            ksRotW3[4] = new Keyframe(p1pr[4], RBU.w);

            ksRotX3[5] = new Keyframe(p1pr[5], RBU.x);
            ksRotY3[5] = new Keyframe(p1pr[5], RBU.y);
            ksRotZ3[5] = new Keyframe(p1pr[5], RBU.z);
            ksRotW3[5] = new Keyframe(p1pr[5], RBU.w);

            ksRotX3[6] = new Keyframe(p1pr[6], RBD.x);
            ksRotY3[6] = new Keyframe(p1pr[6], RBD.y);
            ksRotZ3[6] = new Keyframe(p1pr[6], RBD.z);
            ksRotW3[6] = new Keyframe(p1pr[6], RBD.w);

            ksRotX3[7] = new Keyframe(p1pr[7], RBU.x);
            ksRotY3[7] = new Keyframe(p1pr[7], RBU.y);
            ksRotZ3[7] = new Keyframe(p1pr[7], RBU.z);
            ksRotW3[7] = new Keyframe(p1pr[7], RBU.w);

            ksRotX3[8] = new Keyframe(p1pr[8], RBU.x);
            ksRotY3[8] = new Keyframe(p1pr[8], RBU.y);
            ksRotZ3[8] = new Keyframe(p1pr[8], RBU.z);
            ksRotW3[8] = new Keyframe(p1pr[8], RBU.w);

            ksRotX3[9] = new Keyframe(p1pr[9], RBD.x);
            ksRotY3[9] = new Keyframe(p1pr[9], RBD.y);
            ksRotZ3[9] = new Keyframe(p1pr[9], RBD.z);
            ksRotW3[9] = new Keyframe(p1pr[9], RBD.w);

            ksRotX3[10] = new Keyframe(p1pr[10], RBU.x);
            ksRotY3[10] = new Keyframe(p1pr[10], RBU.y);
            ksRotZ3[10] = new Keyframe(p1pr[10], RBU.z);
            ksRotW3[10] = new Keyframe(p1pr[10], RBU.w);

            ksRotX3[11] = new Keyframe(p1pr[11], RBU.x);
            ksRotY3[11] = new Keyframe(p1pr[11], RBU.y);
            ksRotZ3[11] = new Keyframe(p1pr[11], RBU.z);
            ksRotW3[11] = new Keyframe(p1pr[11], RBU.w);

            ksRotX3[12] = new Keyframe(p1pr[12], RBD.x);
            ksRotY3[12] = new Keyframe(p1pr[12], RBD.y);
            ksRotZ3[12] = new Keyframe(p1pr[12], RBD.z);
            ksRotW3[12] = new Keyframe(p1pr[12], RBD.w);

            ksRotX3[13] = new Keyframe(p1pr[13], RBU.x);
            ksRotY3[13] = new Keyframe(p1pr[13], RBU.y);
            ksRotZ3[13] = new Keyframe(p1pr[13], RBU.z);
            ksRotW3[13] = new Keyframe(p1pr[13], RBU.w);

            ksRotX3[14] = new Keyframe(p1pr[14], RBU.x);
            ksRotY3[14] = new Keyframe(p1pr[14], RBU.y);
            ksRotZ3[14] = new Keyframe(p1pr[14], RBU.z);
            ksRotW3[14] = new Keyframe(p1pr[14], RBU.w);

        // Same kdR choice as the pedal, so both right parts end in matching poses.
        if (CombineBeats.kdR)
        {
            ksRotX3[15] = new Keyframe(p1pr[15], RBD.x);
            ksRotY3[15] = new Keyframe(p1pr[15], RBD.y);
            ksRotZ3[15] = new Keyframe(p1pr[15], RBD.z);
            ksRotW3[15] = new Keyframe(p1pr[15], RBD.w);
        }
        else
        {
            ksRotX3[15] = new Keyframe(p1pr[15], RBU.x);
            ksRotY3[15] = new Keyframe(p1pr[15], RBU.y);
            ksRotZ3[15] = new Keyframe(p1pr[15], RBU.z);
            ksRotW3[15] = new Keyframe(p1pr[15], RBU.w);
        }

            // Standalone override to RBD, as for RPD on the pedal.
            if (!CombineBeats.isCombine)
            {
                ksRotX3[15] = new Keyframe(p1pr[15], RBD.x);
                ksRotY3[15] = new Keyframe(p1pr[15], RBD.y);
                ksRotZ3[15] = new Keyframe(p1pr[15], RBD.z);
                ksRotW3[15] = new Keyframe(p1pr[15], RBD.w);
            }

        // Handed over as x,y and z,w, the same split as the pedal.
        animControl.AssignKickRB1(ksRotX3, ksRotY3);
        animControl.AssignKickRB2(ksRotZ3, ksRotW3);
        


        //---------------------------------------------------------------------------------------------------------------------
        //---------------------------------------------------------------------------------------------------------------------
        //---------------------------------------------------------------------------------------------------------------------
        //---------------------------------------------------------------------------------------------------------------------
        //                        LEFT PEDAL
        //---------------------------------------------------------------------------------------------------------------------
        //---------------------------------------------------------------------------------------------------------------------
        //---------------------------------------------------------------------------------------------------------------------



        if (CombineBeats.isCombine)
        {
            // Keys 0 to 11 in both modes, plus index 12 in combine mode.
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
        

        // Left-pedal key times from 0.418: down (LPD) at 0.468, 0.843 and 1.031, the Full hits
        // passed 0.6, each 0.05 after an LPU key and followed by LPU 0.07 later. With the right
        // pedal taking the hits passed 1, the two pedals split Full's eight main-track hits. Index
        // 11 is the end at 1.5 and index 12 beginning times totalToCombine.
        float[] p0pr = new float[13];

        p0pr[0] = 0f;
        // 0.418 is fixed rather than derived from p0pr[0]; the later times are built from this
        // value.
        p0pr[1] = 0.418f;
        p0pr[2] = p0pr[1] + 0.05f;
        p0pr[3] = p0pr[1] + 0.12f;
        p0pr[4] = p0pr[1] + 0.375f;
        p0pr[5] = p0pr[1] + 0.425f;

        p0pr[6] = p0pr[1] + 0.495f;
        p0pr[7] = p0pr[1] + 0.563f;
        p0pr[8] = p0pr[1] + 0.613f;
        p0pr[9] = p0pr[1] + 0.683f;

        p0pr[10] = p0pr[1] + 0.753f;
        p0pr[11] = 1.5f;
        p0pr[12] = beginning * CombineBeats.totalToCombine;
        

        // Shifts indices 0 to 11, then holds LPU from time 0 through index 12.
        if (beginning != 0)
        {
            for (int i = 0; i < p0pr.Length - 1; i++)
            {
                p0pr[i] = p0pr[i] + beginning;
            }

            ksRotX4[12] = new Keyframe(0, LPU.x);
            ksRotY4[12] = new Keyframe(0, LPU.y);
            ksRotZ4[12] = new Keyframe(0, LPU.z);
            ksRotW4[12] = new Keyframe(0, LPU.w);
        }
        // With beginning 0, p0pr[12] is 0, so this key shares time 0 and the LPU pose with key 0.
        if (CombineBeats.isCombine)
        {
            if (beginning == 0)
            {
                ksRotX4[12] = new Keyframe(p0pr[12], LPU.x);
                ksRotY4[12] = new Keyframe(p0pr[12], LPU.y);
                ksRotZ4[12] = new Keyframe(p0pr[12], LPU.z);
                ksRotW4[12] = new Keyframe(p0pr[12], LPU.w);
            }
        }

        // Keys 0 and 1 both hold LPU, so the pedal stays up from the start until 0.418.
        ksRotX4[0] = new Keyframe(p0pr[0], LPU.x);
        ksRotY4[0] = new Keyframe(p0pr[0], LPU.y);
        ksRotZ4[0] = new Keyframe(p0pr[0], LPU.z);
        ksRotW4[0] = new Keyframe(p0pr[0], LPU.w);

        ksRotX4[1] = new Keyframe(p0pr[1], LPU.x);
        ksRotY4[1] = new Keyframe(p0pr[1], LPU.y);
        ksRotZ4[1] = new Keyframe(p0pr[1], LPU.z);
        ksRotW4[1] = new Keyframe(p0pr[1], LPU.w);

        // First down at 0.468, the first of Full's hits passed 0.6.
        ksRotX4[2] = new Keyframe(p0pr[2], LPD.x);
        ksRotY4[2] = new Keyframe(p0pr[2], LPD.y);
        ksRotZ4[2] = new Keyframe(p0pr[2], LPD.z);
        ksRotW4[2] = new Keyframe(p0pr[2], LPD.w);

        ksRotX4[3] = new Keyframe(p0pr[3], LPU.x);
        ksRotY4[3] = new Keyframe(p0pr[3], LPU.y);
        ksRotZ4[3] = new Keyframe(p0pr[3], LPU.z);
        ksRotW4[3] = new Keyframe(p0pr[3], LPU.w);

        ksRotX4[4] = new Keyframe(p0pr[4], LPU.x);
        ksRotY4[4] = new Keyframe(p0pr[4], LPU.y);
        ksRotZ4[4] = new Keyframe(p0pr[4], LPU.z);
        ksRotW4[4] = new Keyframe(p0pr[4], LPU.w);

        ksRotX4[5] = new Keyframe(p0pr[5], LPD.x);
        ksRotY4[5] = new Keyframe(p0pr[5], LPD.y);
        ksRotZ4[5] = new Keyframe(p0pr[5], LPD.z);
        ksRotW4[5] = new Keyframe(p0pr[5], LPD.w);

        ksRotX4[6] = new Keyframe(p0pr[6], LPU.x);
        ksRotY4[6] = new Keyframe(p0pr[6], LPU.y);
        ksRotZ4[6] = new Keyframe(p0pr[6], LPU.z);
        ksRotW4[6] = new Keyframe(p0pr[6], LPU.w);



        ksRotX4[7] = new Keyframe(p0pr[7], LPU.x);
        ksRotY4[7] = new Keyframe(p0pr[7], LPU.y);
        ksRotZ4[7] = new Keyframe(p0pr[7], LPU.z);
        ksRotW4[7] = new Keyframe(p0pr[7], LPU.w);

        ksRotX4[8] = new Keyframe(p0pr[8], LPD.x);
        ksRotY4[8] = new Keyframe(p0pr[8], LPD.y);
        ksRotZ4[8] = new Keyframe(p0pr[8], LPD.z);
        ksRotW4[8] = new Keyframe(p0pr[8], LPD.w);

        ksRotX4[9] = new Keyframe(p0pr[9], LPU.x);
        ksRotY4[9] = new Keyframe(p0pr[9], LPU.y);
        ksRotZ4[9] = new Keyframe(p0pr[9], LPU.z);
        ksRotW4[9] = new Keyframe(p0pr[9], LPU.w);

        ksRotX4[10] = new Keyframe(p0pr[10], LPU.x);
        ksRotY4[10] = new Keyframe(p0pr[10], LPU.y);
        ksRotZ4[10] = new Keyframe(p0pr[10], LPU.z);
        ksRotW4[10] = new Keyframe(p0pr[10], LPU.w);

        // The final pose at 1.5 follows CombineBeats.kdL. Unlike the right pedal there is no
        // standalone override, so kdL decides it in both modes.
        if (CombineBeats.kdL)
        {
            ksRotX4[11] = new Keyframe(p0pr[11], LPD.x);
            ksRotY4[11] = new Keyframe(p0pr[11], LPD.y);
            ksRotZ4[11] = new Keyframe(p0pr[11], LPD.z);
            ksRotW4[11] = new Keyframe(p0pr[11], LPD.w);
        }
        else
        {
            ksRotX4[11] = new Keyframe(p0pr[11], LPU.x);
            ksRotY4[11] = new Keyframe(p0pr[11], LPU.y);
            ksRotZ4[11] = new Keyframe(p0pr[11], LPU.z);
            ksRotW4[11] = new Keyframe(p0pr[11], LPU.w);
        }

        // Handed over as x,y and z,w, the same split as the right pedal.
        animControl.AssignKickLP1(ksRotX4, ksRotY4);
        animControl.AssignKickLP2(ksRotZ4, ksRotW4);
        

        //---------------------------------------------------------------------------------------------------------------------
        //---------------------------------------------------------------------------------------------------------------------
        //---------------------------------------------------------------------------------------------------------------------
        //---------------------------------------------------------------------------------------------------------------------
        //                        LEFT SANDAL
        //---------------------------------------------------------------------------------------------------------------------
        //---------------------------------------------------------------------------------------------------------------------
        //---------------------------------------------------------------------------------------------------------------------

        if (CombineBeats.isCombine)
        {
            // Uses the left pedal's p0pr times with LBU/LBD in the same pattern. p0pr is used as
            // already shifted above, so this block must stay after the left pedal's shift loop.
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
      

        if (beginning != 0)
        {
            // A later start holds LBU from time 0, the same as the left pedal's key at index 12.
            ksRotX5[12] = new Keyframe(0, LBU.x);
            ksRotY5[12] = new Keyframe(0, LBU.y);
            ksRotZ5[12] = new Keyframe(0, LBU.z);
            ksRotW5[12] = new Keyframe(0, LBU.w);
        }

        if (CombineBeats.isCombine)
        {
            if (beginning == 0)
            {
                // At time 0 in combine mode, p0pr[12] is 0, so this matches key 0's time and pose.
                ksRotX5[12] = new Keyframe(p0pr[12], LBU.x);
                ksRotY5[12] = new Keyframe(p0pr[12], LBU.y);
                ksRotZ5[12] = new Keyframe(p0pr[12], LBU.z);
                ksRotW5[12] = new Keyframe(p0pr[12], LBU.w);
            }
        }

        // Keys 0 and 1 both hold LBU until 0.418, as on the left pedal.
        ksRotX5[0] = new Keyframe(p0pr[0], LBU.x);
        ksRotY5[0] = new Keyframe(p0pr[0], LBU.y);
        ksRotZ5[0] = new Keyframe(p0pr[0], LBU.z);
        ksRotW5[0] = new Keyframe(p0pr[0], LBU.w);

        ksRotX5[1] = new Keyframe(p0pr[1], LBU.x);
        ksRotY5[1] = new Keyframe(p0pr[1], LBU.y);
        ksRotZ5[1] = new Keyframe(p0pr[1], LBU.z);
        ksRotW5[1] = new Keyframe(p0pr[1], LBU.w);

        ksRotX5[2] = new Keyframe(p0pr[2], LBD.x);
        ksRotY5[2] = new Keyframe(p0pr[2], LBD.y);
        ksRotZ5[2] = new Keyframe(p0pr[2], LBD.z);
        ksRotW5[2] = new Keyframe(p0pr[2], LBD.w);

        ksRotX5[3] = new Keyframe(p0pr[3], LBU.x);
        ksRotY5[3] = new Keyframe(p0pr[3], LBU.y);
        ksRotZ5[3] = new Keyframe(p0pr[3], LBU.z);
        ksRotW5[3] = new Keyframe(p0pr[3], LBU.w);

        ksRotX5[4] = new Keyframe(p0pr[4], LBU.x);
        ksRotY5[4] = new Keyframe(p0pr[4], LBU.y);
        ksRotZ5[4] = new Keyframe(p0pr[4], LBU.z);
        ksRotW5[4] = new Keyframe(p0pr[4], LBU.w);

        ksRotX5[5] = new Keyframe(p0pr[5], LBD.x);
        ksRotY5[5] = new Keyframe(p0pr[5], LBD.y);
        ksRotZ5[5] = new Keyframe(p0pr[5], LBD.z);
        ksRotW5[5] = new Keyframe(p0pr[5], LBD.w);

        ksRotX5[6] = new Keyframe(p0pr[6], LBU.x);
        ksRotY5[6] = new Keyframe(p0pr[6], LBU.y);
        ksRotZ5[6] = new Keyframe(p0pr[6], LBU.z);
        ksRotW5[6] = new Keyframe(p0pr[6], LBU.w);
        

        ksRotX5[7] = new Keyframe(p0pr[7], LBU.x);
        ksRotY5[7] = new Keyframe(p0pr[7], LBU.y);
        ksRotZ5[7] = new Keyframe(p0pr[7], LBU.z);
        ksRotW5[7] = new Keyframe(p0pr[7], LBU.w);

        ksRotX5[8] = new Keyframe(p0pr[8], LBD.x);
        ksRotY5[8] = new Keyframe(p0pr[8], LBD.y);
        ksRotZ5[8] = new Keyframe(p0pr[8], LBD.z);
        ksRotW5[8] = new Keyframe(p0pr[8], LBD.w);

        ksRotX5[9] = new Keyframe(p0pr[9], LBU.x);
        ksRotY5[9] = new Keyframe(p0pr[9], LBU.y);
        ksRotZ5[9] = new Keyframe(p0pr[9], LBU.z);
        ksRotW5[9] = new Keyframe(p0pr[9], LBU.w);

        ksRotX5[10] = new Keyframe(p0pr[10], LBU.x);
        ksRotY5[10] = new Keyframe(p0pr[10], LBU.y);
        ksRotZ5[10] = new Keyframe(p0pr[10], LBU.z);
        ksRotW5[10] = new Keyframe(p0pr[10], LBU.w);

        // Same kdL choice as the left pedal, so both left parts end in matching poses.
        if (CombineBeats.kdL)
        {
            ksRotX5[11] = new Keyframe(p0pr[11], LBD.x);
            ksRotY5[11] = new Keyframe(p0pr[11], LBD.y);
            ksRotZ5[11] = new Keyframe(p0pr[11], LBD.z);
            ksRotW5[11] = new Keyframe(p0pr[11], LBD.w);
        }
        else
        {
            ksRotX5[11] = new Keyframe(p0pr[11], LBU.x);
            ksRotY5[11] = new Keyframe(p0pr[11], LBU.y);
            ksRotZ5[11] = new Keyframe(p0pr[11], LBU.z);
            ksRotW5[11] = new Keyframe(p0pr[11], LBU.w);
        }

        // Handed over as x,y and z,w, the same split as the left pedal.
        animControl.AssignKickLB1(ksRotX5, ksRotY5);
        animControl.AssignKickLB2(ksRotZ5, ksRotW5);

        // Written only after all four pedal parts have read kdR and kdL, so this pattern's final
        // poses use the values found on entry. From here on, CombineBeats holds kdR true and kdL
        // false.
        CombineBeats.kdR = true;
        CombineBeats.kdL = false;

        // Called last, once every Assign call above has supplied its curves or key arrays.
        animControl.AnimInfoReceived();
    }





    /// <summary>
    /// Places the audio hits for the base timing: eight on the main track, two on track A and four
    /// on track B. All are offset by CombineBeats.timeBeinningF, the same start the animation uses,
    /// and they are the times the kick, snare and hi-hat curves in Start peak at.
    /// </summary>
    void Full()
    {
        
        // PCMAll is pointed at PCMBuffer before any composite call here; Third and Half point it
        // at PCMBuffer2 and PCMBuffer3 in the same way, so each method's composite calls follow
        // its own assignment.
        SSref.PCMAll = SSref.PCMBuffer;

        float[] pointsFull = new float[8];

        pointsFull[0] = 0f;
        pointsFull[1] = pointsFull[0] + 0.281f;
        pointsFull[2] = pointsFull[0] + 0.468f;
        pointsFull[3] = pointsFull[0] + 0.562f;
        pointsFull[4] = pointsFull[0] + 0.75f;
        pointsFull[5] = pointsFull[0] + 0.843f;
        pointsFull[6] = pointsFull[0] + 0.937f;
        pointsFull[7] = pointsFull[0] + 1.031f;

        float beginning;
        beginning = CombineBeats.timeBeinningF;


        // Shifts all eight times; the loop runs over the full Length, since there are no unshifted
        // extra entries here.
        if (beginning != 0)
        {
            for (int i = 0; i < pointsFull.Length; i++)
            {
                pointsFull[i] = pointsFull[i] + beginning;
            }
        }

        // The second argument is 1 for the five hits the right pedal's down keys match and 0.6 for
        // the hits at 0.468, 0.843 and 1.031, which the left pedal animates.
        SSref.CompositeSampleOntoTrack(pointsFull[0], 1f);
        SSref.CompositeSampleOntoTrack(pointsFull[1], 1f);
        SSref.CompositeSampleOntoTrack(pointsFull[2], 0.6f);
        SSref.CompositeSampleOntoTrack(pointsFull[3], 1f);
        SSref.CompositeSampleOntoTrack(pointsFull[4], 1f);
        SSref.CompositeSampleOntoTrack(pointsFull[5], 0.6f);
        SSref.CompositeSampleOntoTrack(pointsFull[6], 1f);
        SSref.CompositeSampleOntoTrack(pointsFull[7], 0.6f);

        float[] pointsFullA = new float[2];


        // 0.375 and 0.375 + 0.75 = 1.125, the two snare hit times.
        pointsFullA[0] = 0.375f;
        pointsFullA[1] = pointsFullA[0] + 0.75f;

        if (beginning != 0)
        {
            for (int i = 0; i < pointsFullA.Length; i++)
            {
                pointsFullA[i] = pointsFullA[i] + beginning;
            }
        }

        // Both track A hits are passed 1.
        SSref.CompositeSampleOntoTrackA(pointsFullA[0], 1f);
        SSref.CompositeSampleOntoTrackA(pointsFullA[1], 1f);

        float[] pointsFullB = new float[4];
        

        // 0, 0.375, 0.75 and 0.125 + 1 = 1.125, the hi-hat hit times, each passed 0.7.
        pointsFullB[0] = 0f;
        pointsFullB[1] = pointsFullB[0] + 0.375f;
        pointsFullB[2] = pointsFullB[0] + 0.75f;
        pointsFullB[3] = pointsFullB[0] + 0.125f + 1f;

        if (beginning != 0)
        {
            for (int i = 0; i < pointsFullB.Length; i++)
            {
                pointsFullB[i] = pointsFullB[i] + beginning;
            }
        }

        SSref.CompositeSampleOntoTrackB(pointsFullB[0], 0.7f);
        SSref.CompositeSampleOntoTrackB(pointsFullB[1], 0.7f);
        SSref.CompositeSampleOntoTrackB(pointsFullB[2], 0.7f);
        SSref.CompositeSampleOntoTrackB(pointsFullB[3], 0.7f);

        
    }

    /// <summary>
    /// Same hit layout and second arguments as Full, with every time multiplied by 4/3 and rounded,
    /// starting from CombineBeats.timeBeinningT. For example, Full's 0.281 becomes 0.375, 0.75
    /// becomes 1 and 1.031 becomes 1.375. Start builds no animation keys for these times.
    /// </summary>
    void Third()
    {
        // Reassigns PCMAll before the Track2 composite calls, after Half has used PCMBuffer3.
        SSref.PCMAll = SSref.PCMBuffer2;
        

        float beginning;
        // Uses its own start offset, not timeBeinningF, so these hits can begin at a different
        // time from Full's.
        beginning = CombineBeats.timeBeinningT;


        float[] pointsThird = new float[8];

        pointsThird[0] = 0f;
        pointsThird[1] = pointsThird[0] + 0.25f + 0.125f; //0.375f
        pointsThird[2] = pointsThird[0] + 0.25f + 0.375f; //0.625f
        pointsThird[3] = pointsThird[0] + 0.25f + 0.5f; //0.75f
        pointsThird[4] = pointsThird[0] + 0.25f + 0.75f; //1f
        pointsThird[5] = pointsThird[0] + 0.25f + 0.875f; //1.125f
        pointsThird[6] = pointsThird[0] + 0.25f + 1f; //1.25f
        pointsThird[7] = pointsThird[0] + 0.25f + 1.125f; //1.375f

        if (beginning != 0)
        {
            for (int i = 0; i < pointsThird.Length; i++)
            {
                pointsThird[i] = pointsThird[i] + beginning;
            }
        }

        // The 1, 1, 0.6 pattern of second arguments lines up with Full's, so each scaled hit keeps
        // its counterpart's value.
        SSref.CompositeSampleOntoTrack2(pointsThird[0], 1f);
        SSref.CompositeSampleOntoTrack2(pointsThird[1], 1f);
        SSref.CompositeSampleOntoTrack2(pointsThird[2], 0.6f);
        SSref.CompositeSampleOntoTrack2(pointsThird[3], 1f);
        SSref.CompositeSampleOntoTrack2(pointsThird[4], 1f);
        SSref.CompositeSampleOntoTrack2(pointsThird[5], 0.6f);
        SSref.CompositeSampleOntoTrack2(pointsThird[6], 1f);
        SSref.CompositeSampleOntoTrack2(pointsThird[7], 0.6f);

        float[] pointsThirdA = new float[2];


        // 0.5 and 0.5 + 1 = 1.5, Full's 0.375 and 1.125 times 4/3.
        pointsThirdA[0] = 0.5f;
        pointsThirdA[1] = pointsThirdA[0] + 2 * 0.5f;


        if (beginning != 0)
        {
            for (int i = 0; i < pointsThirdA.Length; i++)
            {
                pointsThirdA[i] = pointsThirdA[i] + beginning;
            }
        }

        SSref.CompositeSampleOntoTrack2A(pointsThirdA[0], 1f);
        SSref.CompositeSampleOntoTrack2A(pointsThirdA[1], 1f);

        float[] pointsThirdB = new float[4];

        // 0, 0.5, 1 and 1.5, Full's track B times multiplied by 4/3.
        pointsThirdB[0] = 0f;
        pointsThirdB[1] = pointsThirdB[0] + 0.5f;
        pointsThirdB[2] = pointsThirdB[0] + 2 * 0.5f;
        pointsThirdB[3] = pointsThirdB[0] + 3 * 0.5f;

        if (beginning != 0)
        {
            for (int i = 0; i < pointsThirdB.Length; i++)
            {
                pointsThirdB[i] = pointsThirdB[i] + beginning;
            }
        }

        SSref.CompositeSampleOntoTrack2B(pointsThirdB[0], 0.7f);
        SSref.CompositeSampleOntoTrack2B(pointsThirdB[1], 0.7f);
        SSref.CompositeSampleOntoTrack2B(pointsThirdB[2], 0.7f);
        SSref.CompositeSampleOntoTrack2B(pointsThirdB[3], 0.7f);

    }

    /// <summary>
    /// Same layout and second arguments as Full with every time doubled and rounded, starting from
    /// CombineBeats.timeBeinningH. For example, 0.281 becomes 0.562 and 1.031 becomes 2.062. Called
    /// from Start between Full and Third, it also schedules Assign.
    /// </summary>
    void Half()
    {
        // Reassigns PCMAll before the Track3 composite calls, replacing Full's PCMBuffer.
        SSref.PCMAll = SSref.PCMBuffer3;

        float[] pointsHalf = new float[8];
        float beginning;
        // Own start offset, separate from Full's timeBeinningF and Third's timeBeinningT.
        beginning = CombineBeats.timeBeinningH;

        pointsHalf[0] = 0f;
        // 0.5 + 0.062 = 0.562, twice Full's 0.281; the rest follow the same way, up to 0.75 +
        // 1.312 = 2.062.
        pointsHalf[1] = pointsHalf[0] + 0.5f + 0.062f;
        pointsHalf[2] = pointsHalf[0] + 0.5f + 0.437f;
        pointsHalf[3] = pointsHalf[0] + 0.5f + 0.625f;
        pointsHalf[4] = pointsHalf[0] + 0.75f + 0.75f;
        pointsHalf[5] = pointsHalf[0] + 0.75f + 0.937f;
        pointsHalf[6] = pointsHalf[0] + 0.75f + 1.125f;
        pointsHalf[7] = pointsHalf[0] + 0.75f + 1.312f;

        if (beginning != 0)
        {
            for (int i = 0; i < pointsHalf.Length; i++)
            {
                pointsHalf[i] = pointsHalf[i] + beginning;
            }
        }


        // Second arguments repeat Full's 1, 1, 0.6 pattern hit for hit.
        SSref.CompositeSampleOntoTrack3(pointsHalf[0], 1f);
        SSref.CompositeSampleOntoTrack3(pointsHalf[1], 1f);
        SSref.CompositeSampleOntoTrack3(pointsHalf[2], 0.6f);
        SSref.CompositeSampleOntoTrack3(pointsHalf[3], 1f);
        SSref.CompositeSampleOntoTrack3(pointsHalf[4], 1f);
        SSref.CompositeSampleOntoTrack3(pointsHalf[5], 0.6f);
        SSref.CompositeSampleOntoTrack3(pointsHalf[6], 1f);
        SSref.CompositeSampleOntoTrack3(pointsHalf[7], 0.6f);

        float[] pointsHalfA = new float[2];


        // 0.75 and 0.75 + 1.5 = 2.25, twice Full's 0.375 and 1.125.
        pointsHalfA[0] = 0f + 0.75f;
        pointsHalfA[1] = pointsHalfA[0] + 0.75f + 0.75f;

        if (beginning != 0)
        {
            for (int i = 0; i < pointsHalfA.Length; i++)
            {
                pointsHalfA[i] = pointsHalfA[i] + beginning;
            }
        }

        SSref.CompositeSampleOntoTrack3A(pointsHalfA[0], 1f);
        SSref.CompositeSampleOntoTrack3A(pointsHalfA[1], 1f);


        float[] pointsHalfB = new float[4];

        // 0, 0.75, 1.5 and 2.25, twice Full's track B times.
        pointsHalfB[0] = 0f;
        pointsHalfB[1] = pointsHalfB[0] + 0.5f + 0.25f;
        pointsHalfB[2] = pointsHalfB[0] + 0.375f + 1.125f;
        pointsHalfB[3] = pointsHalfB[0] + 0.75f + 1.5f;

        if (beginning != 0)
        {
            for (int i = 0; i < pointsHalfB.Length; i++)
            {
                pointsHalfB[i] = pointsHalfB[i] + beginning;
            }
        }

        SSref.CompositeSampleOntoTrack3B(pointsHalfB[0], 0.7f);
        SSref.CompositeSampleOntoTrack3B(pointsHalfB[1], 0.7f);
        SSref.CompositeSampleOntoTrack3B(pointsHalfB[2], 0.7f);
        SSref.CompositeSampleOntoTrack3B(pointsHalfB[3], 0.7f);

        // Invoke calls Assign by name after 0.05 s, so it runs only after Start has finished
        // building and sending the animation. Renaming Assign means changing this string as well,
        // since the compiler does not check it.
        Invoke("Assign", 0.05f);


    }

    /// <summary>
    /// Final hand-off after all audio is composited. A standalone pattern, which also called
    /// TrackDurAssign(0) in Awake, calls SSref.Assign(0); in combine mode animControl.AudioCreated
    /// is called instead.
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
