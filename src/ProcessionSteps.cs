/*
 * Sets up a drum-pattern exercise of three steps, each built at three tempos, and builds looping
 * visual and limb animations that match its hit times. Awake writes the per-tempo track durations,
 * wait times, flags and starting poses into the shared objects, then caches each drum and limb
 * Animation component. Start first places the hits into the step buffers through Full, Half and
 * Third. It then builds legacy clips named step1, step2 and step3 for every Animation: opacity and
 * scale flashes for the three drum markers, and quaternion rotation keys for the sticks, pedals
 * and beaters. About 0.05 s later, Assign hands the result to SSref.
 */
using UnityEngine;

/// <summary>
/// Holds the exercise's timing constants and fills the animation fields from BaseFillsNew (kAnim,
/// clip*Step*, ksRot* and the pose quaternions). Awake must run before Start, because Start uses
/// the Animation references that Awake caches.
/// </summary>
public class ProcessionSteps : BaseFillsNew {
    /// <summary>
    /// The wait times are 1.5, 2 and 3 seconds. They equal trackDuration, trackDuration2 and
    /// trackDuration3, so the waits and the track lengths stay in step. Change them in pairs.
    /// </summary>
    float fullWait = (1.5f);
    float thirdWait = (2f);
    float halfWait = (3f);

    /// <summary>
    /// This is the peak local x and y scale of the kick marker's flash. Its scale curves rise from
    /// 0 to this value, and back to 0, at the same key times as its opacity.
    /// </summary>
    float z = (0.04f);

    /// <summary>
    /// This is the peak local x and y scale for the snare and hihat marker flashes. It is used in
    /// the same way z is used for the kick marker.
    /// </summary>
    float x = (0.05f);


    /// <summary>
    /// These are the track lengths in seconds for the three tempos. They are in the ratio 1.5 : 2 :
    /// 3. That ratio is exactly the factor by which Third and Half stretch the hit offsets of Full.
    /// For example, 0.375 s in Full becomes 0.500 s in Third and 0.750 s in Half.
    /// </summary>
    float trackDuration = (1.5f);
    float trackDuration2 = (2f);
    float trackDuration3 = (3f);

    /// <summary>
    /// Runs before Start. It writes every shared setting that other scripts read, then calls Set,
    /// then copies the poses and caches the Animation components. The caching must happen here,
    /// because Start calls AddClip on the cached references.
    /// </summary>
    void Awake() {
        // Every F duration gets the 1.5 s track length, so all four steps use the same length at
        // this tempo.
        SSref.stDur1F = trackDuration;	
        SSref.stDur2F = trackDuration;	
        SSref.stDur3F = trackDuration;	
        SSref.stDur4F = trackDuration;	
        
        // Every T duration gets the 2 s length.
        SSref.stDur1T = trackDuration2;	
        SSref.stDur2T = trackDuration2;	
        SSref.stDur3T = trackDuration2;	
        SSref.stDur4T = trackDuration2;	
        
        // Every H duration gets the 3 s length.
        SSref.stDur1H = trackDuration3;	
        SSref.stDur2H = trackDuration3;	
        SSref.stDur3H = trackDuration3;	
        SSref.stDur4H = trackDuration3;	

        // Called only after all twelve durations above have been written, so it runs with the
        // complete set in place.
        SSref.TrackDurAssign(1);
        // Each limb and drum flag is switched on, because this exercise uses both sticks, both
        // kick feet, kick, snare and hihat.
        KickAnim.isKick = true;
        SnareAnim.isSnare = true;
        HihatAnim.isHihat = true;
        RightStickAnimationScript.isRstickUsed = true;
        
        LeftStickAnimationScript.isLstickUsed = true;

        KickThreeDAnimL.isKickL = true;
        KickThreeDAnimR.isKickR = true;
        
        AnimationControl.stepMax = 4;

        // The three wait values are passed on unchanged: 1.5, 2 and 3 seconds.
        AnimationControl.fullWaitS = fullWait;
        AnimationControl.thirdWaitS = thirdWait;
        AnimationControl.halfWaitS = halfWait;

        // Set runs before the pose fields below are copied out. Whatever it assigns to spl, srl,
        // hpr, hrur, LPU, LBU, RPU and RBU is therefore what the stick scripts and ManagerN
        // receive.
        Set();

        // The left stick starts at the spl/srl pose. The right stick starts at the hpr position
        // with the hrur rotation.
        LeftStickAnimationScript.LSstartingPos = spl;
        LeftStickAnimationScript.LSstartingRot = srl;
        RightStickAnimationScript.RSstartingPos = hpr;
        RightStickAnimationScript.RSstartingRot = hrur;
        // ManagerN receives LPU, LBU, RPU and RBU as starting rotations. These are the same
        // quaternions that open the pedal and beater clips built in Start, so each rest pose
        // matches frame 0 of its clip.
        ManagerN.kpLStartRot = LPU;
        ManagerN.kbLStartRot = LBU;
        ManagerN.kpRStartRot = RPU;
        ManagerN.kbRStartRot = RBU;

        // Each referenced object must carry an Animation component. If one does not, GetComponent
        // returns null here and the AddClip calls for that object in Start fail.
        kAnim = (kickColorChange.gameObject.GetComponent<Animation>());
        sAnim = (snareColorChange.gameObject.GetComponent<Animation>());
        hAnim = (hihatColorChange.gameObject.GetComponent<Animation>());

        lsAnim = (leftStick.gameObject.GetComponent<Animation>());
        rsAnim = (rightStick.gameObject.GetComponent<Animation>());

        kpRAnim = (kickPedalR.gameObject.GetComponent<Animation>());
        kbRAnim = (kickBeaterR.gameObject.GetComponent<Animation>());

        kpLAnim = (kickPedalL.gameObject.GetComponent<Animation>());
        kbLAnim = (kickBeaterL.gameObject.GetComponent<Animation>());
    }

    /// <summary>
    /// Runs after Awake. It writes the audio hits first, then builds and registers every clip. All
    /// clips end with a key at 1.5 s and are set to WrapMode.Loop, so each one repeats every 1.5 s.
    /// </summary>
    void Start() {

        // Full, Half and Third all run in this call, one after another. The Invoke at the end of
        // Half fires 0.05 s later, after Third has also finished, so Assign sees all nine step
        // buffers already filled.
        Full();
        Half();
        Third();

        kAnim.GetComponent<Animation>();
        
       
        // Each step gets its own opacity curve and scale curve. Within a step the two curves share
        // the same key times, so the kick marker fades and shrinks together.
        AnimationCurve anCurvStep1Opacity = new AnimationCurve();
        AnimationCurve anCurvStep2Opacity = new AnimationCurve();
        AnimationCurve anCurvStep3Opacity = new AnimationCurve();

        AnimationCurve anCurvStep1Scale = new AnimationCurve();
        AnimationCurve anCurvStep2Scale = new AnimationCurve();
        AnimationCurve anCurvStep3Scale = new AnimationCurve();



        // Step 1 flashes at 0, 0.187 and 0.281 s. These are the same offsets as the
        // CompositeSampleOntoTrack hits of step one in Full. Each flash reaches full opacity
        // exactly at the hit time and holds for 0.02 s. It falls to 0 over the next 0.02 s: for
        // example, 0.187 up, 0.207 hold, 0.227 off.
        anCurvStep1Opacity.AddKey(0.0f, 1.0f);
        anCurvStep1Opacity.AddKey(0.02f, 1.0f);
        anCurvStep1Opacity.AddKey(0.04f, 0.0f);
        anCurvStep1Opacity.AddKey(0.167f, 0.0f);
        anCurvStep1Opacity.AddKey(0.187f, 1.0f);
        anCurvStep1Opacity.AddKey(0.207f, 1.0f);
        anCurvStep1Opacity.AddKey(0.227f, 0.0f);
        anCurvStep1Opacity.AddKey(0.261f, 0.0f);
        anCurvStep1Opacity.AddKey(0.281f, 1.0f);
        anCurvStep1Opacity.AddKey(0.301f, 1.0f);
        anCurvStep1Opacity.AddKey(0.321f, 0.0f);
        anCurvStep1Opacity.AddKey(1.5f, 0.0f);

        // Step 2 adds flashes at 0.468, 0.750 and 0.937 s, matching the extra hits of step two in
        // Full. The curve is 0 from 0.977 s until the loop ends at 1.5 s.
        anCurvStep2Opacity.AddKey(0.0f, 1.0f);
        anCurvStep2Opacity.AddKey(0.02f, 1.0f);
        anCurvStep2Opacity.AddKey(0.04f, 0.0f);
        anCurvStep2Opacity.AddKey(0.167f, 0.0f);
        anCurvStep2Opacity.AddKey(0.187f, 1.0f);
        anCurvStep2Opacity.AddKey(0.207f, 1.0f);
        anCurvStep2Opacity.AddKey(0.227f, 0.0f);
        anCurvStep2Opacity.AddKey(0.261f, 0.0f);
        anCurvStep2Opacity.AddKey(0.281f, 1.0f);
        anCurvStep2Opacity.AddKey(0.301f, 1.0f);
        anCurvStep2Opacity.AddKey(0.302f, 0.0f);
        anCurvStep2Opacity.AddKey(0.448f, 0.0f);
        anCurvStep2Opacity.AddKey(0.468f, 1.0f);
        anCurvStep2Opacity.AddKey(0.488f, 1.0f);
        anCurvStep2Opacity.AddKey(0.508f, 0.0f);
        anCurvStep2Opacity.AddKey(0.73f, 0.0f);
        anCurvStep2Opacity.AddKey(0.75f, 1.0f);
        anCurvStep2Opacity.AddKey(0.77f, 1.0f);
        anCurvStep2Opacity.AddKey(0.79f, 0.0f);
        anCurvStep2Opacity.AddKey(0.917f, 0.0f);
        anCurvStep2Opacity.AddKey(0.937f, 1.0f); 
        anCurvStep2Opacity.AddKey(0.957f, 1.0f);
        anCurvStep2Opacity.AddKey(0.977f, 0.0f);
        anCurvStep2Opacity.AddKey(1.5f, 0.0f);


        // Step 3 repeats step 2 and adds a flash at 1.031 s, matching the 1.031 hit that only step
        // three has.
        anCurvStep3Opacity.AddKey(0.0f, 1.0f);
        anCurvStep3Opacity.AddKey(0.02f, 1.0f);
        anCurvStep3Opacity.AddKey(0.04f, 0.0f);
        anCurvStep3Opacity.AddKey(0.167f, 0.0f);
        anCurvStep3Opacity.AddKey(0.187f, 1.0f);
        anCurvStep3Opacity.AddKey(0.207f, 1.0f);
        anCurvStep3Opacity.AddKey(0.227f, 0.0f);
        anCurvStep3Opacity.AddKey(0.261f, 0.0f);
        anCurvStep3Opacity.AddKey(0.281f, 1.0f);
        anCurvStep3Opacity.AddKey(0.301f, 1.0f);
        anCurvStep3Opacity.AddKey(0.302f, 0.0f);
        anCurvStep3Opacity.AddKey(0.448f, 0.0f);
        anCurvStep3Opacity.AddKey(0.468f, 1.0f);
        anCurvStep3Opacity.AddKey(0.488f, 1.0f);
        anCurvStep3Opacity.AddKey(0.508f, 0.0f);
        anCurvStep3Opacity.AddKey(0.73f, 0.0f);
        anCurvStep3Opacity.AddKey(0.75f, 1.0f);
        anCurvStep3Opacity.AddKey(0.77f, 1.0f);
        anCurvStep3Opacity.AddKey(0.79f, 0.0f);
        anCurvStep3Opacity.AddKey(0.917f, 0.0f);
        anCurvStep3Opacity.AddKey(0.937f, 1.0f);
        anCurvStep3Opacity.AddKey(0.957f, 1.0f);
        anCurvStep3Opacity.AddKey(0.977f, 0.0f);
        anCurvStep3Opacity.AddKey(1.011f, 0.0f);
        anCurvStep3Opacity.AddKey(1.031f, 1.0f);
        anCurvStep3Opacity.AddKey(1.051f, 1.0f);
        anCurvStep3Opacity.AddKey(1.071f, 0.0f);
        anCurvStep3Opacity.AddKey(1.5f, 0.0f);

        // Uses the same key times as the step 1 opacity curve, with z (0.04) in place of full
        // opacity. At the flash peak the marker is 0.04 in x and y, and at every other time it has
        // zero scale.
        anCurvStep1Scale.AddKey(0.0f, z);
        anCurvStep1Scale.AddKey(0.02f, z);
        anCurvStep1Scale.AddKey(0.04f, 0.0f);
        anCurvStep1Scale.AddKey(0.167f, 0.0f);
        anCurvStep1Scale.AddKey(0.187f, z);
        anCurvStep1Scale.AddKey(0.207f, z);
        anCurvStep1Scale.AddKey(0.227f, 0.0f);
        anCurvStep1Scale.AddKey(0.261f, 0.0f);
        anCurvStep1Scale.AddKey(0.281f, z);
        anCurvStep1Scale.AddKey(0.301f, z);
        anCurvStep1Scale.AddKey(0.321f, 0.0f);
        anCurvStep1Scale.AddKey(1.5f, 0.0f);

        anCurvStep2Scale.AddKey(0.0f, z);
        anCurvStep2Scale.AddKey(0.02f, z);
        anCurvStep2Scale.AddKey(0.04f, 0.0f);
        anCurvStep2Scale.AddKey(0.167f, 0.0f);
        anCurvStep2Scale.AddKey(0.187f, z);
        anCurvStep2Scale.AddKey(0.207f, z);
        anCurvStep2Scale.AddKey(0.227f, 0.0f);
        anCurvStep2Scale.AddKey(0.261f, 0.0f);
        anCurvStep2Scale.AddKey(0.281f, z);
        anCurvStep2Scale.AddKey(0.301f, z);
        anCurvStep2Scale.AddKey(0.302f, 0.0f);
        anCurvStep2Scale.AddKey(0.448f, 0.0f);
        anCurvStep2Scale.AddKey(0.468f, z);
        anCurvStep2Scale.AddKey(0.488f, z);
        anCurvStep2Scale.AddKey(0.508f, 0f);
        anCurvStep2Scale.AddKey(0.73f, 0f);
        anCurvStep2Scale.AddKey(0.75f, z);
        anCurvStep2Scale.AddKey(0.77f, z);
        anCurvStep2Scale.AddKey(0.79f, 0f);
        anCurvStep2Scale.AddKey(0.917f, 0f);
        anCurvStep2Scale.AddKey(0.937f, z);
        anCurvStep2Scale.AddKey(0.957f, z);
        anCurvStep2Scale.AddKey(0.977f, 0f);
        anCurvStep2Scale.AddKey(1.5f, 0f);


        anCurvStep3Scale.AddKey(0.0f, z);
        anCurvStep3Scale.AddKey(0.02f, z);
        anCurvStep3Scale.AddKey(0.04f, 0.0f);
        anCurvStep3Scale.AddKey(0.167f, 0.0f);
        anCurvStep3Scale.AddKey(0.187f, z);
        anCurvStep3Scale.AddKey(0.207f, z);
        anCurvStep3Scale.AddKey(0.227f, 0.0f);
        anCurvStep3Scale.AddKey(0.261f, 0.0f);
        anCurvStep3Scale.AddKey(0.281f, z);
        anCurvStep3Scale.AddKey(0.301f, z);
        anCurvStep3Scale.AddKey(0.302f, 0.0f);
        anCurvStep3Scale.AddKey(0.448f, 0.0f);
        anCurvStep3Scale.AddKey(0.468f, z);
        anCurvStep3Scale.AddKey(0.488f, z);
        anCurvStep3Scale.AddKey(0.508f, 0f);
        anCurvStep3Scale.AddKey(0.73f, 0f);
        anCurvStep3Scale.AddKey(0.75f, z);
        anCurvStep3Scale.AddKey(0.77f, z);
        anCurvStep3Scale.AddKey(0.79f, 0f);
        anCurvStep3Scale.AddKey(0.917f, 0f);
        anCurvStep3Scale.AddKey(0.937f, z);
        anCurvStep3Scale.AddKey(0.957f, z);
        anCurvStep3Scale.AddKey(0.977f, 0f);
        anCurvStep3Scale.AddKey(1.011f, 0f);
        anCurvStep3Scale.AddKey(1.031f, z);
        anCurvStep3Scale.AddKey(1.051f, z);
        anCurvStep3Scale.AddKey(1.071f, 0f);
        anCurvStep3Scale.AddKey(1.5f, 0f);

        // Each clip must be legacy before it can be added to an Animation component with AddClip.
        clipStep1 = new AnimationClip();
        clipStep1.legacy = true;

        // An empty path binds the curve to the object that owns the Animation. The same scale
        // curve drives both localScale.x and localScale.y, so the marker keeps its x:y shape while
        // it grows and shrinks.
        clipStep1.SetCurve(string.Empty, typeof(GUITexture), "m_Color.a", anCurvStep1Opacity);
        clipStep1.SetCurve(string.Empty, typeof(Transform), "localScale.x", anCurvStep1Scale);
        clipStep1.SetCurve(string.Empty, typeof(Transform), "localScale.y", anCurvStep1Scale);

        clipStep2 = new AnimationClip();
        clipStep2.legacy = true;

        clipStep2.SetCurve(string.Empty, typeof(GUITexture), "m_Color.a", anCurvStep2Opacity);
        clipStep2.SetCurve(string.Empty, typeof(Transform), "localScale.x", anCurvStep2Scale);
        clipStep2.SetCurve(string.Empty, typeof(Transform), "localScale.y", anCurvStep2Scale);

        clipStep3 = new AnimationClip();
        clipStep3.legacy = true;

        clipStep3.SetCurve(string.Empty, typeof(GUITexture), "m_Color.a", anCurvStep3Opacity);
        clipStep3.SetCurve(string.Empty, typeof(Transform), "localScale.x", anCurvStep3Scale);
        clipStep3.SetCurve(string.Empty, typeof(Transform), "localScale.y", anCurvStep3Scale);


        // The names step1, step2 and step3 are the keys under which the clips are stored. The
        // state lookup on the next line only finds a clip after it has been added under that exact
        // name.
        kAnim.AddClip(clipStep1, "step1");
        kAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;//need gameobject or quad to have legacy animation checkbox checked

        kAnim.AddClip(clipStep2, "step2");
        kAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;//need gameobject or quad to have legacy animation checkbox checked

        kAnim.AddClip(clipStep3, "step3");
        kAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;//need gameobject or quad to have legacy animation checkbox checked



        sAnim.GetComponent<Animation>();

        AnimationCurve anCurvStep1Opacity1 = new AnimationCurve();
        AnimationCurve anCurvStep2Opacity1 = new AnimationCurve();

        AnimationCurve anCurvStep1Scale1 = new AnimationCurve();
        AnimationCurve anCurvStep2Scale1 = new AnimationCurve();



        // The snare marker flashes once in step 1 at 0.375 s, the CompositeSampleOntoTrackA
        // offset. It is up at 0.375, holds until 0.425, and fades out by 0.475.
        anCurvStep1Opacity1.AddKey(0.0f, 0.0f);
        anCurvStep1Opacity1.AddKey(0.355f, 0.0f);
        anCurvStep1Opacity1.AddKey(0.375f, 1.0f);
        anCurvStep1Opacity1.AddKey(0.425f, 1.0f);
        anCurvStep1Opacity1.AddKey(0.475f, 0.0f);
        anCurvStep1Opacity1.AddKey(1.5f, 0.0f);

        // Step 2 adds the same 0.05 s hold and 0.05 s fade at 1.125 s, the second TrackA offset of
        // step two.
        anCurvStep2Opacity1.AddKey(0.0f, 0.0f);
        anCurvStep2Opacity1.AddKey(0.355f, 0.0f);
        anCurvStep2Opacity1.AddKey(0.375f, 1.0f);
        anCurvStep2Opacity1.AddKey(0.425f, 1.0f);
        anCurvStep2Opacity1.AddKey(0.475f, 0.0f);
        anCurvStep2Opacity1.AddKey(1.105f, 0.0f);
        anCurvStep2Opacity1.AddKey(1.125f, 1.0f);
        anCurvStep2Opacity1.AddKey(1.175f, 1.0f);
        anCurvStep2Opacity1.AddKey(1.225f, 0.0f);
        anCurvStep2Opacity1.AddKey(1.5f, 0.0f);


        // Uses the same times as the opacity curves, with x (0.05) as the peak scale.
        anCurvStep1Scale1.AddKey(0.0f, 0f);
        anCurvStep1Scale1.AddKey(0.355f, 0f);
        anCurvStep1Scale1.AddKey(0.375f, x);
        anCurvStep1Scale1.AddKey(0.425f, x);
        anCurvStep1Scale1.AddKey(0.475f, 0f);
        anCurvStep1Scale1.AddKey(1.5f, 0f);

        anCurvStep2Scale1.AddKey(0.0f, 0f);
        anCurvStep2Scale1.AddKey(0.355f, 0f);
        anCurvStep2Scale1.AddKey(0.375f, x);
        anCurvStep2Scale1.AddKey(0.425f, x);
        anCurvStep2Scale1.AddKey(0.475f, 0f);
        anCurvStep2Scale1.AddKey(1.105f, 0f);
        anCurvStep2Scale1.AddKey(1.125f, x);
        anCurvStep2Scale1.AddKey(1.175f, x);
        anCurvStep2Scale1.AddKey(1.225f, 0f);
        anCurvStep2Scale1.AddKey(1.5f, 0f);



        // Two snare clips are built, one with one flash and one with two. Full's step three has
        // the same two TrackA hits as step two.
        clip1Step1 = new AnimationClip();
        clip1Step1.legacy = true;

        clip1Step1.SetCurve(string.Empty, typeof(GUITexture), "m_Color.a", anCurvStep1Opacity1);
        clip1Step1.SetCurve(string.Empty, typeof(Transform), "localScale.x", anCurvStep1Scale1);
        clip1Step1.SetCurve(string.Empty, typeof(Transform), "localScale.y", anCurvStep1Scale1);

        clip1Step2 = new AnimationClip();
        clip1Step2.legacy = true;

        clip1Step2.SetCurve(string.Empty, typeof(GUITexture), "m_Color.a", anCurvStep2Opacity1);
        clip1Step2.SetCurve(string.Empty, typeof(Transform), "localScale.x", anCurvStep2Scale1);
        clip1Step2.SetCurve(string.Empty, typeof(Transform), "localScale.y", anCurvStep2Scale1);


       


        sAnim.AddClip(clip1Step1, "step1");
        sAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;//need gameobject or quad to have legacy animation checkbox checked

        sAnim.AddClip(clip1Step2, "step2");
        sAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;//need gameobject or quad to have legacy animation checkbox checked

        // Step 3 is registered with clip1Step2, so the snare marker plays identically in steps 2
        // and 3.
        sAnim.AddClip(clip1Step2, "step3");
        sAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;//need gameobject or quad to have legacy animation checkbox checked



        hAnim.GetComponent<Animation>();

        AnimationCurve anCurvStep1Opacity2 = new AnimationCurve();
        AnimationCurve anCurvStep2Opacity2 = new AnimationCurve();

        AnimationCurve anCurvStep1Scale2 = new AnimationCurve();
        AnimationCurve anCurvStep2Scale2 = new AnimationCurve();

        // The hihat marker flashes at 0 and 0.375 s in step 1, matching the
        // CompositeSampleOntoTrackB offsets. The flash at 0 starts at full opacity and holds until
        // 0.05 s. The flash at 0.375 rises from 0.355.
        anCurvStep1Opacity2.AddKey(0.0f, 1.0f);
        anCurvStep1Opacity2.AddKey(0.05f, 1.0f);
        anCurvStep1Opacity2.AddKey(0.1f, 0.0f);
        anCurvStep1Opacity2.AddKey(0.355f, 0.0f);
        anCurvStep1Opacity2.AddKey(0.375f, 1.0f);
        anCurvStep1Opacity2.AddKey(0.425f, 1.0f);
        anCurvStep1Opacity2.AddKey(0.475f, 0.0f);
        anCurvStep1Opacity2.AddKey(1.5f, 0.0f);

        // Step 2 flashes every 0.375 s: at 0, 0.375, 0.750 and 1.125. This matches the four TrackB
        // hits of steps two and three.
        anCurvStep2Opacity2.AddKey(0.0f, 1.0f);
        anCurvStep2Opacity2.AddKey(0.05f, 1.0f);
        anCurvStep2Opacity2.AddKey(0.1f, 0.0f);
        anCurvStep2Opacity2.AddKey(0.355f, 0.0f);
        anCurvStep2Opacity2.AddKey(0.375f, 1.0f);
        anCurvStep2Opacity2.AddKey(0.425f, 1.0f);
        anCurvStep2Opacity2.AddKey(0.475f, 0.0f);
        anCurvStep2Opacity2.AddKey(0.73f, 0.0f);
        anCurvStep2Opacity2.AddKey(0.75f, 1.0f);
        anCurvStep2Opacity2.AddKey(0.8f, 1.0f);
        anCurvStep2Opacity2.AddKey(0.85f, 0.0f);
        anCurvStep2Opacity2.AddKey(1.105f, 0.0f);
        anCurvStep2Opacity2.AddKey(1.125f, 1.0f);
        anCurvStep2Opacity2.AddKey(1.175f, 1.0f);
        anCurvStep2Opacity2.AddKey(1.225f, 0.0f);
        anCurvStep2Opacity2.AddKey(1.5f, 0.0f);


        // Same key times as the hihat opacity curves, peaking at x (0.05).
        anCurvStep1Scale2.AddKey(0.0f, x);
        anCurvStep1Scale2.AddKey(0.05f, x);
        anCurvStep1Scale2.AddKey(0.1f, 0f);
        anCurvStep1Scale2.AddKey(0.355f, 0f);
        anCurvStep1Scale2.AddKey(0.375f, x);
        anCurvStep1Scale2.AddKey(0.425f, x);
        anCurvStep1Scale2.AddKey(0.475f, 0f);
        anCurvStep1Scale2.AddKey(1.5f, 0f);

        anCurvStep2Scale2.AddKey(0.0f, x);
        anCurvStep2Scale2.AddKey(0.05f, x);
        anCurvStep2Scale2.AddKey(0.1f, 0f);
        anCurvStep2Scale2.AddKey(0.355f, 0f);
        anCurvStep2Scale2.AddKey(0.375f, x);
        anCurvStep2Scale2.AddKey(0.425f, x);
        anCurvStep2Scale2.AddKey(0.475f, 0f);
        anCurvStep2Scale2.AddKey(0.73f, 0f);
        anCurvStep2Scale2.AddKey(0.75f, x);
        anCurvStep2Scale2.AddKey(0.8f, x);
        anCurvStep2Scale2.AddKey(0.85f, 0f);
        anCurvStep2Scale2.AddKey(1.105f, 0f);
        anCurvStep2Scale2.AddKey(1.125f, x);
        anCurvStep2Scale2.AddKey(1.175f, x);
        anCurvStep2Scale2.AddKey(1.225f, 0f);
        anCurvStep2Scale2.AddKey(1.5f, 0f);


        // Two hihat clips cover the three steps, because steps two and three share the same TrackB
        // hits.
        clip2Step1 = new AnimationClip();
        clip2Step1.legacy = true;

        clip2Step1.SetCurve(string.Empty, typeof(GUITexture), "m_Color.a", anCurvStep1Opacity2);
        clip2Step1.SetCurve(string.Empty, typeof(Transform), "localScale.x", anCurvStep1Scale2);
        clip2Step1.SetCurve(string.Empty, typeof(Transform), "localScale.y", anCurvStep1Scale2);

        clip2Step2 = new AnimationClip();
        clip2Step2.legacy = true;

        clip2Step2.SetCurve(string.Empty, typeof(GUITexture), "m_Color.a", anCurvStep2Opacity2);
        clip2Step2.SetCurve(string.Empty, typeof(Transform), "localScale.x", anCurvStep2Scale2);
        clip2Step2.SetCurve(string.Empty, typeof(Transform), "localScale.y", anCurvStep2Scale2);

        hAnim.AddClip(clip2Step1, "step1");
        hAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;//need gameobject or quad to have legacy animation checkbox checked

        hAnim.AddClip(clip2Step2, "step2");
        hAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;//need gameobject or quad to have legacy animation checkbox checked

        // Step 3 reuses clip2Step2, as the snare marker does.
        hAnim.AddClip(clip2Step2, "step3");
        hAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;//need gameobject or quad to have legacy animation checkbox checked

        lsAnim.GetComponent<Animation>();

        // Each array has exactly as many elements as keys are filled below, because the curve
        // takes every element. A leftover default Keyframe would add an extra key at time 0 with
        // value 0.
        ksRotX = new Keyframe[6];
        ksRotY = new Keyframe[6];
        ksRotZ = new Keyframe[6];
        ksRotW = new Keyframe[6];


        // The left stick rests at srl until 0.075 s, lifts to srul by 0.275, and reaches srdl at
        // 0.375 s, the TrackA hit time. It returns to srl by 0.525 and holds there until the clip
        // loops at 1.5 s.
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

        ksRotX[5] = new Keyframe(1.5f, srl.x);
        ksRotY[5] = new Keyframe(1.5f, srl.y);
        ksRotZ[5] = new Keyframe(1.5f, srl.z);
        ksRotW[5] = new Keyframe(1.5f, srl.w);



        // Each quaternion component gets its own curve, and all four are set on the clip. The x,
        // y, z and w keys share the same times so that the components move together.
        AnimationCurve anCurv4X = new AnimationCurve(ksRotX);
        AnimationCurve anCurv4Y = new AnimationCurve(ksRotY);
        AnimationCurve anCurv4Z = new AnimationCurve(ksRotZ);
        AnimationCurve anCurv4W = new AnimationCurve(ksRotW);


        // Step 1 of the left stick uses one stroke. Steps 2 and 3 use the two-stroke clip built
        // next.
        clip4Step1 = new AnimationClip();
        clip4Step1.legacy = true;

        clip4Step1.SetCurve(string.Empty, typeof(Transform), "localRotation.x", anCurv4X);
        clip4Step1.SetCurve(string.Empty, typeof(Transform), "localRotation.y", anCurv4Y);
        clip4Step1.SetCurve(string.Empty, typeof(Transform), "localRotation.z", anCurv4Z);
        clip4Step1.SetCurve(string.Empty, typeof(Transform), "localRotation.w", anCurv4W);

        lsAnim.AddClip(clip4Step1, "step1");
        lsAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;


        // Ten keys: the five stroke keys from step 1, plus the same stroke shifted by 0.75 s, plus
        // the closing key at 1.5.
        ksRotX = new Keyframe[10];
        ksRotY = new Keyframe[10];
        ksRotZ = new Keyframe[10];
        ksRotW = new Keyframe[10];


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

        // The second stroke is the first one moved by 0.75 s. The srl key goes from 0.075 to
        // 0.825, srul from 0.275 to 1.025, and srdl from 0.375 to 1.125, which is the second
        // TrackA hit. The final srl key goes from 0.525 to 1.275.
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



        anCurv4X = new AnimationCurve(ksRotX);
        anCurv4Y = new AnimationCurve(ksRotY);
        anCurv4Z = new AnimationCurve(ksRotZ);
        anCurv4W = new AnimationCurve(ksRotW);


        clip4Step2 = new AnimationClip();
        clip4Step2.legacy = true;

        clip4Step2.SetCurve(string.Empty, typeof(Transform), "localRotation.x", anCurv4X);
        clip4Step2.SetCurve(string.Empty, typeof(Transform), "localRotation.y", anCurv4Y);
        clip4Step2.SetCurve(string.Empty, typeof(Transform), "localRotation.z", anCurv4Z);
        clip4Step2.SetCurve(string.Empty, typeof(Transform), "localRotation.w", anCurv4W);

        lsAnim.AddClip(clip4Step2, "step2");
        lsAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;

        // Step 3 shares clip4Step2, because Full's step three has the same two left-hand hits as
        // step two.
        lsAnim.AddClip(clip4Step2, "step3");
        lsAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;

        rsAnim.GetComponent<Animation>();

        ksRotX1 = new Keyframe[8];
        ksRotY1 = new Keyframe[8];
        ksRotZ1 = new Keyframe[8];
        ksRotW1 = new Keyframe[8];


        // The right stick starts at hrdr at 0 s. It moves to hrr by 0.15 and holds it to 0.175,
        // then reaches hrur at 0.275 and hrdr again at 0.375. It climbs back to hrur by 0.525 and
        // holds that rotation to 1.5 s.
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

        ksRotX1[5] = new Keyframe(0.525f, hrur.x);
        ksRotY1[5] = new Keyframe(0.525f, hrur.y);
        ksRotZ1[5] = new Keyframe(0.525f, hrur.z);
        ksRotW1[5] = new Keyframe(0.525f, hrur.w);

        ksRotX1[6] = new Keyframe(0.55f, hrur.x);
        ksRotY1[6] = new Keyframe(0.55f, hrur.y);
        ksRotZ1[6] = new Keyframe(0.55f, hrur.z);
        ksRotW1[6] = new Keyframe(0.55f, hrur.w);

        ksRotX1[7] = new Keyframe(1.5f, hrur.x);
        ksRotY1[7] = new Keyframe(1.5f, hrur.y);
        ksRotZ1[7] = new Keyframe(1.5f, hrur.z);
        ksRotW1[7] = new Keyframe(1.5f, hrur.w);


        anCurv4X = new AnimationCurve(ksRotX1);
        anCurv4Y = new AnimationCurve(ksRotY1);
        anCurv4Z = new AnimationCurve(ksRotZ1);
        anCurv4W = new AnimationCurve(ksRotW1);

        clip3Step1 = new AnimationClip();
        clip3Step1.legacy = true;

        clip3Step1.SetCurve(string.Empty, typeof(Transform), "localRotation.x", anCurv4X);
        clip3Step1.SetCurve(string.Empty, typeof(Transform), "localRotation.y", anCurv4Y);
        clip3Step1.SetCurve(string.Empty, typeof(Transform), "localRotation.z", anCurv4Z);
        clip3Step1.SetCurve(string.Empty, typeof(Transform), "localRotation.w", anCurv4W);

        rsAnim.AddClip(clip3Step1, "step1");
        rsAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;


        // Seventeen keys repeat one 0.375 s cycle four times. Each cycle goes hrdr at the start,
        // hrr at +0.15 and +0.175, hrur at +0.275, and hrdr at the next start. For example, the
        // third cycle begins at 0.75 and has hrr at 0.9 and 0.925, hrur at 1.025 and hrdr at
        // 1.125.
        ksRotX1 = new Keyframe[17];
        ksRotY1 = new Keyframe[17];
        ksRotZ1 = new Keyframe[17];
        ksRotW1 = new Keyframe[17];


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

        // The last key is hrdr, the same as the first key, so the rotation carries over into the
        // next loop without a jump.
        ksRotX1[16] = new Keyframe(1.5f, hrdr.x);
        ksRotY1[16] = new Keyframe(1.5f, hrdr.y);
        ksRotZ1[16] = new Keyframe(1.5f, hrdr.z);
        ksRotW1[16] = new Keyframe(1.5f, hrdr.w);


        anCurv4X = new AnimationCurve(ksRotX1);
        anCurv4Y = new AnimationCurve(ksRotY1);
        anCurv4Z = new AnimationCurve(ksRotZ1);
        anCurv4W = new AnimationCurve(ksRotW1);

        clip3Step2 = new AnimationClip();
        clip3Step2.legacy = true;

        clip3Step2.SetCurve(string.Empty, typeof(Transform), "localRotation.x", anCurv4X);
        clip3Step2.SetCurve(string.Empty, typeof(Transform), "localRotation.y", anCurv4Y);
        clip3Step2.SetCurve(string.Empty, typeof(Transform), "localRotation.z", anCurv4Z);
        clip3Step2.SetCurve(string.Empty, typeof(Transform), "localRotation.w", anCurv4W);

        rsAnim.AddClip(clip3Step2, "step2");
        rsAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;

        rsAnim.AddClip(clip3Step2, "step3");
        rsAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;



        // These are the right-foot key times shared by the pedal and beater clips. Each down key
        // (time1, 4, 7, 10, 13 at 0, 0.187, 0.468, 0.750, 0.937) is preceded 0.05 s earlier by an
        // up key, except the one at 0. Each is followed by an up key 0.07 s later, or 0.09 s after
        // 0.468.
        float time1 = (.0f);
        float time2 = (.07f);
        float time3 = (.137f);
        float time4 = (.187f);
        float time5 = (.257f);
        float time6 = (.418f);
        float time7 = (.468f);
        float time8 = (.558f);
        float time9 = (.700f);
        float time10 = (.750f);
        float time11 = (.82f);
        float time12 = (.887f);
        float time13 = (.937f);
        float time14 = (1.007f);
        float time15 = (1.077f);
        float time16 = (1.5f);



        ksRotX2 = new Keyframe[6];
        ksRotY2 = new Keyframe[6];
        ksRotZ2 = new Keyframe[6];
        ksRotW2 = new Keyframe[6];



        // Step 1 presses the right pedal at 0 and 0.187 s, then holds RPU from 0.257 s until the
        // loop ends.
        ksRotX2[0] = new Keyframe(time1, RPD.x);
        ksRotY2[0] = new Keyframe(time1, RPD.y);
        ksRotZ2[0] = new Keyframe(time1, RPD.z);
        ksRotW2[0] = new Keyframe(time1, RPD.w);

        ksRotX2[1] = new Keyframe(time2, RPU.x);
        ksRotY2[1] = new Keyframe(time2, RPU.y);
        ksRotZ2[1] = new Keyframe(time2, RPU.z);
        ksRotW2[1] = new Keyframe(time2, RPU.w);

        ksRotX2[2] = new Keyframe(time3, RPU.x);
        ksRotY2[2] = new Keyframe(time3, RPU.y);
        ksRotZ2[2] = new Keyframe(time3, RPU.z);
        ksRotW2[2] = new Keyframe(time3, RPU.w);

        ksRotX2[3] = new Keyframe(time4, RPD.x);
        ksRotY2[3] = new Keyframe(time4, RPD.y);
        ksRotZ2[3] = new Keyframe(time4, RPD.z);
        ksRotW2[3] = new Keyframe(time4, RPD.w);

        ksRotX2[4] = new Keyframe(time5, RPU.x);
        ksRotY2[4] = new Keyframe(time5, RPU.y);
        ksRotZ2[4] = new Keyframe(time5, RPU.z);
        ksRotW2[4] = new Keyframe(time5, RPU.w);

        ksRotX2[5] = new Keyframe(1.5f, RPU.x);
        ksRotY2[5] = new Keyframe(1.5f, RPU.y);
        ksRotZ2[5] = new Keyframe(1.5f, RPU.z);
        ksRotW2[5] = new Keyframe(1.5f, RPU.w);



        anCurv4X = new AnimationCurve(ksRotX2);
        anCurv4Y = new AnimationCurve(ksRotY2);
        anCurv4Z = new AnimationCurve(ksRotZ2);
        anCurv4W = new AnimationCurve(ksRotW2);
       
       clipKPRStep1 = new AnimationClip();
        clipKPRStep1.legacy = true;

        clipKPRStep1.SetCurve(string.Empty, typeof(Transform), "localRotation.x", anCurv4X);
        clipKPRStep1.SetCurve(string.Empty, typeof(Transform), "localRotation.y", anCurv4Y);
        clipKPRStep1.SetCurve(string.Empty, typeof(Transform), "localRotation.z", anCurv4Z);
        clipKPRStep1.SetCurve(string.Empty, typeof(Transform), "localRotation.w", anCurv4W);

        kpRAnim.AddClip(clipKPRStep1, "step1");
        kpRAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;

        
        // Step 2 has sixteen keys. It adds presses at 0.468, 0.750 and 0.937 s, each with its
        // preceding up key and following up key, and ends with RPU at 1.5 s.
        ksRotX2 = new Keyframe[16];
        ksRotY2 = new Keyframe[16];
        ksRotZ2 = new Keyframe[16];
        ksRotW2 = new Keyframe[16];



        ksRotX2[0] = new Keyframe(time1, RPD.x);
        ksRotY2[0] = new Keyframe(time1, RPD.y);
        ksRotZ2[0] = new Keyframe(time1, RPD.z);
        ksRotW2[0] = new Keyframe(time1, RPD.w);

        ksRotX2[1] = new Keyframe(time2, RPU.x);
        ksRotY2[1] = new Keyframe(time2, RPU.y);
        ksRotZ2[1] = new Keyframe(time2, RPU.z);
        ksRotW2[1] = new Keyframe(time2, RPU.w);

        ksRotX2[2] = new Keyframe(time3, RPU.x);
        ksRotY2[2] = new Keyframe(time3, RPU.y);
        ksRotZ2[2] = new Keyframe(time3, RPU.z);
        ksRotW2[2] = new Keyframe(time3, RPU.w);

        ksRotX2[3] = new Keyframe(time4, RPD.x);
        ksRotY2[3] = new Keyframe(time4, RPD.y);
        ksRotZ2[3] = new Keyframe(time4, RPD.z);
        ksRotW2[3] = new Keyframe(time4, RPD.w);

        ksRotX2[4] = new Keyframe(time5, RPU.x);
        ksRotY2[4] = new Keyframe(time5, RPU.y);
        ksRotZ2[4] = new Keyframe(time5, RPU.z);
        ksRotW2[4] = new Keyframe(time5, RPU.w);

        ksRotX2[5] = new Keyframe(time6, RPU.x);
        ksRotY2[5] = new Keyframe(time6, RPU.y);
        ksRotZ2[5] = new Keyframe(time6, RPU.z);
        ksRotW2[5] = new Keyframe(time6, RPU.w);

        ksRotX2[6] = new Keyframe(time7, RPD.x);
        ksRotY2[6] = new Keyframe(time7, RPD.y);
        ksRotZ2[6] = new Keyframe(time7, RPD.z);
        ksRotW2[6] = new Keyframe(time7, RPD.w);

        ksRotX2[7] = new Keyframe(time8, RPU.x);
        ksRotY2[7] = new Keyframe(time8, RPU.y);
        ksRotZ2[7] = new Keyframe(time8, RPU.z);
        ksRotW2[7] = new Keyframe(time8, RPU.w);

        ksRotX2[8] = new Keyframe(time9, RPU.x);
        ksRotY2[8] = new Keyframe(time9, RPU.y);
        ksRotZ2[8] = new Keyframe(time9, RPU.z);
        ksRotW2[8] = new Keyframe(time9, RPU.w);

        ksRotX2[9] = new Keyframe(time10, RPD.x);
        ksRotY2[9] = new Keyframe(time10, RPD.y);
        ksRotZ2[9] = new Keyframe(time10, RPD.z);
        ksRotW2[9] = new Keyframe(time10, RPD.w);

        ksRotX2[10] = new Keyframe(time11, RPU.x);
        ksRotY2[10] = new Keyframe(time11, RPU.y);
        ksRotZ2[10] = new Keyframe(time11, RPU.z);
        ksRotW2[10] = new Keyframe(time11, RPU.w);

        ksRotX2[11] = new Keyframe(time12, RPU.x);
        ksRotY2[11] = new Keyframe(time12, RPU.y);
        ksRotZ2[11] = new Keyframe(time12, RPU.z);
        ksRotW2[11] = new Keyframe(time12, RPU.w);

        ksRotX2[12] = new Keyframe(time13, RPD.x);
        ksRotY2[12] = new Keyframe(time13, RPD.y);
        ksRotZ2[12] = new Keyframe(time13, RPD.z);
        ksRotW2[12] = new Keyframe(time13, RPD.w);

        ksRotX2[13] = new Keyframe(time14, RPU.x);
        ksRotY2[13] = new Keyframe(time14, RPU.y);
        ksRotZ2[13] = new Keyframe(time14, RPU.z);
        ksRotW2[13] = new Keyframe(time14, RPU.w);

        ksRotX2[14] = new Keyframe(time15, RPU.x);
        ksRotY2[14] = new Keyframe(time15, RPU.y);
        ksRotZ2[14] = new Keyframe(time15, RPU.z);
        ksRotW2[14] = new Keyframe(time15, RPU.w);

        ksRotX2[15] = new Keyframe(time16, RPU.x);
        ksRotY2[15] = new Keyframe(time16, RPU.y);
        ksRotZ2[15] = new Keyframe(time16, RPU.z);
        ksRotW2[15] = new Keyframe(time16, RPU.w);



        anCurv4X = new AnimationCurve(ksRotX2);
        anCurv4Y = new AnimationCurve(ksRotY2);
        anCurv4Z = new AnimationCurve(ksRotZ2);
        anCurv4W = new AnimationCurve(ksRotW2);

        clipKPRStep2 = new AnimationClip();
        clipKPRStep2.legacy = true;

        clipKPRStep2.SetCurve(string.Empty, typeof(Transform), "localRotation.x", anCurv4X);
        clipKPRStep2.SetCurve(string.Empty, typeof(Transform), "localRotation.y", anCurv4Y);
        clipKPRStep2.SetCurve(string.Empty, typeof(Transform), "localRotation.z", anCurv4Z);
        clipKPRStep2.SetCurve(string.Empty, typeof(Transform), "localRotation.w", anCurv4W);

        kpRAnim.AddClip(clipKPRStep2, "step2");
        kpRAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
        // The right pedal uses the same clip in steps 2 and 3, because its down keys are the same
        // in both.
        kpRAnim.AddClip(clipKPRStep2, "step3");
        kpRAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;


        // The right beater follows the same key times as the right pedal, using RBD and RBU, so
        // the two stay aligned throughout.
        ksRotX3 = new Keyframe[6];
        ksRotY3 = new Keyframe[6];
        ksRotZ3 = new Keyframe[6];
        ksRotW3 = new Keyframe[6];



        ksRotX3[0] = new Keyframe(time1, RBD.x);
        ksRotY3[0] = new Keyframe(time1, RBD.y);
        ksRotZ3[0] = new Keyframe(time1, RBD.z);
        ksRotW3[0] = new Keyframe(time1, RBD.w);

        ksRotX3[1] = new Keyframe(time2, RBU.x);
        ksRotY3[1] = new Keyframe(time2, RBU.y);
        ksRotZ3[1] = new Keyframe(time2, RBU.z);
        ksRotW3[1] = new Keyframe(time2, RBU.w);

        ksRotX3[2] = new Keyframe(time3, RBU.x);
        ksRotY3[2] = new Keyframe(time3, RBU.y);
        ksRotZ3[2] = new Keyframe(time3, RBU.z);
        ksRotW3[2] = new Keyframe(time3, RBU.w);

        ksRotX3[3] = new Keyframe(time4, RBD.x);
        ksRotY3[3] = new Keyframe(time4, RBD.y);
        ksRotZ3[3] = new Keyframe(time4, RBD.z);
        ksRotW3[3] = new Keyframe(time4, RBD.w);

        ksRotX3[4] = new Keyframe(time5, RBU.x);
        ksRotY3[4] = new Keyframe(time5, RBU.y);
        ksRotZ3[4] = new Keyframe(time5, RBU.z);
        ksRotW3[4] = new Keyframe(time5, RBU.w);

        ksRotX3[5] = new Keyframe(time16, RBU.x);
        ksRotY3[5] = new Keyframe(time16, RBU.y);
        ksRotZ3[5] = new Keyframe(time16, RBU.z);
        ksRotW3[5] = new Keyframe(time16, RBU.w);



        anCurv4X = new AnimationCurve(ksRotX3);
        anCurv4Y = new AnimationCurve(ksRotY3);
        anCurv4Z = new AnimationCurve(ksRotZ3);
        anCurv4W = new AnimationCurve(ksRotW3);

        clipKBRStep1 = new AnimationClip();
        clipKBRStep1.legacy = true;

        clipKBRStep1.SetCurve(string.Empty, typeof(Transform), "localRotation.x", anCurv4X);
        clipKBRStep1.SetCurve(string.Empty, typeof(Transform), "localRotation.y", anCurv4Y);
        clipKBRStep1.SetCurve(string.Empty, typeof(Transform), "localRotation.z", anCurv4Z);
        clipKBRStep1.SetCurve(string.Empty, typeof(Transform), "localRotation.w", anCurv4W);

        kbRAnim.AddClip(clipKBRStep1, "step1");
        kbRAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;


        // Sixteen-key beater version for steps 2 and 3, with its down keys at the same five times
        // as the pedal's.
        ksRotX3 = new Keyframe[16];
        ksRotY3 = new Keyframe[16];
        ksRotZ3 = new Keyframe[16];
        ksRotW3 = new Keyframe[16];



        ksRotX3[0] = new Keyframe(time1, RBD.x);
        ksRotY3[0] = new Keyframe(time1, RBD.y);
        ksRotZ3[0] = new Keyframe(time1, RBD.z);
        ksRotW3[0] = new Keyframe(time1, RBD.w);

        ksRotX3[1] = new Keyframe(time2, RBU.x);
        ksRotY3[1] = new Keyframe(time2, RBU.y);
        ksRotZ3[1] = new Keyframe(time2, RBU.z);
        ksRotW3[1] = new Keyframe(time2, RBU.w);

        ksRotX3[2] = new Keyframe(time3, RBU.x);
        ksRotY3[2] = new Keyframe(time3, RBU.y);
        ksRotZ3[2] = new Keyframe(time3, RBU.z);
        ksRotW3[2] = new Keyframe(time3, RBU.w);

        ksRotX3[3] = new Keyframe(time4, RBD.x);
        ksRotY3[3] = new Keyframe(time4, RBD.y);
        ksRotZ3[3] = new Keyframe(time4, RBD.z);
        ksRotW3[3] = new Keyframe(time4, RBD.w);

        ksRotX3[4] = new Keyframe(time5, RBU.x);
        ksRotY3[4] = new Keyframe(time5, RBU.y);
        ksRotZ3[4] = new Keyframe(time5, RBU.z);
        ksRotW3[4] = new Keyframe(time5, RBU.w);

        ksRotX3[5] = new Keyframe(time6, RBU.x);
        ksRotY3[5] = new Keyframe(time6, RBU.y);
        ksRotZ3[5] = new Keyframe(time6, RBU.z);
        ksRotW3[5] = new Keyframe(time6, RBU.w);

        ksRotX3[6] = new Keyframe(time7, RBD.x);
        ksRotY3[6] = new Keyframe(time7, RBD.y);
        ksRotZ3[6] = new Keyframe(time7, RBD.z);
        ksRotW3[6] = new Keyframe(time7, RBD.w);

        ksRotX3[7] = new Keyframe(time8, RBU.x);
        ksRotY3[7] = new Keyframe(time8, RBU.y);
        ksRotZ3[7] = new Keyframe(time8, RBU.z);
        ksRotW3[7] = new Keyframe(time8, RBU.w);

        ksRotX3[8] = new Keyframe(time9, RBU.x);
        ksRotY3[8] = new Keyframe(time9, RBU.y);
        ksRotZ3[8] = new Keyframe(time9, RBU.z);
        ksRotW3[8] = new Keyframe(time9, RBU.w);

        ksRotX3[9] = new Keyframe(time10, RBD.x);
        ksRotY3[9] = new Keyframe(time10, RBD.y);
        ksRotZ3[9] = new Keyframe(time10, RBD.z);
        ksRotW3[9] = new Keyframe(time10, RBD.w);

        ksRotX3[10] = new Keyframe(time11, RBU.x);
        ksRotY3[10] = new Keyframe(time11, RBU.y);
        ksRotZ3[10] = new Keyframe(time11, RBU.z);
        ksRotW3[10] = new Keyframe(time11, RBU.w);

        ksRotX3[11] = new Keyframe(time12, RBU.x);
        ksRotY3[11] = new Keyframe(time12, RBU.y);
        ksRotZ3[11] = new Keyframe(time12, RBU.z);
        ksRotW3[11] = new Keyframe(time12, RBU.w);

        ksRotX3[12] = new Keyframe(time13, RBD.x);
        ksRotY3[12] = new Keyframe(time13, RBD.y);
        ksRotZ3[12] = new Keyframe(time13, RBD.z);
        ksRotW3[12] = new Keyframe(time13, RBD.w);

        ksRotX3[13] = new Keyframe(time14, RBU.x);
        ksRotY3[13] = new Keyframe(time14, RBU.y);
        ksRotZ3[13] = new Keyframe(time14, RBU.z);
        ksRotW3[13] = new Keyframe(time14, RBU.w);

        ksRotX3[14] = new Keyframe(time15, RBU.x);
        ksRotY3[14] = new Keyframe(time15, RBU.y);
        ksRotZ3[14] = new Keyframe(time15, RBU.z);
        ksRotW3[14] = new Keyframe(time15, RBU.w);

        ksRotX3[15] = new Keyframe(time16, RBU.x);
        ksRotY3[15] = new Keyframe(time16, RBU.y);
        ksRotZ3[15] = new Keyframe(time16, RBU.z);
        ksRotW3[15] = new Keyframe(time16, RBU.w);





        anCurv4X = new AnimationCurve(ksRotX3);
        anCurv4Y = new AnimationCurve(ksRotY3);
        anCurv4Z = new AnimationCurve(ksRotZ3);
        anCurv4W = new AnimationCurve(ksRotW3);

        clipKBRStep2 = new AnimationClip();
        clipKBRStep2.legacy = true;

        clipKBRStep2.SetCurve(string.Empty, typeof(Transform), "localRotation.x", anCurv4X);
        clipKBRStep2.SetCurve(string.Empty, typeof(Transform), "localRotation.y", anCurv4Y);
        clipKBRStep2.SetCurve(string.Empty, typeof(Transform), "localRotation.z", anCurv4Z);
        clipKBRStep2.SetCurve(string.Empty, typeof(Transform), "localRotation.w", anCurv4W);

        kbRAnim.AddClip(clipKBRStep2, "step2");
        kbRAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
        kbRAnim.AddClip(clipKBRStep2, "step3");
        // Step 3 shares clipKBRStep2, as the right pedal does.
        kbRAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;



        
        // The left-foot times place the down keys at timeK2 (0.281) and timeK6 (1.031). These are
        // exactly the two track hits that none of the right-foot down keys cover. Each down key
        // has an up key 0.07 s before it and 0.07 s after it.
        float timeK1 = (.211f);
        float timeK2 = (.281f);
        float timeK3 = (.351f);
        float timeK4 = (.981f);
        float timeK5 = (.981f);
        float timeK6 = (1.031f);
        float timeK7 = (1.101f);
        float timeK8 = (1.5f);




        ksRotX4 = new Keyframe[5];
        ksRotY4 = new Keyframe[5];
        ksRotZ4 = new Keyframe[5];
        ksRotW4 = new Keyframe[5];

        // Step 1 keeps the left pedal at LPU except for one press at 0.281 s, the third
        // CompositeSampleOntoTrack hit of every step.
        ksRotX4[0] = new Keyframe(0f, LPU.x);
        ksRotY4[0] = new Keyframe(0f, LPU.y);
        ksRotZ4[0] = new Keyframe(0f, LPU.z);
        ksRotW4[0] = new Keyframe(0f, LPU.w);

        ksRotX4[1] = new Keyframe(timeK1, LPU.x);
        ksRotY4[1] = new Keyframe(timeK1, LPU.y);
        ksRotZ4[1] = new Keyframe(timeK1, LPU.z);
        ksRotW4[1] = new Keyframe(timeK1, LPU.w);

        ksRotX4[2] = new Keyframe(timeK2, LPD.x);
        ksRotY4[2] = new Keyframe(timeK2, LPD.y);
        ksRotZ4[2] = new Keyframe(timeK2, LPD.z);
        ksRotW4[2] = new Keyframe(timeK2, LPD.w);

        ksRotX4[3] = new Keyframe(timeK3, LPU.x);
        ksRotY4[3] = new Keyframe(timeK3, LPU.y);
        ksRotZ4[3] = new Keyframe(timeK3, LPU.z);
        ksRotW4[3] = new Keyframe(timeK3, LPU.w);



        ksRotX4[4] = new Keyframe(1.5f, LPU.x);
        ksRotY4[4] = new Keyframe(1.5f, LPU.y);
        ksRotZ4[4] = new Keyframe(1.5f, LPU.z);
        ksRotW4[4] = new Keyframe(1.5f, LPU.w);



        anCurv4X = new AnimationCurve(ksRotX4);
        anCurv4Y = new AnimationCurve(ksRotY4);
        anCurv4Z = new AnimationCurve(ksRotZ4);
        anCurv4W = new AnimationCurve(ksRotW4);

        clipKPLStep1 = new AnimationClip();
        clipKPLStep1.legacy = true;

        clipKPLStep1.SetCurve(string.Empty, typeof(Transform), "localRotation.x", anCurv4X);
        clipKPLStep1.SetCurve(string.Empty, typeof(Transform), "localRotation.y", anCurv4Y);
        clipKPLStep1.SetCurve(string.Empty, typeof(Transform), "localRotation.z", anCurv4Z);
        clipKPLStep1.SetCurve(string.Empty, typeof(Transform), "localRotation.w", anCurv4W);

        kpLAnim.AddClip(clipKPLStep1, "step1");
        kpLAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;

        // Step 2 reuses clipKPLStep1, because its only left-foot hit is again at 0.281 s.
        kpLAnim.AddClip(clipKPLStep1, "step2");
        kpLAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;


        // Nine keys add a second press at 1.031 s, the hit that only step three has.
        ksRotX4 = new Keyframe[9];
        ksRotY4 = new Keyframe[9];
        ksRotZ4 = new Keyframe[9];
        ksRotW4 = new Keyframe[9];

        ksRotX4[0] = new Keyframe(0f, LPU.x);
        ksRotY4[0] = new Keyframe(0f, LPU.y);
        ksRotZ4[0] = new Keyframe(0f, LPU.z);
        ksRotW4[0] = new Keyframe(0f, LPU.w);

        ksRotX4[1] = new Keyframe(timeK1, LPU.x);
        ksRotY4[1] = new Keyframe(timeK1, LPU.y);
        ksRotZ4[1] = new Keyframe(timeK1, LPU.z);
        ksRotW4[1] = new Keyframe(timeK1, LPU.w);

        ksRotX4[2] = new Keyframe(timeK2, LPD.x);
        ksRotY4[2] = new Keyframe(timeK2, LPD.y);
        ksRotZ4[2] = new Keyframe(timeK2, LPD.z);
        ksRotW4[2] = new Keyframe(timeK2, LPD.w);

        ksRotX4[3] = new Keyframe(timeK3, LPU.x);
        ksRotY4[3] = new Keyframe(timeK3, LPU.y);
        ksRotZ4[3] = new Keyframe(timeK3, LPU.z);
        ksRotW4[3] = new Keyframe(timeK3, LPU.w);

        // The keys at timeK4 and timeK5 hold LPU up to 0.981 s, so the pedal stays up between the
        // two presses.
        ksRotX4[4] = new Keyframe(timeK4, LPU.x);
        ksRotY4[4] = new Keyframe(timeK4, LPU.y);
        ksRotZ4[4] = new Keyframe(timeK4, LPU.z);
        ksRotW4[4] = new Keyframe(timeK4, LPU.w);

        ksRotX4[5] = new Keyframe(timeK5, LPU.x);
        ksRotY4[5] = new Keyframe(timeK5, LPU.y);
        ksRotZ4[5] = new Keyframe(timeK5, LPU.z);
        ksRotW4[5] = new Keyframe(timeK5, LPU.w);

        ksRotX4[6] = new Keyframe(timeK6, LPD.x);
        ksRotY4[6] = new Keyframe(timeK6, LPD.y);
        ksRotZ4[6] = new Keyframe(timeK6, LPD.z);
        ksRotW4[6] = new Keyframe(timeK6, LPD.w);

        ksRotX4[7] = new Keyframe(timeK7, LPU.x);
        ksRotY4[7] = new Keyframe(timeK7, LPU.y);
        ksRotZ4[7] = new Keyframe(timeK7, LPU.z);
        ksRotW4[7] = new Keyframe(timeK7, LPU.w);

        ksRotX4[8] = new Keyframe(timeK8, LPU.x);
        ksRotY4[8] = new Keyframe(timeK8, LPU.y);
        ksRotZ4[8] = new Keyframe(timeK8, LPU.z);
        ksRotW4[8] = new Keyframe(timeK8, LPU.w);


        anCurv4X = new AnimationCurve(ksRotX4);
        anCurv4Y = new AnimationCurve(ksRotY4);
        anCurv4Z = new AnimationCurve(ksRotZ4);
        anCurv4W = new AnimationCurve(ksRotW4);

        clipKPLStep2 = new AnimationClip();
        clipKPLStep2.legacy = true;

        clipKPLStep2.SetCurve(string.Empty, typeof(Transform), "localRotation.x", anCurv4X);
        clipKPLStep2.SetCurve(string.Empty, typeof(Transform), "localRotation.y", anCurv4Y);
        clipKPLStep2.SetCurve(string.Empty, typeof(Transform), "localRotation.z", anCurv4Z);
        clipKPLStep2.SetCurve(string.Empty, typeof(Transform), "localRotation.w", anCurv4W);

        // This clip is registered only as step3.
        kpLAnim.AddClip(clipKPLStep2, "step3");
        kpLAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;


        // The left beater follows the left pedal's key times, using LBU and LBD.
        ksRotX5 = new Keyframe[5];
        ksRotY5 = new Keyframe[5];
        ksRotZ5 = new Keyframe[5];
        ksRotW5 = new Keyframe[5];

        ksRotX5[0] = new Keyframe(0f, LBU.x);
        ksRotY5[0] = new Keyframe(0f, LBU.y);
        ksRotZ5[0] = new Keyframe(0f, LBU.z);
        ksRotW5[0] = new Keyframe(0f, LBU.w);

        ksRotX5[1] = new Keyframe(timeK1, LBU.x);
        ksRotY5[1] = new Keyframe(timeK1, LBU.y);
        ksRotZ5[1] = new Keyframe(timeK1, LBU.z);
        ksRotW5[1] = new Keyframe(timeK1, LBU.w);

        ksRotX5[2] = new Keyframe(timeK2, LBD.x);
        ksRotY5[2] = new Keyframe(timeK2, LBD.y);
        ksRotZ5[2] = new Keyframe(timeK2, LBD.z);
        ksRotW5[2] = new Keyframe(timeK2, LBD.w);

        ksRotX5[3] = new Keyframe(timeK3, LBU.x);
        ksRotY5[3] = new Keyframe(timeK3, LBU.y);
        ksRotZ5[3] = new Keyframe(timeK3, LBU.z);
        ksRotW5[3] = new Keyframe(timeK3, LBU.w);



        ksRotX5[4] = new Keyframe(1.5f, LBU.x);
        ksRotY5[4] = new Keyframe(1.5f, LBU.y);
        ksRotZ5[4] = new Keyframe(1.5f, LBU.z);
        ksRotW5[4] = new Keyframe(1.5f, LBU.w);



        anCurv4X = new AnimationCurve(ksRotX5);
        anCurv4Y = new AnimationCurve(ksRotY5);
        anCurv4Z = new AnimationCurve(ksRotZ5);
        anCurv4W = new AnimationCurve(ksRotW5);

        clipKBLStep1 = new AnimationClip();
        clipKBLStep1.legacy = true;

        clipKBLStep1.SetCurve(string.Empty, typeof(Transform), "localRotation.x", anCurv4X);
        clipKBLStep1.SetCurve(string.Empty, typeof(Transform), "localRotation.y", anCurv4Y);
        clipKBLStep1.SetCurve(string.Empty, typeof(Transform), "localRotation.z", anCurv4Z);
        clipKBLStep1.SetCurve(string.Empty, typeof(Transform), "localRotation.w", anCurv4W);

        kbLAnim.AddClip(clipKBLStep1, "step1");
        kbLAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;

        // Step 2 shares the single-press clip, as the left pedal does.
        kbLAnim.AddClip(clipKBLStep1, "step2");
        kbLAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;


        // Nine-key beater clip with the second press at 1.031 s, used for step 3.
        ksRotX5 = new Keyframe[9];
        ksRotY5 = new Keyframe[9];
        ksRotZ5 = new Keyframe[9];
        ksRotW5 = new Keyframe[9];

        ksRotX5[0] = new Keyframe(0f, LBU.x);
        ksRotY5[0] = new Keyframe(0f, LBU.y);
        ksRotZ5[0] = new Keyframe(0f, LBU.z);
        ksRotW5[0] = new Keyframe(0f, LBU.w);

        ksRotX5[1] = new Keyframe(timeK1, LBU.x);
        ksRotY5[1] = new Keyframe(timeK1, LBU.y);
        ksRotZ5[1] = new Keyframe(timeK1, LBU.z);
        ksRotW5[1] = new Keyframe(timeK1, LBU.w);

        ksRotX5[2] = new Keyframe(timeK2, LBD.x);
        ksRotY5[2] = new Keyframe(timeK2, LBD.y);
        ksRotZ5[2] = new Keyframe(timeK2, LBD.z);
        ksRotW5[2] = new Keyframe(timeK2, LBD.w);

        ksRotX5[3] = new Keyframe(timeK3, LBU.x);
        ksRotY5[3] = new Keyframe(timeK3, LBU.y);
        ksRotZ5[3] = new Keyframe(timeK3, LBU.z);
        ksRotW5[3] = new Keyframe(timeK3, LBU.w);

        ksRotX5[4] = new Keyframe(timeK4, LBU.x);
        ksRotY5[4] = new Keyframe(timeK4, LBU.y);
        ksRotZ5[4] = new Keyframe(timeK4, LBU.z);
        ksRotW5[4] = new Keyframe(timeK4, LBU.w);

        ksRotX5[5] = new Keyframe(timeK5, LBU.x);
        ksRotY5[5] = new Keyframe(timeK5, LBU.y);
        ksRotZ5[5] = new Keyframe(timeK5, LBU.z);
        ksRotW5[5] = new Keyframe(timeK5, LBU.w);

        ksRotX5[6] = new Keyframe(timeK6, LBD.x);
        ksRotY5[6] = new Keyframe(timeK6, LBD.y);
        ksRotZ5[6] = new Keyframe(timeK6, LBD.z);
        ksRotW5[6] = new Keyframe(timeK6, LBD.w);

        ksRotX5[7] = new Keyframe(timeK7, LBU.x);
        ksRotY5[7] = new Keyframe(timeK7, LBU.y);
        ksRotZ5[7] = new Keyframe(timeK7, LBU.z);
        ksRotW5[7] = new Keyframe(timeK7, LBU.w);

        ksRotX5[8] = new Keyframe(timeK8, LBU.x);
        ksRotY5[8] = new Keyframe(timeK8, LBU.y);
        ksRotZ5[8] = new Keyframe(timeK8, LBU.z);
        ksRotW5[8] = new Keyframe(timeK8, LBU.w);


        anCurv4X = new AnimationCurve(ksRotX5);
        anCurv4Y = new AnimationCurve(ksRotY5);
        anCurv4Z = new AnimationCurve(ksRotZ5);
        anCurv4W = new AnimationCurve(ksRotW5);

        clipKBLStep2 = new AnimationClip();
        clipKBLStep2.legacy = true;

        clipKBLStep2.SetCurve(string.Empty, typeof(Transform), "localRotation.x", anCurv4X);
        clipKBLStep2.SetCurve(string.Empty, typeof(Transform), "localRotation.y", anCurv4Y);
        clipKBLStep2.SetCurve(string.Empty, typeof(Transform), "localRotation.z", anCurv4Z);
        clipKBLStep2.SetCurve(string.Empty, typeof(Transform), "localRotation.w", anCurv4W);

        kbLAnim.AddClip(clipKBLStep2, "step3");
        kbLAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;


    }

   



    /// <summary>
    /// Writes the hits for the 1.5 s tempo into the three step buffers. The Third and Half methods
    /// use the same hit pattern at 4/3 and 2 times these offsets. The offsets are in seconds from
    /// the start of the step, and the second argument is the hit's volume (0.6, 0.7 or 1.0).
    /// </summary>
    void Full()
    {
        // PCMAll is reassigned before each group of calls, so each group runs with its own step
        // buffer current. Moving a call across one of these assignments changes which buffer is
        // current when it runs.
        SSref.PCMAll = SSref.PCMBufferStepOneF;
        // These offsets (0, 0.187 and 0.281) are the kick marker's flash times in step1. The 0.187
        // hit has the lower 0.6 volume.
        SSref.CompositeSampleOntoTrack(0.000f, 1.0f);
        SSref.CompositeSampleOntoTrack(0.187f, 0.6f);
        SSref.CompositeSampleOntoTrack(0.281f, 1.0f);
        SSref.CompositeSampleOntoTrackA(0.375f, 0.7f); //left hand
        SSref.CompositeSampleOntoTrackB(0.000f, 0.7f); //left foot
        SSref.CompositeSampleOntoTrackB(0.375f, 0.7f); //left foot

        // Step two adds hits at 0.468, 0.750 and 0.937 s, and a second TrackA and TrackB pair at
        // 1.125 and 0.750/1.125.
        SSref.PCMAll = SSref.PCMBufferStepTwoF;
        SSref.CompositeSampleOntoTrack(0.000f, 1.0f);
        SSref.CompositeSampleOntoTrack(0.187f, 0.6f);
        SSref.CompositeSampleOntoTrack(0.281f, 1.0f);
        SSref.CompositeSampleOntoTrack(0.468f, 1.0f);
        SSref.CompositeSampleOntoTrack(0.750f, 1.0f);
        SSref.CompositeSampleOntoTrack(0.937f, 0.6f);
        SSref.CompositeSampleOntoTrackA(0.375f, 0.7f); //left hand
        SSref.CompositeSampleOntoTrackA(1.125f, 0.7f); //left hand
        SSref.CompositeSampleOntoTrackB(0.000f, 0.7f); //left foot
        SSref.CompositeSampleOntoTrackB(0.375f, 0.7f); //left foot
        SSref.CompositeSampleOntoTrackB(0.750f, 0.7f); //left foot
        SSref.CompositeSampleOntoTrackB(1.125f, 0.7f); //left foot

        // Step three repeats step two with the 0.937 hit at full volume, plus one more quiet hit
        // at 1.031 s.
        SSref.PCMAll = SSref.PCMBufferStepThreeF;
        SSref.CompositeSampleOntoTrack(0.000f, 1.0f);
        SSref.CompositeSampleOntoTrack(0.187f, 0.6f);
        SSref.CompositeSampleOntoTrack(0.281f, 1.0f);
        SSref.CompositeSampleOntoTrack(0.468f, 1.0f);
        SSref.CompositeSampleOntoTrack(0.750f, 1.0f);
        SSref.CompositeSampleOntoTrack(0.937f, 1.0f);
        SSref.CompositeSampleOntoTrack(1.031f, 0.6f);
        SSref.CompositeSampleOntoTrackA(0.375f, 0.7f); //left hand
        SSref.CompositeSampleOntoTrackA(1.125f, 0.7f); //left hand
        SSref.CompositeSampleOntoTrackB(0.000f, 0.7f); //left foot
        SSref.CompositeSampleOntoTrackB(0.375f, 0.7f); //left foot
        SSref.CompositeSampleOntoTrackB(0.750f, 0.7f); //left foot
        SSref.CompositeSampleOntoTrackB(1.125f, 0.7f); //left foot
    }

    /// <summary>
    /// Writes the same pattern for the 2 s track through the Track2 calls. Each Full offset is
    /// multiplied by 2/1.5. For example, 0.187 becomes 0.250, 0.281 becomes 0.375, and 1.125
    /// becomes 1.500.
    /// </summary>
    void Third()
    {
        // In this method the TrackA hits use volume 1.0, where Full uses 0.7.
        SSref.PCMAll = SSref.PCMBufferStepOneT;
        SSref.CompositeSampleOntoTrack2(0.000f, 1.0f);
        SSref.CompositeSampleOntoTrack2(0.250f, 0.6f);
        SSref.CompositeSampleOntoTrack2(0.375f, 1.0f);
        SSref.CompositeSampleOntoTrack2A(0.500f, 1.0f); //left hand
        SSref.CompositeSampleOntoTrack2B(0.000f, 0.7f); //left foot
        SSref.CompositeSampleOntoTrack2B(0.500f, 0.7f); //left foot

        // Step two scales 0.468, 0.750 and 0.937 from Full to 0.625, 1.000 and 1.250. Here the
        // 1.250 hit has volume 1.0.
        SSref.PCMAll = SSref.PCMBufferStepTwoT;
        SSref.CompositeSampleOntoTrack2(0.000f, 1.0f);
        SSref.CompositeSampleOntoTrack2(0.250f, 0.6f);
        SSref.CompositeSampleOntoTrack2(0.375f, 1.0f);
        SSref.CompositeSampleOntoTrack2(0.625f, 1.0f);
        SSref.CompositeSampleOntoTrack2(1.000f, 1.0f);
        SSref.CompositeSampleOntoTrack2(1.250f, 1.0f);
        SSref.CompositeSampleOntoTrack2A(0.500f, 1.0f); //left hand
        SSref.CompositeSampleOntoTrack2A(1.500f, 1.0f); //left hand
        SSref.CompositeSampleOntoTrack2B(0.000f, 0.7f); //left foot
        SSref.CompositeSampleOntoTrack2B(0.500f, 0.7f); //left foot
        SSref.CompositeSampleOntoTrack2B(1.000f, 0.7f); //left foot
        SSref.CompositeSampleOntoTrack2B(1.500f, 0.7f); //left foot
        // Step three adds 1.375 s, which is Full's 1.031 scaled by 4/3. It has volume 1.0 here.
        SSref.PCMAll = SSref.PCMBufferStepThreeT;
        SSref.CompositeSampleOntoTrack2(0.000f, 1.0f);
        SSref.CompositeSampleOntoTrack2(0.250f, 0.6f);
        SSref.CompositeSampleOntoTrack2(0.375f, 1.0f);
        SSref.CompositeSampleOntoTrack2(0.625f, 1.0f);
        SSref.CompositeSampleOntoTrack2(1.000f, 1.0f);
        SSref.CompositeSampleOntoTrack2(1.250f, 1.0f);
        SSref.CompositeSampleOntoTrack2(1.375f, 1.0f);
        SSref.CompositeSampleOntoTrack2A(0.500f, 1.0f); //left hand
        SSref.CompositeSampleOntoTrack2A(1.500f, 1.0f); //left hand
        SSref.CompositeSampleOntoTrack2B(0.000f, 0.7f); //left foot
        SSref.CompositeSampleOntoTrack2B(0.500f, 0.7f); //left foot
        SSref.CompositeSampleOntoTrack2B(1.000f, 0.7f); //left foot
        SSref.CompositeSampleOntoTrack2B(1.500f, 0.7f); //left foot
    }

    /// <summary>
    /// Writes the pattern for the 3 s track through the Track3 calls, doubling each Full offset.
    /// For example, 0.187 becomes 0.375, 0.281 becomes 0.562, and 1.125 becomes 2.250. It then
    /// schedules Assign.
    /// </summary>
    void Half() 
    {
        
             
        // TrackA uses volume 1.0 here, as in Third.
        SSref.PCMAll = SSref.PCMBufferStepOneH;
        SSref.CompositeSampleOntoTrack3(0.000f, 1.0f);
        SSref.CompositeSampleOntoTrack3(0.375f, 0.6f);
        SSref.CompositeSampleOntoTrack3(0.562f, 1.0f);
        SSref.CompositeSampleOntoTrack3A(0.750f, 1.0f); //left hand
        SSref.CompositeSampleOntoTrack3B(0.000f, 0.7f); //left foot
        SSref.CompositeSampleOntoTrack3B(0.750f, 0.7f); //left foot

        // Step two doubles 0.468, 0.750 and 0.937 from Full to 0.937, 1.500 and 1.875. The TrackA
        // and TrackB hits fall at 0.750, 1.500 and 2.250.
        SSref.PCMAll = SSref.PCMBufferStepTwoH;
        SSref.CompositeSampleOntoTrack3(0.000f, 1.0f);
        SSref.CompositeSampleOntoTrack3(0.375f, 0.6f);
        SSref.CompositeSampleOntoTrack3(0.562f, 1.0f);
        SSref.CompositeSampleOntoTrack3(0.937f, 1.0f);
        SSref.CompositeSampleOntoTrack3(1.500f, 1.0f);
        SSref.CompositeSampleOntoTrack3(1.875f, 1.0f);
        SSref.CompositeSampleOntoTrack3A(0.750f, 1.0f); //left hand
        SSref.CompositeSampleOntoTrack3A(2.250f, 1.0f); //left hand
        SSref.CompositeSampleOntoTrack3B(0.000f, 0.7f); //left foot
        SSref.CompositeSampleOntoTrack3B(0.750f, 0.7f); //left foot
        SSref.CompositeSampleOntoTrack3B(1.500f, 0.7f); //left foot
        SSref.CompositeSampleOntoTrack3B(2.250f, 0.7f); //left foot

        // Step three adds 2.062 s, which is Full's 1.031 doubled. It has the quiet 0.6 volume.
        SSref.PCMAll = SSref.PCMBufferStepThreeH;
        SSref.CompositeSampleOntoTrack3(0.000f, 1.0f);
        SSref.CompositeSampleOntoTrack3(0.375f, 0.6f);
        SSref.CompositeSampleOntoTrack3(0.562f, 1.0f);
        SSref.CompositeSampleOntoTrack3(0.937f, 1.0f);
        SSref.CompositeSampleOntoTrack3(1.500f, 1.0f);
        SSref.CompositeSampleOntoTrack3(1.875f, 1.0f);
        SSref.CompositeSampleOntoTrack3(2.062f, 0.6f);
        SSref.CompositeSampleOntoTrack3A(0.750f, 1.0f); //left hand
        SSref.CompositeSampleOntoTrack3A(2.250f, 1.0f); //left hand
        SSref.CompositeSampleOntoTrack3B(0.000f, 0.7f); //left foot
        SSref.CompositeSampleOntoTrack3B(0.750f, 0.7f); //left foot
        SSref.CompositeSampleOntoTrack3B(1.500f, 0.7f); //left foot
        SSref.CompositeSampleOntoTrack3B(2.250f, 0.7f); //left foot

        // Invoke calls Assign by name after 0.05 s. Because Third runs right after Half in the
        // same Start call, all nine buffers are filled by the time Assign runs. Renaming Assign
        // without changing this string means it is never called.
        Invoke("Assign", 0.05f);
    }

    /// <summary>
    /// Runs once, from the Invoke in Half. It passes 1 to SSref.Assign, the same argument that
    /// Awake passed to TrackDurAssign.
    /// </summary>
    void Assign()
    {
        SSref.Assign(1);
    }
}
