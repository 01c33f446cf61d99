/*
 * Builds one drum groove in two forms: sound, by placing drum samples on SSref tracks at fixed
 * times, and motion, by turning those same times into AnimationCurves and Keyframe arrays that go
 * to animControl. Awake raises static in-use flags, calls Set and publishes the starting stick and
 * pedal rotations. Start then writes the audio in three tempos through Full, Half and Third, and
 * builds every instrument's motion from the Full timings only. Static CombineBeats state steers
 * both halves: isCombine adds closing keys near 1.5 × totalToCombine, and a nonzero timeBeinning
 * offset shifts every time and adds rest keys at time 0. Half defers Assign by 0.05 s, which
 * either calls SSref.Assign(0) or reports the audio to animControl, while Start ends by calling
 * AnimInfoReceived.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The pose fields (spl, srl, RPU, LBD and the rest) and the ks* Keyframe arrays used here are not
/// declared in this class, so they come from BaseFillsNew. Every hit time is a literal, and the
/// same beat appears both in the Start arrays and in Full. Moving a hit therefore means editing the
/// audio time and the matching animation keys together, or sound and motion drift apart.
/// </summary>
public class Predator : BaseFillsNew {

    /// <summary>
    /// Receives every curve pair and Keyframe array built in Start, plus the AudioCreated call from
    /// Assign. Awake and Start use it with no null check, so it has to be set before this component
    /// wakes.
    /// </summary>
    public AnimationControl animControl;

    /// <summary>
    /// Each instrument gets a pair of curves with identical key times. The first steps between 0
    /// and 1, and the second steps between 0 and a small peak (z, x or w). curve and curve90 are
    /// the kick pair and go to AssignKick together.
    /// </summary>
    private  AnimationCurve curve = new AnimationCurve();
    private  AnimationCurve curve90 = new AnimationCurve();

    /// <summary>
    /// Snare pair, sent to AssignSnare. The second curve peaks at x.
    /// </summary>
    private  AnimationCurve curve1 = new AnimationCurve();
    private  AnimationCurve curve10 = new AnimationCurve();

    /// <summary>
    /// Ride bell pair, sent to AssignBell. The second curve peaks at w.
    /// </summary>
    private AnimationCurve curve6 = new AnimationCurve();
    private AnimationCurve curve60 = new AnimationCurve();

    /// <summary>
    /// Tom1 pair, sent to AssignTom1. The second curve peaks at x.
    /// </summary>
    private AnimationCurve curve4 = new AnimationCurve();
    private AnimationCurve curve40 = new AnimationCurve();

    /// <summary>
    /// Tom2 pair, sent to AssignTom2. It uses the same key times as the tom1 pair.
    /// </summary>
    private AnimationCurve curve3 = new AnimationCurve();
    private AnimationCurve curve30 = new AnimationCurve();

    /// <summary>
    /// Floor pair, sent to AssignFloor. The second curve peaks at x.
    /// </summary>
    private AnimationCurve curve5 = new AnimationCurve();
    private AnimationCurve curve50 = new AnimationCurve();

    /// <summary>
    /// Plateau value of curve90 on every kick pulse, where curve sits at 1.
    /// </summary>
    private float z = 0.04f;
    /// <summary>
    /// Plateau value shared by the second curve of the snare, both toms and the floor.
    /// </summary>
    private float x = 0.05f;
    /// <summary>
    /// Plateau value of curve60 on every ride bell pulse.
    /// </summary>
    private float w = 0.02f;

    /// <summary>
    /// Unity runs this before this object's Start, so the flags and start poses below are in place
    /// before any curve or keyframe is built.
    /// </summary>
    private void Awake()
    {
        // Only a standalone run calls TrackDurAssign(0). When beats are being combined the call is
        // skipped.
        if(!CombineBeats.isCombine)
        {
            SSref.TrackDurAssign(0);
        }

        // Every drum, both sticks and both 3D kick pedals are flagged as in use through static
        // fields. Each flag is set to true and none is cleared here.
        KickAnim.isKick = true;
        SnareAnim.isSnare = true;

        RideBellAnim.isRideBell = true;
        Tom1Anim.isTom1 = true;
        Tom2Anim.isTom2 = true;
        FloorTomAnim.isFloor = true;

        RightStickAnimationScript.isRstickUsed = true;
        LeftStickAnimationScript.isLstickUsed = true;

        KickThreeDAnimL.isKickL = true;
        KickThreeDAnimR.isKickR = true;       

       

        // Runs before the pose fields are copied out below, so whatever Set writes into them is
        // what gets published.
        Set();

        // Stick start poses are published only when the Full offset is zero. A groove placed later
        // in a combined track leaves the poses published by the groove that starts at zero in
        // place.
        if(CombineBeats.timeBeinningF == 0)
        {
            LeftStickAnimationScript.LSstartingPos = spl;
            LeftStickAnimationScript.LSstartingRot = srl;

            RightStickAnimationScript.RSstartingPos = rbpr;
            RightStickAnimationScript.RSstartingRot = rbrur;
        }

        // Both sticks are flagged as moving in every case, unlike the start poses above.
        animControl.isRightStickMoving = true;
        animControl.isLeftStickMoving = true;

        // The up rotations of both pedals and beaters are always published as ManagerN start
        // rotations, whatever the offset.
        ManagerN.kpLStartRot = LPU;
        ManagerN.kbLStartRot = LBU;

        ManagerN.kpRStartRot = RPU;
        ManagerN.kbRStartRot = RBU;


    }

    /// <summary>
    /// Order matters here. The audio is written first, then each instrument's motion is built and
    /// handed over, and only after both pedal pairs have read kdR and kdL are those flags reset and
    /// AnimInfoReceived called.
    /// </summary>
    private void Start()
    {       
        // Each of these three methods repoints SSref.PCMAll before compositing. After all three,
        // PCMAll refers to PCMBuffer2, the buffer Third set last.
        Full();
        Half();
        Third();

        // Every animation below is timed from this Full offset. Half and Third use their own
        // offsets and get no motion built here.
        float timeS = CombineBeats.timeBeinningF;

        //KICK ANIMATION

        curve = new AnimationCurve();

        // Indices 0–35 come in groups of four: 1 at a kick time, 1 again 0.02 s later, then two 0
        // keys. Each kick is therefore a 0.02 s plateau starting at 0, 0.093, 0.187, 0.281, 0.468,
        // 0.75, 0.843, 0.937 or 1.031, the kick times in Full. Index 35 (1.5) closes the bar,
        // index 36 is the combined end and index 37 sits 0.02 s before the offset.
        float[] kanim = new float[] { 0f, 0.02f, 0.040f, 0.073f, 0.093f, 0.113f, 0.133f, 0.167f, 0.187f, 0.207f, 0.227f, 0.261f, 0.281f, 0.301f, 0.321f,
            0.448f, 0.468f, 0.488f, 0.508f, 0.73f, 0.75f, 0.77f, 0.79f, 0.823f, 0.843f, 0.863f, 0.883f, 0.917f, 0.937f, 0.957f, 0.977f, 1.011f, 1.031f, 1.051f, 1.071f, 1.5f, 1.5f*CombineBeats.totalToCombine, timeS - 0.02f};

        // The loop skips the last two entries, so index 36 (1.5 × totalToCombine) and index 37
        // (timeS − 0.02) stay absolute. With timeS = 3, kanim[0] becomes 3, kanim[1] becomes 3.02,
        // kanim[35] becomes 4.5 and kanim[37] is 2.98.
        if(timeS != 0)
        {
            for (int i = 0; i < kanim.Length - 2; i++)
            {
                kanim[i] += timeS;
            }
            curve.AddKey(0f, 0f);
            curve90.AddKey(0f, 0f);

            // Holds both curves at 0 until 0.02 s before the first shifted key. That key
            // (kanim[0]) has value 1, so without this key the curve would climb from the time-0
            // key across the whole gap before the offset.
            curve.AddKey(kanim[37], 0f);
            curve90.AddKey(kanim[37], 0f);
        }
        // Adds a closing 0 key at 1.5 × totalToCombine, which is 3.0 when totalToCombine is 2. The
        // offset never shifts this key.
        if(CombineBeats.isCombine)
        {
            curve.AddKey(kanim[36], 0f);
            curve90.AddKey(kanim[36], 0f);
        }

        // AnimationCurve.AddKey places each key by its time, so the extra keys added above can be
        // called first without changing the curve. A key whose time matches an existing key is not
        // added.
        curve.AddKey(kanim[0], 1f);
        curve.AddKey(kanim[1], 1f);
        curve.AddKey(kanim[2], 0f);
        curve.AddKey(kanim[3], 0f);
        curve.AddKey(kanim[4], 1f);
        curve.AddKey(kanim[5], 1f);
        curve.AddKey(kanim[6], 0f);
        curve.AddKey(kanim[7], 0f);
        curve.AddKey(kanim[8], 1f);
        curve.AddKey(kanim[9], 1f);
        curve.AddKey(kanim[10], 0f);
        curve.AddKey(kanim[11], 0f);
        curve.AddKey(kanim[12], 1f);
        curve.AddKey(kanim[13], 1f);
        curve.AddKey(kanim[14], 0f);
        curve.AddKey(kanim[15], 0f);
        curve.AddKey(kanim[16], 1f);
        curve.AddKey(kanim[17], 1f);
        curve.AddKey(kanim[18], 0f);
        curve.AddKey(kanim[19], 0f);
        curve.AddKey(kanim[20], 1f);
        curve.AddKey(kanim[21], 1f);
        curve.AddKey(kanim[22], 0f);
        curve.AddKey(kanim[23], 0f);
        curve.AddKey(kanim[24], 1f);
        curve.AddKey(kanim[25], 1f);
        curve.AddKey(kanim[26], 0f);
        curve.AddKey(kanim[27], 0f);
        curve.AddKey(kanim[28], 1f);
        curve.AddKey(kanim[29], 1f);
        curve.AddKey(kanim[30], 0f);
        curve.AddKey(kanim[31], 0f);
        curve.AddKey(kanim[32], 1f);
        curve.AddKey(kanim[33], 1f);
        curve.AddKey(kanim[34], 0f);
        curve.AddKey(kanim[35], 0f);


        // Same times as curve, with z in place of 1 on each plateau.
        curve90.AddKey(kanim[0], z);
        curve90.AddKey(kanim[1], z);
        curve90.AddKey(kanim[2], 0f);
        curve90.AddKey(kanim[3], 0f);
        curve90.AddKey(kanim[4], z);
        curve90.AddKey(kanim[5], z);
        curve90.AddKey(kanim[6], 0f);
        curve90.AddKey(kanim[7], 0f);
        curve90.AddKey(kanim[8], z);
        curve90.AddKey(kanim[9], z);
        curve90.AddKey(kanim[10], 0f);
        curve90.AddKey(kanim[11], 0f);
        curve90.AddKey(kanim[12], z);
        curve90.AddKey(kanim[13], z);
        curve90.AddKey(kanim[14], 0f);
        curve90.AddKey(kanim[15], 0f);
        curve90.AddKey(kanim[16], z);
        curve90.AddKey(kanim[17], z);
        curve90.AddKey(kanim[18], 0f);
        curve90.AddKey(kanim[19], 0f);
        curve90.AddKey(kanim[20], z);
        curve90.AddKey(kanim[21], z);
        curve90.AddKey(kanim[22], 0f);
        curve90.AddKey(kanim[23], 0f);
        curve90.AddKey(kanim[24], z);
        curve90.AddKey(kanim[25], z);
        curve90.AddKey(kanim[26], 0f);
        curve90.AddKey(kanim[27], 0f);
        curve90.AddKey(kanim[28], z);
        curve90.AddKey(kanim[29], z);
        curve90.AddKey(kanim[30], 0f);
        curve90.AddKey(kanim[31], 0f);
        curve90.AddKey(kanim[32], z);
        curve90.AddKey(kanim[33], z);
        curve90.AddKey(kanim[34], 0f);
        curve90.AddKey(kanim[35], 0f);

        // The pair is handed over together, and the two curves share every key time.
        animControl.AssignKick(curve, curve90);
        // END OF KICK


        // SNARE ANIMATION
        float[] snanim = new float[] { 0f, 0.355f, 0.375f, 0.425f, 0.475f, 1.105f, 1.125f, 1.175f, 1.225f, 1.5f, 3f };

        // Two snare plateaus: 1 from 0.375 to 0.425 and from 1.125 to 1.175, the snare times in
        // Full. Each rises from a 0 key 0.02 s earlier (0.355, 1.105) and falls to a 0 key 0.05 s
        // later (0.475, 1.225). The loop leaves only the last entry, the fixed 3 s end, unshifted.
        // No pre-offset key is needed because the value at snanim[0] is already 0.
        if(timeS != 0)
        {
            for (int i = 0; i < snanim.Length - 1; i++)
            {
                snanim[i] += timeS;
            }
            curve1.AddKey(0f, 0f);
            curve10.AddKey(0f, 0f);
        }
        // For the snare, the combined closing key sits at a fixed 3 s rather than at 1.5 ×
        // totalToCombine as for the other drums.
        if (CombineBeats.isCombine)
        {
            curve1.AddKey(snanim[10], 0f);
            curve10.AddKey(snanim[10], 0f);
        }

        // With no offset the shape runs 0 at 0.355, 1 at 0.375, 1 at 0.425 and 0 at 0.475, so the
        // rise takes 0.02 s and the fall 0.05 s.
        curve1.AddKey(snanim[0], 0f);
        curve1.AddKey(snanim[1], 0f);
        curve1.AddKey(snanim[2], 1f);
        curve1.AddKey(snanim[3], 1f);
        curve1.AddKey(snanim[4], 0f);
        curve1.AddKey(snanim[5], 0f);
        curve1.AddKey(snanim[6], 1f);
        curve1.AddKey(snanim[7], 1f);
        curve1.AddKey(snanim[8], 0f);
        curve1.AddKey(snanim[9], 0f);


        // Mirror of curve1, with x as the peak.
        curve10.AddKey(snanim[0], 0f);
        curve10.AddKey(snanim[1], 0f);
        curve10.AddKey(snanim[2], x);
        curve10.AddKey(snanim[3], x);
        curve10.AddKey(snanim[4], 0f);
        curve10.AddKey(snanim[5],0f);
        curve10.AddKey(snanim[6], x);
        curve10.AddKey(snanim[7], x);
        curve10.AddKey(snanim[8], 0f);
        curve10.AddKey(snanim[9], 0f);

        animControl.AssignSnare(curve1, curve10);
        //END OF SNARE

        //RIDE BELL ANIMATION
        float[] belanim = new float[] { 0f, 0.03f, 0.06f, 0.355f, 0.375f, 0.395f, 0.415f, 0.73f, 0.75f, 0.78f, 0.81f, 1.5f, 1.5f*CombineBeats.totalToCombine, timeS - 0.02f };

        // Three bell pulses: 1 over 0–0.03, 0.375–0.395 and 0.75–0.78, starting at the K-track
        // times in Full. Each pulse drops back to 0 before the next, and index 11 closes the bar
        // at 1.5. As with the kick, the loop leaves indices 12 (combined end) and 13 (0.02 s
        // before the offset) unshifted.
        if(timeS != 0)
        {
            for (int i = 0; i < belanim.Length - 2; i++)
            {
                belanim[i] += timeS;
            }
            curve6.AddKey(0f, 0f);
            curve60.AddKey(0f, 0f);

            // The bell's first key is also 1, so this key plays the same role as the kick's
            // pre-offset key and keeps the bell at rest until just before the offset.
            curve6.AddKey(belanim[13], 0f);
            curve60.AddKey(belanim[13], 0f);
        }
        if (CombineBeats.isCombine)
        {
            curve6.AddKey(belanim[12], 0f);
            curve60.AddKey(belanim[12], 0f);
        }

        // Each pulse follows one pattern: up, hold, down, then hold at 0 until the next rise.
        curve6.AddKey(belanim[0], 1f);
        curve6.AddKey(belanim[1], 1f);
        curve6.AddKey(belanim[2], 0f);
        curve6.AddKey(belanim[3], 0f);
        curve6.AddKey(belanim[4], 1f);
        curve6.AddKey(belanim[5], 1f);
        curve6.AddKey(belanim[6], 0f);
        curve6.AddKey(belanim[7], 0f);
        curve6.AddKey(belanim[8], 1f);
        curve6.AddKey(belanim[9], 1f);
        curve6.AddKey(belanim[10], 0f);
        curve6.AddKey(belanim[11], 0f);

        // Same times as curve6, with w as the peak.
        curve60.AddKey(belanim[0], w);
        curve60.AddKey(belanim[1], w);
        curve60.AddKey(belanim[2], 0f);
        curve60.AddKey(belanim[3], 0f);
        curve60.AddKey(belanim[4], w);
        curve60.AddKey(belanim[5], w);
        curve60.AddKey(belanim[6], 0f);
        curve60.AddKey(belanim[7], 0f);
        curve60.AddKey(belanim[8], w);
        curve60.AddKey(belanim[9], w);
        curve60.AddKey(belanim[10], 0f);
        curve60.AddKey(belanim[11], 0f);

        animControl.AssignBell(curve6, curve60);
        // RIDE BELL END

        // TOM1 ANIMATION
        float[] t1anim = new float[] { 0f, 0.542f, 0.562f, 0.612f, 0.662f, 1.5f , 1.5f* CombineBeats.totalToCombine, timeS - 0.02f };

        // A single tom1 plateau: 0 at 0.542, 1 from 0.562 to 0.612, and 0 at 0.662. It matches the
        // one tom1 sample at 0.562 in Full. Index 5 closes the bar at 1.5, and the loop leaves
        // index 6 (combined end) and index 7 (0.02 s before the offset) unshifted.
        if(timeS != 0)
        {
            for (int i = 0; i < t1anim.Length - 2; i++)
            {
                t1anim[i] += timeS;
            }
            curve4.AddKey(0f, 0f);
            curve40.AddKey(0f, 0f);

            curve4.AddKey(t1anim[7], 0f);
            curve40.AddKey(t1anim[7], 0f);
        }
        if (CombineBeats.isCombine)
        {
            curve4.AddKey(t1anim[6], 0f);
            curve40.AddKey(t1anim[6], 0f);
        }

        // The rise takes 0.02 s and the fall 0.05 s, the same ramps as the snare.
        curve4.AddKey(t1anim[0], 0f);
        curve4.AddKey(t1anim[1], 0f);
        curve4.AddKey(t1anim[2], 1f);
        curve4.AddKey(t1anim[3], 1f);
        curve4.AddKey(t1anim[4], 0f);
        curve4.AddKey(t1anim[5], 0f);

        curve40.AddKey(t1anim[0], 0f);
        curve40.AddKey(t1anim[1], 0f);
        curve40.AddKey(t1anim[2], x);
        curve40.AddKey(t1anim[3], x);
        curve40.AddKey(t1anim[4], 0f);
        curve40.AddKey(t1anim[5], 0f);

        // The pair is handed to animControl as soon as it is built.
        animControl.AssignTom1(curve4, curve40);
        // TOM1 END

        //TOM2 ANIMATION
        float[] t2anim = new float[] { 0f, 0.542f, 0.562f, 0.612f, 0.662f, 1.5f, 1.5f* CombineBeats.totalToCombine, timeS - 0.02f };

        // Same times as tom1, because Full places both tom samples at 0.562. The two toms differ
        // only in the curve fields and the animControl method they reach.
        if(timeS != 0)
        {
            for (int i = 0; i < t2anim.Length - 2; i++)
            {
                t2anim[i] += timeS;
            }
            curve3.AddKey(0f, 0f);
            curve30.AddKey(0f, 0f);

            curve3.AddKey(t2anim[7], 0f);
            curve30.AddKey(t2anim[7], 0f);
        }
        if (CombineBeats.isCombine)
        {
            curve3.AddKey(t2anim[6], 0f);
            curve30.AddKey(t2anim[6], 0f);
        }

        curve3.AddKey(t2anim[0], 0f);
        curve3.AddKey(t2anim[1], 0f);
        curve3.AddKey(t2anim[2], 1f);
        curve3.AddKey(t2anim[3], 1f);
        curve3.AddKey(t2anim[4], 0f);
        curve3.AddKey(t2anim[5], 0f);

        curve30.AddKey(t2anim[0], 0f);
        curve30.AddKey(t2anim[1], 0f);
        curve30.AddKey(t2anim[2], x);
        curve30.AddKey(t2anim[3], x);
        curve30.AddKey(t2anim[4], 0f);
        curve30.AddKey(t2anim[5], 0f);

        animControl.AssignTom2(curve3, curve30);
        // TOM2 END

        //FLOOR ANIMATION
        float[] fanim = new float[] { 0f, 1.198f, 1.218f, 1.238f, 1.292f, 1.312f, 1.332f, 1.352f, 1.386f, 1.406f, 1.426f, 1.446f, 1.5f, 1.5f* CombineBeats.totalToCombine, timeS - 0.02f };

        // Three floor plateaus start at 1.218, 1.312 and 1.406, the floor sample times in Full,
        // and each lasts 0.02 s. The first falls straight to the 0 key just before the second. The
        // second and third are separated by two 0 keys (1.352, 1.386). The loop leaves indices 13
        // and 14 unshifted.
        if(timeS != 0)
        {
            for (int i = 0; i < fanim.Length - 2; i++)
            {
                fanim[i] += timeS;
            }
            curve5.AddKey(0f, 0f);
            curve50.AddKey(0f, 0f);

            curve5.AddKey(fanim[14], 0f);
            curve50.AddKey(fanim[14], 0f);
        }
        
        if (CombineBeats.isCombine)
        {
            curve5.AddKey(fanim[13], 0f);
            curve50.AddKey(fanim[13], 0f);
        }

        // The pattern per hit is 0, 1, 1, 0. Two 0 keys follow the second hit, one 0 key follows
        // the other two.
        curve5.AddKey(fanim[0], 0f);
        curve5.AddKey(fanim[1], 0f);
        curve5.AddKey(fanim[2], 1f);
        curve5.AddKey(fanim[3], 1f);
        curve5.AddKey(fanim[4], 0f);
        curve5.AddKey(fanim[5], 1f);
        curve5.AddKey(fanim[6], 1f);
        curve5.AddKey(fanim[7], 0f);
        curve5.AddKey(fanim[8], 0f);
        curve5.AddKey(fanim[9], 1f);
        curve5.AddKey(fanim[10], 1f);
        curve5.AddKey(fanim[11], 0f);
        curve5.AddKey(fanim[12], 0f);

        curve50.AddKey(fanim[0], 0f);
        curve50.AddKey(fanim[1], 0f);
        curve50.AddKey(fanim[2], x);
        curve50.AddKey(fanim[3], x);
        curve50.AddKey(fanim[4], 0f);
        curve50.AddKey(fanim[5], x);
        curve50.AddKey(fanim[6], x);
        curve50.AddKey(fanim[7], 0f);
        curve50.AddKey(fanim[8], 0f);
        curve50.AddKey(fanim[9], x);
        curve50.AddKey(fanim[10], x);
        curve50.AddKey(fanim[11], 0f);
        curve50.AddKey(fanim[12], 0f);

        // Last drum curve pair. The stick and pedal motion below is built as raw Keyframe arrays
        // rather than curves.
        animControl.AssignFloor(curve5, curve50);
        //FLOOR END

        //LEFTSTICK ANIMATION

        if (CombineBeats.isCombine)
        {
            // Slot layout: rotation slots 0–11 are common to every mode, 12 holds an end key, 13
            // is used by combined runs and 14 holds the time-0 key when there is an offset.
            // Position slots 0–5 are common, 6 holds the end and 7 is used by combined runs. This
            // gives 13 rotation and 7 position slots standalone, 14 and 8 combined, and 15 and 8
            // combined with an offset.
            if (timeS != 0)
            {
                ksRotX = new Keyframe[15];
                ksRotY = new Keyframe[15];
                ksRotZ = new Keyframe[15];
                ksRotW = new Keyframe[15];

                ksPosX = new Keyframe[8];
                ksPosY = new Keyframe[8];
                ksPosZ = new Keyframe[8];
            }
            else
            {
                ksRotX = new Keyframe[14];
                ksRotY = new Keyframe[14];
                ksRotZ = new Keyframe[14];
                ksRotW = new Keyframe[14];

                ksPosX = new Keyframe[8];
                ksPosY = new Keyframe[8];
                ksPosZ = new Keyframe[8];
            }
        }
        else
        {
            ksRotX = new Keyframe[13];
            ksRotY = new Keyframe[13];
            ksRotZ = new Keyframe[13];
            ksRotW = new Keyframe[13];

            ksPosX = new Keyframe[7];
            ksPosY = new Keyframe[7];
            ksPosZ = new Keyframe[7];
        }

        // Entries 0–12 time rotation keys, 13–19 time position keys and one combined rotation key,
        // and 20 is the combined end. The srdl key falls at 0.375 (first snare), t1rdl at 0.562
        // (tom1), and frdl at 1.218 and 1.406 (the two level-1 floor hits). The keys just before
        // them, srul, t1rul and frul, sit exactly 0.1 s earlier at 0.275, 0.462, 1.118 and 1.306.
        float[] ti = new float[] { 0f, 0.075f, 0.275f, 0.375f, 0.462f, 0.562f, 0.712f, 0.918f, 1.118f, 1.218f, 1.306f, 1.406f, 1.5f,
            0.405f, 0.512f ,1.168f , 1.150f, 1.356f, 1.426f, 1.45f, 1.5f*CombineBeats.totalToCombine};

        // Shifts every entry but the last, so the combined end at 1.5 × totalToCombine stays
        // absolute. The keys written after the loop pin the stick to its srl and spl start pose at
        // time 0, ahead of the offset.
        if(timeS != 0)
        {
            for (int i = 0; i < ti.Length - 1; i++)
            {
                ti[i] += timeS;
            }
            ksRotX[14] = new Keyframe(0, srl.x);
            ksRotY[14] = new Keyframe(0, srl.y);
            ksRotZ[14] = new Keyframe(0, srl.z);
            ksRotW[14] = new Keyframe(0, srl.w);

            ksPosX[7] = new Keyframe(0, spl.x);
            ksPosY[7] = new Keyframe(0, spl.y);
            ksPosZ[7] = new Keyframe(0, spl.z);
        }
        // This runs after the offset block. In a combined run with an offset, position slot 7
        // therefore ends up with this end key at 1.5 × totalToCombine instead of the time-0 key.
        if(CombineBeats.isCombine)
        {
            ksPosX[7] = new Keyframe(ti[20], spl.x);
            ksPosY[7] = new Keyframe(ti[20], spl.y);
            ksPosZ[7] = new Keyframe(ti[20], spl.z);
        }


        // Position holds spl from 0 to 0.405 and reaches t1pl by 0.512, holding it to 0.918. It
        // then reaches fpl by 1.168 and holds it to 1.426, before going to the end pose at 1.5.
        ksPosX[0] = new Keyframe(ti[0], spl.x);
        ksPosY[0] = new Keyframe(ti[0], spl.y);
        ksPosZ[0] = new Keyframe(ti[0], spl.z);

        ksPosX[1] = new Keyframe(ti[13], spl.x);
        ksPosY[1] = new Keyframe(ti[13], spl.y);
        ksPosZ[1] = new Keyframe(ti[13], spl.z);

        // Rotation holds srl from 0 to 0.075, then swings to srul by 0.275 and down to srdl at
        // 0.375 for the snare.
        ksRotX[0] = new Keyframe(ti[0], srl.x);
        ksRotY[0] = new Keyframe(ti[0], srl.y);
        ksRotZ[0] = new Keyframe(ti[0], srl.z);
        ksRotW[0] = new Keyframe(ti[0], srl.w);

        ksRotX[1] = new Keyframe(ti[1], srl.x);
        ksRotY[1] = new Keyframe(ti[1], srl.y);
        ksRotZ[1] = new Keyframe(ti[1], srl.z);
        ksRotW[1] = new Keyframe(ti[1], srl.w);

        ksRotX[2] = new Keyframe(ti[2], srul.x);
        ksRotY[2] = new Keyframe(ti[2], srul.y);
        ksRotZ[2] = new Keyframe(ti[2], srul.z);
        ksRotW[2] = new Keyframe(ti[2], srul.w);

        ksRotX[3] = new Keyframe(ti[3], srdl.x);
        ksRotY[3] = new Keyframe(ti[3], srdl.y);
        ksRotZ[3] = new Keyframe(ti[3], srdl.z);
        ksRotW[3] = new Keyframe(ti[3], srdl.w);

        // The tom1 up key at 0.462 falls while the position is still moving from spl (0.405) to
        // t1pl (0.512), so the swing and the reach overlap.
        ksRotX[4] = new Keyframe(ti[4], t1rul.x);
        ksRotY[4] = new Keyframe(ti[4], t1rul.y);
        ksRotZ[4] = new Keyframe(ti[4], t1rul.z);
        ksRotW[4] = new Keyframe(ti[4], t1rul.w);

        ksPosX[2] = new Keyframe(ti[14], t1pl.x);
        ksPosY[2] = new Keyframe(ti[14], t1pl.y);
        ksPosZ[2] = new Keyframe(ti[14], t1pl.z);

        ksPosX[3] = new Keyframe(ti[7], t1pl.x);
        ksPosY[3] = new Keyframe(ti[7], t1pl.y);
        ksPosZ[3] = new Keyframe(ti[7], t1pl.z);

        ksRotX[5] = new Keyframe(ti[5], t1rdl.x);
        ksRotY[5] = new Keyframe(ti[5], t1rdl.y);
        ksRotZ[5] = new Keyframe(ti[5], t1rdl.z);
        ksRotW[5] = new Keyframe(ti[5], t1rdl.w);

        // t1rl is held from 0.712 to 0.918, the same time the position leaves t1pl for fpl.
        ksRotX[6] = new Keyframe(ti[6], t1rl.x);
        ksRotY[6] = new Keyframe(ti[6], t1rl.y);
        ksRotZ[6] = new Keyframe(ti[6], t1rl.z);
        ksRotW[6] = new Keyframe(ti[6], t1rl.w);

        ksRotX[7] = new Keyframe(ti[7], t1rl.x);
        ksRotY[7] = new Keyframe(ti[7], t1rl.y);
        ksRotZ[7] = new Keyframe(ti[7], t1rl.z);
        ksRotW[7] = new Keyframe(ti[7], t1rl.w);

        // Two floor strokes: frul at 1.118, frdl at 1.218, back to frul at 1.306 and frdl at
        // 1.406. Slots 8 and 10 reuse frul, and slots 9 and 11 reuse frdl.
        ksRotX[8] = new Keyframe(ti[8], frul.x);
        ksRotY[8] = new Keyframe(ti[8], frul.y);
        ksRotZ[8] = new Keyframe(ti[8], frul.z);
        ksRotW[8] = new Keyframe(ti[8], frul.w);

        ksPosX[4] = new Keyframe(ti[15], fpl.x);
        ksPosY[4] = new Keyframe(ti[15], fpl.y);
        ksPosZ[4] = new Keyframe(ti[15], fpl.z);


        ksRotX[9] = new Keyframe(ti[9], frdl.x);
        ksRotY[9] = new Keyframe(ti[9], frdl.y);
        ksRotZ[9] = new Keyframe(ti[9], frdl.z);
        ksRotW[9] = new Keyframe(ti[9], frdl.w);

        ksRotX[10] = new Keyframe(ti[10], frul.x);
        ksRotY[10] = new Keyframe(ti[10], frul.y);
        ksRotZ[10] = new Keyframe(ti[10], frul.z);
        ksRotW[10] = new Keyframe(ti[10], frul.w);

        ksPosX[5] = new Keyframe(ti[18], fpl.x);
        ksPosY[5] = new Keyframe(ti[18], fpl.y);
        ksPosZ[5] = new Keyframe(ti[18], fpl.z);

        ksRotX[11] = new Keyframe(ti[11], frdl.x);
        ksRotY[11] = new Keyframe(ti[11], frdl.y);
        ksRotZ[11] = new Keyframe(ti[11], frdl.z);
        ksRotW[11] = new Keyframe(ti[11], frdl.w);

        // The end keys depend on the mode. Standalone, the stick returns to spl and srl at 1.5.
        // Combined, position goes to a CombineBeats pose at 1.5, while rotation reaches a FinishU
        // pose at 1.45 and a FinishD pose at 1.5. The unsuffixed set is used when the offset is
        // zero and the set ending in 2 otherwise.
        if(!CombineBeats.isCombine)
        {
            ksPosX[6] = new Keyframe(ti[12], spl.x);
            ksPosY[6] = new Keyframe(ti[12], spl.y);
            ksPosZ[6] = new Keyframe(ti[12], spl.z);

            ksRotX[12] = new Keyframe(ti[12], srl.x);
            ksRotY[12] = new Keyframe(ti[12], srl.y);
            ksRotZ[12] = new Keyframe(ti[12], srl.z);
            ksRotW[12] = new Keyframe(ti[12], srl.w);
        }
        else if(timeS == 0)
        {
            ksPosX[6] = new Keyframe(ti[12], CombineBeats.leftStickCombPOS.x);
            ksPosY[6] = new Keyframe(ti[12], CombineBeats.leftStickCombPOS.y);
            ksPosZ[6] = new Keyframe(ti[12], CombineBeats.leftStickCombPOS.z);

            ksRotX[12] = new Keyframe(ti[19], CombineBeats.leftStickCombFinishU.x);
            ksRotY[12] = new Keyframe(ti[19], CombineBeats.leftStickCombFinishU.y);
            ksRotZ[12] = new Keyframe(ti[19], CombineBeats.leftStickCombFinishU.z);
            ksRotW[12] = new Keyframe(ti[19], CombineBeats.leftStickCombFinishU.w);

            ksRotX[13] = new Keyframe(ti[12], CombineBeats.leftStickCombFinishD.x);
            ksRotY[13] = new Keyframe(ti[12], CombineBeats.leftStickCombFinishD.y);
            ksRotZ[13] = new Keyframe(ti[12], CombineBeats.leftStickCombFinishD.z);
            ksRotW[13] = new Keyframe(ti[12], CombineBeats.leftStickCombFinishD.w);
        }
        else
        {
            ksPosX[6] = new Keyframe(ti[12], CombineBeats.leftStickCombPOS2.x);
            ksPosY[6] = new Keyframe(ti[12], CombineBeats.leftStickCombPOS2.y);
            ksPosZ[6] = new Keyframe(ti[12], CombineBeats.leftStickCombPOS2.z);

            ksRotX[12] = new Keyframe(ti[19], CombineBeats.leftStickCombFinishU2.x);
            ksRotY[12] = new Keyframe(ti[19], CombineBeats.leftStickCombFinishU2.y);
            ksRotZ[12] = new Keyframe(ti[19], CombineBeats.leftStickCombFinishU2.z);
            ksRotW[12] = new Keyframe(ti[19], CombineBeats.leftStickCombFinishU2.w);

            ksRotX[13] = new Keyframe(ti[12], CombineBeats.leftStickCombFinishD2.x);
            ksRotY[13] = new Keyframe(ti[12], CombineBeats.leftStickCombFinishD2.y);
            ksRotZ[13] = new Keyframe(ti[12], CombineBeats.leftStickCombFinishD2.z);
            ksRotW[13] = new Keyframe(ti[12], CombineBeats.leftStickCombFinishD2.w);
        }
        

        // Components are handed over in fixed pairs: X and Y rotation, Z and W rotation, X and Y
        // position, then Z position alone.
        animControl.AssignLStickP1(ksRotX, ksRotY);
        animControl.AssignLStickP2(ksRotZ, ksRotW);
        animControl.AssignLStickPOS(ksPosX, ksPosY);
        animControl.AssignLStickPOS2(ksPosZ);
        //LEFTSTICK END

        // RIGHTSTICK ANIMATION

        if (CombineBeats.isCombine)
        {
            // Rotation slots 0–12 are common, 13 and 14 are the end keys in every mode, and 15
            // holds the time-0 key when there is an offset. Position slots 0–8 are common, 9 holds
            // the end and 10 the time-0 key. This gives 15 and 10 slots, or 16 and 11 when
            // combined with an offset.
            if (timeS != 0)
            {
                ksRotX1 = new Keyframe[16];
                ksRotY1 = new Keyframe[16];
                ksRotZ1 = new Keyframe[16];
                ksRotW1 = new Keyframe[16];

                ksPosX1 = new Keyframe[11];
                ksPosY1 = new Keyframe[11];
                ksPosZ1 = new Keyframe[11];
            }
            else
            {
                ksRotX1 = new Keyframe[15];
                ksRotY1 = new Keyframe[15];
                ksRotZ1 = new Keyframe[15];
                ksRotW1 = new Keyframe[15];

                ksPosX1 = new Keyframe[10];
                ksPosY1 = new Keyframe[10];
                ksPosZ1 = new Keyframe[10];
            }
        }
        else
        {
            ksRotX1 = new Keyframe[15];
            ksRotY1 = new Keyframe[15];
            ksRotZ1 = new Keyframe[15];
            ksRotW1 = new Keyframe[15];

            ksPosX1 = new Keyframe[10];
            ksPosY1 = new Keyframe[10];
            ksPosZ1 = new Keyframe[10];
        }

        // Entries 0–14 time rotation keys and 15–21 time position keys. The rbrdr keys fall at 0,
        // 0.375 and 0.75 (the three K-track times), t2rdr at 0.562 (tom2), srdr at 1.125 (second
        // snare) and frdr at 1.312 (the 0.7 floor hit). This stick plays the bell, tom2, the
        // second snare and the middle floor hit, and the left stick covers the rest.
        float[] ri = new float[] { 0f, 0.15f, 0.275f, 0.375f, 0.462f, 0.562f, 0.65f, 0.75f, 0.9f, 1.025f, 1.125f, 1.252f, 1.312f, 1.4f,1.5f,
        0.4f, 0.512f, 0.582f, 0.7f, 1.075f, 1.145f, 1.262f, timeS - 0.08f, 1.5f*CombineBeats.totalToCombine };

        // Shifts all but the last two entries. The keys written after the loop pin the stick to
        // rbrr and rbpr at time 0, ahead of the offset.
        if(timeS != 0)
        {
            for (int i = 0; i < ri.Length - 2; i++)
            {
                ri[i] += timeS;
            }
            ksRotX1[15] = new Keyframe(0, rbrr.x);
            ksRotY1[15] = new Keyframe(0, rbrr.y);
            ksRotZ1[15] = new Keyframe(0, rbrr.z);
            ksRotW1[15] = new Keyframe(0, rbrr.w);

            ksPosX1[10] = new Keyframe(0, rbpr.x);
            ksPosY1[10] = new Keyframe(0, rbpr.y);
            ksPosZ1[10] = new Keyframe(0, rbpr.z);
        }


        ksPosX1[0] = new Keyframe(ri[0], rbpr.x);
        ksPosY1[0] = new Keyframe(ri[0], rbpr.y);
        ksPosZ1[0] = new Keyframe(ri[0], rbpr.z);

        // Rotation starts on rbrdr for the bell hit at 0, lifts to rbrr by 0.15 and to rbrur by
        // 0.275, then comes down to rbrdr again at 0.375.
        ksRotX1[0] = new Keyframe(ri[0], rbrdr.x);
        ksRotY1[0] = new Keyframe(ri[0], rbrdr.y);
        ksRotZ1[0] = new Keyframe(ri[0], rbrdr.z);
        ksRotW1[0] = new Keyframe(ri[0], rbrdr.w);

        ksRotX1[1] = new Keyframe(ri[1], rbrr.x);
        ksRotY1[1] = new Keyframe(ri[1], rbrr.y);
        ksRotZ1[1] = new Keyframe(ri[1], rbrr.z);
        ksRotW1[1] = new Keyframe(ri[1], rbrr.w);

        ksRotX1[2] = new Keyframe(ri[2], rbrur.x);
        ksRotY1[2] = new Keyframe(ri[2], rbrur.y);
        ksRotZ1[2] = new Keyframe(ri[2], rbrur.z);
        ksRotW1[2] = new Keyframe(ri[2], rbrur.w);


        ksPosX1[1] = new Keyframe(ri[15], rbpr.x);
        ksPosY1[1] = new Keyframe(ri[15], rbpr.y);
        ksPosZ1[1] = new Keyframe(ri[15], rbpr.z);

        ksRotX1[3] = new Keyframe(ri[3], rbrdr.x);
        ksRotY1[3] = new Keyframe(ri[3], rbrdr.y);
        ksRotZ1[3] = new Keyframe(ri[3], rbrdr.z);
        ksRotW1[3] = new Keyframe(ri[3], rbrdr.w);

        // The tom2 stroke rises to t2rur at 0.462 and falls to t2rdr at 0.562. Meanwhile position
        // reaches t2pr at 0.512 and holds it until 0.582.
        ksRotX1[4] = new Keyframe(ri[4], t2rur.x);
        ksRotY1[4] = new Keyframe(ri[4], t2rur.y);
        ksRotZ1[4] = new Keyframe(ri[4], t2rur.z);
        ksRotW1[4] = new Keyframe(ri[4], t2rur.w);

        ksPosX1[2] = new Keyframe(ri[16], t2pr.x);
        ksPosY1[2] = new Keyframe(ri[16], t2pr.y);
        ksPosZ1[2] = new Keyframe(ri[16], t2pr.z);

        ksPosX1[0] = new Keyframe(ri[17], t2pr.x);
        ksPosY1[0] = new Keyframe(ri[17], t2pr.y);
        ksPosZ1[0] = new Keyframe(ri[17], t2pr.z);

        ksRotX1[5] = new Keyframe(ri[5], t2rdr.x);
        ksRotY1[5] = new Keyframe(ri[5], t2rdr.y);
        ksRotZ1[5] = new Keyframe(ri[5], t2rdr.z);
        ksRotW1[5] = new Keyframe(ri[5], t2rdr.w);

        // The stick lifts back to rbrur at 0.65 and comes down to rbrdr at 0.75 for the third bell
        // hit. Position is back at rbpr by 0.7 and holds it until 0.9.
        ksRotX1[6] = new Keyframe(ri[6], rbrur.x);
        ksRotY1[6] = new Keyframe(ri[6], rbrur.y);
        ksRotZ1[6] = new Keyframe(ri[6], rbrur.z);
        ksRotW1[6] = new Keyframe(ri[6], rbrur.w);

        ksPosX1[3] = new Keyframe(ri[18], rbpr.x);
        ksPosY1[3] = new Keyframe(ri[18], rbpr.y);
        ksPosZ1[3] = new Keyframe(ri[18], rbpr.z);

        ksPosX1[4] = new Keyframe(ri[8], rbpr.x);
        ksPosY1[4] = new Keyframe(ri[8], rbpr.y);
        ksPosZ1[4] = new Keyframe(ri[8], rbpr.z);

        ksRotX1[7] = new Keyframe(ri[7], rbrdr.x);
        ksRotY1[7] = new Keyframe(ri[7], rbrdr.y);
        ksRotZ1[7] = new Keyframe(ri[7], rbrdr.z);
        ksRotW1[7] = new Keyframe(ri[7], rbrdr.w);

        ksRotX1[8] = new Keyframe(ri[8], rbrr.x);
        ksRotY1[8] = new Keyframe(ri[8], rbrr.y);
        ksRotZ1[8] = new Keyframe(ri[8], rbrr.z);
        ksRotW1[8] = new Keyframe(ri[8], rbrr.w);

        // Snare stroke: srur at 1.025 and srdr at 1.125, with position held at spr from 1.075 to
        // 1.145.
        ksRotX1[9] = new Keyframe(ri[9], srur.x);
        ksRotY1[9] = new Keyframe(ri[9], srur.y);
        ksRotZ1[9] = new Keyframe(ri[9], srur.z);
        ksRotW1[9] = new Keyframe(ri[9], srur.w);

        ksPosX1[5] = new Keyframe(ri[19], spr.x);
        ksPosY1[5] = new Keyframe(ri[19], spr.y);
        ksPosZ1[5] = new Keyframe(ri[19], spr.z);

        ksPosX1[6] = new Keyframe(ri[20], spr.x);
        ksPosY1[6] = new Keyframe(ri[20], spr.y);
        ksPosZ1[6] = new Keyframe(ri[20], spr.z);

        ksRotX1[10] = new Keyframe(ri[10], srdr.x);
        ksRotY1[10] = new Keyframe(ri[10], srdr.y);
        ksRotZ1[10] = new Keyframe(ri[10], srdr.z);
        ksRotW1[10] = new Keyframe(ri[10], srdr.w);

        // Floor stroke: frur at 1.252 and frdr at 1.312, with position held at fpr from 1.262 to
        // 1.4.
        ksRotX1[11] = new Keyframe(ri[11], frur.x);
        ksRotY1[11] = new Keyframe(ri[11], frur.y);
        ksRotZ1[11] = new Keyframe(ri[11], frur.z);
        ksRotW1[11] = new Keyframe(ri[11], frur.w);

        ksPosX1[7] = new Keyframe(ri[21], fpr.x);
        ksPosY1[7] = new Keyframe(ri[21], fpr.y);
        ksPosZ1[7] = new Keyframe(ri[21], fpr.z);

        ksPosX1[8] = new Keyframe(ri[13], fpr.x);
        ksPosY1[8] = new Keyframe(ri[13], fpr.y);
        ksPosZ1[8] = new Keyframe(ri[13], fpr.z);

        ksRotX1[12] = new Keyframe(ri[12], frdr.x);
        ksRotY1[12] = new Keyframe(ri[12], frdr.y);
        ksRotZ1[12] = new Keyframe(ri[12], frdr.z);
        ksRotW1[12] = new Keyframe(ri[12], frdr.w);

        // Standalone, position returns to rbpr at 1.5, and rotation passes frr at 1.4 on its way
        // to rbrr at 1.5. Combined, rotation takes FinishU at 1.4 and FinishD at 1.5 from
        // CombineBeats, unsuffixed when the offset is zero and ending in 2 otherwise.
        if (!CombineBeats.isCombine)
        {
            ksPosX1[9] = new Keyframe(ri[14], rbpr.x);
            ksPosY1[9] = new Keyframe(ri[14], rbpr.y);
            ksPosZ1[9] = new Keyframe(ri[14], rbpr.z);

            ksRotX1[13] = new Keyframe(ri[13], frr.x);
            ksRotY1[13] = new Keyframe(ri[13], frr.y);
            ksRotZ1[13] = new Keyframe(ri[13], frr.z);
            ksRotW1[13] = new Keyframe(ri[13], frr.w);

            ksRotX1[14] = new Keyframe(ri[14], rbrr.x);
            ksRotY1[14] = new Keyframe(ri[14], rbrr.y);
            ksRotZ1[14] = new Keyframe(ri[14], rbrr.z);
            ksRotW1[14] = new Keyframe(ri[14], rbrr.w);
        }
        else if(timeS == 0)
        {
            ksPosX1[9] = new Keyframe(ri[14], CombineBeats.rightStickCombPOS.x);
            ksPosY1[9] = new Keyframe(ri[14], CombineBeats.rightStickCombPOS.y);
            ksPosZ1[9] = new Keyframe(ri[14], CombineBeats.rightStickCombPOS.z);

            ksRotX1[13] = new Keyframe(ri[13], CombineBeats.rightStickCombFinishU.x);
            ksRotY1[13] = new Keyframe(ri[13], CombineBeats.rightStickCombFinishU.y);
            ksRotZ1[13] = new Keyframe(ri[13], CombineBeats.rightStickCombFinishU.z);
            ksRotW1[13] = new Keyframe(ri[13], CombineBeats.rightStickCombFinishU.w);

            ksRotX1[14] = new Keyframe(ri[14], CombineBeats.rightStickCombFinishD.x);
            ksRotY1[14] = new Keyframe(ri[14], CombineBeats.rightStickCombFinishD.y);
            ksRotZ1[14] = new Keyframe(ri[14], CombineBeats.rightStickCombFinishD.z);
            ksRotW1[14] = new Keyframe(ri[14], CombineBeats.rightStickCombFinishD.w);
        }
        else
        {
            ksPosX1[9] = new Keyframe(ri[14], CombineBeats.rightStickCombPOS2.x);
            ksPosY1[9] = new Keyframe(ri[14], CombineBeats.rightStickCombPOS2.y);
            ksPosZ1[9] = new Keyframe(ri[14], CombineBeats.rightStickCombPOS2.z);

            ksRotX1[13] = new Keyframe(ri[13], CombineBeats.rightStickCombFinishU2.x);
            ksRotY1[13] = new Keyframe(ri[13], CombineBeats.rightStickCombFinishU2.y);
            ksRotZ1[13] = new Keyframe(ri[13], CombineBeats.rightStickCombFinishU2.z);
            ksRotW1[13] = new Keyframe(ri[13], CombineBeats.rightStickCombFinishU2.w);

            ksRotX1[14] = new Keyframe(ri[14], CombineBeats.rightStickCombFinishD2.x);
            ksRotY1[14] = new Keyframe(ri[14], CombineBeats.rightStickCombFinishD2.y);
            ksRotZ1[14] = new Keyframe(ri[14], CombineBeats.rightStickCombFinishD2.z);
            ksRotW1[14] = new Keyframe(ri[14], CombineBeats.rightStickCombFinishD2.w);
        }
        

        // Same component pairing as the left stick.
        animControl.AssignRStickP1(ksRotX1, ksRotY1);
        animControl.AssignRStickP2(ksRotZ1, ksRotW1);
        animControl.AssignRStickPOS(ksPosX1, ksPosY1);
        animControl.AssignRStickPOS2(ksPosZ1);

        //RIGHTSTICK END


        // KICK RIGHT PEDAL 3D ANIMATION

        if (CombineBeats.isCombine)
        {
            // Both branches allocate 16 slots. Slots 0–14 hold fixed up and down keys, and slot 15
            // holds the end key chosen by kdR and isCombine.
            ksRotX2 = new Keyframe[16];
            ksRotY2 = new Keyframe[16];
            ksRotZ2 = new Keyframe[16];
            ksRotW2 = new Keyframe[16];
        }
        else
        {
            ksRotX2 = new Keyframe[16];
            ksRotY2 = new Keyframe[16];
            ksRotZ2 = new Keyframe[16];
            ksRotW2 = new Keyframe[16];
        }
        

        // RPD keys fall at 0, 0.187, 0.468, 0.75 and 0.937, the kicks composited at level 1 in
        // Full. After each press the pedal is back at RPU 0.07 s later (0.07, 0.257, 0.518, 0.82,
        // 1.007). It holds RPU until the next press (0.117, 0.418, 0.7, 0.887, 1.45). Only index
        // 16 is left out of the shift.
        float[] pki = new float[] { 0f, 0.07f, 0.117f,0.187f, 0.257f, 0.418f, 0.468f, 0.518f, 0.7f, 0.75f, 0.82f, 0.887f, 0.937f, 1.007f, 1.45f, 1.5f,  timeS * CombineBeats.totalToCombine };

        if(timeS != 0)
        {
            for (int i = 0; i < pki.Length - 1; i++)
            {
                pki[i] += timeS;
            }
        }

        // Each slot writes the same time into all four components, so the X, Y, Z and W arrays
        // stay index-aligned.
        ksRotX2[0] = new Keyframe(pki[0], RPD.x);
        ksRotY2[0] = new Keyframe(pki[0], RPD.y);
        ksRotZ2[0] = new Keyframe(pki[0], RPD.z);
        ksRotW2[0] = new Keyframe(pki[0], RPD.w);

        ksRotX2[1] = new Keyframe(pki[1], RPU.x);
        ksRotY2[1] = new Keyframe(pki[1], RPU.y);
        ksRotZ2[1] = new Keyframe(pki[1], RPU.z);
        ksRotW2[1] = new Keyframe(pki[1], RPU.w);

        ksRotX2[2] = new Keyframe(pki[2], RPU.x);
        ksRotY2[2] = new Keyframe(pki[2], RPU.y);
        ksRotZ2[2] = new Keyframe(pki[2], RPU.z);
        ksRotW2[2] = new Keyframe(pki[2], RPU.w);

        ksRotX2[3] = new Keyframe(pki[3], RPD.x);
        ksRotY2[3] = new Keyframe(pki[3], RPD.y);
        ksRotZ2[3] = new Keyframe(pki[3], RPD.z);
        ksRotW2[3] = new Keyframe(pki[3], RPD.w);

        ksRotX2[4] = new Keyframe(pki[4], RPU.x);
        ksRotY2[4] = new Keyframe(pki[4], RPU.y);
        ksRotZ2[4] = new Keyframe(pki[4], RPU.z);
        ksRotW2[4] = new Keyframe(pki[4], RPU.w);

        ksRotX2[5] = new Keyframe(pki[5], RPU.x);
        ksRotY2[5] = new Keyframe(pki[5], RPU.y);
        ksRotZ2[5] = new Keyframe(pki[5], RPU.z);
        ksRotW2[5] = new Keyframe(pki[5], RPU.w);

        ksRotX2[6] = new Keyframe(pki[6], RPD.x);
        ksRotY2[6] = new Keyframe(pki[6], RPD.y);
        ksRotZ2[6] = new Keyframe(pki[6], RPD.z);
        ksRotW2[6] = new Keyframe(pki[6], RPD.w);

        ksRotX2[7] = new Keyframe(pki[7], RPU.x);
        ksRotY2[7] = new Keyframe(pki[7], RPU.y);
        ksRotZ2[7] = new Keyframe(pki[7], RPU.z);
        ksRotW2[7] = new Keyframe(pki[7], RPU.w);

        ksRotX2[8] = new Keyframe(pki[8], RPU.x);
        ksRotY2[8] = new Keyframe(pki[8], RPU.y);
        ksRotZ2[8] = new Keyframe(pki[8], RPU.z);
        ksRotW2[8] = new Keyframe(pki[8], RPU.w);

        ksRotX2[9] = new Keyframe(pki[9], RPD.x);
        ksRotY2[9] = new Keyframe(pki[9], RPD.y);
        ksRotZ2[9] = new Keyframe(pki[9], RPD.z);
        ksRotW2[9] = new Keyframe(pki[9], RPD.w);

        ksRotX2[10] = new Keyframe(pki[10], RPU.x);
        ksRotY2[10] = new Keyframe(pki[10], RPU.y);
        ksRotZ2[10] = new Keyframe(pki[10], RPU.z);
        ksRotW2[10] = new Keyframe(pki[10], RPU.w);

        ksRotX2[11] = new Keyframe(pki[11], RPU.x);
        ksRotY2[11] = new Keyframe(pki[11], RPU.y);
        ksRotZ2[11] = new Keyframe(pki[11], RPU.z);
        ksRotW2[11] = new Keyframe(pki[11], RPU.w);

        ksRotX2[12] = new Keyframe(pki[12], RPD.x);
        ksRotY2[12] = new Keyframe(pki[12], RPD.y);
        ksRotZ2[12] = new Keyframe(pki[12], RPD.z);
        ksRotW2[12] = new Keyframe(pki[12], RPD.w);

        ksRotX2[13] = new Keyframe(pki[13], RPU.x);
        ksRotY2[13] = new Keyframe(pki[13], RPU.y);
        ksRotZ2[13] = new Keyframe(pki[13], RPU.z);
        ksRotW2[13] = new Keyframe(pki[13], RPU.w);

        ksRotX2[14] = new Keyframe(pki[14], RPU.x);
        ksRotY2[14] = new Keyframe(pki[14], RPU.y);
        ksRotZ2[14] = new Keyframe(pki[14], RPU.z);
        ksRotW2[14] = new Keyframe(pki[14], RPU.w);

        
        // kdR chooses RPD or RPU for the key at 1.5. The check right after it resets that key to
        // RPD in every standalone run, so kdR changes the result only when combining.
        if (CombineBeats.kdR)
        {
            ksRotX2[15] = new Keyframe(pki[15], RPD.x);
            ksRotY2[15] = new Keyframe(pki[15], RPD.y);
            ksRotZ2[15] = new Keyframe(pki[15], RPD.z);
            ksRotW2[15] = new Keyframe(pki[15], RPD.w);
        }
        else
        {
            ksRotX2[15] = new Keyframe(pki[15], RPU.x);
            ksRotY2[15] = new Keyframe(pki[15], RPU.y);
            ksRotZ2[15] = new Keyframe(pki[15], RPU.z);
            ksRotW2[15] = new Keyframe(pki[15], RPU.w);
        }

        if(!CombineBeats.isCombine)
        {
            ksRotX2[15] = new Keyframe(pki[15], RPD.x);
            ksRotY2[15] = new Keyframe(pki[15], RPD.y);
            ksRotZ2[15] = new Keyframe(pki[15], RPD.z);
            ksRotW2[15] = new Keyframe(pki[15], RPD.w);
        }

        // Pedal rotation is handed over as two pairs: X and Y, then Z and W.
        animControl.AssignKickRP1(ksRotX2, ksRotY2);
        animControl.AssignKickRP2(ksRotZ2, ksRotW2);


        // END OF KICK RIGHT PEDAL ANIMATION


        // KICK RIGHT BEATER ANIMATION
        if (CombineBeats.isCombine)
        {
            // Same 16-slot layout as the right pedal, with one end key in slot 15.
            ksRotX3 = new Keyframe[16];
            ksRotY3 = new Keyframe[16];
            ksRotZ3 = new Keyframe[16];
            ksRotW3 = new Keyframe[16];
        }
        else
        {
            ksRotX3 = new Keyframe[16];
            ksRotY3 = new Keyframe[16];
            ksRotZ3 = new Keyframe[16];
            ksRotW3 = new Keyframe[16];
        }


        // No shift is applied here because pki was already offset in the pedal section. This
        // section has to stay after that one, and the beater shares every time with the pedal.
        // Each RPD in the pedal becomes RBD here, and each RPU becomes RBU.
        ksRotX3[0] = new Keyframe(pki[0], RBD.x);
        ksRotY3[0] = new Keyframe(pki[0], RBD.y);
        ksRotZ3[0] = new Keyframe(pki[0], RBD.z);
        ksRotW3[0] = new Keyframe(pki[0], RBD.w);

        ksRotX3[1] = new Keyframe(pki[1], RBU.x);
        ksRotY3[1] = new Keyframe(pki[1], RBU.y);
        ksRotZ3[1] = new Keyframe(pki[1], RBU.z);
        ksRotW3[1] = new Keyframe(pki[1], RBU.w);

        ksRotX3[2] = new Keyframe(pki[2], RBU.x);
        ksRotY3[2] = new Keyframe(pki[2], RBU.y);
        ksRotZ3[2] = new Keyframe(pki[2], RBU.z);
        ksRotW3[2] = new Keyframe(pki[2], RBU.w);

        ksRotX3[3] = new Keyframe(pki[3], RBD.x);
        ksRotY3[3] = new Keyframe(pki[3], RBD.y);
        ksRotZ3[3] = new Keyframe(pki[3], RBD.z);
        ksRotW3[3] = new Keyframe(pki[3], RBD.w);

        ksRotX3[4] = new Keyframe(pki[4], RBU.x);
        ksRotY3[4] = new Keyframe(pki[4], RBU.y);
        ksRotZ3[4] = new Keyframe(pki[4], RBU.z);
        ksRotW3[4] = new Keyframe(pki[4], RBU.w);

        ksRotX3[5] = new Keyframe(pki[5], RBU.x);
        ksRotY3[5] = new Keyframe(pki[5], RBU.y);
        ksRotZ3[5] = new Keyframe(pki[5], RBU.z);
        ksRotW3[5] = new Keyframe(pki[5], RBU.w);

        ksRotX3[6] = new Keyframe(pki[6], RBD.x);
        ksRotY3[6] = new Keyframe(pki[6], RBD.y);
        ksRotZ3[6] = new Keyframe(pki[6], RBD.z);
        ksRotW3[6] = new Keyframe(pki[6], RBD.w);

        ksRotX3[7] = new Keyframe(pki[7], RBU.x);
        ksRotY3[7] = new Keyframe(pki[7], RBU.y);
        ksRotZ3[7] = new Keyframe(pki[7], RBU.z);
        ksRotW3[7] = new Keyframe(pki[7], RBU.w);

        ksRotX3[8] = new Keyframe(pki[8], RBU.x);
        ksRotY3[8] = new Keyframe(pki[8], RBU.y);
        ksRotZ3[8] = new Keyframe(pki[8], RBU.z);
        ksRotW3[8] = new Keyframe(pki[8], RBU.w);

        ksRotX3[9] = new Keyframe(pki[9], RBD.x);
        ksRotY3[9] = new Keyframe(pki[9], RBD.y);
        ksRotZ3[9] = new Keyframe(pki[9], RBD.z);
        ksRotW3[9] = new Keyframe(pki[9], RBD.w);

        ksRotX3[10] = new Keyframe(pki[10], RBU.x);
        ksRotY3[10] = new Keyframe(pki[10], RBU.y);
        ksRotZ3[10] = new Keyframe(pki[10], RBU.z);
        ksRotW3[10] = new Keyframe(pki[10], RBU.w);

        ksRotX3[11] = new Keyframe(pki[11], RBU.x);
        ksRotY3[11] = new Keyframe(pki[11], RBU.y);
        ksRotZ3[11] = new Keyframe(pki[11], RBU.z);
        ksRotW3[11] = new Keyframe(pki[11], RBU.w);

        ksRotX3[12] = new Keyframe(pki[12], RBD.x);
        ksRotY3[12] = new Keyframe(pki[12], RBD.y);
        ksRotZ3[12] = new Keyframe(pki[12], RBD.z);
        ksRotW3[12] = new Keyframe(pki[12], RBD.w);

        ksRotX3[13] = new Keyframe(pki[13], RBU.x);
        ksRotY3[13] = new Keyframe(pki[13], RBU.y);
        ksRotZ3[13] = new Keyframe(pki[13], RBU.z);
        ksRotW3[13] = new Keyframe(pki[13], RBU.w);

        ksRotX3[14] = new Keyframe(pki[14], RBU.x);
        ksRotY3[14] = new Keyframe(pki[14], RBU.y);
        ksRotZ3[14] = new Keyframe(pki[14], RBU.z);
        ksRotW3[14] = new Keyframe(pki[14], RBU.w);

        

        // Same rule as the pedal end key: kdR chooses when combining, and standalone runs always
        // end on RBD.
        if (CombineBeats.kdR)
        {
            ksRotX3[15] = new Keyframe(pki[15], RBD.x);
            ksRotY3[15] = new Keyframe(pki[15], RBD.y);
            ksRotZ3[15] = new Keyframe(pki[15], RBD.z);
            ksRotW3[15] = new Keyframe(pki[15], RBD.w);
        }
        else
        {
            ksRotX3[15] = new Keyframe(pki[15], RBU.x);
            ksRotY3[15] = new Keyframe(pki[15], RBU.y);
            ksRotZ3[15] = new Keyframe(pki[15], RBU.z);
            ksRotW3[15] = new Keyframe(pki[15], RBU.w);
        }

        if(!CombineBeats.isCombine)
        {
            ksRotX3[15] = new Keyframe(pki[15], RBD.x);
            ksRotY3[15] = new Keyframe(pki[15], RBD.y);
            ksRotZ3[15] = new Keyframe(pki[15], RBD.z);
            ksRotW3[15] = new Keyframe(pki[15], RBD.w);
        }

        // Beater rotation is handed over in the same two pairs as the pedal.
        animControl.AssignKickRB1(ksRotX3, ksRotY3);
        animControl.AssignKickRB2(ksRotZ3, ksRotW3);


        // END OF KICK RIGHT BEATER ANIMATION

        // KICK LEFT PEDAL 3D ANIMATION

        if (CombineBeats.isCombine)
        {
            // Combined runs get a 16th slot for the key at index 15, and standalone runs keep 15
            // slots.
            ksRotX4 = new Keyframe[16];
            ksRotY4 = new Keyframe[16];
            ksRotZ4 = new Keyframe[16];
            ksRotW4 = new Keyframe[16];
        }
        else
        {
            ksRotX4 = new Keyframe[15];
            ksRotY4 = new Keyframe[15];
            ksRotZ4 = new Keyframe[15];
            ksRotW4 = new Keyframe[15];
        }

        // LPD keys fall at 0.093, 0.281, 0.843 and 1.031, the kicks composited at 0.6 in Full. The
        // left pedal therefore takes the lighter kicks and the right pedal the level-1 kicks.
        // Index 15 is timeS × totalToCombine and is left out of the shift.
        float[] pki1 = new float[] { 0f, 0.043f, 0.093f, 0.143f, 0.211f, 0.281f, 0.351f, 0.793f, 0.843f, 0.913f, 0.981f, 1.031f, 1.101f, 1.45f, 1.5f, timeS * CombineBeats.totalToCombine };

        if(timeS != 0)
        {
            for (int i = 0; i < pki1.Length - 1; i++)
            {
                pki1[i] += timeS;
            }

            // With an offset, slot 15 pins the pedal at LPU at time 0, before the first shifted
            // key.
            ksRotX4[15] = new Keyframe(0, LPU.x);
            ksRotY4[15] = new Keyframe(0, LPU.y);
            ksRotZ4[15] = new Keyframe(0, LPU.z);
            ksRotW4[15] = new Keyframe(0, LPU.w);
        }

        // With zero offset, pki1[15] is 0 × totalToCombine = 0. That is the same time as slot 0,
        // and both slots hold LPU.
        if(CombineBeats.isCombine && timeS == 0)
        {
            ksRotX4[15] = new Keyframe(pki1[15], LPU.x);
            ksRotY4[15] = new Keyframe(pki1[15], LPU.y);
            ksRotZ4[15] = new Keyframe(pki1[15], LPU.z);
            ksRotW4[15] = new Keyframe(pki1[15], LPU.w);
        }

        ksRotX4[0] = new Keyframe(pki1[0], LPU.x);
        ksRotY4[0] = new Keyframe(pki1[0], LPU.y);
        ksRotZ4[0] = new Keyframe(pki1[0], LPU.z);
        ksRotW4[0] = new Keyframe(pki1[0], LPU.w);

        ksRotX4[1] = new Keyframe(pki1[1], LPU.x);
        ksRotY4[1] = new Keyframe(pki1[1], LPU.y);
        ksRotZ4[1] = new Keyframe(pki1[1], LPU.z);
        ksRotW4[1] = new Keyframe(pki1[1], LPU.w);

        ksRotX4[2] = new Keyframe(pki1[2], LPD.x);
        ksRotY4[2] = new Keyframe(pki1[2], LPD.y);
        ksRotZ4[2] = new Keyframe(pki1[2], LPD.z);
        ksRotW4[2] = new Keyframe(pki1[2], LPD.w);

        ksRotX4[3] = new Keyframe(pki1[3], LPU.x);
        ksRotY4[3] = new Keyframe(pki1[3], LPU.y);
        ksRotZ4[3] = new Keyframe(pki1[3], LPU.z);
        ksRotW4[3] = new Keyframe(pki1[3], LPU.w);

        ksRotX4[4] = new Keyframe(pki1[4], LPU.x);
        ksRotY4[4] = new Keyframe(pki1[4], LPU.y);
        ksRotZ4[4] = new Keyframe(pki1[4], LPU.z);
        ksRotW4[4] = new Keyframe(pki1[4], LPU.w);

        ksRotX4[5] = new Keyframe(pki1[5], LPD.x);
        ksRotY4[5] = new Keyframe(pki1[5], LPD.y);
        ksRotZ4[5] = new Keyframe(pki1[5], LPD.z);
        ksRotW4[5] = new Keyframe(pki1[5], LPD.w);

        ksRotX4[6] = new Keyframe(pki1[6], LPU.x);
        ksRotY4[6] = new Keyframe(pki1[6], LPU.y);
        ksRotZ4[6] = new Keyframe(pki1[6], LPU.z);
        ksRotW4[6] = new Keyframe(pki1[6], LPU.w);

        ksRotX4[7] = new Keyframe(pki1[7], LPU.x);
        ksRotY4[7] = new Keyframe(pki1[7], LPU.y);
        ksRotZ4[7] = new Keyframe(pki1[7], LPU.z);
        ksRotW4[7] = new Keyframe(pki1[7], LPU.w);

        ksRotX4[8] = new Keyframe(pki1[8], LPD.x);
        ksRotY4[8] = new Keyframe(pki1[8], LPD.y);
        ksRotZ4[8] = new Keyframe(pki1[8], LPD.z);
        ksRotW4[8] = new Keyframe(pki1[8], LPD.w);

        ksRotX4[9] = new Keyframe(pki1[9], LPU.x);
        ksRotY4[9] = new Keyframe(pki1[9], LPU.y);
        ksRotZ4[9] = new Keyframe(pki1[9], LPU.z);
        ksRotW4[9] = new Keyframe(pki1[9], LPU.w);

        ksRotX4[10] = new Keyframe(pki1[10], LPU.x);
        ksRotY4[10] = new Keyframe(pki1[10], LPU.y);
        ksRotZ4[10] = new Keyframe(pki1[10], LPU.z);
        ksRotW4[10] = new Keyframe(pki1[10], LPU.w);

        ksRotX4[11] = new Keyframe(pki1[11], LPD.x);
        ksRotY4[11] = new Keyframe(pki1[11], LPD.y);
        ksRotZ4[11] = new Keyframe(pki1[11], LPD.z);
        ksRotW4[11] = new Keyframe(pki1[11], LPD.w);

        ksRotX4[12] = new Keyframe(pki1[12], LPU.x);
        ksRotY4[12] = new Keyframe(pki1[12], LPU.y);
        ksRotZ4[12] = new Keyframe(pki1[12], LPU.z);
        ksRotW4[12] = new Keyframe(pki1[12], LPU.w);

        ksRotX4[13] = new Keyframe(pki1[13], LPU.x);
        ksRotY4[13] = new Keyframe(pki1[13], LPU.y);
        ksRotZ4[13] = new Keyframe(pki1[13], LPU.z);
        ksRotW4[13] = new Keyframe(pki1[13], LPU.w);

        // The key at 1.5 depends only on kdL. Unlike the right side, no standalone branch
        // overrides it.
        if (CombineBeats.kdL)
        {
            ksRotX4[14] = new Keyframe(pki1[14], LPD.x);
            ksRotY4[14] = new Keyframe(pki1[14], LPD.y);
            ksRotZ4[14] = new Keyframe(pki1[14], LPD.z);
            ksRotW4[14] = new Keyframe(pki1[14], LPD.w);
        }
        else
        {
            ksRotX4[14] = new Keyframe(pki1[14], LPU.x);
            ksRotY4[14] = new Keyframe(pki1[14], LPU.y);
            ksRotZ4[14] = new Keyframe(pki1[14], LPU.z);
            ksRotW4[14] = new Keyframe(pki1[14], LPU.w);
        }


        // Left pedal rotation goes over in the same two pairs as the right.
        animControl.AssignKickLP1(ksRotX4, ksRotY4);
        animControl.AssignKickLP2(ksRotZ4, ksRotW4);


        // END OF KICK LEFT PEDAL ANIMATION
        
        // KICK LEFT BEATER ANIMATION
        if (CombineBeats.isCombine)
        {
            ksRotX5 = new Keyframe[16];
            ksRotY5 = new Keyframe[16];
            ksRotZ5 = new Keyframe[16];
            ksRotW5 = new Keyframe[16];
        }
        else
        {
            ksRotX5 = new Keyframe[15];
            ksRotY5 = new Keyframe[15];
            ksRotZ5 = new Keyframe[15];
            ksRotW5 = new Keyframe[15];
        }

        // No shift loop appears here because pki1 was already offset in the left pedal section, so
        // this section must stay after it. Slot 15 follows the same rules as the pedal: LBU at
        // time 0 with an offset, or LBU at pki1[15] in a combined run without one.
        if(timeS != 0)
        {
            ksRotX5[15] = new Keyframe(0, LBU.x);
            ksRotY5[15] = new Keyframe(0, LBU.y);
            ksRotZ5[15] = new Keyframe(0, LBU.z);
            ksRotW5[15] = new Keyframe(0, LBU.w);
        }

        if(CombineBeats.isCombine && timeS == 0)
        {
            ksRotX5[15] = new Keyframe(pki1[15], LBU.x);
            ksRotY5[15] = new Keyframe(pki1[15], LBU.y);
            ksRotZ5[15] = new Keyframe(pki1[15], LBU.z);
            ksRotW5[15] = new Keyframe(pki1[15], LBU.w);
        }

        // The beater follows the left pedal key for key, with LBD where the pedal has LPD and LBU
        // where it has LPU.
        ksRotX5[0] = new Keyframe(pki1[0], LBU.x);
        ksRotY5[0] = new Keyframe(pki1[0], LBU.y);
        ksRotZ5[0] = new Keyframe(pki1[0], LBU.z);
        ksRotW5[0] = new Keyframe(pki1[0], LBU.w);

        ksRotX5[1] = new Keyframe(pki1[1], LBU.x);
        ksRotY5[1] = new Keyframe(pki1[1], LBU.y);
        ksRotZ5[1] = new Keyframe(pki1[1], LBU.z);
        ksRotW5[1] = new Keyframe(pki1[1], LBU.w);

        ksRotX5[2] = new Keyframe(pki1[2], LBD.x);
        ksRotY5[2] = new Keyframe(pki1[2], LBD.y);
        ksRotZ5[2] = new Keyframe(pki1[2], LBD.z);
        ksRotW5[2] = new Keyframe(pki1[2], LBD.w);

        ksRotX5[3] = new Keyframe(pki1[3], LBU.x);
        ksRotY5[3] = new Keyframe(pki1[3], LBU.y);
        ksRotZ5[3] = new Keyframe(pki1[3], LBU.z);
        ksRotW5[3] = new Keyframe(pki1[3], LBU.w);

        ksRotX5[4] = new Keyframe(pki1[4], LBU.x);
        ksRotY5[4] = new Keyframe(pki1[4], LBU.y);
        ksRotZ5[4] = new Keyframe(pki1[4], LBU.z);
        ksRotW5[4] = new Keyframe(pki1[4], LBU.w);

        ksRotX5[5] = new Keyframe(pki1[5], LBD.x);
        ksRotY5[5] = new Keyframe(pki1[5], LBD.y);
        ksRotZ5[5] = new Keyframe(pki1[5], LBD.z);
        ksRotW5[5] = new Keyframe(pki1[5], LBD.w);

        ksRotX5[6] = new Keyframe(pki1[6], LBU.x);
        ksRotY5[6] = new Keyframe(pki1[6], LBU.y);
        ksRotZ5[6] = new Keyframe(pki1[6], LBU.z);
        ksRotW5[6] = new Keyframe(pki1[6], LBU.w);

        ksRotX5[7] = new Keyframe(pki1[7], LBU.x);
        ksRotY5[7] = new Keyframe(pki1[7], LBU.y);
        ksRotZ5[7] = new Keyframe(pki1[7], LBU.z);
        ksRotW5[7] = new Keyframe(pki1[7], LBU.w);

        ksRotX5[8] = new Keyframe(pki1[8], LBD.x);
        ksRotY5[8] = new Keyframe(pki1[8], LBD.y);
        ksRotZ5[8] = new Keyframe(pki1[8], LBD.z);
        ksRotW5[8] = new Keyframe(pki1[8], LBD.w);

        ksRotX5[9] = new Keyframe(pki1[9], LBU.x);
        ksRotY5[9] = new Keyframe(pki1[9], LBU.y);
        ksRotZ5[9] = new Keyframe(pki1[9], LBU.z);
        ksRotW5[9] = new Keyframe(pki1[9], LBU.w);

        ksRotX5[10] = new Keyframe(pki1[10], LBU.x);
        ksRotY5[10] = new Keyframe(pki1[10], LBU.y);
        ksRotZ5[10] = new Keyframe(pki1[10], LBU.z);
        ksRotW5[10] = new Keyframe(pki1[10], LBU.w);

        ksRotX5[11] = new Keyframe(pki1[11], LBD.x);
        ksRotY5[11] = new Keyframe(pki1[11], LBD.y);
        ksRotZ5[11] = new Keyframe(pki1[11], LBD.z);
        ksRotW5[11] = new Keyframe(pki1[11], LBD.w);

        ksRotX5[12] = new Keyframe(pki1[12], LBU.x);
        ksRotY5[12] = new Keyframe(pki1[12], LBU.y);
        ksRotZ5[12] = new Keyframe(pki1[12], LBU.z);
        ksRotW5[12] = new Keyframe(pki1[12], LBU.w);

        ksRotX5[13] = new Keyframe(pki1[13], LBU.x);
        ksRotY5[13] = new Keyframe(pki1[13], LBU.y);
        ksRotZ5[13] = new Keyframe(pki1[13], LBU.z);
        ksRotW5[13] = new Keyframe(pki1[13], LBU.w);

        // kdL picks LBD or LBU for the end key, as it does for the pedal.
        if (CombineBeats.kdL)
        {
            ksRotX5[14] = new Keyframe(pki1[14], LBD.x);
            ksRotY5[14] = new Keyframe(pki1[14], LBD.y);
            ksRotZ5[14] = new Keyframe(pki1[14], LBD.z);
            ksRotW5[14] = new Keyframe(pki1[14], LBD.w);
        }
        else
        {
            ksRotX5[14] = new Keyframe(pki1[14], LBU.x);
            ksRotY5[14] = new Keyframe(pki1[14], LBU.y);
            ksRotZ5[14] = new Keyframe(pki1[14], LBU.z);
            ksRotW5[14] = new Keyframe(pki1[14], LBU.w);
        }


        // Last Assign call of the build. The kd flags are changed only after this point.
        animControl.AssignKickLB1(ksRotX5, ksRotY5);
        animControl.AssignKickLB2(ksRotZ5, ksRotW5);


        // END OF KICK LEFT BEATER ANIMATION
        CombineBeats.kdR = true;
        // Both pedal pairs have now read the flags, so they are set back to kdR true and kdL
        // false. The next Start that reads them sees these values unless other code changes them
        // first.
        CombineBeats.kdL = false;

        // Called last, after every curve and keyframe array has been handed over.
        animControl.AnimInfoReceived();
    }


    /// <summary>
    /// Writes the groove at its base timing, offset by timeBeinningF. Each instrument goes to its
    /// own SSref method: no suffix for kick, A for snare, K, E and F for the two toms, and G for
    /// floor. Every time here has a matching key in Start.
    /// </summary>
    void Full()
    {
        // Set before any composite call. Half and Third later repoint PCMAll to their own buffers.
        SSref.PCMAll = SSref.PCMBuffer;

        // The kicks at 0, 0.187, 0.468, 0.75 and 0.937 get 1, and these are the times the right
        // pedal presses. The kicks at 0.093, 0.281, 0.843 and 1.031 get 0.6, and the left pedal
        // presses at those.
        float[] ks = new float[] { 0f, 0.093f, 0.187f, 0.281f, 0.468f, 0.75f, 0.843f, 0.937f, 1.031f };
        float timeS = CombineBeats.timeBeinningF;
        // A zero offset leaves the times as written. Otherwise the same offset is added to every
        // array in this method.
        if(timeS != 0)
        {
            for (int i = 0; i < ks.Length; i++)
            {
                ks[i] += timeS;
            }
        }
        
        SSref.CompositeSampleOntoTrack(ks[0], 1); //kick
        SSref.CompositeSampleOntoTrack(ks[1], 0.6f);
        SSref.CompositeSampleOntoTrack(ks[2], 1);
        SSref.CompositeSampleOntoTrack(ks[3], 0.6f);
        SSref.CompositeSampleOntoTrack(ks[4], 1);
        SSref.CompositeSampleOntoTrack(ks[5], 1);
        SSref.CompositeSampleOntoTrack(ks[6], 0.6f);
        SSref.CompositeSampleOntoTrack(ks[7], 1);
        SSref.CompositeSampleOntoTrack(ks[8], 0.6f);

        // Snare at 0.375 and 1.125. The left stick strikes the first and the right stick the
        // second.
        float[] sn = new float[] { 0.375f, 1.125f }; //snare
        if (timeS != 0)
        {
            for (int i = 0; i < sn.Length; i++)
            {
                sn[i] += timeS;
            }
        }
        SSref.CompositeSampleOntoTrackA(sn[0], 1);
        SSref.CompositeSampleOntoTrackA(sn[1], 1);

        float[] hh = new float[] { 0f, 0.375f, 0.75f }; //hihat
        if (timeS != 0)
        {
            for (int i = 0; i < hh.Length; i++)
            {
                hh[i] += timeS;
            }
        }
        // The K-track times 0, 0.375 and 0.75 are the bell pulses in Start and the right stick's
        // rbrdr keys.
        SSref.CompositeSampleOntoTrackK(hh[0], 0.7f);
        SSref.CompositeSampleOntoTrackK(hh[1], 0.7f);
        SSref.CompositeSampleOntoTrackK(hh[2], 0.7f);


        float[] t1 = new float[] { 0.562f};
        if (timeS != 0)
        {
            for (int i = 0; i < t1.Length; i++)
            {
                t1[i] += timeS;
            }
        }
        // Both toms sound at 0.562, where tom1's plateau and the left stick's t1rdl key start.
        SSref.CompositeSampleOntoTrackE(t1[0], 0.8f); // tom1

        float[] t2 = new float[] { 0.562f };
        if (timeS != 0)
        {
            for (int i = 0; i < t2.Length; i++)
            {
                t2[i] += timeS;
            }
        }
        // Same time as tom1, matching the right stick's t2rdr key.
        SSref.CompositeSampleOntoTrackF(t2[0], 0.8f); // tom2

        float[] fl = new float[] { 1.218f, 1.312f, 1.406f };
        if (timeS != 0)
        {
            for (int i = 0; i < fl.Length; i++)
            {
                fl[i] += timeS;
            }
        }
        // Floor hits at 1.218 and 1.406 get 1 and match the left stick's frdl keys. The hit at
        // 1.312 gets 0.7 and matches the right stick's frdr key.
        SSref.CompositeSampleOntoTrackG(fl[0], 1); //floor 
        SSref.CompositeSampleOntoTrackG(fl[1], 0.7f);
        SSref.CompositeSampleOntoTrackG(fl[2], 1);
    }

    /// <summary>
    /// Same pattern as Full with every time scaled by 4/3 and rounded. For example, 0.375 becomes
    /// 0.5, 0.75 becomes 1, 1.125 becomes 1.5 and 1.406 becomes 1.875. It uses PCMBuffer2, the
    /// methods suffixed 2 and the timeBeinningT offset, and Start builds no motion for it.
    /// </summary>
    void Third()
    {
        SSref.PCMAll = SSref.PCMBuffer2;

        float[] ks = new float[] { 0f, 0.125f, 0.25f, 0.375f, 0.625f, 1f, 1.125f, 1.25f, 1.375f };
        // Read from timeBeinningT rather than timeBeinningF, so this tempo can start at a
        // different point than Full.
        float timeS = CombineBeats.timeBeinningT;
        if(timeS != 0)
        {
            for (int i = 0; i < ks.Length; i++)
            {
                ks[i] += timeS;
            }
        }

        SSref.CompositeSampleOntoTrack2(ks[0], 1); //kick
        SSref.CompositeSampleOntoTrack2(ks[1], 0.6f);
        SSref.CompositeSampleOntoTrack2(ks[2], 1);
        SSref.CompositeSampleOntoTrack2(ks[3], 0.6f);
        SSref.CompositeSampleOntoTrack2(ks[4], 1);
        SSref.CompositeSampleOntoTrack2(ks[5], 1);
        SSref.CompositeSampleOntoTrack2(ks[6], 0.6f);
        SSref.CompositeSampleOntoTrack2(ks[7], 1);
        SSref.CompositeSampleOntoTrack2(ks[8], 0.6f);

        // Snare at 0.5 and 1.5, which is 0.375 and 1.125 scaled by 4/3.
        float[] sn = new float[] { 0.5f, 1.5f }; //snare
        if (timeS != 0)
        {
            for (int i = 0; i < sn.Length; i++)
            {
                sn[i] += timeS;
            }
        }
        SSref.CompositeSampleOntoTrack2A(sn[0], 1);
        SSref.CompositeSampleOntoTrack2A(sn[1], 1);

        float[] hh = new float[] { 0f, 0.5f, 1f }; //hihat
        if (timeS != 0)
        {
            for (int i = 0; i < hh.Length; i++)
            {
                hh[i] += timeS;
            }
        }
        SSref.CompositeSampleOntoTrack2K(hh[0], 0.7f);
        SSref.CompositeSampleOntoTrack2K(hh[1], 0.7f);
        SSref.CompositeSampleOntoTrack2K(hh[2], 0.7f);


        // Both toms at 0.75, which is 0.562 × 4/3 rounded.
        float[] t1 = new float[] { 0.75f };
        if (timeS != 0)
        {
            for (int i = 0; i < t1.Length; i++)
            {
                t1[i] += timeS;
            }
        }
        SSref.CompositeSampleOntoTrack2E(t1[0], 0.8f); // tom1

        float[] t2 = new float[] { 0.75f };
        if (timeS != 0)
        {
            for (int i = 0; i < t2.Length; i++)
            {
                t2[i] += timeS;
            }
        }
        SSref.CompositeSampleOntoTrack2F(t2[0], 0.8f); // tom2

        // Floor at 1.625, 1.75 and 1.875, which are 1.218, 1.312 and 1.406 scaled by 4/3 and
        // rounded, with the same levels as in Full.
        float[] fl = new float[] { 1.625f, 1.75f, 1.875f };
        if (timeS != 0)
        {
            for (int i = 0; i < fl.Length; i++)
            {
                fl[i] += timeS;
            }
        }
        SSref.CompositeSampleOntoTrack2G(fl[0], 1); //floor 
        SSref.CompositeSampleOntoTrack2G(fl[1], 0.7f);
        SSref.CompositeSampleOntoTrack2G(fl[2], 1);
    }

    /// <summary>
    /// Same pattern as Full with every time doubled and rounded. For example, 0.093 becomes 0.187,
    /// 0.468 becomes 0.937 and 1.031 becomes 2.062. It uses PCMBuffer3, the methods suffixed 3 and
    /// the timeBeinningH offset.
    /// </summary>
    void Half()
    {
        SSref.PCMAll = SSref.PCMBuffer3;

        float[] ks = new float[] { 0f, 0.187f, 0.375f, 0.562f, 0.937f, 1.5f, 1.687f, 1.875f, 2.062f };
        // Half takes its offset from timeBeinningH, independent of the other two tempos.
        float timeS = CombineBeats.timeBeinningH;
        if(timeS != 0)
        {
            for (int i = 0; i < ks.Length; i++)
            {
                ks[i] += timeS;
            }
        }

        SSref.CompositeSampleOntoTrack3(ks[0], 1f); //kick
        SSref.CompositeSampleOntoTrack3(ks[1], 0.6f);
        SSref.CompositeSampleOntoTrack3(ks[2], 1f);
        SSref.CompositeSampleOntoTrack3(ks[3], 0.6f);
        SSref.CompositeSampleOntoTrack3(ks[4], 1f);
        SSref.CompositeSampleOntoTrack3(ks[5], 1f);
        SSref.CompositeSampleOntoTrack3(ks[6], 0.6f);
        SSref.CompositeSampleOntoTrack3(ks[7], 1f);
        SSref.CompositeSampleOntoTrack3(ks[8], 0.6f);

        // Snare at 0.75 and 2.25, which is 0.375 and 1.125 doubled.
        float[] sn = new float[] { 0.75f, 2.25f }; //snare
        if (timeS != 0)
        {
            for (int i = 0; i < sn.Length; i++)
            {
                sn[i] += timeS;
            }
        }
        SSref.CompositeSampleOntoTrack3A(sn[0], 1f);
        SSref.CompositeSampleOntoTrack3A(sn[1], 1f);

        float[] hh = new float[] { 0f, 0.75f, 1.5f }; //hihat
        if (timeS != 0)
        {
            for (int i = 0; i < hh.Length; i++)
            {
                hh[i] += timeS;
            }
        }
        SSref.CompositeSampleOntoTrack3K(hh[0], 0.7f);
        SSref.CompositeSampleOntoTrack3K(hh[1], 0.7f);
        SSref.CompositeSampleOntoTrack3K(hh[2], 0.7f);

        // Both toms at 1.125, which is 0.562 doubled and rounded.
        float[] t1 = new float[] { 1.125f };
        if (timeS != 0)
        {
            for (int i = 0; i < t1.Length; i++)
            {
                t1[i] += timeS;
            }
        }
        SSref.CompositeSampleOntoTrack3E(t1[0], 0.8f); // tom1

        float[] t2 = new float[] { 1.125f };
        if (timeS != 0)
        {
            for (int i = 0; i < t2.Length; i++)
            {
                t2[i] += timeS;
            }
        }
        SSref.CompositeSampleOntoTrack3F(t2[0], 0.8f); // tom2

        // Floor at 2.437, 2.625 and 2.812, which are the Full floor times doubled and rounded.
        float[] fl = new float[] { 2.437f, 2.625f, 2.812f };
        if (timeS != 0)
        {
            for (int i = 0; i < fl.Length; i++)
            {
                fl[i] += timeS;
            }
        }
        SSref.CompositeSampleOntoTrack3G(fl[0], 1f); //floor 
        SSref.CompositeSampleOntoTrack3G(fl[1], 0.8f);
        SSref.CompositeSampleOntoTrack3G(fl[2], 1f);

        // Assign runs 0.05 s later rather than now, so it comes after Third and the rest of Start.
        // It is looked up by name, so renaming Assign breaks this call without any compile error.
        Invoke("Assign", 0.05f);
    }

    /// <summary>
    /// Last step of the audio path. A standalone run calls SSref.Assign(0), and a combined run only
    /// tells animControl that the audio has been created.
    /// </summary>
    void Assign()
    {
        if(!CombineBeats.isCombine)
        {
            SSref.Assign(0);
        }
        else
        {
            animControl.AudioCreated();
        }
    }
}
