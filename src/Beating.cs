/*
 * Builds one drum pattern's sound and animation when the scene starts. Awake sets the
 * per-instrument animation flags, runs the inherited Set and stores the sticks' and pedals'
 * starting poses in static fields. Start then composites sample hits onto SSref's tracks through
 * Full, Half and Third, and afterwards builds curves and keyframe arrays for the kick, snare,
 * hi-hat, two toms, both sticks and both kick pedals, passing each set to animControl. Each time
 * offset is shifted by a CombineBeats start time when the pattern is placed later in a combined
 * sequence. CombineBeats.isCombine decides whether curves end on this pattern's own rest poses or
 * on CombineBeats' hand-off poses, and whether SSref or animControl is told that the audio is
 * ready. That audio notice comes from a delayed Invoke in Half, so it runs after Start has
 * finished and after animControl has received AnimInfoReceived.
 */
using UnityEngine;

public class Beating : BaseFillsNew
{
    /// <summary>
    /// Receives every curve and keyframe set built in Start, and has its stick-moving flags set in
    /// Awake. It is dereferenced in Awake, Start and Assign, so it must be non-null before Awake
    /// runs.
    /// </summary>
    public AnimationControl animControl;
    /// <summary>
    /// Curves come in pairs, each built on one time table: curve/curve90 for the kick,
    /// curve1/curve10 for the snare, curve2/curve20 for the hi-hat, curve4/curve40 for Tom1 and
    /// curve3/curve30 for Tom2. The first curve of a pair peaks at 1 and the second peaks at z or
    /// x. Apart from curve, which Start replaces before use, they rely on these initializers to
    /// start empty, because Start only ever adds keys.
    /// </summary>
    AnimationCurve curve = new AnimationCurve();
    AnimationCurve curve90 = new AnimationCurve();
    AnimationCurve curve1 = new AnimationCurve();
    AnimationCurve curve10 = new AnimationCurve();
    AnimationCurve curve2 = new AnimationCurve();
    AnimationCurve curve20 = new AnimationCurve();
    AnimationCurve curve3 = new AnimationCurve();
    AnimationCurve curve30 = new AnimationCurve();
    AnimationCurve curve4 = new AnimationCurve();
    AnimationCurve curve40 = new AnimationCurve();
    /// <summary>
    /// Peak value of the kick's second curve (curve90) at each hit plateau, where the first curve
    /// uses 1.
    /// </summary>
    float z = 0.04f;
    /// <summary>
    /// Peak value of the second curve for the snare, hi-hat and both toms (curve10, curve20,
    /// curve40, curve30), where their first curves use 1.
    /// </summary>
    float x = 0.05f;

    /// <summary>
    /// Runs before Start and prepares shared state: flags on the animation classes, the inherited
    /// pose fields through Set, and the starting poses that other classes read.
    /// </summary>
    void Awake()
    {


        // Only a standalone pattern resets SSref's track duration. This matches Assign, which
        // calls SSref.Assign(0) only when not combining; in a combined run animControl is notified
        // instead.
        if (!CombineBeats.isCombine)
        {
            SSref.TrackDurAssign(0);
        }

        // These class-level flags are set to true through the type names, so every user of those
        // classes sees them as soon as any pattern of this kind wakes up.
        KickAnim.isKick=true;
        SnareAnim.isSnare = true;
        HihatAnim.isHihat = true;
        Tom1Anim.isTom1 = true;
        Tom2Anim.isTom2 = true;
        RightStickAnimationScript.isRstickUsed = true;
        LeftStickAnimationScript.isLstickUsed = true;

        KickThreeDAnimL.isKickL = true;
        KickThreeDAnimR.isKickR = true;

        // Set runs before the inherited poses (spl, srul, hpr, hrur, LPU, LBU, RPU, RBU and
        // others) are read below and throughout Start.
        Set();

        // The sticks' starting pose is recorded only when the full-time start offset is zero, that
        // is, for a standalone pattern or the first one in a combined run. Later patterns leave
        // the stored values as they are.
        if (CombineBeats.timeBeinningF == 0)
        {
            LeftStickAnimationScript.LSstartingPos = spl;
            LeftStickAnimationScript.LSstartingRot = srul;
            RightStickAnimationScript.RSstartingPos = hpr;
            RightStickAnimationScript.RSstartingRot = hrur;
        }

        // Both sticks are marked as moving for every pattern of this kind, whatever its start
        // time.
        animControl.isRightStickMoving = true;
        animControl.isLeftStickMoving = true;

        // Unlike the stick poses, the pedal and beater up-rotations are written to ManagerN on
        // every Awake, so the last pattern to wake up decides these values.
        ManagerN.kpLStartRot = LPU;
        ManagerN.kbLStartRot = LBU;
        ManagerN.kpRStartRot = RPU;
        ManagerN.kbRStartRot = RBU;

    }

    /// <summary>
    /// Audio comes first: Full, Half and Third each composite onto SSref, and Half schedules Assign
    /// for later. Then every instrument and limb curve is built and handed to animControl, and
    /// AnimInfoReceived is called last.
    /// </summary>
    void Start()
    {
        Full();
        Half();
        Third();

        // All animation timing in Start is shifted by this one value, timeBeinningF. Half and
        // Third shift their audio by their own start times instead.
        float startingTime = CombineBeats.timeBeinningF;

        //Kick Animation
        curve = new AnimationCurve();
        // Layout: indices 0–25 are the pattern's key times, 26 is the end of the whole combined
        // sequence (1.5 × totalToCombine), and 27 is a lead-in point just before this pattern
        // starts.
        float[] tpKick = new float[28] {0.0f,0.167f,0.187f,0.207f,0.227f,0.261f,0.281f,0.301f,0.321f,0.730f, 0.750f, 0.770f, 0.790f, 0.823f, 0.843f, 0.863f, 0.883f, 0.917f, 0.937f, 0.957f, 0.977f, 1.011f, 1.031f, 1.051f, 1.071f, 1.500f,1.5f * CombineBeats.totalToCombine, startingTime-0.02f };

        // Shifts only indices 0–25, because 26 and 27 are already absolute times. Example: with
        // startingTime 1.5, tpKick[2] becomes 1.687 while tpKick[27] stays at 1.48.
        if (startingTime != 0)
        {
            for(int i = 0; i < tpKick.Length-2; i++)
            {
                tpKick[i] += startingTime;
            }

            // A delayed pattern keeps the curve at 0 from time 0 until 0.02 before it starts, so
            // nothing moves during the earlier patterns. The kick's first own key is also 0, so
            // the curve stays flat across that gap.
            curve.AddKey(0f, 0f);
            curve90.AddKey(0f, 0f);

            curve.AddKey(tpKick[27], 0f);
            curve90.AddKey(tpKick[27], 0f);

        }

        // In a combined run the curve also gets a 0 key at the end of the whole sequence, for
        // example 4.5 when totalToCombine is 3. AddKey ignores a key at a time that is already
        // present. With totalToCombine 1 and startingTime 0, this key at 1.5 is added first and
        // the later tpKick[25] key at 1.5 is dropped; both are 0, so the curve is the same.
        if (CombineBeats.isCombine)
        { 
            curve.AddKey(tpKick[26], 0f);
            curve90.AddKey(tpKick[26], 0f);
        }

        // Keys go in pairs that alternate 0,0 and 1,1, which gives six plateaus at 1. They rise at
        // 0.187, 0.281, 0.75, 0.843, 0.937 and 1.031, the same offsets as Full's main-track hits.
        // Each rise and each fall takes 0.02. For example, 0 at 0.167 becomes 1 at 0.187, is held
        // to 0.207 and is back to 0 at 0.227.
        curve.AddKey(tpKick[0], 0f); 
        curve.AddKey(tpKick[1], 0f); 
        curve.AddKey(tpKick[2], 1f);
        curve.AddKey(tpKick[3], 1f);

        curve.AddKey(tpKick[4], 0f);
        curve.AddKey(tpKick[5], 0f); 
        curve.AddKey(tpKick[6], 1f);
        curve.AddKey(tpKick[7], 1f); 
        curve.AddKey(tpKick[8], 0f);
        curve.AddKey(tpKick[9], 0f);
        curve.AddKey(tpKick[10], 1f);
        curve.AddKey(tpKick[11], 1f);
        curve.AddKey(tpKick[12], 0f);
        curve.AddKey(tpKick[13], 0f);
        curve.AddKey(tpKick[14], 1f);
        curve.AddKey(tpKick[15], 1f);
        curve.AddKey(tpKick[16], 0f);
        curve.AddKey(tpKick[17], 0f);
        curve.AddKey(tpKick[18], 1f);
        curve.AddKey(tpKick[19], 1f); 
        curve.AddKey(tpKick[20], 0f);
        curve.AddKey(tpKick[21], 0f);
        curve.AddKey(tpKick[22], 1f);
        curve.AddKey(tpKick[23], 1f);
        curve.AddKey(tpKick[24], 0f);
        curve.AddKey(tpKick[25], 0f);
        // Same times as curve, but the plateaus reach z (0.04) instead of 1.
        curve90.AddKey(tpKick[0], 0f);
        curve90.AddKey(tpKick[1], 0f);
        curve90.AddKey(tpKick[2], z);
        curve90.AddKey(tpKick[3], z);
        curve90.AddKey(tpKick[4], 0f);
        curve90.AddKey(tpKick[5], 0f);
        curve90.AddKey(tpKick[6], z);
        curve90.AddKey(tpKick[7], z);
        curve90.AddKey(tpKick[8], 0f);
        curve90.AddKey(tpKick[9], 0f);
        curve90.AddKey(tpKick[10], z);
        curve90.AddKey(tpKick[11], z);
        curve90.AddKey(tpKick[12], 0f);
        curve90.AddKey(tpKick[13], 0f);
        curve90.AddKey(tpKick[14], z);
        curve90.AddKey(tpKick[15], z);
        curve90.AddKey(tpKick[16], 0f);
        curve90.AddKey(tpKick[17], 0f);
        curve90.AddKey(tpKick[18], z);
        curve90.AddKey(tpKick[19], z);
        curve90.AddKey(tpKick[20], 0f);
        curve90.AddKey(tpKick[21], 0f);
        curve90.AddKey(tpKick[22], z);
        curve90.AddKey(tpKick[23], z);
        curve90.AddKey(tpKick[24], 0f);
        curve90.AddKey(tpKick[25], 0f);

        // The kick pair is handed over only after every key is in, and keys are never added to it
        // again.
        animControl.AssignKick(curve, curve90);

        //Snare Animation
        float[] tpSnare = new float[18] { 0.0f,0.050f, 0.100f, 0.355f, 0.375f, 0.425f, 0.475f, 0.730f, 0.750f, 0.800f, 0.850f, 1.105f, 1.125f, 1.175f, 1.225f, 1.500f, 3.0f, startingTime - 0.02f };
          
        // Same layout as the kick table, with indices 0–15 as keys. Index 16 is a fixed 3.0 here
        // rather than 1.5 × totalToCombine, and 17 is the lead-in at startingTime − 0.02. The loop
        // shifts only the first 16.
        if (startingTime != 0)
        {
            for (int i = 0; i < tpSnare.Length-2; i++)
            {
                tpSnare[i] += startingTime;
            }

            // For a delayed pattern the curve is 0 until startingTime − 0.02. The first own key is
            // 1, so the curve rises from 0 to 1 over those last 0.02 before the pattern starts.
            curve1.AddKey(0f, 0f);
            curve10.AddKey(0f, 0f);
            curve1.AddKey(tpSnare[17], 0f);
            curve10.AddKey(tpSnare[17], 0f);
        }

        // The combined-run end key sits at the fixed time 3.0 (tpSnare[16] is not shifted),
        // whatever totalToCombine is.
        if (CombineBeats.isCombine)
        {
            curve1.AddKey(tpSnare[16], 0f);
            curve10.AddKey(tpSnare[16], 0f);
        }

        // This pattern starts high: 1 over 0–0.05, then 0 by 0.1. It rises again at 0.375, 0.75
        // and 1.125, so the plateaus begin at 0, 0.375, 0.75 and 1.125, the same offsets as Full's
        // track A hits. Each plateau lasts 0.05 and falls over 0.05.
        curve1.AddKey(tpSnare[0], 1f);
        curve1.AddKey(tpSnare[1], 1f); 
        curve1.AddKey(tpSnare[2], 0f);
        curve1.AddKey(tpSnare[3], 0f); 
        curve1.AddKey(tpSnare[4], 1f);
        curve1.AddKey(tpSnare[5], 1f); 
        curve1.AddKey(tpSnare[6], 0f);
        curve1.AddKey(tpSnare[7], 0f);
        curve1.AddKey(tpSnare[8] , 1f);
        curve1.AddKey(tpSnare[9], 1f);
        curve1.AddKey(tpSnare[10], 0f);
        curve1.AddKey(tpSnare[11], 0f);
        curve1.AddKey(tpSnare[12] , 1f);
        curve1.AddKey(tpSnare[13], 1f);
        curve1.AddKey(tpSnare[14], 0f);
        curve1.AddKey(tpSnare[15], 0f);

        // Same times as curve1, with plateaus at x (0.05) instead of 1.
        curve10.AddKey(tpSnare[0], x );
        curve10.AddKey(tpSnare[1], x ); 
        curve10.AddKey(tpSnare[2], 0);
        curve10.AddKey(tpSnare[3], 0);
        curve10.AddKey(tpSnare[4], x ); 
        curve10.AddKey(tpSnare[5], x ); 
        curve10.AddKey(tpSnare[6], 0);
        curve10.AddKey(tpSnare[7], 0); 
        curve10.AddKey(tpSnare[8], x );
        curve10.AddKey(tpSnare[9], x ); 
        curve10.AddKey(tpSnare[10], 0);
        curve10.AddKey(tpSnare[11], 0); 
        curve10.AddKey(tpSnare[12], x );
        curve10.AddKey(tpSnare[13], x ); 
        curve10.AddKey(tpSnare[14], 0f);
        curve10.AddKey(tpSnare[15], 0f);

        animControl.AssignSnare(curve1, curve10);
            
        //Hihat Animation
        float[] tpHihat = new float[18] { 0.0f,0.03f, 0.06f, 0.167f, 0.187f, 0.217f, 0.247f, 0.730f, 0.75f, 0.78f, 0.81f, 0.917f, 0.937f, 0.967f, 0.997f, 1.5f, 1.5f * CombineBeats.totalToCombine, startingTime - 0.02f };
          
        // Same layout as the snare table, except that index 16 is 1.5 × totalToCombine. Indices
        // 0–15 are shifted and index 17 is the lead-in point.
        if (startingTime != 0)
        {
            for (int i = 0; i < tpHihat.Length-2; i++)
            {
                tpHihat[i] += startingTime;
            }

            curve2.AddKey(0f, 0f);
            curve20.AddKey(0f, 0f);
            curve2.AddKey(tpHihat[17], 0f);
            curve20.AddKey(tpHihat[17], 0f);
        }

        if (CombineBeats.isCombine)
        {
            curve2.AddKey(tpHihat[16], 0f);
            curve20.AddKey(tpHihat[16], 0f);
        }

        // Plateaus begin at 0, 0.187, 0.75 and 0.937, matching Full's track B hits. Each lasts
        // 0.03 and falls over 0.03. The curve starts at 1, so a delayed pattern ramps up from the
        // lead-in key as the snare does.
        curve2.AddKey(tpHihat[0], 1f);
        curve2.AddKey(tpHihat[1], 1f);
        curve2.AddKey(tpHihat[2], 0f);
        curve2.AddKey(tpHihat[3], 0f);
        curve2.AddKey(tpHihat[4], 1f);
        curve2.AddKey(tpHihat[5], 1f);
        curve2.AddKey(tpHihat[6], 0f);
        curve2.AddKey(tpHihat[7], 0f);
        curve2.AddKey(tpHihat[8], 1f);
        curve2.AddKey(tpHihat[9], 1f); 
        curve2.AddKey(tpHihat[10], 0f);
        curve2.AddKey(tpHihat[11], 0f); 
        curve2.AddKey(tpHihat[12], 1f);
        curve2.AddKey(tpHihat[13], 1f); 
        curve2.AddKey(tpHihat[14], 0f);
        curve2.AddKey(tpHihat[15], 0f);
        
        // Same times as curve2, peaking at x.
        curve20.AddKey(tpHihat[0], x );
        curve20.AddKey(tpHihat[1], x );
        curve20.AddKey(tpHihat[2], 0);
        curve20.AddKey(tpHihat[3], 0);
        curve20.AddKey(tpHihat[4], x ); 
        curve20.AddKey(tpHihat[5], x ); 
        curve20.AddKey(tpHihat[6], 0);
        curve20.AddKey(tpHihat[7], 0);
       curve20.AddKey(tpHihat[8] , x );
        curve20.AddKey(tpHihat[9] , x ); 
        curve20.AddKey(tpHihat[10], 0);
        curve20.AddKey(tpHihat[11], 0); 
        curve20.AddKey(tpHihat[12] , x );
        curve20.AddKey(tpHihat[13] , x ); 
        curve20.AddKey(tpHihat[14], 0f);
        curve20.AddKey(tpHihat[15], 0f);
        // The hi-hat pair is passed on complete, like the kick and snare pairs.
        animControl.AssignHihat(curve2, curve20);
            
        //Tom1 Animation
        float[] tpTom1 = new float[12] { 0.0f,0.448f, 0.468f, 0.518f, 0.568f, 1.198f, 1.218f, 1.268f, 1.318f, 1.500f, 1.5f * CombineBeats.totalToCombine, startingTime - 0.02f };
          
        // Twelve entries: indices 0–9 are keys, 10 is the combined end and 11 is the lead-in
        // point, so the loop shifts indices 0–9 only.
        if (startingTime != 0)
        {
            for (int i = 0; i < tpTom1.Length-2; i++)
            {
                tpTom1[i] += startingTime;
            }

            curve4.AddKey(0f, 0f);
            curve40.AddKey(0f, 0f);
            curve4.AddKey(tpTom1[11], 0f);
            curve40.AddKey(tpTom1[11], 0f);
        }

        if (CombineBeats.isCombine)
        {
            curve4.AddKey(tpTom1[10], 0f);
            curve40.AddKey(tpTom1[10], 0f);
        }

        // Two plateaus, rising at 0.468 and 1.218, the same offsets as Full's track E hits. Each
        // rises over 0.02 and holds for 0.05. The Tom1 data lives in curve4/curve40, not curve3.
        curve4.AddKey(tpTom1[0], 0f); 
        curve4.AddKey(tpTom1[1], 0f); 
        curve4.AddKey(tpTom1[2], 1f);
        curve4.AddKey(tpTom1[3], 1f);

        curve4.AddKey(tpTom1[4], 0f);
        curve4.AddKey(tpTom1[5], 0f); 
        curve4.AddKey(tpTom1[6], 1f);
        curve4.AddKey(tpTom1[7], 1f); 
        curve4.AddKey(tpTom1[8], 0f);
        curve4.AddKey(tpTom1[9], 0f);

        // Same times as curve4, peaking at x.
        curve40.AddKey(tpTom1[0], 0f);
        curve40.AddKey(tpTom1[1], 0f);
        curve40.AddKey(tpTom1[2], x);
        curve40.AddKey(tpTom1[3], x);
        curve40.AddKey(tpTom1[4], 0f);
        curve40.AddKey(tpTom1[5], 0f);
        curve40.AddKey(tpTom1[6], x);
        curve40.AddKey(tpTom1[7], x);
        curve40.AddKey(tpTom1[8], 0f);
        curve40.AddKey(tpTom1[9], 0f);

        // Tom1 gets curve4/curve40, and Tom2 below gets curve3/curve30.
        animControl.AssignTom1(curve4, curve40);

        //Tom2 Animatiom
        float[] tpTom2 = new float[12] { 0.0f,0.542f, 0.562f, 0.612f, 0.632f, 1.292f, 1.312f, 1.362f, 1.412f, 1.500f, 1.5f * CombineBeats.totalToCombine, startingTime - 0.02f };

        // Shifts indices 0–9 only, leaving the combined end (10) and the lead-in (11) untouched.
        if (startingTime != 0)
        {
            for (int i = 0; i < tpTom2.Length-2; i++)
            {
                tpTom2[i] += startingTime;
            }

            curve3.AddKey(0f, 0f);
            curve30.AddKey(0f, 0f);
            curve3.AddKey(tpTom2[11], 0f);
            curve30.AddKey(tpTom2[11], 0f);
        }

        if (CombineBeats.isCombine)
        {
            curve3.AddKey(tpTom2[10], 0f);
            curve30.AddKey(tpTom2[10], 0f);
        }

        // The first hit rises from 0.542 to 0.562 and has fallen by 0.632. The second rises at
        // 1.312, holds to 1.362 and has fallen by 1.412.
        curve3.AddKey(tpTom2[0], 0f); 
        curve3.AddKey(tpTom2[1], 0f); 
        curve3.AddKey(tpTom2[2], 1f);
        curve3.AddKey(tpTom2[3], 1f);

        curve3.AddKey(tpTom2[4], 0f);
        curve3.AddKey(tpTom2[5], 0f); 
        curve3.AddKey(tpTom2[6], 1f);
        curve3.AddKey(tpTom2[7], 1f); 
        curve3.AddKey(tpTom2[8], 0f);
        curve3.AddKey(tpTom2[9], 0f);

        // Same times as curve3, peaking at x.
        curve30.AddKey(tpTom2[0], 0f);
        curve30.AddKey(tpTom2[1], 0f);
        curve30.AddKey(tpTom2[2], x);
        curve30.AddKey(tpTom2[3], x);
        curve30.AddKey(tpTom2[4], 0f);
        curve30.AddKey(tpTom2[5], 0f);
        curve30.AddKey(tpTom2[6], x);
        curve30.AddKey(tpTom2[7], x);
        curve30.AddKey(tpTom2[8], 0f);
        curve30.AddKey(tpTom2[9], 0f);

        // After this call every drum has its pair. The rest of Start builds limb keyframes as raw
        // Keyframe arrays, one array per component of a quaternion or a position.
        animControl.AssignTom2(curve3, curve30);


        //Left Stick Position Animation ////////////////////////////////////////////////////////////////
        if (CombineBeats.isCombine)
        {
            // Rotation arrays get 16 slots when this is a delayed pattern in a combined run, which
            // leaves room for the extra time-0 key at index 15, and 15 slots otherwise.
            if (startingTime != 0)
            {
                ksRotX = new Keyframe[16];
                ksRotY = new Keyframe[16];
                ksRotZ = new Keyframe[16];
                ksRotW = new Keyframe[16];
            }
            else
            {
                ksRotX = new Keyframe[15];
                ksRotY = new Keyframe[15];
                ksRotZ = new Keyframe[15];
                ksRotW = new Keyframe[15];
                ksPosX = new Keyframe[9];
                ksPosY = new Keyframe[9];
                ksPosZ = new Keyframe[9];
            }
        }
        else
        {
            ksRotX = new Keyframe[15];
            ksRotY = new Keyframe[15];
            ksRotZ = new Keyframe[15];
            ksRotW = new Keyframe[15];
        }


        // The three position arrays are allocated with nine slots on every path, whatever the
        // branches above did.
        ksPosX = new Keyframe[9];
        ksPosY = new Keyframe[9];
        ksPosZ = new Keyframe[9];
            
        // Indices 0–14 are rotation key times from 0 to 1.5. Indices 15–18 are extra position
        // times (0.418, 0.7, 1.168, 1.45), index 19 is startingTime − 0.02 and index 20 is 1.5,
        // the standalone end time for position.
        float[] tpLstick = new float[21] { 0.0f,0.150f, 0.175f, 0.368f, 0.468f, 0.568f, 0.650f, 0.750f, 0.9f, 0.918f, 1.118f, 1.218f, 1.318f, 1.4f, 1.5f, 0.418f, 0.7f, 1.168f, 1.45f, startingTime - 0.02f, 1.5f };
          
        // Unlike the other tables, this loop shifts every entry, including indices 19 and 20. With
        // startingTime 1.5, for example, tpLstick[20] becomes 3.0.
        if (startingTime != 0)
        {
            for (int i = 0; i < tpLstick.Length; i++)
            {
                tpLstick[i] += startingTime;
            }

            // A delayed pattern gets an extra rotation key at absolute time 0 holding srl. It sits
            // in the last slot, after the keys that follow in time.
            ksRotX[15] = new Keyframe(0, srl.x);
            ksRotY[15] = new Keyframe(0, srl.y);
            ksRotZ[15] = new Keyframe(0, srl.z);
            ksRotW[15] = new Keyframe(0, srl.w);
        }

            // Position path: spl at 0 and 0.175, t1pl from 0.418 to 0.568, spl from 0.7 to 0.918,
            // t1pl from 1.168 to 1.318, then the end key in slot 8. Slots are filled in time
            // order, even though the table indices they read are not.
            ksPosX[0] = new Keyframe(tpLstick[0], spl.x);
            ksPosY[0] = new Keyframe(tpLstick[0], spl.y);
            ksPosZ[0] = new Keyframe(tpLstick[0], spl.z);

            ksPosX[1] = new Keyframe(tpLstick[2], spl.x);
            ksPosY[1] = new Keyframe(tpLstick[2], spl.y);
            ksPosZ[1] = new Keyframe(tpLstick[2], spl.z);

            // Rotation path, with down poses at 0 (srdl), 0.468 (t1rdl), 0.75 (srdl) and 1.218
            // (t1rdl). These match the snare hits at 0 and 0.75 and the Tom1 hits at 0.468 and
            // 1.218. Each down pose is reached from a raised pose (srul or t1rul) about 0.1
            // earlier.
            ksRotX[0] = new Keyframe(tpLstick[0], srdl.x);
            ksRotY[0] = new Keyframe(tpLstick[0], srdl.y);
            ksRotZ[0] = new Keyframe(tpLstick[0], srdl.z);
            ksRotW[0] = new Keyframe(tpLstick[0], srdl.w);

            ksRotX[1] = new Keyframe(tpLstick[1], srl.x);
            ksRotY[1] = new Keyframe(tpLstick[1], srl.y);
            ksRotZ[1] = new Keyframe(tpLstick[1], srl.z);
            ksRotW[1] = new Keyframe(tpLstick[1], srl.w);

            ksRotX[2] = new Keyframe(tpLstick[2], srl.x);
            ksRotY[2] = new Keyframe(tpLstick[2], srl.y);
            ksRotZ[2] = new Keyframe(tpLstick[2], srl.z);
            ksRotW[2] = new Keyframe(tpLstick[2], srl.w);

            // The stick is raised into t1rul at 0.368, before the position reaches t1pl at 0.418.
            // It comes down onto Tom1 at 0.468.
            ksRotX[3] = new Keyframe(tpLstick[3], t1rul.x);
            ksRotY[3] = new Keyframe(tpLstick[3], t1rul.y);
            ksRotZ[3] = new Keyframe(tpLstick[3], t1rul.z);
            ksRotW[3] = new Keyframe(tpLstick[3], t1rul.w);

            // The position arrives at t1pl at 0.418 and holds until 0.568, which covers the Tom1
            // stroke at 0.468 and the settle to t1rl at 0.568.
            ksPosX[2] = new Keyframe(tpLstick[15], t1pl.x);
            ksPosY[2] = new Keyframe(tpLstick[15], t1pl.y);
            ksPosZ[2] = new Keyframe(tpLstick[15], t1pl.z);

            ksPosX[3] = new Keyframe(tpLstick[5], t1pl.x);
            ksPosY[3] = new Keyframe(tpLstick[5], t1pl.y);
            ksPosZ[3] = new Keyframe(tpLstick[5], t1pl.z);

            ksRotX[4] = new Keyframe(tpLstick[4], t1rdl.x);
            ksRotY[4] = new Keyframe(tpLstick[4], t1rdl.y);
            ksRotZ[4] = new Keyframe(tpLstick[4], t1rdl.z);
            ksRotW[4] = new Keyframe(tpLstick[4], t1rdl.w);

            ksRotX[5] = new Keyframe(tpLstick[5], t1rl.x);
            ksRotY[5] = new Keyframe(tpLstick[5], t1rl.y);
            ksRotZ[5] = new Keyframe(tpLstick[5], t1rl.z);
            ksRotW[5] = new Keyframe(tpLstick[5], t1rl.w);

            // After the Tom1 stroke the stick is raised to srul at 0.65 while moving back to spl,
            // which it reaches at 0.7 for the snare stroke at 0.75.
            ksRotX[6] = new Keyframe(tpLstick[6], srul.x);
            ksRotY[6] = new Keyframe(tpLstick[6], srul.y);
            ksRotZ[6] = new Keyframe(tpLstick[6], srul.z);
            ksRotW[6] = new Keyframe(tpLstick[6], srul.w);

            ksPosX[4] = new Keyframe(tpLstick[16], spl.x);
            ksPosY[4] = new Keyframe(tpLstick[16], spl.y);
            ksPosZ[4] = new Keyframe(tpLstick[16], spl.z);

            ksPosX[5] = new Keyframe(tpLstick[9], spl.x);
            ksPosY[5] = new Keyframe(tpLstick[9], spl.y);
            ksPosZ[5] = new Keyframe(tpLstick[9], spl.z);

            ksRotX[7] = new Keyframe(tpLstick[7], srdl.x);
            ksRotY[7] = new Keyframe(tpLstick[7], srdl.y);
            ksRotZ[7] = new Keyframe(tpLstick[7], srdl.z);
            ksRotW[7] = new Keyframe(tpLstick[7], srdl.w);

            ksRotX[8] = new Keyframe(tpLstick[8], srl.x);
            ksRotY[8] = new Keyframe(tpLstick[8], srl.y);
            ksRotZ[8] = new Keyframe(tpLstick[8], srl.z);
            ksRotW[8] = new Keyframe(tpLstick[8], srl.w);

            ksRotX[9] = new Keyframe(tpLstick[9], srl.x);
            ksRotY[9] = new Keyframe(tpLstick[9], srl.y);
            ksRotZ[9] = new Keyframe(tpLstick[9], srl.z);
            ksRotW[9] = new Keyframe(tpLstick[9], srl.w);

            // The second cycle repeats the first, shifted by 0.75: t1rul at 1.118, t1rdl at 1.218
            // and t1rl at 1.318.
            ksRotX[10] = new Keyframe(tpLstick[10], t1rul.x);
            ksRotY[10] = new Keyframe(tpLstick[10], t1rul.y);
            ksRotZ[10] = new Keyframe(tpLstick[10], t1rul.z);
            ksRotW[10] = new Keyframe(tpLstick[10], t1rul.w);

            ksPosX[6] = new Keyframe(tpLstick[17], t1pl.x);
            ksPosY[6] = new Keyframe(tpLstick[17], t1pl.y);
            ksPosZ[6] = new Keyframe(tpLstick[17], t1pl.z);

            ksPosX[7] = new Keyframe(tpLstick[12], t1pl.x);
            ksPosY[7] = new Keyframe(tpLstick[12], t1pl.y);
            ksPosZ[7] = new Keyframe(tpLstick[12], t1pl.z);

            ksRotX[11] = new Keyframe(tpLstick[11], t1rdl.x);
            ksRotY[11] = new Keyframe(tpLstick[11], t1rdl.y);
            ksRotZ[11] = new Keyframe(tpLstick[11], t1rdl.z);
            ksRotW[11] = new Keyframe(tpLstick[11], t1rdl.w);

            ksRotX[12] = new Keyframe(tpLstick[12], t1rl.x);
            ksRotY[12] = new Keyframe(tpLstick[12], t1rl.y);
            ksRotZ[12] = new Keyframe(tpLstick[12], t1rl.z);
            ksRotW[12] = new Keyframe(tpLstick[12], t1rl.w);

            // A standalone pattern returns to its own start: position spl at tpLstick[20] (1.5),
            // raised t1rul at 1.4 and down srdl at 1.5, so it loops back to key 0.
            if (!CombineBeats.isCombine)
            {
                ksPosX[8] = new Keyframe(tpLstick[20], spl.x);
                ksPosY[8] = new Keyframe(tpLstick[20], spl.y);
                ksPosZ[8] = new Keyframe(tpLstick[20], spl.z);

                ksRotX[13] = new Keyframe(tpLstick[13], t1rul.x);
                ksRotY[13] = new Keyframe(tpLstick[13], t1rul.y);
                ksRotZ[13] = new Keyframe(tpLstick[13], t1rul.z);
                ksRotW[13] = new Keyframe(tpLstick[13], t1rul.w);

                ksRotX[14] = new Keyframe(tpLstick[14], srdl.x);
                ksRotY[14] = new Keyframe(tpLstick[14], srdl.y);
                ksRotZ[14] = new Keyframe(tpLstick[14], srdl.z);
                ksRotW[14] = new Keyframe(tpLstick[14], srdl.w);
            }
            else
            {
                // The first pattern of a combined run ends on CombineBeats' first hand-off pose
                // (leftStickCombPOS and FinishU/FinishD). Delayed patterns use the "2" set. The
                // end position is keyed at tpLstick[14], not at index 20.
                if (startingTime == 0)
                {
                    ksPosX[8] = new Keyframe(tpLstick[14], CombineBeats.leftStickCombPOS.x);
                    ksPosY[8] = new Keyframe(tpLstick[14], CombineBeats.leftStickCombPOS.y);
                    ksPosZ[8] = new Keyframe(tpLstick[14], CombineBeats.leftStickCombPOS.z);

                    ksRotX[13] = new Keyframe(tpLstick[13], CombineBeats.leftStickCombFinishU.x);
                    ksRotY[13] = new Keyframe(tpLstick[13], CombineBeats.leftStickCombFinishU.y);
                    ksRotZ[13] = new Keyframe(tpLstick[13], CombineBeats.leftStickCombFinishU.z);
                    ksRotW[13] = new Keyframe(tpLstick[13], CombineBeats.leftStickCombFinishU.w);

                    ksRotX[14] = new Keyframe(tpLstick[14], CombineBeats.leftStickCombFinishD.x);
                    ksRotY[14] = new Keyframe(tpLstick[14], CombineBeats.leftStickCombFinishD.y);
                    ksRotZ[14] = new Keyframe(tpLstick[14], CombineBeats.leftStickCombFinishD.z);
                    ksRotW[14] = new Keyframe(tpLstick[14], CombineBeats.leftStickCombFinishD.w);
                }
                else
                {
                    ksPosX[8] = new Keyframe(tpLstick[14], CombineBeats.leftStickCombPOS2.x);
                    ksPosY[8] = new Keyframe(tpLstick[14], CombineBeats.leftStickCombPOS2.y);
                    ksPosZ[8] = new Keyframe(tpLstick[14], CombineBeats.leftStickCombPOS2.z);

                    ksRotX[13] = new Keyframe(tpLstick[13], CombineBeats.leftStickCombFinishU2.x);
                    ksRotY[13] = new Keyframe(tpLstick[13], CombineBeats.leftStickCombFinishU2.y);
                    ksRotZ[13] = new Keyframe(tpLstick[13], CombineBeats.leftStickCombFinishU2.z);
                    ksRotW[13] = new Keyframe(tpLstick[13], CombineBeats.leftStickCombFinishU2.w);

                    ksRotX[14] = new Keyframe(tpLstick[14], CombineBeats.leftStickCombFinishD2.x);
                    ksRotY[14] = new Keyframe(tpLstick[14], CombineBeats.leftStickCombFinishD2.y);
                    ksRotZ[14] = new Keyframe(tpLstick[14], CombineBeats.leftStickCombFinishD2.z);
                    ksRotW[14] = new Keyframe(tpLstick[14], CombineBeats.leftStickCombFinishD2.w);
                }
            }

            // Rotation x/y go through P1 and z/w through P2. Position x/y go through POS and z
            // through POS2.
            animControl.AssignLStickP1(ksRotX, ksRotY);
            animControl.AssignLStickP2(ksRotZ, ksRotW);
            animControl.AssignLStickPOS(ksPosX, ksPosY);
            animControl.AssignLStickPOS2(ksPosZ);



            //Right Stick Position Animation ////////////////////////////////////////////////////////////////
            if (CombineBeats.isCombine)
            {
                // Right-stick rotations get 18 slots for a delayed pattern in a combined run, with
                // room for the time-0 key at index 17, and 17 otherwise. Position always gets 13.
                if (startingTime != 0)
                {

                    ksRotX1 = new Keyframe[18];
                    ksRotY1 = new Keyframe[18];
                    ksRotZ1 = new Keyframe[18];
                    ksRotW1 = new Keyframe[18];
                }
                else
                {
                   
                    ksRotX1= new Keyframe[17];
                    ksRotY1= new Keyframe[17];
                    ksRotZ1= new Keyframe[17];
                    ksRotW1= new Keyframe[17];
                }

                ksPosX1 = new Keyframe[13];
                ksPosY1 = new Keyframe[13];
                ksPosZ1 = new Keyframe[13];
            }
            else
            {
                
                ksPosX1 = new Keyframe[13];
                ksPosY1 = new Keyframe[13];
                ksPosZ1 = new Keyframe[13];
                ksRotX1= new Keyframe[17];
                ksRotY1= new Keyframe[17];
                ksRotZ1= new Keyframe[17];
                ksRotW1= new Keyframe[17];
            }

            // Indices 0–20 are mostly rotation times. 21–26 are extra position times (1.075,
            // 1.262, 1.45, 0.245, 0.245, 1.35). Index 27 is startingTime − 0.08, and index 28 is
            // the combined end at 1.5 × totalToCombine.
            float[] tpRstick = new float[29] { 0.0f,0.107f, 0.187f, 0.295f, 0.375f, 0.325f, 0.482f, 0.512f, 0.562f, 0.592f, 0.670f, 0.700f, 0.750f, 0.857f, 0.937f, 1.045f, 1.125f, 1.232f, 1.312f, 1.420f, 1.5f, 1.075f, 1.262f, 1.45f, 0.245f, 0.245f, 1.35f, startingTime - 0.08f, 1.5f * CombineBeats.totalToCombine };

            // Shifts indices 0–26 only, leaving 27 and 28 as they were computed.
            if (startingTime != 0)
            {
                for (int i = 0; i < tpRstick.Length-2; i++)
                {
                    tpRstick[i] += startingTime;
                }

                // A delayed pattern gets a rotation key at absolute time 0 holding hrr, stored in
                // the last slot.
                ksRotX1[17] = new Keyframe(0, hrr.x);
                ksRotY1[17] = new Keyframe(0, hrr.y);
                ksRotZ1[17] = new Keyframe(0, hrr.z);
                ksRotW1[17] = new Keyframe(0, hrr.w);

            }

            // Position path: hpr at 0 and 0.245, spr from 0.325 to 0.482, t2pr from 0.512 to
            // 0.592, hpr from 0.7 to 1.045, spr from 1.075 to 1.232, t2pr from 1.262 to 1.35, then
            // the end key in slot 12.
            ksPosX1[0] = new Keyframe(tpRstick[0], hpr.x);
            ksPosY1[0] = new Keyframe(tpRstick[0], hpr.y);
            ksPosZ1[0] = new Keyframe(tpRstick[0], hpr.z);

            // Rotation down poses come at 0, 0.187, 0.75 and 0.937 (hrdr), matching the hi-hat
            // plateaus, at 0.375 and 1.125 (srdr), matching the snare's second and fourth hits,
            // and at 0.562 and 1.312 (t2rdr), matching Tom2. Raised poses fall between them.
            ksRotX1[0] = new Keyframe(tpRstick[0], hrdr.x);
            ksRotY1[0] = new Keyframe(tpRstick[0], hrdr.y);
            ksRotZ1[0] = new Keyframe(tpRstick[0], hrdr.z);
            ksRotW1[0] = new Keyframe(tpRstick[0], hrdr.w);

            ksRotX1[1] = new Keyframe(tpRstick[1], hrur.x);
            ksRotY1[1] = new Keyframe(tpRstick[1], hrur.y);
            ksRotZ1[1] = new Keyframe(tpRstick[1], hrur.z);
            ksRotW1[1] = new Keyframe(tpRstick[1], hrur.w);

            ksPosX1[1] = new Keyframe(tpRstick[24], hpr.x);
            ksPosY1[1] = new Keyframe(tpRstick[24], hpr.y);
            ksPosZ1[1] = new Keyframe(tpRstick[24], hpr.z);

            ksRotX1[2] = new Keyframe(tpRstick[2], hrdr.x);
            ksRotY1[2] = new Keyframe(tpRstick[2], hrdr.y);
            ksRotZ1[2] = new Keyframe(tpRstick[2], hrdr.z);
            ksRotW1[2] = new Keyframe(tpRstick[2], hrdr.w);

            // The stick is raised (srur) at 0.295 before the position reaches spr at 0.325, and
            // comes down onto srdr at 0.375.
            ksRotX1[3] = new Keyframe(tpRstick[3], srur.x);
            ksRotY1[3] = new Keyframe(tpRstick[3], srur.y);
            ksRotZ1[3] = new Keyframe(tpRstick[3], srur.z);
            ksRotW1[3] = new Keyframe(tpRstick[3], srur.w);

            ksPosX1[2] = new Keyframe(tpRstick[5], spr.x);
            ksPosY1[2] = new Keyframe(tpRstick[5], spr.y);
            ksPosZ1[2] = new Keyframe(tpRstick[5], spr.z);

            ksPosX1[3] = new Keyframe(tpRstick[6], spr.x);
            ksPosY1[3] = new Keyframe(tpRstick[6], spr.y);
            ksPosZ1[3] = new Keyframe(tpRstick[6], spr.z);

            ksRotX1[4] = new Keyframe(tpRstick[4], srdr.x);
            ksRotY1[4] = new Keyframe(tpRstick[4], srdr.y);
            ksRotZ1[4] = new Keyframe(tpRstick[4], srdr.z);
            ksRotW1[4] = new Keyframe(tpRstick[4], srdr.w);

            // The raised Tom2 pose t2rur is keyed at 0.482 together with the start of the move
            // from spr to t2pr, which ends at 0.512. The stroke lands at 0.562.
            ksRotX1[5] = new Keyframe(tpRstick[6], t2rur.x);
            ksRotY1[5] = new Keyframe(tpRstick[6], t2rur.y);
            ksRotZ1[5] = new Keyframe(tpRstick[6], t2rur.z);
            ksRotW1[5] = new Keyframe(tpRstick[6], t2rur.w);

            ksPosX1[4] = new Keyframe(tpRstick[7], t2pr.x);
            ksPosY1[4] = new Keyframe(tpRstick[7], t2pr.y);
            ksPosZ1[4] = new Keyframe(tpRstick[7], t2pr.z);

            ksPosX1[5] = new Keyframe(tpRstick[9], t2pr.x);
            ksPosY1[5] = new Keyframe(tpRstick[9], t2pr.y);
            ksPosZ1[5] = new Keyframe(tpRstick[9], t2pr.z);

            ksRotX1[6] = new Keyframe(tpRstick[8], t2rdr.x);
            ksRotY1[6] = new Keyframe(tpRstick[8], t2rdr.y);
            ksRotZ1[6] = new Keyframe(tpRstick[8], t2rdr.z);
            ksRotW1[6] = new Keyframe(tpRstick[8], t2rdr.w);

            // Back to the hi-hat: raised hrur at 0.67, position hpr at 0.7, down at 0.75. It is
            // raised at 0.857 and down again at 0.937.
            ksRotX1[7] = new Keyframe(tpRstick[10], hrur.x);
            ksRotY1[7] = new Keyframe(tpRstick[10], hrur.y);
            ksRotZ1[7] = new Keyframe(tpRstick[10], hrur.z);
            ksRotW1[7] = new Keyframe(tpRstick[10], hrur.w);

            ksPosX1[6] = new Keyframe(tpRstick[11], hpr.x);
            ksPosY1[6] = new Keyframe(tpRstick[11], hpr.y);
            ksPosZ1[6] = new Keyframe(tpRstick[11], hpr.z);

            ksRotX1[8] = new Keyframe(tpRstick[12], hrdr.x);
            ksRotY1[8] = new Keyframe(tpRstick[12], hrdr.y);
            ksRotZ1[8] = new Keyframe(tpRstick[12], hrdr.z);
            ksRotW1[8] = new Keyframe(tpRstick[12], hrdr.w);

            ksRotX1[9] = new Keyframe(tpRstick[13], hrur.x);
            ksRotY1[9] = new Keyframe(tpRstick[13], hrur.y);
            ksRotZ1[9] = new Keyframe(tpRstick[13], hrur.z);
            ksRotW1[9] = new Keyframe(tpRstick[13], hrur.w);

            ksPosX1[7] = new Keyframe(tpRstick[15], hpr.x);
            ksPosY1[7] = new Keyframe(tpRstick[15], hpr.y);
            ksPosZ1[7] = new Keyframe(tpRstick[15], hpr.z);

            ksRotX1[10] = new Keyframe(tpRstick[14], hrdr.x);
            ksRotY1[10] = new Keyframe(tpRstick[14], hrdr.y);
            ksRotZ1[10] = new Keyframe(tpRstick[14], hrdr.z);
            ksRotW1[10] = new Keyframe(tpRstick[14], hrdr.w);

            ksRotX1[11] = new Keyframe(tpRstick[15], srur.x);
            ksRotY1[11] = new Keyframe(tpRstick[15], srur.y);
            ksRotZ1[11] = new Keyframe(tpRstick[15], srur.z);
            ksRotW1[11] = new Keyframe(tpRstick[15], srur.w);

            ksPosX1[8] = new Keyframe(tpRstick[21], spr.x);
            ksPosY1[8] = new Keyframe(tpRstick[21], spr.y);
            ksPosZ1[8] = new Keyframe(tpRstick[21], spr.z);

            ksPosX1[9] = new Keyframe(tpRstick[17], spr.x);
            ksPosY1[9] = new Keyframe(tpRstick[17], spr.y);
            ksPosZ1[9] = new Keyframe(tpRstick[17], spr.z);

            ksRotX1[12] = new Keyframe(tpRstick[16], srdr.x);
            ksRotY1[12] = new Keyframe(tpRstick[16], srdr.y);
            ksRotZ1[12] = new Keyframe(tpRstick[16], srdr.z);
            ksRotW1[12] = new Keyframe(tpRstick[16], srdr.w);

            ksRotX1[13] = new Keyframe(tpRstick[17], t2rur.x);
            ksRotY1[13] = new Keyframe(tpRstick[17], t2rur.y);
            ksRotZ1[13] = new Keyframe(tpRstick[17], t2rur.z);
            ksRotW1[13] = new Keyframe(tpRstick[17], t2rur.w);

            ksPosX1[10] = new Keyframe(tpRstick[22], t2pr.x);
            ksPosY1[10] = new Keyframe(tpRstick[22], t2pr.y);
            ksPosZ1[10] = new Keyframe(tpRstick[22], t2pr.z);

            ksPosX1[11] = new Keyframe(tpRstick[26], t2pr.x);
            ksPosY1[11] = new Keyframe(tpRstick[26], t2pr.y);
            ksPosZ1[11] = new Keyframe(tpRstick[26], t2pr.z);

            ksRotX1[14] = new Keyframe(tpRstick[18], t2rdr.x);
            ksRotY1[14] = new Keyframe(tpRstick[18], t2rdr.y);
            ksRotZ1[14] = new Keyframe(tpRstick[18], t2rdr.z);
            ksRotW1[14] = new Keyframe(tpRstick[18], t2rdr.w);

            // A standalone pattern ends at its start pose: hpr position at 1.45, hrur at 1.42 and
            // hrdr at 1.5, so it matches key 0 for the next loop.
            if (!CombineBeats.isCombine)
            {
                ksPosX1[12] = new Keyframe(tpRstick[23], hpr.x);
                ksPosY1[12] = new Keyframe(tpRstick[23], hpr.y);
                ksPosZ1[12] = new Keyframe(tpRstick[23], hpr.z);

                ksRotX1[15] = new Keyframe(tpRstick[19], hrur.x);
                ksRotY1[15] = new Keyframe(tpRstick[19], hrur.y);
                ksRotZ1[15] = new Keyframe(tpRstick[19], hrur.z);
                ksRotW1[15] = new Keyframe(tpRstick[19], hrur.w);

                ksRotX1[16] = new Keyframe(tpRstick[20], hrdr.x);
                ksRotY1[16] = new Keyframe(tpRstick[20], hrdr.y);
                ksRotZ1[16] = new Keyframe(tpRstick[20], hrdr.z);
                ksRotW1[16] = new Keyframe(tpRstick[20], hrdr.w);
            }
            else
            {
                // Combined runs end on CombineBeats' right-stick hand-off poses at 1.5
                // (tpRstick[20]). The unsuffixed set is used for the first pattern and the "2" set
                // for delayed ones.
                if (startingTime == 0)
                {
                    ksPosX1[12] = new Keyframe(tpRstick[20], CombineBeats.rightStickCombPOS.x);
                    ksPosY1[12] = new Keyframe(tpRstick[20], CombineBeats.rightStickCombPOS.y);
                    ksPosZ1[12] = new Keyframe(tpRstick[20], CombineBeats.rightStickCombPOS.z);

                    ksRotX1[15] = new Keyframe(tpRstick[19], CombineBeats.rightStickCombFinishU.x);
                    ksRotY1[15] = new Keyframe(tpRstick[19], CombineBeats.rightStickCombFinishU.y);
                    ksRotZ1[15] = new Keyframe(tpRstick[19], CombineBeats.rightStickCombFinishU.z);
                    ksRotW1[15] = new Keyframe(tpRstick[19], CombineBeats.rightStickCombFinishU.w);

                    ksRotX1[16] = new Keyframe(tpRstick[20], CombineBeats.rightStickCombFinishD.x);
                    ksRotY1[16] = new Keyframe(tpRstick[20], CombineBeats.rightStickCombFinishD.y);
                    ksRotZ1[16] = new Keyframe(tpRstick[20], CombineBeats.rightStickCombFinishD.z);
                    ksRotW1[16] = new Keyframe(tpRstick[20], CombineBeats.rightStickCombFinishD.w);
                }
                else
                {
                    ksPosX1[12] = new Keyframe(tpRstick[20], CombineBeats.rightStickCombPOS2.x);
                    ksPosY1[12] = new Keyframe(tpRstick[20], CombineBeats.rightStickCombPOS2.y);
                    ksPosZ1[12] = new Keyframe(tpRstick[20], CombineBeats.rightStickCombPOS2.z);

                    ksRotX1[15] = new Keyframe(tpRstick[19], CombineBeats.rightStickCombFinishU2.x);
                    ksRotY1[15] = new Keyframe(tpRstick[19], CombineBeats.rightStickCombFinishU2.y);
                    ksRotZ1[15] = new Keyframe(tpRstick[19], CombineBeats.rightStickCombFinishU2.z);
                    ksRotW1[15] = new Keyframe(tpRstick[19], CombineBeats.rightStickCombFinishU2.w);

                    ksRotX1[16] = new Keyframe(tpRstick[20], CombineBeats.rightStickCombFinishD2.x);
                    ksRotY1[16] = new Keyframe(tpRstick[20], CombineBeats.rightStickCombFinishD2.y);
                    ksRotZ1[16] = new Keyframe(tpRstick[20], CombineBeats.rightStickCombFinishD2.z);
                    ksRotW1[16] = new Keyframe(tpRstick[20], CombineBeats.rightStickCombFinishD2.w);
                }
            }

            // Same split as the left stick: rotation x/y and z/w in two calls, position x/y and z
            // in two.
            animControl.AssignRStickP1(ksRotX1, ksRotY1);
            animControl.AssignRStickP2(ksRotZ1, ksRotW1);
            animControl.AssignRStickPOS(ksPosX1, ksPosY1);
            animControl.AssignRStickPOS2(ksPosZ1);



            //Kick Rotaion Right Up Animation ////////////////////////////////////////////////////////////////
            if (CombineBeats.isCombine)
            { 
                // Twelve slots whichever branch runs, because the right pedal has no extra time-0
                // key.
                ksRotX2 = new Keyframe[12];
                ksRotY2 = new Keyframe[12];
                ksRotZ2 = new Keyframe[12];
                ksRotW2 = new Keyframe[12];
            }
            else
            {
                ksRotX2 = new Keyframe[12];
                ksRotY2 = new Keyframe[12];
                ksRotZ2 = new Keyframe[12];
                ksRotW2 = new Keyframe[12];
            }
            // Indices 0–11 are key times. Index 12 is startingTime × totalToCombine, and the loop
            // below leaves it unshifted.
            float[] tpRKick = new float[13] { 0.000f,0.137f, 0.187f, 0.257f, 0.700f, 0.750f, 0.820f, 0.887f, 0.937f, 1.007f, 1.450f, 1.500f, startingTime * CombineBeats.totalToCombine };
            if (startingTime != 0)
            {
                for (int i = 0; i < tpRKick.Length-1; i++)
                {
                    tpRKick[i] += startingTime;
                }
            }

            // The right pedal drops to RPD at 0.187, 0.75 and 0.937, the hits that Full plays at
            // volume 1. Each drop is a single key between up keys 0.05 before and 0.07 after, so
            // the pedal swings down and straight back.
            ksRotX2[0] = new Keyframe(tpRKick[0], RPU.x);
            ksRotY2[0] = new Keyframe(tpRKick[0], RPU.y);
            ksRotZ2[0] = new Keyframe(tpRKick[0], RPU.z);
            ksRotW2[0] = new Keyframe(tpRKick[0], RPU.w);

            ksRotX2[1] = new Keyframe(tpRKick[1], RPU.x);
            ksRotY2[1] = new Keyframe(tpRKick[1], RPU.y);
            ksRotZ2[1] = new Keyframe(tpRKick[1], RPU.z);
            ksRotW2[1] = new Keyframe(tpRKick[1], RPU.w);

            ksRotX2[2] = new Keyframe(tpRKick[2], RPD.x);
            ksRotY2[2] = new Keyframe(tpRKick[2], RPD.y);
            ksRotZ2[2] = new Keyframe(tpRKick[2], RPD.z);
            ksRotW2[2] = new Keyframe(tpRKick[2], RPD.w);

            ksRotX2[3] = new Keyframe(tpRKick[3], RPU.x);
            ksRotY2[3] = new Keyframe(tpRKick[3], RPU.y);
            ksRotZ2[3] = new Keyframe(tpRKick[3], RPU.z);
            ksRotW2[3] = new Keyframe(tpRKick[3], RPU.w);

            ksRotX2[4] = new Keyframe(tpRKick[4], RPU.x);
            ksRotY2[4] = new Keyframe(tpRKick[4], RPU.y);
            ksRotZ2[4] = new Keyframe(tpRKick[4], RPU.z);
            ksRotW2[4] = new Keyframe(tpRKick[4], RPU.w);

            ksRotX2[5] = new Keyframe(tpRKick[5], RPD.x);
            ksRotY2[5] = new Keyframe(tpRKick[5], RPD.y);
            ksRotZ2[5] = new Keyframe(tpRKick[5], RPD.z);
            ksRotW2[5] = new Keyframe(tpRKick[5], RPD.w);

            ksRotX2[6] = new Keyframe(tpRKick[6], RPU.x);
            ksRotY2[6] = new Keyframe(tpRKick[6], RPU.y);
            ksRotZ2[6] = new Keyframe(tpRKick[6], RPU.z);
            ksRotW2[6] = new Keyframe(tpRKick[6], RPU.w);

            ksRotX2[7] = new Keyframe(tpRKick[7], RPU.x);
            ksRotY2[7] = new Keyframe(tpRKick[7], RPU.y);
            ksRotZ2[7] = new Keyframe(tpRKick[7], RPU.z);
            ksRotW2[7] = new Keyframe(tpRKick[7], RPU.w);

            ksRotX2[8] = new Keyframe(tpRKick[8], RPD.x);
            ksRotY2[8] = new Keyframe(tpRKick[8], RPD.y);
            ksRotZ2[8] = new Keyframe(tpRKick[8], RPD.z);
            ksRotW2[8] = new Keyframe(tpRKick[8], RPD.w);

            ksRotX2[9] = new Keyframe(tpRKick[9], RPU.x);
            ksRotY2[9] = new Keyframe(tpRKick[9], RPU.y);
            ksRotZ2[9] = new Keyframe(tpRKick[9], RPU.z);
            ksRotW2[9] = new Keyframe(tpRKick[9], RPU.w);

            ksRotX2[10] = new Keyframe(tpRKick[10], RPU.x);
            ksRotY2[10] = new Keyframe(tpRKick[10], RPU.y);
            ksRotZ2[10] = new Keyframe(tpRKick[10], RPU.z);
            ksRotW2[10] = new Keyframe(tpRKick[10], RPU.w);

            // kdR picks the pose at 1.5. With kdR set, the pattern ends with the right pedal down;
            // otherwise it ends up.
            if (CombineBeats.kdR)
            {
                ksRotX2[11] = new Keyframe(tpRKick[11], RPD.x);
                ksRotY2[11] = new Keyframe(tpRKick[11], RPD.y);
                ksRotZ2[11] = new Keyframe(tpRKick[11], RPD.z);
                ksRotW2[11] = new Keyframe(tpRKick[11], RPD.w);
            }
            else
            {
                ksRotX2[11] = new Keyframe(tpRKick[11], RPU.x);
                ksRotY2[11] = new Keyframe(tpRKick[11], RPU.y);
                ksRotZ2[11] = new Keyframe(tpRKick[11], RPU.z);
                ksRotW2[11] = new Keyframe(tpRKick[11], RPU.w);
            }

            // A standalone pattern always ends with the pedal up, replacing whatever the kdR
            // branch just wrote.
            if (!CombineBeats.isCombine)
            {
                ksRotX2[11] = new Keyframe(tpRKick[11], RPU.x);
                ksRotY2[11] = new Keyframe(tpRKick[11], RPU.y);
                ksRotZ2[11] = new Keyframe(tpRKick[11], RPU.z);
                ksRotW2[11] = new Keyframe(tpRKick[11], RPU.w);
            }

            // Rotation x/y and z/w are passed separately, as with the sticks.
            animControl.AssignKickRP1(ksRotX2, ksRotY2);
            animControl.AssignKickRP2(ksRotZ2, ksRotW2);



            //Kick Rotaion Right Bottom Animation ////////////////////////////////////////////////////////////////
            if (CombineBeats.isCombine)
            {
                ksRotX3 = new Keyframe[12];
                ksRotY3 = new Keyframe[12];
                ksRotZ3 = new Keyframe[12];
                ksRotW3 = new Keyframe[12];
            }
            else
            {
                ksRotX3 = new Keyframe[12];
                ksRotY3 = new Keyframe[12];
                ksRotZ3 = new Keyframe[12];
                ksRotW3 = new Keyframe[12];
            }

            // The beater part of the right kick uses the same twelve times as the pedal, switching
            // between RBU and RBD, so both parts move together.
            ksRotX3[0] = new Keyframe(tpRKick[0], RBU.x);
            ksRotY3[0] = new Keyframe(tpRKick[0], RBU.y);
            ksRotZ3[0] = new Keyframe(tpRKick[0], RBU.z);
            ksRotW3[0] = new Keyframe(tpRKick[0], RBU.w);

            ksRotX3[1] = new Keyframe(tpRKick[1], RBU.x);
            ksRotY3[1] = new Keyframe(tpRKick[1], RBU.y);
            ksRotZ3[1] = new Keyframe(tpRKick[1], RBU.z);
            ksRotW3[1] = new Keyframe(tpRKick[1], RBU.w);

            ksRotX3[2] = new Keyframe(tpRKick[2], RBD.x);
            ksRotY3[2] = new Keyframe(tpRKick[2], RBD.y);
            ksRotZ3[2] = new Keyframe(tpRKick[2], RBD.z);
            ksRotW3[2] = new Keyframe(tpRKick[2], RBD.w);

            ksRotX3[3] = new Keyframe(tpRKick[3], RBU.x);
            ksRotY3[3] = new Keyframe(tpRKick[3], RBU.y);
            ksRotZ3[3] = new Keyframe(tpRKick[3], RBU.z);
            ksRotW3[3] = new Keyframe(tpRKick[3], RBU.w);

            ksRotX3[4] = new Keyframe(tpRKick[4], RBU.x);
            ksRotY3[4] = new Keyframe(tpRKick[4], RBU.y);
            ksRotZ3[4] = new Keyframe(tpRKick[4], RBU.z);
            ksRotW3[4] = new Keyframe(tpRKick[4], RBU.w);

            ksRotX3[5] = new Keyframe(tpRKick[5], RBD.x);
            ksRotY3[5] = new Keyframe(tpRKick[5], RBD.y);
            ksRotZ3[5] = new Keyframe(tpRKick[5], RBD.z);
            ksRotW3[5] = new Keyframe(tpRKick[5], RBD.w);

            ksRotX3[6] = new Keyframe(tpRKick[6], RBU.x);
            ksRotY3[6] = new Keyframe(tpRKick[6], RBU.y);
            ksRotZ3[6] = new Keyframe(tpRKick[6], RBU.z);
            ksRotW3[6] = new Keyframe(tpRKick[6], RBU.w);

            ksRotX3[7] = new Keyframe(tpRKick[7], RBU.x);
            ksRotY3[7] = new Keyframe(tpRKick[7], RBU.y);
            ksRotZ3[7] = new Keyframe(tpRKick[7], RBU.z);
            ksRotW3[7] = new Keyframe(tpRKick[7], RBU.w);

            ksRotX3[8] = new Keyframe(tpRKick[8], RBD.x);
            ksRotY3[8] = new Keyframe(tpRKick[8], RBD.y);
            ksRotZ3[8] = new Keyframe(tpRKick[8], RBD.z);
            ksRotW3[8] = new Keyframe(tpRKick[8], RBD.w);

            ksRotX3[9] = new Keyframe(tpRKick[9], RBU.x);
            ksRotY3[9] = new Keyframe(tpRKick[9], RBU.y);
            ksRotZ3[9] = new Keyframe(tpRKick[9], RBU.z);
            ksRotW3[9] = new Keyframe(tpRKick[9], RBU.w);

            ksRotX3[10] = new Keyframe(tpRKick[10], RBU.x);
            ksRotY3[10] = new Keyframe(tpRKick[10], RBU.y);
            ksRotZ3[10] = new Keyframe(tpRKick[10], RBU.z);
            ksRotW3[10] = new Keyframe(tpRKick[10], RBU.w);

            // The same kdR choice applies to the beater's last key, keeping it in step with the
            // pedal.
            if (CombineBeats.kdR)
            {
                ksRotX3[11] = new Keyframe(tpRKick[11], RBD.x);
                ksRotY3[11] = new Keyframe(tpRKick[11], RBD.y);
                ksRotZ3[11] = new Keyframe(tpRKick[11], RBD.z);
                ksRotW3[11] = new Keyframe(tpRKick[11], RBD.w);
            }
            else
            {
                ksRotX3[11] = new Keyframe(tpRKick[11], RBU.x);
                ksRotY3[11] = new Keyframe(tpRKick[11], RBU.y);
                ksRotZ3[11] = new Keyframe(tpRKick[11], RBU.z);
                ksRotW3[11] = new Keyframe(tpRKick[11], RBU.w);
            }

            // As for the pedal, a standalone pattern forces the final beater pose to RBU.
            if (!CombineBeats.isCombine)
            {
                ksRotX3[11] = new Keyframe(tpRKick[11], RBU.x);
                ksRotY3[11] = new Keyframe(tpRKick[11], RBU.y);
                ksRotZ3[11] = new Keyframe(tpRKick[11], RBU.z);
                ksRotW3[11] = new Keyframe(tpRKick[11], RBU.w);
            }

            // Both right-kick parts are now assigned. kdR is read again only if this method runs
            // again, and it is cleared at the end of Start.
            animControl.AssignKickRB1(ksRotX3, ksRotY3);
            animControl.AssignKickRB2(ksRotZ3, ksRotW3);





            //Kick Rotaion Left Up Animation ////////////////////////////////////////////////////////////////
            if (CombineBeats.isCombine)
            {
                // In a combined run the left pedal gets a thirteenth slot for an extra key at time
                // 0. Standalone patterns use 12.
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
            // Indices 0–11 are key times. Index 12 is startingTime × totalToCombine, which is 0
            // whenever startingTime is 0.
            float[] tpLKick = new float[13] { 0.000f,0.211f, 0.281f, 0.351f, 0.793f, 0.843f, 0.913f, 0.981f, 1.031f, 1.101f, 1.171f, 1.5f, startingTime * CombineBeats.totalToCombine };
            // Shifts indices 0–11. For a delayed pattern it also puts an LPU key at absolute time
            // 0 in slot 12, so the pedal rests up during the earlier patterns.
            if (startingTime != 0)
            {
                for (int i = 0; i < tpLKick.Length-1; i++)
                {
                    tpLKick[i] += startingTime;
                }

                ksRotX4[12] = new Keyframe(0, LPU.x);
                ksRotY4[12] = new Keyframe(0, LPU.y);
                ksRotZ4[12] = new Keyframe(0, LPU.z);
                ksRotW4[12] = new Keyframe(0, LPU.w);
            }

            // For the first pattern of a combined run, tpLKick[12] is 0 × totalToCombine = 0, so
            // this extra LPU key lands at time 0, the same time as slot 0.
            if (CombineBeats.isCombine)
            {
                if (startingTime == 0)
                {
                    ksRotX4[12] = new Keyframe(tpLKick[12], LPU.x);
                    ksRotY4[12] = new Keyframe(tpLKick[12], LPU.y);
                    ksRotZ4[12] = new Keyframe(tpLKick[12], LPU.z);
                    ksRotW4[12] = new Keyframe(tpLKick[12], LPU.w);
                }
            }

            // The left pedal drops to LPD at 0.281, 0.843 and 1.031, the hits that Full plays at
            // volume 0.6. Between them the right pedal takes the volume-1 hits, so the two pedals
            // share all six kick-curve plateaus.
            ksRotX4[0] = new Keyframe(tpLKick[0], LPU.x);
            ksRotY4[0] = new Keyframe(tpLKick[0], LPU.y);
            ksRotZ4[0] = new Keyframe(tpLKick[0], LPU.z);
            ksRotW4[0] = new Keyframe(tpLKick[0], LPU.w);

            ksRotX4[1] = new Keyframe(tpLKick[1], LPU.x);
            ksRotY4[1] = new Keyframe(tpLKick[1], LPU.y);
            ksRotZ4[1] = new Keyframe(tpLKick[1], LPU.z);
            ksRotW4[1] = new Keyframe(tpLKick[1], LPU.w);

            ksRotX4[2] = new Keyframe(tpLKick[2], LPD.x);
            ksRotY4[2] = new Keyframe(tpLKick[2], LPD.y);
            ksRotZ4[2] = new Keyframe(tpLKick[2], LPD.z);
            ksRotW4[2] = new Keyframe(tpLKick[2], LPD.w);

            ksRotX4[3] = new Keyframe(tpLKick[3], LPU.x);
            ksRotY4[3] = new Keyframe(tpLKick[3], LPU.y);
            ksRotZ4[3] = new Keyframe(tpLKick[3], LPU.z);
            ksRotW4[3] = new Keyframe(tpLKick[3], LPU.w);

            ksRotX4[4] = new Keyframe(tpLKick[4], LPU.x);
            ksRotY4[4] = new Keyframe(tpLKick[4], LPU.y);
            ksRotZ4[4] = new Keyframe(tpLKick[4], LPU.z);
            ksRotW4[4] = new Keyframe(tpLKick[4], LPU.w);

            ksRotX4[5] = new Keyframe(tpLKick[5], LPD.x);
            ksRotY4[5] = new Keyframe(tpLKick[5], LPD.y);
            ksRotZ4[5] = new Keyframe(tpLKick[5], LPD.z);
            ksRotW4[5] = new Keyframe(tpLKick[5], LPD.w);

            ksRotX4[6] = new Keyframe(tpLKick[6], LPU.x);
            ksRotY4[6] = new Keyframe(tpLKick[6], LPU.y);
            ksRotZ4[6] = new Keyframe(tpLKick[6], LPU.z);
            ksRotW4[6] = new Keyframe(tpLKick[6], LPU.w);

            ksRotX4[7] = new Keyframe(tpLKick[7], LPU.x);
            ksRotY4[7] = new Keyframe(tpLKick[7], LPU.y);
            ksRotZ4[7] = new Keyframe(tpLKick[7], LPU.z);
            ksRotW4[7] = new Keyframe(tpLKick[7], LPU.w);

            ksRotX4[8] = new Keyframe(tpLKick[8], LPD.x);
            ksRotY4[8] = new Keyframe(tpLKick[8], LPD.y);
            ksRotZ4[8] = new Keyframe(tpLKick[8], LPD.z);
            ksRotW4[8] = new Keyframe(tpLKick[8], LPD.w);

            ksRotX4[9] = new Keyframe(tpLKick[9], LPU.x);
            ksRotY4[9] = new Keyframe(tpLKick[9], LPU.y);
            ksRotZ4[9] = new Keyframe(tpLKick[9], LPU.z);
            ksRotW4[9] = new Keyframe(tpLKick[9], LPU.w);

            ksRotX4[10] = new Keyframe(tpLKick[10], LPU.x);
            ksRotY4[10] = new Keyframe(tpLKick[10], LPU.y);
            ksRotZ4[10] = new Keyframe(tpLKick[10], LPU.z);
            ksRotW4[10] = new Keyframe(tpLKick[10], LPU.w);

            // kdL sets the left pedal's final pose at 1.5. Unlike the right pedal, no standalone
            // override follows, so kdL takes effect here even when not combining.
            if (CombineBeats.kdL)
            {
                ksRotX4[11] = new Keyframe(tpLKick[11], LPD.x);
                ksRotY4[11] = new Keyframe(tpLKick[11], LPD.y);
                ksRotZ4[11] = new Keyframe(tpLKick[11], LPD.z);
                ksRotW4[11] = new Keyframe(tpLKick[11], LPD.w);
            }
            else
            {
                ksRotX4[11] = new Keyframe(tpLKick[11], LPU.x);
                ksRotY4[11] = new Keyframe(tpLKick[11], LPU.y);
                ksRotZ4[11] = new Keyframe(tpLKick[11], LPU.z);
                ksRotW4[11] = new Keyframe(tpLKick[11], LPU.w);
            }

            animControl.AssignKickLP1(ksRotX4, ksRotY4);
            animControl.AssignKickLP2(ksRotZ4, ksRotW4);






            //Kick Rotaion Left Bottom Animation ////////////////////////////////////////////////////////////////
            if (CombineBeats.isCombine)
            {
                // The same 13 and 12 slot counts as the left pedal, for the same extra time-0 key.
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
            // For a delayed pattern, the beater rests at LBU from absolute time 0 until its own
            // keys start.
            if (startingTime != 0)
            {
                ksRotX5[12] = new Keyframe(0, LBU.x);
                ksRotY5[12] = new Keyframe(0, LBU.y);
                ksRotZ5[12] = new Keyframe(0, LBU.z);
                ksRotW5[12] = new Keyframe(0, LBU.w);
            }
                // With startingTime 0, tpLKick[12] is 0, so this key lands at time 0 alongside
                // slot 0.
                if (CombineBeats.isCombine)
                {
                    if (startingTime == 0)
                    {
                        ksRotX5[12] = new Keyframe(tpLKick[12], LBU.x);
                        ksRotY5[12] = new Keyframe(tpLKick[12], LBU.y);
                        ksRotZ5[12] = new Keyframe(tpLKick[12], LBU.z);
                        ksRotW5[12] = new Keyframe(tpLKick[12], LBU.w);
                    }
                }

            // Uses tpLKick, built and shifted in the left pedal section, so that section must run
            // first. The beater switches between LBU and LBD at the same times as the pedal.
            ksRotX5[0] = new Keyframe(tpLKick[0], LBU.x);
            ksRotY5[0] = new Keyframe(tpLKick[0], LBU.y);
            ksRotZ5[0] = new Keyframe(tpLKick[0], LBU.z);
            ksRotW5[0] = new Keyframe(tpLKick[0], LBU.w);

            ksRotX5[1] = new Keyframe(tpLKick[1], LBU.x);
            ksRotY5[1] = new Keyframe(tpLKick[1], LBU.y);
            ksRotZ5[1] = new Keyframe(tpLKick[1], LBU.z);
            ksRotW5[1] = new Keyframe(tpLKick[1], LBU.w);

            ksRotX5[2] = new Keyframe(tpLKick[2], LBD.x);
            ksRotY5[2] = new Keyframe(tpLKick[2], LBD.y);
            ksRotZ5[2] = new Keyframe(tpLKick[2], LBD.z);
            ksRotW5[2] = new Keyframe(tpLKick[2], LBD.w);

            ksRotX5[3] = new Keyframe(tpLKick[3], LBU.x);
            ksRotY5[3] = new Keyframe(tpLKick[3], LBU.y);
            ksRotZ5[3] = new Keyframe(tpLKick[3], LBU.z);
            ksRotW5[3] = new Keyframe(tpLKick[3], LBU.w);

            ksRotX5[4] = new Keyframe(tpLKick[4], LBU.x);
            ksRotY5[4] = new Keyframe(tpLKick[4], LBU.y);
            ksRotZ5[4] = new Keyframe(tpLKick[4], LBU.z);
            ksRotW5[4] = new Keyframe(tpLKick[4], LBU.w);

            ksRotX5[5] = new Keyframe(tpLKick[5], LBD.x);
            ksRotY5[5] = new Keyframe(tpLKick[5], LBD.y);
            ksRotZ5[5] = new Keyframe(tpLKick[5], LBD.z);
            ksRotW5[5] = new Keyframe(tpLKick[5], LBD.w);

            ksRotX5[6] = new Keyframe(tpLKick[6], LBU.x);
            ksRotY5[6] = new Keyframe(tpLKick[6], LBU.y);
            ksRotZ5[6] = new Keyframe(tpLKick[6], LBU.z);
            ksRotW5[6] = new Keyframe(tpLKick[6], LBU.w);

            ksRotX5[7] = new Keyframe(tpLKick[7], LBU.x);
            ksRotY5[7] = new Keyframe(tpLKick[7], LBU.y);
            ksRotZ5[7] = new Keyframe(tpLKick[7], LBU.z);
            ksRotW5[7] = new Keyframe(tpLKick[7], LBU.w);

            ksRotX5[8] = new Keyframe(tpLKick[8], LBD.x);
            ksRotY5[8] = new Keyframe(tpLKick[8], LBD.y);
            ksRotZ5[8] = new Keyframe(tpLKick[8], LBD.z);
            ksRotW5[8] = new Keyframe(tpLKick[8], LBD.w);

            ksRotX5[9] = new Keyframe(tpLKick[9], LBU.x);
            ksRotY5[9] = new Keyframe(tpLKick[9], LBU.y);
            ksRotZ5[9] = new Keyframe(tpLKick[9], LBU.z);
            ksRotW5[9] = new Keyframe(tpLKick[9], LBU.w);

            ksRotX5[10] = new Keyframe(tpLKick[10], LBU.x);
            ksRotY5[10] = new Keyframe(tpLKick[10], LBU.y);
            ksRotZ5[10] = new Keyframe(tpLKick[10], LBU.z);
            ksRotW5[10] = new Keyframe(tpLKick[10], LBU.w);

            // kdL sets the last beater pose too, matching the pedal's final key.
            if (CombineBeats.kdL)
            {
                ksRotX5[11] = new Keyframe(tpLKick[11], LBD.x);
                ksRotY5[11] = new Keyframe(tpLKick[11], LBD.y);
                ksRotZ5[11] = new Keyframe(tpLKick[11], LBD.z);
                ksRotW5[11] = new Keyframe(tpLKick[11], LBD.w);
            }
            else
            {
                ksRotX5[11] = new Keyframe(tpLKick[11], LBU.x);
                ksRotY5[11] = new Keyframe(tpLKick[11], LBU.y);
                ksRotZ5[11] = new Keyframe(tpLKick[11], LBU.z);
                ksRotW5[11] = new Keyframe(tpLKick[11], LBU.w);
            }

            // The last keyframe data for this pattern; every Assign* call has now been made.
            animControl.AssignKickLB1(ksRotX5, ksRotY5);
            animControl.AssignKickLB2(ksRotZ5, ksRotW5);
            // Both flags are cleared after all four kick parts have read them, so later patterns
            // in the same run see false unless something sets them again.
            CombineBeats.kdR = false;
            CombineBeats.kdL = false;
            // Called only after every curve and keyframe set has been assigned above.
            animControl.AnimInfoReceived();
            
    }


    /// <summary>
    /// Composites the hits onto SSref's main, A, B, E and F tracks at their base offsets, shifted
    /// by CombineBeats.timeBeinningF. These are the same offsets and the same start time that Start
    /// uses for the animation curves.
    /// </summary>
    void Full()
    {
        // Full, Half and Third each point SSref.PCMAll at their own buffer before compositing.
        // Start calls Third last, so PCMAll ends up as PCMBuffer2.
        SSref.PCMAll = SSref.PCMBuffer;
        // The six main-track hits match the kick curve's rises, and their volumes alternate 1 and
        // 0.6. The volume-1 hits (0.187, 0.75, 0.937) are the right pedal's drops, and the 0.6
        // hits (0.281, 0.843, 1.031) are the left pedal's.
        float[] tpClip = new float[6] {0.187f, 0.281f, 0.75f, 0.843f, 0.937f, 1.031f };
        float startingTime= CombineBeats.timeBeinningF;

        // A zero start time leaves the offsets as they are. Otherwise each one moves by the same
        // amount; for example, with 1.5, 0.187 becomes 1.687.
        if (startingTime != 0)
        {
            for (int i = 0; i < tpClip.Length; i++)
            {
                tpClip[i] = tpClip[i]+startingTime;
            }
        }
        SSref.CompositeSampleOntoTrack(tpClip[0], 1 );
        SSref.CompositeSampleOntoTrack(tpClip[1], 0.6f );
        SSref.CompositeSampleOntoTrack(tpClip[2], 1 );
        SSref.CompositeSampleOntoTrack(tpClip[3], 0.6f );
        SSref.CompositeSampleOntoTrack(tpClip[4], 1 );
        SSref.CompositeSampleOntoTrack(tpClip[5], 0.6f );



        // Track A hits at 0, 0.375, 0.75 and 1.125, the starts of the snare curve's plateaus, all
        // at volume 1.
        float[] tpClipA = new float[4] {0.000f, 0.375f, 0.750f, 1.125f };


        if (startingTime != 0)
        {
            for (int i = 0; i < tpClipA.Length; i++)
            {
                tpClipA[i] = tpClipA[i]+startingTime;
            }
        }
        SSref.CompositeSampleOntoTrackA(tpClipA[0], 1);
        SSref.CompositeSampleOntoTrackA(tpClipA[1], 1 );
        SSref.CompositeSampleOntoTrackA(tpClipA[2], 1 );
        SSref.CompositeSampleOntoTrackA(tpClipA[3], 1 );


        // Track B hits at 0, 0.187, 0.75 and 0.937, the hi-hat plateau starts, at volume 0.7.
        float[] tpClipB = new float[4] { 0.000f, 0.187f, 0.750f, 0.937f };

        if (startingTime != 0)
        {
            for (int i = 0; i < tpClipB.Length; i++)
            {
                tpClipB[i] = tpClipB[i] + startingTime;
            }
        }
        SSref.CompositeSampleOntoTrackB(tpClipB[0], 0.7f );
        SSref.CompositeSampleOntoTrackB(tpClipB[1], 0.7f );
        SSref.CompositeSampleOntoTrackB(tpClipB[2], 0.7f );
        SSref.CompositeSampleOntoTrackB(tpClipB[3], 0.7f );


        // Track E hits at 0.468 and 1.218, where the Tom1 curve rises and the left stick comes
        // down in pose t1rdl.
        float[] tpClipE = new float[2] { 0.468f, 1.218f };

        if (startingTime != 0)
        {
            for (int i = 0; i < tpClipE.Length; i++)
            {
                tpClipE[i] = tpClipE[i] + startingTime;
            }
        }

        SSref.CompositeSampleOntoTrackE(tpClipE[0], 1 );
        SSref.CompositeSampleOntoTrackE(tpClipE[1], 1 );

        // Track F hits at 0.562 and 1.312, where the Tom2 curve rises and the right stick comes
        // down in pose t2rdr.
        float[] tpClipF = new float[2] { 0.562f, 1.312f };

        if (startingTime != 0)
        {
            for (int i = 0; i < tpClipF.Length; i++)
            {
                tpClipF[i] = tpClipF[i] + startingTime;
            }
        }
        SSref.CompositeSampleOntoTrackF(tpClipF[0], 1);
        SSref.CompositeSampleOntoTrackF(tpClipF[1], 1);
    }

    /// <summary>
    /// Composites the same set of hits onto the "2" tracks at about 4/3 of Full's offsets, shifted
    /// by CombineBeats.timeBeinningT. For example, 0.75 becomes 1.0, 0.281 becomes 0.375 and track
    /// A's 0.375 becomes 0.5.
    /// </summary>
    void Third()
    {
        // Repoints SSref.PCMAll to PCMBuffer2 before its compositing calls. Because Third runs
        // last in Start, this is the value PCMAll keeps.
        SSref.PCMAll = SSref.PCMBuffer2;
        // Main-track offsets are Full's × 4/3, rounded: 0.187 → 0.25, 0.843 → 1.125, 1.031 →
        // 1.375. Volumes alternate 1 and 0.6 as in Full.
        float[] tpClip = new float[6] { 0.250f, 0.375f, 1.000f, 1.125f, 1.250f, 1.375f };
        float startingTime = CombineBeats.timeBeinningT;

        // The shift uses timeBeinningT, not the timeBeinningF used by Full and all the animation.
        if (startingTime != 0)
        {
            for (int i = 0; i < tpClip.Length; i++)
            {
                tpClip[i] = tpClip[i] + startingTime;
            }
        }
        SSref.CompositeSampleOntoTrack2(tpClip[0], 1);
        SSref.CompositeSampleOntoTrack2(tpClip[1], 0.6f);
        SSref.CompositeSampleOntoTrack2(tpClip[2], 1);
        SSref.CompositeSampleOntoTrack2(tpClip[3], 0.6f);
        SSref.CompositeSampleOntoTrack2(tpClip[4], 1);
        SSref.CompositeSampleOntoTrack2(tpClip[5], 0.6f);



        // Track A spacing of 0.5 is Full's 0.375 × 4/3.
        float[] tpClipA = new float[4] { 0.000f, 0.500f, 1.000f, 1.500f };


        if (startingTime != 0)
        {
            for (int i = 0; i < tpClipA.Length; i++)
            {
                tpClipA[i] = tpClipA[i] + startingTime;
            }
        }
        SSref.CompositeSampleOntoTrack2A(tpClipA[0], 1);
        SSref.CompositeSampleOntoTrack2A(tpClipA[1], 1);
        SSref.CompositeSampleOntoTrack2A(tpClipA[2], 1);
        SSref.CompositeSampleOntoTrack2A(tpClipA[3], 1);


        // Track B: Full's 0.187 and 0.937 scale to 0.25 and 1.25.
        float[] tpClipB = new float[4] { 0.000f, 0.250f, 1.000f, 1.250f };

        if (startingTime != 0)
        {
            for (int i = 0; i < tpClipB.Length; i++)
            {
                tpClipB[i] = tpClipB[i] + startingTime;
            }
        }
        SSref.CompositeSampleOntoTrack2B(tpClipB[0], 0.7f);
        SSref.CompositeSampleOntoTrack2B(tpClipB[1], 0.7f);
        SSref.CompositeSampleOntoTrack2B(tpClipB[2], 0.7f);
        SSref.CompositeSampleOntoTrack2B(tpClipB[3], 0.7f);


        // Track E: Full's 0.468 and 1.218 scale to 0.625 and 1.625.
        float[] tpClipE = new float[2] { 0.625f, 1.625f };

        if (startingTime != 0)
        {
            for (int i = 0; i < tpClipE.Length; i++)
            {
                tpClipE[i] = tpClipE[i] + startingTime;
            }
        }

        SSref.CompositeSampleOntoTrack2E(tpClipE[0], 1);
        SSref.CompositeSampleOntoTrack2E(tpClipE[1], 1);

        // Track F: Full's 0.562 and 1.312 scale to 0.75 and 1.75.
        float[] tpClipF = new float[2] { 0.75f, 1.750f };

        if (startingTime != 0)
        {
            for (int i = 0; i < tpClipF.Length; i++)
            {
                tpClipF[i] = tpClipF[i] + startingTime;
            }
        }
        SSref.CompositeSampleOntoTrack2F(tpClipF[0], 1);
        SSref.CompositeSampleOntoTrack2F(tpClipF[1], 1);
    }

    /// <summary>
    /// Composites the same hits onto the "3" tracks at twice Full's offsets, shifted by
    /// CombineBeats.timeBeinningH. For example, 0.75 becomes 1.5 and 1.031 becomes 2.062. It also
    /// schedules Assign.
    /// </summary>
    void Half()
    {
        // Repoints PCMAll to PCMBuffer3. Third runs after this and replaces it with PCMBuffer2.
        SSref.PCMAll = SSref.PCMBuffer3;
        // Full's main-track times × 2: 0.187 → 0.375, 0.281 → 0.562, 0.937 → 1.875, with the same
        // 1/0.6 volume pattern.
        float[] tpClip = new float[6] { 0.375f, 0.562f, 1.5f, 1.687f, 1.875f, 2.062f };
        float startingTime = CombineBeats.timeBeinningH;

        // Shifted by timeBeinningH, the start time used only by this method.
        if (startingTime != 0)
        {
            for (int i = 0; i < tpClip.Length; i++)
            {
                tpClip[i] = tpClip[i] + startingTime;
            }
        }
        SSref.CompositeSampleOntoTrack3(tpClip[0], 1);
        SSref.CompositeSampleOntoTrack3(tpClip[1], 0.6f);
        SSref.CompositeSampleOntoTrack3(tpClip[2], 1);
        SSref.CompositeSampleOntoTrack3(tpClip[3], 0.6f);
        SSref.CompositeSampleOntoTrack3(tpClip[4], 1);
        SSref.CompositeSampleOntoTrack3(tpClip[5], 0.6f);
       


        // Track A at Full's spacing doubled: 0.375 → 0.75, so the hits fall at 0, 0.75, 1.5 and
        // 2.25.
        float[] tpClipA = new float[4] { 0.000f, 0.7500f, 1.5000f, 2.2500f };


        if (startingTime != 0)
        {
            for (int i = 0; i < tpClipA.Length; i++)
            {
                tpClipA[i] = tpClipA[i] + startingTime;
            }
        }
        SSref.CompositeSampleOntoTrack3A(tpClipA[0], 1);
        SSref.CompositeSampleOntoTrack3A(tpClipA[1], 1);
        SSref.CompositeSampleOntoTrack3A(tpClipA[2], 1);
        SSref.CompositeSampleOntoTrack3A(tpClipA[3], 1);


        // Track B at double Full's times: 0.187 → 0.375, 0.937 → 1.875.
        float[] tpClipB = new float[4] { 0.000f, 0.375f, 1.500f, 1.875f };

        if (startingTime != 0)
        {
            for (int i = 0; i < tpClipB.Length; i++)
            {
                tpClipB[i] = tpClipB[i] + startingTime;
            }
        }
        SSref.CompositeSampleOntoTrack3B(tpClipB[0], 0.7f);
        SSref.CompositeSampleOntoTrack3B(tpClipB[1], 0.7f);
        SSref.CompositeSampleOntoTrack3B(tpClipB[2], 0.7f);
        SSref.CompositeSampleOntoTrack3B(tpClipB[3], 0.7f);


        // Track E at double Full's times: 0.468 → 0.937 and 1.218 → 2.437, rounded.
        float[] tpClipE = new float[2] { 0.937f, 2.437f };

        if (startingTime != 0)
        {
            for (int i = 0; i < tpClipE.Length; i++)
            {
                tpClipE[i] = tpClipE[i] + startingTime;
            }
        }
        SSref.CompositeSampleOntoTrack3E(tpClipE[0], 1);
        SSref.CompositeSampleOntoTrack3E(tpClipE[1], 1);

        // Track F at double Full's times: 0.562 → 1.125 and 1.312 → 2.625, rounded.
        float[] tpClipF = new float[2] { 1.125f, 2.625f };

        if (startingTime != 0)
        {
            for (int i = 0; i < tpClipF.Length; i++)
            {
                tpClipF[i] = tpClipF[i] + startingTime;
            }
        }
        SSref.CompositeSampleOntoTrack3F(tpClipF[0], 1);
        SSref.CompositeSampleOntoTrack3F(tpClipF[1], 1);
        // Assign is scheduled by name 0.05 later rather than called here. Invoke never runs it
        // inside this call, so it runs after Third has composited and after Start has finished all
        // its Assign* calls and AnimInfoReceived.
        Invoke("Assign", 0.05f);
    }
    /// <summary>
    /// Reports that the audio is ready once all three compositing passes are done. A standalone
    /// pattern hands off to SSref.Assign(0), matching the TrackDurAssign(0) it called in Awake; in
    /// a combined run animControl is told instead.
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
