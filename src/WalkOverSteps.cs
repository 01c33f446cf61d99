/*
 * Builds one drum pattern in three variants when the scene loads, both as audio and as looping
 * on-screen animation. Awake writes track durations, wait times, enable flags and rest poses into
 * static fields of other classes and caches Animation components. Start then composites samples
 * into nine PCM buffers on SSref: three variants at each of three lengths. It also builds legacy
 * AnimationClips that flash the kick, snare and hi-hat indicators and swing the sticks and pedals
 * on the same 1.5 second timeline as the full-length audio. Every Animation component gets clips
 * under the names "step1", "step2" and "step3", each set to loop. A delayed SSref.Assign(1) runs
 * only after Start has returned and all three audio groups have been written.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Derives from BaseFillsNew. The scene objects (kickColorChange, leftStick, the pedal and beater
/// objects), the pose quaternions (srl, hrdr, RPU, LBD and the rest), SSref and the clip and
/// keyframe array fields used below are not declared here, so they come from that base class.
/// </summary>
public class WalkOverSteps : BaseFillsNew
{

    /// <summary>
    /// Loop lengths in seconds, copied to AnimationControl in Awake. Their ratio 1.5 : 2 : 3
    /// matches the track durations below and the time scaling between Full(), Third() and Half().
    /// </summary>
    float fullWait = 1.5f;
    float thirdWait = 2f;
    float halfWait = 3f;

    /// <summary>
    /// Peak localScale for the indicator flashes. z is used by the kick curves and x by the snare
    /// and hi-hat curves. Every curve returns the scale to 0 between hits, so an indicator is only
    /// visible at size while it flashes.
    /// </summary>
    float z = .04f;
    float x = .05f;

    /// <summary>
    /// Track lengths in seconds for the three tempo groups. The first matches the 1.5 second end
    /// key of every clip built in Start.
    /// </summary>
    float trackDuration = 1.5f;
    float trackDuration2 = 2f;
    float trackDuration3 = 3f;

    /// <summary>
    /// Runs before Start. It must publish the durations, flags and rest poses and cache the
    /// Animation components before Start builds anything that uses them.
    /// </summary>
    void Awake () {
      // Each tempo group has four duration slots. The F slots get 1.5, the T slots 2 and the H
      // slots 3, matching the latest sample times written by Full(), Third() and Half().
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

      // Called only after all twelve durations above are written, so it sees their final values.
      SSref.TrackDurAssign (1);

      // Turns on every drum and limb animation script, including both stick scripts and both kick
      // pedals, through their static flags.
      KickAnim.isKick = true;
      SnareAnim.isSnare = true;
      HihatAnim.isHihat = true;
      RightStickAnimationScript.isRstickUsed = true;
      LeftStickAnimationScript.isLstickUsed = true;
      KickThreeDAnimL.isKickL = true;
      KickThreeDAnimR.isKickR = true;

      // Sets a static step limit on AnimationControl. Start builds clips for three step names
      // only.
      AnimationControl.stepMax = 4;

      // Hands the three loop lengths to AnimationControl as static values, so it reads them from
      // here and not from this instance.
      AnimationControl.fullWaitS = fullWait;
      AnimationControl.thirdWaitS = thirdWait;
      AnimationControl.halfWaitS = halfWait;

      // The rest poses below are copied after Set() returns, so whatever Set() leaves in these
      // fields is what the other scripts receive as their starting pose.
      Set ();

      // The left stick starts at pose srl, which is also the first and last key of its clip built
      // in Start. Its loop therefore begins from the pose the script already holds.
      LeftStickAnimationScript.LSstartingPos = spl;
      LeftStickAnimationScript.LSstartingRot = srl;
      // The right stick is given hrur as its starting rotation, but its clip in Start begins and
      // ends on hrdr.
      RightStickAnimationScript.RSstartingPos = hpr;
      RightStickAnimationScript.RSstartingRot = hrur;

      // The pedal and beater "up" rotations become ManagerN's start rotations. The left clips rest
      // on LPU and LBU. The right clips begin on RPD and RBD and reach the up pose at 0.07 s.
      ManagerN.kpLStartRot = LPU;
      ManagerN.kbLStartRot = LBU;
      ManagerN.kpRStartRot = RPU;
      ManagerN.kbRStartRot = RBU;

      // Caches each object's Animation component into the inherited fields. A GameObject without
      // an Animation component gives null here.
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
    /// Builds the audio first, then one set of legacy clips per animated object. Every clip ends at
    /// 1.5 s and is registered under "step1", "step2" and "step3" with looping wrap mode.
    /// </summary>
    void Start ()
    {

      // Full and Third write to SSref synchronously. Half also schedules Assign for 0.05 s later,
      // and that callback can only fire after Start returns, so Assign sees all nine buffers
      // written.
      Full();
      Half();
      Third();

      Animation kAnim = kickColorChange.GetComponent<Animation>();
      // Three alpha/scale curve pairs for the kick indicator, one per step. Each later step adds
      // the extra kick hits that Full() adds to its later buffer.
      AnimationCurve textAlphaC = new AnimationCurve();
      AnimationCurve textXC = new AnimationCurve();

      AnimationCurve textAlphaC1 = new AnimationCurve();
      AnimationCurve textXC1 = new AnimationCurve();

      AnimationCurve textAlphaC2 = new AnimationCurve();
      AnimationCurve textXC2 = new AnimationCurve();


      // The loop opens already lit: alpha 1 at 0 and 0.02 s, dark by 0.04 s. This matches the kick
      // sample at time 0 in Full().
      textAlphaC.AddKey (0f, 1f);
      textAlphaC.AddKey (.02f, 1f);
      textAlphaC.AddKey (.04f, 0f);

      // Each flash is four keys: 0 at t, 1 at t+0.02, 1 at t+0.04 and 0 at t+0.06. Here t = 0.261,
      // so the peak is 0.281, the second kick time in Full()'s first buffer.
      textAlphaC.AddKey (.1f * 2.61f, 0f);
      textAlphaC.AddKey ((.1f * 2.61f) + .02f, 1f);
      textAlphaC.AddKey ((.1f * 2.61f) + .04f, 1f);
      textAlphaC.AddKey ((.1f * 2.61f) + .06f, 0f);

      // 0.542 + 0.02 = 0.562, the third kick time.
      textAlphaC.AddKey (.1f * 5.42f, 0f);
      textAlphaC.AddKey ((.1f * 5.42f) + .02f, 1f);
      textAlphaC.AddKey ((.1f * 5.42f) + .04f, 1f);
      textAlphaC.AddKey ((.1f * 5.42f) + .06f, 0f);

      // 0.73 + 0.02 = 0.75, the fourth kick time.
      textAlphaC.AddKey (.1f * 7.3f, 0f);
      textAlphaC.AddKey ((.1f * 7.3f) + .02f, 1f);
      textAlphaC.AddKey ((.1f * 7.3f) + .04f, 1f);
      textAlphaC.AddKey ((.1f * 7.3f) + .06f, 0f);

      // 0.917 + 0.02 = 0.937, the fifth kick time. The flash ends at 0.977, well before the 1.5 s
      // end key.
      textAlphaC.AddKey (.1f * 9.17f, 0f);
      textAlphaC.AddKey ((.1f * 9.17f) + .02f, 1f);
      textAlphaC.AddKey ((.1f * 9.17f) + .04f, 1f);
      textAlphaC.AddKey ((.1f * 9.17f) + .06f, 0f);

      // An end key at the full 1.5 s makes the clip length equal the track length, so the looping
      // animation stays in step with the looping audio.
      textAlphaC.AddKey (1.5f, 0f);

		  // The step2 curve has the five step1 flashes plus two more, peaking at 0.073 + 0.02 =
		  // 0.093 and 0.448 + 0.02 = 0.468. These are the two quieter kick times Full() adds in
		  // its second buffer.
		  textAlphaC1.AddKey (0f, 1f);
      textAlphaC1.AddKey (.02f, 1f);
      textAlphaC1.AddKey (.04f, 0f);

      textAlphaC1.AddKey (.1f * .73f, 0f);
      textAlphaC1.AddKey ((.1f * .73f) + .02f, 1f);
      textAlphaC1.AddKey ((.1f * .73f) + .04f, 1f);
      textAlphaC1.AddKey ((.1f * .73f) + .06f, 0f);

      textAlphaC1.AddKey (.1f * 2.61f, 0f);
      textAlphaC1.AddKey ((.1f * 2.61f) + .02f, 1f);
      textAlphaC1.AddKey ((.1f * 2.61f) + .04f, 1f);
      textAlphaC1.AddKey ((.1f * 2.61f) + .06f, 0f);

      // Peak at 0.468, the second of the step2 extra kicks.
      textAlphaC1.AddKey (.1f * 4.48f, 0f);
      textAlphaC1.AddKey ((.1f * 4.48f) + .02f, 1f);
      textAlphaC1.AddKey ((.1f * 4.48f) + .04f, 1f);
      textAlphaC1.AddKey ((.1f * 4.48f) + .06f, 0f);

      textAlphaC1.AddKey (.1f * 5.42f, 0f);
      textAlphaC1.AddKey ((.1f * 5.42f) + .02f, 1f);
      textAlphaC1.AddKey ((.1f * 5.42f) + .04f, 1f);
      textAlphaC1.AddKey ((.1f * 5.42f) + .06f, 0f);

      textAlphaC1.AddKey (.1f * 7.3f, 0f);
      textAlphaC1.AddKey ((.1f * 7.3f) + .02f, 1f);
      textAlphaC1.AddKey ((.1f * 7.3f) + .04f, 1f);
      textAlphaC1.AddKey ((.1f * 7.3f) + .06f, 0f);

      textAlphaC1.AddKey (.1f * 9.17f, 0f);
      textAlphaC1.AddKey ((.1f * 9.17f) + .02f, 1f);
      textAlphaC1.AddKey ((.1f * 9.17f) + .04f, 1f);
      textAlphaC1.AddKey ((.1f * 9.17f) + .06f, 0f);

      textAlphaC1.AddKey (1.5f, 0f);

      // The step3 curve repeats step2 and adds a flash that peaks at 0.823 + 0.02 = 0.843. This
      // matches the extra quiet kick in Full()'s third buffer.
      textAlphaC2.AddKey (0f, 1f);
      textAlphaC2.AddKey (.02f, 1f);
      textAlphaC2.AddKey (.04f, 0f);

      textAlphaC2.AddKey (.1f * .73f, 0f);
      textAlphaC2.AddKey ((.1f * .73f) + .02f, 1f);
      textAlphaC2.AddKey ((.1f * .73f) + .04f, 1f);
      textAlphaC2.AddKey ((.1f * .73f) + .06f, 0f);

      textAlphaC2.AddKey (.1f * 2.61f, 0f);
      textAlphaC2.AddKey ((.1f * 2.61f) + .02f, 1f);
      textAlphaC2.AddKey ((.1f * 2.61f) + .04f, 1f);
      textAlphaC2.AddKey ((.1f * 2.61f) + .06f, 0f);

      textAlphaC2.AddKey (.1f * 4.48f, 0f);
      textAlphaC2.AddKey ((.1f * 4.48f) + .02f, 1f);
      textAlphaC2.AddKey ((.1f * 4.48f) + .04f, 1f);
      textAlphaC2.AddKey ((.1f * 4.48f) + .06f, 0f);

      textAlphaC2.AddKey (.1f * 5.42f, 0f);
      textAlphaC2.AddKey ((.1f * 5.42f) + .02f, 1f);
      textAlphaC2.AddKey ((.1f * 5.42f) + .04f, 1f);
      textAlphaC2.AddKey ((.1f * 5.42f) + .06f, 0f);

      textAlphaC2.AddKey (.1f * 7.3f, 0f);
      textAlphaC2.AddKey ((.1f * 7.3f) + .02f, 1f);
      textAlphaC2.AddKey ((.1f * 7.3f) + .04f, 1f);
      textAlphaC2.AddKey ((.1f * 7.3f) + .06f, 0f);

      textAlphaC2.AddKey (.1f * 8.23f, 0f);
      textAlphaC2.AddKey ((.1f * 8.23f) + .02f, 1f);
      textAlphaC2.AddKey ((.1f * 8.23f) + .04f, 1f);
      textAlphaC2.AddKey ((.1f * 8.23f) + .06f, 0f);

      textAlphaC2.AddKey (.1f * 9.17f, 0f);
      textAlphaC2.AddKey ((.1f * 9.17f) + .02f, 1f);
      textAlphaC2.AddKey ((.1f * 9.17f) + .04f, 1f);
      textAlphaC2.AddKey ((.1f * 9.17f) + .06f, 0f);

      textAlphaC2.AddKey (1.5f, 0f);

      // Scale curves use the same key times as the alpha curves, so a flash grows to z (0.04) and
      // shrinks back to 0 exactly while the indicator is visible.
      textXC.AddKey (0f, z);
      textXC.AddKey (.02f, z);
      textXC.AddKey (.04f, 0f);

      textXC.AddKey (.1f * 2.61f, 0f);
      textXC.AddKey ((.1f * 2.61f) + .02f, z);
      textXC.AddKey ((.1f * 2.61f) + .04f, z);
      textXC.AddKey ((.1f * 2.61f) + .06f, 0f);

      textXC.AddKey (.1f * 5.42f, 0f);
      textXC.AddKey ((.1f * 5.42f) + .02f, z);
      textXC.AddKey ((.1f * 5.42f) + .04f, z);
      textXC.AddKey ((.1f * 5.42f) + .06f, 0f);

      textXC.AddKey (.1f * 7.3f, 0f);
      textXC.AddKey ((.1f * 7.3f) + .02f, z);
      textXC.AddKey ((.1f * 7.3f) + .04f, z);
      textXC.AddKey ((.1f * 7.3f) + .06f, 0f);

      textXC.AddKey (.1f * 9.17f, 0f);
      textXC.AddKey ((.1f * 9.17f) + .02f, z);
      textXC.AddKey ((.1f * 9.17f) + .04f, z);
      textXC.AddKey ((.1f * 9.17f) + .06f, 0f);

      textXC.AddKey (1.5f, 0f);
		  // Scale curve for step2, paired with textAlphaC1.
		  textXC1.AddKey (0f, z);
      textXC1.AddKey (.02f, z);
      textXC1.AddKey (.04f, 0f);

      textXC1.AddKey (.1f * .93f, 0f);
      textXC1.AddKey ((.1f * .73f) + .02f, z);
      textXC1.AddKey ((.1f * .73f) + .04f, z);
      textXC1.AddKey ((.1f * .73f) + .06f, 0f);

      textXC1.AddKey (.1f * 2.61f, 0f);
      textXC1.AddKey ((.1f * 2.61f) + .02f, z);
      textXC1.AddKey ((.1f * 2.61f) + .04f, z);
      textXC1.AddKey ((.1f * 2.61f) + .06f, 0f);

      textXC1.AddKey (.1f * 4.48f, 0f);
      textXC1.AddKey ((.1f * 4.48f) + .02f, z);
      textXC1.AddKey ((.1f * 4.48f) + .04f, z);
      textXC1.AddKey ((.1f * 4.48f) + .06f, 0f);

      textXC1.AddKey (.1f * 5.42f, 0f);
      textXC1.AddKey ((.1f * 5.42f) + .02f, z);
      textXC1.AddKey ((.1f * 5.42f) + .04f, z);
      textXC1.AddKey ((.1f * 5.42f) + .06f, 0f);

      textXC1.AddKey (.1f * 7.3f, 0f);
      textXC1.AddKey ((.1f * 7.3f) + .02f, z);
      textXC1.AddKey ((.1f * 7.3f) + .04f, z);
      textXC1.AddKey ((.1f * 7.3f) + .06f, 0f);

      textXC1.AddKey (.1f * 9.17f, 0f);
      textXC1.AddKey ((.1f * 9.17f) + .02f, z);
      textXC1.AddKey ((.1f * 9.17f) + .04f, z);
      textXC1.AddKey ((.1f * 9.17f) + .06f, 0f);

      textXC1.AddKey (1.5f, 0f);

      // Scale curve for step3, paired with textAlphaC2.
      textXC2.AddKey (0f, z);
      textXC2.AddKey (.02f, z);
      textXC2.AddKey (.04f, 0f);

      textXC2.AddKey (.1f * .93f, 0f);
      textXC2.AddKey ((.1f * .73f) + .02f, z);
      textXC2.AddKey ((.1f * .73f) + .04f, z);
      textXC2.AddKey ((.1f * .73f) + .06f, 0f);

      textXC2.AddKey (.1f * 2.61f, 0f);
      textXC2.AddKey ((.1f * 2.61f) + .02f, z);
      textXC2.AddKey ((.1f * 2.61f) + .04f, z);
      textXC2.AddKey ((.1f * 2.61f) + .06f, 0f);

      textXC2.AddKey (.1f * 4.48f, 0f);
      textXC2.AddKey ((.1f * 4.48f) + .02f, z);
      textXC2.AddKey ((.1f * 4.48f) + .04f, z);
      textXC2.AddKey ((.1f * 4.48f) + .06f, 0f);

      textXC2.AddKey (.1f * 5.42f, 0f);
      textXC2.AddKey ((.1f * 5.42f) + .02f, z);
      textXC2.AddKey ((.1f * 5.42f) + .04f, z);
      textXC2.AddKey ((.1f * 5.42f) + .06f, 0f);

      textXC2.AddKey (.1f * 7.3f, 0f);
      textXC2.AddKey ((.1f * 7.3f) + .02f, z);
      textXC2.AddKey ((.1f * 7.3f) + .04f, z);
      textXC2.AddKey ((.1f * 7.3f) + .06f, 0f);

      textXC2.AddKey (.1f * 8.23f, 0f);
      textXC2.AddKey ((.1f * 8.23f) + .02f, z);
      textXC2.AddKey ((.1f * 8.23f) + .04f, z);
      textXC2.AddKey ((.1f * 8.23f) + .06f, 0f);

      textXC2.AddKey (.1f * 9.17f, 0f);
      textXC2.AddKey ((.1f * 9.17f) + .02f, z);
      textXC2.AddKey ((.1f * 9.17f) + .04f, z);
      textXC2.AddKey ((.1f * 9.17f) + .06f, 0f);

      textXC2.AddKey (1.5f, 0f);

      // Legacy clips are needed because Animation.AddClip and playback by state name on the
      // Animation component accept only legacy clips.
      clipStep1 = new AnimationClip();
      clipStep1.legacy = true;
      // An empty path targets the object the Animation component sits on. Alpha goes to its
      // GUITexture color, and the one scale curve drives both x and y so the indicator grows
      // evenly.
      clipStep1.SetCurve("", typeof(GUITexture), "m_Color.a", textAlphaC);
      clipStep1.SetCurve("", typeof(Transform), "localScale.x", textXC);
      clipStep1.SetCurve("", typeof(Transform), "localScale.y", textXC);

      clipStep2 = new AnimationClip();
      clipStep2.legacy = true;
      clipStep2.SetCurve("", typeof(GUITexture), "m_Color.a", textAlphaC1);
      clipStep2.SetCurve("", typeof(Transform), "localScale.x", textXC1);
      clipStep2.SetCurve("", typeof(Transform), "localScale.y", textXC1);

      clipStep3 = new AnimationClip();
      clipStep3.legacy = true;
      clipStep3.SetCurve("", typeof(GUITexture), "m_Color.a", textAlphaC2);
      clipStep3.SetCurve("", typeof(Transform), "localScale.x", textXC2);
      clipStep3.SetCurve("", typeof(Transform), "localScale.y", textXC2);

      // All three kick clips go on the same component under distinct names, so the step is chosen
      // by which name is played.
      kAnim.AddClip(clipStep1, "step1");
      // An AnimationState can be looked up by name only after AddClip has registered that name, so
      // each wrapMode line must stay after its AddClip. Loop, as the step audio loops.
      kickColorChange.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
      kAnim.AddClip(clipStep2, "step2");
      kickColorChange.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
      kAnim.AddClip(clipStep3, "step3");
      kickColorChange.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;

      // A single snare clip serves all three steps, so the snare pattern does not change between
      // step1, step2 and step3.
      Animation sAnim = snareColorChange.GetComponent<Animation>();
      AnimationCurve textAlphaC4 = new AnimationCurve();
      AnimationCurve textXC4 = new AnimationCurve();

      // Unlike the kick, the snare starts dark: its first hit is later in the bar.
      textAlphaC4.AddKey (0f, 0f);

      // The snare flash is longer than the kick's: up at t+0.02, held to t+0.07, off at t+0.12.
      // With t = 0.355 the peak lands on 0.375, the first CompositeSampleOntoTrackA time in
      // Full().
      textAlphaC4.AddKey (.1f * 3.55f, 0f);
      textAlphaC4.AddKey ((.1f * 3.55f) + .02f, 1f);
      textAlphaC4.AddKey ((.1f * 3.55f) + .07f, 1f);
      textAlphaC4.AddKey ((.1f * 3.55f) + .12f, 0f);

      // 1.105 + 0.02 = 1.125, the second CompositeSampleOntoTrackA time in Full().
      textAlphaC4.AddKey (.1f * 11.05f, 0f);
      textAlphaC4.AddKey ((.1f * 11.05f) + .02f, 1f);
      textAlphaC4.AddKey ((.1f * 11.05f) + .07f, 1f);
      textAlphaC4.AddKey ((.1f * 11.05f) + .12f, 0f);

      textAlphaC4.AddKey (1.5f, 0f);
      // The snare scale curve opens at 0 to match its dark start, then reaches x at the same times
      // the alpha reaches 1.
      textXC4.AddKey (0f, 0f);

      textXC4.AddKey (.1f * 3.55f, 0f);
      textXC4.AddKey ((.1f * 3.55f) + .02f, x);
      textXC4.AddKey ((.1f * 3.55f) + .07f, x);
      textXC4.AddKey ((.1f * 3.55f) + .12f, 0f);

      textXC4.AddKey (.1f * 11.05f, 0f);
      textXC4.AddKey ((.1f * 11.05f) + .02f, x);
      textXC4.AddKey ((.1f * 11.05f) + .07f, x);
      textXC4.AddKey ((.1f * 11.05f) + .12f, 0f);

      textXC4.AddKey (1.5f, 0f);

      clip1Step1 = new AnimationClip();
      clip1Step1.legacy = true;
      clip1Step1.SetCurve("", typeof(GUITexture), "m_Color.a", textAlphaC4);
      clip1Step1.SetCurve("", typeof(Transform), "localScale.x", textXC4);
      clip1Step1.SetCurve("", typeof(Transform), "localScale.y", textXC4);

      // The same clip object is added under three names. Each name gets its own AnimationState, so
      // each needs its own wrap mode line.
      sAnim.AddClip(clip1Step1, "step1");
      snareColorChange.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
      sAnim.AddClip(clip1Step1, "step2");
      snareColorChange.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
      sAnim.AddClip(clip1Step1, "step3");
      snareColorChange.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;

      // The hi-hat clip, like the snare clip, is shared by all three steps.
      Animation hAnim = hihatColorChange.GetComponent<Animation>();
      AnimationCurve textAlphaC5 = new AnimationCurve();
      AnimationCurve textXC5 = new AnimationCurve();

      // The hi-hat opens lit for 0.05 s and fades by 0.1 s, matching the CompositeSampleOntoTrackB
      // sample at 0 in Full().
      textAlphaC5.AddKey (0f, 1f);
      textAlphaC5.AddKey (.05f, 1f);
      textAlphaC5.AddKey (.1f, 0f);

      // Peaks at 0.375, 0.75 and 1.125 match the other three CompositeSampleOntoTrackB times in
      // Full(). The hi-hat flash uses the same 0.02 / 0.07 / 0.12 shape as the snare.
      textAlphaC5.AddKey (.1f * 3.55f, 0f);
      textAlphaC5.AddKey ((.1f * 3.55f) + .02f, 1f);
      textAlphaC5.AddKey ((.1f * 3.55f) + .07f, 1f);
      textAlphaC5.AddKey ((.1f * 3.55f) + .12f, 0f);

      textAlphaC5.AddKey (.1f * 7.3f, 0f);
      textAlphaC5.AddKey ((.1f * 7.3f) + .02f, 1f);
      textAlphaC5.AddKey ((.1f * 7.3f) + .07f, 1f);
      textAlphaC5.AddKey ((.1f * 7.3f) + .12f, 0f);

      textAlphaC5.AddKey (.1f * 11.05f, 0f);
      textAlphaC5.AddKey ((.1f * 11.05f) + .02f, 1f);
      textAlphaC5.AddKey ((.1f * 11.05f) + .07f, 1f);
      textAlphaC5.AddKey ((.1f * 11.05f) + .12f, 0f);

      textAlphaC5.AddKey (1.5f, 0f);
      // The hi-hat scale opens at x to match its lit start.
      textXC5.AddKey (0f, x);

      textXC5.AddKey (.05f, x);
      textXC5.AddKey (.1f, 0f);

      textXC5.AddKey (.1f * 3.55f, 0f);
      textXC5.AddKey ((.1f * 3.55f) + .02f, x);
      textXC5.AddKey ((.1f * 3.55f) + .07f, x);
      textXC5.AddKey ((.1f * 3.55f) + .12f, 0f);

      textXC5.AddKey (.1f * 7.3f, 0f);
      textXC5.AddKey ((.1f * 7.3f) + .02f, x);
      textXC5.AddKey ((.1f * 7.3f) + .07f, x);
      textXC5.AddKey ((.1f * 7.3f) + .12f, 0f);

      textXC5.AddKey (.1f * 11.05f, 0f);
      textXC5.AddKey ((.1f * 11.05f) + .02f, x);
      textXC5.AddKey ((.1f * 11.05f) + .07f, x);
      textXC5.AddKey ((.1f * 11.05f) + .12f, 0f);

      textXC5.AddKey (1.5f, 0f);

      clip2Step1 = new AnimationClip();
      clip2Step1.legacy = true;
      clip2Step1.SetCurve("", typeof(GUITexture), "m_Color.a", textAlphaC5);
      clip2Step1.SetCurve("", typeof(Transform), "localScale.x", textXC5);
      clip2Step1.SetCurve("", typeof(Transform), "localScale.y", textXC5);

      hAnim.AddClip(clip2Step1, "step1");
      hihatColorChange.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
      hAnim.AddClip(clip2Step1, "step2");
      hihatColorChange.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
      hAnim.AddClip(clip2Step1, "step3");
      hihatColorChange.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;

      // Left stick rotation clip. The quaternion is split into four float curves, one per
      // component, built from parallel Keyframe arrays of equal length and identical times.
      Animation lsAnim = leftStick.GetComponent<Animation>();
      ksRotX = new Keyframe[10];
      ksRotY = new Keyframe[10];
      ksRotZ = new Keyframe[10];
      ksRotW = new Keyframe[10];

      // Holds rest pose srl from 0 to 0.075 s.
      ksRotX[0] = new Keyframe (0f, srl.x);
      ksRotY[0] = new Keyframe (0f, srl.y);
      ksRotZ[0] = new Keyframe (0f, srl.z);
      ksRotW[0] = new Keyframe (0f, srl.w);

      ksRotX[1] = new Keyframe (.1f * .75f, srl.x);
      ksRotY[1] = new Keyframe (.1f * .75f, srl.y);
      ksRotZ[1] = new Keyframe (.1f * .75f, srl.z);
      ksRotW[1] = new Keyframe (.1f * .75f, srl.w);

      // At 0.275 s the stick reaches srul and drops to srdl at 0.375 s, the snare time. It is back
      // at srl by 0.525 s.
      ksRotX[2] = new Keyframe (.1f * 2.75f, srul.x);
      ksRotY[2] = new Keyframe (.1f * 2.75f, srul.y);
      ksRotZ[2] = new Keyframe (.1f * 2.75f, srul.z);
      ksRotW[2] = new Keyframe (.1f * 2.75f, srul.w);

      ksRotX[3] = new Keyframe (.1f * 3.75f, srdl.x);
      ksRotY[3] = new Keyframe (.1f * 3.75f, srdl.y);
      ksRotZ[3] = new Keyframe (.1f * 3.75f, srdl.z);
      ksRotW[3] = new Keyframe (.1f * 3.75f, srdl.w);

      ksRotX[4] = new Keyframe (.1f * 5.25f, srl.x);
      ksRotY[4] = new Keyframe (.1f * 5.25f, srl.y);
      ksRotZ[4] = new Keyframe (.1f * 5.25f, srl.z);
      ksRotW[4] = new Keyframe (.1f * 5.25f, srl.w);

      // The second stroke repeats the first shape 0.75 s later: srul at 1.025, srdl at 1.125 (the
      // second snare time), srl at 1.275.
      ksRotX[5] = new Keyframe (.1f * 8.25f, srl.x);
      ksRotY[5] = new Keyframe (.1f * 8.25f, srl.y);
      ksRotZ[5] = new Keyframe (.1f * 8.25f, srl.z);
      ksRotW[5] = new Keyframe (.1f * 8.25f, srl.w);

      ksRotX[6] = new Keyframe (.1f * 10.25f, srul.x);
      ksRotY[6] = new Keyframe (.1f * 10.25f, srul.y);
      ksRotZ[6] = new Keyframe (.1f * 10.25f, srul.z);
      ksRotW[6] = new Keyframe (.1f * 10.25f, srul.w);

      ksRotX[7] = new Keyframe (.1f * 11.25f, srdl.x);
      ksRotY[7] = new Keyframe (.1f * 11.25f, srdl.y);
      ksRotZ[7] = new Keyframe (.1f * 11.25f, srdl.z);
      ksRotW[7] = new Keyframe (.1f * 11.25f, srdl.w);

      ksRotX[8] = new Keyframe (.1f * 12.75f, srl.x);
      ksRotY[8] = new Keyframe (.1f * 12.75f, srl.y);
      ksRotZ[8] = new Keyframe (.1f * 12.75f, srl.z);
      ksRotW[8] = new Keyframe (.1f * 12.75f, srl.w);

      // The last key equals the first (srl), so the looping rotation has no jump at the 1.5 s
      // wrap.
      ksRotX[9] = new Keyframe (1.5f, srl.x);
      ksRotY[9] = new Keyframe (1.5f, srl.y);
      ksRotZ[9] = new Keyframe (1.5f, srl.z);
      ksRotW[9] = new Keyframe (1.5f, srl.w);

      AnimationCurve leftStickC = new AnimationCurve(ksRotX);
      AnimationCurve leftStickC1 = new AnimationCurve(ksRotY);
      AnimationCurve leftStickC2 = new AnimationCurve(ksRotZ);
      AnimationCurve leftStickC3 = new AnimationCurve(ksRotW);

      clip4Step1 = new AnimationClip();
      clip4Step1.legacy = true;
      clip4Step1.SetCurve("", typeof(Transform), "localRotation.x", leftStickC);
      clip4Step1.SetCurve("", typeof(Transform), "localRotation.y", leftStickC1);
      clip4Step1.SetCurve("", typeof(Transform), "localRotation.z", leftStickC2);
      clip4Step1.SetCurve("", typeof(Transform), "localRotation.w", leftStickC3);

      // One left-stick clip serves all three steps.
      lsAnim.AddClip(clip4Step1, "step1");
      lsAnim["step1"].wrapMode = WrapMode.Loop;
      lsAnim.AddClip(clip4Step1, "step2");
      lsAnim["step2"].wrapMode = WrapMode.Loop;
      lsAnim.AddClip(clip4Step1, "step3");
      lsAnim["step3"].wrapMode = WrapMode.Loop;

      // Right stick clip, with 17 keys per quaternion component.
      Animation rsAnim = rightStick.GetComponent<Animation>();

      ksRotX1 = new Keyframe[17];
      ksRotY1 = new Keyframe[17];
      ksRotZ1 = new Keyframe[17];
      ksRotW1 = new Keyframe[17];

      // Starts in pose hrdr at 0. hrdr recurs at 0.375, 0.75, 1.125 and 1.5, the hi-hat times in
      // Full(). Between them the stick holds hrr briefly and lifts to hrur.
      ksRotX1[0] = new Keyframe (0f, hrdr.x);
      ksRotY1[0] = new Keyframe (0f, hrdr.y);
      ksRotZ1[0] = new Keyframe (0f, hrdr.z);
      ksRotW1[0] = new Keyframe (0f, hrdr.w);

      // After each hit the stick sits at hrr for a short hold: here 0.15 to 0.175 s. It then rises
      // to hrur at 0.275 s before coming down at 0.375 s.
      ksRotX1[1] = new Keyframe (.1f * 1.5f, hrr.x);
      ksRotY1[1] = new Keyframe (.1f * 1.5f, hrr.y);
      ksRotZ1[1] = new Keyframe (.1f * 1.5f, hrr.z);
      ksRotW1[1] = new Keyframe (.1f * 1.5f, hrr.w);

      ksRotX1[2] = new Keyframe (.1f * 1.75f, hrr.x);
      ksRotY1[2] = new Keyframe (.1f * 1.75f, hrr.y);
      ksRotZ1[2] = new Keyframe (.1f * 1.75f, hrr.z);
      ksRotW1[2] = new Keyframe (.1f * 1.75f, hrr.w);

      ksRotX1[3] = new Keyframe (.1f * 2.75f, hrur.x);
      ksRotY1[3] = new Keyframe (.1f * 2.75f, hrur.y);
      ksRotZ1[3] = new Keyframe (.1f * 2.75f, hrur.z);
      ksRotW1[3] = new Keyframe (.1f * 2.75f, hrur.w);

      ksRotX1[4] = new Keyframe (.1f * 3.75f, hrdr.x);
      ksRotY1[4] = new Keyframe (.1f * 3.75f, hrdr.y);
      ksRotZ1[4] = new Keyframe (.1f * 3.75f, hrdr.z);
      ksRotW1[4] = new Keyframe (.1f * 3.75f, hrdr.w);

      ksRotX1[5] = new Keyframe (.1f * 5.25f, hrr.x);
      ksRotY1[5] = new Keyframe (.1f * 5.25f, hrr.y);
      ksRotZ1[5] = new Keyframe (.1f * 5.25f, hrr.z);
      ksRotW1[5] = new Keyframe (.1f * 5.25f, hrr.w);

      ksRotX1[6] = new Keyframe (.1f * 5.5f, hrr.x);
      ksRotY1[6] = new Keyframe (.1f * 5.5f, hrr.y);
      ksRotZ1[6] = new Keyframe (.1f * 5.5f, hrr.z);
      ksRotW1[6] = new Keyframe (.1f * 5.5f, hrr.w);

      ksRotX1[7] = new Keyframe (.1f * 6.5f, hrur.x);
      ksRotY1[7] = new Keyframe (.1f * 6.5f, hrur.y);
      ksRotZ1[7] = new Keyframe (.1f * 6.5f, hrur.z);
      ksRotW1[7] = new Keyframe (.1f * 6.5f, hrur.w);

      ksRotX1[8] = new Keyframe (.1f * 7.5f, hrdr.x);
      ksRotY1[8] = new Keyframe (.1f * 7.5f, hrdr.y);
      ksRotZ1[8] = new Keyframe (.1f * 7.5f, hrdr.z);
      ksRotW1[8] = new Keyframe (.1f * 7.5f, hrdr.w);

      ksRotX1[9] = new Keyframe (.1f * 9f, hrr.x);
      ksRotY1[9] = new Keyframe (.1f * 9f, hrr.y);
      ksRotZ1[9] = new Keyframe (.1f * 9f, hrr.z);
      ksRotW1[9] = new Keyframe (.1f * 9f, hrr.w);

      ksRotX1[10] = new Keyframe (.1f * 9.25f, hrr.x);
      ksRotY1[10] = new Keyframe (.1f * 9.25f, hrr.y);
      ksRotZ1[10] = new Keyframe (.1f * 9.25f, hrr.z);
      ksRotW1[10] = new Keyframe (.1f * 9.25f, hrr.w);

      ksRotX1[11] = new Keyframe (.1f * 10.25f, hrur.x);
      ksRotY1[11] = new Keyframe (.1f * 10.25f, hrur.y);
      ksRotZ1[11] = new Keyframe (.1f * 10.25f, hrur.z);
      ksRotW1[11] = new Keyframe (.1f * 10.25f, hrur.w);

      ksRotX1[12] = new Keyframe (.1f * 11.25f, hrdr.x);
      ksRotY1[12] = new Keyframe (.1f * 11.25f, hrdr.y);
      ksRotZ1[12] = new Keyframe (.1f * 11.25f, hrdr.z);
      ksRotW1[12] = new Keyframe (.1f * 11.25f, hrdr.w);

      ksRotX1[13] = new Keyframe (.1f * 12.75f, hrr.x);
      ksRotY1[13] = new Keyframe (.1f * 12.75f, hrr.y);
      ksRotZ1[13] = new Keyframe (.1f * 12.75f, hrr.z);
      ksRotW1[13] = new Keyframe (.1f * 12.75f, hrr.w);

      ksRotX1[14] = new Keyframe (.1f * 13f, hrr.x);
      ksRotY1[14] = new Keyframe (.1f * 13f, hrr.y);
      ksRotZ1[14] = new Keyframe (.1f * 13f, hrr.z);
      ksRotW1[14] = new Keyframe (.1f * 13f, hrr.w);

      ksRotX1[15] = new Keyframe (.1f * 14f, hrur.x);
      ksRotY1[15] = new Keyframe (.1f * 14f, hrur.y);
      ksRotZ1[15] = new Keyframe (.1f * 14f, hrur.z);
      ksRotW1[15] = new Keyframe (.1f * 14f, hrur.w);

      // Ends on hrdr, the same value as the first key, so the loop wraps without a jump.
      ksRotX1[16] = new Keyframe (1.5f, hrdr.x);
      ksRotY1[16] = new Keyframe (1.5f, hrdr.y);
      ksRotZ1[16] = new Keyframe (1.5f, hrdr.z);
      ksRotW1[16] = new Keyframe (1.5f, hrdr.w);

      AnimationCurve rightStickC = new AnimationCurve(ksRotX1);
      AnimationCurve rightStickC1 = new AnimationCurve(ksRotY1);
      AnimationCurve rightStickC2 = new AnimationCurve(ksRotZ1);
      AnimationCurve rightStickC3 = new AnimationCurve(ksRotW1);

      clip3Step1 = new AnimationClip();
      clip3Step1.legacy = true;
      clip3Step1.SetCurve("", typeof(Transform), "localRotation.x", rightStickC);
      clip3Step1.SetCurve("", typeof(Transform), "localRotation.y", rightStickC1);
      clip3Step1.SetCurve("", typeof(Transform), "localRotation.z", rightStickC2);
      clip3Step1.SetCurve("", typeof(Transform), "localRotation.w", rightStickC3);
      // One right-stick clip serves all three steps.
      rsAnim.AddClip(clip3Step1, "step1");
      rightStick.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
      rsAnim.AddClip(clip3Step1, "step2");
      rightStick.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
      rsAnim.AddClip(clip3Step1, "step3");
      rightStick.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;

      // Shared key times for the right pedal and beater, in seconds. For example tr3 = 0.01 × 28.1
      // = 0.281. tr0, tr15 and the lkp times below are also used by the left pedal and beater.
      float tr0 = 0f;

      // The down pose comes at tr0, tr3, tr6, tr9 and tr12 (0, 0.281, 0.562, 0.75, 0.937), the
      // five kick times of Full()'s first buffer. Between them the pedal rises to its up pose and
      // holds it.
      float tr1 = .01f * 7f;
      float tr2 = (.01f * 21.1f);
      float tr3 = (.01f * 28.1f);
      float tr4 = (.01f * 35.1f);

      float tr5 = (.01f * 51.2f);
      float tr6 = (.01f * 56.2f);
      float tr7 = (.01f * 63.2f);
      float tr8 = (.01f * 70f);
      float tr9 = (.01f * 75f);

      float tr10 = (.01f * 82.0f);
      float tr11 = (.01f * 88.7f);
      float tr12 = (.01f * 93.7f);
      float tr13 = (.01f * 100.7f);

      float tr14 = (.01f * 107.7f);

      // The loop end, equal to trackDuration and the end key of every other clip.
      float tr15 = 1.5f;

      ksRotX2 = new Keyframe[17];
      ksRotY2 = new Keyframe[17];
      ksRotZ2 = new Keyframe[17];
      ksRotW2 = new Keyframe[17];

      // Right pedal curve. Down (RPD) at each kick time and up (RPU) just after. For example it
      // goes down at 0.281, up at tr4 = 0.351, and holds up to tr5 = 0.512 before going down again
      // at 0.562.
      ksRotX2[0] = new Keyframe (tr0, RPD.x);
      ksRotY2[0] = new Keyframe (tr0, RPD.y);
      ksRotZ2[0] = new Keyframe (tr0, RPD.z);
      ksRotW2[0] = new Keyframe (tr0, RPD.w);

      ksRotX2[1] = new Keyframe (tr1, RPU.x);
      ksRotY2[1] = new Keyframe (tr1, RPU.y);
      ksRotZ2[1] = new Keyframe (tr1, RPU.z);
      ksRotW2[1] = new Keyframe (tr1, RPU.w);

      ksRotX2[2] = new Keyframe (tr2, RPU.x);
      ksRotY2[2] = new Keyframe (tr2, RPU.y);
      ksRotZ2[2] = new Keyframe (tr2, RPU.z);
      ksRotW2[2] = new Keyframe (tr2, RPU.w);

      ksRotX2[3] = new Keyframe (tr3, RPD.x);
      ksRotY2[3] = new Keyframe (tr3, RPD.y);
      ksRotZ2[3] = new Keyframe (tr3, RPD.z);
      ksRotW2[3] = new Keyframe (tr3, RPD.w);

      ksRotX2[4] = new Keyframe (tr4, RPU.x);
      ksRotY2[4] = new Keyframe (tr4, RPU.y);
      ksRotZ2[4] = new Keyframe (tr4, RPU.z);
      ksRotW2[4] = new Keyframe (tr4, RPU.w);

      ksRotX2[5] = new Keyframe (tr5, RPU.x);
      ksRotY2[5] = new Keyframe (tr5, RPU.y);
      ksRotZ2[5] = new Keyframe (tr5, RPU.z);
      ksRotW2[5] = new Keyframe (tr5, RPU.w);

      ksRotX2[6] = new Keyframe (tr6, RPD.x);
      ksRotY2[6] = new Keyframe (tr6, RPD.y);
      ksRotZ2[6] = new Keyframe (tr6, RPD.z);
      ksRotW2[6] = new Keyframe (tr6, RPD.w);

      ksRotX2[7] = new Keyframe (tr7, RPU.x);
      ksRotY2[7] = new Keyframe (tr7, RPU.y);
      ksRotZ2[7] = new Keyframe (tr7, RPU.z);
      ksRotW2[7] = new Keyframe (tr7, RPU.w);

      ksRotX2[8] = new Keyframe (tr8, RPU.x);
      ksRotY2[8] = new Keyframe (tr8, RPU.y);
      ksRotZ2[8] = new Keyframe (tr8, RPU.z);
      ksRotW2[8] = new Keyframe (tr8, RPU.w);

      ksRotX2[9] = new Keyframe (tr9, RPD.x);
      ksRotY2[9] = new Keyframe (tr9, RPD.y);
      ksRotZ2[9] = new Keyframe (tr9, RPD.z);
      ksRotW2[9] = new Keyframe (tr9, RPD.w);

      ksRotX2[10] = new Keyframe (tr10, RPU.x);
      ksRotY2[10] = new Keyframe (tr10, RPU.y);
      ksRotZ2[10] = new Keyframe (tr10, RPU.z);
      ksRotW2[10] = new Keyframe (tr10, RPU.w);

      ksRotX2[11] = new Keyframe (tr11, RPU.x);
      ksRotY2[11] = new Keyframe (tr11, RPU.y);
      ksRotZ2[11] = new Keyframe (tr11, RPU.z);
      ksRotW2[11] = new Keyframe (tr11, RPU.w);

      ksRotX2[12] = new Keyframe (tr12, RPD.x);
      ksRotY2[12] = new Keyframe (tr12, RPD.y);
      ksRotZ2[12] = new Keyframe (tr12, RPD.z);
      ksRotW2[12] = new Keyframe (tr12, RPD.w);

      ksRotX2[13] = new Keyframe (tr13, RPU.x);
      ksRotY2[13] = new Keyframe (tr13, RPU.y);
      ksRotZ2[13] = new Keyframe (tr13, RPU.z);
      ksRotW2[13] = new Keyframe (tr13, RPU.w);

      ksRotX2[14] = new Keyframe (tr14, RPU.x);
      ksRotY2[14] = new Keyframe (tr14, RPU.y);
      ksRotZ2[14] = new Keyframe (tr14, RPU.z);
      ksRotW2[14] = new Keyframe (tr14, RPU.w);

      // The last up hold runs from 1.077 to 1.45 s, then the pedal returns to RPD at 1.5 s. That
      // matches the down pose at 0 where the loop restarts.
      ksRotX2[15] = new Keyframe (.1f * 14.5f, RPU.x);
      ksRotY2[15] = new Keyframe (.1f * 14.5f, RPU.y);
      ksRotZ2[15] = new Keyframe (.1f * 14.5f, RPU.z);
      ksRotW2[15] = new Keyframe (.1f * 14.5f, RPU.w);

      ksRotX2[16] = new Keyframe (tr15, RPD.x);
      ksRotY2[16] = new Keyframe (tr15, RPD.y);
      ksRotZ2[16] = new Keyframe (tr15, RPD.z);
      ksRotW2[16] = new Keyframe (tr15, RPD.w);

      AnimationCurve rightPedalC = new AnimationCurve(ksRotX2);
      AnimationCurve rightPedalC1 = new AnimationCurve(ksRotY2);
      AnimationCurve rightPedalC2 = new AnimationCurve(ksRotZ2);
      AnimationCurve rightPedalC3 = new AnimationCurve(ksRotW2);

      clipKPRStep1 = new AnimationClip();
      clipKPRStep1.legacy = true;
      clipKPRStep1.SetCurve("", typeof(Transform), "localRotation.x", rightPedalC);
      clipKPRStep1.SetCurve("", typeof(Transform), "localRotation.y", rightPedalC1);
      clipKPRStep1.SetCurve("", typeof(Transform), "localRotation.z", rightPedalC2);
      clipKPRStep1.SetCurve("", typeof(Transform), "localRotation.w", rightPedalC3);
      // The right pedal uses one clip for all three steps, so only the step1 kick times drive it.
      kpRAnim.AddClip(clipKPRStep1, "step1");
      kickPedalR.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
      kpRAnim.AddClip(clipKPRStep1, "step2");
      kickPedalR.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
      kpRAnim.AddClip(clipKPRStep1, "step3");
      kickPedalR.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;

      // Right beater curve, on exactly the same key times as the right pedal with RBD/RBU in place
      // of RPD/RPU, so beater and pedal move together.
      ksRotX3 = new Keyframe[17];
      ksRotY3 = new Keyframe[17];
      ksRotZ3 = new Keyframe[17];
      ksRotW3 = new Keyframe[17];

      ksRotX3[0] = new Keyframe (tr0, RBD.x);
      ksRotY3[0] = new Keyframe (tr0, RBD.y);
      ksRotZ3[0] = new Keyframe (tr0, RBD.z);
      ksRotW3[0] = new Keyframe (tr0, RBD.w);

      ksRotX3[1] = new Keyframe (tr1, RBU.x);
      ksRotY3[1] = new Keyframe (tr1, RBU.y);
      ksRotZ3[1] = new Keyframe (tr1, RBU.z);
      ksRotW3[1] = new Keyframe (tr1, RBU.w);

      ksRotX3[2] = new Keyframe (tr2, RBU.x);
      ksRotY3[2] = new Keyframe (tr2, RBU.y);
      ksRotZ3[2] = new Keyframe (tr2, RBU.z);
      ksRotW3[2] = new Keyframe (tr2, RBU.w);

      ksRotX3[3] = new Keyframe (tr3, RBD.x);
      ksRotY3[3] = new Keyframe (tr3, RBD.y);
      ksRotZ3[3] = new Keyframe (tr3, RBD.z);
      ksRotW3[3] = new Keyframe (tr3, RBD.w);

      ksRotX3[4] = new Keyframe (tr4, RBU.x);
      ksRotY3[4] = new Keyframe (tr4, RBU.y);
      ksRotZ3[4] = new Keyframe (tr4, RBU.z);
      ksRotW3[4] = new Keyframe (tr4, RBU.w);

      ksRotX3[5] = new Keyframe (tr5, RBU.x);
      ksRotY3[5] = new Keyframe (tr5, RBU.y);
      ksRotZ3[5] = new Keyframe (tr5, RBU.z);
      ksRotW3[5] = new Keyframe (tr5, RBU.w);

      ksRotX3[6] = new Keyframe (tr6, RBD.x);
      ksRotY3[6] = new Keyframe (tr6, RBD.y);
      ksRotZ3[6] = new Keyframe (tr6, RBD.z);
      ksRotW3[6] = new Keyframe (tr6, RBD.w);

      ksRotX3[7] = new Keyframe (tr7, RBU.x);
      ksRotY3[7] = new Keyframe (tr7, RBU.y);
      ksRotZ3[7] = new Keyframe (tr7, RBU.z);
      ksRotW3[7] = new Keyframe (tr7, RBU.w);

      ksRotX3[8] = new Keyframe (tr8, RBU.x);
      ksRotY3[8] = new Keyframe (tr8, RBU.y);
      ksRotZ3[8] = new Keyframe (tr8, RBU.z);
      ksRotW3[8] = new Keyframe (tr8, RBU.w);

      ksRotX3[9] = new Keyframe (tr9, RBD.x);
      ksRotY3[9] = new Keyframe (tr9, RBD.y);
      ksRotZ3[9] = new Keyframe (tr9, RBD.z);
      ksRotW3[9] = new Keyframe (tr9, RBD.w);

      ksRotX3[10] = new Keyframe (tr10, RBU.x);
      ksRotY3[10] = new Keyframe (tr10, RBU.y);
      ksRotZ3[10] = new Keyframe (tr10, RBU.z);
      ksRotW3[10] = new Keyframe (tr10, RBU.w);

      ksRotX3[11] = new Keyframe (tr11, RBU.x);
      ksRotY3[11] = new Keyframe (tr11, RBU.y);
      ksRotZ3[11] = new Keyframe (tr11, RBU.z);
      ksRotW3[11] = new Keyframe (tr11, RBU.w);

      ksRotX3[12] = new Keyframe (tr12, RBD.x);
      ksRotY3[12] = new Keyframe (tr12, RBD.y);
      ksRotZ3[12] = new Keyframe (tr12, RBD.z);
      ksRotW3[12] = new Keyframe (tr12, RBD.w);

      ksRotX3[13] = new Keyframe (tr13, RBU.x);
      ksRotY3[13] = new Keyframe (tr13, RBU.y);
      ksRotZ3[13] = new Keyframe (tr13, RBU.z);
      ksRotW3[13] = new Keyframe (tr13, RBU.w);

      ksRotX3[14] = new Keyframe (tr14, RBU.x);
      ksRotY3[14] = new Keyframe (tr14, RBU.y);
      ksRotZ3[14] = new Keyframe (tr14, RBU.z);
      ksRotW3[14] = new Keyframe (tr14, RBU.w);

      ksRotX3[15] = new Keyframe (.1f * 14.5f, RBU.x);
      ksRotY3[15] = new Keyframe (.1f * 14.5f, RBU.y);
      ksRotZ3[15] = new Keyframe (.1f * 14.5f, RBU.z);
      ksRotW3[15] = new Keyframe (.1f * 14.5f, RBU.w);

      ksRotX3[16] = new Keyframe (tr15, RBD.x);
      ksRotY3[16] = new Keyframe (tr15, RBD.y);
      ksRotZ3[16] = new Keyframe (tr15, RBD.z);
      ksRotW3[16] = new Keyframe (tr15, RBD.w);

      AnimationCurve rightBeaterC = new AnimationCurve(ksRotX3);
      AnimationCurve rightBeaterC1 = new AnimationCurve(ksRotY3);
      AnimationCurve rightBeaterC2 = new AnimationCurve(ksRotZ3);
      AnimationCurve rightBeaterC3 = new AnimationCurve(ksRotW3);

      clipKBRStep1 = new AnimationClip();
      clipKBRStep1.legacy = true;
      clipKBRStep1.SetCurve("", typeof(Transform), "localRotation.x", rightBeaterC);
      clipKBRStep1.SetCurve("", typeof(Transform), "localRotation.y", rightBeaterC1);
      clipKBRStep1.SetCurve("", typeof(Transform), "localRotation.z", rightBeaterC2);
      clipKBRStep1.SetCurve("", typeof(Transform), "localRotation.w", rightBeaterC3);
      // As with the right pedal, one beater clip serves every step.
      kbRAnim.AddClip(clipKBRStep1, "step1");
      kickBeaterR.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
      kbRAnim.AddClip(clipKBRStep1, "step2");
      kickBeaterR.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
      kbRAnim.AddClip(clipKBRStep1, "step3");
      kickBeaterR.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;

      // Left pedal key times. Each triple is up, down, up: 0.043/0.093/0.163, 0.418/0.468/0.538
      // and 0.793/0.843/0.913. The down times 0.093, 0.468 and 0.843 are the quieter extra kick
      // times Full() adds in its second and third buffers.
      float lkp1 = (.1f * .43f);
      float lkp2 = (.1f * .93f);
      float lkp3 = (.1f * 1.63f);

      float lkp4 = (.1f * 4.18f);
      float lkp5 = (.1f * 4.68f);
      float lkp6 = (.1f * 5.38f);

      float lkp7 = (.1f * 7.93f);
      float lkp8 = (.1f * 8.43f);
      float lkp9 = (.1f * 9.13f);

      // Eight keys for step2: rest up at 0, two presses at 0.093 and 0.468, and up again at 1.5.
      ksRotX4 = new Keyframe[8];
      ksRotY4 = new Keyframe[8];
      ksRotZ4 = new Keyframe[8];
      ksRotW4 = new Keyframe[8];

      ksRotX4[0] = new Keyframe (tr0, LPU.x);
      ksRotY4[0] = new Keyframe (tr0, LPU.y);
      ksRotZ4[0] = new Keyframe (tr0, LPU.z);
      ksRotW4[0] = new Keyframe (tr0, LPU.w);

      ksRotX4[1] = new Keyframe (lkp1, LPU.x);
      ksRotY4[1] = new Keyframe (lkp1, LPU.y);
      ksRotZ4[1] = new Keyframe (lkp1, LPU.z);
      ksRotW4[1] = new Keyframe (lkp1, LPU.w);

      ksRotX4[2] = new Keyframe (lkp2, LPD.x);
      ksRotY4[2] = new Keyframe (lkp2, LPD.y);
      ksRotZ4[2] = new Keyframe (lkp2, LPD.z);
      ksRotW4[2] = new Keyframe (lkp2, LPD.w);

      ksRotX4[3] = new Keyframe (lkp3, LPU.x);
      ksRotY4[3] = new Keyframe (lkp3, LPU.y);
      ksRotZ4[3] = new Keyframe (lkp3, LPU.z);
      ksRotW4[3] = new Keyframe (lkp3, LPU.w);

      ksRotX4[4] = new Keyframe (lkp4, LPU.x);
      ksRotY4[4] = new Keyframe (lkp4, LPU.y);
      ksRotZ4[4] = new Keyframe (lkp4, LPU.z);
      ksRotW4[4] = new Keyframe (lkp4, LPU.w);

      ksRotX4[5] = new Keyframe (lkp5, LPD.x);
      ksRotY4[5] = new Keyframe (lkp5, LPD.y);
      ksRotZ4[5] = new Keyframe (lkp5, LPD.z);
      ksRotW4[5] = new Keyframe (lkp5, LPD.w);

      ksRotX4[6] = new Keyframe (lkp6, LPU.x);
      ksRotY4[6] = new Keyframe (lkp6, LPU.y);
      ksRotZ4[6] = new Keyframe (lkp6, LPU.z);
      ksRotW4[6] = new Keyframe (lkp6, LPU.w);

      ksRotX4[7] = new Keyframe (tr15, LPU.x);
      ksRotY4[7] = new Keyframe (tr15, LPU.y);
      ksRotZ4[7] = new Keyframe (tr15, LPU.z);
      ksRotW4[7] = new Keyframe (tr15, LPU.w);

      AnimationCurve leftPedalC = new AnimationCurve(ksRotX4);
      AnimationCurve leftPedalC1 = new AnimationCurve(ksRotY4);
      AnimationCurve leftPedalC2 = new AnimationCurve(ksRotZ4);
      AnimationCurve leftPedalC3 = new AnimationCurve(ksRotW4);

      // The step1 left pedal clip gets no curves, so playing step1 leaves the left pedal where it
      // is. The step1 audio has none of the extra kicks.
      clipKPLStep1 = new AnimationClip();
      clipKPLStep1.legacy = true;

      clipKPLStep2 = new AnimationClip();
      clipKPLStep2.legacy = true;
      clipKPLStep2.SetCurve("", typeof(Transform), "localRotation.x", leftPedalC);
      clipKPLStep2.SetCurve("", typeof(Transform), "localRotation.y", leftPedalC1);
      clipKPLStep2.SetCurve("", typeof(Transform), "localRotation.z", leftPedalC2);
      clipKPLStep2.SetCurve("", typeof(Transform), "localRotation.w", leftPedalC3);
      // Both left pedal clips are registered before ksRotX4 is reassigned below.
      kpLAnim.AddClip(clipKPLStep1, "step1");
      kickPedalL.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
      kpLAnim.AddClip(clipKPLStep2, "step2");
      kickPedalL.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;

      // The arrays are replaced with 11-element ones for step3. They repeat the step2 keys and add
      // a third press down at lkp8 = 0.843. After Start the fields hold these step3 keys.
      ksRotX4 = new Keyframe[11];
      ksRotY4 = new Keyframe[11];
      ksRotZ4 = new Keyframe[11];
      ksRotW4 = new Keyframe[11];

      ksRotX4[0] = new Keyframe (tr0, LPU.x);
      ksRotY4[0] = new Keyframe (tr0, LPU.y);
      ksRotZ4[0] = new Keyframe (tr0, LPU.z);
      ksRotW4[0] = new Keyframe (tr0, LPU.w);

      ksRotX4[1] = new Keyframe (lkp1, LPU.x);
      ksRotY4[1] = new Keyframe (lkp1, LPU.y);
      ksRotZ4[1] = new Keyframe (lkp1, LPU.z);
      ksRotW4[1] = new Keyframe (lkp1, LPU.w);

      ksRotX4[2] = new Keyframe (lkp2, LPD.x);
      ksRotY4[2] = new Keyframe (lkp2, LPD.y);
      ksRotZ4[2] = new Keyframe (lkp2, LPD.z);
      ksRotW4[2] = new Keyframe (lkp2, LPD.w);

      ksRotX4[3] = new Keyframe (lkp3, LPU.x);
      ksRotY4[3] = new Keyframe (lkp3, LPU.y);
      ksRotZ4[3] = new Keyframe (lkp3, LPU.z);
      ksRotW4[3] = new Keyframe (lkp3, LPU.w);

      ksRotX4[4] = new Keyframe (lkp4, LPU.x);
      ksRotY4[4] = new Keyframe (lkp4, LPU.y);
      ksRotZ4[4] = new Keyframe (lkp4, LPU.z);
      ksRotW4[4] = new Keyframe (lkp4, LPU.w);

      ksRotX4[5] = new Keyframe (lkp5, LPD.x);
      ksRotY4[5] = new Keyframe (lkp5, LPD.y);
      ksRotZ4[5] = new Keyframe (lkp5, LPD.z);
      ksRotW4[5] = new Keyframe (lkp5, LPD.w);

      ksRotX4[6] = new Keyframe (lkp6, LPU.x);
      ksRotY4[6] = new Keyframe (lkp6, LPU.y);
      ksRotZ4[6] = new Keyframe (lkp6, LPU.z);
      ksRotW4[6] = new Keyframe (lkp6, LPU.w);

      // Third press: up at 0.793, down at 0.843, up at 0.913.
      ksRotX4[7] = new Keyframe (lkp7, LPU.x);
      ksRotY4[7] = new Keyframe (lkp7, LPU.y);
      ksRotZ4[7] = new Keyframe (lkp7, LPU.z);
      ksRotW4[7] = new Keyframe (lkp7, LPU.w);

      ksRotX4[8] = new Keyframe (lkp8, LPD.x);
      ksRotY4[8] = new Keyframe (lkp8, LPD.y);
      ksRotZ4[8] = new Keyframe (lkp8, LPD.z);
      ksRotW4[8] = new Keyframe (lkp8, LPD.w);

      ksRotX4[9] = new Keyframe (lkp9, LPU.x);
      ksRotY4[9] = new Keyframe (lkp9, LPU.y);
      ksRotZ4[9] = new Keyframe (lkp9, LPU.z);
      ksRotW4[9] = new Keyframe (lkp9, LPU.w);

      ksRotX4[10] = new Keyframe (tr15, LPU.x);
      ksRotY4[10] = new Keyframe (tr15, LPU.y);
      ksRotZ4[10] = new Keyframe (tr15, LPU.z);
      ksRotW4[10] = new Keyframe (tr15, LPU.w);

      leftPedalC = new AnimationCurve(ksRotX4);
      leftPedalC1 = new AnimationCurve(ksRotY4);
      leftPedalC2 = new AnimationCurve(ksRotZ4);
      leftPedalC3 = new AnimationCurve(ksRotW4);

      clipKPLStep3 = new AnimationClip();
      clipKPLStep3.legacy = true;
      clipKPLStep3.SetCurve("", typeof(Transform), "localRotation.x", leftPedalC);
      clipKPLStep3.SetCurve("", typeof(Transform), "localRotation.y", leftPedalC1);
      clipKPLStep3.SetCurve("", typeof(Transform), "localRotation.z", leftPedalC2);
      clipKPLStep3.SetCurve("", typeof(Transform), "localRotation.w", leftPedalC3);

      // step3 on the left pedal is the only left pedal name with three presses, matching the three
      // extra kicks in Full()'s third buffer.
      kpLAnim.AddClip(clipKPLStep3, "step3");
      kickPedalL.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;

      // The left beater follows the left pedal's key times exactly, with LBU/LBD poses, and the
      // same three clips: empty step1, two presses in step2, three in step3.
      ksRotX5 = new Keyframe[8];
      ksRotY5 = new Keyframe[8];
      ksRotZ5 = new Keyframe[8];
      ksRotW5 = new Keyframe[8];

      ksRotX5[0] = new Keyframe (tr0, LBU.x);
      ksRotY5[0] = new Keyframe (tr0, LBU.y);
      ksRotZ5[0] = new Keyframe (tr0, LBU.z);
      ksRotW5[0] = new Keyframe (tr0, LBU.w);

      ksRotX5[1] = new Keyframe (lkp1, LBU.x);
      ksRotY5[1] = new Keyframe (lkp1, LBU.y);
      ksRotZ5[1] = new Keyframe (lkp1, LBU.z);
      ksRotW5[1] = new Keyframe (lkp1, LBU.w);

      ksRotX5[2] = new Keyframe (lkp2, LBD.x);
      ksRotY5[2] = new Keyframe (lkp2, LBD.y);
      ksRotZ5[2] = new Keyframe (lkp2, LBD.z);
      ksRotW5[2] = new Keyframe (lkp2, LBD.w);

      ksRotX5[3] = new Keyframe (lkp3, LBU.x);
      ksRotY5[3] = new Keyframe (lkp3, LBU.y);
      ksRotZ5[3] = new Keyframe (lkp3, LBU.z);
      ksRotW5[3] = new Keyframe (lkp3, LBU.w);

      ksRotX5[4] = new Keyframe (lkp4, LBU.x);
      ksRotY5[4] = new Keyframe (lkp4, LBU.y);
      ksRotZ5[4] = new Keyframe (lkp4, LBU.z);
      ksRotW5[4] = new Keyframe (lkp4, LBU.w);

      ksRotX5[5] = new Keyframe (lkp5, LBD.x);
      ksRotY5[5] = new Keyframe (lkp5, LBD.y);
      ksRotZ5[5] = new Keyframe (lkp5, LBD.z);
      ksRotW5[5] = new Keyframe (lkp5, LBD.w);

      ksRotX5[6] = new Keyframe (lkp6, LBU.x);
      ksRotY5[6] = new Keyframe (lkp6, LBU.y);
      ksRotZ5[6] = new Keyframe (lkp6, LBU.z);
      ksRotW5[6] = new Keyframe (lkp6, LBU.w);

      ksRotX5[7] = new Keyframe (tr15, LBU.x);
      ksRotY5[7] = new Keyframe (tr15, LBU.y);
      ksRotZ5[7] = new Keyframe (tr15, LBU.z);
      ksRotW5[7] = new Keyframe (tr15, LBU.w);

      AnimationCurve leftBeaterC = new AnimationCurve(ksRotX5);
      AnimationCurve leftBeaterC1 = new AnimationCurve(ksRotY5);
      AnimationCurve leftBeaterC2 = new AnimationCurve(ksRotZ5);
      AnimationCurve leftBeaterC3 = new AnimationCurve(ksRotW5);

      clipKBLStep1 = new AnimationClip();
      clipKBLStep1.legacy = true;

      clipKBLStep2 = new AnimationClip();
      clipKBLStep2.legacy = true;
      clipKBLStep2.SetCurve("", typeof(Transform), "localRotation.x", leftBeaterC);
      clipKBLStep2.SetCurve("", typeof(Transform), "localRotation.y", leftBeaterC1);
      clipKBLStep2.SetCurve("", typeof(Transform), "localRotation.z", leftBeaterC2);
      clipKBLStep2.SetCurve("", typeof(Transform), "localRotation.w", leftBeaterC3);
      kbLAnim.AddClip(clipKBLStep1, "step1");
      kickBeaterL.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
      kbLAnim.AddClip(clipKBLStep2, "step2");
      kickBeaterL.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;

      // Step3 beater keys, built the same way as the left pedal's step3 keys above.
      ksRotX5 = new Keyframe[11];
      ksRotY5 = new Keyframe[11];
      ksRotZ5 = new Keyframe[11];
      ksRotW5 = new Keyframe[11];

      ksRotX5[0] = new Keyframe (tr0, LBU.x);
      ksRotY5[0] = new Keyframe (tr0, LBU.y);
      ksRotZ5[0] = new Keyframe (tr0, LBU.z);
      ksRotW5[0] = new Keyframe (tr0, LBU.w);

      ksRotX5[1] = new Keyframe (lkp1, LBU.x);
      ksRotY5[1] = new Keyframe (lkp1, LBU.y);
      ksRotZ5[1] = new Keyframe (lkp1, LBU.z);
      ksRotW5[1] = new Keyframe (lkp1, LBU.w);

      ksRotX5[2] = new Keyframe (lkp2, LBD.x);
      ksRotY5[2] = new Keyframe (lkp2, LBD.y);
      ksRotZ5[2] = new Keyframe (lkp2, LBD.z);
      ksRotW5[2] = new Keyframe (lkp2, LBD.w);

      ksRotX5[3] = new Keyframe (lkp3, LBU.x);
      ksRotY5[3] = new Keyframe (lkp3, LBU.y);
      ksRotZ5[3] = new Keyframe (lkp3, LBU.z);
      ksRotW5[3] = new Keyframe (lkp3, LBU.w);

      ksRotX5[4] = new Keyframe (lkp4, LBU.x);
      ksRotY5[4] = new Keyframe (lkp4, LBU.y);
      ksRotZ5[4] = new Keyframe (lkp4, LBU.z);
      ksRotW5[4] = new Keyframe (lkp4, LBU.w);

      ksRotX5[5] = new Keyframe (lkp5, LBD.x);
      ksRotY5[5] = new Keyframe (lkp5, LBD.y);
      ksRotZ5[5] = new Keyframe (lkp5, LBD.z);
      ksRotW5[5] = new Keyframe (lkp5, LBD.w);

      ksRotX5[6] = new Keyframe (lkp6, LBU.x);
      ksRotY5[6] = new Keyframe (lkp6, LBU.y);
      ksRotZ5[6] = new Keyframe (lkp6, LBU.z);
      ksRotW5[6] = new Keyframe (lkp6, LBU.w);

      ksRotX5[7] = new Keyframe (lkp7, LBU.x);
      ksRotY5[7] = new Keyframe (lkp7, LBU.y);
      ksRotZ5[7] = new Keyframe (lkp7, LBU.z);
      ksRotW5[7] = new Keyframe (lkp7, LBU.w);

      ksRotX5[8] = new Keyframe (lkp8, LBD.x);
      ksRotY5[8] = new Keyframe (lkp8, LBD.y);
      ksRotZ5[8] = new Keyframe (lkp8, LBD.z);
      ksRotW5[8] = new Keyframe (lkp8, LBD.w);

      ksRotX5[9] = new Keyframe (lkp9, LBU.x);
      ksRotY5[9] = new Keyframe (lkp9, LBU.y);
      ksRotZ5[9] = new Keyframe (lkp9, LBU.z);
      ksRotW5[9] = new Keyframe (lkp9, LBU.w);

      ksRotX5[10] = new Keyframe (tr15, LBU.x);
      ksRotY5[10] = new Keyframe (tr15, LBU.y);
      ksRotZ5[10] = new Keyframe (tr15, LBU.z);
      ksRotW5[10] = new Keyframe (tr15, LBU.w);

      leftBeaterC = new AnimationCurve(ksRotX5);
      leftBeaterC1 = new AnimationCurve(ksRotY5);
      leftBeaterC2 = new AnimationCurve(ksRotZ5);
      leftBeaterC3 = new AnimationCurve(ksRotW5);

      clipKBLStep3 = new AnimationClip();
      clipKBLStep3.legacy = true;
      clipKBLStep3.SetCurve("", typeof(Transform), "localRotation.x", leftBeaterC);
      clipKBLStep3.SetCurve("", typeof(Transform), "localRotation.y", leftBeaterC1);
      clipKBLStep3.SetCurve("", typeof(Transform), "localRotation.z", leftBeaterC2);
      clipKBLStep3.SetCurve("", typeof(Transform), "localRotation.w", leftBeaterC3);
      kbLAnim.AddClip(clipKBLStep3, "step3");
      kickBeaterL.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;
    }

    /// <summary>
    /// Writes the full-length (1.5 s) audio. For each of the three buffers, SSref.PCMAll is
    /// assigned first and then the hits are composited at (time in seconds, level). The calls take
    /// no buffer argument, only a time and a level; PCMAll is reassigned before each group.
    /// </summary>
    void Full () {
      // Step one: five full-level hits on the main track at 0, 0.281, 0.562, 0.75 and 0.937. These
      // are the same times as the kick flashes and right pedal presses.
      SSref.PCMAll = SSref.PCMBufferStepOneF;
      SSref.CompositeSampleOntoTrack (0f, 1);
      SSref.CompositeSampleOntoTrack (.281f, 1);
      SSref.CompositeSampleOntoTrack (.562f, 1);
      SSref.CompositeSampleOntoTrack (.75f, 1);
      SSref.CompositeSampleOntoTrack (.937f, 1);
      // Track A hits at 0.375 and 1.125 match the snare flashes and the left stick's down strokes.
      SSref.CompositeSampleOntoTrackA (.1f * 3.75f, .7f);
      SSref.CompositeSampleOntoTrackA (1.125f, .7f);
      // Track B hits at 0, 0.375, 0.75 and 1.125 match the hi-hat flashes and the right stick's
      // down strokes.
      SSref.CompositeSampleOntoTrackB (0f , .7f);
      SSref.CompositeSampleOntoTrackB (.1f * 3.75f, .7f);
      SSref.CompositeSampleOntoTrackB (.1f * 7.5f, .7f);
      SSref.CompositeSampleOntoTrackB (1.125f, .7f);
      // Step two adds quieter (0.6) main-track hits at 0.093 and 0.468, the left pedal press
      // times. Tracks A and B are unchanged.
      SSref.PCMAll = SSref.PCMBufferStepTwoF;
      SSref.CompositeSampleOntoTrack (0f, 1);
      SSref.CompositeSampleOntoTrack (.093f, .6f);
      SSref.CompositeSampleOntoTrack (.281f, 1f);
      SSref.CompositeSampleOntoTrack (.468f, .6f);
      SSref.CompositeSampleOntoTrack (.562f, 1);
      SSref.CompositeSampleOntoTrack (.75f, 1);
      SSref.CompositeSampleOntoTrack (.937f, 1);
      SSref.CompositeSampleOntoTrackA (.1f * 3.75f, .7f);
      SSref.CompositeSampleOntoTrackA (1.125f, .7f);
      SSref.CompositeSampleOntoTrackB (0f , .7f);
      SSref.CompositeSampleOntoTrackB (.1f * 3.75f, .7f);
      SSref.CompositeSampleOntoTrackB (.1f * 7.5f, .7f);
      SSref.CompositeSampleOntoTrackB (1.125f, .7f);
      // Step three adds a further 0.6 hit at 0.843, the third left pedal press.
      SSref.PCMAll = SSref.PCMBufferStepThreeF;
      SSref.CompositeSampleOntoTrack (0f, 1);
      SSref.CompositeSampleOntoTrack (.093f, .6f);
      SSref.CompositeSampleOntoTrack (.281f, 1f);
      SSref.CompositeSampleOntoTrack (.468f, .6f);
      SSref.CompositeSampleOntoTrack (.562f, 1);
      SSref.CompositeSampleOntoTrack (.75f, 1);
      SSref.CompositeSampleOntoTrack (.843f, .6f);
      SSref.CompositeSampleOntoTrack (.937f, 1);
      SSref.CompositeSampleOntoTrackA (.1f * 3.75f, .7f);
      SSref.CompositeSampleOntoTrackA (1.125f, .7f);
      SSref.CompositeSampleOntoTrackB (0f , .7f);
      SSref.CompositeSampleOntoTrackB (.1f * 3.75f, .7f);
      SSref.CompositeSampleOntoTrackB (.1f * 7.5f, .7f);
      SSref.CompositeSampleOntoTrackB (1.125f, .7f);
    }

    /// <summary>
    /// The same three-step pattern stretched to a 2 second track by a factor of 2 / 1.5 = 4/3. For
    /// example Full()'s 0.281 becomes 0.375 and its 0.937 becomes 1.25.
    /// </summary>
    void Third () {
      SSref.PCMAll = SSref.PCMBufferStepOneT;
      SSref.CompositeSampleOntoTrack2 (0f, 1);
      SSref.CompositeSampleOntoTrack2 (.1f * 3.75f, 1);
      SSref.CompositeSampleOntoTrack2 (.1f * 7.5f, 1);
      SSref.CompositeSampleOntoTrack2 (.1f * 10f, 1);
      SSref.CompositeSampleOntoTrack2 (.1f * 12.5f, 1);
      // Track A here uses level 1, not the 0.7 used in Full(). Its second hit sits at 1.5 s,
      // within the 2 s length.
      SSref.CompositeSampleOntoTrack2A (.1f * 5f, 1);
      SSref.CompositeSampleOntoTrack2A (15f * .1f, 1);
      SSref.CompositeSampleOntoTrack2B (0f, .7f);
      SSref.CompositeSampleOntoTrack2B (.1f * 5f, .7f);
      SSref.CompositeSampleOntoTrack2B (.1f * 10f, .7f);
      SSref.CompositeSampleOntoTrack2B (15f * .1f, .7f);
      SSref.PCMAll = SSref.PCMBufferStepTwoT;
      SSref.CompositeSampleOntoTrack2 (0f, 1);
      // Step two extras at 0.125 and 0.625 are Full()'s 0.093 and 0.468 scaled by 4/3.
      SSref.CompositeSampleOntoTrack2 (.1f * 1.25f, .6f);
      SSref.CompositeSampleOntoTrack2 (.1f * 3.75f, 1);
      SSref.CompositeSampleOntoTrack2 (.1f * 6.25f, .6f);
      SSref.CompositeSampleOntoTrack2 (.1f * 7.5f, 1);
      SSref.CompositeSampleOntoTrack2 (.1f * 10f, 1);
      SSref.CompositeSampleOntoTrack2 (.1f * 12.5f, 1);
      SSref.CompositeSampleOntoTrack2A (.1f * 5f, 1);
      SSref.CompositeSampleOntoTrack2A (15f * .1f, 1);
      SSref.CompositeSampleOntoTrack2B (0f, .7f);
      SSref.CompositeSampleOntoTrack2B (.1f * 5f, .7f);
      SSref.CompositeSampleOntoTrack2B (.1f * 10f, .7f);
      SSref.CompositeSampleOntoTrack2B (15f * .1f, .7f);
      SSref.PCMAll = SSref.PCMBufferStepThreeT;
      SSref.CompositeSampleOntoTrack2 (0f, 1);
      SSref.CompositeSampleOntoTrack2 (.1f * 1.25f, .6f);
      SSref.CompositeSampleOntoTrack2 (.1f * 3.75f, 1);
      SSref.CompositeSampleOntoTrack2 (.1f * 6.25f, .6f);
      SSref.CompositeSampleOntoTrack2 (.1f * 7.5f, 1);
      SSref.CompositeSampleOntoTrack2 (.1f * 10f, 1);
      // Step three extra at 1.125 is Full()'s 0.843 scaled by 4/3.
      SSref.CompositeSampleOntoTrack2 (.1f * 11.25f, .6f);
      SSref.CompositeSampleOntoTrack2 (.1f * 12.5f, 1);
      SSref.CompositeSampleOntoTrack2A (.1f * 5f, 1);
      SSref.CompositeSampleOntoTrack2A (15f * .1f, 1);
      SSref.CompositeSampleOntoTrack2B (0f, .7f);
      SSref.CompositeSampleOntoTrack2B (.1f * 5f, .7f);
      SSref.CompositeSampleOntoTrack2B (.1f * 10f, .7f);
      SSref.CompositeSampleOntoTrack2B (15f * .1f, .7f);
    }

    /// <summary>
    /// The same pattern stretched to a 3 second track by a factor of 3 / 1.5 = 2. For example 0.281
    /// becomes 0.562, 0.75 becomes 1.5 and 0.937 becomes 1.875.
    /// </summary>
    void Half () {
      SSref.PCMAll = SSref.PCMBufferStepOneH;
      SSref.CompositeSampleOntoTrack3 (0f, 1);
      SSref.CompositeSampleOntoTrack3 (.562f, 1);
      SSref.CompositeSampleOntoTrack3 (.1f * 11.25f, 1);
      SSref.CompositeSampleOntoTrack3 (15f * .1f, 1);
      SSref.CompositeSampleOntoTrack3 (.1f * 18.75f, 1);
      // Track A doubles from 0.375/1.125 to 0.75/2.25, and track B from 0/0.375/0.75/1.125 to
      // 0/0.75/1.5/2.25.
      SSref.CompositeSampleOntoTrack3A (.1f * 7.5f, 1);
      SSref.CompositeSampleOntoTrack3A (.1f * 22.5f, 1);
      SSref.CompositeSampleOntoTrack3B (0f, .7f);
      SSref.CompositeSampleOntoTrack3B (.1f * 7.5f, .7f);
      SSref.CompositeSampleOntoTrack3B (.1f * 15f, .7f);
      SSref.CompositeSampleOntoTrack3B (.1f * 22.5f, .7f);
      SSref.PCMAll = SSref.PCMBufferStepTwoH;
      SSref.CompositeSampleOntoTrack3 (0f, 1);
      // Step two extras 0.187 and 0.937 are twice Full()'s 0.093 and 0.468, rounded to three
      // decimals.
      SSref.CompositeSampleOntoTrack3 (.187f, .6f);
      SSref.CompositeSampleOntoTrack3 (.562f, 1);
      SSref.CompositeSampleOntoTrack3 (.937f, .6f);
      SSref.CompositeSampleOntoTrack3 (.1f * 11.25f, 1);
      SSref.CompositeSampleOntoTrack3 (.1f * 15f, 1);
      SSref.CompositeSampleOntoTrack3 (.1f * 18.75f, 1);
      SSref.CompositeSampleOntoTrack3A (.1f * 7.5f, 1);
      SSref.CompositeSampleOntoTrack3A (.1f * 22.5f, 1);
      SSref.CompositeSampleOntoTrack3B (0f, .7f);
      SSref.CompositeSampleOntoTrack3B (.1f * 7.5f, .7f);
      SSref.CompositeSampleOntoTrack3B (.1f * 15f, .7f);
      SSref.CompositeSampleOntoTrack3B (.1f * 22.5f, .7f);
      SSref.PCMAll = SSref.PCMBufferStepThreeH;
      SSref.CompositeSampleOntoTrack3 (0f, 1);
      SSref.CompositeSampleOntoTrack3 (.187f, .6f);
      SSref.CompositeSampleOntoTrack3 (.562f, 1);
      SSref.CompositeSampleOntoTrack3 (.937f, .6f);
      SSref.CompositeSampleOntoTrack3 (.1f * 11.25f, 1);
      SSref.CompositeSampleOntoTrack3 (.1f * 15f, 1);
      // Step three extra 1.687 is twice 0.843.
      SSref.CompositeSampleOntoTrack3 (1.687f, .6f);
      SSref.CompositeSampleOntoTrack3 (.1f * 18.75f, 1);
      SSref.CompositeSampleOntoTrack3A (.1f * 7.5f, 1);
      SSref.CompositeSampleOntoTrack3A (.1f * 22.5f, 1);
      SSref.CompositeSampleOntoTrack3B (0f, .7f);
      SSref.CompositeSampleOntoTrack3B (.1f * 7.5f, .7f);
      SSref.CompositeSampleOntoTrack3B (.1f * 15f, .7f);
      SSref.CompositeSampleOntoTrack3B (.1f * 22.5f, .7f);
      // Invoke only fires from the main loop after Start has returned. Since Start calls Third()
      // after Half(), SSref.Assign runs only once all nine buffers are composited.
      Invoke ("Assign", .05f);
    }

    /// <summary>
    /// Target of the delayed Invoke above. It only forwards 1 to SSref.Assign, matching the 1
    /// passed to TrackDurAssign in Awake.
    /// </summary>
    void Assign () {
      SSref.Assign (1);
    }

}
