/*
 * Sets up one drum fill that plays as three steps, each in three timings: a full section on a 1.5
 * s track, a triplet section on a 2 s track and a half section on a 3 s track. Awake writes the
 * track lengths and wait times into shared objects, sets static flags on the instrument animation
 * scripts, captures the starting bone poses and caches each part's Animation component. Start
 * first composites the audio hits into per-step PCM buffers through SSref. It then builds looping
 * legacy clips named step1 to step3 for the kick, snare, ride bell and tom flashes, both sticks
 * and both kick pedals and beaters. Clip key times use the full section's 1.5 s frame and line up
 * with the hit offsets in Full, and a delayed call to SSref.Assign(1) runs once all three sections
 * are composited.
 */
using UnityEngine;
 
/// <summary>
/// Works on members inherited from BaseFillsNew: SSref, the Animation and clip fields, the reusable
/// Keyframe arrays and the pose values (spl, srl, srul, LPU, RPD and the like) read after Set().
/// The timing fields come in threes. fullWait, thirdWait and halfWait (1.5, 2, 3) go to
/// AnimationControl, and trackDuration to trackDuration3 (the same 1.5, 2, 3) go to SSref. z, x and
/// w (0.04, 0.05, 0.02) are the peak scales of the kick, snare/tom and ride flashes, and z is also
/// used once as a key time.
/// </summary>
public class TornadoSteps : BaseFillsNew
{
    //kick and snare sample lengths (for syncing animations)
    float fullWait = 1.5f;    float thirdWait = 2f;    float halfWait = 3f;

    //duration for animations
    float z = 0.04f;    float x = 0.05f;    float w = 0.02f;

//samples in sync with track lengths
    float trackDuration = 1.5f;    float trackDuration2 = 2f;    float trackDuration3 = 3f;

    /// <summary>
    /// Runs before Start, so everything prepared here is ready when Start builds and attaches
    /// clips: durations, flags, start poses and cached Animation references. The order inside
    /// matters. The twelve duration slots are filled before TrackDurAssign(1) is called, and Set()
    /// runs before its pose values are copied out to the stick scripts and ManagerN.
    /// </summary>
    void Awake()
    {
        // Each section has four duration slots numbered 1 to 4, and all four get the same length:
        // the F slots 1.5 s, the T slots 2 s and the H slots 3 s. The letters F, T and H match the
        // buffer names used in Full, Third and Half.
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

        // Called only after all twelve slots above hold their values. The argument 1 is the same
        // index that Assign later passes to SSref.Assign.
        SSref.TrackDurAssign(1);
 
        // These are static fields reached through the type names, so every instance of those
        // scripts sees the same value. This fill sets true the flags for kick, snare, ride bell,
        // tom 1, both sticks and both 3D kick parts.
        KickAnim.isKick = true;         SnareAnim.isSnare = true;         RideBellAnim.isRideBell = true;
        Tom1Anim.isTom1 = true;         RightStickAnimationScript.isRstickUsed = true;
        LeftStickAnimationScript.isLstickUsed = true;
        KickThreeDAnimL.isKickL = true; KickThreeDAnimR.isKickR = true;
        // stepMax is set to 4, and the three waits go to AnimationControl as 1.5, 2 and 3 s. These
        // are the same numbers as the track lengths given to SSref above, so both sides work with
        // one length per section.
        AnimationControl.stepMax = 4; AnimationControl.fullWaitS = fullWait;
        AnimationControl.thirdWaitS = thirdWait; AnimationControl.halfWaitS = halfWait;

        // Must stay ahead of the hand-off lines below, which copy spl, srl, rbpr, rbrur, LPU, LBU,
        // RPU and RBU. Start also reads these pose values when it builds its keyframes, and it
        // runs after Awake, so they are set by then.
        Set(); //set starting positions for bones

        //pass start positions to relevant scripts
        LeftStickAnimationScript.LSstartingPos = spl;         LeftStickAnimationScript.LSstartingRot = srl;
        // The right stick's start rotation is rbrur, which is also one of the three rotations the
        // right-stick clips cycle through in Start.
        RightStickAnimationScript.RSstartingPos = rbpr;         RightStickAnimationScript.RSstartingRot = rbrur;       
        // ManagerN gets the up rotations of both kick pedals and beaters. In Start the pedal and
        // beater clips come back to these same up rotations between hits.
        ManagerN.kpLStartRot = LPU;         ManagerN.kbLStartRot = LBU;         ManagerN.kpRStartRot = RPU;
        ManagerN.kbRStartRot = RBU;
                        
        //assign animations
        kAnim = kickColorChange.gameObject.GetComponent<Animation>();
        // Each Animation is looked up once from its target's GameObject (kAnim on the line above)
        // and kept for Start, which adds clips to it. A target without an Animation component gets
        // a null field here, and the AddClip call on it in Start then throws.
        sAnim = snareColorChange.gameObject.GetComponent<Animation>();
        rbAnim = rideBellColorChange.gameObject.GetComponent<Animation>();
        t1Anim = tom1ColorChange.gameObject.GetComponent<Animation>();lsAnim = leftStick.gameObject.GetComponent<Animation>();

        rsAnim = rightStick.gameObject.GetComponent<Animation>();
        kpRAnim = kickPedalR.gameObject.GetComponent<Animation>();
        kbRAnim = kickBeaterR.gameObject.GetComponent<Animation>();
        kpLAnim = kickPedalL.gameObject.GetComponent<Animation>();
        kbLAnim = kickBeaterL.gameObject.GetComponent<Animation>();
    }

    /// <summary>
    /// Does the setup once, after every Awake has run. It first composites the audio, then builds
    /// each part's curves and clips in blocks: kick, snare, ride bell, tom 1, left stick, right
    /// stick, right pedal, right beater, left pedal and left beater. Each part ends with three
    /// looping states named step1, step2 and step3. Where two steps play the same pattern, one clip
    /// is added under both names. Every clip's latest key is at 1.5 s, so every clip loops on the
    /// full section's length.
    /// </summary>
    void Start()
    {       
        
		// Half is called before Third, and Half ends by scheduling Assign 0.05 s later with
		// Invoke. Start runs to its end within one frame, so Third has already composited its
		// buffers before Assign runs, and all three sections are complete by then.
		Full (); 		
		Half ();
		Third();
        //-----------Kick-----------

        kAnim.GetComponent<Animation>(); //getcomp so kAnim isnt "object reference not set" to an instance

        // Kick flash: three alpha curves and three scale curves, one of each per step, built key
        // by key with AddKey. AnimationCurve keeps its keys ordered by time, so the order of the
        // AddKey calls does not decide the shape.
        AnimationCurve acKalpha = new AnimationCurve();
        AnimationCurve acKalpha2 = new AnimationCurve();
        AnimationCurve acKalpha3 = new AnimationCurve();

        AnimationCurve acKscaleX = new AnimationCurve();
        AnimationCurve acKscaleX2 = new AnimationCurve();
        AnimationCurve acKscaleX3 = new AnimationCurve();
 
        //alpha
        acKalpha.AddKey(0f, 1f);
        // Every kick flash has the same shape: at full at the hit, held 0.02 s, then faded to 0
        // over another 0.02 s. The first hit peaks at 0 and stays until 0.02; the next key uses z
        // (0.04) as a time, so that fade ends at 0.04. Each later hit rises over 0.02 s, here from
        // 0.073 to a peak at 0.093.
        acKalpha.AddKey(0.02f, 1f);
        acKalpha.AddKey(z, 0f);
        acKalpha.AddKey(0.073f, 0f);
        acKalpha.AddKey(0.093f, 1f);
        acKalpha.AddKey(0.113f, 1f);
        acKalpha.AddKey(0.133f, 0f);

        // Written as sums: 0.131+0.13 = 0.261 and 0.151+0.13 = 0.281, so this third flash peaks at
        // 0.281. That is the third plain sample offset in Full's first step, and the first two
        // peaks, 0 and 0.093, match its first two.
        acKalpha.AddKey(0.131f+0.13f, 0f);
        acKalpha.AddKey(0.151f+0.13f, 1f);
        acKalpha.AddKey(0.171f+0.13f, 1f);
        acKalpha.AddKey(0.191f+0.13f, 0f);

        // The last key at 1.5 s sets the clip length to 1.5 s, the full section's track length,
        // and leaves alpha at 0. When the loop wraps, the value jumps straight to 1 for the hit at
        // time 0.
        acKalpha.AddKey(1.5f, 0f);

    //step2
 
        acKalpha2.AddKey(0f, 1f);
        // Step two keeps step one's three flashes and adds a fourth below.
        acKalpha2.AddKey(0.02f, 1f);
        acKalpha2.AddKey(z, 0f);
        acKalpha2.AddKey(0.073f, 0f);
        acKalpha2.AddKey(0.093f, 1f);
        acKalpha2.AddKey(0.113f, 1f);
        acKalpha2.AddKey(0.133f, 0f);

        acKalpha2.AddKey(0.131f+0.13f, 0f);
        acKalpha2.AddKey(0.151f+0.13f, 1f);
        acKalpha2.AddKey(0.171f+0.13f, 1f);
        acKalpha2.AddKey(0.191f+0.13f, 0f);

        // Fourth flash, peaking at 0.468, matching the extra plain sample Full adds at 0.468 in
        // its second step.
        acKalpha2.AddKey(0.448f, 0f);
        acKalpha2.AddKey(0.468f, 1f);
        acKalpha2.AddKey(0.488f, 1f);
        acKalpha2.AddKey(0.508f, 0f);

        acKalpha2.AddKey(1.5f, 0f);

    //step3

        acKalpha3.AddKey(0f, 1f);
        // Step three flashes at 0, 0.093, 0.281, 0.468, 0.656, 0.75, 0.843 and 1.031, which are
        // the eight plain sample offsets in Full's third step. Each group is the same 0.02 s rise,
        // 0.02 s hold and 0.02 s fall.
        acKalpha3.AddKey(0.02f, 1f);
        acKalpha3.AddKey(z, 0f);
        acKalpha3.AddKey(0.073f, 0f);
        acKalpha3.AddKey(0.093f, 1f);
        acKalpha3.AddKey(0.113f, 1f);
        acKalpha3.AddKey(0.133f, 0f);

        acKalpha3.AddKey(0.261f, 0f);
        acKalpha3.AddKey(0.281f, 1f);
        acKalpha3.AddKey(0.301f, 1f);
        acKalpha3.AddKey(0.321f, 0f);

        acKalpha3.AddKey(0.448f, 0f);
        acKalpha3.AddKey(0.468f, 1f);
        acKalpha3.AddKey(0.488f, 1f);
        acKalpha3.AddKey(0.508f, 0f);

        acKalpha3.AddKey(0.636f, 0f);
        acKalpha3.AddKey(0.656f, 1f);
        acKalpha3.AddKey(0.676f, 1f);
        acKalpha3.AddKey(0.696f, 0f);

        acKalpha3.AddKey(0.73f, 0f);
        acKalpha3.AddKey(0.75f, 1f);
        acKalpha3.AddKey(0.77f, 1f);
        acKalpha3.AddKey(0.79f, 0f);

        acKalpha3.AddKey(0.823f, 0f);
        acKalpha3.AddKey(0.843f, 1f);
        acKalpha3.AddKey(0.863f, 1f);
        acKalpha3.AddKey(0.883f, 0f);

        acKalpha3.AddKey(1.011f, 0f);
        acKalpha3.AddKey(1.031f, 1f);
        acKalpha3.AddKey(1.051f, 1f);
        acKalpha3.AddKey(1.071f, 0f);

        acKalpha3.AddKey(1.5f, 0f);

     //setup animationcurve scale x

        acKscaleX.AddKey(0f, z);
        // The scale curves reuse the alpha timing but peak at z (0.04) instead of 1, so the flash
        // grows to 0.04 in local X and Y while visible and shrinks to 0 between hits. In the third
        // key z is a time, and in the others it is a value.
        acKscaleX.AddKey(0.02f, z);
        acKscaleX.AddKey(z, 0f);
        acKscaleX.AddKey(0.073f, 0f);
        acKscaleX.AddKey(0.093f, z);
        acKscaleX.AddKey(0.113f, z);
        acKscaleX.AddKey(0.133f, 0f);

        acKscaleX.AddKey(0.131f+0.13f, 0f);
        acKscaleX.AddKey(0.151f+0.13f, z);
        acKscaleX.AddKey(0.171f+0.13f, z);
        acKscaleX.AddKey(0.191f+0.13f, 0f);

        acKscaleX.AddKey(1.5f, 0f);

        //step2

        acKscaleX2.AddKey(0f, z);
        // Same four peaks as acKalpha2: 0, 0.093, 0.281 and 0.468.
        acKscaleX2.AddKey(0.02f, z);
        acKscaleX2.AddKey(z, 0f);
        acKscaleX2.AddKey(0.073f, 0f);
        acKscaleX2.AddKey(0.093f, z);
        acKscaleX2.AddKey(0.113f, z);
        acKscaleX2.AddKey(0.133f, 0f);

        acKscaleX2.AddKey(0.131f+0.13f, 0f);
        acKscaleX2.AddKey(0.151f+0.13f, z);
        acKscaleX2.AddKey(0.171f+0.13f, z);
        acKscaleX2.AddKey(0.191f+0.13f, 0f);

        acKscaleX2.AddKey(0.448f, 0f);
        acKscaleX2.AddKey(0.468f, z);
        acKscaleX2.AddKey(0.488f, z);
        acKscaleX2.AddKey(0.508f, 0f);

        acKscaleX2.AddKey(1.5f, 0f);
        
        //setup animationcurve scale x

        acKscaleX3.AddKey(0f, z);
        // Matches acKalpha3 peak for peak, though some of the times are written as sums.
        acKscaleX3.AddKey(0.02f, z);
        acKscaleX3.AddKey(z, 0f);
        acKscaleX3.AddKey(0.073f, 0f);
        acKscaleX3.AddKey(0.093f, z);
        acKscaleX3.AddKey(0.113f, z);
        acKscaleX3.AddKey(0.133f, 0f);

        acKscaleX3.AddKey(0.131f+0.13f, 0f);
        acKscaleX3.AddKey(0.151f+0.13f, z);
        acKscaleX3.AddKey(0.171f+0.13f, z);
        acKscaleX3.AddKey(0.191f+0.13f, 0f);

        acKscaleX3.AddKey(0.448f, 0f);
        acKscaleX3.AddKey(0.468f, z);
        acKscaleX3.AddKey(0.488f, z);
        acKscaleX3.AddKey(0.508f, 0f);

        // 0.331+0.305 = 0.636 and 0.351+0.305 = 0.656, so this group is the 0.656 flash written as
        // sums, with the same times acKalpha3 uses.
        acKscaleX3.AddKey(0.331f+0.305f, 0f);
        acKscaleX3.AddKey(0.351f+0.305f, z);
        acKscaleX3.AddKey(0.371f+0.305f, z);
        acKscaleX3.AddKey(0.391f+0.305f, 0f);

        acKscaleX3.AddKey(0.73f, 0f);
        acKscaleX3.AddKey(0.75f, z);
        acKscaleX3.AddKey(0.77f, z);
        acKscaleX3.AddKey(0.79f, 0f);

        acKscaleX3.AddKey(0.823f, 0f);
        acKscaleX3.AddKey(0.843f, z);
        acKscaleX3.AddKey(0.863f, z);
        acKscaleX3.AddKey(0.883f, 0f);

        acKscaleX3.AddKey(1.011f, 0f);
        acKscaleX3.AddKey(1.031f, z);
        acKscaleX3.AddKey(1.051f, z);
        acKscaleX3.AddKey(1.071f, 0f);

        acKscaleX3.AddKey(1.5f, 0f);

 
        //create the clips
        clipStep1 = new AnimationClip();         clipStep1.legacy = true;
        // An empty path binds each curve to the object that owns the Animation. The alpha channel
        // goes to the GUITexture colour property m_Color.a, so that object needs a GUITexture for
        // the fade to show. legacy is set true just above because the Animation component plays
        // legacy clips, and runtime SetCurve works on legacy clips.
        clipStep1.SetCurve(string.Empty, typeof(GUITexture), "m_Color.a", acKalpha);
        // The same curve drives localScale.x and localScale.y, so the flash grows evenly in both
        // directions. No curve is set for localScale.z.
        clipStep1.SetCurve(string.Empty, typeof(Transform), "localScale.x", acKscaleX);
        clipStep1.SetCurve(string.Empty, typeof(Transform), "localScale.y", acKscaleX);

        clipStep2 = new AnimationClip();         clipStep2.legacy = true;
        clipStep2.SetCurve(string.Empty, typeof(GUITexture), "m_Color.a", acKalpha2);
        clipStep2.SetCurve(string.Empty, typeof(Transform), "localScale.x", acKscaleX2);
        clipStep2.SetCurve(string.Empty, typeof(Transform), "localScale.y", acKscaleX2);

        clipStep3 = new AnimationClip();         clipStep3.legacy = true;
        clipStep3.SetCurve(string.Empty, typeof(GUITexture), "m_Color.a", acKalpha3);
        clipStep3.SetCurve(string.Empty, typeof(Transform), "localScale.x", acKscaleX3);
        clipStep3.SetCurve(string.Empty, typeof(Transform), "localScale.y", acKscaleX3);
 
        //add animations, setup wrapmodes
        kAnim.AddClip(clipStep1, "step1");         kAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
        // Each clip is added under its step name, and its state is set to Loop so that, once
        // played, it repeats every 1.5 s.
        kAnim.AddClip(clipStep2, "step2");         kAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
        kAnim.AddClip(clipStep3, "step3");         kAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;

 
//-----------Snare-----------

        sAnim.GetComponent<Animation>(); //getcomp so sAnim isnt "object reference not set" to an instance
       
        // Snare flash: two alpha/scale pairs are enough because steps one and two share a pattern.
        AnimationCurve acSalpha = new AnimationCurve();
        AnimationCurve acSalpha2 = new AnimationCurve();
         
        AnimationCurve acSscaleX = new AnimationCurve();
        AnimationCurve acSscaleX2 = new AnimationCurve();
 
        // Rises from 0.355 to 1 at 0.375, holds to 0.425 and fades out by 0.475. That is a 0.05 s
        // hold and a 0.05 s fade, longer than the kick's 0.02 s. 0.375 is the offset of Full's A
        // sample in every step.
        acSalpha.AddKey(0f, 0f);
        acSalpha.AddKey(0.355f, 0f);
        acSalpha.AddKey(0.375f, 1f);
        acSalpha.AddKey(0.425f, 1f);
        acSalpha.AddKey(0.475f, 0f);
        acSalpha.AddKey(1.5f, 0f);

        acSscaleX.AddKey(0f, 0f);
        acSscaleX.AddKey(0.355f, 0f);
        // Peak scale is x (0.05), which is used here only as a scale value.
        acSscaleX.AddKey(0.375f, x);
        acSscaleX.AddKey(0.425f, x);
        acSscaleX.AddKey(0.475f, 0f);
        acSscaleX.AddKey(1.5f, 0f);

        //------------step2--------------


        acSalpha2.AddKey(0f, 0f);
        acSalpha2.AddKey(0.355f, 0f);
        acSalpha2.AddKey(0.375f, 1f);
        acSalpha2.AddKey(0.425f, 1f);
        acSalpha2.AddKey(0.475f, 0f);

        // Second snare flash, peaking at 1.125, the offset of the second A sample in Full's third
        // step.
        acSalpha2.AddKey(1.105f, 0f);
        acSalpha2.AddKey(1.125f, 1f);
        acSalpha2.AddKey(1.175f, 1f);
        acSalpha2.AddKey(1.225f, 0f);
        acSalpha2.AddKey(1.5f, 0f);

        acSscaleX2.AddKey(0f, 0f);
        acSscaleX2.AddKey(0.355f, 0f);
        acSscaleX2.AddKey(0.375f, x);
        acSscaleX2.AddKey(0.425f, x);
        acSscaleX2.AddKey(0.475f, 0f);

        acSscaleX2.AddKey(1.105f, 0f);
        acSscaleX2.AddKey(1.125f, x);
        acSscaleX2.AddKey(1.175f, x);
        acSscaleX2.AddKey(1.225f, 0f);
        acSscaleX2.AddKey(1.5f, 0f);

        //create the clips
         clip1Step1 = new AnimationClip();         clip1Step1.legacy = true;
       // clip1Step1 carries the single flash and clip1Step3 the two flashes; there is no separate
       // step-two snare clip.
       clip1Step1.SetCurve(string.Empty, typeof(GUITexture), "m_Color.a", acSalpha);
       clip1Step1.SetCurve(string.Empty, typeof(Transform), "localScale.x", acSscaleX);
       clip1Step1.SetCurve(string.Empty, typeof(Transform), "localScale.y", acSscaleX);
        
        clip1Step3 = new AnimationClip();         clip1Step3.legacy = true;
       clip1Step3.SetCurve(string.Empty, typeof(GUITexture), "m_Color.a", acSalpha2);
       clip1Step3.SetCurve(string.Empty, typeof(Transform), "localScale.x", acSscaleX2);
       clip1Step3.SetCurve(string.Empty, typeof(Transform), "localScale.y", acSscaleX2);

        //add and setup wrapmodes
        sAnim.AddClip(clip1Step1, "step1");         sAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
        // step2 reuses clip1Step1 because Full's second step still has a single A sample at 0.375.
        sAnim.AddClip(clip1Step1, "step2");         sAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
        sAnim.AddClip(clip1Step3, "step3");         sAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;

 
//-----------RideBell-----------

        rbAnim.GetComponent<Animation>(); //getcomp so rbAnim isnt "object reference not set" to an instance

        // Ride bell flash: two alpha curves and two scale curves, with peak scale w (0.02).
        AnimationCurve rbKalpha = new AnimationCurve();
        AnimationCurve rbKalpha2 = new AnimationCurve();
 
        AnimationCurve rbKscaleX = new AnimationCurve();
        AnimationCurve rbKscaleX2 = new AnimationCurve();


        //step1

        rbKalpha.AddKey(0f, 1f);
        // The first ride flash starts at full at 0, holds until 0.05 and fades by 0.1. The later
        // flash rises from 0.355 to a peak at 0.375, holds to 0.395 and fades by 0.415. Peaks at 0
        // and 0.375 match Full's K samples in its first two steps.
        rbKalpha.AddKey(0.05f, 1f);
        rbKalpha.AddKey(0.1f, 0f);
        rbKalpha.AddKey(0.355f, 0f);
        rbKalpha.AddKey(0.375f, 1f);
        rbKalpha.AddKey(0.395f, 1f);
        rbKalpha.AddKey(0.415f, 0f);
        rbKalpha.AddKey(1.5f, 0f);

        rbKscaleX.AddKey(0f, w);
        rbKscaleX.AddKey(0.05f, w);
        rbKscaleX.AddKey(0.1f, 0f);
        rbKscaleX.AddKey(0.355f, 0f);
        rbKscaleX.AddKey(0.375f, w);
        rbKscaleX.AddKey(0.395f, w);
        rbKscaleX.AddKey(0.415f, 0f);
        rbKscaleX.AddKey(1.5f, 0f);
        
        //step2
          rbKalpha2.AddKey(0f, 1f);
        rbKalpha2.AddKey(0.05f, 1f);
        rbKalpha2.AddKey(0.1f, 0f);
        rbKalpha2.AddKey(0.355f, 0f);
        rbKalpha2.AddKey(0.375f, 1f);
        rbKalpha2.AddKey(0.395f, 1f);
        rbKalpha2.AddKey(0.415f, 0f);

        // Step three adds a peak at 0.75 (held to 0.79, gone by 0.82) and one at 1.125, the two K
        // offsets that Full's third step adds.
        rbKalpha2.AddKey(0.73f, 0f);
        rbKalpha2.AddKey(0.75f, 1f);
        rbKalpha2.AddKey(0.79f, 1f);
        rbKalpha2.AddKey(0.82f, 0f);

        rbKalpha2.AddKey(1.105f, 0f);
        rbKalpha2.AddKey(1.125f, 1f);
        rbKalpha2.AddKey(1.145f, 1f);
        rbKalpha2.AddKey(1.165f, 0f);
        rbKalpha2.AddKey(1.5f, 0f);

        rbKscaleX2.AddKey(0f, w);
        rbKscaleX2.AddKey(0.05f, w);
        rbKscaleX2.AddKey(0.1f, 0f);
        rbKscaleX2.AddKey(0.355f, 0f);
        rbKscaleX2.AddKey(0.375f, w);
        rbKscaleX2.AddKey(0.395f, w);
        rbKscaleX2.AddKey(0.415f, 0f);

        rbKscaleX2.AddKey(0.73f, 0f);
        rbKscaleX2.AddKey(0.75f, w);
        rbKscaleX2.AddKey(0.79f, w);
        rbKscaleX2.AddKey(0.82f, 0f);

        rbKscaleX2.AddKey(1.105f, 0f);
        rbKscaleX2.AddKey(1.125f, w);
        rbKscaleX2.AddKey(1.145f, w);
        rbKscaleX2.AddKey(1.165f, 0f);
        rbKscaleX2.AddKey(1.5f, 0f);
        
        //create the clips

        clip2Step1 = new AnimationClip();        clip2Step1.legacy = true;
        clip2Step1.SetCurve(string.Empty, typeof(GUITexture), "m_Color.a", rbKalpha);
        clip2Step1.SetCurve(string.Empty, typeof(Transform), "localScale.x", rbKscaleX);
        clip2Step1.SetCurve(string.Empty, typeof(Transform), "localScale.y", rbKscaleX);

        clip2Step3 = new AnimationClip();        clip2Step3.legacy = true;
        clip2Step3.SetCurve(string.Empty, typeof(GUITexture), "m_Color.a", rbKalpha2);
        clip2Step3.SetCurve(string.Empty, typeof(Transform), "localScale.x", rbKscaleX2);
        clip2Step3.SetCurve(string.Empty, typeof(Transform), "localScale.y", rbKscaleX2);
        
        // As with the snare, step1 and step2 share clip2Step1, and only step3 gets the four-hit
        // clip.
        rbAnim.AddClip(clip2Step1, "step1");         rbAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
        rbAnim.AddClip(clip2Step1, "step2");         rbAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
        rbAnim.AddClip(clip2Step3, "step3");         rbAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;


        //-----------Tom1-----------

        AnimationCurve t1Kalpha = new AnimationCurve();
        // Tom 1 flash: one curve pair serves all three steps.
        AnimationCurve t1Kscale = new AnimationCurve();

        // Peaks at 0.562, the offset of Full's E sample, which is the same in all three steps.
        // That is why the single clip8Step1 is added as step1, step2 and step3. It holds 0.05 s
        // and fades by 0.662, with peak scale x (0.05).
        t1Kalpha.AddKey(0f, 0f);
        t1Kalpha.AddKey(0.542f, 0f);
        t1Kalpha.AddKey(0.562f, 1f);
        t1Kalpha.AddKey(0.612f, 1f);
        t1Kalpha.AddKey(0.662f, 0f);
        t1Kalpha.AddKey(1.5f, 0f);

        t1Kscale.AddKey(0f, 0f);
        t1Kscale.AddKey(0.542f, 0f);
        t1Kscale.AddKey(0.562f, x);
        t1Kscale.AddKey(0.612f, x);
        t1Kscale.AddKey(0.662f, 0f);
        t1Kscale.AddKey(1.5f, 0f);

        clip8Step1 = new AnimationClip();        clip8Step1.legacy = true;
        clip8Step1.SetCurve(string.Empty, typeof(GUITexture), "m_Color.a", t1Kalpha);
        clip8Step1.SetCurve(string.Empty, typeof(Transform), "localScale.x", t1Kscale);
        clip8Step1.SetCurve(string.Empty, typeof(Transform), "localScale.y", t1Kscale);
        
       // t1Anim is indexed directly, which gives the same state as the GetComponent<Animation>()
       // lookups used for the other parts.
       t1Anim.AddClip(clip8Step1, "step1");         t1Anim["step1"].wrapMode = WrapMode.Loop;
       t1Anim.AddClip(clip8Step1, "step2");         t1Anim["step2"].wrapMode = WrapMode.Loop;
       t1Anim.AddClip(clip8Step1, "step3");         t1Anim["step3"].wrapMode = WrapMode.Loop;

    //-----------LeftStick-----------

       lsAnim.GetComponent<Animation>(); //getcomp so lsAnim isnt "object reference not set" to an instance

        //-----------step1

       ksRotX = new Keyframe[9];       ksRotY = new Keyframe[9];
       // The reusable Keyframe array fields get new arrays sized for this clip: nine keys per
       // rotation component and four per position component. Every index should be written before
       // the arrays go into AnimationCurve, because an unwritten entry is a default Keyframe at
       // time 0 with value 0.
       ksRotZ = new Keyframe[9];       ksRotW = new Keyframe[9];
       ksPosX = new Keyframe[4];       ksPosY = new Keyframe[4];
       ksPosZ = new Keyframe[4];

        ksPosX[0] = new Keyframe(0f, spl.x);   ksPosY[0] = new Keyframe(0f, spl.y);
        ksPosZ[0] = new Keyframe(0f, spl.z);

        // 0.435-0.03 = 0.405. The stick keeps its start position spl until 0.405, then moves to
        // the tom position t1pl by 0.512.
        ksPosX[1] = new Keyframe(0.435f-0.03f, spl.x);   ksPosY[1] = new Keyframe(0.435f-0.03f, spl.y);
        ksPosZ[1] = new Keyframe(0.435f-0.03f, spl.z);

        ksRotX[0] = new Keyframe(0f, srl.x);     ksRotY[0] = new Keyframe(0f, srl.y);
        ksRotZ[0] = new Keyframe(0f, srl.z);     ksRotW[0] = new Keyframe(0f, srl.w);
        
       // Rotation holds srl until 0.075, lifts to srul at 0.275 and comes down to srdl at 0.375,
       // the moment of the snare sample and flash.
       ksRotX[1] = new Keyframe(0.075f, srl.x);
        ksRotY[1] = new Keyframe(0.075f, srl.y);       ksRotZ[1] = new Keyframe(0.075f, srl.z);
        ksRotW[1] = new Keyframe(0.075f, srl.w);

        ksRotX[2] = new Keyframe(0.275f, srul.x);        ksRotY[2] = new Keyframe(0.275f, srul.y);
        ksRotZ[2] = new Keyframe(0.275f, srul.z);        ksRotW[2] = new Keyframe(0.275f, srul.w);

        ksRotX[3] = new Keyframe(0.375f, srdl.x);        ksRotY[3] = new Keyframe(0.375f, srdl.y);
        ksRotZ[3] = new Keyframe(0.375f, srdl.z);        ksRotW[3] = new Keyframe(0.375f, srdl.w);

        // From srdl the stick turns to t1rul at 0.462 while it is still travelling toward t1pl, so
        // the lift for the tom overlaps the move.
        ksRotX[4] = new Keyframe(0.462f, t1rul.x);        ksRotY[4] = new Keyframe(0.462f, t1rul.y);
        ksRotZ[4] = new Keyframe(0.462f, t1rul.z);        ksRotW[4] = new Keyframe(0.462f, t1rul.w);

        ksPosX[2] = new Keyframe(0.512f, t1pl.x);        ksPosY[2] = new Keyframe(0.512f, t1pl.y);
        ksPosZ[2] = new Keyframe(0.512f, t1pl.z);

        ksPosX[3] = new Keyframe(1.2f, t1pl.x);        ksPosY[3] = new Keyframe(1.2f, t1pl.y);
        ksPosZ[3] = new Keyframe(1.2f, t1pl.z);

        ksPosX[0] = new Keyframe(1.5f, spl.x);
        ksPosY[0] = new Keyframe(1.5f, spl.y);        ksPosZ[0] = new Keyframe(1.5f, spl.z);

        // Reaches t1rdl at 0.562, the tom sample and flash time. It then settles into t1rl at
        // 0.712 and holds that until 1.2.
        ksRotX[5] = new Keyframe(0.562f, t1rdl.x);        ksRotY[5] = new Keyframe(0.562f, t1rdl.y);
        ksRotZ[5] = new Keyframe(0.562f, t1rdl.z);        ksRotW[5] = new Keyframe(0.562f, t1rdl.w);

        ksRotX[6] = new Keyframe(0.712f, t1rl.x);        ksRotY[6] = new Keyframe(0.712f, t1rl.y);
        ksRotZ[6] = new Keyframe(0.712f, t1rl.z);        ksRotW[6] = new Keyframe(0.712f, t1rl.w);

        ksRotX[7] = new Keyframe(1.2f, t1rl.x);        ksRotY[7] = new Keyframe(1.2f, t1rl.y);
        ksRotZ[7] = new Keyframe(1.2f, t1rl.z);        ksRotW[7] = new Keyframe(1.2f, t1rl.w);

        // Ends at srl at 1.5, the same rotation as at time 0, so the loop wraps without a jump in
        // rotation.
        ksRotX[8] = new Keyframe(1.5f, srl.x);        ksRotY[8] = new Keyframe(1.5f, srl.y);
        ksRotZ[8] = new Keyframe(1.5f, srl.z);        ksRotW[8] = new Keyframe(1.5f, srl.w);

        AnimationCurve acLSrotX = new AnimationCurve(ksRotX);        AnimationCurve acLSrotY = new AnimationCurve(ksRotY);
        AnimationCurve acLSrotZ = new AnimationCurve(ksRotZ);        AnimationCurve acLSrotW = new AnimationCurve(ksRotW);

        AnimationCurve acLSposX = new AnimationCurve(ksPosX);        AnimationCurve acLSposY = new AnimationCurve(ksPosY);
        AnimationCurve acLSposZ = new AnimationCurve(ksPosZ);

        // Seven curves on one clip: the four rotation components written separately as
        // localRotation.x, y, z and w, plus three position components.
        clip4Step1 = new AnimationClip();         clip4Step1.legacy = true;
        clip4Step1.SetCurve(string.Empty, typeof(Transform), "localRotation.x", acLSrotX);
        clip4Step1.SetCurve(string.Empty, typeof(Transform), "localRotation.y", acLSrotY);
        clip4Step1.SetCurve(string.Empty, typeof(Transform), "localRotation.z", acLSrotZ);
        clip4Step1.SetCurve(string.Empty, typeof(Transform), "localRotation.w", acLSrotW);
        clip4Step1.SetCurve(string.Empty, typeof(Transform), "localPosition.x", acLSposX);
        clip4Step1.SetCurve(string.Empty, typeof(Transform), "localPosition.y", acLSposY);
        clip4Step1.SetCurve(string.Empty, typeof(Transform), "localPosition.z", acLSposZ);

        // step1 and step2 share this clip. Full's first two steps differ only by a plain sample at
        // 0.468, which the kick parts play.
        lsAnim.AddClip(clip4Step1, "step1");        lsAnim["step1"].wrapMode = WrapMode.Loop;
        lsAnim.AddClip(clip4Step1, "step2");        lsAnim["step2"].wrapMode = WrapMode.Loop;

        //-----------step3---------------------------

        ksRotX = new Keyframe[12];        ksRotY = new Keyframe[12];
        // Step three gets new arrays with twelve rotation keys and five position keys, so the
        // arrays handed to the step-one curves are not written again.
        ksRotZ = new Keyframe[12];        ksRotW = new Keyframe[12];
        ksPosX = new Keyframe[5]; ksPosY = new Keyframe[5];
        ksPosZ = new Keyframe[5];

        ksPosX[0] = new Keyframe(0f, spl.x);        ksPosY[0] = new Keyframe(0f, spl.y);
        ksPosZ[0] = new Keyframe(0f, spl.z);

        ksPosX[1] = new Keyframe(0.435f - 0.03f, spl.x);        ksPosY[1] = new Keyframe(0.435f - 0.03f, spl.y);
        ksPosZ[1] = new Keyframe(0.435f - 0.03f, spl.z);

        ksRotX[0] = new Keyframe(0f, srl.x);        ksRotY[0] = new Keyframe(0f, srl.y);
        ksRotZ[0] = new Keyframe(0f, srl.z);        ksRotW[0] = new Keyframe(0f, srl.w);

        ksRotX[1] = new Keyframe(0.075f, srl.x);        ksRotY[1] = new Keyframe(0.075f, srl.y);
        ksRotZ[1] = new Keyframe(0.075f, srl.z);        ksRotW[1] = new Keyframe(0.075f, srl.w);

        ksRotX[2] = new Keyframe(0.275f, srul.x);        ksRotY[2] = new Keyframe(0.275f, srul.y);
        ksRotZ[2] = new Keyframe(0.275f, srul.z);        ksRotW[2] = new Keyframe(0.275f, srul.w);

        ksRotX[3] = new Keyframe(0.375f, srdl.x);        ksRotY[3] = new Keyframe(0.375f, srdl.y);
        ksRotZ[3] = new Keyframe(0.375f, srdl.z);        ksRotW[3] = new Keyframe(0.375f, srdl.w);

        ksRotX[4] = new Keyframe(0.462f, t1rul.x);        ksRotY[4] = new Keyframe(0.462f, t1rul.y);
        ksRotZ[4] = new Keyframe(0.462f, t1rul.z);        ksRotW[4] = new Keyframe(0.462f, t1rul.w);

        ksPosX[2] = new Keyframe(0.512f, t1pl.x);        ksPosY[2] = new Keyframe(0.512f, t1pl.y);
        ksPosZ[2] = new Keyframe(0.512f, t1pl.z);

        // 0.512+0.2 = 0.712, so the stick stays at t1pl for 0.2 s, until t1rl is reached, and is
        // back at spl by 1.075.
        ksPosX[3] = new Keyframe(0.512f+0.2f, t1pl.x);        ksPosY[3] = new Keyframe(0.512f+0.2f, t1pl.y);
        ksPosZ[3] = new Keyframe(0.512f+0.2f, t1pl.z);

        ksRotX[5] = new Keyframe(0.562f, t1rdl.x);        ksRotY[5] = new Keyframe(0.562f, t1rdl.y);
        ksRotZ[5] = new Keyframe(0.562f, t1rdl.z);        ksRotW[5] = new Keyframe(0.562f, t1rdl.w);

        ksRotX[6] = new Keyframe(0.712f, t1rl.x);        ksRotY[6] = new Keyframe(0.712f, t1rl.y);
        ksRotZ[6] = new Keyframe(0.712f, t1rl.z);        ksRotW[6] = new Keyframe(0.712f, t1rl.w);

        // Back to srl at 0.825, then up to srul at 0.825+0.2 = 1.025, ready for a second snare
        // stroke.
        ksRotX[7] = new Keyframe(0.825f, srl.x);        ksRotY[7] = new Keyframe(0.825f, srl.y);
        ksRotZ[7] = new Keyframe(0.825f, srl.z);        ksRotW[7] = new Keyframe(0.825f, srl.w);

        //"and"

        ksRotX[8] = new Keyframe(0.825f+0.2f, srul.x);        ksRotY[8] = new Keyframe(0.825f+0.2f, srul.y);
        ksRotZ[8] = new Keyframe(0.825f+0.2f, srul.z);        ksRotW[8] = new Keyframe(0.825f+0.2f, srul.w);

        // Position returns to spl at 1.075, 0.05 s before that second stroke lands.
        ksPosX[4] = new Keyframe(1.075f, spl.x);        ksPosY[4] = new Keyframe(1.075f, spl.y);
        ksPosZ[4] = new Keyframe(1.075f, spl.z);

        // srdl at 1.125, the second A sample in Full's third step, then srl at 1.275 held through
        // 1.5 so the loop wraps to the same srl as time 0.
        ksRotX[9] = new Keyframe(1.125f, srdl.x);        ksRotY[9] = new Keyframe(1.125f, srdl.y);
        ksRotZ[9] = new Keyframe(1.125f, srdl.z);        ksRotW[9] = new Keyframe(1.125f, srdl.w);

        ksRotX[10] = new Keyframe(1.275f, srl.x);        ksRotY[10] = new Keyframe(1.275f, srl.y);
        ksRotZ[10] = new Keyframe(1.275f, srl.z);        ksRotW[10] = new Keyframe(1.275f, srl.w);

        ksRotX[11] = new Keyframe(1.5f, srl.x);        ksRotY[11] = new Keyframe(1.5f, srl.y);
        ksRotZ[11] = new Keyframe(1.5f, srl.z);        ksRotW[11] = new Keyframe(1.5f, srl.w);

        acLSrotX = new AnimationCurve(ksRotX);        acLSrotY = new AnimationCurve(ksRotY);
        acLSrotZ = new AnimationCurve(ksRotZ);        acLSrotW = new AnimationCurve(ksRotW);

        acLSposX = new AnimationCurve(ksPosX);        acLSposY = new AnimationCurve(ksPosY);
        acLSposZ = new AnimationCurve(ksPosZ);

        clip4Step3 = new AnimationClip();         clip4Step3.legacy = true;
       clip4Step3.SetCurve(string.Empty, typeof(Transform), "localRotation.x", acLSrotX);       clip4Step3.SetCurve(string.Empty, typeof(Transform), "localRotation.y", acLSrotY);
       clip4Step3.SetCurve(string.Empty, typeof(Transform), "localRotation.z", acLSrotZ);       clip4Step3.SetCurve(string.Empty, typeof(Transform), "localRotation.w", acLSrotW);
       clip4Step3.SetCurve(string.Empty, typeof(Transform), "localPosition.x", acLSposX);       clip4Step3.SetCurve(string.Empty, typeof(Transform), "localPosition.y", acLSposY);
       clip4Step3.SetCurve(string.Empty, typeof(Transform), "localPosition.z", acLSposZ);

        lsAnim.AddClip(clip4Step3, "step3");        lsAnim["step3"].wrapMode = WrapMode.Loop;


        //-----------RightStick-----------

       rsAnim.GetComponent<Animation>();

        //-----------step1

       ksRotX1 = new Keyframe[8];       ksRotY1 = new Keyframe[8];
       // Right stick: only rotation is keyed, using the three poses rbrdr, rbrr and rbrur, with
       // eight keys for steps one and two.
       ksRotZ1 = new Keyframe[8];       ksRotW1 = new Keyframe[8];

        // rbrdr sits at 0, 0.375 and 1.5, the times of the ride bell flashes, with rbrr 0.1 s
        // after each and rbrur before the next. Since the value at 1.5 equals the value at 0, the
        // loop wraps without a jump.
        ksRotX1[0] = new Keyframe(0f, rbrdr.x);      ksRotY1[0] = new Keyframe(0f, rbrdr.y);
        ksRotZ1[0] = new Keyframe(0f, rbrdr.z);      ksRotW1[0] = new Keyframe(0f, rbrdr.w);

        ksRotX1[1] = new Keyframe(0.1f, rbrr.x);      ksRotY1[1] = new Keyframe(0.1f, rbrr.y);
        ksRotZ1[1] = new Keyframe(0.1f, rbrr.z);      ksRotW1[1] = new Keyframe(0.1f, rbrr.w);

        ksRotX1[2] = new Keyframe(0.275f, rbrur.x);      ksRotY1[2] = new Keyframe(0.275f, rbrur.y);
        ksRotZ1[2] = new Keyframe(0.275f, rbrur.z);      ksRotW1[2] = new Keyframe(0.275f, rbrur.w);

        ksRotX1[3] = new Keyframe(0.375f, rbrdr.x);      ksRotY1[3] = new Keyframe(0.375f, rbrdr.y);
        ksRotZ1[3] = new Keyframe(0.375f, rbrdr.z);      ksRotW1[3] = new Keyframe(0.375f, rbrdr.w);

        ksRotX1[4] = new Keyframe(0.475f, rbrr.x);      ksRotY1[4] = new Keyframe(0.475f, rbrr.y);
        ksRotZ1[4] = new Keyframe(0.475f, rbrr.z);      ksRotW1[4] = new Keyframe(0.475f, rbrr.w);

        // Holds rbrr from 0.475 to 1.2, then lifts to rbrur at 1.4 and drops to rbrdr at 1.5,
        // which is the time-0 hit of the next loop.
        ksRotX1[5] = new Keyframe(1.2f, rbrr.x);      ksRotY1[5] = new Keyframe(1.2f, rbrr.y);
        ksRotZ1[5] = new Keyframe(1.2f, rbrr.z);      ksRotW1[5] = new Keyframe(1.2f, rbrr.w);

        ksRotX1[6] = new Keyframe(1.4f, rbrur.x);      ksRotY1[6] = new Keyframe(1.4f, rbrur.y);
        ksRotZ1[6] = new Keyframe(1.4f, rbrur.z);      ksRotW1[6] = new Keyframe(1.4f, rbrur.w);

        ksRotX1[7] = new Keyframe(1.5f, rbrdr.x);      ksRotY1[7] = new Keyframe(1.5f, rbrdr.y);
        ksRotZ1[7] = new Keyframe(1.5f, rbrdr.z);      ksRotW1[7] = new Keyframe(1.5f, rbrdr.w);

       AnimationCurve acRSrotX = new AnimationCurve(ksRotX1);       AnimationCurve acRSrotY = new AnimationCurve(ksRotY1);
       AnimationCurve acRSrotZ = new AnimationCurve(ksRotZ1);       AnimationCurve acRSrotW = new AnimationCurve(ksRotW1);

        clip3Step1 = new AnimationClip();
       clip3Step1.legacy = true;
       clip3Step1.SetCurve(string.Empty, typeof(Transform), "localRotation.x", acRSrotX);
       clip3Step1.SetCurve(string.Empty, typeof(Transform), "localRotation.y", acRSrotY);
       clip3Step1.SetCurve(string.Empty, typeof(Transform), "localRotation.z", acRSrotZ);       clip3Step1.SetCurve(string.Empty, typeof(Transform), "localRotation.w", acRSrotW);


        // Shared by step1 and step2, matching the ride flash clips.
        rsAnim.AddClip(clip3Step1, "step1");        rsAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
        rsAnim.AddClip(clip3Step1, "step2");        rsAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;

        //-----------step3            
        ksRotX1 = new Keyframe[13];         ksRotY1 = new Keyframe[13];
        // Thirteen keys for step three: the down, rest and up cycle repeats every 0.375 s.
        ksRotZ1 = new Keyframe[13];         ksRotW1 = new Keyframe[13];

        ksRotX1[0] = new Keyframe(0f, rbrdr.x);         ksRotY1[0] = new Keyframe(0f, rbrdr.y);
        ksRotZ1[0] = new Keyframe(0f, rbrdr.z);         ksRotW1[0] = new Keyframe(0f, rbrdr.w);

        ksRotX1[1] = new Keyframe(0.1f, rbrr.x);         ksRotY1[1] = new Keyframe(0.1f, rbrr.y);
        ksRotZ1[1] = new Keyframe(0.1f, rbrr.z);         ksRotW1[1] = new Keyframe(0.1f, rbrr.w);

        ksRotX1[2] = new Keyframe(0.275f, rbrur.x);         ksRotY1[2] = new Keyframe(0.275f, rbrur.y);
        ksRotZ1[2] = new Keyframe(0.275f, rbrur.z);         ksRotW1[2] = new Keyframe(0.275f, rbrur.w);

        ksRotX1[3] = new Keyframe(0.375f, rbrdr.x);         ksRotY1[3] = new Keyframe(0.375f, rbrdr.y);
        ksRotZ1[3] = new Keyframe(0.375f, rbrdr.z);         ksRotW1[3] = new Keyframe(0.375f, rbrdr.w);

        ksRotX1[4] = new Keyframe(0.475f, rbrr.x);         ksRotY1[4] = new Keyframe(0.475f, rbrr.y);
        ksRotZ1[4] = new Keyframe(0.475f, rbrr.z);         ksRotW1[4] = new Keyframe(0.475f, rbrr.w);

        // Written as offsets from 0.475: rbrur at 0.65, rbrdr at 0.75, rbrr at 0.85, rbrur at
        // 1.025, rbrdr at 1.125, rbrr at 1.275 and rbrur at 1.4. The rbrdr times 0.75 and 1.125
        // match the two K samples and ride flashes that Full's third step adds.
        ksRotX1[5] = new Keyframe(0.475f+0.175f, rbrur.x);         ksRotY1[5] = new Keyframe(0.475f+0.175f, rbrur.y);
        ksRotZ1[5] = new Keyframe(0.475f+0.175f, rbrur.z);         ksRotW1[5] = new Keyframe(0.475f+0.175f, rbrur.w);

        ksRotX1[6] = new Keyframe(0.475f+0.275f, rbrdr.x);         ksRotY1[6] = new Keyframe(0.475f+0.275f, rbrdr.y);
        ksRotZ1[6] = new Keyframe(0.475f+0.275f, rbrdr.z);         ksRotW1[6] = new Keyframe(0.475f+0.275f, rbrdr.w);

        ksRotX1[7] = new Keyframe(0.475f+0.375f, rbrr.x);         ksRotY1[7] = new Keyframe(0.475f+0.375f, rbrr.y);
        ksRotZ1[7] = new Keyframe(0.475f+0.375f, rbrr.z);         ksRotW1[7] = new Keyframe(0.475f+0.375f, rbrr.w);

        ksRotX1[8] = new Keyframe(0.475f+0.55f, rbrur.x);         ksRotY1[8] = new Keyframe(0.475f+0.55f, rbrur.y);
        ksRotZ1[8] = new Keyframe(0.475f+0.55f, rbrur.z);         ksRotW1[8] = new Keyframe(0.475f+0.55f, rbrur.w);

        ksRotX1[9] = new Keyframe(0.475f+0.65f, rbrdr.x);         ksRotY1[9] = new Keyframe(0.475f+0.65f, rbrdr.y);
        ksRotZ1[9] = new Keyframe(0.475f+0.65f, rbrdr.z);         ksRotW1[9] = new Keyframe(0.475f+0.65f, rbrdr.w);

        ksRotX1[10] = new Keyframe(0.475f+0.8f, rbrr.x);         ksRotY1[10] = new Keyframe(0.475f+0.8f, rbrr.y);
        ksRotZ1[10] = new Keyframe(0.475f+0.8f, rbrr.z);         ksRotW1[10] = new Keyframe(0.475f+0.8f, rbrr.w);

        ksRotX1[11] = new Keyframe(0.475f+0.925f, rbrur.x);         ksRotY1[11] = new Keyframe(0.475f+0.925f, rbrur.y);
        ksRotZ1[11] = new Keyframe(0.475f+0.925f, rbrur.z);         ksRotW1[11] = new Keyframe(0.475f+0.925f, rbrur.w);

        ksRotX1[12] = new Keyframe(1.5f, rbrdr.x);         ksRotY1[12] = new Keyframe(1.5f, rbrdr.y);
        ksRotZ1[12] = new Keyframe(1.5f, rbrdr.z);         ksRotW1[12] = new Keyframe(1.5f, rbrdr.w);

        acRSrotX = new AnimationCurve(ksRotX1);         acRSrotY = new AnimationCurve(ksRotY1);
        acRSrotZ = new AnimationCurve(ksRotZ1);        acRSrotW = new AnimationCurve(ksRotW1);

        clip3Step3 = new AnimationClip();         clip3Step3.legacy = true;
        clip3Step3.SetCurve(string.Empty, typeof(Transform), "localRotation.x", acRSrotX);         clip3Step3.SetCurve(string.Empty, typeof(Transform), "localRotation.y", acRSrotY);
        clip3Step3.SetCurve(string.Empty, typeof(Transform), "localRotation.z", acRSrotZ);        clip3Step3.SetCurve(string.Empty, typeof(Transform), "localRotation.w", acRSrotW);

        rsAnim.AddClip(clip3Step3, "step3");        rsAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;

        //-----------KickPedalR-----------

        float s0 = 0f; float s1 = 0.07f; float s2 = 0.211f; float s3 = 0.281f;
        // Shared key times for the right pedal and beater. Down keys fall at s0 0, s3 0.281, s6
        // 0.468, s9 0.75 and s12 1.031. The key after each down key is an up key 0.07 s later, and
        // the key before each one is an up key 0.05 to 0.07 s earlier.
        float s4 = 0.351f; float s5 = 0.418f; float s6 = 0.468f;
        float s7 = 0.538f; float s8 = 0.7f; float s9 = 0.75f;
        float s10 = 0.82f; float s11 = 0.981f; float s12 = 1.031f;
        float s13 = 1.101f;

        // Step one for the right pedal: down at 0 and 0.281 only.
        ksRotX2 = new Keyframe[8];         ksRotY2 = new Keyframe[8];
        ksRotZ2 = new Keyframe[8];          ksRotW2 = new Keyframe[8];

        // The right foot covers the plain samples at 0 and 0.281. The 0.093 hit in between is
        // played by the left pedal, which is down at h2 = 0.093, so the two feet together match
        // Full's first step.
        ksRotX2[0] = new Keyframe(s0, RPD.x);        ksRotY2[0] = new Keyframe(s0, RPD.y);
        ksRotZ2[0] = new Keyframe(s0, RPD.z);        ksRotW2[0] = new Keyframe(s0, RPD.w);

        ksRotX2[1] = new Keyframe(s1, RPU.x);        ksRotY2[1] = new Keyframe(s1, RPU.y);
        ksRotZ2[1] = new Keyframe(s1, RPU.z);        ksRotW2[1] = new Keyframe(s1, RPU.w);

        ksRotX2[2] = new Keyframe(s2, RPU.x);        ksRotY2[2] = new Keyframe(s2, RPU.y);
        ksRotZ2[2] = new Keyframe(s2, RPU.z);        ksRotW2[2] = new Keyframe(s2, RPU.w);

        ksRotX2[3] = new Keyframe(s3, RPD.x);        ksRotY2[3] = new Keyframe(s3, RPD.y);
        ksRotZ2[3] = new Keyframe(s3, RPD.z);        ksRotW2[3] = new Keyframe(s3, RPD.w);

        ksRotX2[4] = new Keyframe(s4, RPU.x);        ksRotY2[4] = new Keyframe(s4, RPU.y);
        ksRotZ2[4] = new Keyframe(s4, RPU.z);        ksRotW2[4] = new Keyframe(s4, RPU.w);

        ksRotX2[5] = new Keyframe(s5, RPU.x);        ksRotY2[5] = new Keyframe(s5, RPU.y);
        ksRotZ2[5] = new Keyframe(s5, RPU.z);        ksRotW2[5] = new Keyframe(s5, RPU.w);

        // Up at 1.45 and down at 1.5, so the pedal presses over the last 0.05 s and is down at the
        // wrap, where the next loop's hit at 0 falls.
        ksRotX2[6] = new Keyframe(1.45f, RPU.x);        ksRotY2[6] = new Keyframe(1.45f, RPU.y);
        ksRotZ2[6] = new Keyframe(1.45f, RPU.z);        ksRotW2[6] = new Keyframe(1.45f, RPU.w);

        ksRotX2[7] = new Keyframe(1.5f, RPD.x);        ksRotY2[7] = new Keyframe(1.5f, RPD.y);
        ksRotZ2[7] = new Keyframe(1.5f, RPD.z);        ksRotW2[7] = new Keyframe(1.5f, RPD.w);

         AnimationCurve acKPRrotX = new AnimationCurve(ksRotX2);
        AnimationCurve acKPRrotY = new AnimationCurve(ksRotY2);
        AnimationCurve acKPRrotZ = new AnimationCurve(ksRotZ2);
        AnimationCurve acKPRrotW = new AnimationCurve(ksRotW2);

        clipKPRStep1 = new AnimationClip();
        clipKPRStep1.legacy = true;
        clipKPRStep1.SetCurve(string.Empty, typeof(Transform), "localRotation.x", acKPRrotX);
        clipKPRStep1.SetCurve(string.Empty, typeof(Transform), "localRotation.y", acKPRrotY);
        clipKPRStep1.SetCurve(string.Empty, typeof(Transform), "localRotation.z", acKPRrotZ);
        clipKPRStep1.SetCurve(string.Empty, typeof(Transform), "localRotation.w", acKPRrotW);

        // Only step1 gets this clip; steps two and three get their own below.
        kpRAnim.AddClip(clipKPRStep1, "step1");         kpRAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;

        // Step two adds a press at s6 (0.468), the fourth plain sample in Full's second step,
        // reached from the up key at s5 (0.418).
        ksRotX2 = new Keyframe[10];         ksRotY2 = new Keyframe[10];
        ksRotZ2 = new Keyframe[10];         ksRotW2 = new Keyframe[10];

        ksRotX2[0] = new Keyframe(s0, RPD.x);        ksRotY2[0] = new Keyframe(s0, RPD.y);
        ksRotZ2[0] = new Keyframe(s0, RPD.z);        ksRotW2[0] = new Keyframe(s0, RPD.w);

        ksRotX2[1] = new Keyframe(s1, RPU.x);        ksRotY2[1] = new Keyframe(s1, RPU.y);
        ksRotZ2[1] = new Keyframe(s1, RPU.z);        ksRotW2[1] = new Keyframe(s1, RPU.w);

        ksRotX2[2] = new Keyframe(s2, RPU.x);        ksRotY2[2] = new Keyframe(s2, RPU.y);
        ksRotZ2[2] = new Keyframe(s2, RPU.z);        ksRotW2[2] = new Keyframe(s2, RPU.w);

        ksRotX2[3] = new Keyframe(s3, RPD.x);        ksRotY2[3] = new Keyframe(s3, RPD.y);
        ksRotZ2[3] = new Keyframe(s3, RPD.z);        ksRotW2[3] = new Keyframe(s3, RPD.w);

        ksRotX2[4] = new Keyframe(s4, RPU.x);        ksRotY2[4] = new Keyframe(s4, RPU.y);
        ksRotZ2[4] = new Keyframe(s4, RPU.z);        ksRotW2[4] = new Keyframe(s4, RPU.w);

        ksRotX2[5] = new Keyframe(s5, RPU.x);        ksRotY2[5] = new Keyframe(s5, RPU.y);
        ksRotZ2[5] = new Keyframe(s5, RPU.z);        ksRotW2[5] = new Keyframe(s5, RPU.w);

        ksRotX2[6] = new Keyframe(s6, RPD.x);        ksRotY2[6] = new Keyframe(s6, RPD.y);
        ksRotZ2[6] = new Keyframe(s6, RPD.z);        ksRotW2[6] = new Keyframe(s6, RPD.w);

        ksRotX2[7] = new Keyframe(s7, RPU.x);        ksRotY2[7] = new Keyframe(s7, RPU.y);
        ksRotZ2[7] = new Keyframe(s7, RPU.z);        ksRotW2[7] = new Keyframe(s7, RPU.w);

        ksRotX2[8] = new Keyframe(1.45f, RPU.x);        ksRotY2[8] = new Keyframe(1.45f, RPU.y);
        ksRotZ2[8] = new Keyframe(1.45f, RPU.z);        ksRotW2[8] = new Keyframe(1.45f, RPU.w);

        ksRotX2[9] = new Keyframe(1.5f, RPD.x);        ksRotY2[9] = new Keyframe(1.5f, RPD.y);
        ksRotZ2[9] = new Keyframe(1.5f, RPD.z);        ksRotW2[9] = new Keyframe(1.5f, RPD.w);

         acKPRrotX = new AnimationCurve(ksRotX2);
        acKPRrotY = new AnimationCurve(ksRotY2);
        acKPRrotZ = new AnimationCurve(ksRotZ2);
        acKPRrotW = new AnimationCurve(ksRotW2);

        clipKPRStep2 = new AnimationClip();
        clipKPRStep2.legacy = true;
        clipKPRStep2.SetCurve(string.Empty, typeof(Transform), "localRotation.x", acKPRrotX);
        clipKPRStep2.SetCurve(string.Empty, typeof(Transform), "localRotation.y", acKPRrotY);
        clipKPRStep2.SetCurve(string.Empty, typeof(Transform), "localRotation.z", acKPRrotZ);
        clipKPRStep2.SetCurve(string.Empty, typeof(Transform), "localRotation.w", acKPRrotW);

        kpRAnim.AddClip(clipKPRStep2, "step2");         kpRAnim["step2"].wrapMode = WrapMode.Loop;

        //----------------3-------------
        ksRotX2 = new Keyframe[16];
        // Step three is down at 0, 0.281, 0.468, 0.75 and 1.031. With the left pedal's 0.093,
        // 0.656 and 0.843, these make up the eight plain sample offsets of Full's third step.
        ksRotY2 = new Keyframe[16];
        ksRotZ2 = new Keyframe[16];
        ksRotW2 = new Keyframe[16];

        ksRotX2[0] = new Keyframe(s0, RPD.x);        ksRotY2[0] = new Keyframe(s0, RPD.y);
        ksRotZ2[0] = new Keyframe(s0, RPD.z);        ksRotW2[0] = new Keyframe(s0, RPD.w);

        ksRotX2[1] = new Keyframe(s1, RPU.x);        ksRotY2[1] = new Keyframe(s1, RPU.y);
        ksRotZ2[1] = new Keyframe(s1, RPU.z);        ksRotW2[1] = new Keyframe(s1, RPU.w);

        ksRotX2[2] = new Keyframe(s2, RPU.x);        ksRotY2[2] = new Keyframe(s2, RPU.y);
        ksRotZ2[2] = new Keyframe(s2, RPU.z);        ksRotW2[2] = new Keyframe(s2, RPU.w);

        ksRotX2[3] = new Keyframe(s3, RPD.x);        ksRotY2[3] = new Keyframe(s3, RPD.y);
        ksRotZ2[3] = new Keyframe(s3, RPD.z);        ksRotW2[3] = new Keyframe(s3, RPD.w);

        ksRotX2[4] = new Keyframe(s4, RPU.x);        ksRotY2[4] = new Keyframe(s4, RPU.y);
        ksRotZ2[4] = new Keyframe(s4, RPU.z);        ksRotW2[4] = new Keyframe(s4, RPU.w);

        ksRotX2[5] = new Keyframe(s5, RPU.x);        ksRotY2[5] = new Keyframe(s5, RPU.y);
        ksRotZ2[5] = new Keyframe(s5, RPU.z);        ksRotW2[5] = new Keyframe(s5, RPU.w);

        ksRotX2[6] = new Keyframe(s6, RPD.x);        ksRotY2[6] = new Keyframe(s6, RPD.y);
        ksRotZ2[6] = new Keyframe(s6, RPD.z);        ksRotW2[6] = new Keyframe(s6, RPD.w);

        ksRotX2[7] = new Keyframe(s7, RPU.x);        ksRotY2[7] = new Keyframe(s7, RPU.y);
        ksRotZ2[7] = new Keyframe(s7, RPU.z);        ksRotW2[7] = new Keyframe(s7, RPU.w);

        ksRotX2[8] = new Keyframe(s8, RPU.x);        ksRotY2[8] = new Keyframe(s8, RPU.y);
        ksRotZ2[8] = new Keyframe(s8, RPU.z);        ksRotW2[8] = new Keyframe(s8, RPU.w);

        ksRotX2[9] = new Keyframe(s9, RPD.x);        ksRotY2[9] = new Keyframe(s9, RPD.y);
        ksRotZ2[9] = new Keyframe(s9, RPD.z);        ksRotW2[9] = new Keyframe(s9, RPD.w);

        ksRotX2[10] = new Keyframe(s10, RPU.x);        ksRotY2[10] = new Keyframe(s10, RPU.y);
        ksRotZ2[10] = new Keyframe(s10, RPU.z);        ksRotW2[10] = new Keyframe(s10, RPU.w);

        ksRotX2[11] = new Keyframe(s11, RPU.x);        ksRotY2[11] = new Keyframe(s11, RPU.y);
        ksRotZ2[11] = new Keyframe(s11, RPU.z);        ksRotW2[11] = new Keyframe(s11, RPU.w);

        ksRotX2[12] = new Keyframe(s12, RPD.x);        ksRotY2[12] = new Keyframe(s12, RPD.y);
        ksRotZ2[12] = new Keyframe(s12, RPD.z);        ksRotW2[12] = new Keyframe(s12, RPD.w);

        ksRotX2[13] = new Keyframe(s13, RPU.x);        ksRotY2[13] = new Keyframe(s13, RPU.y);
        ksRotZ2[13] = new Keyframe(s13, RPU.z);        ksRotW2[13] = new Keyframe(s13, RPU.w);

        ksRotX2[14] = new Keyframe(1.45f, RPU.x);        ksRotY2[14] = new Keyframe(1.45f, RPU.y);
        ksRotZ2[14] = new Keyframe(1.45f, RPU.z);        ksRotW2[14] = new Keyframe(1.45f, RPU.w);

       ksRotX2[15] = new Keyframe(1.5f, RPD.x);       ksRotY2[15] = new Keyframe(1.5f, RPD.y);
        ksRotZ2[15] = new Keyframe(1.5f, RPD.z);        ksRotW2[15] = new Keyframe(1.5f, RPD.w);

         acKPRrotX = new AnimationCurve(ksRotX2);
        acKPRrotY = new AnimationCurve(ksRotY2);
        acKPRrotZ = new AnimationCurve(ksRotZ2);
        acKPRrotW = new AnimationCurve(ksRotW2);

        clipKPRStep3 = new AnimationClip();
        clipKPRStep3.legacy = true;
       clipKPRStep3.SetCurve(string.Empty, typeof(Transform), "localRotation.x", acKPRrotX);        clipKPRStep3.SetCurve(string.Empty, typeof(Transform), "localRotation.y", acKPRrotY);
        clipKPRStep3.SetCurve(string.Empty, typeof(Transform), "localRotation.z", acKPRrotZ);        clipKPRStep3.SetCurve(string.Empty, typeof(Transform), "localRotation.w", acKPRrotW);

        kpRAnim.AddClip(clipKPRStep3, "step3");        kpRAnim["step3"].wrapMode = WrapMode.Loop;

//-----------KickBeaterR-----------

    ksRotX3 = new Keyframe[7];
    // The right beater repeats the pedal's timing with RBD and RBU in place of RPD and RPU, so
    // pedal and beater move together. Step one has seven keys because it has no key at s5.
    ksRotY3 = new Keyframe[7];
    ksRotZ3 = new Keyframe[7];
    ksRotW3 = new Keyframe[7];

    ksRotX3[0] = new Keyframe(s0, RBD.x);    ksRotY3[0] = new Keyframe(s0, RBD.y);
    ksRotZ3[0] = new Keyframe(s0, RBD.z);    ksRotW3[0] = new Keyframe(s0, RBD.w);

    ksRotX3[1] = new Keyframe(s1, RBU.x);    ksRotY3[1] = new Keyframe(s1, RBU.y);
    ksRotZ3[1] = new Keyframe(s1, RBU.z);    ksRotW3[1] = new Keyframe(s1, RBU.w);

    ksRotX3[2] = new Keyframe(s2, RBU.x);    ksRotY3[2] = new Keyframe(s2, RBU.y);
    ksRotZ3[2] = new Keyframe(s2, RBU.z);    ksRotW3[2] = new Keyframe(s2, RBU.w);

    ksRotX3[3] = new Keyframe(s3, RBD.x);    ksRotY3[3] = new Keyframe(s3, RBD.y);
    ksRotZ3[3] = new Keyframe(s3, RBD.z);    ksRotW3[3] = new Keyframe(s3, RBD.w);

    ksRotX3[4] = new Keyframe(s4, RBU.x);    ksRotY3[4] = new Keyframe(s4, RBU.y);
    ksRotZ3[4] = new Keyframe(s4, RBU.z);    ksRotW3[4] = new Keyframe(s4, RBU.w);

    ksRotX3[5] = new Keyframe(1.45f, RBU.x);ksRotY3[5] = new Keyframe(1.45f, RBU.y);
    ksRotZ3[5] = new Keyframe(1.45f, RBU.z);ksRotW3[5] = new Keyframe(1.45f, RBU.w);

    ksRotX3[6] = new Keyframe(1.5f, RBD.x);ksRotY3[6] = new Keyframe(1.5f, RBD.y);
    ksRotZ3[6] = new Keyframe(1.5f, RBD.z);ksRotW3[6] = new Keyframe(1.5f, RBD.w);

    AnimationCurve acKBRrotX = new AnimationCurve(ksRotX3);
    AnimationCurve acKBRrotY = new AnimationCurve(ksRotY3);
    AnimationCurve acKBRrotZ = new AnimationCurve(ksRotZ3);
    AnimationCurve acKBRrotW = new AnimationCurve(ksRotW3);
    
    clipKBRStep1 = new AnimationClip();    clipKBRStep1.legacy = true;
    clipKBRStep1.SetCurve(string.Empty, typeof(Transform), "localRotation.x", acKBRrotX);clipKBRStep1.SetCurve(string.Empty, typeof(Transform), "localRotation.y", acKBRrotY);
    clipKBRStep1.SetCurve(string.Empty, typeof(Transform), "localRotation.z", acKBRrotZ);clipKBRStep1.SetCurve(string.Empty, typeof(Transform), "localRotation.w", acKBRrotW);

    kbRAnim.AddClip(clipKBRStep1, "step1");    kbRAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
      
    ksRotX3 = new Keyframe[10]; ksRotY3 = new Keyframe[10];
    ksRotZ3 = new Keyframe[10]; ksRotW3 = new Keyframe[10];

    ksRotX3[0] = new Keyframe(s0, RBD.x);    ksRotY3[0] = new Keyframe(s0, RBD.y);
    ksRotZ3[0] = new Keyframe(s0, RBD.z);    ksRotW3[0] = new Keyframe(s0, RBD.w);

    ksRotX3[1] = new Keyframe(s1, RBU.x);    ksRotY3[1] = new Keyframe(s1, RBU.y);
    ksRotZ3[1] = new Keyframe(s1, RBU.z);    ksRotW3[1] = new Keyframe(s1, RBU.w);

    ksRotX3[2] = new Keyframe(s2, RBU.x);    ksRotY3[2] = new Keyframe(s2, RBU.y);
    ksRotZ3[2] = new Keyframe(s2, RBU.z);    ksRotW3[2] = new Keyframe(s2, RBU.w);

    ksRotX3[3] = new Keyframe(s3, RBD.x);    ksRotY3[3] = new Keyframe(s3, RBD.y);
    ksRotZ3[3] = new Keyframe(s3, RBD.z);    ksRotW3[3] = new Keyframe(s3, RBD.w);

    ksRotX3[4] = new Keyframe(s4, RBU.x);    ksRotY3[4] = new Keyframe(s4, RBU.y);
    ksRotZ3[4] = new Keyframe(s4, RBU.z);    ksRotW3[4] = new Keyframe(s4, RBU.w);

    ksRotX3[5] = new Keyframe(s5, RBU.x);    ksRotY3[5] = new Keyframe(s5, RBU.y);
    ksRotZ3[5] = new Keyframe(s5, RBU.z);    ksRotW3[5] = new Keyframe(s5, RBU.w);

    // Step two's extra down key is written as 0.468 rather than s6, and the next as 0.538 rather
    // than s7; the values are the same.
    ksRotX3[6] = new Keyframe(0.468f, RBD.x);  ksRotY3[6] = new Keyframe(0.468f, RBD.y);
    ksRotZ3[6] = new Keyframe(0.468f, RBD.z);  ksRotW3[6] = new Keyframe(0.468f, RBD.w);

    ksRotX3[7] = new Keyframe(0.538f, RBU.x);  ksRotY3[7] = new Keyframe(0.538f, RBU.y);
    ksRotZ3[7] = new Keyframe(0.538f, RBU.z);  ksRotW3[7] = new Keyframe(0.538f, RBU.w);

    ksRotX3[8] = new Keyframe(1.45f, RBU.x);ksRotY3[8] = new Keyframe(1.45f, RBU.y);
    ksRotZ3[8] = new Keyframe(1.45f, RBU.z);ksRotW3[8] = new Keyframe(1.45f, RBU.w);

    ksRotX3[9] = new Keyframe(1.5f, RBD.x);ksRotY3[9] = new Keyframe(1.5f, RBD.y);
    ksRotZ3[9] = new Keyframe(1.5f, RBD.z);ksRotW3[9] = new Keyframe(1.5f, RBD.w);

    acKBRrotX = new AnimationCurve(ksRotX3);
    acKBRrotY = new AnimationCurve(ksRotY3);
    acKBRrotZ = new AnimationCurve(ksRotZ3);
    acKBRrotW = new AnimationCurve(ksRotW3);
    
    clipKBRStep2 = new AnimationClip();    clipKBRStep2.legacy = true;
    clipKBRStep2.SetCurve(string.Empty, typeof(Transform), "localRotation.x", acKBRrotX);clipKBRStep2.SetCurve(string.Empty, typeof(Transform), "localRotation.y", acKBRrotY);
    clipKBRStep2.SetCurve(string.Empty, typeof(Transform), "localRotation.z", acKBRrotZ);clipKBRStep2.SetCurve(string.Empty, typeof(Transform), "localRotation.w", acKBRrotW);

    kbRAnim.AddClip(clipKBRStep2, "step2");    kbRAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;


    // Step three uses the same sixteen times as the pedal's step three, written out as numbers
    // from index 6 on.
    ksRotX3 = new Keyframe[16];    ksRotY3 = new Keyframe[16];
    ksRotZ3 = new Keyframe[16];    ksRotW3 = new Keyframe[16];

    ksRotX3[0] = new Keyframe(s0, RBD.x);    ksRotY3[0] = new Keyframe(s0, RBD.y);
    ksRotZ3[0] = new Keyframe(s0, RBD.z);    ksRotW3[0] = new Keyframe(s0, RBD.w);

    ksRotX3[1] = new Keyframe(s1, RBU.x);    ksRotY3[1] = new Keyframe(s1, RBU.y);
    ksRotZ3[1] = new Keyframe(s1, RBU.z);    ksRotW3[1] = new Keyframe(s1, RBU.w);

    ksRotX3[2] = new Keyframe(s2, RBU.x);    ksRotY3[2] = new Keyframe(s2, RBU.y);
    ksRotZ3[2] = new Keyframe(s2, RBU.z);    ksRotW3[2] = new Keyframe(s2, RBU.w);

    ksRotX3[3] = new Keyframe(s3, RBD.x);    ksRotY3[3] = new Keyframe(s3, RBD.y);
    ksRotZ3[3] = new Keyframe(s3, RBD.z);    ksRotW3[3] = new Keyframe(s3, RBD.w);

    ksRotX3[4] = new Keyframe(s4, RBU.x);    ksRotY3[4] = new Keyframe(s4, RBU.y);
    ksRotZ3[4] = new Keyframe(s4, RBU.z);    ksRotW3[4] = new Keyframe(s4, RBU.w);

    ksRotX3[5] = new Keyframe(s5, RBU.x);    ksRotY3[5] = new Keyframe(s5, RBU.y);
    ksRotZ3[5] = new Keyframe(s5, RBU.z);    ksRotW3[5] = new Keyframe(s5, RBU.w);

    ksRotX3[6] = new Keyframe(0.468f, RBD.x);ksRotY3[6] = new Keyframe(0.468f, RBD.y);
    ksRotZ3[6] = new Keyframe(0.468f, RBD.z);ksRotW3[6] = new Keyframe(0.468f, RBD.w);

    ksRotX3[7] = new Keyframe(0.538f, RBU.x);ksRotY3[7] = new Keyframe(0.538f, RBU.y);
    ksRotZ3[7] = new Keyframe(0.538f, RBU.z);ksRotW3[7] = new Keyframe(0.538f, RBU.w);

    ksRotX3[8] = new Keyframe(0.7f, RBU.x);  ksRotY3[8] = new Keyframe(0.7f, RBU.y);
    ksRotZ3[8] = new Keyframe(0.7f, RBU.z);  ksRotW3[8] = new Keyframe(0.7f, RBU.w);

    ksRotX3[9] = new Keyframe(0.75f, RBD.x); ksRotY3[9] = new Keyframe(0.75f, RBD.y);
    ksRotZ3[9] = new Keyframe(0.75f, RBD.z); ksRotW3[9] = new Keyframe(0.75f, RBD.w);

    ksRotX3[10] = new Keyframe(0.82f, RBU.x);ksRotY3[10] = new Keyframe(0.82f, RBU.y);
    ksRotZ3[10] = new Keyframe(0.82f, RBU.z);ksRotW3[10] = new Keyframe(0.82f, RBU.w);

    ksRotX3[11] = new Keyframe(0.981f, RBU.x);ksRotY3[11] = new Keyframe(0.981f, RBU.y);
    ksRotZ3[11] = new Keyframe(0.981f, RBU.z);ksRotW3[11] = new Keyframe(0.981f, RBU.w);

    ksRotX3[12] = new Keyframe(1.031f, RBD.x);ksRotY3[12] = new Keyframe(1.031f, RBD.y);
    ksRotZ3[12] = new Keyframe(1.031f, RBD.z);ksRotW3[12] = new Keyframe(1.031f, RBD.w);

    ksRotX3[13] = new Keyframe(1.101f, RBU.x);ksRotY3[13] = new Keyframe(1.101f, RBU.y);
    ksRotZ3[13] = new Keyframe(1.101f, RBU.z);ksRotW3[13] = new Keyframe(1.101f, RBU.w);

    ksRotX3[14] = new Keyframe(1.45f, RBU.x);ksRotY3[14] = new Keyframe(1.45f, RBU.y);
    ksRotZ3[14] = new Keyframe(1.45f, RBU.z);ksRotW3[14] = new Keyframe(1.45f, RBU.w);

    ksRotX3[15] = new Keyframe(1.5f, RBD.x);ksRotY3[15] = new Keyframe(1.5f, RBD.y);
    ksRotZ3[15] = new Keyframe(1.5f, RBD.z);ksRotW3[15] = new Keyframe(1.5f, RBD.w);

    acKBRrotX = new AnimationCurve(ksRotX3);
    acKBRrotY = new AnimationCurve(ksRotY3);
    acKBRrotZ = new AnimationCurve(ksRotZ3);
    acKBRrotW = new AnimationCurve(ksRotW3);
    
    clipKBRStep3 = new AnimationClip();    clipKBRStep3.legacy = true;
    clipKBRStep3.SetCurve(string.Empty, typeof(Transform), "localRotation.x", acKBRrotX);clipKBRStep3.SetCurve(string.Empty, typeof(Transform), "localRotation.y", acKBRrotY);
    clipKBRStep3.SetCurve(string.Empty, typeof(Transform), "localRotation.z", acKBRrotZ);clipKBRStep3.SetCurve(string.Empty, typeof(Transform), "localRotation.w", acKBRrotW);
  
    kbRAnim.AddClip(clipKBRStep3, "step3");    kbRAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;

    //-----------KickPedalL-----------

    float h0 = 0f; float h1 = 0.043f; float h2 = 0.093f; float h3 = 0.163f;
    // Left pedal and beater times. The down keys are h2 0.093, h5 0.656 and h8 0.843. Each is
    // reached from an up key 0.05 s earlier and left for an up key 0.07 s later. h10 (1.5) ends
    // every left clip up, since the left foot has no hit at 0.
    float h4 = 0.606f; float h5 = 0.656f; float h6 = 0.726f;
    float h7 = 0.793f; float h8 = 0.843f; float h9 = 0.913f;
    float h10 = 1.5f;

      // Step one: up, down at 0.093, up again by 0.163 and held up to 1.5.
      ksRotX4 = new Keyframe[5];    ksRotY4 = new Keyframe[5];
      ksRotZ4 = new Keyframe[5];    ksRotW4 = new Keyframe[5];

    ksRotX4[0] = new Keyframe(h0, LPU.x);ksRotY4[0] = new Keyframe(h0, LPU.y);
    ksRotZ4[0] = new Keyframe(h0, LPU.z);ksRotW4[0] = new Keyframe(h0, LPU.w);

    ksRotX4[1] = new Keyframe(h1, LPU.x);ksRotY4[1] = new Keyframe(h1, LPU.y);
    ksRotZ4[1] = new Keyframe(h1, LPU.z);ksRotW4[1] = new Keyframe(h1, LPU.w);

    ksRotX4[2] = new Keyframe(h2, LPD.x);ksRotY4[2] = new Keyframe(h2, LPD.y);
    ksRotZ4[2] = new Keyframe(h2, LPD.z);ksRotW4[2] = new Keyframe(h2, LPD.w);

    ksRotX4[3] = new Keyframe(h3, LPU.x);ksRotY4[3] = new Keyframe(h3, LPU.y);
    ksRotZ4[3] = new Keyframe(h3, LPU.z);ksRotW4[3] = new Keyframe(h3, LPU.w);

    ksRotX4[4] = new Keyframe(h10, LPU.x);ksRotY4[4] = new Keyframe(h10, LPU.y);
    ksRotZ4[4] = new Keyframe(h10, LPU.z);ksRotW4[4] = new Keyframe(h10, LPU.w);

     AnimationCurve acKPLrotX = new AnimationCurve(ksRotX4);
    AnimationCurve acKPLrotY = new AnimationCurve(ksRotY4);
    AnimationCurve acKPLrotZ = new AnimationCurve(ksRotZ4);
    AnimationCurve acKPLrotW = new AnimationCurve(ksRotW4);

    clipKPLStep1 = new AnimationClip();    clipKPLStep1.legacy = true;
    clipKPLStep1.SetCurve(string.Empty, typeof(Transform), "localRotation.x", acKPLrotX);clipKPLStep1.SetCurve(string.Empty, typeof(Transform), "localRotation.y", acKPLrotY);
    clipKPLStep1.SetCurve(string.Empty, typeof(Transform), "localRotation.z", acKPLrotZ);clipKPLStep1.SetCurve(string.Empty, typeof(Transform), "localRotation.w", acKPLrotW);
 
    // Also added as step2, since the left foot's part does not change between Full's first two
    // steps.
    kpLAnim.AddClip(clipKPLStep1, "step1");    kpLAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
    kpLAnim.AddClip(clipKPLStep1, "step2");    kpLAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;

    // Step three adds presses at 0.656 and 0.843, given 1 and 0.6 in Full's third step.
    ksRotX4 = new Keyframe[11];    ksRotY4 = new Keyframe[11];
      ksRotZ4 = new Keyframe[11];    ksRotW4 = new Keyframe[11];


    ksRotX4[0] = new Keyframe(h0, LPU.x);ksRotY4[0] = new Keyframe(h0, LPU.y);
    ksRotZ4[0] = new Keyframe(h0, LPU.z);ksRotW4[0] = new Keyframe(h0, LPU.w);

    ksRotX4[1] = new Keyframe(h1, LPU.x);ksRotY4[1] = new Keyframe(h1, LPU.y);
    ksRotZ4[1] = new Keyframe(h1, LPU.z);ksRotW4[1] = new Keyframe(h1, LPU.w);

    ksRotX4[2] = new Keyframe(h2, LPD.x);ksRotY4[2] = new Keyframe(h2, LPD.y);
    ksRotZ4[2] = new Keyframe(h2, LPD.z);ksRotW4[2] = new Keyframe(h2, LPD.w);

    ksRotX4[3] = new Keyframe(h3, LPU.x);ksRotY4[3] = new Keyframe(h3, LPU.y);
    ksRotZ4[3] = new Keyframe(h3, LPU.z);ksRotW4[3] = new Keyframe(h3, LPU.w);

    ksRotX4[4] = new Keyframe(h4, LPU.x);ksRotY4[4] = new Keyframe(h4, LPU.y);
    ksRotZ4[4] = new Keyframe(h4, LPU.z);ksRotW4[4] = new Keyframe(h4, LPU.w);

    ksRotX4[5] = new Keyframe(h5, LPD.x);ksRotY4[5] = new Keyframe(h5, LPD.y);
    ksRotZ4[5] = new Keyframe(h5, LPD.z);ksRotW4[5] = new Keyframe(h5, LPD.w);

    ksRotX4[6] = new Keyframe(h6, LPU.x);ksRotY4[6] = new Keyframe(h6, LPU.y);
    ksRotZ4[6] = new Keyframe(h6, LPU.z);ksRotW4[6] = new Keyframe(h6, LPU.w);

    ksRotX4[7] = new Keyframe(h7, LPU.x);ksRotY4[7] = new Keyframe(h7, LPU.y);
    ksRotZ4[7] = new Keyframe(h7, LPU.z);ksRotW4[7] = new Keyframe(h7, LPU.w);

    ksRotX4[8] = new Keyframe(h8, LPD.x);ksRotY4[8] = new Keyframe(h8, LPD.y);
    ksRotZ4[8] = new Keyframe(h8, LPD.z);ksRotW4[8] = new Keyframe(h8, LPD.w);

    ksRotX4[9] = new Keyframe(h9, LPU.x);ksRotY4[9] = new Keyframe(h9, LPU.y);
    ksRotZ4[9] = new Keyframe(h9, LPU.z);ksRotW4[9] = new Keyframe(h9, LPU.w);

    ksRotX4[10] = new Keyframe(h10, LPU.x);ksRotY4[10] = new Keyframe(h10, LPU.y);
    ksRotZ4[10] = new Keyframe(h10, LPU.z);ksRotW4[10] = new Keyframe(h10, LPU.w);

     acKPLrotX = new AnimationCurve(ksRotX4);
    acKPLrotY = new AnimationCurve(ksRotY4);
    acKPLrotZ = new AnimationCurve(ksRotZ4);
    acKPLrotW = new AnimationCurve(ksRotW4);

    clipKPLStep3 = new AnimationClip();    clipKPLStep3.legacy = true;
    clipKPLStep3.SetCurve(string.Empty, typeof(Transform), "localRotation.x", acKPLrotX);clipKPLStep3.SetCurve(string.Empty, typeof(Transform), "localRotation.y", acKPLrotY);
    clipKPLStep3.SetCurve(string.Empty, typeof(Transform), "localRotation.z", acKPLrotZ);clipKPLStep3.SetCurve(string.Empty, typeof(Transform), "localRotation.w", acKPLrotW);

     kpLAnim.AddClip(clipKPLStep3, "step3");    kpLAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;


    //-----------KickBeaterL-----------

      ksRotX5 = new Keyframe[5];    ksRotY5 = new Keyframe[5];
    // The left beater mirrors the left pedal, with LBU and LBD at the same h times.
    ksRotZ5 = new Keyframe[5];    ksRotW5 = new Keyframe[5];

    ksRotX5[0] = new Keyframe(h0, LBU.x);ksRotY5[0] = new Keyframe(h0, LBU.y);
    ksRotZ5[0] = new Keyframe(h0, LBU.z);ksRotW5[0] = new Keyframe(h0, LBU.w);

    ksRotX5[1] = new Keyframe(h1, LBU.x);ksRotY5[1] = new Keyframe(h1, LBU.y);
    ksRotZ5[1] = new Keyframe(h1, LBU.z);ksRotW5[1] = new Keyframe(h1, LBU.w);

    ksRotX5[2] = new Keyframe(h2, LBD.x);ksRotY5[2] = new Keyframe(h2, LBD.y);
    ksRotZ5[2] = new Keyframe(h2, LBD.z);ksRotW5[2] = new Keyframe(h2, LBD.w);

    ksRotX5[3] = new Keyframe(h3, LBU.x);ksRotY5[3] = new Keyframe(h3, LBU.y);
    ksRotZ5[3] = new Keyframe(h3, LBU.z);ksRotW5[3] = new Keyframe(h3, LBU.w);

    ksRotX5[4] = new Keyframe(h10, LBU.x);ksRotY5[4] = new Keyframe(h10, LBU.y);
    ksRotZ5[4] = new Keyframe(h10, LBU.z);ksRotW5[4] = new Keyframe(h10, LBU.w);

    AnimationCurve acKBLrotX = new AnimationCurve(ksRotX5);    AnimationCurve acKBLrotY = new AnimationCurve(ksRotY5);
    AnimationCurve acKBLrotZ = new AnimationCurve(ksRotZ5);    AnimationCurve acKBLrotW = new AnimationCurve(ksRotW5);

    clipKBLStep1 = new AnimationClip();    clipKBLStep1.legacy = true;
    clipKBLStep1.SetCurve(string.Empty, typeof(Transform), "localRotation.x", acKBLrotX);clipKBLStep1.SetCurve(string.Empty, typeof(Transform), "localRotation.y", acKBLrotY);
    clipKBLStep1.SetCurve(string.Empty, typeof(Transform), "localRotation.z", acKBLrotZ);clipKBLStep1.SetCurve(string.Empty, typeof(Transform), "localRotation.w", acKBLrotW);

    // Shared by step1 and step2, as for the left pedal.
    kbLAnim.AddClip(clipKBLStep1, "step1");    kbLAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
    kbLAnim.AddClip(clipKBLStep1, "step2");    kbLAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;

     ksRotX5 = new Keyframe[11];     ksRotY5 = new Keyframe[11];
    ksRotZ5 = new Keyframe[11];    ksRotW5 = new Keyframe[11];

    ksRotX5[0] = new Keyframe(h0, LBU.x);ksRotY5[0] = new Keyframe(h0, LBU.y);
    ksRotZ5[0] = new Keyframe(h0, LBU.z);ksRotW5[0] = new Keyframe(h0, LBU.w);

    ksRotX5[1] = new Keyframe(h1, LBU.x);ksRotY5[1] = new Keyframe(h1, LBU.y);
    ksRotZ5[1] = new Keyframe(h1, LBU.z);ksRotW5[1] = new Keyframe(h1, LBU.w);

    ksRotX5[2] = new Keyframe(h2, LBD.x);ksRotY5[2] = new Keyframe(h2, LBD.y);
    ksRotZ5[2] = new Keyframe(h2, LBD.z);ksRotW5[2] = new Keyframe(h2, LBD.w);

    ksRotX5[3] = new Keyframe(h3, LBU.x);ksRotY5[3] = new Keyframe(h3, LBU.y);
    ksRotZ5[3] = new Keyframe(h3, LBU.z);ksRotW5[3] = new Keyframe(h3, LBU.w);

    ksRotX5[4] = new Keyframe(h4, LBU.x);ksRotY5[4] = new Keyframe(h4, LBU.y);
    ksRotZ5[4] = new Keyframe(h4, LBU.z);ksRotW5[4] = new Keyframe(h4, LBU.w);

    ksRotX5[5] = new Keyframe(h5, LBD.x);ksRotY5[5] = new Keyframe(h5, LBD.y);
    ksRotZ5[5] = new Keyframe(h5, LBD.z);ksRotW5[5] = new Keyframe(h5, LBD.w);

    ksRotX5[6] = new Keyframe(h6, LBU.x);ksRotY5[6] = new Keyframe(h6, LBU.y);
    ksRotZ5[6] = new Keyframe(h6, LBU.z);ksRotW5[6] = new Keyframe(h6, LBU.w);

    ksRotX5[7] = new Keyframe(h7, LBU.x);ksRotY5[7] = new Keyframe(h7, LBU.y);
    ksRotZ5[7] = new Keyframe(h7, LBU.z);ksRotW5[7] = new Keyframe(h7, LBU.w);

    ksRotX5[8] = new Keyframe(h8, LBD.x);ksRotY5[8] = new Keyframe(h8, LBD.y);
    ksRotZ5[8] = new Keyframe(h8, LBD.z);ksRotW5[8] = new Keyframe(h8, LBD.w);

    ksRotX5[9] = new Keyframe(h9, LBU.x);ksRotY5[9] = new Keyframe(h9, LBU.y);
    ksRotZ5[9] = new Keyframe(h9, LBU.z);ksRotW5[9] = new Keyframe(h9, LBU.w);

    ksRotX5[10] = new Keyframe(h10, LBU.x);ksRotY5[10] = new Keyframe(h10, LBU.y);
    ksRotZ5[10] = new Keyframe(h10, LBU.z);ksRotW5[10] = new Keyframe(h10, LBU.w);

      acKBLrotX = new AnimationCurve(ksRotX5);     acKBLrotY = new AnimationCurve(ksRotY5);
    acKBLrotZ = new AnimationCurve(ksRotZ5);     acKBLrotW = new AnimationCurve(ksRotW5);
 
    clipKBLStep3 = new AnimationClip();    clipKBLStep3.legacy = true;
    clipKBLStep3.SetCurve(string.Empty, typeof(Transform), "localRotation.x", acKBLrotX);clipKBLStep3.SetCurve(string.Empty, typeof(Transform), "localRotation.y", acKBLrotY);
    clipKBLStep3.SetCurve(string.Empty, typeof(Transform), "localRotation.z", acKBLrotZ);clipKBLStep3.SetCurve(string.Empty, typeof(Transform), "localRotation.w", acKBLrotW);

    // With this, each of the ten parts has step1, step2 and step3 states.
    kbLAnim.AddClip(clipKBLStep3, "step3");    kbLAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;

    }
    
    /// <summary>
    /// Composites the full-section audio for three steps. For each step it sets SSref.PCMAll to
    /// that step's buffer and then places samples by offset in seconds with the plain, A, K and E
    /// calls. The flash, stick and pedal keys built in Start fall on these same offsets.
    /// </summary>
    void Full()
    {
        //full section
        SSref.PCMAll = SSref.PCMBufferStepOneF;

        // First step: plain samples at 0, 0.093 and 0.281, A at 0.375, K at 0 and 0.375, and E at
        // 0.562. In this method the A and K calls take 0.7 as their second argument, while the
        // plain and E calls take 1 except where noted below.
        SSref.CompositeSampleOntoTrack(0f, 1f);                SSref.CompositeSampleOntoTrack(0.093f, 1f);
        SSref.CompositeSampleOntoTrack(0.281f, 1f);                SSref.CompositeSampleOntoTrackA(0.375f, 0.7f);
       SSref.CompositeSampleOntoTrackK(0f, 0.7f);                SSref.CompositeSampleOntoTrackK(0.375f, 0.7f);
       SSref.CompositeSampleOntoTrackE(0.562f, 1f);

        SSref.PCMAll = SSref.PCMBufferStepTwoF;
        // The second step is the first plus a plain sample at 0.468; the rest repeats unchanged.
        SSref.CompositeSampleOntoTrack(0f, 1f);                SSref.CompositeSampleOntoTrack(0.093f, 1f);
       SSref.CompositeSampleOntoTrack(0.281f, 1f);                SSref.CompositeSampleOntoTrack(0.468f, 1f);
        SSref.CompositeSampleOntoTrackA(0.375f, 0.7f);                SSref.CompositeSampleOntoTrackK(0f, 0.7f);
       SSref.CompositeSampleOntoTrackK(0.375f, 0.7f);                SSref.CompositeSampleOntoTrackE(0.562f, 1f);

        SSref.PCMAll = SSref.PCMBufferStepThreeF;
        // The third step fills the bar with plain samples at 0, 0.093, 0.281, 0.468, 0.656, 0.75,
        // 0.843 and 1.031, with 0.093 and 0.843 given 0.6. A repeats at 1.125, and K repeats at
        // 0.75 and 1.125.
        SSref.CompositeSampleOntoTrack(0f, 1f);                SSref.CompositeSampleOntoTrack(0.093f, 0.6f);
       SSref.CompositeSampleOntoTrack(0.281f, 1f);                SSref.CompositeSampleOntoTrack(0.468f, 1f);
       SSref.CompositeSampleOntoTrack(0.656f, 1f);                SSref.CompositeSampleOntoTrack(0.75f, 1f);
        SSref.CompositeSampleOntoTrack(0.843f, 0.6f);                SSref.CompositeSampleOntoTrack(1.031f, 1f);
        SSref.CompositeSampleOntoTrackA(0.375f, 0.7f);                SSref.CompositeSampleOntoTrackA(1.125f, 0.7f);
        SSref.CompositeSampleOntoTrackK(0f, 0.7f);                SSref.CompositeSampleOntoTrackK(0.375f, 0.7f);
      SSref.CompositeSampleOntoTrackK(0.75f, 0.7f);                SSref.CompositeSampleOntoTrackK(1.125f, 0.7f);
       SSref.CompositeSampleOntoTrackE(0.562f, 1f);
    }

    /// <summary>
    /// Lays out the same pattern on the 2 s triplet track through the Track2 variants. Every offset
    /// is Full's offset times about 4/3, the ratio of the 2 s track to the 1.5 s one. For example,
    /// 0.093 becomes 0.125, 0.281 becomes 0.375, 0.375 becomes 0.5 and 0.562 becomes 0.75.
    /// </summary>
    void Third()
    {
        //triplet section
        SSref.PCMAll = SSref.PCMBufferStepOneT;

        SSref.CompositeSampleOntoTrack2(0f, 1f);                SSref.CompositeSampleOntoTrack2(0.125f, 1f);
       // Here A takes 1 where Full gives it 0.7, while K keeps 0.7.
       SSref.CompositeSampleOntoTrack2(0.375f, 1f);                SSref.CompositeSampleOntoTrack2A(0.5f, 1f);
       SSref.CompositeSampleOntoTrack2K(0f, 0.7f);                SSref.CompositeSampleOntoTrack2K(0.5f, 0.7f);
       SSref.CompositeSampleOntoTrack2E(0.75f, 1f);

        SSref.PCMAll = SSref.PCMBufferStepTwoT;
        // The second step adds 0.625, which is Full's 0.468 scaled by 4/3.
        SSref.CompositeSampleOntoTrack2(0f, 1f);                SSref.CompositeSampleOntoTrack2(0.125f, 1f);
        SSref.CompositeSampleOntoTrack2(0.375f, 1f);                SSref.CompositeSampleOntoTrack2(0.625f, 1f);
        SSref.CompositeSampleOntoTrack2A(0.5f, 1f);                SSref.CompositeSampleOntoTrack2K(0f, 0.7f);
        SSref.CompositeSampleOntoTrack2K(0.5f, 0.7f);                SSref.CompositeSampleOntoTrack2E(0.75f, 1f);

        SSref.PCMAll = SSref.PCMBufferStepThreeT;
        // Third step: 0.656 maps to 0.875, 0.75 to 1, 0.843 to 1.125 (given 0.6) and 1.031 to
        // 1.375.
        SSref.CompositeSampleOntoTrack2(0f, 1f);                SSref.CompositeSampleOntoTrack2(0.125f, 0.6f);
        SSref.CompositeSampleOntoTrack2(0.375f, 1f);                SSref.CompositeSampleOntoTrack2(0.625f, 1f);
        SSref.CompositeSampleOntoTrack2(0.875f, 1f);                SSref.CompositeSampleOntoTrack2(1f, 1f);
        SSref.CompositeSampleOntoTrack2(1.125f, 0.6f);                SSref.CompositeSampleOntoTrack2(1.375f, 1f);
        // The second A and the last K land at 1.5, which is Full's 1.125 times 4/3, inside the 2 s
        // track.
        SSref.CompositeSampleOntoTrack2A(0.5f, 1f);                SSref.CompositeSampleOntoTrack2A(1.5f, 1f);
        SSref.CompositeSampleOntoTrack2K(0f, 0.7f);                SSref.CompositeSampleOntoTrack2K(0.5f, 0.7f);
        SSref.CompositeSampleOntoTrack2K(1f, 0.7f);                SSref.CompositeSampleOntoTrack2K(1.5f, 0.7f);
        SSref.CompositeSampleOntoTrack2E(0.75f, 1f);
    }

    /// <summary>
    /// Lays out the same pattern on the 3 s half track through the Track3 variants, with every
    /// offset about twice Full's. For example, 0.093 becomes 0.187, 0.281 becomes 0.562, 0.375
    /// becomes 0.75 and 0.562 becomes 1.125.
    /// </summary>
    void Half()
    {
        //half section
        SSref.PCMAll = SSref.PCMBufferStepOneH;

        SSref.CompositeSampleOntoTrack3(0f, 1f);                SSref.CompositeSampleOntoTrack3(0.187f, 1f);
       // As in Third, A takes 1 and K takes 0.7.
       SSref.CompositeSampleOntoTrack3(0.562f, 1f);                SSref.CompositeSampleOntoTrack3A(0.75f, 1f);
        SSref.CompositeSampleOntoTrack3K(0f, 0.7f);                SSref.CompositeSampleOntoTrack3K(0.75f, 0.7f);
       SSref.CompositeSampleOntoTrack3E(1.125f, 1f);

        SSref.PCMAll = SSref.PCMBufferStepTwoH;
        // The second step adds 0.937, which is Full's 0.468 doubled.
        SSref.CompositeSampleOntoTrack3(0f, 1f);                SSref.CompositeSampleOntoTrack3(0.187f, 1f);
        SSref.CompositeSampleOntoTrack3(0.562f, 1f);                SSref.CompositeSampleOntoTrack3(0.937f, 1f);
        SSref.CompositeSampleOntoTrack3A(0.75f, 1f);                SSref.CompositeSampleOntoTrack3K(0f, 0.7f);
        SSref.CompositeSampleOntoTrack3K(0.75f, 0.7f);                SSref.CompositeSampleOntoTrack3E(1.125f, 1f);

        SSref.PCMAll = SSref.PCMBufferStepThreeH;
        // Third step: 0.656 maps to 1.312, 0.75 to 1.5, 0.843 to 1.687 (given 0.6) and 1.031 to
        // 2.062. The second A and last K fall at 2.25, which is 1.125 times 2.
        SSref.CompositeSampleOntoTrack3(0f, 1f);                SSref.CompositeSampleOntoTrack3(0.187f, 0.6f);
       SSref.CompositeSampleOntoTrack3(0.562f, 1f);                SSref.CompositeSampleOntoTrack3(0.937f, 1f);
      SSref.CompositeSampleOntoTrack3(1.312f, 1f);                SSref.CompositeSampleOntoTrack3(1.5f, 1f);
       SSref.CompositeSampleOntoTrack3(1.687f, 0.6f);                SSref.CompositeSampleOntoTrack3(2.062f, 1f);
        SSref.CompositeSampleOntoTrack3A(0.75f, 1f);                SSref.CompositeSampleOntoTrack3A(2.25f, 1f);
        SSref.CompositeSampleOntoTrack3K(0f, 0.7f);                SSref.CompositeSampleOntoTrack3K(0.75f, 0.7f);
        SSref.CompositeSampleOntoTrack3K(1.5f, 0.7f);                SSref.CompositeSampleOntoTrack3K(2.25f, 0.7f);
        SSref.CompositeSampleOntoTrack3E(1.125f, 1f);

        // Assign is called by name through Invoke 0.05 s later, so renaming that method breaks
        // this call without a compile error. Start calls Third right after Half, and the delay
        // lets Third finish its buffers before SSref.Assign runs.
        Invoke("Assign", 0.05f);
    }
    /// <summary>
    /// Private and reached only through the Invoke in Half. It passes 1, the same index given to
    /// TrackDurAssign in Awake.
    /// </summary>
    void Assign()
    {
        SSref.Assign(1);
    }
}
