/*
 * Builds one looping drum pattern as mixed audio and as matching animation, in three step variants
 * and three lengths. Awake writes track lengths, wait times, instrument flags and rest poses into
 * shared static fields, runs the inherited Set(), and caches the Animation components of the nine
 * animated objects. Start then composites samples into the step buffers of each length family. It
 * also builds looping legacy clips for the three pads, both sticks and both kick pedals, keyed to
 * the same hit times on the 1.5-second cycle. A deferred Assign hands step 1 to SSref 0.05 seconds
 * later, once Start has returned.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Works on the inherited SSref, pose quaternions, keyframe arrays and clip fields. Awake must run
/// before Start, because Start adds clips to the Animation references cached in Awake and keys them
/// from the pose fields.
/// </summary>
public class LongJumpSteps : BaseFillsNew
{
    /// <summary>
    /// Loop lengths in seconds for the full, third and half families, handed to AnimationControl.
    /// They match trackDuration, trackDuration2 and trackDuration3 one for one, so each family's
    /// wait time equals the length of its audio track.
    /// </summary>
    float fullWait = 1.5f;
    float thirdWait = 2f;
    float halfWait = 3f;
    /// <summary>
    /// Track lengths per family. Hit times in the other two families are the full-family times
    /// scaled by their length over 1.5 s: 2/1.5 = 4/3 for the third family and 3/1.5 = 2 for the
    /// half family. For example, a hit at 0.75 s lands at 1.0 s and at 1.5 s.
    /// </summary>
    float trackDuration = 1.5f;
    float trackDuration2 = 2f;
    float trackDuration3 = 3f;

    /// <summary>
    /// Unity runs Awake before any Start, so the durations, flags and poses below are in place
    /// before this object's Start composites audio and builds clips.
    /// </summary>
    void Awake()
    {
        //preset recorded duration manually
        SSref.stDur1F = trackDuration;
        SSref.stDur2F = trackDuration;
        SSref.stDur3F = trackDuration;
        SSref.stDur4F = trackDuration;

        // The T slots get the 2-second length that Third() composites into, whose latest hit time
        // is 1.5 s.
        SSref.stDur1T = trackDuration2;
        SSref.stDur2T = trackDuration2;
        SSref.stDur3T = trackDuration2;
        SSref.stDur4T = trackDuration2;

        // The H slots get the 3-second length that Half() composites into, whose latest hit time
        // is 2.25 s.
        SSref.stDur1H = trackDuration3;
        SSref.stDur2H = trackDuration3;
        SSref.stDur3H = trackDuration3;
        SSref.stDur4H = trackDuration3;

        // Runs only after all twelve duration slots are written, so any slot it reads already
        // holds this pattern's lengths. The argument 1 is the same value Assign later passes to
        // SSref.Assign.
        SSref.TrackDurAssign(1);


        // Every instrument flag is set true, because this pattern animates kick, snare, hi-hat,
        // both sticks and both kick pedals.
        KickAnim.isKick = true;
        SnareAnim.isSnare = true;
        HihatAnim.isHihat = true;
        RightStickAnimationScript.isRstickUsed = true;
        LeftStickAnimationScript.isLstickUsed = true;

        KickThreeDAnimL.isKickL = true;
        KickThreeDAnimR.isKickR = true;

        // Four step slots, matching the four duration slots set per family above.
        AnimationControl.stepMax = 4;

        // One wait per family, copied from the fields at the top of the class.
        AnimationControl.fullWaitS = fullWait;
        AnimationControl.thirdWaitS = thirdWait;
        AnimationControl.halfWaitS = halfWait;

        // Set() runs before the pose fields are read below, so any values it assigns to spl, srl,
        // hpr, hrur and the pedal rotations are the ones published as starting poses.
        Set();

        LeftStickAnimationScript.LSstartingPos = spl;
        LeftStickAnimationScript.LSstartingRot = srl;
        RightStickAnimationScript.RSstartingPos = hpr;
        RightStickAnimationScript.RSstartingRot = hrur;

        // The kick pedals and beaters start in their up rotations, the same poses the pedal clips
        // in Start hold between hits.
        ManagerN.kpLStartRot = LPU;
        ManagerN.kbLStartRot = LBU;
        ManagerN.kpRStartRot = RPU;
        ManagerN.kbRStartRot = RBU;

        // Each field holds the Animation on the referenced object's GameObject. Start calls
        // AddClip on all nine, so a GameObject without an Animation component makes Start throw
        // there.
        kAnim = kickColorChange.gameObject.GetComponent<Animation>();
        sAnim = snareColorChange.gameObject.GetComponent<Animation>();
        hAnim = hihatColorChange.gameObject.GetComponent<Animation>();
        lsAnim = leftStick.gameObject.GetComponent<Animation>();
        rsAnim = rightStick.gameObject.GetComponent<Animation>();
        kpRAnim = kickPedalR.gameObject.GetComponent<Animation>();
        kbRAnim = kickBeaterR.gameObject.GetComponent<Animation>();
        kpLAnim = kickPedalL.gameObject.GetComponent<Animation>();
        kbLAnim = kickBeaterL.gameObject.GetComponent<Animation>();
    }

    /// <summary>
    /// Composites audio for all three families first, then builds the clips. Each animated object
    /// gets states named step1, step2 and step3, one per step variant, and every clip ends with a
    /// key at 1.5 s.
    /// </summary>
    void Start()
    {
        // The call order is Full, Half, Third. Each method sets SSref.PCMAll itself before
        // compositing, so the order does not change what lands in each buffer. Half schedules
        // Assign, which runs only after Start has returned.
        Full();
        Half();
        Third();

        Animation kanim = kAnim.GetComponent<Animation>();
        AnimationCurve alphaCurvek1 = new AnimationCurve();
        AnimationCurve alphaCurvek3 = new AnimationCurve();
        AnimationCurve scaleCurve1 = new AnimationCurve();
        AnimationCurve scaleCurve3 = new AnimationCurve();

        // Kick pad flash for steps 1 and 2. Alpha is 1 at each hit (0, 0.25, 0.75 and 1.0 s),
        // holds for 0.02 s and reaches 0 by 0.04 s after the hit. Before each later hit it ramps
        // up from 0 over 0.02 s, for example from 0.23 to 0.25. These times are the
        // CompositeSampleOntoTrack times in Full().
        alphaCurvek1.AddKey(0.0f, 1.0f);
        alphaCurvek1.AddKey(0.02f, 1.0f);
        alphaCurvek1.AddKey(0.04f, 0.0f);
        alphaCurvek1.AddKey(0.23f, 0.0f);
        alphaCurvek1.AddKey(0.25f, 1.0f);
        alphaCurvek1.AddKey(0.27f, 1.0f);
        alphaCurvek1.AddKey(0.29f, 0.0f);
        alphaCurvek1.AddKey(0.73f, 0.0f);
        alphaCurvek1.AddKey(0.75f, 1.0f);
        alphaCurvek1.AddKey(0.79f, 1.0f);
        alphaCurvek1.AddKey(0.81f, 0.0f);
        alphaCurvek1.AddKey(0.98f, 0.0f);
        alphaCurvek1.AddKey(1f, 1.0f);
        alphaCurvek1.AddKey(1.02f, 1.0f);
        alphaCurvek1.AddKey(1.04f, 0.0f);
        // The last key sits at 1.5 s, so the clip is as long as the full track and the loop
        // restarts in step with it.
        alphaCurvek1.AddKey(1.5f, 0.0f);

        // The step 3 kick flash adds one hit at 0.875 s, keyed from 0.855 to 0.915. This matches
        // the extra 0.875 s kick that Full() puts in PCMBufferStepThreeF and the left pedal stroke
        // built at the end of Start.
        alphaCurvek3.AddKey(0.0f, 1.0f);
        alphaCurvek3.AddKey(0.02f, 1.0f);
        alphaCurvek3.AddKey(0.04f, 0.0f);
        alphaCurvek3.AddKey(0.23f, 0.0f);
        alphaCurvek3.AddKey(0.25f, 1.0f);
        alphaCurvek3.AddKey(0.27f, 1.0f);
        alphaCurvek3.AddKey(0.29f, 0.0f);
        alphaCurvek3.AddKey(0.73f, 0.0f);
        alphaCurvek3.AddKey(0.75f, 1.0f);
        alphaCurvek3.AddKey(0.79f, 1.0f);
        alphaCurvek3.AddKey(0.81f, 0.0f);
        alphaCurvek3.AddKey(0.855f, 0.0f);
        alphaCurvek3.AddKey(0.875f, 1.0f);
        alphaCurvek3.AddKey(0.895f, 1.0f);
        alphaCurvek3.AddKey(0.915f, 0.0f);
        alphaCurvek3.AddKey(0.98f, 0.0f);
        alphaCurvek3.AddKey(1f, 1.0f);
        alphaCurvek3.AddKey(1.02f, 1.0f);
        alphaCurvek3.AddKey(1.04f, 0.0f);
        alphaCurvek3.AddKey(1.5f, 0.0f);

        // Scale uses the same key times as alpha, so the pad grows to 0.03 on x and y at each hit
        // and shrinks to 0 between hits.
        scaleCurve1.AddKey(0.0f, 0.03f);
        scaleCurve1.AddKey(0.02f, 0.03f);
        scaleCurve1.AddKey(0.04f, 0.0f);
        scaleCurve1.AddKey(0.23f, 0.0f);
        scaleCurve1.AddKey(0.25f, 0.03f);
        scaleCurve1.AddKey(0.27f, 0.03f);
        scaleCurve1.AddKey(0.29f, 0.0f);
        scaleCurve1.AddKey(0.73f, 0.0f);
        scaleCurve1.AddKey(0.75f, 0.03f);
        scaleCurve1.AddKey(0.79f, 0.03f);
        scaleCurve1.AddKey(0.81f, 0.0f);
        scaleCurve1.AddKey(0.98f, 0.0f);
        scaleCurve1.AddKey(1f, 0.03f);
        scaleCurve1.AddKey(1.02f, 0.03f);
        scaleCurve1.AddKey(1.04f, 0.0f);
        scaleCurve1.AddKey(1.5f, 0.0f);

        scaleCurve3.AddKey(0.0f, 0.03f);
        scaleCurve3.AddKey(0.02f, 0.03f);
        scaleCurve3.AddKey(0.04f, 0.0f);
        scaleCurve3.AddKey(0.23f, 0.0f);
        scaleCurve3.AddKey(0.25f, 0.03f);
        scaleCurve3.AddKey(0.27f, 0.03f);
        scaleCurve3.AddKey(0.29f, 0.0f);
        scaleCurve3.AddKey(0.73f, 0.0f);
        scaleCurve3.AddKey(0.75f, 0.03f);
        scaleCurve3.AddKey(0.79f, 0.03f);
        scaleCurve3.AddKey(0.81f, 0.0f);
        scaleCurve3.AddKey(0.855f, 0.0f);
        scaleCurve3.AddKey(0.875f, 0.03f);
        scaleCurve3.AddKey(0.895f, 0.03f);
        scaleCurve3.AddKey(0.915f, 0.0f);
        scaleCurve3.AddKey(0.98f, 0.0f);
        scaleCurve3.AddKey(1f, 0.03f);
        scaleCurve3.AddKey(1.02f, 0.03f);
        scaleCurve3.AddKey(1.04f, 0.0f);
        scaleCurve3.AddKey(1.5f, 0.0f);

        // The Animation component plays only legacy clips, so each runtime clip is marked legacy.
        // The empty path binds the curves to the object that owns kAnim itself, and "m_Color.a"
        // drives its GUITexture alpha.
        clipStep1 = new AnimationClip();
        clipStep1.legacy = true;
        clipStep1.SetCurve("", typeof(GUITexture), "m_Color.a", alphaCurvek1);
        clipStep1.SetCurve("", typeof(Transform), "localScale.x", scaleCurve1);
        clipStep1.SetCurve("", typeof(Transform), "localScale.y", scaleCurve1);

        clipStep3 = new AnimationClip();
        clipStep3.legacy = true;
        clipStep3.SetCurve("", typeof(GUITexture), "m_Color.a", alphaCurvek3);
        clipStep3.SetCurve("", typeof(Transform), "localScale.x", scaleCurve3);
        clipStep3.SetCurve("", typeof(Transform), "localScale.y", scaleCurve3);

        // Each AddClip is followed by a state lookup by the same name to set Loop wrap, so a state
        // repeats every 1.5 s while it plays.
        kAnim.AddClip(clipStep1, "step1");
        kAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;

        // Step 2 reuses the step 1 clip because Full() gives steps 1 and 2 the same Track times.
        // Only the TrackA times differ between them.
        kAnim.AddClip(clipStep1, "step2");
        kAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;

        // Only step 3 gets clipStep3, the one with the 0.875 s flash.
        kAnim.AddClip(clipStep3, "step3");
        kAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;

        Animation sanim = sAnim.GetComponent<Animation>();
        AnimationCurve alphaCurves1 = new AnimationCurve();
        AnimationCurve alphaCurves2 = new AnimationCurve();
        AnimationCurve scaleCurve11 = new AnimationCurve();
        AnimationCurve scaleCurve2 = new AnimationCurve();

        // Snare flash for step 1. Alpha is 0 at the start and peaks at 0.375 and 1.125 s. Each
        // peak rises over 0.02 s, holds for 0.05 s and fades over 0.05 s. These are the
        // CompositeSampleOntoTrackA times for step 1 in Full().
        alphaCurves1.AddKey(0.0f, 0.0f);
        alphaCurves1.AddKey(0.355f, 0.0f);
        alphaCurves1.AddKey(0.375f, 1.0f);
        alphaCurves1.AddKey(0.425f, 1.0f);
        alphaCurves1.AddKey(0.475f, 0.0f);
        alphaCurves1.AddKey(1.105f, 0.0f);
        alphaCurves1.AddKey(1.125f, 1.0f);
        alphaCurves1.AddKey(1.175f, 1.0f);
        alphaCurves1.AddKey(1.225f, 0.0f);
        alphaCurves1.AddKey(1.5f, 0.0f);

        // Step 2 adds a snare flash at 0.625 s, the extra TrackA hit that Full() gives steps 2 and
        // 3.
        alphaCurves2.AddKey(0.0f, 0.0f);
        alphaCurves2.AddKey(0.355f, 0.0f);
        alphaCurves2.AddKey(0.375f, 1.0f);
        alphaCurves2.AddKey(0.425f, 1.0f);
        alphaCurves2.AddKey(0.475f, 0.0f);
        alphaCurves2.AddKey(0.605f, 0.0f);
        alphaCurves2.AddKey(0.625f, 1.0f);
        alphaCurves2.AddKey(0.675f, 1.0f);
        alphaCurves2.AddKey(0.725f, 0.0f);
        alphaCurves2.AddKey(1.105f, 0.0f);
        alphaCurves2.AddKey(1.125f, 1.0f);
        alphaCurves2.AddKey(1.175f, 1.0f);
        alphaCurves2.AddKey(1.225f, 0.0f);
        alphaCurves2.AddKey(1.5f, 0.0f);

        // Snare scale peaks at 0.04, larger than the kick's 0.03, and uses the same key times as
        // the snare alpha curves.
        scaleCurve11.AddKey(0.0f, 0.0f);
        scaleCurve11.AddKey(0.355f, 0.0f);
        scaleCurve11.AddKey(0.375f, 0.04f);
        scaleCurve11.AddKey(0.425f, 0.04f);
        scaleCurve11.AddKey(0.475f, 0.0f);
        scaleCurve11.AddKey(1.105f, 0.0f);
        scaleCurve11.AddKey(1.125f, 0.04f);
        scaleCurve11.AddKey(1.175f, 0.04f);
        scaleCurve11.AddKey(1.225f, 0.0f);
        scaleCurve11.AddKey(1.5f, 0.0f);

        scaleCurve2.AddKey(0.0f, 0.0f);
        scaleCurve2.AddKey(0.355f, 0.0f);
        scaleCurve2.AddKey(0.375f, 0.04f);
        scaleCurve2.AddKey(0.425f, 0.04f);
        scaleCurve2.AddKey(0.475f, 0.0f);
        scaleCurve2.AddKey(0.605f, 0.0f);
        scaleCurve2.AddKey(0.625f, 0.04f);
        scaleCurve2.AddKey(0.675f, 0.04f);
        scaleCurve2.AddKey(0.725f, 0.0f);
        scaleCurve2.AddKey(1.105f, 0.0f);
        scaleCurve2.AddKey(1.125f, 0.04f);
        scaleCurve2.AddKey(1.175f, 0.04f);
        scaleCurve2.AddKey(1.225f, 0.0f);
        scaleCurve2.AddKey(1.5f, 0.0f);

        clip1Step1 = new AnimationClip();
        clip1Step1.legacy = true;
        clip1Step1.SetCurve("", typeof(GUITexture), "m_Color.a", alphaCurves1);
        clip1Step1.SetCurve("", typeof(Transform), "localScale.x", scaleCurve11);
        clip1Step1.SetCurve("", typeof(Transform), "localScale.y", scaleCurve11);

        clip1Step2 = new AnimationClip();
        clip1Step2.legacy = true;
        clip1Step2.SetCurve("", typeof(GUITexture), "m_Color.a", alphaCurves2);
        clip1Step2.SetCurve("", typeof(Transform), "localScale.x", scaleCurve2);
        clip1Step2.SetCurve("", typeof(Transform), "localScale.y", scaleCurve2);

        sAnim.AddClip(clip1Step1, "step1");
        sAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;

        sAnim.AddClip(clip1Step2, "step2");
        sAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;

        // Step 3 reuses the step 2 snare clip, since both steps have snare hits at 0.375, 0.625
        // and 1.125 s.
        sAnim.AddClip(clip1Step2, "step3");
        sAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;


        Animation hanim = hAnim.GetComponent<Animation>();
        AnimationCurve alphaCurveh1 = new AnimationCurve();
        AnimationCurve scaleCurve21 = new AnimationCurve();

        // Hi-hat flash at 0, 0.375, 0.75 and 1.125 s, the CompositeSampleOntoTrackB times in
        // Full(). The first flash is fully on at 0 s and is gone by 0.1 s; the later ones each
        // rise over the 0.02 s before the hit.
        alphaCurveh1.AddKey(0.0f, 1.0f);
        alphaCurveh1.AddKey(0.05f, 1.0f);
        alphaCurveh1.AddKey(0.1f, 0.0f);
        alphaCurveh1.AddKey(0.355f, 0.0f);
        alphaCurveh1.AddKey(0.375f, 1.0f);
        alphaCurveh1.AddKey(0.425f, 1.0f);
        alphaCurveh1.AddKey(0.475f, 0.0f);

        alphaCurveh1.AddKey(0.73f, 0.0f);
        alphaCurveh1.AddKey(0.75f, 1.0f);
        alphaCurveh1.AddKey(0.8f, 1.0f);
        alphaCurveh1.AddKey(0.85f, 0.0f);
        alphaCurveh1.AddKey(1.105f, 0.0f);
        alphaCurveh1.AddKey(1.125f, 1.0f);
        alphaCurveh1.AddKey(1.175f, 1.0f);
        alphaCurveh1.AddKey(1.225f, 0.0f);
        alphaCurveh1.AddKey(1.5f, 0.0f);


        // Hi-hat scale peaks at 0.04 and follows the alpha keys one for one.
        scaleCurve21.AddKey(0.0f, 0.04f);
        scaleCurve21.AddKey(0.05f, 0.04f);
        scaleCurve21.AddKey(0.1f, 0.0f);
        scaleCurve21.AddKey(0.355f, 0.0f);
        scaleCurve21.AddKey(0.375f, 0.04f);
        scaleCurve21.AddKey(0.425f, 0.04f);
        scaleCurve21.AddKey(0.475f, 0.0f);
        scaleCurve21.AddKey(0.73f, 0.0f);
        scaleCurve21.AddKey(0.75f, 0.04f);
        scaleCurve21.AddKey(0.8f, 0.04f);
        scaleCurve21.AddKey(0.85f, 0.0f);
        scaleCurve21.AddKey(1.105f, 0.0f);
        scaleCurve21.AddKey(1.125f, 0.04f);
        scaleCurve21.AddKey(1.175f, 0.04f);
        scaleCurve21.AddKey(1.225f, 0.0f);
        scaleCurve21.AddKey(1.5f, 0.0f);

        clip2Step1 = new AnimationClip();
        clip2Step1.legacy = true;
        clip2Step1.SetCurve("", typeof(GUITexture), "m_Color.a", alphaCurveh1);
        clip2Step1.SetCurve("", typeof(Transform), "localScale.x", scaleCurve21);
        clip2Step1.SetCurve("", typeof(Transform), "localScale.y", scaleCurve21);

        // The same hi-hat clip serves all three steps because the TrackB times are the same in
        // every step.
        hAnim.AddClip(clip2Step1, "step1");
        hAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;

        hAnim.AddClip(clip2Step1, "step2");
        hAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;

        hAnim.AddClip(clip2Step1, "step3");
        hAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;

        Animation lsanim = lsAnim.GetComponent<Animation>();

        //updated time for lstick
        ksRotX = new Keyframe[10];
        ksRotY = new Keyframe[10];
        ksRotZ = new Keyframe[10];
        ksRotW = new Keyframe[10];

        // Left stick step 1. It rests at srl, is at srul by 0.275 s, reaches srdl at 0.375 s on
        // the snare hit, and is back at srl by 0.525 s. The same shape repeats around the 1.125 s
        // snare hit. The first and last keys both use srl, so the loop has no jump.
        ksRotX[0] = new Keyframe(0f, srl.x);
        ksRotY[0] = new Keyframe(0f, srl.y);
        ksRotZ[0] = new Keyframe(0f, srl.z);
        ksRotW[0] = new Keyframe(0f, srl.w);

        ksRotX[1] = new Keyframe(0.075f, srl.x);
        ksRotY[1] = new Keyframe(0.075f, srl.y);
        ksRotZ[1] = new Keyframe(0.075f, srl.z);
        ksRotW[1] = new Keyframe(0.075f, srl.w);

        ksRotX[2] = new Keyframe(0.275f, srul.x);
        ksRotY[2] = new Keyframe(0.275f, srul.y);
        ksRotZ[2] = new Keyframe(0.275f, srul.z);
        ksRotW[2] = new Keyframe(0.275f, srul.w);

        ksRotX[3] = new Keyframe(0.375f, srdl.x);
        ksRotY[3] = new Keyframe(0.375f, srdl.y);
        ksRotZ[3] = new Keyframe(0.375f, srdl.z);
        ksRotW[3] = new Keyframe(0.375f, srdl.w);

        ksRotX[4] = new Keyframe(0.525f, srl.x);
        ksRotY[4] = new Keyframe(0.525f, srl.y);
        ksRotZ[4] = new Keyframe(0.525f, srl.z);
        ksRotW[4] = new Keyframe(0.525f, srl.w);

        ksRotX[5] = new Keyframe(0.825f, srl.x);
        ksRotY[5] = new Keyframe(0.825f, srl.y);
        ksRotZ[5] = new Keyframe(0.825f, srl.z);
        ksRotW[5] = new Keyframe(0.825f, srl.w);

        ksRotX[6] = new Keyframe(1.025f, srul.x);
        ksRotY[6] = new Keyframe(1.025f, srul.y);
        ksRotZ[6] = new Keyframe(1.025f, srul.z);
        ksRotW[6] = new Keyframe(1.025f, srul.w);

        ksRotX[7] = new Keyframe(1.125f, srdl.x);
        ksRotY[7] = new Keyframe(1.125f, srdl.y);
        ksRotZ[7] = new Keyframe(1.125f, srdl.z);
        ksRotW[7] = new Keyframe(1.125f, srdl.w);

        ksRotX[8] = new Keyframe(1.275f, srl.x);
        ksRotY[8] = new Keyframe(1.275f, srl.y);
        ksRotZ[8] = new Keyframe(1.275f, srl.z);
        ksRotW[8] = new Keyframe(1.275f, srl.w);

        ksRotX[9] = new Keyframe(1.5f, srl.x);
        ksRotY[9] = new Keyframe(1.5f, srl.y);
        ksRotZ[9] = new Keyframe(1.5f, srl.z);
        ksRotW[9] = new Keyframe(1.5f, srl.w);

        // One curve per quaternion component; Unity interpolates each component between its own
        // keys.
        AnimationCurve X_RotationCurve = new AnimationCurve(ksRotX);
        AnimationCurve Y_RotationCurve = new AnimationCurve(ksRotY);
        AnimationCurve Z_RotationCurve = new AnimationCurve(ksRotZ);
        AnimationCurve W_RotationCurve = new AnimationCurve(ksRotW);

        clip4Step1 = new AnimationClip();
        clip4Step1.legacy = true;
        clip4Step1.SetCurve("", typeof(Transform), "localRotation.x", X_RotationCurve);
        clip4Step1.SetCurve("", typeof(Transform), "localRotation.y", Y_RotationCurve);
        clip4Step1.SetCurve("", typeof(Transform), "localRotation.z", Z_RotationCurve);
        clip4Step1.SetCurve("", typeof(Transform), "localRotation.w", W_RotationCurve);

        // New arrays of 11 for step 2, which has one key more than step 1.
        ksRotX = new Keyframe[11];
        ksRotY = new Keyframe[11];
        ksRotZ = new Keyframe[11];
        ksRotW = new Keyframe[11];

        ksRotX[0] = new Keyframe(0f, srl.x);
        ksRotY[0] = new Keyframe(0f, srl.y);
        ksRotZ[0] = new Keyframe(0f, srl.z);
        ksRotW[0] = new Keyframe(0f, srl.w);

        ksRotX[1] = new Keyframe(0.075f, srl.x);
        ksRotY[1] = new Keyframe(0.075f, srl.y);
        ksRotZ[1] = new Keyframe(0.075f, srl.z);
        ksRotW[1] = new Keyframe(0.075f, srl.w);

        ksRotX[2] = new Keyframe(0.275f, srul.x);
        ksRotY[2] = new Keyframe(0.275f, srul.y);
        ksRotZ[2] = new Keyframe(0.275f, srul.z);
        ksRotW[2] = new Keyframe(0.275f, srul.w);

        ksRotX[3] = new Keyframe(0.375f, srdl.x);
        ksRotY[3] = new Keyframe(0.375f, srdl.y);
        ksRotZ[3] = new Keyframe(0.375f, srdl.z);
        ksRotW[3] = new Keyframe(0.375f, srdl.w);

        // After the 0.375 s stroke, the stick lifts straight back to srul at 0.525 s instead of
        // resting. It comes down to srdl at 0.625 s for the extra snare hit and returns to srl by
        // 0.755 s.
        ksRotX[4] = new Keyframe(0.525f, srul.x);
        ksRotY[4] = new Keyframe(0.525f, srul.y);
        ksRotZ[4] = new Keyframe(0.525f, srul.z);
        ksRotW[4] = new Keyframe(0.525f, srul.w);

        ksRotX[5] = new Keyframe(0.625f, srdl.x);
        ksRotY[5] = new Keyframe(0.625f, srdl.y);
        ksRotZ[5] = new Keyframe(0.625f, srdl.z);
        ksRotW[5] = new Keyframe(0.625f, srdl.w);

        ksRotX[6] = new Keyframe(0.755f, srl.x);
        ksRotY[6] = new Keyframe(0.755f, srl.y);
        ksRotZ[6] = new Keyframe(0.755f, srl.z);
        ksRotW[6] = new Keyframe(0.755f, srl.w);

        ksRotX[7] = new Keyframe(1.025f, srul.x);
        ksRotY[7] = new Keyframe(1.025f, srul.y);
        ksRotZ[7] = new Keyframe(1.025f, srul.z);
        ksRotW[7] = new Keyframe(1.025f, srul.w);

        ksRotX[8] = new Keyframe(1.125f, srdl.x);
        ksRotY[8] = new Keyframe(1.125f, srdl.y);
        ksRotZ[8] = new Keyframe(1.125f, srdl.z);
        ksRotW[8] = new Keyframe(1.125f, srdl.w);

        ksRotX[9] = new Keyframe(1.275f, srl.x);
        ksRotY[9] = new Keyframe(1.275f, srl.y);
        ksRotZ[9] = new Keyframe(1.275f, srl.z);
        ksRotW[9] = new Keyframe(1.275f, srl.w);

        ksRotX[10] = new Keyframe(1.5f, srl.x);
        ksRotY[10] = new Keyframe(1.5f, srl.y);
        ksRotZ[10] = new Keyframe(1.5f, srl.z);
        ksRotW[10] = new Keyframe(1.5f, srl.w);

        X_RotationCurve = new AnimationCurve(ksRotX);
        Y_RotationCurve = new AnimationCurve(ksRotY);
        Z_RotationCurve = new AnimationCurve(ksRotZ);
        W_RotationCurve = new AnimationCurve(ksRotW);

        clip4Step2 = new AnimationClip();
        clip4Step2.legacy = true;
        clip4Step2.SetCurve("", typeof(Transform), "localRotation.x", X_RotationCurve);
        clip4Step2.SetCurve("", typeof(Transform), "localRotation.y", Y_RotationCurve);
        clip4Step2.SetCurve("", typeof(Transform), "localRotation.z", Z_RotationCurve);
        clip4Step2.SetCurve("", typeof(Transform), "localRotation.w", W_RotationCurve);

        // The step 1 state gets the single-stroke clip; steps 2 and 3 get the clip with the extra
        // 0.625 s stroke.
        lsAnim.AddClip(clip4Step1, "step1");
        lsAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;

        lsAnim.AddClip(clip4Step2, "step2");
        lsAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;

        // Steps 2 and 3 share the left stick clip, just as they share the snare clip.
        lsAnim.AddClip(clip4Step2, "step3");
        lsAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;

        Animation rsanim = rsAnim.GetComponent<Animation>();

        ksRotX1 = new Keyframe[13];
        ksRotY1 = new Keyframe[13];
        ksRotZ1 = new Keyframe[13];
        ksRotW1 = new Keyframe[13];

        // Right stick. It is at hrdr on each hi-hat hit (0, 0.375, 0.75, 1.125 and 1.5 s) and at
        // hrur about 0.1 s before each hit that follows. It passes hrr after every hit except
        // 1.125 s. After that hit it goes straight to hrur at 1.25 s, holds there until 1.4 s and
        // comes down at 1.5 s.
        ksRotX1[0] = new Keyframe(0f, hrdr.x);
        ksRotY1[0] = new Keyframe(0f, hrdr.y);
        ksRotZ1[0] = new Keyframe(0f, hrdr.z);
        ksRotW1[0] = new Keyframe(0f, hrdr.w);

        ksRotX1[1] = new Keyframe(0.075f, hrr.x);
        ksRotY1[1] = new Keyframe(0.075f, hrr.y);
        ksRotZ1[1] = new Keyframe(0.075f, hrr.z);
        ksRotW1[1] = new Keyframe(0.075f, hrr.w);

        ksRotX1[2] = new Keyframe(0.275f, hrur.x);
        ksRotY1[2] = new Keyframe(0.275f, hrur.y);
        ksRotZ1[2] = new Keyframe(0.275f, hrur.z);
        ksRotW1[2] = new Keyframe(0.275f, hrur.w);

        ksRotX1[3] = new Keyframe(0.375f, hrdr.x);
        ksRotY1[3] = new Keyframe(0.375f, hrdr.y);
        ksRotZ1[3] = new Keyframe(0.375f, hrdr.z);
        ksRotW1[3] = new Keyframe(0.375f, hrdr.w);

        ksRotX1[4] = new Keyframe(0.5f, hrr.x);
        ksRotY1[4] = new Keyframe(0.5f, hrr.y);
        ksRotZ1[4] = new Keyframe(0.5f, hrr.z);
        ksRotW1[4] = new Keyframe(0.5f, hrr.w);

        ksRotX1[5] = new Keyframe(0.65f, hrur.x);
        ksRotY1[5] = new Keyframe(0.65f, hrur.y);
        ksRotZ1[5] = new Keyframe(0.65f, hrur.z);
        ksRotW1[5] = new Keyframe(0.65f, hrur.w);

        ksRotX1[6] = new Keyframe(0.75f, hrdr.x);
        ksRotY1[6] = new Keyframe(0.75f, hrdr.y);
        ksRotZ1[6] = new Keyframe(0.75f, hrdr.z);
        ksRotW1[6] = new Keyframe(0.75f, hrdr.w);

        ksRotX1[7] = new Keyframe(0.875f, hrr.x);
        ksRotY1[7] = new Keyframe(0.875f, hrr.y);
        ksRotZ1[7] = new Keyframe(0.875f, hrr.z);
        ksRotW1[7] = new Keyframe(0.875f, hrr.w);

        ksRotX1[8] = new Keyframe(1.025f, hrur.x);
        ksRotY1[8] = new Keyframe(1.025f, hrur.y);
        ksRotZ1[8] = new Keyframe(1.025f, hrur.z);
        ksRotW1[8] = new Keyframe(1.025f, hrur.w);

        ksRotX1[9] = new Keyframe(1.125f, hrdr.x);
        ksRotY1[9] = new Keyframe(1.125f, hrdr.y);
        ksRotZ1[9] = new Keyframe(1.125f, hrdr.z);
        ksRotW1[9] = new Keyframe(1.125f, hrdr.w);

        ksRotX1[10] = new Keyframe(1.25f, hrur.x);
        ksRotY1[10] = new Keyframe(1.25f, hrur.y);
        ksRotZ1[10] = new Keyframe(1.25f, hrur.z);
        ksRotW1[10] = new Keyframe(1.25f, hrur.w);

        ksRotX1[11] = new Keyframe(1.4f, hrur.x);
        ksRotY1[11] = new Keyframe(1.4f, hrur.y);
        ksRotZ1[11] = new Keyframe(1.4f, hrur.z);
        ksRotW1[11] = new Keyframe(1.4f, hrur.w);

        ksRotX1[12] = new Keyframe(1.5f, hrdr.x);
        ksRotY1[12] = new Keyframe(1.5f, hrdr.y);
        ksRotZ1[12] = new Keyframe(1.5f, hrdr.z);
        ksRotW1[12] = new Keyframe(1.5f, hrdr.w);


        AnimationCurve X_RotationCurve3 = new AnimationCurve(ksRotX1);
        AnimationCurve Y_RotationCurve3 = new AnimationCurve(ksRotY1);
        AnimationCurve Z_RotationCurve3 = new AnimationCurve(ksRotZ1);
        AnimationCurve W_RotationCurve3 = new AnimationCurve(ksRotW1);

        clip3Step1 = new AnimationClip();
        clip3Step1.legacy = true;
        clip3Step1.SetCurve("", typeof(Transform), "localRotation.x", X_RotationCurve3);
        clip3Step1.SetCurve("", typeof(Transform), "localRotation.y", Y_RotationCurve3);
        clip3Step1.SetCurve("", typeof(Transform), "localRotation.z", Z_RotationCurve3);
        clip3Step1.SetCurve("", typeof(Transform), "localRotation.w", W_RotationCurve3);

        // One right stick clip for all steps, matching the single hi-hat clip.
        rsAnim.AddClip(clip3Step1, "step1");
        rsAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;

        rsAnim.AddClip(clip3Step1, "step2");
        rsAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;

        rsAnim.AddClip(clip3Step1, "step3");
        rsAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;

        // Key times for the right pedal and beater. Each kick hit (0, 0.25, 0.75 and 1.0 s) is a
        // down key, the up key comes 0.07 s later, and the next descent starts 0.05 s before the
        // following hit, for example up at 0.2 s and down at 0.25 s.
        float t2 = 0f;
        float t3 = 0.07f;
        float t4 = 0.2f;
        float t5 = 0.25f;
        float t6 = 0.32f;
        float t7 = 0.7f;
        float t8 = 0.75f;
        float t9 = 0.82f;
        float t10 = 0.95f;
        float t11 = 1f;
        float t12 = 1.07f;

        ksRotX2 = new Keyframe[13];
        ksRotY2 = new Keyframe[13];
        ksRotZ2 = new Keyframe[13];
        ksRotW2 = new Keyframe[13];

        ksRotX2[0] = new Keyframe(t2, RPD.x);
        ksRotY2[0] = new Keyframe(t2, RPD.y);
        ksRotZ2[0] = new Keyframe(t2, RPD.z);
        ksRotW2[0] = new Keyframe(t2, RPD.w);

        ksRotX2[1] = new Keyframe(t3, RPU.x);
        ksRotY2[1] = new Keyframe(t3, RPU.y);
        ksRotZ2[1] = new Keyframe(t3, RPU.z);
        ksRotW2[1] = new Keyframe(t3, RPU.w);

        ksRotX2[2] = new Keyframe(t4, RPU.x);
        ksRotY2[2] = new Keyframe(t4, RPU.y);
        ksRotZ2[2] = new Keyframe(t4, RPU.z);
        ksRotW2[2] = new Keyframe(t4, RPU.w);

        ksRotX2[3] = new Keyframe(t5, RPD.x);
        ksRotY2[3] = new Keyframe(t5, RPD.y);
        ksRotZ2[3] = new Keyframe(t5, RPD.z);
        ksRotW2[3] = new Keyframe(t5, RPD.w);

        ksRotX2[4] = new Keyframe(t6, RPU.x);
        ksRotY2[4] = new Keyframe(t6, RPU.y);
        ksRotZ2[4] = new Keyframe(t6, RPU.z);
        ksRotW2[4] = new Keyframe(t6, RPU.w);

        ksRotX2[5] = new Keyframe(t7, RPU.x);
        ksRotY2[5] = new Keyframe(t7, RPU.y);
        ksRotZ2[5] = new Keyframe(t7, RPU.z);
        ksRotW2[5] = new Keyframe(t7, RPU.w);

        ksRotX2[6] = new Keyframe(t8, RPD.x);
        ksRotY2[6] = new Keyframe(t8, RPD.y);
        ksRotZ2[6] = new Keyframe(t8, RPD.z);
        ksRotW2[6] = new Keyframe(t8, RPD.w);

        ksRotX2[7] = new Keyframe(t9, RPU.x);
        ksRotY2[7] = new Keyframe(t9, RPU.y);
        ksRotZ2[7] = new Keyframe(t9, RPU.z);
        ksRotW2[7] = new Keyframe(t9, RPU.w);

        ksRotX2[8] = new Keyframe(t10, RPU.x);
        ksRotY2[8] = new Keyframe(t10, RPU.y);
        ksRotZ2[8] = new Keyframe(t10, RPU.z);
        ksRotW2[8] = new Keyframe(t10, RPU.w);

        ksRotX2[9] = new Keyframe(t11, RPD.x);
        ksRotY2[9] = new Keyframe(t11, RPD.y);
        ksRotZ2[9] = new Keyframe(t11, RPD.z);
        ksRotW2[9] = new Keyframe(t11, RPD.w);

        ksRotX2[10] = new Keyframe(t12, RPU.x);
        ksRotY2[10] = new Keyframe(t12, RPU.y);
        ksRotZ2[10] = new Keyframe(t12, RPU.z);
        ksRotW2[10] = new Keyframe(t12, RPU.w);

        ksRotX2[11] = new Keyframe(1.45f, RPU.x);
        ksRotY2[11] = new Keyframe(1.45f, RPU.y);
        ksRotZ2[11] = new Keyframe(1.45f, RPU.z);
        ksRotW2[11] = new Keyframe(1.45f, RPU.w);

        // The last down key at 1.5 s coincides with the 0 s hit of the next loop, so the pedal
        // leaves its 1.45 s up hold for it.
        ksRotX2[12] = new Keyframe(1.5f, RPD.x);
        ksRotY2[12] = new Keyframe(1.5f, RPD.y);
        ksRotZ2[12] = new Keyframe(1.5f, RPD.z);
        ksRotW2[12] = new Keyframe(1.5f, RPD.w);

        AnimationCurve X_RotationCurve5 = new AnimationCurve(ksRotX2);
        AnimationCurve Y_RotationCurve5 = new AnimationCurve(ksRotY2);
        AnimationCurve Z_RotationCurve5 = new AnimationCurve(ksRotZ2);
        AnimationCurve W_RotationCurve5 = new AnimationCurve(ksRotW2);

        // This clip is added only to the right pedal below. Later in Start the field is pointed at
        // a new object, and kpRAnim keeps the clip object it was given here.
        clipKPLStep1 = new AnimationClip();
        clipKPLStep1.legacy = true;
        clipKPLStep1.SetCurve("", typeof(Transform), "localRotation.x", X_RotationCurve5);
        clipKPLStep1.SetCurve("", typeof(Transform), "localRotation.y", Y_RotationCurve5);
        clipKPLStep1.SetCurve("", typeof(Transform), "localRotation.z", Z_RotationCurve5);
        clipKPLStep1.SetCurve("", typeof(Transform), "localRotation.w", W_RotationCurve5);

        // The same clip serves all three steps. The extra 0.875 s kick in step 3 is animated on
        // the left pedal, not this one.
        kpRAnim.AddClip(clipKPLStep1, "step1");
        kpRAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;

        kpRAnim.AddClip(clipKPLStep1, "step2");
        kpRAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;

        kpRAnim.AddClip(clipKPLStep1, "step3");
        kpRAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;

        ksRotX3 = new Keyframe[13];
        ksRotY3 = new Keyframe[13];
        ksRotZ3 = new Keyframe[13];
        ksRotW3 = new Keyframe[13];

        // The right beater uses the same t2 to t12 times with RBD and RBU, so beater and pedal
        // move together.
        ksRotX3[0] = new Keyframe(t2, RBD.x);
        ksRotY3[0] = new Keyframe(t2, RBD.y);
        ksRotZ3[0] = new Keyframe(t2, RBD.z);
        ksRotW3[0] = new Keyframe(t2, RBD.w);

        ksRotX3[1] = new Keyframe(t3, RBU.x);
        ksRotY3[1] = new Keyframe(t3, RBU.y);
        ksRotZ3[1] = new Keyframe(t3, RBU.z);
        ksRotW3[1] = new Keyframe(t3, RBU.w);

        ksRotX3[2] = new Keyframe(t4, RBU.x);
        ksRotY3[2] = new Keyframe(t4, RBU.y);
        ksRotZ3[2] = new Keyframe(t4, RBU.z);
        ksRotW3[2] = new Keyframe(t4, RBU.w);

        ksRotX3[3] = new Keyframe(t5, RBD.x);
        ksRotY3[3] = new Keyframe(t5, RBD.y);
        ksRotZ3[3] = new Keyframe(t5, RBD.z);
        ksRotW3[3] = new Keyframe(t5, RBD.w);

        ksRotX3[4] = new Keyframe(t6, RBU.x);
        ksRotY3[4] = new Keyframe(t6, RBU.y);
        ksRotZ3[4] = new Keyframe(t6, RBU.z);
        ksRotW3[4] = new Keyframe(t6, RBU.w);

        ksRotX3[5] = new Keyframe(t7, RBU.x);
        ksRotY3[5] = new Keyframe(t7, RBU.y);
        ksRotZ3[5] = new Keyframe(t7, RBU.z);
        ksRotW3[5] = new Keyframe(t7, RBU.w);

        ksRotX3[6] = new Keyframe(t8, RBD.x);
        ksRotY3[6] = new Keyframe(t8, RBD.y);
        ksRotZ3[6] = new Keyframe(t8, RBD.z);
        ksRotW3[6] = new Keyframe(t8, RBD.w);

        ksRotX3[7] = new Keyframe(t9, RBU.x);
        ksRotY3[7] = new Keyframe(t9, RBU.y);
        ksRotZ3[7] = new Keyframe(t9, RBU.z);
        ksRotW3[7] = new Keyframe(t9, RBU.w);

        ksRotX3[8] = new Keyframe(t10, RBU.x);
        ksRotY3[8] = new Keyframe(t10, RBU.y);
        ksRotZ3[8] = new Keyframe(t10, RBU.z);
        ksRotW3[8] = new Keyframe(t10, RBU.w);

        ksRotX3[9] = new Keyframe(t11, RBD.x);
        ksRotY3[9] = new Keyframe(t11, RBD.y);
        ksRotZ3[9] = new Keyframe(t11, RBD.z);
        ksRotW3[9] = new Keyframe(t11, RBD.w);

        ksRotX3[10] = new Keyframe(t12, RBU.x);
        ksRotY3[10] = new Keyframe(t12, RBU.y);
        ksRotZ3[10] = new Keyframe(t12, RBU.z);
        ksRotW3[10] = new Keyframe(t12, RBU.w);

        ksRotX3[11] = new Keyframe(1.45f, RBU.x);
        ksRotY3[11] = new Keyframe(1.45f, RBU.y);
        ksRotZ3[11] = new Keyframe(1.45f, RBU.z);
        ksRotW3[11] = new Keyframe(1.45f, RBU.w);

        ksRotX3[12] = new Keyframe(1.5f, RBD.x);
        ksRotY3[12] = new Keyframe(1.5f, RBD.y);
        ksRotZ3[12] = new Keyframe(1.5f, RBD.z);
        ksRotW3[12] = new Keyframe(1.5f, RBD.w);

        AnimationCurve X_RotationCurve6 = new AnimationCurve(ksRotX3);
        AnimationCurve Y_RotationCurve6 = new AnimationCurve(ksRotY3);
        AnimationCurve Z_RotationCurve6 = new AnimationCurve(ksRotZ3);
        AnimationCurve W_RotationCurve6 = new AnimationCurve(ksRotW3);

        clipKBLStep1 = new AnimationClip();
        clipKBLStep1.legacy = true;
        clipKBLStep1.SetCurve("", typeof(Transform), "localRotation.x", X_RotationCurve6);
        clipKBLStep1.SetCurve("", typeof(Transform), "localRotation.y", Y_RotationCurve6);
        clipKBLStep1.SetCurve("", typeof(Transform), "localRotation.z", Z_RotationCurve6);
        clipKBLStep1.SetCurve("", typeof(Transform), "localRotation.w", W_RotationCurve6);

        kbRAnim.AddClip(clipKBLStep1, "step1");
        kbRAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;

        kbRAnim.AddClip(clipKBLStep1, "step2");
        kbRAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;

        kbRAnim.AddClip(clipKBLStep1, "step3");
        kbRAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;

        //left pedal
        float ts1 = 0.825f;
        // Left pedal stroke for step 3. The pedal is up until ts1 (0.825 s), down at ts2 (0.875 s)
        // on the extra kick hit, up again by ts3 (0.945 s), and held up until 1.5 s.
        float ts2 = 0.875f;
        float ts3 = 0.945f;

        ksRotX4 = new Keyframe[5];
        ksRotY4 = new Keyframe[5];
        ksRotZ4 = new Keyframe[5];
        ksRotW4 = new Keyframe[5];

        ksRotX4[0] = new Keyframe(0f, LPU.x);
        ksRotY4[0] = new Keyframe(0f, LPU.y);
        ksRotZ4[0] = new Keyframe(0f, LPU.z);
        ksRotW4[0] = new Keyframe(0f, LPU.w);

        ksRotX4[1] = new Keyframe(ts1, LPU.x);
        ksRotY4[1] = new Keyframe(ts1, LPU.y);
        ksRotZ4[1] = new Keyframe(ts1, LPU.z);
        ksRotW4[1] = new Keyframe(ts1, LPU.w);

        ksRotX4[2] = new Keyframe(ts2, LPD.x);
        ksRotY4[2] = new Keyframe(ts2, LPD.y);
        ksRotZ4[2] = new Keyframe(ts2, LPD.z);
        ksRotW4[2] = new Keyframe(ts2, LPD.w);

        ksRotX4[3] = new Keyframe(ts3, LPU.x);
        ksRotY4[3] = new Keyframe(ts3, LPU.y);
        ksRotZ4[3] = new Keyframe(ts3, LPU.z);
        ksRotW4[3] = new Keyframe(ts3, LPU.w);

        ksRotX4[4] = new Keyframe(1.5f, LPU.x);
        ksRotY4[4] = new Keyframe(1.5f, LPU.y);
        ksRotZ4[4] = new Keyframe(1.5f, LPU.z);
        ksRotW4[4] = new Keyframe(1.5f, LPU.w);

        AnimationCurve X_RotationCurve7 = new AnimationCurve(ksRotX4);
        AnimationCurve Y_RotationCurve7 = new AnimationCurve(ksRotY4);
        AnimationCurve Z_RotationCurve7 = new AnimationCurve(ksRotZ4);
        AnimationCurve W_RotationCurve7 = new AnimationCurve(ksRotW4);

        // clipKPLStep1 now refers to a new clip with no curves, so the left pedal's step1 and
        // step2 states animate nothing. The right pedal's states still hold the clip built
        // earlier.
        clipKPLStep1 = new AnimationClip();
        clipKPLStep1.legacy = true;
        clipKPLStep3 = new AnimationClip();
        clipKPLStep3.legacy = true;
        clipKPLStep3.SetCurve("", typeof(Transform), "localRotation.x", X_RotationCurve7);
        clipKPLStep3.SetCurve("", typeof(Transform), "localRotation.y", Y_RotationCurve7);
        clipKPLStep3.SetCurve("", typeof(Transform), "localRotation.z", Z_RotationCurve7);
        clipKPLStep3.SetCurve("", typeof(Transform), "localRotation.w", W_RotationCurve7);

        kpLAnim.AddClip(clipKPLStep1, "step1");
        kpLAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;

        kpLAnim.AddClip(clipKPLStep1, "step2");
        kpLAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;

        // Only step 3 moves the left pedal, matching the 0.875 s kick that Full() adds for
        // PCMBufferStepThreeF.
        kpLAnim.AddClip(clipKPLStep3, "step3");
        kpLAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;

        ksRotX5 = new Keyframe[5];
        ksRotY5 = new Keyframe[5];
        ksRotZ5 = new Keyframe[5];
        ksRotW5 = new Keyframe[5];

        // The left beater mirrors the left pedal, using LBU and LBD at the same ts1 to ts3 times.
        ksRotX5[0] = new Keyframe(0f, LBU.x);
        ksRotY5[0] = new Keyframe(0f, LBU.y);
        ksRotZ5[0] = new Keyframe(0f, LBU.z);
        ksRotW5[0] = new Keyframe(0f, LBU.w);

        ksRotX5[1] = new Keyframe(ts1, LBU.x);
        ksRotY5[1] = new Keyframe(ts1, LBU.y);
        ksRotZ5[1] = new Keyframe(ts1, LBU.z);
        ksRotW5[1] = new Keyframe(ts1, LBU.w);

        ksRotX5[2] = new Keyframe(ts2, LBD.x);
        ksRotY5[2] = new Keyframe(ts2, LBD.y);
        ksRotZ5[2] = new Keyframe(ts2, LBD.z);
        ksRotW5[2] = new Keyframe(ts2, LBD.w);

        ksRotX5[3] = new Keyframe(ts3, LBU.x);
        ksRotY5[3] = new Keyframe(ts3, LBU.y);
        ksRotZ5[3] = new Keyframe(ts3, LBU.z);
        ksRotW5[3] = new Keyframe(ts3, LBU.w);

        ksRotX5[4] = new Keyframe(1.5f, LBU.x);
        ksRotY5[4] = new Keyframe(1.5f, LBU.y);
        ksRotZ5[4] = new Keyframe(1.5f, LBU.z);
        ksRotW5[4] = new Keyframe(1.5f, LBU.w);

        AnimationCurve X_RotationCurve8 = new AnimationCurve(ksRotX5);
        AnimationCurve Y_RotationCurve8 = new AnimationCurve(ksRotY5);
        AnimationCurve Z_RotationCurve8 = new AnimationCurve(ksRotZ5);
        AnimationCurve W_RotationCurve8 = new AnimationCurve(ksRotW5);

        // As with the left pedal, a new clip with no curves replaces clipKBLStep1 for the left
        // beater's step1 and step2 states.
        clipKBLStep1 = new AnimationClip();
        clipKBLStep1.legacy = true;
        clipKBLStep3 = new AnimationClip();
        clipKBLStep3.legacy = true;

        clipKBLStep3.SetCurve("", typeof(Transform), "localRotation.x", X_RotationCurve8);
        clipKBLStep3.SetCurve("", typeof(Transform), "localRotation.y", Y_RotationCurve8);
        clipKBLStep3.SetCurve("", typeof(Transform), "localRotation.z", Z_RotationCurve8);
        clipKBLStep3.SetCurve("", typeof(Transform), "localRotation.w", W_RotationCurve8);
        
        // Only the step3 state drives the left beater.
        kbLAnim.AddClip(clipKBLStep1, "step1");
        kbLAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;

        kbLAnim.AddClip(clipKBLStep1, "step2");
        kbLAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;

        kbLAnim.AddClip(clipKBLStep3, "step3");
        kbLAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;
    }

    /// <summary>
    /// Mixes the three full-family step buffers. For each step, PCMAll is first pointed at that
    /// step's buffer, then the composite calls run at the step's hit times. The second argument is
    /// 1 for Track and TrackA and 0.7 for TrackB. Each hit time has a matching flash in the kick,
    /// snare or hi-hat clip built in Start.
    /// </summary>
    void Full()
    {//sixteenth
        // Step 1: Track at 0, 0.25, 0.75 and 1.0; TrackA at 0.375 and 1.125; TrackB every 0.375 s
        // from 0.
        SSref.PCMAll = SSref.PCMBufferStepOneF;
        SSref.CompositeSampleOntoTrack(0f, 1f);    
        SSref.CompositeSampleOntoTrack(0.25f, 1f);
        SSref.CompositeSampleOntoTrack(0.75f, 1f);
        SSref.CompositeSampleOntoTrack(1f, 1f);
        SSref.CompositeSampleOntoTrackA(0.375f, 1f);
        SSref.CompositeSampleOntoTrackA(1.125f, 1f);
        SSref.CompositeSampleOntoTrackB(0f, 0.7f);
        SSref.CompositeSampleOntoTrackB(0.375f, 0.7f);
        SSref.CompositeSampleOntoTrackB(0.75f, 0.7f);
        SSref.CompositeSampleOntoTrackB(1.125f, 0.7f);

        // Step 2 is step 1 plus one TrackA hit at 0.625.
        SSref.PCMAll = SSref.PCMBufferStepTwoF;
        SSref.CompositeSampleOntoTrack(0f, 1f);        			
		SSref.CompositeSampleOntoTrack(0.25f, 1f);
        SSref.CompositeSampleOntoTrack(0.75f, 1f);
        SSref.CompositeSampleOntoTrack(1f, 1f);
        SSref.CompositeSampleOntoTrackA(0.375f, 1f);
        SSref.CompositeSampleOntoTrackA(0.625f, 1f);
        SSref.CompositeSampleOntoTrackA(1.125f, 1f);
        SSref.CompositeSampleOntoTrackB(0f, 0.7f);
        SSref.CompositeSampleOntoTrackB(0.375f, 0.7f);
        SSref.CompositeSampleOntoTrackB(0.75f, 0.7f);
        SSref.CompositeSampleOntoTrackB(1.125f, 0.7f);

        // Step 3 is step 2 plus one Track hit at 0.875.
        SSref.PCMAll = SSref.PCMBufferStepThreeF;
        SSref.CompositeSampleOntoTrack(0f, 1f);    
		SSref.CompositeSampleOntoTrack(0.25f, 1f);
        SSref.CompositeSampleOntoTrack(0.75f, 1f);
        SSref.CompositeSampleOntoTrack(0.875f, 1f);
        SSref.CompositeSampleOntoTrack(1f, 1f);
        SSref.CompositeSampleOntoTrackA(0.375f, 1f);        
		SSref.CompositeSampleOntoTrackA(0.625f, 1f);
        SSref.CompositeSampleOntoTrackA(1.125f, 1f);
        SSref.CompositeSampleOntoTrackB(0f, 0.7f);
        SSref.CompositeSampleOntoTrackB(0.375f, 0.7f);
        SSref.CompositeSampleOntoTrackB(0.75f, 0.7f);
        SSref.CompositeSampleOntoTrackB(1.125f, 0.7f);
    }

    /// <summary>
    /// Third family. Every Full() time is multiplied by 4/3 for the 2-second track and truncated to
    /// three decimals, so 0.25 becomes 0.333, 0.375 becomes 0.5 and 1.125 becomes 1.5. It uses the
    /// Track2 composite methods and the T buffers, and sets PCMAll itself before compositing.
    /// </summary>
    void Third()
    {//twelfth
        SSref.PCMAll = SSref.PCMBufferStepOneT;
        SSref.CompositeSampleOntoTrack2(0f, 1f);    
		SSref.CompositeSampleOntoTrack2(0.333f, 1f);
        SSref.CompositeSampleOntoTrack2(1f, 1f);
        SSref.CompositeSampleOntoTrack2(1.333f, 1f);
        SSref.CompositeSampleOntoTrack2A(0.5f, 1f);
        SSref.CompositeSampleOntoTrack2A(1.5f, 1f);
        SSref.CompositeSampleOntoTrack2B(0f, 0.7f);
        SSref.CompositeSampleOntoTrack2B(0.5f, 0.7f);
        SSref.CompositeSampleOntoTrack2B(1f, 0.7f);
        SSref.CompositeSampleOntoTrack2B(1.5f, 0.7f);

        SSref.PCMAll = SSref.PCMBufferStepTwoT;
        SSref.CompositeSampleOntoTrack2(0f, 1f);        			
		SSref.CompositeSampleOntoTrack2(0.333f, 1f);
        SSref.CompositeSampleOntoTrack2(1f, 1f);        
		SSref.CompositeSampleOntoTrack2(1.333f, 1f);
        SSref.CompositeSampleOntoTrack2A(0.5f, 1f);
        // 0.833 is the step 2 extra TrackA hit, 0.625 × 4/3.
        SSref.CompositeSampleOntoTrack2A(0.833f, 1f);
        SSref.CompositeSampleOntoTrack2A(1.5f, 1f);
        SSref.CompositeSampleOntoTrack2B(0f, 0.7f);
        SSref.CompositeSampleOntoTrack2B(0.5f, 0.7f);
        SSref.CompositeSampleOntoTrack2B(1f, 0.7f);
        SSref.CompositeSampleOntoTrack2B(1.5f, 0.7f);

        SSref.PCMAll = SSref.PCMBufferStepThreeT;
        SSref.CompositeSampleOntoTrack2(0f, 1f);    
		SSref.CompositeSampleOntoTrack2(0.333f, 1f);
        SSref.CompositeSampleOntoTrack2(1f, 1f);
        // 1.166 is the step 3 extra Track hit, 0.875 × 4/3 truncated.
        SSref.CompositeSampleOntoTrack2(1.166f, 1f);
        SSref.CompositeSampleOntoTrack2(1.333f, 1f);
        SSref.CompositeSampleOntoTrack2A(0.5f, 1f);        
		SSref.CompositeSampleOntoTrack2A(0.833f, 1f);
        SSref.CompositeSampleOntoTrack2A(1.5f, 1f);
        SSref.CompositeSampleOntoTrack2B(0f, 0.7f);
        SSref.CompositeSampleOntoTrack2B(0.5f, 0.7f);
        SSref.CompositeSampleOntoTrack2B(1f, 0.7f);
        SSref.CompositeSampleOntoTrack2B(1.5f, 0.7f);
    }

    /// <summary>
    /// Half family. Every Full() time is doubled for the 3-second track, for example 0.375 becomes
    /// 0.75 and 1.125 becomes 2.25. It uses the Track3 composite methods and the H buffers.
    /// </summary>
    void Half()
    {//eighth
        SSref.PCMAll = SSref.PCMBufferStepOneH;
        SSref.CompositeSampleOntoTrack3(0f, 1f);
        SSref.CompositeSampleOntoTrack3(0.5f, 1f);
        SSref.CompositeSampleOntoTrack3(1.5f, 1f);
        SSref.CompositeSampleOntoTrack3(2f, 1f);
        SSref.CompositeSampleOntoTrack3A(		0.75f, 1f);
        SSref.CompositeSampleOntoTrack3A(		2.25f, 1f);
        SSref.CompositeSampleOntoTrack3B(0f, 0.7f);
        SSref.CompositeSampleOntoTrack3B(0.75f, 0.7f);
        SSref.CompositeSampleOntoTrack3B(1.5f, 0.7f);
        SSref.CompositeSampleOntoTrack3B(2.25f, 0.7f);

        SSref.PCMAll = SSref.PCMBufferStepTwoH;
        SSref.CompositeSampleOntoTrack3(0f, 1f);        			
		SSref.CompositeSampleOntoTrack3(0.5f, 1f);
        SSref.CompositeSampleOntoTrack3(1.5f, 1f);
        SSref.CompositeSampleOntoTrack3(2f, 1f);        
		SSref.CompositeSampleOntoTrack3A(		0.75f, 1f);
        // 1.25 is Full()'s step 2 extra snare time, 0.625, doubled.
        SSref.CompositeSampleOntoTrack3A(		1.25f, 1f);
        SSref.CompositeSampleOntoTrack3A(		2.25f, 1f);
        SSref.CompositeSampleOntoTrack3B(0f, 0.7f);
        SSref.CompositeSampleOntoTrack3B(0.75f, 0.7f);
        SSref.CompositeSampleOntoTrack3B(1.5f, 0.7f);
        SSref.CompositeSampleOntoTrack3B(2.25f, 0.7f);

        SSref.PCMAll = SSref.PCMBufferStepThreeH;
        SSref.CompositeSampleOntoTrack3(0f, 1f);    
		SSref.CompositeSampleOntoTrack3(0.5f, 1f);
        SSref.CompositeSampleOntoTrack3(1.5f, 1f);
        // 1.75 is Full()'s step 3 extra kick time, 0.875, doubled.
        SSref.CompositeSampleOntoTrack3(1.75f, 1f);
        SSref.CompositeSampleOntoTrack3(2f, 1f);        
		SSref.CompositeSampleOntoTrack3A(		0.75f, 1f);
        SSref.CompositeSampleOntoTrack3A(		1.25f, 1f);
        SSref.CompositeSampleOntoTrack3A(		2.25f, 1f);
        SSref.CompositeSampleOntoTrack3B(0f, 0.7f);
        SSref.CompositeSampleOntoTrack3B(0.75f, 0.7f);
        SSref.CompositeSampleOntoTrack3B(1.5f, 0.7f);
        SSref.CompositeSampleOntoTrack3B(2.25f, 0.7f);

        // Invoke looks the method up by name as a string, so renaming Assign breaks this call only
        // at run time. Because of the 0.05 s delay, Assign runs after Start has also run Third(),
        // so all three families have been composited before SSref.Assign is called.
        Invoke("Assign", 0.05f);
    }

    /// <summary>
    /// Runs once, from the delayed Invoke in Half(). It passes 1 to SSref.Assign, the same value
    /// Awake gives TrackDurAssign.
    /// </summary>
    void Assign()
    {
        SSref.Assign(1);
    }

}
