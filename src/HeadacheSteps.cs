/*
 * Sets up one rhythmic pattern in three steps and three tempos, as audio buffers and as code-built
 * animation. Awake writes track lengths of 1.5, 2 and 3 seconds, wait times, starting poses and
 * part flags into SSref and into static fields of other classes. Start then composites hits into
 * nine PCM buffers through SSref and builds legacy Animation clips for the kick, snare and hihat
 * quads, both sticks and both kick pedals and beaters. Every animated part gets clips named step1,
 * step2 and step3 that loop every 1.5 seconds, and their hit times follow the offsets that Full
 * composites; Third and Half place the same hits scaled by 4/3 and by 2 to fill 2 and 3 seconds.
 * Unity runs Awake before Start, so the durations are in place before compositing, and
 * SSref.Assign(1) runs 0.05 seconds after Half schedules it, once all three compositing methods
 * have returned.
 */
using UnityEngine;

public class HeadacheSteps : BaseFillsNew
{
    /// <summary>
    /// The three wait values equal the three track durations below pair by pair (1.5, 2 and 3
    /// seconds); Awake copies them into AnimationControl, and 1.5 is also the length of every clip
    /// that Start builds.
    /// </summary>
    private float fullWait = 1.5f;
    private float thirdWait = 2f;
    private float halfWait = 3f;
    /// <summary>
    /// These three lengths go to the F, T and H duration slots on SSref. Third's hits are Full's
    /// times multiplied by 2 / 1.5 = 4/3, and Half's are Full's times multiplied by 3 / 1.5 = 2, so
    /// each pattern fits the length it is given.
    /// </summary>
    private float trackDuration = 1.5f;
    private float trackDuration2 = 2f;
    private float trackDuration3 = 3f;
    
    /// <summary>
    /// Writes shared static state and SSref state that Start and other scripts read. Unity calls
    /// Awake before Start on the same component, so everything set here is in place before Full,
    /// Half and Third composite.
    /// </summary>
    void Awake()
    {
        // All four F slots get 1.5 seconds, all four T slots 2 seconds and all four H slots 3
        // seconds. Half's last hit at 2.75 seconds and Third's last hit at 1.833 seconds both fall
        // inside their 3 and 2 second slots.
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
        // Runs only after all twelve duration slots above have been written, so it reads the
        // values this class chose and not earlier ones.
        SSref.TrackDurAssign(1);

        // Sets the static flag on each of the kick, snare, hihat, both stick and both side-kick
        // scripts to true, because this pattern animates all seven of those parts.
        KickAnim.isKick = true;
        SnareAnim.isSnare = true;
        HihatAnim.isHihat = true;
        RightStickAnimationScript.isRstickUsed = true;
        LeftStickAnimationScript.isLstickUsed = true;
        KickThreeDAnimL.isKickL = true;
        KickThreeDAnimR.isKickR = true;
        
        // The three waits go to AnimationControl in the same order as the F, T and H durations:
        // full 1.5, third 2, half 3 seconds.
        AnimationControl.stepMax = 4;
        AnimationControl.fullWaitS = fullWait;
        AnimationControl.thirdWaitS = thirdWait;
        AnimationControl.halfWaitS = halfWait;
        
        // Set is not declared in this class. It runs before the pose fields below are copied out,
        // so the static starting poses take whatever values those fields hold once it returns.
        Set();



        // The left stick starts at srl, which is also the first and last key of the left stick
        // clip built in Start. The right stick starts at hrur, which is the raised key in its
        // clip.
        LeftStickAnimationScript.LSstartingPos = spl;
        LeftStickAnimationScript.LSstartingRot = srl;
        RightStickAnimationScript.RSstartingPos = hpr;
        RightStickAnimationScript.RSstartingRot = hrur;

        // The four up poses go to ManagerN. The left pedal and beater clips begin and end on these
        // same up poses, while the right clips begin and end on the down poses RPD and RBD.
        ManagerN.kpLStartRot = LPU;
        ManagerN.kbLStartRot = LBU;
        ManagerN.kpRStartRot = RPU;
        ManagerN.kbRStartRot = RBU;





        // Caches the nine Animation components that Start fills with clips; Start reads each one
        // again before adding clips to it.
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
    
    // Use this for initialization
        void Start()
    {
        // All three calls composite synchronously. Half ends by scheduling Assign through Invoke,
        // and Invoke never calls back within this frame, so Third and all of the clip building
        // below finish before SSref.Assign runs.
        Full();
        Half();
        Third();
        
        //objects needing animation clips created in code:  Kick, Snare, Hihat, LeftStick, RightStick


        kAnim = kickColorChange.gameObject.GetComponent<Animation>();
        //colored quad scale and recolor

        AnimationCurve kCurveAlpha1 = new AnimationCurve();
        // Each of the three steps gets its own alpha curve and its own scale curve for the kick
        // quad, because each step adds more hits than the one before it.
        AnimationCurve kCurveAlpha2 = new AnimationCurve();
        AnimationCurve kCurveAlpha3 = new AnimationCurve();
        AnimationCurve kCurveScale1 = new AnimationCurve();
        AnimationCurve kCurveScale2 = new AnimationCurve();
        AnimationCurve kCurveScale3 = new AnimationCurve();

        //step1
        kCurveAlpha1.AddKey(0f, 1f);
        // Each hit is a pulse: full alpha at the hit, held for 0.02 seconds, faded to 0 by 0.04,
        // then ramped back up over the 0.02 seconds before the next hit (0.105 to 0.125). The
        // step1 hits sit at 0, 0.125, 0.25, 0.75, 0.875 and 1.0, the same offsets as the first
        // block of main-track calls in Full.
        kCurveAlpha1.AddKey(0.02f, 1f);
        kCurveAlpha1.AddKey(0.04f, 0f);
        kCurveAlpha1.AddKey(0.105f, 0f);
        kCurveAlpha1.AddKey(0.125f, 1f);
        kCurveAlpha1.AddKey(0.145f, 1f);
        kCurveAlpha1.AddKey(0.165f, 0f);
        kCurveAlpha1.AddKey(0.23f, 0f);
        kCurveAlpha1.AddKey(0.25f, 1f);
        kCurveAlpha1.AddKey(0.27f, 1f);
        kCurveAlpha1.AddKey(0.29f, 0f);
        kCurveAlpha1.AddKey(0.73f, 0f);
        kCurveAlpha1.AddKey(0.75f, 1f);
        kCurveAlpha1.AddKey(0.77f, 1f);
        kCurveAlpha1.AddKey(0.79f, 0f);
        kCurveAlpha1.AddKey(0.855f, 0f);
        kCurveAlpha1.AddKey(0.875f, 1f);
        kCurveAlpha1.AddKey(0.895f, 1f);
        kCurveAlpha1.AddKey(0.915f, 0f);
        kCurveAlpha1.AddKey(0.98f, 0f);
        kCurveAlpha1.AddKey(1f, 1f);
        kCurveAlpha1.AddKey(1.02f, 1f);
        kCurveAlpha1.AddKey(1.04f, 0f);
        // The final key at 1.5 matches the clip length, so the loop wraps straight into the pulse
        // at 0.
        kCurveAlpha1.AddKey(1.5f, 0f);

        //step2
        kCurveAlpha2.AddKey(0f, 1f);
        // Step2 adds pulses at 0.375 and 1.125 to the step1 pattern, the two offsets that Full's
        // second block adds to the main track.
        kCurveAlpha2.AddKey(0.02f, 1f);
        kCurveAlpha2.AddKey(0.04f, 0f);
        kCurveAlpha2.AddKey(0.105f, 0f);
        kCurveAlpha2.AddKey(0.125f, 1f);
        kCurveAlpha2.AddKey(0.145f, 1f);
        kCurveAlpha2.AddKey(0.165f, 0f);
        kCurveAlpha2.AddKey(0.23f, 0f);
        kCurveAlpha2.AddKey(0.25f, 1f);
        kCurveAlpha2.AddKey(0.27f, 1f);
        kCurveAlpha2.AddKey(0.29f, 0f);
        kCurveAlpha2.AddKey(0.355f, 0f);
        kCurveAlpha2.AddKey(0.375f, 1f);
        kCurveAlpha2.AddKey(0.395f, 1f);
        kCurveAlpha2.AddKey(0.415f, 0f);
        kCurveAlpha2.AddKey(0.73f, 0f);
        kCurveAlpha2.AddKey(0.75f, 1f);
        kCurveAlpha2.AddKey(0.77f, 1f);
        kCurveAlpha2.AddKey(0.79f, 0f);
        kCurveAlpha2.AddKey(0.855f, 0f);
        kCurveAlpha2.AddKey(0.875f, 1f);
        kCurveAlpha2.AddKey(0.895f, 1f);
        kCurveAlpha2.AddKey(0.915f, 0f);
        kCurveAlpha2.AddKey(0.98f, 0f);
        kCurveAlpha2.AddKey(1f, 1f);
        kCurveAlpha2.AddKey(1.02f, 1f);
        kCurveAlpha2.AddKey(1.04f, 0f);
        kCurveAlpha2.AddKey(1.105f, 0f);
        kCurveAlpha2.AddKey(1.125f, 1f);
        kCurveAlpha2.AddKey(1.145f, 1f);
        kCurveAlpha2.AddKey(1.165f, 0f);
        kCurveAlpha2.AddKey(1.5f, 0f);

        //step3
        kCurveAlpha3.AddKey(0f, 1f);
        // Step3 keeps the step2 pulses and adds 1.25 and 1.375, matching the two extra main-track
        // offsets in Full's third block.
        kCurveAlpha3.AddKey(0.02f, 1f);
        kCurveAlpha3.AddKey(0.04f, 0f);
        kCurveAlpha3.AddKey(0.105f, 0f);
        kCurveAlpha3.AddKey(0.125f, 1f);
        kCurveAlpha3.AddKey(0.145f, 1f);
        kCurveAlpha3.AddKey(0.165f, 0f);
        kCurveAlpha3.AddKey(0.23f, 0f);
        kCurveAlpha3.AddKey(0.25f, 1f);
        kCurveAlpha3.AddKey(0.27f, 1f);
        kCurveAlpha3.AddKey(0.29f, 0f);
        kCurveAlpha3.AddKey(0.355f, 0f);
        kCurveAlpha3.AddKey(0.375f, 1f);
        kCurveAlpha3.AddKey(0.395f, 1f);
        kCurveAlpha3.AddKey(0.415f, 0f);
        kCurveAlpha3.AddKey(0.73f, 0f);
        kCurveAlpha3.AddKey(0.75f, 1f);
        kCurveAlpha3.AddKey(0.77f, 1f);
        kCurveAlpha3.AddKey(0.79f, 0f);
        kCurveAlpha3.AddKey(0.855f, 0f);
        kCurveAlpha3.AddKey(0.875f, 1f);
        kCurveAlpha3.AddKey(0.895f, 1f);
        kCurveAlpha3.AddKey(0.915f, 0f);
        kCurveAlpha3.AddKey(0.98f, 0f);
        kCurveAlpha3.AddKey(1f, 1f);
        kCurveAlpha3.AddKey(1.02f, 1f);
        kCurveAlpha3.AddKey(1.04f, 0f);
        kCurveAlpha3.AddKey(1.105f, 0f);
        kCurveAlpha3.AddKey(1.125f, 1f);
        kCurveAlpha3.AddKey(1.145f, 1f);
        kCurveAlpha3.AddKey(1.165f, 0f);
        kCurveAlpha3.AddKey(1.23f, 0f);
        kCurveAlpha3.AddKey(1.25f, 1f);
        kCurveAlpha3.AddKey(1.27f, 1f);
        kCurveAlpha3.AddKey(1.29f, 0f);
        kCurveAlpha3.AddKey(1.355f, 0f);
        kCurveAlpha3.AddKey(1.375f, 1f);
        kCurveAlpha3.AddKey(1.395f, 1f);
        kCurveAlpha3.AddKey(1.415f, 0f);
        kCurveAlpha3.AddKey(1.5f, 0f);

        //step1
        kCurveScale1.AddKey(0f, 0.03f);
        // Scale follows the alpha pulses with a peak of 0.03, except the pulse at 0.25: it holds
        // full size until 0.45 and shrinks to 0 only by 0.65.
        kCurveScale1.AddKey(0.02f, 0.03f);
        kCurveScale1.AddKey(0.04f, 0f);
        kCurveScale1.AddKey(0.105f, 0f);
        kCurveScale1.AddKey(0.125f, 0.03f);
        kCurveScale1.AddKey(0.145f, 0.03f);
        kCurveScale1.AddKey(0.165f, 0f);
        kCurveScale1.AddKey(0.23f, 0f);
        kCurveScale1.AddKey(0.25f, 0.03f);
        kCurveScale1.AddKey(0.45f, 0.03f);
        kCurveScale1.AddKey(0.65f, 0f);
        kCurveScale1.AddKey(0.73f, 0f);
        kCurveScale1.AddKey(0.75f, 0.03f);
        kCurveScale1.AddKey(0.77f, 0.03f);
        kCurveScale1.AddKey(0.79f, 0f);
        kCurveScale1.AddKey(0.855f, 0f);
        kCurveScale1.AddKey(0.875f, 0.03f);
        kCurveScale1.AddKey(0.895f, 0.03f);
        kCurveScale1.AddKey(0.915f, 0f);
        kCurveScale1.AddKey(0.98f, 0f);
        kCurveScale1.AddKey(1f, 0.03f);
        kCurveScale1.AddKey(1.02f, 0.03f);
        kCurveScale1.AddKey(1.04f, 0f);
        kCurveScale1.AddKey(1.5f, 0f);

        //step2
        kCurveScale2.AddKey(0f, 0.03f);
        // AnimationCurve.AddKey places each key by its time, not by call order, so the keys from
        // 0.355 to 0.415 land between the 0.25 and 0.45 keys even though they are added after the
        // 0.65 key.
        kCurveScale2.AddKey(0.02f, 0.03f);
        kCurveScale2.AddKey(0.04f, 0f);
        kCurveScale2.AddKey(0.105f, 0f);
        kCurveScale2.AddKey(0.125f, 0.03f);
        kCurveScale2.AddKey(0.145f, 0.03f);
        kCurveScale2.AddKey(0.165f, 0f);
        kCurveScale2.AddKey(0.23f, 0f);
        kCurveScale2.AddKey(0.25f, 0.03f);
        kCurveScale2.AddKey(0.45f, 0.03f);
        kCurveScale2.AddKey(0.65f, 0f);
        kCurveScale2.AddKey(0.355f, 0f);
        kCurveScale2.AddKey(0.375f, 0.03f);
        kCurveScale2.AddKey(0.395f, 0.03f);
        kCurveScale2.AddKey(0.415f, 0f);
        kCurveScale2.AddKey(0.73f, 0f);
        kCurveScale2.AddKey(0.75f, 0.03f);
        kCurveScale2.AddKey(0.77f, 0.03f);
        kCurveScale2.AddKey(0.79f, 0f);
        kCurveScale2.AddKey(0.855f, 0f);
        kCurveScale2.AddKey(0.875f, 0.03f);
        kCurveScale2.AddKey(0.895f, 0.03f);
        kCurveScale2.AddKey(0.915f, 0f);
        kCurveScale2.AddKey(0.98f, 0f);
        kCurveScale2.AddKey(1f, 0.03f);
        kCurveScale2.AddKey(1.02f, 0.03f);
        kCurveScale2.AddKey(1.04f, 0f);
        kCurveScale2.AddKey(1.105f, 0f);
        kCurveScale2.AddKey(1.125f, 0.03f);
        kCurveScale2.AddKey(1.145f, 0.03f);
        kCurveScale2.AddKey(1.165f, 0f);
        kCurveScale2.AddKey(1.5f, 0f);

        //step3
        kCurveScale3.AddKey(0f, 0.03f);
        // Step3 scale repeats the step2 keys and adds the same 1.25 and 1.375 pulses as the step3
        // alpha curve.
        kCurveScale3.AddKey(0.02f, 0.03f);
        kCurveScale3.AddKey(0.04f, 0f);
        kCurveScale3.AddKey(0.105f, 0f);
        kCurveScale3.AddKey(0.125f, 0.03f);
        kCurveScale3.AddKey(0.145f, 0.03f);
        kCurveScale3.AddKey(0.165f, 0f);
        kCurveScale3.AddKey(0.23f, 0f);
        kCurveScale3.AddKey(0.25f, 0.03f);
        kCurveScale3.AddKey(0.45f, 0.03f);
        kCurveScale3.AddKey(0.65f, 0f);
        kCurveScale3.AddKey(0.355f, 0f);
        kCurveScale3.AddKey(0.375f, 0.03f);
        kCurveScale3.AddKey(0.395f, 0.03f);
        kCurveScale3.AddKey(0.415f, 0f);
        kCurveScale3.AddKey(0.73f, 0f);
        kCurveScale3.AddKey(0.75f, 0.03f);
        kCurveScale3.AddKey(0.77f, 0.03f);
        kCurveScale3.AddKey(0.79f, 0f);
        kCurveScale3.AddKey(0.855f, 0f);
        kCurveScale3.AddKey(0.875f, 0.03f);
        kCurveScale3.AddKey(0.895f, 0.03f);
        kCurveScale3.AddKey(0.915f, 0f);
        kCurveScale3.AddKey(0.98f, 0f);
        kCurveScale3.AddKey(1f, 0.03f);
        kCurveScale3.AddKey(1.02f, 0.03f);
        kCurveScale3.AddKey(1.04f, 0f);
        kCurveScale3.AddKey(1.105f, 0f);
        kCurveScale3.AddKey(1.125f, 0.03f);
        kCurveScale3.AddKey(1.145f, 0.03f);
        kCurveScale3.AddKey(1.165f, 0f);
        kCurveScale3.AddKey(1.23f, 0f);
        kCurveScale3.AddKey(1.25f, 0.03f);
        kCurveScale3.AddKey(1.27f, 0.03f);
        kCurveScale3.AddKey(1.29f, 0f);
        kCurveScale3.AddKey(1.355f, 0f);
        kCurveScale3.AddKey(1.375f, 0.03f);
        kCurveScale3.AddKey(1.395f, 0.03f);
        kCurveScale3.AddKey(1.415f, 0f);
        kCurveScale3.AddKey(1.5f, 0f);

        // Each clip is marked legacy so that the legacy Animation component can play it. The empty
        // path binds the curves to the object that carries the Animation. One curve drives both
        // localScale.x and localScale.y, so the quad always scales evenly in x and y.
        clipStep1 = new AnimationClip();
        clipStep1.legacy = true;
        clipStep1.SetCurve("", typeof(GUITexture), "m_Color.a", kCurveAlpha1);
        clipStep1.SetCurve("", typeof(Transform), "localScale.x", kCurveScale1);
        clipStep1.SetCurve("", typeof(Transform), "localScale.y", kCurveScale1);
        
        clipStep2 = new AnimationClip();
        clipStep2.legacy = true;
        clipStep2.SetCurve("", typeof(GUITexture), "m_Color.a", kCurveAlpha2);
        clipStep2.SetCurve("", typeof(Transform), "localScale.x", kCurveScale2);
        clipStep2.SetCurve("", typeof(Transform), "localScale.y", kCurveScale2);
        
        clipStep3 = new AnimationClip();
        clipStep3.legacy = true;
        clipStep3.SetCurve("", typeof(GUITexture), "m_Color.a", kCurveAlpha3);
        clipStep3.SetCurve("", typeof(Transform), "localScale.x", kCurveScale3);
        clipStep3.SetCurve("", typeof(Transform), "localScale.y", kCurveScale3);
        






        // All nine Animation components set up in Start get the same three state names, so a
        // single name picks the matching clip on every part. Loop wrap mode repeats each clip
        // every 1.5 seconds until another state is played.
        kAnim.AddClip(clipStep1, "step1");
        // GetComponent here returns the same Animation already held in kAnim, so the wrap mode is
        // set on the state that AddClip just created.
        kickColorChange.gameObject.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
        kAnim.AddClip(clipStep2, "step2");
        kickColorChange.gameObject.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
        kAnim.AddClip(clipStep3, "step3");
        kickColorChange.gameObject.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;

        // The snare quad uses one pair of curves for all three steps, because Full's quicker
        // main-track calls at 0.375 and 1.125 are the same in every block.
        sAnim = snareColorChange.gameObject.GetComponent<Animation>();
        //colored quad scale and recolor

        AnimationCurve sCurveAlpha = new AnimationCurve();
        AnimationCurve sCurveScale = new AnimationCurve();
        
        //animation buildup
        //step1

        sCurveAlpha.AddKey(0f, 0f);
        // The alpha is 0 until 0.355, ramps to 1 by the hit at 0.375, holds for 0.05 and fades
        // over 0.05, which is a longer pulse than the kick's. The same shape repeats at 1.125.
        sCurveAlpha.AddKey(0.355f, 0f);
        sCurveAlpha.AddKey(0.375f, 1f);
        sCurveAlpha.AddKey(0.425f, 1f);
        sCurveAlpha.AddKey(0.475f, 0f);
        
        sCurveAlpha.AddKey(1.105f, 0f);
        sCurveAlpha.AddKey(1.125f, 1f);
        sCurveAlpha.AddKey(1.175f, 1f);
        sCurveAlpha.AddKey(1.225f, 0f);

        // The key at 1.5 holds alpha at 0 through the end of the clip, so the loop restarts dark.
        sCurveAlpha.AddKey(1.5f, 0f);


        //step1
        sCurveScale.AddKey(0f, 0f);
        // The scale peaks at 0.04 at the same times the alpha peaks, so the quad grows and shows
        // together.
        sCurveScale.AddKey(0.355f, 0f);
        sCurveScale.AddKey(0.375f, 0.04f);
        sCurveScale.AddKey(0.425f, 0.04f);
        sCurveScale.AddKey(0.475f, 0f);

        sCurveScale.AddKey(1.105f, 0f);
        sCurveScale.AddKey(1.125f, 0.04f);
        sCurveScale.AddKey(1.175f, 0.04f);
        sCurveScale.AddKey(1.225f, 0f);

        sCurveScale.AddKey(1.5f, 0f);

        // A single clip object is registered under all three names, so the snare looks the same in
        // every step.
        clip1Step1 = new AnimationClip();
        clip1Step1.legacy = true;
        clip1Step1.SetCurve("", typeof(GUITexture), "m_Color.a", sCurveAlpha);
        clip1Step1.SetCurve("", typeof(Transform), "localScale.x", sCurveScale);
        clip1Step1.SetCurve("", typeof(Transform), "localScale.y", sCurveScale);
        sAnim.AddClip(clip1Step1, "step1");
        snareColorChange.gameObject.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
        sAnim.AddClip(clip1Step1, "step2");
        snareColorChange.gameObject.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
        sAnim.AddClip(clip1Step1, "step3");
        snareColorChange.gameObject.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;


        // The hihat quad likewise shares one clip across all three steps, matching Full's TrackB
        // calls, which are the same in every block.
        hAnim = hihatColorChange.gameObject.GetComponent<Animation>();
        //colored quad scale and recolor

        AnimationCurve hCurveAlpha = new AnimationCurve();
        AnimationCurve hCurveScale = new AnimationCurve();

        //animation buildup
        //step1
        hCurveAlpha.AddKey(0f, 1f);
        // Pulses sit at 0, 0.375, 0.75 and 1.125, one every 0.375 seconds, which are the hihat
        // offsets in Full. The first pulse starts at full alpha at time 0, so there is no ramp-in
        // before it.
        hCurveAlpha.AddKey(0.05f, 1f);
        hCurveAlpha.AddKey(0.1f, 0f);

        hCurveAlpha.AddKey(0.355f, 0f);
        hCurveAlpha.AddKey(0.375f, 1f);
        hCurveAlpha.AddKey(0.425f, 1f);
        hCurveAlpha.AddKey(0.475f, 0f);

        hCurveAlpha.AddKey(0.73f, 0f);
        hCurveAlpha.AddKey(0.75f, 1f);
        hCurveAlpha.AddKey(0.8f, 1f);
        hCurveAlpha.AddKey(0.85f, 0f);


        hCurveAlpha.AddKey(1.105f, 0f);
        hCurveAlpha.AddKey(1.125f, 1f);
        hCurveAlpha.AddKey(1.175f, 1f);
        hCurveAlpha.AddKey(1.225f, 0f);

        hCurveAlpha.AddKey(1.5f, 0f);


        //step1
        hCurveScale.AddKey(0f, 0.04f);
        // The scale peaks at 0.04 at the four hihat hits, following the alpha keys above.
        hCurveScale.AddKey(0.05f, 0.04f);
        hCurveScale.AddKey(0.1f, 0f);


        hCurveScale.AddKey(0.355f, 0f);
        hCurveScale.AddKey(0.375f, 0.04f);
        hCurveScale.AddKey(0.425f, 0.04f);
        hCurveScale.AddKey(0.475f, 0f);

        hCurveScale.AddKey(0.73f, 0f);
        hCurveScale.AddKey(0.75f, 0.04f);
        hCurveScale.AddKey(0.8f, 0.04f);
        hCurveScale.AddKey(0.85f, 0f);


        hCurveScale.AddKey(1.105f, 0f);
        hCurveScale.AddKey(1.125f, 0.04f);
        hCurveScale.AddKey(1.175f, 0.04f);
        hCurveScale.AddKey(1.225f, 0f);

        hCurveScale.AddKey(1.5f, 0f);


        // As with the snare, one clip serves step1, step2 and step3 for the hihat.
        clip2Step1 = new AnimationClip();
        clip2Step1.legacy = true;
        clip2Step1.SetCurve("", typeof(GUITexture), "m_Color.a", hCurveAlpha);
        clip2Step1.SetCurve("", typeof(Transform), "localScale.x", hCurveScale);
        clip2Step1.SetCurve("", typeof(Transform), "localScale.y", hCurveScale);
        hAnim.AddClip(clip2Step1, "step1");
        hihatColorChange.gameObject.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
        hAnim.AddClip(clip2Step1, "step2");
        hihatColorChange.gameObject.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
        hAnim.AddClip(clip2Step1, "step3");
        hihatColorChange.gameObject.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;


        lsAnim = leftStick.gameObject.GetComponent<Animation>();

        

        // One Keyframe array per quaternion component, filled index by index with the same time in
        // all four, so the four curves share key times. The stick rests at srl at 0 and 0.075,
        // reaches srul at 0.275 and srdl at 0.375, then returns to srl at 0.525; the same cycle
        // repeats from 0.825 with srdl at 1.125. The down keys at 0.375 and 1.125 fall on the
        // snare hits.
        ksRotX = new Keyframe[10]; ksRotY = new Keyframe[10]; ksRotZ = new Keyframe[10]; ksRotW = new Keyframe[10];
        ksRotX[0] = new Keyframe(0f, srl.x); ksRotY[0] = new Keyframe(0f, srl.y); ksRotZ[0] = new Keyframe(0f, srl.z); ksRotW[0] = new Keyframe(0f, srl.w);
        ksRotX[1] = new Keyframe(0f + 0.075f, srl.x); ksRotY[1] = new Keyframe(0f + 0.075f, srl.y); ksRotZ[1] = new Keyframe(0f + 0.075f, srl.z); ksRotW[1] = new Keyframe(0f + 0.075f, srl.w);
        ksRotX[2] = new Keyframe(0f + 0.275f, srul.x); ksRotY[2] = new Keyframe(0f + 0.275f, srul.y); ksRotZ[2] = new Keyframe(0f + 0.275f, srul.z); ksRotW[2] = new Keyframe(0f + 0.275f, srul.w);
        ksRotX[3] = new Keyframe(0f + 0.375f, srdl.x); ksRotY[3] = new Keyframe(0f + 0.375f, srdl.y); ksRotZ[3] = new Keyframe(0f + 0.375f, srdl.z); ksRotW[3] = new Keyframe(0f + 0.375f, srdl.w);
        ksRotX[4] = new Keyframe(0f + 0.525f, srl.x); ksRotY[4] = new Keyframe(0f + 0.525f, srl.y); ksRotZ[4] = new Keyframe(0f + 0.525f, srl.z); ksRotW[4] = new Keyframe(0f + 0.525f, srl.w);
        ksRotX[5] = new Keyframe(0f + 0.825f, srl.x); ksRotY[5] = new Keyframe(0f + 0.825f, srl.y); ksRotZ[5] = new Keyframe(0f + 0.825f, srl.z); ksRotW[5] = new Keyframe(0f + 0.825f, srl.w);
        ksRotX[6] = new Keyframe(0f + 1.025f, srul.x); ksRotY[6] = new Keyframe(0f + 1.025f, srul.y); ksRotZ[6] = new Keyframe(0f + 1.025f, srul.z); ksRotW[6] = new Keyframe(0f + 1.025f, srul.w);
        ksRotX[7] = new Keyframe(0f + 1.125f, srdl.x); ksRotY[7] = new Keyframe(0f + 1.125f, srdl.y); ksRotZ[7] = new Keyframe(0f + 1.125f, srdl.z); ksRotW[7] = new Keyframe(0f + 1.125f, srdl.w);
        ksRotX[8] = new Keyframe(0f + 1.275f, srl.x); ksRotY[8] = new Keyframe(0f + 1.275f, srl.y); ksRotZ[8] = new Keyframe(0f + 1.275f, srl.z); ksRotW[8] = new Keyframe(0f + 1.275f, srl.w);
        // The key at 1.5 uses srl, the same pose as the key at 0, so the looping clip joins
        // without a jump.
        ksRotX[9] = new Keyframe(0f + 1.5f, srl.x); ksRotY[9] = new Keyframe(0f + 1.5f, srl.y); ksRotZ[9] = new Keyframe(0f + 1.5f, srl.z); ksRotW[9] = new Keyframe(0f + 1.5f, srl.w);

        // Each array becomes a float curve for one component of localRotation, so the clip sets x,
        // y, z and w separately.
        AnimationCurve animaCurveRotX = new AnimationCurve(ksRotX);
        AnimationCurve animaCurveRotY = new AnimationCurve(ksRotY);
        AnimationCurve animaCurveRotZ = new AnimationCurve(ksRotZ);
        AnimationCurve animaCurveRotW = new AnimationCurve(ksRotW);

        clip4Step1 = new AnimationClip();
        clip4Step1.legacy = true;
        clip4Step1.SetCurve("", typeof(Transform), "localRotation.x", animaCurveRotX);
        clip4Step1.SetCurve("", typeof(Transform), "localRotation.y", animaCurveRotY);
        clip4Step1.SetCurve("", typeof(Transform), "localRotation.z", animaCurveRotZ);
        clip4Step1.SetCurve("", typeof(Transform), "localRotation.w", animaCurveRotW);

        // The left stick, like the snare, plays one clip under all three step names.
        lsAnim.AddClip(clip4Step1, "step1");
        leftStick.gameObject.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
        lsAnim.AddClip(clip4Step1, "step2");
        leftStick.gameObject.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
        lsAnim.AddClip(clip4Step1, "step3");
        leftStick.gameObject.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;



        rsAnim = rightStick.gameObject.GetComponent<Animation>();

        
        // Thirteen keys per component. The stick is at hrdr at 0, 0.375, 0.75 and 1.125, the hihat
        // offsets, moves to hrr 0.075 to 0.125 seconds after each of the first three, and is at
        // hrur before the next down key. The last stretch holds hrur from 1.25 to 1.4 and returns
        // to hrdr at 1.5, the same pose as at 0.
        ksRotX1 = new Keyframe[13]; ksRotY1 = new Keyframe[13]; ksRotZ1 = new Keyframe[13]; ksRotW1 = new Keyframe[13];
        ksRotX1[0] = new Keyframe(0f, hrdr.x); ksRotY1[0] = new Keyframe(0f, hrdr.y); ksRotZ1[0] = new Keyframe(0f, hrdr.z); ksRotW1[0] = new Keyframe(0f, hrdr.w);
        ksRotX1[1] = new Keyframe(0f + 0.075f, hrr.x); ksRotY1[1] = new Keyframe(0f + 0.075f, hrr.y); ksRotZ1[1] = new Keyframe(0f + 0.075f, hrr.z); ksRotW1[1] = new Keyframe(0f + 0.075f, hrr.w);
        ksRotX1[2] = new Keyframe(0f + 0.275f, hrur.x); ksRotY1[2] = new Keyframe(0f + 0.275f, hrur.y); ksRotZ1[2] = new Keyframe(0f + 0.275f, hrur.z); ksRotW1[2] = new Keyframe(0f + 0.275f, hrur.w);
        ksRotX1[3] = new Keyframe(0f + 0.375f, hrdr.x); ksRotY1[3] = new Keyframe(0f + 0.375f, hrdr.y); ksRotZ1[3] = new Keyframe(0f + 0.375f, hrdr.z); ksRotW1[3] = new Keyframe(0f + 0.375f, hrdr.w);
        
        ksRotX1[4] = new Keyframe(0f + 0.5f, hrr.x); ksRotY1[4] = new Keyframe(0f + 0.5f, hrr.y); ksRotZ1[4] = new Keyframe(0f + 0.5f, hrr.z); ksRotW1[4] = new Keyframe(0f + 0.5f, hrr.w);
        ksRotX1[5] = new Keyframe(0f + 0.65f, hrur.x); ksRotY1[5] = new Keyframe(0f + 0.65f, hrur.y); ksRotZ1[5] = new Keyframe(0f + 0.65f, hrur.z); ksRotW1[5] = new Keyframe(0f + 0.65f, hrur.w);
        ksRotX1[6] = new Keyframe(0f + 0.75f, hrdr.x); ksRotY1[6] = new Keyframe(0f + 0.75f, hrdr.y); ksRotZ1[6] = new Keyframe(0f + 0.75f, hrdr.z); ksRotW1[6] = new Keyframe(0f + 0.75f, hrdr.w);
        ksRotX1[7] = new Keyframe(0f + 0.875f, hrr.x); ksRotY1[7] = new Keyframe(0f + 0.875f, hrr.y); ksRotZ1[7] = new Keyframe(0f + 0.875f, hrr.z); ksRotW1[7] = new Keyframe(0f + 0.875f, hrr.w);
        ksRotX1[8] = new Keyframe(0f + 1.025f, hrur.x); ksRotY1[8] = new Keyframe(0f + 1.025f, hrur.y); ksRotZ1[8] = new Keyframe(0f + 1.025f, hrur.z); ksRotW1[8] = new Keyframe(0f + 1.025f, hrur.w);
        ksRotX1[9] = new Keyframe(0f + 1.125f, hrdr.x); ksRotY1[9] = new Keyframe(0f + 1.125f, hrdr.y); ksRotZ1[9] = new Keyframe(0f + 1.125f, hrdr.z); ksRotW1[9] = new Keyframe(0f + 1.125f, hrdr.w);
        ksRotX1[10] = new Keyframe(0f + 1.25f, hrur.x); ksRotY1[10] = new Keyframe(0f + 1.25f, hrur.y); ksRotZ1[10] = new Keyframe(0f + 1.25f, hrur.z); ksRotW1[10] = new Keyframe(0f + 1.25f, hrur.w);
        ksRotX1[11] = new Keyframe(0f + 1.4f, hrur.x); ksRotY1[11] = new Keyframe(0f + 1.4f, hrur.y); ksRotZ1[11] = new Keyframe(0f + 1.4f, hrur.z); ksRotW1[11] = new Keyframe(0f + 1.4f, hrur.w);
        ksRotX1[12] = new Keyframe(0f + 1.5f, hrdr.x); ksRotY1[12] = new Keyframe(0f + 1.5f, hrdr.y); ksRotZ1[12] = new Keyframe(0f + 1.5f, hrdr.z); ksRotW1[12] = new Keyframe(0f + 1.5f, hrdr.w);

        AnimationCurve animaCurveRotX1 = new AnimationCurve(ksRotX1);
        AnimationCurve animaCurveRotY1 = new AnimationCurve(ksRotY1);
        AnimationCurve animaCurveRotZ1 = new AnimationCurve(ksRotZ1);
        AnimationCurve animaCurveRotW1 = new AnimationCurve(ksRotW1);

        clip3Step1 = new AnimationClip();
        clip3Step1.legacy = true;
        clip3Step1.SetCurve("", typeof(Transform), "localRotation.x", animaCurveRotX1);
        clip3Step1.SetCurve("", typeof(Transform), "localRotation.y", animaCurveRotY1);
        clip3Step1.SetCurve("", typeof(Transform), "localRotation.z", animaCurveRotZ1);
        clip3Step1.SetCurve("", typeof(Transform), "localRotation.w", animaCurveRotW1);

        // The right stick also uses one clip for all three steps.
        rsAnim.AddClip(clip3Step1, "step1");
        rightStick.gameObject.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
        rsAnim.AddClip(clip3Step1, "step2");
        rightStick.gameObject.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
        rsAnim.AddClip(clip3Step1, "step3");
        rightStick.gameObject.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;

        
        
        
        
        
        // These times drive the right pedal and beater. Each hit is a down pose at a beat; the up
        // pose comes 0.07 seconds later and is held until 0.05 seconds before the next hit. For
        // example, the hit at 0.25 rises at 0.32, stays up through 0.7 and goes down at 0.75.
        // lcOcc8 and lcOcc9 are used only by the step3 arrays.
        float lcOcc1 = 0f;
        float lcOcc1Down = 0.07f;
        float lcOcc2 = 0.2f;
        float lcOcc3 = 0.25f;
        float lcOcc3Down = 0.32f;
        float lcOcc4 = 0.7f;
        float lcOcc5 = 0.75f;
        float lcOcc5Down = 0.82f;
        float lcOcc6 = 0.95f;
        float lcOcc7 = 1f;
        float lcOcc7Down = 1.07f;
        float lcOcc8 = 1.2f;
        float lcOcc9 = 1.25f;
        float lcOcc9Down = 1.32f;
        float lcOcc10 = 1.50f;
        


        // The step1 right pedal has hits at 0, 0.25, 0.75 and 1.0, which are the main-track
        // offsets that Full's first block writes with a second argument of 1. The 0.6 offsets at
        // 0.125 and 0.875 belong to the left pedal clips further down.
        ksRotX2 = new Keyframe[13]; ksRotY2 = new Keyframe[13]; ksRotZ2 = new Keyframe[13]; ksRotW2 = new Keyframe[13];
        //step1
        ksRotX2[0] = new Keyframe(lcOcc1, RPD.x); ksRotY2[0] = new Keyframe(lcOcc1, RPD.y); ksRotZ2[0] = new Keyframe(lcOcc1, RPD.z); ksRotW2[0] = new Keyframe(lcOcc1, RPD.w);
        ksRotX2[1] = new Keyframe(lcOcc1Down, RPU.x); ksRotY2[1] = new Keyframe(lcOcc1Down, RPU.y); ksRotZ2[1] = new Keyframe(lcOcc1Down, RPU.z); ksRotW2[1] = new Keyframe(lcOcc1Down, RPU.w);
        ksRotX2[2] = new Keyframe(lcOcc2, RPU.x); ksRotY2[2] = new Keyframe(lcOcc2, RPU.y); ksRotZ2[2] = new Keyframe(lcOcc2, RPU.z); ksRotW2[2] = new Keyframe(lcOcc2, RPU.w);
        ksRotX2[3] = new Keyframe(lcOcc3, RPD.x); ksRotY2[3] = new Keyframe(lcOcc3, RPD.y); ksRotZ2[3] = new Keyframe(lcOcc3, RPD.z); ksRotW2[3] = new Keyframe(lcOcc3, RPD.w);
        ksRotX2[4] = new Keyframe(lcOcc3Down, RPU.x); ksRotY2[4] = new Keyframe(lcOcc3Down, RPU.y); ksRotZ2[4] = new Keyframe(lcOcc3Down, RPU.z); ksRotW2[4] = new Keyframe(lcOcc3Down, RPU.w);
        ksRotX2[5] = new Keyframe(lcOcc4, RPU.x); ksRotY2[5] = new Keyframe(lcOcc4, RPU.y); ksRotZ2[5] = new Keyframe(lcOcc4, RPU.z); ksRotW2[5] = new Keyframe(lcOcc4, RPU.w);
        ksRotX2[6] = new Keyframe(lcOcc5, RPD.x); ksRotY2[6] = new Keyframe(lcOcc5, RPD.y); ksRotZ2[6] = new Keyframe(lcOcc5, RPD.z); ksRotW2[6] = new Keyframe(lcOcc5, RPD.w);
        ksRotX2[7] = new Keyframe(lcOcc5Down, RPU.x); ksRotY2[7] = new Keyframe(lcOcc5Down, RPU.y); ksRotZ2[7] = new Keyframe(lcOcc5Down, RPU.z); ksRotW2[7] = new Keyframe(lcOcc5Down, RPU.w);
        ksRotX2[8] = new Keyframe(lcOcc6, RPU.x); ksRotY2[8] = new Keyframe(lcOcc6, RPU.y); ksRotZ2[8] = new Keyframe(lcOcc6, RPU.z); ksRotW2[8] = new Keyframe(lcOcc6, RPU.w);

        ksRotX2[9] = new Keyframe(lcOcc7, RPD.x); ksRotY2[9] = new Keyframe(lcOcc7, RPD.y); ksRotZ2[9] = new Keyframe(lcOcc7, RPD.z); ksRotW2[9] = new Keyframe(lcOcc7, RPD.w);
        ksRotX2[10] = new Keyframe(lcOcc7Down, RPU.x); ksRotY2[10] = new Keyframe(lcOcc7Down, RPU.y); ksRotZ2[10] = new Keyframe(lcOcc7Down, RPU.z); ksRotW2[10] = new Keyframe(lcOcc7Down, RPU.w);
        // The literal 1.45 keeps the pedal up until 0.05 seconds before the down key at 1.5, which
        // lines up with the down key at 0 when the clip loops.
        ksRotX2[11] = new Keyframe(1.45f, RPU.x); ksRotY2[11] = new Keyframe(1.45f, RPU.y); ksRotZ2[11] = new Keyframe(1.45f, RPU.z); ksRotW2[11] = new Keyframe(1.45f, RPU.w);
        ksRotX2[12] = new Keyframe(lcOcc10, RPD.x); ksRotY2[12] = new Keyframe(lcOcc10, RPD.y); ksRotZ2[12] = new Keyframe(lcOcc10, RPD.z); ksRotW2[12] = new Keyframe(lcOcc10, RPD.w);

        AnimationCurve animaCurveRotXK = new AnimationCurve(ksRotX2);
        AnimationCurve animaCurveRotYK = new AnimationCurve(ksRotY2);
        AnimationCurve animaCurveRotZK = new AnimationCurve(ksRotZ2);
        AnimationCurve animaCurveRotWK = new AnimationCurve(ksRotW2);

        // This clip and the curves behind it go to the right pedal, despite the L in the field
        // name.
        clipKPLStep1 = new AnimationClip();
        clipKPLStep1.legacy = true;
        clipKPLStep1.SetCurve("", typeof(Transform), "localRotation.x", animaCurveRotXK);
        clipKPLStep1.SetCurve("", typeof(Transform), "localRotation.y", animaCurveRotYK);
        clipKPLStep1.SetCurve("", typeof(Transform), "localRotation.z", animaCurveRotZK);
        clipKPLStep1.SetCurve("", typeof(Transform), "localRotation.w", animaCurveRotWK);

        //step3
        //extra cycle up/down by changing some output indices and then some output values;

        ksRotX2 = new Keyframe[16]; ksRotY2 = new Keyframe[16]; ksRotZ2 = new Keyframe[16]; ksRotW2 = new Keyframe[16];
        // Step3 needs three more keys than step1: up at 1.2, down at 1.25 and up at 1.32. New
        // 16-element arrays replace the 13-element ones, and the step1 curves were built before
        // this point.
        ksRotX2[0] = new Keyframe(lcOcc1, RPD.x); ksRotY2[0] = new Keyframe(lcOcc1, RPD.y); ksRotZ2[0] = new Keyframe(lcOcc1, RPD.z); ksRotW2[0] = new Keyframe(lcOcc1, RPD.w);
        ksRotX2[1] = new Keyframe(lcOcc1Down, RPU.x); ksRotY2[1] = new Keyframe(lcOcc1Down, RPU.y); ksRotZ2[1] = new Keyframe(lcOcc1Down, RPU.z); ksRotW2[1] = new Keyframe(lcOcc1Down, RPU.w);
        ksRotX2[2] = new Keyframe(lcOcc2, RPU.x); ksRotY2[2] = new Keyframe(lcOcc2, RPU.y); ksRotZ2[2] = new Keyframe(lcOcc2, RPU.z); ksRotW2[2] = new Keyframe(lcOcc2, RPU.w);
        ksRotX2[3] = new Keyframe(lcOcc3, RPD.x); ksRotY2[3] = new Keyframe(lcOcc3, RPD.y); ksRotZ2[3] = new Keyframe(lcOcc3, RPD.z); ksRotW2[3] = new Keyframe(lcOcc3, RPD.w);
        ksRotX2[4] = new Keyframe(lcOcc3Down, RPU.x); ksRotY2[4] = new Keyframe(lcOcc3Down, RPU.y); ksRotZ2[4] = new Keyframe(lcOcc3Down, RPU.z); ksRotW2[4] = new Keyframe(lcOcc3Down, RPU.w);
        ksRotX2[5] = new Keyframe(lcOcc4, RPU.x); ksRotY2[5] = new Keyframe(lcOcc4, RPU.y); ksRotZ2[5] = new Keyframe(lcOcc4, RPU.z); ksRotW2[5] = new Keyframe(lcOcc4, RPU.w);
        ksRotX2[6] = new Keyframe(lcOcc5, RPD.x); ksRotY2[6] = new Keyframe(lcOcc5, RPD.y); ksRotZ2[6] = new Keyframe(lcOcc5, RPD.z); ksRotW2[6] = new Keyframe(lcOcc5, RPD.w);
        ksRotX2[7] = new Keyframe(lcOcc5Down, RPU.x); ksRotY2[7] = new Keyframe(lcOcc5Down, RPU.y); ksRotZ2[7] = new Keyframe(lcOcc5Down, RPU.z); ksRotW2[7] = new Keyframe(lcOcc5Down, RPU.w);
        ksRotX2[8] = new Keyframe(lcOcc6, RPU.x); ksRotY2[8] = new Keyframe(lcOcc6, RPU.y); ksRotZ2[8] = new Keyframe(lcOcc6, RPU.z); ksRotW2[8] = new Keyframe(lcOcc6, RPU.w);

        ksRotX2[9] = new Keyframe(lcOcc7, RPD.x); ksRotY2[9] = new Keyframe(lcOcc7, RPD.y); ksRotZ2[9] = new Keyframe(lcOcc7, RPD.z); ksRotW2[9] = new Keyframe(lcOcc7, RPD.w);
        ksRotX2[10] = new Keyframe(lcOcc7Down, RPU.x); ksRotY2[10] = new Keyframe(lcOcc7Down, RPU.y); ksRotZ2[10] = new Keyframe(lcOcc7Down, RPU.z); ksRotW2[10] = new Keyframe(lcOcc7Down, RPU.w);
        ksRotX2[11] = new Keyframe(lcOcc8, RPU.x); ksRotY2[11] = new Keyframe(lcOcc8, RPU.y); ksRotZ2[11] = new Keyframe(lcOcc8, RPU.z); ksRotW2[11] = new Keyframe(lcOcc8, RPU.w);
        ksRotX2[12] = new Keyframe(lcOcc9, RPD.x); ksRotY2[12] = new Keyframe(lcOcc9, RPD.y); ksRotZ2[12] = new Keyframe(lcOcc9, RPD.z); ksRotW2[12] = new Keyframe(lcOcc9, RPD.w);
        ksRotX2[13] = new Keyframe(lcOcc9Down, RPU.x); ksRotY2[13] = new Keyframe(lcOcc9Down, RPU.y); ksRotZ2[13] = new Keyframe(lcOcc9Down, RPU.z); ksRotW2[13] = new Keyframe(lcOcc9Down, RPU.w);
        ksRotX2[14] = new Keyframe(1.45f, RPU.x); ksRotY2[14] = new Keyframe(1.45f, RPU.y); ksRotZ2[14] = new Keyframe(1.45f, RPU.z); ksRotW2[14] = new Keyframe(1.45f, RPU.w);
        ksRotX2[15] = new Keyframe(lcOcc10, RPD.x); ksRotY2[15] = new Keyframe(lcOcc10, RPD.y); ksRotZ2[15] = new Keyframe(lcOcc10, RPD.z); ksRotW2[15] = new Keyframe(lcOcc10, RPD.w);


        // The curve locals are rebuilt from the new arrays rather than edited, and clipKPLStep1
        // was bound to the earlier curves before this reassignment.
        animaCurveRotXK = new AnimationCurve(ksRotX2);
        animaCurveRotYK = new AnimationCurve(ksRotY2);
        animaCurveRotZK = new AnimationCurve(ksRotZ2);
        animaCurveRotWK = new AnimationCurve(ksRotW2);

        clipKPLStep3 = new AnimationClip();
        clipKPLStep3.legacy = true;
        clipKPLStep3.SetCurve("", typeof(Transform), "localRotation.x", animaCurveRotXK);
        clipKPLStep3.SetCurve("", typeof(Transform), "localRotation.y", animaCurveRotYK);
        clipKPLStep3.SetCurve("", typeof(Transform), "localRotation.z", animaCurveRotZK);
        clipKPLStep3.SetCurve("", typeof(Transform), "localRotation.w", animaCurveRotWK);

        

        kpRAnim = kickPedalR.gameObject.GetComponent<Animation>();


        // The right pedal plays clipKPLStep1 for both step1 and step2, because Full's second block
        // adds its new hits at 0.375 and 1.125 only to the left pedal clips. These AddClip calls
        // must stay before the left set below, which points clipKPLStep1 and clipKPLStep3 at new
        // clip objects. The Animation keeps the clips it was given here.
        kpRAnim.AddClip(clipKPLStep1, "step1");
        kickPedalR.gameObject.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
        kpRAnim.AddClip(clipKPLStep1, "step2");
        kickPedalR.gameObject.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
        kpRAnim.AddClip(clipKPLStep3, "step3");
        kickPedalR.gameObject.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;

        
        // The right beater reuses the pedal timing exactly, with RBD and RBU in place of RPD and
        // RPU, so beater and pedal reach down together.
        ksRotX3 = new Keyframe[13];
        ksRotY3 = new Keyframe[13];
        ksRotZ3 = new Keyframe[13];
        ksRotW3 = new Keyframe[13];
        //step1
        ksRotX3[0] = new Keyframe(lcOcc1, RBD.x); ksRotY3[0] = new Keyframe(lcOcc1, RBD.y); ksRotZ3[0] = new Keyframe(lcOcc1, RBD.z); ksRotW3[0] = new Keyframe(lcOcc1, RBD.w);
        ksRotX3[1] = new Keyframe(lcOcc1Down, RBU.x); ksRotY3[1] = new Keyframe(lcOcc1Down, RBU.y); ksRotZ3[1] = new Keyframe(lcOcc1Down, RBU.z); ksRotW3[1] = new Keyframe(lcOcc1Down, RBU.w);
        ksRotX3[2] = new Keyframe(lcOcc2, RBU.x); ksRotY3[2] = new Keyframe(lcOcc2, RBU.y); ksRotZ3[2] = new Keyframe(lcOcc2, RBU.z); ksRotW3[2] = new Keyframe(lcOcc2, RBU.w);
        ksRotX3[3] = new Keyframe(lcOcc3, RBD.x); ksRotY3[3] = new Keyframe(lcOcc3, RBD.y); ksRotZ3[3] = new Keyframe(lcOcc3, RBD.z); ksRotW3[3] = new Keyframe(lcOcc3, RBD.w);
        ksRotX3[4] = new Keyframe(lcOcc3Down, RBU.x); ksRotY3[4] = new Keyframe(lcOcc3Down, RBU.y); ksRotZ3[4] = new Keyframe(lcOcc3Down, RBU.z); ksRotW3[4] = new Keyframe(lcOcc3Down, RBU.w);
        ksRotX3[5] = new Keyframe(lcOcc4, RBU.x); ksRotY3[5] = new Keyframe(lcOcc4, RBU.y); ksRotZ3[5] = new Keyframe(lcOcc4, RBU.z); ksRotW3[5] = new Keyframe(lcOcc4, RBU.w);
        ksRotX3[6] = new Keyframe(lcOcc5, RBD.x); ksRotY3[6] = new Keyframe(lcOcc5, RBD.y); ksRotZ3[6] = new Keyframe(lcOcc5, RBD.z); ksRotW3[6] = new Keyframe(lcOcc5, RBD.w);
        ksRotX3[7] = new Keyframe(lcOcc5Down, RBU.x); ksRotY3[7] = new Keyframe(lcOcc5Down, RBU.y); ksRotZ3[7] = new Keyframe(lcOcc5Down, RBU.z); ksRotW3[7] = new Keyframe(lcOcc5Down, RBU.w);
        ksRotX3[8] = new Keyframe(lcOcc6, RBU.x); ksRotY3[8] = new Keyframe(lcOcc6, RBU.y); ksRotZ3[8] = new Keyframe(lcOcc6, RBU.z); ksRotW3[8] = new Keyframe(lcOcc6, RBU.w);

        ksRotX3[9] = new Keyframe(lcOcc7, RBD.x); ksRotY3[9] = new Keyframe(lcOcc7, RBD.y); ksRotZ3[9] = new Keyframe(lcOcc7, RBD.z); ksRotW3[9] = new Keyframe(lcOcc7, RBD.w);
        ksRotX3[10] = new Keyframe(lcOcc7Down, RBU.x); ksRotY3[10] = new Keyframe(lcOcc7Down, RBU.y); ksRotZ3[10] = new Keyframe(lcOcc7Down, RBU.z); ksRotW3[10] = new Keyframe(lcOcc7Down, RBU.w);
        // The same literal 1.45 holds the beater up until the down key at 1.5 that begins the next
        // loop.
        ksRotX3[11] = new Keyframe(1.45f, RBU.x); ksRotY3[11] = new Keyframe(1.45f, RBU.y); ksRotZ3[11] = new Keyframe(1.45f, RBU.z); ksRotW3[11] = new Keyframe(1.45f, RBU.w);
        ksRotX3[12] = new Keyframe(lcOcc10, RBD.x); ksRotY3[12] = new Keyframe(lcOcc10, RBD.y); ksRotZ3[12] = new Keyframe(lcOcc10, RBD.z); ksRotW3[12] = new Keyframe(lcOcc10, RBD.w);

        animaCurveRotXK = new AnimationCurve(ksRotX3);
        animaCurveRotYK = new AnimationCurve(ksRotY3);
        animaCurveRotZK = new AnimationCurve(ksRotZ3);
        animaCurveRotWK = new AnimationCurve(ksRotW3);

        clipKBLStep1 = new AnimationClip();
        clipKBLStep1.legacy = true;
        clipKBLStep1.SetCurve("", typeof(Transform), "localRotation.x", animaCurveRotXK);
        clipKBLStep1.SetCurve("", typeof(Transform), "localRotation.y", animaCurveRotYK);
        clipKBLStep1.SetCurve("", typeof(Transform), "localRotation.z", animaCurveRotZK);
        clipKBLStep1.SetCurve("", typeof(Transform), "localRotation.w", animaCurveRotWK);

        

        //step3
        //extra cycle up/down by changing some output indices and then some output values;

        ksRotX3 = new Keyframe[16];
        ksRotY3 = new Keyframe[16];
        ksRotZ3 = new Keyframe[16];
        ksRotW3 = new Keyframe[16];
        // The step3 beater adds the same extra cycle at 1.2, 1.25 and 1.32 as the step3 pedal.
        ksRotX3[0] = new Keyframe(lcOcc1, RBD.x); ksRotY3[0] = new Keyframe(lcOcc1, RBD.y); ksRotZ3[0] = new Keyframe(lcOcc1, RBD.z); ksRotW3[0] = new Keyframe(lcOcc1, RBD.w);
        ksRotX3[1] = new Keyframe(lcOcc1Down, RBU.x); ksRotY3[1] = new Keyframe(lcOcc1Down, RBU.y); ksRotZ3[1] = new Keyframe(lcOcc1Down, RBU.z); ksRotW3[1] = new Keyframe(lcOcc1Down, RBU.w);
        ksRotX3[2] = new Keyframe(lcOcc2, RBU.x); ksRotY3[2] = new Keyframe(lcOcc2, RBU.y); ksRotZ3[2] = new Keyframe(lcOcc2, RBU.z); ksRotW3[2] = new Keyframe(lcOcc2, RBU.w);
        ksRotX3[3] = new Keyframe(lcOcc3, RBD.x); ksRotY3[3] = new Keyframe(lcOcc3, RBD.y); ksRotZ3[3] = new Keyframe(lcOcc3, RBD.z); ksRotW3[3] = new Keyframe(lcOcc3, RBD.w);
        ksRotX3[4] = new Keyframe(lcOcc3Down, RBU.x); ksRotY3[4] = new Keyframe(lcOcc3Down, RBU.y); ksRotZ3[4] = new Keyframe(lcOcc3Down, RBU.z); ksRotW3[4] = new Keyframe(lcOcc3Down, RBU.w);
        ksRotX3[5] = new Keyframe(lcOcc4, RBU.x); ksRotY3[5] = new Keyframe(lcOcc4, RBU.y); ksRotZ3[5] = new Keyframe(lcOcc4, RBU.z); ksRotW3[5] = new Keyframe(lcOcc4, RBU.w);
        ksRotX3[6] = new Keyframe(lcOcc5, RBD.x); ksRotY3[6] = new Keyframe(lcOcc5, RBD.y); ksRotZ3[6] = new Keyframe(lcOcc5, RBD.z); ksRotW3[6] = new Keyframe(lcOcc5, RBD.w);
        ksRotX3[7] = new Keyframe(lcOcc5Down, RBU.x); ksRotY3[7] = new Keyframe(lcOcc5Down, RBU.y); ksRotZ3[7] = new Keyframe(lcOcc5Down, RBU.z); ksRotW3[7] = new Keyframe(lcOcc5Down, RBU.w);
        ksRotX3[8] = new Keyframe(lcOcc6, RBU.x); ksRotY3[8] = new Keyframe(lcOcc6, RBU.y); ksRotZ3[8] = new Keyframe(lcOcc6, RBU.z); ksRotW3[8] = new Keyframe(lcOcc6, RBU.w);

        ksRotX3[9] = new Keyframe(lcOcc7, RBD.x); ksRotY3[9] = new Keyframe(lcOcc7, RBD.y); ksRotZ3[9] = new Keyframe(lcOcc7, RBD.z); ksRotW3[9] = new Keyframe(lcOcc7, RBD.w);
        ksRotX3[10] = new Keyframe(lcOcc7Down, RBU.x); ksRotY3[10] = new Keyframe(lcOcc7Down, RBU.y); ksRotZ3[10] = new Keyframe(lcOcc7Down, RBU.z); ksRotW3[10] = new Keyframe(lcOcc7Down, RBU.w);
        ksRotX3[11] = new Keyframe(lcOcc8, RBU.x); ksRotY3[11] = new Keyframe(lcOcc8, RBU.y); ksRotZ3[11] = new Keyframe(lcOcc8, RBU.z); ksRotW3[11] = new Keyframe(lcOcc8, RBU.w);
        ksRotX3[12] = new Keyframe(lcOcc9, RBD.x); ksRotY3[12] = new Keyframe(lcOcc9, RBD.y); ksRotZ3[12] = new Keyframe(lcOcc9, RBD.z); ksRotW3[12] = new Keyframe(lcOcc9, RBD.w);
        ksRotX3[13] = new Keyframe(lcOcc9Down, RBU.x); ksRotY3[13] = new Keyframe(lcOcc9Down, RBU.y); ksRotZ3[13] = new Keyframe(lcOcc9Down, RBU.z); ksRotW3[13] = new Keyframe(lcOcc9Down, RBU.w);
        ksRotX3[14] = new Keyframe(1.45f, RBU.x); ksRotY3[14] = new Keyframe(1.45f, RBU.y); ksRotZ3[14] = new Keyframe(1.45f, RBU.z); ksRotW3[14] = new Keyframe(1.45f, RBU.w);
        ksRotX3[15] = new Keyframe(lcOcc10, RBD.x); ksRotY3[15] = new Keyframe(lcOcc10, RBD.y); ksRotZ3[15] = new Keyframe(lcOcc10, RBD.z); ksRotW3[15] = new Keyframe(lcOcc10, RBD.w);

        animaCurveRotXK = new AnimationCurve(ksRotX3);
        animaCurveRotYK = new AnimationCurve(ksRotY3);
        animaCurveRotZK = new AnimationCurve(ksRotZ3);
        animaCurveRotWK = new AnimationCurve(ksRotW3);

        clipKBLStep3 = new AnimationClip();
        clipKBLStep3.legacy = true;
        clipKBLStep3.SetCurve("", typeof(Transform), "localRotation.x", animaCurveRotXK);
        clipKBLStep3.SetCurve("", typeof(Transform), "localRotation.y", animaCurveRotYK);
        clipKBLStep3.SetCurve("", typeof(Transform), "localRotation.z", animaCurveRotZK);
        clipKBLStep3.SetCurve("", typeof(Transform), "localRotation.w", animaCurveRotWK);

        kbRAnim = kickBeaterR.gameObject.GetComponent<Animation>();


        // As with the pedal, steps 1 and 2 share clipKBLStep1. Both clips must be added before the
        // left set reassigns clipKBLStep1 and clipKBLStep3.
        kbRAnim.AddClip(clipKBLStep1, "step1");
        kickBeaterR.gameObject.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
        kbRAnim.AddClip(clipKBLStep1, "step2");
        kickBeaterR.gameObject.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
        kbRAnim.AddClip(clipKBLStep3, "step3");
        kickBeaterR.gameObject.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;

        /*
         * Left Set
         */

        float lcwOcc1 = 0f;
        // Left-side timing: hits at 0.125, 0.375, 0.875, 1.125 and 1.375. Each hit has an up key
        // 0.05 seconds before it and an up key 0.07 seconds after it. For example, the hit at
        // 0.875 is up at 0.825, down at 0.875 and up again at 0.945.
        float lcwOcc1Down = 0.075f;
        float lcwOcc2Up = 0.125f;
        float lcwOcc2Down = 0.195f;
        float lcwOcc3Down = 0.325f;
        float lcwOcc4Up = 0.375f;
        float lcwOcc4Down = 0.445f;
        float lcwOcc5Down = 0.825f;
        float lcwOcc6Up = 0.875f;
        float lcwOcc6Down = 0.945f;
        float lcwOcc7Down = 1.075f;
        float lcwOcc8Up = 1.125f;
        float lcwOcc8Down = 1.195f;
        float lcwOcc9Down = 1.325f;
        float lcwOcc10Up = 1.375f;
        float lcwOcc10Down = 1.445f;
        

        // The step1 left pedal has down keys only at 0.125 and 0.875, the two offsets that Full's
        // first block writes with a second argument of 0.6. The up keys at 0 and 0.075 hold the
        // pedal still at the start of the loop.
        ksRotX4 = new Keyframe[8]; ksRotY4 = new Keyframe[8]; ksRotZ4 = new Keyframe[8]; ksRotW4 = new Keyframe[8];
        //step1
        ksRotX4[0] = new Keyframe(lcwOcc1, LPU.x); ksRotY4[0] = new Keyframe(lcwOcc1, LPU.y); ksRotZ4[0] = new Keyframe(lcwOcc1, LPU.z); ksRotW4[0] = new Keyframe(lcwOcc1, LPU.w);
        ksRotX4[1] = new Keyframe(lcwOcc1Down, LPU.x); ksRotY4[1] = new Keyframe(lcwOcc1Down, LPU.y); ksRotZ4[1] = new Keyframe(lcwOcc1Down, LPU.z); ksRotW4[1] = new Keyframe(lcwOcc1Down, LPU.w);
        ksRotX4[2] = new Keyframe(lcwOcc2Up, LPD.x); ksRotY4[2] = new Keyframe(lcwOcc2Up, LPD.y); ksRotZ4[2] = new Keyframe(lcwOcc2Up, LPD.z); ksRotW4[2] = new Keyframe(lcwOcc2Up, LPD.w);
        ksRotX4[3] = new Keyframe(lcwOcc2Down, LPU.x); ksRotY4[3] = new Keyframe(lcwOcc2Down, LPU.y); ksRotZ4[3] = new Keyframe(lcwOcc2Down, LPU.z); ksRotW4[3] = new Keyframe(lcwOcc2Down, LPU.w);

         ksRotX4[4] = new Keyframe(lcwOcc5Down, LPU.x); ksRotY4[4] = new Keyframe(lcwOcc5Down, LPU.y); ksRotZ4[4] = new Keyframe(lcwOcc5Down, LPU.z); ksRotW4[4] = new Keyframe(lcwOcc5Down, LPU.w);
         ksRotX4[5] = new Keyframe(lcwOcc6Up, LPD.x); ksRotY4[5] = new Keyframe(lcwOcc6Up, LPD.y); ksRotZ4[5] = new Keyframe(lcwOcc6Up, LPD.z); ksRotW4[5] = new Keyframe(lcwOcc6Up, LPD.w);
         ksRotX4[6] = new Keyframe(lcwOcc6Down, LPU.x); ksRotY4[6] = new Keyframe(lcwOcc6Down, LPU.y); ksRotZ4[6] = new Keyframe(lcwOcc6Down, LPU.z); ksRotW4[6] = new Keyframe(lcwOcc6Down, LPU.w);
         // The key at 1.5 is LPU, the same pose as at 0, so the loop closes on the up pose.
         ksRotX4[7] = new Keyframe(1.5f, LPU.x); ksRotY4[7] = new Keyframe(1.5f, LPU.y); ksRotZ4[7] = new Keyframe(1.5f, LPU.z); ksRotW4[7] = new Keyframe(1.5f, LPU.w);

        AnimationCurve animaCurveRotLX = new AnimationCurve(ksRotX4);
        AnimationCurve animaCurveRotLY = new AnimationCurve(ksRotY4);
        AnimationCurve animaCurveRotLZ = new AnimationCurve(ksRotZ4);
        AnimationCurve animaCurveRotLW = new AnimationCurve(ksRotW4);

        // Overwrites the field that the right pedal's clip came from. The right pedal keeps the
        // clip object it already received, and from here on the field refers to the left pedal's
        // step1 clip.
        clipKPLStep1 = new AnimationClip();
        clipKPLStep1.legacy = true;
        clipKPLStep1.SetCurve("", typeof(Transform), "localRotation.x", animaCurveRotLX);
        clipKPLStep1.SetCurve("", typeof(Transform), "localRotation.y", animaCurveRotLY);
        clipKPLStep1.SetCurve("", typeof(Transform), "localRotation.z", animaCurveRotLZ);
        clipKPLStep1.SetCurve("", typeof(Transform), "localRotation.w", animaCurveRotLW);

        
        // Step2 adds down keys at 0.375 and 1.125, each with its own up keys before and after, to
        // match the offsets that Full's second block adds. This takes the array from 8 to 14 keys.
        ksRotX4 = new Keyframe[14]; ksRotY4 = new Keyframe[14]; ksRotZ4 = new Keyframe[14]; ksRotW4 = new Keyframe[14];
        //step2
        ksRotX4[0] = new Keyframe(lcwOcc1, LPU.x); ksRotY4[0] = new Keyframe(lcwOcc1, LPU.y); ksRotZ4[0] = new Keyframe(lcwOcc1, LPU.z); ksRotW4[0] = new Keyframe(lcwOcc1, LPU.w);
        ksRotX4[1] = new Keyframe(lcwOcc1Down, LPU.x); ksRotY4[1] = new Keyframe(lcwOcc1Down, LPU.y); ksRotZ4[1] = new Keyframe(lcwOcc1Down, LPU.z); ksRotW4[1] = new Keyframe(lcwOcc1Down, LPU.w);
        ksRotX4[2] = new Keyframe(lcwOcc2Up, LPD.x); ksRotY4[2] = new Keyframe(lcwOcc2Up, LPD.y); ksRotZ4[2] = new Keyframe(lcwOcc2Up, LPD.z); ksRotW4[2] = new Keyframe(lcwOcc2Up, LPD.w);
        ksRotX4[3] = new Keyframe(lcwOcc2Down, LPU.x); ksRotY4[3] = new Keyframe(lcwOcc2Down, LPU.y); ksRotZ4[3] = new Keyframe(lcwOcc2Down, LPU.z); ksRotW4[3] = new Keyframe(lcwOcc2Down, LPU.w);

        ksRotX4[4] = new Keyframe(lcwOcc3Down, LPU.x); ksRotY4[4] = new Keyframe(lcwOcc3Down, LPU.y); ksRotZ4[4] = new Keyframe(lcwOcc3Down, LPU.z); ksRotW4[4] = new Keyframe(lcwOcc3Down, LPU.w);
        ksRotX4[5] = new Keyframe(lcwOcc4Up, LPD.x); ksRotY4[5] = new Keyframe(lcwOcc4Up, LPD.y); ksRotZ4[5] = new Keyframe(lcwOcc4Up, LPD.z); ksRotW4[5] = new Keyframe(lcwOcc4Up, LPD.w);
        ksRotX4[6] = new Keyframe(lcwOcc4Down, LPU.x); ksRotY4[6] = new Keyframe(lcwOcc4Down, LPU.y); ksRotZ4[6] = new Keyframe(lcwOcc4Down, LPU.z); ksRotW4[6] = new Keyframe(lcwOcc4Down, LPU.w);
        ksRotX4[7] = new Keyframe(lcwOcc5Down, LPU.x); ksRotY4[7] = new Keyframe(lcwOcc5Down, LPU.y); ksRotZ4[7] = new Keyframe(lcwOcc5Down, LPU.z); ksRotW4[7] = new Keyframe(lcwOcc5Down, LPU.w);
        ksRotX4[8] = new Keyframe(lcwOcc6Up, LPD.x); ksRotY4[8] = new Keyframe(lcwOcc6Up, LPD.y); ksRotZ4[8] = new Keyframe(lcwOcc6Up, LPD.z); ksRotW4[8] = new Keyframe(lcwOcc6Up, LPD.w);

        ksRotX4[9] = new Keyframe(lcwOcc6Down, LPU.x); ksRotY4[9] = new Keyframe(lcwOcc6Down, LPU.y); ksRotZ4[9] = new Keyframe(lcwOcc6Down, LPU.z); ksRotW4[9] = new Keyframe(lcwOcc6Down, LPU.w);
        ksRotX4[10] = new Keyframe(lcwOcc7Down, LPU.x); ksRotY4[10] = new Keyframe(lcwOcc7Down, LPU.y); ksRotZ4[10] = new Keyframe(lcwOcc7Down, LPU.z); ksRotW4[10] = new Keyframe(lcwOcc7Down, LPU.w);
        ksRotX4[11] = new Keyframe(lcwOcc8Up, LPD.x); ksRotY4[11] = new Keyframe(lcwOcc8Up, LPD.y); ksRotZ4[11] = new Keyframe(lcwOcc8Up, LPD.z); ksRotW4[11] = new Keyframe(lcwOcc8Up, LPD.w);
        ksRotX4[12] = new Keyframe(lcwOcc8Down, LPU.x); ksRotY4[12] = new Keyframe(lcwOcc8Down, LPU.y); ksRotZ4[12] = new Keyframe(lcwOcc8Down, LPU.z); ksRotW4[12] = new Keyframe(lcwOcc8Down, LPU.w);
        ksRotX4[13] = new Keyframe(1.5f, LPU.x); ksRotY4[13] = new Keyframe(1.5f, LPU.y); ksRotZ4[13] = new Keyframe(1.5f, LPU.z); ksRotW4[13] = new Keyframe(1.5f, LPU.w);

        animaCurveRotLX = new AnimationCurve(ksRotX4);
        animaCurveRotLY = new AnimationCurve(ksRotY4);
        animaCurveRotLZ = new AnimationCurve(ksRotZ4);
        animaCurveRotLW = new AnimationCurve(ksRotW4);

        // The left pedal is the only part given a separate step2 clip, because the offsets added
        // in step2 are played on this side.
        clipKPLStep2 = new AnimationClip();
        clipKPLStep2.legacy = true;
        clipKPLStep2.SetCurve("", typeof(Transform), "localRotation.x", animaCurveRotLX);
        clipKPLStep2.SetCurve("", typeof(Transform), "localRotation.y", animaCurveRotLY);
        clipKPLStep2.SetCurve("", typeof(Transform), "localRotation.z", animaCurveRotLZ);
        clipKPLStep2.SetCurve("", typeof(Transform), "localRotation.w", animaCurveRotLW);

        
        // Step3 adds one more hit at 1.375 (up at 1.325, down at 1.375, up at 1.445), giving 17
        // keys. The right side takes the 1.25 hit from the same Full block.
        ksRotX4 = new Keyframe[17]; ksRotY4 = new Keyframe[17]; ksRotZ4 = new Keyframe[17]; ksRotW4 = new Keyframe[17];
        //step3
        ksRotX4[0] = new Keyframe(lcwOcc1, LPU.x); ksRotY4[0] = new Keyframe(lcwOcc1, LPU.y); ksRotZ4[0] = new Keyframe(lcwOcc1, LPU.z); ksRotW4[0] = new Keyframe(lcwOcc1, LPU.w);
        ksRotX4[1] = new Keyframe(lcwOcc1Down, LPU.x); ksRotY4[1] = new Keyframe(lcwOcc1Down, LPU.y); ksRotZ4[1] = new Keyframe(lcwOcc1Down, LPU.z); ksRotW4[1] = new Keyframe(lcwOcc1Down, LPU.w);
        ksRotX4[2] = new Keyframe(lcwOcc2Up, LPD.x); ksRotY4[2] = new Keyframe(lcwOcc2Up, LPD.y); ksRotZ4[2] = new Keyframe(lcwOcc2Up, LPD.z); ksRotW4[2] = new Keyframe(lcwOcc2Up, LPD.w);
        ksRotX4[3] = new Keyframe(lcwOcc2Down, LPU.x); ksRotY4[3] = new Keyframe(lcwOcc2Down, LPU.y); ksRotZ4[3] = new Keyframe(lcwOcc2Down, LPU.z); ksRotW4[3] = new Keyframe(lcwOcc2Down, LPU.w);

        ksRotX4[4] = new Keyframe(lcwOcc3Down, LPU.x); ksRotY4[4] = new Keyframe(lcwOcc3Down, LPU.y); ksRotZ4[4] = new Keyframe(lcwOcc3Down, LPU.z); ksRotW4[4] = new Keyframe(lcwOcc3Down, LPU.w);
        ksRotX4[5] = new Keyframe(lcwOcc4Up, LPD.x); ksRotY4[5] = new Keyframe(lcwOcc4Up, LPD.y); ksRotZ4[5] = new Keyframe(lcwOcc4Up, LPD.z); ksRotW4[5] = new Keyframe(lcwOcc4Up, LPD.w);
        ksRotX4[6] = new Keyframe(lcwOcc4Down, LPU.x); ksRotY4[6] = new Keyframe(lcwOcc4Down, LPU.y); ksRotZ4[6] = new Keyframe(lcwOcc4Down, LPU.z); ksRotW4[6] = new Keyframe(lcwOcc4Down, LPU.w);
        ksRotX4[7] = new Keyframe(lcwOcc5Down, LPU.x); ksRotY4[7] = new Keyframe(lcwOcc5Down, LPU.y); ksRotZ4[7] = new Keyframe(lcwOcc5Down, LPU.z); ksRotW4[7] = new Keyframe(lcwOcc5Down, LPU.w);
        ksRotX4[8] = new Keyframe(lcwOcc6Up, LPD.x); ksRotY4[8] = new Keyframe(lcwOcc6Up, LPD.y); ksRotZ4[8] = new Keyframe(lcwOcc6Up, LPD.z); ksRotW4[8] = new Keyframe(lcwOcc6Up, LPD.w);

        ksRotX4[9] = new Keyframe(lcwOcc6Down, LPU.x); ksRotY4[9] = new Keyframe(lcwOcc6Down, LPU.y); ksRotZ4[9] = new Keyframe(lcwOcc6Down, LPU.z); ksRotW4[9] = new Keyframe(lcwOcc6Down, LPU.w);
        ksRotX4[10] = new Keyframe(lcwOcc7Down, LPU.x); ksRotY4[10] = new Keyframe(lcwOcc7Down, LPU.y); ksRotZ4[10] = new Keyframe(lcwOcc7Down, LPU.z); ksRotW4[10] = new Keyframe(lcwOcc7Down, LPU.w);
        ksRotX4[11] = new Keyframe(lcwOcc8Up, LPD.x); ksRotY4[11] = new Keyframe(lcwOcc8Up, LPD.y); ksRotZ4[11] = new Keyframe(lcwOcc8Up, LPD.z); ksRotW4[11] = new Keyframe(lcwOcc8Up, LPD.w);
        ksRotX4[12] = new Keyframe(lcwOcc8Down, LPU.x); ksRotY4[12] = new Keyframe(lcwOcc8Down, LPU.y); ksRotZ4[12] = new Keyframe(lcwOcc8Down, LPU.z); ksRotW4[12] = new Keyframe(lcwOcc8Down, LPU.w);
        ksRotX4[13] = new Keyframe(lcwOcc9Down, LPU.x); ksRotY4[13] = new Keyframe(lcwOcc9Down, LPU.y); ksRotZ4[13] = new Keyframe(lcwOcc9Down, LPU.z); ksRotW4[13] = new Keyframe(lcwOcc9Down, LPU.w);
        ksRotX4[14] = new Keyframe(lcwOcc10Up, LPD.x); ksRotY4[14] = new Keyframe(lcwOcc10Up, LPD.y); ksRotZ4[14] = new Keyframe(lcwOcc10Up, LPD.z); ksRotW4[14] = new Keyframe(lcwOcc10Up, LPD.w);
        ksRotX4[15] = new Keyframe(lcwOcc10Down, LPU.x); ksRotY4[15] = new Keyframe(lcwOcc10Down, LPU.y); ksRotZ4[15] = new Keyframe(lcwOcc10Down, LPU.z); ksRotW4[15] = new Keyframe(lcwOcc10Down, LPU.w);
        ksRotX4[16] = new Keyframe(1.5f, LPU.x); ksRotY4[16] = new Keyframe(1.5f, LPU.y); ksRotZ4[16] = new Keyframe(1.5f, LPU.z); ksRotW4[16] = new Keyframe(1.5f, LPU.w);

        animaCurveRotLX = new AnimationCurve(ksRotX4);
        animaCurveRotLY = new AnimationCurve(ksRotY4);
        animaCurveRotLZ = new AnimationCurve(ksRotZ4);
        animaCurveRotLW = new AnimationCurve(ksRotW4);

        // Reassigns clipKPLStep3 after the right pedal has already registered its own step3 clip.
        clipKPLStep3 = new AnimationClip();
        clipKPLStep3.legacy = true;
        clipKPLStep3.SetCurve("", typeof(Transform), "localRotation.x", animaCurveRotLX);
        clipKPLStep3.SetCurve("", typeof(Transform), "localRotation.y", animaCurveRotLY);
        clipKPLStep3.SetCurve("", typeof(Transform), "localRotation.z", animaCurveRotLZ);
        clipKPLStep3.SetCurve("", typeof(Transform), "localRotation.w", animaCurveRotLW);

        kpLAnim = kickPedalL.gameObject.GetComponent<Animation>();


        // The left pedal gets three distinct clips, unlike the right pedal, which repeats its
        // step1 clip for step2.
        kpLAnim.AddClip(clipKPLStep1, "step1");
        kickPedalL.gameObject.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
        kpLAnim.AddClip(clipKPLStep2, "step2");
        kickPedalL.gameObject.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
        kpLAnim.AddClip(clipKPLStep3, "step3");
        kickPedalL.gameObject.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;


        
        // The left beater follows the left pedal timing exactly, using LBD and LBU, so both move
        // on the same hits.
        ksRotX5 = new Keyframe[8]; ksRotY5 = new Keyframe[8]; ksRotZ5 = new Keyframe[8]; ksRotW5 = new Keyframe[8];
        //step1
        ksRotX5[0] = new Keyframe(lcwOcc1, LBU.x); ksRotY5[0] = new Keyframe(lcwOcc1, LBU.y); ksRotZ5[0] = new Keyframe(lcwOcc1, LBU.z); ksRotW5[0] = new Keyframe(lcwOcc1, LBU.w);
        ksRotX5[1] = new Keyframe(lcwOcc1Down, LBU.x); ksRotY5[1] = new Keyframe(lcwOcc1Down, LBU.y); ksRotZ5[1] = new Keyframe(lcwOcc1Down, LBU.z); ksRotW5[1] = new Keyframe(lcwOcc1Down, LBU.w);
        ksRotX5[2] = new Keyframe(lcwOcc2Up, LBD.x); ksRotY5[2] = new Keyframe(lcwOcc2Up, LBD.y); ksRotZ5[2] = new Keyframe(lcwOcc2Up, LBD.z); ksRotW5[2] = new Keyframe(lcwOcc2Up, LBD.w);
        ksRotX5[3] = new Keyframe(lcwOcc2Down, LBU.x); ksRotY5[3] = new Keyframe(lcwOcc2Down, LBU.y); ksRotZ5[3] = new Keyframe(lcwOcc2Down, LBU.z); ksRotW5[3] = new Keyframe(lcwOcc2Down, LBU.w);

        ksRotX5[4] = new Keyframe(lcwOcc5Down, LBU.x); ksRotY5[4] = new Keyframe(lcwOcc5Down, LBU.y); ksRotZ5[4] = new Keyframe(lcwOcc5Down, LBU.z); ksRotW5[4] = new Keyframe(lcwOcc5Down, LBU.w);
        ksRotX5[5] = new Keyframe(lcwOcc6Up, LBD.x); ksRotY5[5] = new Keyframe(lcwOcc6Up, LBD.y); ksRotZ5[5] = new Keyframe(lcwOcc6Up, LBD.z); ksRotW5[5] = new Keyframe(lcwOcc6Up, LBD.w);
        ksRotX5[6] = new Keyframe(lcwOcc6Down, LBU.x); ksRotY5[6] = new Keyframe(lcwOcc6Down, LBU.y); ksRotZ5[6] = new Keyframe(lcwOcc6Down, LBU.z); ksRotW5[6] = new Keyframe(lcwOcc6Down, LBU.w);
        ksRotX5[7] = new Keyframe(1.5f, LBU.x); ksRotY5[7] = new Keyframe(1.5f, LBU.y); ksRotZ5[7] = new Keyframe(1.5f, LBU.z); ksRotW5[7] = new Keyframe(1.5f, LBU.w);
        
        AnimationCurve animaCurveRotLbX = new AnimationCurve(ksRotX5);
        AnimationCurve animaCurveRotLbY = new AnimationCurve(ksRotY5);
        AnimationCurve animaCurveRotLbZ = new AnimationCurve(ksRotZ5);
        AnimationCurve animaCurveRotLbW = new AnimationCurve(ksRotW5);

        // As with the pedal, this reassignment leaves the right beater with the clip it already
        // registered.
        clipKBLStep1 = new AnimationClip();
        clipKBLStep1.legacy = true;
        clipKBLStep1.SetCurve("", typeof(Transform), "localRotation.x", animaCurveRotLbX);
        clipKBLStep1.SetCurve("", typeof(Transform), "localRotation.y", animaCurveRotLbY);
        clipKBLStep1.SetCurve("", typeof(Transform), "localRotation.z", animaCurveRotLbZ);
        clipKBLStep1.SetCurve("", typeof(Transform), "localRotation.w", animaCurveRotLbW);

        
        // The step2 beater adds hits at 0.375 and 1.125, in the same way as the step2 pedal.
        ksRotX5 = new Keyframe[14]; ksRotY5 = new Keyframe[14]; ksRotZ5 = new Keyframe[14]; ksRotW5 = new Keyframe[14];
        //step2
        ksRotX5[0] = new Keyframe(lcwOcc1, LBU.x); ksRotY5[0] = new Keyframe(lcwOcc1, LBU.y); ksRotZ5[0] = new Keyframe(lcwOcc1, LBU.z); ksRotW5[0] = new Keyframe(lcwOcc1, LBU.w);
        ksRotX5[1] = new Keyframe(lcwOcc1Down, LBU.x); ksRotY5[1] = new Keyframe(lcwOcc1Down, LBU.y); ksRotZ5[1] = new Keyframe(lcwOcc1Down, LBU.z); ksRotW5[1] = new Keyframe(lcwOcc1Down, LBU.w);
        ksRotX5[2] = new Keyframe(lcwOcc2Up, LBD.x); ksRotY5[2] = new Keyframe(lcwOcc2Up, LBD.y); ksRotZ5[2] = new Keyframe(lcwOcc2Up, LBD.z); ksRotW5[2] = new Keyframe(lcwOcc2Up, LBD.w);
        ksRotX5[3] = new Keyframe(lcwOcc2Down, LBU.x); ksRotY5[3] = new Keyframe(lcwOcc2Down, LBU.y); ksRotZ5[3] = new Keyframe(lcwOcc2Down, LBU.z); ksRotW5[3] = new Keyframe(lcwOcc2Down, LBU.w);

        ksRotX5[4] = new Keyframe(lcwOcc3Down, LBU.x); ksRotY5[4] = new Keyframe(lcwOcc3Down, LBU.y); ksRotZ5[4] = new Keyframe(lcwOcc3Down, LBU.z); ksRotW5[4] = new Keyframe(lcwOcc3Down, LBU.w);
        ksRotX5[5] = new Keyframe(lcwOcc4Up, LBD.x); ksRotY5[5] = new Keyframe(lcwOcc4Up, LBD.y); ksRotZ5[5] = new Keyframe(lcwOcc4Up, LBD.z); ksRotW5[5] = new Keyframe(lcwOcc4Up, LBD.w);
        ksRotX5[6] = new Keyframe(lcwOcc4Down, LBU.x); ksRotY5[6] = new Keyframe(lcwOcc4Down, LBU.y); ksRotZ5[6] = new Keyframe(lcwOcc4Down, LBU.z); ksRotW5[6] = new Keyframe(lcwOcc4Down, LBU.w);
        ksRotX5[7] = new Keyframe(lcwOcc5Down, LBU.x); ksRotY5[7] = new Keyframe(lcwOcc5Down, LBU.y); ksRotZ5[7] = new Keyframe(lcwOcc5Down, LBU.z); ksRotW5[7] = new Keyframe(lcwOcc5Down, LBU.w);
        ksRotX5[8] = new Keyframe(lcwOcc6Up, LBD.x); ksRotY5[8] = new Keyframe(lcwOcc6Up, LBD.y); ksRotZ5[8] = new Keyframe(lcwOcc6Up, LBD.z); ksRotW5[8] = new Keyframe(lcwOcc6Up, LBD.w);

        ksRotX5[9] = new Keyframe(lcwOcc6Down, LBU.x); ksRotY5[9] = new Keyframe(lcwOcc6Down, LBU.y); ksRotZ5[9] = new Keyframe(lcwOcc6Down, LBU.z); ksRotW5[9] = new Keyframe(lcwOcc6Down, LBU.w);
        ksRotX5[10] = new Keyframe(lcwOcc7Down, LBU.x); ksRotY5[10] = new Keyframe(lcwOcc7Down, LBU.y); ksRotZ5[10] = new Keyframe(lcwOcc7Down, LBU.z); ksRotW5[10] = new Keyframe(lcwOcc7Down, LBU.w);
        ksRotX5[11] = new Keyframe(lcwOcc8Up, LBD.x); ksRotY5[11] = new Keyframe(lcwOcc8Up, LBD.y); ksRotZ5[11] = new Keyframe(lcwOcc8Up, LBD.z); ksRotW5[11] = new Keyframe(lcwOcc8Up, LBD.w);
        ksRotX5[12] = new Keyframe(lcwOcc8Down, LBU.x); ksRotY5[12] = new Keyframe(lcwOcc8Down, LBU.y); ksRotZ5[12] = new Keyframe(lcwOcc8Down, LBU.z); ksRotW5[12] = new Keyframe(lcwOcc8Down, LBU.w);
        ksRotX5[13] = new Keyframe(1.5f, LBU.x); ksRotY5[13] = new Keyframe(1.5f, LBU.y); ksRotZ5[13] = new Keyframe(1.5f, LBU.z); ksRotW5[13] = new Keyframe(1.5f, LBU.w);

        animaCurveRotLbX = new AnimationCurve(ksRotX5);
        animaCurveRotLbY = new AnimationCurve(ksRotY5);
        animaCurveRotLbZ = new AnimationCurve(ksRotZ5);
        animaCurveRotLbW = new AnimationCurve(ksRotW5);

        clipKBLStep2 = new AnimationClip();
        clipKBLStep2.legacy = true;
        clipKBLStep2.SetCurve("", typeof(Transform), "localRotation.x", animaCurveRotLbX);
        clipKBLStep2.SetCurve("", typeof(Transform), "localRotation.y", animaCurveRotLbY);
        clipKBLStep2.SetCurve("", typeof(Transform), "localRotation.z", animaCurveRotLbZ);
        clipKBLStep2.SetCurve("", typeof(Transform), "localRotation.w", animaCurveRotLbW);

        
        // The step3 beater adds the 1.375 hit, giving 17 keys, in the same way as the step3 pedal.
        ksRotX5 = new Keyframe[17]; ksRotY5 = new Keyframe[17]; ksRotZ5 = new Keyframe[17]; ksRotW5 = new Keyframe[17];
        //step3
        ksRotX5[0] = new Keyframe(lcwOcc1, LBU.x); ksRotY5[0] = new Keyframe(lcwOcc1, LBU.y); ksRotZ5[0] = new Keyframe(lcwOcc1, LBU.z); ksRotW5[0] = new Keyframe(lcwOcc1, LBU.w);
        ksRotX5[1] = new Keyframe(lcwOcc1Down, LBU.x); ksRotY5[1] = new Keyframe(lcwOcc1Down, LBU.y); ksRotZ5[1] = new Keyframe(lcwOcc1Down, LBU.z); ksRotW5[1] = new Keyframe(lcwOcc1Down, LBU.w);
        ksRotX5[2] = new Keyframe(lcwOcc2Up, LBD.x); ksRotY5[2] = new Keyframe(lcwOcc2Up, LBD.y); ksRotZ5[2] = new Keyframe(lcwOcc2Up, LBD.z); ksRotW5[2] = new Keyframe(lcwOcc2Up, LBD.w);
        ksRotX5[3] = new Keyframe(lcwOcc2Down, LBU.x); ksRotY5[3] = new Keyframe(lcwOcc2Down, LBU.y); ksRotZ5[3] = new Keyframe(lcwOcc2Down, LBU.z); ksRotW5[3] = new Keyframe(lcwOcc2Down, LBU.w);

        ksRotX5[4] = new Keyframe(lcwOcc3Down, LBU.x); ksRotY5[4] = new Keyframe(lcwOcc3Down, LBU.y); ksRotZ5[4] = new Keyframe(lcwOcc3Down, LBU.z); ksRotW5[4] = new Keyframe(lcwOcc3Down, LBU.w);
        ksRotX5[5] = new Keyframe(lcwOcc4Up, LBD.x); ksRotY5[5] = new Keyframe(lcwOcc4Up, LBD.y); ksRotZ5[5] = new Keyframe(lcwOcc4Up, LBD.z); ksRotW5[5] = new Keyframe(lcwOcc4Up, LBD.w);
        ksRotX5[6] = new Keyframe(lcwOcc4Down, LBU.x); ksRotY5[6] = new Keyframe(lcwOcc4Down, LBU.y); ksRotZ5[6] = new Keyframe(lcwOcc4Down, LBU.z); ksRotW5[6] = new Keyframe(lcwOcc4Down, LBU.w);
        ksRotX5[7] = new Keyframe(lcwOcc5Down, LBU.x); ksRotY5[7] = new Keyframe(lcwOcc5Down, LBU.y); ksRotZ5[7] = new Keyframe(lcwOcc5Down, LBU.z); ksRotW5[7] = new Keyframe(lcwOcc5Down, LBU.w);
        ksRotX5[8] = new Keyframe(lcwOcc6Up, LBD.x); ksRotY5[8] = new Keyframe(lcwOcc6Up, LBD.y); ksRotZ5[8] = new Keyframe(lcwOcc6Up, LBD.z); ksRotW5[8] = new Keyframe(lcwOcc6Up, LBD.w);

        ksRotX5[9] = new Keyframe(lcwOcc6Down, LBU.x); ksRotY5[9] = new Keyframe(lcwOcc6Down, LBU.y); ksRotZ5[9] = new Keyframe(lcwOcc6Down, LBU.z); ksRotW5[9] = new Keyframe(lcwOcc6Down, LBU.w);
        ksRotX5[10] = new Keyframe(lcwOcc7Down, LBU.x); ksRotY5[10] = new Keyframe(lcwOcc7Down, LBU.y); ksRotZ5[10] = new Keyframe(lcwOcc7Down, LBU.z); ksRotW5[10] = new Keyframe(lcwOcc7Down, LBU.w);
        ksRotX5[11] = new Keyframe(lcwOcc8Up, LBD.x); ksRotY5[11] = new Keyframe(lcwOcc8Up, LBD.y); ksRotZ5[11] = new Keyframe(lcwOcc8Up, LBD.z); ksRotW5[11] = new Keyframe(lcwOcc8Up, LBD.w);
        ksRotX5[12] = new Keyframe(lcwOcc8Down, LBU.x); ksRotY5[12] = new Keyframe(lcwOcc8Down, LBU.y); ksRotZ5[12] = new Keyframe(lcwOcc8Down, LBU.z); ksRotW5[12] = new Keyframe(lcwOcc8Down, LBU.w);
        ksRotX5[13] = new Keyframe(lcwOcc9Down, LBU.x); ksRotY5[13] = new Keyframe(lcwOcc9Down, LBU.y); ksRotZ5[13] = new Keyframe(lcwOcc9Down, LBU.z); ksRotW5[13] = new Keyframe(lcwOcc9Down, LBU.w);
        ksRotX5[14] = new Keyframe(lcwOcc10Up, LBD.x); ksRotY5[14] = new Keyframe(lcwOcc10Up, LBD.y); ksRotZ5[14] = new Keyframe(lcwOcc10Up, LBD.z); ksRotW5[14] = new Keyframe(lcwOcc10Up, LBD.w);
        ksRotX5[15] = new Keyframe(lcwOcc10Down, LBU.x); ksRotY5[15] = new Keyframe(lcwOcc10Down, LBU.y); ksRotZ5[15] = new Keyframe(lcwOcc10Down, LBU.z); ksRotW5[15] = new Keyframe(lcwOcc10Down, LBU.w);
        ksRotX5[16] = new Keyframe(1.5f, LBU.x); ksRotY5[16] = new Keyframe(1.5f, LBU.y); ksRotZ5[16] = new Keyframe(1.5f, LBU.z); ksRotW5[16] = new Keyframe(1.5f, LBU.w);

        animaCurveRotLbX = new AnimationCurve(ksRotX5);
        animaCurveRotLbY = new AnimationCurve(ksRotY5);
        animaCurveRotLbZ = new AnimationCurve(ksRotZ5);
        animaCurveRotLbW = new AnimationCurve(ksRotW5);

        clipKBLStep3 = new AnimationClip();
        clipKBLStep3.legacy = true;
        clipKBLStep3.SetCurve("", typeof(Transform), "localRotation.x", animaCurveRotLbX);
        clipKBLStep3.SetCurve("", typeof(Transform), "localRotation.y", animaCurveRotLbY);
        clipKBLStep3.SetCurve("", typeof(Transform), "localRotation.z", animaCurveRotLbZ);
        clipKBLStep3.SetCurve("", typeof(Transform), "localRotation.w", animaCurveRotLbW);

        kbLAnim = kickBeaterL.gameObject.GetComponent<Animation>();


        // Three distinct clips go to the left beater. This completes the nine Animation
        // components, each with a step1, step2 and step3 state.
        kbLAnim.AddClip(clipKBLStep1, "step1");
        kickBeaterL.gameObject.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
        kbLAnim.AddClip(clipKBLStep2, "step2");
        kickBeaterL.gameObject.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
        kbLAnim.AddClip(clipKBLStep3, "step3");
        kickBeaterL.gameObject.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;






    }
    
    /// <summary>
    /// Composites three 1.5-second patterns, one per step buffer. Each main-track block contains
    /// the previous one's hits plus more, while the TrackA and TrackB calls are the same in every
    /// block.
    /// </summary>
    private void Full()// full
    {
        //first measure
        //this covers the 1.5 seconds
        
        SSref.PCMAll = SSref.PCMBufferStepOneF;

        // The first argument is the offset in seconds within the 1.5-second pattern. The second
        // argument is 0.6 at 0.125 and 0.875, the hits the left pedal step1 clip plays, and 1 at
        // 0, 0.25, 0.75 and 1.0, the hits the right pedal clip plays.
        SSref.CompositeSampleOntoTrack(0f, 1f);//1.5 seconds to play 
        SSref.CompositeSampleOntoTrack(0.125f, 0.6f);
        SSref.CompositeSampleOntoTrack(0.250f, 1f);
        SSref.CompositeSampleOntoTrack(0.75f, 1f);
        SSref.CompositeSampleOntoTrack(0.875f, 0.6f);
        SSref.CompositeSampleOntoTrack(1f, 1f);

        //quicker samples on main tracks
        SSref.CompositeSampleOntoTrackA(0.375f, 1f);
        SSref.CompositeSampleOntoTrackA(1.125f, 1f);

        //hihat
        SSref.CompositeSampleOntoTrackB(0f, 0.7f);
        SSref.CompositeSampleOntoTrackB(0.375f, 0.7f);
        SSref.CompositeSampleOntoTrackB(0.750f, 0.7f);
        SSref.CompositeSampleOntoTrackB(1.125f, 0.7f);
        



        
        //second instance of the above - assign the array to a different buffer for quick playback with different offbeat - all tracks need playSound added
        SSref.PCMAll = SSref.PCMBufferStepTwoF;

        SSref.CompositeSampleOntoTrack(0f, 1f);//1.5 seconds to play 
        SSref.CompositeSampleOntoTrack(0.125f, 0.6f);
        SSref.CompositeSampleOntoTrack(0.250f, 1f);
        // Step two adds 0.375 and 1.125 on the main track, which are the two left pedal hits added
        // in its step2 clip and the same offsets as TrackA.
        SSref.CompositeSampleOntoTrack(0.375f, 1f);
        SSref.CompositeSampleOntoTrack(0.75f, 1f);
        SSref.CompositeSampleOntoTrack(0.875f, 0.6f);
        SSref.CompositeSampleOntoTrack(1f, 1f);
        SSref.CompositeSampleOntoTrack(1.125f, 1f);

        //quicker samples on main tracks
        SSref.CompositeSampleOntoTrackA(0.375f, 1f);
        SSref.CompositeSampleOntoTrackA(1.125f, 1f);

        //hihat
        SSref.CompositeSampleOntoTrackB(0f, 0.7f);
        SSref.CompositeSampleOntoTrackB(0.375f, 0.7f);
        SSref.CompositeSampleOntoTrackB(0.750f, 0.7f);
        SSref.CompositeSampleOntoTrackB(1.125f, 0.7f);
    


        // Switches to the step three buffer before its calls, for the same reason as above.
        SSref.PCMAll = SSref.PCMBufferStepThreeF;

        SSref.CompositeSampleOntoTrack(0f, 1f);//1.5 seconds to play 
        SSref.CompositeSampleOntoTrack(0.125f, 0.6f);
        SSref.CompositeSampleOntoTrack(0.250f, 1f);
        SSref.CompositeSampleOntoTrack(0.375f, 1f);
        SSref.CompositeSampleOntoTrack(0.75f, 1f);
        SSref.CompositeSampleOntoTrack(0.875f, 0.6f);
        SSref.CompositeSampleOntoTrack(1f, 1f);
        SSref.CompositeSampleOntoTrack(1.125f, 1f);
        // The two extra step three offsets are split between the feet: the right pedal step3 clip
        // goes down at 1.25 and the left at 1.375.
        SSref.CompositeSampleOntoTrack(1.25f, 1f);
        SSref.CompositeSampleOntoTrack(1.375f, 1f);

        //quicker samples on main tracks
        SSref.CompositeSampleOntoTrackA(0.375f, 1f);
        SSref.CompositeSampleOntoTrackA(1.125f, 1f);

        //hihat
        SSref.CompositeSampleOntoTrackB(0f, 0.7f);
        SSref.CompositeSampleOntoTrackB(0.375f, 0.7f);
        SSref.CompositeSampleOntoTrackB(0.750f, 0.7f);
        SSref.CompositeSampleOntoTrackB(1.125f, 0.7f);
    



    }
//---------------------
    private void Third()//3 lighter
    {

        // Builds the 2-second versions of the same three steps into the T buffers, which Awake
        // gave 2 seconds each.
        SSref.PCMAll = SSref.PCMBufferStepOneT;

        // Offsets are Full's offsets multiplied by 4/3. For example, 0.125 becomes about 0.166,
        // 0.25 becomes 0.333, 0.75 becomes 1, 0.875 becomes about 1.166 and 1.0 becomes about
        // 1.333, and the second arguments are the same as in Full.
        SSref.CompositeSampleOntoTrack2(0f, 1f);
        SSref.CompositeSampleOntoTrack2(0.166f, 0.6f);
        SSref.CompositeSampleOntoTrack2(0.333f, 1f);

        SSref.CompositeSampleOntoTrack2(1f, 1f);
        SSref.CompositeSampleOntoTrack2(1.166f, 0.6f);
        SSref.CompositeSampleOntoTrack2(1.333f, 1f);

        //quicker samples on main tracks
        SSref.CompositeSampleOntoTrack2A(0.5f, 1f);
        SSref.CompositeSampleOntoTrack2A(1.5f, 1f);

        //hihat
        SSref.CompositeSampleOntoTrack2B(0f, 0.7f);
        SSref.CompositeSampleOntoTrack2B(0.5f, 0.7f);
        SSref.CompositeSampleOntoTrack2B(1f, 0.7f);
        SSref.CompositeSampleOntoTrack2B(1.5f, 0.7f);


        // As in Full, PCMAll must point at the step two buffer before these calls.
        SSref.PCMAll = SSref.PCMBufferStepTwoT;

        SSref.CompositeSampleOntoTrack2(0f, 1f);
        SSref.CompositeSampleOntoTrack2(0.166f, 0.6f);
        SSref.CompositeSampleOntoTrack2(0.333f, 1f);
        // Step two adds 0.5 and 1.5, the scaled forms of 0.375 and 1.125.
        SSref.CompositeSampleOntoTrack2(0.5f, 1f);

        SSref.CompositeSampleOntoTrack2(1f, 1f);
        SSref.CompositeSampleOntoTrack2(1.166f, 0.6f);
        SSref.CompositeSampleOntoTrack2(1.333f, 1f);
		SSref.CompositeSampleOntoTrack2(1.5f, 1f);

        //quicker samples on main tracks
        SSref.CompositeSampleOntoTrack2A(0.5f, 1f);
        SSref.CompositeSampleOntoTrack2A(1.5f, 1f);

        //hihat
        SSref.CompositeSampleOntoTrack2B(0f, 0.7f);
        SSref.CompositeSampleOntoTrack2B(0.5f, 0.7f);
        SSref.CompositeSampleOntoTrack2B(1f, 0.7f);
        SSref.CompositeSampleOntoTrack2B(1.5f, 0.7f);



        // Step three writes into its own buffer, which is selected before its calls.
        SSref.PCMAll = SSref.PCMBufferStepThreeT;

        SSref.CompositeSampleOntoTrack2(0f, 1f);
        SSref.CompositeSampleOntoTrack2(0.166f, 0.6f);
        SSref.CompositeSampleOntoTrack2(0.333f, 1f);
        SSref.CompositeSampleOntoTrack2(0.5f, 1f);

        SSref.CompositeSampleOntoTrack2(1f, 1f);
        SSref.CompositeSampleOntoTrack2(1.166f, 0.6f);
        SSref.CompositeSampleOntoTrack2(1.333f, 1f);
        SSref.CompositeSampleOntoTrack2(1.5f, 1f);
        // 1.25 × 4/3 ≈ 1.666 and 1.375 × 4/3 ≈ 1.833, the two step three extras; both stay under
        // the 2-second track length.
        SSref.CompositeSampleOntoTrack2(1.666f, 1f);
        SSref.CompositeSampleOntoTrack2(1.833f, 1f);

        //quicker samples on main tracks
        SSref.CompositeSampleOntoTrack2A(0.5f, 1f);
        SSref.CompositeSampleOntoTrack2A(1.5f, 1f);
		
		//hihat
        SSref.CompositeSampleOntoTrack2B(0f, 0.7f);
        SSref.CompositeSampleOntoTrack2B(0.5f, 0.7f);
        SSref.CompositeSampleOntoTrack2B(1f, 0.7f);
        SSref.CompositeSampleOntoTrack2B(1.5f, 0.7f);


    }
//--------------------	
    private void Half()
    {

        // Builds the 3-second versions into the H buffers, with every offset being Full's offset
        // doubled.
        SSref.PCMAll = SSref.PCMBufferStepOneH;

        // Doubling turns 0.125 into 0.25, 0.25 into 0.5, 0.75 into 1.5, 0.875 into 1.75 and 1.0
        // into 2.
        SSref.CompositeSampleOntoTrack3(0f, 1f);
        SSref.CompositeSampleOntoTrack3(0.25f, 0.6f);
        SSref.CompositeSampleOntoTrack3(0.5f, 1f);

        SSref.CompositeSampleOntoTrack3(1.5f, 1f);
        SSref.CompositeSampleOntoTrack3(1.75f, 0.6f);
        SSref.CompositeSampleOntoTrack3(2f, 1f);

        //quicker samples on main tracks
        SSref.CompositeSampleOntoTrack3A(0.75f, 1f);
        SSref.CompositeSampleOntoTrack3A(2.25f, 1f);

        //hihat
        SSref.CompositeSampleOntoTrack3B(0f, 0.7f);
        SSref.CompositeSampleOntoTrack3B(0.75f, 0.7f);
        SSref.CompositeSampleOntoTrack3B(1.5f, 0.7f);
        SSref.CompositeSampleOntoTrack3B(2.25f, 0.7f);
        
        
        // Selects the step two buffer before its calls, as in the other methods.
        SSref.PCMAll = SSref.PCMBufferStepTwoH;

        SSref.CompositeSampleOntoTrack3(0f, 1f);
        SSref.CompositeSampleOntoTrack3(0.25f, 0.6f);
        SSref.CompositeSampleOntoTrack3(0.5f, 1f);
        // Step two adds 0.75 and 2.25, the doubled forms of 0.375 and 1.125.
        SSref.CompositeSampleOntoTrack3(0.75f, 1f);

        SSref.CompositeSampleOntoTrack3(1.5f, 1f);
        SSref.CompositeSampleOntoTrack3(1.75f, 0.6f);
        SSref.CompositeSampleOntoTrack3(2f, 1f);
        SSref.CompositeSampleOntoTrack3(2.25f, 1f);

        //quicker samples on main tracks
        SSref.CompositeSampleOntoTrack3A(0.75f, 1f);
        SSref.CompositeSampleOntoTrack3A(2.25f, 1f);

        //hihat
        SSref.CompositeSampleOntoTrack3B(0f, 0.7f);
        SSref.CompositeSampleOntoTrack3B(0.75f, 0.7f);
        SSref.CompositeSampleOntoTrack3B(1.5f, 0.7f);
        SSref.CompositeSampleOntoTrack3B(2.25f, 0.7f);




        // Selects the step three buffer.
        SSref.PCMAll = SSref.PCMBufferStepThreeH;

        SSref.CompositeSampleOntoTrack3(0f, 1f);
        SSref.CompositeSampleOntoTrack3(0.25f, 0.6f);
        SSref.CompositeSampleOntoTrack3(0.5f, 1f);
        SSref.CompositeSampleOntoTrack3(0.75f, 1f);

        SSref.CompositeSampleOntoTrack3(1.5f, 1f);
        SSref.CompositeSampleOntoTrack3(1.75f, 0.6f);
        SSref.CompositeSampleOntoTrack3(2f, 1f);
        SSref.CompositeSampleOntoTrack3(2.25f, 1f);
		// 1.25 × 2 = 2.5 and 1.375 × 2 = 2.75, both within the 3-second length that Awake set for
		// the H slots.
		SSref.CompositeSampleOntoTrack3(2.5f, 1f);
		SSref.CompositeSampleOntoTrack3(2.75f, 1f);

        //quicker samples on main tracks
        SSref.CompositeSampleOntoTrack3A(0.75f, 1f);
        SSref.CompositeSampleOntoTrack3A(2.25f, 1f);

        //hihat
        SSref.CompositeSampleOntoTrack3B(0f, 0.7f);
        SSref.CompositeSampleOntoTrack3B(0.75f, 0.7f);
        SSref.CompositeSampleOntoTrack3B(1.5f, 0.7f);
        SSref.CompositeSampleOntoTrack3B(2.25f, 0.7f);

        // Invoke looks up the method by name, so this string must match Assign exactly. The
        // 0.05-second delay lets Start return first, so Third, which Start calls after Half, has
        // already composited when Assign runs.
        Invoke("Assign", 0.05f);
    }

/// <summary>
/// Reached only through the Invoke in Half, once per Start.
/// </summary>
void Assign()
{
        // Runs after all nine step buffers have been composited and after TrackDurAssign(1) in
        // Awake.
        SSref.Assign(1);
}


}
