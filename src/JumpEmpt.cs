/*
 * Builds one drum pattern. It places the pattern's audio samples on three sets of tracks and
 * builds the keyframe data that animates the kick, snare, hi-hat, second tom, both sticks, and
 * both kick pedals and beaters. Awake raises the animation flags, runs the inherited Set() and
 * seeds the stick and pedal start poses; Start then mixes the samples and builds every curve from
 * the inherited pose fields. Each animation time table covers a 1.5 s pattern (120/80 s) and is
 * shifted by an offset read from CombineBeats, so the pattern can be laid after an earlier beat
 * when beats are combined. The CombineBeats flags isCombine, kdR and kdL choose array sizes and
 * end poses, and kdR and kdL are cleared once read; the audio hand-off runs 0.05 s later through
 * Invoke.
 */
using UnityEngine;

public class JumpEmpt : BaseFillsNew
{
    /// <summary>
    /// Public and set from outside this class. Awake sets its isRightStickMoving, and every curve
    /// and keyframe array built in Start reaches it through an Assign* call. If it is null, Awake
    /// stops with an exception at the first use.
    /// </summary>
    public AnimationControl animControl;

    /// <summary>
    /// The curves work in pairs: curve/curve90 for the kick, curve1/curve10 for the snare,
    /// curve2/curve20 for the hi-hat, curve3/curve30 for tom 2. The first of each pair swings
    /// between 0 and 1. The second has the same key times but peaks at z or x. Each pair is handed
    /// over in a single Assign call.
    /// </summary>
    AnimationCurve curve = new AnimationCurve();// THESE ARE THE KICK DRUM COORDINATES
    AnimationCurve curve90 = new AnimationCurve();
    AnimationCurve curve1 = new AnimationCurve();
    AnimationCurve curve10 = new AnimationCurve();
    AnimationCurve curve2 = new AnimationCurve();
    AnimationCurve curve20 = new AnimationCurve();
    AnimationCurve curve3 = new AnimationCurve();
    AnimationCurve curve30 = new AnimationCurve();

    /// <summary>
    /// z is the peak value of curve90, the kick's second curve. x is the peak of the second snare,
    /// hi-hat and tom curves. Changing either one rescales only those secondary curves, not their
    /// timing.
    /// </summary>
    float z = 0.04f;
    float x = 0.05f;
    // Use this for initialization

    void Awake()
    {
        // Only a pattern played on its own calls TrackDurAssign(0); in a combined run the call is
        // skipped here.
        if (!(CombineBeats.isCombine))
        {
            SSref.TrackDurAssign(0); //SAMPLE LENGTH
        }
        //// TRIGGERED RESPONSES //////

        KickAnim.isKick = true;
        // These static flags are raised for every pattern instance, whatever the combine state. Of
        // the toms, only Tom2Anim is flagged, which matches the single tom curve built in Start.
        SnareAnim.isSnare = true;
        HihatAnim.isHihat = true;
        Tom2Anim.isTom2 = true;
        RightStickAnimationScript.isRstickUsed = true;
        LeftStickAnimationScript.isLstickUsed = true;
        KickThreeDAnimL.isKickL = true;
        KickThreeDAnimR.isKickR = true;

        // Set() runs before spl, srul, hpr, hrur and the pedal fields LPU, LBU, RPU, RBU are read
        // below. Because Unity calls Awake before Start, it has also run by the time Start builds
        // keyframes from the same fields.
        Set();

        // The stick scripts' start poses are copied only when this pattern's animation offset is
        // zero. A pattern placed after an earlier beat leaves those static values as the earlier
        // pattern set them.
        if (CombineBeats.timeBeinningF == 0)
        {
            LeftStickAnimationScript.LSstartingPos = spl; // THESE SCRIPTS USE THE RIGIDBODY ROTATION AND POSITION
            LeftStickAnimationScript.LSstartingRot = srul; // THE RIGIDBODY COORDINATES COME FROM "BaseFillsNew.cs" of which all the animation classes inherit from.
            RightStickAnimationScript.RSstartingPos = hpr;
            RightStickAnimationScript.RSstartingRot = hrur;
        }
        animControl.isRightStickMoving = true; // Hi Hat is always played with one hand

        /// THESE ARE THE PEDAL STARTING ROTATIONS ////

        ManagerN.kpLStartRot = LPU;
        // The up rotations stored here are the same LPU, LBU, RPU and RBU values that open each
        // pedal and beater keyframe list in Start, so the rest pose and the first animation key
        // agree.
        ManagerN.kbLStartRot = LBU;
        ManagerN.kpRStartRot = RPU;
        ManagerN.kbRStartRot = RBU;
    }
    void Start()
    {

        // The three sample methods run before any curve is built. Half ends by scheduling Assign
        // 0.05 s ahead through Invoke, so the audio hand-off runs only after the whole of Start,
        // including AnimInfoReceived, has finished.
        Full(); // THESE ARE THE ASSOCIATED SAMPLES
        Half();
        Third();


        ////// KICK ////// Puts coordinates into animation curve

        float m = CombineBeats.timeBeinningF;

        curve = new AnimationCurve();
        // THIS IS FOR THE "THREED KICK DRUM ANIMATION"

        float[] times = new float[36];  // THIS IS THE CHRONOLOGICAL SEQUENCE OF TIME EVENTS FOR ANIMATED KICK DRUM

        // m is this pattern's start offset in seconds. Times are written as eightieths of the 1.5
        // s pattern, for example times[1] = 20.88/80 = 0.261 s.
        times[0] = 0;
        times[1] = 20.88f / 80f;
        times[2] = 22.48f / 80f;
        times[3] = 24.56f / 80f;
        times[4] = 26.16f / 80f;
        times[5] = 35.84f / 80f;
        times[6] = 37.44f / 80f;
        times[7] = 39.04f / 80f;
        times[8] = 40.64f / 80f;
        times[9] = 58.4f / 80f;
        times[10] = 60f / 80f;
        times[11] = 61.6f / 80f;
        times[12] = 63.2f / 80f;
        times[13] = 65.84f / 80f;
        times[14] = 67.44f / 80f;
        times[15] = 69.04f / 80f;
        times[16] = 70.64f / 80f;
        times[17] = 73.36f / 80f;
        times[18] = 74.96f / 80f;
        times[19] = 76.56f / 80f;
        times[20] = 78.16f / 80f;
        times[21] = 80.88f / 80f;
        times[22] = 82.48f / 80f;
        times[23] = 84.08f / 80f;
        times[24] = 85.68f / 80f;
        times[25] = 95.84f / 80f;
        times[26] = 97.44f / 80f;
        times[27] = 99.04f / 80f;
        times[28] = 100.64f / 80f;
        times[29] = 103.36f / 80f;
        times[30] = 104.96f / 80f;
        times[31] = 106.56f / 80f;
        times[32] = 108.16f / 80f;
        times[33] = 120f / 80f;
        // End of the whole combined sequence, at 1.5 s per combined beat: with totalToCombine = 2
        // it is 3.0 s. This time is absolute, so the shift loop below leaves it alone.
        times[34] = 1.5f * CombineBeats.totalToCombine;
        // 0.02 s before this pattern starts, for example 1.48 when m = 1.5. It is used only when m
        // is nonzero, so the negative value it takes when m is 0 never becomes a key.
        times[35] = m - 0.02f;


        // The loop stops two short of the end, so slots 34 and 35, which are already absolute, are
        // not shifted. With m = 1.5, times[1] moves from 0.261 to 1.761. The zero keys at 0 and at
        // 1.48 hold both kick curves flat through the earlier beat, so the curve does not ramp
        // from time 0 toward the first hit.
        if (m != 0)
        {
            for (int t = 0; t < times.Length - 2; t++)
            {
                times[t] += m;
            }
            curve.AddKey(0, 0);
            curve90.AddKey(0, 0);
            curve.AddKey(times[35], 0);
            curve90.AddKey(times[35], 0);
        }
        // In a combined run, a zero key at the end of the whole sequence keeps the kick flat after
        // this pattern's last hit until the combined track ends.
        if (CombineBeats.isCombine)
        {
            curve.AddKey(times[34], 0);
            curve90.AddKey(times[34], 0);
        }
        // AddKey keeps keys sorted by time, so the extra keys added above can come first. Each hit
        // uses four keys: 0 where the rise starts, 1 at the peak, 1 held, then back to 0. The
        // first hit is 0 at 0.261, 1 at 0.281 (1.6/80 = 0.02 s later), held to 0.307, and 0 at
        // 0.327. The eight peaks fall at 22.48, 37.44, 60, 67.44, 74.96, 82.48, 97.44 and 104.96
        // /80, the same times at which Full places its main samples.
        curve.AddKey(times[0], 0);
        curve.AddKey(times[1], 0);
        curve.AddKey(times[2], 1);
        curve.AddKey(times[3], 1);
        curve.AddKey(times[4], 0);
        curve.AddKey(times[5], 0);
        curve.AddKey(times[6], 1);
        curve.AddKey(times[7], 1);
        curve.AddKey(times[8], 0);

        curve.AddKey(times[9], 0);
        curve.AddKey(times[10], 1);
        curve.AddKey(times[11], 1);
        curve.AddKey(times[12], 0);
        curve.AddKey(times[13], 0);
        curve.AddKey(times[14], 1);
        curve.AddKey(times[15], 1);
        curve.AddKey(times[16], 0);
        curve.AddKey(times[17], 0);

        curve.AddKey(times[18], 1);
        curve.AddKey(times[19], 1);
        curve.AddKey(times[20], 0);
        curve.AddKey(times[21], 0);
        curve.AddKey(times[22], 1);
        curve.AddKey(times[23], 1);
        curve.AddKey(times[24], 0);
        curve.AddKey(times[25], 0);

        curve.AddKey(times[26], 1);
        curve.AddKey(times[27], 1);
        curve.AddKey(times[28], 0);
        curve.AddKey(times[29], 0);
        curve.AddKey(times[30], 1);
        curve.AddKey(times[31], 1);
        curve.AddKey(times[32], 0);
        curve.AddKey(times[33], 0);


        ////// THIS IS FOR THE KICK DRUM //// SERVES AND ADDITIONAL ANIMATION CURVE

        curve90.AddKey(times[0], 0);
        curve90.AddKey(times[1], 0);
        curve90.AddKey(times[2], z);
        curve90.AddKey(times[3], z);
        curve90.AddKey(times[4], 0);
        curve90.AddKey(times[5], 0);
        curve90.AddKey(times[6], z);
        curve90.AddKey(times[7], z);
        curve90.AddKey(times[8], 0);

        curve90.AddKey(times[9], 0);
        curve90.AddKey(times[10], z);
        curve90.AddKey(times[11], z);
        curve90.AddKey(times[12], 0);
        curve90.AddKey(times[13], 0);
        curve90.AddKey(times[14], z);
        curve90.AddKey(times[15], z);
        curve90.AddKey(times[16], 0);
        curve90.AddKey(times[17], 0);

        curve90.AddKey(times[18], z);
        curve90.AddKey(times[19], z);
        curve90.AddKey(times[20], 0);
        curve90.AddKey(times[21], 0);
        curve90.AddKey(times[22], z);
        curve90.AddKey(times[23], z);
        curve90.AddKey(times[24], 0);
        curve90.AddKey(times[25], 0);

        curve90.AddKey(times[26], z);
        curve90.AddKey(times[27], z);
        curve90.AddKey(times[28], 0);
        curve90.AddKey(times[29], 0);
        curve90.AddKey(times[30], z);
        curve90.AddKey(times[31], z);
        curve90.AddKey(times[32], 0);
        curve90.AddKey(times[33], 0);

        // Both kick curves are passed in one call, after any offset and end keys have been added
        // to them.
        animControl.AssignKick(curve, curve90);

        ///// SNARE CURVE

        float[] times1 = new float[18]; // SNARE TIME EVENTS
        
        // The snare peaks four times: at 0, 0.375, 0.75 and 1.125 s. Each later stroke rises over
        // 0.02 s (0.355 to 0.375), holds for 0.05 s and falls back by 0.475. The first stroke
        // starts at its peak because the curve opens at 1.
        times1[0] = 0;
        times1[1] = 0.05f;
        times1[2] = 0.1f;
        times1[3] = 0.355f;
        times1[4] = 0.375f;
        times1[5] = 0.425f;
        times1[6] = 0.475f;
        times1[7] = 0.73f;
        times1[8] = 0.75f;
        times1[9] = 0.8f;
        times1[10] = 0.85f;
        times1[11] = 1.105f;
        times1[12] = 1.125f;
        times1[13] = 1.175f;
        times1[14] = 1.225f;
        times1[15] = 120f / 80f;
        times1[16] =3;
        times1[17] = m - 0.02f;

        // Same scheme as the kick: the loop shifts all but the two trailing absolute slots, and
        // the zero keys at 0 and m − 0.02 hold the snare still through the earlier beat.
        if (m != 0)
        {
            for (int t = 0; t < times1.Length - 2; t++)
            {
                times1[t] += m;
            }
            curve1.AddKey(0, 0);
            curve10.AddKey(0, 0);
            curve1.AddKey(times1[17], 0);
            curve10.AddKey(times1[17], 0);
        }
        if (CombineBeats.isCombine)
        {
            curve1.AddKey(times1[16], 0);
            curve10.AddKey(times1[16], 0);
        }


        // The first two keys are 1, so at time m the snare is already struck; no rise precedes the
        // first stroke.
        curve1.AddKey(times1[0], 1);
        curve1.AddKey(times1[1], 1);
        curve1.AddKey(times1[2], 0);
        curve1.AddKey(times1[3], 0);
        curve1.AddKey(times1[4], 1);
        curve1.AddKey(times1[5], 1);
        curve1.AddKey(times1[6], 0);
        curve1.AddKey(times1[7], 0);
        curve1.AddKey(times1[8], 1);

        curve1.AddKey(times1[9], 1);
        curve1.AddKey(times1[10], 0);
        curve1.AddKey(times1[11], 0);
        curve1.AddKey(times1[12], 1);
        curve1.AddKey(times1[13], 1);
        curve1.AddKey(times1[14], 0);
        curve1.AddKey(times1[15], 0);


        // curve10 mirrors curve1's key times with peak x, following the same pairing rule as the
        // kick's two curves.
        curve10.AddKey(times1[0], x);
        curve10.AddKey(times1[1], x);
        curve10.AddKey(times1[2], 0);
        curve10.AddKey(times1[3], 0);
        curve10.AddKey(times1[4], x);
        curve10.AddKey(times1[5], x);
        curve10.AddKey(times1[6], 0);
        curve10.AddKey(times1[7], 0);
        curve10.AddKey(times1[8], x);


        curve10.AddKey(times1[9], x);
        curve10.AddKey(times1[10], 0);
        curve10.AddKey(times1[11], 0);
        curve10.AddKey(times1[12], x);
        curve10.AddKey(times1[13], x);
        curve10.AddKey(times1[14], 0);
        curve10.AddKey(times1[15], 0);

        // Both snare curves go out together, complete with offset and end keys.
        animControl.AssignSnare(curve1, curve10);

        ////// HIHAT CURVE

        float[] times2 = new float[31]; // HIHAT TIME EVENTS
      
        // The hi-hat peaks seven times: at 0, 0.187, 0.375, 0.75, 0.937, 1.125 and 1.312 s. Each
        // stroke is rest, peak 0.02 s later, hold for 0.03 s, then rest 0.03 s after that (0.167,
        // 0.187, 0.217, 0.247). There is no stroke at 0.562 s, which is when the right stick is
        // over tom 2.
        times2[0] = 0;
        times2[1] = 0.03f;
        times2[2] = 0.06f;
        times2[3] = 0.167f;
        times2[4] = 0.187f;
        times2[5] = 0.217f;
        times2[6] = 0.247f;
        times2[7] = 0.355f;
        times2[8] = 0.375f;
        times2[9] = 0.405f;
        times2[10] = 0.435f;
        times2[11] = 0.73f;
        times2[12] = 0.75f;
        times2[13] = 0.78f;
        times2[14] = 0.81f;
        times2[15] = 0.917f;
        times2[16] = 0.937f;
        times2[17] = 0.967f;
        times2[18] = 0.997f;
        times2[19] = 1.105f;
        times2[20] = 1.125f;
        times2[21] = 1.155f;
        times2[22] = 1.185f;
        times2[23] = 1.292f;
        times2[24] = 1.312f;
        times2[25] = 1.342f;
        times2[26] = 1.372f;
        // This slot repeats slot 26's time. AddKey does not add a second key at a time that
        // already has one, so only one zero key stands at 1.372 s; both values are 0, so the
        // curve's shape is unchanged.
        times2[27] = 1.372f;
        times2[28] = 120f/ 80f;
        times2[29] = 1.5f * CombineBeats.totalToCombine;
        times2[30] = m - 0.02f;

        if (m != 0)
        {
            for (int t = 0; t < times2.Length - 2; t++)
            {
                times2[t] += m;
            }
            // The same offset and end-of-sequence keys as the other drums, applied to both hi-hat
            // curves.
            curve2.AddKey(0, 0);
            curve20.AddKey(0, 0);
            curve2.AddKey(times2[30], 0);
            curve20.AddKey(times2[30], 0);
        }
        if (CombineBeats.isCombine)
        {
            curve2.AddKey(times2[29], 0);
            curve20.AddKey(times2[29], 0);
        }

        // The keys alternate in fours (1, 1, 0, 0), starting at the peak. Inserting or removing a
        // stroke means shifting every later index in both times2 and the two curve blocks.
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
        curve2.AddKey(times2[16], 1);
        curve2.AddKey(times2[17], 1);

        curve2.AddKey(times2[18], 0);
        curve2.AddKey(times2[19], 0);
        curve2.AddKey(times2[20], 1);
        curve2.AddKey(times2[21], 1);
        curve2.AddKey(times2[22], 0);
        curve2.AddKey(times2[23], 0);
        curve2.AddKey(times2[24], 1);
        curve2.AddKey(times2[25], 1);

        curve2.AddKey(times2[26], 0);
        curve2.AddKey(times2[27], 0);
        curve2.AddKey(times2[28], 0);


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
        curve20.AddKey(times2[16], x);
        curve20.AddKey(times2[17], x);

        curve20.AddKey(times2[18], 0);
        curve20.AddKey(times2[19], 0);
        curve20.AddKey(times2[20], x);
        curve20.AddKey(times2[21], x);
        curve20.AddKey(times2[22], 0);
        curve20.AddKey(times2[23], 0);
        curve20.AddKey(times2[24], x);
        curve20.AddKey(times2[25], x);

        curve20.AddKey(times2[26], 0);
        curve20.AddKey(times2[27], 0);
        curve20.AddKey(times2[28], 0);

        // Both hi-hat curves are handed over together.
        animControl.AssignHihat(curve2, curve20);

        ///// TOM2 CURVE

        float[] times3 = new float[8]; // TOM TIME EVENTS
        // Tom 2 gets one stroke: at rest until 43.36/80 = 0.542 s, peak at 0.562 s, held to 0.612
        // s, back at rest by 0.662 s. The peak matches the right stick's down key on the tom
        // (times5[8]) and the gap in the hi-hat pattern.
        times3[0] = 0;
        times3[1] = 43.36f/ 80f;
        times3[2] = 44.96f/ 80f;
        times3[3] = 48.96f/ 80f;
        times3[4] = 52.96f/ 80f;    
        times3[5] = 120 / 80f;
        times3[6] = 1.5f * CombineBeats.totalToCombine;
        times3[7] = m - 0.02f;

        if (m != 0)
        {
            for (int t = 0; t < times3.Length - 2; t++)
            {
                times3[t] += m;
            }
            curve3.AddKey(0, 0);
            curve30.AddKey(0, 0);
            curve3.AddKey(times3[7], 0);
            curve30.AddKey(times3[7], 0);
        }
        if (CombineBeats.isCombine)
        {
            curve3.AddKey(times3[6], 0);
            curve30.AddKey(times3[6], 0);
        }

        // Keys for a single stroke bracketed by rest keys at 0 and 1.5 s. The offset and end keys
        // added above extend it when m is nonzero or beats are combined.
        curve3.AddKey(times3[0], 0);
        curve3.AddKey(times3[1], 0);
        curve3.AddKey(times3[2], 1);
        curve3.AddKey(times3[3], 1);
        curve3.AddKey(times3[4], 0);
        curve3.AddKey(times3[5], 0);


        // curve30 mirrors curve3's key times with peak x.
        curve30.AddKey(times3[0], 0);
        curve30.AddKey(times3[1], 0);
        curve30.AddKey(times3[2], x);
        curve30.AddKey(times3[3], x);
        curve30.AddKey(times3[4], 0);
        curve30.AddKey(times3[5], 0);

        animControl.AssignTom2(curve3, curve30);

        // The left stick uses 16 rotation keys. In a combined run with a nonzero offset, a 17th
        // slot holds an extra key at time 0. Combined runs also get two position keys so the stick
        // can move to where the next beat needs it.
        if (CombineBeats.isCombine)
        {
            if (m != 0)
            {
                ksRotX = new Keyframe[17];
                ksRotY = new Keyframe[17];
                ksRotZ = new Keyframe[17];
                ksRotW = new Keyframe[17];
            }
            else
            {
                ksRotX = new Keyframe[16];
                ksRotY = new Keyframe[16];
                ksRotZ = new Keyframe[16];
                ksRotW = new Keyframe[16];
            }
            ksPosX = new Keyframe[2];
            ksPosY = new Keyframe[2];
            ksPosZ = new Keyframe[2];
        }
        else
        {
            ksRotX = new Keyframe[16];
            ksRotY = new Keyframe[16];
            ksRotZ = new Keyframe[16];
            ksRotW = new Keyframe[16];
        }
        // Four strokes, one every 30/80 = 0.375 s. Each stroke runs srdl (down), srl held for 2/80
        // s, srul (up), then srdl again. The srdl keys land at 0, 0.375, 0.75 and 1.125 s, the
        // snare peaks. Slots 13 to 15 finish the pattern at 102/80, 112/80 and 120/80.
        float[] times4 = new float[18]; // LEFT STICK TIME EVENETS OF ANIMATION

        times4[0] = 0;
        times4[1] = 12 / 80f;
        times4[2] = 14 / 80f;
        times4[3] = 22 / 80f;
        times4[4] = 30 / 80f;

        times4[5] = 42 / 80f;
        times4[6] = 44 / 80f;
        times4[7] = 52 / 80f;
        times4[8] = 60 / 80f;

        times4[9] = 72 / 80f;
        times4[10] = 74 / 80f;
        times4[11] = 82 / 80f;
        times4[12] = 90 / 80f;

        times4[13] = 102 / 80f;
        times4[14] = 112 / 80f;
        times4[15] = 120 / 80f;
        times4[16] = m - 0.02f;
        times4[17] = 1.5f * CombineBeats.totalToCombine;


        // The shift loop leaves the two trailing slots, so indices 0 to 15 move by m. The extra
        // rotation key at time 0 holds the stick at srl through the earlier beat.
        if (m != 0)
        {
            for (int t = 0; t < times4.Length - 2; t++)
            {
                times4[t] += m;
            }
            ksRotX[16] = new Keyframe(0f, srl.x);
            ksRotY[16] = new Keyframe(0f, srl.y);
            ksRotZ[16] = new Keyframe(0f, srl.z);
            ksRotW[16] = new Keyframe(0f, srl.w);
        }

        // Each pose is split into four separate keyframe lists (x, y, z and w of the quaternion),
        // and each list takes the same time at the same index. Changing a time in one list and not
        // the others would make the rotation components drift apart.
        ksRotX[0] = new Keyframe(times4[0], srdl.x);
        ksRotY[0] = new Keyframe(times4[0], srdl.y);
        ksRotZ[0] = new Keyframe(times4[0], srdl.z);
        ksRotW[0] = new Keyframe(times4[0], srdl.w);
        ksRotX[1] = new Keyframe(times4[1], srl.x);
        ksRotY[1] = new Keyframe(times4[1], srl.y);
        ksRotZ[1] = new Keyframe(times4[1], srl.z);
        ksRotW[1] = new Keyframe(times4[1], srl.w);
        ksRotX[2] = new Keyframe(times4[2], srl.x);
        ksRotY[2] = new Keyframe(times4[2], srl.y);
        ksRotZ[2] = new Keyframe(times4[2], srl.z);
        ksRotW[2] = new Keyframe(times4[2], srl.w);
        ksRotX[3] = new Keyframe(times4[3], srul.x);
        ksRotY[3] = new Keyframe(times4[3], srul.y);
        ksRotZ[3] = new Keyframe(times4[3], srul.z);
        ksRotW[3] = new Keyframe(times4[3], srul.w);
        ksRotX[4] = new Keyframe(times4[4], srdl.x);
        ksRotY[4] = new Keyframe(times4[4], srdl.y);
        ksRotZ[4] = new Keyframe(times4[4], srdl.z);
        ksRotW[4] = new Keyframe(times4[4], srdl.w);

        ksRotX[5] = new Keyframe(times4[5], srl.x);
        ksRotY[5] = new Keyframe(times4[5], srl.y);
        ksRotZ[5] = new Keyframe(times4[5], srl.z);
        ksRotW[5] = new Keyframe(times4[5], srl.w);
        ksRotX[6] = new Keyframe(times4[6], srl.x);
        ksRotY[6] = new Keyframe(times4[6], srl.y);
        ksRotZ[6] = new Keyframe(times4[6], srl.z);
        ksRotW[6] = new Keyframe(times4[6], srl.w);
        ksRotX[7] = new Keyframe(times4[7], srul.x);
        ksRotY[7] = new Keyframe(times4[7], srul.y);
        ksRotZ[7] = new Keyframe(times4[7], srul.z);
        ksRotW[7] = new Keyframe(times4[7], srul.w);
        ksRotX[8] = new Keyframe(times4[8], srdl.x);
        ksRotY[8] = new Keyframe(times4[8], srdl.y);
        ksRotZ[8] = new Keyframe(times4[8], srdl.z);
        ksRotW[8] = new Keyframe(times4[8], srdl.w);

        ksRotX[9] = new Keyframe(times4[9], srl.x);
        ksRotY[9] = new Keyframe(times4[9], srl.y);
        ksRotZ[9] = new Keyframe(times4[9], srl.z);
        ksRotW[9] = new Keyframe(times4[9], srl.w);
        ksRotX[10] = new Keyframe(times4[10], srl.x);
        ksRotY[10] = new Keyframe(times4[10], srl.y);
        ksRotZ[10] = new Keyframe(times4[10], srl.z);
        ksRotW[10] = new Keyframe(times4[10], srl.w);
        ksRotX[11] = new Keyframe(times4[11], srul.x);
        ksRotY[11] = new Keyframe(times4[11], srul.y);
        ksRotZ[11] = new Keyframe(times4[11], srul.z);
        ksRotW[11] = new Keyframe(times4[11], srul.w);
        ksRotX[12] = new Keyframe(times4[12], srdl.x);
        ksRotY[12] = new Keyframe(times4[12], srdl.y);
        ksRotZ[12] = new Keyframe(times4[12], srdl.z);
        ksRotW[12] = new Keyframe(times4[12], srdl.w);

        ksRotX[13] = new Keyframe(times4[13], srl.x);
        ksRotY[13] = new Keyframe(times4[13], srl.y);
        ksRotZ[13] = new Keyframe(times4[13], srl.z);
        ksRotW[13] = new Keyframe(times4[13], srl.w);



        // Played alone, the pattern ends with an up stroke at 112/80 and a return to srdl at 1.5
        // s. In a combined run, the last two rotations and a position glide come from CombineBeats
        // so the stick finishes where the next beat starts.
        if (!CombineBeats.isCombine)
        {
            ksRotX[14] = new Keyframe(times4[14], srul.x);
            ksRotY[14] = new Keyframe(times4[14], srul.y);
            ksRotZ[14] = new Keyframe(times4[14], srul.z);
            ksRotW[14] = new Keyframe(times4[14], srul.w);
            ksRotX[15] = new Keyframe(times4[15], srdl.x);
            ksRotY[15] = new Keyframe(times4[15], srdl.y);
            ksRotZ[15] = new Keyframe(times4[15], srdl.z);
            ksRotW[15] = new Keyframe(times4[15], srdl.w);

        }
        else
        {
            // A zero offset marks the first beat of a combined run, which uses leftStickCombPOS
            // and the FinishU/FinishD pair. A later beat uses the "2" set below. The stick's
            // position moves from spl at 102/80 s to the combine position at 120/80 s, a 0.225 s
            // glide.
            if (m == 0)
            {
                ksPosX[0] = new Keyframe(times4[13], spl.x);
                ksPosY[0] = new Keyframe(times4[13], spl.y);
                ksPosZ[0] = new Keyframe(times4[13], spl.z);
                ksPosX[1] = new Keyframe(times4[15], CombineBeats.leftStickCombPOS.x);
                ksPosY[1] = new Keyframe(times4[15], CombineBeats.leftStickCombPOS.y);
                ksPosZ[1] = new Keyframe(times4[15], CombineBeats.leftStickCombPOS.z);

                ksRotX[14] = new Keyframe(times4[14], CombineBeats.leftStickCombFinishU.x);
                ksRotY[14] = new Keyframe(times4[14], CombineBeats.leftStickCombFinishU.y);
                ksRotZ[14] = new Keyframe(times4[14], CombineBeats.leftStickCombFinishU.z);
                ksRotW[14] = new Keyframe(times4[14], CombineBeats.leftStickCombFinishU.w);
                ksRotX[15] = new Keyframe(times4[15], CombineBeats.leftStickCombFinishD.x);
                ksRotY[15] = new Keyframe(times4[15], CombineBeats.leftStickCombFinishD.y);
                ksRotZ[15] = new Keyframe(times4[15], CombineBeats.leftStickCombFinishD.z);
                ksRotW[15] = new Keyframe(times4[15], CombineBeats.leftStickCombFinishD.w);
            }
            else              
            {
                // Same layout as the first-beat branch; only the CombineBeats targets differ.
                ksPosX[0] = new Keyframe(times4[13], spl.x);
                ksPosY[0] = new Keyframe(times4[13], spl.y);
                ksPosZ[0] = new Keyframe(times4[13], spl.z);
                ksPosX[1] = new Keyframe(times4[15], CombineBeats.leftStickCombPOS2.x);
                ksPosY[1] = new Keyframe(times4[15], CombineBeats.leftStickCombPOS2.y);
                ksPosZ[1] = new Keyframe(times4[15], CombineBeats.leftStickCombPOS2.z);

                ksRotX[14] = new Keyframe(times4[14], CombineBeats.leftStickCombFinishU2.x);
                ksRotY[14] = new Keyframe(times4[14], CombineBeats.leftStickCombFinishU2.y);
                ksRotZ[14] = new Keyframe(times4[14], CombineBeats.leftStickCombFinishU2.z);
                ksRotW[14] = new Keyframe(times4[14], CombineBeats.leftStickCombFinishU2.w);
                ksRotX[15] = new Keyframe(times4[15], CombineBeats.leftStickCombFinishD2.x);
                ksRotY[15] = new Keyframe(times4[15], CombineBeats.leftStickCombFinishD2.y);
                ksRotZ[15] = new Keyframe(times4[15], CombineBeats.leftStickCombFinishD2.z);
                ksRotW[15] = new Keyframe(times4[15], CombineBeats.leftStickCombFinishD2.w);
            }         


        }


        // Rotations are sent in two halves (x/y, then z/w), and positions as x/y and then z.
        // Played alone, this method does not assign ksPosX, ksPosY or ksPosZ, so these calls pass
        // whatever those arrays held before Start.
        animControl.AssignLStickP1(ksRotX, ksRotY);
        animControl.AssignLStickP2(ksRotZ, ksRotW);
        animControl.AssignLStickPOS(ksPosX, ksPosY);
        animControl.AssignLStickPOS2(ksPosZ);




        // Right-stick sizes: 17 rotation keys, or 18 in a combined run with a nonzero offset (the
        // extra slot holds a time-0 key). Position keys number 5 when played alone and 7 when
        // combined; the two extra keys carry the glide to the combine position.
        if (CombineBeats.isCombine)
        {
            if (m != 0)
            {

                ksRotX1 = new Keyframe[18];
                ksRotY1 = new Keyframe[18];
                ksRotZ1 = new Keyframe[18];
                ksRotW1 = new Keyframe[18];
            }
            else
            {

                ksRotX1 = new Keyframe[17];
                ksRotY1 = new Keyframe[17];
                ksRotZ1 = new Keyframe[17];
                ksRotW1 = new Keyframe[17];
            }
            ksPosX1 = new Keyframe[7];
            ksPosY1 = new Keyframe[7];
            ksPosZ1 = new Keyframe[7];
        }
        else
        {
            ksRotX1 = new Keyframe[17];
            ksRotY1 = new Keyframe[17];
            ksRotZ1 = new Keyframe[17];
            ksRotW1 = new Keyframe[17];
            ksPosX1 = new Keyframe[5];
            ksPosY1 = new Keyframe[5];
            ksPosZ1 = new Keyframe[5];
        }

        ///// RIGHT STICK //////

        float[] times5 = new float[23]; // RIGHT STICK TIME EVENTS OF ANIMATION

        // The right stick alternates hrdr (down) and hrur (up). Its down keys at 0, 0.187, 0.375,
        // 0.75, 0.937, 1.125 and 1.312 s match the hi-hat peaks. Between 0.375 and 0.75 s it
        // visits tom 2: hpr until 0.405, t2pr from 0.512 to 0.592, and hpr again by 0.7. It
        // rotates to t2rur at 0.482 and strikes with t2rdr at 0.562, the tom's peak.
        times5[0] = 0;
        times5[1] = 0.107f;
        times5[2] = 0.187f;
        times5[3] = 0.295f;
        times5[4] = 0.375f;
        times5[5] = 0.405f;
        times5[6] = 0.482f;
        times5[7] = 0.512f;
        times5[8] = 0.562f;
        times5[9] = 0.592f;
        times5[10] = 0.67f;
        times5[11] = 0.7f;
        times5[12] = 0.75f;
        times5[13] = 0.857f;
        times5[14] = 0.937f;
        times5[15] = 1.045f;
        times5[16] = 1.125f;
        times5[17] = 1.232f;
        times5[18] = 1.312f;
        times5[19] = 1.42f;
        times5[20] = 120f / 80f;
        times5[21] = m - 0.08f;
        times5[22] = 1.5f * CombineBeats.totalToCombine;

        // The shift loop leaves the two trailing slots. The time-0 key in slot 17 holds the stick
        // at hrr until this pattern's first key at m.
        if (m != 0)
        {
            for (int t = 0; t < times5.Length - 2; t++)
            {
                times5[t] += m;
            }
            
            ksRotX1[17] = new Keyframe(0f, hrr.x);
            ksRotY1[17] = new Keyframe(0f, hrr.y);
            ksRotZ1[17] = new Keyframe(0f, hrr.z);
            ksRotW1[17] = new Keyframe(0f, hrr.w);
        }

        // Position keys and rotation keys use separate indexes and separate times5 slots. Position
        // slot 1 uses times5[5] while rotation slot 4 uses times5[4], so renumbering one list does
        // not renumber the other.
        ksPosX1[0] = new Keyframe(times5[0], hpr.x);
        ksPosY1[0] = new Keyframe(times5[0], hpr.y);
        ksPosZ1[0] = new Keyframe(times5[0], hpr.z);
        ksRotX1[0] = new Keyframe(times5[0], hrdr.x);
        ksRotY1[0] = new Keyframe(times5[0], hrdr.y);
        ksRotZ1[0] = new Keyframe(times5[0], hrdr.z);
        ksRotW1[0] = new Keyframe(times5[0], hrdr.w);

        ksRotX1[1] = new Keyframe(times5[1], hrur.x);
        ksRotY1[1] = new Keyframe(times5[1], hrur.y);
        ksRotZ1[1] = new Keyframe(times5[1], hrur.z);
        ksRotW1[1] = new Keyframe(times5[1], hrur.w);
        ksRotX1[2] = new Keyframe(times5[2], hrdr.x);
        ksRotY1[2] = new Keyframe(times5[2], hrdr.y);
        ksRotZ1[2] = new Keyframe(times5[2], hrdr.z);
        ksRotW1[2] = new Keyframe(times5[2], hrdr.w);
        ksRotX1[3] = new Keyframe(times5[3], hrur.x);
        ksRotY1[3] = new Keyframe(times5[3], hrur.y);
        ksRotZ1[3] = new Keyframe(times5[3], hrur.z);
        ksRotW1[3] = new Keyframe(times5[3], hrur.w);

        // The stick stays at hpr until 0.405 s, 0.03 s after the hi-hat stroke at 0.375 s, before
        // it starts moving toward the tom.
        ksPosX1[1] = new Keyframe(times5[5], hpr.x);
        ksPosY1[1] = new Keyframe(times5[5], hpr.y);
        ksPosZ1[1] = new Keyframe(times5[5], hpr.z);
        ksRotX1[4] = new Keyframe(times5[4], hrdr.x);
        ksRotY1[4] = new Keyframe(times5[4], hrdr.y);
        ksRotZ1[4] = new Keyframe(times5[4], hrdr.z);
        ksRotW1[4] = new Keyframe(times5[4], hrdr.w);
        ksRotX1[5] = new Keyframe(times5[6], t2rur.x);
        ksRotY1[5] = new Keyframe(times5[6], t2rur.y);
        ksRotZ1[5] = new Keyframe(times5[6], t2rur.z);
        ksRotW1[5] = new Keyframe(times5[6], t2rur.w);
        // The two t2pr keys (0.512 and 0.592 s) hold the stick over the tom on both sides of the
        // 0.562 s strike. The stick then returns to hpr at 0.7 s, in time for the hi-hat down key
        // at 0.75 s.
        ksPosX1[2] = new Keyframe(times5[7], t2pr.x);
        ksPosY1[2] = new Keyframe(times5[7], t2pr.y);
        ksPosZ1[2] = new Keyframe(times5[7], t2pr.z);

        ksPosX1[3] = new Keyframe(times5[9], t2pr.x);
        ksPosY1[3] = new Keyframe(times5[9], t2pr.y);
        ksPosZ1[3] = new Keyframe(times5[9], t2pr.z);
        ksRotX1[6] = new Keyframe(times5[8], t2rdr.x);
        ksRotY1[6] = new Keyframe(times5[8], t2rdr.y);
        ksRotZ1[6] = new Keyframe(times5[8], t2rdr.z);
        ksRotW1[6] = new Keyframe(times5[8], t2rdr.w);
        ksRotX1[7] = new Keyframe(times5[10], hrur.x);
        ksRotY1[7] = new Keyframe(times5[10], hrur.y);
        ksRotZ1[7] = new Keyframe(times5[10], hrur.z);
        ksRotW1[7] = new Keyframe(times5[10], hrur.w);

        ksPosX1[4] = new Keyframe(times5[11], hpr.x);
        ksPosY1[4] = new Keyframe(times5[11], hpr.y);
        ksPosZ1[4] = new Keyframe(times5[11], hpr.z);
        ksRotX1[8] = new Keyframe(times5[12], hrdr.x);
        ksRotY1[8] = new Keyframe(times5[12], hrdr.y);
        ksRotZ1[8] = new Keyframe(times5[12], hrdr.z);
        ksRotW1[8] = new Keyframe(times5[12], hrdr.w);
        ksRotX1[9] = new Keyframe(times5[13], hrur.x);
        ksRotY1[9] = new Keyframe(times5[13], hrur.y);
        ksRotZ1[9] = new Keyframe(times5[13], hrur.z);
        ksRotW1[9] = new Keyframe(times5[13], hrur.w);
        ksRotX1[10] = new Keyframe(times5[14], hrdr.x);
        ksRotY1[10] = new Keyframe(times5[14], hrdr.y);
        ksRotZ1[10] = new Keyframe(times5[14], hrdr.z);
        ksRotW1[10] = new Keyframe(times5[14], hrdr.w);
        ksRotX1[11] = new Keyframe(times5[15], hrur.x);
        ksRotY1[11] = new Keyframe(times5[15], hrur.y);
        ksRotZ1[11] = new Keyframe(times5[15], hrur.z);
        ksRotW1[11] = new Keyframe(times5[15], hrur.w);
        ksRotX1[12] = new Keyframe(times5[16], hrdr.x);
        ksRotY1[12] = new Keyframe(times5[16], hrdr.y);
        ksRotZ1[12] = new Keyframe(times5[16], hrdr.z);
        ksRotW1[12] = new Keyframe(times5[16], hrdr.w);
        ksRotX1[13] = new Keyframe(times5[17], hrur.x);
        ksRotY1[13] = new Keyframe(times5[17], hrur.y);
        ksRotZ1[13] = new Keyframe(times5[17], hrur.z);
        ksRotW1[13] = new Keyframe(times5[17], hrur.w);
        ksRotX1[14] = new Keyframe(times5[18], hrdr.x);
        ksRotY1[14] = new Keyframe(times5[18], hrdr.y);
        ksRotZ1[14] = new Keyframe(times5[18], hrdr.z);
        ksRotW1[14] = new Keyframe(times5[18], hrdr.w);
        // Played alone, the pattern ends up at 1.42 s and down at 1.5 s. When combined, the stick
        // holds hpr until 1.312 s and then glides to a CombineBeats position by 1.5 s, with end
        // rotations taken from the matching finish pair.
        if (!CombineBeats.isCombine)
        {
            ksRotX1[15] = new Keyframe(times5[19], hrur.x);
            ksRotY1[15] = new Keyframe(times5[19], hrur.y);
            ksRotZ1[15] = new Keyframe(times5[19], hrur.z);
            ksRotW1[15] = new Keyframe(times5[19], hrur.w);
            ksRotX1[16] = new Keyframe(times5[20], hrdr.x);
            ksRotY1[16] = new Keyframe(times5[20], hrdr.y);
            ksRotZ1[16] = new Keyframe(times5[20], hrdr.z);
            ksRotW1[16] = new Keyframe(times5[20], hrdr.w);
        }
        else
        {
            // A zero offset selects the first-beat targets (rightStickCombPOS, FinishU, FinishD).
            // A later beat takes the "2" targets.
            if (m == 0)
            {
                ksPosX1[5] = new Keyframe(times5[18], hpr.x);
                ksPosY1[5] = new Keyframe(times5[18], hpr.y);
                ksPosZ1[5] = new Keyframe(times5[18], hpr.z);
                ksPosX1[6] = new Keyframe(times5[20], CombineBeats.rightStickCombPOS.x);
                ksPosY1[6] = new Keyframe(times5[20], CombineBeats.rightStickCombPOS.y);
                ksPosZ1[6] = new Keyframe(times5[20], CombineBeats.rightStickCombPOS.z);


                ksRotX1[15] = new Keyframe(times5[19], CombineBeats.rightStickCombFinishU.x);
                ksRotY1[15] = new Keyframe(times5[19], CombineBeats.rightStickCombFinishU.y);
                ksRotZ1[15] = new Keyframe(times5[19], CombineBeats.rightStickCombFinishU.z);
                ksRotW1[15] = new Keyframe(times5[19], CombineBeats.rightStickCombFinishU.w);
                ksRotX1[16] = new Keyframe(times5[20], CombineBeats.rightStickCombFinishD.x);
                ksRotY1[16] = new Keyframe(times5[20], CombineBeats.rightStickCombFinishD.y);
                ksRotZ1[16] = new Keyframe(times5[20], CombineBeats.rightStickCombFinishD.z);
                ksRotW1[16] = new Keyframe(times5[20], CombineBeats.rightStickCombFinishD.w);
            }
            else
            {
                ksPosX1[5] = new Keyframe(times5[18], hpr.x);
                ksPosY1[5] = new Keyframe(times5[18], hpr.y);
                ksPosZ1[5] = new Keyframe(times5[18], hpr.z);
                ksPosX1[6] = new Keyframe(times5[20], CombineBeats.rightStickCombPOS2.x);
                ksPosY1[6] = new Keyframe(times5[20], CombineBeats.rightStickCombPOS2.y);
                ksPosZ1[6] = new Keyframe(times5[20], CombineBeats.rightStickCombPOS2.z);


                ksRotX1[15] = new Keyframe(times5[19], CombineBeats.rightStickCombFinishU2.x);
                ksRotY1[15] = new Keyframe(times5[19], CombineBeats.rightStickCombFinishU2.y);
                ksRotZ1[15] = new Keyframe(times5[19], CombineBeats.rightStickCombFinishU2.z);
                ksRotW1[15] = new Keyframe(times5[19], CombineBeats.rightStickCombFinishU2.w);
                ksRotX1[16] = new Keyframe(times5[20], CombineBeats.rightStickCombFinishD2.x);
                ksRotY1[16] = new Keyframe(times5[20], CombineBeats.rightStickCombFinishD2.y);
                ksRotZ1[16] = new Keyframe(times5[20], CombineBeats.rightStickCombFinishD2.z);
                ksRotW1[16] = new Keyframe(times5[20], CombineBeats.rightStickCombFinishD2.w);
            }
            
        }
        // Same split as the left stick, but here the position arrays are always rebuilt, with 5
        // keys when played alone and 7 when combined.
        animControl.AssignRStickP1(ksRotX1, ksRotY1);
        animControl.AssignRStickP2(ksRotZ1, ksRotW1);
        animControl.AssignRStickPOS(ksPosX1, ksPosY1);
        animControl.AssignRStickPOS2(ksPosZ1);



        /////// END OF R STICK //////




        /////// RIGHT PEDAL ////// AFTER ANIMATION IS COMPLETED THE VALUE IS SENT TO THE "AnimationControl.cs" SCRIPT
        ///// JUST LIKE THE LEFT STICK, THESE ANIMATIONS ARE THE ANIMATION OF THE KICK DRUM PEDAL, AND NOTHING MORE

        if (CombineBeats.isCombine)
        {
            // Both branches allocate 18 slots, so this array size does not depend on isCombine.
            ksRotX2 = new Keyframe[18]; //<<<<=== NOTE THIS IF STATEMENT SETS THE ARRAY SIZE
            ksRotY2 = new Keyframe[18];
            ksRotZ2 = new Keyframe[18];
            ksRotW2 = new Keyframe[18];
        }
        else
        {
            ksRotX2 = new Keyframe[18];
            ksRotY2 = new Keyframe[18];
            ksRotZ2 = new Keyframe[18];
            ksRotW2 = new Keyframe[18];
        }
        float[] times6 = new float[19]; // RIGHT PEDAL TIME EVENTS OF ANIMATION

        // The right pedal presses at 22.48, 37.44, 60, 74.96 and 97.44/80 (= 1.218 s), five of the
        // eight kick hits Full schedules. Each press goes RPU, then RPD at the hit, then RPU
        // again. For example, up at 16.88, down at 22.48 and up at 28.08, so 0.07 s down and 0.07
        // s back. Slot 17, at 1.5 s, is decided by kdR.
        times6[0] = 0;
        times6[1] = 16.88f / 80f;
        times6[2] = 22.48f / 80f;
        times6[3] = 28.08f / 80f;
        times6[4] = 33.44f / 80f;
        times6[5] = 37.44f / 80f;
        times6[6] = 43.04f / 80f;
        times6[7] = 56 / 80f;
        times6[8] = 60 / 80f;
        times6[9] = 65.6f / 80f;
        times6[10] = 70.96f / 80f;
        times6[11] = 74.96f / 80f;
        times6[12] = 80.56f / 80f;
        times6[13] = 1.168f;
        times6[14] = 1.218f;
        times6[15] = 1.288f;
        times6[16] = 1.45f;
        times6[17] = 1.5f;
        times6[18] = m * CombineBeats.totalToCombine;

        // This loop runs to Length − 1, so it also shifts slot 17, which becomes m + 1.5. Only
        // slot 18 stays unshifted. Unlike the sticks, the pedal gets no extra key at time 0 here.
        if (m != 0)
        {
            for (int t = 0; t < times6.Length - 1; t++)
            {
                times6[t] += m;
            }
        }



        // Each press is an up key, a down key and an up key. The up keys at both ends of a gap
        // (for example slots 3 and 4) keep the pedal at rest between presses instead of drifting.
        ksRotX2[0] = new Keyframe(times6[0], RPU.x);
        ksRotY2[0] = new Keyframe(times6[0], RPU.y);
        ksRotZ2[0] = new Keyframe(times6[0], RPU.z);
        ksRotW2[0] = new Keyframe(times6[0], RPU.w);

        ksRotX2[1] = new Keyframe(times6[1], RPU.x);
        ksRotY2[1] = new Keyframe(times6[1], RPU.y);
        ksRotZ2[1] = new Keyframe(times6[1], RPU.z);
        ksRotW2[1] = new Keyframe(times6[1], RPU.w);
        ksRotX2[2] = new Keyframe(times6[2], RPD.x);
        ksRotY2[2] = new Keyframe(times6[2], RPD.y);
        ksRotZ2[2] = new Keyframe(times6[2], RPD.z);
        ksRotW2[2] = new Keyframe(times6[2], RPD.w);
        ksRotX2[3] = new Keyframe(times6[3], RPU.x);
        ksRotY2[3] = new Keyframe(times6[3], RPU.y);
        ksRotZ2[3] = new Keyframe(times6[3], RPU.z);
        ksRotW2[3] = new Keyframe(times6[3], RPU.w);
        ksRotX2[4] = new Keyframe(times6[4], RPU.x);
        ksRotY2[4] = new Keyframe(times6[4], RPU.y);
        ksRotZ2[4] = new Keyframe(times6[4], RPU.z);
        ksRotW2[4] = new Keyframe(times6[4], RPU.w);
        ksRotX2[5] = new Keyframe(times6[5], RPD.x);
        ksRotY2[5] = new Keyframe(times6[5], RPD.y);
        ksRotZ2[5] = new Keyframe(times6[5], RPD.z);
        ksRotW2[5] = new Keyframe(times6[5], RPD.w);
        ksRotX2[6] = new Keyframe(times6[6], RPU.x);
        ksRotY2[6] = new Keyframe(times6[6], RPU.y);
        ksRotZ2[6] = new Keyframe(times6[6], RPU.z);
        ksRotW2[6] = new Keyframe(times6[6], RPU.w);

        ksRotX2[7] = new Keyframe(times6[7], RPU.x);
        ksRotY2[7] = new Keyframe(times6[7], RPU.y);
        ksRotZ2[7] = new Keyframe(times6[7], RPU.z);
        ksRotW2[7] = new Keyframe(times6[7], RPU.w);
        ksRotX2[8] = new Keyframe(times6[8], RPD.x);
        ksRotY2[8] = new Keyframe(times6[8], RPD.y);
        ksRotZ2[8] = new Keyframe(times6[8], RPD.z);
        ksRotW2[8] = new Keyframe(times6[8], RPD.w);
        ksRotX2[9] = new Keyframe(times6[9], RPU.x);
        ksRotY2[9] = new Keyframe(times6[9], RPU.y);
        ksRotZ2[9] = new Keyframe(times6[9], RPU.z);
        ksRotW2[9] = new Keyframe(times6[9], RPU.w);
        ksRotX2[10] = new Keyframe(times6[10], RPU.x);
        ksRotY2[10] = new Keyframe(times6[10], RPU.y);
        ksRotZ2[10] = new Keyframe(times6[10], RPU.z);
        ksRotW2[10] = new Keyframe(times6[10], RPU.w);
        ksRotX2[11] = new Keyframe(times6[11], RPD.x);
        ksRotY2[11] = new Keyframe(times6[11], RPD.y);
        ksRotZ2[11] = new Keyframe(times6[11], RPD.z);
        ksRotW2[11] = new Keyframe(times6[11], RPD.w);
        ksRotX2[12] = new Keyframe(times6[12], RPU.x);
        ksRotY2[12] = new Keyframe(times6[12], RPU.y);
        ksRotZ2[12] = new Keyframe(times6[12], RPU.z);
        ksRotW2[12] = new Keyframe(times6[12], RPU.w);

        ksRotX2[13] = new Keyframe(times6[13], RPU.x);
        ksRotY2[13] = new Keyframe(times6[13], RPU.y);
        ksRotZ2[13] = new Keyframe(times6[13], RPU.z);
        ksRotW2[13] = new Keyframe(times6[13], RPU.w);
        ksRotX2[14] = new Keyframe(times6[14], RPD.x);
        ksRotY2[14] = new Keyframe(times6[14], RPD.y);
        ksRotZ2[14] = new Keyframe(times6[14], RPD.z);
        ksRotW2[14] = new Keyframe(times6[14], RPD.w);
        ksRotX2[15] = new Keyframe(times6[15], RPU.x);
        ksRotY2[15] = new Keyframe(times6[15], RPU.y);
        ksRotZ2[15] = new Keyframe(times6[15], RPU.z);
        ksRotW2[15] = new Keyframe(times6[15], RPU.w);

        ksRotX2[16] = new Keyframe(times6[16], RPU.x);
        ksRotY2[16] = new Keyframe(times6[16], RPU.y);
        ksRotZ2[16] = new Keyframe(times6[16], RPU.z);
        ksRotW2[16] = new Keyframe(times6[16], RPU.w);
        // In a combined run, kdR decides whether the pattern ends with the pedal pressed (RPD) or
        // at rest.
        if (CombineBeats.kdR == true)          // WHEN COMBINED, BOTH "BAND BEATS" ARE MERGED INTO ONE BEAT, THIS DETERMINES IF THIS THE PEDAL IS UP
        {                                     // OR SWITCH TO THE RIGHT PEDAL
            ksRotX2[17] = new Keyframe(times6[17], RPD.x);
            ksRotY2[17] = new Keyframe(times6[17], RPD.y);
            ksRotZ2[17] = new Keyframe(times6[17], RPD.z);
            ksRotW2[17] = new Keyframe(times6[17], RPD.w);
        }
        else
        {
           ksRotX2[17] = new Keyframe(times6[17], RPU.x);
           ksRotY2[17] = new Keyframe(times6[17], RPU.y);
           ksRotZ2[17] = new Keyframe(times6[17], RPU.z);
           ksRotW2[17] = new Keyframe(times6[17], RPU.w);
        }




        // Played alone, this overrides slot 17 back to RPU whatever kdR holds, so kdR only affects
        // combined runs.
        if (!(CombineBeats.isCombine))
        {
            ksRotX2[17] = new Keyframe(times6[17], RPU.x);
            ksRotY2[17] = new Keyframe(times6[17], RPU.y);
            ksRotZ2[17] = new Keyframe(times6[17], RPU.z);
            ksRotW2[17] = new Keyframe(times6[17], RPU.w);


        }


        // Right-pedal rotations go out as two halves, x/y then z/w.
        animControl.AssignKickRP1(ksRotX2, ksRotY2);
        animControl.AssignKickRP2(ksRotZ2, ksRotW2);


        /////// RIGHT BEATER //////



        if (CombineBeats.isCombine)
        {
            ksRotX3 = new Keyframe[18]; //<<<<=== NOTE THIS IF STATEMENT SETS THE ARRAY SIZE
            ksRotY3 = new Keyframe[18];
            ksRotZ3 = new Keyframe[18];
            ksRotW3 = new Keyframe[18];
        }
        else
        {
            ksRotX3 = new Keyframe[18];
            ksRotY3 = new Keyframe[18];
            ksRotZ3 = new Keyframe[18];
            ksRotW3 = new Keyframe[18];
        }



        // The beater reuses times6, which is already shifted by m, so every beater key lines up
        // with the pedal key at the same index: RBD wherever the pedal has RPD. Shifting times6
        // again here would put the beater out of step.
        ksRotX3[0] = new Keyframe(times6[0], RBU.x);
        ksRotY3[0] = new Keyframe(times6[0], RBU.y);
        ksRotZ3[0] = new Keyframe(times6[0], RBU.z);
        ksRotW3[0] = new Keyframe(times6[0], RBU.w);

        ksRotX3[1] = new Keyframe(times6[1], RBU.x);
        ksRotY3[1] = new Keyframe(times6[1], RBU.y);
        ksRotZ3[1] = new Keyframe(times6[1], RBU.z);
        ksRotW3[1] = new Keyframe(times6[1], RBU.w);
        ksRotX3[2] = new Keyframe(times6[2], RBD.x);
        ksRotY3[2] = new Keyframe(times6[2], RBD.y);
        ksRotZ3[2] = new Keyframe(times6[2], RBD.z);
        ksRotW3[2] = new Keyframe(times6[2], RBD.w);
        ksRotX3[3] = new Keyframe(times6[3], RBU.x);
        ksRotY3[3] = new Keyframe(times6[3], RBU.y);
        ksRotZ3[3] = new Keyframe(times6[3], RBU.z);
        ksRotW3[3] = new Keyframe(times6[3], RBU.w);
        ksRotX3[4] = new Keyframe(times6[4], RBU.x);
        ksRotY3[4] = new Keyframe(times6[4], RBU.y);
        ksRotZ3[4] = new Keyframe(times6[4], RBU.z);
        ksRotW3[4] = new Keyframe(times6[4], RBU.w);
        ksRotX3[5] = new Keyframe(times6[5], RBD.x);
        ksRotY3[5] = new Keyframe(times6[5], RBD.y);
        ksRotZ3[5] = new Keyframe(times6[5], RBD.z);
        ksRotW3[5] = new Keyframe(times6[5], RBD.w);
        ksRotX3[6] = new Keyframe(times6[6], RBU.x);
        ksRotY3[6] = new Keyframe(times6[6], RBU.y);
        ksRotZ3[6] = new Keyframe(times6[6], RBU.z);
        ksRotW3[6] = new Keyframe(times6[6], RBU.w);
        ksRotX3[7] = new Keyframe(times6[7], RBU.x);
        ksRotY3[7] = new Keyframe(times6[7], RBU.y);
        ksRotZ3[7] = new Keyframe(times6[7], RBU.z);
        ksRotW3[7] = new Keyframe(times6[7], RBU.w);
        ksRotX3[8] = new Keyframe(times6[8], RBD.x);
        ksRotY3[8] = new Keyframe(times6[8], RBD.y);
        ksRotZ3[8] = new Keyframe(times6[8], RBD.z);
        ksRotW3[8] = new Keyframe(times6[8], RBD.w);        
        ksRotX3[9] = new Keyframe(times6[9], RBU.x);
        ksRotY3[9] = new Keyframe(times6[9], RBU.y);
        ksRotZ3[9] = new Keyframe(times6[9], RBU.z);
        ksRotW3[9] = new Keyframe(times6[9], RBU.w);        
        ksRotX3[10] = new Keyframe(times6[10], RBU.x);
        ksRotY3[10] = new Keyframe(times6[10], RBU.y);
        ksRotZ3[10] = new Keyframe(times6[10], RBU.z);
        ksRotW3[10] = new Keyframe(times6[10], RBU.w);
        ksRotX3[11] = new Keyframe(times6[11], RBD.x);
        ksRotY3[11] = new Keyframe(times6[11], RBD.y);
        ksRotZ3[11] = new Keyframe(times6[11], RBD.z);
        ksRotW3[11] = new Keyframe(times6[11], RBD.w);
        ksRotX3[12] = new Keyframe(times6[12], RBU.x);
        ksRotY3[12] = new Keyframe(times6[12], RBU.y);
        ksRotZ3[12] = new Keyframe(times6[12], RBU.z);
        ksRotW3[12] = new Keyframe(times6[12], RBU.w);

        ksRotX3[13] = new Keyframe(times6[13], RBU.x);
        ksRotY3[13] = new Keyframe(times6[13], RBU.y);
        ksRotZ3[13] = new Keyframe(times6[13], RBU.z);
        ksRotW3[13] = new Keyframe(times6[13], RBU.w);
        ksRotX3[14] = new Keyframe(times6[14], RBD.x);
        ksRotY3[14] = new Keyframe(times6[14], RBD.y);
        ksRotZ3[14] = new Keyframe(times6[14], RBD.z);
        ksRotW3[14] = new Keyframe(times6[14], RBD.w);
        ksRotX3[15] = new Keyframe(times6[15], RBU.x);
        ksRotY3[15] = new Keyframe(times6[15], RBU.y);
        ksRotZ3[15] = new Keyframe(times6[15], RBU.z);
        ksRotW3[15] = new Keyframe(times6[15], RBU.w);

        ksRotX3[16] = new Keyframe(times6[16], RBU.x);
        ksRotY3[16] = new Keyframe(times6[16], RBU.y);
        ksRotZ3[16] = new Keyframe(times6[16], RBU.z);
        ksRotW3[16] = new Keyframe(times6[16], RBU.w);
        // kdR chooses the beater's end pose in step with the pedal's.
        if (CombineBeats.kdR == true)
        {
            ksRotX3[17] = new Keyframe(times6[17], RBD.x);
            ksRotY3[17] = new Keyframe(times6[17], RBD.y);
            ksRotZ3[17] = new Keyframe(times6[17], RBD.z);
            ksRotW3[17] = new Keyframe(times6[17], RBD.w);
        }
        else
        {
            ksRotX3[17] = new Keyframe(times6[17], RBU.x);
            ksRotY3[17] = new Keyframe(times6[17], RBU.y);
            ksRotZ3[17] = new Keyframe(times6[17], RBU.z);
            ksRotW3[17] = new Keyframe(times6[17], RBU.w);
        }




        // The same standalone override as the pedal: kdR matters here only in a combined run.
        if (!(CombineBeats.isCombine))
        {
            ksRotX3[17] = new Keyframe(times6[17], RBU.x);
            ksRotY3[17] = new Keyframe(times6[17], RBU.y);
            ksRotZ3[17] = new Keyframe(times6[17], RBU.z);
            ksRotW3[17] = new Keyframe(times6[17], RBU.w);
        }


        animControl.AssignKickRB1(ksRotX3, ksRotY3);
        animControl.AssignKickRB2(ksRotZ3, ksRotW3);

        /////// LEFT PEDAL

        if (CombineBeats.isCombine)
        {
            // The left pedal and beater use 12 keys, plus a 13th slot when combining.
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
        float[] times5b = new float[13];

        // The left pedal presses at 0.843, 1.031 and 1.312 s, that is 67.44, 82.48 and 104.96 /80.
        // These are the three kick hits Full plays at 0.6 volume, so the two pedals split the
        // eight kicks between them. Each press is up 0.05 s before, down at the hit, and up 0.07 s
        // after, for example 0.793, 0.843 and 0.913.
        times5b[0] = 0;
        times5b[1] = 0.793f;
        times5b[2] = 0.843f;
        times5b[3] = 0.913f;
        times5b[4] = 0.981f;
        times5b[5] = 1.031f;
        times5b[6] = 1.101f;
        times5b[7] = 1.262f;
        times5b[8] = 1.312f;
        times5b[9] = 1.382f;
        times5b[10] = 1.452f;
        times5b[11] = 120f / 80f;
        // Skipped by the shift loop below, which runs to Length − 1. When m is 0 this value is
        // also 0.
        times5b[12] = m * CombineBeats.totalToCombine;


        // Slots 0 to 11 move by m. Slot 12 holds LPU at time 0 so the pedal rests through the
        // earlier beat.
        if (m != 0)
        {
            for (int t = 0; t < times5b.Length - 1; t++)
            {
                times5b[t] += m;
            }
            ksRotX4[12] = new Keyframe(0f, LPU.x);
            ksRotY4[12] = new Keyframe(0f, LPU.y);
            ksRotZ4[12] = new Keyframe(0f, LPU.z);
            ksRotW4[12] = new Keyframe(0f, LPU.w);
        }
        // On the first beat of a combined run, slot 12 gets times5b[12]. That is 0 when m is 0, so
        // it repeats the LPU rest pose at the same time as slot 0.
        if (CombineBeats.isCombine && m == 0)
        {

            ksRotX4[12] = new Keyframe(times5b[12], LPU.x);
            ksRotY4[12] = new Keyframe(times5b[12], LPU.y);
            ksRotZ4[12] = new Keyframe(times5b[12], LPU.z);
            ksRotW4[12] = new Keyframe(times5b[12], LPU.w);
        }


        // The press keys follow the same up/down/up pattern as the right pedal, with rest keys
        // bridging the gaps.
        ksRotX4[0] = new Keyframe(times5b[0], LPU.x);
        ksRotY4[0] = new Keyframe(times5b[0], LPU.y);
        ksRotZ4[0] = new Keyframe(times5b[0], LPU.z);
        ksRotW4[0] = new Keyframe(times5b[0], LPU.w);

        ksRotX4[1] = new Keyframe(times5b[1], LPU.x);
        ksRotY4[1] = new Keyframe(times5b[1], LPU.y);
        ksRotZ4[1] = new Keyframe(times5b[1], LPU.z);
        ksRotW4[1] = new Keyframe(times5b[1], LPU.w);
        ksRotX4[2] = new Keyframe(times5b[2], LPD.x);
        ksRotY4[2] = new Keyframe(times5b[2], LPD.y);
        ksRotZ4[2] = new Keyframe(times5b[2], LPD.z);
        ksRotW4[2] = new Keyframe(times5b[2], LPD.w);
        ksRotX4[3] = new Keyframe(times5b[3], LPU.x);
        ksRotY4[3] = new Keyframe(times5b[3], LPU.y);
        ksRotZ4[3] = new Keyframe(times5b[3], LPU.z);
        ksRotW4[3] = new Keyframe(times5b[3], LPU.w);

        ksRotX4[4] = new Keyframe(times5b[4], LPU.x);
        ksRotY4[4] = new Keyframe(times5b[4], LPU.y);
        ksRotZ4[4] = new Keyframe(times5b[4], LPU.z);
        ksRotW4[4] = new Keyframe(times5b[4], LPU.w);
        ksRotX4[5] = new Keyframe(times5b[5], LPD.x);
        ksRotY4[5] = new Keyframe(times5b[5], LPD.y);
        ksRotZ4[5] = new Keyframe(times5b[5], LPD.z);
        ksRotW4[5] = new Keyframe(times5b[5], LPD.w);
        ksRotX4[6] = new Keyframe(times5b[6], LPU.x);
        ksRotY4[6] = new Keyframe(times5b[6], LPU.y);
        ksRotZ4[6] = new Keyframe(times5b[6], LPU.z);
        ksRotW4[6] = new Keyframe(times5b[6], LPU.w);

        ksRotX4[7] = new Keyframe(times5b[7], LPU.x);
        ksRotY4[7] = new Keyframe(times5b[7], LPU.y);
        ksRotZ4[7] = new Keyframe(times5b[7], LPU.z);
        ksRotW4[7] = new Keyframe(times5b[7], LPU.w);
        ksRotX4[8] = new Keyframe(times5b[8], LPD.x);
        ksRotY4[8] = new Keyframe(times5b[8], LPD.y);
        ksRotZ4[8] = new Keyframe(times5b[8], LPD.z);
        ksRotW4[8] = new Keyframe(times5b[8], LPD.w);
        ksRotX4[9] = new Keyframe(times5b[9], LPU.x);
        ksRotY4[9] = new Keyframe(times5b[9], LPU.y);
        ksRotZ4[9] = new Keyframe(times5b[9], LPU.z);
        ksRotW4[9] = new Keyframe(times5b[9], LPU.w);
        ksRotX4[10] = new Keyframe(times5b[10], LPU.x);
        ksRotY4[10] = new Keyframe(times5b[10], LPU.y);
        ksRotZ4[10] = new Keyframe(times5b[10], LPU.z);
        ksRotW4[10] = new Keyframe(times5b[10], LPU.w);
        // kdL chooses the end pose at 1.5 s. Unlike kdR, no standalone override follows, so kdL
        // applies whether or not beats are combined.
        if (CombineBeats.kdL == true)
        {
            ksRotX4[11] = new Keyframe(times5b[11], LPD.x);
            ksRotY4[11] = new Keyframe(times5b[11], LPD.y);
            ksRotZ4[11] = new Keyframe(times5b[11], LPD.z);
            ksRotW4[11] = new Keyframe(times5b[11], LPD.w);
        }
        else
        {
            ksRotX4[11] = new Keyframe(times5b[11], LPU.x);
            ksRotY4[11] = new Keyframe(times5b[11], LPU.y);
            ksRotZ4[11] = new Keyframe(times5b[11], LPU.z);
            ksRotW4[11] = new Keyframe(times5b[11], LPU.w);
        }


        // Left-pedal rotations go out in the same two halves as the right pedal.
        animControl.AssignKickLP1(ksRotX4, ksRotY4);
        animControl.AssignKickLP2(ksRotZ4, ksRotW4);

        /////// LEFT BEATER

        if (CombineBeats.isCombine)
        {
            // Sizes match the left pedal's arrays, 13 when combining and 12 otherwise, so each
            // beater key pairs with a pedal key.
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
        // The beater reuses times5b, already shifted for the pedal. The slot-12 rules mirror the
        // pedal's, with LBU in place of LPU.
        if (m != 0)
        {

            ksRotX5[12] = new Keyframe(0f, LBU.x);
            ksRotY5[12] = new Keyframe(0f, LBU.y);
            ksRotZ5[12] = new Keyframe(0f, LBU.z);
            ksRotW5[12] = new Keyframe(0f, LBU.w);
        }
        if (CombineBeats.isCombine && m == 0)
        {        
            ksRotX5[12] = new Keyframe(times5b[12], LBU.x);
            ksRotY5[12] = new Keyframe(times5b[12], LBU.y);
            ksRotZ5[12] = new Keyframe(times5b[12], LBU.z);
            ksRotW5[12] = new Keyframe(times5b[12], LBU.w);
        }

        // LBD appears at exactly the indices where the pedal has LPD.
        ksRotX5[0] = new Keyframe(times5b[0], LBU.x);
        ksRotY5[0] = new Keyframe(times5b[0], LBU.y);
        ksRotZ5[0] = new Keyframe(times5b[0], LBU.z);
        ksRotW5[0] = new Keyframe(times5b[0], LBU.w);

        ksRotX5[1] = new Keyframe(times5b[1], LBU.x);
        ksRotY5[1] = new Keyframe(times5b[1], LBU.y);
        ksRotZ5[1] = new Keyframe(times5b[1], LBU.z);
        ksRotW5[1] = new Keyframe(times5b[1], LBU.w);
        ksRotX5[2] = new Keyframe(times5b[2], LBD.x);
        ksRotY5[2] = new Keyframe(times5b[2], LBD.y);
        ksRotZ5[2] = new Keyframe(times5b[2], LBD.z);
        ksRotW5[2] = new Keyframe(times5b[2], LBD.w);
        ksRotX5[3] = new Keyframe(times5b[3], LBU.x);
        ksRotY5[3] = new Keyframe(times5b[3], LBU.y);
        ksRotZ5[3] = new Keyframe(times5b[3], LBU.z);
        ksRotW5[3] = new Keyframe(times5b[3], LBU.w);

        ksRotX5[4] = new Keyframe(times5b[4], LBU.x);
        ksRotY5[4] = new Keyframe(times5b[4], LBU.y);
        ksRotZ5[4] = new Keyframe(times5b[4], LBU.z);
        ksRotW5[4] = new Keyframe(times5b[4], LBU.w);
        ksRotX5[5] = new Keyframe(times5b[5], LBD.x);
        ksRotY5[5] = new Keyframe(times5b[5], LBD.y);
        ksRotZ5[5] = new Keyframe(times5b[5], LBD.z);
        ksRotW5[5] = new Keyframe(times5b[5], LBD.w);
        ksRotX5[6] = new Keyframe(times5b[6], LBU.x);
        ksRotY5[6] = new Keyframe(times5b[6], LBU.y);
        ksRotZ5[6] = new Keyframe(times5b[6], LBU.z);
        ksRotW5[6] = new Keyframe(times5b[6], LBU.w);

        ksRotX5[7] = new Keyframe(times5b[7], LBU.x);
        ksRotY5[7] = new Keyframe(times5b[7], LBU.y);
        ksRotZ5[7] = new Keyframe(times5b[7], LBU.z);
        ksRotW5[7] = new Keyframe(times5b[7], LBU.w);
        ksRotX5[8] = new Keyframe(times5b[8], LBD.x);
        ksRotY5[8] = new Keyframe(times5b[8], LBD.y);
        ksRotZ5[8] = new Keyframe(times5b[8], LBD.z);
        ksRotW5[8] = new Keyframe(times5b[8], LBD.w);
        ksRotX5[9] = new Keyframe(times5b[9], LBU.x);
        ksRotY5[9] = new Keyframe(times5b[9], LBU.y);
        ksRotZ5[9] = new Keyframe(times5b[9], LBU.z);
        ksRotW5[9] = new Keyframe(times5b[9], LBU.w);
        ksRotX5[10] = new Keyframe(times5b[10], LBU.x);
        ksRotY5[10] = new Keyframe(times5b[10], LBU.y);
        ksRotZ5[10] = new Keyframe(times5b[10], LBU.z);
        ksRotW5[10] = new Keyframe(times5b[10], LBU.w);
        // The same kdL choice as the pedal, so the beater ends pressed or at rest together with
        // it.
        if (CombineBeats.kdL == true)
        {
            ksRotX5[11] = new Keyframe(times5b[11], LBD.x);
            ksRotY5[11] = new Keyframe(times5b[11], LBD.y);
            ksRotZ5[11] = new Keyframe(times5b[11], LBD.z);
            ksRotW5[11] = new Keyframe(times5b[11], LBD.w);
        }
        else
        {
            ksRotX5[11] = new Keyframe(times5b[11], LBU.x);
            ksRotY5[11] = new Keyframe(times5b[11], LBU.y);
            ksRotZ5[11] = new Keyframe(times5b[11], LBU.z);
            ksRotW5[11] = new Keyframe(times5b[11], LBU.w);
        }


        animControl.AssignKickLB1(ksRotX5, ksRotY5);
        animControl.AssignKickLB2(ksRotZ5, ksRotW5);

       
        // Both flags are cleared only after both pedals and both beaters have read them, so a
        // later pattern sees false unless something sets them again.
        CombineBeats.kdR = false;
        CombineBeats.kdL = false;

        // Called last, after every Assign* call has received its data.
        animControl.AnimInfoReceived();
    }

    /// <summary>
    /// Places the main sample at the eight kick times, plus three more tracks, all shifted by
    /// timeBeinningF. Track A gets four notes 0.375 s apart, track B seven notes at 0.7 volume, and
    /// track F a single note at 0.562 s.
    /// </summary>
    void Full() // ASSOCIATED SAMPLES //
    {
        // Half and Third later point PCMAll at their own buffers, so each method's composite calls
        // run while PCMAll holds that method's buffer.
        SSref.PCMAll = SSref.PCMBuffer; // THIS IS THE ORIGIANL ASSIGNMENT OF THE KITS PCMBUFFER TO CHECK FOR AVAILABILITY

        float[] times = new float[8]; // KICK + SNARE TIME EVENTS
        times[0] = 22.48f / 80f;
        times[1] = 37.44f / 80f;
        times[2] = 60f / 80f;
        times[3] = 67.44f / 80f;
        times[4] = 74.96f / 80f;
        times[5] = 82.48f / 80f;
        times[6] = 97.44f / 80f;
        times[7] = 104.96f / 80f;

        float m = CombineBeats.timeBeinningF;

        if (m != 0)
        {
            for (int t = 0; t < times.Length; t++)
            {
                times[t] += m;
            }

        }

        // The 0.6-volume notes at times[3], times[5] and times[7] (67.44, 82.48 and 104.96 /80)
        // are the hits the left pedal animates. The full-volume ones are the right pedal's.
        SSref.CompositeSampleOntoTrack(times[0], 1);
        SSref.CompositeSampleOntoTrack(times[1], 1);
        SSref.CompositeSampleOntoTrack(times[2], 1);
        SSref.CompositeSampleOntoTrack(times[3], 0.6f);
        SSref.CompositeSampleOntoTrack(times[4], 1);
        SSref.CompositeSampleOntoTrack(times[5], 0.6f);
        SSref.CompositeSampleOntoTrack(times[6], 1);
        SSref.CompositeSampleOntoTrack(times[7], 0.6f);

        // =================================================================/


        ////////// CREATES LONG KICK NOTES EVERY ONE QUARTER AND HALF NOTES |||| for simplicity "Not part of Animation"


        float[] times2 = new float[4];
        // Notes every 30/80 = 0.375 s: at 0, 0.375, 0.75 and 1.125 s.
        times2[0] = 0 / 80;
        times2[1] = 30 / 80f;
        times2[2] = 60 / 80f;
        times2[3] = 90 / 80f;

        if (m != 0)
        {
            for (int t = 0; t < times2.Length; t++)
            {
                times2[t] += m;
            }
        }
        SSref.CompositeSampleOntoTrackA(times2[0], 1);
        SSref.CompositeSampleOntoTrackA(times2[1], 1);
        SSref.CompositeSampleOntoTrackA(times2[2], 1);
        SSref.CompositeSampleOntoTrackA(times2[3], 1);

        // ============================================================ //

        ///////// CREATES LOW TOM SOUND FOR THE 60BPM EVERY 8TH NOTE |||| NOT USED IN ANIMATION

        float[] times3 = new float[7];
        // These are the hi-hat peak times (0, 0.187, 0.375, 0.75, 0.937, 1.125, 1.312), with the
        // same gap at 0.562 s.
        times3[0] = 0;
        times3[1] = 0.187f;
        times3[2] = 0.375f;
        times3[3] = 60 / 80f;
        times3[4] = 0.937f;
        times3[5] = 90 / 80f;
        times3[6] = 1.312f;

        if (m != 0)
        {
            for (int t = 0; t < times3.Length; t++)
            {
                times3[t] += m;
            }
        }
        SSref.CompositeSampleOntoTrackB(times3[0], .7f);
        SSref.CompositeSampleOntoTrackB(times3[1], .7f);
        SSref.CompositeSampleOntoTrackB(times3[2], .7f);
        SSref.CompositeSampleOntoTrackB(times3[3], .7f);
        SSref.CompositeSampleOntoTrackB(times3[4], .7f);
        SSref.CompositeSampleOntoTrackB(times3[5], .7f);
        SSref.CompositeSampleOntoTrackB(times3[6], .7f);

        //========================================================================== //


        ////// THIS IS NOT PART OF THE ANIMATION

        float[] times4 = new float[1];
        // 0.562 s is the tom 2 peak and the right stick's strike on the tom, which fills the gap
        // in track B.
        times4[0] = 0.562f;

        if (m != 0)
        {
            for (int t = 0; t < times4.Length; t++)
            {
                times4[t] += m;
            }
        }
        SSref.CompositeSampleOntoTrackF(times4[0], 1);
        // ============================ //

    }

    /// <summary>
    /// Lays the same four-track layout as Full on PCMBuffer2 with every time scaled by 4/3 and
    /// shifted by timeBeinningT. For example, Full's 60/80 = 0.75 becomes 1.0 and its 0.562 becomes
    /// 0.75.
    /// </summary>
    void Third() // THE SOUND THAT IS MAPPED ONTO THE LOWER PITCH
    {
        SSref.PCMAll = SSref.PCMBuffer2; // IDENTICAL

        // These are Full's kick times multiplied by 4/3: 22.48/80 = 0.281 becomes 0.375, and
        // 104.96/80 = 1.312 becomes 1.75. The pattern therefore runs past 1.5 s.
        float[] times = new float[8];
        times[0] = 0.375f;
        times[1] = 0.625f;
        times[2] = 80f / 80f;
        times[3] = 1.125f;
        times[4] = 1.25f;
        times[5] = 1.375f;
        times[6] = 1.625f;
        times[7] = 1.75f;

        float m = CombineBeats.timeBeinningT;

        if (m != 0)
        {
            for (int t = 0; t < times.Length; t++)
            {
                times[t] += m;
            }

        }

        // Volumes follow Full's order, with 0.6 on slots 3, 5 and 7.
        SSref.CompositeSampleOntoTrack2(times[0], 1);
        SSref.CompositeSampleOntoTrack2(times[1], 1);
        SSref.CompositeSampleOntoTrack2(times[2], 1);
        SSref.CompositeSampleOntoTrack2(times[3], 0.6f);
        SSref.CompositeSampleOntoTrack2(times[4], 1);
        SSref.CompositeSampleOntoTrack2(times[5], 0.6f);
        SSref.CompositeSampleOntoTrack2(times[6], 1);
        SSref.CompositeSampleOntoTrack2(times[7], 0.6f);


        ////////// CREATES LONG KICK NOTES EVERY ONE QUARTER AND HALF NOTES |||| Same as before


        float[] times2 = new float[4];
        // Spaced 40/80 = 0.5 s apart, against Full's 0.375 s, the same 4/3 stretch.
        times2[0] = 0 / 80f;
        times2[1] = 40f / 80f;
        times2[2] = 80f / 80f;
        times2[3] = 120f / 80f;

        if (m != 0)
        {
            for (int t = 0; t < times2.Length; t++)
            {
                times2[t] += m;
            }
        }
        SSref.CompositeSampleOntoTrack2A(times2[0], 1); 
        SSref.CompositeSampleOntoTrack2A(times2[1], 1);
        SSref.CompositeSampleOntoTrack2A(times2[2], 1);
        SSref.CompositeSampleOntoTrack2A(times2[3], 1);

        // ============================================================ //

        ///////// CREATES LOW TOM SOUND FOR THE 60BPM EVERY 8TH NOTE

        float[] times3 = new float[7];
        // Full's track B times multiplied by 4/3: 0.187 becomes 0.25, 0.937 becomes 1.25, 1.312
        // becomes 1.75.
        times3[0] = 0;
        times3[1] = 20f / 80f;
        times3[2] = 40 / 80f;
        times3[3] = 80 / 80f;
        times3[4] = 1.25f;
        times3[5] = 1.5f;
        times3[6] = 1.75f;

        if (m != 0)
        {
            for (int t = 0; t < times3.Length; t++)
            {
                times3[t] += m;
            }
        }
        SSref.CompositeSampleOntoTrack2B(times3[0], .7f);
        SSref.CompositeSampleOntoTrack2B(times3[1], .7f);
        SSref.CompositeSampleOntoTrack2B(times3[2], .7f);
        SSref.CompositeSampleOntoTrack2B(times3[3], .7f);
        SSref.CompositeSampleOntoTrack2B(times3[4], .7f);
        SSref.CompositeSampleOntoTrack2B(times3[5], .7f);
        SSref.CompositeSampleOntoTrack2B(times3[6], .7f);

        //========================================================================== //

        ////// THIS IS NOT PART OF THE ANIMATION

        float[] times4 = new float[1];
        // Full's 0.562 s multiplied by 4/3 gives 0.75 s.
        times4[0] = 60 / 80f;

        if (m != 0)
        {
            for (int t = 0; t < times4.Length; t++)
            {
                times4[t] += m;
            }
        }
        SSref.CompositeSampleOntoTrack2F(times4[0], 1);
        // ============================ //

    }

    /// <summary>
    /// Lays the same four-track layout on PCMBuffer3 with every time doubled and shifted by
    /// timeBeinningH, then schedules Assign.
    /// </summary>
    void Half() // NEW SOUND ADDED ONTO A SPECIFIC CHANNEL
    {
        SSref.PCMAll = SSref.PCMBuffer3;

        float[] times = new float[8];
        // Full's kick times doubled: 0.281 becomes 0.562, 60/80 becomes 120/80, and 104.96/80
        // becomes 210/80 = 2.625 s.
        times[0] = 0.562f;
        times[1] = 74.96f / 80f;
        times[2] = 120f / 80f;
        times[3] = 1.687f;
        times[4] = 150f / 80f;
        times[5] = 2.062f;
        times[6] = 2.437f;
        times[7] = 210f / 80f;


        float m = CombineBeats.timeBeinningH;

        if (m != 0)
        {
            for (int t = 0; t < times.Length; t++)
            {
                times[t] += m;
            }
        }

        // The same volume order as Full, with 0.6 on slots 3, 5 and 7.
        SSref.CompositeSampleOntoTrack3(times[0], 1);
        SSref.CompositeSampleOntoTrack3(times[1], 1);
        SSref.CompositeSampleOntoTrack3(times[2], 1);
        SSref.CompositeSampleOntoTrack3(times[3], 0.6f);
        SSref.CompositeSampleOntoTrack3(times[4], 1);
        SSref.CompositeSampleOntoTrack3(times[5], 0.6f);
        SSref.CompositeSampleOntoTrack3(times[6], 1);
        SSref.CompositeSampleOntoTrack3(times[7], 0.6f);




        ////////// CREATES LONG KICK NOTES EVERY ONE QUARTER AND HALF NOTES |||| Same as before


        float[] times2 = new float[4];
        // Spaced 60/80 = 0.75 s apart, twice Full's spacing.
        times2[0] = 0 / 80;
        times2[1] = 60f / 80f;
        times2[2] = 120f / 80f;
        times2[3] = 180f / 80f;
        if (m != 0)
        {
            for (int t = 0; t < times2.Length; t++)
            {
                times2[t] += m;
            }
        }

        SSref.CompositeSampleOntoTrack3A(times2[0], 1); 
        SSref.CompositeSampleOntoTrack3A(times2[1], 1);
        SSref.CompositeSampleOntoTrack3A(times2[2], 1);
        SSref.CompositeSampleOntoTrack3A(times2[3], 1);

        // =========================================================== //

        float[] times3 = new float[7];
        // Full's track B times doubled: 15/80 becomes 30/80, 75/80 becomes 150/80, and so on.
        times3[0] = 0;
        times3[1] = 30f / 80f;
        times3[2] = 60f / 80f;
        times3[3] = 120f / 80f;
        times3[4] = 150f / 80f;
        times3[5] = 180f / 80f;
        times3[6] = 210f / 80f;

        if (m != 0)
        {
            for (int t = 0; t < times3.Length; t++)
            {
                times3[t] += m;
            }
        }

        SSref.CompositeSampleOntoTrack3B(times3[0], .7f);
        SSref.CompositeSampleOntoTrack3B(times3[1], .7f);
        SSref.CompositeSampleOntoTrack3B(times3[2], .7f);
        SSref.CompositeSampleOntoTrack3B(times3[3], .7f);
        SSref.CompositeSampleOntoTrack3B(times3[4], .7f);
        SSref.CompositeSampleOntoTrack3B(times3[5], .7f);
        SSref.CompositeSampleOntoTrack3B(times3[6], .7f);


        ////// THIS IS NOT PART OF THE ANIMATION

        float[] times4 = new float[1];
        // Full's 0.562 s doubled gives 90/80 = 1.125 s.
        times4[0] = 90 / 80f;

        if (m != 0)
        {
            for (int t = 0; t < times4.Length; t++)
            {
                times4[t] += m;
            }
        }
        SSref.CompositeSampleOntoTrack3F(times4[0], 1);
        // ============================ //

        Invoke("Assign", 0.05f);
    }
    /// <summary>
    /// Called by name through Invoke at the end of Half, so renaming it breaks the call without a
    /// compile error. Played alone, it registers the mixed audio through SSref.Assign(0); when
    /// combining, it tells animControl the audio is ready.
    /// </summary>
    void Assign()
    {
        if (!(CombineBeats.isCombine))
        {
            SSref.Assign(0);  //==================================== ASSIGNS AUDIO ONTO LIST OF SAMPLES //
        }
        else
        {
            // In a combined run, the SSref.Assign call is skipped and only this notice is sent.
            animControl.AudioCreated();
        }
    }
}
