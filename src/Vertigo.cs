/*
 * Builds one drum pattern twice over, as audio and as animation. Full, Half and Third composite
 * samples onto three sets of SSref tracks at fixed times. Start turns matching times into
 * AnimationCurves for the kick, snare and hi-hat and into Keyframe arrays for both sticks and both
 * kick pedals, handing each set to animControl. Awake first sets static usage flags, calls the
 * inherited Set and, when the animation offset is zero, publishes starting poses to static fields.
 * Every time list is shifted by a CombineBeats start time when that time is nonzero, and isCombine
 * plus that offset decide array sizes and the final keys. Half schedules Assign 0.05 later, and
 * Start ends by clearing the kick flags and calling animControl.AnimInfoReceived.
 */
using UnityEngine;

/// <summary>
/// Uses members not declared here: SSref, Set, the pose fields (spl, srl, srul, srdl, hpr, hrr,
/// hrur, hrdr, LPU, LPD, LBU, LBD, RPU, RPD, RBU, RBD) and the ks* Keyframe arrays. This class
/// reads the poses and allocates and fills the arrays.
/// </summary>
public class Vertigo : BaseFillsNew {
    /// <summary>
    /// Receives every curve and keyframe array built in Start and the final notifications; Start
    /// and Assign call it with no null check, so it must be set before Start runs.
    /// </summary>
    public AnimationControl animControl;
    /// <summary>
    /// Kick curve: 0 at rest and 1 at each of the nine kick hits. Start replaces it with a fresh
    /// instance before adding keys, so keys from an earlier Start do not carry over.
    /// </summary>
    private AnimationCurve curve = new AnimationCurve();
    /// <summary>
    /// Companion of curve with the same key times, but peaking at z instead of 1. Unlike curve it
    /// is not recreated in Start, so it starts empty only on a fresh component.
    /// </summary>
    private AnimationCurve curve90 = new AnimationCurve();
    /// <summary>
    /// Snare curve: 1 at each of the four snare hits and 0 between them; curve10 shares its times
    /// with peak x.
    /// </summary>
    private AnimationCurve curve1 = new AnimationCurve();
    private AnimationCurve curve10 = new AnimationCurve();
    /// <summary>
    /// Hi-hat curve: 1 at each of the eight hi-hat hits; curve20 shares its times with peak x.
    /// </summary>
    private AnimationCurve curve2 = new AnimationCurve();
    private AnimationCurve curve20 = new AnimationCurve();

    /// <summary>
    /// Peak value written into curve90. Each kick hit there rises from 0 to 0.04 over 0.02 and
    /// falls back the same way.
    /// </summary>
    private float z = 0.04f;
    /// <summary>
    /// Peak value written into curve10 and curve20, in place of the 1 used by curve1 and curve2.
    /// </summary>
    private float x = .05f;

    /// <summary>
    /// Unity runs Awake before Start, so the static flags and starting poses below are in place
    /// before any curve or keyframe is built.
    /// </summary>
    void Awake() {
        // Outside a combined sequence SSref.TrackDurAssign(0) is called here; in a combined
        // sequence this call is skipped.
        if (CombineBeats.isCombine == false) {
            SSref.TrackDurAssign(0);
        }

        // Sets seven static flags shared with the animation scripts, one for each animated part
        // this pattern drives. Each flag is set to true on every Awake, and nothing in this class
        // clears them.
        KickAnim.isKick = true;
        SnareAnim.isSnare = true;
        HihatAnim.isHihat = true;
        RightStickAnimationScript.isRstickUsed = true;
        LeftStickAnimationScript.isLstickUsed = true;
        KickThreeDAnimL.isKickL = true;
        KickThreeDAnimR.isKickR = true;

        // Set runs before the block below. That block, and Start, read the pose fields, so this
        // order must be kept.
        Set();

        // Writes the starting poses only when the animation offset CombineBeats.timeBeinningF is
        // zero. With a nonzero offset the static starting positions and rotations are left as they
        // were. The left stick gets position spl with the up rotation srul, the right stick hpr
        // with hrur, and both pedals and beaters their up rotations.
        if (CombineBeats.timeBeinningF == 0) {
            LeftStickAnimationScript.LSstartingPos = spl;
            LeftStickAnimationScript.LSstartingRot = srul;
            RightStickAnimationScript.RSstartingPos = hpr;
            RightStickAnimationScript.RSstartingRot = hrur;
            ManagerN.kpLStartRot = LPU;
            ManagerN.kbLStartRot = LBU;
            ManagerN.kpRStartRot = RPU;
            ManagerN.kbRStartRot = RBU;
        }
    }

    /// <summary>
    /// Lays down audio first (Full, Half, Third), then builds animation data in a fixed order:
    /// kick, snare, hi-hat, left stick, right stick, right pedal and beater, left pedal and beater.
    /// AnimInfoReceived is called only after every Assign* call.
    /// </summary>
    void Start() {
        Full();
        Half();
        Third();

        // Offset for every animation time below. Zero means the pattern starts at time 0, and then
        // no shift and no lead-in rest keys are added.
        float combdur = CombineBeats.timeBeinningF;

        curve = new AnimationCurve();

        // Indices 0 and 37 bracket the pattern at 0 and 1.5. Indices 1..36 form nine hits of four
        // keys each: rise start, peak start, peak end, fall end. Index 38 is the end of the
        // combined timeline and 39 lies 0.02 before the offset. The peaks at indices 2, 6, …, 34
        // (0.281, 0.468, 0.562, 0.75, 0.843, 0.937, 1.031, 1.218, 1.312) equal the kick sample
        // times in Full.
        float[] tkickA = new float[40];
        tkickA[0] = 0f;
        tkickA[1] = 0.261f;
        tkickA[2] = 0.281f;
        tkickA[3] = 0.307f;
        tkickA[4] = 0.327f;
        tkickA[5] = 0.448f;
        tkickA[6] = 0.468f;
        tkickA[7] = 0.488f;
        tkickA[8] = 0.508f;
        tkickA[9] = 0.542f;
        tkickA[10] = 0.562f;
        tkickA[11] = 0.582f;
        tkickA[12] = 0.602f;
        tkickA[13] = 0.73f;
        tkickA[14] = 0.75f;
        tkickA[15] = 0.77f;
        tkickA[16] = 0.79f;
        tkickA[17] = 0.823f;
        tkickA[18] = 0.843f;
        tkickA[19] = 0.863f;
        tkickA[20] = 0.883f;
        tkickA[21] = 0.917f;
        tkickA[22] = 0.937f;
        tkickA[23] = 0.957f;
        tkickA[24] = 0.977f;
        tkickA[25] = 1.011f;
        tkickA[26] = 1.031f;
        tkickA[27] = 1.051f;
        tkickA[28] = 1.071f;
        tkickA[29] = 1.198f;
        tkickA[30] = 1.218f;
        tkickA[31] = 1.238f;
        tkickA[32] = 1.258f;
        tkickA[33] = 1.292f;
        tkickA[34] = 1.312f;
        tkickA[35] = 1.332f;
        tkickA[36] = 1.352f;
        tkickA[37] = 1.5f;
        // 1.5 times the number of patterns being combined; for example, totalToCombine 3 gives
        // 4.5. The shift loop below leaves it absolute.
        tkickA[38] = 1.5f * CombineBeats.totalToCombine;
        // Lies 0.02 before the offset, for example 1.48 when combdur is 1.5. It is read only
        // inside the nonzero-offset branch, so the negative value it takes at offset 0 is never
        // used.
        tkickA[39] = combdur - 0.02f;

        // The loop stops at Length - 2, so only indices 0..37 move by combdur and the two boundary
        // times stay absolute. The rest keys at 0 and combdur - 0.02 hold both curves at 0 until
        // the shifted pattern. Example: combdur 1.5 puts rest keys at 0 and 1.48 and the first
        // rise at 1.761.
        if (combdur != 0) {
            for (int i = 0; i < tkickA.Length - 2; i++) {
                tkickA[i] = tkickA[i] + combdur;
            }
            curve.AddKey(0f, 0f);
            curve90.AddKey(0f, 0f);
            curve.AddKey(tkickA[39], 0f);
            curve90.AddKey(tkickA[39], 0f);
        }

        // Rest key at the end of the whole combined timeline. AddKey keeps keys sorted by time and
        // adds nothing when a key already exists at that time. So with combdur 1.5 and
        // totalToCombine 2, this 3.0 coincides with the shifted index 37 and only one key remains
        // there.
        if (CombineBeats.isCombine) {
            curve.AddKey(tkickA[38], 0f);
            curve90.AddKey(tkickA[38], 0f);
        }

        // Each hit goes 0 → 1 over 0.02, holds 1 (0.026 for the first, 0.02 for the rest), then
        // returns to 0 over 0.02 and stays there until the next rise. The key at index 37 keeps
        // the curve at 0 through the end of the pattern.
        curve.AddKey(tkickA[0], 0f);
        curve.AddKey(tkickA[1], 0f);
        curve.AddKey(tkickA[2], 1f);
        curve.AddKey(tkickA[3], 1f);
        curve.AddKey(tkickA[4], 0f);
        curve.AddKey(tkickA[5], 0f);
        curve.AddKey(tkickA[6], 1f);
        curve.AddKey(tkickA[7], 1f);
        curve.AddKey(tkickA[8], 0f);
        curve.AddKey(tkickA[9], 0f);
        curve.AddKey(tkickA[10], 1f);
        curve.AddKey(tkickA[11], 1f);
        curve.AddKey(tkickA[12], 0f);
        curve.AddKey(tkickA[13], 0f);
        curve.AddKey(tkickA[14], 1f);
        curve.AddKey(tkickA[15], 1f);
        curve.AddKey(tkickA[16], 0f);
        curve.AddKey(tkickA[17], 0f);
        curve.AddKey(tkickA[18], 1f);
        curve.AddKey(tkickA[19], 1f);
        curve.AddKey(tkickA[20], 0f);
        curve.AddKey(tkickA[21], 0f);
        curve.AddKey(tkickA[22], 1f);
        curve.AddKey(tkickA[23], 1f);
        curve.AddKey(tkickA[24], 0f);
        curve.AddKey(tkickA[25], 0f);
        curve.AddKey(tkickA[26], 1f);
        curve.AddKey(tkickA[27], 1f);
        curve.AddKey(tkickA[28], 0f);
        curve.AddKey(tkickA[29], 0f);
        curve.AddKey(tkickA[30], 1f);
        curve.AddKey(tkickA[31], 1f);
        curve.AddKey(tkickA[32], 0f);
        curve.AddKey(tkickA[33], 0f);
        curve.AddKey(tkickA[34], 1f);
        curve.AddKey(tkickA[35], 1f);
        curve.AddKey(tkickA[36], 0f);
        curve.AddKey(tkickA[37], 0f);

        // Same times as curve with z (0.04) as the peak, so both curves rise and fall together and
        // differ only in height.
        curve90.AddKey(tkickA[0], 0f);
        curve90.AddKey(tkickA[1], 0f);
        curve90.AddKey(tkickA[2], (1) * z);
        curve90.AddKey(tkickA[3], (1) * z);
        curve90.AddKey(tkickA[4], 0f);
        curve90.AddKey(tkickA[5], 0f);
        curve90.AddKey(tkickA[6], (1) * z);
        curve90.AddKey(tkickA[7], (1) * z);
        curve90.AddKey(tkickA[8], 0f);
        curve90.AddKey(tkickA[9], 0f);
        curve90.AddKey(tkickA[10], (1) * z);
        curve90.AddKey(tkickA[11], (1) * z);
        curve90.AddKey(tkickA[12], 0f);
        curve90.AddKey(tkickA[13], 0f);
        curve90.AddKey(tkickA[14], (1) * z);
        curve90.AddKey(tkickA[15], (1) * z);
        curve90.AddKey(tkickA[16], 0f);
        curve90.AddKey(tkickA[17], 0f);
        curve90.AddKey(tkickA[18], (1) * z);
        curve90.AddKey(tkickA[19], (1) * z);
        curve90.AddKey(tkickA[20], 0f);
        curve90.AddKey(tkickA[21], 0f);
        curve90.AddKey(tkickA[22], (1) * z);
        curve90.AddKey(tkickA[23], (1) * z);
        curve90.AddKey(tkickA[24], 0f);
        curve90.AddKey(tkickA[25], 0f);
        curve90.AddKey(tkickA[26], (1) * z);
        curve90.AddKey(tkickA[27], (1) * z);
        curve90.AddKey(tkickA[28], 0f);
        curve90.AddKey(tkickA[29], 0f);
        curve90.AddKey(tkickA[30], (1) * z);
        curve90.AddKey(tkickA[31], (1) * z);
        curve90.AddKey(tkickA[32], 0f);
        curve90.AddKey(tkickA[33], 0f);
        curve90.AddKey(tkickA[34], (1) * z);
        curve90.AddKey(tkickA[35], (1) * z);
        curve90.AddKey(tkickA[36], 0f);
        curve90.AddKey(tkickA[37], 0f);

        // Both kick curves are complete at this point; Start adds no further keys to curve or
        // curve90 after this call.
        animControl.AssignKick(curve, curve90);

        // Four snare hits with peaks at indices 0, 4, 8 and 12 (0, 0.375, 0.75, 1.125), equal to
        // the times Full composites onto TrackA. Each hit holds 1 for 0.05 and falls over 0.05;
        // the next hit rises over 0.02 from index 3, 7 or 11. Index 16 is a fixed 3 rather than a
        // multiple of totalToCombine, and index 17 lies 0.02 before the offset.
        float[] tstepmania1 = new float[18];
        tstepmania1[0] = 0f;
        tstepmania1[1] = 0.05f;
        tstepmania1[2] = 0.1f;
        tstepmania1[3] = 0.355f;
        tstepmania1[4] = 0.375f;
        tstepmania1[5] = 0.425f;
        tstepmania1[6] = 0.475f;
        tstepmania1[7] = 0.73f;
        tstepmania1[8] = 0.75f;
        tstepmania1[9] = 0.8f;
        tstepmania1[10] = 0.85f;
        tstepmania1[11] = 1.105f;
        tstepmania1[12] = 1.125f;
        tstepmania1[13] = 1.175f;
        tstepmania1[14] = 1.225f;
        tstepmania1[15] = 1.5f;
        tstepmania1[16] = 3f;
        tstepmania1[17] = combdur - 0.02f;

        // Shifts indices 0..15. With a nonzero offset, the rest keys at 0 and combdur - 0.02 make
        // the first hit rise over 0.02 into combdur. With offset 0, the curve starts at 1 at time
        // 0 with no rise.
        if (combdur != 0) {
            for (int i = 0; i < tstepmania1.Length - 2; i++) {
                tstepmania1[i] = tstepmania1[i] + combdur;
            }
            curve1.AddKey(0f, 0f);
            curve10.AddKey(0f, 0f);
            curve1.AddKey(tstepmania1[17], 0f);
            curve10.AddKey(tstepmania1[17], 0f);
        }

        // Rest key at the fixed, unshifted time 3. If a pattern key already sits at 3, AddKey
        // leaves it out.
        if (CombineBeats.isCombine) {
            curve1.AddKey(tstepmania1[16], 0f);
            curve10.AddKey(tstepmania1[16], 0f);
        }

        // Groups of four keys per hit: peak start, peak end 0.05 later, fall end 0.05 after that,
        // then the zero key that begins the next rise.
        curve1.AddKey(tstepmania1[0], 1f);
        curve1.AddKey(tstepmania1[1], 1f);
        curve1.AddKey(tstepmania1[2], 0f);
        curve1.AddKey(tstepmania1[3], 0f);

        curve1.AddKey(tstepmania1[4], 1f);
        curve1.AddKey(tstepmania1[5], 1f);
        curve1.AddKey(tstepmania1[6], 0f);
        curve1.AddKey(tstepmania1[7], 0f);

        curve1.AddKey(tstepmania1[8], 1f);
        curve1.AddKey(tstepmania1[9], 1f);
        curve1.AddKey(tstepmania1[10], 0f);
        curve1.AddKey(tstepmania1[11], 0f);

        curve1.AddKey(tstepmania1[12], 1f);
        curve1.AddKey(tstepmania1[13], 1f);
        curve1.AddKey(tstepmania1[14], 0f);
        curve1.AddKey(tstepmania1[15], 0f);


        // curve10 mirrors curve1 key for key, using x (0.05) wherever curve1 has 1.
        curve10.AddKey(tstepmania1[0], x);
        curve10.AddKey(tstepmania1[1], x);
        curve10.AddKey(tstepmania1[2], 0f);
        curve10.AddKey(tstepmania1[3], 0f);

        curve10.AddKey(tstepmania1[4], x);
        curve10.AddKey(tstepmania1[5], x);
        curve10.AddKey(tstepmania1[6], 0f);
        curve10.AddKey(tstepmania1[7], 0f);

        curve10.AddKey(tstepmania1[8], x);
        curve10.AddKey(tstepmania1[9], x);
        curve10.AddKey(tstepmania1[10], 0f);
        curve10.AddKey(tstepmania1[11], 0f);

        curve10.AddKey(tstepmania1[12], x);
        curve10.AddKey(tstepmania1[13], x);
        curve10.AddKey(tstepmania1[14], 0f);
        curve10.AddKey(tstepmania1[15], 0f);


        // Both snare curves are complete here and get no further keys.
        animControl.AssignSnare(curve1, curve10);

        // Eight hi-hat hits, peaking at 0, 0.187, 0.375, 0.562, 0.75, 0.937, 1.125 and 1.312,
        // equal to the TrackB times in Full. Each hit holds 1 for 0.03 and falls over 0.03; the
        // next rises over 0.02. Index 31 closes the pattern at 1.5, 32 is the combined timeline
        // end and 33 lies 0.02 before the offset.
        float[] tstepmania2 = new float[34];
        tstepmania2[0] = 0f;
        tstepmania2[1] = 0.03f;
        tstepmania2[2] = 0.06f;
        tstepmania2[3] = 0.167f;

        tstepmania2[4] = 0.187f;
        tstepmania2[5] = 0.217f;
        tstepmania2[6] = 0.247f;
        tstepmania2[7] = 0.355f;

        tstepmania2[8] = 0.375f;
        tstepmania2[9] = 0.405f;
        tstepmania2[10] = 0.435f;
        tstepmania2[11] = 0.542f;

        tstepmania2[12] = 0.562f;
        tstepmania2[13] = 0.592f;
        tstepmania2[14] = 0.622f;
        tstepmania2[15] = 0.73f;

        tstepmania2[16] = 0.75f;
        tstepmania2[17] = 0.78f;
        tstepmania2[18] = 0.81f;
        tstepmania2[19] = 0.917f;

        tstepmania2[20] = 0.937f;
        tstepmania2[21] = 0.967f;
        tstepmania2[22] = 0.997f;
        tstepmania2[23] = 1.105f;

        tstepmania2[24] = 1.125f;
        tstepmania2[25] = 1.155f;
        tstepmania2[26] = 1.185f;
        tstepmania2[27] = 1.292f;

        tstepmania2[28] = 1.312f;
        tstepmania2[29] = 1.342f;
        tstepmania2[30] = 1.372f;
        tstepmania2[31] = 1.5f;

        tstepmania2[32] = 1.5f * CombineBeats.totalToCombine;
        tstepmania2[33] = combdur - 0.02f;

        // Same scheme as the kick: indices 0..31 shift by combdur, indices 32 and 33 stay
        // absolute, and the zero keys at 0 and combdur - 0.02 hold the curves at rest before the
        // first hit.
        if (combdur != 0) {
            for (int i = 0; i < tstepmania2.Length - 2; i++) {
                tstepmania2[i] = tstepmania2[i] + combdur;
            }
            curve2.AddKey(0f, 0f);
            curve20.AddKey(0f, 0f);
            curve2.AddKey(tstepmania2[33], 0f);
            curve20.AddKey(tstepmania2[33], 0f);
        }

        // Resting key at 1.5 × totalToCombine. With totalToCombine 1 and offset 0 it equals index
        // 31, and AddKey keeps only one key there.
        if (CombineBeats.isCombine) {
            curve2.AddKey(tstepmania2[32], 0f);
            curve20.AddKey(tstepmania2[32], 0f);
        }

        // Keys 4k..4k+3 are peak start, peak end, fall end and next rise start. Because the first
        // key is already 1, with offset 0 the hi-hat starts at its peak at time 0.
        curve2.AddKey(tstepmania2[0], 1);
        curve2.AddKey(tstepmania2[1], 1);
        curve2.AddKey(tstepmania2[2], 0);
        curve2.AddKey(tstepmania2[3], 0);
        curve2.AddKey(tstepmania2[4], 1);
        curve2.AddKey(tstepmania2[5], 1);
        curve2.AddKey(tstepmania2[6], 0);
        curve2.AddKey(tstepmania2[7], 0);
        curve2.AddKey(tstepmania2[8], 1);
        curve2.AddKey(tstepmania2[9], 1);
        curve2.AddKey(tstepmania2[10], 0);
        curve2.AddKey(tstepmania2[11], 0);
        curve2.AddKey(tstepmania2[12], 1);
        curve2.AddKey(tstepmania2[13], 1);
        curve2.AddKey(tstepmania2[14], 0);
        curve2.AddKey(tstepmania2[15], 0);
        curve2.AddKey(tstepmania2[16], 1);
        curve2.AddKey(tstepmania2[17], 1);
        curve2.AddKey(tstepmania2[18], 0);
        curve2.AddKey(tstepmania2[19], 0);
        curve2.AddKey(tstepmania2[20], 1);
        curve2.AddKey(tstepmania2[21], 1);
        curve2.AddKey(tstepmania2[22], 0);
        curve2.AddKey(tstepmania2[23], 0);
        curve2.AddKey(tstepmania2[24], 1);
        curve2.AddKey(tstepmania2[25], 1);
        curve2.AddKey(tstepmania2[26], 0);
        curve2.AddKey(tstepmania2[27], 0);
        curve2.AddKey(tstepmania2[28], 1);
        curve2.AddKey(tstepmania2[29], 1);
        curve2.AddKey(tstepmania2[30], 0);
        curve2.AddKey(tstepmania2[31], 0);

        // Same times as curve2, with x (0.05) in place of 1.
        curve20.AddKey(tstepmania2[0], x);
        curve20.AddKey(tstepmania2[1], x);
        curve20.AddKey(tstepmania2[2], 0);
        curve20.AddKey(tstepmania2[3], 0);
        curve20.AddKey(tstepmania2[4], x);
        curve20.AddKey(tstepmania2[5], x);
        curve20.AddKey(tstepmania2[6], 0);
        curve20.AddKey(tstepmania2[7], 0);
        curve20.AddKey(tstepmania2[8], x);
        curve20.AddKey(tstepmania2[9], x);
        curve20.AddKey(tstepmania2[10], 0);
        curve20.AddKey(tstepmania2[11], 0);
        curve20.AddKey(tstepmania2[12], x);
        curve20.AddKey(tstepmania2[13], x);
        curve20.AddKey(tstepmania2[14], 0);
        curve20.AddKey(tstepmania2[15], 0);
        curve20.AddKey(tstepmania2[16], x);
        curve20.AddKey(tstepmania2[17], x);
        curve20.AddKey(tstepmania2[18], 0);
        curve20.AddKey(tstepmania2[19], 0);
        curve20.AddKey(tstepmania2[20], x);
        curve20.AddKey(tstepmania2[21], x);
        curve20.AddKey(tstepmania2[22], 0);
        curve20.AddKey(tstepmania2[23], 0);
        curve20.AddKey(tstepmania2[24], x);
        curve20.AddKey(tstepmania2[25], x);
        curve20.AddKey(tstepmania2[26], 0);
        curve20.AddKey(tstepmania2[27], 0);
        curve20.AddKey(tstepmania2[28], x);
        curve20.AddKey(tstepmania2[29], x);
        curve20.AddKey(tstepmania2[30], 0);
        curve20.AddKey(tstepmania2[31], 0);


        animControl.AssignHihat(curve2, curve20);


        // Sixteen slots hold the left stick cycle. A seventeenth (index 16) holds a lead-in key at
        // time 0, allocated only when combining with a nonzero offset. Two-key position arrays are
        // allocated only when combining. Outside combining ksPosX/Y/Z are not reassigned here and
        // go to animControl as they already were.
        if (CombineBeats.isCombine) {
            if (combdur != 0) {
                ksRotX = new Keyframe[17];
                ksRotY = new Keyframe[17];
                ksRotZ = new Keyframe[17];
                ksRotW = new Keyframe[17];
            }
            else {
                ksRotX = new Keyframe[16];
                ksRotY = new Keyframe[16];
                ksRotZ = new Keyframe[16];
                ksRotW = new Keyframe[16];
            }

            ksPosX = new Keyframe[2];
            ksPosY = new Keyframe[2];
            ksPosZ = new Keyframe[2];
        }
        else {
            ksRotX = new Keyframe[16];
            ksRotY = new Keyframe[16];
            ksRotZ = new Keyframe[16];
            ksRotW = new Keyframe[16];
        }



        // Left stick cycle of period 0.375: down pose srdl at 0, 0.375, 0.75 and 1.125 (the snare
        // times), srl at +0.15 and +0.175, up pose srul at +0.275, then down again. Indices 13..15
        // close the last cycle at 1.275, 1.4 and 1.5. Indices 16 and 17 are the pre-offset time
        // and the timeline end; the loop below leaves them unshifted.
        float[] tLR = new float[18];
        tLR[0] = 0f;
        tLR[1] = 0.15f;
        tLR[2] = 0.175f;
        tLR[3] = 0.275f;
        tLR[4] = 0.375f;
        tLR[5] = 0.525f;
        tLR[6] = 0.55f;
        tLR[7] = 0.65f;
        tLR[8] = 0.75f;
        tLR[9] = 0.9f;
        tLR[10] = 0.925f;
        tLR[11] = 1.025f;
        tLR[12] = 1.125f;
        tLR[13] = 1.275f;
        tLR[14] = 1.4f;
        tLR[15] = 1.5f;
        tLR[16] = combdur - 0.02f;
        tLR[17] = 1.5f * CombineBeats.totalToCombine;


        // Shifts indices 0..15. The extra key holds srl at time 0 before the shifted cycle starts.
        // It writes index 16, which exists only in the 17-slot arrays allocated when combining
        // with a nonzero offset, so this branch assumes a nonzero offset occurs together with
        // isCombine.
        if (combdur != 0) {
            for (int i = 0; i < tLR.Length - 2; i++) {
                tLR[i] = tLR[i] + combdur;
            }
            ksRotX[16] = new Keyframe(0f, srl.x);
            ksRotY[16] = new Keyframe(0f, srl.y);
            ksRotZ[16] = new Keyframe(0f, srl.z);
            ksRotW[16] = new Keyframe(0f, srl.w);
        }


        // Indices 0..13 are the same in every mode. Only indices 14 and 15 and the position keys
        // depend on isCombine and combdur.
        ksRotX[0] = new Keyframe(tLR[0], srdl.x);
        ksRotY[0] = new Keyframe(tLR[0], srdl.y);
        ksRotZ[0] = new Keyframe(tLR[0], srdl.z);
        ksRotW[0] = new Keyframe(tLR[0], srdl.w);

        ksRotX[1] = new Keyframe(tLR[1], srl.x);
        ksRotY[1] = new Keyframe(tLR[1], srl.y);
        ksRotZ[1] = new Keyframe(tLR[1], srl.z);
        ksRotW[1] = new Keyframe(tLR[1], srl.w);

        ksRotX[2] = new Keyframe(tLR[2], srl.x);
        ksRotY[2] = new Keyframe(tLR[2], srl.y);
        ksRotZ[2] = new Keyframe(tLR[2], srl.z);
        ksRotW[2] = new Keyframe(tLR[2], srl.w);

        ksRotX[3] = new Keyframe(tLR[3], srul.x);
        ksRotY[3] = new Keyframe(tLR[3], srul.y);
        ksRotZ[3] = new Keyframe(tLR[3], srul.z);
        ksRotW[3] = new Keyframe(tLR[3], srul.w);

        ksRotX[4] = new Keyframe(tLR[4], srdl.x);
        ksRotY[4] = new Keyframe(tLR[4], srdl.y);
        ksRotZ[4] = new Keyframe(tLR[4], srdl.z);
        ksRotW[4] = new Keyframe(tLR[4], srdl.w);

        ksRotX[5] = new Keyframe(tLR[5], srl.x);
        ksRotY[5] = new Keyframe(tLR[5], srl.y);
        ksRotZ[5] = new Keyframe(tLR[5], srl.z);
        ksRotW[5] = new Keyframe(tLR[5], srl.w);

        ksRotX[6] = new Keyframe(tLR[6], srl.x);
        ksRotY[6] = new Keyframe(tLR[6], srl.y);
        ksRotZ[6] = new Keyframe(tLR[6], srl.z);
        ksRotW[6] = new Keyframe(tLR[6], srl.w);

        ksRotX[7] = new Keyframe(tLR[7], srul.x);
        ksRotY[7] = new Keyframe(tLR[7], srul.y);
        ksRotZ[7] = new Keyframe(tLR[7], srul.z);
        ksRotW[7] = new Keyframe(tLR[7], srul.w);

        ksRotX[8] = new Keyframe(tLR[8], srdl.x);
        ksRotY[8] = new Keyframe(tLR[8], srdl.y);
        ksRotZ[8] = new Keyframe(tLR[8], srdl.z);
        ksRotW[8] = new Keyframe(tLR[8], srdl.w);

        ksRotX[9] = new Keyframe(tLR[9], srl.x);
        ksRotY[9] = new Keyframe(tLR[9], srl.y);
        ksRotZ[9] = new Keyframe(tLR[9], srl.z);
        ksRotW[9] = new Keyframe(tLR[9], srl.w);

        ksRotX[10] = new Keyframe(tLR[10], srl.x);
        ksRotY[10] = new Keyframe(tLR[10], srl.y);
        ksRotZ[10] = new Keyframe(tLR[10], srl.z);
        ksRotW[10] = new Keyframe(tLR[10], srl.w);

        ksRotX[11] = new Keyframe(tLR[11], srul.x);
        ksRotY[11] = new Keyframe(tLR[11], srul.y);
        ksRotZ[11] = new Keyframe(tLR[11], srul.z);
        ksRotW[11] = new Keyframe(tLR[11], srul.w);

        ksRotX[12] = new Keyframe(tLR[12], srdl.x);
        ksRotY[12] = new Keyframe(tLR[12], srdl.y);
        ksRotZ[12] = new Keyframe(tLR[12], srdl.z);
        ksRotW[12] = new Keyframe(tLR[12], srdl.w);

        ksRotX[13] = new Keyframe(tLR[13], srl.x);
        ksRotY[13] = new Keyframe(tLR[13], srl.y);
        ksRotZ[13] = new Keyframe(tLR[13], srl.z);
        ksRotW[13] = new Keyframe(tLR[13], srl.w);

        // Standalone: the last cycle closes like the others, up at 1.4 and down at 1.5. No
        // position keys are built.
        if (CombineBeats.isCombine == false) {
            ksRotX[14] = new Keyframe(tLR[14], srul.x);
            ksRotY[14] = new Keyframe(tLR[14], srul.y);
            ksRotZ[14] = new Keyframe(tLR[14], srul.z);
            ksRotW[14] = new Keyframe(tLR[14], srul.w);


            ksRotX[15] = new Keyframe(tLR[15], srdl.x);
            ksRotY[15] = new Keyframe(tLR[15], srdl.y);
            ksRotZ[15] = new Keyframe(tLR[15], srdl.z);
            ksRotW[15] = new Keyframe(tLR[15], srdl.w);
        }
        else if (combdur == 0) {
            ksPosX[0] = new Keyframe(tLR[13], spl.x);
            ksPosY[0] = new Keyframe(tLR[13], spl.y);
            ksPosZ[0] = new Keyframe(tLR[13], spl.z);

            ksPosX[1] = new Keyframe(tLR[15], CombineBeats.leftStickCombPOS.x);
            ksPosY[1] = new Keyframe(tLR[15], CombineBeats.leftStickCombPOS.y);
            ksPosZ[1] = new Keyframe(tLR[15], CombineBeats.leftStickCombPOS.z);

            ksRotX[14] = new Keyframe(tLR[14], CombineBeats.leftStickCombFinishU.x);
            ksRotY[14] = new Keyframe(tLR[14], CombineBeats.leftStickCombFinishU.y);
            ksRotZ[14] = new Keyframe(tLR[14], CombineBeats.leftStickCombFinishU.z);
            ksRotW[14] = new Keyframe(tLR[14], CombineBeats.leftStickCombFinishU.w);


            ksRotX[15] = new Keyframe(tLR[15], CombineBeats.leftStickCombFinishD.x);
            ksRotY[15] = new Keyframe(tLR[15], CombineBeats.leftStickCombFinishD.y);
            ksRotZ[15] = new Keyframe(tLR[15], CombineBeats.leftStickCombFinishD.z);
            ksRotW[15] = new Keyframe(tLR[15], CombineBeats.leftStickCombFinishD.w);
        }
        else {
            ksPosX[0] = new Keyframe(tLR[13], spl.x);
            ksPosY[0] = new Keyframe(tLR[13], spl.y);
            ksPosZ[0] = new Keyframe(tLR[13], spl.z);

            ksPosX[1] = new Keyframe(tLR[15], CombineBeats.leftStickCombPOS2.x);
            ksPosY[1] = new Keyframe(tLR[15], CombineBeats.leftStickCombPOS2.y);
            ksPosZ[1] = new Keyframe(tLR[15], CombineBeats.leftStickCombPOS2.z);

            ksRotX[14] = new Keyframe(tLR[14], CombineBeats.leftStickCombFinishU2.x);
            ksRotY[14] = new Keyframe(tLR[14], CombineBeats.leftStickCombFinishU2.y);
            ksRotZ[14] = new Keyframe(tLR[14], CombineBeats.leftStickCombFinishU2.z);
            ksRotW[14] = new Keyframe(tLR[14], CombineBeats.leftStickCombFinishU2.w);


            ksRotX[15] = new Keyframe(tLR[15], CombineBeats.leftStickCombFinishD2.x);
            ksRotY[15] = new Keyframe(tLR[15], CombineBeats.leftStickCombFinishD2.y);
            ksRotZ[15] = new Keyframe(tLR[15], CombineBeats.leftStickCombFinishD2.z);
            ksRotW[15] = new Keyframe(tLR[15], CombineBeats.leftStickCombFinishD2.w);
        }



        // Rotation arrays are passed as two pairs of quaternion components (x,y then z,w), and
        // position arrays as (x,y) then z.
        animControl.AssignLStickP1(ksRotX, ksRotY);
        animControl.AssignLStickP2(ksRotZ, ksRotW);
        animControl.AssignLStickPOS(ksPosX, ksPosY);
        animControl.AssignLStickPOS2(ksPosZ);



        // Seventeen slots for the cycle. When combining with a nonzero offset a further slot
        // (index 17) holds the lead-in key at time 0. Three position keys are allocated only when
        // combining.
        if (CombineBeats.isCombine) {
            if (combdur != 0) {
                ksRotX1 = new Keyframe[18];
                ksRotY1 = new Keyframe[18];
                ksRotZ1 = new Keyframe[18];
                ksRotW1 = new Keyframe[18];
            }
            else {
                ksRotX1 = new Keyframe[17];
                ksRotY1 = new Keyframe[17];
                ksRotZ1 = new Keyframe[17];
                ksRotW1 = new Keyframe[17];
            }
            ksPosX1 = new Keyframe[3];
            ksPosY1 = new Keyframe[3];
            ksPosZ1 = new Keyframe[3];
        }
        else {
            ksRotX1 = new Keyframe[17];
            ksRotY1 = new Keyframe[17];
            ksRotZ1 = new Keyframe[17];
            ksRotW1 = new Keyframe[17];
        }

        // Right stick alternates down pose hrdr at 0, 0.187, …, 1.312 (the hi-hat times) with up
        // pose hrur 0.08 before each next down (0.107, 0.295, …, 1.42), and ends down at 1.5.
        // Index 17 lies 0.08 before the offset and index 18 is the timeline end; neither is
        // shifted.
        float[] tUD = new float[19];
        tUD[0] = 0f;
        tUD[1] = 0.107f;
        tUD[2] = 0.187f;
        tUD[3] = 0.295f;
        tUD[4] = 0.375f;
        tUD[5] = 0.482f;
        tUD[6] = 0.562f;
        tUD[7] = 0.67f;
        tUD[8] = 0.75f;
        tUD[9] = 0.857f;
        tUD[10] = 0.937f;
        tUD[11] = 1.045f;
        tUD[12] = 1.125f;
        tUD[13] = 1.232f;
        tUD[14] = 1.312f;
        tUD[15] = 1.42f;
        tUD[16] = 1.5f;
        tUD[17] = combdur - .08f;
        tUD[18] = 1.5f * CombineBeats.totalToCombine;

        // Shifts indices 0..16. The extra key holds hrr at time 0 and writes index 17, which
        // exists only in the 18-slot arrays allocated when combining with a nonzero offset.
        if (combdur != 0) {
            for (int i = 0; i < tUD.Length - 2; i++) {
                tUD[i] = tUD[i] + combdur;
            }

            ksRotX1[17] = new Keyframe(0f, hrr.x);
            ksRotY1[17] = new Keyframe(0f, hrr.y);
            ksRotZ1[17] = new Keyframe(0f, hrr.z);
            ksRotW1[17] = new Keyframe(0f, hrr.w);
        }


        // Indices 0..14 alternate down and up with the same spacing in every mode. Only indices 15
        // and 16 and the position keys vary.
        ksRotX1[0] = new Keyframe(tUD[0], hrdr.x);
        ksRotY1[0] = new Keyframe(tUD[0], hrdr.y);
        ksRotZ1[0] = new Keyframe(tUD[0], hrdr.z);
        ksRotW1[0] = new Keyframe(tUD[0], hrdr.w);

        ksRotX1[1] = new Keyframe(tUD[1], hrur.x);
        ksRotY1[1] = new Keyframe(tUD[1], hrur.y);
        ksRotZ1[1] = new Keyframe(tUD[1], hrur.z);
        ksRotW1[1] = new Keyframe(tUD[1], hrur.w);

        ksRotX1[2] = new Keyframe(tUD[2], hrdr.x);
        ksRotY1[2] = new Keyframe(tUD[2], hrdr.y);
        ksRotZ1[2] = new Keyframe(tUD[2], hrdr.z);
        ksRotW1[2] = new Keyframe(tUD[2], hrdr.w);

        ksRotX1[3] = new Keyframe(tUD[3], hrur.x);
        ksRotY1[3] = new Keyframe(tUD[3], hrur.y);
        ksRotZ1[3] = new Keyframe(tUD[3], hrur.z);
        ksRotW1[3] = new Keyframe(tUD[3], hrur.w);

        ksRotX1[4] = new Keyframe(tUD[4], hrdr.x);
        ksRotY1[4] = new Keyframe(tUD[4], hrdr.y);
        ksRotZ1[4] = new Keyframe(tUD[4], hrdr.z);
        ksRotW1[4] = new Keyframe(tUD[4], hrdr.w);

        ksRotX1[5] = new Keyframe(tUD[5], hrur.x);
        ksRotY1[5] = new Keyframe(tUD[5], hrur.y);
        ksRotZ1[5] = new Keyframe(tUD[5], hrur.z);
        ksRotW1[5] = new Keyframe(tUD[5], hrur.w);

        ksRotX1[6] = new Keyframe(tUD[6], hrdr.x);
        ksRotY1[6] = new Keyframe(tUD[6], hrdr.y);
        ksRotZ1[6] = new Keyframe(tUD[6], hrdr.z);
        ksRotW1[6] = new Keyframe(tUD[6], hrdr.w);

        ksRotX1[7] = new Keyframe(tUD[7], hrur.x);
        ksRotY1[7] = new Keyframe(tUD[7], hrur.y);
        ksRotZ1[7] = new Keyframe(tUD[7], hrur.z);
        ksRotW1[7] = new Keyframe(tUD[7], hrur.w);

        ksRotX1[8] = new Keyframe(tUD[8], hrdr.x);
        ksRotY1[8] = new Keyframe(tUD[8], hrdr.y);
        ksRotZ1[8] = new Keyframe(tUD[8], hrdr.z);
        ksRotW1[8] = new Keyframe(tUD[8], hrdr.w);

        ksRotX1[9] = new Keyframe(tUD[9], hrur.x);
        ksRotY1[9] = new Keyframe(tUD[9], hrur.y);
        ksRotZ1[9] = new Keyframe(tUD[9], hrur.z);
        ksRotW1[9] = new Keyframe(tUD[9], hrur.w);

        ksRotX1[10] = new Keyframe(tUD[10], hrdr.x);
        ksRotY1[10] = new Keyframe(tUD[10], hrdr.y);
        ksRotZ1[10] = new Keyframe(tUD[10], hrdr.z);
        ksRotW1[10] = new Keyframe(tUD[10], hrdr.w);

        ksRotX1[11] = new Keyframe(tUD[11], hrur.x);
        ksRotY1[11] = new Keyframe(tUD[11], hrur.y);
        ksRotZ1[11] = new Keyframe(tUD[11], hrur.z);
        ksRotW1[11] = new Keyframe(tUD[11], hrur.w);

        ksRotX1[12] = new Keyframe(tUD[12], hrdr.x);
        ksRotY1[12] = new Keyframe(tUD[12], hrdr.y);
        ksRotZ1[12] = new Keyframe(tUD[12], hrdr.z);
        ksRotW1[12] = new Keyframe(tUD[12], hrdr.w);

        ksRotX1[13] = new Keyframe(tUD[13], hrur.x);
        ksRotY1[13] = new Keyframe(tUD[13], hrur.y);
        ksRotZ1[13] = new Keyframe(tUD[13], hrur.z);
        ksRotW1[13] = new Keyframe(tUD[13], hrur.w);

        ksRotX1[14] = new Keyframe(tUD[14], hrdr.x);
        ksRotY1[14] = new Keyframe(tUD[14], hrdr.y);
        ksRotZ1[14] = new Keyframe(tUD[14], hrdr.z);
        ksRotW1[14] = new Keyframe(tUD[14], hrdr.w);


        // Standalone: up at 1.42 and a final down at 1.5, matching the earlier strokes. No
        // position keys are built.
        if (CombineBeats.isCombine == false) {
            ksRotX1[15] = new Keyframe(tUD[15], hrur.x);
            ksRotY1[15] = new Keyframe(tUD[15], hrur.y);
            ksRotZ1[15] = new Keyframe(tUD[15], hrur.z);
            ksRotW1[15] = new Keyframe(tUD[15], hrur.w);


            ksRotX1[16] = new Keyframe(tUD[16], hrdr.x);
            ksRotY1[16] = new Keyframe(tUD[16], hrdr.y);
            ksRotZ1[16] = new Keyframe(tUD[16], hrdr.z);
            ksRotW1[16] = new Keyframe(tUD[16], hrdr.w);
        }
        else if (combdur == 0) {
            ksPosX1[0] = new Keyframe(tUD[0], hpr.x);
            ksPosY1[0] = new Keyframe(tUD[0], hpr.y);
            ksPosZ1[0] = new Keyframe(tUD[0], hpr.z);

            ksPosX1[1] = new Keyframe(tUD[14], hpr.x);
            ksPosY1[1] = new Keyframe(tUD[14], hpr.y);
            ksPosZ1[1] = new Keyframe(tUD[14], hpr.z);

            ksPosX1[2] = new Keyframe(tUD[16], CombineBeats.rightStickCombPOS.x);
            ksPosY1[2] = new Keyframe(tUD[16], CombineBeats.rightStickCombPOS.y);
            ksPosZ1[2] = new Keyframe(tUD[16], CombineBeats.rightStickCombPOS.z);

            ksRotX1[15] = new Keyframe(tUD[15], CombineBeats.rightStickCombFinishU.x);
            ksRotY1[15] = new Keyframe(tUD[15], CombineBeats.rightStickCombFinishU.y);
            ksRotZ1[15] = new Keyframe(tUD[15], CombineBeats.rightStickCombFinishU.z);
            ksRotW1[15] = new Keyframe(tUD[15], CombineBeats.rightStickCombFinishU.w);


            ksRotX1[16] = new Keyframe(tUD[16], CombineBeats.rightStickCombFinishD.x);
            ksRotY1[16] = new Keyframe(tUD[16], CombineBeats.rightStickCombFinishD.y);
            ksRotZ1[16] = new Keyframe(tUD[16], CombineBeats.rightStickCombFinishD.z);
            ksRotW1[16] = new Keyframe(tUD[16], CombineBeats.rightStickCombFinishD.w);
        }
        else {
            ksPosX1[0] = new Keyframe(tUD[0], hpr.x);
            ksPosY1[0] = new Keyframe(tUD[0], hpr.y);
            ksPosZ1[0] = new Keyframe(tUD[0], hpr.z);

            ksPosX1[1] = new Keyframe(tUD[14], hpr.x);
            ksPosY1[1] = new Keyframe(tUD[14], hpr.y);
            ksPosZ1[1] = new Keyframe(tUD[14], hpr.z);

            ksPosX1[2] = new Keyframe(tUD[16], CombineBeats.rightStickCombPOS2.x);
            ksPosY1[2] = new Keyframe(tUD[16], CombineBeats.rightStickCombPOS2.y);
            ksPosZ1[2] = new Keyframe(tUD[16], CombineBeats.rightStickCombPOS2.z);

            ksRotX1[15] = new Keyframe(tUD[15], CombineBeats.rightStickCombFinishU2.x);
            ksRotY1[15] = new Keyframe(tUD[15], CombineBeats.rightStickCombFinishU2.y);
            ksRotZ1[15] = new Keyframe(tUD[15], CombineBeats.rightStickCombFinishU2.z);
            ksRotW1[15] = new Keyframe(tUD[15], CombineBeats.rightStickCombFinishU2.w);


            ksRotX1[16] = new Keyframe(tUD[16], CombineBeats.rightStickCombFinishD2.x);
            ksRotY1[16] = new Keyframe(tUD[16], CombineBeats.rightStickCombFinishD2.y);
            ksRotZ1[16] = new Keyframe(tUD[16], CombineBeats.rightStickCombFinishD2.z);
            ksRotW1[16] = new Keyframe(tUD[16], CombineBeats.rightStickCombFinishD2.w);
        }



        // Same split as the left stick: rotation as (x,y) and (z,w), position as (x,y) and z.
        animControl.AssignRStickP1(ksRotX1, ksRotY1);
        animControl.AssignRStickP2(ksRotZ1, ksRotW1);
        animControl.AssignRStickPOS(ksPosX1, ksPosY1);
        animControl.AssignRStickPOS2(ksPosZ1);



        // Both branches allocate 18 slots, so the right pedal arrays have the same size in every
        // mode.
        if (CombineBeats.isCombine) {
            ksRotX2 = new Keyframe[18];
            ksRotY2 = new Keyframe[18];
            ksRotZ2 = new Keyframe[18];
            ksRotW2 = new Keyframe[18];
        }
        else {
            ksRotX2 = new Keyframe[18];
            ksRotY2 = new Keyframe[18];
            ksRotZ2 = new Keyframe[18];
            ksRotW2 = new Keyframe[18];
        }

        // Right pedal presses down at 0.281, 0.468, 0.75, 0.937 and 1.218, five of the nine kick
        // times in Full; the left pedal covers the other four. Each press has an up key 0.07 or
        // 0.05 before it and returns up 0.07 after. Index 16 (1.45) is up, and index 17 (1.5) is
        // the final key.
        float[] tKick1 = new float[19];
        tKick1[0] = 0f;
        tKick1[1] = 0.211f;
        tKick1[2] = 0.281f;
        tKick1[3] = 0.351f;
        tKick1[4] = 0.418f;
        tKick1[5] = 0.468f;
        tKick1[6] = 0.538f;
        tKick1[7] = 0.7f;
        tKick1[8] = 0.75f;
        tKick1[9] = 0.82f;
        tKick1[10] = 0.887f;
        tKick1[11] = 0.937f;
        tKick1[12] = 1.007f;
        tKick1[13] = 1.168f;
        tKick1[14] = 1.218f;
        tKick1[15] = 1.288f;
        tKick1[16] = 1.45f;
        tKick1[17] = 1.5f;
        tKick1[18] = combdur * CombineBeats.totalToCombine;

        // The loop stops at Length - 1, so indices 0..17 shift and only index 18 stays absolute.
        // The pedals get no lead-in key at time 0, so with a nonzero offset their first key is at
        // combdur.
        if (combdur != 0) {
            for (int i = 0; i < tKick1.Length - 1; i++) {
                tKick1[i] = tKick1[i] + combdur;
            }
        }


        // Each press uses up, down, up keys. Pairs of up keys, such as 0.351 and 0.418, hold the
        // pedal raised between presses.
        ksRotX2[0] = new Keyframe(tKick1[0], RPU.x);
        ksRotY2[0] = new Keyframe(tKick1[0], RPU.y);
        ksRotZ2[0] = new Keyframe(tKick1[0], RPU.z);
        ksRotW2[0] = new Keyframe(tKick1[0], RPU.w);

        ksRotX2[1] = new Keyframe(tKick1[1], RPU.x);
        ksRotY2[1] = new Keyframe(tKick1[1], RPU.y);
        ksRotZ2[1] = new Keyframe(tKick1[1], RPU.z);
        ksRotW2[1] = new Keyframe(tKick1[1], RPU.w);

        ksRotX2[2] = new Keyframe(tKick1[2], RPD.x);
        ksRotY2[2] = new Keyframe(tKick1[2], RPD.y);
        ksRotZ2[2] = new Keyframe(tKick1[2], RPD.z);
        ksRotW2[2] = new Keyframe(tKick1[2], RPD.w);

        ksRotX2[3] = new Keyframe(tKick1[3], RPU.x);
        ksRotY2[3] = new Keyframe(tKick1[3], RPU.y);
        ksRotZ2[3] = new Keyframe(tKick1[3], RPU.z);
        ksRotW2[3] = new Keyframe(tKick1[3], RPU.w);


        ksRotX2[4] = new Keyframe(tKick1[4], RPU.x);
        ksRotY2[4] = new Keyframe(tKick1[4], RPU.y);
        ksRotZ2[4] = new Keyframe(tKick1[4], RPU.z);
        ksRotW2[4] = new Keyframe(tKick1[4], RPU.w);

        ksRotX2[5] = new Keyframe(tKick1[5], RPD.x);
        ksRotY2[5] = new Keyframe(tKick1[5], RPD.y);
        ksRotZ2[5] = new Keyframe(tKick1[5], RPD.z);
        ksRotW2[5] = new Keyframe(tKick1[5], RPD.w);


        ksRotX2[6] = new Keyframe(tKick1[6], RPU.x);
        ksRotY2[6] = new Keyframe(tKick1[6], RPU.y);
        ksRotZ2[6] = new Keyframe(tKick1[6], RPU.z);
        ksRotW2[6] = new Keyframe(tKick1[6], RPU.w);


        ksRotX2[7] = new Keyframe(tKick1[7], RPU.x);
        ksRotY2[7] = new Keyframe(tKick1[7], RPU.y);
        ksRotZ2[7] = new Keyframe(tKick1[7], RPU.z);
        ksRotW2[7] = new Keyframe(tKick1[7], RPU.w);

        ksRotX2[8] = new Keyframe(tKick1[8], RPD.x);
        ksRotY2[8] = new Keyframe(tKick1[8], RPD.y);
        ksRotZ2[8] = new Keyframe(tKick1[8], RPD.z);
        ksRotW2[8] = new Keyframe(tKick1[8], RPD.w);


        ksRotX2[9] = new Keyframe(tKick1[9], RPU.x);
        ksRotY2[9] = new Keyframe(tKick1[9], RPU.y);
        ksRotZ2[9] = new Keyframe(tKick1[9], RPU.z);
        ksRotW2[9] = new Keyframe(tKick1[9], RPU.w);

        ksRotX2[10] = new Keyframe(tKick1[10], RPU.x);
        ksRotY2[10] = new Keyframe(tKick1[10], RPU.y);
        ksRotZ2[10] = new Keyframe(tKick1[10], RPU.z);
        ksRotW2[10] = new Keyframe(tKick1[10], RPU.w);

        ksRotX2[11] = new Keyframe(tKick1[11], RPD.x);
        ksRotY2[11] = new Keyframe(tKick1[11], RPD.y);
        ksRotZ2[11] = new Keyframe(tKick1[11], RPD.z);
        ksRotW2[11] = new Keyframe(tKick1[11], RPD.w);


        ksRotX2[12] = new Keyframe(tKick1[12], RPU.x);
        ksRotY2[12] = new Keyframe(tKick1[12], RPU.y);
        ksRotZ2[12] = new Keyframe(tKick1[12], RPU.z);
        ksRotW2[12] = new Keyframe(tKick1[12], RPU.w);


        ksRotX2[13] = new Keyframe(tKick1[13], RPU.x);
        ksRotY2[13] = new Keyframe(tKick1[13], RPU.y);
        ksRotZ2[13] = new Keyframe(tKick1[13], RPU.z);
        ksRotW2[13] = new Keyframe(tKick1[13], RPU.w);

        ksRotX2[14] = new Keyframe(tKick1[14], RPD.x);
        ksRotY2[14] = new Keyframe(tKick1[14], RPD.y);
        ksRotZ2[14] = new Keyframe(tKick1[14], RPD.z);
        ksRotW2[14] = new Keyframe(tKick1[14], RPD.w);


        ksRotX2[15] = new Keyframe(tKick1[15], RPU.x);
        ksRotY2[15] = new Keyframe(tKick1[15], RPU.y);
        ksRotZ2[15] = new Keyframe(tKick1[15], RPU.z);
        ksRotW2[15] = new Keyframe(tKick1[15], RPU.w);


        ksRotX2[16] = new Keyframe(tKick1[16], RPU.x);
        ksRotY2[16] = new Keyframe(tKick1[16], RPU.y);
        ksRotZ2[16] = new Keyframe(tKick1[16], RPU.z);
        ksRotW2[16] = new Keyframe(tKick1[16], RPU.w);

        // The final key at 1.5 is the down pose when CombineBeats.kdR is set and the up pose
        // otherwise.
        if (CombineBeats.kdR == true) {
            ksRotX2[17] = new Keyframe(tKick1[17], RPD.x);
            ksRotY2[17] = new Keyframe(tKick1[17], RPD.y);
            ksRotZ2[17] = new Keyframe(tKick1[17], RPD.z);
            ksRotW2[17] = new Keyframe(tKick1[17], RPD.w);
        }
        else {
            ksRotX2[17] = new Keyframe(tKick1[17], RPU.x);
            ksRotY2[17] = new Keyframe(tKick1[17], RPU.y);
            ksRotZ2[17] = new Keyframe(tKick1[17], RPU.z);
            ksRotW2[17] = new Keyframe(tKick1[17], RPU.w);
        }

        // Outside combining the final key is always down, overwriting the kdR choice above. When
        // combining, the kdR choice stands.
        if (CombineBeats.isCombine == false) {
            ksRotX2[17] = new Keyframe(tKick1[17], RPD.x);
            ksRotY2[17] = new Keyframe(tKick1[17], RPD.y);
            ksRotZ2[17] = new Keyframe(tKick1[17], RPD.z);
            ksRotW2[17] = new Keyframe(tKick1[17], RPD.w);
        }

        // Right pedal rotation goes out as (x,y) and (z,w) pairs.
        animControl.AssignKickRP1(ksRotX2, ksRotY2);
        animControl.AssignKickRP2(ksRotZ2, ksRotW2);

        // Eighteen slots in both branches, the same size as the pedal arrays.
        if (CombineBeats.isCombine) {
            ksRotX3 = new Keyframe[18];
            ksRotY3 = new Keyframe[18];
            ksRotZ3 = new Keyframe[18];
            ksRotW3 = new Keyframe[18];
        }
        else {
            ksRotX3 = new Keyframe[18];
            ksRotY3 = new Keyframe[18];
            ksRotZ3 = new Keyframe[18];
            ksRotW3 = new Keyframe[18];
        }


        // The beater reuses tKick1, already shifted, so it moves at exactly the pedal's times with
        // RBU and RBD in place of RPU and RPD.
        ksRotX3[0] = new Keyframe(tKick1[0], RBU.x);
        ksRotY3[0] = new Keyframe(tKick1[0], RBU.y);
        ksRotZ3[0] = new Keyframe(tKick1[0], RBU.z);
        ksRotW3[0] = new Keyframe(tKick1[0], RBU.w);

        ksRotX3[1] = new Keyframe(tKick1[1], RBU.x);
        ksRotY3[1] = new Keyframe(tKick1[1], RBU.y);
        ksRotZ3[1] = new Keyframe(tKick1[1], RBU.z);
        ksRotW3[1] = new Keyframe(tKick1[1], RBU.w);

        ksRotX3[2] = new Keyframe(tKick1[2], RBD.x);
        ksRotY3[2] = new Keyframe(tKick1[2], RBD.y);
        ksRotZ3[2] = new Keyframe(tKick1[2], RBD.z);
        ksRotW3[2] = new Keyframe(tKick1[2], RBD.w);

        ksRotX3[3] = new Keyframe(tKick1[3], RBU.x);
        ksRotY3[3] = new Keyframe(tKick1[3], RBU.y);
        ksRotZ3[3] = new Keyframe(tKick1[3], RBU.z);
        ksRotW3[3] = new Keyframe(tKick1[3], RBU.w);


        ksRotX3[4] = new Keyframe(tKick1[4], RBU.x);
        ksRotY3[4] = new Keyframe(tKick1[4], RBU.y);
        ksRotZ3[4] = new Keyframe(tKick1[4], RBU.z);
        ksRotW3[4] = new Keyframe(tKick1[4], RBU.w);

        ksRotX3[5] = new Keyframe(tKick1[5], RBD.x);
        ksRotY3[5] = new Keyframe(tKick1[5], RBD.y);
        ksRotZ3[5] = new Keyframe(tKick1[5], RBD.z);
        ksRotW3[5] = new Keyframe(tKick1[5], RBD.w);


        ksRotX3[6] = new Keyframe(tKick1[6], RBU.x);
        ksRotY3[6] = new Keyframe(tKick1[6], RBU.y);
        ksRotZ3[6] = new Keyframe(tKick1[6], RBU.z);
        ksRotW3[6] = new Keyframe(tKick1[6], RBU.w);


        ksRotX3[7] = new Keyframe(tKick1[7], RBU.x);
        ksRotY3[7] = new Keyframe(tKick1[7], RBU.y);
        ksRotZ3[7] = new Keyframe(tKick1[7], RBU.z);
        ksRotW3[7] = new Keyframe(tKick1[7], RBU.w);

        ksRotX3[8] = new Keyframe(tKick1[8], RBD.x);
        ksRotY3[8] = new Keyframe(tKick1[8], RBD.y);
        ksRotZ3[8] = new Keyframe(tKick1[8], RBD.z);
        ksRotW3[8] = new Keyframe(tKick1[8], RBD.w);


        ksRotX3[9] = new Keyframe(tKick1[9], RBU.x);
        ksRotY3[9] = new Keyframe(tKick1[9], RBU.y);
        ksRotZ3[9] = new Keyframe(tKick1[9], RBU.z);
        ksRotW3[9] = new Keyframe(tKick1[9], RBU.w);

        ksRotX3[10] = new Keyframe(tKick1[10], RBU.x);
        ksRotY3[10] = new Keyframe(tKick1[10], RBU.y);
        ksRotZ3[10] = new Keyframe(tKick1[10], RBU.z);
        ksRotW3[10] = new Keyframe(tKick1[10], RBU.w);

        ksRotX3[11] = new Keyframe(tKick1[11], RBD.x);
        ksRotY3[11] = new Keyframe(tKick1[11], RBD.y);
        ksRotZ3[11] = new Keyframe(tKick1[11], RBD.z);
        ksRotW3[11] = new Keyframe(tKick1[11], RBD.w);


        ksRotX3[12] = new Keyframe(tKick1[12], RBU.x);
        ksRotY3[12] = new Keyframe(tKick1[12], RBU.y);
        ksRotZ3[12] = new Keyframe(tKick1[12], RBU.z);
        ksRotW3[12] = new Keyframe(tKick1[12], RBU.w);


        ksRotX3[13] = new Keyframe(tKick1[13], RBU.x);
        ksRotY3[13] = new Keyframe(tKick1[13], RBU.y);
        ksRotZ3[13] = new Keyframe(tKick1[13], RBU.z);
        ksRotW3[13] = new Keyframe(tKick1[13], RBU.w);

        ksRotX3[14] = new Keyframe(tKick1[14], RBD.x);
        ksRotY3[14] = new Keyframe(tKick1[14], RBD.y);
        ksRotZ3[14] = new Keyframe(tKick1[14], RBD.z);
        ksRotW3[14] = new Keyframe(tKick1[14], RBD.w);


        ksRotX3[15] = new Keyframe(tKick1[15], RBU.x);
        ksRotY3[15] = new Keyframe(tKick1[15], RBU.y);
        ksRotZ3[15] = new Keyframe(tKick1[15], RBU.z);
        ksRotW3[15] = new Keyframe(tKick1[15], RBU.w);


        ksRotX3[16] = new Keyframe(tKick1[16], RBU.x);
        ksRotY3[16] = new Keyframe(tKick1[16], RBU.y);
        ksRotZ3[16] = new Keyframe(tKick1[16], RBU.z);
        ksRotW3[16] = new Keyframe(tKick1[16], RBU.w);

        // The final beater key follows CombineBeats.kdR, like the pedal's.
        if (CombineBeats.kdR == true) {
            ksRotX3[17] = new Keyframe(tKick1[17], RBD.x);
            ksRotY3[17] = new Keyframe(tKick1[17], RBD.y);
            ksRotZ3[17] = new Keyframe(tKick1[17], RBD.z);
            ksRotW3[17] = new Keyframe(tKick1[17], RBD.w);
        }
        else {
            ksRotX3[17] = new Keyframe(tKick1[17], RBU.x);
            ksRotY3[17] = new Keyframe(tKick1[17], RBU.y);
            ksRotZ3[17] = new Keyframe(tKick1[17], RBU.z);
            ksRotW3[17] = new Keyframe(tKick1[17], RBU.w);
        }


        // Standalone, the final beater key is forced down, matching the pedal's forced final key.
        if (CombineBeats.isCombine == false) {
            ksRotX3[17] = new Keyframe(tKick1[17], RBD.x);
            ksRotY3[17] = new Keyframe(tKick1[17], RBD.y);
            ksRotZ3[17] = new Keyframe(tKick1[17], RBD.z);
            ksRotW3[17] = new Keyframe(tKick1[17], RBD.w);
        }




        animControl.AssignKickRB1(ksRotX3, ksRotY3);
        animControl.AssignKickRB2(ksRotZ3, ksRotW3);


        // Sixteen slots when combining, where index 15 is an extra key at time 0. Fifteen slots
        // otherwise.
        if (CombineBeats.isCombine) {
            ksRotX4 = new Keyframe[16];
            ksRotY4 = new Keyframe[16];
            ksRotZ4 = new Keyframe[16];
            ksRotW4 = new Keyframe[16];
        }
        else {
            ksRotX4 = new Keyframe[15];
            ksRotY4 = new Keyframe[15];
            ksRotZ4 = new Keyframe[15];
            ksRotW4 = new Keyframe[15];
        }

        // Left pedal presses at 0.562, 0.843, 1.031 and 1.312. Each has an up key 0.05 before and
        // 0.07 after, so the pedal stays up from 0 until 0.512. Index 14 (1.5) is the final key.
        // Index 15 is combdur × totalToCombine and is not shifted.
        float[] tKick2 = new float[16];
        tKick2[0] = 0f;
        tKick2[1] = 0.512f;
        tKick2[2] = 0.562f;
        tKick2[3] = 0.632f;
        tKick2[4] = 0.793f;
        tKick2[5] = 0.843f;
        tKick2[6] = 0.913f;
        tKick2[7] = 0.981f;
        tKick2[8] = 1.031f;
        tKick2[9] = 1.101f;
        tKick2[10] = 1.262f;
        tKick2[11] = 1.312f;
        tKick2[12] = 1.382f;
        tKick2[13] = 1.452f;
        tKick2[14] = 1.5f;
        tKick2[15] = combdur * CombineBeats.totalToCombine;

        // Shifts indices 0..14. With a nonzero offset, slot 15 holds LPU at time 0. That needs the
        // 16-slot arrays, which are allocated only when combining.
        if (combdur != 0) {
            for (int i = 0; i < tKick2.Length - 1; i++) {
                tKick2[i] = tKick2[i] + combdur;
            }

            ksRotX4[15] = new Keyframe(0f, LPU.x);
            ksRotY4[15] = new Keyframe(0f, LPU.y);
            ksRotZ4[15] = new Keyframe(0f, LPU.z);
            ksRotW4[15] = new Keyframe(0f, LPU.w);
        }

        // With offset 0, tKick2[15] is 0 × totalToCombine = 0. So in both combining cases slot 15
        // is an LPU key at time 0, sharing that time with index 0.
        if (CombineBeats.isCombine) {
            if (combdur == 0) {
                ksRotX4[15] = new Keyframe(tKick2[15], LPU.x);
                ksRotY4[15] = new Keyframe(tKick2[15], LPU.y);
                ksRotZ4[15] = new Keyframe(tKick2[15], LPU.z);
                ksRotW4[15] = new Keyframe(tKick2[15], LPU.w);
            }
        }

        // Up, down, up around each press, with doubled up keys (0.632/0.793, 0.913/0.981,
        // 1.101/1.262) holding the pedal raised between presses.
        ksRotX4[0] = new Keyframe(tKick2[0], LPU.x);
        ksRotY4[0] = new Keyframe(tKick2[0], LPU.y);
        ksRotZ4[0] = new Keyframe(tKick2[0], LPU.z);
        ksRotW4[0] = new Keyframe(tKick2[0], LPU.w);

        ksRotX4[1] = new Keyframe(tKick2[1], LPU.x);
        ksRotY4[1] = new Keyframe(tKick2[1], LPU.y);
        ksRotZ4[1] = new Keyframe(tKick2[1], LPU.z);
        ksRotW4[1] = new Keyframe(tKick2[1], LPU.w);

        ksRotX4[2] = new Keyframe(tKick2[2], LPD.x);
        ksRotY4[2] = new Keyframe(tKick2[2], LPD.y);
        ksRotZ4[2] = new Keyframe(tKick2[2], LPD.z);
        ksRotW4[2] = new Keyframe(tKick2[2], LPD.w);

        ksRotX4[3] = new Keyframe(tKick2[3], LPU.x);
        ksRotY4[3] = new Keyframe(tKick2[3], LPU.y);
        ksRotZ4[3] = new Keyframe(tKick2[3], LPU.z);
        ksRotW4[3] = new Keyframe(tKick2[3], LPU.w);


        ksRotX4[4] = new Keyframe(tKick2[4], LPU.x);
        ksRotY4[4] = new Keyframe(tKick2[4], LPU.y);
        ksRotZ4[4] = new Keyframe(tKick2[4], LPU.z);
        ksRotW4[4] = new Keyframe(tKick2[4], LPU.w);

        ksRotX4[5] = new Keyframe(tKick2[5], LPD.x);
        ksRotY4[5] = new Keyframe(tKick2[5], LPD.y);
        ksRotZ4[5] = new Keyframe(tKick2[5], LPD.z);
        ksRotW4[5] = new Keyframe(tKick2[5], LPD.w);


        ksRotX4[6] = new Keyframe(tKick2[6], LPU.x);
        ksRotY4[6] = new Keyframe(tKick2[6], LPU.y);
        ksRotZ4[6] = new Keyframe(tKick2[6], LPU.z);
        ksRotW4[6] = new Keyframe(tKick2[6], LPU.w);


        ksRotX4[7] = new Keyframe(tKick2[7], LPU.x);
        ksRotY4[7] = new Keyframe(tKick2[7], LPU.y);
        ksRotZ4[7] = new Keyframe(tKick2[7], LPU.z);
        ksRotW4[7] = new Keyframe(tKick2[7], LPU.w);

        ksRotX4[8] = new Keyframe(tKick2[8], LPD.x);
        ksRotY4[8] = new Keyframe(tKick2[8], LPD.y);
        ksRotZ4[8] = new Keyframe(tKick2[8], LPD.z);
        ksRotW4[8] = new Keyframe(tKick2[8], LPD.w);


        ksRotX4[9] = new Keyframe(tKick2[9], LPU.x);
        ksRotY4[9] = new Keyframe(tKick2[9], LPU.y);
        ksRotZ4[9] = new Keyframe(tKick2[9], LPU.z);
        ksRotW4[9] = new Keyframe(tKick2[9], LPU.w);

        ksRotX4[10] = new Keyframe(tKick2[10], LPU.x);
        ksRotY4[10] = new Keyframe(tKick2[10], LPU.y);
        ksRotZ4[10] = new Keyframe(tKick2[10], LPU.z);
        ksRotW4[10] = new Keyframe(tKick2[10], LPU.w);

        ksRotX4[11] = new Keyframe(tKick2[11], LPD.x);
        ksRotY4[11] = new Keyframe(tKick2[11], LPD.y);
        ksRotZ4[11] = new Keyframe(tKick2[11], LPD.z);
        ksRotW4[11] = new Keyframe(tKick2[11], LPD.w);


        ksRotX4[12] = new Keyframe(tKick2[12], LPU.x);
        ksRotY4[12] = new Keyframe(tKick2[12], LPU.y);
        ksRotZ4[12] = new Keyframe(tKick2[12], LPU.z);
        ksRotW4[12] = new Keyframe(tKick2[12], LPU.w);


        ksRotX4[13] = new Keyframe(tKick2[13], LPU.x);
        ksRotY4[13] = new Keyframe(tKick2[13], LPU.y);
        ksRotZ4[13] = new Keyframe(tKick2[13], LPU.z);
        ksRotW4[13] = new Keyframe(tKick2[13], LPU.w);


        // The final key is down only when CombineBeats.kdL is set. Unlike the right pedal, no
        // isCombine override follows, so this holds in every mode.
        if (CombineBeats.kdL == true) {
            ksRotX4[14] = new Keyframe(tKick2[14], LPD.x);
            ksRotY4[14] = new Keyframe(tKick2[14], LPD.y);
            ksRotZ4[14] = new Keyframe(tKick2[14], LPD.z);
            ksRotW4[14] = new Keyframe(tKick2[14], LPD.w);
        }
        else {
            ksRotX4[14] = new Keyframe(tKick2[14], LPU.x);
            ksRotY4[14] = new Keyframe(tKick2[14], LPU.y);
            ksRotZ4[14] = new Keyframe(tKick2[14], LPU.z);
            ksRotW4[14] = new Keyframe(tKick2[14], LPU.w);
        }



        // Left pedal rotation goes out as (x,y) and (z,w) pairs.
        animControl.AssignKickLP1(ksRotX4, ksRotY4);
        animControl.AssignKickLP2(ksRotZ4, ksRotW4);

        // Same sizes as the left pedal: 16 when combining, 15 otherwise.
        if (CombineBeats.isCombine) {
            ksRotX5 = new Keyframe[16];
            ksRotY5 = new Keyframe[16];
            ksRotZ5 = new Keyframe[16];
            ksRotW5 = new Keyframe[16];
        }
        else {
            ksRotX5 = new Keyframe[15];
            ksRotY5 = new Keyframe[15];
            ksRotZ5 = new Keyframe[15];
            ksRotW5 = new Keyframe[15];
        }

        // Lead-in LBU key at time 0 for a nonzero offset. It writes index 15, so it needs the
        // 16-slot arrays allocated only when combining.
        if (combdur != 0) {
            ksRotX5[15] = new Keyframe(0f, LBU.x);
            ksRotY5[15] = new Keyframe(0f, LBU.y);
            ksRotZ5[15] = new Keyframe(0f, LBU.z);
            ksRotW5[15] = new Keyframe(0f, LBU.w);
        }

        // With offset 0, tKick2[15] is 0, so this key also lands at time 0.
        if (CombineBeats.isCombine) {
            if (combdur == 0) {
                ksRotX5[15] = new Keyframe(tKick2[15], LBU.x);
                ksRotY5[15] = new Keyframe(tKick2[15], LBU.y);
                ksRotZ5[15] = new Keyframe(tKick2[15], LBU.z);
                ksRotW5[15] = new Keyframe(tKick2[15], LBU.w);
            }
        }

        // The beater reuses tKick2, already shifted above, and mirrors the pedal with LBU and LBD.
        ksRotX5[0] = new Keyframe(tKick2[0], LBU.x);
        ksRotY5[0] = new Keyframe(tKick2[0], LBU.y);
        ksRotZ5[0] = new Keyframe(tKick2[0], LBU.z);
        ksRotW5[0] = new Keyframe(tKick2[0], LBU.w);

        ksRotX5[1] = new Keyframe(tKick2[1], LBU.x);
        ksRotY5[1] = new Keyframe(tKick2[1], LBU.y);
        ksRotZ5[1] = new Keyframe(tKick2[1], LBU.z);
        ksRotW5[1] = new Keyframe(tKick2[1], LBU.w);

        ksRotX5[2] = new Keyframe(tKick2[2], LBD.x);
        ksRotY5[2] = new Keyframe(tKick2[2], LBD.y);
        ksRotZ5[2] = new Keyframe(tKick2[2], LBD.z);
        ksRotW5[2] = new Keyframe(tKick2[2], LBD.w);

        ksRotX5[3] = new Keyframe(tKick2[3], LBU.x);
        ksRotY5[3] = new Keyframe(tKick2[3], LBU.y);
        ksRotZ5[3] = new Keyframe(tKick2[3], LBU.z);
        ksRotW5[3] = new Keyframe(tKick2[3], LBU.w);


        ksRotX5[4] = new Keyframe(tKick2[4], LBU.x);
        ksRotY5[4] = new Keyframe(tKick2[4], LBU.y);
        ksRotZ5[4] = new Keyframe(tKick2[4], LBU.z);
        ksRotW5[4] = new Keyframe(tKick2[4], LBU.w);

        ksRotX5[5] = new Keyframe(tKick2[5], LBD.x);
        ksRotY5[5] = new Keyframe(tKick2[5], LBD.y);
        ksRotZ5[5] = new Keyframe(tKick2[5], LBD.z);
        ksRotW5[5] = new Keyframe(tKick2[5], LBD.w);


        ksRotX5[6] = new Keyframe(tKick2[6], LBU.x);
        ksRotY5[6] = new Keyframe(tKick2[6], LBU.y);
        ksRotZ5[6] = new Keyframe(tKick2[6], LBU.z);
        ksRotW5[6] = new Keyframe(tKick2[6], LBU.w);


        ksRotX5[7] = new Keyframe(tKick2[7], LBU.x);
        ksRotY5[7] = new Keyframe(tKick2[7], LBU.y);
        ksRotZ5[7] = new Keyframe(tKick2[7], LBU.z);
        ksRotW5[7] = new Keyframe(tKick2[7], LBU.w);

        ksRotX5[8] = new Keyframe(tKick2[8], LBD.x);
        ksRotY5[8] = new Keyframe(tKick2[8], LBD.y);
        ksRotZ5[8] = new Keyframe(tKick2[8], LBD.z);
        ksRotW5[8] = new Keyframe(tKick2[8], LBD.w);


        ksRotX5[9] = new Keyframe(tKick2[9], LBU.x);
        ksRotY5[9] = new Keyframe(tKick2[9], LBU.y);
        ksRotZ5[9] = new Keyframe(tKick2[9], LBU.z);
        ksRotW5[9] = new Keyframe(tKick2[9], LBU.w);

        ksRotX5[10] = new Keyframe(tKick2[10], LBU.x);
        ksRotY5[10] = new Keyframe(tKick2[10], LBU.y);
        ksRotZ5[10] = new Keyframe(tKick2[10], LBU.z);
        ksRotW5[10] = new Keyframe(tKick2[10], LBU.w);

        ksRotX5[11] = new Keyframe(tKick2[11], LBD.x);
        ksRotY5[11] = new Keyframe(tKick2[11], LBD.y);
        ksRotZ5[11] = new Keyframe(tKick2[11], LBD.z);
        ksRotW5[11] = new Keyframe(tKick2[11], LBD.w);


        ksRotX5[12] = new Keyframe(tKick2[12], LBU.x);
        ksRotY5[12] = new Keyframe(tKick2[12], LBU.y);
        ksRotZ5[12] = new Keyframe(tKick2[12], LBU.z);
        ksRotW5[12] = new Keyframe(tKick2[12], LBU.w);


        ksRotX5[13] = new Keyframe(tKick2[13], LBU.x);
        ksRotY5[13] = new Keyframe(tKick2[13], LBU.y);
        ksRotZ5[13] = new Keyframe(tKick2[13], LBU.z);
        ksRotW5[13] = new Keyframe(tKick2[13], LBU.w);

        // The final beater key follows CombineBeats.kdL with no isCombine override, like the left
        // pedal's.
        if (CombineBeats.kdL == true) {
            ksRotX5[14] = new Keyframe(tKick2[14], LBD.x);
            ksRotY5[14] = new Keyframe(tKick2[14], LBD.y);
            ksRotZ5[14] = new Keyframe(tKick2[14], LBD.z);
            ksRotW5[14] = new Keyframe(tKick2[14], LBD.w);
        }
        else {
            ksRotX5[14] = new Keyframe(tKick2[14], LBU.x);
            ksRotY5[14] = new Keyframe(tKick2[14], LBU.y);
            ksRotZ5[14] = new Keyframe(tKick2[14], LBU.z);
            ksRotW5[14] = new Keyframe(tKick2[14], LBU.w);
        }


        animControl.AssignKickLB1(ksRotX5, ksRotY5);
        animControl.AssignKickLB2(ksRotZ5, ksRotW5);



        // Both flags are cleared only after every pedal and beater array has read them. Each Start
        // therefore uses them once, and a later Start sees false unless they are set again.
        CombineBeats.kdR = false;
        CombineBeats.kdL = false;

        // Called last, after all kick, snare, hi-hat, stick and pedal data has been passed to
        // animControl.
        animControl.AnimInfoReceived();
    }

    /// <summary>
    /// Composites the pattern at its base spacing. It uses CombineBeats.timeBeinningF, the same
    /// offset Start applies to the animation, so the kick, TrackA and TrackB times here equal the
    /// peak times of the kick, snare and hi-hat curves.
    /// </summary>
    void Full() {
        // PCMAll is pointed at PCMBuffer before any composite call here. Half and Third repoint it
        // to PCMBuffer3 and PCMBuffer2, and Start calls Third last, so PCMAll ends on PCMBuffer2.
        SSref.PCMAll = SSref.PCMBuffer;

        // Nine kick times, the same as the kick curve's peaks. The second argument is 1 at 0.281,
        // 0.562, 0.75, 0.937 and 1.218, and 0.6 at the other four.
        float[] tSSK = new float[9];
        tSSK[0] = 0.281f;
        tSSK[1] = 0.468f;
        tSSK[2] = 0.562f;
        tSSK[3] = 0.75f;
        tSSK[4] = 0.843f;
        tSSK[5] = 0.937f;
        tSSK[6] = 1.031f;
        tSSK[7] = 1.218f;
        tSSK[8] = 1.312f;

        float comb = CombineBeats.timeBeinningF;

        // Shifted only when the offset is nonzero. For example, comb 1.5 moves the first kick to
        // 1.781.
        if (comb != 0) {
            for (int i = 0; i < tSSK.Length; i++) {
                tSSK[i] = tSSK[i] + comb;
            }
        }

        SSref.CompositeSampleOntoTrack(tSSK[0], 1f);
        SSref.CompositeSampleOntoTrack(tSSK[1], 0.6f);
        SSref.CompositeSampleOntoTrack(tSSK[2], 1f);
        SSref.CompositeSampleOntoTrack(tSSK[3], 1f);

        SSref.CompositeSampleOntoTrack(tSSK[4], 0.6f);
        SSref.CompositeSampleOntoTrack(tSSK[5], 1f);
        SSref.CompositeSampleOntoTrack(tSSK[6], 0.6f);
        SSref.CompositeSampleOntoTrack(tSSK[7], 1f);
        SSref.CompositeSampleOntoTrack(tSSK[8], 0.6f);

        // Four times, 0.375 apart, equal to the snare curve's peaks, each composited with 1.
        float[] tSS1 = new float[4];
        tSS1[0] = 0f;
        tSS1[1] = 0.375f;
        tSS1[2] = 0.75f;
        tSS1[3] = 1.125f;

        if (comb != 0) {
            for (int i = 0; i < tSS1.Length; i++) {
                tSS1[i] = tSS1[i] + comb;
            }
        }

        SSref.CompositeSampleOntoTrackA(tSS1[0], 1f);
        SSref.CompositeSampleOntoTrackA(tSS1[1], 1f);
        SSref.CompositeSampleOntoTrackA(tSS1[2], 1f);
        SSref.CompositeSampleOntoTrackA(tSS1[3], 1f);

        // Eight times, about 0.1875 apart, equal to the hi-hat curve's peaks, each composited with
        // 0.7.
        float[] tSS2 = new float[8];
        tSS2[0] = 0f;
        tSS2[1] = 0.187f;
        tSS2[2] = 0.375f;
        tSS2[3] = 0.562f;
        tSS2[4] = 0.75f;
        tSS2[5] = 0.937f;
        tSS2[6] = 1.125f;
        tSS2[7] = 1.312f;

        if (comb != 0) {
            for (int i = 0; i < tSS2.Length; i++) {
                tSS2[i] = tSS2[i] + comb;
            }
        }

        SSref.CompositeSampleOntoTrackB(tSS2[0], 0.7f);
        SSref.CompositeSampleOntoTrackB(tSS2[1], 0.7f);
        SSref.CompositeSampleOntoTrackB(tSS2[2], 0.7f);
        SSref.CompositeSampleOntoTrackB(tSS2[3], 0.7f);
        SSref.CompositeSampleOntoTrackB(tSS2[4], 0.7f);
        SSref.CompositeSampleOntoTrackB(tSS2[5], 0.7f);
        SSref.CompositeSampleOntoTrackB(tSS2[6], 0.7f);
        SSref.CompositeSampleOntoTrackB(tSS2[7], 0.7f);
    }

    /// <summary>
    /// Same pattern as Full with every time scaled by about 4/3 (0.281 → 0.375, 0.75 → 1). It is
    /// composited onto the …2 tracks after pointing PCMAll at PCMBuffer2, and offset by
    /// CombineBeats.timeBeinningT instead of timeBeinningF.
    /// </summary>
    void Third() {
        SSref.PCMAll = SSref.PCMBuffer2;

        // Kick times, Full's list × 4/3, with the same pattern of 1 and 0.6 as Full.
        float[] tSSK = new float[9];
        tSSK[0] = 0.375f;
        tSSK[1] = 0.625f;
        tSSK[2] = 0.75f;
        tSSK[3] = 1f;
        tSSK[4] = 1.125f;
        tSSK[5] = 1.25f;
        tSSK[6] = 1.375f;
        tSSK[7] = 1.625f;
        tSSK[8] = 1.75f;

        float comb = CombineBeats.timeBeinningT;

        // Own offset timeBeinningT. For example, 2 moves the first kick from 0.375 to 2.375.
        if (comb != 0) {
            for (int i = 0; i < tSSK.Length; i++) {
                tSSK[i] = tSSK[i] + comb;
            }
        }

        SSref.CompositeSampleOntoTrack2(tSSK[0], 1f);
        SSref.CompositeSampleOntoTrack2(tSSK[1], 0.6f);
        SSref.CompositeSampleOntoTrack2(tSSK[2], 1f);
        SSref.CompositeSampleOntoTrack2(tSSK[3], 1f);

        SSref.CompositeSampleOntoTrack2(tSSK[4], 0.6f);
        SSref.CompositeSampleOntoTrack2(tSSK[5], 1f);
        SSref.CompositeSampleOntoTrack2(tSSK[6], 0.6f);
        SSref.CompositeSampleOntoTrack2(tSSK[7], 1f);
        SSref.CompositeSampleOntoTrack2(tSSK[8], 0.6f);

        // Four times, 0.5 apart (Full's 0.375 × 4/3), each composited with 1.
        float[] tSS1 = new float[4];
        tSS1[0] = 0f;
        tSS1[1] = 0.5f;
        tSS1[2] = 1f;
        tSS1[3] = 1.5f;

        if (comb != 0) {
            for (int i = 0; i < tSS1.Length; i++) {
                tSS1[i] = tSS1[i] + comb;
            }
        }

        SSref.CompositeSampleOntoTrack2A(tSS1[0], 1f);
        SSref.CompositeSampleOntoTrack2A(tSS1[1], 1f);
        SSref.CompositeSampleOntoTrack2A(tSS1[2], 1f);
        SSref.CompositeSampleOntoTrack2A(tSS1[3], 1f);

        // Eight times, 0.25 apart (Full's 0.1875 × 4/3), each composited with 0.7.
        float[] tSS2 = new float[8];
        tSS2[0] = 0f;
        tSS2[1] = 0.25f;
        tSS2[2] = 0.5f;
        tSS2[3] = 0.75f;
        tSS2[4] = 1f;
        tSS2[5] = 1.25f;
        tSS2[6] = 1.5f;
        tSS2[7] = 1.75f;

        if (comb != 0) {
            for (int i = 0; i < tSS2.Length; i++) {
                tSS2[i] = tSS2[i] + comb;
            }
        }


        SSref.CompositeSampleOntoTrack2B(tSS2[0], 0.7f);
        SSref.CompositeSampleOntoTrack2B(tSS2[1], 0.7f);
        SSref.CompositeSampleOntoTrack2B(tSS2[2], 0.7f);
        SSref.CompositeSampleOntoTrack2B(tSS2[3], 0.7f);
        SSref.CompositeSampleOntoTrack2B(tSS2[4], 0.7f);
        SSref.CompositeSampleOntoTrack2B(tSS2[5], 0.7f);
        SSref.CompositeSampleOntoTrack2B(tSS2[6], 0.7f);
        SSref.CompositeSampleOntoTrack2B(tSS2[7], 0.7f);
    }

    /// <summary>
    /// Same pattern as Full with every time doubled (0.281 → 0.562, 0.75 → 1.5). It is composited
    /// onto the …3 tracks after pointing PCMAll at PCMBuffer3, and offset by
    /// CombineBeats.timeBeinningH.
    /// </summary>
    void Half() {
        SSref.PCMAll = SSref.PCMBuffer3;

        // Kick times, Full's list × 2, with the same pattern of 1 and 0.6 as Full.
        float[] tSSK = new float[9];
        tSSK[0] = 0.562f;
        tSSK[1] = 0.937f;
        tSSK[2] = 1.125f;
        tSSK[3] = 1.5f;
        tSSK[4] = 1.687f;
        tSSK[5] = 1.875f;
        tSSK[6] = 2.062f;
        tSSK[7] = 2.437f;
        tSSK[8] = 2.625f;

        float comb = CombineBeats.timeBeinningH;

        // Own offset timeBeinningH. For example, 3 moves the first kick from 0.562 to 3.562.
        if (comb != 0) {
            for (int i = 0; i < tSSK.Length; i++) {
                tSSK[i] = tSSK[i] + comb;
            }
        }

        SSref.CompositeSampleOntoTrack3(tSSK[0], 1f);
        SSref.CompositeSampleOntoTrack3(tSSK[1], 0.6f);
        SSref.CompositeSampleOntoTrack3(tSSK[2], 1f);
        SSref.CompositeSampleOntoTrack3(tSSK[3], 1f);

        SSref.CompositeSampleOntoTrack3(tSSK[4], 0.6f);
        SSref.CompositeSampleOntoTrack3(tSSK[5], 1f);
        SSref.CompositeSampleOntoTrack3(tSSK[6], 0.6f);
        SSref.CompositeSampleOntoTrack3(tSSK[7], 1f);
        SSref.CompositeSampleOntoTrack3(tSSK[8], 0.6f);

        // Four times, 0.75 apart (Full's 0.375 × 2), each composited with 1.
        float[] tSS1 = new float[4];
        tSS1[0] = 0f;
        tSS1[1] = 0.75f;
        tSS1[2] = 1.5f;
        tSS1[3] = 2.25f;

        if (comb != 0) {
            for (int i = 0; i < tSS1.Length; i++) {
                tSS1[i] = tSS1[i] + comb;
            }
        }

        SSref.CompositeSampleOntoTrack3A(tSS1[0], 1f);
        SSref.CompositeSampleOntoTrack3A(tSS1[1], 1f);
        SSref.CompositeSampleOntoTrack3A(tSS1[2], 1f);
        SSref.CompositeSampleOntoTrack3A(tSS1[3], 1f);

        // Eight times, 0.375 apart (Full's 0.1875 × 2), each composited with 0.7.
        float[] tSS2 = new float[8];
        tSS2[0] = 0f;
        tSS2[1] = 0.375f;
        tSS2[2] = 0.75f;
        tSS2[3] = 1.125f;
        tSS2[4] = 1.5f;
        tSS2[5] = 1.875f;
        tSS2[6] = 2.25f;
        tSS2[7] = 2.625f;


        if (comb != 0) {
            for (int i = 0; i < tSS2.Length; i++) {
                tSS2[i] = tSS2[i] + comb;
            }
        }

        SSref.CompositeSampleOntoTrack3B(tSS2[0], 0.7f);
        SSref.CompositeSampleOntoTrack3B(tSS2[1], 0.7f);
        SSref.CompositeSampleOntoTrack3B(tSS2[2], 0.7f);
        SSref.CompositeSampleOntoTrack3B(tSS2[3], 0.7f);
        SSref.CompositeSampleOntoTrack3B(tSS2[4], 0.7f);
        SSref.CompositeSampleOntoTrack3B(tSS2[5], 0.7f);
        SSref.CompositeSampleOntoTrack3B(tSS2[6], 0.7f);
        SSref.CompositeSampleOntoTrack3B(tSS2[7], 0.7f);


        // Schedules Assign by name 0.05 later. Start is still running when Half returns, so Assign
        // runs only after Start has built and passed on all animation data. Invoke finds the
        // method by this string, so renaming Assign without changing the string stops the call.
        Invoke("Assign", .05f);
    }



    /// <summary>
    /// Runs once per Start, through the Invoke in Half. Standalone it calls SSref.Assign(0); in a
    /// combined sequence it skips that and calls animControl.AudioCreated instead.
    /// </summary>
    void Assign() {
        if (CombineBeats.isCombine == false) {
            SSref.Assign(0);
        }
        else {
            animControl.AudioCreated();
        }
    }
}
