/*
 * Builds one drum pattern at start-up, in two stages. Awake publishes track durations, wait times,
 * flags and starting poses into shared static fields and caches the Animation components. Start
 * then fills audio in three timing variants through SSref and creates two looping legacy clips,
 * step1 and step2, for each drum and limb. The clip keys line up with Full's sample times: beats
 * every 0.25 s, A hits at 0.375 and 1.125, and, in step two only, an extra hit at 0.875 and E hits
 * at 1.25 and 1.375. Third and Half reuse Full's times, scaled to 2 and 3 seconds.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Inherits from BaseFillsNew, which supplies the unqualified fields used here without a
/// declaration: the Animation references, pose values, Keyframe arrays and clip fields. The only
/// state this class declares is the timing and scale constants below.
/// </summary>
public class AvalancheSteps : BaseFillsNew
{

    /// <summary>
    /// Waits handed to AnimationControl in Awake, one per variant. They hold the same numbers as
    /// trackDuration, trackDuration2 and trackDuration3 (1.5, 2 and 3), so changing one set and not
    /// the other makes them differ.
    /// </summary>
    float fullWait = 1.5f;
    float thirdWait = 2f;
    float halfWait = 3f;
    
    /// <summary>
    /// Peak localScale values for the curves in Start: z for the kick-named object, x for the
    /// snare, ride bell and tom objects. Every one of those curves returns to 0 between hits, so
    /// these values only set the size at the moment of a hit.
    /// </summary>
    float z = 0.04f;
    float x = 0.05f;

    /// <summary>
    /// Lengths in seconds of the three variants: 1.5 for the F fields and Full, 2 for the T fields
    /// and Third, 3 for the H fields and Half. Third and Half place their samples at Full's times
    /// multiplied by 2/1.5 and 3/1.5, so 0.375 becomes 0.5 and 0.75.
    /// </summary>
    float trackDuration = 1.5f;
    float trackDuration2 = 2f;
    float trackDuration3 = 3f;




    /// <summary>
    /// Unity runs Awake before Start on the same object, so every shared value and Animation
    /// reference that Start depends on exists by then. Awake writes one duration into all four
    /// slots of each variant, calls TrackDurAssign, raises the part flags, publishes waits and
    /// starting poses, and caches the components.
    /// </summary>
    void Awake()
    {

        // Four slots per variant, numbered 1 to 4, all given the same length. The F, T and H
        // suffixes match the PCMBuffer fields that Full, Third and Half select before each batch.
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

        // Takes the same argument, 1, that Assign later passes to SSref.Assign. It runs only after
        // all twelve duration fields above have been written.
        SSref.TrackDurAssign(1);

        // Static flags set to true for every part this pattern animates. Each of the eight parts
        // flagged here receives step1 and step2 clips in Start.
        KickAnim.isKick         = true;
        SnareAnim.isSnare       = true;
        RideBellAnim.isRideBell     = true;
        Tom1Anim.isTom1         = true;
        RightStickAnimationScript.isRstickUsed  = true;
        LeftStickAnimationScript.isLstickUsed   = true;
        KickThreeDAnimL.isKickL = true;
        KickThreeDAnimR.isKickR = true;

        AnimationControl.stepMax = 3;

        // The three waits go into static fields of AnimationControl alongside stepMax. This class
        // writes those fields and never reads them.
        AnimationControl.fullWaitS = fullWait;
        AnimationControl.thirdWaitS = thirdWait;
        AnimationControl.halfWaitS = halfWait;

        // Set comes from the base class. The poses published below and the poses used as keyframes
        // in Start are read only after it returns, so it has to stay ahead of them.
        Set();

        // Starting pose of each stick. The left stick uses spl and srl, which are also its clip's
        // values at time 0. The right stick uses rbpr and rbrur, the raised rotation its clip
        // reaches at 0.15.
        LeftStickAnimationScript.LSstartingPos = spl;
        LeftStickAnimationScript.LSstartingRot = srl;
        RightStickAnimationScript.RSstartingPos = rbpr;
        RightStickAnimationScript.RSstartingRot = rbrur;

        // The kick pedals and beaters start at their U rotations (LPU, LBU, RPU, RBU). Those are
        // the rotations their clips hold between strokes.
        ManagerN.kpLStartRot = LPU;
        ManagerN.kbLStartRot = LBU;
        ManagerN.kpRStartRot = RPU;
        ManagerN.kbRStartRot = RBU;

        // Start calls AddClip on these references without a null check, so each of these objects
        // needs an Animation component.
        kAnim = kickColorChange.gameObject.GetComponent<Animation>();
        sAnim = snareColorChange.gameObject.GetComponent<Animation>();
        rbAnim = rideBellColorChange.gameObject.GetComponent<Animation>();
        t1Anim = tom1ColorChange.gameObject.GetComponent<Animation>();
        lsAnim = leftStick.gameObject.GetComponent<Animation>();
        rsAnim = rightStick.gameObject.GetComponent<Animation>();

        kpRAnim = kickPedalR.gameObject.GetComponent<Animation>();
        kbRAnim = kickBeaterR.gameObject.GetComponent<Animation>();
        kpLAnim = kickPedalL.gameObject.GetComponent<Animation>();
        kbLAnim = kickBeaterL.gameObject.GetComponent<Animation>();
    }

    /// <summary>
    /// Fills the audio for all three variants, then builds two looping clips per animated part,
    /// each on a 1.5 s time line. Transform curves end on the pose they start with, so the loop has
    /// no visible jump. Visibility and scale curves instead fall back to their value at time 0,
    /// which is the first hit.
    /// </summary>
    void Start()
    {

        // Calls run in the order Full, Half, Third. Half ends by scheduling Assign with Invoke,
        // which fires no sooner than a later frame, so Third and all the clip building below
        // finish before Assign runs.
        Full();
        Half();
        Third();

        kAnim.GetComponent<Animation>();

        // Kick-named curves. kCurve1 pulses to 1 at 0, 0.25, 0.5, 0.75 and 1.0, holds 0.02 s,
        // falls to 0 by 0.04 s, and stays 0 until 1.5. kCurve2 adds a pulse at 0.875, matching the
        // extra sample in Full's second batch. kCurve3 and kCurve4 repeat these shapes at height z
        // for scale.
        AnimationCurve kCurve1 = new AnimationCurve();
        AnimationCurve kCurve2 = new AnimationCurve();
        AnimationCurve kCurve3 = new AnimationCurve();
        AnimationCurve kCurve4 = new AnimationCurve();

        //Kick


        kCurve1.AddKey(0, 1);
        kCurve1.AddKey(0.02f, 1);
        kCurve1.AddKey(0.04f, 0);
        kCurve1.AddKey(0.23f, 0);
        kCurve1.AddKey(0.25f, 1);
        kCurve1.AddKey(0.27f, 1);
        kCurve1.AddKey(0.29f, 0);
        kCurve1.AddKey(0.48f, 0);
        kCurve1.AddKey(0.5f, 1);
        kCurve1.AddKey(0.52f, 1);
        kCurve1.AddKey(0.54f, 0);
        kCurve1.AddKey(0.73f, 0);
        kCurve1.AddKey(0.75f, 1);
        kCurve1.AddKey(0.77f, 1);
        kCurve1.AddKey(0.79f, 0);
        kCurve1.AddKey(0.98f, 0);
        kCurve1.AddKey(1f, 1);
        kCurve1.AddKey(1.02f, 1);
        kCurve1.AddKey(1.04f, 0);
        kCurve1.AddKey(1.5f, 0);


        kCurve2.AddKey(0, 1);
        kCurve2.AddKey(0.02f, 1);
        kCurve2.AddKey(0.04f, 0);
        kCurve2.AddKey(0.23f, 0);

        kCurve2.AddKey(0.25f, 1);
        kCurve2.AddKey(0.27f, 1);
        kCurve2.AddKey(0.29f, 0);
        kCurve2.AddKey(0.48f, 0);

        kCurve2.AddKey(0.50f, 1);
        kCurve2.AddKey(0.52f, 1);
        kCurve2.AddKey(0.54f, 0);
        kCurve2.AddKey(0.73f, 0);

        kCurve2.AddKey(0.75f, 1);
        kCurve2.AddKey(0.77f, 1);
        kCurve2.AddKey(0.79f, 0);
        kCurve2.AddKey(0.855f, 0);

        // This is the extra step-two pulse. The curve is 0 at 0.855, peaks at 0.875, holds to
        // 0.895 and is back to 0 at 0.915, all between the 0.75 and 1.0 pulses.
        kCurve2.AddKey(0.875f, 1);
        kCurve2.AddKey(0.895f, 1);
        kCurve2.AddKey(0.915f, 0);
        kCurve2.AddKey(0.98f, 0);

        kCurve2.AddKey(1f, 1);
        kCurve2.AddKey(1.02f, 1);
        kCurve2.AddKey(1.04f, 0);
        kCurve2.AddKey(1.5f, 0);


        kCurve3.AddKey(0, z);
        kCurve3.AddKey(0.02f, z);
        kCurve3.AddKey(0.04f, 0);
        kCurve3.AddKey(0.23f, 0);
        kCurve3.AddKey(0.25f, z);

        kCurve3.AddKey(0.27f, z);
        kCurve3.AddKey(0.29f, 0);
        kCurve3.AddKey(0.48f, 0);
        kCurve3.AddKey(0.50f, z);

        kCurve3.AddKey(0.52f, z);
        kCurve3.AddKey(0.54f, 0);
        kCurve3.AddKey(0.73f, 0);
        kCurve3.AddKey(0.75f, z);

        kCurve3.AddKey(0.77f, z);
        kCurve3.AddKey(0.79f, 0);
        kCurve3.AddKey(0.98f, 0);
        kCurve3.AddKey(1f, z);

        // Unlike kCurve1, the last pulse keeps its scale until 1.05 and reaches 0 only at 1.1. The
        // object therefore stays enlarged after its alpha has already dropped to 0 at 1.04.
        kCurve3.AddKey(1.05f, z);
        kCurve3.AddKey(1.1f, 0);
        kCurve3.AddKey(1.5f, 0);


        kCurve4.AddKey(0, z);
        kCurve4.AddKey(0.02f, z);
        kCurve4.AddKey(0.04f, 0);
        kCurve4.AddKey(0.23f, 0);

        kCurve4.AddKey(0.25f, z);
        kCurve4.AddKey(0.27f, z);
        kCurve4.AddKey(0.29f, 0);
        kCurve4.AddKey(0.48f, 0);

        kCurve4.AddKey(0.50f, z);
        kCurve4.AddKey(0.52f, z);
        kCurve4.AddKey(0.54f, 0);
        kCurve4.AddKey(0.73f, 0);

        kCurve4.AddKey(0.75f, z);
        kCurve4.AddKey(0.77f, z);
        kCurve4.AddKey(0.79f, 0);
        kCurve4.AddKey(0.855f, 0);

        kCurve4.AddKey(0.875f, z);
        kCurve4.AddKey(0.895f, z);
        kCurve4.AddKey(0.915f, 0);
        kCurve4.AddKey(0.98f, 0);

        kCurve4.AddKey(1f, z);
        kCurve4.AddKey(1.05f, z);
        kCurve4.AddKey(1.1f, 0);
        kCurve4.AddKey(1.5f, 0);



        //Step 1
        clipStep1 = new AnimationClip();
        // The clip must be legacy: the legacy Animation component plays only legacy clips, and
        // runtime SetCurve works only on them. The empty path targets the object carrying the
        // Animation component. Scale x and y share one curve so the object grows evenly, while
        // scale z is left unanimated.
        clipStep1.legacy = true;
        clipStep1.SetCurve("", typeof(GUITexture), "m_Color.a", kCurve1);
        clipStep1.SetCurve("", typeof(Transform), "localScale.x", kCurve3);
        clipStep1.SetCurve("", typeof(Transform), "localScale.y", kCurve3);

        clipStep2 = new AnimationClip();
        clipStep2.legacy = true;
        clipStep2.SetCurve("", typeof(GUITexture), "m_Color.a", kCurve2);
        clipStep2.SetCurve("", typeof(Transform), "localScale.x", kCurve4);
        clipStep2.SetCurve("", typeof(Transform), "localScale.y", kCurve4);
        
        // Each clip is registered under a name on the same component. WrapMode.Loop repeats it
        // every 1.5 s, its last key time, until it is stopped or another clip takes over.
        kAnim.AddClip(clipStep1, "step1");
        kAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
        kAnim.AddClip(clipStep2, "step2");
        kAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;





        //Snare
        sAnim.GetComponent<Animation>();

        AnimationCurve sCurve1 = new AnimationCurve();
        AnimationCurve sCurve2 = new AnimationCurve();


        // Snare-named alpha has two hits, at 0.375 and 1.125, the times of Full's
        // CompositeSampleOntoTrackA calls. Each hit rises over 0.02 s, holds 0.05 s and fades over
        // 0.05 s. The trailing comments give the unscaled levels; sCurve2 uses x where they say 1.
        sCurve1.AddKey(0, 0);//0
        sCurve1.AddKey(0.355f, 0);  //0
        sCurve1.AddKey(0.375f, 1);  //1
        sCurve1.AddKey(0.425f, 1);  //1

        sCurve1.AddKey(0.475f, 0);  //0
        sCurve1.AddKey(1.105f, 0);  //0
        sCurve1.AddKey(1.125f, 1);  //1
        sCurve1.AddKey(1.175f, 1);  //1

        sCurve1.AddKey(1.225f, 0);  //0
        sCurve1.AddKey(1.5f, 0);    //0



        sCurve2.AddKey(0, 0);//0
        sCurve2.AddKey(0.355f, 0);  //0
        sCurve2.AddKey(0.375f, x);  //1
        sCurve2.AddKey(0.425f, x);  //1

        sCurve2.AddKey(0.475f, 0);  //0
        sCurve2.AddKey(1.105f, 0);  //0
        sCurve2.AddKey(1.125f, x);  //1
        sCurve2.AddKey(1.175f, x);  //1

        sCurve2.AddKey(1.225f, 0);  //0
        sCurve2.AddKey(1.5f, 0);    //0




        clip1Step1 = new AnimationClip();
        clip1Step1.legacy = true;
        clip1Step1.SetCurve("", typeof(GUITexture), "m_Color.a", sCurve1);
        clip1Step1.SetCurve("", typeof(Transform), "localScale.x", sCurve2);
        clip1Step1.SetCurve("", typeof(Transform), "localScale.y", sCurve2);

        // The snare has one clip, registered under both names, so switching from step1 to step2
        // leaves its animation unchanged. The ride bell and the right kick pedal and beater do the
        // same below.
        sAnim.AddClip(clip1Step1, "step1");
        sAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
        sAnim.AddClip(clip1Step1, "step2");
        sAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;



        //Ride Bell
        rbAnim.GetComponent<Animation>();

        AnimationCurve rbCurve1 = new AnimationCurve();
        AnimationCurve rbCurve2 = new AnimationCurve();

        // Ride bell alpha peaks on every 0.25 s beat from 0 to 1.0, the times of Full's
        // CompositeSampleOntoTrackK calls. Each peak holds 0.05 s and fades by the next 0.05 s, so
        // a flash lasts 0.1 s, against 0.04 s for the kick. After the fade at 1.1 it stays dark
        // until the loop restarts.
        rbCurve1.AddKey(0, 1);//1
        rbCurve1.AddKey(0.05f, 1);  //1
        rbCurve1.AddKey(0.1f, 0);   //0

        rbCurve1.AddKey(0.23f, 0);  //0
        rbCurve1.AddKey(0.25f, 1);  //1
        rbCurve1.AddKey(0.3f, 1);   //1
        rbCurve1.AddKey(0.35f, 0);  //0

        rbCurve1.AddKey(0.48f, 0);  //0
        rbCurve1.AddKey(0.5f, 1);   //1
        rbCurve1.AddKey(0.55f, 1);  //1
        rbCurve1.AddKey(0.6f, 0);   //0

        rbCurve1.AddKey(0.73f, 0);  //0
        rbCurve1.AddKey(0.75f, 1);  //1
        rbCurve1.AddKey(0.8f, 1);   //1
        rbCurve1.AddKey(0.85f, 0);  //0

        rbCurve1.AddKey(0.98f, 0);  //0
        rbCurve1.AddKey(1f, 1);     //1
        rbCurve1.AddKey(1.05f, 1);  //1
        rbCurve1.AddKey(1.1f, 0);   //0
        rbCurve1.AddKey(1.5f, 0);   //0


        rbCurve2.AddKey(0, x);//1
        rbCurve2.AddKey(0.05f, x);  //1
        rbCurve2.AddKey(0.1f, 0);   //0

        rbCurve2.AddKey(0.23f, 0);  //0
        rbCurve2.AddKey(0.25f, x);  //1
        rbCurve2.AddKey(0.3f, x);   //1
        rbCurve2.AddKey(0.35f, 0);  //0

        rbCurve2.AddKey(0.48f, 0);  //0
        rbCurve2.AddKey(0.5f, x);   //1
        rbCurve2.AddKey(0.55f, x);  //1
        rbCurve2.AddKey(0.6f, 0);   //0

        rbCurve2.AddKey(0.73f, 0);  //0
        rbCurve2.AddKey(0.75f, x);  //1
        rbCurve2.AddKey(0.8f, x);   //1
        rbCurve2.AddKey(0.85f, 0);  //0

        rbCurve2.AddKey(0.98f, 0);  //0
        rbCurve2.AddKey(1f, x);     //1
        rbCurve2.AddKey(1.05f, x);  //1
        rbCurve2.AddKey(1.1f, 0);   //0
        rbCurve2.AddKey(1.5f, 0);   //0


        clip2Step1 = new AnimationClip();
        clip2Step1.legacy = true;
        clip2Step1.SetCurve("", typeof(GUITexture), "m_Color.a", rbCurve1);
        clip2Step1.SetCurve("", typeof(Transform), "localScale.x", rbCurve2);
        clip2Step1.SetCurve("", typeof(Transform), "localScale.y", rbCurve2);

        rbAnim.AddClip(clip2Step1, "step1");
        rbAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
        rbAnim.AddClip(clip2Step1, "step2");
        rbAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;

        //Tom
        AnimationCurve tom1Curve1 = new AnimationCurve();
        // Tom curves stay at 0 until 1.23, then pulse at 1.25 and 1.375. Those are the times of
        // the two CompositeSampleOntoTrackE calls, which Full adds only in its second batch.
        AnimationCurve tom1Curve2 = new AnimationCurve();
        tom1Curve1.AddKey(0, 0);    //0
        tom1Curve1.AddKey(1.23f, 0);    //0
        tom1Curve1.AddKey(1.25f, 1);    //1
        tom1Curve1.AddKey(1.27f, 1);    //1

        tom1Curve1.AddKey(1.29f, 0);    //0
        tom1Curve1.AddKey(1.355f, 0);    //0
        tom1Curve1.AddKey(1.375f, 1);   //1
        tom1Curve1.AddKey(1.395f, 1);   //1

        tom1Curve1.AddKey(1.415f, 0);   //0
        tom1Curve1.AddKey(1.5f, 0);   //0


        tom1Curve2.AddKey(0, 0);      //0
        tom1Curve2.AddKey(1.23f, 0);  //0
        tom1Curve2.AddKey(1.25f, x);  //1
        tom1Curve2.AddKey(1.27f, x);  //1


        tom1Curve2.AddKey(1.29f, 0);  //0
        tom1Curve2.AddKey(1.355f, 0);  //0
        tom1Curve2.AddKey(1.375f, x); //1
        tom1Curve2.AddKey(1.395f, x); //1


        tom1Curve2.AddKey(1.415f, 0); //0
        tom1Curve2.AddKey(1.5f, 0);   //0




        // clip7Step1 gets no curves, so the tom only animates in step2. This matches step one of
        // the audio, which has no E samples.
        clip7Step1 = new AnimationClip();
        clip7Step1.legacy = true;

        clip7Step2 = new AnimationClip();
        clip7Step2.legacy = true;
        clip7Step2.SetCurve("", typeof(GUITexture), "m_Color.a", tom1Curve1);
        clip7Step2.SetCurve("", typeof(Transform), "localScale.x", tom1Curve2);
        clip7Step2.SetCurve("", typeof(Transform), "localScale.y", tom1Curve2);

        t1Anim.AddClip(clip7Step1, "step1");
        t1Anim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
        t1Anim.AddClip(clip7Step2, "step2");
        t1Anim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
        
        lsAnim.GetComponent<Animation>();


        //Left Stick Step 1
        ksRotX  = new Keyframe[10];
        // Left stick step 1, with ten keys per rotation component. It rests at srl until 0.075,
        // rises to srul at 0.275, comes down to srdl at 0.375 (the first snare time) and returns
        // to srl at 0.525. The cycle repeats 0.75 s later, reaching srdl at 1.125, then rests
        // until 1.5. Every slot must be filled, because an unfilled Keyframe stays at time 0 with
        // value 0.
        ksRotY  = new Keyframe[10];
        ksRotZ  = new Keyframe[10];
        ksRotW  = new Keyframe[10];

        ksRotX[0] = new Keyframe(0, srl.x);
        ksRotY[0] = new Keyframe(0, srl.y);
        ksRotZ[0] = new Keyframe(0, srl.z);
        ksRotW[0] = new Keyframe(0, srl.w);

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


        AnimationCurve stepCurveX5LeftStep1 = new AnimationCurve(ksRotX);
        AnimationCurve stepCurveY5LeftStep1 = new AnimationCurve(ksRotY);
        AnimationCurve stepCurveZ5LeftStep1 = new AnimationCurve(ksRotZ);
        AnimationCurve stepCurveW5LeftStep1 = new AnimationCurve(ksRotW);

        clip4Step1 = new AnimationClip();
        clip4Step1.legacy = true;

        // At each key all four localRotation components come from the same quaternion, so together
        // they give exactly that rotation there. Between keys, each component is interpolated on
        // its own curve.
        clip4Step1.SetCurve("", typeof(Transform), "localRotation.x", stepCurveX5LeftStep1);
        clip4Step1.SetCurve("", typeof(Transform), "localRotation.y", stepCurveY5LeftStep1);
        clip4Step1.SetCurve("", typeof(Transform), "localRotation.z", stepCurveZ5LeftStep1);
        clip4Step1.SetCurve("", typeof(Transform), "localRotation.w", stepCurveW5LeftStep1);


        //Left Stick Step 2
        ksRotX = new Keyframe[12];
        // New arrays replace the ones used for step 1, so the step 1 curves built above keep their
        // own keys. The sizes (12 rotation keys, 5 position keys) again equal the number of slots
        // filled below.
        ksRotY = new Keyframe[12];
        ksRotZ = new Keyframe[12];
        ksRotW = new Keyframe[12];

        // Step 2 also moves the stick. Its position holds spl from 0 to 1.135, just after the
        // second snare stroke at 1.125. It reaches t1pl by 1.325, holds there through 1.375, and
        // returns to spl at 1.5.
        ksPosX = new Keyframe[5];
        ksPosY = new Keyframe[5];
        ksPosZ = new Keyframe[5];

        ksPosX[0] = new Keyframe(0, spl.x);
        ksPosY[0] = new Keyframe(0, spl.y);
        ksPosZ[0] = new Keyframe(0, spl.z);

        ksRotX[0] = new Keyframe(0, srl.x);
        ksRotY[0] = new Keyframe(0, srl.y);
        ksRotZ[0] = new Keyframe(0, srl.z);
        ksRotW[0] = new Keyframe(0, srl.w);

        ksRotX[1] = new Keyframe(0.075f, srl.x);
        ksRotY[1] = new Keyframe(0.075f , srl.y);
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


        // Each array is in rising time order on its own. The rotation and position keys are only
        // interleaved here to follow the motion.
        ksPosX[1] = new Keyframe(1.135f, spl.x);
        ksPosY[1] = new Keyframe(1.135f, spl.y);
        ksPosZ[1] = new Keyframe(1.135f, spl.z);

        ksRotX[7] = new Keyframe(1.125f, srdl.x);
        ksRotY[7] = new Keyframe(1.125f, srdl.y);
        ksRotZ[7] = new Keyframe(1.125f, srdl.z);
        ksRotW[7] = new Keyframe(1.125f, srdl.w);

        // From 1.125 on, step 2 diverges from step 1. The stick is raised at t1rul by 1.275,
        // strikes at t1rdl at 1.375 (the second tom time), eases to t1rl at 1.45, and is back at
        // srl at 1.5 to meet the key at 0.
        ksRotX[8] = new Keyframe(1.275f, t1rul.x);
        ksRotY[8] = new Keyframe(1.275f, t1rul.y);
        ksRotZ[8] = new Keyframe(1.275f, t1rul.z);
        ksRotW[8] = new Keyframe(1.275f, t1rul.w);

        ksPosX[2] = new Keyframe(1.325f, t1pl.x);
        ksPosY[2] = new Keyframe(1.325f, t1pl.y);
        ksPosZ[2] = new Keyframe(1.325f, t1pl.z);

        ksPosX[3] = new Keyframe(1.375f, t1pl.x);
        ksPosY[3] = new Keyframe(1.375f, t1pl.y);
        ksPosZ[3] = new Keyframe(1.375f, t1pl.z);

        ksPosX[4] = new Keyframe(1.5f, spl.x);
        ksPosY[4] = new Keyframe(1.5f, spl.y);
        ksPosZ[4] = new Keyframe(1.5f, spl.z);

        ksRotX[9] = new Keyframe(1.375f, t1rdl.x);
        ksRotY[9] = new Keyframe(1.375f, t1rdl.y);
        ksRotZ[9] = new Keyframe(1.375f, t1rdl.z);
        ksRotW[9] = new Keyframe(1.375f, t1rdl.w);

        ksRotX[10] = new Keyframe(1.45f, t1rl.x);
        ksRotY[10] = new Keyframe(1.45f, t1rl.y);
        ksRotZ[10] = new Keyframe(1.45f, t1rl.z);
        ksRotW[10] = new Keyframe(1.45f, t1rl.w);

        ksRotX[11] = new Keyframe(1.5f, srl.x);
        ksRotY[11] = new Keyframe(1.5f, srl.y);
        ksRotZ[11] = new Keyframe(1.5f, srl.z);
        ksRotW[11] = new Keyframe(1.5f, srl.w);


        // These local variables now point at new AnimationCurve objects. The curves already set on
        // clip4Step1 are untouched; only clip4Step2 receives the new ones.
        stepCurveX5LeftStep1 = new AnimationCurve(ksRotX);
        stepCurveY5LeftStep1 = new AnimationCurve(ksRotY);
        stepCurveZ5LeftStep1 = new AnimationCurve(ksRotZ);
        stepCurveW5LeftStep1 = new AnimationCurve(ksRotW);

        AnimationCurve stepCurveXLStep2StepBStep2 = new AnimationCurve(ksPosX);
        AnimationCurve stepCurveYLStep2StepBStep2 = new AnimationCurve(ksPosY);
        AnimationCurve stepCurveZLStep2StepB = new AnimationCurve(ksPosZ);

        clip4Step2 = new AnimationClip();
        clip4Step2.legacy = true;

        clip4Step2.SetCurve("", typeof(Transform), "localRotation.x", stepCurveX5LeftStep1);
        clip4Step2.SetCurve("", typeof(Transform), "localRotation.y", stepCurveY5LeftStep1);
        clip4Step2.SetCurve("", typeof(Transform), "localRotation.z", stepCurveZ5LeftStep1);
        clip4Step2.SetCurve("", typeof(Transform), "localRotation.w", stepCurveW5LeftStep1);

        clip4Step2.SetCurve("", typeof(Transform), "localPosition.x", stepCurveXLStep2StepBStep2);
        clip4Step2.SetCurve("", typeof(Transform), "localPosition.y", stepCurveYLStep2StepBStep2);
        clip4Step2.SetCurve("", typeof(Transform), "localPosition.z", stepCurveZLStep2StepB);


        lsAnim.AddClip(clip4Step1, "step1");
        lsAnim["step1"].wrapMode = WrapMode.Loop;

        lsAnim.AddClip(clip4Step2, "step2");
        lsAnim["step2"].wrapMode = WrapMode.Loop;




        rsAnim.GetComponent<Animation>();


        //Right Stick Step 1
        ksRotX1 = new Keyframe[13];
        // Right stick step 1, with thirteen keys. It strikes at rbrdr at 0, 0.25, 0.5, 0.75 and
        // 1.0 (the ride times) and is raised to rbrur 0.15 s after each strike. From 1.15 to 1.25
        // it holds rbrr, rises again at 1.4, and strikes at 1.5, which equals the key at 0 for the
        // loop.
        ksRotY1 = new Keyframe[13];
        ksRotZ1 = new Keyframe[13];
        ksRotW1 = new Keyframe[13];

        ksRotX1[0] = new Keyframe(0, rbrdr.x);
        ksRotY1[0] = new Keyframe(0, rbrdr.y);
        ksRotZ1[0] = new Keyframe(0, rbrdr.z);
        ksRotW1[0] = new Keyframe(0, rbrdr.w);

        ksRotX1[1] = new Keyframe(0.15f, rbrur.x);
        ksRotY1[1] = new Keyframe(0.15f, rbrur.y);
        ksRotZ1[1] = new Keyframe(0.15f, rbrur.z);
        ksRotW1[1] = new Keyframe(0.15f, rbrur.w);

        ksRotX1[2] = new Keyframe(0.25f, rbrdr.x);
        ksRotY1[2] = new Keyframe(0.25f, rbrdr.y);
        ksRotZ1[2] = new Keyframe(0.25f, rbrdr.z);
        ksRotW1[2] = new Keyframe(0.25f, rbrdr.w);

        ksRotX1[3] = new Keyframe(0.4f, rbrur.x);
        ksRotY1[3] = new Keyframe(0.4f, rbrur.y);
        ksRotZ1[3] = new Keyframe(0.4f, rbrur.z);
        ksRotW1[3] = new Keyframe(0.4f, rbrur.w);

        ksRotX1[4] = new Keyframe(0.5f, rbrdr.x);
        ksRotY1[4] = new Keyframe(0.5f, rbrdr.y);
        ksRotZ1[4] = new Keyframe(0.5f, rbrdr.z);
        ksRotW1[4] = new Keyframe(0.5f, rbrdr.w);

        ksRotX1[5] = new Keyframe(0.65f, rbrur.x);
        ksRotY1[5] = new Keyframe(0.65f, rbrur.y);
        ksRotZ1[5] = new Keyframe(0.65f, rbrur.z);
        ksRotW1[5] = new Keyframe(0.65f, rbrur.w);

        ksRotX1[6] = new Keyframe(0.75f, rbrdr.x);
        ksRotY1[6] = new Keyframe(0.75f, rbrdr.y);
        ksRotZ1[6] = new Keyframe(0.75f, rbrdr.z);
        ksRotW1[6] = new Keyframe(0.75f, rbrdr.w);
        
        ksRotX1[7] = new Keyframe(0.9f, rbrur.x);
        ksRotY1[7] = new Keyframe(0.9f, rbrur.y);
        ksRotZ1[7] = new Keyframe(0.9f, rbrur.z);
        ksRotW1[7] = new Keyframe(0.9f, rbrur.w);

        ksRotX1[8] = new Keyframe(1.0f, rbrdr.x);
        ksRotY1[8] = new Keyframe(1.0f, rbrdr.y);
        ksRotZ1[8] = new Keyframe(1.0f, rbrdr.z);
        ksRotW1[8] = new Keyframe(1.0f, rbrdr.w);

        ksRotX1[9] = new Keyframe(1.15f, rbrr.x);
        ksRotY1[9] = new Keyframe(1.15f, rbrr.y);
        ksRotZ1[9] = new Keyframe(1.15f, rbrr.z);
        ksRotW1[9] = new Keyframe(1.15f, rbrr.w);

        ksRotX1[10] = new Keyframe(1.25f, rbrr.x);
        ksRotY1[10] = new Keyframe(1.25f, rbrr.y);
        ksRotZ1[10] = new Keyframe(1.25f, rbrr.z);
        ksRotW1[10] = new Keyframe(1.25f, rbrr.w);

        ksRotX1[11] = new Keyframe(1.4f, rbrur.x);
        ksRotY1[11] = new Keyframe(1.4f, rbrur.y);
        ksRotZ1[11] = new Keyframe(1.4f, rbrur.z);
        ksRotW1[11] = new Keyframe(1.4f, rbrur.w);

        ksRotX1[12] = new Keyframe(1.5f, rbrdr.x);
        ksRotY1[12] = new Keyframe(1.5f, rbrdr.y);
        ksRotZ1[12] = new Keyframe(1.5f, rbrdr.z);
        ksRotW1[12] = new Keyframe(1.5f, rbrdr.w);


        AnimationCurve stepRSCurveX5Step2Start = new AnimationCurve(ksRotX1);
        AnimationCurve stepRSCurveY5Step2Start = new AnimationCurve(ksRotY1);
        AnimationCurve stepRSCurveZ5Step2Start = new AnimationCurve(ksRotZ1);
        AnimationCurve stepRSCurveW5Step2Start = new AnimationCurve(ksRotW1);

        clip3Step1 = new AnimationClip();
        clip3Step1.legacy = true;

        clip3Step1.SetCurve("", typeof(Transform), "localRotation.x", stepRSCurveX5Step2Start);
        clip3Step1.SetCurve("", typeof(Transform), "localRotation.y", stepRSCurveY5Step2Start);
        clip3Step1.SetCurve("", typeof(Transform), "localRotation.z", stepRSCurveZ5Step2Start);
        clip3Step1.SetCurve("", typeof(Transform), "localRotation.w", stepRSCurveW5Step2Start);





        // Step 2 matches step 1 through 1.0. It then replaces the rbrr hold with a tom stroke:
        // raised t1rur at 1.15 and struck t1rdr at 1.25, the first tom time. It ends with the same
        // rbrur at 1.4 and rbrdr at 1.5.
        ksRotX1 = new Keyframe[13];
        ksRotY1 = new Keyframe[13];
        ksRotZ1 = new Keyframe[13];
        ksRotW1 = new Keyframe[13];

        // Position keys: rbpr from 0 to 1.05, over to t1pr by 1.2, held to 1.27 around the 1.25
        // stroke, and back at rbpr by 1.45, 0.05 s before the final key.
        ksPosX1 = new Keyframe[5];
        ksPosY1 = new Keyframe[5];
        ksPosZ1 = new Keyframe[5];



        ksPosX1[0] = new Keyframe(0, rbpr.x);
        ksPosY1[0] = new Keyframe(0, rbpr.y);
        ksPosZ1[0] = new Keyframe(0, rbpr.z);

        ksRotX1[0] = new Keyframe(0, rbrdr.x);
        ksRotY1[0] = new Keyframe(0, rbrdr.y);
        ksRotZ1[0] = new Keyframe(0, rbrdr.z);
        ksRotW1[0] = new Keyframe(0, rbrdr.w);

        ksRotX1[1] = new Keyframe(0.15f, rbrur.x);
        ksRotY1[1] = new Keyframe(0.15f, rbrur.y);
        ksRotZ1[1] = new Keyframe(0.15f, rbrur.z);
        ksRotW1[1] = new Keyframe(0.15f, rbrur.w);

        ksRotX1[2] = new Keyframe(0.25f, rbrdr.x);
        ksRotY1[2] = new Keyframe(0.25f, rbrdr.y);
        ksRotZ1[2] = new Keyframe(0.25f, rbrdr.z);
        ksRotW1[2] = new Keyframe(0.25f, rbrdr.w);

        ksRotX1[3] = new Keyframe(0.4f, rbrur.x);
        ksRotY1[3] = new Keyframe(0.4f, rbrur.y);
        ksRotZ1[3] = new Keyframe(0.4f, rbrur.z);
        ksRotW1[3] = new Keyframe(0.4f, rbrur.w);

        ksRotX1[4] = new Keyframe(0.5f, rbrdr.x);
        ksRotY1[4] = new Keyframe(0.5f, rbrdr.y);
        ksRotZ1[4] = new Keyframe(0.5f, rbrdr.z);
        ksRotW1[4] = new Keyframe(0.5f, rbrdr.w);

        ksRotX1[5] = new Keyframe(0.65f, rbrur.x);
        ksRotY1[5] = new Keyframe(0.65f, rbrur.y);
        ksRotZ1[5] = new Keyframe(0.65f, rbrur.z);
        ksRotW1[5] = new Keyframe(0.65f, rbrur.w);

        ksRotX1[6] = new Keyframe(0.75f, rbrdr.x);
        ksRotY1[6] = new Keyframe(0.75f, rbrdr.y);
        ksRotZ1[6] = new Keyframe(0.75f, rbrdr.z);
        ksRotW1[6] = new Keyframe(0.75f, rbrdr.w);

        ksRotX1[7] = new Keyframe(0.9f, rbrur.x);
        ksRotY1[7] = new Keyframe(0.9f, rbrur.y);
        ksRotZ1[7] = new Keyframe(0.9f, rbrur.z);
        ksRotW1[7] = new Keyframe(0.9f, rbrur.w);

        ksPosX1[1] = new Keyframe(1.05f, rbpr.x);
        ksPosY1[1] = new Keyframe(1.05f, rbpr.y);
        ksPosZ1[1] = new Keyframe(1.05f, rbpr.z);

        ksRotX1[8] = new Keyframe(1.0f, rbrdr.x);
        ksRotY1[8] = new Keyframe(1.0f, rbrdr.y);
        ksRotZ1[8] = new Keyframe(1.0f, rbrdr.z);
        ksRotW1[8] = new Keyframe(1.0f, rbrdr.w);

        ksRotX1[9] = new Keyframe(1.15f, t1rur.x);
        ksRotY1[9] = new Keyframe(1.15f, t1rur.y);
        ksRotZ1[9] = new Keyframe(1.15f, t1rur.z);
        ksRotW1[9] = new Keyframe(1.15f, t1rur.w);

        ksPosX1[2] = new Keyframe(1.2f, t1pr.x);
        ksPosY1[2] = new Keyframe(1.2f, t1pr.y);
        ksPosZ1[2] = new Keyframe(1.2f, t1pr.z);

        ksPosX1[3] = new Keyframe(1.27f, t1pr.x);
        ksPosY1[3] = new Keyframe(1.27f, t1pr.y);
        ksPosZ1[3] = new Keyframe(1.27f, t1pr.z);

        ksPosX1[4] = new Keyframe(1.45f, rbpr.x);
        ksPosY1[4] = new Keyframe(1.45f, rbpr.y);
        ksPosZ1[4] = new Keyframe(1.45f, rbpr.z);

        ksRotX1[10] = new Keyframe(1.25f, t1rdr.x);
        ksRotY1[10] = new Keyframe(1.25f, t1rdr.y);
        ksRotZ1[10] = new Keyframe(1.25f, t1rdr.z);
        ksRotW1[10] = new Keyframe(1.25f, t1rdr.w);

        ksRotX1[11] = new Keyframe(1.4f, rbrur.x);
        ksRotY1[11] = new Keyframe(1.4f, rbrur.y);
        ksRotZ1[11] = new Keyframe(1.4f, rbrur.z);
        ksRotW1[11] = new Keyframe(1.4f, rbrur.w);

        ksRotX1[12] = new Keyframe(1.5f, rbrdr.x);
        ksRotY1[12] = new Keyframe(1.5f, rbrdr.y);
        ksRotZ1[12] = new Keyframe(1.5f, rbrdr.z);
        ksRotW1[12] = new Keyframe(1.5f, rbrdr.w);

        stepRSCurveX5Step2Start = new AnimationCurve(ksRotX1);
        stepRSCurveY5Step2Start = new AnimationCurve(ksRotY1);
        stepRSCurveZ5Step2Start = new AnimationCurve(ksRotZ1);
        stepRSCurveW5Step2Start = new AnimationCurve(ksRotW1);

        AnimationCurve stepRSCurveX5Step2End = new AnimationCurve(ksPosX1);
        AnimationCurve stepRSCurveY5Step2End = new AnimationCurve(ksPosY1);
        AnimationCurve stepRSCurveZ5Step2End = new AnimationCurve(ksPosZ1);

        clip3Step2 = new AnimationClip();
        clip3Step2.legacy = true;

        clip3Step2.SetCurve("", typeof(Transform), "localRotation.x", stepRSCurveX5Step2Start);
        clip3Step2.SetCurve("", typeof(Transform), "localRotation.y", stepRSCurveY5Step2Start);
        clip3Step2.SetCurve("", typeof(Transform), "localRotation.z", stepRSCurveZ5Step2Start);
        clip3Step2.SetCurve("", typeof(Transform), "localRotation.w", stepRSCurveW5Step2Start);

        clip3Step2.SetCurve("", typeof(Transform), "localPosition.x", stepRSCurveX5Step2End);
        clip3Step2.SetCurve("", typeof(Transform), "localPosition.y", stepRSCurveY5Step2End);
        clip3Step2.SetCurve("", typeof(Transform), "localPosition.z", stepRSCurveZ5Step2End);

        rsAnim.AddClip(clip3Step1, "step1");
        rsAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;

        rsAnim.AddClip(clip3Step2, "step2");
        rsAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;



        //Kick Pedal Right

        float y1 = 0;
        // Key times shared by the right pedal and beater: the D pose on each 0.25 s beat from 0 to
        // 1.0, the U pose 0.07 s later, held until 0.05 s before the next beat. For example, y4 =
        // 0.25 is D, y5 = 0.32 is U, y6 = 0.45 is still U and y7 = 0.5 is D. After 1.07 the U pose
        // holds until y15 = 1.45, and D returns at 1.5.
        float y2 = 0.07f;
        float y3 = 0.2f;
        float y4 = 0.25f;

        float y5 = 0.32f;
        float y6 = 0.45f;
        float y7 = 0.5f;
        float y8 = 0.57f;

        float y9 = 0.7f;
        float y10 = 0.75f;
        float y11 = 0.82f;
        float y12 = 0.95f;

        float y13 = 1f;
        float y14 = 1.07f;
        float y15 = 1.45f;

        ksRotX2 = new Keyframe[16];
        // Sixteen slots: the fifteen y times plus the closing key at 1.5, which repeats the pose
        // at time 0 so the loop wraps without a jump.
        ksRotY2 = new Keyframe[16];
        ksRotZ2 = new Keyframe[16];
        ksRotW2 = new Keyframe[16];

        ksRotX2[0] = new Keyframe(y1, RPD.x);
        ksRotY2[0] = new Keyframe(y1, RPD.y);
        ksRotZ2[0] = new Keyframe(y1, RPD.z);
        ksRotW2[0] = new Keyframe(y1, RPD.w);

        ksRotX2[1] = new Keyframe(y2, RPU.x);
        ksRotY2[1] = new Keyframe(y2, RPU.y);
        ksRotZ2[1] = new Keyframe(y2, RPU.z);
        ksRotW2[1] = new Keyframe(y2, RPU.w);

        ksRotX2[2] = new Keyframe(y3, RPU.x);
        ksRotY2[2] = new Keyframe(y3, RPU.y);
        ksRotZ2[2] = new Keyframe(y3, RPU.z);
        ksRotW2[2] = new Keyframe(y3, RPU.w);

        ksRotX2[3] = new Keyframe(y4, RPD.x);
        ksRotY2[3] = new Keyframe(y4, RPD.y);
        ksRotZ2[3] = new Keyframe(y4, RPD.z);
        ksRotW2[3] = new Keyframe(y4, RPD.w);

        ksRotX2[4] = new Keyframe(y5, RPU.x);
        ksRotY2[4] = new Keyframe(y5, RPU.y);
        ksRotZ2[4] = new Keyframe(y5, RPU.z);
        ksRotW2[4] = new Keyframe(y5, RPU.w);

        ksRotX2[5] = new Keyframe(y6, RPU.x);
        ksRotY2[5] = new Keyframe(y6, RPU.y);
        ksRotZ2[5] = new Keyframe(y6, RPU.z);
        ksRotW2[5] = new Keyframe(y6, RPU.w);

        ksRotX2[6] = new Keyframe(y7, RPD.x);
        ksRotY2[6] = new Keyframe(y7, RPD.y);
        ksRotZ2[6] = new Keyframe(y7, RPD.z);
        ksRotW2[6] = new Keyframe(y7, RPD.w);

        ksRotX2[7] = new Keyframe(y8, RPU.x);
        ksRotY2[7] = new Keyframe(y8, RPU.y);
        ksRotZ2[7] = new Keyframe(y8, RPU.z);
        ksRotW2[7] = new Keyframe(y8, RPU.w);

        ksRotX2[8] = new Keyframe(y9, RPU.x);
        ksRotY2[8] = new Keyframe(y9, RPU.y);
        ksRotZ2[8] = new Keyframe(y9, RPU.z);
        ksRotW2[8] = new Keyframe(y9, RPU.w);

        ksRotX2[9] = new Keyframe(y10, RPD.x);
        ksRotY2[9] = new Keyframe(y10, RPD.y);
        ksRotZ2[9] = new Keyframe(y10, RPD.z);
        ksRotW2[9] = new Keyframe(y10, RPD.w);

        ksRotX2[10] = new Keyframe(y11, RPU.x);
        ksRotY2[10] = new Keyframe(y11, RPU.y);
        ksRotZ2[10] = new Keyframe(y11, RPU.z);
        ksRotW2[10] = new Keyframe(y11, RPU.w);

        ksRotX2[11] = new Keyframe(y12, RPU.x);
        ksRotY2[11] = new Keyframe(y12, RPU.y);
        ksRotZ2[11] = new Keyframe(y12, RPU.z);
        ksRotW2[11] = new Keyframe(y12, RPU.w);

        ksRotX2[12] = new Keyframe(y13, RPD.x);
        ksRotY2[12] = new Keyframe(y13, RPD.y);
        ksRotZ2[12] = new Keyframe(y13, RPD.z);
        ksRotW2[12] = new Keyframe(y13, RPD.w);

        ksRotX2[13] = new Keyframe(y14, RPU.x);
        ksRotY2[13] = new Keyframe(y14, RPU.y);
        ksRotZ2[13] = new Keyframe(y14, RPU.z);
        ksRotW2[13] = new Keyframe(y14, RPU.w);

        ksRotX2[14] = new Keyframe(y15, RPU.x);
        ksRotY2[14] = new Keyframe(y15, RPU.y);
        ksRotZ2[14] = new Keyframe(y15, RPU.z);
        ksRotW2[14] = new Keyframe(y15, RPU.w);

        ksRotX2[15] = new Keyframe(1.5f, RPD.x);
        ksRotY2[15] = new Keyframe(1.5f, RPD.y);
        ksRotZ2[15] = new Keyframe(1.5f, RPD.z);
        ksRotW2[15] = new Keyframe(1.5f, RPD.w);



        AnimationCurve stepKPRCurveX5Step2Start = new AnimationCurve(ksRotX2);
        AnimationCurve stepKPRCurveY5Step2Start = new AnimationCurve(ksRotY2);
        AnimationCurve stepKPRCurveZ5Step2Start = new AnimationCurve(ksRotZ2);
        AnimationCurve stepKPRCurveW5Step2Start = new AnimationCurve(ksRotW2);

        clipKPRStep1 = new AnimationClip();
        clipKPRStep1.legacy = true;

        clipKPRStep1.SetCurve("", typeof(Transform), "localRotation.x", stepKPRCurveX5Step2Start);
        clipKPRStep1.SetCurve("", typeof(Transform), "localRotation.y", stepKPRCurveY5Step2Start);
        clipKPRStep1.SetCurve("", typeof(Transform), "localRotation.z", stepKPRCurveZ5Step2Start);
        clipKPRStep1.SetCurve("", typeof(Transform), "localRotation.w", stepKPRCurveW5Step2Start);

        // One clip serves both step names, so the right pedal keeps the same five-beat motion in
        // both steps. The extra step-two hit at 0.875 is animated on the left pedal and beater
        // further down.
        kpRAnim.AddClip(clipKPRStep1, "step1");
        kpRAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
        kpRAnim.AddClip(clipKPRStep1, "step2");
        kpRAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;




        //Kick Beater Right
        ksRotX3 = new Keyframe[16];
        // The beater uses the same y1 to y15 times as the pedal, with RBD and RBU in place of RPD
        // and RPU, so the two parts move in lockstep. Changing one of those variables moves both
        // parts.
        ksRotY3 = new Keyframe[16];
        ksRotZ3 = new Keyframe[16];
        ksRotW3 = new Keyframe[16];

        ksRotX3[0] = new Keyframe(y1, RBD.x);
        ksRotY3[0] = new Keyframe(y1, RBD.y);
        ksRotZ3[0] = new Keyframe(y1, RBD.z);
        ksRotW3[0] = new Keyframe(y1, RBD.w);

        ksRotX3[1] = new Keyframe(y2, RBU.x);
        ksRotY3[1] = new Keyframe(y2, RBU.y);
        ksRotZ3[1] = new Keyframe(y2, RBU.z);
        ksRotW3[1] = new Keyframe(y2, RBU.w);

        ksRotX3[2] = new Keyframe(y3, RBU.x);
        ksRotY3[2] = new Keyframe(y3, RBU.y);
        ksRotZ3[2] = new Keyframe(y3, RBU.z);
        ksRotW3[2] = new Keyframe(y3, RBU.w);

        ksRotX3[3] = new Keyframe(y4, RBD.x);
        ksRotY3[3] = new Keyframe(y4, RBD.y);
        ksRotZ3[3] = new Keyframe(y4, RBD.z);
        ksRotW3[3] = new Keyframe(y4, RBD.w);

        ksRotX3[4] = new Keyframe(y5, RBU.x);
        ksRotY3[4] = new Keyframe(y5, RBU.y);
        ksRotZ3[4] = new Keyframe(y5, RBU.z);
        ksRotW3[4] = new Keyframe(y5, RBU.w);

        ksRotX3[5] = new Keyframe(y6, RBU.x);
        ksRotY3[5] = new Keyframe(y6, RBU.y);
        ksRotZ3[5] = new Keyframe(y6, RBU.z);
        ksRotW3[5] = new Keyframe(y6, RBU.w);

        ksRotX3[6] = new Keyframe(y7, RBD.x);
        ksRotY3[6] = new Keyframe(y7, RBD.y);
        ksRotZ3[6] = new Keyframe(y7, RBD.z);
        ksRotW3[6] = new Keyframe(y7, RBD.w);

        ksRotX3[7] = new Keyframe(y8, RBU.x);
        ksRotY3[7] = new Keyframe(y8, RBU.y);
        ksRotZ3[7] = new Keyframe(y8, RBU.z);
        ksRotW3[7] = new Keyframe(y8, RBU.w);

        ksRotX3[8] = new Keyframe(y9, RBU.x);
        ksRotY3[8] = new Keyframe(y9, RBU.y);
        ksRotZ3[8] = new Keyframe(y9, RBU.z);
        ksRotW3[8] = new Keyframe(y9, RBU.w);

        ksRotX3[9] = new Keyframe(y10, RBD.x);
        ksRotY3[9] = new Keyframe(y10, RBD.y);
        ksRotZ3[9] = new Keyframe(y10, RBD.z);
        ksRotW3[9] = new Keyframe(y10, RBD.w);

        ksRotX3[10] = new Keyframe(y11, RBU.x);
        ksRotY3[10] = new Keyframe(y11, RBU.y);
        ksRotZ3[10] = new Keyframe(y11, RBU.z);
        ksRotW3[10] = new Keyframe(y11, RBU.w);

        ksRotX3[11] = new Keyframe(y12, RBU.x);
        ksRotY3[11] = new Keyframe(y12, RBU.y);
        ksRotZ3[11] = new Keyframe(y12, RBU.z);
        ksRotW3[11] = new Keyframe(y12, RBU.w);

        ksRotX3[12] = new Keyframe(y13, RBD.x);
        ksRotY3[12] = new Keyframe(y13, RBD.y);
        ksRotZ3[12] = new Keyframe(y13, RBD.z);
        ksRotW3[12] = new Keyframe(y13, RBD.w);

        ksRotX3[13] = new Keyframe(y14, RBU.x);
        ksRotY3[13] = new Keyframe(y14, RBU.y);
        ksRotZ3[13] = new Keyframe(y14, RBU.z);
        ksRotW3[13] = new Keyframe(y14, RBU.w);

        ksRotX3[14] = new Keyframe(y15, RBU.x);
        ksRotY3[14] = new Keyframe(y15, RBU.y);
        ksRotZ3[14] = new Keyframe(y15, RBU.z);
        ksRotW3[14] = new Keyframe(y15, RBU.w);

        ksRotX3[15] = new Keyframe(1.5f, RBD.x);
        ksRotY3[15] = new Keyframe(1.5f, RBD.y);
        ksRotZ3[15] = new Keyframe(1.5f, RBD.z);
        ksRotW3[15] = new Keyframe(1.5f, RBD.w);



        AnimationCurve stepKBRCurveX5Step2Start = new AnimationCurve(ksRotX3);
        AnimationCurve stepKBRCurveY5Step2Start = new AnimationCurve(ksRotY3);
        AnimationCurve stepKBRCurveZ5Step2Start = new AnimationCurve(ksRotZ3);
        AnimationCurve stepKBRCurveW5Step2Start = new AnimationCurve(ksRotW3);

        clipKBRStep1 = new AnimationClip();
        clipKBRStep1.legacy = true;

        clipKBRStep1.SetCurve("", typeof(Transform), "localRotation.x", stepKBRCurveX5Step2Start);
        clipKBRStep1.SetCurve("", typeof(Transform), "localRotation.y", stepKBRCurveY5Step2Start);
        clipKBRStep1.SetCurve("", typeof(Transform), "localRotation.z", stepKBRCurveZ5Step2Start);
        clipKBRStep1.SetCurve("", typeof(Transform), "localRotation.w", stepKBRCurveW5Step2Start);

        kbRAnim.AddClip(clipKBRStep1, "step1");
        kbRAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
        kbRAnim.AddClip(clipKBRStep1, "step2");
        kbRAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;





        //Kick Pedal Step 2
        float z1 = 0.825f;
        // Left pedal step 2 has one stroke. It holds LPU until z1 = 0.825, reaches LPD at z2 =
        // 0.875 (the extra sample time in Full's second batch), and is back at LPU by z3 = 0.945,
        // holding there until z4 = 1.5. Starting and ending on LPU matches kpLStartRot set in
        // Awake.
        float z2 = 0.875f;
        float z3 = 0.945f;
        float z4 = 1.5f;

        ksRotX4 = new Keyframe[5];
        ksRotY4 = new Keyframe[5];
        ksRotZ4 = new Keyframe[5];
        ksRotW4 = new Keyframe[5];

        ksRotX4[0] = new Keyframe(0, LPU.x);
        ksRotY4[0] = new Keyframe(0, LPU.y);
        ksRotZ4[0] = new Keyframe(0, LPU.z);
        ksRotW4[0] = new Keyframe(0, LPU.w);

        ksRotX4[1] = new Keyframe(z1, LPU.x);
        ksRotY4[1] = new Keyframe(z1, LPU.y);
        ksRotZ4[1] = new Keyframe(z1, LPU.z);
        ksRotW4[1] = new Keyframe(z1, LPU.w);

        ksRotX4[2] = new Keyframe(z2, LPD.x);
        ksRotY4[2] = new Keyframe(z2, LPD.y);
        ksRotZ4[2] = new Keyframe(z2, LPD.z);
        ksRotW4[2] = new Keyframe(z2, LPD.w);

        ksRotX4[3] = new Keyframe(z3, LPU.x);
        ksRotY4[3] = new Keyframe(z3, LPU.y);
        ksRotZ4[3] = new Keyframe(z3, LPU.z);
        ksRotW4[3] = new Keyframe(z3, LPU.w);


        ksRotX4[4] = new Keyframe(z4, LPU.x);
        ksRotY4[4] = new Keyframe(z4, LPU.y);
        ksRotZ4[4] = new Keyframe(z4, LPU.z);
        ksRotW4[4] = new Keyframe(z4, LPU.w);

        AnimationCurve stepKPLCurveX5Step2Start = new AnimationCurve(ksRotX4);
        AnimationCurve stepKPLCurveY5Step2Start = new AnimationCurve(ksRotY4);
        AnimationCurve stepKPLCurveZ5Step2Start = new AnimationCurve(ksRotZ4);
        AnimationCurve stepKPLCurveW5Step2Start = new AnimationCurve(ksRotW4);

        clipKPLStep2 = new AnimationClip();
        clipKPLStep2.legacy = true;

        clipKPLStep2.SetCurve("", typeof(Transform), "localRotation.x", stepKPLCurveX5Step2Start);
        clipKPLStep2.SetCurve("", typeof(Transform), "localRotation.y", stepKPLCurveY5Step2Start);
        clipKPLStep2.SetCurve("", typeof(Transform), "localRotation.z", stepKPLCurveZ5Step2Start);
        clipKPLStep2.SetCurve("", typeof(Transform), "localRotation.w", stepKPLCurveW5Step2Start);



        // clipKPLStep1 and, below, clipKBLStep1 get no curves. The left pedal and beater therefore
        // move only in step2, the only step that has the 0.875 hit.
        clipKPLStep1 = new AnimationClip();
        clipKPLStep1.legacy = true;

        kpLAnim.AddClip(clipKPLStep1, "step1");
        kpLAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
        kpLAnim.AddClip(clipKPLStep2, "step2");
        kpLAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;






        //Kick Beater Step 2
        ksRotX5 = new Keyframe[5];
        // The beater uses the same z times with LBU and LBD, so the left pedal and beater strike
        // together at 0.875.
        ksRotY5 = new Keyframe[5];
        ksRotZ5 = new Keyframe[5];
        ksRotW5 = new Keyframe[5];



        ksRotX5[0] = new Keyframe(0, LBU.x);
        ksRotY5[0] = new Keyframe(0, LBU.y);
        ksRotZ5[0] = new Keyframe(0, LBU.z);
        ksRotW5[0] = new Keyframe(0, LBU.w);

        ksRotX5[1] = new Keyframe(z1, LBU.x);
        ksRotY5[1] = new Keyframe(z1, LBU.y);
        ksRotZ5[1] = new Keyframe(z1, LBU.z);
        ksRotW5[1] = new Keyframe(z1, LBU.w);

        ksRotX5[2] = new Keyframe(z2, LBD.x);
        ksRotY5[2] = new Keyframe(z2, LBD.y);
        ksRotZ5[2] = new Keyframe(z2, LBD.z);
        ksRotW5[2] = new Keyframe(z2, LBD.w);

        ksRotX5[3] = new Keyframe(z3, LBU.x);
        ksRotY5[3] = new Keyframe(z3, LBU.y);
        ksRotZ5[3] = new Keyframe(z3, LBU.z);
        ksRotW5[3] = new Keyframe(z3, LBU.w);


        ksRotX5[4] = new Keyframe(z4, LBU.x);
        ksRotY5[4] = new Keyframe(z4, LBU.y);
        ksRotZ5[4] = new Keyframe(z4, LBU.z);
        ksRotW5[4] = new Keyframe(z4, LBU.w);

        AnimationCurve stepKBLCurveX5Step2Start = new AnimationCurve(ksRotX5);
        AnimationCurve stepKBLCurveY5Step2Start = new AnimationCurve(ksRotY5);
        AnimationCurve stepKBLCurveZ5Step2Start = new AnimationCurve(ksRotZ5);
        AnimationCurve stepKBLCurveW5Step2Start = new AnimationCurve(ksRotW5);

        clipKBLStep2 = new AnimationClip();
        clipKBLStep2.legacy = true;

        clipKBLStep2.SetCurve("", typeof(Transform), "localRotation.x", stepKBLCurveX5Step2Start);
        clipKBLStep2.SetCurve("", typeof(Transform), "localRotation.y", stepKBLCurveY5Step2Start);
        clipKBLStep2.SetCurve("", typeof(Transform), "localRotation.z", stepKBLCurveZ5Step2Start);
        clipKBLStep2.SetCurve("", typeof(Transform), "localRotation.w", stepKBLCurveW5Step2Start);



        clipKBLStep1 = new AnimationClip();
        clipKBLStep1.legacy = true;

        kbLAnim.AddClip(clipKBLStep1, "step1");
        kbLAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
        kbLAnim.AddClip(clipKBLStep2, "step2");
        kbLAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;


    }

    /// <summary>
    /// Fills the 1.5 s variant in two batches: first with SSref.PCMAll set to PCMBufferStepOneF,
    /// then to PCMBufferStepTwoF. Each call passes a time in seconds and a second value of 1, 0.7
    /// or 0.6. Batch two repeats batch one and adds a call at 0.875 plus E calls at 1.25 and 1.375.
    /// These are the moments the clips built in Start animate.
    /// </summary>
    void Full()
    {
        SSref.PCMAll = SSref.PCMBufferStepOneF;

        SSref.CompositeSampleOntoTrack(0f, 1f);
        SSref.CompositeSampleOntoTrack(0.25f, 1f);
        SSref.CompositeSampleOntoTrack(0.5f, 1f);
        SSref.CompositeSampleOntoTrack(0.75f, 1f);
        SSref.CompositeSampleOntoTrack(1.0f, 1f);

        SSref.CompositeSampleOntoTrackA(0.375f, 0.7f);
        SSref.CompositeSampleOntoTrackA(1.125f, 0.7f);

        SSref.CompositeSampleOntoTrackK(0f, 0.7f);
        SSref.CompositeSampleOntoTrackK(0.25f, 0.7f);
        SSref.CompositeSampleOntoTrackK(0.5f, 0.7f);
        SSref.CompositeSampleOntoTrackK(0.75f, 0.7f);
        SSref.CompositeSampleOntoTrackK(1.0f, 0.7f);

        SSref.PCMAll = SSref.PCMBufferStepTwoF;

        SSref.CompositeSampleOntoTrack(0f, 1f);
        SSref.CompositeSampleOntoTrack(0.25f, 1f);
        SSref.CompositeSampleOntoTrack(0.5f, 1f);
        SSref.CompositeSampleOntoTrack(0.75f, 1f);
        // The extra step-two sample, passed 0.6 where the other plain calls pass 1. It falls
        // halfway between the 0.75 and 1.0 beats.
        SSref.CompositeSampleOntoTrack(0.875f, 0.6f);

        SSref.CompositeSampleOntoTrack(1.0f, 1f);

        SSref.CompositeSampleOntoTrackA(0.375f, 0.7f);
        SSref.CompositeSampleOntoTrackA(1.125f, 0.7f);

        SSref.CompositeSampleOntoTrackK(0f, 0.7f);
        SSref.CompositeSampleOntoTrackK(0.25f, 0.7f);
        SSref.CompositeSampleOntoTrackK(0.5f, 0.7f);
        SSref.CompositeSampleOntoTrackK(0.75f, 0.7f);
        SSref.CompositeSampleOntoTrackK(1.0f, 0.7f);

        SSref.CompositeSampleOntoTrackE(1.25f, 1f);
        SSref.CompositeSampleOntoTrackE(1.375f, 1f);
    }

    /// <summary>
    /// Same layout as Full on a 2 s time line. Each of Full's times is multiplied by 4/3 and
    /// written to three decimals, rounded down: 0.25 becomes 0.333, 0.875 becomes 1.166 and 1.375
    /// becomes 1.833. The A calls pass 1 where Full passes 0.7.
    /// </summary>
    void Third()
    {
        SSref.PCMAll = SSref.PCMBufferStepOneT;

        SSref.CompositeSampleOntoTrack2(0f, 1f);
        SSref.CompositeSampleOntoTrack2(0.333f, 1f);
        SSref.CompositeSampleOntoTrack2(0.666f, 1f);
        SSref.CompositeSampleOntoTrack2(1.0f, 1f);
        SSref.CompositeSampleOntoTrack2(1.333f, 1f);

        // 0.375 and 1.125 times 4/3 give exactly 0.5 and 1.5, so no rounding is involved here.
        SSref.CompositeSampleOntoTrack2A(0.5f, 1f);
        SSref.CompositeSampleOntoTrack2A(1.5f, 1f);

        SSref.CompositeSampleOntoTrack2K(0f, 0.7f);
        SSref.CompositeSampleOntoTrack2K(0.333f, 0.7f);
        SSref.CompositeSampleOntoTrack2K(0.666f, 0.7f);
        SSref.CompositeSampleOntoTrack2K(1.0f, 0.7f);
        SSref.CompositeSampleOntoTrack2K(1.333f, 0.7f);

        SSref.PCMAll = SSref.PCMBufferStepTwoT;

        SSref.CompositeSampleOntoTrack2(0f, 1f);
        SSref.CompositeSampleOntoTrack2(0.333f, 1f);
        SSref.CompositeSampleOntoTrack2(0.666f, 1f);
        SSref.CompositeSampleOntoTrack2(1.0f, 1f);
        SSref.CompositeSampleOntoTrack2(1.166f, 0.6f);

        SSref.CompositeSampleOntoTrack2(1.333f, 1f);

        SSref.CompositeSampleOntoTrack2A(0.5f, 1f);
        SSref.CompositeSampleOntoTrack2A(1.5f, 1f);

        SSref.CompositeSampleOntoTrack2K(0f, 0.7f);
        SSref.CompositeSampleOntoTrack2K(0.333f, 0.7f);
        SSref.CompositeSampleOntoTrack2K(0.666f, 0.7f);
        SSref.CompositeSampleOntoTrack2K(1.0f, 0.7f);
        SSref.CompositeSampleOntoTrack2K(1.333f, 0.7f);

        SSref.CompositeSampleOntoTrack2E(1.666f, 1f);
        SSref.CompositeSampleOntoTrack2E(1.833f, 1f);
    }

    /// <summary>
    /// Same layout on a 3 s time line, with every Full time doubled: beats at 0, 0.5, 1.0, 1.5 and
    /// 2.0, A at 0.75 and 2.25, the 0.6 extra at 1.75, and E at 2.5 and 2.75. It runs between Full
    /// and Third and is the only fill that schedules Assign.
    /// </summary>
    void Half()
    {
        SSref.PCMAll = SSref.PCMBufferStepOneH;

        SSref.CompositeSampleOntoTrack3(0f, 1f);
        SSref.CompositeSampleOntoTrack3(0.5f, 1f);
        SSref.CompositeSampleOntoTrack3(1.0f, 1f);
        SSref.CompositeSampleOntoTrack3(1.5f, 1f);
        SSref.CompositeSampleOntoTrack3(2.0f, 1f);

        SSref.CompositeSampleOntoTrack3A(0.75f, 1f);
        SSref.CompositeSampleOntoTrack3A(2.25f, 1f);

        SSref.CompositeSampleOntoTrack3K(0f, 0.7f);
        SSref.CompositeSampleOntoTrack3K(0.5f, 0.7f);
        SSref.CompositeSampleOntoTrack3K(1.0f, 0.7f);
        SSref.CompositeSampleOntoTrack3K(1.5f, 0.7f);
        SSref.CompositeSampleOntoTrack3K(2.0f, 0.7f);

        SSref.PCMAll = SSref.PCMBufferStepTwoH;

        SSref.CompositeSampleOntoTrack3(0f, 1f);
        SSref.CompositeSampleOntoTrack3(0.5f, 1f);
        SSref.CompositeSampleOntoTrack3(1.0f, 1f);
        SSref.CompositeSampleOntoTrack3(1.5f, 1f);

        SSref.CompositeSampleOntoTrack3(1.75f, 0.6f);

        SSref.CompositeSampleOntoTrack3(2.0f, 1f);

        SSref.CompositeSampleOntoTrack3A(0.75f, 1f);
        SSref.CompositeSampleOntoTrack3A(2.25f, 1f);

        SSref.CompositeSampleOntoTrack3K(0f, 0.7f);
        SSref.CompositeSampleOntoTrack3K(0.5f, 0.7f);
        SSref.CompositeSampleOntoTrack3K(1.0f, 0.7f);
        SSref.CompositeSampleOntoTrack3K(1.5f, 0.7f);
        SSref.CompositeSampleOntoTrack3K(2.0f, 0.7f);

        SSref.CompositeSampleOntoTrack3E(2.5f, 1f);
        SSref.CompositeSampleOntoTrack3E(2.75f, 1f);

        // Invoke finds the method by its name string, so renaming Assign without updating this
        // string means the call never happens. The 0.05 s delay puts SSref.Assign(1) on a later
        // frame, after Start has also run Third.
        Invoke("Assign", 0.05f);
    }

    /// <summary>
    /// Reached only through the Invoke in Half. It passes 1, the same value Awake gave
    /// TrackDurAssign.
    /// </summary>
    void Assign()
    {
        SSref.Assign(1);
    }

}
