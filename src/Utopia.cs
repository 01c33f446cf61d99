/*
 * Builds one drum pattern twice: as audio, by compositing kick, hihat and snare samples at fixed
 * beat times into three sample buffers, and as animation, by turning the same times into
 * AnimationCurves and Keyframe arrays handed to animControl. Awake sets static flags and, when
 * CombineBeats.timeBeinningF is zero, publishes starting poses to static fields. Start first
 * renders the three audio sets, then builds every curve shifted by timeBeinningF and extended when
 * CombineBeats.isCombine is set. Assign is called by Invoke at least 0.05 s after Half runs, so it
 * fires after Start has finished and after AnimInfoReceived has been called.
 */
using UnityEngine;

/// <summary>
/// Fields such as spl, srul, hpr, LPU, RPD and the ksRot/ksPos arrays are not declared in this
/// class and are reached through BaseFillsNew. Start reallocates the rotation arrays on every run,
/// so values left in them by earlier code do not carry over.
/// </summary>
public class Utopia : BaseFillsNew {

    /// <summary>
    /// Receives every curve and keyframe set built in Start, plus the AnimInfoReceived and
    /// AudioCreated signals. It must be assigned before Start runs, or the first AssignKick call
    /// throws a NullReferenceException.
    /// </summary>
    public AnimationControl animControl;

    AnimationCurve curve = new AnimationCurve();
    AnimationCurve curve90 = new AnimationCurve();

    /// <summary>
    /// Snare pair built in Start: curve1 rises to 1 and curve10 rises to x at the same times.
    /// </summary>
    AnimationCurve curve1 = new AnimationCurve();
    AnimationCurve curve10 = new AnimationCurve();

    /// <summary>
    /// Hihat pair: curve2 rises to 1 and curve20 rises to x at the same times.
    /// </summary>
    AnimationCurve curve2 = new AnimationCurve();
    AnimationCurve curve20 = new AnimationCurve();

    /// <summary>
    /// Peak value of curve90, so at a kick pulse curve reads 1 and curve90 reads 0.04.
    /// </summary>
    float z = 0.04f;
    /// <summary>
    /// Peak value shared by curve10 and curve20.
    /// </summary>
    float x = 0.05f;

    /// <summary>
    /// Unity calls Awake before Start for scene objects, so the flags and starting poses below are
    /// in place before any Start begins.
    /// </summary>
    void Awake()
    {
        // Only a standalone pattern gets its track duration set. The matching SSref.Assign(0) in
        // Assign is also limited to the standalone case.
        if (!CombineBeats.isCombine)
        {
            SSref.TrackDurAssign(0);
        }

        // Marks every animated part as used. These statics are only set to true here and never
        // reset in this class.
        KickAnim.isKick = true;
        SnareAnim.isSnare = true;
        HihatAnim.isHihat = true;
        RightStickAnimationScript.isRstickUsed = true;
        LeftStickAnimationScript.isLstickUsed = true;
        KickThreeDAnimL.isKickL = true;
        KickThreeDAnimR.isKickR = true;

        // Set runs before spl, srul, hpr, hrur and the pad fields are read below. Moving it after
        // the copies would publish whatever those fields held before Set.
        Set();
        // Starting poses are published only when the pattern begins at offset 0. With a delayed
        // start, the existing static values are left as they were.
        if (CombineBeats.timeBeinningF == 0)
        {
            LeftStickAnimationScript.LSstartingPos = spl;
            LeftStickAnimationScript.LSstartingRot = srul;

            // The right stick's start pose comes from hpr and hrur, which are the same values
            // Start uses for its first position key and for the up rotation.
            RightStickAnimationScript.RSstartingPos = hpr;
            RightStickAnimationScript.RSstartingRot = hrur;

            // Publishes the four up rotations (LPU, LBU, RPU, RBU). The pad regions in Start also
            // use these as the resting pose and as the time-0 key when the start is delayed.
            ManagerN.kpLStartRot = LPU;
            ManagerN.kbLStartRot = LBU;
            ManagerN.kpRStartRot = RPU;
            ManagerN.kbRStartRot = RBU;
        }
    }

    /// <summary>
    /// The order matters: Full, Half and Third each repoint SSref.PCMAll before compositing, and
    /// Half schedules Assign. The curve regions then read the shared CombineBeats state, and
    /// kdR/kdL are written only after the pad regions have read them.
    /// </summary>
    void Start()
    {
        // Uses timeBeinningF, the same offset the curves below use, so the audio hits and the
        // animation pulses line up.
        Full();

        // Also schedules Assign, which runs only after this Start returns.
        Half();

        Third();

        // Every curve and keyframe time below is shifted by this offset. Half and Third use their
        // own offsets, timeBeinningH and timeBeinningT.
        float futureTime = CombineBeats.timeBeinningF;

        #region Kick
        // crmap holds seven groups of four times: a hit t, t+0.02, t+0.04, and 0.02 before the
        // next hit. The hits are 0, 0.375, 0.75, 0.843, 0.937, 1.031 and 1.218, the same times
        // Full gives the kick. Example: the group at 0.375 holds 1 from 0.375 to 0.395, drops to 0
        // at 0.415 and stays 0 until 0.73.
        curve = new AnimationCurve();
        // crmap[27]=1.5 closes the pattern. crmap[28] is the end point when combining, so
        // totalToCombine 2 gives 3.0. crmap[29] is where the pre-roll ends.
        float[] crmap = { 0, 0.02f, 0.04f, 0.355f, 0.375f, 0.395f, 0.415f, 0.73f, 0.75f, 0.77f, 0.79f, 0.823f, 0.843f, 0.863f, 0.883f, 0.917f, 0.937f, 0.957f, 0.977f, 1.011f, 1.031f, 1.051f, 1.071f, 1.198f, 1.218f, 1.238f, 1.258f, 1.5f, 1.5f * CombineBeats.totalToCombine, futureTime - 0.02f };

        //if beats were modified to start later this change the time
        if(futureTime != 0)
        {
            // Length-2 shifts indices 0 to 27 and leaves [28] and [29] absolute. With futureTime
            // 1.5, crmap[4] becomes 1.875, while crmap[29] stays at 1.48.
            for (int i = 0; i < crmap.Length - 2; i++)
            {
                crmap[i] = crmap[i] + futureTime;
            }

            // Keys at 0 and at futureTime-0.02 hold the curve at 0 through the delay, ending 0.02
            // s before the first shifted hit. AnimationCurve keeps its keys sorted by time, so
            // adding these first does not change the result.
            curve.AddKey(0f, 0f);
            curve90.AddKey(0f, 0f);

            curve.AddKey(crmap[29], 0f);
            curve90.AddKey(crmap[29], 0f);
        }

        if(CombineBeats.isCombine){
            // AddKey ignores a key whose time already exists on the curve. With totalToCombine 1
            // and futureTime 0, this key at 1.5 comes before crmap[27], so the later AddKey at 1.5
            // is dropped; both keys have the value 0.
            curve.AddKey(crmap[28], 0f);
            curve90.AddKey(crmap[28], 0f);
        }

        // First group: the kick is held at 1 from time 0 to 0.02, falls to 0 by 0.04 and stays low
        // until 0.355.
        curve.AddKey(crmap[0], 1f);
        curve.AddKey(crmap[1], 1f);
        curve.AddKey(crmap[2], 0f);
        curve.AddKey(crmap[3], 0f);

        curve.AddKey(crmap[4], 1f);
        curve.AddKey(crmap[5], 1f);
        curve.AddKey(crmap[6], 0f);
        curve.AddKey(crmap[7], 0f);

        curve.AddKey(crmap[8], 1f);
        curve.AddKey(crmap[9], 1f);
        curve.AddKey(crmap[10], 0f);
        curve.AddKey(crmap[11], 0f);

        curve.AddKey(crmap[12], 1f);
        curve.AddKey(crmap[13], 1f);
        curve.AddKey(crmap[14], 0f);
        curve.AddKey(crmap[15], 0f);

        curve.AddKey(crmap[16], 1f);
        curve.AddKey(crmap[17], 1f);
        curve.AddKey(crmap[18], 0f);
        curve.AddKey(crmap[19], 0f);

        curve.AddKey(crmap[20], 1f);
        curve.AddKey(crmap[21], 1f);
        curve.AddKey(crmap[22], 0f);
        curve.AddKey(crmap[23], 0f);

        curve.AddKey(crmap[24], 1f);
        curve.AddKey(crmap[25], 1f);
        curve.AddKey(crmap[26], 0f);
        curve.AddKey(crmap[27], 0f);

        // Mirrors the 28 keys of curve with z in place of 1, so the two curves always share the
        // same key times.
        curve90.AddKey(crmap[0], z);
        curve90.AddKey(crmap[1], z);
        curve90.AddKey(crmap[2], 0f);
        curve90.AddKey(crmap[3], 0f);

        curve90.AddKey(crmap[4], z);
        curve90.AddKey(crmap[5], z);
        curve90.AddKey(crmap[6], 0f);
        curve90.AddKey(crmap[7], 0f);

        curve90.AddKey(crmap[8], z);
        curve90.AddKey(crmap[9], z);
        curve90.AddKey(crmap[10], 0f);
        curve90.AddKey(crmap[11], 0f);

        curve90.AddKey(crmap[12], z);
        curve90.AddKey(crmap[13], z);
        curve90.AddKey(crmap[14], 0f);
        curve90.AddKey(crmap[15], 0f);

        curve90.AddKey(crmap[16], z);
        curve90.AddKey(crmap[17], z);
        curve90.AddKey(crmap[18], 0f);
        curve90.AddKey(crmap[19], 0f);

        curve90.AddKey(crmap[20], z);
        curve90.AddKey(crmap[21], z);
        curve90.AddKey(crmap[22], 0f);
        curve90.AddKey(crmap[23], 0f);

        curve90.AddKey(crmap[24], z);
        curve90.AddKey(crmap[25], z);
        curve90.AddKey(crmap[26], 0f);
        curve90.AddKey(crmap[27], 0f);

        // Hands over both kick curves together. AnimInfoReceived is called only after every region
        // has been handed over.
        animControl.AssignKick(curve, curve90);
        #endregion

        #region Snare
        // Groups are low, low, rise, hold. shmap[18]=3 is a fixed end point that totalToCombine
        // does not scale.
        float[] shmap = { 0, 0.073f, 0.093f, 0.143f, 0.193f, 0.261f, 0.281f, 0.331f, 0.381f, 0.542f, 0.562f, 0.612f, 0.662f, 1.105f, 1.125f, 1.175f, 1.225f, 1.5f, 3f };

        //if beats were modified to start later this change the time
        if (futureTime != 0)
        {
            // Length-1 shifts indices 0 to 17 and leaves the end point at 3.
            for (int i = 0; i < shmap.Length - 1; i++)
            {
                shmap[i] = shmap[i] + futureTime;
            }

            // No pre-roll key is needed before the first shifted time, because shmap[0] and
            // shmap[1] already hold 0. The curve simply stays at 0 from time 0.
            curve1.AddKey(0f, 0);
            curve10.AddKey(0f, 0);
        }

        if(CombineBeats.isCombine)
        {
            // Combined end key at 3 with the value 0. It is not moved by futureTime.
            curve1.AddKey(shmap[18], 0);
            curve10.AddKey(shmap[18], 0f);
        }

        // Ramps from 0 at 0.073 to 1 at 0.093, holds until 0.143 and is back at 0 by 0.193. The
        // four raised spans start at 0.093, 0.281, 0.562 and 1.125, the times Full places on
        // CompositeSampleOntoTrackA.
        curve1.AddKey(shmap[0], 0);
        curve1.AddKey(shmap[1], 0);
        curve1.AddKey(shmap[2], 1);
        curve1.AddKey(shmap[3], 1);

        curve1.AddKey(shmap[4], 0);
        curve1.AddKey(shmap[5], 0);
        curve1.AddKey(shmap[6], 1);
        curve1.AddKey(shmap[7], 1);

        curve1.AddKey(shmap[8], 0);
        curve1.AddKey(shmap[9], 0);
        curve1.AddKey(shmap[10], 1);
        curve1.AddKey(shmap[11], 1);

        curve1.AddKey(shmap[12], 0);
        curve1.AddKey(shmap[13], 0);
        curve1.AddKey(shmap[14], 1);
        curve1.AddKey(shmap[15], 1);

        // Final key pair: the curve is low at 1.225 and still low at 1.5, shifted by futureTime
        // when the start is delayed.
        curve1.AddKey(shmap[16], 0);
        curve1.AddKey(shmap[17], 0);

        // Same times as curve1, with x as the raised value.
        curve10.AddKey(shmap[0], 0);
        curve10.AddKey(shmap[1], 0);
        curve10.AddKey(shmap[2], x);
        curve10.AddKey(shmap[3], x);

        curve10.AddKey(shmap[4], 0);
        curve10.AddKey(shmap[5], 0);
        curve10.AddKey(shmap[6], x);
        curve10.AddKey(shmap[7], x);

        curve10.AddKey(shmap[8], 0);
        curve10.AddKey(shmap[9], 0);
        curve10.AddKey(shmap[10], x);
        curve10.AddKey(shmap[11], x);

        curve10.AddKey(shmap[12], 0);
        curve10.AddKey(shmap[13], 0);
        curve10.AddKey(shmap[14], x);
        curve10.AddKey(shmap[15], x);

        curve10.AddKey(shmap[16], 0);
        curve10.AddKey(shmap[17], 0);

        // Hands over both snare curves together.
        animControl.AssignSnare(curve1, curve10);
        #endregion

        #region Hihat
        // Four pulses at 0, 0.375, 0.75 and 1.125, each held for 0.05 s and back to 0 by 0.1 s
        // after the hit. These are the times Full places on CompositeSampleOntoTrackB. [16] is the
        // combined end point and [17] is the pre-roll end.
        float[] hhmap = { 0, 0.05f, 0.1f, 0.355f, 0.375f, 0.425f, 0.475f, 0.73f, 0.75f, 0.8f, 0.85f, 1.105f, 1.125f, 1.175f, 1.225f, 1.5f, 1.5f * CombineBeats.totalToCombine, futureTime - 0.02f };

        if (futureTime != 0)
        {
            // Shifts indices 0 to 15 and leaves [16] and [17] absolute, as crmap does.
            for (int i = 0; i < hhmap.Length - 2; i++)
            {
                hhmap[i] = hhmap[i] + futureTime;
            }

            // Same pre-roll as the kick: the curve is 0 from time 0 until 0.02 s before the first
            // shifted pulse.
            curve2.AddKey(0f, 0);
            curve20.AddKey(0f, 0);

            curve2.AddKey(hhmap[17], 0f);
            curve20.AddKey(hhmap[17], 0f);
        }

        if(CombineBeats.isCombine)
        {
            // Combined end key at 1.5 × totalToCombine, which is not shifted.
            curve2.AddKey(hhmap[16], 0f);
            curve20.AddKey(hhmap[16], 0f);
        }

        // First pulse: 1 at the hit and 0.05 s later, then 0 from 0.1 s until 0.355.
        curve2.AddKey(hhmap[0], 1);
        curve2.AddKey(hhmap[1], 1);
        curve2.AddKey(hhmap[2], 0);
        curve2.AddKey(hhmap[3], 0);

        curve2.AddKey(hhmap[4], 1);
        curve2.AddKey(hhmap[5], 1);
        curve2.AddKey(hhmap[6], 0);
        curve2.AddKey(hhmap[7], 0);

        curve2.AddKey(hhmap[8], 1);
        curve2.AddKey(hhmap[9], 1);
        curve2.AddKey(hhmap[10], 0);
        curve2.AddKey(hhmap[11], 0);

        curve2.AddKey(hhmap[12], 1);
        curve2.AddKey(hhmap[13], 1);
        curve2.AddKey(hhmap[14], 0);
        curve2.AddKey(hhmap[15], 0);

        // Same times as curve2, peaking at x.
        curve20.AddKey(hhmap[0], x);
        curve20.AddKey(hhmap[1], x);
        curve20.AddKey(hhmap[2], 0);
        curve20.AddKey(hhmap[3], 0);

        curve20.AddKey(hhmap[4], x);
        curve20.AddKey(hhmap[5], x);
        curve20.AddKey(hhmap[6], 0);
        curve20.AddKey(hhmap[7], 0);

        curve20.AddKey(hhmap[8], x);
        curve20.AddKey(hhmap[9], x);
        curve20.AddKey(hhmap[10], 0);
        curve20.AddKey(hhmap[11], 0);

        curve20.AddKey(hhmap[12], x);
        curve20.AddKey(hhmap[13], x);
        curve20.AddKey(hhmap[14], 0);
        curve20.AddKey(hhmap[15], 0);

        // Hands over both hihat curves together.
        animControl.AssignHihat(curve2, curve20);
        #endregion

        #region LeftStick
        // Slot 13 exists only when combining with a delayed start and holds the time-0 key. ksPos
        // arrays are created only when combining, so position keys are built only in that mode.
        if(CombineBeats.isCombine)
        {
            if (futureTime != 0)
            {
                ksRotX = new Keyframe[14];
                ksRotY = new Keyframe[14];
                ksRotZ = new Keyframe[14];
                ksRotW = new Keyframe[14];
            }
            else
            {
                ksRotX = new Keyframe[13];
                ksRotY = new Keyframe[13];
                ksRotZ = new Keyframe[13];
                ksRotW = new Keyframe[13];
            }

            ksPosX = new Keyframe[2];
            ksPosY = new Keyframe[2];
            ksPosZ = new Keyframe[2];
        }
        else
        {
            ksRotX = new Keyframe[13];
            ksRotY = new Keyframe[13];
            ksRotZ = new Keyframe[13];
            ksRotW = new Keyframe[13];
        }

        // srdl sits at 0.093, 0.281, 0.562 and 1.125, the same times curve1 is raised. srul sits
        // at 0, 0.181, 0.462 and 1.025, between those hits. srl is held over 0.712–0.825 and
        // 1.275–1.4.
        float[] lsmap = { 0, 0.093f, 0.181f, 0.281f, 0.462f, 0.562f, 0.712f, 0.825f, 1.025f, 1.125f, 1.275f, 1.4f, 1.5f, 1.5f * CombineBeats.totalToCombine };

        //if beats were modified to start later this change the time
        if (futureTime != 0)
        {
            // Length-1 shifts indices 0 to 12. Index 13 stays at 1.5 × totalToCombine.
            for (int i = 0; i < lsmap.Length - 1; i++)
            {
                lsmap[i] = lsmap[i] + futureTime;
            }

            // The time-0 key goes in the last slot, so the array is not stored in time order. It
            // holds srl during the delay.
            ksRotX[13] = new Keyframe(0, srl.x);
            ksRotY[13] = new Keyframe(0, srl.y);
            ksRotZ[13] = new Keyframe(0, srl.z);
            ksRotW[13] = new Keyframe(0, srl.w);
        }

        #region CurveMaking
        //rotx
        ksRotX[0] = new Keyframe(lsmap[0], srul.x);
        ksRotY[0] = new Keyframe(lsmap[0], srul.y);
        ksRotZ[0] = new Keyframe(lsmap[0], srul.z);
        ksRotW[0] = new Keyframe(lsmap[0], srul.w);

        // The rotation alternates between srul and srdl: up at 0, down at 0.093, up at 0.181, down
        // at 0.281, and so on.
        ksRotX[1] = new Keyframe(lsmap[1], srdl.x);
        ksRotY[1] = new Keyframe(lsmap[1], srdl.y);
        ksRotZ[1] = new Keyframe(lsmap[1], srdl.z);
        ksRotW[1] = new Keyframe(lsmap[1], srdl.w);

        ksRotX[2] = new Keyframe(lsmap[2], srul.x);
        ksRotY[2] = new Keyframe(lsmap[2], srul.y);
        ksRotZ[2] = new Keyframe(lsmap[2], srul.z);
        ksRotW[2] = new Keyframe(lsmap[2], srul.w);

        ksRotX[3] = new Keyframe(lsmap[3], srdl.x);
        ksRotY[3] = new Keyframe(lsmap[3], srdl.y);
        ksRotZ[3] = new Keyframe(lsmap[3], srdl.z);
        ksRotW[3] = new Keyframe(lsmap[3], srdl.w);

        ksRotX[4] = new Keyframe(lsmap[4], srul.x);
        ksRotY[4] = new Keyframe(lsmap[4], srul.y);
        ksRotZ[4] = new Keyframe(lsmap[4], srul.z);
        ksRotW[4] = new Keyframe(lsmap[4], srul.w);

        ksRotX[5] = new Keyframe(lsmap[5], srdl.x);
        ksRotY[5] = new Keyframe(lsmap[5], srdl.y);
        ksRotZ[5] = new Keyframe(lsmap[5], srdl.z);
        ksRotW[5] = new Keyframe(lsmap[5], srdl.w);

        // Two srl keys at 0.712 and 0.825 keep the stick still between them.
        ksRotX[6] = new Keyframe(lsmap[6], srl.x);
        ksRotY[6] = new Keyframe(lsmap[6], srl.y);
        ksRotZ[6] = new Keyframe(lsmap[6], srl.z);
        ksRotW[6] = new Keyframe(lsmap[6], srl.w);

        ksRotX[7] = new Keyframe(lsmap[7], srl.x);
        ksRotY[7] = new Keyframe(lsmap[7], srl.y);
        ksRotZ[7] = new Keyframe(lsmap[7], srl.z);
        ksRotW[7] = new Keyframe(lsmap[7], srl.w);

        ksRotX[8] = new Keyframe(lsmap[8], srul.x);
        ksRotY[8] = new Keyframe(lsmap[8], srul.y);
        ksRotZ[8] = new Keyframe(lsmap[8], srul.z);
        ksRotW[8] = new Keyframe(lsmap[8], srul.w);

        ksRotX[9] = new Keyframe(lsmap[9], srdl.x);
        ksRotY[9] = new Keyframe(lsmap[9], srdl.y);
        ksRotZ[9] = new Keyframe(lsmap[9], srdl.z);
        ksRotW[9] = new Keyframe(lsmap[9], srdl.w);

        // A second still span: srl from 1.275 through 1.4. In combine mode, slot 11 is replaced
        // below.
        ksRotX[10] = new Keyframe(lsmap[10], srl.x);
        ksRotY[10] = new Keyframe(lsmap[10], srl.y);
        ksRotZ[10] = new Keyframe(lsmap[10], srl.z);
        ksRotW[10] = new Keyframe(lsmap[10], srl.w);

        ksRotX[11] = new Keyframe(lsmap[11], srl.x);
        ksRotY[11] = new Keyframe(lsmap[11], srl.y);
        ksRotZ[11] = new Keyframe(lsmap[11], srl.z);
        ksRotW[11] = new Keyframe(lsmap[11], srl.w);

        // Combine mode replaces slots 11 and 12 with finish rotations from CombineBeats and adds
        // two position keys. The plain set is used when futureTime is 0, and the set ending in 2
        // otherwise.
        if(CombineBeats.isCombine){
            ksPosX[0] = new Keyframe(lsmap[0], spl.x);
            ksPosY[0] = new Keyframe(lsmap[0], spl.y);
            ksPosZ[0] = new Keyframe(lsmap[0], spl.z);

            if(futureTime == 0)
            {
                // With futureTime 0, the position is held at spl at 1.4 and reaches
                // leftStickCombPOS at 1.5. The rotation goes from leftStickCombFinishU to
                // leftStickCombFinishD over the same 0.1 s.
                ksPosX[0] = new Keyframe(lsmap[11], spl.x);
                ksPosY[0] = new Keyframe(lsmap[11], spl.y);
                ksPosZ[0] = new Keyframe(lsmap[11], spl.z);

                ksPosX[1] = new Keyframe(lsmap[12], CombineBeats.leftStickCombPOS.x);
                ksPosY[1] = new Keyframe(lsmap[12], CombineBeats.leftStickCombPOS.y);
                ksPosZ[1] = new Keyframe(lsmap[12], CombineBeats.leftStickCombPOS.z);

                ksRotX[11] = new Keyframe(lsmap[11], CombineBeats.leftStickCombFinishU.x);
                ksRotY[11] = new Keyframe(lsmap[11], CombineBeats.leftStickCombFinishU.y);
                ksRotZ[11] = new Keyframe(lsmap[11], CombineBeats.leftStickCombFinishU.z);
                ksRotW[11] = new Keyframe(lsmap[11], CombineBeats.leftStickCombFinishU.w);

                ksRotX[12] = new Keyframe(lsmap[12], CombineBeats.leftStickCombFinishD.x);
                ksRotY[12] = new Keyframe(lsmap[12], CombineBeats.leftStickCombFinishD.y);
                ksRotZ[12] = new Keyframe(lsmap[12], CombineBeats.leftStickCombFinishD.z);
                ksRotW[12] = new Keyframe(lsmap[12], CombineBeats.leftStickCombFinishD.w);
            }
            else{
                // The same two position keys, at shifted times. With futureTime 1.5, they fall at
                // 2.9 and 3.0 and use the set ending in 2.
                ksPosX[0] = new Keyframe(lsmap[11], spl.x);
                ksPosY[0] = new Keyframe(lsmap[11], spl.y);
                ksPosZ[0] = new Keyframe(lsmap[11], spl.z);

                ksPosX[1] = new Keyframe(lsmap[12], CombineBeats.leftStickCombPOS2.x);
                ksPosY[1] = new Keyframe(lsmap[12], CombineBeats.leftStickCombPOS2.y);
                ksPosZ[1] = new Keyframe(lsmap[12], CombineBeats.leftStickCombPOS2.z);

                ksRotX[11] = new Keyframe(lsmap[11], CombineBeats.leftStickCombFinishU2.x);
                ksRotY[11] = new Keyframe(lsmap[11], CombineBeats.leftStickCombFinishU2.y);
                ksRotZ[11] = new Keyframe(lsmap[11], CombineBeats.leftStickCombFinishU2.z);
                ksRotW[11] = new Keyframe(lsmap[11], CombineBeats.leftStickCombFinishU2.w);

                ksRotX[12] = new Keyframe(lsmap[12], CombineBeats.leftStickCombFinishD2.x);
                ksRotY[12] = new Keyframe(lsmap[12], CombineBeats.leftStickCombFinishD2.y);
                ksRotZ[12] = new Keyframe(lsmap[12], CombineBeats.leftStickCombFinishD2.z);
                ksRotW[12] = new Keyframe(lsmap[12], CombineBeats.leftStickCombFinishD2.w);
            }
        }
        else{
            // A standalone pattern ends back at srul at 1.5, the same rotation it started from at
            // time 0.
            ksRotX[12] = new Keyframe(lsmap[12], srul.x);
            ksRotY[12] = new Keyframe(lsmap[12], srul.y);
            ksRotZ[12] = new Keyframe(lsmap[12], srul.z);
            ksRotW[12] = new Keyframe(lsmap[12], srul.w);
        }
        #endregion

        // Each quaternion component travels as its own Keyframe array: X and Y, then Z and W.
        // Positions go as X and Y, then Z.
        animControl.AssignLStickP1(ksRotX, ksRotY);
        animControl.AssignLStickP2(ksRotZ, ksRotW);
        animControl.AssignLStickPOS(ksPosX, ksPosY);
        animControl.AssignLStickPOS2(ksPosZ);

        #endregion

        #region RightStick
        // Slot 16 exists only for a delayed start in combine mode. The three position keys are
        // built only when combining.
        if(CombineBeats.isCombine)
        {
            if (futureTime != 0)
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

        // hrdr at 0, 0.375, 0.75 and 1.125 (the same times as the hihat-curve pulses). hrr is held
        // 0.15–0.175 s after each hit, and hrur is reached 0.1 s before the next one.
        float[] rsmap = { 0, 0.15f, 0.175f, 0.275f, 0.375f, 0.525f, 0.55f, 0.65f, 0.75f, 0.9f, 0.925f, 1.025f, 1.125f, 1.275f, 1.4f, 1.5f, futureTime - 0.02f, 1.5f * CombineBeats.totalToCombine };

        //if beats were modified to start later this change the time
        if (futureTime != 0)
        {
            // Shifts indices 0 to 15 and leaves [16] and [17] absolute.
            for (int i = 0; i < rsmap.Length - 2; i++)
            {
                rsmap[i] = rsmap[i] + futureTime;
            }

            // The time-0 key is hrr, stored in slot 16.
            ksRotX1[16] = new Keyframe(0, hrr.x);
            ksRotY1[16] = new Keyframe(0, hrr.y);
            ksRotZ1[16] = new Keyframe(0, hrr.z);
            ksRotW1[16] = new Keyframe(0, hrr.w);
        }

        ksRotX1[0] = new Keyframe(rsmap[0], hrdr.x);
        ksRotY1[0] = new Keyframe(rsmap[0], hrdr.y);
        ksRotZ1[0] = new Keyframe(rsmap[0], hrdr.z);
        ksRotW1[0] = new Keyframe(rsmap[0], hrdr.w);

        ksRotX1[1] = new Keyframe(rsmap[1], hrr.x);
        ksRotY1[1] = new Keyframe(rsmap[1], hrr.y);
        ksRotZ1[1] = new Keyframe(rsmap[1], hrr.z);
        ksRotW1[1] = new Keyframe(rsmap[1], hrr.w);

        ksRotX1[2] = new Keyframe(rsmap[2], hrr.x);
        ksRotY1[2] = new Keyframe(rsmap[2], hrr.y);
        ksRotZ1[2] = new Keyframe(rsmap[2], hrr.z);
        ksRotW1[2] = new Keyframe(rsmap[2], hrr.w);

        ksRotX1[3] = new Keyframe(rsmap[3], hrur.x);
        ksRotY1[3] = new Keyframe(rsmap[3], hrur.y);
        ksRotZ1[3] = new Keyframe(rsmap[3], hrur.z);
        ksRotW1[3] = new Keyframe(rsmap[3], hrur.w);

        ksRotX1[4] = new Keyframe(rsmap[4], hrdr.x);
        ksRotY1[4] = new Keyframe(rsmap[4], hrdr.y);
        ksRotZ1[4] = new Keyframe(rsmap[4], hrdr.z);
        ksRotW1[4] = new Keyframe(rsmap[4], hrdr.w);

        ksRotX1[5] = new Keyframe(rsmap[5], hrr.x);
        ksRotY1[5] = new Keyframe(rsmap[5], hrr.y);
        ksRotZ1[5] = new Keyframe(rsmap[5], hrr.z);
        ksRotW1[5] = new Keyframe(rsmap[5], hrr.w);

        ksRotX1[6] = new Keyframe(rsmap[6], hrr.x);
        ksRotY1[6] = new Keyframe(rsmap[6], hrr.y);
        ksRotZ1[6] = new Keyframe(rsmap[6], hrr.z);
        ksRotW1[6] = new Keyframe(rsmap[6], hrr.w);

        ksRotX1[7] = new Keyframe(rsmap[7], hrur.x);
        ksRotY1[7] = new Keyframe(rsmap[7], hrur.y);
        ksRotZ1[7] = new Keyframe(rsmap[7], hrur.z);
        ksRotW1[7] = new Keyframe(rsmap[7], hrur.w);

        ksRotX1[8] = new Keyframe(rsmap[8], hrdr.x);
        ksRotY1[8] = new Keyframe(rsmap[8], hrdr.y);
        ksRotZ1[8] = new Keyframe(rsmap[8], hrdr.z);
        ksRotW1[8] = new Keyframe(rsmap[8], hrdr.w);

        ksRotX1[9] = new Keyframe(rsmap[9], hrr.x);
        ksRotY1[9] = new Keyframe(rsmap[9], hrr.y);
        ksRotZ1[9] = new Keyframe(rsmap[9], hrr.z);
        ksRotW1[9] = new Keyframe(rsmap[9], hrr.w);

        ksRotX1[10] = new Keyframe(rsmap[10], hrr.x);
        ksRotY1[10] = new Keyframe(rsmap[10], hrr.y);
        ksRotZ1[10] = new Keyframe(rsmap[10], hrr.z);
        ksRotW1[10] = new Keyframe(rsmap[10], hrr.w);

        ksRotX1[11] = new Keyframe(rsmap[11], hrur.x);
        ksRotY1[11] = new Keyframe(rsmap[11], hrur.y);
        ksRotZ1[11] = new Keyframe(rsmap[11], hrur.z);
        ksRotW1[11] = new Keyframe(rsmap[11], hrur.w);

        ksRotX1[12] = new Keyframe(rsmap[12], hrdr.x);
        ksRotY1[12] = new Keyframe(rsmap[12], hrdr.y);
        ksRotZ1[12] = new Keyframe(rsmap[12], hrdr.z);
        ksRotW1[12] = new Keyframe(rsmap[12], hrdr.w);

        ksRotX1[13] = new Keyframe(rsmap[13], hrr.x);
        ksRotY1[13] = new Keyframe(rsmap[13], hrr.y);
        ksRotZ1[13] = new Keyframe(rsmap[13], hrr.z);
        ksRotW1[13] = new Keyframe(rsmap[13], hrr.w);

        // A standalone pattern ends with hrur at 1.4 and hrdr at 1.5. In combine mode, these two
        // slots receive the CombineBeats finish rotations instead.
        if (!CombineBeats.isCombine)
        {
            ksRotX1[14] = new Keyframe(rsmap[14], hrur.x);
            ksRotY1[14] = new Keyframe(rsmap[14], hrur.y);
            ksRotZ1[14] = new Keyframe(rsmap[14], hrur.z);
            ksRotW1[14] = new Keyframe(rsmap[14], hrur.w);

            ksRotX1[15] = new Keyframe(rsmap[15], hrdr.x);
            ksRotY1[15] = new Keyframe(rsmap[15], hrdr.y);
            ksRotZ1[15] = new Keyframe(rsmap[15], hrdr.z);
            ksRotW1[15] = new Keyframe(rsmap[15], hrdr.w);
        }
        else
        {
            if (futureTime == 0)
            {
                // The position is held at hpr from rsmap[0] to rsmap[13] (0 to 1.275), then moves
                // to rightStickCombPOS by 1.5, which is 0.225 s.
                ksPosX1[0] = new Keyframe(rsmap[0], hpr.x);
                ksPosY1[0] = new Keyframe(rsmap[0], hpr.y);
                ksPosZ1[0] = new Keyframe(rsmap[0], hpr.z);

                ksPosX1[1] = new Keyframe(rsmap[13], hpr.x);
                ksPosY1[1] = new Keyframe(rsmap[13], hpr.y);
                ksPosZ1[1] = new Keyframe(rsmap[13], hpr.z);

                ksPosX1[2] = new Keyframe(rsmap[15], CombineBeats.rightStickCombPOS.x);
                ksPosY1[2] = new Keyframe(rsmap[15], CombineBeats.rightStickCombPOS.y);
                ksPosZ1[2] = new Keyframe(rsmap[15], CombineBeats.rightStickCombPOS.z);

                ksRotX1[14] = new Keyframe(rsmap[14], CombineBeats.rightStickCombFinishU.x);
                ksRotY1[14] = new Keyframe(rsmap[14], CombineBeats.rightStickCombFinishU.y);
                ksRotZ1[14] = new Keyframe(rsmap[14], CombineBeats.rightStickCombFinishU.z);
                ksRotW1[14] = new Keyframe(rsmap[14], CombineBeats.rightStickCombFinishU.w);

                ksRotX1[15] = new Keyframe(rsmap[15], CombineBeats.rightStickCombFinishD.x);
                ksRotY1[15] = new Keyframe(rsmap[15], CombineBeats.rightStickCombFinishD.y);
                ksRotZ1[15] = new Keyframe(rsmap[15], CombineBeats.rightStickCombFinishD.z);
                ksRotW1[15] = new Keyframe(rsmap[15], CombineBeats.rightStickCombFinishD.w);
            }
            else{
                // The same three keys at shifted times, using the set ending in 2. With futureTime
                // 1.5 they fall at 1.5, 2.775 and 3.0.
                ksPosX1[0] = new Keyframe(rsmap[0], hpr.x);
                ksPosY1[0] = new Keyframe(rsmap[0], hpr.y);
                ksPosZ1[0] = new Keyframe(rsmap[0], hpr.z);

                ksPosX1[1] = new Keyframe(rsmap[13], hpr.x);
                ksPosY1[1] = new Keyframe(rsmap[13], hpr.y);
                ksPosZ1[1] = new Keyframe(rsmap[13], hpr.z);

                ksPosX1[2] = new Keyframe(rsmap[15], CombineBeats.rightStickCombPOS2.x);
                ksPosY1[2] = new Keyframe(rsmap[15], CombineBeats.rightStickCombPOS2.y);
                ksPosZ1[2] = new Keyframe(rsmap[15], CombineBeats.rightStickCombPOS2.z);

                ksRotX1[14] = new Keyframe(rsmap[14], CombineBeats.rightStickCombFinishU2.x);
                ksRotY1[14] = new Keyframe(rsmap[14], CombineBeats.rightStickCombFinishU2.y);
                ksRotZ1[14] = new Keyframe(rsmap[14], CombineBeats.rightStickCombFinishU2.z);
                ksRotW1[14] = new Keyframe(rsmap[14], CombineBeats.rightStickCombFinishU2.w);

                ksRotX1[15] = new Keyframe(rsmap[15], CombineBeats.rightStickCombFinishD2.x);
                ksRotY1[15] = new Keyframe(rsmap[15], CombineBeats.rightStickCombFinishD2.y);
                ksRotZ1[15] = new Keyframe(rsmap[15], CombineBeats.rightStickCombFinishD2.z);
                ksRotW1[15] = new Keyframe(rsmap[15], CombineBeats.rightStickCombFinishD2.w);
            }
        }

        // Component split as for the left stick. The position arrays are handed over in both
        // modes.
        animControl.AssignRStickP1(ksRotX1, ksRotY1);
        animControl.AssignRStickP2(ksRotZ1, ksRotW1);
        animControl.AssignRStickPOS(ksPosX1, ksPosY1);
        animControl.AssignRStickPOS2(ksPosZ1);
        #endregion

        #region RPad
        // Slot 16 is used both for the delayed-start key at time 0 and for the combined
        // zero-offset key.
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

        // RPD falls at 0, 0.375, 0.75, 0.937 and 1.218, the kick times Full plays at velocity 1.
        // It skips 0.843 and 1.031, which Full plays at 0.6. RPU follows 0.07 s after each hit and
        // is held until 0.05 s before the next.
        float[] rbump = { 0, 0.07f, 0.325f, 0.375f, 0.445f, 0.7f, 0.75f, 0.82f, 0.887f, 0.937f, 1.007f, 1.168f, 1.218f, 1.288f, 1.45f, 1.5f, futureTime * CombineBeats.totalToCombine };

        //if beats were modified to start later this change the time
        if (futureTime != 0)
        {
            // rbump is shifted only here and reused unchanged by RBump. This region must therefore
            // run before RBump, or RBump's times stay unshifted.
            for (int i = 0; i < rbump.Length - 1; i++)
            {
                rbump[i] = rbump[i] + futureTime;
            }

            // Holds RPU from time 0 during the delay.
            ksRotX2[16] = new Keyframe(0, RPU.x);
            ksRotY2[16] = new Keyframe(0, RPU.y);
            ksRotZ2[16] = new Keyframe(0, RPU.z);
            ksRotW2[16] = new Keyframe(0, RPU.w);
        }

        if(CombineBeats.isCombine && futureTime == 0){
            // With futureTime 0, rbump[16] is 0 × totalToCombine = 0, so this key shares time 0
            // with slot 0. Both are RPD.
            ksRotX2[16] = new Keyframe(rbump[16], RPD.x);
            ksRotY2[16] = new Keyframe(rbump[16], RPD.y);
            ksRotZ2[16] = new Keyframe(rbump[16], RPD.z);
            ksRotW2[16] = new Keyframe(rbump[16], RPD.w);
        }

        ksRotX2[0] = new Keyframe(rbump[0], RPD.x);
        ksRotY2[0] = new Keyframe(rbump[0], RPD.y);
        ksRotZ2[0] = new Keyframe(rbump[0], RPD.z);
        ksRotW2[0] = new Keyframe(rbump[0], RPD.w);

        ksRotX2[1] = new Keyframe(rbump[1], RPU.x);
        ksRotY2[1] = new Keyframe(rbump[1], RPU.y);
        ksRotZ2[1] = new Keyframe(rbump[1], RPU.z);
        ksRotW2[1] = new Keyframe(rbump[1], RPU.w);

        ksRotX2[2] = new Keyframe(rbump[2], RPU.x);
        ksRotY2[2] = new Keyframe(rbump[2], RPU.y);
        ksRotZ2[2] = new Keyframe(rbump[2], RPU.z);
        ksRotW2[2] = new Keyframe(rbump[2], RPU.w);

        ksRotX2[3] = new Keyframe(rbump[3], RPD.x);
        ksRotY2[3] = new Keyframe(rbump[3], RPD.y);
        ksRotZ2[3] = new Keyframe(rbump[3], RPD.z);
        ksRotW2[3] = new Keyframe(rbump[3], RPD.w);

        ksRotX2[4] = new Keyframe(rbump[4], RPU.x);
        ksRotY2[4] = new Keyframe(rbump[4], RPU.y);
        ksRotZ2[4] = new Keyframe(rbump[4], RPU.z);
        ksRotW2[4] = new Keyframe(rbump[4], RPU.w);

        ksRotX2[5] = new Keyframe(rbump[5], RPU.x);
        ksRotY2[5] = new Keyframe(rbump[5], RPU.y);
        ksRotZ2[5] = new Keyframe(rbump[5], RPU.z);
        ksRotW2[5] = new Keyframe(rbump[5], RPU.w);

        ksRotX2[6] = new Keyframe(rbump[6], RPD.x);
        ksRotY2[6] = new Keyframe(rbump[6], RPD.y);
        ksRotZ2[6] = new Keyframe(rbump[6], RPD.z);
        ksRotW2[6] = new Keyframe(rbump[6], RPD.w);

        ksRotX2[7] = new Keyframe(rbump[7], RPU.x);
        ksRotY2[7] = new Keyframe(rbump[7], RPU.y);
        ksRotZ2[7] = new Keyframe(rbump[7], RPU.z);
        ksRotW2[7] = new Keyframe(rbump[7], RPU.w);

        ksRotX2[8] = new Keyframe(rbump[8], RPU.x);
        ksRotY2[8] = new Keyframe(rbump[8], RPU.y);
        ksRotZ2[8] = new Keyframe(rbump[8], RPU.z);
        ksRotW2[8] = new Keyframe(rbump[8], RPU.w);

        ksRotX2[9] = new Keyframe(rbump[9], RPD.x);
        ksRotY2[9] = new Keyframe(rbump[9], RPD.y);
        ksRotZ2[9] = new Keyframe(rbump[9], RPD.z);
        ksRotW2[9] = new Keyframe(rbump[9], RPD.w);

        ksRotX2[10] = new Keyframe(rbump[10], RPU.x);
        ksRotY2[10] = new Keyframe(rbump[10], RPU.y);
        ksRotZ2[10] = new Keyframe(rbump[10], RPU.z);
        ksRotW2[10] = new Keyframe(rbump[10], RPU.w);

        ksRotX2[11] = new Keyframe(rbump[11], RPU.x);
        ksRotY2[11] = new Keyframe(rbump[11], RPU.y);
        ksRotZ2[11] = new Keyframe(rbump[11], RPU.z);
        ksRotW2[11] = new Keyframe(rbump[11], RPU.w);

        ksRotX2[12] = new Keyframe(rbump[12], RPD.x);
        ksRotY2[12] = new Keyframe(rbump[12], RPD.y);
        ksRotZ2[12] = new Keyframe(rbump[12], RPD.z);
        ksRotW2[12] = new Keyframe(rbump[12], RPD.w);

        ksRotX2[13] = new Keyframe(rbump[13], RPU.x);
        ksRotY2[13] = new Keyframe(rbump[13], RPU.y);
        ksRotZ2[13] = new Keyframe(rbump[13], RPU.z);
        ksRotW2[13] = new Keyframe(rbump[13], RPU.w);

        ksRotX2[14] = new Keyframe(rbump[14], RPU.x);
        ksRotY2[14] = new Keyframe(rbump[14], RPU.y);
        ksRotZ2[14] = new Keyframe(rbump[14], RPU.z);
        ksRotW2[14] = new Keyframe(rbump[14], RPU.w);

        // The last key follows CombineBeats.kdR: down with kdR true, up otherwise.
        if (CombineBeats.kdR == true)
        {
            ksRotX2[15] = new Keyframe(rbump[15], RPD.x);
            ksRotY2[15] = new Keyframe(rbump[15], RPD.y);
            ksRotZ2[15] = new Keyframe(rbump[15], RPD.z);
            ksRotW2[15] = new Keyframe(rbump[15], RPD.w);
        }
        else
        {
            ksRotX2[15] = new Keyframe(rbump[15], RPU.x);
            ksRotY2[15] = new Keyframe(rbump[15], RPU.y);
            ksRotZ2[15] = new Keyframe(rbump[15], RPU.z);
            ksRotW2[15] = new Keyframe(rbump[15], RPU.w);
        }

        if (!CombineBeats.isCombine)
        {
            // A standalone pattern always ends at RPD, which overrides the kdR choice. kdR
            // therefore matters only when combining.
            ksRotX2[15] = new Keyframe(rbump[15], RPD.x);
            ksRotY2[15] = new Keyframe(rbump[15], RPD.y);
            ksRotZ2[15] = new Keyframe(rbump[15], RPD.z);
            ksRotW2[15] = new Keyframe(rbump[15], RPD.w);
        }

        // Component split: X and Y, then Z and W.
        animControl.AssignKickRP1(ksRotX2, ksRotY2);
        animControl.AssignKickRP2(ksRotZ2, ksRotW2);
        #endregion

        #region RBump
        if(CombineBeats.isCombine)
        {
            // Same layout as RPad, using RBU and RBD on the already shifted rbump times.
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

        if(futureTime != 0)
        {
            // Holds RBU from time 0 during the delay.
            ksRotX3[16] = new Keyframe(0, RBU.x);
            ksRotY3[16] = new Keyframe(0, RBU.y);
            ksRotZ3[16] = new Keyframe(0, RBU.z);
            ksRotW3[16] = new Keyframe(0, RBU.w);
        }

        if(CombineBeats.isCombine && futureTime == 0)
        {
            // With futureTime 0, this key also sits at time 0, beside slot 0.
            ksRotX3[16] = new Keyframe(rbump[16], RBD.x);
            ksRotY3[16] = new Keyframe(rbump[16], RBD.y);
            ksRotZ3[16] = new Keyframe(rbump[16], RBD.z);
            ksRotW3[16] = new Keyframe(rbump[16], RBD.w);
        }

        // Down at 0, 0.375, 0.75, 0.937 and 1.218, up in between, matching RPad key for key.
        ksRotX3[0] = new Keyframe(rbump[0], RBD.x);
        ksRotY3[0] = new Keyframe(rbump[0], RBD.y);
        ksRotZ3[0] = new Keyframe(rbump[0], RBD.z);
        ksRotW3[0] = new Keyframe(rbump[0], RBD.w);

        ksRotX3[1] = new Keyframe(rbump[1], RBU.x);
        ksRotY3[1] = new Keyframe(rbump[1], RBU.y);
        ksRotZ3[1] = new Keyframe(rbump[1], RBU.z);
        ksRotW3[1] = new Keyframe(rbump[1], RBU.w);

        ksRotX3[2] = new Keyframe(rbump[2], RBU.x);
        ksRotY3[2] = new Keyframe(rbump[2], RBU.y);
        ksRotZ3[2] = new Keyframe(rbump[2], RBU.z);
        ksRotW3[2] = new Keyframe(rbump[2], RBU.w);

        ksRotX3[3] = new Keyframe(rbump[3], RBD.x);
        ksRotY3[3] = new Keyframe(rbump[3], RBD.y);
        ksRotZ3[3] = new Keyframe(rbump[3], RBD.z);
        ksRotW3[3] = new Keyframe(rbump[3], RBD.w);

        ksRotX3[4] = new Keyframe(rbump[4], RBU.x);
        ksRotY3[4] = new Keyframe(rbump[4], RBU.y);
        ksRotZ3[4] = new Keyframe(rbump[4], RBU.z);
        ksRotW3[4] = new Keyframe(rbump[4], RBU.w);

        ksRotX3[5] = new Keyframe(rbump[5], RBU.x);
        ksRotY3[5] = new Keyframe(rbump[5], RBU.y);
        ksRotZ3[5] = new Keyframe(rbump[5], RBU.z);
        ksRotW3[5] = new Keyframe(rbump[5], RBU.w);

        ksRotX3[6] = new Keyframe(rbump[6], RBD.x);
        ksRotY3[6] = new Keyframe(rbump[6], RBD.y);
        ksRotZ3[6] = new Keyframe(rbump[6], RBD.z);
        ksRotW3[6] = new Keyframe(rbump[6], RBD.w);

        ksRotX3[7] = new Keyframe(rbump[7], RBU.x);
        ksRotY3[7] = new Keyframe(rbump[7], RBU.y);
        ksRotZ3[7] = new Keyframe(rbump[7], RBU.z);
        ksRotW3[7] = new Keyframe(rbump[7], RBU.w);

        ksRotX3[8] = new Keyframe(rbump[8], RBU.x);
        ksRotY3[8] = new Keyframe(rbump[8], RBU.y);
        ksRotZ3[8] = new Keyframe(rbump[8], RBU.z);
        ksRotW3[8] = new Keyframe(rbump[8], RBU.w);

        ksRotX3[9] = new Keyframe(rbump[9], RBD.x);
        ksRotY3[9] = new Keyframe(rbump[9], RBD.y);
        ksRotZ3[9] = new Keyframe(rbump[9], RBD.z);
        ksRotW3[9] = new Keyframe(rbump[9], RBD.w);

        ksRotX3[10] = new Keyframe(rbump[10], RBU.x);
        ksRotY3[10] = new Keyframe(rbump[10], RBU.y);
        ksRotZ3[10] = new Keyframe(rbump[10], RBU.z);
        ksRotW3[10] = new Keyframe(rbump[10], RBU.w);

        ksRotX3[11] = new Keyframe(rbump[11], RBU.x);
        ksRotY3[11] = new Keyframe(rbump[11], RBU.y);
        ksRotZ3[11] = new Keyframe(rbump[11], RBU.z);
        ksRotW3[11] = new Keyframe(rbump[11], RBU.w);

        ksRotX3[12] = new Keyframe(rbump[12], RBD.x);
        ksRotY3[12] = new Keyframe(rbump[12], RBD.y);
        ksRotZ3[12] = new Keyframe(rbump[12], RBD.z);
        ksRotW3[12] = new Keyframe(rbump[12], RBD.w);

        ksRotX3[13] = new Keyframe(rbump[13], RBU.x);
        ksRotY3[13] = new Keyframe(rbump[13], RBU.y);
        ksRotZ3[13] = new Keyframe(rbump[13], RBU.z);
        ksRotW3[13] = new Keyframe(rbump[13], RBU.w);

        ksRotX3[14] = new Keyframe(rbump[14], RBU.x);
        ksRotY3[14] = new Keyframe(rbump[14], RBU.y);
        ksRotZ3[14] = new Keyframe(rbump[14], RBU.z);
        ksRotW3[14] = new Keyframe(rbump[14], RBU.w);

        // Same kdR rule as RPad for the final key at 1.5.
        if (CombineBeats.kdR == true)
        {
            ksRotX3[15] = new Keyframe(rbump[15], RBD.x);
            ksRotY3[15] = new Keyframe(rbump[15], RBD.y);
            ksRotZ3[15] = new Keyframe(rbump[15], RBD.z);
            ksRotW3[15] = new Keyframe(rbump[15], RBD.w);
        }
        else
        {
            ksRotX3[15] = new Keyframe(rbump[15], RBU.x);
            ksRotY3[15] = new Keyframe(rbump[15], RBU.y);
            ksRotZ3[15] = new Keyframe(rbump[15], RBU.z);
            ksRotW3[15] = new Keyframe(rbump[15], RBU.w);
        }

        if (!CombineBeats.isCombine)
        {
            // Standalone override to RBD, as in RPad.
            ksRotX3[15] = new Keyframe(rbump[15], RBD.x);
            ksRotY3[15] = new Keyframe(rbump[15], RBD.y);
            ksRotZ3[15] = new Keyframe(rbump[15], RBD.z);
            ksRotW3[15] = new Keyframe(rbump[15], RBD.w);
        }

        // Component split: X and Y, then Z and W.
        animControl.AssignKickRB1(ksRotX3, ksRotY3);
        animControl.AssignKickRB2(ksRotZ3, ksRotW3);
        #endregion

        #region LPad
        if(CombineBeats.isCombine)
        {
            // Slot 9 holds either the delayed-start time-0 key or the combined zero-offset key.
            ksRotX4 = new Keyframe[10];
            ksRotY4 = new Keyframe[10];
            ksRotZ4 = new Keyframe[10];
            ksRotW4 = new Keyframe[10];
        }
        else
        {
            ksRotX4 = new Keyframe[9];
            ksRotY4 = new Keyframe[9];
            ksRotZ4 = new Keyframe[9];
            ksRotW4 = new Keyframe[9];
        }
        
        // LPD falls only at 0.843 and 1.031, the two kick times Full plays at 0.6. LPU is held
        // everywhere else, with 0.05 s ramps before and 0.07 s ramps after each hit.
        float[] lbump = { 0, 0.793f, 0.843f, 0.913f, 0.981f, 1.031f, 1.101f, 1.45f, 1.5f, futureTime * CombineBeats.totalToCombine };

        if (futureTime != 0)
        {
            // Shifts indices 0 to 8. lbump is reused unchanged by LBump, so the same ordering rule
            // applies as for rbump.
            for (int i = 0; i < lbump.Length - 1; i++)
            {
                lbump[i] = lbump[i] + futureTime;
            }

            // Holds LPU from time 0 during the delay.
            ksRotX4[9] = new Keyframe(0, LPU.x);
            ksRotY4[9] = new Keyframe(0, LPU.y);
            ksRotZ4[9] = new Keyframe(0, LPU.z);
            ksRotW4[9] = new Keyframe(0, LPU.w);
        }

        if(CombineBeats.isCombine && futureTime == 0){
            // lbump[9] is futureTime × totalToCombine, which is 0 here, so this key sits at time 0
            // beside slot 0. Both are LPU.
            ksRotX4[9] = new Keyframe(lbump[9], LPU.x);
            ksRotY4[9] = new Keyframe(lbump[9], LPU.y);
            ksRotZ4[9] = new Keyframe(lbump[9], LPU.z);
            ksRotW4[9] = new Keyframe(lbump[9], LPU.w);
        }

        ksRotX4[0] = new Keyframe(lbump[0], LPU.x);
        ksRotY4[0] = new Keyframe(lbump[0], LPU.y);
        ksRotZ4[0] = new Keyframe(lbump[0], LPU.z);
        ksRotW4[0] = new Keyframe(lbump[0], LPU.w);

        ksRotX4[1] = new Keyframe(lbump[1], LPU.x);
        ksRotY4[1] = new Keyframe(lbump[1], LPU.y);
        ksRotZ4[1] = new Keyframe(lbump[1], LPU.z);
        ksRotW4[1] = new Keyframe(lbump[1], LPU.w);

        ksRotX4[2] = new Keyframe(lbump[2], LPD.x);
        ksRotY4[2] = new Keyframe(lbump[2], LPD.y);
        ksRotZ4[2] = new Keyframe(lbump[2], LPD.z);
        ksRotW4[2] = new Keyframe(lbump[2], LPD.w);

        ksRotX4[3] = new Keyframe(lbump[3], LPU.x);
        ksRotY4[3] = new Keyframe(lbump[3], LPU.y);
        ksRotZ4[3] = new Keyframe(lbump[3], LPU.z);
        ksRotW4[3] = new Keyframe(lbump[3], LPU.w);

        ksRotX4[4] = new Keyframe(lbump[4], LPU.x);
        ksRotY4[4] = new Keyframe(lbump[4], LPU.y);
        ksRotZ4[4] = new Keyframe(lbump[4], LPU.z);
        ksRotW4[4] = new Keyframe(lbump[4], LPU.w);

        ksRotX4[5] = new Keyframe(lbump[5], LPD.x);
        ksRotY4[5] = new Keyframe(lbump[5], LPD.y);
        ksRotZ4[5] = new Keyframe(lbump[5], LPD.z);
        ksRotW4[5] = new Keyframe(lbump[5], LPD.w);

        ksRotX4[6] = new Keyframe(lbump[6], LPU.x);
        ksRotY4[6] = new Keyframe(lbump[6], LPU.y);
        ksRotZ4[6] = new Keyframe(lbump[6], LPU.z);
        ksRotW4[6] = new Keyframe(lbump[6], LPU.w);

        ksRotX4[7] = new Keyframe(lbump[7], LPU.x);
        ksRotY4[7] = new Keyframe(lbump[7], LPU.y);
        ksRotZ4[7] = new Keyframe(lbump[7], LPU.z);
        ksRotW4[7] = new Keyframe(lbump[7], LPU.w);

        // The final key follows kdL. Unlike the right side, there is no standalone override, so
        // kdL also applies when not combining.
        if (CombineBeats.kdL == true)
        {
            ksRotX4[8] = new Keyframe(lbump[8], LPD.x);
            ksRotY4[8] = new Keyframe(lbump[8], LPD.y);
            ksRotZ4[8] = new Keyframe(lbump[8], LPD.z);
            ksRotW4[8] = new Keyframe(lbump[8], LPD.w);
        }
        else
        {
            ksRotX4[8] = new Keyframe(lbump[8], LPU.x);
            ksRotY4[8] = new Keyframe(lbump[8], LPU.y);
            ksRotZ4[8] = new Keyframe(lbump[8], LPU.z);
            ksRotW4[8] = new Keyframe(lbump[8], LPU.w);
        }

        // Component split: X and Y, then Z and W.
        animControl.AssignKickLP1(ksRotX4, ksRotY4);
        animControl.AssignKickLP2(ksRotZ4, ksRotW4);
        #endregion

        #region LBump
        if(CombineBeats.isCombine)
        {
            // Same layout as LPad, using LBU and LBD on the already shifted lbump times.
            ksRotX5 = new Keyframe[10];
            ksRotY5 = new Keyframe[10];
            ksRotZ5 = new Keyframe[10];
            ksRotW5 = new Keyframe[10];
        }
        else
        {
            ksRotX5 = new Keyframe[9];
            ksRotY5 = new Keyframe[9];
            ksRotZ5 = new Keyframe[9];
            ksRotW5 = new Keyframe[9];
        }

        if(futureTime != 0)
        {
            // Holds LBU from time 0 during the delay.
            ksRotX5[9] = new Keyframe(0, LBU.x);
            ksRotY5[9] = new Keyframe(0, LBU.y);
            ksRotZ5[9] = new Keyframe(0, LBU.z);
            ksRotW5[9] = new Keyframe(0, LBU.w);
        }

        if(CombineBeats.isCombine && futureTime == 0){
            // With futureTime 0, this key is at time 0, beside slot 0.
            ksRotX5[9] = new Keyframe(lbump[9], LBU.x);
            ksRotY5[9] = new Keyframe(lbump[9], LBU.y);
            ksRotZ5[9] = new Keyframe(lbump[9], LBU.z);
            ksRotW5[9] = new Keyframe(lbump[9], LBU.w);
        }

        // Down only at 0.843 and 1.031, matching LPad.
        ksRotX5[0] = new Keyframe(lbump[0], LBU.x);
        ksRotY5[0] = new Keyframe(lbump[0], LBU.y);
        ksRotZ5[0] = new Keyframe(lbump[0], LBU.z);
        ksRotW5[0] = new Keyframe(lbump[0], LBU.w);

        ksRotX5[1] = new Keyframe(lbump[1], LBU.x);
        ksRotY5[1] = new Keyframe(lbump[1], LBU.y);
        ksRotZ5[1] = new Keyframe(lbump[1], LBU.z);
        ksRotW5[1] = new Keyframe(lbump[1], LBU.w);

        ksRotX5[2] = new Keyframe(lbump[2], LBD.x);
        ksRotY5[2] = new Keyframe(lbump[2], LBD.y);
        ksRotZ5[2] = new Keyframe(lbump[2], LBD.z);
        ksRotW5[2] = new Keyframe(lbump[2], LBD.w);

        ksRotX5[3] = new Keyframe(lbump[3], LBU.x);
        ksRotY5[3] = new Keyframe(lbump[3], LBU.y);
        ksRotZ5[3] = new Keyframe(lbump[3], LBU.z);
        ksRotW5[3] = new Keyframe(lbump[3], LBU.w);

        ksRotX5[4] = new Keyframe(lbump[4], LBU.x);
        ksRotY5[4] = new Keyframe(lbump[4], LBU.y);
        ksRotZ5[4] = new Keyframe(lbump[4], LBU.z);
        ksRotW5[4] = new Keyframe(lbump[4], LBU.w);

        ksRotX5[5] = new Keyframe(lbump[5], LBD.x);
        ksRotY5[5] = new Keyframe(lbump[5], LBD.y);
        ksRotZ5[5] = new Keyframe(lbump[5], LBD.z);
        ksRotW5[5] = new Keyframe(lbump[5], LBD.w);

        ksRotX5[6] = new Keyframe(lbump[6], LBU.x);
        ksRotY5[6] = new Keyframe(lbump[6], LBU.y);
        ksRotZ5[6] = new Keyframe(lbump[6], LBU.z);
        ksRotW5[6] = new Keyframe(lbump[6], LBU.w);

        ksRotX5[7] = new Keyframe(lbump[7], LBU.x);
        ksRotY5[7] = new Keyframe(lbump[7], LBU.y);
        ksRotZ5[7] = new Keyframe(lbump[7], LBU.z);
        ksRotW5[7] = new Keyframe(lbump[7], LBU.w);

        // Same kdL rule as LPad for the final key at 1.5.
        if(CombineBeats.kdL == true)
        {
            ksRotX5[8] = new Keyframe(lbump[8], LBD.x);
            ksRotY5[8] = new Keyframe(lbump[8], LBD.y);
            ksRotZ5[8] = new Keyframe(lbump[8], LBD.z);
            ksRotW5[8] = new Keyframe(lbump[8], LBD.w);
        }
        else
        {
            ksRotX5[8] = new Keyframe(lbump[8], LBU.x);
            ksRotY5[8] = new Keyframe(lbump[8], LBU.y);
            ksRotZ5[8] = new Keyframe(lbump[8], LBU.z);
            ksRotW5[8] = new Keyframe(lbump[8], LBU.w);
        }

        // Component split: X and Y, then Z and W.
        animControl.AssignKickLB1(ksRotX5, ksRotY5);
        animControl.AssignKickLB2(ksRotZ5, ksRotW5);
        #endregion

        // These statics were read by the four pad regions above, so the values written here take
        // effect only for a later Start that reads them.
        CombineBeats.kdR = true;
        CombineBeats.kdL = false;

        // Called once every region has been handed over. AudioCreated may follow later through
        // Assign.
        animControl.AnimInfoReceived();
    }

    /// <summary>
    /// Composites the base-tempo hits into PCMBuffer, shifted by timeBeinningF. Example: with
    /// offset 0.5, the kick lands at 0.5, 0.875, 1.25, 1.343, 1.437, 1.531 and 1.718.
    /// </summary>
    void Full()
    {
        // Selects this buffer before any CompositeSample call. Half and Third each select their
        // own buffer, so after Start the last one selected is PCMBuffer2.
        SSref.PCMAll = SSref.PCMBuffer;

        float[] kick = {0, 0.375f, 0.75f, 0.843f, 0.937f, 1.031f, 1.218f};
        // Adding 0 would change nothing, so the loop runs only for a non-zero offset.
        float offsetK = CombineBeats.timeBeinningF;

        if(offsetK != 0)
        {
            for (int i = 0; i < kick.Length; i++)
            {
                kick[i] = kick[i] + offsetK;
            }
        }

        // Velocities are 1 except at kick[3] and kick[5] (0.843 and 1.031), which get 0.6. The pad
        // curves mirror this split.
        SSref.CompositeSampleOntoTrack(kick[0], 1);
        SSref.CompositeSampleOntoTrack(kick[1], 1);
        SSref.CompositeSampleOntoTrack(kick[2], 1);
        SSref.CompositeSampleOntoTrack(kick[3], 0.6f);
        SSref.CompositeSampleOntoTrack(kick[4], 1);
        SSref.CompositeSampleOntoTrack(kick[5], 0.6f);
        SSref.CompositeSampleOntoTrack(kick[6], 1);


        // Hihat-track hits, the same times at which curve1 is raised and srdl is keyed.
        float[] hihat = { 0.093f, 0.281f, 0.562f, 1.125f };
        float offsetH = CombineBeats.timeBeinningF;

        if (offsetH != 0)
        {
            for (int i = 0; i < hihat.Length; i++)
            {
                hihat[i] = hihat[i] + offsetH;
            }
        }

        // All four hits at full velocity, on the A track.
        SSref.CompositeSampleOntoTrackA(hihat[0], 1);
        SSref.CompositeSampleOntoTrackA(hihat[1], 1);
        SSref.CompositeSampleOntoTrackA(hihat[2], 1);
        SSref.CompositeSampleOntoTrackA(hihat[3], 1);


        // Snare-track hits, the same times as the hihat-curve pulses and the hrdr keys.
        float[] snare = { 0, 0.375f, 0.75f, 1.125f };
        float offsetS = CombineBeats.timeBeinningF;

        if (offsetS != 0)
        {
            for (int i = 0; i < snare.Length; i++)
            {
                snare[i] = snare[i] + offsetS;
            }
        }

        // All four hits at 0.7, on the B track.
        SSref.CompositeSampleOntoTrackB(snare[0], 0.7f);
        SSref.CompositeSampleOntoTrackB(snare[1], 0.7f);
        SSref.CompositeSampleOntoTrackB(snare[2], 0.7f);
        SSref.CompositeSampleOntoTrackB(snare[3], 0.7f);
    }

    /// <summary>
    /// Every time is Full's time × 4/3. Example: 0.375 becomes 0.5, 0.843 becomes 1.125 and 1.218
    /// becomes 1.625. The offset is timeBeinningT, and the hits go on the Track2 family.
    /// </summary>
    void Third()
    {
        // Selects PCMBuffer2. Because Start calls Third last, this is the selection left in place
        // afterwards.
        SSref.PCMAll = SSref.PCMBuffer2;

        float[] kick = { 0, 0.5f, 1, 1.125f, 1.25f, 1.375f, 1.625f};
        float offsetK = CombineBeats.timeBeinningT;

        if (offsetK != 0)
        {
            for (int i = 0; i < kick.Length; i++)
            {
                kick[i] = kick[i] + offsetK;
            }
        }

        // Same velocity pattern as Full: 0.6 on the fourth and sixth hits.
        SSref.CompositeSampleOntoTrack2(kick[0], 1);
        SSref.CompositeSampleOntoTrack2(kick[1], 1);
        SSref.CompositeSampleOntoTrack2(kick[2], 1);
        SSref.CompositeSampleOntoTrack2(kick[3], 0.6f);
        SSref.CompositeSampleOntoTrack2(kick[4], 1);
        SSref.CompositeSampleOntoTrack2(kick[5], 0.6f);
        SSref.CompositeSampleOntoTrack2(kick[6], 1);

        // Full's hihat times × 4/3: 0.093 becomes 0.125 and 0.562 becomes 0.75.
        float[] hihat = {0.125f, 0.375f, 0.75f, 1.5f };
        float offsetH = CombineBeats.timeBeinningT;

        if (offsetH != 0)
        {
            for (int i = 0; i < hihat.Length; i++)
            {
                hihat[i] = hihat[i] + offsetH;
            }
        }

        SSref.CompositeSampleOntoTrack2A(hihat[0], 1);
        SSref.CompositeSampleOntoTrack2A(hihat[1], 1);
        SSref.CompositeSampleOntoTrack2A(hihat[2], 1);
        SSref.CompositeSampleOntoTrack2A(hihat[3], 1);


        // Full's snare times × 4/3: 0.375 becomes 0.5 and 1.125 becomes 1.5.
        float[] snare = { 0, 0.5f, 1, 1.5f };
        float offsetS = CombineBeats.timeBeinningT;

        if (offsetS != 0)
        {
            for (int i = 0; i < snare.Length; i++)
            {
                snare[i] = snare[i] + offsetS;
            }
        }

        SSref.CompositeSampleOntoTrack2B(snare[0], 0.7f);
        SSref.CompositeSampleOntoTrack2B(snare[1], 0.7f);
        SSref.CompositeSampleOntoTrack2B(snare[2], 0.7f);
        SSref.CompositeSampleOntoTrack2B(snare[3], 0.7f);
    }

    /// <summary>
    /// Every time is Full's time × 2. Example: 0.375 becomes 0.75 and 1.031 becomes 2.062. The
    /// offset is timeBeinningH, and the hits go on the Track3 family.
    /// </summary>
    void Half()
    {
        // Selects PCMBuffer3 for the Track3 calls below.
        SSref.PCMAll = SSref.PCMBuffer3;

        float[] kick = {0, 0.75f, 1.5f, 1.687f, 1.875f, 2.062f, 2.437f };
        float offsetK = CombineBeats.timeBeinningH;

        if (offsetK != 0)
        {
            for (int i = 0; i < kick.Length; i++)
            {
                kick[i] = kick[i] + offsetK;
            }
        }

        // Same velocity pattern as Full: 0.6 on the fourth and sixth hits.
        SSref.CompositeSampleOntoTrack3(kick[0], 1);
        SSref.CompositeSampleOntoTrack3(kick[1], 1);
        SSref.CompositeSampleOntoTrack3(kick[2], 1);
        SSref.CompositeSampleOntoTrack3(kick[3], 0.6f);
        SSref.CompositeSampleOntoTrack3(kick[4], 1);
        SSref.CompositeSampleOntoTrack3(kick[5], 0.6f);
        SSref.CompositeSampleOntoTrack3(kick[6], 1);


        // Full's hihat times × 2: 0.093 becomes 0.187 and 1.125 becomes 2.25.
        float[] hihat = {0.187f, 0.562f, 1.125f, 2.25f };
        float offsetH = CombineBeats.timeBeinningH;

        if (offsetH != 0)
        {
            for (int i = 0; i < hihat.Length; i++)
            {
                hihat[i] = hihat[i] + offsetH;
            }
        }

        SSref.CompositeSampleOntoTrack3A(hihat[0], 1);
        SSref.CompositeSampleOntoTrack3A(hihat[1], 1);
        SSref.CompositeSampleOntoTrack3A(hihat[2], 1);
        SSref.CompositeSampleOntoTrack3A(hihat[3], 1);


        // Full's snare times × 2: 0.375 becomes 0.75 and 1.125 becomes 2.25.
        float[] snare = {0, 0.75f, 1.5f, 2.25f };
        float offsetS = CombineBeats.timeBeinningH;

        if (offsetS != 0)
        {
            for (int i = 0; i < snare.Length; i++)
            {
                snare[i] = snare[i] + offsetS;
            }
        }

        SSref.CompositeSampleOntoTrack3B(snare[0], 0.7f);
        SSref.CompositeSampleOntoTrack3B(snare[1], 0.7f);
        SSref.CompositeSampleOntoTrack3B(snare[2], 0.7f);
        SSref.CompositeSampleOntoTrack3B(snare[3], 0.7f);

        // Invoke finds the method by its string name, so renaming Assign stops the call without
        // any compile error. The callback runs after this Start has returned, so Third and every
        // curve region have already run.
        Invoke("Assign", 0.05f);
    }

    /// <summary>
    /// Runs once per Start, through the Invoke in Half.
    /// </summary>
    void Assign()
    {
        // A standalone pattern hands its result to SSref.Assign(0), pairing with TrackDurAssign(0)
        // in Awake. In combine mode, animControl is told the audio is ready instead.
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
