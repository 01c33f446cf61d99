/*
 * Composites kick, snare and hi-hat samples onto three sets of audio tracks at three time scales,
 * and builds the matching animation curves and keyframe arrays for the kick, snare, hi-hat, both
 * sticks and both kick pedals. Awake raises the shared animation flags, runs the base Set and,
 * when the pattern starts at time zero, copies the base start poses into the stick scripts and
 * ManagerN. Start composites audio through Full, Half and Third, then builds each curve or
 * keyframe set, shifts every pattern time by CombineBeats.timeBeinningF, hands each set to
 * animControl and ends with AnimInfoReceived. Static CombineBeats state chooses between the
 * standalone layout and the combined layout (isCombine) and supplies offsets, finishing poses and
 * the kdR flag, which Start resets at the end. Half schedules Assign 0.05 s later, and Assign
 * assigns track 0 or, in combined mode, notifies animControl.
 */
using System;

using UnityEngine;

/// <summary>
/// A MonoBehaviour-driven pattern whose audio hit times and animation key times are written as
/// parallel literal tables; the kick, snare and hi-hat curve rises sit on the same times Full uses
/// for its samples, so a changed time must be changed in both places.
/// </summary>
public class SuddenChange : BaseFillsNew {

    /// <summary>
    /// Receiver for every curve and keyframe array built in Start, and for the AnimInfoReceived and
    /// AudioCreated notifications; it must be assigned before Start runs or the first Assign call
    /// throws.
    /// </summary>
    public AnimationControl animControl;

    /// <summary>
    /// Kick pair: curve steps between 0 and 1, while curve90 uses the same key times but steps
    /// between 0 and z; both are passed together to AssignKick.
    /// </summary>
    AnimationCurve curve = new AnimationCurve ();
    AnimationCurve curve90 = new AnimationCurve ();

    /// <summary>
    /// Snare pair: curve1 steps between 0 and 1, curve10 between 0 and x, on identical key times.
    /// </summary>
    AnimationCurve curve1 = new AnimationCurve ();
    AnimationCurve curve10 = new AnimationCurve ();

    /// <summary>
    /// Hi-hat pair: curve2 steps between 0 and 1, curve20 between 0 and x, on identical key times.
    /// </summary>
    AnimationCurve curve2 = new AnimationCurve ();
    AnimationCurve curve20 = new AnimationCurve ();

    /// <summary>
    /// Peak value written into curve90 in place of the 1 used by the kick's main curve.
    /// </summary>
    float z = 0.04f;
    /// <summary>
    /// Peak value shared by curve10 and curve20 in place of the 1 used by the snare and hi-hat main
    /// curves.
    /// </summary>
    float x = 0.05f;

    /// <summary>
    /// Unity calls Awake before Start, so the flags and the start poses copied here are in place
    /// before Start builds keyframes from the same base fields.
    /// </summary>
    void Awake()
    {
        // The track duration is only assigned for a standalone pattern; in combined mode this call
        // is left to other code.
        if (!CombineBeats.isCombine)
        {
            SSref.TrackDurAssign(0);
        }

        // These static flags mark every drum and stick animation as in use; they are only ever set
        // to true here, never cleared.
        KickAnim.isKick = true;
        SnareAnim.isSnare = true;
        HihatAnim.isHihat = true;
        RightStickAnimationScript.isRstickUsed = true;
        LeftStickAnimationScript.isLstickUsed = true;
        KickThreeDAnimL.isKickL = true;
        KickThreeDAnimR.isKickR = true;

        // Set runs before the base fields spl, srl, hpr, hrur, LPU, LBU, RPU and RBU are read
        // below, so the copy picks up whatever Set leaves in them.
        Set();

        // Start poses are only published when the pattern has no time offset; with a non-zero
        // timeBeinningF the poses already held by the stick scripts and ManagerN are kept.
        if (CombineBeats.timeBeinningF == 0f)
        {
        LeftStickAnimationScript.LSstartingPos = spl;
        LeftStickAnimationScript.LSstartingRot = srl;

        RightStickAnimationScript.RSstartingPos = hpr;
        RightStickAnimationScript.RSstartingRot = hrur;

        // The pedal start rotations go to ManagerN as two pairs: LPU and LBU for the left side,
        // RPU and RBU for the right.
        ManagerN.kpLStartRot = LPU;
        ManagerN.kbLStartRot = LBU;

        ManagerN.kpRStartRot=RPU;
        ManagerN.kbRStartRot=RBU;
        }
    }

	// Use this for initialization
	void Start () {

     // Start works in two stages: the three audio builders run first (Half also schedules Assign
     // 0.05 s later), then every animation curve and keyframe array is built and handed to
     // animControl, ending with AnimInfoReceived; Assign therefore always runs after
     // AnimInfoReceived.
     Full();
     Half();
     Third();

        // Offset in seconds added to every pattern time below; zero means the pattern starts at
        // the beginning and no padding keys are added.
        float constantBeat = CombineBeats.timeBeinningF;

        // Layout: indices 0 to 55 are fourteen groups of four kick key times, 56 is the combined
        // end time and 57 is the time just before the shifted pattern starts.
        float[] keyValues = new float[58];
        // Each group starts on a kick hit of Full: indices 0, 4, 8 and so on hold 0, 0.093, 0.187,
        // 0.281, 0.421, 0.468, 0.562, 0.656, 0.75, 0.843, 0.937, 1.031, 1.218 and 1.312, the same
        // times as Full's kick positions.
        keyValues[0] = 0;
        keyValues[1] = 0.02f;
        keyValues[2] = 0.04f;

        keyValues[3] = 0.091f;
        keyValues[4] = 0.093f;

        keyValues[5] = 0.113f;
        keyValues[6] = 0.133f;

        keyValues[7] = 0.167f;
        keyValues[8] = 0.187f;
        keyValues[9] = 0.207f;
        keyValues[10] = 0.227f;

        keyValues[11] = 0.261f;
        keyValues[12] = 0.281f;
        keyValues[13] = 0.301f;
        keyValues[14] = 0.321f;

        keyValues[15] = 0.401f;
        keyValues[16] = 0.421f;
        keyValues[17] = 0.431f;

        keyValues[18] = 0.441f;
        keyValues[19] = 0.458f;
        keyValues[20] = 0.468f;
        keyValues[21] = 0.488f;

        keyValues[22] = 0.508f;
        keyValues[23] = 0.542f;
        keyValues[24] = 0.562f;
        keyValues[25] = 0.582f;

        keyValues[26] = 0.602f;
        keyValues[27] = 0.636f;
        keyValues[28] = 0.656f;
        keyValues[29] = 0.676f;

        keyValues[30] = 0.696f;
        keyValues[31] = 0.73f;
        keyValues[32] = 0.75f;
        keyValues[33] = 0.77f;

        keyValues[34] = 0.79f;
        keyValues[35] = 0.823f;
        keyValues[36] = 0.843f;
        keyValues[37] = 0.863f;

        keyValues[38] = 0.883f;
        keyValues[39] = 0.917f;
        keyValues[40] = 0.937f;
        keyValues[41] = 0.957f;

        keyValues[42] = 0.977f;
        keyValues[43] = 1.011f;
        keyValues[44] = 1.031f;
        keyValues[45] = 1.051f;

        keyValues[46] = 1.071f;
        keyValues[47] = 1.198f;
        keyValues[48] = 1.218f;
        keyValues[49] = 1.238f;

        keyValues[50] = 1.258f;
        keyValues[51] = 1.292f;
        keyValues[52] = 1.312f;
        keyValues[53] = 1.332f;

        keyValues[54] = 1.352f;
        keyValues[55] = 1.5f;
        // Combined end time; for example totalToCombine = 2 gives a zero key at 3 s, two 1.5 s
        // patterns.
        keyValues[56] = 1.5f * CombineBeats.totalToCombine;
        // Padding time 20 ms before the shifted pattern; with constantBeat = 1.5 this is 1.48 s.
        keyValues[57] = constantBeat - 0.02f;
       
        
        // With an offset, the whole pattern is moved later and the curve is pinned to 0 from time
        // 0 up to 20 ms before the first hit, so nothing plays before the offset.
        if (constantBeat != 0f)
        {
            // The loop stops at Length - 2, so only indices 0 to 55 are shifted; 56 and 57 already
            // hold absolute times and are left as computed.
            for (int i = 0; i < keyValues.Length - 2; i++)
            {
                keyValues[i] = keyValues[i] + constantBeat;
            }
            
            // Example with constantBeat = 1.5: keys at 0 and 1.48 hold 0, and the first shifted
            // hit rises to 1 at 1.5.
            curve.AddKey(0f, 0f);
            curve90.AddKey(0f, 0f);

            curve.AddKey(keyValues[57], 0f);
            curve90.AddKey(keyValues[57], 0f);
        }


        // AddKey keeps keys sorted by time but refuses a second key at a time that already has
        // one, so when 1.5 * totalToCombine equals a pattern time the value added first is kept;
        // at the unshifted 1.5 s both candidates are 0.
        if (CombineBeats.isCombine)
        {
            curve.AddKey(keyValues[56], 0f);
            curve90.AddKey(keyValues[56], 0f);

        }


       // Each group sets 1 at its first two times and 0 at its last two: for the first group 1 at
       // 0 and 0.02, 0 at 0.04 and 0.091, so the value falls from 1 to 0 over 20 ms and stays 0
       // until the next group rises at 0.093.
       curve.AddKey(keyValues[0], 1f);
       curve.AddKey(keyValues[1], 1f);

       curve.AddKey(keyValues[2], 0f);
       curve.AddKey(keyValues[3], 0f);





       curve.AddKey(keyValues[4], 1f);
       curve.AddKey(keyValues[5], 1f);

       curve.AddKey(keyValues[6], 0f);
       curve.AddKey(keyValues[7], 0f);





       curve.AddKey(keyValues[8], 1f);
       curve.AddKey(keyValues[9], 1f);

       curve.AddKey(keyValues[10], 0f);
       curve.AddKey(keyValues[11], 0f);





       curve.AddKey(keyValues[12], 1f);
       curve.AddKey(keyValues[13], 1f);

       curve.AddKey(keyValues[14], 0f);
       curve.AddKey(keyValues[15], 0f);





       // This group's plateau is only 10 ms long (0.421 to 0.431), unlike the usual 20 ms.
       curve.AddKey(keyValues[16], 1f);
       curve.AddKey(keyValues[17], 1f);

       curve.AddKey(keyValues[18], 0f);
       curve.AddKey(keyValues[19], 0f);





       curve.AddKey(keyValues[20], 1f);
       curve.AddKey(keyValues[21], 1f);

       curve.AddKey(keyValues[22], 0f);
       curve.AddKey(keyValues[23], 0f);





       curve.AddKey(keyValues[24], 1f);
       curve.AddKey(keyValues[25], 1f);

       curve.AddKey(keyValues[26], 0f);
       curve.AddKey(keyValues[27], 0f);





       curve.AddKey(keyValues[28], 1f);
       curve.AddKey(keyValues[29], 1f);

       curve.AddKey(keyValues[30], 0f);
       curve.AddKey(keyValues[31], 0f);





       curve.AddKey(keyValues[32], 1f);
       curve.AddKey(keyValues[33], 1f);

       curve.AddKey(keyValues[34], 0f);
       curve.AddKey(keyValues[35], 0f);





       curve.AddKey(keyValues[36], 1f);
       curve.AddKey(keyValues[37], 1f);

       curve.AddKey(keyValues[38], 0f);
       curve.AddKey(keyValues[39], 0f);





       curve.AddKey(keyValues[40], 1f);
       curve.AddKey(keyValues[41], 1f);

       curve.AddKey(keyValues[42], 0f);
       curve.AddKey(keyValues[43], 0f);





       curve.AddKey(keyValues[44], 1f);
       curve.AddKey(keyValues[45], 1f);

       curve.AddKey(keyValues[46], 0f);
       curve.AddKey(keyValues[47], 0f);





       curve.AddKey(keyValues[48], 1f);
       curve.AddKey(keyValues[49], 1f);

       curve.AddKey(keyValues[50], 0f);
       curve.AddKey(keyValues[51], 0f);





       curve.AddKey(keyValues[52], 1f);
       curve.AddKey(keyValues[53], 1f);

       curve.AddKey(keyValues[54], 0f);
       // Final zero at 1.5 s (plus offset) closes the last hit and marks the end of one pattern
       // length.
       curve.AddKey(keyValues[55], 0f);



       // Same key times as the main kick curve, index for index, with z in place of 1, so both
       // curves rise and fall together.
       curve90.AddKey(keyValues[0], z);
       curve90.AddKey(keyValues[1], z);

       curve90.AddKey(keyValues[2], 0f);
       curve90.AddKey(keyValues[3], 0f);





       curve90.AddKey(keyValues[4], z);
       curve90.AddKey(keyValues[5], z);

       curve90.AddKey(keyValues[6], 0f);
       curve90.AddKey(keyValues[7], 0f);





       curve90.AddKey(keyValues[8], z);
       curve90.AddKey(keyValues[9], z);

       curve90.AddKey(keyValues[10], 0f);
       curve90.AddKey(keyValues[11], 0f);





       curve90.AddKey(keyValues[12], z);
       curve90.AddKey(keyValues[13], z);

       curve90.AddKey(keyValues[14], 0f);
       curve90.AddKey(keyValues[15], 0f);





       curve90.AddKey(keyValues[16], z);
       curve90.AddKey(keyValues[17], z);

       curve90.AddKey(keyValues[18], 0f);
       curve90.AddKey(keyValues[19], 0f);





       curve90.AddKey(keyValues[20], z);
       curve90.AddKey(keyValues[21], z);

       curve90.AddKey(keyValues[22], 0f);
       curve90.AddKey(keyValues[23], 0f);





       curve90.AddKey(keyValues[24], z);
       curve90.AddKey(keyValues[25], z);

       curve90.AddKey(keyValues[26], 0f);
       curve90.AddKey(keyValues[27], 0f);





       curve90.AddKey(keyValues[28], z);
       curve90.AddKey(keyValues[29], z);

       curve90.AddKey(keyValues[30], 0f);
       curve90.AddKey(keyValues[31], 0f);





       curve90.AddKey(keyValues[32], z);
       curve90.AddKey(keyValues[33], z);

       curve90.AddKey(keyValues[34], 0f);
       curve90.AddKey(keyValues[35], 0f);





       curve90.AddKey(keyValues[36], z);
       curve90.AddKey(keyValues[37], z);

       curve90.AddKey(keyValues[38], 0f);
       curve90.AddKey(keyValues[39], 0f);



       curve90.AddKey(keyValues[40], z);
       curve90.AddKey(keyValues[41], z);

       curve90.AddKey(keyValues[42], 0f);
       curve90.AddKey(keyValues[43], 0f);





       curve90.AddKey(keyValues[44], z);
       curve90.AddKey(keyValues[45], z);

       curve90.AddKey(keyValues[46], 0f);
       curve90.AddKey(keyValues[47], 0f);





       curve90.AddKey(keyValues[48], z);
       curve90.AddKey(keyValues[49], z);

       curve90.AddKey(keyValues[50], 0f);
       curve90.AddKey(keyValues[51], 0f);





       curve90.AddKey(keyValues[52], z);
       curve90.AddKey(keyValues[53], z);

       curve90.AddKey(keyValues[54], 0f);
       curve90.AddKey(keyValues[55], 0f);



        // Both kick curves are handed over together; they must be fully keyed first, since keys
        // added later are not part of this call.
        animControl.AssignKick(curve, curve90);

       //-----------Snare------------------
        float[] keyValues1 = new float[12];
        // Snare layout: indices 0 to 9 are the pattern, 10 is a fixed 3 s end key used only in
        // combined mode, 11 is the padding time before the offset.
        keyValues1[0] = 0;
        keyValues1[1] = 355f/1000f;

        keyValues1[2] = 375f/1000f;
        keyValues1[3] = 425f/1000f;

        // The two plateaus start at 0.375 and 1.125 s, the same times Full composites the snare
        // sample.
        keyValues1[4] = 475f/1000f;
        keyValues1[5] = 1105f / 1000f;

        keyValues1[6] = 1125f/1000f;
        keyValues1[7] = 1175f/1000f;

        keyValues1[8] = 1225f/1000f;
        keyValues1[9] = 1500f/1000f;
        // Unlike the kick and hi-hat, the combined end key here is a fixed 3 s rather than 1.5 *
        // totalToCombine.
        keyValues1[10] = 3f;
        keyValues1[11] = constantBeat - 0.02f;


        // Same offset handling as the kick: indices 0 to 9 are shifted, and zero keys at 0 and
        // constantBeat - 0.02 hold the curve down before the pattern.
        if (constantBeat != 0f)
        {
            for (int i = 0; i < keyValues1.Length - 2; i++)
            {
                keyValues1[i] = keyValues1[i] + constantBeat;
            }
            
            curve1.AddKey(0f, 0f);
            curve10.AddKey(0f, 0f);

            curve1.AddKey(keyValues1[11], 0f);
            curve10.AddKey(keyValues1[11], 0f);
        }


       // Adds a zero key at 3 s so the curve stays at 0 after the pattern in combined mode.
       if(CombineBeats.isCombine)
       {
        curve1.AddKey(keyValues1[10], 0f);
        curve10.AddKey(keyValues1[10], 0f);

       }


       // Shape: 0 until 0.355, ramp to 1 by 0.375, hold to 0.425, back to 0 by 0.475, then repeat
       // for the hit at 1.125, ending at 0 at 1.5.
       curve1.AddKey(keyValues1[0], 0f);
       curve1.AddKey(keyValues1[1], 0f);

       curve1.AddKey(keyValues1[2], 1f);
       curve1.AddKey(keyValues1[3], 1f);

       curve1.AddKey(keyValues1[4] , 0f);
       curve1.AddKey(keyValues1[5], 0f);

       curve1.AddKey(keyValues1[6], 1f);
       curve1.AddKey(keyValues1[7], 1f);

       curve1.AddKey(keyValues1[8], 0f);
       curve1.AddKey(keyValues1[9], 0f);





       // Mirrors curve1 key for key with x as the raised value.
       curve10.AddKey(keyValues1[0], 0f);
       curve10.AddKey(keyValues1[1], 0f);

       curve10.AddKey(keyValues1[2], x);
       curve10.AddKey(keyValues1[3], x);

       curve10.AddKey(keyValues1[4], 0f);
       curve10.AddKey(keyValues1[5], 0f);

       curve10.AddKey(keyValues1[6], x);
       curve10.AddKey(keyValues1[7], x);

       curve10.AddKey(keyValues1[8], 0f);
       curve10.AddKey(keyValues1[9], 0f);

        // Snare curves are assigned as a pair, the main curve first.
        animControl.AssignSnare(curve1, curve10);

       //-----------Snare------------------


       //--------------Hihat-----------------
        float[] keyValues2 = new float[18];
        // Hi-hat layout: indices 0 to 15 are four groups of four times, 16 is the combined end
        // time, 17 is the padding time before the offset.
        keyValues2[0] = 0;
        keyValues2[1] = 50f / 1000f;

        // Plateaus start at 0, 0.375, 0.75 and 1.125 s, matching Full's hi-hat sample positions.
        keyValues2[2] = 100f / 1000f;
        keyValues2[3] = 355f/1000f;

        keyValues2[4] = 375f/1000f;
        keyValues2[5] = 425f/1000f;

        keyValues2[6] = 475f / 1000f;
        keyValues2[7] = 730f / 1000f;

        keyValues2[8] = 750f/1000f;
        keyValues2[9] = 800f / 1000f;

        keyValues2[10] = 850f/1000f;
        keyValues2[11] = 1105f/1000f;

        keyValues2[12] = 1125f/1000f;
        keyValues2[13] = 1175f/1000f;

        keyValues2[14] = 1225f/1000f;
        keyValues2[15] = 1500f/1000f;
        // Combined end time, 1.5 s per combined pattern, as for the kick.
        keyValues2[16] = 1.5f * CombineBeats.totalToCombine;
        keyValues2[17] = constantBeat - 0.02f;
       
        
        
        // Shifts indices 0 to 15 only and pins the curves to zero before the offset, as for the
        // kick and snare.
        if (constantBeat != 0f)
        {
            for (int i = 0; i < keyValues2.Length - 2; i++)
            {
                keyValues2[i] = keyValues2[i] + constantBeat;
            }
            
            curve2.AddKey(0f, 0f);
            curve20.AddKey(0f, 0f);

            curve2.AddKey(keyValues2[17], 0f);
            curve20.AddKey(keyValues2[17], 0f);
        }


        // Combined mode adds a zero key at the combined end time; AddKey ignores it if a key
        // already sits at that time.
        if (CombineBeats.isCombine)
        {
            curve2.AddKey(keyValues2[16], 0f);
            curve20.AddKey(keyValues2[16], 0f);

        }


       // Each hit holds 1 for 50 ms and drops to 0 over the next 50 ms: 1 at 0 and 0.05, 0 at 0.1
       // and 0.355, rising again at 0.375.
       curve2.AddKey(keyValues2[0], 1f);
       curve2.AddKey(keyValues2[1], 1f);

       curve2.AddKey(keyValues2[2], 0f);
       curve2.AddKey(keyValues2[3], 0f);





       curve2.AddKey(keyValues2[4], 1f);
       curve2.AddKey(keyValues2[5], 1f);

       curve2.AddKey(keyValues2[6], 0f);
       curve2.AddKey(keyValues2[7], 0f);





       curve2.AddKey(keyValues2[8], 1f);
       curve2.AddKey(keyValues2[9], 1f);

       curve2.AddKey(keyValues2[10], 0f);
       curve2.AddKey(keyValues2[11], 0f);





       curve2.AddKey(keyValues2[12], 1f);
       curve2.AddKey(keyValues2[13], 1f);

       curve2.AddKey(keyValues2[14], 0f);
       curve2.AddKey(keyValues2[15], 0f);





       // Same times as curve2 with x as the raised value.
       curve20.AddKey(keyValues2[0], x);
       curve20.AddKey(keyValues2[1], x);

       curve20.AddKey(keyValues2[2], 0f);
       curve20.AddKey(keyValues2[3], 0f);

       curve20.AddKey(keyValues2[4], x);
       curve20.AddKey(keyValues2[5], x);

       curve20.AddKey(keyValues2[6], 0f);
       curve20.AddKey(keyValues2[7], 0f);

       curve20.AddKey(keyValues2[8], x);
       curve20.AddKey(keyValues2[9], x);

       curve20.AddKey(keyValues2[10], 0f);
       curve20.AddKey(keyValues2[11], 0f);

       curve20.AddKey(keyValues2[12], x);
       curve20.AddKey(keyValues2[13], x);

       curve20.AddKey(keyValues2[14], 0f);
       curve20.AddKey(keyValues2[15], 0f);


       // Hi-hat curves are assigned last among the three one-dimensional curves.
       animControl.AssignHihat(curve2, curve20);



       //--------------Hihat-----------------


        if (CombineBeats.isCombine)
        {
            // Left stick rotation arrays hold 11 keys in combined mode, plus one more slot (index
            // 11) when an offset adds the time-0 key.
            if (constantBeat != 0f)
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

            // Combined mode adds two position keys per axis: the start position and the combined
            // finishing position.
            ksPosX = new Keyframe[2];
            ksPosY = new Keyframe[2];
            ksPosZ = new Keyframe[2];

        }
        else
        {
            // Standalone mode uses 10 rotation keys, indices 0 to 9.
            ksRotX = new Keyframe[10];
            ksRotY = new Keyframe[10];
            ksRotZ = new Keyframe[10];
            ksRotW = new Keyframe[10];
        }

        //-------------Position & Rotation--------------
        float[] frames = new float[13];
        // Left stick times in seconds: 0, 0.075, 0.275, 0.375, 0.525, 0.825, 1.025, 1.125, 1.275,
        // 1.4 and 1.5 for indices 0 to 10.
        frames[0] = 0f;
        frames[1] = 75f / 1000f;

        frames[2] = 275f / 1000f;
        frames[3] = 375f / 1000f;

        frames[4] = 525f / 1000f;
        frames[5] = 825f / 1000f;

        frames[6] = 1025f/1000f;
        frames[7] = 1125f / 1000f;

        frames[8] = 1275f/1000f;
        frames[9] = 1400f/1000f;

        frames[10] = 1500f / 1000f;
        frames[11] = constantBeat - 0.02f;

        frames[12] = 1.5f * CombineBeats.totalToCombine;
     
        
        // With an offset, only the eleven pattern times (indices 0 to 10) are moved later.
        if (constantBeat != 0f)
        {

            for (int i = 0; i < frames.Length - 2; i++)
            {
                frames[i] = frames[i] + constantBeat;
            }

            // The extra key at time 0 holds the srl rotation from the start of the clip until the
            // shifted pattern begins.
            ksRotX[11] = new Keyframe(0f, srl.x);

            ksRotY[11] = new Keyframe(0f, srl.y);

            ksRotZ[11] = new Keyframe(0f, srl.z);

            ksRotW[11] = new Keyframe(0f, srl.w);
        }

        if (CombineBeats.isCombine)
        {

        }

        // The rotation is written one component at a time into four separate keyframe arrays, one
        // per quaternion component x, y, z and w, all on the same times.
        ksRotX[0] = new Keyframe(frames[0], srl.x);

        ksRotY[0] = new Keyframe(frames[0], srl.y);

        ksRotZ[0] = new Keyframe(frames[0], srl.z);

        ksRotW[0] = new Keyframe(frames[0], srl.w);





        // A second srl key at 0.075 keeps the stick still for the first 75 ms.
        ksRotX[1] = new Keyframe(frames[1], srl.x);

        ksRotY[1] = new Keyframe(frames[1], srl.y);

        ksRotZ[1] = new Keyframe(frames[1], srl.z);

        ksRotW[1] = new Keyframe(frames[1], srl.w);




        // Moves to srul at 0.275 s, 100 ms before the next key.
        ksRotX[2] = new Keyframe(frames[2], srul.x);

        ksRotY[2] = new Keyframe(frames[2], srul.y);

        ksRotZ[2] = new Keyframe(frames[2], srul.z);

        ksRotW[2] = new Keyframe(frames[2], srul.w);




        // srdl is reached at 0.375 s, the time of Full's first snare hit; the second srdl key at
        // 1.125 s lines up with the second.
        ksRotX[3] = new Keyframe(frames[3], srdl.x);

        ksRotY[3] = new Keyframe(frames[3], srdl.y);

        ksRotZ[3] = new Keyframe(frames[3], srdl.z);

        ksRotW[3] = new Keyframe(frames[3], srdl.w);





        // Back to srl at 0.525 and held until 0.825, so the stick rests between the two strokes.
        ksRotX[4] = new Keyframe(frames[4], srl.x);

        ksRotY[4] = new Keyframe(frames[4], srl.y);

        ksRotZ[4] = new Keyframe(frames[4], srl.z);

        ksRotW[4] = new Keyframe(frames[4], srl.w);




        ksRotX[5] = new Keyframe(frames[5], srl.x);

        ksRotY[5] = new Keyframe(frames[5], srl.y);

        ksRotZ[5] = new Keyframe(frames[5], srl.z);

        ksRotW[5] = new Keyframe(frames[5], srl.w);



        // Second stroke repeats the first: srul at 1.025, srdl at 1.125.
        ksRotX[6] = new Keyframe(frames[6], srul.x);

        ksRotY[6] = new Keyframe(frames[6], srul.y);

        ksRotZ[6] = new Keyframe(frames[6], srul.z);

        ksRotW[6] = new Keyframe(frames[6], srul.w);




        ksRotX[7] = new Keyframe(frames[7], srdl.x);

        ksRotY[7] = new Keyframe(frames[7], srdl.y);

        ksRotZ[7] = new Keyframe(frames[7], srdl.z);

        ksRotW[7] = new Keyframe(frames[7], srdl.w);




        // Returns to srl at 1.275 s; the keys after this depend on the mode.
        ksRotX[8] = new Keyframe(frames[8], srl.x);

        ksRotY[8] = new Keyframe(frames[8], srl.y);

        ksRotZ[8] = new Keyframe(frames[8], srl.z);

        ksRotW[8] = new Keyframe(frames[8], srl.w);







        // Standalone ending: index 9 holds srl at 1.5 s, filling all 10 slots.
        if (!CombineBeats.isCombine)
        {
            ksRotX[9] = new Keyframe(frames[10], srl.x);

            ksRotY[9] = new Keyframe(frames[10], srl.y);

            ksRotZ[9] = new Keyframe(frames[10], srl.z);

            ksRotW[9] = new Keyframe(frames[10], srl.w);
        }

        else if(constantBeat == 0f)
        {
        // Combined, no offset: the position stays at spl up to 1.275 s and then moves to
        // leftStickCombPOS at 1.5 s.
        ksPosX[0] = new Keyframe(frames[8], spl.x);

        ksPosY[0] = new Keyframe(frames[8], spl.y);

        ksPosZ[0] = new Keyframe(frames[8], spl.z);





        ksPosX[1] = new Keyframe(frames[10],CombineBeats.leftStickCombPOS.x);

        ksPosY[1] = new Keyframe(frames[10],CombineBeats.leftStickCombPOS.y);

        ksPosZ[1] = new Keyframe(frames[10], CombineBeats.leftStickCombPOS.z);







        // The rotation goes to leftStickCombFinishU at 1.4 s and leftStickCombFinishD at 1.5 s,
        // ending on the combined finishing pose instead of srl.
        ksRotX[9] = new Keyframe(frames[9],CombineBeats.leftStickCombFinishU.x);

        ksRotY[9] = new Keyframe(frames[9],CombineBeats.leftStickCombFinishU.y);

        ksRotZ[9] = new Keyframe(frames[9],CombineBeats.leftStickCombFinishU.z);
        
        ksRotW[9] = new Keyframe(frames[9],CombineBeats.leftStickCombFinishU.w);




        ksRotX[10] = new Keyframe(frames[10],CombineBeats.leftStickCombFinishD.x);

        ksRotY[10] = new Keyframe(frames[10],CombineBeats.leftStickCombFinishD.y);

        ksRotZ[10] = new Keyframe(frames[10], CombineBeats.leftStickCombFinishD.z);

        ksRotW[10] = new Keyframe(frames[10], CombineBeats.leftStickCombFinishD.w);
        }

        else
        {
            // Combined with an offset uses the second set of finishing poses (the ones ending in
            // 2) on the shifted times; index 11 was already filled by the time-0 key.
            ksPosX[0] = new Keyframe(frames[8], spl.x);

            ksPosY[0] = new Keyframe(frames[8], spl.y);

            ksPosZ[0] = new Keyframe(frames[8], spl.z);


            ksPosX[1] = new Keyframe(frames[10], CombineBeats.leftStickCombPOS2.x);

            ksPosY[1] = new Keyframe(frames[10], CombineBeats.leftStickCombPOS2.y);

            ksPosZ[1] = new Keyframe(frames[10], CombineBeats.leftStickCombPOS2.z);


            ksRotX[9] = new Keyframe(frames[9], CombineBeats.leftStickCombFinishU2.x);

            ksRotY[9] = new Keyframe(frames[9], CombineBeats.leftStickCombFinishU2.y);

            ksRotZ[9] = new Keyframe(frames[9], CombineBeats.leftStickCombFinishU2.z);

            ksRotW[9] = new Keyframe(frames[9], CombineBeats.leftStickCombFinishU2.w);




            ksRotX[10] = new Keyframe(frames[10], CombineBeats.leftStickCombFinishD2.x);

            ksRotY[10] = new Keyframe(frames[10], CombineBeats.leftStickCombFinishD2.y);

            ksRotZ[10] = new Keyframe(frames[10], CombineBeats.leftStickCombFinishD2.z);

            ksRotW[10] = new Keyframe(frames[10], CombineBeats.leftStickCombFinishD2.w);
        

        }


        // The four rotation arrays are passed two at a time (x,y then z,w), and the three position
        // arrays as x,y then z.
        animControl.AssignLStickP1(ksRotX, ksRotY);
        animControl.AssignLStickP2(ksRotZ, ksRotW);
        animControl.AssignLStickPOS(ksPosX, ksPosY);
        animControl.AssignLStickPOS2(ksPosZ);

        //----------Position & Rotation for Right Stick-----------------


        if (CombineBeats.isCombine)
        {
            // Right stick rotation arrays hold 16 keys in combined mode, with index 16 added for
            // the time-0 key when there is an offset.
            if (constantBeat != 0f)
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

            // Combined mode adds three position keys per axis.
            ksPosX1 = new Keyframe[3];
            ksPosY1 = new Keyframe[3];
            ksPosZ1 = new Keyframe[3];


        }
        else
        {
            // Standalone mode uses 16 rotation keys, indices 0 to 15.
            ksRotX1 = new Keyframe[16];
            ksRotY1 = new Keyframe[16];
            ksRotZ1 = new Keyframe[16];
            ksRotW1 = new Keyframe[16];
        }

        // Right stick times in seconds for indices 0 to 15: 0, 0.15, 0.175, 0.275, 0.375, 0.525,
        // 0.55, 0.65, 0.75, 0.9, 0.925, 1.025, 1.125, 1.275, 1.4 and 1.5.
        float[] frames1 = new float[18];
        //---Prior to static pos

        frames1[0] = 0f;
        frames1[1] = 150f / 1000f;

        frames1[2] = 175f / 1000f;
        frames1[3] = 275f / 1000f;

        frames1[4] = 375f / 1000f;
        frames1[5] = 525f / 1000f;

        frames1[6] = 550f/1000f;
        frames1[7] = 650f/1000f;

        frames1[8] = 750f / 1000f;
        frames1[9] = 900f/1000f;

        frames1[10] = 925f / 1000f;
        frames1[11] = 1025f / 1000f;

        frames1[12] = 1125f/1000f;
        frames1[13] = 1275f / 1000f;

        frames1[14] = 1400f/1000f;


        frames1[15] = 1500f / 1000f;
        frames1[16] = constantBeat - 0.02f;
        frames1[17] = (1.5f * CombineBeats.totalToCombine);
        //-----------------------------------------Frame--------------------------
        if (constantBeat != 0f)
        {

            // With an offset, only indices 0 to 15 are shifted.
            for (int i = 0; i < frames1.Length - 2; i++)
            {
                frames1[i] = frames1[i] + constantBeat;
            }

            // With an offset, the right stick holds hrr from time 0 until the shifted pattern
            // starts.
            ksRotX1[16] = new Keyframe(0f, hrr.x);

            ksRotY1[16] = new Keyframe(0f, hrr.y);

            ksRotZ1[16] = new Keyframe(0f, hrr.z);

            ksRotW1[16] = new Keyframe(0f, hrr.w);

        }

        if (CombineBeats.isCombine)
        {

        }



        // hrdr keys fall on 0, 0.375, 0.75 and 1.125 s, the same times as Full's hi-hat samples,
        // and each is followed by hrr, a hold on hrr, then hrur before the next hrdr.
        ksRotX1[0] = new Keyframe(frames1[0], hrdr.x);

        ksRotY1[0] = new Keyframe(frames1[0], hrdr.y);

        ksRotZ1[0] = new Keyframe(frames1[0], hrdr.z);

        ksRotW1[0] = new Keyframe(frames1[0], hrdr.w);





        // hrr is held from 0.15 to 0.175 s before the stick moves to hrur at 0.275.
        ksRotX1[1] = new Keyframe(frames1[1], hrr.x);

        ksRotY1[1] = new Keyframe(frames1[1], hrr.y);

        ksRotZ1[1] = new Keyframe(frames1[1], hrr.z);

        ksRotW1[1] = new Keyframe(frames1[1], hrr.w);




        ksRotX1[2] = new Keyframe(frames1[2], hrr.x);

        ksRotY1[2] = new Keyframe(frames1[2], hrr.y);

        ksRotZ1[2] = new Keyframe(frames1[2], hrr.z);

        ksRotW1[2] = new Keyframe(frames1[2], hrr.w);



        // hrur at 0.275 s, 100 ms before the next hrdr at 0.375.
        ksRotX1[3] = new Keyframe(frames1[3], hrur.x);

        ksRotY1[3] = new Keyframe(frames1[3], hrur.y);

        ksRotZ1[3] = new Keyframe(frames1[3], hrur.z);

        ksRotW1[3] = new Keyframe(frames1[3], hrur.w);





        // Second cycle, with times 0.375 s later than the first.
        ksRotX1[4] = new Keyframe(frames1[4], hrdr.x);

        ksRotY1[4] = new Keyframe(frames1[4], hrdr.y);

        ksRotZ1[4] = new Keyframe(frames1[4], hrdr.z);

        ksRotW1[4] = new Keyframe(frames1[4], hrdr.w);



        ksRotX1[5] = new Keyframe(frames1[5], hrr.x);

        ksRotY1[5] = new Keyframe(frames1[5], hrr.y);

        ksRotZ1[5] = new Keyframe(frames1[5], hrr.z);

        ksRotW1[5] = new Keyframe(frames1[5], hrr.w);




        ksRotX1[6] = new Keyframe(frames1[6], hrr.x);

        ksRotY1[6] = new Keyframe(frames1[6], hrr.y);

        ksRotZ1[6] = new Keyframe(frames1[6], hrr.z);

        ksRotW1[6] = new Keyframe(frames1[6], hrr.w);



        ksRotX1[7] = new Keyframe(frames1[7], hrur.x);

        ksRotY1[7] = new Keyframe(frames1[7], hrur.y);

        ksRotZ1[7] = new Keyframe(frames1[7], hrur.z);

        ksRotW1[7] = new Keyframe(frames1[7], hrur.w);






        // Third cycle, reaching hrdr at 0.75 s.
        ksRotX1[8] = new Keyframe(frames1[8], hrdr.x);

        ksRotY1[8] = new Keyframe(frames1[8], hrdr.y);

        ksRotZ1[8] = new Keyframe(frames1[8], hrdr.z);

        ksRotW1[8] = new Keyframe(frames1[8], hrdr.w);



        ksRotX1[9] = new Keyframe(frames1[9], hrr.x);

        ksRotY1[9] = new Keyframe(frames1[9], hrr.y);

        ksRotZ1[9] = new Keyframe(frames1[9], hrr.z);

        ksRotW1[9] = new Keyframe(frames1[9], hrr.w);



        ksRotX1[10] = new Keyframe(frames1[10], hrr.x);

        ksRotY1[10] = new Keyframe(frames1[10], hrr.y);

        ksRotZ1[10] = new Keyframe(frames1[10], hrr.z);

        ksRotW1[10] = new Keyframe(frames1[10], hrr.w);




        ksRotX1[11] = new Keyframe(frames1[11], hrur.x);

        ksRotY1[11] = new Keyframe(frames1[11], hrur.y);

        ksRotZ1[11] = new Keyframe(frames1[11], hrur.z);

        ksRotW1[11] = new Keyframe(frames1[11], hrur.w);





        // Fourth cycle, reaching hrdr at 1.125 s.
        ksRotX1[12] = new Keyframe(frames1[12], hrdr.x);

        ksRotY1[12] = new Keyframe(frames1[12], hrdr.y);

        ksRotZ1[12] = new Keyframe(frames1[12], hrdr.z);

        ksRotW1[12] = new Keyframe(frames1[12], hrdr.w);



        // hrr at 1.275 s is the last key shared by every mode.
        ksRotX1[13] = new Keyframe(frames1[13], hrr.x);

        ksRotY1[13] = new Keyframe(frames1[13], hrr.y);

        ksRotZ1[13] = new Keyframe(frames1[13], hrr.z);

        ksRotW1[13] = new Keyframe(frames1[13], hrr.w);

        // Standalone ending: hrur at 1.4 s and hrdr at 1.5 s, the start of another cycle.
        if (!CombineBeats.isCombine)
        {
            ksRotX1[14] = new Keyframe(frames1[14], hrur.x);

            ksRotY1[14] = new Keyframe(frames1[14], hrur.y);

            ksRotZ1[14] = new Keyframe(frames1[14], hrur.z);

            ksRotW1[14] = new Keyframe(frames1[14], hrur.w);





            ksRotX1[15] = new Keyframe(frames1[15], hrdr.x);

            ksRotY1[15] = new Keyframe(frames1[15], hrdr.y);

            ksRotZ1[15] = new Keyframe(frames1[15], hrdr.z);

            ksRotW1[15] = new Keyframe(frames1[15], hrdr.w);
        }
        else if (constantBeat == 0f)
        {
            // Combined, no offset: the position holds hpr from 0 to 1.275 s, then moves to
            // rightStickCombPOS at 1.5 s.
            ksPosX1[0] = new Keyframe(frames1[0], hpr.x);

            ksPosY1[0] = new Keyframe(frames1[0], hpr.y);

            ksPosZ1[0] = new Keyframe(frames1[0], hpr.z);




            ksPosX1[1] = new Keyframe(frames1[13], hpr.x);

            ksPosY1[1] = new Keyframe(frames1[13], hpr.y);

            ksPosZ1[1] = new Keyframe(frames1[13], hpr.z);




            ksPosX1[2] = new Keyframe(frames1[15],CombineBeats.rightStickCombPOS.x);

            ksPosY1[2] = new Keyframe(frames1[15],CombineBeats.rightStickCombPOS.y);

            ksPosZ1[2] = new Keyframe(frames1[15],CombineBeats.rightStickCombPOS.z);




            // Rotation ends on rightStickCombFinishU at 1.4 s and rightStickCombFinishD at 1.5 s.
            ksRotX1[14] = new Keyframe(frames1[14],CombineBeats.rightStickCombFinishU.x);

            ksRotY1[14] = new Keyframe(frames1[14],CombineBeats.rightStickCombFinishU.y);

            ksRotZ1[14] = new Keyframe(frames1[14],CombineBeats.rightStickCombFinishU.z);

            ksRotW1[14] = new Keyframe(frames1[14],CombineBeats.rightStickCombFinishU.w);




            ksRotX1[15] = new Keyframe(frames1[15], CombineBeats.rightStickCombFinishD.x);

            ksRotY1[15] = new Keyframe(frames1[15], CombineBeats.rightStickCombFinishD.y);

            ksRotZ1[15] = new Keyframe(frames1[15], CombineBeats.rightStickCombFinishD.z);

            ksRotW1[15] = new Keyframe(frames1[15], CombineBeats.rightStickCombFinishD.w);
        }
        else
        {
            // Combined with an offset uses the finishing poses ending in 2 on the shifted times.
            ksPosX1[0] = new Keyframe(frames1[0], hpr.x);

            ksPosY1[0] = new Keyframe(frames1[0], hpr.y);

            ksPosZ1[0] = new Keyframe(frames1[0], hpr.z);


            ksPosX1[1] = new Keyframe(frames1[13], hpr.x);

            ksPosY1[1] = new Keyframe(frames1[13], hpr.y);

            ksPosZ1[1] = new Keyframe(frames1[13], hpr.z);


            ksPosX1[2] = new Keyframe(frames1[15],CombineBeats.rightStickCombPOS2.x);

            ksPosY1[2] = new Keyframe(frames1[15],CombineBeats.rightStickCombPOS2.y);

            ksPosZ1[2] = new Keyframe(frames1[15],CombineBeats.rightStickCombPOS2.z);

            ksRotX1[14] = new Keyframe(frames1[14],CombineBeats.rightStickCombFinishU2.x);

            ksRotY1[14] = new Keyframe(frames1[14],CombineBeats.rightStickCombFinishU2.y);

            ksRotZ1[14] = new Keyframe(frames1[14],CombineBeats.rightStickCombFinishU2.z);

            ksRotW1[14] = new Keyframe(frames1[14],CombineBeats.rightStickCombFinishU2.w);




            ksRotX1[15] = new Keyframe(frames1[15], CombineBeats.rightStickCombFinishD2.x);

            ksRotY1[15] = new Keyframe(frames1[15], CombineBeats.rightStickCombFinishD2.y);

            ksRotZ1[15] = new Keyframe(frames1[15], CombineBeats.rightStickCombFinishD2.z);

            ksRotW1[15] = new Keyframe(frames1[15], CombineBeats.rightStickCombFinishD2.w);




        }


        // Right stick arrays are assigned in the same grouping as the left: x,y and z,w rotations,
        // then x,y and z positions.
        animControl.AssignRStickP1(ksRotX1, ksRotY1);
        animControl.AssignRStickP2(ksRotZ1, ksRotW1);
        animControl.AssignRStickPOS(ksPosX1, ksPosY1);
        animControl.AssignRStickPOS2(ksPosZ1);


        if (CombineBeats.isCombine)
        {
            // Right kick pedal arrays hold 22 pattern keys, with index 22 added in combined mode.
            ksRotX2 = new Keyframe[23];
            ksRotY2 = new Keyframe[23];
            ksRotZ2 = new Keyframe[23];
            ksRotW2 = new Keyframe[23];
        }
        else
        {
            ksRotX2 = new Keyframe[22];
            ksRotY2 = new Keyframe[22];
            ksRotZ2 = new Keyframe[22];
            ksRotW2 = new Keyframe[22];
        }


        //----------------For Rotation---Right Kick pedal position ##used for kick-------------
        float[] frames2 = new float[23];
        // Right pedal times: each RPD key sits on a Full kick hit with second argument 1.0 (0,
        // 0.187, 0.421, 0.562, 0.75, 0.937, 1.218), with RPU 50 ms before and 70 ms after; for
        // example RPU at 0.137, RPD at 0.187, RPU at 0.257.
        frames2[0] = 0f;
        frames2[1] = 70f / 1000f;

        frames2[2] = 137f / 1000f;
        frames2[3] = 187f / 1000f;

        frames2[4] = 257f / 1000f;
        frames2[5] = 371f / 1000f;

        frames2[6] = 421f/1000f;
        frames2[7] = 491f/1000f;

        frames2[8] = 512f / 1000f;
        frames2[9] = 562f/1000f;

        frames2[10] = 632f/1000f;
        frames2[11] = 700f / 1000f;

        frames2[12] = 750f / 1000f;
        frames2[13] = 820f / 1000f;

        frames2[14] = 887f/1000f;
        frames2[15] = 937f / 1000f;

        frames2[16] = 1007f / 1000f;
        frames2[17] = 1168f / 1000f;

        frames2[18] = 1218f/1000f;
        frames2[19] = 1288f/1000f;

        frames2[20] = 1450f/1000f;
        frames2[21] = 1500f / 1000f;

        // Fixed end time of 3 s for the pedal's last key.
        frames2[22] = 3f;
        //--Frame---------
        if (constantBeat != 0f)
        {
            // The loop stops at Length - 1, so indices 0 to 21 are shifted and index 22 stays at
            // the absolute 3 s.
            for (int i = 0; i < frames2.Length - 1; i++)
            {
                frames2[i] = frames2[i] + constantBeat;
            }

            // With an offset, index 22 holds RPD at 3 s; unlike the stick arrays, this extra key
            // sits at the end rather than at time 0.
            ksRotX2[22] = new Keyframe(frames2[22], RPD.x);

            ksRotY2[22] = new Keyframe(frames2[22], RPD.y);

            ksRotZ2[22] = new Keyframe(frames2[22], RPD.z);

            ksRotW2[22] = new Keyframe(frames2[22], RPD.w);
        }

        // Combined without an offset also ends with RPD at 3 s, so combined mode fills index 22
        // whatever the offset.
        if (CombineBeats.isCombine && constantBeat == 0f)
        {

            ksRotX2[22] = new Keyframe(frames2[22], RPD.x);

            ksRotY2[22] = new Keyframe(frames2[22], RPD.y);

            ksRotZ2[22] = new Keyframe(frames2[22], RPD.z);

            ksRotW2[22] = new Keyframe(frames2[22], RPD.w);

        }

        // The pedal starts down at time 0, since the first kick sample of Full is at 0.
        ksRotX2[0] = new Keyframe(frames2[0], RPD.x);

        ksRotY2[0] = new Keyframe(frames2[0], RPD.y);

        ksRotZ2[0] = new Keyframe(frames2[0], RPD.z);

        ksRotW2[0] = new Keyframe(frames2[0], RPD.w);





        ksRotX2[1] = new Keyframe(frames2[1], RPU.x);

        ksRotY2[1] = new Keyframe(frames2[1], RPU.y);

        ksRotZ2[1] = new Keyframe(frames2[1], RPU.z);

        ksRotW2[1] = new Keyframe(frames2[1], RPU.w);




        ksRotX2[2] = new Keyframe(frames2[2], RPU.x);

        ksRotY2[2] = new Keyframe(frames2[2], RPU.y);

        ksRotZ2[2] = new Keyframe(frames2[2], RPU.z);

        ksRotW2[2] = new Keyframe(frames2[2], RPU.w);



        // RPD at 0.187 s, the second full-strength kick hit.
        ksRotX2[3] = new Keyframe(frames2[3], RPD.x);

        ksRotY2[3] = new Keyframe(frames2[3], RPD.y);

        ksRotZ2[3] = new Keyframe(frames2[3], RPD.z);

        ksRotW2[3] = new Keyframe(frames2[3], RPD.w);




        ksRotX2[4] = new Keyframe(frames2[4], RPU.x);

        ksRotY2[4] = new Keyframe(frames2[4], RPU.y);

        ksRotZ2[4] = new Keyframe(frames2[4], RPU.z);

        ksRotW2[4] = new Keyframe(frames2[4], RPU.w);




        ksRotX2[5] = new Keyframe(frames2[5], RPU.x);

        ksRotY2[5] = new Keyframe(frames2[5], RPU.y);

        ksRotZ2[5] = new Keyframe(frames2[5], RPU.z);

        ksRotW2[5] = new Keyframe(frames2[5], RPU.w);





        ksRotX2[6] = new Keyframe(frames2[6], RPD.x);

        ksRotY2[6] = new Keyframe(frames2[6], RPD.y);

        ksRotZ2[6] = new Keyframe(frames2[6], RPD.z);

        ksRotW2[6] = new Keyframe(frames2[6], RPD.w);




        ksRotX2[7] = new Keyframe(frames2[7], RPU.x);

        ksRotY2[7] = new Keyframe(frames2[7], RPU.y);

        ksRotZ2[7] = new Keyframe(frames2[7], RPU.z);

        ksRotW2[7] = new Keyframe(frames2[7], RPU.w);




        ksRotX2[8] = new Keyframe(frames2[8], RPU.x);

        ksRotY2[8] = new Keyframe(frames2[8], RPU.y);

        ksRotZ2[8] = new Keyframe(frames2[8], RPU.z);

        ksRotW2[8] = new Keyframe(frames2[8], RPU.w);





        ksRotX2[9] = new Keyframe(frames2[9], RPD.x);

        ksRotY2[9] = new Keyframe(frames2[9], RPD.y);

        ksRotZ2[9] = new Keyframe(frames2[9], RPD.z);

        ksRotW2[9] = new Keyframe(frames2[9], RPD.w);




        ksRotX2[10] = new Keyframe(frames2[10], RPU.x);

        ksRotY2[10] = new Keyframe(frames2[10], RPU.y);

        ksRotZ2[10] = new Keyframe(frames2[10], RPU.z);

        ksRotW2[10] = new Keyframe(frames2[10], RPU.w);





        ksRotX2[11] = new Keyframe(frames2[11], RPU.x);

        ksRotY2[11] = new Keyframe(frames2[11], RPU.y);

        ksRotZ2[11] = new Keyframe(frames2[11], RPU.z);

        ksRotW2[11] = new Keyframe(frames2[11], RPU.w);





        ksRotX2[12] = new Keyframe(frames2[12], RPD.x);

        ksRotY2[12] = new Keyframe(frames2[12], RPD.y);

        ksRotZ2[12] = new Keyframe(frames2[12], RPD.z);

        ksRotW2[12] = new Keyframe(frames2[12], RPD.w);




        ksRotX2[13] = new Keyframe(frames2[13], RPU.x);

        ksRotY2[13] = new Keyframe(frames2[13], RPU.y);

        ksRotZ2[13] = new Keyframe(frames2[13], RPU.z);

        ksRotW2[13] = new Keyframe(frames2[13], RPU.w);





        ksRotX2[14] = new Keyframe(frames2[14], RPU.x);

        ksRotY2[14] = new Keyframe(frames2[14], RPU.y);

        ksRotZ2[14] = new Keyframe(frames2[14], RPU.z);

        ksRotW2[14] = new Keyframe(frames2[14], RPU.w);






        ksRotX2[15] = new Keyframe(frames2[15], RPD.x);

        ksRotY2[15] = new Keyframe(frames2[15], RPD.y);

        ksRotZ2[15] = new Keyframe(frames2[15], RPD.z);

        ksRotW2[15] = new Keyframe(frames2[15], RPD.w);




        ksRotX2[16] = new Keyframe(frames2[16], RPU.x);

        ksRotY2[16] = new Keyframe(frames2[16], RPU.y);

        ksRotZ2[16] = new Keyframe(frames2[16], RPU.z);

        ksRotW2[16] = new Keyframe(frames2[16], RPU.w);





        ksRotX2[17] = new Keyframe(frames2[17], RPU.x);

        ksRotY2[17] = new Keyframe(frames2[17], RPU.y);

        ksRotZ2[17] = new Keyframe(frames2[17], RPU.z);

        ksRotW2[17] = new Keyframe(frames2[17], RPU.w);





        ksRotX2[18] = new Keyframe(frames2[18], RPD.x);

        ksRotY2[18] = new Keyframe(frames2[18], RPD.y);

        ksRotZ2[18] = new Keyframe(frames2[18], RPD.z);

        ksRotW2[18] = new Keyframe(frames2[18], RPD.w);





        ksRotX2[19] = new Keyframe(frames2[19], RPU.x);

        ksRotY2[19] = new Keyframe(frames2[19], RPU.y);

        ksRotZ2[19] = new Keyframe(frames2[19], RPU.z);

        ksRotW2[19] = new Keyframe(frames2[19], RPU.w);





        ksRotX2[20] = new Keyframe(frames2[20], RPU.x);

        ksRotY2[20] = new Keyframe(frames2[20], RPU.y);

        ksRotZ2[20] = new Keyframe(frames2[20], RPU.z);

        ksRotW2[20] = new Keyframe(frames2[20], RPU.w);

        // The key at 1.5 s depends on kdR: RPD if set, RPU otherwise. kdR is read here before this
        // method sets it to true at the end, so it holds whatever earlier code left.
        if (CombineBeats.kdR)
        {

            ksRotX2[21] = new Keyframe(frames2[21], RPD.x);

            ksRotY2[21] = new Keyframe(frames2[21], RPD.y);

            ksRotZ2[21] = new Keyframe(frames2[21], RPD.z);

            ksRotW2[21] = new Keyframe(frames2[21], RPD.w);
        }
        else
        {
            ksRotX2[21] = new Keyframe(frames2[21], RPU.x);

            ksRotY2[21] = new Keyframe(frames2[21], RPU.y);

            ksRotZ2[21] = new Keyframe(frames2[21], RPU.z);

            ksRotW2[21] = new Keyframe(frames2[21], RPU.w);
        }

        // Standalone mode always ends down at 1.5 s, overriding the kdR choice just made.
        if (!CombineBeats.isCombine)
        {
            ksRotX2[21] = new Keyframe(frames2[21], RPD.x);

            ksRotY2[21] = new Keyframe(frames2[21], RPD.y);

            ksRotZ2[21] = new Keyframe(frames2[21], RPD.z);

            ksRotW2[21] = new Keyframe(frames2[21], RPD.w);

        }
        // Pedal rotations are assigned as x,y then z,w.
        animControl.AssignKickRP1(ksRotX2, ksRotY2);
        animControl.AssignKickRP2(ksRotZ2, ksRotW2);


        //-----------------Right big pedal movement # right Kick-------------------
        if (CombineBeats.isCombine)
        {
            // Right big pedal arrays have the same sizes and the same times as the right pedal,
            // using RBU and RBD.
            ksRotX3 = new Keyframe[23];
            ksRotY3 = new Keyframe[23];
            ksRotZ3 = new Keyframe[23];
            ksRotW3 = new Keyframe[23];
        }
        else
        {
            ksRotX3 = new Keyframe[22];
            ksRotY3 = new Keyframe[22];
            ksRotZ3 = new Keyframe[22];
            ksRotW3 = new Keyframe[22];
        }

        // frames2 was already shifted above and is reused unchanged; index 22 is still 3 s.
        if (constantBeat != 0f)
        {
            ksRotX3[22] = new Keyframe(frames2[22], RBD.x);

            ksRotY3[22] = new Keyframe(frames2[22], RBD.y);

            ksRotZ3[22] = new Keyframe(frames2[22], RBD.z);

            ksRotW3[22] = new Keyframe(frames2[22], RBD.w);
        }

        if (CombineBeats.isCombine && constantBeat == 0f)
        {

            ksRotX3[22] = new Keyframe(frames2[22], RBD.x);

            ksRotY3[22] = new Keyframe(frames2[22], RBD.y);

            ksRotZ3[22] = new Keyframe(frames2[22], RBD.z);

            ksRotW3[22] = new Keyframe(frames2[22], RBD.w);

        }


        // Each key mirrors the right pedal's key at the same index, with RBD in place of RPD and
        // RBU in place of RPU.
        ksRotX3[0] = new Keyframe(frames2[0], RBD.x);

        ksRotY3[0] = new Keyframe(frames2[0], RBD.y);

        ksRotZ3[0] = new Keyframe(frames2[0], RBD.z);

        ksRotW3[0] = new Keyframe(frames2[0], RBD.w);





        ksRotX3[1] = new Keyframe(frames2[1], RBU.x);

        ksRotY3[1] = new Keyframe(frames2[1], RBU.y);

        ksRotZ3[1] = new Keyframe(frames2[1], RBU.z);

        ksRotW3[1] = new Keyframe(frames2[1], RBU.w);




        ksRotX3[2] = new Keyframe(frames2[2], RBU.x);

        ksRotY3[2] = new Keyframe(frames2[2], RBU.y);

        ksRotZ3[2] = new Keyframe(frames2[2], RBU.z);

        ksRotW3[2] = new Keyframe(frames2[2], RBU.w);



        ksRotX3[3] = new Keyframe(frames2[3], RBD.x);

        ksRotY3[3] = new Keyframe(frames2[3], RBD.y);

        ksRotZ3[3] = new Keyframe(frames2[3], RBD.z);

        ksRotW3[3] = new Keyframe(frames2[3], RBD.w);




        ksRotX3[4] = new Keyframe(frames2[4], RBU.x);

        ksRotY3[4] = new Keyframe(frames2[4], RBU.y);

        ksRotZ3[4] = new Keyframe(frames2[4], RBU.z);

        ksRotW3[4] = new Keyframe(frames2[4], RBU.w);




        ksRotX3[5] = new Keyframe(frames2[5], RBU.x);

        ksRotY3[5] = new Keyframe(frames2[5], RBU.y);

        ksRotZ3[5] = new Keyframe(frames2[5], RBU.z);

        ksRotW3[5] = new Keyframe(frames2[5], RBU.w);





        ksRotX3[6] = new Keyframe(frames2[6], RBD.x);

        ksRotY3[6] = new Keyframe(frames2[6], RBD.y);

        ksRotZ3[6] = new Keyframe(frames2[6], RBD.z);

        ksRotW3[6] = new Keyframe(frames2[6], RBD.w);




        ksRotX3[7] = new Keyframe(frames2[7], RBU.x);

        ksRotY3[7] = new Keyframe(frames2[7], RBU.y);

        ksRotZ3[7] = new Keyframe(frames2[7], RBU.z);

        ksRotW3[7] = new Keyframe(frames2[7], RBU.w);




        ksRotX3[8] = new Keyframe(frames2[8], RBU.x);

        ksRotY3[8] = new Keyframe(frames2[8], RBU.y);

        ksRotZ3[8] = new Keyframe(frames2[8], RBU.z);

        ksRotW3[8] = new Keyframe(frames2[8], RBU.w);





        ksRotX3[9] = new Keyframe(frames2[9], RBD.x);

        ksRotY3[9] = new Keyframe(frames2[9], RBD.y);

        ksRotZ3[9] = new Keyframe(frames2[9], RBD.z);

        ksRotW3[9] = new Keyframe(frames2[9], RBD.w);




        ksRotX3[10] = new Keyframe(frames2[10], RBU.x);

        ksRotY3[10] = new Keyframe(frames2[10], RBU.y);

        ksRotZ3[10] = new Keyframe(frames2[10], RBU.z);

        ksRotW3[10] = new Keyframe(frames2[10], RBU.w);





        ksRotX3[11] = new Keyframe(frames2[11], RBU.x);

        ksRotY3[11] = new Keyframe(frames2[11], RBU.y);

        ksRotZ3[11] = new Keyframe(frames2[11], RBU.z);

        ksRotW3[11] = new Keyframe(frames2[11], RBU.w);





        ksRotX3[12] = new Keyframe(frames2[12], RBD.x);

        ksRotY3[12] = new Keyframe(frames2[12], RBD.y);

        ksRotZ3[12] = new Keyframe(frames2[12], RBD.z);

        ksRotW3[12] = new Keyframe(frames2[12], RBD.w);




        ksRotX3[13] = new Keyframe(frames2[13], RBU.x);

        ksRotY3[13] = new Keyframe(frames2[13], RBU.y);

        ksRotZ3[13] = new Keyframe(frames2[13], RBU.z);

        ksRotW3[13] = new Keyframe(frames2[13], RBU.w);




        ksRotX3[14] = new Keyframe(frames2[14], RBU.x);

        ksRotY3[14] = new Keyframe(frames2[14], RBU.y);

        ksRotZ3[14] = new Keyframe(frames2[14], RBU.z);

        ksRotW3[14] = new Keyframe(frames2[14], RBU.w);






        ksRotX3[15] = new Keyframe(frames2[15], RBD.x);

        ksRotY3[15] = new Keyframe(frames2[15], RBD.y);

        ksRotZ3[15] = new Keyframe(frames2[15], RBD.z);

        ksRotW3[15] = new Keyframe(frames2[15], RBD.w);




        ksRotX3[16] = new Keyframe(frames2[16], RBU.x);

        ksRotY3[16] = new Keyframe(frames2[16], RBU.y);

        ksRotZ3[16] = new Keyframe(frames2[16], RBU.z);

        ksRotW3[16] = new Keyframe(frames2[16], RBU.w);





        ksRotX3[17] = new Keyframe(frames2[17], RBU.x);

        ksRotY3[17] = new Keyframe(frames2[17], RBU.y);

        ksRotZ3[17] = new Keyframe(frames2[17], RBU.z);

        ksRotW3[17] = new Keyframe(frames2[17], RBU.w);





        ksRotX3[18] = new Keyframe(frames2[18], RBD.x);

        ksRotY3[18] = new Keyframe(frames2[18], RBD.y);

        ksRotZ3[18] = new Keyframe(frames2[18], RBD.z);

        ksRotW3[18] = new Keyframe(frames2[18], RBD.w);





        ksRotX3[19] = new Keyframe(frames2[19], RBU.x);

        ksRotY3[19] = new Keyframe(frames2[19], RBU.y);

        ksRotZ3[19] = new Keyframe(frames2[19], RBU.z);

        ksRotW3[19] = new Keyframe(frames2[19], RBU.w);





        ksRotX3[20] = new Keyframe(frames2[20], RBU.x);

        ksRotY3[20] = new Keyframe(frames2[20], RBU.y);

        ksRotZ3[20] = new Keyframe(frames2[20], RBU.z);

        ksRotW3[20] = new Keyframe(frames2[20], RBU.w);

        // Same kdR choice as the right pedal, so both right arrays end in the same state at 1.5 s.
        if (CombineBeats.kdR)
        {

            ksRotX3[21] = new Keyframe(frames2[21], RBD.x);

            ksRotY3[21] = new Keyframe(frames2[21], RBD.y);

            ksRotZ3[21] = new Keyframe(frames2[21], RBD.z);

            ksRotW3[21] = new Keyframe(frames2[21], RBD.w);

        }
        else
        {
            ksRotX3[21] = new Keyframe(frames2[21], RBU.x);

            ksRotY3[21] = new Keyframe(frames2[21], RBU.y);

            ksRotZ3[21] = new Keyframe(frames2[21], RBU.z);

            ksRotW3[21] = new Keyframe(frames2[21], RBU.w);
        }

        // Standalone mode forces RBD at 1.5 s, matching the right pedal.
        if (!CombineBeats.isCombine)
        {
            ksRotX3[21] = new Keyframe(frames2[21], RBD.x);

            ksRotY3[21] = new Keyframe(frames2[21], RBD.y);

            ksRotZ3[21] = new Keyframe(frames2[21], RBD.z);

            ksRotW3[21] = new Keyframe(frames2[21], RBD.w);


        }

        // Right big pedal rotations are assigned as x,y then z,w.
        animControl.AssignKickRB1(ksRotX3, ksRotY3);
        animControl.AssignKickRB2(ksRotZ3, ksRotW3);

        //--------------for Left Kick---- Rotation-------------------
        if (CombineBeats.isCombine)
        {
            // Left pedal arrays hold 23 pattern keys, with index 23 added in combined mode.
            ksRotX4 = new Keyframe[24];
            ksRotY4 = new Keyframe[24];
            ksRotZ4 = new Keyframe[24];
            ksRotW4 = new Keyframe[24];
        }
        else
        {
            ksRotX4 = new Keyframe[23];
            ksRotY4 = new Keyframe[23];
            ksRotZ4 = new Keyframe[23];
            ksRotW4 = new Keyframe[23];
        }

        //------------for  Left kick--- Prior to left kick-----0--------------
        float[] frames3 = new float[24];
        // Left pedal times: each LPD key sits on a Full kick hit with second argument 0.6 (0.093,
        // 0.281, 0.468, 0.656, 0.843, 1.031, 1.312), with LPU 50 ms before and 70 ms after.
        frames3[0] = 0f;
        frames3[1] = 43f / 1000f;

        frames3[2] = 93f / 1000f;
        frames3[3] = 163f / 1000f;

        frames3[4] = 231f / 1000f;
        frames3[5] = 281f / 1000f;
        frames3[6] = 351f / 1000f;
        frames3[7] = 418f / 1000f;

        frames3[8] = 468f / 1000f;
        frames3[9] = 538f / 1000f;
        frames3[10] = 606f / 1000f;
        frames3[11] = 656f / 1000f;

        frames3[12] = 726f / 1000f;
        frames3[13] = 793f / 1000f;
        frames3[14] = 843f / 1000f;
        frames3[15] = 913f / 1000f;

        frames3[16] = 981f / 1000f;
        frames3[17] = 1031f / 1000f;
        frames3[18] = 1101f / 1000f;
        frames3[19] = 1262f / 1000f;

        frames3[20] = 1312f / 1000f;
        frames3[21] = 1382f / 1000f;
        frames3[22] = 1500f / 1000f;
        // Fixed 3 s end time, used only by the combined no-offset key.
        frames3[23] = 3f;
        if (constantBeat != 0f)
        {

            // Indices 0 to 22 are shifted; index 23 stays at 3 s.
            for (int i = 0; i < frames3.Length - 1; i++)
            {
                frames3[i] = frames3[i] + constantBeat;
            }


            // With an offset, index 23 holds LPU at time 0, the opposite end from the right
            // pedal's extra key at 3 s.
            ksRotX4[23] = new Keyframe(0f, LPU.x);

            ksRotY4[23] = new Keyframe(0f, LPU.y);

            ksRotZ4[23] = new Keyframe(0f, LPU.z);

            ksRotW4[23] = new Keyframe(0f, LPU.w);
        }

        // Combined without an offset puts index 23 at 3 s with LPU.
        if (CombineBeats.isCombine && constantBeat == 0f)
        {
            ksRotX4[23] = new Keyframe(frames3[23], LPU.x);

            ksRotY4[23] = new Keyframe(frames3[23], LPU.y);

            ksRotZ4[23] = new Keyframe(frames3[23], LPU.z);

            ksRotW4[23] = new Keyframe(frames3[23], LPU.w);
        }


        // The left pedal starts up and stays up for 43 ms before the 50 ms move down to the first
        // LPD at 0.093 s.
        ksRotX4[0] = new Keyframe(frames3[0], LPU.x);

        ksRotY4[0] = new Keyframe(frames3[0], LPU.y);

        ksRotZ4[0] = new Keyframe(frames3[0], LPU.z);

        ksRotW4[0] = new Keyframe(frames3[0], LPU.w);





        ksRotX4[1] = new Keyframe(frames3[1], LPU.x);

        ksRotY4[1] = new Keyframe(frames3[1], LPU.y);

        ksRotZ4[1] = new Keyframe(frames3[1], LPU.z);

        ksRotW4[1] = new Keyframe(frames3[1], LPU.w);




        // First LPD at 0.093 s, then LPU again at 0.163 s.
        ksRotX4[2] = new Keyframe(frames3[2], LPD.x);

        ksRotY4[2] = new Keyframe(frames3[2], LPD.y);

        ksRotZ4[2] = new Keyframe(frames3[2], LPD.z);

        ksRotW4[2] = new Keyframe(frames3[2], LPD.w);



        ksRotX4[3] = new Keyframe(frames3[3], LPU.x);

        ksRotY4[3] = new Keyframe(frames3[3], LPU.y);

        ksRotZ4[3] = new Keyframe(frames3[3], LPU.z);

        ksRotW4[3] = new Keyframe(frames3[3], LPU.w);




        ksRotX4[4] = new Keyframe(frames3[4], LPU.x);

        ksRotY4[4] = new Keyframe(frames3[4], LPU.y);

        ksRotZ4[4] = new Keyframe(frames3[4], LPU.z);

        ksRotW4[4] = new Keyframe(frames3[4], LPU.w);




        ksRotX4[5] = new Keyframe(frames3[5], LPD.x);

        ksRotY4[5] = new Keyframe(frames3[5], LPD.y);

        ksRotZ4[5] = new Keyframe(frames3[5], LPD.z);

        ksRotW4[5] = new Keyframe(frames3[5], LPD.w);





        ksRotX4[6] = new Keyframe(frames3[6], LPU.x);

        ksRotY4[6] = new Keyframe(frames3[6], LPU.y);

        ksRotZ4[6] = new Keyframe(frames3[6], LPU.z);

        ksRotW4[6] = new Keyframe(frames3[6], LPU.w);




        ksRotX4[7] = new Keyframe(frames3[7], LPU.x);

        ksRotY4[7] = new Keyframe(frames3[7], LPU.y);

        ksRotZ4[7] = new Keyframe(frames3[7], LPU.z);

        ksRotW4[7] = new Keyframe(frames3[7], LPU.w);




        ksRotX4[8] = new Keyframe(frames3[8], LPD.x);

        ksRotY4[8] = new Keyframe(frames3[8], LPD.y);

        ksRotZ4[8] = new Keyframe(frames3[8], LPD.z);

        ksRotW4[8] = new Keyframe(frames3[8], LPD.w);





        ksRotX4[9] = new Keyframe(frames3[9], LPU.x);

        ksRotY4[9] = new Keyframe(frames3[9], LPU.y);

        ksRotZ4[9] = new Keyframe(frames3[9], LPU.z);

        ksRotW4[9] = new Keyframe(frames3[9], LPU.w);




        ksRotX4[10] = new Keyframe(frames3[10], LPU.x);

        ksRotY4[10] = new Keyframe(frames3[10], LPU.y);

        ksRotZ4[10] = new Keyframe(frames3[10], LPU.z);

        ksRotW4[10] = new Keyframe(frames3[10], LPU.w);




        ksRotX4[11] = new Keyframe(frames3[11], LPD.x);

        ksRotY4[11] = new Keyframe(frames3[11], LPD.y);

        ksRotZ4[11] = new Keyframe(frames3[11], LPD.z);

        ksRotW4[11] = new Keyframe(frames3[11], LPD.w);





        ksRotX4[12] = new Keyframe(frames3[12], LPU.x);

        ksRotY4[12] = new Keyframe(frames3[12], LPU.y);

        ksRotZ4[12] = new Keyframe(frames3[12], LPU.z);

        ksRotW4[12] = new Keyframe(frames3[12], LPU.w);




        ksRotX4[13] = new Keyframe(frames3[13], LPU.x);

        ksRotY4[13] = new Keyframe(frames3[13], LPU.y);

        ksRotZ4[13] = new Keyframe(frames3[13], LPU.z);

        ksRotW4[13] = new Keyframe(frames3[13], LPU.w);




        ksRotX4[14] = new Keyframe(frames3[14], LPD.x);

        ksRotY4[14] = new Keyframe(frames3[14], LPD.y);

        ksRotZ4[14] = new Keyframe(frames3[14], LPD.z);

        ksRotW4[14] = new Keyframe(frames3[14], LPD.w);






        ksRotX4[15] = new Keyframe(frames3[15], LPU.x);

        ksRotY4[15] = new Keyframe(frames3[15], LPU.y);

        ksRotZ4[15] = new Keyframe(frames3[15], LPU.z);

        ksRotW4[15] = new Keyframe(frames3[15], LPU.w);




        ksRotX4[16] = new Keyframe(frames3[16], LPU.x);

        ksRotY4[16] = new Keyframe(frames3[16], LPU.y);

        ksRotZ4[16] = new Keyframe(frames3[16], LPU.z);

        ksRotW4[16] = new Keyframe(frames3[16], LPU.w);




        ksRotX4[17] = new Keyframe(frames3[17], LPD.x);

        ksRotY4[17] = new Keyframe(frames3[17], LPD.y);

        ksRotZ4[17] = new Keyframe(frames3[17], LPD.z);

        ksRotW4[17] = new Keyframe(frames3[17], LPD.w);





        ksRotX4[18] = new Keyframe(frames3[18], LPU.x);

        ksRotY4[18] = new Keyframe(frames3[18], LPU.y);

        ksRotZ4[18] = new Keyframe(frames3[18], LPU.z);

        ksRotW4[18] = new Keyframe(frames3[18], LPU.w);




        ksRotX4[19] = new Keyframe(frames3[19], LPU.x);

        ksRotY4[19] = new Keyframe(frames3[19], LPU.y);

        ksRotZ4[19] = new Keyframe(frames3[19], LPU.z);

        ksRotW4[19] = new Keyframe(frames3[19], LPU.w);




        ksRotX4[20] = new Keyframe(frames3[20], LPD.x);

        ksRotY4[20] = new Keyframe(frames3[20], LPD.y);

        ksRotZ4[20] = new Keyframe(frames3[20], LPD.z);

        ksRotW4[20] = new Keyframe(frames3[20], LPD.w);





        ksRotX4[21] = new Keyframe(frames3[21], LPU.x);

        ksRotY4[21] = new Keyframe(frames3[21], LPU.y);

        ksRotZ4[21] = new Keyframe(frames3[21], LPU.z);

        ksRotW4[21] = new Keyframe(frames3[21], LPU.w);




        // The last key is LPU at 1.5 s in every mode; there is no kdL choice like the right side's
        // kdR choice.
        ksRotX4[22] = new Keyframe(frames3[22], LPU.x);

        ksRotY4[22] = new Keyframe(frames3[22], LPU.y);

        ksRotZ4[22] = new Keyframe(frames3[22], LPU.z);

        ksRotW4[22] = new Keyframe(frames3[22], LPU.w);


        // Left pedal rotations are assigned as x,y then z,w.
        animControl.AssignKickLP1(ksRotX4, ksRotY4);
        animControl.AssignKickLP2(ksRotZ4, ksRotW4);



        // Left big pedal arrays have the same sizes as the left pedal arrays.
        if(CombineBeats.isCombine)
        {
            ksRotX5 = new Keyframe[24];
            ksRotY5 = new Keyframe[24];
            ksRotZ5 = new Keyframe[24];
            ksRotW5 = new Keyframe[24];
        }

        else
        {
            ksRotX5 = new Keyframe[23];
            ksRotY5 = new Keyframe[23];
            ksRotZ5 = new Keyframe[23];
            ksRotW5 = new Keyframe[23];
        }


        //--------------For  Left kick --- big pedal movement-------------------
        if (constantBeat != 0f)
        {
            // With an offset, index 23 holds LBU at time 0; frames3 was already shifted above and
            // is reused.
            ksRotX5[23] = new Keyframe(0f, LBU.x);

            ksRotY5[23] = new Keyframe(0f, LBU.y);

            ksRotZ5[23] = new Keyframe(0f, LBU.z);

            ksRotW5[23] = new Keyframe(0f, LBU.w);
        }

        // Combined without an offset puts LBU at the 3 s end time.
        if (CombineBeats.isCombine && constantBeat == 0f)
        {

            ksRotX5[23] = new Keyframe(frames3[23], LBU.x);

            ksRotY5[23] = new Keyframe(frames3[23], LBU.y);

            ksRotZ5[23] = new Keyframe(frames3[23], LBU.z);

            ksRotW5[23] = new Keyframe(frames3[23], LBU.w);
        }

        // Each key mirrors the left pedal's key at the same index, with LBU and LBD in place of
        // LPU and LPD.
        ksRotX5[0] = new Keyframe(frames3[0], LBU.x);

        ksRotY5[0] = new Keyframe(frames3[0], LBU.y);
      
        ksRotZ5[0] = new Keyframe(frames3[0], LBU.z);

        ksRotW5[0] = new Keyframe(frames3[0], LBU.w);




        ksRotX5[1] = new Keyframe(frames3[1], LBU.x);

        ksRotY5[1] = new Keyframe(frames3[1], LBU.y);

        ksRotZ5[1] = new Keyframe(frames3[1], LBU.z);

        ksRotW5[1] = new Keyframe(frames3[1], LBU.w);



        ksRotX5[2] = new Keyframe(frames3[2], LBD.x);

        ksRotY5[2] = new Keyframe(frames3[2], LBD.y);

        ksRotZ5[2] = new Keyframe(frames3[2], LBD.z);

        ksRotW5[2] = new Keyframe(frames3[2], LBD.w);





        ksRotX5[3] = new Keyframe(frames3[3], LBU.x);

        ksRotY5[3] = new Keyframe(frames3[3], LBU.y);

        ksRotZ5[3] = new Keyframe(frames3[3], LBU.z);

        ksRotW5[3] = new Keyframe(frames3[3], LBU.w);




        ksRotX5[4] = new Keyframe(frames3[4], LBU.x);

        ksRotY5[4] = new Keyframe(frames3[4], LBU.y);

        ksRotZ5[4] = new Keyframe(frames3[4], LBU.z);

        ksRotW5[4] = new Keyframe(frames3[4], LBU.w);




        ksRotX5[5] = new Keyframe(frames3[5], LBD.x);

        ksRotY5[5] = new Keyframe(frames3[5], LBD.y);

        ksRotZ5[5] = new Keyframe(frames3[5], LBD.z);

        ksRotW5[5] = new Keyframe(frames3[5], LBD.w);



        ksRotX5[6] = new Keyframe(frames3[6], LBU.x);

        ksRotY5[6] = new Keyframe(frames3[6], LBU.y);

        ksRotZ5[6] = new Keyframe(frames3[6], LBU.z);

        ksRotW5[6] = new Keyframe(frames3[6], LBU.w);




        ksRotX5[7] = new Keyframe(frames3[7], LBU.x);

        ksRotY5[7] = new Keyframe(frames3[7], LBU.y);

        ksRotZ5[7] = new Keyframe(frames3[7], LBU.z);

        ksRotW5[7] = new Keyframe(frames3[7], LBU.w);




        ksRotX5[8] = new Keyframe(frames3[8], LBD.x);

        ksRotY5[8] = new Keyframe(frames3[8], LBD.y);

        ksRotZ5[8] = new Keyframe(frames3[8], LBD.z);

        ksRotW5[8] = new Keyframe(frames3[8], LBD.w);




        ksRotX5[9] = new Keyframe(frames3[9], LBU.x);

        ksRotY5[9] = new Keyframe(frames3[9], LBU.y);

        ksRotZ5[9] = new Keyframe(frames3[9], LBU.z);

        ksRotW5[9] = new Keyframe(frames3[9], LBU.w);




        ksRotX5[10] = new Keyframe(frames3[10], LBU.x);

        ksRotY5[10] = new Keyframe(frames3[10], LBU.y);

        ksRotZ5[10] = new Keyframe(frames3[10], LBU.z);

        ksRotW5[10] = new Keyframe(frames3[10], LBU.w);




        ksRotX5[11] = new Keyframe(frames3[11], LBD.x);

        ksRotY5[11] = new Keyframe(frames3[11], LBD.y);

        ksRotZ5[11] = new Keyframe(frames3[11], LBD.z);

        ksRotW5[11] = new Keyframe(frames3[11], LBD.w);




        ksRotX5[12] = new Keyframe(frames3[12], LBU.x);

        ksRotY5[12] = new Keyframe(frames3[12], LBU.y);

        ksRotZ5[12] = new Keyframe(frames3[12], LBU.z);

        ksRotW5[12] = new Keyframe(frames3[12], LBU.w);




        ksRotX5[13] = new Keyframe(frames3[13], LBU.x);

        ksRotY5[13] = new Keyframe(frames3[13], LBU.y);

        ksRotZ5[13] = new Keyframe(frames3[13], LBU.z);

        ksRotW5[13] = new Keyframe(frames3[13], LBU.w);





        ksRotX5[14] = new Keyframe(frames3[14], LBD.x);

        ksRotY5[14] = new Keyframe(frames3[14], LBD.y);

        ksRotZ5[14] = new Keyframe(frames3[14], LBD.z);

        ksRotW5[14] = new Keyframe(frames3[14], LBD.w);





        ksRotX5[15] = new Keyframe(frames3[15], LBU.x);

        ksRotY5[15] = new Keyframe(frames3[15], LBU.y);

        ksRotZ5[15] = new Keyframe(frames3[15], LBU.z);

        ksRotW5[15] = new Keyframe(frames3[15], LBU.w);




        ksRotX5[16] = new Keyframe(frames3[16], LBU.x);

        ksRotY5[16] = new Keyframe(frames3[16], LBU.y);

        ksRotZ5[16] = new Keyframe(frames3[16], LBU.z);

        ksRotW5[16] = new Keyframe(frames3[16], LBU.w);




        ksRotX5[17] = new Keyframe(frames3[17], LBD.x);

        ksRotY5[17] = new Keyframe(frames3[17], LBD.y);

        ksRotZ5[17] = new Keyframe(frames3[17], LBD.z);

        ksRotW5[17] = new Keyframe(frames3[17], LBD.w);




        ksRotX5[18] = new Keyframe(frames3[18], LBU.x);

        ksRotY5[18] = new Keyframe(frames3[18], LBU.y);

        ksRotZ5[18] = new Keyframe(frames3[18], LBU.z);

        ksRotW5[18] = new Keyframe(frames3[18], LBU.w);




        ksRotX5[19] = new Keyframe(frames3[19], LBU.x);

        ksRotY5[19] = new Keyframe(frames3[19], LBU.y);

        ksRotZ5[19] = new Keyframe(frames3[19], LBU.z);

        ksRotW5[19] = new Keyframe(frames3[19], LBU.w);




        ksRotX5[20] = new Keyframe(frames3[20], LBD.x);

        ksRotY5[20] = new Keyframe(frames3[20], LBD.y);

        ksRotZ5[20] = new Keyframe(frames3[20], LBD.z);

        ksRotW5[20] = new Keyframe(frames3[20], LBD.w);





        ksRotX5[21] = new Keyframe(frames3[21], LBU.x);

        ksRotY5[21] = new Keyframe(frames3[21], LBU.y);

        ksRotZ5[21] = new Keyframe(frames3[21], LBU.z);

        ksRotW5[21] = new Keyframe(frames3[21], LBU.w);




        ksRotX5[22] = new Keyframe(frames3[22], LBU.x);

        ksRotY5[22] = new Keyframe(frames3[22], LBU.y);

        ksRotZ5[22] = new Keyframe(frames3[22], LBU.z);

        ksRotW5[22] = new Keyframe(frames3[22], LBU.w);

        // Left big pedal rotations are assigned last among the keyframe sets.
        animControl.AssignKickLB1(ksRotX5, ksRotY5);
        animControl.AssignKickLB2(ksRotZ5, ksRotW5);


        // These flags are reset only after every pedal array is built, so the kdR checks above
        // read the earlier value.
        CombineBeats.kdR = true;
        CombineBeats.kdL = false;


        // Called once all curves and keyframe arrays have been assigned; Assign, scheduled by
        // Half, runs later.
        animControl.AnimInfoReceived();

    }

    /// <summary>
    /// Composites the base-speed pattern onto the first track set: fourteen kick hits, two snare
    /// hits and four hi-hat hits, all shifted by timeBeinningF.
    /// </summary>
    void Full()
    {

        // PCMAll is pointed at PCMBuffer before compositing; Half and Third each repoint it at
        // their own buffer, so the three builders must not be interleaved.
        SSref.PCMAll = SSref.PCMBuffer;

        // Kick times in seconds; the same numbers start the kick curve groups and the pedal down
        // keys in Start.
        float[] positions = new float[14];
        positions[0] = 0.000f;

        positions[1] = 0.093f;
        positions[2] = 0.187f;

        positions[3] = 0.281f;
        positions[4] = 0.421f;

        positions[5] = 0.468f;
        positions[6] = 0.562f;

        positions[7] = 0.656f;
        positions[8] = 0.75f;

        positions[9] = 0.843f;
        positions[10] = 0.937f;

        positions[11] = 1.031f;
        positions[12] = 1.218f;

        positions[13] = 1.312f;

        // Uses the same offset as Start's curves, so audio and animation stay aligned.
        float time = CombineBeats.timeBeinningF;

        if(time !=0f)
        {
            for(int i=0;i<positions.Length; i++)
            {
                positions[i] = positions[i] + time;
            }
        }

        // The second argument alternates 1.0 on even positions and 0.6 on odd ones; the 1.0 hits
        // line up with the right pedal's RPD keys and the 0.6 hits with the left pedal's LPD keys.
        SSref.CompositeSampleOntoTrack(positions[0], 1.0f);
        SSref.CompositeSampleOntoTrack(positions[1], 0.6f);

        SSref.CompositeSampleOntoTrack(positions[2], 1.0f);
        SSref.CompositeSampleOntoTrack(positions[3], 0.6f);

        SSref.CompositeSampleOntoTrack(positions[4], 1.0f);
        SSref.CompositeSampleOntoTrack(positions[5], 0.6f);

        SSref.CompositeSampleOntoTrack(positions[6], 1.0f);
        SSref.CompositeSampleOntoTrack(positions[7], 0.6f);

        SSref.CompositeSampleOntoTrack(positions[8], 1.0f);
        SSref.CompositeSampleOntoTrack(positions[9], 0.6f);

        SSref.CompositeSampleOntoTrack(positions[10], 1.0f);
        SSref.CompositeSampleOntoTrack(positions[11], 0.6f);

        SSref.CompositeSampleOntoTrack(positions[12], 1.0f);
        SSref.CompositeSampleOntoTrack(positions[13], 0.6f);

        //------Snare---------
        float[] positions1 = new float[2];
        // Snare hits at 0.375 and 1.125 s, the same times as the snare curve plateaus and the left
        // stick's srdl keys.
        positions1[0] = 0.375f;
        positions1[1] = 1.125f;

        if (time != 0f)
        {
            for (int i = 0; i < positions1.Length; i++)
            {
                positions1[i] = positions1[i] + time;
            }
        }

        SSref.CompositeSampleOntoTrackA(positions1[0], 1.0f);
        SSref.CompositeSampleOntoTrackA(positions1[1], 1.0f);

        //-----Hihat-----
        float[] positions3 = new float[4];
        // Hi-hat every 0.375 s, four hits per 1.5 s pattern, each with second argument 0.7.
        positions3[0] = 0.0f;
        positions3[1] = 0.375f;
        positions3[2] = 0.75f;
        positions3[3] = 1.125f;

        if (time != 0f)
        {
            for (int i = 0; i < positions3.Length; i++)
            {
                positions3[i] = positions3[i] + time;
            }
        }


        SSref.CompositeSampleOntoTrackB(positions3[0], 0.7f);
        SSref.CompositeSampleOntoTrackB(positions3[1], 0.7f);
        SSref.CompositeSampleOntoTrackB(positions3[2], 0.7f);
        SSref.CompositeSampleOntoTrackB(positions3[3], 0.7f);
    }

    /// <summary>
    /// Composites a second version of the pattern with times about 4/3 of Full's onto the Track2
    /// methods, shifted by timeBeinningT.
    /// </summary>
    void Third()
    {
        // Switches PCMAll to PCMBuffer2 before any Track2 compositing.
        SSref.PCMAll = SSref.PCMBuffer2;

        float[] positions = new float[14];
        positions[0] = 0.000f;

        // Most kick times sit on a 0.125 s grid: 0.125 + 0.125 * k gives 0.125, 0.25, 0.375 for k
        // = 0, 1, 2.
        positions[1] = (0.125f + (0.125f*0f));
        positions[2] = (0.125f + (0.125f * 1f));

        positions[3] = (0.125f + (0.125f * 2f));
        // 0.562 is Full's 0.421 scaled by 4/3, not a grid value; k = 11 is skipped later for the
        // same reason (1.218 * 4/3 is about 1.625).
        positions[4] = 0.562f;

        positions[5] = (0.125f + (0.125f * 4f));
        positions[6] = (0.125f + (0.125f * 5f));

        positions[7] = (0.125f + (0.125f * 6f));
        positions[8] = (0.125f + (0.125f * 7f));

        positions[9] = (0.125f + (0.125f * 8f));
        positions[10] = (0.125f + (0.125f * 9f));

        positions[11] = (0.125f + (0.125f * 10f));
        positions[12] = (0.125f + (0.125f * 12f));

        positions[13] = (0.125f + (0.125f * 13f));

        // Uses its own offset, independent of timeBeinningF.
        float time = CombineBeats.timeBeinningT;

        if(time!=0f)
        {
            for (int i = 0; i < positions.Length; i++)
            {
                positions[i] = positions[i] + time;
            }
        }
        // Same alternating 1.0 and 0.6 second arguments as Full.
        SSref.CompositeSampleOntoTrack2(positions[0], 1.0f);
        SSref.CompositeSampleOntoTrack2(positions[1], 0.6f);

        SSref.CompositeSampleOntoTrack2(positions[2], 1.0f);
        SSref.CompositeSampleOntoTrack2(positions[3], 0.6f);

        SSref.CompositeSampleOntoTrack2(positions[4], 1.0f);
        SSref.CompositeSampleOntoTrack2(positions[5], 0.6f);

        SSref.CompositeSampleOntoTrack2(positions[6], 1.0f);
        SSref.CompositeSampleOntoTrack2(positions[7], 0.6f);

        SSref.CompositeSampleOntoTrack2(positions[8], 1.0f);
        SSref.CompositeSampleOntoTrack2(positions[9], 0.6f);

        SSref.CompositeSampleOntoTrack2(positions[10], 1.0f);
        SSref.CompositeSampleOntoTrack2(positions[11], 0.6f);

        SSref.CompositeSampleOntoTrack2(positions[12], 1.0f);
        SSref.CompositeSampleOntoTrack2(positions[13], 0.6f);

        //------Snare---------
        float[] positions1 = new float[2];
        // Snare at 0.5 and 1.5 s, Full's 0.375 and 1.125 scaled by 4/3.
        positions1[0] = (0.25f * 2f);
        positions1[1] = (0.25f * 6f);

        if (time != 0f)
        {
            for (int i = 0; i < positions1.Length; i++)
            {
                positions1[i] = positions1[i] + time;
            }
        }

        SSref.CompositeSampleOntoTrack2A(positions1[0], 1.0f);
        SSref.CompositeSampleOntoTrack2A(positions1[1], 1.0f);

        //-----Hihat-----
        float[] positions2 = new float[4];
        // Hi-hat every 0.5 s.
        positions2[0] = 0.0f;
        positions2[1] = (0.125f * 4f);
        positions2[2] = (0.125f * 8f);
        positions2[3] = (0.125f * 12f);

        if (time != 0f)
        {
            for (int i = 0; i < positions2.Length; i++)
            {
                positions2[i] = positions2[i] + time;
            }
        }

        SSref.CompositeSampleOntoTrack2B(positions2[0], 0.7f);
        SSref.CompositeSampleOntoTrack2B(positions2[1], 0.7f);
        SSref.CompositeSampleOntoTrack2B(positions2[2], 0.7f);
        SSref.CompositeSampleOntoTrack2B(positions2[3], 0.7f);
    }

    /// <summary>
    /// Composites a version at twice Full's times onto the Track3 methods, shifted by
    /// timeBeinningH, then schedules Assign.
    /// </summary>
    void Half()
    {
        // Switches PCMAll to PCMBuffer3 before any Track3 compositing.
        SSref.PCMAll = SSref.PCMBuffer3;

        // Kick times are Full's doubled and rounded: for example 0.421 becomes 0.843 and 1.312
        // becomes 2.625.
        float[] positions = new float[14];
        positions[0] = 0.000f;

        positions[1] = 0.187f;
        positions[2] = 0.375f;

        positions[3] = 0.562f;
        positions[4] = 0.843f;

        positions[5] = 0.937f;
        positions[6] = 1.125f;

        positions[7] = 1.312f;
        positions[8] = 1.5f;

        positions[9] = 1.687f;
        positions[10] = 1.875f;

        positions[11] = 2.062f;
        positions[12] = 2.437f;

        positions[13] = 2.625f;

        // Uses its own offset, independent of the other two builders.
        float time = CombineBeats.timeBeinningH;

        if (time != 0f)
        {
            for (int i = 0; i < positions.Length; i++)
            {
                positions[i] = positions[i] + time;
            }
        }
        SSref.CompositeSampleOntoTrack3(positions[0], 1.0f);
        SSref.CompositeSampleOntoTrack3(positions[1], 0.6f);

        SSref.CompositeSampleOntoTrack3(positions[2], 1.0f);
        SSref.CompositeSampleOntoTrack3(positions[3], 0.6f);

        SSref.CompositeSampleOntoTrack3(positions[4], 1.0f);
        SSref.CompositeSampleOntoTrack3(positions[5], 0.6f);

        SSref.CompositeSampleOntoTrack3(positions[6], 1.0f);
        SSref.CompositeSampleOntoTrack3(positions[7], 0.6f);

        SSref.CompositeSampleOntoTrack3(positions[8], 1.0f);
        SSref.CompositeSampleOntoTrack3(positions[9], 0.6f);

        SSref.CompositeSampleOntoTrack3(positions[10], 1.0f);
        SSref.CompositeSampleOntoTrack3(positions[11], 0.6f);

        SSref.CompositeSampleOntoTrack3(positions[12], 1.0f);
        SSref.CompositeSampleOntoTrack3(positions[13], 0.6f);

        //------Snare---------
        float[] positions1 = new float[2];
        // Snare at 0.75 and 2.25 s, double Full's.
        positions1[0] = (0.375f * 2f);
        positions1[1] = (0.375f * 6f);

        if (time != 0f)
        {
            for (int i = 0; i < positions1.Length; i++)
            {
                positions1[i] = positions1[i] + time;
            }
        }

        SSref.CompositeSampleOntoTrack3A(positions1[0], 1.0f);
        SSref.CompositeSampleOntoTrack3A(positions1[1], 1.0f);

        //-----Hihat-----
        float[] positions2 = new float[4];
        // Hi-hat every 0.75 s, double Full's spacing.
        positions2[0] = 0.0f;
        positions2[1] = 0.75f;
        positions2[2] = 1.5f;
        positions2[3] = 2.25f;

        if (time != 0f)
        {
            for (int i = 0; i < positions2.Length; i++)
            {
                positions2[i] = positions2[i] + time;
            }
        }


        SSref.CompositeSampleOntoTrack3B(positions2[0], 0.7f);
        SSref.CompositeSampleOntoTrack3B(positions2[1], 0.7f);
        SSref.CompositeSampleOntoTrack3B(positions2[2], 0.7f);
        SSref.CompositeSampleOntoTrack3B(positions2[3], 0.7f);

        // Assign is called by name after 0.05 s, so it runs after Start has finished Third and all
        // the animation setup.
        Invoke("Assign", 0.05f);
    }


    /// <summary>
    /// Runs after compositing; the argument 0 is passed to SSref.Assign in both modes.
    /// </summary>
    void Assign()
    {

        SSref.Assign(0);

        // Standalone mode calls SSref.Assign(0) a second time; combined mode instead tells
        // animControl the audio has been created.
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
