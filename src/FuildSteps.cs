/*
 * Sets up one drum-groove pattern. Awake pushes loop lengths, wait times and starting poses into
 * SSref and static fields on the animation classes, and caches the Animation components. Start
 * then composites the audio hits for three tempo variants and builds looping legacy clips whose
 * keys line up with those hits. Full, Third and Half each write a step-one pattern and a busier
 * step two; Third's times are Full's stretched by 4/3 and Half's by 2, so Full's 0.281 becomes
 * 0.375 and 0.562. The Invoke at the end of Half makes SSref.Assign(1) run only after Start has
 * returned, once all three variants are composited.
 */
using UnityEngine;

public class FuildSteps : BaseFillsNew {

    /// <summary>
    /// Wait times per variant, handed to AnimationControl in Awake; each equals the matching loop
    /// length below (1.5, 2 and 3 s).
    /// </summary>
    float fullWait = 1.5f;
    float thirdWait = 2f;
    float halfWait = 3f;
    /// <summary>
    /// Peak x/y scale of the kick pulse. The scale curves drop to 0 between hits, so the object has
    /// no size on x and y there.
    /// </summary>
    float z = 0.04f;
    /// <summary>
    /// Peak x/y scale of the snare and hihat pulses, used with the same on/off shape as z.
    /// </summary>
    float x = 0.05f;
    /// <summary>
    /// Loop lengths per variant: Full 1.5 s, Third 2 s (1.5 × 4/3) and Half 3 s (1.5 × 2). Awake
    /// copies each into all four numbered SSref slots for its letter.
    /// </summary>
    float trackDuration = 1.5f;
    float trackDuration2 = 2f;
    float trackDuration3 = 3f;

    // Use this for initialization
    void Awake () {
        // F, T and H each get one duration in all four numbered slots. TrackDurAssign(1) runs
        // after all twelve assignments, so it sees these values; moving it above them would make
        // it run with the earlier values.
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
        SSref.TrackDurAssign (1);
        // Sets static flags to true for kick, snare, hihat, both sticks and both 3D kicks. Being
        // static, they are shared by every instance of those classes, not only this pattern.
        KickAnim.isKick = true;
        SnareAnim.isSnare = true;
        HihatAnim.isHihat = true;
        RightStickAnimationScript.isRstickUsed = true;
        LeftStickAnimationScript.isLstickUsed = true;
        KickThreeDAnimL.isKickL = true;
        KickThreeDAnimR.isKickR = true;
        // stepMax 3 matches the three clip names, step1 to step3, that Start registers on most
        // parts. The three wait values mirror the loop lengths.
        AnimationControl.stepMax = 3;
        AnimationControl.fullWaitS = fullWait;
        AnimationControl.thirdWaitS = thirdWait;
        AnimationControl.halfWaitS = halfWait;
        // The pose copies below run after Set(), so they read whatever spl, srl, hpr, hrur and the
        // four up-poses hold once Set() returns.
        Set ();
        LeftStickAnimationScript.LSstartingPos = spl;
        LeftStickAnimationScript.LSstartingRot = srl;
        RightStickAnimationScript.RSstartingPos = hpr;
        RightStickAnimationScript.RSstartingRot = hrur;
        // LPU, LBU, RPU and RBU are also the poses the pedal and beater curves in Start rest on
        // between hits, so these start rotations equal the resting pose of those clips.
        ManagerN.kpLStartRot = LPU;
        ManagerN.kbLStartRot = LBU;
        ManagerN.kpRStartRot = RPU;
        ManagerN.kbRStartRot = RBU;

        // Cached once here and used by Start to add every clip. Unity runs Awake before Start on
        // the same component, so these references exist when Start needs them.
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
    /// Composites audio for all three variants, then builds and registers the legacy clips. Half is
    /// called before Third, but the Assign it schedules cannot run until this method has finished.
    /// </summary>
    void Start () {
        Full ();
        Half ();
        Third ();


       kAnim.GetComponent <Animation>();
       // Kick curves: bG1 and eG1 serve step one, cG1 and fG1 serve step two. Each pulse is a 0.02
       // s rise, a 0.02 s hold and a 0.02 s fall, e.g. 0.261 → 0.281 → 0.301 → 0.321. The peak
       // starts on each kick time used in Full (0, 0.281, 0.562, 0.75).
       AnimationCurve bG1 = new AnimationCurve();
       AnimationCurve cG1 = new AnimationCurve();
       AnimationCurve eG1 = new AnimationCurve();
       AnimationCurve fG1 = new AnimationCurve();
       // The hit at time 0 has no room to rise before the loop start, so it begins at full value,
       // holds to 0.02 and is back to 0 by 0.04.
       bG1.AddKey (0.0f, 1.0f);
       bG1.AddKey (0.02f, 1.0f);
       bG1.AddKey (0.04f, 0f);
       bG1.AddKey (0.261f, 0f);
       bG1.AddKey (0.281f, 1.0f);
       bG1.AddKey (0.301f, 1.0f);
       bG1.AddKey (0.321f, 0f);
       bG1.AddKey (0.542f, 0f);
       bG1.AddKey (0.562f, 1.0f);
       bG1.AddKey (0.582f, 1.0f);
       bG1.AddKey (0.602f, 0f);
       bG1.AddKey (0.73f, 0f);
       bG1.AddKey (0.75f, 1.0f);
       bG1.AddKey (0.77f, 1.0f);
       bG1.AddKey (0.79f, 0f);
       // The last key at 1.5 sets the clip length, so the looped clip repeats every 1.5 s, the
       // same as trackDuration.
       bG1.AddKey(1.5f, 0f);

       cG1.AddKey (0.0f, 1.0f);
       cG1.AddKey (0.02f, 1.0f);
       cG1.AddKey (0.04f, 0f);
       cG1.AddKey (0.261f, 0f);
       cG1.AddKey (0.281f, 1.0f);
       cG1.AddKey (0.301f, 1.0f);
       cG1.AddKey (0.321f, 0f);
       // Extra pulse peaking at 0.468, matching the softer 0.6 hit that Full adds to step two.
       cG1.AddKey (0.448f, 0f);
       cG1.AddKey (0.468f, 1.0f);
       cG1.AddKey (0.488f, 1.0f);
       cG1.AddKey (0.508f, 0f);
       cG1.AddKey (0.542f, 0f);
       cG1.AddKey (0.562f, 1.0f);
       cG1.AddKey (0.582f, 1.0f);
       cG1.AddKey (0.602f, 0f);
       cG1.AddKey (0.73f, 0f);
       cG1.AddKey (0.75f, 1.0f);
       cG1.AddKey (0.77f, 1.0f);
       cG1.AddKey (0.79f, 0f);
       cG1.AddKey(1.5f, 0f);

       // The scale curves follow the alpha curves key for key but peak at z instead of 1.
       eG1.AddKey (0.0f, z);
       eG1.AddKey (0.02f, z);
       eG1.AddKey (0.04f, 0f);
       eG1.AddKey (0.261f, 0f);
       eG1.AddKey (0.281f, z);
       eG1.AddKey (0.301f, z);
       eG1.AddKey (0.321f, 0f);
       eG1.AddKey (0.542f, 0f);
       eG1.AddKey (0.562f, z);
       eG1.AddKey (0.582f, z);
       eG1.AddKey (0.602f, 0f);
       eG1.AddKey (0.73f, 0f);
       eG1.AddKey (0.75f, z);
       eG1.AddKey (0.77f, z);
       eG1.AddKey (0.79f, 0f);
       eG1.AddKey(1.5f, 0f);

       fG1.AddKey (0.0f, z);
       fG1.AddKey (0.02f, z);
       fG1.AddKey (0.04f, 0f);
       fG1.AddKey (0.261f, 0f);
       fG1.AddKey (0.281f, z);
       fG1.AddKey (0.301f, z);
       fG1.AddKey (0.321f, 0f);
       fG1.AddKey (0.448f, 0f);
       fG1.AddKey (0.468f, z);
       fG1.AddKey (0.488f, z);
       fG1.AddKey (0.508f, 0f);
       fG1.AddKey (0.542f, 0f);
       fG1.AddKey (0.562f, z);
       fG1.AddKey (0.582f, z);
       fG1.AddKey (0.602f, 0f);
       fG1.AddKey (0.73f, 0f);
       fG1.AddKey (0.75f, z);
       fG1.AddKey (0.77f, z);
       fG1.AddKey (0.79f, 0f);
       fG1.AddKey(1.5f, 0f);

       // The clip is marked legacy because the legacy Animation component plays only legacy clips,
       // and SetCurve at runtime needs one. The empty path targets the object that holds kAnim.
       // One curve drives the GUITexture colour's alpha, and another curve drives both x and y
       // scale, so x and y stay equal; localScale.z is not animated.
       clipStep1 = new AnimationClip();
       clipStep1.legacy = true;
       clipStep1.SetCurve("", typeof(GUITexture), "m_Color.a", bG1);
       clipStep1.SetCurve("", typeof(Transform), "localScale.x", eG1);
       clipStep1.SetCurve("", typeof(Transform), "localScale.y", eG1);

       clipStep2 = new AnimationClip();
       clipStep2.legacy = true;
       clipStep2.SetCurve("", typeof(GUITexture), "m_Color.a", cG1);
       clipStep2.SetCurve("", typeof(Transform), "localScale.x", fG1);
       clipStep2.SetCurve("", typeof(Transform), "localScale.y", fG1);

       // step3 reuses the step-two clip under a third name. Loop makes each state restart from
       // time 0 after 1.5 s.
       kAnim.AddClip (clipStep1, "step1");
       kAnim.GetComponent<Animation>() ["step1"].wrapMode = WrapMode.Loop;
       kAnim.AddClip (clipStep2, "step2");
       kAnim.GetComponent<Animation>() ["step2"].wrapMode = WrapMode.Loop;
       kAnim.AddClip (clipStep2, "step3");
       kAnim.GetComponent<Animation>() ["step3"].wrapMode = WrapMode.Loop;


       sAnim.GetComponent<Animation>();
       // Snare curves peak only at 0.375 in step one, and at 0.375 and 1.125 in step two, the
       // TrackA times in Full. Each pulse rises over 0.02 s but holds and falls over 0.05 s each
       // (0.355 → 0.375 → 0.425 → 0.475).
       AnimationCurve bG2 = new AnimationCurve();
       AnimationCurve cG2 = new AnimationCurve();
       AnimationCurve eG2 = new AnimationCurve();
       AnimationCurve fG2 = new AnimationCurve();
       bG2.AddKey (0.0f, 0f);
       bG2.AddKey (0.355f, 0f);
       bG2.AddKey (0.375f, 1.0f);
       bG2.AddKey (0.425f, 1.0f);
       bG2.AddKey (0.475f, 0f);
       bG2.AddKey (1.5f, 0f);

       cG2.AddKey (0.0f, 0f);
       cG2.AddKey (0.355f, 0f);
       cG2.AddKey (0.375f, 1.0f);
       cG2.AddKey (0.425f, 1.0f);
       cG2.AddKey (0.475f, 0f);
       cG2.AddKey (1.105f, 0f);
       cG2.AddKey (1.125f, 1.0f);
       cG2.AddKey (1.175f, 1.0f);
       cG2.AddKey (1.225f, 0f);
       cG2.AddKey (1.5f, 0f);

       // Unlike the kick, the snare has no hit at time 0, so scale starts at 0 and stays there
       // until 0.355.
       eG2.AddKey (0.0f, 0f);
       eG2.AddKey (0.355f, 0f);
       eG2.AddKey (0.375f, (x));
       eG2.AddKey (0.425f, (x));
       eG2.AddKey (0.475f, 0f);
       eG2.AddKey (1.5f, 0f);

       fG2.AddKey (0.0f, 0f);
       fG2.AddKey (0.355f, 0f);
       fG2.AddKey (0.375f, (x));
       fG2.AddKey (0.425f, (x));
       fG2.AddKey (0.475f, 0f);
       fG2.AddKey (1.105f, 0f);
       fG2.AddKey (1.125f, (x));
       fG2.AddKey (1.175f, (x));
       fG2.AddKey (1.225f, 0f);
       fG2.AddKey (1.5f, 0f);

       clip1Step1 = new AnimationClip();
       clip1Step1.legacy = true;
       clip1Step1.SetCurve("", typeof(GUITexture), "m_Color.a", bG2);
       clip1Step1.SetCurve("", typeof(Transform), "localScale.x", eG2);
       clip1Step1.SetCurve("", typeof(Transform), "localScale.y", eG2);

       clip1Step2 = new AnimationClip();
       clip1Step2.legacy = true;
       clip1Step2.SetCurve("", typeof(GUITexture), "m_Color.a", cG2);
       clip1Step2.SetCurve("", typeof(Transform), "localScale.x", fG2);
       clip1Step2.SetCurve("", typeof(Transform), "localScale.y", fG2);

       sAnim.AddClip (clip1Step1, "step1");
       sAnim.GetComponent<Animation>() ["step1"].wrapMode = WrapMode.Loop;
       sAnim.AddClip (clip1Step2, "step2");
       sAnim.GetComponent<Animation>() ["step2"].wrapMode = WrapMode.Loop;
       // step3 again reuses the step-two snare clip.
       sAnim.AddClip (clip1Step2, "step3");
       sAnim.GetComponent<Animation>() ["step3"].wrapMode = WrapMode.Loop;

        hAnim.GetComponent<Animation>();
        // Hihat curves peak at 0, 0.375 and 0.75, plus 1.125 in step two, the TrackB times in
        // Full. The time-0 pulse holds to 0.05 and falls by 0.1; the later pulses follow the
        // snare's 0.02/0.05/0.05 shape.
        AnimationCurve bG3 = new AnimationCurve();
        AnimationCurve cG3 = new AnimationCurve();
        AnimationCurve eG3 = new AnimationCurve();
        AnimationCurve fG3 = new AnimationCurve();
        bG3.AddKey (0.0f, 1.0f);
        bG3.AddKey (0.05f, 1.0f);
        bG3.AddKey (0.1f, 0f);
        bG3.AddKey (0.355f, 0f);
        bG3.AddKey (0.375f, 1.0f);
        bG3.AddKey (0.425f, 1.0f);
        bG3.AddKey (0.475f, 0f);
        bG3.AddKey (0.73f, 0f);
        bG3.AddKey (0.75f, 1.0f);
        bG3.AddKey (0.80f, 1.0f);
        bG3.AddKey (0.85f, 0f);
        bG3.AddKey (1.5f, 0f);

        cG3.AddKey (0.0f, 1.0f);
        cG3.AddKey (0.05f, 1.0f);
        cG3.AddKey (0.1f, 0f);
        cG3.AddKey (0.355f, 0f);
        cG3.AddKey (0.375f, 1.0f);
        cG3.AddKey (0.425f, 1.0f);
        cG3.AddKey (0.475f, 0f);
        cG3.AddKey (0.73f, 0f);
        cG3.AddKey (0.75f, 1.0f);
        cG3.AddKey (0.80f, 1.0f);
        cG3.AddKey (0.85f, 0f);
        cG3.AddKey (1.105f, 0f);
        cG3.AddKey (1.125f, 1.0f);
        cG3.AddKey (1.175f, 1.0f);
        cG3.AddKey (1.225f, 0f);
        cG3.AddKey (1.5f, 0f);

        eG3.AddKey (0.0f, x);
        eG3.AddKey (0.05f, x);
        eG3.AddKey (0.1f, 0f);
        eG3.AddKey (0.355f, 0f);
        eG3.AddKey (0.375f, x);
        eG3.AddKey (0.425f, x);
        eG3.AddKey (0.475f, 0f);
        eG3.AddKey (0.73f, 0f);
        eG3.AddKey (0.75f, x);
        eG3.AddKey (0.80f, x);
        eG3.AddKey (0.85f, 0f);
        eG3.AddKey (1.5f, 0f);

        fG3.AddKey (0.0f, x);
        fG3.AddKey (0.05f, x);
        fG3.AddKey (0.1f, 0f);
        fG3.AddKey (0.355f, 0f);
        fG3.AddKey (0.375f, x);
        fG3.AddKey (0.425f, x);
        fG3.AddKey (0.475f, 0f);
        fG3.AddKey (0.73f, 0f);
        fG3.AddKey (0.75f, x);
        fG3.AddKey (0.80f, x);
        fG3.AddKey (0.85f, 0f);
        fG3.AddKey (1.105f, 0f);
        fG3.AddKey (1.125f, x);
        fG3.AddKey (1.175f, x);
        fG3.AddKey (1.225f, 0f);
        fG3.AddKey (1.5f, 0f);

        clip2Step1 = new AnimationClip();
        clip2Step1.legacy = true;
        clip2Step1.SetCurve("", typeof(GUITexture), "m_Color.a", bG3);
        clip2Step1.SetCurve("", typeof(Transform), "localScale.x", eG3);
        clip2Step1.SetCurve("", typeof(Transform), "localScale.y", eG3);

        clip2Step2 = new AnimationClip();
        clip2Step2.legacy = true;
        clip2Step2.SetCurve("", typeof(GUITexture), "m_Color.a", cG3);
        clip2Step2.SetCurve("", typeof(Transform), "localScale.x", fG3);
        clip2Step2.SetCurve("", typeof(Transform), "localScale.y", fG3);
        // The hihat registers its clips like the snare, with step3 sharing the step-two clip.
        hAnim.AddClip (clip2Step1, "step1");
        hAnim.GetComponent<Animation>() ["step1"].wrapMode = WrapMode.Loop;
        hAnim.AddClip (clip2Step2, "step2");
        hAnim.GetComponent<Animation>() ["step2"].wrapMode = WrapMode.Loop;
        hAnim.AddClip (clip2Step2, "step3");
        hAnim.GetComponent<Animation>() ["step3"].wrapMode = WrapMode.Loop;

        lsAnim.GetComponent<Animation>();
        // Left-stick rotation for step one: six quaternion keys, with one Keyframe array per
        // component. Times are written as base + 0.025, e.g. 0.350 + 0.025 = 0.375, which puts the
        // srdl key on the snare hit at 0.375. The stick rests on srl, rises to srul at 0.275 and
        // is back on srl by 0.525.
        ksRotX = new Keyframe[6];
        ksRotY = new Keyframe[6];
        ksRotZ = new Keyframe[6];
        ksRotW = new Keyframe[6];

        // The keys at 0 and 1.5 both use srl, so the looped clip wraps to the same pose.
        ksRotX [0] = new Keyframe (0, srl.x);
        ksRotY [0] = new Keyframe (0, srl.y);
        ksRotZ [0] = new Keyframe (0, srl.z);
        ksRotW [0] = new Keyframe (0, srl.w);

        ksRotX [1] = new Keyframe ((.050f+.025f), srl.x);
        ksRotY [1] = new Keyframe ((.050f+.025f), srl.y);
        ksRotZ [1] = new Keyframe ((.050f+.025f), srl.z);
        ksRotW [1] = new Keyframe ((.050f+.025f), srl.w);

        ksRotX [2] = new Keyframe ((.250f+.025f), srul.x);
        ksRotY [2] = new Keyframe ((.250f+.025f), srul.y);
        ksRotZ [2] = new Keyframe ((.250f+.025f), srul.z);
        ksRotW [2] = new Keyframe ((.250f+.025f), srul.w);

        ksRotX [3] = new Keyframe (.350f+.025f, srdl.x);
        ksRotY [3] = new Keyframe (.350f+.025f, srdl.y);
        ksRotZ [3] = new Keyframe (.350f+.025f, srdl.z);
        ksRotW [3] = new Keyframe (.350f+.025f, srdl.w);

        ksRotX [4] = new Keyframe ((.500f+.025f), srl.x);
        ksRotY [4] = new Keyframe ((.500f+.025f), srl.y);
        ksRotZ [4] = new Keyframe ((.500f+.025f), srl.z);
        ksRotW [4] = new Keyframe ((.500f+.025f), srl.w);

        ksRotX [5] = new Keyframe (1.5f, srl.x);
        ksRotY [5] = new Keyframe (1.5f, srl.y);
        ksRotZ [5] = new Keyframe (1.5f, srl.z);
        ksRotW [5] = new Keyframe (1.5f, srl.w);

        // Each quaternion component gets its own curve, so between keys the rotation is a
        // per-component blend of the two key quaternions.
        AnimationCurve curveX = new AnimationCurve(ksRotX);
        AnimationCurve curveY = new AnimationCurve(ksRotY);
        AnimationCurve curveZ = new AnimationCurve(ksRotZ);
        AnimationCurve curveW = new AnimationCurve(ksRotW);

        clip4Step1 = new AnimationClip();
        clip4Step1.legacy = true;
        clip4Step1.SetCurve("", typeof(Transform), "localRotation.x", curveX);
        clip4Step1.SetCurve("", typeof(Transform), "localRotation.y", curveY);
        clip4Step1.SetCurve("", typeof(Transform), "localRotation.z", curveZ);
        clip4Step1.SetCurve("", typeof(Transform), "localRotation.w", curveW);

        lsAnim.AddClip (clip4Step1, "step1");
        lsAnim.GetComponent<Animation>() ["step1"].wrapMode = WrapMode.Loop;


        // The arrays are replaced with ten-element ones for step two. Reassigning curveX to curveW
        // to new objects below leaves the curves already set on clip4Step1 untouched.
        ksRotX = new Keyframe[10];
        ksRotY = new Keyframe[10];
        ksRotZ = new Keyframe[10];
        ksRotW = new Keyframe[10];

        ksRotX [0] = new Keyframe (0, srl.x);
        ksRotY [0] = new Keyframe (0, srl.y);
        ksRotZ [0] = new Keyframe (0, srl.z);
        ksRotW [0] = new Keyframe (0, srl.w);

        ksRotX [1] = new Keyframe ((.050f+.025f), srl.x);
        ksRotY [1] = new Keyframe ((.050f+.025f), srl.y);
        ksRotZ [1] = new Keyframe ((.050f+.025f), srl.z);
        ksRotW [1] = new Keyframe ((.050f+.025f), srl.w);

        ksRotX [2] = new Keyframe ((.250f+.025f), srul.x);
        ksRotY [2] = new Keyframe ((.250f+.025f), srul.y);
        ksRotZ [2] = new Keyframe ((.250f+.025f), srul.z);
        ksRotW [2] = new Keyframe ((.250f+.025f), srul.w);

        ksRotX [3] = new Keyframe (.350f+.025f, srdl.x);
        ksRotY [3] = new Keyframe (.350f+.025f, srdl.y);
        ksRotZ [3] = new Keyframe (.350f+.025f, srdl.z);
        ksRotW [3] = new Keyframe (.350f+.025f, srdl.w);

        ksRotX [4] = new Keyframe ((.500f+.025f), srl.x);
        ksRotY [4] = new Keyframe ((.500f+.025f), srl.y);
        ksRotZ [4] = new Keyframe ((.500f+.025f), srl.z);
        ksRotW [4] = new Keyframe ((.500f+.025f), srl.w);

        // The second stroke repeats the first 0.75 s later (0.075 → 0.825, 0.275 → 1.025, 0.375 →
        // 1.125, 0.525 → 1.275). This puts srdl on the step-two snare hit at 1.125.
        ksRotX [5] = new Keyframe ((.800f+.025f), srl.x);
        ksRotY [5] = new Keyframe ((.800f+.025f), srl.y);
        ksRotZ [5] = new Keyframe ((.800f+.025f), srl.z);
        ksRotW [5] = new Keyframe ((.800f+.025f), srl.w);

        ksRotX [6] = new Keyframe ((1.0f+.025f), srul.x);
        ksRotY [6] = new Keyframe ((1.0f+.025f), srul.y);
        ksRotZ [6] = new Keyframe ((1.0f+.025f), srul.z);
        ksRotW [6] = new Keyframe ((1.0f+.025f), srul.w);

        ksRotX [7] = new Keyframe (1.1f+.025f, srdl.x);
        ksRotY [7] = new Keyframe (1.1f+.025f, srdl.y);
        ksRotZ [7] = new Keyframe (1.1f+.025f, srdl.z);
        ksRotW [7] = new Keyframe (1.1f+.025f, srdl.w);

        ksRotX [8] = new Keyframe ((1.250f+.025f), srl.x);
        ksRotY [8] = new Keyframe ((1.250f+.025f), srl.y);
        ksRotZ [8] = new Keyframe ((1.250f+.025f), srl.z);
        ksRotW [8] = new Keyframe ((1.250f+.025f), srl.w);

        ksRotX [9] = new Keyframe (1.5f, srl.x);
        ksRotY [9] = new Keyframe (1.5f, srl.y);
        ksRotZ [9] = new Keyframe (1.5f, srl.z);
        ksRotW [9] = new Keyframe (1.5f, srl.w);

        curveX = new AnimationCurve(ksRotX);
        curveY = new AnimationCurve(ksRotY);
        curveZ = new AnimationCurve(ksRotZ);
        curveW = new AnimationCurve(ksRotW);

        clip4Step2 = new AnimationClip();
        clip4Step2.legacy = true;
        clip4Step2.SetCurve("", typeof(Transform), "localRotation.x", curveX);
        clip4Step2.SetCurve("", typeof(Transform), "localRotation.y", curveY);
        clip4Step2.SetCurve("", typeof(Transform), "localRotation.z", curveZ);
        clip4Step2.SetCurve("", typeof(Transform), "localRotation.w", curveW);

        lsAnim.AddClip (clip4Step2, "step2");
        lsAnim.GetComponent<Animation>() ["step2"].wrapMode = WrapMode.Loop;
        // step3 shares the step-two stroke pattern.
        lsAnim.AddClip (clip4Step2, "step3");
        lsAnim.GetComponent<Animation>() ["step3"].wrapMode = WrapMode.Loop;

        rsAnim.GetComponent<Animation>();
        // Right-stick step one: hrdr keys sit at 0, 0.375 and 0.75, the hihat hit times. Between
        // hits the stick moves to hrr and up to hrur; 0.350 + 0.025 = 0.375 uses the same notation
        // as the left stick.
        ksRotX1 = new Keyframe[11];
        ksRotY1 = new Keyframe[11];
        ksRotZ1 = new Keyframe[11];
        ksRotW1 = new Keyframe[11];

        ksRotX1 [0] = new Keyframe (0f, hrdr.x);
        ksRotY1 [0] = new Keyframe (0f, hrdr.y);
        ksRotZ1 [0] = new Keyframe (0f, hrdr.z);
        ksRotW1 [0] = new Keyframe (0f, hrdr.w);

        ksRotX1 [1] = new Keyframe (.150f, hrr.x);
        ksRotY1 [1] = new Keyframe (.150f, hrr.y);
        ksRotZ1 [1] = new Keyframe (.150f, hrr.z);
        ksRotW1 [1] = new Keyframe (.150f, hrr.w);

        ksRotX1 [2] = new Keyframe (.175f, hrr.x);
        ksRotY1 [2] = new Keyframe (.175f, hrr.y);
        ksRotZ1 [2] = new Keyframe (.175f, hrr.z);
        ksRotW1 [2] = new Keyframe (.175f, hrr.w);

        ksRotX1 [3] = new Keyframe (.275f, hrur.x);
        ksRotY1 [3] = new Keyframe (.275f, hrur.y);
        ksRotZ1 [3] = new Keyframe (.275f, hrur.z);
        ksRotW1 [3] = new Keyframe (.275f, hrur.w);

        ksRotX1 [4] = new Keyframe (.350f+.025f, hrdr.x);
        ksRotY1 [4] = new Keyframe (.350f+.025f, hrdr.y);
        ksRotZ1 [4] = new Keyframe (.350f+.025f, hrdr.z);
        ksRotW1 [4] = new Keyframe (.350f+.025f, hrdr.w);

        ksRotX1 [5] = new Keyframe ((.500f+.025f), hrr.x);
        ksRotY1 [5] = new Keyframe ((.500f+.025f), hrr.y);
        ksRotZ1 [5] = new Keyframe ((.500f+.025f), hrr.z);
        ksRotW1 [5] = new Keyframe ((.500f+.025f), hrr.w);

        ksRotX1 [6] = new Keyframe (.550f, hrr.x);
        ksRotY1 [6] = new Keyframe (.550f, hrr.y);
        ksRotZ1 [6] = new Keyframe (.550f, hrr.z);
        ksRotW1 [6] = new Keyframe (.550f, hrr.w);

        ksRotX1 [7] = new Keyframe (.650f, hrur.x);
        ksRotY1 [7] = new Keyframe (.650f, hrur.y);
        ksRotZ1 [7] = new Keyframe (.650f, hrur.z);
        ksRotW1 [7] = new Keyframe (.650f, hrur.w);

        ksRotX1 [8] = new Keyframe (.750f, hrdr.x);
        ksRotY1 [8] = new Keyframe (.750f, hrdr.y);
        ksRotZ1 [8] = new Keyframe (.750f, hrdr.z);
        ksRotW1 [8] = new Keyframe (.750f, hrdr.w);

        // From 0.9 to 1.5 the stick holds hrur, so at the loop restart it goes straight to the
        // hrdr key at time 0.
        ksRotX1 [9] = new Keyframe (.900f, hrur.x);
        ksRotY1 [9] = new Keyframe (.900f, hrur.y);
        ksRotZ1 [9] = new Keyframe (.900f, hrur.z);
        ksRotW1 [9] = new Keyframe (.900f, hrur.w);

        ksRotX1 [10] = new Keyframe (1.5f, hrur.x);
        ksRotY1 [10] = new Keyframe (1.5f, hrur.y);
        ksRotZ1 [10] = new Keyframe (1.5f, hrur.z);
        ksRotW1 [10] = new Keyframe (1.5f, hrur.w);

        curveX = new AnimationCurve(ksRotX1);
        curveY = new AnimationCurve(ksRotY1);
        curveZ = new AnimationCurve(ksRotZ1);
        curveW = new AnimationCurve(ksRotW1);

        clip3Step1 = new AnimationClip();
        clip3Step1.legacy = true;
        clip3Step1.SetCurve("", typeof(Transform), "localRotation.x", curveX);
        clip3Step1.SetCurve("", typeof(Transform), "localRotation.y", curveY);
        clip3Step1.SetCurve("", typeof(Transform), "localRotation.z", curveZ);
        clip3Step1.SetCurve("", typeof(Transform), "localRotation.w", curveW);

        rsAnim.AddClip (clip3Step1, "step1");
        rsAnim.GetComponent<Animation>() ["step1"].wrapMode = WrapMode.Loop;

        // Step two extends the stroke to a fourth hihat hit at 1.125. It ends on hrdr at 1.5, the
        // same pose as time 0, so the loop boundary falls on a down key.
        ksRotX1 = new Keyframe[17];
        ksRotY1 = new Keyframe[17];
        ksRotZ1 = new Keyframe[17];
        ksRotW1 = new Keyframe[17];

        ksRotX1 [0] = new Keyframe (0f, hrdr.x);
        ksRotY1 [0] = new Keyframe (0f, hrdr.y);
        ksRotZ1 [0] = new Keyframe (0f, hrdr.z);
        ksRotW1 [0] = new Keyframe (0f, hrdr.w);

        ksRotX1 [1] = new Keyframe (.150f, hrr.x);
        ksRotY1 [1] = new Keyframe (.150f, hrr.y);
        ksRotZ1 [1] = new Keyframe (.150f, hrr.z);
        ksRotW1 [1] = new Keyframe (.150f, hrr.w);

        ksRotX1 [2] = new Keyframe (.175f, hrr.x);
        ksRotY1 [2] = new Keyframe (.175f, hrr.y);
        ksRotZ1 [2] = new Keyframe (.175f, hrr.z);
        ksRotW1 [2] = new Keyframe (.175f, hrr.w);

        ksRotX1 [3] = new Keyframe (.275f, hrur.x);
        ksRotY1 [3] = new Keyframe (.275f, hrur.y);
        ksRotZ1 [3] = new Keyframe (.275f, hrur.z);
        ksRotW1 [3] = new Keyframe (.275f, hrur.w);

        ksRotX1 [4] = new Keyframe ((.350f+.025f), hrdr.x);
        ksRotY1 [4] = new Keyframe ((.350f+.025f), hrdr.y);
        ksRotZ1 [4] = new Keyframe ((.350f+.025f), hrdr.z);
        ksRotW1 [4] = new Keyframe ((.350f+.025f), hrdr.w);

        ksRotX1 [5] = new Keyframe ((.500f+.025f), hrr.x);
        ksRotY1 [5] = new Keyframe ((.500f+.025f), hrr.y);
        ksRotZ1 [5] = new Keyframe ((.500f+.025f), hrr.z);
        ksRotW1 [5] = new Keyframe ((.500f+.025f), hrr.w);

        ksRotX1 [6] = new Keyframe (.550f, hrr.x);
        ksRotY1 [6] = new Keyframe (.550f, hrr.y);
        ksRotZ1 [6] = new Keyframe (.550f, hrr.z);
        ksRotW1 [6] = new Keyframe (.550f, hrr.w);

        ksRotX1 [7] = new Keyframe (.650f, hrur.x);
        ksRotY1 [7] = new Keyframe (.650f, hrur.y);
        ksRotZ1 [7] = new Keyframe (.650f, hrur.z);
        ksRotW1 [7] = new Keyframe (.650f, hrur.w);

        ksRotX1 [8] = new Keyframe (.750f, hrdr.x);
        ksRotY1 [8] = new Keyframe (.750f, hrdr.y);
        ksRotZ1 [8] = new Keyframe (.750f, hrdr.z);
        ksRotW1 [8] = new Keyframe (.750f, hrdr.w);

        // Unlike step one, 0.9 is hrr rather than hrur, which starts another stroke. This repeats
        // the first stroke's times shifted by 0.75: 0.15 → 0.9, 0.175 → 0.925, 0.275 → 1.025,
        // 0.375 → 1.125, and on through 0.75 → 1.5.
        ksRotX1 [9] = new Keyframe (.900f, hrr.x);
        ksRotY1 [9] = new Keyframe (.900f, hrr.y);
        ksRotZ1 [9] = new Keyframe (.900f, hrr.z);
        ksRotW1 [9] = new Keyframe (.900f, hrr.w);


        ksRotX1 [10] = new Keyframe (.925f, hrr.x);
        ksRotY1 [10] = new Keyframe (.925f, hrr.y);
        ksRotZ1 [10] = new Keyframe (.925f, hrr.z);
        ksRotW1 [10] = new Keyframe (.925f, hrr.w);

        ksRotX1 [11] = new Keyframe (1.025f, hrur.x);
        ksRotY1 [11] = new Keyframe (1.025f, hrur.y);
        ksRotZ1 [11] = new Keyframe (1.025f, hrur.z);
        ksRotW1 [11] = new Keyframe (1.025f, hrur.w);

        ksRotX1 [12] = new Keyframe (1.125f, hrdr.x);
        ksRotY1 [12] = new Keyframe (1.125f, hrdr.y);
        ksRotZ1 [12] = new Keyframe (1.125f, hrdr.z);
        ksRotW1 [12] = new Keyframe (1.125f, hrdr.w);

        ksRotX1 [13] = new Keyframe (1.275f, hrr.x);
        ksRotY1 [13] = new Keyframe (1.275f, hrr.y);
        ksRotZ1 [13] = new Keyframe (1.275f, hrr.z);
        ksRotW1 [13] = new Keyframe (1.275f, hrr.w);

        ksRotX1 [14] = new Keyframe (1.300f, hrr.x);
        ksRotY1 [14] = new Keyframe (1.300f, hrr.y);
        ksRotZ1 [14] = new Keyframe (1.300f, hrr.z);
        ksRotW1 [14] = new Keyframe (1.300f, hrr.w);

        ksRotX1 [15] = new Keyframe (1.400f, hrur.x);
        ksRotY1 [15] = new Keyframe (1.400f, hrur.y);
        ksRotZ1 [15] = new Keyframe (1.400f, hrur.z);
        ksRotW1 [15] = new Keyframe (1.400f, hrur.w);

        ksRotX1 [16] = new Keyframe (1.5f, hrdr.x);
        ksRotY1 [16] = new Keyframe (1.5f, hrdr.y);
        ksRotZ1 [16] = new Keyframe (1.5f, hrdr.z);
        ksRotW1 [16] = new Keyframe (1.5f, hrdr.w);

        curveX = new AnimationCurve(ksRotX1);
        curveY = new AnimationCurve(ksRotY1);
        curveZ = new AnimationCurve(ksRotZ1);
        curveW = new AnimationCurve(ksRotW1);

        clip3Step2 = new AnimationClip();
        clip3Step2.legacy = true;
        clip3Step2.SetCurve("", typeof(Transform), "localRotation.x", curveX);
        clip3Step2.SetCurve("", typeof(Transform), "localRotation.y", curveY);
        clip3Step2.SetCurve("", typeof(Transform), "localRotation.z", curveZ);
        clip3Step2.SetCurve("", typeof(Transform), "localRotation.w", curveW);

        rsAnim.AddClip (clip3Step2, "step2");
        rsAnim.GetComponent<Animation>() ["step2"].wrapMode = WrapMode.Loop;

        // step3 reuses the step-two right-stick clip.
        rsAnim.AddClip (clip3Step2, "step3");
        rsAnim.GetComponent<Animation>() ["step3"].wrapMode = WrapMode.Loop;


        // Key times shared by the right kick pedal and beater. Down poses sit at aa, gc, g and j
        // (0, 0.281, 0.562, 0.75), the kick times in Full. Each rises 0.07 after its hit (b, e, h,
        // k). The descent into the next hit starts at c = 0.281 − 0.07, f = 0.562 − 0.05 and ii =
        // 0.75 − 0.05.
        float aa = 0.000f;
        float b = 0.0700f;
        float c = 0.211f;
        float gc = 0.281f;
        float e = 0.351f;

        float f = 0.512f;
        float g = 0.562f;
        float h = 0.632f;
        float ii = 0.7f;
        float j = 0.750f;
        float k = 0.820f;
        float m = 0.890f;
        // d sets the clip length to 1.5 s. m and d both hold the up pose, so the pedal rests from
        // 0.82 to the loop end.
        float d = 1.5f;

        ksRotX2 = new Keyframe[13];
        ksRotY2 = new Keyframe[13];
        ksRotZ2 = new Keyframe[13];
        ksRotW2 = new Keyframe[13];

        // Starts on RPD because time 0 is a hit. The key at 1.5 is RPU, so the loop wraps from up
        // straight to down.
        ksRotX2 [0] = new Keyframe (aa, RPD.x);
        ksRotY2 [0] = new Keyframe (aa, RPD.y);
        ksRotZ2 [0] = new Keyframe (aa, RPD.z);
        ksRotW2 [0] = new Keyframe (aa, RPD.w);

        ksRotX2 [1] = new Keyframe (b, RPU.x);
        ksRotY2 [1] = new Keyframe (b, RPU.y);
        ksRotZ2 [1] = new Keyframe (b, RPU.z);
        ksRotW2 [1] = new Keyframe (b, RPU.w);

        ksRotX2 [2] = new Keyframe (c, RPU.x);
        ksRotY2 [2] = new Keyframe (c, RPU.y);
        ksRotZ2 [2] = new Keyframe (c, RPU.z);
        ksRotW2 [2] = new Keyframe (c, RPU.w);

        ksRotX2 [3] = new Keyframe (gc, RPD.x);
        ksRotY2 [3] = new Keyframe (gc, RPD.y);
        ksRotZ2 [3] = new Keyframe (gc, RPD.z);
        ksRotW2 [3] = new Keyframe (gc, RPD.w);

        ksRotX2 [4] = new Keyframe (e, RPU.x);
        ksRotY2 [4] = new Keyframe (e, RPU.y);
        ksRotZ2 [4] = new Keyframe (e, RPU.z);
        ksRotW2 [4] = new Keyframe (e, RPU.w);

        ksRotX2 [5] = new Keyframe (f, RPU.x);
        ksRotY2 [5] = new Keyframe (f, RPU.y);
        ksRotZ2 [5] = new Keyframe (f, RPU.z);
        ksRotW2 [5] = new Keyframe (f, RPU.w);

        ksRotX2 [6] = new Keyframe (g, RPD.x);
        ksRotY2 [6] = new Keyframe (g, RPD.y);
        ksRotZ2 [6] = new Keyframe (g, RPD.z);
        ksRotW2 [6] = new Keyframe (g, RPD.w);

        ksRotX2 [7] = new Keyframe (h, RPU.x);
        ksRotY2 [7] = new Keyframe (h, RPU.y);
        ksRotZ2 [7] = new Keyframe (h, RPU.z);
        ksRotW2 [7] = new Keyframe (h, RPU.w);

        ksRotX2 [8] = new Keyframe (ii, RPU.x);
        ksRotY2 [8] = new Keyframe (ii, RPU.y);
        ksRotZ2 [8] = new Keyframe (ii, RPU.z);
        ksRotW2 [8] = new Keyframe (ii, RPU.w);

        ksRotX2 [9] = new Keyframe (j, RPD.x);
        ksRotY2 [9] = new Keyframe (j, RPD.y);
        ksRotZ2 [9] = new Keyframe (j, RPD.z);
        ksRotW2 [9] = new Keyframe (j, RPD.w);

        ksRotX2 [10] = new Keyframe (k, RPU.x);
        ksRotY2 [10] = new Keyframe (k, RPU.y);
        ksRotZ2 [10] = new Keyframe (k, RPU.z);
        ksRotW2 [10]= new Keyframe (k, RPU.w);

        ksRotX2 [11] =new Keyframe (m, RPU.x);
        ksRotY2 [11]= new Keyframe (m, RPU.y);
        ksRotZ2 [11]= new Keyframe (m, RPU.z);
        ksRotW2 [11]= new Keyframe (m, RPU.w);
        ksRotX2 [12] = new Keyframe (d, RPU.x);
        ksRotY2 [12] = new Keyframe (d, RPU.y);
        ksRotZ2 [12] = new Keyframe (d, RPU.z);
        ksRotW2 [12] = new Keyframe (d, RPU.w);

        curveX = new AnimationCurve(ksRotX2);
        curveY = new AnimationCurve(ksRotY2);
        curveZ = new AnimationCurve(ksRotZ2);
        curveW = new AnimationCurve(ksRotW2);

        clipKPRStep1 = new AnimationClip();
        clipKPRStep1.legacy = true;
        clipKPRStep1.SetCurve("", typeof(Transform), "localRotation.x", curveX);
        clipKPRStep1.SetCurve("", typeof(Transform), "localRotation.y", curveY);
        clipKPRStep1.SetCurve("", typeof(Transform), "localRotation.z", curveZ);
        clipKPRStep1.SetCurve("", typeof(Transform), "localRotation.w", curveW);

        // One clip is registered as both step1 and step2, so the right pedal does not move for
        // step two's 0.468 hit; the left pedal clips below cover that time.
        kpRAnim.AddClip (clipKPRStep1, "step1");
        kpRAnim ["step1"].wrapMode = WrapMode.Loop;
        kpRAnim.AddClip (clipKPRStep1, "step2");
        kpRAnim ["step2"].wrapMode = WrapMode.Loop;

        // The beater keys use the same times as the pedal, with RBD/RBU in place of RPD/RPU, so
        // beater and pedal move together.
        ksRotX3 = new Keyframe[13];
        ksRotY3 = new Keyframe[13];
        ksRotZ3 = new Keyframe[13];
        ksRotW3 = new Keyframe[13];

        ksRotX3 [0] = new Keyframe (aa, RBD.x);
        ksRotY3[0] = new Keyframe (aa, RBD.y);
        ksRotZ3[0] = new Keyframe (aa, RBD.z);
        ksRotW3[0] = new Keyframe (aa, RBD.w);

        ksRotX3 [1] = new Keyframe (b, RBU.x);
        ksRotY3 [1] = new Keyframe (b, RBU.y);
        ksRotZ3 [1] = new Keyframe (b, RBU.z);
        ksRotW3 [1] = new Keyframe (b, RBU.w);

        ksRotX3 [2] = new Keyframe (c, RBU.x);
        ksRotY3 [2] = new Keyframe (c, RBU.y);
        ksRotZ3 [2] = new Keyframe (c, RBU.z);
        ksRotW3 [2] = new Keyframe (c, RBU.w);

        ksRotX3 [3] = new Keyframe (gc, RBD.x);
        ksRotY3 [3] = new Keyframe (gc, RBD.y);
        ksRotZ3 [3] = new Keyframe (gc, RBD.z);
        ksRotW3 [3] = new Keyframe (gc, RBD.w);

        ksRotX3 [4] = new Keyframe (e, RBU.x);
        ksRotY3 [4] = new Keyframe (e, RBU.y);
        ksRotZ3 [4] = new Keyframe (e, RBU.z);
        ksRotW3 [4] = new Keyframe (e, RBU.w);

        ksRotX3 [5] = new Keyframe (f, RBU.x);
        ksRotY3 [5] = new Keyframe (f, RBU.y);
        ksRotZ3 [5] = new Keyframe (f, RBU.z);
        ksRotW3 [5] = new Keyframe (f, RBU.w);

        ksRotX3 [6] = new Keyframe (g, RBD.x);
        ksRotY3 [6] = new Keyframe (g, RBD.y);
        ksRotZ3 [6] = new Keyframe (g, RBD.z);
        ksRotW3 [6] = new Keyframe (g, RBD.w);

        ksRotX3 [7] = new Keyframe (h, RBU.x);
        ksRotY3 [7] = new Keyframe (h, RBU.y);
        ksRotZ3 [7] = new Keyframe (h, RBU.z);
        ksRotW3 [7] = new Keyframe (h, RBU.w);

        ksRotX3[8] = new Keyframe (ii, RBU.x);
        ksRotY3[8] = new Keyframe (ii, RBU.y);
        ksRotZ3[8] = new Keyframe (ii, RBU.z);
        ksRotW3[8] = new Keyframe (ii, RBU.w);

        ksRotX3[9] = new Keyframe (j, RBD.x);
        ksRotY3[9] = new Keyframe (j, RBD.y);
        ksRotZ3[9] = new Keyframe (j, RBD.z);
        ksRotW3[9] = new Keyframe (j, RBD.w);

        ksRotX3[10] = new Keyframe (k, RBU.x);
        ksRotY3[10] = new Keyframe (k, RBU.y);
        ksRotZ3[10]= new Keyframe (k, RBU.z);
        ksRotW3[10]= new Keyframe (k, RBU.w);

        ksRotX3[11] = new Keyframe (m, RBU.x);
        ksRotY3[11]= new Keyframe (m, RBU.y);
        ksRotZ3[11]= new Keyframe (m, RBU.z);
        ksRotW3[11]= new Keyframe (m, RBU.w);

        ksRotX3 [12] = new Keyframe (d, RBU.x);
        ksRotY3 [12] = new Keyframe (d, RBU.y);
        ksRotZ3 [12] = new Keyframe (d, RBU.z);
        ksRotW3 [12] = new Keyframe (d, RBU.w);

        curveX = new AnimationCurve (ksRotX3);
        curveY = new AnimationCurve (ksRotY3);
        curveZ = new AnimationCurve (ksRotZ3);
        curveW = new AnimationCurve (ksRotW3);

        clipKBRStep1 = new AnimationClip ();
        clipKBRStep1.legacy = true;
        clipKBRStep1.SetCurve ("", typeof(Transform), "localRotation.x", curveX);
        clipKBRStep1.SetCurve ("", typeof(Transform), "localRotation.y", curveY);
        clipKBRStep1.SetCurve ("", typeof(Transform), "localRotation.z", curveZ);
        clipKBRStep1.SetCurve ("", typeof(Transform), "localRotation.w", curveW);

        kbRAnim.AddClip (clipKBRStep1, "step1");
        kbRAnim ["step1"].wrapMode = WrapMode.Loop;
        kbRAnim.AddClip (clipKBRStep1, "step2");
        kbRAnim ["step2"].wrapMode = WrapMode.Loop;

        // Left-pedal times for the single step-two hit at hi = 0.468. The pedal holds up until hh
        // = 0.418, is down at 0.468 and up again at hj = 0.538: 0.05 s down and 0.07 s back up,
        // the same rise time as the right pedal.
        float hh = 0.418f;
        float hi = 0.468f;
        float hj = 0.538f;

        ksRotX4 = new Keyframe[5];
        ksRotY4 = new Keyframe[5];
        ksRotZ4 = new Keyframe[5];
        ksRotW4 = new Keyframe[5];
        ksRotX4[0] = new Keyframe(0f, LPU.x);
        ksRotY4[0] = new Keyframe(0f, LPU.y);
        ksRotZ4[0] = new Keyframe(0f, LPU.z);
        ksRotW4[0] = new Keyframe(0f, LPU.w);
        ksRotX4[1] = new Keyframe(hh, LPU.x);
        ksRotY4[1] = new Keyframe(hh, LPU.y);
        ksRotZ4[1] = new Keyframe(hh, LPU.z);
        ksRotW4[1] = new Keyframe(hh, LPU.w);
        ksRotX4[2] = new Keyframe(hi, LPD.x);
        ksRotY4[2] = new Keyframe(hi, LPD.y);
        ksRotZ4[2] = new Keyframe(hi, LPD.z);
        ksRotW4[2] = new Keyframe(hi, LPD.w);
        ksRotX4[3] = new Keyframe(hj, LPU.x);
        ksRotY4[3] = new Keyframe(hj, LPU.y);
        ksRotZ4[3] = new Keyframe(hj, LPU.z);
        ksRotW4[3] = new Keyframe(hj, LPU.w);
        ksRotX4[4] = new Keyframe(1.5f, LPU.x);
        ksRotY4[4] = new Keyframe(1.5f, LPU.y);
        ksRotZ4[4] = new Keyframe(1.5f, LPU.z);
        ksRotW4[4] = new Keyframe(1.5f, LPU.w);

        curveX = new AnimationCurve(ksRotX4);
        curveY = new AnimationCurve(ksRotY4);
        curveZ = new AnimationCurve(ksRotZ4);
        curveW = new AnimationCurve(ksRotW4);

        // clipKPLStep1 gets no curves, so step1 on the left pedal animates nothing. Only step2
        // moves it, in line with step one having no 0.468 hit.
        clipKPLStep1 = new AnimationClip();
        clipKPLStep1.legacy = true;

        clipKPLStep2 = new AnimationClip();
        clipKPLStep2.legacy = true;
        clipKPLStep2.SetCurve("", typeof(Transform), "localRotation.x", curveX);
        clipKPLStep2.SetCurve("", typeof(Transform), "localRotation.y", curveY);
        clipKPLStep2.SetCurve("", typeof(Transform), "localRotation.z", curveZ);
        clipKPLStep2.SetCurve("", typeof(Transform), "localRotation.w", curveW);

        kpLAnim.AddClip (clipKPLStep1, "step1");
        kpLAnim ["step1"].wrapMode = WrapMode.Loop;
        kpLAnim.AddClip (clipKPLStep2, "step2");
        kpLAnim ["step2"].wrapMode = WrapMode.Loop;


        // The left beater mirrors the left pedal, using LBU/LBD and the same hh, hi and hj times.
        ksRotX5 = new Keyframe[5];
        ksRotY5 = new Keyframe[5];
        ksRotZ5 = new Keyframe[5];
        ksRotW5 = new Keyframe[5];
        ksRotX5[0] = new Keyframe(0f, LBU.x);
        ksRotY5[0] = new Keyframe(0f, LBU.y);
        ksRotZ5[0] = new Keyframe(0f, LBU.z);
        ksRotW5[0] = new Keyframe(0f, LBU.w);
        ksRotX5[1] = new Keyframe(hh, LBU.x);
        ksRotY5[1] = new Keyframe(hh, LBU.y);
        ksRotZ5[1] = new Keyframe(hh, LBU.z);
        ksRotW5[1] = new Keyframe(hh, LBU.w);
        ksRotX5[2] = new Keyframe(hi, LBD.x);
        ksRotY5[2] = new Keyframe(hi, LBD.y);
        ksRotZ5[2] = new Keyframe(hi, LBD.z);
        ksRotW5[2] = new Keyframe(hi, LBD.w);
        ksRotX5[3] = new Keyframe(hj, LBU.x);
        ksRotY5[3] = new Keyframe(hj, LBU.y);
        ksRotZ5[3] = new Keyframe(hj, LBU.z);
        ksRotW5[3] = new Keyframe(hj, LBU.w);
        ksRotX5[4] = new Keyframe(1.5f, LBU.x);
        ksRotY5[4] = new Keyframe(1.5f, LBU.y);
        ksRotZ5[4] = new Keyframe(1.5f, LBU.z);
        ksRotW5[4] = new Keyframe(1.5f, LBU.w);

        curveX = new AnimationCurve(ksRotX5);
        curveY = new AnimationCurve(ksRotY5);
        curveZ = new AnimationCurve(ksRotZ5);
        curveW = new AnimationCurve(ksRotW5);

        // As with the left pedal, the step1 clip has no curves and only step2 moves the beater.
        clipKBLStep1 = new AnimationClip();

        clipKBLStep1.legacy = true;
        clipKBLStep2 = new AnimationClip();
        clipKBLStep2.legacy = true;
        clipKBLStep2.SetCurve("", typeof(Transform), "localRotation.x", curveX);
        clipKBLStep2.SetCurve("", typeof(Transform), "localRotation.y", curveY);
        clipKBLStep2.SetCurve("", typeof(Transform), "localRotation.z", curveZ);
        clipKBLStep2.SetCurve("", typeof(Transform), "localRotation.w", curveW);

        kbLAnim.AddClip (clipKBLStep1, "step1");
        kbLAnim ["step1"].wrapMode = WrapMode.Loop;
        kbLAnim.AddClip (clipKBLStep2, "step2");
        kbLAnim ["step2"].wrapMode = WrapMode.Loop;

    }

    /// <summary>
    /// Composites the Full-tempo audio on its 1.5 s loop. The first argument is a time in seconds
    /// that matches the visual keys in Start. The second is 1 for the main hits, 0.6 for the soft
    /// extra hit and 0.7 for the TrackA and TrackB calls.
    /// </summary>
    void Full () {

        // PCMAll is set to the step-one buffer here and changed to the step-two buffer further
        // down, so the calls in between run while the step-one buffer is selected.
        SSref.PCMAll = SSref.PCMBufferStepOneF;
        SSref.CompositeSampleOntoTrack (0f, 1f);
        SSref.CompositeSampleOntoTrack (.281f, 1f);
        SSref.CompositeSampleOntoTrack (.562f, 1f);
        SSref.CompositeSampleOntoTrack (.750f, 1f);

        // TrackA times match the snare curves in Start, and TrackB times match the hihat curves.
        SSref.CompositeSampleOntoTrackA (0.375f, .7f);
        SSref.CompositeSampleOntoTrackB (0.0f, .7f);
        SSref.CompositeSampleOntoTrackB (0.375f, .7f);
        SSref.CompositeSampleOntoTrackB (0.750f, .7f);

        // Step two repeats step one and adds a 0.6 hit at 0.468, plus TrackA and TrackB hits at
        // 1.125.
        SSref.PCMAll = SSref.PCMBufferStepTwoF;
        SSref.CompositeSampleOntoTrack (0f, 1f);
        SSref.CompositeSampleOntoTrack (.281f, 1f);
        SSref.CompositeSampleOntoTrack (.468f, 0.6f);
        SSref.CompositeSampleOntoTrack (.562f, 1f);
        SSref.CompositeSampleOntoTrack (.750f, 1f);

        SSref.CompositeSampleOntoTrackA (0.375f, .7f);
        SSref.CompositeSampleOntoTrackA (1.125f, .7f);
        SSref.CompositeSampleOntoTrackB (0.0f, .7f);
        SSref.CompositeSampleOntoTrackB (0.375f, .7f);
        SSref.CompositeSampleOntoTrackB (0.750f, .7f);
        SSref.CompositeSampleOntoTrackB (1.125f, .7f);
    }
    /// <summary>
    /// The same pattern as Full on a 2 s loop, with each time equal to Full's scaled by 4/3 and
    /// written as a count times 0.5. For example, 0.750 × 0.5 = 0.375 (Full 0.281), 1.5 × 0.5 =
    /// 0.75 (Full 0.562) and 2 × 0.5 = 1.0 (Full 0.75). TrackA here takes 1 as its second argument,
    /// not 0.7.
    /// </summary>
    void Third () {
        SSref.PCMAll = SSref.PCMBufferStepOneT;
        SSref.CompositeSampleOntoTrack2 (0f, 1f);
        SSref.CompositeSampleOntoTrack2 ((.750f*.5f), 1f);
        SSref.CompositeSampleOntoTrack2 ((1.5f*.5f), 1f);
        SSref.CompositeSampleOntoTrack2 ((2f*.5f), 1f);

        SSref.CompositeSampleOntoTrack2A ((1f*.5f), (1f));
        SSref.CompositeSampleOntoTrack2B (0f, .7f);
        SSref.CompositeSampleOntoTrack2B ((1f*.5f), .7f);
        SSref.CompositeSampleOntoTrack2B ((2f*.5f), .7f);
        SSref.PCMAll = SSref.PCMBufferStepTwoT;
        SSref.CompositeSampleOntoTrack2 (0f, 1f);
        SSref.CompositeSampleOntoTrack2 ((.750f*.5f), 1f);
        // 1.25 × 0.5 = 0.625 is step two's soft 0.6 hit, Full's 0.468 × 4/3.
        SSref.CompositeSampleOntoTrack2 ((1.25f*.5f), .6f);
        SSref.CompositeSampleOntoTrack2 ((1.5f*.5f), 1f);
        SSref.CompositeSampleOntoTrack2 ((2f*.5f), 1f);

        SSref.CompositeSampleOntoTrack2A ((1f*.5f), (1f));
        SSref.CompositeSampleOntoTrack2A ((3f*.5f), (1f));

        SSref.CompositeSampleOntoTrack2B (0f, .7f);
        SSref.CompositeSampleOntoTrack2B ((1f*.5f), .7f);
        SSref.CompositeSampleOntoTrack2B ((2f*.5f), .7f);
        SSref.CompositeSampleOntoTrack2B ((3f*.5f), .7f);
    }
    /// <summary>
    /// The same pattern on a 3 s loop, with every Full time doubled: 0.281 → 0.562, 0.562 → 1.125,
    /// 0.75 → 1.5 and 0.375 → 0.75. As in Third, TrackA takes 1 as its second argument.
    /// </summary>
    void Half () {
        SSref.PCMAll = SSref.PCMBufferStepOneH;
        SSref.CompositeSampleOntoTrack3 ((0f), 1f);
        SSref.CompositeSampleOntoTrack3 ((.562f), 1f);
        SSref.CompositeSampleOntoTrack3 ((1.125f), 1f);
        SSref.CompositeSampleOntoTrack3 ((1.5f), 1f);
        SSref.CompositeSampleOntoTrack3A ((.75f), (1));
        SSref.CompositeSampleOntoTrack3B (0f, .7f);
        SSref.CompositeSampleOntoTrack3B ((.75f), .7f);
        SSref.CompositeSampleOntoTrack3B ((1.5f), .7f);

        SSref.PCMAll = SSref.PCMBufferStepTwoH;
        SSref.CompositeSampleOntoTrack3 (0f, 1f);
        SSref.CompositeSampleOntoTrack3 ((.562f), 1f);
        // 0.937 is Full's 0.468 doubled, the step-two soft hit.
        SSref.CompositeSampleOntoTrack3 ((.937f), .6f);
        SSref.CompositeSampleOntoTrack3 ((1.125f), 1f);
        SSref.CompositeSampleOntoTrack3 ((1.5f), 1f);
        SSref.CompositeSampleOntoTrack3A ((.75f), (1));
        SSref.CompositeSampleOntoTrack3A ((2.25f), (1));
        SSref.CompositeSampleOntoTrack3B (0f, .7f);
        SSref.CompositeSampleOntoTrack3B ((.75f), .7f);
        SSref.CompositeSampleOntoTrack3B ((1.5f), .7f);
        SSref.CompositeSampleOntoTrack3B ((2.25f), .7f);
        // Invoke calls Assign by name on this component after 0.05 s, so renaming Assign without
        // updating the string stops it running. Start runs to completion first, so the call comes
        // after Third has also composited, even though Half runs before Third.
        Invoke("Assign", .05f);
     }

    /// <summary>
    /// Runs once, from the Invoke in Half, after all three variants have been composited. It passes
    /// 1 to SSref.Assign, the same value Awake gives TrackDurAssign.
    /// </summary>
    void Assign() {
        SSref.Assign (1);
    }
}
