/*
 * Builds one drum pattern in two matching forms: audio samples composited onto sound-studio tracks
 * at fixed beat times, and animation curves and keyframe arrays that move pedals, drums and sticks
 * on those same beats. Awake marks which animated parts this pattern uses, runs the base Set()
 * and, when the pattern starts at time zero, publishes the rest poses as the sticks' and pedals'
 * starting poses. Start first writes the audio through Full, Half and Third, then builds every
 * curve, hands each set to animControl, resets the static kick-finish flags and calls
 * AnimInfoReceived. A non-zero CombineBeats.timeBeinningF shifts every time by that amount, and
 * extra keys hold the rest pose from time zero up to the shifted start. Half also schedules
 * Assign, which finishes the audio setup after a short delay.
 */
using UnityEngine;
using UnityEngine.UI;

// This is the main anim/audio controller script. It uses the base class: BaseFillsNew - this contains data and methods inherent to all fills
// Start Method = Animation and Audio Calcs.
// Awake - Stores all of the rb positions and rotation and store them as default values 
public class
Tornado : BaseFillsNew
                 {
    /// <summary>
    /// Awake and Start both use this reference without a null check, so it has to be assigned
    /// before this component wakes; every curve pair and keyframe array built in Start reaches it
    /// through an Assign call.
    /// </summary>
    public AnimationControl animControl;

    /// <summary>
    /// Each instrument gets a pair of curves over the same key times: the first of the pair (curve,
    /// curve1, curve6, curve4, curve3) peaks at 1, and its partner ending in 0 (curve90, curve10,
    /// curve60, curve40, curve30) peaks at z, x or w instead.
    /// </summary>
    AnimationCurve curve = new AnimationCurve();
    AnimationCurve curve90 = new AnimationCurve();
    AnimationCurve curve1 = new AnimationCurve();
    AnimationCurve curve10 = new AnimationCurve();
    AnimationCurve curve6 = new AnimationCurve();
    AnimationCurve curve60 = new AnimationCurve();
    AnimationCurve curve4 = new AnimationCurve();
    AnimationCurve curve40 = new AnimationCurve();
    AnimationCurve curve3 = new AnimationCurve();
    AnimationCurve curve30 = new AnimationCurve();

    /// <summary>
    /// Peak value of curve90 at each kick hit, in place of the 1 used by curve.
    /// </summary>
    float z = 0.04f; // kick pedal
    /// <summary>
    /// Peak of curve10, curve40 and curve30, the partner curves for the snare and both toms.
    /// </summary>
    float x = 0.05f; // Toms / Snare
    /// <summary>
    /// Peak of curve60, the partner of the bell curve6.
    /// </summary>
    float w = 0.02f; // Cymbals


	/// <summary>
	/// Unity runs Awake before Start, so the flags and starting poses set here are in place before
	/// any curve or keyframe is built.
	/// </summary>
	void Awake()
	{
    if (!CombineBeats.isCombine)
    {
        SSref.TrackDurAssign(0);
    } // this is calling the assign method for the soundstudio file - not required in combine mode
    
        // These static flags mark each animated piece as used by this pattern; this method only
        // ever sets them to true and never clears them.
        KickAnim.isKick = true;
        SnareAnim.isSnare = true;
        RideBellAnim.isRideBell = true;
        Tom1Anim.isTom1 = true;
        Tom2Anim.isTom2 = true;
        RightStickAnimationScript.isRstickUsed = true;
        LeftStickAnimationScript.isLstickUsed = true;
        KickThreeDAnimL.isKickL = true;
        KickThreeDAnimR.isKickR = true;
        // Set() comes from the base class and runs before the pose fields (spl, srl, rbpr, rbrur,
        // LPU, LBU, RPU, RBU) are read, both below and throughout Start.
        Set();
        // Only a pattern starting at time zero publishes its poses as starting poses; with a
        // non-zero timeBeinningF the static starting poses already stored are left as they are.
        if (CombineBeats.timeBeinningF == 0f)
        {
            // The left stick starts from spl and srl, the same position and rotation that Start
            // uses for the left stick's first keys.
            LeftStickAnimationScript.LSstartingPos = spl;
            LeftStickAnimationScript.LSstartingRot = srl;
            // The right stick's starting rotation is the raised rbrur, while Start's first
            // right-stick key at time 0 uses rbrdr.
            RightStickAnimationScript.RSstartingPos = rbpr;
            RightStickAnimationScript.RSstartingRot = rbrur;
            // All four kick-hand starting rotations are the up poses, the same ones each kick-hand
            // section in Start uses for its time-zero key when the pattern is offset.
            ManagerN.kpLStartRot = LPU;
            ManagerN.kbLStartRot = LBU;
            ManagerN.kpRStartRot = RPU;
            ManagerN.kbRStartRot = RBU;
        }
        // Both stick flags are raised on every wake, whatever the offset or combine mode.
        animControl.isRightStickMoving = true;
        animControl.isLeftStickMoving = true;
    }

    /// <summary>
    /// Audio comes first, then the animation sections in a fixed order. The right and left
    /// bell-hand sections reuse styleRK and styleLK as already shifted by the right and left pedal
    /// sections, so those sections cannot be reordered or run alone.
    /// </summary>
    void Start()
    {
    // Full uses timeBeinningF, the same offset as the animation below, so its audio hits line up
    // with the curve peaks; Half and Third each use their own offset.
    Full();
    Half();
    Third();
    #region Pedal Shifting
    // Start time of this pattern on the shared timeline; 0 means no shift, and it also picks
    // between the two sets of combine finish poses further down.
    float ofset = CombineBeats.timeBeinningF;
    // Only curve gets a fresh instance here; the other nine keep the ones created by their field
    // initialisers, and all of them are still empty at this point.
    curve = new AnimationCurve();
    // Kick key times, four per hit: 0 at 0.02 before the hit, peak at the hit and 0.02 after, then
    // 0 at 0.04 after. For example the hit at 0.093 reads 0 at 0.073, peaks at 0.093 and 0.113,
    // and is 0 at 0.133. Hits fall at 0, 0.093, 0.281, 0.468, 0.656, 0.750, 0.843 and 1.031, the
    // kickBeats in Full; index 32 is the combine end time and index 33 the lead-in key.
    float[] kickPed = { 0f, 0.020f, 0.040f, 0.073f, 0.093f, 0.113f, 0.133f, 0.261f, 0.281f, 0.301f, 0.321f, 0.448f, 0.468f, 0.488f, 0.508f, 0.636f, 0.656f, 0.676f, 0.696f, 0.730f, 0.750f, 0.770f, 0.790f, 0.823f, 0.843f, 0.863f, 0.883f, 1.011f, 1.031f, 1.051f, 1.071f, 1.5f, 1.5f * CombineBeats.totalToCombine, (ofset - 0.02f)};
    // Example with ofset 1.5: the first peak moves to 1.5 and the lead-in key sits at 1.48, so
    // both kick curves stay at 0 from time 0 to 1.48 and then rise to their peak over 0.02
    // seconds.
    if (ofset != 0f)
    {
        // Only indices 0 to 31 are shifted: index 32 (1.5 × totalToCombine) is an absolute end
        // time, and index 33 already has ofset built in.
        for (int k = 0; k < kickPed.Length - 2; k++)
        {
            kickPed[k] = kickPed[k] + ofset;
        }
        // The keys at time 0 and at ofset − 0.02, both 0, hold the curve at rest through the time
        // before this pattern begins.
        curve.AddKey(0f, 0f);
        curve90.AddKey(0f, 0f);
        curve.AddKey(kickPed[33], 0f);
        curve90.AddKey(kickPed[33], 0f);
    }
    // In combine mode a 0 key at 1.5 × totalToCombine stretches the curve to the end of the
    // combined run. AnimationCurve.AddKey does not add a key at a time that already has one, so
    // the first key added at a shared time is kept. With totalToCombine 1 and ofset 0, this key
    // lands at 1.5, the same time and value as kickPed[31].
    if (CombineBeats.isCombine)
    {
        curve.AddKey(kickPed[32], 0f);
        curve90.AddKey(kickPed[32], 0f);
    }
    // Keys go in one hit at a time, in groups of four with values 1, 1, 0, 0. With no offset the
    // first hit peaks at time 0 itself, so the curve starts at its peak.
    curve.AddKey(kickPed[0], 1f);
    curve.AddKey(kickPed[1], 1f);
    curve.AddKey(kickPed[2], 0f);
    curve.AddKey(kickPed[3], 0f);

    curve.AddKey(kickPed[4], 1f);
    curve.AddKey(kickPed[5], 1f);
    curve.AddKey(kickPed[6], 0f);
    curve.AddKey(kickPed[7], 0f);

    curve.AddKey(kickPed[8], 1f);
    curve.AddKey(kickPed[9], 1f);
    curve.AddKey(kickPed[10], 0f);
    curve.AddKey(kickPed[11], 0f);

    curve.AddKey(kickPed[12], 1f);
    curve.AddKey(kickPed[13], 1f);
    curve.AddKey(kickPed[14], 0f);
    curve.AddKey(kickPed[15], 0f);

    curve.AddKey(kickPed[16], 1f);
    curve.AddKey(kickPed[17], 1f);
    curve.AddKey(kickPed[18], 0f);
    curve.AddKey(kickPed[19], 0f);

    // bars 5 - 6

    curve.AddKey(kickPed[20], 1f);
    curve.AddKey(kickPed[21], 1f);
    curve.AddKey(kickPed[22], 0f);
    curve.AddKey(kickPed[23], 0f);

    curve.AddKey(kickPed[24], 1f);
    curve.AddKey(kickPed[25], 1f);
    curve.AddKey(kickPed[26], 0f);
    curve.AddKey(kickPed[27], 0f);

    curve.AddKey(kickPed[28], 1f);
    curve.AddKey(kickPed[29], 1f);
    curve.AddKey(kickPed[30], 0f);
    curve.AddKey(kickPed[31], 0f);

    // curve90 repeats every time used by curve, with z (0.04) in place of each 1.
    curve90.AddKey(kickPed[0], z);
    curve90.AddKey(kickPed[1], z);
    curve90.AddKey(kickPed[2], 0f);
    curve90.AddKey(kickPed[3], 0f);

    curve90.AddKey(kickPed[4], z);
    curve90.AddKey(kickPed[5], z);
    curve90.AddKey(kickPed[6], 0f);
    curve90.AddKey(kickPed[7], 0f);

    curve90.AddKey(kickPed[8], z);
    curve90.AddKey(kickPed[9], z);
    curve90.AddKey(kickPed[10], 0f);
    curve90.AddKey(kickPed[11], 0f);

    curve90.AddKey(kickPed[12], z);
    curve90.AddKey(kickPed[13], z);
    curve90.AddKey(kickPed[14], 0f);
    curve90.AddKey(kickPed[15], 0f);

    curve90.AddKey(kickPed[16], z);
    curve90.AddKey(kickPed[17], z);
    curve90.AddKey(kickPed[18], 0f);
    curve90.AddKey(kickPed[19], 0f);

    // bars 5 - 6

    curve90.AddKey(kickPed[20], z);
    curve90.AddKey(kickPed[21], z);
    curve90.AddKey(kickPed[22], 0f);
    curve90.AddKey(kickPed[23], 0f);

    curve90.AddKey(kickPed[24], z);
    curve90.AddKey(kickPed[25], z);
    curve90.AddKey(kickPed[26], 0f);
    curve90.AddKey(kickPed[27], 0f);

    curve90.AddKey(kickPed[28], z);
    curve90.AddKey(kickPed[29], z);
    curve90.AddKey(kickPed[30], 0f);
    curve90.AddKey(kickPed[31], 0f);

    // The 1-peak curve comes first and the scaled partner second; every Assign call for an
    // instrument below follows the same order.
    animControl.AssignKick(curve, curve90);

    // Snare key times for two hits at 0.375 and 1.125, the snareBeats in Full: 0 at 0.02 before
    // the hit, peak at the hit and 0.05 after, 0 at 0.1 after, e.g. 0.355, 0.375, 0.425, 0.475.
    // Index 9 (1.5) ends the pattern, and index 10 is a fixed combine end time of 3 that does not
    // scale with totalToCombine.
    float[] snareRB = { 0f, 0.355f, 0.375f, 0.425f, 0.475f, 1.105f, 1.125f, 1.175f, 1.225f, 1.5f, 3f };

    // The snare has no ofset − 0.02 entry, because its first shifted key at ofset is already 0;
    // with the extra key at time 0, the curve stays at 0 until 0.355 + ofset.
    if (ofset != 0f)
    {
        // The loop stops before index 10, so the combine end time stays at 3 whatever the offset.
        for (int l = 0; l < snareRB.Length - 1; l++)
        {
            snareRB[l] = snareRB[l] + ofset;
        }
        curve1.AddKey(0f, 0f);
        curve10.AddKey(0f, 0f);
    }
    if (CombineBeats.isCombine)
    {
        curve1.AddKey(snareRB[10], 0f);
        curve10.AddKey(snareRB[10], 0f);
    }
    // Each hit reads 0, 0, 1, 1, 0 across its keys, and a last 0 at index 9 closes the pattern.
    curve1.AddKey(snareRB[0], 0f);
    curve1.AddKey(snareRB[1], 0f);
    curve1.AddKey(snareRB[2], 1f);
    curve1.AddKey(snareRB[3], 1f);
    curve1.AddKey(snareRB[4], 0f);

    curve1.AddKey(snareRB[5], 0f);
    curve1.AddKey(snareRB[6], 1f);
    curve1.AddKey(snareRB[7], 1f);
    curve1.AddKey(snareRB[8], 0f);
    curve1.AddKey(snareRB[9], 0f);

    // curve10 repeats the same times with x as its peak.
    curve10.AddKey(snareRB[0], 0f);
    curve10.AddKey(snareRB[1], 0f);
    curve10.AddKey(snareRB[2], x);
    curve10.AddKey(snareRB[3], x);
    curve10.AddKey(snareRB[4], 0f);

    curve10.AddKey(snareRB[5], 0f);
    curve10.AddKey(snareRB[6], x);
    curve10.AddKey(snareRB[7], x);
    curve10.AddKey(snareRB[8], 0f);
    curve10.AddKey(snareRB[9], 0f);

    animControl.AssignSnare(curve1, curve10);

    // bells 

    float[] bells = { 0f, 0.030f, 0.060f, 0.355f, 0.375f, 0.395f, 0.415f, 0.730f, 0.750f, 0.780f, 0.810f, 1.105f, 1.125f, 1.145f, 1.165f, 1.5f, 1.5f * CombineBeats.totalToCombine, (ofset - 0.02f)};

    // The bell curves peak at 0, 0.375, 0.750 and 1.125, the hatBeats times in Full, using the
    // kick's four-key shape. Index 16 is the combine end time and index 17 the lead-in at ofset −
    // 0.02; the loop shifts only indices 0 to 15.
    if (ofset != 0f)
    {
        for (int m = 0; m < bells.Length - 2; m++)
        {
            bells[m] = bells[m] + ofset;
        }
        curve6.AddKey(0f, 0f);
        curve60.AddKey(0f, 0f);
        curve6.AddKey(bells[17], 0f);
        curve60.AddKey(bells[17], 0f);
    }
    if (CombineBeats.isCombine)
    {
        curve6.AddKey(bells[16], 0f);
        curve60.AddKey(bells[16], 0f);
    }
    curve6.AddKey(bells[0], 1f);
    curve6.AddKey(bells[1], 1f);
    curve6.AddKey(bells[2], 0f);
    curve6.AddKey(bells[3], 0f);

    curve6.AddKey(bells[4], 1f);
    curve6.AddKey(bells[5], 1f);
    curve6.AddKey(bells[6], 0f);
    curve6.AddKey(bells[7], 0f);

    curve6.AddKey(bells[8], 1f);
    curve6.AddKey(bells[9], 1f);
    curve6.AddKey(bells[10], 0f);
    curve6.AddKey(bells[11], 0f);

    curve6.AddKey(bells[12], 1f);
    curve6.AddKey(bells[13], 1f);
    curve6.AddKey(bells[14], 0f);
    curve6.AddKey(bells[15], 0f);

    // curve60 uses w (0.02) as its peak.
    curve60.AddKey(bells[0], w);
    curve60.AddKey(bells[1], w);
    curve60.AddKey(bells[2], 0f);
    curve60.AddKey(bells[3], 0f);

    curve60.AddKey(bells[4], w);
    curve60.AddKey(bells[5], w);
    curve60.AddKey(bells[6], 0f);
    curve60.AddKey(bells[7], 0f);

    curve60.AddKey(bells[8], w);
    curve60.AddKey(bells[9], w);
    curve60.AddKey(bells[10], 0f);
    curve60.AddKey(bells[11], 0f);

    curve60.AddKey(bells[12], w);
    curve60.AddKey(bells[13], w);
    curve60.AddKey(bells[14], 0f);
    curve60.AddKey(bells[15], 0f);

    animControl.AssignBell(curve6, curve60);

    // tom 1

    float[] t1 = { 0f, 0.542f, 0.562f, 0.612f, 0.662f, 1.5f, 1.5f * CombineBeats.totalToCombine, (ofset - 0.02f) };

    // Tom 1 has a single hit at 0.562, the time Full gives its one CompositeSampleOntoTrackE
    // sample: 0 at 0.542, peak from 0.562 to 0.612, 0 at 0.662, then flat to 1.5. Indices 6
    // (combine end) and 7 (lead-in) are left unshifted.
    if (ofset != 0f)
    {
        for (int n = 0; n < t1.Length - 2; n++)
        {
            t1[n] = t1[n] + ofset;
        }
        curve4.AddKey(0f, 0f);
        curve40.AddKey(0f, 0f);
        curve4.AddKey(t1[7], 0f);
        curve40.AddKey(t1[7], 0f);
    }
    if (CombineBeats.isCombine)
    {
        curve4.AddKey(t1[6], 0f);
        curve40.AddKey(t1[6], 0f);
    }
    curve4.AddKey(t1[0], 0f);
    curve4.AddKey(t1[1], 0f);
    curve4.AddKey(t1[2], 1f);
    curve4.AddKey(t1[3], 1f);
    curve4.AddKey(t1[4], 0f);
    curve4.AddKey(t1[5], 0f);

    curve40.AddKey(t1[0], 0f);
    curve40.AddKey(t1[1], 0f);
    // curve40 peaks at x, the same height as the snare partner curve.
    curve40.AddKey(t1[2], x);
    curve40.AddKey(t1[3], x);
    curve40.AddKey(t1[4], 0f);
    curve40.AddKey(t1[5], 0f);

    animControl.AssignTom1(curve4, curve40);

    // tom 2

    float[] t2 = { 0f, 1.292f, 1.312f, 1.332f, 1.352f, 1.386f, 1.406f, 1.426f, 1.446f, 1.5f, 1.5f * CombineBeats.totalToCombine, (ofset - 0.02f) };

    // Tom 2 has two quick hits at 1.312 and 1.406, the tomSoloU times in Full; each rises over
    // 0.02, holds for 0.02 and falls over 0.02, e.g. 1.292, 1.312, 1.332, 1.352. Indices 10 and 11
    // are the combine end and the lead-in, and neither is shifted.
    if (ofset != 0f)
    {
        for (int o = 0; o < t2.Length - 2; o++)
        {
            t2[o] = t2[o] + ofset;
        }
        curve3.AddKey(0f, 0f);
        curve30.AddKey(0f, 0f);
        curve3.AddKey(t2[11], 0f);
        curve30.AddKey(t2[11], 0f);
    }
    if (CombineBeats.isCombine)
    {
        curve3.AddKey(t2[10], 0f);
        curve30.AddKey(t2[10], 0f);
    }
    curve3.AddKey(t2[0], 0f);
    curve3.AddKey(t2[1], 0f);
    curve3.AddKey(t2[2], 1f);
    curve3.AddKey(t2[3], 1f);
    curve3.AddKey(t2[4], 0f);

    curve3.AddKey(t2[5], 0f);
    curve3.AddKey(t2[6], 1f);
    curve3.AddKey(t2[7], 1f);
    curve3.AddKey(t2[8], 0f);
    curve3.AddKey(t2[9], 0f);

    curve30.AddKey(t2[0], 0f);
    curve30.AddKey(t2[1], 0f);
    curve30.AddKey(t2[2], x);
    curve30.AddKey(t2[3], x);
    curve30.AddKey(t2[4], 0f);

    curve30.AddKey(t2[5], 0f);
    curve30.AddKey(t2[6], x);
    curve30.AddKey(t2[7], x);
    curve30.AddKey(t2[8], 0f);
    curve30.AddKey(t2[9], 0f);

    // This is the last of the five instrument curve pairs; the remaining sections build pose
    // keyframe arrays for the sticks and the kick hands.
    animControl.AssignTom2(curve3, curve30);
    #endregion

    // LEFT STICK

    #region left stick pos and rot

    if (CombineBeats.isCombine)
    {
        // Array lengths depend on mode: combine with an offset uses 15 rotation and 10 position
        // slots, combine without an offset uses 14 and 10, and plain mode uses 13 and 9. Every
        // index written below has to fit the length chosen for the current mode.
        if (ofset != 0f)
        {
            ksRotX = new Keyframe[15];
            ksRotY = new Keyframe[15];
            ksRotZ = new Keyframe[15];
            ksRotW = new Keyframe[15];
            ksPosX = new Keyframe[10];
            ksPosY = new Keyframe[10];
            ksPosZ = new Keyframe[10];
        }
        else
        {
            ksRotX = new Keyframe[14];
            ksRotY = new Keyframe[14];
            ksRotZ = new Keyframe[14];
            ksRotW = new Keyframe[14];
            ksPosX = new Keyframe[10];
            ksPosY = new Keyframe[10];
            ksPosZ = new Keyframe[10];
        }
    }
    else
    {
        ksRotX = new Keyframe[13];
        ksRotY = new Keyframe[13];
        ksRotZ = new Keyframe[13];
        ksRotW = new Keyframe[13];
        ksPosX = new Keyframe[9];
        ksPosY = new Keyframe[9];
        ksPosZ = new Keyframe[9];;
    }

    // Left stick key times: indices 0 to 12 are rotation times, and 13 to 20 are position and
    // finish times. Downstrokes land at 0.375 and 1.125 (snare hits), 0.562 (the tom 1 hit) and
    // 1.406 (the second tom 2 hit), each with an up pose 0.1 seconds earlier, e.g. t1rul at 0.462
    // then t1rdl at 0.562.
    float[] tempI = { 0f, 0.075f, 0.275f, 0.375f, 0.462f, 0.562f, 0.712f, 0.825f, 1.025f, 1.125f, 1.306f, 1.406f, 1.5f, 0.405f, 0.512f, 1.085f, 1.15f, 1.356f, 1.426f, 1.450f, 1.5f,};

    if (ofset != 0f)
    {
        // Every entry is shifted here, the finish times at 19 and 20 included. Extra keys at time
        // 0 then hold srl and spl from the start of the timeline until the first shifted key at
        // ofset.
        for (int j = 0; j < tempI.Length; j++) { tempI[j] = tempI[j] + ofset; }

        // add rot
        ksRotX[14] = new Keyframe(0f, srl.x);
        ksRotY[14] = new Keyframe(0f, srl.y);
        ksRotZ[14] = new Keyframe(0f, srl.z);
        ksRotW[14] = new Keyframe(0f, srl.w);

        // add pos
        ksPosX[9] = new Keyframe(0f, spl.x);
        ksPosY[9] = new Keyframe(0f, spl.y);
        ksPosZ[9] = new Keyframe(0f, spl.z);
    }

    // In combine mode position slot 9 gets the rest position at tempI[20] (1.5 + ofset), replacing
    // the time-zero key just written there when an offset is present.
    if (CombineBeats.isCombine)
    {
        // add pos
        ksPosX[9] = new Keyframe(tempI[20], spl.x);
        ksPosY[9] = new Keyframe(tempI[20], spl.y);
        ksPosZ[9] = new Keyframe(tempI[20], spl.z);
    }

    // positions
    ksPosX[0] = new Keyframe(tempI[0], spl.x);
    ksPosY[0] = new Keyframe(tempI[0], spl.y);
    ksPosZ[0] = new Keyframe(tempI[0], spl.z);
    // Position stays at spl from 0 to 0.405, so only the rotation moves for the first snare
    // stroke.
    ksPosX[1] = new Keyframe(tempI[13], spl.x);
    ksPosY[1] = new Keyframe(tempI[13], spl.y);
    ksPosZ[1] = new Keyframe(tempI[13], spl.z);

    // Rotations
    // on kick
    ksRotX[0] = new Keyframe(tempI[0], srl.x);
    ksRotY[0] = new Keyframe(tempI[0], srl.y);
    ksRotZ[0] = new Keyframe(tempI[0], srl.z);
    ksRotW[0] = new Keyframe(tempI[0], srl.w);

    // Slots 0 and 1 both hold srl, so the stick rests from 0 to 0.075 and then lifts to srul by
    // 0.275.
    ksRotX[1] = new Keyframe(tempI[1], srl.x);
    ksRotY[1] = new Keyframe(tempI[1], srl.y);
    ksRotZ[1] = new Keyframe(tempI[1], srl.z);
    ksRotW[1] = new Keyframe(tempI[1], srl.w);

    // Each raise-and-strike pair (srul to srdl, t1rul to t1rdl, t2rul to t2rdl) spans 0.1 seconds
    // and ends on the hit time.
    ksRotX[2] = new Keyframe(tempI[2], srul.x);
    ksRotY[2] = new Keyframe(tempI[2], srul.y);
    ksRotZ[2] = new Keyframe(tempI[2], srul.z);
    ksRotW[2] = new Keyframe(tempI[2], srul.w);

    ksRotX[3] = new Keyframe(tempI[3], srdl.x);
    ksRotY[3] = new Keyframe(tempI[3], srdl.y);
    ksRotZ[3] = new Keyframe(tempI[3], srdl.z);
    ksRotW[3] = new Keyframe(tempI[3], srdl.w);

    ksRotX[4] = new Keyframe(tempI[4], t1rul.x);
    ksRotY[4] = new Keyframe(tempI[4], t1rul.y);
    ksRotZ[4] = new Keyframe(tempI[4], t1rul.z);
    ksRotW[4] = new Keyframe(tempI[4], t1rul.w);

    // on pos
    ksPosX[2] = new Keyframe(tempI[14], t1pl.x);
    // The stick moves to the tom 1 position t1pl between 0.405 and 0.512, ahead of the 0.562 tom
    // hit, and stays there until 0.825.
    ksPosY[2] = new Keyframe(tempI[14], t1pl.y);
    ksPosZ[2] = new Keyframe(tempI[14], t1pl.z);

    ksPosX[3] = new Keyframe(tempI[7], t1pl.x);
    ksPosY[3] = new Keyframe(tempI[7], t1pl.y);
    ksPosZ[3] = new Keyframe(tempI[7], t1pl.z);

    // on rot
    ksRotX[5] = new Keyframe(tempI[5], t1rdl.x);
    ksRotY[5] = new Keyframe(tempI[5], t1rdl.y);
    ksRotZ[5] = new Keyframe(tempI[5], t1rdl.z);
    ksRotW[5] = new Keyframe(tempI[5], t1rdl.w);

    // t1rl is keyed at both 0.712 and 0.825, so the rotation holds still while the position is
    // still at t1pl.
    ksRotX[6] = new Keyframe(tempI[6], t1rl.x);
    ksRotY[6] = new Keyframe(tempI[6], t1rl.y);
    ksRotZ[6] = new Keyframe(tempI[6], t1rl.z);
    ksRotW[6] = new Keyframe(tempI[6], t1rl.w);

    ksRotX[7] = new Keyframe(tempI[7], t1rl.x);
    ksRotY[7] = new Keyframe(tempI[7], t1rl.y);
    ksRotZ[7] = new Keyframe(tempI[7], t1rl.z);
    ksRotW[7] = new Keyframe(tempI[7], t1rl.w);

    // srul at 1.025 then srdl at 1.125 repeat the snare stroke for the second snare hit.
    ksRotX[8] = new Keyframe(tempI[8], srul.x);
    ksRotY[8] = new Keyframe(tempI[8], srul.y);
    ksRotZ[8] = new Keyframe(tempI[8], srul.z);
    ksRotW[8] = new Keyframe(tempI[8], srul.w);

    // for pos
    ksPosX[4] = new Keyframe(tempI[15], spl.x);
    // Position is back at spl by 1.085 and holds until 1.15, across the snare stroke at 1.125.
    ksPosY[4] = new Keyframe(tempI[15], spl.y);
    ksPosZ[4] = new Keyframe(tempI[15], spl.z);

    ksPosX[5] = new Keyframe(tempI[16], spl.x);
    ksPosY[5] = new Keyframe(tempI[16], spl.y);
    ksPosZ[5] = new Keyframe(tempI[16], spl.z);

    ksRotX[9] = new Keyframe(tempI[9], srdl.x);
    ksRotY[9] = new Keyframe(tempI[9], srdl.y);
    ksRotZ[9] = new Keyframe(tempI[9], srdl.z);
    ksRotW[9] = new Keyframe(tempI[9], srdl.w);

    // t2rul at 1.306 leads into t2rdl at 1.406, the second tom 2 hit; the first tom 2 hit at 1.312
    // belongs to the right stick.
    ksRotX[10] = new Keyframe(tempI[10], t2rul.x);
    ksRotY[10] = new Keyframe(tempI[10], t2rul.y);
    ksRotZ[10] = new Keyframe(tempI[10], t2rul.z);
    ksRotW[10] = new Keyframe(tempI[10], t2rul.w);


    // for pos
    ksPosX[6] = new Keyframe(tempI[17], t2pl.x);
    // Position moves to t2pl between 1.15 and 1.356 and holds there until 1.426.
    ksPosY[6] = new Keyframe(tempI[17], t2pl.y);
    ksPosZ[6] = new Keyframe(tempI[17], t2pl.z);

    ksPosX[7] = new Keyframe(tempI[18], t2pl.x);
    ksPosY[7] = new Keyframe(tempI[18], t2pl.y);
    ksPosZ[7] = new Keyframe(tempI[18], t2pl.z);


    ksRotX[11] = new Keyframe(tempI[11], t2rdl.x);
    ksRotY[11] = new Keyframe(tempI[11], t2rdl.y);
    ksRotZ[11] = new Keyframe(tempI[11], t2rdl.z);
    ksRotW[11] = new Keyframe(tempI[11], t2rdl.w);

    // Plain mode ends at 1.5 back on spl and srl. Combine mode ends on CombineBeats finish values
    // instead: position at 1.5, an up rotation at 1.45 and a down rotation at 1.5.
    if (CombineBeats.isCombine == false)
    {
        ksPosX[8] = new Keyframe(tempI[12], spl.x);
        ksPosY[8] = new Keyframe(tempI[12], spl.y);
        ksPosZ[8] = new Keyframe(tempI[12], spl.z);

        ksRotX[12] = new Keyframe(tempI[12], srl.x);
        ksRotY[12] = new Keyframe(tempI[12], srl.y);
        ksRotZ[12] = new Keyframe(tempI[12], srl.z);
        ksRotW[12] = new Keyframe(tempI[12], srl.w);
    }
    else
    {
        // A zero ofset picks the first set of combine finish values; any other offset picks the
        // set ending in 2.
        if (ofset == 0f)
        {
            ksPosX[8] = new Keyframe(tempI[12], CombineBeats.leftStickCombPOS.x);
            ksPosY[8] = new Keyframe(tempI[12], CombineBeats.leftStickCombPOS.y);
            ksPosZ[8] = new Keyframe(tempI[12], CombineBeats.leftStickCombPOS.z);

            ksRotX[12] = new Keyframe(tempI[19], CombineBeats.leftStickCombFinishU.x);
            ksRotY[12] = new Keyframe(tempI[19], CombineBeats.leftStickCombFinishU.y);
            ksRotZ[12] = new Keyframe(tempI[19], CombineBeats.leftStickCombFinishU.z);
            ksRotW[12] = new Keyframe(tempI[19], CombineBeats.leftStickCombFinishU.w);

            ksRotX[13] = new Keyframe(tempI[20], CombineBeats.leftStickCombFinishD.x);
            ksRotY[13] = new Keyframe(tempI[20], CombineBeats.leftStickCombFinishD.y);
            ksRotZ[13] = new Keyframe(tempI[20], CombineBeats.leftStickCombFinishD.z);
            ksRotW[13] = new Keyframe(tempI[20], CombineBeats.leftStickCombFinishD.w);
        }
        else
        {
            ksPosX[8] = new Keyframe(tempI[12], CombineBeats.leftStickCombPOS2.x);
            ksPosY[8] = new Keyframe(tempI[12], CombineBeats.leftStickCombPOS2.y);
            ksPosZ[8] = new Keyframe(tempI[12], CombineBeats.leftStickCombPOS2.z);

            ksRotX[12] = new Keyframe(tempI[19], CombineBeats.leftStickCombFinishU2.x);
            ksRotY[12] = new Keyframe(tempI[19], CombineBeats.leftStickCombFinishU2.y);
            ksRotZ[12] = new Keyframe(tempI[19], CombineBeats.leftStickCombFinishU2.z);
            ksRotW[12] = new Keyframe(tempI[19], CombineBeats.leftStickCombFinishU2.w);

            ksRotX[13] = new Keyframe(tempI[20], CombineBeats.leftStickCombFinishD2.x);
            ksRotY[13] = new Keyframe(tempI[20], CombineBeats.leftStickCombFinishD2.y);
            ksRotZ[13] = new Keyframe(tempI[20], CombineBeats.leftStickCombFinishD2.z);
            ksRotW[13] = new Keyframe(tempI[20], CombineBeats.leftStickCombFinishD2.w);
        }
    }


    // The four rotation components and the three position components go out through four calls,
    // two channels per call except the last.
    animControl.AssignLStickP1(ksRotX, ksRotY);
    animControl.AssignLStickP2(ksRotZ, ksRotW);
    animControl.AssignLStickPOS(ksPosX, ksPosY);
    animControl.AssignLStickPOS2(ksPosZ);

    #endregion

    // RIGHT STICK

    #region right stick pos and rot

    if (CombineBeats.isCombine)
    {
        // Combine with an offset uses 15 rotation and 6 position slots; combine without an offset
        // and plain mode both use 14 and 5.
        if (ofset != 0f)
        {
            ksRotX1 = new Keyframe[15];
            ksRotY1 = new Keyframe[15];
            ksRotZ1 = new Keyframe[15];
            ksRotW1 = new Keyframe[15];
            ksPosX1 = new Keyframe[6];
            ksPosY1 = new Keyframe[6];
            ksPosZ1 = new Keyframe[6];
        }
        else
        {
            ksRotX1 = new Keyframe[14];
            ksRotY1 = new Keyframe[14];
            ksRotZ1 = new Keyframe[14];
            ksRotW1 = new Keyframe[14];
            ksPosX1 = new Keyframe[5];
            ksPosY1 = new Keyframe[5];
            ksPosZ1 = new Keyframe[5];
        }
    }
    else
    {
        ksRotX1 = new Keyframe[14];
        ksRotY1 = new Keyframe[14];
        ksRotZ1 = new Keyframe[14];
        ksRotW1 = new Keyframe[14];
        ksPosX1 = new Keyframe[5];
        ksPosY1 = new Keyframe[5];
        ksPosZ1 = new Keyframe[5];
    }

    // Right stick key times. Rotations cycle rbrdr, rbrr, rbrur so that the stick is at rbrdr at
    // 0, 0.375, 0.750 and 1.125, the hatBeats in Full, rising to rbrur 0.1 seconds before each.
    // Then t2rur at 1.212 and t2rdr at 1.312 play the first tom 2 hit. Only indices 0 to 15 are
    // shifted.
    float[] tempIR = { 0f, 0.15f, 0.275f, 0.375f, 0.525f, 0.675f, 0.750f, 0.900f, 1.025f, 1.125f, 1.212f, 1.312f, 1.400f, 1.5f, 1.145f, 1.272f, ofset - 0.08f, 1.5f * CombineBeats.totalToCombine };

    if (ofset != 0f)
    {
        // With an offset, rotation slot 14 and position slot 5 hold hrr and hpr at time 0, a
        // different pair from the rbrdr and rbpr used at the first shifted key.
        for (int i = 0; i < tempIR.Length - 2; i++) { tempIR[i] = tempIR[i] + ofset; }

        // rot
        ksRotX1[14] = new Keyframe(0f, hrr.x);
        ksRotY1[14] = new Keyframe(0f, hrr.y);
        ksRotZ1[14] = new Keyframe(0f, hrr.z);
        ksRotW1[14] = new Keyframe(0f, hrr.w);

        // pos
        ksPosX1[5] = new Keyframe(0f, hpr.x);
        ksPosY1[5] = new Keyframe(0f, hpr.y);
        ksPosZ1[5] = new Keyframe(0f, hpr.z);
    }

    // position
    ksPosX1[0] = new Keyframe(tempIR[0], rbpr.x);
    // Position stays at rbpr from the first key until 1.145.
    ksPosY1[0] = new Keyframe(tempIR[0], rbpr.y);
    ksPosZ1[0] = new Keyframe(tempIR[0], rbpr.z);

    // Rotations
    // on kick
    ksRotX1[0] = new Keyframe(tempIR[0], rbrdr.x);
    ksRotY1[0] = new Keyframe(tempIR[0], rbrdr.y);
    ksRotZ1[0] = new Keyframe(tempIR[0], rbrdr.z);
    ksRotW1[0] = new Keyframe(tempIR[0], rbrdr.w);

    ksRotX1[1] = new Keyframe(tempIR[1], rbrr.x);
    ksRotY1[1] = new Keyframe(tempIR[1], rbrr.y);
    ksRotZ1[1] = new Keyframe(tempIR[1], rbrr.z);
    ksRotW1[1] = new Keyframe(tempIR[1], rbrr.w);

    ksRotX1[2] = new Keyframe(tempIR[2], rbrur.x);
    ksRotY1[2] = new Keyframe(tempIR[2], rbrur.y);
    ksRotZ1[2] = new Keyframe(tempIR[2], rbrur.z);
    ksRotW1[2] = new Keyframe(tempIR[2], rbrur.w);

    ksRotX1[3] = new Keyframe(tempIR[3], rbrdr.x);
    ksRotY1[3] = new Keyframe(tempIR[3], rbrdr.y);
    ksRotZ1[3] = new Keyframe(tempIR[3], rbrdr.z);
    ksRotW1[3] = new Keyframe(tempIR[3], rbrdr.w);

    ksRotX1[4] = new Keyframe(tempIR[4], rbrr.x);
    ksRotY1[4] = new Keyframe(tempIR[4], rbrr.y);
    ksRotZ1[4] = new Keyframe(tempIR[4], rbrr.z);
    ksRotW1[4] = new Keyframe(tempIR[4], rbrr.w);

    ksRotX1[5] = new Keyframe(tempIR[5], rbrur.x);
    ksRotY1[5] = new Keyframe(tempIR[5], rbrur.y);
    ksRotZ1[5] = new Keyframe(tempIR[5], rbrur.z);
    ksRotW1[5] = new Keyframe(tempIR[5], rbrur.w);

    ksRotX1[6] = new Keyframe(tempIR[6], rbrdr.x);
    ksRotY1[6] = new Keyframe(tempIR[6], rbrdr.y);
    ksRotZ1[6] = new Keyframe(tempIR[6], rbrdr.z);
    ksRotW1[6] = new Keyframe(tempIR[6], rbrdr.w);

    ksRotX1[7] = new Keyframe(tempIR[7], rbrr.x);
    ksRotY1[7] = new Keyframe(tempIR[7], rbrr.y);
    ksRotZ1[7] = new Keyframe(tempIR[7], rbrr.z);
    ksRotW1[7] = new Keyframe(tempIR[7], rbrr.w);

    ksRotX1[8] = new Keyframe(tempIR[8], rbrur.x);
    ksRotY1[8] = new Keyframe(tempIR[8], rbrur.y);
    ksRotZ1[8] = new Keyframe(tempIR[8], rbrur.z);
    ksRotW1[8] = new Keyframe(tempIR[8], rbrur.w);

    // pos
    ksPosX1[1] = new Keyframe(tempIR[14], rbpr.x);
    ksPosY1[1] = new Keyframe(tempIR[14], rbpr.y);
    ksPosZ1[1] = new Keyframe(tempIR[14], rbpr.z);

    ksRotX1[9] = new Keyframe(tempIR[9], rbrdr.x);
    ksRotY1[9] = new Keyframe(tempIR[9], rbrdr.y);
    ksRotZ1[9] = new Keyframe(tempIR[9], rbrdr.z);
    ksRotW1[9] = new Keyframe(tempIR[9], rbrdr.w);

    ksRotX1[10] = new Keyframe(tempIR[10], t2rur.x);
    ksRotY1[10] = new Keyframe(tempIR[10], t2rur.y);
    ksRotZ1[10] = new Keyframe(tempIR[10], t2rur.z);
    ksRotW1[10] = new Keyframe(tempIR[10], t2rur.w);


    // pos
    ksPosX1[2] = new Keyframe(tempIR[15], t2pr.x);
    // Position moves to t2pr between 1.145 and 1.272, ahead of the tom 2 hit at 1.312, and holds
    // until 1.4.
    ksPosY1[2] = new Keyframe(tempIR[15], t2pr.y);
    ksPosZ1[2] = new Keyframe(tempIR[15], t2pr.z);
    ksPosX1[3] = new Keyframe(tempIR[12], t2pr.x);
    ksPosY1[3] = new Keyframe(tempIR[12], t2pr.y);
    ksPosZ1[3] = new Keyframe(tempIR[12], t2pr.z);

    ksRotX1[11] = new Keyframe(tempIR[11], t2rdr.x);
    ksRotY1[11] = new Keyframe(tempIR[11], t2rdr.y);
    ksRotZ1[11] = new Keyframe(tempIR[11], t2rdr.z);
    ksRotW1[11] = new Keyframe(tempIR[11], t2rdr.w);

    // Plain mode rises to rbrur at 1.4 and comes down to rbrdr at 1.5 while the position returns
    // to rbpr. Combine mode uses the CombineBeats right-stick finish values at the same times,
    // taking the set ending in 2 when ofset is non-zero.
    if (CombineBeats.isCombine == false)
    {
        ksPosX1[4] = new Keyframe(tempIR[13], rbpr.x);
        ksPosY1[4] = new Keyframe(tempIR[13], rbpr.y);
        ksPosZ1[4] = new Keyframe(tempIR[13], rbpr.z);

        ksRotX1[12] = new Keyframe(tempIR[12], rbrur.x);
        ksRotY1[12] = new Keyframe(tempIR[12], rbrur.y);
        ksRotZ1[12] = new Keyframe(tempIR[12], rbrur.z);
        ksRotW1[12] = new Keyframe(tempIR[12], rbrur.w);

        ksRotX1[13] = new Keyframe(tempIR[13], rbrdr.x);
        ksRotY1[13] = new Keyframe(tempIR[13], rbrdr.y);
        ksRotZ1[13] = new Keyframe(tempIR[13], rbrdr.z);
        ksRotW1[13] = new Keyframe(tempIR[13], rbrdr.w);
    }
    else
        {
        if (ofset == 0f)
        {
            ksPosX1[4] = new Keyframe(tempIR[13], CombineBeats.rightStickCombPOS.x);
            ksPosY1[4] = new Keyframe(tempIR[13], CombineBeats.rightStickCombPOS.y);
            ksPosZ1[4] = new Keyframe(tempIR[13], CombineBeats.rightStickCombPOS.z);

            ksRotX1[12] = new Keyframe(tempIR[12], CombineBeats.rightStickCombFinishU.x);
            ksRotY1[12] = new Keyframe(tempIR[12], CombineBeats.rightStickCombFinishU.y);
            ksRotZ1[12] = new Keyframe(tempIR[12], CombineBeats.rightStickCombFinishU.z);
            ksRotW1[12] = new Keyframe(tempIR[12], CombineBeats.rightStickCombFinishU.w);

            ksRotX1[13] = new Keyframe(tempIR[13], CombineBeats.rightStickCombFinishD.x);
            ksRotY1[13] = new Keyframe(tempIR[13], CombineBeats.rightStickCombFinishD.y);
            ksRotZ1[13] = new Keyframe(tempIR[13], CombineBeats.rightStickCombFinishD.z);
            ksRotW1[13] = new Keyframe(tempIR[13], CombineBeats.rightStickCombFinishD.w);
        }
        else
        {
            ksPosX1[4] = new Keyframe(tempIR[13], CombineBeats.rightStickCombPOS2.x);
            ksPosY1[4] = new Keyframe(tempIR[13], CombineBeats.rightStickCombPOS2.y);
            ksPosZ1[4] = new Keyframe(tempIR[13], CombineBeats.rightStickCombPOS2.z);

            ksRotX1[12] = new Keyframe(tempIR[12], CombineBeats.rightStickCombFinishU2.x);
            ksRotY1[12] = new Keyframe(tempIR[12], CombineBeats.rightStickCombFinishU2.y);
            ksRotZ1[12] = new Keyframe(tempIR[12], CombineBeats.rightStickCombFinishU2.z);
            ksRotW1[12] = new Keyframe(tempIR[12], CombineBeats.rightStickCombFinishU2.w);

            ksRotX1[13] = new Keyframe(tempIR[13], CombineBeats.rightStickCombFinishD2.x);
            ksRotY1[13] = new Keyframe(tempIR[13], CombineBeats.rightStickCombFinishD2.y);
            ksRotZ1[13] = new Keyframe(tempIR[13], CombineBeats.rightStickCombFinishD2.z);
            ksRotW1[13] = new Keyframe(tempIR[13], CombineBeats.rightStickCombFinishD2.w);
        }
    }


    animControl.AssignRStickP1(ksRotX1, ksRotY1);
    animControl.AssignRStickP2(ksRotZ1, ksRotW1);
    animControl.AssignRStickPOS(ksPosX1, ksPosY1);
    animControl.AssignRStickPOS2(ksPosZ1);

    #endregion

    // KICK RIGHT 
    #region KICK RIGHT STICK

    if (CombineBeats.isCombine)
    {
        // Combine mode adds slot 16. Both combine branches below write that same slot, so the
        // offset case needs no separate length.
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

    // Rotations

    float[] styleRK = { 0f, 0.070f, 0.231f, 0.281f, 0.351f, 0.418f, 0.468f, 0.518f, 0.700f, 0.750f, 0.820f, 0.981f, 1.031f, 1.101f, 1.450f, 1.5f, ofset * CombineBeats.totalToCombine };

    // step 1
    if (ofset != 0f)
    {
        // Right kick key times: RPD at 0, 0.281, 0.468, 0.750 and 1.031, five of the eight
        // kickBeats in Full, with RPU 0.05 seconds before each and RPU again 0.05 or 0.07 after.
        // The left kick plays the other three, so the two feet cover every kick. Indices 0 to 15
        // are shifted; index 16 is ofset × totalToCombine.
        for (int i = 0; i < styleRK.Length - 1; i++) { styleRK[i] = styleRK[i] + ofset; }

        // With an offset, slot 16 holds RPU at time 0, ahead of the first shifted key at ofset,
        // which is RPD.
        ksRotX2[16] = new Keyframe(0f, RPU.x);
        ksRotY2[16] = new Keyframe(0f, RPU.y);
        ksRotZ2[16] = new Keyframe(0f, RPU.z);
        ksRotW2[16] = new Keyframe(0f, RPU.w);
    }
    if (CombineBeats.isCombine) {
        // With no offset, ofset × totalToCombine is 0, so this key lands at time 0 with RPD, the
        // same time and pose as slot 0.
        if (ofset == 0f)
        {
            ksRotX2[16] = new Keyframe(styleRK[16], RPD.x);
            ksRotY2[16] = new Keyframe(styleRK[16], RPD.y);
            ksRotZ2[16] = new Keyframe(styleRK[16], RPD.z);
            ksRotW2[16] = new Keyframe(styleRK[16], RPD.w);
        }

    }
        ksRotX2[0] = new Keyframe(styleRK[0], RPD.x);
    ksRotY2[0] = new Keyframe(styleRK[0], RPD.y);
    ksRotZ2[0] = new Keyframe(styleRK[0], RPD.z);
    ksRotW2[0] = new Keyframe(styleRK[0], RPD.w);

    ksRotX2[1] = new Keyframe(styleRK[1], RPU.x);
    ksRotY2[1] = new Keyframe(styleRK[1], RPU.y);
    ksRotZ2[1] = new Keyframe(styleRK[1], RPU.z);
    ksRotW2[1] = new Keyframe(styleRK[1], RPU.w);

    ksRotX2[2] = new Keyframe(styleRK[2], RPU.x);
    ksRotY2[2] = new Keyframe(styleRK[2], RPU.y);
    ksRotZ2[2] = new Keyframe(styleRK[2], RPU.z);
    ksRotW2[2] = new Keyframe(styleRK[2], RPU.w);

    ksRotX2[3] = new Keyframe(styleRK[3], RPD.x);
    ksRotY2[3] = new Keyframe(styleRK[3], RPD.y);
    ksRotZ2[3] = new Keyframe(styleRK[3], RPD.z);
    ksRotW2[3] = new Keyframe(styleRK[3], RPD.w);

    ksRotX2[4] = new Keyframe(styleRK[4], RPU.x);
    ksRotY2[4] = new Keyframe(styleRK[4], RPU.y);
    ksRotZ2[4] = new Keyframe(styleRK[4], RPU.z);
    ksRotW2[4] = new Keyframe(styleRK[4], RPU.w);

    ksRotX2[5] = new Keyframe(styleRK[5], RPU.x);
    ksRotY2[5] = new Keyframe(styleRK[5], RPU.y);
    ksRotZ2[5] = new Keyframe(styleRK[5], RPU.z);
    ksRotW2[5] = new Keyframe(styleRK[5], RPU.w);

    ksRotX2[6] = new Keyframe(styleRK[6], RPD.x);
    ksRotY2[6] = new Keyframe(styleRK[6], RPD.y);
    ksRotZ2[6] = new Keyframe(styleRK[6], RPD.z);
    ksRotW2[6] = new Keyframe(styleRK[6], RPD.w);

    ksRotX2[7] = new Keyframe(styleRK[7], RPU.x);
    ksRotY2[7] = new Keyframe(styleRK[7], RPU.y);
    ksRotZ2[7] = new Keyframe(styleRK[7], RPU.z);
    ksRotW2[7] = new Keyframe(styleRK[7], RPU.w);

    ksRotX2[8] = new Keyframe(styleRK[8], RPU.x);
    ksRotY2[8] = new Keyframe(styleRK[8], RPU.y);
    ksRotZ2[8] = new Keyframe(styleRK[8], RPU.z);
    ksRotW2[8] = new Keyframe(styleRK[8], RPU.w);

    ksRotX2[9] = new Keyframe(styleRK[9], RPD.x);
    ksRotY2[9] = new Keyframe(styleRK[9], RPD.y);
    ksRotZ2[9] = new Keyframe(styleRK[9], RPD.z);
    ksRotW2[9] = new Keyframe(styleRK[9], RPD.w);

    ksRotX2[10] = new Keyframe(styleRK[10], RPU.x);
    ksRotY2[10] = new Keyframe(styleRK[10], RPU.y);
    ksRotZ2[10] = new Keyframe(styleRK[10], RPU.z);
    ksRotW2[10] = new Keyframe(styleRK[10], RPU.w);

    ksRotX2[11] = new Keyframe(styleRK[11], RPU.x);
    ksRotY2[11] = new Keyframe(styleRK[11], RPU.y);
    ksRotZ2[11] = new Keyframe(styleRK[11], RPU.z);
    ksRotW2[11] = new Keyframe(styleRK[11], RPU.w);

    ksRotX2[12] = new Keyframe(styleRK[12], RPD.x);
    ksRotY2[12] = new Keyframe(styleRK[12], RPD.y);
    ksRotZ2[12] = new Keyframe(styleRK[12], RPD.z);
    ksRotW2[12] = new Keyframe(styleRK[12], RPD.w);

    ksRotX2[13] = new Keyframe(styleRK[13], RPU.x);
    ksRotY2[13] = new Keyframe(styleRK[13], RPU.y);
    ksRotZ2[13] = new Keyframe(styleRK[13], RPU.z);
    ksRotW2[13] = new Keyframe(styleRK[13], RPU.w);

    ksRotX2[14] = new Keyframe(styleRK[14], RPU.x);
    ksRotY2[14] = new Keyframe(styleRK[14], RPU.y);
    ksRotZ2[14] = new Keyframe(styleRK[14], RPU.z);
    ksRotW2[14] = new Keyframe(styleRK[14], RPU.w);

    // The last key at 1.5 is RPD when CombineBeats.kdR is set and RPU otherwise; plain mode
    // overrides it to RPD, so kdR only decides this in combine mode.
    if (CombineBeats.kdR)
    {
        ksRotX2[15] = new Keyframe(styleRK[15], RPD.x);
        ksRotY2[15] = new Keyframe(styleRK[15], RPD.y);
        ksRotZ2[15] = new Keyframe(styleRK[15], RPD.z);
        ksRotW2[15] = new Keyframe(styleRK[15], RPD.w);
    }
    else
    {
        ksRotX2[15] = new Keyframe(styleRK[15], RPU.x);
        ksRotY2[15] = new Keyframe(styleRK[15], RPU.y);
        ksRotZ2[15] = new Keyframe(styleRK[15], RPU.z);
        ksRotW2[15] = new Keyframe(styleRK[15], RPU.w);
    }
    if (CombineBeats.isCombine == false)
    {
        ksRotX2[15] = new Keyframe(styleRK[15], RPD.x);
        ksRotY2[15] = new Keyframe(styleRK[15], RPD.y);
        ksRotZ2[15] = new Keyframe(styleRK[15], RPD.z);
        ksRotW2[15] = new Keyframe(styleRK[15], RPD.w);
    }

    animControl.AssignKickRP1(ksRotX2, ksRotY2);
    animControl.AssignKickRP2(ksRotZ2, ksRotW2);
    #endregion

    // RIGHT BELL

    #region RIGHT BELL HAND
    if (CombineBeats.isCombine)
    {
        // Same slot layout and times as the right kick hand, with RBU and RBD in place of RPU and
        // RPD.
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

    // Rotations
    if (ofset != 0f)
    {

        // styleRK is not shifted again here; it already carries ofset from the right kick section,
        // which therefore has to run first.
        ksRotX3[16] = new Keyframe(0f, RBU.x);
        ksRotY3[16] = new Keyframe(0f, RBU.y);
        ksRotZ3[16] = new Keyframe(0f, RBU.z);
        ksRotW3[16] = new Keyframe(0f, RBU.w);
    }
    if (CombineBeats.isCombine) {
        if (ofset == 0f)
        {
            ksRotX3[16] = new Keyframe(styleRK[16], RBD.x);
            ksRotY3[16] = new Keyframe(styleRK[16], RBD.y);
            ksRotZ3[16] = new Keyframe(styleRK[16], RBD.z);
            ksRotW3[16] = new Keyframe(styleRK[16], RBD.w);
        }

    }
        ksRotX3[0] = new Keyframe(styleRK[0], RBD.x);
    ksRotY3[0] = new Keyframe(styleRK[0], RBD.y);
    ksRotZ3[0] = new Keyframe(styleRK[0], RBD.z);
    ksRotW3[0] = new Keyframe(styleRK[0], RBD.w);

    ksRotX3[1] = new Keyframe(styleRK[1], RBU.x);
    ksRotY3[1] = new Keyframe(styleRK[1], RBU.y);
    ksRotZ3[1] = new Keyframe(styleRK[1], RBU.z);
    ksRotW3[1] = new Keyframe(styleRK[1], RBU.w);

    ksRotX3[2] = new Keyframe(styleRK[2], RBU.x);
    ksRotY3[2] = new Keyframe(styleRK[2], RBU.y);
    ksRotZ3[2] = new Keyframe(styleRK[2], RBU.z);
    ksRotW3[2] = new Keyframe(styleRK[2], RBU.w);

    ksRotX3[3] = new Keyframe(styleRK[3], RBD.x);
    ksRotY3[3] = new Keyframe(styleRK[3], RBD.y);
    ksRotZ3[3] = new Keyframe(styleRK[3], RBD.z);
    ksRotW3[3] = new Keyframe(styleRK[3], RBD.w);

    ksRotX3[4] = new Keyframe(styleRK[4], RBU.x);
    ksRotY3[4] = new Keyframe(styleRK[4], RBU.y);
    ksRotZ3[4] = new Keyframe(styleRK[4], RBU.z);
    ksRotW3[4] = new Keyframe(styleRK[4], RBU.w);

    ksRotX3[5] = new Keyframe(styleRK[5], RBU.x);
    ksRotY3[5] = new Keyframe(styleRK[5], RBU.y);
    ksRotZ3[5] = new Keyframe(styleRK[5], RBU.z);
    ksRotW3[5] = new Keyframe(styleRK[5], RBU.w);

    ksRotX3[6] = new Keyframe(styleRK[6], RBD.x);
    ksRotY3[6] = new Keyframe(styleRK[6], RBD.y);
    ksRotZ3[6] = new Keyframe(styleRK[6], RBD.z);
    ksRotW3[6] = new Keyframe(styleRK[6], RBD.w);

    ksRotX3[7] = new Keyframe(styleRK[7], RBU.x);
    ksRotY3[7] = new Keyframe(styleRK[7], RBU.y);
    ksRotZ3[7] = new Keyframe(styleRK[7], RBU.z);
    ksRotW3[7] = new Keyframe(styleRK[7], RBU.w);

    ksRotX3[8] = new Keyframe(styleRK[8], RBU.x);
    ksRotY3[8] = new Keyframe(styleRK[8], RBU.y);
    ksRotZ3[8] = new Keyframe(styleRK[8], RBU.z);
    ksRotW3[8] = new Keyframe(styleRK[8], RBU.w);

    ksRotX3[9] = new Keyframe(styleRK[9], RBD.x);
    ksRotY3[9] = new Keyframe(styleRK[9], RBD.y);
    ksRotZ3[9] = new Keyframe(styleRK[9], RBD.z);
    ksRotW3[9] = new Keyframe(styleRK[9], RBD.w);

    ksRotX3[10] = new Keyframe(styleRK[10], RBU.x);
    ksRotY3[10] = new Keyframe(styleRK[10], RBU.y);
    ksRotZ3[10] = new Keyframe(styleRK[10], RBU.z);
    ksRotW3[10] = new Keyframe(styleRK[10], RBU.w);

    ksRotX3[11] = new Keyframe(styleRK[11], RBU.x);
    ksRotY3[11] = new Keyframe(styleRK[11], RBU.y);
    ksRotZ3[11] = new Keyframe(styleRK[11], RBU.z);
    ksRotW3[11] = new Keyframe(styleRK[11], RBU.w);

    ksRotX3[12] = new Keyframe(styleRK[12], RBD.x);
    ksRotY3[12] = new Keyframe(styleRK[12], RBD.y);
    ksRotZ3[12] = new Keyframe(styleRK[12], RBD.z);
    ksRotW3[12] = new Keyframe(styleRK[12], RBD.w);

    ksRotX3[13] = new Keyframe(styleRK[13], RBU.x);
    ksRotY3[13] = new Keyframe(styleRK[13], RBU.y);
    ksRotZ3[13] = new Keyframe(styleRK[13], RBU.z);
    ksRotW3[13] = new Keyframe(styleRK[13], RBU.w);

    ksRotX3[14] = new Keyframe(styleRK[14], RBU.x);
    ksRotY3[14] = new Keyframe(styleRK[14], RBU.y);
    ksRotZ3[14] = new Keyframe(styleRK[14], RBU.z);
    ksRotW3[14] = new Keyframe(styleRK[14], RBU.w);

    // kdR picks the final pose here as well, and plain mode again overrides it to RBD.
    if (CombineBeats.kdR)
    {
        ksRotX3[15] = new Keyframe(styleRK[15], RBD.x);
        ksRotY3[15] = new Keyframe(styleRK[15], RBD.y);
        ksRotZ3[15] = new Keyframe(styleRK[15], RBD.z);
        ksRotW3[15] = new Keyframe(styleRK[15], RBD.w);
    }
    else
    {
        ksRotX3[15] = new Keyframe(styleRK[15], RBU.x);
        ksRotY3[15] = new Keyframe(styleRK[15], RBU.y);
        ksRotZ3[15] = new Keyframe(styleRK[15], RBU.z);
        ksRotW3[15] = new Keyframe(styleRK[15], RBU.w);
    }
    if (CombineBeats.isCombine == false)
    {
        ksRotX3[15] = new Keyframe(styleRK[15], RBD.x);
        ksRotY3[15] = new Keyframe(styleRK[15], RBD.y);
        ksRotZ3[15] = new Keyframe(styleRK[15], RBD.z);
        ksRotW3[15] = new Keyframe(styleRK[15], RBD.w);
    }

    animControl.AssignKickRB1(ksRotX3, ksRotY3);
    animControl.AssignKickRB2(ksRotZ3, ksRotW3);
    #endregion

    // LEFT PEDAL

    #region LEFT PEDAL HAND


    if (CombineBeats.isCombine)
    {
        // Combine mode adds slot 12 for one extra key.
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

    // Rotations
    float[] styleLK = { 0f, 0.043f, 0.093f, 0.143f, 0.606f, 0.656f, 0.716f, 0.793f, 0.843f, 0.913f, 0.943f, 1.5f, ofset * CombineBeats.totalToCombine };

    // Left kick key times: LPD at 0.093, 0.656 and 0.843, the three kickBeats the right foot
    // leaves out. Each is reached from LPU 0.05 seconds earlier and left for LPU 0.05 to 0.07
    // seconds later, e.g. 0.043, 0.093, 0.143. Indices 0 to 11 are shifted; index 12 is ofset ×
    // totalToCombine.
    if (ofset != 0f)
    {
        for (int i = 0; i < styleLK.Length - 1; i++) { styleLK[i] = styleLK[i] + ofset; }

        ksRotX4[12] = new Keyframe(0f, LPU.x);
        ksRotY4[12] = new Keyframe(0f, LPU.y);
        ksRotZ4[12] = new Keyframe(0f, LPU.z);
        ksRotW4[12] = new Keyframe(0f, LPU.w);
    }
    if (CombineBeats.isCombine) { 
        // Unlike the right side, the time-zero key with no offset uses the up pose LPU, matching
        // slot 0.
        if (ofset == 0f)
        {
            ksRotX4[12] = new Keyframe(styleLK[12], LPU.x);
            ksRotY4[12] = new Keyframe(styleLK[12], LPU.y);
            ksRotZ4[12] = new Keyframe(styleLK[12], LPU.z);
            ksRotW4[12] = new Keyframe(styleLK[12], LPU.w);
        }

    } 

        ksRotX4[0] = new Keyframe(styleLK[0], LPU.x);
    ksRotY4[0] = new Keyframe(styleLK[0], LPU.y);
    ksRotZ4[0] = new Keyframe(styleLK[0], LPU.z);
    ksRotW4[0] = new Keyframe(styleLK[0], LPU.w);

    ksRotX4[1] = new Keyframe(styleLK[1], LPU.x);
    ksRotY4[1] = new Keyframe(styleLK[1], LPU.y);
    ksRotZ4[1] = new Keyframe(styleLK[1], LPU.z);
    ksRotW4[1] = new Keyframe(styleLK[1], LPU.w);

    ksRotX4[2] = new Keyframe(styleLK[2], LPD.x);
    ksRotY4[2] = new Keyframe(styleLK[2], LPD.y);
    ksRotZ4[2] = new Keyframe(styleLK[2], LPD.z);
    ksRotW4[2] = new Keyframe(styleLK[2], LPD.w);

    ksRotX4[3] = new Keyframe(styleLK[3], LPU.x);
    ksRotY4[3] = new Keyframe(styleLK[3], LPU.y);
    ksRotZ4[3] = new Keyframe(styleLK[3], LPU.z);
    ksRotW4[3] = new Keyframe(styleLK[3], LPU.w);

    ksRotX4[4] = new Keyframe(styleLK[4], LPU.x);
    ksRotY4[4] = new Keyframe(styleLK[4], LPU.y);
    ksRotZ4[4] = new Keyframe(styleLK[4], LPU.z);
    ksRotW4[4] = new Keyframe(styleLK[4], LPU.w);

    ksRotX4[5] = new Keyframe(styleLK[5], LPD.x);
    ksRotY4[5] = new Keyframe(styleLK[5], LPD.y);
    ksRotZ4[5] = new Keyframe(styleLK[5], LPD.z);
    ksRotW4[5] = new Keyframe(styleLK[5], LPD.w);

    ksRotX4[6] = new Keyframe(styleLK[6], LPU.x);
    ksRotY4[6] = new Keyframe(styleLK[6], LPU.y);
    ksRotZ4[6] = new Keyframe(styleLK[6], LPU.z);
    ksRotW4[6] = new Keyframe(styleLK[6], LPU.w);

    ksRotX4[7] = new Keyframe(styleLK[7], LPU.x);
    ksRotY4[7] = new Keyframe(styleLK[7], LPU.y);
    ksRotZ4[7] = new Keyframe(styleLK[7], LPU.z);
    ksRotW4[7] = new Keyframe(styleLK[7], LPU.w);

    ksRotX4[8] = new Keyframe(styleLK[8], LPD.x);
    ksRotY4[8] = new Keyframe(styleLK[8], LPD.y);
    ksRotZ4[8] = new Keyframe(styleLK[8], LPD.z);
    ksRotW4[8] = new Keyframe(styleLK[8], LPD.w);

    ksRotX4[9] = new Keyframe(styleLK[9], LPU.x);
    ksRotY4[9] = new Keyframe(styleLK[9], LPU.y);
    ksRotZ4[9] = new Keyframe(styleLK[9], LPU.z);
    ksRotW4[9] = new Keyframe(styleLK[9], LPU.w);

    ksRotX4[10] = new Keyframe(styleLK[10], LPU.x);
    ksRotY4[10] = new Keyframe(styleLK[10], LPU.y);
    ksRotZ4[10] = new Keyframe(styleLK[10], LPU.z);
    ksRotW4[10] = new Keyframe(styleLK[10], LPU.w);

    // kdL picks LPD or LPU for the key at 1.5. The left side has no plain-mode override, so the
    // result follows kdL in every mode.
    if (CombineBeats.kdL)
    {
        ksRotX4[11] = new Keyframe(styleLK[11], LPD.x);
        ksRotY4[11] = new Keyframe(styleLK[11], LPD.y);
        ksRotZ4[11] = new Keyframe(styleLK[11], LPD.z);
        ksRotW4[11] = new Keyframe(styleLK[11], LPD.w);
    }
    else
    {
        ksRotX4[11] = new Keyframe(styleLK[11], LPU.x);
        ksRotY4[11] = new Keyframe(styleLK[11], LPU.y);
        ksRotZ4[11] = new Keyframe(styleLK[11], LPU.z);
        ksRotW4[11] = new Keyframe(styleLK[11], LPU.w);
    }

    animControl.AssignKickLP1(ksRotX4, ksRotY4);
    animControl.AssignKickLP2(ksRotZ4, ksRotW4);
    #endregion

    // LEFT BELL

    #region LEFT BELL HAND
    if (CombineBeats.isCombine)
    {
        // Same layout and times as the left pedal hand, with LBU and LBD in place of LPU and LPD.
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

    // Rotations
    if (ofset != 0f)
    {
        // styleLK already carries ofset from the left pedal section and is reused unchanged here,
        // so this section has to stay after that one.
        ksRotX5[12] = new Keyframe(0f, LBU.x);
        ksRotY5[12] = new Keyframe(0f, LBU.y);
        ksRotZ5[12] = new Keyframe(0f, LBU.z);
        ksRotW5[12] = new Keyframe(0f, LBU.w);
    }
    if (CombineBeats.isCombine){
        if (ofset == 0f)
        {
            ksRotX5[12] = new Keyframe(styleLK[12], LBU.x);
            ksRotY5[12] = new Keyframe(styleLK[12], LBU.y);
            ksRotZ5[12] = new Keyframe(styleLK[12], LBU.z);
            ksRotW5[12] = new Keyframe(styleLK[12], LBU.w);
        }

    }
        ksRotX5[0] = new Keyframe(styleLK[0], LBU.x);
    ksRotY5[0] = new Keyframe(styleLK[0], LBU.y);
    ksRotZ5[0] = new Keyframe(styleLK[0], LBU.z);
    ksRotW5[0] = new Keyframe(styleLK[0], LBU.w);

    ksRotX5[1] = new Keyframe(styleLK[1], LBU.x);
    ksRotY5[1] = new Keyframe(styleLK[1], LBU.y);
    ksRotZ5[1] = new Keyframe(styleLK[1], LBU.z);
    ksRotW5[1] = new Keyframe(styleLK[1], LBU.w);

    ksRotX5[2] = new Keyframe(styleLK[2], LBD.x);
    ksRotY5[2] = new Keyframe(styleLK[2], LBD.y);
    ksRotZ5[2] = new Keyframe(styleLK[2], LBD.z);
    ksRotW5[2] = new Keyframe(styleLK[2], LBD.w);

    ksRotX5[3] = new Keyframe(styleLK[3], LBU.x);
    ksRotY5[3] = new Keyframe(styleLK[3], LBU.y);
    ksRotZ5[3] = new Keyframe(styleLK[3], LBU.z);
    ksRotW5[3] = new Keyframe(styleLK[3], LBU.w);

    ksRotX5[4] = new Keyframe(styleLK[4], LBU.x);
    ksRotY5[4] = new Keyframe(styleLK[4], LBU.y);
    ksRotZ5[4] = new Keyframe(styleLK[4], LBU.z);
    ksRotW5[4] = new Keyframe(styleLK[4], LBU.w);

    ksRotX5[5] = new Keyframe(styleLK[5], LBD.x);
    ksRotY5[5] = new Keyframe(styleLK[5], LBD.y);
    ksRotZ5[5] = new Keyframe(styleLK[5], LBD.z);
    ksRotW5[5] = new Keyframe(styleLK[5], LBD.w);

    ksRotX5[6] = new Keyframe(styleLK[6], LBU.x);
    ksRotY5[6] = new Keyframe(styleLK[6], LBU.y);
    ksRotZ5[6] = new Keyframe(styleLK[6], LBU.z);
    ksRotW5[6] = new Keyframe(styleLK[6], LBU.w);

    ksRotX5[7] = new Keyframe(styleLK[7], LBU.x);
    ksRotY5[7] = new Keyframe(styleLK[7], LBU.y);
    ksRotZ5[7] = new Keyframe(styleLK[7], LBU.z);
    ksRotW5[7] = new Keyframe(styleLK[7], LBU.w);

    ksRotX5[8] = new Keyframe(styleLK[8], LBD.x);
    ksRotY5[8] = new Keyframe(styleLK[8], LBD.y);
    ksRotZ5[8] = new Keyframe(styleLK[8], LBD.z);
    ksRotW5[8] = new Keyframe(styleLK[8], LBD.w);

    ksRotX5[9] = new Keyframe(styleLK[9], LBU.x);
    ksRotY5[9] = new Keyframe(styleLK[9], LBU.y);
    ksRotZ5[9] = new Keyframe(styleLK[9], LBU.z);
    ksRotW5[9] = new Keyframe(styleLK[9], LBU.w);

    ksRotX5[10] = new Keyframe(styleLK[10], LBU.x);
    ksRotY5[10] = new Keyframe(styleLK[10], LBU.y);
    ksRotZ5[10] = new Keyframe(styleLK[10], LBU.z);
    ksRotW5[10] = new Keyframe(styleLK[10], LBU.w);

    // kdL again picks LBD or LBU for the final key, with no plain-mode override.
    if (CombineBeats.kdL)
    {
        ksRotX5[11] = new Keyframe(styleLK[11], LBD.x);
        ksRotY5[11] = new Keyframe(styleLK[11], LBD.y);
        ksRotZ5[11] = new Keyframe(styleLK[11], LBD.z);
        ksRotW5[11] = new Keyframe(styleLK[11], LBD.w);
    }
    else
    {
        ksRotX5[11] = new Keyframe(styleLK[11], LBU.x);
        ksRotY5[11] = new Keyframe(styleLK[11], LBU.y);
        ksRotZ5[11] = new Keyframe(styleLK[11], LBU.z);
        ksRotW5[11] = new Keyframe(styleLK[11], LBU.w);
    }

    animControl.AssignKickLB1(ksRotX5, ksRotY5);
    animControl.AssignKickLB2(ksRotZ5, ksRotW5);
    #endregion

    // Once both feet are built, the static flags are reset to kdR true and kdL false; any pattern
    // that runs Start afterwards reads these values unless something changes them first.
    CombineBeats.kdR = true;
    CombineBeats.kdL = false;

    // This runs after every Assign call, so animControl holds every curve and keyframe set by the
    // time it is told the data is ready.
    animControl.AnimInfoReceived();
    }

   /// <summary>
   /// Points PCMAll at PCMBuffer, then places one 1.5-second pass of the pattern through the
   /// CompositeSampleOntoTrack family, shifted by timeBeinningF. Kicks go to the plain method,
   /// snares to A, the four even hits to K, the 0.562 hit to E and the two late hits to F, at the
   /// same times as the animation peaks built in Start.
   /// </summary>
   void Full()
    { // I prefer to calc this table and just add so i have more control on the beat accents but its more work
        // PCMAll is switched before any sample is placed. Half and Third switch it to their own
        // buffers, and Third runs last in Start, so it is left on PCMBuffer2.
        SSref.PCMAll = SSref.PCMBuffer;

    
        // Eight kick times, the same hits as the kick curves; the second argument is 0.6 for 0.093
        // and 0.843 and 1 for the rest.
        float[] kickBeats = {0,
            
                0.093f, // 2
                0.281f, // 4
                0.468f, // 6
                0.656f, // 8
                0.75f, // 8u
                0.843f, // 8
                1.031f // 9
        };
    
        float timeB = CombineBeats.timeBeinningF;
        // A zero offset skips the shift; otherwise every entry moves, e.g. timeBeinningF 1.5 puts
        // the kicks at 1.5, 1.593, 1.781 and so on.
        if (timeB != 0f)
        {
            for (int i = 0; i < kickBeats.Length; i++) { kickBeats[i] = kickBeats[i] + timeB; }

        }

        SSref.CompositeSampleOntoTrack(kickBeats[0], 1f);
        SSref.CompositeSampleOntoTrack(kickBeats[1], 0.6f);
        SSref.CompositeSampleOntoTrack(kickBeats[2], 1f);
        SSref.CompositeSampleOntoTrack(kickBeats[3], 1f);
        SSref.CompositeSampleOntoTrack(kickBeats[4], 1f);
        SSref.CompositeSampleOntoTrack(kickBeats[5], 1f);
        SSref.CompositeSampleOntoTrack(kickBeats[6], 0.6f);
        SSref.CompositeSampleOntoTrack(kickBeats[7], 1f);

        // These two times match the snare curve peaks and the left-stick srdl downstrokes.
        float[] snareBeats = {
            0.375f, // 3
            1.125f //7
        };

        if (timeB != 0f)
        {
            for (int i = 0; i < snareBeats.Length; i++) { snareBeats[i] = snareBeats[i] + timeB; }
        }

        SSref.CompositeSampleOntoTrackA(snareBeats[0], 1f);
        SSref.CompositeSampleOntoTrackA(snareBeats[1], 1f);

        // Hits every 0.375 seconds, the times of the bell curve peaks and the right-stick rbrdr
        // keys.
        float[] hatBeats = { 0,
                0.375f,
                0.750f,
                1.125f,
        };

        if (timeB != 0f)
        {
            for (int i = 0; i < hatBeats.Length; i++) { hatBeats[i] = hatBeats[i] + timeB; }
        }

        SSref.CompositeSampleOntoTrackK(hatBeats[0], 0.7f);
        SSref.CompositeSampleOntoTrackK(hatBeats[1], 0.7f);
        SSref.CompositeSampleOntoTrackK(hatBeats[2], 0.7f);
        SSref.CompositeSampleOntoTrackK(hatBeats[3], 0.7f);

        // The single 0.562 time is where the tom 1 curve peaks and the left stick reaches t1rdl.
        float[] bellBeats = { 0.562f, //4u
         };

        if (timeB != 0f)
        {
            for (int i = 0; i < bellBeats.Length; i++) { bellBeats[i] = bellBeats[i] + timeB; }
        }

        SSref.CompositeSampleOntoTrackE(bellBeats[0], 1f);

        // These match the two tom 2 curve peaks, 1.312 and 1.406.
        float[] tomSoloU = { 1.312f,
                1.406f,
        };

        if (timeB != 0f)
        {
            for (int i = 0; i < tomSoloU.Length; i++) { tomSoloU[i] = tomSoloU[i] + timeB; }
        }

     SSref.CompositeSampleOntoTrackF(tomSoloU[0], 1f);
     SSref.CompositeSampleOntoTrackF(tomSoloU[1], 1f);
    }

    /// <summary>
    /// Places the same pattern stretched by 4/3 into PCMBuffer2 through the track methods numbered
    /// 2, offset by timeBeinningT: 0.375 becomes 0.5, 0.656 becomes 0.875, and the 1.5-second
    /// pattern spans 2 seconds. The order of hits and the second arguments match Full's.
    /// </summary>
    void Third()
    {
        SSref.PCMAll = SSref.PCMBuffer2;


        float[] kickBeats = {0,  // 1
                0.125f, // 1.3
                0.375f, // 2
                0.625f, // 3
                0.875f, // 4
                1f, // 4Uh
                1.125f, // 5
                1.375f // 6
        };

        // timeBeinningT is an offset of its own, separate from the timeBeinningF the animation
        // uses.
        float timeB = CombineBeats.timeBeinningT;
        if (timeB != 0f)
        {
            for (int i = 0; i < kickBeats.Length; i++) { kickBeats[i] = kickBeats[i] + timeB; }
        }

        SSref.CompositeSampleOntoTrack2(kickBeats[0], 1f);
        SSref.CompositeSampleOntoTrack2(kickBeats[1], 0.6f);
        SSref.CompositeSampleOntoTrack2(kickBeats[2], 1f);
        SSref.CompositeSampleOntoTrack2(kickBeats[3], 1f);
        SSref.CompositeSampleOntoTrack2(kickBeats[4], 1f);
        SSref.CompositeSampleOntoTrack2(kickBeats[5], 1f);
        SSref.CompositeSampleOntoTrack2(kickBeats[6], 0.6f);
        SSref.CompositeSampleOntoTrack2(kickBeats[7], 1f);


        // Full's snare times 0.375 and 1.125 scaled by 4/3 give 0.5 and 1.5.
        float[] snareBeats = {
                0.5f, // 3
                1.5f //7
        };

        if (timeB != 0f)
        {
            for (int i = 0; i < snareBeats.Length; i++) { snareBeats[i] = snareBeats[i] + timeB; }
        }

        SSref.CompositeSampleOntoTrack2A(snareBeats[0], 1f);
        SSref.CompositeSampleOntoTrack2A(snareBeats[1], 1f);

        float[] hatBeats = { 0f,
                0.5f,
                1f,
                1.5f
        };

        if (timeB != 0f)
        {
            for (int i = 0; i < hatBeats.Length; i++) { hatBeats[i] = hatBeats[i] + timeB; }
        }

        SSref.CompositeSampleOntoTrack2K(hatBeats[0], 0.7f);
        SSref.CompositeSampleOntoTrack2K(hatBeats[1], 0.7f);
        SSref.CompositeSampleOntoTrack2K(hatBeats[2], 0.7f);
        SSref.CompositeSampleOntoTrack2K(hatBeats[3], 0.7f);

        float[] bellBeats = { 0.75f, //4u
        };

        if (timeB != 0f)
        {
            for (int i = 0; i < bellBeats.Length; i++) { bellBeats[i] = bellBeats[i] + timeB; }
        }

        SSref.CompositeSampleOntoTrack2E(bellBeats[0], 1f);

        // 1.312 and 1.406 scaled by 4/3 give 1.75 and 1.875.
        float[] tomSoloU = { 
                1.75f,
                1.875f,
        };

        if (timeB != 0f)
        {
            for (int i = 0; i < tomSoloU.Length; i++) { tomSoloU[i] = tomSoloU[i] + timeB; }
        }

        SSref.CompositeSampleOntoTrack2F(tomSoloU[0], 1f);
        SSref.CompositeSampleOntoTrack2F(tomSoloU[1], 1f);
    }

    /// <summary>
    /// Places the pattern at about twice Full's spacing into PCMBuffer3 through the track methods
    /// numbered 3, offset by timeBeinningH: 0.093 becomes 0.187, 1.031 becomes 2.062, and the
    /// pattern spans 3 seconds.
    /// </summary>
    void Half()
    {
        SSref.PCMAll = SSref.PCMBuffer3;


        // Each time is Full's doubled and rounded to the millisecond, e.g. 0.281 to 0.562 and
        // 0.468 to 0.937; the 0.6 accents stay on the second and seventh hits.
        float[] kickBeats = { 0,  // 1
                                0.187f, // 1.3
                                0.562f, // 2
                                0.937f, // 3
                                1.312f, // 4
                                1.5f, // 4Uh
                                1.687f, // 5
                                2.062f // 6
            };

        float timeB = CombineBeats.timeBeinningH;
        if (timeB != 0f)
        {
            for (int i = 0; i < kickBeats.Length; i++) { kickBeats[i] = kickBeats[i] + timeB; }
        }

        SSref.CompositeSampleOntoTrack3(kickBeats[0], 1f);
        SSref.CompositeSampleOntoTrack3(kickBeats[1], 0.6f);
        SSref.CompositeSampleOntoTrack3(kickBeats[2], 1f);
        SSref.CompositeSampleOntoTrack3(kickBeats[3], 1f);
        SSref.CompositeSampleOntoTrack3(kickBeats[4], 1f);
        SSref.CompositeSampleOntoTrack3(kickBeats[5], 1f);
        SSref.CompositeSampleOntoTrack3(kickBeats[6], 0.6f);
        SSref.CompositeSampleOntoTrack3(kickBeats[7], 1f);



        float[] snareBeats = {
            0.75f, // 3
            2.25f //7
        };

        if (timeB != 0f)
        {
            for (int i = 0; i < snareBeats.Length; i++) { snareBeats[i] = snareBeats[i] + timeB; }
        }

        SSref.CompositeSampleOntoTrack3A(snareBeats[0], 1f);
        SSref.CompositeSampleOntoTrack3A(snareBeats[1], 1f);

        float[] hatBeats = { 0,
            0.75f,
            1.5f,
            2.25f
        };

        if (timeB != 0f)
        {
            for (int i = 0; i < hatBeats.Length; i++) { hatBeats[i] = hatBeats[i] + timeB; }
        }

        SSref.CompositeSampleOntoTrack3K(hatBeats[0], 0.7f);
        SSref.CompositeSampleOntoTrack3K(hatBeats[1], 0.7f);
        SSref.CompositeSampleOntoTrack3K(hatBeats[2], 0.7f);
        SSref.CompositeSampleOntoTrack3K(hatBeats[3], 0.7f);

        float[] bellBeats = { 1.125f, //4u
         };

        if (timeB != 0f)
        {
            for (int i = 0; i < bellBeats.Length; i++) { bellBeats[i] = bellBeats[i] + timeB; }
        }

        SSref.CompositeSampleOntoTrack3E(bellBeats[0], 1f);

        // Full's tom times 1.312 and 1.406 doubled give 2.625 and 2.812 after rounding.
        float[] tomSoloU = { 2.625f,
            2.812f,
        };

        if (timeB != 0f)
        {
            for (int i = 0; i < tomSoloU.Length; i++) { tomSoloU[i] = tomSoloU[i] + timeB; }
        }

        SSref.CompositeSampleOntoTrack3F(tomSoloU[0], 1f);
        SSref.CompositeSampleOntoTrack3F(tomSoloU[1], 1f);

        // Assign runs 0.05 seconds later rather than now. Invoke callbacks fire only after Start
        // returns, so Third, which Start calls after Half, has already composited its samples by
        // then.
        Invoke("Assign", 0.05f);
    }

    /// <summary>
    /// Finishes the audio setup: outside combine mode it calls SSref.Assign(0), and in combine mode
    /// it only signals animControl through AudioCreated.
    /// </summary>
    void Assign()
    {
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
