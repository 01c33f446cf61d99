/*
 * Builds one looping drum pattern in three step variants and keeps its audio hits and its
 * animations on the same timeline. Awake writes loop lengths and wait times into shared static
 * fields, runs the base class's Set(), copies rest poses out to the stick and pedal scripts, and
 * fetches nine Animation components. Start then composites sample hits into per-step PCM buffers
 * on SSref through Full, Half and Third. After that it builds legacy 1.5-second clips from
 * hand-placed keyframes whose times match the 1.5-second hit positions, and stores them under the
 * names step1, step2 and step3. Half schedules SSref.Assign(1) 0.05 seconds later, so it runs
 * after all three compositing passes have finished.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

/// <summary>
/// Fills in one pattern on top of BaseFillsNew: SSref, the pose quaternions, the Animation
/// references and the clip and keyframe fields are not declared here, and this class only writes to
/// them.
/// </summary>
public class RoadRollerSteps : BaseFillsNew {

    /// <summary>
    /// Wait lengths handed to AnimationControl in Awake. Each one equals its matching loop length
    /// below (1.5, 2.0 and 3.0 s), so the waits and the audio loops stay the same length.
    /// </summary>
    float fullWait = 1.5f;
    float thirdWait = 2.0f;
    float halfWait = 3.0f;

    /// <summary>
    /// Loop lengths in seconds for the three variants: 1.5 for the F buffers composited in Full,
    /// 2.0 for the T buffers in Third and 3.0 for the H buffers in Half. The hit times in Third and
    /// Half are the Full times scaled by 2.0/1.5 and 3.0/1.5, so changing one of these lengths
    /// means rescaling that method's hit list too.
    /// </summary>
    float trackDuration = 1.5f;
    float trackDuration2 = 2.0f;
    float trackDuration3 = 3.0f;

    /// <summary>
    /// Unity runs Awake before any Start, so the SSref durations and the Animation references are
    /// ready when Start composites audio and adds clips.
    /// </summary>
    void Awake () {

        // All four slots of a variant get the same length, so every step of the F set loops every
        // 1.5 s, every step of the T set every 2.0 s and every step of the H set every 3.0 s.
        SSref.stDur1F = trackDuration; //scale loop durations 
        SSref.stDur2F = trackDuration;
        SSref.stDur3F = trackDuration;
        SSref.stDur4F = trackDuration;
        SSref.stDur1T = trackDuration2; //scale loop durations 
        SSref.stDur2T = trackDuration2;
        SSref.stDur3T = trackDuration2;
        SSref.stDur4T = trackDuration2;
        SSref.stDur1H = trackDuration3; //scale loop durations 
        SSref.stDur2H = trackDuration3;
        SSref.stDur3H = trackDuration3;
        SSref.stDur4H = trackDuration3;
        // Called only after all twelve durations are written, so it reads their final values.
        SSref.TrackDurAssign (1); //assign track durations for sample composition;

        // All seven part flags are switched on, and every one of those parts gets clips in Start:
        // kick, snare, hihat, both sticks and both kick sides.
        KickAnim.isKick = true;
        SnareAnim.isSnare = true;
        HihatAnim.isHihat = true;
        RightStickAnimationScript.isRstickUsed = true;
        LeftStickAnimationScript.isLstickUsed = true;
        KickThreeDAnimL.isKickL = true;
        KickThreeDAnimR.isKickR = true;
        // This value matches the four stDur slots written per variant above.
        AnimationControl.stepMax = 4; //number of steps in sequence to control support aniamtions; number of unique looped SOUNDS as well as anim clips
        // These are plain float copies, so later changes to fullWait, thirdWait or halfWait on
        // this object do not reach AnimationControl.
        AnimationControl.fullWaitS = fullWait;
        AnimationControl.thirdWaitS = thirdWait;
        AnimationControl.halfWaitS = halfWait;

        // Set() runs before the pose copies below, so those copies read whatever Set() leaves in
        // spl, srl, hpr, hrur and the up rotations of the pedals and beaters.
        Set (); 
 
        // The left stick gets srl, the rest rotation its clip starts and ends on. The right stick
        // gets hrur, the raised pose its clip passes through before each strike.
        LeftStickAnimationScript.LSstartingPos = spl;
        LeftStickAnimationScript.LSstartingRot = srl;
        RightStickAnimationScript.RSstartingPos = hpr;
        RightStickAnimationScript.RSstartingRot = hrur;
        // ManagerN gets the up rotations of both pedals and beaters. The left-side clips start at
        // these same LPU and LBU poses, while the right-side clips start down (RPD, RBD) and rise
        // to RPU and RBU by 0.075 s.
        ManagerN.kpLStartRot = LPU;
        ManagerN.kbLStartRot = LBU;
        ManagerN.kpRStartRot = RPU;
        ManagerN.kbRStartRot = RBU;
        // Each Animation comes from the GameObject of its field. Start adds clips to all nine of
        // these references, so a missing Animation component on any of those objects leaves a null
        // here and makes Start throw at that part's AddClip.
        kAnim = kickColorChange.gameObject.GetComponent<Animation>();
        sAnim = snareColorChange.gameObject.GetComponent<Animation>();
        hAnim = hihatColorChange.gameObject.GetComponent<Animation>();
        lsAnim = leftStick.gameObject.GetComponent<Animation> ();
        rsAnim = rightStick.gameObject.GetComponent<Animation> ();
        kpRAnim = kickPedalR.gameObject.GetComponent<Animation> ();
        kbRAnim = kickBeaterR.gameObject.GetComponent<Animation> ();
        kpLAnim = kickPedalL.gameObject.GetComponent<Animation> ();
        kbLAnim = kickBeaterL.gameObject.GetComponent<Animation> ();
    }

    /// <summary>
    /// Composites audio first (Full, Half, Third) and only then builds the clips. Half's delayed
    /// Assign can only fire after Start has returned, so it sees all three variants composited.
    /// </summary>
    void Start() {
        Full();
        Half();
        Third ();
        var animC = kAnim.GetComponent<Animation> (); 
        // Six curves for the kick visual, one colour curve and one scale curve per step. The A0,
        // A1 and A2 sets mirror the kick hits composited in the first, second and third Full
        // blocks.
        AnimationCurve colorAnimA0 = new AnimationCurve(); 
        AnimationCurve colorAnimA1 = new AnimationCurve();
        AnimationCurve colorAnimA2 = new AnimationCurve();
        AnimationCurve scaleAMAnim0 = new AnimationCurve();
        AnimationCurve scaleAMAnim1 = new AnimationCurve();
        AnimationCurve scaleAMAnim2 = new AnimationCurve(); 
        // main attack colors kick
        colorAnimA0.AddKey(0.0f, 1.0f);    //first keyframe:  value = 1.0f, time = 0.0f
        // Each hit is a short pulse. For the hit at 0.125 s the curve is 0 at 0.105, rises to 1 at
        // 0.125, holds until 0.145 and is back to 0 by 0.165. Pulses here sit at 0, 0.125, 0.75
        // and 0.875 s, the same times where the first Full block places kick samples.
        colorAnimA0.AddKey(0.02f, 1.0f);
        colorAnimA0.AddKey(0.04f, 0.0f);
        colorAnimA0.AddKey(0.105f, 0.0f);
        colorAnimA0.AddKey(0.125f, 1.0f);
        colorAnimA0.AddKey(0.145f, 1.0f);
        colorAnimA0.AddKey(0.165f, 0.0f);
        colorAnimA0.AddKey(0.73f, 0.0f);
        colorAnimA0.AddKey(0.75f, 1.0f);
        colorAnimA0.AddKey(0.77f, 1.0f);
        colorAnimA0.AddKey(0.79f, 0.0f);
        colorAnimA0.AddKey(0.855f, 0.0f);
        colorAnimA0.AddKey(0.875f, 1.0f);
        colorAnimA0.AddKey(0.895f, 1.0f);
        colorAnimA0.AddKey(0.915f, 0.0f);
        // The last key at 1.5 s stretches the curve over the whole loop. This makes the clip
        // exactly as long as the 1.5 s track, so each looped pass of the visual lines up with the
        // looping audio.
        colorAnimA0.AddKey(1.5f, 0.0f);

        // Step two adds pulses at 0.625 and 1.25 s, matching the extra kick hits in the second
        // Full block. Its first pulse is back to 0 by 0.03 s.
        colorAnimA1.AddKey(0.0f, 1.0f);    //first keyframe:  value = 1.0f, time = 0.0f
        colorAnimA1.AddKey(0.02f, 1.0f);
        colorAnimA1.AddKey(0.03f, 0.0f);
        colorAnimA1.AddKey(0.105f, 0.0f);
        colorAnimA1.AddKey(0.125f, 1.0f);
        colorAnimA1.AddKey(0.145f, 1.0f);
        colorAnimA1.AddKey(0.165f, 0.0f);
        colorAnimA1.AddKey(0.605f, 0.0f);
        colorAnimA1.AddKey(0.625f, 1.0f);
        colorAnimA1.AddKey(0.645f, 1.0f);
        colorAnimA1.AddKey(0.665f, 0.0f);
        colorAnimA1.AddKey(0.73f, 0.0f);
        colorAnimA1.AddKey(0.75f, 1.0f);
        colorAnimA1.AddKey(0.77f, 1.0f);
        colorAnimA1.AddKey(0.79f, 0.0f);
        colorAnimA1.AddKey(0.855f, 0.0f);
        colorAnimA1.AddKey(0.875f, 1.0f);
        colorAnimA1.AddKey(0.895f, 1.0f);
        colorAnimA1.AddKey(0.915f, 0.0f);
        colorAnimA1.AddKey(1.23f, 0.0f);
        colorAnimA1.AddKey(1.25f, 1.0f);
        colorAnimA1.AddKey(1.27f, 1.0f);
        colorAnimA1.AddKey(1.29f, 0.0f);
        colorAnimA1.AddKey(1.5f, 0.0f);

        // Step three adds one more pulse at 1.0 s on top of step two, matching the kick placed at
        // 1f in the third Full block.
        colorAnimA2.AddKey(0.0f, 1.0f);    //first keyframe:  value = 1.0f, time = 0.0f
        colorAnimA2.AddKey(0.02f, 1.0f);
        colorAnimA2.AddKey(0.03f, 0.0f);
        colorAnimA2.AddKey(0.105f, 0.0f);
        colorAnimA2.AddKey(0.125f, 1.0f);
        colorAnimA2.AddKey(0.145f, 1.0f);
        colorAnimA2.AddKey(0.165f, 0.0f);
        colorAnimA2.AddKey(0.605f, 0.0f);
        colorAnimA2.AddKey(0.625f, 1.0f);
        colorAnimA2.AddKey(0.645f, 1.0f);
        colorAnimA2.AddKey(0.665f, 0.0f);
        colorAnimA2.AddKey(0.73f, 0.0f);
        colorAnimA2.AddKey(0.75f, 1.0f);
        colorAnimA2.AddKey(0.77f, 1.0f);
        colorAnimA2.AddKey(0.79f, 0.0f);
        colorAnimA2.AddKey(0.855f, 0.0f);
        colorAnimA2.AddKey(0.875f, 1.0f);
        colorAnimA2.AddKey(0.895f, 1.0f);
        colorAnimA2.AddKey(0.915f, 0.0f);
        colorAnimA2.AddKey(0.98f, 0.0f);
        colorAnimA2.AddKey(1.0f, 1.0f);
        colorAnimA2.AddKey(1.02f, 1.0f);
        colorAnimA2.AddKey(1.04f, 0.0f); 
        colorAnimA2.AddKey(1.23f, 0.0f);
        colorAnimA2.AddKey(1.25f, 1.0f);
        colorAnimA2.AddKey(1.27f, 1.0f);
        colorAnimA2.AddKey(1.29f, 0.0f);
        colorAnimA2.AddKey(1.5f, 0.0f);

        // The scale curves copy the pulse timing of the colour curves but swing between 0 and
        // 0.03. Between hits the kick marker shrinks to nothing as well as going transparent, and
        // on each hit it reaches 0.03 local scale.
        scaleAMAnim0.AddKey(0.0f, 0.03f);
        scaleAMAnim0.AddKey(0.02f, 0.03f);
        scaleAMAnim0.AddKey(0.04f, 0.0f);
        scaleAMAnim0.AddKey(0.105f, 0.0f);
        scaleAMAnim0.AddKey(0.125f, 0.03f);
        scaleAMAnim0.AddKey(0.145f, 0.03f);
        scaleAMAnim0.AddKey(0.165f, 0.0f);
        scaleAMAnim0.AddKey(0.73f, 0.0f);
        scaleAMAnim0.AddKey(0.75f, 0.03f);
        scaleAMAnim0.AddKey(0.77f, 0.03f);
        scaleAMAnim0.AddKey(0.79f, 0.0f);
        scaleAMAnim0.AddKey(0.855f, 0.0f);
        scaleAMAnim0.AddKey(0.875f, 0.03f);
        scaleAMAnim0.AddKey(0.895f, 0.03f);
        scaleAMAnim0.AddKey(0.915f, 0.0f);
        scaleAMAnim0.AddKey(1.5f, 0.0f);

        // Same extra pulses at 0.625 and 1.25 s as colorAnimA1, so scale and alpha rise and fall
        // together for step two.
        scaleAMAnim1.AddKey(0.0f, 0.03f);
        scaleAMAnim1.AddKey(0.02f, 0.03f);
        scaleAMAnim1.AddKey(0.04f, 0.0f);
        scaleAMAnim1.AddKey(0.105f, 0.0f);
        scaleAMAnim1.AddKey(0.125f, 0.03f);
        scaleAMAnim1.AddKey(0.145f, 0.03f);
        scaleAMAnim1.AddKey(0.165f, 0.0f);
        scaleAMAnim1.AddKey(0.605f, 0.0f);
        scaleAMAnim1.AddKey(0.625f, 0.03f);
        scaleAMAnim1.AddKey(0.645f, 0.03f);
        scaleAMAnim1.AddKey(0.665f, 0.0f);
        scaleAMAnim1.AddKey(0.73f, 0.0f);
        scaleAMAnim1.AddKey(0.75f, 0.03f);
        scaleAMAnim1.AddKey(0.77f, 0.03f);
        scaleAMAnim1.AddKey(0.79f, 0.0f);
        scaleAMAnim1.AddKey(0.855f, 0.0f);
        scaleAMAnim1.AddKey(0.875f, 0.03f);
        scaleAMAnim1.AddKey(0.895f, 0.03f);
        scaleAMAnim1.AddKey(0.915f, 0.0f);
        scaleAMAnim1.AddKey(1.23f, 0.0f);
        scaleAMAnim1.AddKey(1.25f, 0.03f);
        scaleAMAnim1.AddKey(1.27f, 0.03f);
        scaleAMAnim1.AddKey(1.29f, 0.0f);
        scaleAMAnim1.AddKey(1.5f, 0.0f);

        // Step three's scale curve, with the added 1.0 s pulse, pairs with colorAnimA2.
        scaleAMAnim2.AddKey(0.0f, 0.03f);
        scaleAMAnim2.AddKey(0.02f, 0.03f);
        scaleAMAnim2.AddKey(0.04f, 0.0f);
        scaleAMAnim2.AddKey(0.105f, 0.0f);
        scaleAMAnim2.AddKey(0.125f, 0.03f);
        scaleAMAnim2.AddKey(0.145f, 0.03f);
        scaleAMAnim2.AddKey(0.165f, 0.0f);
        scaleAMAnim2.AddKey(0.605f, 0.0f);
        scaleAMAnim2.AddKey(0.625f, 0.03f);
        scaleAMAnim2.AddKey(0.645f, 0.03f);
        scaleAMAnim2.AddKey(0.665f, 0.0f);
        scaleAMAnim2.AddKey(0.73f, 0.0f);
        scaleAMAnim2.AddKey(0.75f, 0.03f);
        scaleAMAnim2.AddKey(0.77f, 0.03f);
        scaleAMAnim2.AddKey(0.79f, 0.0f);
        scaleAMAnim2.AddKey(0.855f, 0.0f);
        scaleAMAnim2.AddKey(0.875f, 0.03f);
        scaleAMAnim2.AddKey(0.895f, 0.03f);
        scaleAMAnim2.AddKey(0.915f, 0.0f);
        scaleAMAnim2.AddKey(0.98f, 0.0f);
        scaleAMAnim2.AddKey(1.0f, 0.03f);
        scaleAMAnim2.AddKey(1.02f, 0.03f);
        scaleAMAnim2.AddKey(1.04f, 0.0f);
        scaleAMAnim2.AddKey(1.23f, 0.0f);
        scaleAMAnim2.AddKey(1.25f, 0.03f);
        scaleAMAnim2.AddKey(1.27f, 0.03f);
        scaleAMAnim2.AddKey(1.29f, 0.0f);
        scaleAMAnim2.AddKey(1.5f, 0.0f);

        // Each clip drives the GUITexture alpha and the x and y scale of the object that holds
        // kAnim. The empty path targets that object itself, and z scale is left alone.
        clipStep1 = new AnimationClip();
        // A clip built with SetCurve at runtime must be legacy to play on the legacy Animation
        // component used throughout this class.
        clipStep1.legacy = true;
        clipStep1.SetCurve("", typeof(GUITexture), "m_Color.a", colorAnimA0);
        // x and y share one curve, so the marker scales evenly in the plane.
        clipStep1.SetCurve("", typeof(Transform), "localScale.x", scaleAMAnim0);
        clipStep1.SetCurve("", typeof(Transform), "localScale.y", scaleAMAnim0);
        clipStep2 = new AnimationClip();
        clipStep2.legacy = true;
        clipStep2.SetCurve("", typeof(GUITexture), "m_Color.a", colorAnimA1);
        clipStep2.SetCurve("", typeof(Transform), "localScale.x", scaleAMAnim1);
        clipStep2.SetCurve("", typeof(Transform), "localScale.y", scaleAMAnim1);
        clipStep3 = new AnimationClip();
        clipStep3.legacy = true;
        clipStep3.SetCurve("", typeof(GUITexture), "m_Color.a", colorAnimA2);
        clipStep3.SetCurve("", typeof(Transform), "localScale.x", scaleAMAnim2);
        clipStep3.SetCurve("", typeof(Transform), "localScale.y", scaleAMAnim2);
        // Unlike the snare, hihat and sticks, the kick visual gets a different clip for each step
        // name, because its number of hits changes from step to step.
        kAnim.AddClip(clipStep1, "step1");
        // Loop, as the step audio loops: every pass runs forward with the hits.
        kAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
        kAnim.AddClip(clipStep2, "step2");
        kAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
        kAnim.AddClip(clipStep3, "step3");
        kAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;

        // The snare visual uses one curve pair for all three steps. The CompositeSampleOntoTrackA
        // times (0.375 and 1.125 s) are the same in every Full block, and its pulses sit at
        // exactly those times.
        var animS = sAnim.GetComponent<Animation> ();
        AnimationCurve colorAnim = new AnimationCurve();
        AnimationCurve scaleMAnim = new AnimationCurve();
        // These pulses ramp up over 0.02 s (from 0.355 to 0.375), then hold for 0.05 s and fade
        // over 0.05 s. That is longer than the kick's 0.02 s hold and fall.
        colorAnim.AddKey(0.0f, 0.0f);
        colorAnim.AddKey(0.355f, 0.0f);
        colorAnim.AddKey(0.375f, 1.0f);
        colorAnim.AddKey(0.425f, 1.0f);
        colorAnim.AddKey(0.475f, 0.0f);
        colorAnim.AddKey(1.105f, 0.0f);
        colorAnim.AddKey(1.125f, 1.0f);
        colorAnim.AddKey(1.175f, 1.0f);
        colorAnim.AddKey(1.225f, 0.0f);
        colorAnim.AddKey(1.5f, 0.0f);

        scaleMAnim.AddKey(0.0f, 0.0f);
        scaleMAnim.AddKey(0.355f, 0.0f);
        // The peak scale here is 0.04, against 0.03 for the kick.
        scaleMAnim.AddKey(0.375f, 0.04f);
        scaleMAnim.AddKey(0.425f, 0.04f);
        scaleMAnim.AddKey(0.475f, 0.0f);
        scaleMAnim.AddKey(1.105f, 0.0f);
        scaleMAnim.AddKey(1.125f, 0.04f);
        scaleMAnim.AddKey(1.175f, 0.04f);
        scaleMAnim.AddKey(1.225f, 0.0f);
        scaleMAnim.AddKey(1.5f, 0.0f);

        clip1Step1 = new AnimationClip();
        clip1Step1.legacy = true;
        clip1Step1.SetCurve("", typeof(GUITexture), "m_Color.a", colorAnim);
        clip1Step1.SetCurve("", typeof(Transform), "localScale.x", scaleMAnim);
        clip1Step1.SetCurve("", typeof(Transform), "localScale.y", scaleMAnim);
        // The same clip object is added under three names, so step1, step2 and step3 all play
        // identical snare motion.
        sAnim.AddClip(clip1Step1, "step1");
        sAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
        sAnim.AddClip(clip1Step1, "step2");
        sAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
        sAnim.AddClip(clip1Step1, "step3");
        sAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;

        // The hihat visual also uses one clip for all steps. Its pulses at 0, 0.375, 0.75 and
        // 1.125 s match the CompositeSampleOntoTrackB placements, which are the same in each Full
        // block.
        var animHC = hAnim.GetComponent<Animation> ();
        AnimationCurve colorAnimHCloseOver = new AnimationCurve();
        AnimationCurve scaleMAnimHCloseOver = new AnimationCurve();
        colorAnimHCloseOver.AddKey(0.0f, 1.0f);    //first keyframe:  value = 1.0f, time = 0.0f
        // Because a hit falls at 0 s, the curve starts lit. The jump on each loop from the 0 at
        // 1.5 s back to 1 at time 0 is itself that flash.
        colorAnimHCloseOver.AddKey(0.05f, 1.0f);
        colorAnimHCloseOver.AddKey(0.1f, 0.0f);
        colorAnimHCloseOver.AddKey(0.355f, 0.0f); 
        colorAnimHCloseOver.AddKey(0.375f, 1.0f);
        colorAnimHCloseOver.AddKey(0.425f, 1.0f);
        colorAnimHCloseOver.AddKey(0.475f, 0.0f);  
        colorAnimHCloseOver.AddKey(0.73f, 0.0f);
        colorAnimHCloseOver.AddKey(0.75f, 1.0f);
        colorAnimHCloseOver.AddKey(0.8f, 1.0f);
        colorAnimHCloseOver.AddKey(0.85f, 0.0f);
        colorAnimHCloseOver.AddKey(1.105f, 0.0f);
        colorAnimHCloseOver.AddKey(1.125f, 1.0f);
        colorAnimHCloseOver.AddKey(1.175f, 1.0f);
        colorAnimHCloseOver.AddKey(1.225f, 0.0f);
        colorAnimHCloseOver.AddKey(1.5f, 0.0f);
        // The scale curve copies the colour timing key for key and peaks at 0.04.
        scaleMAnimHCloseOver.AddKey(0.0f, 0.04f);
        scaleMAnimHCloseOver.AddKey(0.05f, 0.04f);
        scaleMAnimHCloseOver.AddKey(0.1f, 0.0f);
        scaleMAnimHCloseOver.AddKey(0.355f, 0.0f);
        scaleMAnimHCloseOver.AddKey(0.375f, 0.04f);
        scaleMAnimHCloseOver.AddKey(0.425f, 0.04f);
        scaleMAnimHCloseOver.AddKey(0.475f, 0.0f);
        scaleMAnimHCloseOver.AddKey(0.73f, 0.0f);
        scaleMAnimHCloseOver.AddKey(0.75f, 0.04f);
        scaleMAnimHCloseOver.AddKey(0.8f, 0.04f);
        scaleMAnimHCloseOver.AddKey(0.85f, 0.0f);
        scaleMAnimHCloseOver.AddKey(1.105f, 0.0f);
        scaleMAnimHCloseOver.AddKey(1.125f, 0.04f);
        scaleMAnimHCloseOver.AddKey(1.175f, 0.04f);
        scaleMAnimHCloseOver.AddKey(1.225f, 0.0f);
        scaleMAnimHCloseOver.AddKey(1.5f, 0.0f);
        clip2Step1 = new AnimationClip();
        clip2Step1.legacy = true;
        clip2Step1.SetCurve("", typeof(GUITexture), "m_Color.a", colorAnimHCloseOver);
        clip2Step1.SetCurve("", typeof(Transform), "localScale.x", scaleMAnimHCloseOver);
        clip2Step1.SetCurve("", typeof(Transform), "localScale.y", scaleMAnimHCloseOver);
        hAnim.AddClip(clip2Step1, "step1");
        hAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
        hAnim.AddClip(clip2Step1, "step2");
        hAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
        hAnim.AddClip(clip2Step1, "step3");
        hAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;


        // The left stick's rotation is keyed per quaternion component in four parallel Keyframe
        // arrays. Index i of each array holds the same time, so the four components stay in step;
        // the arrays are filled in ascending time order.
        var animL = lsAnim.GetComponent<Animation> ();
        ksRotX = new Keyframe[10];
        ksRotY = new Keyframe[10];
        ksRotZ = new Keyframe[10];
        ksRotW = new Keyframe[10];
        // The rest pose srl is held from 0 to 0.075 s. The stick then lifts to srul by 0.275 and
        // comes down to srdl at 0.375, the moment the snare-visual pulse and the TrackA sample
        // land.
        ksRotX[0] = new Keyframe(0.0f, srl.x);
        ksRotY[0] = new Keyframe(0.0f, srl.y);
        ksRotZ[0] = new Keyframe(0.0f, srl.z);
        ksRotW[0] = new Keyframe(0.0f, srl.w);   
        ksRotX[1] = new Keyframe(0.075f, srl.x);
        ksRotY[1] = new Keyframe(0.075f, srl.y);
        ksRotZ[1] = new Keyframe(0.075f, srl.z);
        ksRotW[1] = new Keyframe(0.075f, srl.w);   
        // srul at 0.275 s is the raised pose, which gives the stick 0.1 s to drop from it to the
        // strike at 0.375.
        ksRotX[2] = new Keyframe(0.275f, srul.x);
        ksRotY[2] = new Keyframe(0.275f, srul.y);
        ksRotZ[2] = new Keyframe(0.275f, srul.z);
        ksRotW[2] = new Keyframe(0.275f, srul.w);  
        ksRotX[3] = new Keyframe(0.375f, srdl.x);
        ksRotY[3] = new Keyframe(0.375f, srdl.y);
        ksRotZ[3] = new Keyframe(0.375f, srdl.z);
        ksRotW[3] = new Keyframe(0.375f, srdl.w); 
        // Back at rest by 0.525, the stick holds until 0.825, then repeats the lift and strike for
        // the second hit at 1.125 s.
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
        // Ending on srl, the same pose as key 0, lets the 1.5 s loop wrap without a jump.
        ksRotX[9] = new Keyframe(1.5f, srl.x);
        ksRotY[9] = new Keyframe(1.5f, srl.y);
        ksRotZ[9] = new Keyframe(1.5f, srl.z);
        ksRotW[9] = new Keyframe(1.5f, srl.w);  
        AnimationCurve rotXAnimL = new AnimationCurve(ksRotX);
        AnimationCurve rotYAnimL = new AnimationCurve(ksRotY); 
        AnimationCurve rotZAnimL = new AnimationCurve(ksRotZ); 
        AnimationCurve rotWAnimL = new AnimationCurve(ksRotW); 

        clip4Step1 = new AnimationClip();
        clip4Step1.legacy = true;
        // All four quaternion components are animated, so while the clip plays it sets the left
        // stick's whole local rotation.
        clip4Step1.SetCurve("", typeof(Transform), "localRotation.x", rotXAnimL);
        clip4Step1.SetCurve("", typeof(Transform), "localRotation.y", rotYAnimL);
        clip4Step1.SetCurve("", typeof(Transform), "localRotation.z", rotZAnimL);
        clip4Step1.SetCurve("", typeof(Transform), "localRotation.w", rotWAnimL);
        // One clip serves every step name, because the TrackA hits it follows never change.
        lsAnim.AddClip(clip4Step1, "step1");
        lsAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
        lsAnim.AddClip(clip4Step1, "step2");
        lsAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
        lsAnim.AddClip(clip4Step1, "step3");
        lsAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;

        // The right stick strikes four times, reaching hrdr at 0, 0.375, 0.75 and 1.125 s. These
        // are the TrackB times in every Full block and the hihat-visual pulse times.
        var animR = rsAnim.GetComponent<Animation> ();
        ksRotX1 = new Keyframe[13];
        ksRotY1 = new Keyframe[13];
        ksRotZ1 = new Keyframe[13];
        ksRotW1 = new Keyframe[13];
        // Between strikes the stick goes from hrdr to hrr to hrur and back down. For the 0.375
        // strike it is at hrr at 0.075 and at hrur at 0.275.
        ksRotX1[0] = new Keyframe(0.0f, hrdr.x);
        ksRotY1[0] = new Keyframe(0.0f, hrdr.y);
        ksRotZ1[0] = new Keyframe(0.0f, hrdr.z);
        ksRotW1[0] = new Keyframe(0.0f, hrdr.w);   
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
        // The mid pose hrr sits just after each strike: at 0.5 after the 0.375 hit and at 0.875
        // after the 0.75 hit.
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
        // After the last strike the stick rises to hrur at 1.25 and holds there until 1.4, then
        // drops to hrdr at 1.5. That pose equals key 0, so the wrap back to the start is the
        // strike at time 0.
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
        AnimationCurve rotXAnimR = new AnimationCurve(ksRotX1);
        AnimationCurve rotYAnimR = new AnimationCurve(ksRotY1); 
        AnimationCurve rotZAnimR = new AnimationCurve(ksRotZ1); 
        AnimationCurve rotWAnimR = new AnimationCurve(ksRotW1); 
        clip3Step1 = new AnimationClip();
        clip3Step1.legacy = true;
        clip3Step1.SetCurve("", typeof(Transform), "localRotation.x", rotXAnimR);
        clip3Step1.SetCurve("", typeof(Transform), "localRotation.y", rotYAnimR);
        clip3Step1.SetCurve("", typeof(Transform), "localRotation.z", rotZAnimR);
        clip3Step1.SetCurve("", typeof(Transform), "localRotation.w", rotWAnimR);
        // The same clip is used under all three names, since the TrackB hits do not change between
        // steps.
        rsAnim.AddClip(clip3Step1, "step1");
        rsAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
        rsAnim.AddClip(clip3Step1, "step2");
        rsAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
        rsAnim.AddClip(clip3Step1, "step3");
        rsAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;

    //pedal clips 
        var t0 = 0.000f;
        // Shared key times for the right pedal and beater. The down poses land on kick hits at t0
        // = 0, t2 = 0.75, t4 = 1.0 and t7 = 1.25 s, and each is followed 0.07 to 0.075 s later by
        // the up pose (t1, t3, t5, t8). t6 = 1.2 is the hold before the strike at t7.
        var t1 = 0.075f;
        var t2 = 0.750f;
        var t3 = 0.820f;
        var t4 = 1.000f;
        var t5 = 1.070f;
        var t6 = 1.200f;
        var t7 = 1.250f;
        var t8 = 1.320f;
        // Step one right pedal strikes only at 0 and 0.75 s; the 0.125 and 0.875 kicks of the
        // first Full block go to the left pedal further down. Key 2 at 0.700 holds the up pose
        // until 0.05 s before the strike, so the pedal snaps down instead of drifting across the
        // whole gap.
        ksRotX2 = new Keyframe[7];
        ksRotY2 = new Keyframe[7];
        ksRotZ2 = new Keyframe[7];
        ksRotW2 = new Keyframe[7];
        ksRotX2[0] = new Keyframe(t0, RPD.x);
        ksRotY2[0] = new Keyframe(t0, RPD.y);
        ksRotZ2[0] = new Keyframe(t0, RPD.z);
        ksRotW2[0] = new Keyframe(t0, RPD.w);   
        ksRotX2[1] = new Keyframe(t1, RPU.x);
        ksRotY2[1] = new Keyframe(t1, RPU.y);
        ksRotZ2[1] = new Keyframe(t1, RPU.z);
        ksRotW2[1] = new Keyframe(t1, RPU.w);   
        ksRotX2[2] = new Keyframe(0.700f, RPU.x);
        ksRotY2[2] = new Keyframe(0.700f, RPU.y);
        ksRotZ2[2] = new Keyframe(0.700f, RPU.z);
        ksRotW2[2] = new Keyframe(0.700f, RPU.w);  
        ksRotX2[3] = new Keyframe(t2, RPD.x);
        ksRotY2[3] = new Keyframe(t2, RPD.y);
        ksRotZ2[3] = new Keyframe(t2, RPD.z);
        ksRotW2[3] = new Keyframe(t2, RPD.w); 
        ksRotX2[4] = new Keyframe(t3, RPU.x);
        ksRotY2[4] = new Keyframe(t3, RPU.y);
        ksRotZ2[4] = new Keyframe(t3, RPU.z);
        ksRotW2[4] = new Keyframe(t3, RPU.w);  
        // The up pose is held until 1.45, then the pedal goes down at 1.5. That pose matches key
        // 0, so the loop wraps straight onto the strike at time 0.
        ksRotX2[5] = new Keyframe(1.450f, RPU.x);
        ksRotY2[5] = new Keyframe(1.450f, RPU.y);
        ksRotZ2[5] = new Keyframe(1.450f, RPU.z);
        ksRotW2[5] = new Keyframe(1.450f, RPU.w);  
        ksRotX2[6] = new Keyframe(1.500f, RPD.x);
        ksRotY2[6] = new Keyframe(1.500f, RPD.y);
        ksRotZ2[6] = new Keyframe(1.500f, RPD.z);
        ksRotW2[6] = new Keyframe(1.500f, RPD.w);  
        AnimationCurve rotXAnimKPL = new AnimationCurve(ksRotX2);
        AnimationCurve rotYAnimKPL = new AnimationCurve(ksRotY2); 
        AnimationCurve rotZAnimKPL = new AnimationCurve(ksRotZ2); 
        AnimationCurve rotWAnimKPL = new AnimationCurve(ksRotW2);
        // clipKPLStep1 is a field that is reassigned later for the left pedal. The right pedal
        // therefore has to receive this clip through AddClip before that happens, which the order
        // of Start provides.
        clipKPLStep1 = new AnimationClip();
        clipKPLStep1.legacy = true;
        clipKPLStep1.SetCurve("", typeof(Transform), "localRotation.x", rotXAnimKPL);
        clipKPLStep1.SetCurve("", typeof(Transform), "localRotation.y", rotYAnimKPL);
        clipKPLStep1.SetCurve("", typeof(Transform), "localRotation.z", rotZAnimKPL);
        clipKPLStep1.SetCurve("", typeof(Transform), "localRotation.w", rotWAnimKPL);

        // New arrays are allocated instead of overwriting the 7-key ones in place, so the arrays
        // behind the step one curves stay untouched.
        ksRotX2 = new Keyframe[10];
        ksRotY2 = new Keyframe[10];
        ksRotZ2 = new Keyframe[10];
        ksRotW2 = new Keyframe[10];
        ksRotX2[0] = new Keyframe(t0, RPD.x);
        ksRotY2[0] = new Keyframe(t0, RPD.y);
        ksRotZ2[0] = new Keyframe(t0, RPD.z);
        ksRotW2[0] = new Keyframe(t0, RPD.w);   
        ksRotX2[1] = new Keyframe(t1, RPU.x);
        ksRotY2[1] = new Keyframe(t1, RPU.y);
        ksRotZ2[1] = new Keyframe(t1, RPU.z);
        ksRotW2[1] = new Keyframe(t1, RPU.w); 
        ksRotX2[2] = new Keyframe(0.700f, RPU.x);
        ksRotY2[2] = new Keyframe(0.700f, RPU.y);
        ksRotZ2[2] = new Keyframe(0.700f, RPU.z);
        ksRotW2[2] = new Keyframe(0.700f, RPU.w);
        ksRotX2[3] = new Keyframe(t2, RPD.x);
        ksRotY2[3] = new Keyframe(t2, RPD.y);
        ksRotZ2[3] = new Keyframe(t2, RPD.z);
        ksRotW2[3] = new Keyframe(t2, RPD.w);   
        ksRotX2[4] = new Keyframe(t3, RPU.x);
        ksRotY2[4] = new Keyframe(t3, RPU.y);
        ksRotZ2[4] = new Keyframe(t3, RPU.z);
        ksRotW2[4] = new Keyframe(t3, RPU.w);
        // Step two adds a strike at t7 = 1.25 s, with the up pose held from 1.200. It matches the
        // kick at 1.25 in the second Full block, while that block's 0.625 kick is played by the
        // left pedal.
        ksRotX2[5] = new Keyframe(1.200f, RPU.x);
        ksRotY2[5] = new Keyframe(1.200f, RPU.y);
        ksRotZ2[5] = new Keyframe(1.200f, RPU.z);
        ksRotW2[5] = new Keyframe(1.200f, RPU.w); 
        ksRotX2[6] = new Keyframe(t7, RPD.x);
        ksRotY2[6] = new Keyframe(t7, RPD.y);
        ksRotZ2[6] = new Keyframe(t7, RPD.z);
        ksRotW2[6] = new Keyframe(t7, RPD.w);   
        ksRotX2[7] = new Keyframe(t8, RPU.x);
        ksRotY2[7] = new Keyframe(t8, RPU.y);
        ksRotZ2[7] = new Keyframe(t8, RPU.z);
        ksRotW2[7] = new Keyframe(t8, RPU.w);  
        ksRotX2[8] = new Keyframe(1.450f, RPU.x);
        ksRotY2[8] = new Keyframe(1.450f, RPU.y);
        ksRotZ2[8] = new Keyframe(1.450f, RPU.z);
        ksRotW2[8] = new Keyframe(1.450f, RPU.w);  
        ksRotX2[9] = new Keyframe(1.500f, RPD.x);
        ksRotY2[9] = new Keyframe(1.500f, RPD.y);
        ksRotZ2[9] = new Keyframe(1.500f, RPD.z);
        ksRotW2[9] = new Keyframe(1.500f, RPD.w);   
        rotXAnimKPL = new AnimationCurve(ksRotX2);
        rotYAnimKPL = new AnimationCurve(ksRotY2); 
        rotZAnimKPL = new AnimationCurve(ksRotZ2); 
        rotWAnimKPL = new AnimationCurve(ksRotW2);
        clipKPLStep2 = new AnimationClip();
        clipKPLStep2.legacy = true;
        clipKPLStep2.SetCurve("", typeof(Transform), "localRotation.x", rotXAnimKPL);
        clipKPLStep2.SetCurve("", typeof(Transform), "localRotation.y", rotYAnimKPL);
        clipKPLStep2.SetCurve("", typeof(Transform), "localRotation.z", rotZAnimKPL);
        clipKPLStep2.SetCurve("", typeof(Transform), "localRotation.w", rotWAnimKPL);

        // Step three has 13 keys. It adds the strike at t4 = 1.0 s, held up from 0.950 and back up
        // at t5 = 1.07, for the kick composited at 1f only in the third Full block.
        ksRotX2 = new Keyframe[13];
        ksRotY2 = new Keyframe[13];
        ksRotZ2 = new Keyframe[13];
        ksRotW2 = new Keyframe[13];
        ksRotX2[0] = new Keyframe(t0, RPD.x);
        ksRotY2[0] = new Keyframe(t0, RPD.y);
        ksRotZ2[0] = new Keyframe(t0, RPD.z);
        ksRotW2[0] = new Keyframe(t0, RPD.w);   
        ksRotX2[1] = new Keyframe(t1, RPU.x);
        ksRotY2[1] = new Keyframe(t1, RPU.y);
        ksRotZ2[1] = new Keyframe(t1, RPU.z);
        ksRotW2[1] = new Keyframe(t1, RPU.w); 
        ksRotX2[2] = new Keyframe(0.700f, RPU.x);
        ksRotY2[2] = new Keyframe(0.700f, RPU.y);
        ksRotZ2[2] = new Keyframe(0.700f, RPU.z);
        ksRotW2[2] =  new Keyframe(0.700f, RPU.w);
        ksRotX2[3] = new Keyframe(t2, RPD.x);
        ksRotY2[3] = new Keyframe(t2, RPD.y);
        ksRotZ2[3] = new Keyframe(t2, RPD.z);
        ksRotW2[3] = new Keyframe(t2, RPD.w);
        ksRotX2[4] = new Keyframe(t3, RPU.x);
        ksRotY2[4] = new Keyframe(t3, RPU.y);
        ksRotZ2[4] = new Keyframe(t3, RPU.z);
        ksRotW2[4] = new Keyframe(t3, RPU.w);
        ksRotX2[5] = new Keyframe(0.950f, RPU.x);
        ksRotY2[5] = new Keyframe(0.950f, RPU.y);
        ksRotZ2[5] = new Keyframe(0.950f, RPU.z);
        ksRotW2[5] = new Keyframe(0.950f, RPU.w); 
        ksRotX2[6] = new Keyframe(t4, RPD.x);
        ksRotY2[6] = new Keyframe(t4, RPD.y);
        ksRotZ2[6] = new Keyframe(t4, RPD.z);
        ksRotW2[6] = new Keyframe(t4, RPD.w);
        ksRotX2[7] = new Keyframe(t5, RPU.x);
        ksRotY2[7] = new Keyframe(t5, RPU.y);
        ksRotZ2[7] = new Keyframe(t5, RPU.z);
        ksRotW2[7] = new Keyframe(t5, RPU.w);
        // Key 8 at t6 = 1.2 holds the pedal up between its rise at 1.07 and the strike at 1.25.
        ksRotX2[8] = new Keyframe(t6, RPU.x);
        ksRotY2[8] = new Keyframe(t6, RPU.y);
        ksRotZ2[8] = new Keyframe(t6, RPU.z);
        ksRotW2[8] = new Keyframe(t6, RPU.w);
        ksRotX2[9] = new Keyframe(t7, RPD.x);
        ksRotY2[9] = new Keyframe(t7, RPD.y);
        ksRotZ2[9] = new Keyframe(t7, RPD.z);
        ksRotW2[9] = new Keyframe(t7, RPD.w);
        ksRotX2[10] = new Keyframe(t8, RPU.x);
        ksRotY2[10] = new Keyframe(t8, RPU.y);
        ksRotZ2[10] = new Keyframe(t8, RPU.z);
        ksRotW2[10] = new Keyframe(t8, RPU.w);
        ksRotX2[11] = new Keyframe(1.450f, RPU.x);
        ksRotY2[11] = new Keyframe(1.450f, RPU.y);
        ksRotZ2[11] = new Keyframe(1.450f, RPU.z);
        ksRotW2[11] = new Keyframe(1.450f, RPU.w);
        ksRotX2[12] = new Keyframe(1.500f, RPD.x);
        ksRotY2[12] = new Keyframe(1.500f, RPD.y);
        ksRotZ2[12] = new Keyframe(1.500f, RPD.z);
        ksRotW2[12] = new Keyframe(1.500f, RPD.w);   
        rotXAnimKPL = new AnimationCurve(ksRotX2);
        rotYAnimKPL = new AnimationCurve(ksRotY2); 
        rotZAnimKPL = new AnimationCurve(ksRotZ2); 
        rotWAnimKPL = new AnimationCurve(ksRotW2);
        clipKPLStep3 = new AnimationClip();
        clipKPLStep3.legacy = true;
        clipKPLStep3.SetCurve("", typeof(Transform), "localRotation.x", rotXAnimKPL);
        clipKPLStep3.SetCurve("", typeof(Transform), "localRotation.y", rotYAnimKPL);
        clipKPLStep3.SetCurve("", typeof(Transform), "localRotation.z", rotZAnimKPL);
        clipKPLStep3.SetCurve("", typeof(Transform), "localRotation.w", rotWAnimKPL);
        // The right pedal gets a distinct clip for each step name, the three clips built above.
        kpRAnim.AddClip(clipKPLStep1, "step1");
        kpRAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
        kpRAnim.AddClip(clipKPLStep2, "step2");
        kpRAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
        kpRAnim.AddClip(clipKPLStep3, "step3");
        kpRAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;

        // The right beater uses the same key times and array sizes as the pedal, with RBD and RBU
        // in place of RPD and RPU, so the two parts move together.
        ksRotX3 = new Keyframe[7];
        ksRotY3 = new Keyframe[7];
        ksRotZ3 = new Keyframe[7];
        ksRotW3 = new Keyframe[7];
        ksRotX3[0] = new Keyframe(t0, RBD.x);
        ksRotY3[0] = new Keyframe(t0, RBD.y);
        ksRotZ3[0] = new Keyframe(t0, RBD.z);
        ksRotW3[0] = new Keyframe(t0, RBD.w);   
        ksRotX3[1] = new Keyframe(t1, RBU.x);
        ksRotY3[1] = new Keyframe(t1, RBU.y);
        ksRotZ3[1] = new Keyframe(t1, RBU.z);
        ksRotW3[1] = new Keyframe(t1, RBU.w);   
        ksRotX3[2] = new Keyframe(0.700f, RBU.x);
        ksRotY3[2] = new Keyframe(0.700f, RBU.y);
        ksRotZ3[2] = new Keyframe(0.700f, RBU.z);
        ksRotW3[2] = new Keyframe(0.700f, RBU.w); 
        ksRotX3[3] = new Keyframe(t2, RBD.x);
        ksRotY3[3] = new Keyframe(t2, RBD.y);
        ksRotZ3[3] = new Keyframe(t2, RBD.z);
        ksRotW3[3] = new Keyframe(t2, RBD.w);  
        ksRotX3[4] = new Keyframe(t3, RBU.x);
        ksRotY3[4] = new Keyframe(t3, RBU.y);
        ksRotZ3[4] = new Keyframe(t3, RBU.z);
        ksRotW3[4] = new Keyframe(t3, RBU.w);  
        ksRotX3[5] = new Keyframe(1.450f, RBU.x);
        ksRotY3[5] = new Keyframe(1.450f, RBU.y);
        ksRotZ3[5] = new Keyframe(1.450f, RBU.z);
        ksRotW3[5] = new Keyframe(1.450f, RBU.w);  
        ksRotX3[6] = new Keyframe(1.500f, RBD.x);
        ksRotY3[6] = new Keyframe(1.500f, RBD.y);
        ksRotZ3[6] = new Keyframe(1.500f, RBD.z);
        ksRotW3[6] = new Keyframe(1.500f, RBD.w);  
        AnimationCurve rotXAnimKBL = new AnimationCurve(ksRotX3);
        AnimationCurve rotYAnimKBL = new AnimationCurve(ksRotY3); 
        AnimationCurve rotZAnimKBL = new AnimationCurve(ksRotZ3); 
        AnimationCurve rotWAnimKBL = new AnimationCurve(ksRotW3);
        clipKBLStep1 = new AnimationClip();
        clipKBLStep1.legacy = true;
        clipKBLStep1.SetCurve("", typeof(Transform), "localRotation.x", rotXAnimKBL);
        clipKBLStep1.SetCurve("", typeof(Transform), "localRotation.y", rotYAnimKBL);
        clipKBLStep1.SetCurve("", typeof(Transform), "localRotation.z", rotZAnimKBL);
        clipKBLStep1.SetCurve("", typeof(Transform), "localRotation.w", rotWAnimKBL);

        // Step two beater, key for key with clipKPLStep2 above.
        ksRotX3 = new Keyframe[10];
        ksRotY3 = new Keyframe[10];
        ksRotZ3 = new Keyframe[10];
        ksRotW3 = new Keyframe[10];
        ksRotX3[0] = new Keyframe(t0, RBD.x);
        ksRotY3[0] = new Keyframe(t0, RBD.y);
        ksRotZ3[0] = new Keyframe(t0, RBD.z);
        ksRotW3[0] = new Keyframe(t0, RBD.w);   
        ksRotX3[1] = new Keyframe(t1, RBU.x);
        ksRotY3[1] = new Keyframe(t1, RBU.y);
        ksRotZ3[1] = new Keyframe(t1, RBU.z);
        ksRotW3[1] = new Keyframe(t1, RBU.w);   
        ksRotX3[2] = new Keyframe(0.700f, RBU.x);
        ksRotY3[2] = new Keyframe(0.700f, RBU.y);
        ksRotZ3[2] = new Keyframe(0.700f, RBU.z);
        ksRotW3[2] = new Keyframe(0.700f, RBU.w); 
        ksRotX3[3] = new Keyframe(t2, RBD.x);
        ksRotY3[3] = new Keyframe(t2, RBD.y);
        ksRotZ3[3] = new Keyframe(t2, RBD.z);
        ksRotW3[3] = new Keyframe(t2, RBD.w); 
        ksRotX3[4] = new Keyframe(t3, RBU.x);
        ksRotY3[4] = new Keyframe(t3, RBU.y);
        ksRotZ3[4] = new Keyframe(t3, RBU.z);
        ksRotW3[4] = new Keyframe(t3, RBU.w); 
        ksRotX3[5] = new Keyframe(1.200f, RBU.x);
        ksRotY3[5] = new Keyframe(1.200f, RBU.y);
        ksRotZ3[5] = new Keyframe(1.200f, RBU.z);
        ksRotW3[5] = new Keyframe(1.200f, RBU.w); 
        ksRotX3[6] = new Keyframe(t7, RBD.x);
        ksRotY3[6] = new Keyframe(t7, RBD.y);
        ksRotZ3[6] = new Keyframe(t7, RBD.z);
        ksRotW3[6] = new Keyframe(t7, RBD.w);  
        ksRotX3[7] = new Keyframe(t8, RBU.x);
        ksRotY3[7] = new Keyframe(t8, RBU.y);
        ksRotZ3[7] = new Keyframe(t8, RBU.z);
        ksRotW3[7] = new Keyframe(t8, RBU.w);
        ksRotX3[8] = new Keyframe(1.450f, RBU.x);
        ksRotY3[8] = new Keyframe(1.450f, RBU.y);
        ksRotZ3[8] = new Keyframe(1.450f, RBU.z);
        ksRotW3[8] = new Keyframe(1.450f, RBU.w);
        ksRotX3[9] = new Keyframe(1.500f, RBD.x);
        ksRotY3[9] = new Keyframe(1.500f, RBD.y);
        ksRotZ3[9] = new Keyframe(1.500f, RBD.z);
        ksRotW3[9] = new Keyframe(1.500f, RBD.w);  
        rotXAnimKBL = new AnimationCurve(ksRotX3);
        rotYAnimKBL = new AnimationCurve(ksRotY3); 
        rotZAnimKBL = new AnimationCurve(ksRotZ3); 
        rotWAnimKBL = new AnimationCurve(ksRotW3);
        clipKBLStep2 = new AnimationClip();
        clipKBLStep2.legacy = true;
        clipKBLStep2.SetCurve("", typeof(Transform), "localRotation.x", rotXAnimKBL);
        clipKBLStep2.SetCurve("", typeof(Transform), "localRotation.y", rotYAnimKBL);
        clipKBLStep2.SetCurve("", typeof(Transform), "localRotation.z", rotZAnimKBL);
        clipKBLStep2.SetCurve("", typeof(Transform), "localRotation.w", rotWAnimKBL);

        // Step three beater, matching the 13 keys of clipKPLStep3.
        ksRotX3 = new Keyframe[13];
        ksRotY3 = new Keyframe[13];
        ksRotZ3 = new Keyframe[13];
        ksRotW3 = new Keyframe[13];
        ksRotX3[0] = new Keyframe(t0, RBD.x);
        ksRotY3[0] = new Keyframe(t0, RBD.y);
        ksRotZ3[0] = new Keyframe(t0, RBD.z);
        ksRotW3[0] = new Keyframe(t0, RBD.w);   
        ksRotX3[1] = new Keyframe(t1, RBU.x);
        ksRotY3[1] = new Keyframe(t1, RBU.y);
        ksRotZ3[1] = new Keyframe(t1, RBU.z);
        ksRotW3[1] = new Keyframe(t1, RBU.w);   
        ksRotX3[2] = new Keyframe(0.700f, RBU.x);
        ksRotY3[2] = new Keyframe(0.700f, RBU.y);
        ksRotZ3[2] = new Keyframe(0.700f, RBU.z);
        ksRotW3[2] = new Keyframe(0.700f, RBU.w);   
        ksRotX3[3] = new Keyframe(t2, RBD.x);
        ksRotY3[3] = new Keyframe(t2, RBD.y);
        ksRotZ3[3] = new Keyframe(t2, RBD.z);
        ksRotW3[3] = new Keyframe(t2, RBD.w);   
        ksRotX3[4] = new Keyframe(t3, RBU.x);
        ksRotY3[4] = new Keyframe(t3, RBU.y);
        ksRotZ3[4] = new Keyframe(t3, RBU.z);
        ksRotW3[4] = new Keyframe(t3, RBU.w); 
        ksRotX3[5] = new Keyframe(0.950f, RBU.x);
        ksRotY3[5] = new Keyframe(0.950f, RBU.y);
        ksRotZ3[5] = new Keyframe(0.950f, RBU.z);
        ksRotW3[5] = new Keyframe(0.950f, RBU.w);  
        ksRotX3[6] = new Keyframe(t4, RBD.x);
        ksRotY3[6] = new Keyframe(t4, RBD.y);
        ksRotZ3[6] = new Keyframe(t4, RBD.z);
        ksRotW3[6] = new Keyframe(t4, RBD.w);  
        ksRotX3[7] = new Keyframe(t5, RBU.x);
        ksRotY3[7] = new Keyframe(t5, RBU.y);
        ksRotZ3[7] = new Keyframe(t5, RBU.z);
        ksRotW3[7] = new Keyframe(t5, RBU.w);  
        ksRotX3[8] = new Keyframe(t6, RBU.x);
        ksRotY3[8] = new Keyframe(t6, RBU.y);
        ksRotZ3[8] = new Keyframe(t6, RBU.z);
        ksRotW3[8] = new Keyframe(t6, RBU.w); 
        ksRotX3[9] = new Keyframe(t7, RBD.x);
        ksRotY3[9] = new Keyframe(t7, RBD.y);
        ksRotZ3[9] = new Keyframe(t7, RBD.z);
        ksRotW3[9] = new Keyframe(t7, RBD.w);  
        ksRotX3[10] = new Keyframe(t8, RBU.x);
        ksRotY3[10] = new Keyframe(t8, RBU.y);
        ksRotZ3[10] = new Keyframe(t8, RBU.z);
        ksRotW3[10] = new Keyframe(t8, RBU.w);  
        ksRotX3[11] = new Keyframe(1.450f, RBU.x);
        ksRotY3[11] = new Keyframe(1.450f, RBU.y);
        ksRotZ3[11] = new Keyframe(1.450f, RBU.z);
        ksRotW3[11] = new Keyframe(1.450f, RBU.w);  
        ksRotX3[12] = new Keyframe(1.500f, RBD.x);
        ksRotY3[12] = new Keyframe(1.500f, RBD.y);
        ksRotZ3[12] = new Keyframe(1.500f, RBD.z);
        ksRotW3[12] = new Keyframe(1.500f, RBD.w);   
        rotXAnimKBL = new AnimationCurve(ksRotX3);
        rotYAnimKBL = new AnimationCurve(ksRotY3); 
        rotZAnimKBL = new AnimationCurve(ksRotZ3); 
        rotWAnimKBL = new AnimationCurve(ksRotW3);
        clipKBLStep3 = new AnimationClip();
        clipKBLStep3.legacy = true;
        clipKBLStep3.SetCurve("", typeof(Transform), "localRotation.x", rotXAnimKBL);
        clipKBLStep3.SetCurve("", typeof(Transform), "localRotation.y", rotYAnimKBL);
        clipKBLStep3.SetCurve("", typeof(Transform), "localRotation.z", rotZAnimKBL);
        clipKBLStep3.SetCurve("", typeof(Transform), "localRotation.w", rotWAnimKBL);
        // These AddClip calls come before the clipKBL fields are rebuilt for the left beater
        // below.
        kbRAnim.AddClip(clipKBLStep1, "step1");
        kbRAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
        kbRAnim.AddClip(clipKBLStep2, "step2");
        kbRAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
        kbRAnim.AddClip(clipKBLStep3, "step3");
        kbRAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;

        // The left foot reuses t1 to t3 with new values: t2 is now 0.125 and t3 is 0.195, so past
        // this point t2 no longer means 0.75. t9 to t12 add the left pedal's hits at 0.625 and
        // 0.875 s, each lifted 0.07 s later.
        t1 = 0.075f;
        t2 = 0.125f;
        t3 = 0.195f;
        var t9 = 0.625f;
        var t10 = 0.695f;
        var t11 = 0.875f;
        var t12 = 0.945f;
        // Step one left pedal starts and ends up (LPU). It strikes only at t2 = 0.125 and t11 =
        // 0.875, the two first-block kicks the right pedal does not take, and each strike is held
        // up until 0.05 s before it (from t1 = 0.075 and from 0.825).
        ksRotX4 = new Keyframe[8];
        ksRotY4 = new Keyframe[8];
        ksRotZ4= new Keyframe[8];
        ksRotW4 = new Keyframe[8];
        ksRotX4[0] = new Keyframe(0.0f, LPU.x);
        ksRotY4[0] = new Keyframe(0.0f, LPU.y);
        ksRotZ4[0] = new Keyframe(0.0f, LPU.z);
        ksRotW4[0] = new Keyframe(0.0f, LPU.w);   
        ksRotX4[1] = new Keyframe(t1, LPU.x);
        ksRotY4[1] = new Keyframe(t1, LPU.y);
        ksRotZ4[1] = new Keyframe(t1, LPU.z);
        ksRotW4[1] = new Keyframe(t1, LPU.w);   
        ksRotX4[2] = new Keyframe(t2, LPD.x);
        ksRotY4[2] = new Keyframe(t2, LPD.y);
        ksRotZ4[2] = new Keyframe(t2, LPD.z);
        ksRotW4[2] = new Keyframe(t2, LPD.w);  
        ksRotX4[3] = new Keyframe(t3, LPU.x);
        ksRotY4[3] = new Keyframe(t3, LPU.y);
        ksRotZ4[3] = new Keyframe(t3, LPU.z);
        ksRotW4[3] = new Keyframe(t3, LPU.w); 
        ksRotX4[4] = new Keyframe(0.825f, LPU.x);
        ksRotY4[4] = new Keyframe(0.825f, LPU.y);
        ksRotZ4[4] = new Keyframe(0.825f, LPU.z);
        ksRotW4[4] = new Keyframe(0.825f, LPU.w);  
        ksRotX4[5] = new Keyframe(t11, LPD.x);
        ksRotY4[5] = new Keyframe(t11, LPD.y);
        ksRotZ4[5] = new Keyframe(t11, LPD.z);
        ksRotW4[5] = new Keyframe(t11, LPD.w);  
        ksRotX4[6] = new Keyframe(t12, LPU.x);
        ksRotY4[6] = new Keyframe(t12, LPU.y);
        ksRotZ4[6] = new Keyframe(t12, LPU.z);
        ksRotW4[6] = new Keyframe(t12, LPU.w);  
        ksRotX4[7] = new Keyframe(1.500f, LPU.x);
        ksRotY4[7] = new Keyframe(1.500f, LPU.y);
        ksRotZ4[7] = new Keyframe(1.500f, LPU.z);
        ksRotW4[7] = new Keyframe(1.500f, LPU.w);  
        AnimationCurve rotXAnimKPLa = new AnimationCurve(ksRotX4);
        AnimationCurve rotYAnimKPLa = new AnimationCurve(ksRotY4); 
        AnimationCurve rotZAnimKPLa = new AnimationCurve(ksRotZ4); 
        AnimationCurve rotWAnimKPLa = new AnimationCurve(ksRotW4);
        // This overwrites the field that held the right pedal's step one clip. That clip is
        // already in kpRAnim, so only the field reference changes.
        clipKPLStep1 = new AnimationClip();
        clipKPLStep1.legacy = true;
        clipKPLStep1.SetCurve("", typeof(Transform), "localRotation.x", rotXAnimKPLa);
        clipKPLStep1.SetCurve("", typeof(Transform), "localRotation.y", rotYAnimKPLa);
        clipKPLStep1.SetCurve("", typeof(Transform), "localRotation.z", rotZAnimKPLa);
        clipKPLStep1.SetCurve ("", typeof(Transform), "localRotation.w", rotWAnimKPLa);

        // Step two left pedal adds the strike at t9 = 0.625 s, held up from 0.575 and lifted at
        // t10 = 0.695.
        ksRotX4 = new Keyframe[11];
        ksRotY4 = new Keyframe[11];
        ksRotZ4= new Keyframe[11];
        ksRotW4 = new Keyframe[11];
        ksRotX4[0] = new Keyframe(0.0f, LPU.x);
        ksRotY4[0] = new Keyframe(0.0f, LPU.y);
        ksRotZ4[0] = new Keyframe(0.0f, LPU.z);
        ksRotW4[0] = new Keyframe(0.0f, LPU.w);   
        ksRotX4[1] = new Keyframe(t1, LPU.x);
        ksRotY4[1] = new Keyframe(t1, LPU.y);
        ksRotZ4[1] = new Keyframe(t1, LPU.z);
        ksRotW4[1] = new Keyframe(t1, LPU.w);  
        ksRotX4[2] = new Keyframe(t2, LPD.x);
        ksRotY4[2] = new Keyframe(t2, LPD.y);
        ksRotZ4[2] = new Keyframe(t2, LPD.z);
        ksRotW4[2] = new Keyframe(t2, LPD.w);  
        ksRotX4[3] = new Keyframe(t3, LPU.x);
        ksRotY4[3] = new Keyframe(t3, LPU.y);
        ksRotZ4[3] = new Keyframe(t3, LPU.z);
        ksRotW4[3] = new Keyframe(t3, LPU.w); 
        ksRotX4[4] = new Keyframe(0.575f, LPU.x);
        ksRotY4[4] = new Keyframe(0.575f, LPU.y);
        ksRotZ4[4] = new Keyframe(0.575f, LPU.z);
        ksRotW4[4] = new Keyframe(0.575f, LPU.w);   
        ksRotX4[5] = new Keyframe(t9, LPD.x);
        ksRotY4[5] = new Keyframe(t9, LPD.y);
        ksRotZ4[5] = new Keyframe(t9, LPD.z);
        ksRotW4[5] = new Keyframe(t9, LPD.w);
        ksRotX4[6] = new Keyframe(t10, LPU.x);
        ksRotY4[6] = new Keyframe(t10, LPU.y);
        ksRotZ4[6] = new Keyframe(t10, LPU.z);
        ksRotW4[6] = new Keyframe(t10, LPU.w);
        ksRotX4[7] = new Keyframe(0.825f, LPU.x);
        ksRotY4[7] = new Keyframe(0.825f, LPU.y);
        ksRotZ4[7] = new Keyframe(0.825f, LPU.z);
        ksRotW4[7] = new Keyframe(0.825f, LPU.w);    
        ksRotX4[8] = new Keyframe(t11, LPD.x);
        ksRotY4[8] = new Keyframe(t11, LPD.y);
        ksRotZ4[8] = new Keyframe(t11, LPD.z);
        ksRotW4[8] = new Keyframe(t11, LPD.w); 
        ksRotX4[9] = new Keyframe(t12, LPU.x);
        ksRotY4[9] = new Keyframe(t12, LPU.y);
        ksRotZ4[9] = new Keyframe(t12, LPU.z);
        ksRotW4[9] = new Keyframe(t12, LPU.w);  
        ksRotX4[10] = new Keyframe(1.500f, LPU.x);
        ksRotY4[10] = new Keyframe(1.500f, LPU.y);
        ksRotZ4[10] = new Keyframe(1.500f, LPU.z);
        ksRotW4[10] = new Keyframe(1.500f, LPU.w);    
        rotXAnimKPLa = new AnimationCurve(ksRotX4);
        rotYAnimKPLa = new AnimationCurve(ksRotY4); 
        rotZAnimKPLa = new AnimationCurve(ksRotZ4); 
        rotWAnimKPLa = new AnimationCurve(ksRotW4);
        clipKPLStep2 = new AnimationClip();
        clipKPLStep2.legacy = true;
        clipKPLStep2.SetCurve("", typeof(Transform), "localRotation.x", rotXAnimKPLa);
        clipKPLStep2.SetCurve("", typeof(Transform), "localRotation.y", rotYAnimKPLa);
        clipKPLStep2.SetCurve("", typeof(Transform), "localRotation.z", rotZAnimKPLa);
        clipKPLStep2.SetCurve("", typeof(Transform), "localRotation.w", rotWAnimKPLa);

        // step3 reuses clipKPLStep2, because the only kick added in step three, at 1.0 s, is
        // played by the right pedal.
        kpLAnim.AddClip(clipKPLStep1, "step1");
        kpLAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
        kpLAnim.AddClip(clipKPLStep2, "step2");
        kpLAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
        kpLAnim.AddClip(clipKPLStep2, "step3");
        kpLAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;

        // The left beater mirrors the left pedal key for key, using LBU and LBD.
        ksRotX5 = new Keyframe[8];
        ksRotY5 = new Keyframe[8];
        ksRotZ5 = new Keyframe[8];
        ksRotW5 = new Keyframe[8];
        ksRotX5[0] = new Keyframe(0.0f, LBU.x);
        ksRotY5[0] = new Keyframe(0.0f, LBU.y);
        ksRotZ5[0] = new Keyframe(0.0f, LBU.z);
        ksRotW5[0] = new Keyframe(0.0f, LBU.w);   
        ksRotX5[1] = new Keyframe(t1, LBU.x);
        ksRotY5[1] = new Keyframe(t1, LBU.y);
        ksRotZ5[1] = new Keyframe(t1, LBU.z);
        ksRotW5[1] = new Keyframe(t1, LBU.w);   
        ksRotX5[2] = new Keyframe(t2, LBD.x);
        ksRotY5[2] = new Keyframe(t2, LBD.y);
        ksRotZ5[2] = new Keyframe(t2, LBD.z);
        ksRotW5[2] = new Keyframe(t2, LBD.w);  
        ksRotX5[3] = new Keyframe(t3, LBU.x);
        ksRotY5[3] = new Keyframe(t3, LBU.y);
        ksRotZ5[3] = new Keyframe(t3, LBU.z);
        ksRotW5[3] = new Keyframe(t3, LBU.w); 
        ksRotX5[4] = new Keyframe(0.825f, LBU.x);
        ksRotY5[4] = new Keyframe(0.825f, LBU.y);
        ksRotZ5[4] = new Keyframe(0.825f, LBU.z);
        ksRotW5[4] = new Keyframe(0.825f, LBU.w);  
        ksRotX5[5] = new Keyframe(t11, LBD.x);
        ksRotY5[5] = new Keyframe(t11, LBD.y);
        ksRotZ5[5] = new Keyframe(t11, LBD.z);
        ksRotW5[5] = new Keyframe(t11, LBD.w);  
        ksRotX5[6] = new Keyframe(t12, LBU.x);
        ksRotY5[6] = new Keyframe(t12, LBU.y);
        ksRotZ5[6] = new Keyframe(t12, LBU.z);
        ksRotW5[6] = new Keyframe(t12, LBU.w);  
        ksRotX5[7] = new Keyframe(1.500f, LBU.x);
        ksRotY5[7] = new Keyframe(1.500f, LBU.y);
        ksRotZ5[7] = new Keyframe(1.500f, LBU.z);
        ksRotW5[7] = new Keyframe(1.500f, LBU.w);  
        AnimationCurve rotXAnimKBLa = new AnimationCurve(ksRotX5);
        AnimationCurve rotYAnimKBLa = new AnimationCurve(ksRotY5); 
        AnimationCurve rotZAnimKBLa = new AnimationCurve(ksRotZ5); 
        AnimationCurve rotWAnimKBLa = new AnimationCurve(ksRotW5);
        clipKBLStep1 = new AnimationClip();
        clipKBLStep1.legacy = true;
        clipKBLStep1.SetCurve("", typeof(Transform), "localRotation.x", rotXAnimKBLa);
        clipKBLStep1.SetCurve("", typeof(Transform), "localRotation.y", rotYAnimKBLa);
        clipKBLStep1.SetCurve("", typeof(Transform), "localRotation.z", rotZAnimKBLa);
        clipKBLStep1.SetCurve("", typeof(Transform), "localRotation.w", rotWAnimKBLa);

        // Step two left beater, with the added strike at 0.625 s.
        ksRotX5 = new Keyframe[11];
        ksRotY5 = new Keyframe[11];
        ksRotZ5= new Keyframe[11];
        ksRotW5 = new Keyframe[11];
        ksRotX5[0] = new Keyframe(0.0f, LBU.x);
        ksRotY5[0] = new Keyframe(0.0f, LBU.y);
        ksRotZ5[0] = new Keyframe(0.0f, LBU.z);
        ksRotW5[0] = new Keyframe(0.0f, LBU.w);   
        ksRotX5[1] = new Keyframe(t1, LBU.x);
        ksRotY5[1] = new Keyframe(t1, LBU.y);
        ksRotZ5[1] = new Keyframe(t1, LBU.z);
        ksRotW5[1] = new Keyframe(t1, LBU.w);  
        ksRotX5[2] = new Keyframe(t2, LBD.x);
        ksRotY5[2] = new Keyframe(t2, LBD.y);
        ksRotZ5[2] = new Keyframe(t2, LBD.z);
        ksRotW5[2] = new Keyframe(t2, LBD.w);  
        ksRotX5[3] = new Keyframe(t3, LBU.x);
        ksRotY5[3] = new Keyframe(t3, LBU.y);
        ksRotZ5[3] = new Keyframe(t3, LBU.z);
        ksRotW5[3] = new Keyframe(t3, LBU.w); 
        ksRotX5[4] = new Keyframe(0.575f, LBU.x);
        ksRotY5[4] = new Keyframe(0.575f, LBU.y);
        ksRotZ5[4] = new Keyframe(0.575f, LBU.z);
        ksRotW5[4] = new Keyframe (0.575f, LBU.w);   
        ksRotX5[5] = new Keyframe(t9, LBD.x);
        ksRotY5[5] = new Keyframe(t9, LBD.y);
        ksRotZ5[5] = new Keyframe(t9, LBD.z);
        ksRotW5[5] = new Keyframe(t9, LBD.w);
        ksRotX5[6] = new Keyframe(t10, LBU.x);
        ksRotY5[6] = new Keyframe(t10, LBU.y);
        ksRotZ5[6] = new Keyframe(t10, LBU.z);
        ksRotW5[6] = new Keyframe(t10, LBU.w);
        ksRotX5[7] = new Keyframe(0.825f, LBU.x);
        ksRotY5[7] = new Keyframe(0.825f, LBU.y);
        ksRotZ5[7] = new Keyframe(0.825f, LBU.z);
        ksRotW5[7] = new Keyframe(0.825f, LBU.w);    
        ksRotX5[8] = new Keyframe(t11, LBD.x);
        ksRotY5[8] = new Keyframe(t11, LBD.y);
        ksRotZ5[8] = new Keyframe(t11, LBD.z);
        ksRotW5[8] = new Keyframe(t11, LBD.w);  
        ksRotX5[9] = new Keyframe(t12, LBU.x);
        ksRotY5[9] = new Keyframe(t12, LBU.y);
        ksRotZ5[9] = new Keyframe(t12, LBU.z);
        ksRotW5[9] = new Keyframe(t12, LBU.w);  
        ksRotX5[10] = new Keyframe(1.500f, LBU.x);
        ksRotY5[10] = new Keyframe(1.500f, LBU.y);
        ksRotZ5[10] = new Keyframe(1.500f, LBU.z);
        ksRotW5[10] = new Keyframe(1.500f, LBU.w);    
        rotXAnimKBLa = new AnimationCurve(ksRotX5);
        rotYAnimKBLa = new AnimationCurve(ksRotY5); 
        rotZAnimKBLa = new AnimationCurve(ksRotZ5); 
        rotWAnimKBLa = new AnimationCurve(ksRotW5);
        clipKBLStep2 = new AnimationClip();
        clipKBLStep2.legacy = true;
        clipKBLStep2.SetCurve("", typeof(Transform), "localRotation.x", rotXAnimKBLa);
        clipKBLStep2.SetCurve("", typeof(Transform), "localRotation.y", rotYAnimKBLa);
        clipKBLStep2.SetCurve("", typeof(Transform), "localRotation.z", rotZAnimKBLa);
        clipKBLStep2.SetCurve("", typeof(Transform), "localRotation.w", rotWAnimKBLa);


        // As for the left pedal, step3 reuses the step two clip.
        kbLAnim.AddClip(clipKBLStep1, "step1");
        kbLAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
        kbLAnim.AddClip(clipKBLStep2, "step2");
        kbLAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
        kbLAnim.AddClip(clipKBLStep2, "step3");
        kbLAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;

   }

    /// <summary>
    /// Composites the 1.5 s variant. Each block points SSref.PCMAll at one step buffer, and the
    /// calls that follow pass a time in seconds within that loop. The three blocks share the TrackA
    /// and TrackB hits and differ only in kicks: step two adds 0.625 and 1.25, and step three adds
    /// 1.0 as well. Every time here equals a pulse or strike time in the clips built in Start.
    /// </summary>
    private void  Full() { //stepcontrol
        // The calls that follow run with PCMAll set to the step one buffer; the same order repeats
        // for steps two and three.
        SSref.PCMAll = SSref.PCMBufferStepOneF;
        SSref.CompositeSampleOntoTrack (0f, 1f); // kick
        // The second arguments in Full are 1, 0.6 or 0.7. The value 0.6 appears only on the kicks
        // at 0.125 and 0.875 s, and 0.7 on every TrackB call.
        SSref.CompositeSampleOntoTrack (0.125f, 0.6f);
        SSref.CompositeSampleOntoTrack (0.75f, 1f);
        SSref.CompositeSampleOntoTrack (0.875f, 0.6f);
        // TrackA hits at 0.375 and 1.125 s: the left stick strike times and the snare-visual pulse
        // times.
        SSref.CompositeSampleOntoTrackA(0.375f, 1f); // HH
        SSref.CompositeSampleOntoTrackA(1.125f, 1f);
        // TrackB hits every 0.375 s (0, 0.375, 0.75, 1.125): the right stick strike times and the
        // hihat-visual pulse times.
        SSref.CompositeSampleOntoTrackB(0f, 0.7f); // s
        SSref.CompositeSampleOntoTrackB(0.375f, 0.7f);
        SSref.CompositeSampleOntoTrackB(0.75f, 0.7f);
        SSref.CompositeSampleOntoTrackB(1.125f, 0.7f);

        SSref.PCMAll = SSref.PCMBufferStepTwoF;
        SSref.CompositeSampleOntoTrack (0f, 1f); // kick
        SSref.CompositeSampleOntoTrack (0.125f, 0.6f);
        // Step two's extra kicks at 0.625 and 1.25 s, matching the added pulses in colorAnimA1 and
        // the strikes at 0.625 (left pedal) and 1.25 (right pedal).
        SSref.CompositeSampleOntoTrack (0.625f, 1f);
        SSref.CompositeSampleOntoTrack(0.75f, 1f);
        SSref.CompositeSampleOntoTrack (0.875f, 0.6f);
        SSref.CompositeSampleOntoTrack (1.25f, 1f);

        SSref.CompositeSampleOntoTrackA(0.375f, 1f); // HH
        SSref.CompositeSampleOntoTrackA(1.125f, 1f);
        SSref.CompositeSampleOntoTrackB(0f, 0.7f); // s
        SSref.CompositeSampleOntoTrackB(0.375f, 0.7f);
        SSref.CompositeSampleOntoTrackB(0.75f, 0.7f);
        SSref.CompositeSampleOntoTrackB(1.125f, 0.7f);

        SSref.PCMAll = SSref.PCMBufferStepThreeF;
        SSref.CompositeSampleOntoTrack (0f, 1f); // kick
        SSref.CompositeSampleOntoTrack (0.125f, 0.6f);
        SSref.CompositeSampleOntoTrack (0.625f, 1f);
        SSref.CompositeSampleOntoTrack (0.75f, 1f);
        SSref.CompositeSampleOntoTrack (0.875f, 0.6f);
        // The kick at 1.0 s is the one hit that separates step three from step two.
        SSref.CompositeSampleOntoTrack (1f, 1f);
        SSref.CompositeSampleOntoTrack (1.25f, 1f);

        SSref.CompositeSampleOntoTrackA(0.375f, 1f); // HH
        SSref.CompositeSampleOntoTrackA(1.125f, 1f);
        SSref.CompositeSampleOntoTrackB(0f, 0.7f); // s
        SSref.CompositeSampleOntoTrackB(0.375f, 0.7f);
        SSref.CompositeSampleOntoTrackB(0.75f, 0.7f);
        SSref.CompositeSampleOntoTrackB(1.125f, 0.7f);
    }

    /// <summary>
    /// Same three-step pattern for the 2.0 s loop, with every Full time scaled by 2.0/1.5 and cut
    /// to three decimals: 0.125 becomes 0.166, 0.375 becomes 0.5, 0.625 becomes 0.833, 1.125
    /// becomes 1.5 and 1.25 becomes 1.666. It writes to the T buffers through the Track2 composite
    /// calls.
    /// </summary>
    private void  Third() { //stepcontrol
        SSref.PCMAll = SSref.PCMBufferStepOneT;
        // Step one kicks at 0 and 1.0 (Full's 0 and 0.75 scaled) and at 0.166 and 1.166 (Full's
        // 0.125 and 0.875 scaled).
        SSref.CompositeSampleOntoTrack2 (0f, 1f); // kick
        SSref.CompositeSampleOntoTrack2 (0.166f, 0.6f);
        SSref.CompositeSampleOntoTrack2 (1f, 1f);
        SSref.CompositeSampleOntoTrack2 (1.166f, 0.6f);
        SSref.CompositeSampleOntoTrack2A(0.5f, 1f); // HH
        SSref.CompositeSampleOntoTrack2A(1.5f, 1f);
        SSref.CompositeSampleOntoTrack2B(0f, 0.7f); // s
        SSref.CompositeSampleOntoTrack2B(0.5f, 0.7f);
        SSref.CompositeSampleOntoTrack2B(1f, 0.7f);
        SSref.CompositeSampleOntoTrack2B(1.5f, 0.7f);

        SSref.PCMAll = SSref.PCMBufferStepTwoT;
        SSref.CompositeSampleOntoTrack2 (0f, 1f); // kick
        SSref.CompositeSampleOntoTrack2 (0.166f, 0.6f);
        SSref.CompositeSampleOntoTrack2 (0.833f, 1f);
        SSref.CompositeSampleOntoTrack2 (1f, 1f);
        SSref.CompositeSampleOntoTrack2 (1.166f, 0.6f);
        SSref.CompositeSampleOntoTrack2 (1.666f, 1f);
        SSref.CompositeSampleOntoTrack2A(0.5f, 1f); // HH
        SSref.CompositeSampleOntoTrack2A(1.5f, 1f);
        SSref.CompositeSampleOntoTrack2B(0f, 0.7f); // s
        SSref.CompositeSampleOntoTrack2B(0.5f, 0.7f);
        SSref.CompositeSampleOntoTrack2B(1f, 0.7f);
        SSref.CompositeSampleOntoTrack2B(1.5f, 0.7f);

        SSref.PCMAll = SSref.PCMBufferStepThreeT;
        SSref.CompositeSampleOntoTrack2 (0f, 1f); // kick
        SSref.CompositeSampleOntoTrack2 (0.166f, 0.6f);
        SSref.CompositeSampleOntoTrack2 (0.833f, 1f);
        SSref.CompositeSampleOntoTrack2 (1f, 1f);
        SSref.CompositeSampleOntoTrack2 (1.166f, 0.6f);
        // Step three's extra kick is Full's 1.0 s scaled to 1.333.
        SSref.CompositeSampleOntoTrack2 (1.333f, 0.6f);
        SSref.CompositeSampleOntoTrack2 (1.666f, 1f);
        SSref.CompositeSampleOntoTrack2A(0.5f, 1f); // HH
        SSref.CompositeSampleOntoTrack2A(1.5f, 1f);
        SSref.CompositeSampleOntoTrack2B(0f, 0.7f); // s
        SSref.CompositeSampleOntoTrack2B(0.5f, 0.7f);
        SSref.CompositeSampleOntoTrack2B(1f, 0.7f);
        SSref.CompositeSampleOntoTrack2B(1.5f, 0.7f);
    }

    /// <summary>
    /// Same pattern for the 3.0 s loop, with the Full times doubled: 0.125 becomes 0.25, 0.375
    /// becomes 0.75, 0.625 becomes 1.25, 1.0 becomes 2.0 and 1.25 becomes 2.5. It writes to the H
    /// buffers through the Track3 composite calls.
    /// </summary>
    private void Half() { //stepcontrol
        SSref.PCMAll = SSref.PCMBufferStepOneH;
        SSref.CompositeSampleOntoTrack3 (0f, 1f); // kick
        SSref.CompositeSampleOntoTrack3 (0.25f, 0.6f);
        SSref.CompositeSampleOntoTrack3 (1.5f, 1f);
        SSref.CompositeSampleOntoTrack3 (1.75f, 0.6f);
        SSref.CompositeSampleOntoTrack3A(0.75f, 1f); // HH
        SSref.CompositeSampleOntoTrack3A(2.25f, 1f);
        SSref.CompositeSampleOntoTrack3B(0f, 0.7f); // s
        SSref.CompositeSampleOntoTrack3B(0.75f, 0.7f);
        SSref.CompositeSampleOntoTrack3B(1.5f, 0.7f);
        SSref.CompositeSampleOntoTrack3B(2.25f, 0.7f);

        SSref.PCMAll = SSref.PCMBufferStepTwoH;
        SSref.CompositeSampleOntoTrack3 (0f, 1f); // kick
        SSref.CompositeSampleOntoTrack3 (0.25f, 0.6f);
        SSref.CompositeSampleOntoTrack3 (1.25f, 1f);
        SSref.CompositeSampleOntoTrack3 (1.5f, 1f);
        SSref.CompositeSampleOntoTrack3 (1.75f, 0.6f);
        SSref.CompositeSampleOntoTrack3 (2.5f, 1f);
        SSref.CompositeSampleOntoTrack3A(0.75f, 1f); // HH
        SSref.CompositeSampleOntoTrack3A(2.25f, 1f);
        SSref.CompositeSampleOntoTrack3B(0f, 0.7f); // s
        SSref.CompositeSampleOntoTrack3B(0.75f, 0.7f);
        SSref.CompositeSampleOntoTrack3B(1.5f, 0.7f);
        SSref.CompositeSampleOntoTrack3B(2.25f, 0.7f);

        SSref.PCMAll = SSref.PCMBufferStepThreeH;
        SSref.CompositeSampleOntoTrack3 (0f, 1f); // kick
        SSref.CompositeSampleOntoTrack3 (0.25f, 0.6f);
        SSref.CompositeSampleOntoTrack3 (1.25f, 1f);
        SSref.CompositeSampleOntoTrack3 (1.5f, 1f);
        SSref.CompositeSampleOntoTrack3 (1.75f, 0.6f);
        SSref.CompositeSampleOntoTrack3 (2f, 1f);
        SSref.CompositeSampleOntoTrack3 (2.5f, 1f);
        SSref.CompositeSampleOntoTrack3A(0.75f, 1f); // HH
        SSref.CompositeSampleOntoTrack3A(2.25f, 1f);
        SSref.CompositeSampleOntoTrack3B(0f, 0.7f); // s
        SSref.CompositeSampleOntoTrack3B(0.75f, 0.7f);
        SSref.CompositeSampleOntoTrack3B(1.5f, 0.7f);
        SSref.CompositeSampleOntoTrack3B(2.25f, 0.7f);

        // Invoke calls Assign by name after 0.05 s. Start runs Third right after Half returns,
        // before any delayed call can fire, so Assign sees all three variants composited. Renaming
        // Assign without changing this string stops the call without any compile error.
        Invoke("Assign", 0.05f);
    }

    /// <summary>
    /// Passes 1 to SSref.Assign, the same argument given to TrackDurAssign in Awake. It is reached
    /// only through the Invoke in Half.
    /// </summary>
    void Assign() { //stepcontrol
        SSref.Assign (1);
        }
}
