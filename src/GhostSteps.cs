/*
 * Sets up one looping drum pattern in three step variants, each at three tempos, as audio and as
 * on-screen motion. Awake gives the shared track durations, waits and flags to other scripts,
 * calls Set() and then copies the start poses to the stick and pedal scripts. Start first calls
 * Full, Half and Third. Each of these points SSref.PCMAll at one buffer per step and then
 * composites hits onto it at times for its tempo. Start then builds legacy clips keyed on the 1.5
 * s timeline and registers them as looping "step1" to "step3" states. Half also schedules Assign,
 * which runs after Start has returned.
 */
using UnityEngine;

/// <summary>
/// Fields such as SSref, the pose quaternions (spl, srl, LPU, RBD and the rest), the Animation
/// references and the clip and keyframe fields come from BaseFillsNew; this class only fills and
/// uses them.
/// </summary>
public class GhostSteps : BaseFillsNew
{
    /// <summary>
    /// The three waits are handed to AnimationControl in Awake. Their 1.5 : 2 : 3 ratio matches
    /// trackDuration, trackDuration2 and trackDuration3.
    /// </summary>
    float fullWait = 1.50f;				//Delay1
    float thirdWait = 2.00f;			//Delay2
    float halfWait = 3.00f;			//Delay3
    /// <summary>
    /// Peak scale of the kick overlay pulses. The curves set localScale outright, so between hits
    /// the scale sits at 0 and only reaches 0.04 during a pulse.
    /// </summary>
    float z = .04f;
    /// <summary>
    /// Peak scale of the snare and hihat overlay pulses, 0.05, a little larger than the kick's z.
    /// </summary>
    float x = .05f;
    /// <summary>
    /// Length in seconds of the full-tempo track. Every curve built in Start ends with a key at
    /// 1.5, so each clip is exactly this long and loops in step with it.
    /// </summary>
    float trackDuration = 1.5f;
    /// <summary>
    /// 2.0 = 1.5 × 4/3. Third places its hits at the full-tempo times stretched by the same 4/3
    /// factor.
    /// </summary>
    float trackDuration2 = 2.0f;
    /// <summary>
    /// 3.0 = 1.5 × 2. Half places its hits at the full-tempo times doubled.
    /// </summary>
    float trackDuration3 = 3.0f;

    /// <summary>
    /// Runs before Start, so the durations, flags and cached Animation references are all in place
    /// before Full, Half, Third and the clip building use them.
    /// </summary>
    void Awake()
    {
        // The twelve fields follow a pattern: suffix F gets the full length, T gets the 4/3 length
        // and H gets the doubled length, for buffers 1 to 4 each.
        SSref.stDur1F = trackDuration;
        SSref.stDur2F = trackDuration;
        SSref.stDur3F = trackDuration;
        SSref.stDur4F = trackDuration;
        SSref.stDur1T = trackDuration2;
        SSref.stDur2T = trackDuration2;
        SSref.stDur3T = trackDuration2;
        SSref.stDur4T = trackDuration2;
        SSref.stDur1H = trackDuration3;
        SSref.stDur2H = trackDuration3;
        SSref.stDur3H = trackDuration3;
        SSref.stDur4H = trackDuration3;
        // Called only after all twelve durations are set, so it reads the final values and not the
        // previous defaults.
        SSref.TrackDurAssign(1);
        // These static flags are set on the script types, not on instances, so every object of
        // those types sees them as soon as this Awake has run.
        KickAnim.isKick = true;
        SnareAnim.isSnare = true;
        HihatAnim.isHihat = true;
        RightStickAnimationScript.isRstickUsed = true;
        LeftStickAnimationScript.isLstickUsed = true;
        KickThreeDAnimL.isKickL = true;
        KickThreeDAnimR.isKickR = true;
        // stepMax and the three waits go to statics on AnimationControl; this class does not read
        // them back.
        AnimationControl.stepMax = 4;
        AnimationControl.fullWaitS = fullWait;
        AnimationControl.thirdWaitS = thirdWait;
        AnimationControl.halfWaitS = halfWait;
        // Set() runs before the pose fields below are copied out, so whatever it assigns to spl,
        // srl, hpr, hrur, LPU, LBU, RPU and RBU is what the stick scripts and ManagerN receive.
        Set();
        LeftStickAnimationScript.LSstartingPos = spl;
        LeftStickAnimationScript.LSstartingRot = srl;
        RightStickAnimationScript.RSstartingPos = hpr;
        RightStickAnimationScript.RSstartingRot = hrur;
        // The left pedal and left beater start rotations are the same LPU and LBU poses that begin
        // and end the left-side clips built in Start, so a clip can start from the stored pose
        // without a jump.
        ManagerN.kpLStartRot = LPU;
        ManagerN.kbLStartRot = LBU;
        ManagerN.kpRStartRot = RPU;
        ManagerN.kbRStartRot = RBU;

        // The components are cached here because Start adds clips to them. Each of these objects
        // needs an Animation component, or the AddClip calls in Start fail on a null reference.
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
    /// Builds all audio first (Full, Half, Third) and then the visual clips. Every clip uses the
    /// 1.5 s full-tempo timing, and the same-named states step1 to step3 are registered on each of
    /// the nine Animation components.
    /// </summary>
    void Start()
    {
        // Half ends by scheduling Assign 0.05 s later. Start runs to completion in one call, so
        // Third's compositing and all clip building finish before Assign runs.
        Full();
        Half();
        Third();

        kAnim.GetComponent<Animation>();

        // Curves ending in Kick drive the alpha of the kick overlay. The snare-named curves made
        // here drive the kick overlay's scale. The real snare and hihat curves are built further
        // down.
        AnimationCurve aCurveKick = new AnimationCurve();
        AnimationCurve rCurveKick = new AnimationCurve();

        AnimationCurve aCurveSnare = new AnimationCurve();
        AnimationCurve rCurveSnare = new AnimationCurve();
        AnimationCurve aCurveSnareL = new AnimationCurve();
        AnimationCurve rCurveSnareL = new AnimationCurve();

        AnimationCurve sCurveThreeDKick = new AnimationCurve();





        // Each hit is a 60 ms trapezoid: 20 ms at full alpha, a 20 ms fall and then a flat zero.
        // Example: keys at 0.542 (0), 0.562 (1), 0.582 (1) and 0.602 (0) light the overlay
        // starting at the 0.562 hit. The pulse at 0 starts already lit, so the loop wraps onto a
        // hit.
        aCurveKick.AddKey(0f, 1);
        aCurveKick.AddKey(0.02f, 1);
        aCurveKick.AddKey(0.04f, 0);
        aCurveKick.AddKey(0.542f, 0);
        aCurveKick.AddKey(0.562f, 1);
        aCurveKick.AddKey(0.582f, 1);
        aCurveKick.AddKey(0.602f, 0);
        aCurveKick.AddKey(0.73f, 0);
        aCurveKick.AddKey(0.75f, 1);
        aCurveKick.AddKey(0.77f, 1);
        aCurveKick.AddKey(0.79f, 0);
        aCurveKick.AddKey(0.917f, 0);
        aCurveKick.AddKey(0.937f, 1);
        aCurveKick.AddKey(0.957f, 1);
        aCurveKick.AddKey(0.977f, 0);
        // The peaks at 0, 0.562, 0.75, 0.937 and 1.218 are exactly the CompositeSampleOntoTrack
        // times in Full's first block, so step1's flashes line up with step1's audio.
        aCurveKick.AddKey(1.198f, 0);
        aCurveKick.AddKey(1.218f, 1);
        aCurveKick.AddKey(1.238f, 1);
        aCurveKick.AddKey(1.258f, 0);
        aCurveKick.AddKey(1.5f, 0);

        // Same as aCurveKick plus a pulse at 0.656, the extra 0.6-level hit in Full's second
        // block. That pulse rises in 10 ms (0.646 to 0.656) where the others take 20 ms.
        rCurveKick.AddKey(0f, 1);
        rCurveKick.AddKey(0.02f, 1);
        rCurveKick.AddKey(0.04f, 0);
        rCurveKick.AddKey(0.542f, 0);
        rCurveKick.AddKey(0.562f, 1);
        rCurveKick.AddKey(0.582f, 1);
        rCurveKick.AddKey(0.602f, 0);
        rCurveKick.AddKey(0.646f, 0);
        rCurveKick.AddKey(0.656f, 1);
        rCurveKick.AddKey(0.676f, 1);
        rCurveKick.AddKey(0.696f, 0);
        rCurveKick.AddKey(0.73f, 0);
        rCurveKick.AddKey(0.75f, 1);
        rCurveKick.AddKey(0.77f, 1);
        rCurveKick.AddKey(0.79f, 0);
        rCurveKick.AddKey(0.917f, 0);
        rCurveKick.AddKey(0.937f, 1);
        rCurveKick.AddKey(0.957f, 1);
        rCurveKick.AddKey(0.977f, 0);
        rCurveKick.AddKey(1.198f, 0);
        rCurveKick.AddKey(1.218f, 1);
        rCurveKick.AddKey(1.238f, 1);
        rCurveKick.AddKey(1.258f, 0);
        rCurveKick.AddKey(1.5f, 0);


        // Adds a further pulse at 1.031 on top of rCurveKick, matching the extra 0.6-level hit in
        // Full's third block. Keys must stay in time order, so new pulses go between their
        // neighbours.
        sCurveThreeDKick.AddKey(0f, 1);
        sCurveThreeDKick.AddKey(0.02f, 1);
        sCurveThreeDKick.AddKey(0.04f, 0);
        sCurveThreeDKick.AddKey(0.542f, 0);
        sCurveThreeDKick.AddKey(0.562f, 1);
        sCurveThreeDKick.AddKey(0.582f, 1);
        sCurveThreeDKick.AddKey(0.602f, 0);
        sCurveThreeDKick.AddKey(0.646f, 0);
        sCurveThreeDKick.AddKey(0.656f, 1);
        sCurveThreeDKick.AddKey(0.676f, 1);
        sCurveThreeDKick.AddKey(0.696f, 0);
        sCurveThreeDKick.AddKey(0.73f, 0);
        sCurveThreeDKick.AddKey(0.75f, 1);
        sCurveThreeDKick.AddKey(0.77f, 1);
        sCurveThreeDKick.AddKey(0.79f, 0);
        sCurveThreeDKick.AddKey(0.917f, 0);
        sCurveThreeDKick.AddKey(0.937f, 1);
        sCurveThreeDKick.AddKey(0.957f, 1);
        sCurveThreeDKick.AddKey(0.977f, 0);
        sCurveThreeDKick.AddKey(1.011f, 0);
        sCurveThreeDKick.AddKey(1.031f, 1);
        sCurveThreeDKick.AddKey(1.051f, 1);
        sCurveThreeDKick.AddKey(1.071f, 0);
        sCurveThreeDKick.AddKey(1.198f, 0);
        sCurveThreeDKick.AddKey(1.218f, 1);
        sCurveThreeDKick.AddKey(1.238f, 1);
        sCurveThreeDKick.AddKey(1.258f, 0);
        sCurveThreeDKick.AddKey(1.5f, 0);


        // Snare alpha: a 20 ms rise to the hit, a 50 ms hold and a 50 ms fall. The peaks at 0.281
        // and 1.125 match the CompositeSampleOntoTrackA times in every block of Full.
        aCurveSnare.AddKey(0f, 0);
        aCurveSnare.AddKey(0.261f, 0);
        aCurveSnare.AddKey(0.281f, 1);
        aCurveSnare.AddKey(0.331f, 1);
        aCurveSnare.AddKey(0.381f, 0);
        aCurveSnare.AddKey(1.105f, 0);
        aCurveSnare.AddKey(1.125f, 1);
        aCurveSnare.AddKey(1.175f, 1);
        aCurveSnare.AddKey(1.225f, 0);
        aCurveSnare.AddKey(1.5f, 0);

        // Scale counterpart of aCurveKick, with the same key times and z in place of 1, so the
        // kick overlay grows and fades together.
        rCurveSnare.AddKey(0f, z);
        rCurveSnare.AddKey(0.02f, z);
        rCurveSnare.AddKey(0.04f, 0);
        rCurveSnare.AddKey(0.542f, 0);
        rCurveSnare.AddKey(0.562f, z);
        rCurveSnare.AddKey(0.582f, z);
        rCurveSnare.AddKey(0.602f, 0);
        rCurveSnare.AddKey(0.73f, 0);
        rCurveSnare.AddKey(0.75f, z);
        rCurveSnare.AddKey(0.77f, z);
        rCurveSnare.AddKey(0.79f, 0);
        rCurveSnare.AddKey(0.917f, 0);
        rCurveSnare.AddKey(0.937f, z);
        rCurveSnare.AddKey(0.957f, z);
        rCurveSnare.AddKey(0.977f, 0);
        rCurveSnare.AddKey(1.198f, 0);
        rCurveSnare.AddKey(1.218f, z);
        rCurveSnare.AddKey(1.238f, z);
        rCurveSnare.AddKey(1.258f, 0);
        rCurveSnare.AddKey(1.5f, 0);




        // Scale counterpart of rCurveKick, including the 0.656 pulse. It is paired with rCurveKick
        // in clipStep2.
        rCurveSnareL.AddKey(0f, z);
        rCurveSnareL.AddKey(0.02f, z);
        rCurveSnareL.AddKey(0.04f, 0);
        rCurveSnareL.AddKey(0.542f, 0);
        rCurveSnareL.AddKey(0.562f, z);
        rCurveSnareL.AddKey(0.582f, z);
        rCurveSnareL.AddKey(0.602f, 0);
        rCurveSnareL.AddKey(0.646f, 0);
        rCurveSnareL.AddKey(0.656f, z);
        rCurveSnareL.AddKey(0.676f, z);
        rCurveSnareL.AddKey(0.696f, 0);
        rCurveSnareL.AddKey(0.73f, 0);
        rCurveSnareL.AddKey(0.75f, z);
        rCurveSnareL.AddKey(0.77f, z);
        rCurveSnareL.AddKey(0.79f, 0);
        rCurveSnareL.AddKey(0.917f, 0);
        rCurveSnareL.AddKey(0.937f, z);
        rCurveSnareL.AddKey(0.957f, z);
        rCurveSnareL.AddKey(0.977f, 0);
        rCurveSnareL.AddKey(1.198f, 0);
        rCurveSnareL.AddKey(1.218f, z);
        rCurveSnareL.AddKey(1.238f, z);
        rCurveSnareL.AddKey(1.258f, 0);
        rCurveSnareL.AddKey(1.5f, 0);

        // Used as the scale curve of clipStep3. Its keys match sCurveThreeDKick, including both
        // 0.656 and 1.031, with z as the peak.
        aCurveSnareL.AddKey(0f, z);
        aCurveSnareL.AddKey(0.02f, z);
        aCurveSnareL.AddKey(0.04f, 0);
        aCurveSnareL.AddKey(0.542f, 0);
        aCurveSnareL.AddKey(0.562f, z);
        aCurveSnareL.AddKey(0.582f, z);
        aCurveSnareL.AddKey(0.602f, 0);
        aCurveSnareL.AddKey(0.646f, 0);
        aCurveSnareL.AddKey(0.656f, z);
        aCurveSnareL.AddKey(0.676f, z);
        aCurveSnareL.AddKey(0.696f, 0);
        aCurveSnareL.AddKey(0.73f, 0);
        aCurveSnareL.AddKey(0.75f, z);
        aCurveSnareL.AddKey(0.77f, z);
        aCurveSnareL.AddKey(0.79f, 0);
        aCurveSnareL.AddKey(0.917f, 0);
        aCurveSnareL.AddKey(0.937f, z);
        aCurveSnareL.AddKey(0.957f, z);
        aCurveSnareL.AddKey(0.977f, 0);
        aCurveSnareL.AddKey(1.011f, 0);
        aCurveSnareL.AddKey(1.031f, z);
        aCurveSnareL.AddKey(1.051f, z);
        aCurveSnareL.AddKey(1.071f, 0);
        aCurveSnareL.AddKey(1.198f, 0);
        aCurveSnareL.AddKey(1.218f, z);
        aCurveSnareL.AddKey(1.238f, z);
        aCurveSnareL.AddKey(1.258f, 0);
        aCurveSnareL.AddKey(1.5f, 0);

        


        //-------------------------------------------------------------------      Kick
        clipStep1 = new AnimationClip();
        // The Animation component plays only clips marked legacy, so each runtime-built clip needs
        // this before AddClip.
        clipStep1.legacy = true;
        // An empty path binds the curve to the object that carries kAnim itself. m_Color.a is the
        // GUITexture colour's alpha channel. Scale x and y share one curve so the overlay grows
        // evenly.
        clipStep1.SetCurve("", typeof(GUITexture), "m_Color.a", aCurveKick);
        clipStep1.SetCurve("", typeof(Transform), "localScale.x", rCurveSnare);
        clipStep1.SetCurve("", typeof(Transform), "localScale.y", rCurveSnare);

        clipStep2 = new AnimationClip();
        clipStep2.legacy = true;
        // Step2 pairs the kick alpha with the 0.656 pulse (rCurveKick) with its matching scale
        // curve. Mixing curves from different steps here would make the flashes and the size
        // pulses disagree.
        clipStep2.SetCurve("", typeof(GUITexture), "m_Color.a", rCurveKick);  
        clipStep2.SetCurve("", typeof(Transform), "localScale.x", rCurveSnareL);
        clipStep2.SetCurve("", typeof(Transform), "localScale.y", rCurveSnareL);

        clipStep3 = new AnimationClip();
        clipStep3.legacy = true;
        // Step3 uses the curves that carry both extra hits, matching Full's third block.
        clipStep3.SetCurve("", typeof(GUITexture), "m_Color.a", sCurveThreeDKick);
        clipStep3.SetCurve("", typeof(Transform), "localScale.x", aCurveSnareL);
        clipStep3.SetCurve("", typeof(Transform), "localScale.y", aCurveSnareL);


        // Each step gets its own clip on the kick overlay, because the kick part is the only one
        // whose pattern changes from step to step. Loop makes each state repeat every 1.5 s.
        kAnim.AddClip(clipStep1, "step1");
        kAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;		


        kAnim.AddClip(clipStep2, "step2");
        kAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;

        kAnim.AddClip(clipStep3, "step3");
        kAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;


        //-------------------------------------------Snare

        sAnim.GetComponent<Animation>();

        // Snare scale: the same key times as aCurveSnare, with x as the peak instead of 1.
        AnimationCurve sCurveSnare = new AnimationCurve();

        sCurveSnare.AddKey(0f, 0);
        sCurveSnare.AddKey(0.261f, 0);
        sCurveSnare.AddKey(0.281f, x);
        sCurveSnare.AddKey(0.331f, x);
        sCurveSnare.AddKey(0.381f, 0);
        sCurveSnare.AddKey(1.105f, 0);
        sCurveSnare.AddKey(1.125f, x);
        sCurveSnare.AddKey(1.175f, x);
        sCurveSnare.AddKey(1.225f, 0);
        sCurveSnare.AddKey(1.5f, 0);

        // The snare part is the same in every block of Full, Half and Third, so one clip covers
        // all three steps.
        clip1Step1 = new AnimationClip();
        clip1Step1.legacy = true;
        clip1Step1.SetCurve("", typeof(GUITexture), "m_Color.a", aCurveSnare);
        clip1Step1.SetCurve("", typeof(Transform), "localScale.x", sCurveSnare);
        clip1Step1.SetCurve("", typeof(Transform), "localScale.y", sCurveSnare);

        // The same clip is registered under three names so that the step names used for the kick
        // overlay also exist on this component.
        sAnim.AddClip(clip1Step1, "step1");
        sAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;		


        sAnim.AddClip(clip1Step1, "step2");
        sAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;

        sAnim.AddClip(clip1Step1, "step3");
        sAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;



        //---------------------------------------------------------------Hihat

        hAnim.GetComponent<Animation>();

        AnimationCurve aCurveHihat = new AnimationCurve();
        AnimationCurve rCurveHihat = new AnimationCurve();

        // Hihat alpha peaks at 0, 0.375, 0.75 and 1.125, the CompositeSampleOntoTrackB times, one
        // every 0.375 s. Each hit holds 50 ms and falls over 50 ms, and the first starts already
        // lit at 0.
        aCurveHihat.AddKey(0f, 1);
        aCurveHihat.AddKey(0.05f, 1);
        aCurveHihat.AddKey(0.100f, 0);
        aCurveHihat.AddKey(0.355f, 0);
        aCurveHihat.AddKey(0.375f, 1);
        aCurveHihat.AddKey(0.425f, 1);
        aCurveHihat.AddKey(0.475f, 0);
        aCurveHihat.AddKey(0.730f, 0);
        aCurveHihat.AddKey(0.750f, 1);
        aCurveHihat.AddKey(0.800f, 1);
        aCurveHihat.AddKey(0.850f, 0);
        aCurveHihat.AddKey(1.105f, 0);
        aCurveHihat.AddKey(1.125f, 1);
        aCurveHihat.AddKey(1.175f, 1);
        aCurveHihat.AddKey(1.225f, 0);
        aCurveHihat.AddKey(1.5f, 0);

        // Scale counterpart with x as the peak and the same key times as aCurveHihat.
        rCurveHihat.AddKey(0f, x);
        rCurveHihat.AddKey(0.05f, x);
        rCurveHihat.AddKey(0.100f, 0);
        rCurveHihat.AddKey(0.355f, 0);
        rCurveHihat.AddKey(0.375f, x);
        rCurveHihat.AddKey(0.425f, x);
        rCurveHihat.AddKey(0.475f, 0);
        rCurveHihat.AddKey(0.730f, 0);
        rCurveHihat.AddKey(0.750f, x);
        rCurveHihat.AddKey(0.800f, x);
        rCurveHihat.AddKey(0.850f, 0);
        rCurveHihat.AddKey(1.105f, 0);
        rCurveHihat.AddKey(1.125f, x);
        rCurveHihat.AddKey(1.175f, x);
        rCurveHihat.AddKey(1.225f, 0);
        rCurveHihat.AddKey(1.5f, 0);


        // Like the snare, the hihat is the same in all three steps, so one clip serves every step
        // name.
        clip2Step1 = new AnimationClip();
        clip2Step1.legacy = true;
        clip2Step1.SetCurve("", typeof(GUITexture), "m_Color.a", aCurveHihat);
        clip2Step1.SetCurve("", typeof(Transform), "localScale.x", rCurveHihat);
        clip2Step1.SetCurve("", typeof(Transform), "localScale.y", rCurveHihat);

        // Registered three times so the same step names exist on the hihat overlay.
        hAnim.AddClip(clip2Step1, "step1");
        hAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;		


        hAnim.AddClip(clip2Step1, "step2");
        hAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;

        hAnim.AddClip(clip2Step1, "step3");
        hAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;

        lsAnim.GetComponent<Animation>();
        // The left-stick rotation is keyed as four separate quaternion component curves. All four
        // arrays must share the same key times, or the components would interpolate out of step
        // and give mixed poses.
        ksRotX = new Keyframe[10];
        ksRotY = new Keyframe[10];
        ksRotZ = new Keyframe[10];
        ksRotW = new Keyframe[10];

        // The left stick starts and ends (key 9) at srl, the pose Awake gave
        // LeftStickAnimationScript, so the loop wraps without a jump.
        ksRotX[0] = new Keyframe(0f, srl.x);
        ksRotY[0] = new Keyframe(0f, srl.y);
        ksRotZ[0] = new Keyframe(0f, srl.z);
        ksRotW[0] = new Keyframe(0f, srl.w);

        // First stroke: lift to srul at 0.181, strike srdl at 0.281 (the first snare hit), back to
        // srl at 0.431. That is 100 ms down and 150 ms up.
        ksRotX[1] = new Keyframe(0.181f, srul.x);
        ksRotY[1] = new Keyframe(0.181f, srul.y);
        ksRotZ[1] = new Keyframe(0.181f, srul.z);
        ksRotW[1] = new Keyframe(0.181f, srul.w);

        ksRotX[2] = new Keyframe(0.281f, srdl.x);
        ksRotY[2] = new Keyframe(0.281f, srdl.y);
        ksRotZ[2] = new Keyframe(0.281f, srdl.z);
        ksRotW[2] = new Keyframe(0.281f, srdl.w);

        ksRotX[3] = new Keyframe(0.431f, srl.x);
        ksRotY[3] = new Keyframe(0.431f, srl.y);
        ksRotZ[3] = new Keyframe(0.431f, srl.z);
        ksRotW[3] = new Keyframe(0.431f, srl.w);


        // Rest until the second stroke, which repeats the first 844 ms later: srl 0.825, srul
        // 1.025, srdl 1.125 (the second snare hit), srl 1.275.
        ksRotX[4] = new Keyframe(0.825f, srl.x);
        ksRotY[4] = new Keyframe(0.825f, srl.y);
        ksRotZ[4] = new Keyframe(0.825f, srl.z);
        ksRotW[4] = new Keyframe(0.825f, srl.w);

        ksRotX[5] = new Keyframe(1.025f, srul.x);
        ksRotY[5] = new Keyframe(1.025f, srul.y);
        ksRotZ[5] = new Keyframe(1.025f, srul.z);
        ksRotW[5] = new Keyframe(1.025f, srul.w);

        ksRotX[6] = new Keyframe(1.125f, srdl.x);
        ksRotY[6] = new Keyframe(1.125f, srdl.y);
        ksRotZ[6] = new Keyframe(1.125f, srdl.z);
        ksRotW[6] = new Keyframe(1.125f, srdl.w);

        ksRotX[7] = new Keyframe(1.275f, srl.x);
        ksRotY[7] = new Keyframe(1.275f, srl.y);
        ksRotZ[7] = new Keyframe(1.275f, srl.z);
        ksRotW[7] = new Keyframe(1.275f, srl.w);

        // Extra rest keys at 1.4 and 1.5 hold the stick still to the end of the 1.5 s loop.
        ksRotX[8] = new Keyframe(1.4f, srl.x);
        ksRotY[8] = new Keyframe(1.4f, srl.y);
        ksRotZ[8] = new Keyframe(1.4f, srl.z);
        ksRotW[8] = new Keyframe(1.4f, srl.w);

        ksRotX[9] = new Keyframe(1.5f, srl.x);
        ksRotY[9] = new Keyframe(1.5f, srl.y);
        ksRotZ[9] = new Keyframe(1.5f, srl.z);
        ksRotW[9] = new Keyframe(1.5f, srl.w);


        // Each curve is built from its keyframe array, so the arrays must be filled before these
        // lines.
        AnimationCurve curvRotALX = new AnimationCurve(ksRotX);
        AnimationCurve curvRotALY = new AnimationCurve(ksRotY);
        AnimationCurve curvRotALZ = new AnimationCurve(ksRotZ);
        AnimationCurve curvRotALW = new AnimationCurve(ksRotW);



        // Only rotation is animated, so the stick's position stays wherever it already is.
        clip4Step1 = new AnimationClip();
        clip4Step1.legacy= true;

        clip4Step1.SetCurve("", typeof(Transform), "localRotation.x", curvRotALX);
        clip4Step1.SetCurve("", typeof(Transform), "localRotation.y", curvRotALY);
        clip4Step1.SetCurve("", typeof(Transform), "localRotation.z", curvRotALZ);
        clip4Step1.SetCurve("", typeof(Transform), "localRotation.w", curvRotALW);


        // lsAnim is indexed directly here, while the other components go through
        // GetComponent<Animation>(); both reach the same named state.
        lsAnim.AddClip(clip4Step1,"step1");
        lsAnim["step1"].wrapMode = WrapMode.Loop;


        lsAnim.AddClip(clip4Step1, "step2");
        lsAnim["step2"].wrapMode = WrapMode.Loop;

        lsAnim.AddClip(clip4Step1, "step3");
        lsAnim["step3"].wrapMode = WrapMode.Loop;


        rsAnim.GetComponent<Animation>();

        // 17 keys: four identical 0.375 s cycles plus a closing key at 1.5.
        ksRotX1 = new Keyframe[17];
        ksRotY1 = new Keyframe[17];
        ksRotZ1 = new Keyframe[17];
        ksRotW1 = new Keyframe[17];

        // Each cycle for right-stick hit t: down hrdr at t, hrr at t+0.15, held to t+0.175, up
        // hrur at t+0.275, down again at t+0.375. Example for t = 0: 0, 0.15, 0.175, 0.275, then
        // 0.375, the next hihat hit.
        ksRotX1[0] = new Keyframe(0f, hrdr.x);
        ksRotY1[0] = new Keyframe(0f, hrdr.y);
        ksRotZ1[0] = new Keyframe(0f, hrdr.z);
        ksRotW1[0] = new Keyframe(0f, hrdr.w);

        ksRotX1[1] = new Keyframe(0.15f, hrr.x);
        ksRotY1[1] = new Keyframe(0.15f, hrr.y);
        ksRotZ1[1] = new Keyframe(0.15f, hrr.z);
        ksRotW1[1] = new Keyframe(0.15f, hrr.w);

        ksRotX1[2] = new Keyframe(0.175f, hrr.x);
        ksRotY1[2] = new Keyframe(0.175f, hrr.y);
        ksRotZ1[2] = new Keyframe(0.175f, hrr.z);
        ksRotW1[2] = new Keyframe(0.175f, hrr.w);


        ksRotX1[3] = new Keyframe(0.275f, hrur.x);
        ksRotY1[3] = new Keyframe(0.275f, hrur.y);
        ksRotZ1[3] = new Keyframe(0.275f, hrur.z);
        ksRotW1[3] = new Keyframe(0.275f, hrur.w);

        ksRotX1[4] = new Keyframe(0.375f, hrdr.x);
        ksRotY1[4] = new Keyframe(0.375f, hrdr.y);
        ksRotZ1[4] = new Keyframe(0.375f, hrdr.z);
        ksRotW1[4] = new Keyframe(0.375f, hrdr.w);

        ksRotX1[5] = new Keyframe(0.525f, hrr.x);
        ksRotY1[5] = new Keyframe(0.525f, hrr.y);
        ksRotZ1[5] = new Keyframe(0.525f, hrr.z);
        ksRotW1[5] = new Keyframe(0.525f, hrr.w);



        ksRotX1[6] = new Keyframe(0.55f, hrr.x);
        ksRotY1[6] = new Keyframe(0.55f, hrr.y);
        ksRotZ1[6] = new Keyframe(0.55f, hrr.z);
        ksRotW1[6] = new Keyframe(0.55f, hrr.w);

        ksRotX1[7] = new Keyframe(0.65f, hrur.x);
        ksRotY1[7] = new Keyframe(0.65f, hrur.y);
        ksRotZ1[7] = new Keyframe(0.65f, hrur.z);
        ksRotW1[7] = new Keyframe(0.65f, hrur.w);

        ksRotX1[8] = new Keyframe(0.75f, hrdr.x);
        ksRotY1[8] = new Keyframe(0.75f, hrdr.y);
        ksRotZ1[8] = new Keyframe(0.75f, hrdr.z);
        ksRotW1[8] = new Keyframe(0.75f, hrdr.w);

        ksRotX1[9] = new Keyframe(0.9f, hrr.x);
        ksRotY1[9] = new Keyframe(0.9f, hrr.y);
        ksRotZ1[9] = new Keyframe(0.9f, hrr.z);
        ksRotW1[9] = new Keyframe(0.9f, hrr.w);


        ksRotX1[10] = new Keyframe(0.925f, hrr.x);
        ksRotY1[10] = new Keyframe(0.925f, hrr.y);
        ksRotZ1[10] = new Keyframe(0.925f, hrr.z);
        ksRotW1[10] = new Keyframe(0.925f, hrr.w);


        ksRotX1[11] = new Keyframe(1.025f, hrur.x);
        ksRotY1[11] = new Keyframe(1.025f, hrur.y);
        ksRotZ1[11] = new Keyframe(1.025f, hrur.z);
        ksRotW1[11] = new Keyframe(1.025f, hrur.w);


        ksRotX1[12] = new Keyframe(1.125f, hrdr.x);
        ksRotY1[12] = new Keyframe(1.125f, hrdr.y);
        ksRotZ1[12] = new Keyframe(1.125f, hrdr.z);
        ksRotW1[12] = new Keyframe(1.125f, hrdr.w);

        ksRotX1[13] = new Keyframe(1.275f, hrr.x);
        ksRotY1[13] = new Keyframe(1.275f, hrr.y);
        ksRotZ1[13] = new Keyframe(1.275f, hrr.z);
        ksRotW1[13] = new Keyframe(1.275f, hrr.w);


        ksRotX1[14] = new Keyframe(1.3f, hrr.x);
        ksRotY1[14] = new Keyframe(1.3f, hrr.y);
        ksRotZ1[14] = new Keyframe(1.3f, hrr.z);
        ksRotW1[14] = new Keyframe(1.3f, hrr.w);


        ksRotX1[15] = new Keyframe(1.4f, hrur.x);
        ksRotY1[15] = new Keyframe(1.4f, hrur.y);
        ksRotZ1[15] = new Keyframe(1.4f, hrur.z);
        ksRotW1[15] = new Keyframe(1.4f, hrur.w);


        // Ends at hrdr, the same pose as key 0, because the next loop starts with the hit at 0.
        ksRotX1[16] = new Keyframe(1.5f, hrdr.x);
        ksRotY1[16] = new Keyframe(1.5f, hrdr.y);
        ksRotZ1[16] = new Keyframe(1.5f, hrdr.z);
        ksRotW1[16] = new Keyframe(1.5f, hrdr.w);


        AnimationCurve curvRSR = new AnimationCurve(ksRotX1);
        AnimationCurve curvRSR2 = new AnimationCurve(ksRotY1);
        AnimationCurve curvRSR3 = new AnimationCurve(ksRotZ1);
        AnimationCurve curvRSR4 = new AnimationCurve(ksRotW1);


        // The right stick uses one clip for all steps, matching the hihat pattern, which does not
        // change between steps.
        clip3Step1 = new AnimationClip();
        clip3Step1.legacy = true;

        clip3Step1.SetCurve("", typeof(Transform), "localRotation.x", curvRSR);
        clip3Step1.SetCurve("", typeof(Transform), "localRotation.y", curvRSR2);
        clip3Step1.SetCurve("", typeof(Transform), "localRotation.z", curvRSR3);
        clip3Step1.SetCurve("", typeof(Transform), "localRotation.w", curvRSR4);

        rsAnim.AddClip(clip3Step1, "step1");
        rsAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;		


        rsAnim.AddClip(clip3Step1, "step2");
        rsAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;

        rsAnim.AddClip(clip3Step1, "step3");
        rsAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;




        // Shared key times for the right pedal and beater. Each hit h is down at h, up at h+0.07,
        // and held up until 50 ms before the next hit. Example around the 0.562 hit: up held to
        // 0.512, down at 0.562, up at 0.632.
        float f0 = 0f;
        float f1 = 0.07f;
        float f2 = 0.512f;
        float f3 = 0.562f;
        float f4 = 0.632f;
        float f5 = 0.700f;
        float f6 = 0.750f;
        float f7 = 0.820f;
        float f8 = 0.887f;
        float f9 = 0.937f;
        float f10 = 1.007f;
        float f11 = 1.168f;
        float f12 = 1.218f;
        float f13 = 1.288f;
        float f14 = 1.450f;
        float f15 = 1.500f;      

        // Right pedal: RPD is down and RPU is up. The down keys f0, f3, f6, f9, f12 and f15 fall
        // on 0, 0.562, 0.75, 0.937, 1.218 and 1.5, the kick hits of Full's first block.
        ksRotX2 = new Keyframe[16];
        ksRotY2 = new Keyframe[16];
        ksRotZ2 = new Keyframe[16];
        ksRotW2 = new Keyframe[16];


        // The pedal starts down because there is a hit at 0.
        ksRotX2[0] = new Keyframe(f0, RPD.x);
        ksRotY2[0] = new Keyframe(f0, RPD.y);
        ksRotZ2[0] = new Keyframe(f0, RPD.z);
        ksRotW2[0] = new Keyframe(f0, RPD.w);

        ksRotX2[1] = new Keyframe(f1, RPU.x);
        ksRotY2[1] = new Keyframe(f1, RPU.y);
        ksRotZ2[1] = new Keyframe(f1, RPU.z);
        ksRotW2[1] = new Keyframe(f1, RPU.w);

        ksRotX2[2] = new Keyframe(f2, RPU.x);
        ksRotY2[2] = new Keyframe(f2, RPU.y);
        ksRotZ2[2] = new Keyframe(f2, RPU.z);
        ksRotW2[2] = new Keyframe(f2, RPU.w);

        ksRotX2[3] = new Keyframe(f3, RPD.x);
        ksRotY2[3] = new Keyframe(f3, RPD.y);
        ksRotZ2[3] = new Keyframe(f3, RPD.z);
        ksRotW2[3] = new Keyframe(f3, RPD.w);

        ksRotX2[4] = new Keyframe(f4, RPU.x);
        ksRotY2[4] = new Keyframe(f4, RPU.y);
        ksRotZ2[4] = new Keyframe(f4, RPU.z);
        ksRotW2[4] = new Keyframe(f4, RPU.w);

        ksRotX2[5] = new Keyframe(f5, RPU.x);
        ksRotY2[5] = new Keyframe(f5, RPU.y);
        ksRotZ2[5] = new Keyframe(f5, RPU.z);
        ksRotW2[5] = new Keyframe(f5, RPU.w);

        ksRotX2[6] = new Keyframe(f6, RPD.x);
        ksRotY2[6] = new Keyframe(f6, RPD.y);
        ksRotZ2[6] = new Keyframe(f6, RPD.z);
        ksRotW2[6] = new Keyframe(f6, RPD.w);

        ksRotX2[7] = new Keyframe(f7, RPU.x);
        ksRotY2[7] = new Keyframe(f7, RPU.y);
        ksRotZ2[7] = new Keyframe(f7, RPU.z);
        ksRotW2[7] = new Keyframe(f7, RPU.w);

        ksRotX2[8] = new Keyframe(f8, RPU.x);
        ksRotY2[8] = new Keyframe(f8, RPU.y);
        ksRotZ2[8] = new Keyframe(f8, RPU.z);
        ksRotW2[8] = new Keyframe(f8, RPU.w);

        ksRotX2[9] = new Keyframe(f9, RPD.x);
        ksRotY2[9] = new Keyframe(f9, RPD.y);
        ksRotZ2[9] = new Keyframe(f9, RPD.z);
        ksRotW2[9] = new Keyframe(f9, RPD.w);

        ksRotX2[10] = new Keyframe(f10, RPU.x);
        ksRotY2[10] = new Keyframe(f10, RPU.y);
        ksRotZ2[10] = new Keyframe(f10, RPU.z);
        ksRotW2[10] = new Keyframe(f10, RPU.w);

        ksRotX2[11] = new Keyframe(f11, RPU.x);
        ksRotY2[11] = new Keyframe(f11, RPU.y);
        ksRotZ2[11] = new Keyframe(f11, RPU.z);
        ksRotW2[11] = new Keyframe(f11, RPU.w);


        ksRotX2[12] = new Keyframe(f12, RPD.x);
        ksRotY2[12] = new Keyframe(f12, RPD.y);
        ksRotZ2[12] = new Keyframe(f12, RPD.z);
        ksRotW2[12] = new Keyframe(f12, RPD.w);

        ksRotX2[13] = new Keyframe(f13, RPU.x);
        ksRotY2[13] = new Keyframe(f13, RPU.y);
        ksRotZ2[13] = new Keyframe(f13, RPU.z);
        ksRotW2[13] = new Keyframe(f13, RPU.w);

        ksRotX2[14] = new Keyframe(f14, RPU.x);
        ksRotY2[14] = new Keyframe(f14, RPU.y);
        ksRotZ2[14] = new Keyframe(f14, RPU.z);
        ksRotW2[14] = new Keyframe(f14, RPU.w);

        // The last key is down at 1.5 so the loop wraps into the hit at 0 without a jump.
        ksRotX2[15] = new Keyframe(f15, RPD.x);
        ksRotY2[15] = new Keyframe(f15, RPD.y);
        ksRotZ2[15] = new Keyframe(f15, RPD.z);
        ksRotW2[15] = new Keyframe(f15, RPD.w);


        AnimationCurve curvKP = new AnimationCurve(ksRotX2);
        AnimationCurve curvKP2 = new AnimationCurve(ksRotY2);
        AnimationCurve curvKP3 = new AnimationCurve(ksRotZ2);
        AnimationCurve curvKP4 = new AnimationCurve(ksRotW2);




        // The 0.656 and 1.031 hits in steps 2 and 3 have no keys here; they are shown by the left
        // pedal clips.
        clipKPRStep1 = new AnimationClip();
        clipKPRStep1.legacy = true;
        clipKPRStep1.SetCurve("", typeof(Transform), "localRotation.x", curvKP);
        clipKPRStep1.SetCurve("", typeof(Transform), "localRotation.y", curvKP2);
        clipKPRStep1.SetCurve("", typeof(Transform), "localRotation.z", curvKP3);
        clipKPRStep1.SetCurve("", typeof(Transform), "localRotation.w", curvKP4);

        // The same right-pedal clip serves all three step names.
        kpRAnim.AddClip(clipKPRStep1, "step1");
        kpRAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;		


        kpRAnim.AddClip(clipKPRStep1, "step2");
        kpRAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;

        kpRAnim.AddClip(clipKPRStep1, "step3");
        kpRAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;


        // Right beater keys use exactly the same times as the pedal, with RBD and RBU, so pedal
        // and beater move together.
        ksRotX3 = new Keyframe[16];
        ksRotY3 = new Keyframe[16];
        ksRotZ3 = new Keyframe[16];
        ksRotW3 = new Keyframe[16];


        ksRotX3[0] = new Keyframe(f0, RBD.x);
        ksRotY3[0] = new Keyframe(f0, RBD.y);
        ksRotZ3[0] = new Keyframe(f0, RBD.z);
        ksRotW3[0] = new Keyframe(f0, RBD.w);

        ksRotX3[1] = new Keyframe(f1, RBU.x);
        ksRotY3[1] = new Keyframe(f1, RBU.y);
        ksRotZ3[1] = new Keyframe(f1, RBU.z);
        ksRotW3[1] = new Keyframe(f1, RBU.w);

        ksRotX3[2] = new Keyframe(f2, RBU.x);
        ksRotY3[2] = new Keyframe(f2, RBU.y);
        ksRotZ3[2] = new Keyframe(f2, RBU.z);
        ksRotW3[2] = new Keyframe(f2, RBU.w);

        ksRotX3[3] = new Keyframe(f3, RBD.x);
        ksRotY3[3] = new Keyframe(f3, RBD.y);
        ksRotZ3[3] = new Keyframe(f3, RBD.z);
        ksRotW3[3] = new Keyframe(f3, RBD.w);

        ksRotX3[4] = new Keyframe(f4, RBU.x);
        ksRotY3[4] = new Keyframe(f4, RBU.y);
        ksRotZ3[4] = new Keyframe(f4, RBU.z);
        ksRotW3[4] = new Keyframe(f4, RBU.w);

        ksRotX3[5] = new Keyframe(f5, RBU.x);
        ksRotY3[5] = new Keyframe(f5, RBU.y);
        ksRotZ3[5] = new Keyframe(f5, RBU.z);
        ksRotW3[5] = new Keyframe(f5, RBU.w);

        ksRotX3[6] = new Keyframe(f6, RBD.x);
        ksRotY3[6] = new Keyframe(f6, RBD.y);
        ksRotZ3[6] = new Keyframe(f6, RBD.z);
        ksRotW3[6] = new Keyframe(f6, RBD.w);

        ksRotX3[7] = new Keyframe(f7, RBU.x);
        ksRotY3[7] = new Keyframe(f7, RBU.y);
        ksRotZ3[7] = new Keyframe(f7, RBU.z);
        ksRotW3[7] = new Keyframe(f7, RBU.w);

        ksRotX3[8] = new Keyframe(f8, RBU.x);
        ksRotY3[8] = new Keyframe(f8, RBU.y);
        ksRotZ3[8] = new Keyframe(f8, RBU.z);
        ksRotW3[8] = new Keyframe(f8, RBU.w);

        ksRotX3[9] = new Keyframe(f9, RBD.x);
        ksRotY3[9] = new Keyframe(f9, RBD.y);
        ksRotZ3[9] = new Keyframe(f9, RBD.z);
        ksRotW3[9] = new Keyframe(f9, RBD.w);

        ksRotX3[10] = new Keyframe(f10, RBU.x);
        ksRotY3[10] = new Keyframe(f10, RBU.y);
        ksRotZ3[10] = new Keyframe(f10, RBU.z);
        ksRotW3[10] = new Keyframe(f10, RBU.w);

        ksRotX3[11] = new Keyframe(f11, RBU.x);
        ksRotY3[11] = new Keyframe(f11, RBU.y);
        ksRotZ3[11] = new Keyframe(f11, RBU.z);
        ksRotW3[11] = new Keyframe(f11, RBU.w);


        ksRotX3[12] = new Keyframe(f12, RBD.x);
        ksRotY3[12] = new Keyframe(f12, RBD.y);
        ksRotZ3[12] = new Keyframe(f12, RBD.z);
        ksRotW3[12] = new Keyframe(f12, RBD.w);

        ksRotX3[13] = new Keyframe(f13, RBU.x);
        ksRotY3[13] = new Keyframe(f13, RBU.y);
        ksRotZ3[13] = new Keyframe(f13, RBU.z);
        ksRotW3[13] = new Keyframe(f13, RBU.w);

        ksRotX3[14] = new Keyframe(f14, RBU.x);
        ksRotY3[14] = new Keyframe(f14, RBU.y);
        ksRotZ3[14] = new Keyframe(f14, RBU.z);
        ksRotW3[14] = new Keyframe(f14, RBU.w);

        ksRotX3[15] = new Keyframe(f15, RBD.x);
        ksRotY3[15] = new Keyframe(f15, RBD.y);
        ksRotZ3[15] = new Keyframe(f15, RBD.z);
        ksRotW3[15] = new Keyframe(f15, RBD.w);


        AnimationCurve curvKR = new AnimationCurve(ksRotX3);
        AnimationCurve curvKR2 = new AnimationCurve(ksRotY3);
        AnimationCurve curvKR3 = new AnimationCurve(ksRotZ3);
        AnimationCurve curvKR4 = new AnimationCurve(ksRotW3);




        // Built like clipKPRStep1, for the beater transform.
        clipKBRStep1 = new AnimationClip();
        clipKBRStep1.legacy = true;
        clipKBRStep1.SetCurve("", typeof(Transform), "localRotation.x", curvKR);
        clipKBRStep1.SetCurve("", typeof(Transform), "localRotation.y", curvKR2);
        clipKBRStep1.SetCurve("", typeof(Transform), "localRotation.z", curvKR3);
        clipKBRStep1.SetCurve("", typeof(Transform), "localRotation.w", curvKR4);

        // The same beater clip serves all three step names.
        kbRAnim.AddClip(clipKBRStep1, "step1");
        kbRAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;		



        kbRAnim.AddClip(clipKBRStep1, "step2");
        kbRAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;

        kbRAnim.AddClip(clipKBRStep1, "step3");
        kbRAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;



        // Left-side times: f17 = 0.656 and f19 = 1.031 are the extra 0.6-level hits, each with a
        // 40 ms down-travel before the hit and a 70 ms return after it.
        float f16 = 0.616f;
        float f17 = 0.656f;
        float f18 = 0.726f;
        float f19 = 1.031f;
        float f20 = 1.101f;
        float f21 = 1.50f;


        // Five keys for step2: LPU rest, held until 0.616, LPD at 0.656, LPU again at 0.726 and
        // held to 1.5.
        ksRotX4 = new Keyframe[5];
        ksRotY4 = new Keyframe[5];
        ksRotZ4 = new Keyframe[5];
        ksRotW4 = new Keyframe[5];


        ksRotX4 [0] = new Keyframe(f0, LPU.x);
        ksRotY4 [0] = new Keyframe(f0, LPU.y);
        ksRotZ4 [0] = new Keyframe(f0, LPU.z);
        ksRotW4 [0] = new Keyframe(f0, LPU.w);

        ksRotX4 [1] = new Keyframe(f16, LPU.x);
        ksRotY4 [1] = new Keyframe(f16, LPU.y);
        ksRotZ4 [1] = new Keyframe(f16, LPU.z);
        ksRotW4 [1] = new Keyframe(f16, LPU.w);

        // The single step2 strike falls on 0.656, the extra hit in Full's second block.
        ksRotX4 [2] = new Keyframe(f17, LPD.x);
        ksRotY4 [2] = new Keyframe(f17, LPD.y);
        ksRotZ4 [2] = new Keyframe(f17, LPD.z);
        ksRotW4 [2] = new Keyframe(f17, LPD.w);

        ksRotX4 [3] = new Keyframe(f18, LPU.x);
        ksRotY4 [3] = new Keyframe(f18, LPU.y);
        ksRotZ4 [3] = new Keyframe(f18, LPU.z);
        ksRotW4 [3] = new Keyframe(f18, LPU.w);

        ksRotX4 [4] = new Keyframe(f21, LPU.x);
        ksRotY4 [4] = new Keyframe(f21, LPU.y);
        ksRotZ4 [4] = new Keyframe(f21, LPU.z);
        ksRotW4 [4] = new Keyframe(f21, LPU.w);


        AnimationCurve curvKPL0 = new AnimationCurve(ksRotX4);
        AnimationCurve curvKPL1 = new AnimationCurve(ksRotY4);
        AnimationCurve curvKPL2 = new AnimationCurve(ksRotZ4);
        AnimationCurve curvKPL3 = new AnimationCurve(ksRotW4);

        // This clip gets no curves, so step1 moves neither left part. Full's first block has no
        // 0.656 or 1.031 hit for it to show.
        clipKPLStep1 = new AnimationClip();
        clipKPLStep1.legacy = true;

        // Uses the five-key curves just built.
        clipKPLStep2 = new AnimationClip();
        clipKPLStep2.legacy = true;
        clipKPLStep2.SetCurve("", typeof(Transform), "localRotation.x", curvKPL0);
        clipKPLStep2.SetCurve("", typeof(Transform), "localRotation.y", curvKPL1);
        clipKPLStep2.SetCurve("", typeof(Transform), "localRotation.z", curvKPL2);
        clipKPLStep2.SetCurve("", typeof(Transform), "localRotation.w", curvKPL3);


        

        // New arrays are allocated instead of reusing the five-element ones. Writing into them
        // cannot touch the arrays the step2 curves were built from.
        ksRotX4 = new Keyframe[8];
        ksRotY4 = new Keyframe[8];
        ksRotZ4 = new Keyframe[8];
        ksRotW4 = new Keyframe[8];


        ksRotX4 [0] = new Keyframe(f0, LPU.x);
        ksRotY4 [0] = new Keyframe(f0, LPU.y);
        ksRotZ4 [0] = new Keyframe(f0, LPU.z);
        ksRotW4 [0] = new Keyframe(f0, LPU.w);

        ksRotX4 [1] = new Keyframe(f16, LPU.x);
        ksRotY4 [1] = new Keyframe(f16, LPU.y);
        ksRotZ4 [1] = new Keyframe(f16, LPU.z);
        ksRotW4 [1] = new Keyframe(f16, LPU.w);

        ksRotX4 [2] = new Keyframe(f17, LPD.x);
        ksRotY4 [2] = new Keyframe(f17, LPD.y);
        ksRotZ4 [2] = new Keyframe(f17, LPD.z);
        ksRotW4 [2] = new Keyframe(f17, LPD.w);

        ksRotX4 [3] = new Keyframe(f18, LPU.x);
        ksRotY4 [3] = new Keyframe(f18, LPU.y);
        ksRotZ4 [3] = new Keyframe(f18, LPU.z);
        ksRotW4 [3] = new Keyframe(f18, LPU.w);

        // Step3 adds a second strike: up held to 0.981, down at 1.031, up at 1.101, matching the
        // extra hit in Full's third block.
        ksRotX4 [4] = new Keyframe(0.981f, LPU.x);
        ksRotY4 [4] = new Keyframe(0.981f, LPU.y);
        ksRotZ4 [4] = new Keyframe(0.981f, LPU.z);
        ksRotW4 [4] = new Keyframe(0.981f, LPU.w);

        ksRotX4 [5] = new Keyframe(f19, LPD.x);
        ksRotY4 [5] = new Keyframe(f19, LPD.y);
        ksRotZ4 [5] = new Keyframe(f19, LPD.z);
        ksRotW4 [5] = new Keyframe(f19, LPD.w);

        ksRotX4 [6] = new Keyframe(f20, LPU.x);
        ksRotY4 [6] = new Keyframe(f20, LPU.y);
        ksRotZ4 [6] = new Keyframe(f20, LPU.z);
        ksRotW4 [6] = new Keyframe(f20, LPU.w);

        ksRotX4 [7] = new Keyframe(f21, LPU.x);
        ksRotY4 [7] = new Keyframe(f21, LPU.y);
        ksRotZ4 [7] = new Keyframe(f21, LPU.z);
        ksRotW4 [7] = new Keyframe(f21, LPU.w);


        // The local curve variables are reassigned; clipKPLStep2 keeps the curves it was already
        // given.
        curvKPL0 = new AnimationCurve(ksRotX4);
        curvKPL1 = new AnimationCurve(ksRotY4);
        curvKPL2 = new AnimationCurve(ksRotZ4);
        curvKPL3 = new AnimationCurve(ksRotW4);

        clipKPLStep1 = new AnimationClip();
        clipKPLStep1.legacy = true;

        // Step3 uses the eight-key curves that carry both strikes.
        clipKPLStep3 = new AnimationClip();
        clipKPLStep3.legacy = true;
        clipKPLStep3.SetCurve("", typeof(Transform), "localRotation.x", curvKPL0);
        clipKPLStep3.SetCurve("", typeof(Transform), "localRotation.y", curvKPL1);
        clipKPLStep3.SetCurve("", typeof(Transform), "localRotation.z", curvKPL2);
        clipKPLStep3.SetCurve("", typeof(Transform), "localRotation.w", curvKPL3);


        // Here, unlike the right side, each step name gets a different clip: none, one strike or
        // two strikes.
        kpLAnim.AddClip(clipKPLStep1, "step1");
        kpLAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;		

        kpLAnim.AddClip(clipKPLStep2, "step2");
        kpLAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;

        kpLAnim.AddClip(clipKPLStep3, "step3");
        kpLAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;


        // Left beater, built the same way as the left pedal: LBU and LBD with the same key times.
        ksRotX5 = new Keyframe[5];
        ksRotY5 = new Keyframe[5];
        ksRotZ5 = new Keyframe[5];
        ksRotW5 = new Keyframe[5];


        ksRotX5 [0] = new Keyframe(f0, LBU.x);
        ksRotY5 [0] = new Keyframe(f0, LBU.y);
        ksRotZ5 [0] = new Keyframe(f0, LBU.z);
        ksRotW5 [0] = new Keyframe(f0, LBU.w); 

        ksRotX5 [1] = new Keyframe(f16, LBU.x);
        ksRotY5 [1] = new Keyframe(f16, LBU.y);
        ksRotZ5 [1] = new Keyframe(f16, LBU.z);
        ksRotW5 [1] = new Keyframe(f16, LBU.w);

        ksRotX5 [2] = new Keyframe(f17, LBD.x);
        ksRotY5 [2] = new Keyframe(f17, LBD.y);
        ksRotZ5 [2] = new Keyframe(f17, LBD.z);
        ksRotW5 [2] = new Keyframe(f17, LBD.w);

        ksRotX5 [3] = new Keyframe(f18, LBU.x);
        ksRotY5 [3] = new Keyframe(f18, LBU.y);
        ksRotZ5 [3] = new Keyframe(f18, LBU.z);
        ksRotW5 [3] = new Keyframe(f18, LBU.w);

        ksRotX5 [4] = new Keyframe(f21, LBU.x);
        ksRotY5 [4] = new Keyframe(f21, LBU.y);
        ksRotZ5 [4] = new Keyframe(f21, LBU.z);
        ksRotW5 [4] = new Keyframe(f21, LBU.w);


        AnimationCurve curvKBL0 = new AnimationCurve(ksRotX5);
        AnimationCurve curvKBL1 = new AnimationCurve(ksRotY5);
        AnimationCurve curvKBL2 = new AnimationCurve(ksRotZ5);
        AnimationCurve curvKBL3 = new AnimationCurve(ksRotW5);

        // An empty clip for step1, as with clipKPLStep1.
        clipKBLStep1 = new AnimationClip();
        clipKBLStep1.legacy = true;

        clipKBLStep2 = new AnimationClip();
        clipKBLStep2.legacy = true;
        clipKBLStep2.SetCurve("", typeof(Transform), "localRotation.x", curvKBL0);
        clipKBLStep2.SetCurve("", typeof(Transform), "localRotation.y", curvKBL1);
        clipKBLStep2.SetCurve("", typeof(Transform), "localRotation.z", curvKBL2);
        clipKBLStep2.SetCurve("", typeof(Transform), "localRotation.w", curvKBL3);


        // Fresh eight-element arrays again, so clipKBLStep2's curves are left untouched.
        ksRotX5 = new Keyframe[8];
        ksRotY5 = new Keyframe[8];
        ksRotZ5 = new Keyframe[8];
        ksRotW5 = new Keyframe[8];


        ksRotX5 [0] = new Keyframe(f0, LBU.x);
        ksRotY5 [0] = new Keyframe(f0, LBU.y);
        ksRotZ5 [0] = new Keyframe(f0, LBU.z);
        ksRotW5 [0] = new Keyframe(f0, LBU.w); 

        ksRotX5 [1] = new Keyframe(f16, LBU.x);
        ksRotY5 [1] = new Keyframe(f16, LBU.y);
        ksRotZ5 [1] = new Keyframe(f16, LBU.z);
        ksRotW5 [1] = new Keyframe(f16, LBU.w);

        ksRotX5 [2] = new Keyframe(f17, LBD.x);
        ksRotY5 [2] = new Keyframe(f17, LBD.y);
        ksRotZ5 [2] = new Keyframe(f17, LBD.z);
        ksRotW5 [2] = new Keyframe(f17, LBD.w);

        ksRotX5 [3] = new Keyframe(f18, LBU.x);
        ksRotY5 [3] = new Keyframe(f18, LBU.y);
        ksRotZ5 [3] = new Keyframe(f18, LBU.z);
        ksRotW5 [3] = new Keyframe(f18, LBU.w);

        ksRotX5 [4] = new Keyframe(0.981f, LBU.x);
        ksRotY5 [4] = new Keyframe(0.981f, LBU.y);
        ksRotZ5 [4] = new Keyframe(0.981f, LBU.z);
        ksRotW5 [4] = new Keyframe(0.981f, LBU.w);

        ksRotX5 [5] = new Keyframe(f19, LBD.x);
        ksRotY5 [5] = new Keyframe(f19, LBD.y);
        ksRotZ5 [5] = new Keyframe(f19, LBD.z);
        ksRotW5 [5] = new Keyframe(f19, LBD.w);

        ksRotX5 [6] = new Keyframe(f20, LBU.x);
        ksRotY5 [6] = new Keyframe(f20, LBU.y);
        ksRotZ5 [6] = new Keyframe(f20, LBU.z);
        ksRotW5 [6] = new Keyframe(f20, LBU.w);

        ksRotX5 [7] = new Keyframe(f21, LBU.x);
        ksRotY5 [7] = new Keyframe(f21, LBU.y);
        ksRotZ5 [7] = new Keyframe(f21, LBU.z);
        ksRotW5 [7] = new Keyframe(f21, LBU.w);


        curvKBL0 = new AnimationCurve(ksRotX5);
        curvKBL1 = new AnimationCurve(ksRotY5);
        curvKBL2 = new AnimationCurve(ksRotZ5);
        curvKBL3 = new AnimationCurve(ksRotW5);

        // Step3 beater clip with strikes at 0.656 and 1.031.
        clipKBLStep3 = new AnimationClip();
        clipKBLStep3.legacy = true;
        clipKBLStep3.SetCurve("", typeof(Transform), "localRotation.x", curvKBL0);
        clipKBLStep3.SetCurve("", typeof(Transform), "localRotation.y", curvKBL1);
        clipKBLStep3.SetCurve("", typeof(Transform), "localRotation.z", curvKBL2);
        clipKBLStep3.SetCurve("", typeof(Transform), "localRotation.w", curvKBL3);

        // The three beater states line up one for one with the left pedal's states.
        kbLAnim.AddClip(clipKBLStep1, "step1");
        kbLAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;		

        kbLAnim.AddClip(clipKBLStep2, "step2");
        kbLAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;

        kbLAnim.AddClip(clipKBLStep3, "step3");
        kbLAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;
    }

    /// <summary>
    /// Full-tempo (1.5 s) audio for the three steps. Each block selects a buffer through
    /// SSref.PCMAll and then composites a fixed set of hits. The calls in a block must come after
    /// its assignment, because they run with whichever buffer is current at the time.
    /// </summary>
    void Full()
    {
        //----------------------------------------------------------------frame 1--------------------------

        // Full 1

        SSref.PCMAll = SSref.PCMBufferStepOneF;

        // Plain CompositeSampleOntoTrack hits at level 1 fall on the same times as the kick
        // overlay pulses in clipStep1.
        SSref.CompositeSampleOntoTrack(0f, 1f);
        SSref.CompositeSampleOntoTrack(0.562f, 1f);
        SSref.CompositeSampleOntoTrack(0.75f, 1f);
        SSref.CompositeSampleOntoTrack(0.937f, 1f);

        SSref.CompositeSampleOntoTrack(1.218f, 1f);

        // Track A hits at 0.281 and 1.125 match the snare overlay and the left-stick strikes.
        SSref.CompositeSampleOntoTrackA(0.281f, 1f);
        SSref.CompositeSampleOntoTrackA(1.125f, 1f);

        // Track B hits every 0.375 s at level 0.7 match the hihat overlay and the right-stick
        // strikes.
        SSref.CompositeSampleOntoTrackB(0f, 0.7f);
        SSref.CompositeSampleOntoTrackB(0.375f, 0.7f);
        SSref.CompositeSampleOntoTrackB(0.75f, 0.7f);
        SSref.CompositeSampleOntoTrackB(1.125f, 0.7f);


        //----------------------------------------------------------------frame 2--------------------------
        // Full 2        

        SSref.PCMAll = SSref.PCMBufferStepTwoF;

        // The second block repeats the first and adds one hit.
        SSref.CompositeSampleOntoTrack(0f, 1f);
        SSref.CompositeSampleOntoTrack(0.562f, 1f);

        // The extra 0.6-level hit drawn by clipStep2 and the left pedal's step2 clip.
        SSref.CompositeSampleOntoTrack(0.656f, 0.6f);

        SSref.CompositeSampleOntoTrack(0.75f, 1f);
        SSref.CompositeSampleOntoTrack(0.937f, 1f);

        SSref.CompositeSampleOntoTrack(1.218f, 1f);

        SSref.CompositeSampleOntoTrackA(0.281f, 1f);
        SSref.CompositeSampleOntoTrackA(1.125f, 1f);

        SSref.CompositeSampleOntoTrackB(0f, 0.7f);
        SSref.CompositeSampleOntoTrackB(0.375f, 0.7f);
        SSref.CompositeSampleOntoTrackB(0.75f, 0.7f);
        SSref.CompositeSampleOntoTrackB(1.125f, 0.7f);


        //----------------------------------------------------------------frame 3--------------------------
        // Full 3


        SSref.PCMAll = SSref.PCMBufferStepThreeF;

        // The third block has both extra hits.
        SSref.CompositeSampleOntoTrack(0f, 1f);
        SSref.CompositeSampleOntoTrack(0.562f, 1f);

        SSref.CompositeSampleOntoTrack(0.656f, 0.6f);

        SSref.CompositeSampleOntoTrack(0.75f, 1f);
        SSref.CompositeSampleOntoTrack(0.937f, 1f);

        // The second extra hit, drawn by clipStep3 and the left pedal's step3 clip.
        SSref.CompositeSampleOntoTrack(1.031f, 0.6f);

        SSref.CompositeSampleOntoTrack(1.218f, 1f);

        SSref.CompositeSampleOntoTrackA(0.281f, 1f);
        SSref.CompositeSampleOntoTrackA(1.125f, 1f);

        SSref.CompositeSampleOntoTrackB(0f, 0.7f);
        SSref.CompositeSampleOntoTrackB(0.375f, 0.7f);
        SSref.CompositeSampleOntoTrackB(0.75f, 0.7f);
        SSref.CompositeSampleOntoTrackB(1.125f, 0.7f);

    }

    /// <summary>
    /// Same pattern as Full, with every time stretched by 4/3 to fit the 2.0 s length. Example:
    /// 0.562 × 4/3 ≈ 0.75, 0.75 × 4/3 = 1.0, 0.937 × 4/3 ≈ 1.25.
    /// </summary>
    void Third()
    {
        //----------------------------------------------------------------frame 1--------------------------
        // Thirds 1    
        SSref.PCMAll = SSref.PCMBufferStepOneT;

        // Track2 calls mirror Full's plain track. These times are 0, 0.75, 1.0, 1.25 and, below,
        // 1.625.
        SSref.CompositeSampleOntoTrack2(0f, 1f);
        SSref.CompositeSampleOntoTrack2(0.75f, 1f);
        SSref.CompositeSampleOntoTrack2(1.0f, 1f);
        SSref.CompositeSampleOntoTrack2(1.25f, 1f);

        // 1.218 × 4/3 ≈ 1.624, rounded to 1.625.
        SSref.CompositeSampleOntoTrack2(1.625f, 1f);

        // 0.281 × 4/3 ≈ 0.375 and 1.125 × 4/3 = 1.5.
        SSref.CompositeSampleOntoTrack2A(0.375f, 1f);
        SSref.CompositeSampleOntoTrack2A(1.5f, 1f);

        // Track B every 0.375 × 4/3 = 0.5 s.
        SSref.CompositeSampleOntoTrack2B(0f, 0.7f);
        SSref.CompositeSampleOntoTrack2B(0.5f, 0.7f);
        SSref.CompositeSampleOntoTrack2B(1f, 0.7f);
        SSref.CompositeSampleOntoTrack2B(1.5f, 0.7f);


        //----------------------------------------------------------------frame 2--------------------------
        // Thirds 2


        SSref.PCMAll = SSref.PCMBufferStepTwoT;

        SSref.CompositeSampleOntoTrack2(0f, 1f);
        SSref.CompositeSampleOntoTrack2(0.75f, 1f);

        // 0.656 × 4/3 ≈ 0.875, the step2 extra hit.
        SSref.CompositeSampleOntoTrack2(0.875f, 0.6f);

        SSref.CompositeSampleOntoTrack2(1f, 1f);
        SSref.CompositeSampleOntoTrack2(1.25f, 1f);

        SSref.CompositeSampleOntoTrack2(1.625f, 1f);

        SSref.CompositeSampleOntoTrack2A(0.375f, 1f);
        SSref.CompositeSampleOntoTrack2A(1.5f, 1f);

        SSref.CompositeSampleOntoTrack2B(0f, 0.7f);
        SSref.CompositeSampleOntoTrack2B(0.5f, 0.7f);
        SSref.CompositeSampleOntoTrack2B(1f, 0.7f);
        SSref.CompositeSampleOntoTrack2B(1.5f, 0.7f);


        //----------------------------------------------------------------frame 3--------------------------
        // Thirds 3

        SSref.PCMAll = SSref.PCMBufferStepThreeT;

        SSref.CompositeSampleOntoTrack2(0f, 1f);
        SSref.CompositeSampleOntoTrack2(0.75f, 1f);

        SSref.CompositeSampleOntoTrack2(0.875f, 0.6f);

        SSref.CompositeSampleOntoTrack2(1f, 1f);
        SSref.CompositeSampleOntoTrack2(1.25f, 1f);

        // 1.031 × 4/3 ≈ 1.375, the step3 extra hit.
        SSref.CompositeSampleOntoTrack2(1.375f, 0.6f);

        SSref.CompositeSampleOntoTrack2(1.625f, 1f);

        SSref.CompositeSampleOntoTrack2A(0.375f, 1f);
        SSref.CompositeSampleOntoTrack2A(1.5f, 1f);

        SSref.CompositeSampleOntoTrack2B(0f, 0.7f);
        SSref.CompositeSampleOntoTrack2B(0.5f, 0.7f);
        SSref.CompositeSampleOntoTrack2B(1f, 0.7f);
        SSref.CompositeSampleOntoTrack2B(1.5f, 0.7f);

    }

    /// <summary>
    /// Same pattern as Full with every time doubled to fit the 3.0 s length. Start calls this
    /// before Third, and this method schedules Assign.
    /// </summary>
    void Half()
    {
        //----------------------------------------------------------------frame 1--------------------------
        // Half 1
        SSref.PCMAll = SSref.PCMBufferStepOneH;

        // Doubled full times: 0.562 → 1.125, 0.75 → 1.5, 0.937 → 1.875, 1.218 → 2.437.
        SSref.CompositeSampleOntoTrack3(0f, 1f);
        SSref.CompositeSampleOntoTrack3(1.125f, 1f);
        SSref.CompositeSampleOntoTrack3(1.5f, 1f);
        SSref.CompositeSampleOntoTrack3(1.875f, 1f);
        SSref.CompositeSampleOntoTrack3(2.437f, 1f);

        // 0.281 × 2 ≈ 0.562 and 1.125 × 2 = 2.25.
        SSref.CompositeSampleOntoTrack3A(0.562f, 1f);
        SSref.CompositeSampleOntoTrack3A(2.25f, 1f);

        // Track B every 0.375 × 2 = 0.75 s.
        SSref.CompositeSampleOntoTrack3B(0f, 0.7f);
        SSref.CompositeSampleOntoTrack3B(0.75f, 0.7f);
        SSref.CompositeSampleOntoTrack3B(1.5f, 0.7f);
        SSref.CompositeSampleOntoTrack3B(2.25f, 0.7f);


        //----------------------------------------------------------------frame 2--------------------------
        // Half 2

        SSref.PCMAll = SSref.PCMBufferStepTwoH;

        SSref.CompositeSampleOntoTrack3(0f, 1f);
        SSref.CompositeSampleOntoTrack3(1.125f, 1f);

        // 0.656 × 2 = 1.312, the step2 extra hit.
        SSref.CompositeSampleOntoTrack3(1.312f, 0.6f);

        SSref.CompositeSampleOntoTrack3(1.5f, 1f);
        SSref.CompositeSampleOntoTrack3(1.875f, 1f);
        SSref.CompositeSampleOntoTrack3(2.437f, 1f);

        SSref.CompositeSampleOntoTrack3A(0.562f, 1f);
        SSref.CompositeSampleOntoTrack3A(2.25f, 1f);

        SSref.CompositeSampleOntoTrack3B(0f, 0.7f);
        SSref.CompositeSampleOntoTrack3B(0.75f, 0.7f);
        SSref.CompositeSampleOntoTrack3B(1.5f, 0.7f);
        SSref.CompositeSampleOntoTrack3B(2.25f, 0.7f);


        //----------------------------------------------------------------frame 3--------------------------
        // Half 3


        SSref.PCMAll = SSref.PCMBufferStepThreeH;

        SSref.CompositeSampleOntoTrack3(0f, 1f);
        SSref.CompositeSampleOntoTrack3(1.125f, 1f);

        SSref.CompositeSampleOntoTrack3(1.312f, 0.6f);

        SSref.CompositeSampleOntoTrack3(1.5f, 1f);
        SSref.CompositeSampleOntoTrack3(1.875f, 1f);

        // 1.031 × 2 = 2.062, the step3 extra hit.
        SSref.CompositeSampleOntoTrack3(2.062f, 0.6f);

        SSref.CompositeSampleOntoTrack3(2.437f, 1f);

        SSref.CompositeSampleOntoTrack3A(0.562f, 1f);
        SSref.CompositeSampleOntoTrack3A(2.25f, 1f);

        SSref.CompositeSampleOntoTrack3B(0f, 0.7f);
        SSref.CompositeSampleOntoTrack3B(0.75f, 0.7f);
        SSref.CompositeSampleOntoTrack3B(1.5f, 0.7f);
        SSref.CompositeSampleOntoTrack3B(2.25f, 0.7f);


        // Invoke needs the method name as a string; renaming Assign without changing this string
        // stops the call. The 0.05 s delay puts the call after Start has returned, so all nine
        // buffers are composited before SSref.Assign(1) runs.
        Invoke("Assign", 0.05f);


    }

    /// <summary>
    /// Runs once, by name, from the Invoke in Half.
    /// </summary>
    void Assign()
    {
        SSref.Assign(1);
    }


}
