/*
 * Sets up a looping drum pattern: at startup it writes three versions of the pattern, at 1.5 s, 2
 * s and 3 s lengths, into step buffers held by SSref. It also builds legacy animation clips that
 * flash the drum indicators and move the sticks, kick pedals and beaters at the same hit times the
 * audio uses. Awake publishes durations, wait lengths, part flags and starting poses to static
 * fields of other scripts, then caches the Animation components. Start composes the audio through
 * Full, Half and Third, then registers looping clips named step1 to step3 on each component, each
 * clip 1.5 s long. Half schedules Assign 0.05 s later, so SSref.Assign runs only after all nine
 * step buffers are written.
 */
using UnityEngine;

/// <summary>
/// Derives from BaseFillsNew, which supplies SSref, Set, the pose fields read here and the clip and
/// keyframe fields that Start fills in. This class never declares them itself.
/// </summary>
public class StampedeSteps : BaseFillsNew
{
    /// <summary>
    /// Loop length in seconds of the 1.5 s variant. Awake hands it to AnimationControl.fullWaitS.
    /// It equals trackDuration, and every clip built in Start ends its last key at this same 1.5 s.
    /// </summary>
    float fullWait = 1.5f;
    /// <summary>
    /// Wait of the 2 s variant, handed to AnimationControl.thirdWaitS. It equals trackDuration2,
    /// and Third places each hit at Full's time × 2 / 1.5, so 0.375 s there becomes 0.5 s.
    /// </summary>
    float thirdWait = 2.0f;
    /// <summary>
    /// Wait of the 3 s variant, handed to AnimationControl.halfWaitS. It is twice fullWait, and
    /// Half doubles Full's hit times to match, so 0.375 s becomes 0.75 s and 1.312 s becomes 2.625
    /// s.
    /// </summary>
    float halfWait = 3f;

    /// <summary>
    /// Peak localScale of the kick indicator pulses in curveY and curveZ. Between pulses those
    /// curves return to 0, so the indicator's x and y scale sits at zero except around each hit.
    /// </summary>
    float z = 0.04f;
    /// <summary>
    /// Peak localScale for the snare and both tom indicator pulses, 0.01 above the kick's z. It is
    /// also the value their scale curves return to 0 from between hits.
    /// </summary>
    float x = 0.05f;

    /// <summary>
    /// Length of the Full tracks, written into all four F step slots of SSref in Awake. It has the
    /// same value as fullWait.
    /// </summary>
    float trackDuration = 1.5f;
    /// <summary>
    /// Length of the Third tracks, written into all four T step slots. It has the same value as
    /// thirdWait.
    /// </summary>
    float trackDuration2 = 2.0f;
    /// <summary>
    /// Length of the Half tracks, written into all four H step slots. It has the same value as
    /// halfWait.
    /// </summary>
    float trackDuration3 = 3.0f;

	/// <summary>
	/// Awake runs before Start, so the durations, flags, wait lengths and starting poses are
	/// published, and the Animation components cached, before Start composes audio and attaches
	/// clips. Start's first AddClip would throw if kAnim had not been assigned here.
	/// </summary>
	void Awake(){

        // All four steps of one variant get the same length; only the variant (F, T or H) changes
        // the value. That gives 1.5 s for every F slot, 2 s for every T slot and 3 s for every H
        // slot.
        SSref.stDur1F = trackDuration;          // 1.5s
        SSref.stDur2F = trackDuration;
        SSref.stDur3F = trackDuration;
        SSref.stDur4F = trackDuration;
        SSref.stDur1T = trackDuration2;         // 2s
        SSref.stDur2T = trackDuration2;
        SSref.stDur3T = trackDuration2;
        SSref.stDur4T = trackDuration2;
        SSref.stDur1H = trackDuration3;         // 3s
        SSref.stDur2H = trackDuration3;
        SSref.stDur3H = trackDuration3;
        SSref.stDur4H = trackDuration3;

        #region arduino

        // Runs only after all twelve durations above are stored, so anything SSref works out from
        // them in this call sees these values. The argument 1 is the same one Assign later passes
        // to SSref.Assign.
        SSref.TrackDurAssign(1);

		#endregion

		// Turns on the static flag of each of the four drum animation scripts. Start builds
		// indicator clips for the kick, the snare and both toms, so all four are in use in this
		// pattern.
		KickAnim.isKick = true;
		SnareAnim.isSnare = true;
		Tom1Anim.isTom1 = true;
		Tom2Anim.isTom2 = true;

		// Both sticks and both kick sides are flagged as well, since Start gives each of them its
		// own set of looping clips. Left and right kick parts are flagged separately.
		RightStickAnimationScript.isRstickUsed = true;
		LeftStickAnimationScript.isLstickUsed = true;
		KickThreeDAnimL.isKickL = true;
		KickThreeDAnimR.isKickR = true;

		// Tells AnimationControl the pattern has four steps and hands it the three wait lengths
		// from the fields. These waits are the same numbers as the track lengths stored in SSref.
		AnimationControl.stepMax = 4;
        AnimationControl.fullWaitS = fullWait;
        AnimationControl.thirdWaitS = thirdWait;
        AnimationControl.halfWaitS = halfWait;

		// Set comes from the base class. The pose fields read just after it (spl, srl, t2pr,
		// t2rur, LPU, LBU, RPU, RBU) are read only once it has returned. Moving those assignments
		// above this call would publish whatever the fields held before it.
		Set ();

        // The left stick starts at position spl with rotation srl. spl is the position its
        // step2/step3 clip slides to for the snare hits. srl is the rotation its step1 clip starts
        // and ends on.
        LeftStickAnimationScript.LSstartingPos = spl;
        LeftStickAnimationScript.LSstartingRot = srl;

        // The right stick starts at t2pr, the position its clip holds for the whole loop. Its
        // starting rotation is t2rur, which the clip reaches 0.1 s after each of its hits.
        RightStickAnimationScript.RSstartingPos = t2pr;
        RightStickAnimationScript.RSstartingRot = t2rur;

		// The left kick parts start at LPU and LBU, the rotations their clips open and close with.
		// The right parts start at RPU and RBU, which their clips reach 0.07 s into the loop after
		// the opening down-stroke.
		ManagerN.kpLStartRot = LPU;
		ManagerN.kbLStartRot = LBU;
		ManagerN.kpRStartRot = RPU;
		ManagerN.kbRStartRot = RBU;

		#region functions

		// Each Animation is fetched from the GameObject of a base-class reference. GetComponent
		// returns null where an object has none, and the AddClip calls in Start would then throw.
		// So every referenced object must carry an Animation component.
		kAnim = kickColorChange.gameObject.GetComponent<Animation>();
		sAnim = snareColorChange.gameObject.GetComponent<Animation>();
		t1Anim = tom1ColorChange.gameObject.GetComponent<Animation>();
		t2Anim = tom2ColorChange.gameObject.GetComponent<Animation>();
		lsAnim = leftStick.gameObject.GetComponent<Animation>();
		rsAnim = rightStick.gameObject.GetComponent<Animation>();
		kpRAnim = kickPedalR.gameObject.GetComponent<Animation>();
		kbRAnim = kickBeaterR.gameObject.GetComponent<Animation>();
		kpLAnim = kickPedalL.gameObject.GetComponent<Animation>();
		kbLAnim = kickBeaterL.gameObject.GetComponent<Animation> ();

		#endregion
    }
			
    /// <summary>
    /// Composes all the audio first, then builds the clips. The curve key times below are the same
    /// times passed to the composite calls in Full. A hit moved there needs its matching keys moved
    /// here, or the picture drifts from the sound.
    /// </summary>
    void Start()
    {
        // Full, Half and Third each fill three step buffers. Half also schedules Assign, and
        // Invoke fires only in a later frame, so Third and all of the clip building below finish
        // first.
        Full();
        Half();
        Third();

		// curveK and curveY drive the kick indicator in steps one and two. curveS and curveZ
		// repeat those pulses and add four more for step three.
		AnimationCurve curveK = new AnimationCurve ();
		AnimationCurve curveS = new AnimationCurve ();
		AnimationCurve curveY = new AnimationCurve ();
		AnimationCurve curveZ = new AnimationCurve ();

		// A pulse is four keys: 0 about 0.01 s before the hit, 1 at the hit, 1 at hit + 0.02 and 0
		// at hit + 0.04. For the hit at 0.093 that gives 0.083, 0.093, 0.113 and 0.133. The first
		// pulse has no rise; it starts high at 0 so the loop opens on a lit hit.
		curveK.AddKey (0f, 1f);

		curveK.AddKey (0.02f, 1f);
		curveK.AddKey (0.04f, 0f);
		curveK.AddKey (0.083f, 0f);

		curveK.AddKey (0.093f, 1f);
		curveK.AddKey (0.113f, 1f);
		curveK.AddKey (0.133f, 0f);

		curveK.AddKey (0.177f, 0f);
		curveK.AddKey (0.187f, 1f);
		curveK.AddKey (0.207f, 1f);

		curveK.AddKey (0.227f, 0f);
		curveK.AddKey (0.271f, 0f);

		curveK.AddKey (0.281f, 1f);
		curveK.AddKey (0.301f, 1f);
		curveK.AddKey (0.321f, 0f);

		// The curve stays at 0 from 0.321 to 0.73. Steps one and two have no plain hits between
		// 0.281 and 0.75 in Full, so the indicator stays dark across that gap.
		curveK.AddKey (0.73f, 0f);

		// The rise here takes 0.02 s (0.73 → 0.75) rather than the 0.01 s most pulses use. The
		// pulse still peaks exactly on the 0.75 hit.
		curveK.AddKey (0.75f, 1f);
		curveK.AddKey (0.77f, 1f);
		curveK.AddKey (0.79f, 0f);

		curveK.AddKey (0.833f, 0f);

		curveK.AddKey (0.843f, 1f);
		curveK.AddKey (0.863f, 1f);
		curveK.AddKey (0.883f, 0f);

		curveK.AddKey (0.927f, 0f);

		curveK.AddKey (0.937f, 1f);
		curveK.AddKey (0.957f, 1f);
		curveK.AddKey (0.977f, 0f);

		curveK.AddKey (1.021f, 0f);

		curveK.AddKey (1.031f, 1f);
		curveK.AddKey (1.051f, 1f);
		curveK.AddKey (1.071f, 0f);

		// Ending at 0 on 1.5 s makes the clip exactly trackDuration long. With Loop wrap the next
		// pass jumps back to the 1 keyed at 0, which is the hit that opens each loop.
		curveK.AddKey (1.5f, 0f);

		// Same pulses as curveK plus four at 0.375, 0.468, 0.562 and 0.656. These are the plain
		// hits Full adds only to the step-three buffer, giving twelve pulses in all.
		curveS.AddKey (0f, 1f);

		curveS.AddKey (0.02f, 1f);
		curveS.AddKey (0.04f, 0f);
		curveS.AddKey (0.083f, 0f);

		curveS.AddKey (0.093f, 1f);
		curveS.AddKey (0.113f, 1f);
		curveS.AddKey (0.133f, 0f);

		curveS.AddKey (0.177f, 0f);
		curveS.AddKey (0.187f, 1f);
		curveS.AddKey (0.207f, 1f);

		curveS.AddKey (0.227f, 0f);
		curveS.AddKey (0.271f, 0f);

		curveS.AddKey (0.281f, 1f);
		curveS.AddKey (0.301f, 1f);
		curveS.AddKey (0.321f, 0f);

		curveS.AddKey (0.365f, 0f);

		curveS.AddKey (0.375f, 1f);
		curveS.AddKey (0.395f, 1f);
		curveS.AddKey (0.415f, 0f);

		curveS.AddKey (0.458f, 0f);

		curveS.AddKey (0.468f, 1f);
		curveS.AddKey (0.488f, 1f);
		curveS.AddKey (0.508f, 0f);

		curveS.AddKey (0.552f, 0f);

		curveS.AddKey (0.562f, 1f);
		curveS.AddKey (0.582f, 1f);
		curveS.AddKey (0.602f, 0f);

		curveS.AddKey (0.646f, 0f);
		curveS.AddKey (0.656f, 1f);
		curveS.AddKey (0.676f, 1f);
		curveS.AddKey (0.696f, 0f);

		// As in curveK, this pulse rises over 0.02 s (0.73 → 0.75) instead of 0.01 s. The timing
		// otherwise matches the other pulses.
		curveS.AddKey (0.73f, 0f);
		curveS.AddKey (0.75f, 1f);
		curveS.AddKey (0.77f, 1f);
		curveS.AddKey (0.79f, 0f);

		curveS.AddKey (0.833f, 0f);

		curveS.AddKey (0.843f, 1f);
		curveS.AddKey (0.863f, 1f);
		curveS.AddKey (0.883f, 0f);

		curveS.AddKey (0.927f, 0f);

		curveS.AddKey (0.937f, 1f);
		curveS.AddKey (0.957f, 1f);
		curveS.AddKey (0.977f, 0f);

		curveS.AddKey (1.021f, 0f);

		curveS.AddKey (1.031f, 1f);
		curveS.AddKey (1.051f, 1f);
		curveS.AddKey (1.071f, 0f);

		curveS.AddKey (1.5f, 0f);

		// Uses curveK's key times with z as the peak. The indicator grows to a scale of 0.04 while
		// lit and shrinks to 0 between hits.
		curveY.AddKey (0f, z);

		curveY.AddKey (0.02f, z);
		curveY.AddKey (0.04f, 0f);
		curveY.AddKey (0.083f, 0f);

		curveY.AddKey (0.093f, z);
		curveY.AddKey (0.113f, z);
		curveY.AddKey (0.133f, 0f);

		curveY.AddKey (0.177f, 0f);
		curveY.AddKey (0.187f, z);
		curveY.AddKey (0.207f, z);

		curveY.AddKey (0.227f, 0f);
		curveY.AddKey (0.271f, 0f);

		curveY.AddKey (0.281f, z);
		curveY.AddKey (0.301f, z);
		curveY.AddKey (0.321f, 0f);

		curveY.AddKey (0.73f, 0f);

		curveY.AddKey (0.75f, z);
		curveY.AddKey (0.77f, z);
		curveY.AddKey (0.79f, 0f);

		curveY.AddKey (0.833f, 0f);

		curveY.AddKey (0.843f, z);
		curveY.AddKey (0.863f, z);
		curveY.AddKey (0.883f, 0f);

		curveY.AddKey (0.927f, 0f);

		curveY.AddKey (0.937f, z);
		curveY.AddKey (0.957f, z);
		curveY.AddKey (0.977f, 0f);

		curveY.AddKey (1.021f, 0f);

		curveY.AddKey (1.031f, z);
		curveY.AddKey (1.051f, z);
		curveY.AddKey (1.071f, 0f);

		curveY.AddKey (1.5f, 0f);

		// curveS's times with z as peak, for the step-three clip. It is kept in step with curveS
		// key for key.
		curveZ.AddKey (0f, z);

		curveZ.AddKey (0.02f, z);
		curveZ.AddKey (0.04f, 0f);
		curveZ.AddKey (0.083f, 0f);

		curveZ.AddKey (0.093f, z);
		curveZ.AddKey (0.113f, z);
		curveZ.AddKey (0.133f, 0f);

		curveZ.AddKey (0.177f, 0f);
		curveZ.AddKey (0.187f, z);
		curveZ.AddKey (0.207f, z);

		curveZ.AddKey (0.227f, 0f);
		curveZ.AddKey (0.271f, 0f);

		curveZ.AddKey (0.281f, z);
		curveZ.AddKey (0.301f, z);
		curveZ.AddKey (0.321f, 0f);

		curveZ.AddKey (0.365f, 0f);

		curveZ.AddKey (0.375f, z);
		curveZ.AddKey (0.395f, z);
		curveZ.AddKey (0.415f, 0f);

		curveZ.AddKey (0.458f, 0f);

		curveZ.AddKey (0.468f, z);
		curveZ.AddKey (0.488f, z);
		curveZ.AddKey (0.508f, 0f);

		curveZ.AddKey (0.552f, 0f);

		curveZ.AddKey (0.562f, z);
		curveZ.AddKey (0.582f, z);
		curveZ.AddKey (0.602f, 0f);

		curveZ.AddKey (0.646f, 0f);
		curveZ.AddKey (0.656f, z);
		curveZ.AddKey (0.676f, z);
		curveZ.AddKey (0.696f, 0f);

		curveZ.AddKey (0.73f, 0f);
		curveZ.AddKey (0.75f, z);
		curveZ.AddKey (0.77f, z);
		curveZ.AddKey (0.79f, 0f);

		curveZ.AddKey (0.833f, 0f);

		curveZ.AddKey (0.843f, z);
		curveZ.AddKey (0.863f, z);
		curveZ.AddKey (0.883f, 0f);

		curveZ.AddKey (0.927f, 0f);

		curveZ.AddKey (0.937f, z);
		curveZ.AddKey (0.957f, z);
		curveZ.AddKey (0.977f, 0f);

		curveZ.AddKey (1.021f, 0f);

		curveZ.AddKey (1.031f, z);
		curveZ.AddKey (1.051f, z);
		curveZ.AddKey (1.071f, 0f);

		curveZ.AddKey (1.5f, 0f);

		// Clips filled with SetCurve at runtime and played through the legacy Animation component
		// have to be marked legacy. Every clip built in this method sets the flag right after it
		// is created.
		clipStep1 = new AnimationClip ();
		clipStep1.legacy = true;
		// The empty path targets the object carrying the Animation itself. Its GUITexture colour
		// alpha follows curveK, and its x and y scale follow curveY. z scale has no curve and is
		// left as it is.
		clipStep1.SetCurve("",typeof(GUITexture),"m_Color.a",curveK);
		clipStep1.SetCurve("",typeof(Transform),"localScale.x",curveY);
		clipStep1.SetCurve("",typeof(Transform),"localScale.y",curveY);

		clipStep2 = new AnimationClip ();
		clipStep2.legacy = true;
		clipStep2.SetCurve("",typeof(GUITexture),"m_Color.a",curveS);
		clipStep2.SetCurve("",typeof(Transform),"localScale.x",curveZ);
		clipStep2.SetCurve("",typeof(Transform),"localScale.y",curveZ);

		// step1 and step2 share clipStep1, and only step3 gets clipStep2. This mirrors Full, where
		// only the step-three buffer holds the extra plain hits from 0.375 to 0.656 s.
		kAnim.AddClip (clipStep1, "step1");
		// Loop wrap makes the state start over every 1.5 s for as long as it plays. The same is
		// set on every state registered below.
		kAnim.GetComponent<Animation> () ["step1"].wrapMode = WrapMode.Loop;
		kAnim.AddClip (clipStep1, "step2");
		kAnim.GetComponent<Animation> () ["step2"].wrapMode = WrapMode.Loop;
		kAnim.AddClip (clipStep2, "step3");
		kAnim.GetComponent<Animation> () ["step3"].wrapMode = WrapMode.Loop;

		// Snare indicator: pulses at 0.375, 1.125 and 1.312 s, the times given to
		// CompositeSampleOntoTrackA in every Full block. Because those times never change between
		// steps, one clip serves all three.
		AnimationCurve curvesnK = new AnimationCurve ();
		AnimationCurve curvesnZ = new AnimationCurve ();

		// Snare pulses last longer than the kick's: 0.02 s rise, 0.05 s hold and 0.05 s fall. The
		// hit at 0.375 is keyed at 0.355, 0.375, 0.425 and 0.475.
		curvesnK.AddKey (0f, 0f);

		curvesnK.AddKey (0.355f, 0f);
		curvesnK.AddKey (0.375f, 1f);
		curvesnK.AddKey (0.425f, 1f);
		curvesnK.AddKey (0.475f, 0f);

		curvesnK.AddKey (1.105f, 0f);
		curvesnK.AddKey (1.125f, 1f);
		curvesnK.AddKey (1.175f, 1f);
		curvesnK.AddKey (1.225f, 0f);

		curvesnK.AddKey (1.292f, 0f);
		curvesnK.AddKey (1.312f, 1f);
		curvesnK.AddKey (1.362f, 1f);
		curvesnK.AddKey (1.412f, 0f);

		curvesnK.AddKey (1.5f, 0f);

		// Scale follows the same key times as the alpha, with x (0.05) as the peak. It drops to 0
		// between pulses.
		curvesnZ.AddKey (0f, 0f);

		curvesnZ.AddKey (0.355f, 0f);
		curvesnZ.AddKey (0.375f, x);
		curvesnZ.AddKey (0.425f, x);
		curvesnZ.AddKey (0.475f, 0f);

		curvesnZ.AddKey (1.105f, 0f);
		curvesnZ.AddKey (1.125f, x);
		curvesnZ.AddKey (1.175f, x);
		curvesnZ.AddKey (1.225f, 0f);

		curvesnZ.AddKey (1.292f, 0f);
		curvesnZ.AddKey (1.312f, x);
		curvesnZ.AddKey (1.362f, x);
		curvesnZ.AddKey (1.412f, 0f);

		curvesnZ.AddKey (1.5f, 0f);

		clip1Step1 = new AnimationClip ();
		clip1Step1.legacy = true;
		clip1Step1.SetCurve("",typeof(GUITexture),"m_Color.a",curvesnK);
		clip1Step1.SetCurve("",typeof(Transform),"localScale.x",curvesnZ);
		clip1Step1.SetCurve("",typeof(Transform),"localScale.y",curvesnZ);

		// All three step states take clip1Step1, since the snare hits are identical in every step.
		sAnim.AddClip (clip1Step1, "step1");
		sAnim.GetComponent<Animation> () ["step1"].wrapMode = WrapMode.Loop;
		sAnim.AddClip (clip1Step1, "step2");
		sAnim.GetComponent<Animation> () ["step2"].wrapMode = WrapMode.Loop;
		sAnim.AddClip (clip1Step1, "step3");
		sAnim.GetComponent<Animation> () ["step3"].wrapMode = WrapMode.Loop;

		// Tom 1 indicator: pulses at 0 and 0.75 s, the CompositeSampleOntoTrackE times. Those hits
		// appear only in Full's step-two and step-three blocks. Each pulse holds 1 for 0.05 s and
		// fades over the next 0.05 s.
		AnimationCurve curve8tK = new AnimationCurve ();
		AnimationCurve curve8tZ = new AnimationCurve ();

		curve8tK.AddKey (0f, 1f);

		curve8tK.AddKey (0.05f, 1f);
		curve8tK.AddKey (0.1f, 0f);
		curve8tK.AddKey (0.73f, 0f);

		curve8tK.AddKey (0.75f, 1f);
		curve8tK.AddKey (0.8f, 1f);
		curve8tK.AddKey (0.85f, 0f);

		curve8tK.AddKey (1.5f, 0f);

		curve8tZ.AddKey (0f, x);

		curve8tZ.AddKey (0.05f, x);
		curve8tZ.AddKey (0.1f, 0f);
		curve8tZ.AddKey (0.73f, 0f);

		curve8tZ.AddKey (0.75f, x);
		curve8tZ.AddKey (0.8f, x);
		curve8tZ.AddKey (0.85f, 0f);

		curve8tZ.AddKey (1.5f, 0f);

		// clip8Step1 is created with no curves and is given to t1Anim as step1. Step one of tom 1
		// therefore plays an empty clip, matching the absence of E hits in Full's step-one block.
		// Only clip8Step2 receives curve8tK and curve8tZ.
		clip8Step1 = new AnimationClip ();
		clip8Step1.legacy = true;
		clip8Step2 = new AnimationClip ();
		clip8Step2.legacy = true;
		clip8Step2.SetCurve("",typeof(GUITexture),"m_Color.a",curve8tK);
		clip8Step2.SetCurve("",typeof(Transform),"localScale.x",curve8tZ);
		clip8Step2.SetCurve("",typeof(Transform),"localScale.y",curve8tZ);
		t1Anim.AddClip (clip8Step1, "step1");
		t1Anim ["step1"].wrapMode = WrapMode.Loop;
		// step2 and step3 of tom 1 share clip8Step2, just as Full's step-two and step-three blocks
		// share the same two E hits.
		t1Anim.AddClip (clip8Step2, "step2");
		t1Anim ["step2"].wrapMode = WrapMode.Loop;
		t1Anim.AddClip (clip8Step2, "step3");
		t1Anim ["step3"].wrapMode = WrapMode.Loop;

		// Tom 2 indicator: eight pulses about 0.1875 s apart (0, 0.187, 0.375 … 1.312). These are
		// the CompositeSampleOntoTrackF times, which are the same in all three steps.
		AnimationCurve curve82tK = new AnimationCurve ();
		AnimationCurve curve82tZ = new AnimationCurve ();

		// Kick-style pulse shape: 0.02 s rise, hold and fall. The hit at 0.187 is keyed at 0.167,
		// 0.187, 0.207 and 0.227.
		curve82tK.AddKey (0f, 1f);

		curve82tK.AddKey (0.02f, 1f);
		curve82tK.AddKey (0.04f, 0f);
		curve82tK.AddKey (0.167f, 0f);

		curve82tK.AddKey (0.187f, 1f);
		curve82tK.AddKey (0.207f, 1f);
		curve82tK.AddKey (0.227f, 0f);

		curve82tK.AddKey (0.355f, 0f);
		curve82tK.AddKey (0.375f, 1f);
		curve82tK.AddKey (0.395f, 1f);
		curve82tK.AddKey (0.415f, 0f);

		curve82tK.AddKey (0.542f, 0f);
		curve82tK.AddKey (0.562f, 1f);
		curve82tK.AddKey (0.582f, 1f);
		curve82tK.AddKey (0.602f, 0f);

		curve82tK.AddKey (0.73f, 0f);
		curve82tK.AddKey (0.75f, 1f);
		curve82tK.AddKey (0.77f, 1f);
		curve82tK.AddKey (0.79f, 0f);

		curve82tK.AddKey (0.917f, 0f);
		curve82tK.AddKey (0.937f, 1f);
		curve82tK.AddKey (0.957f, 1f);
		curve82tK.AddKey (0.977f, 0f);

		curve82tK.AddKey (1.105f, 0f);
		curve82tK.AddKey (1.125f, 1f);
		curve82tK.AddKey (1.145f, 1f);
		curve82tK.AddKey (1.165f, 0f);

		curve82tK.AddKey (1.292f, 0f);
		curve82tK.AddKey (1.312f, 1f);
		curve82tK.AddKey (1.332f, 1f);
		curve82tK.AddKey (1.352f, 0f);

		curve82tK.AddKey (1.5f, 0f);

		curve82tZ.AddKey (0f, x);
		curve82tZ.AddKey (0.02f, x);
		curve82tZ.AddKey (0.04f, 0f);
		curve82tZ.AddKey (0.167f, 0f);

		curve82tZ.AddKey (0.187f, x);
		curve82tZ.AddKey (0.207f, x);
		curve82tZ.AddKey (0.227f, 0f);

		curve82tZ.AddKey (0.355f, 0f);
		curve82tZ.AddKey (0.375f, x);
		curve82tZ.AddKey (0.395f, x);
		curve82tZ.AddKey (0.415f, 0f);

		curve82tZ.AddKey (0.542f, 0f);
		curve82tZ.AddKey (0.562f, x);
		curve82tZ.AddKey (0.582f, x);
		curve82tZ.AddKey (0.602f, 0f);

		curve82tZ.AddKey (0.73f, 0f);
		curve82tZ.AddKey (0.75f, x);
		curve82tZ.AddKey (0.77f, x);
		curve82tZ.AddKey (0.79f, 0f);

		curve82tZ.AddKey (0.917f, 0f);
		curve82tZ.AddKey (0.937f, x);
		curve82tZ.AddKey (0.957f, x);
		curve82tZ.AddKey (0.977f, 0f);

		curve82tZ.AddKey (1.105f, 0f);
		curve82tZ.AddKey (1.125f, x);
		curve82tZ.AddKey (1.145f, x);
		curve82tZ.AddKey (1.165f, 0f);

		curve82tZ.AddKey (1.292f, 0f);
		curve82tZ.AddKey (1.312f, x);
		curve82tZ.AddKey (1.332f, x);
		curve82tZ.AddKey (1.352f, 0f);

		curve82tZ.AddKey (1.5f, 0f);

		// The field is pointed at a new clip for tom 2. Reassigning it does not change the empty
		// clip t1Anim was already given as step1 above.
		clip8Step1 = new AnimationClip ();
		clip8Step1.legacy = true;
		clip8Step1.SetCurve("",typeof(GUITexture),"m_Color.a",curve82tK);
		clip8Step1.SetCurve("",typeof(Transform),"localScale.x",curve82tZ);
		clip8Step1.SetCurve("",typeof(Transform),"localScale.y",curve82tZ);
		// All three step states on t2Anim share this clip, because the F hits never change.
		t2Anim.AddClip (clip8Step1, "step1");
		t2Anim ["step1"].wrapMode = WrapMode.Loop;
		t2Anim.AddClip (clip8Step1, "step2");
		t2Anim ["step2"].wrapMode = WrapMode.Loop;
		t2Anim.AddClip (clip8Step1, "step3");
		t2Anim ["step3"].wrapMode = WrapMode.Loop;

		// Left-stick rotation for step one. Each quaternion component gets its own curve with keys
		// at the same times. The stick holds srl, reaches srul 0.1 s before a snare hit, srdl on
		// the hit (0.375, 1.125, 1.312), and then returns.
		ksRotX = new Keyframe[12];
		ksRotY = new Keyframe[12];
		ksRotZ = new Keyframe[12];
		ksRotW = new Keyframe[12];

		// Keys at 0 and 0.075 both hold srl, so the stick stays still for the first 0.075 s before
		// lifting.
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

		// srl is reached 0.15 s after the 0.375 hit and held to 0.825, covering the long gap
		// before the next snare hit.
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

		// Between the close hits at 1.125 and 1.312 the stick only lifts back to srul rather than
		// returning to srl. After the last hit it settles at srl by 1.462.
		ksRotX[8] = new Keyframe(1.225f, srul.x);
		ksRotY[8] = new Keyframe(1.225f, srul.y);
		ksRotZ[8] = new Keyframe(1.225f, srul.z);
		ksRotW[8] = new Keyframe(1.225f, srul.w);

		ksRotX[9] = new Keyframe(1.312f, srdl.x);
		ksRotY[9] = new Keyframe(1.312f, srdl.y);
		ksRotZ[9] = new Keyframe(1.312f, srdl.z);
		ksRotW[9] = new Keyframe(1.312f, srdl.w);

		ksRotX[10] = new Keyframe(1.462f, srl.x);
		ksRotY[10] = new Keyframe(1.462f, srl.y);
		ksRotZ[10] = new Keyframe(1.462f, srl.z);
		ksRotW[10] = new Keyframe(1.462f, srl.w);

		// Ending on srl, the value at time 0, means the loop wraps without a jump in rotation.
		ksRotX[11] = new Keyframe(1.5f, srl.x);
		ksRotY[11] = new Keyframe(1.5f, srl.y);
		ksRotZ[11] = new Keyframe(1.5f, srl.z);
		ksRotW[11] = new Keyframe(1.5f, srl.w);

		AnimationCurve lsCurveX = new AnimationCurve (ksRotX);
		AnimationCurve lsCurveY = new AnimationCurve (ksRotY);
		AnimationCurve lsCurveZ = new AnimationCurve (ksRotZ);
		AnimationCurve lsCurveW = new AnimationCurve (ksRotW);

		// clip4Step1 has rotation curves only, so in step one the left stick keeps its current
		// position. Awake publishes spl as its LSstartingPos.
		clip4Step1 = new AnimationClip ();
		clip4Step1.legacy = true;
		clip4Step1.SetCurve ("", typeof(Transform), "localRotation.x", lsCurveX);
		clip4Step1.SetCurve ("", typeof(Transform), "localRotation.y", lsCurveY);
		clip4Step1.SetCurve ("", typeof(Transform), "localRotation.z", lsCurveZ);
		clip4Step1.SetCurve ("", typeof(Transform), "localRotation.w", lsCurveW);

		// Left-stick clip for steps two and three, where the stick also plays tom 1. It gets
		// position keys moving between t1pl and spl as well as rotation keys. The arrays differ in
		// length (14 and 9) because each channel is keyed only where it changes.
		ksRotX = new Keyframe[14];
		ksRotY = new Keyframe[14];
		ksRotZ = new Keyframe[14];
		ksRotW = new Keyframe[14];
		ksPosX = new Keyframe[9];
		ksPosY = new Keyframe[9];
		ksPosZ = new Keyframe[9];

		// Position timeline: t1pl until 0.12, spl by 0.325 and held to 0.5, t1pl by 0.7 and held
		// to 0.825, spl by 1.075 and held to 1.34, then t1pl at 1.45. The last position key is at
		// 1.45.
		ksPosX[0] = new Keyframe(0f, t1pl.x);
		ksPosY[0] = new Keyframe(0f, t1pl.y);
		ksPosZ[0] = new Keyframe(0f, t1pl.z);

		ksPosX[1] = new Keyframe(0.12f, t1pl.x);
		ksPosY[1] = new Keyframe(0.12f, t1pl.y);
		ksPosZ[1] = new Keyframe(0.12f, t1pl.z);

		// Rotation opens at t1rdl for the tom 1 hit at 0, one of the E times. It reaches t1rl 0.1
		// s later; after the second E hit at 0.75 it reaches t1rl 0.075 s later.
		ksRotX[0] = new Keyframe(0f, t1rdl.x);
		ksRotY[0] = new Keyframe(0f, t1rdl.y);
		ksRotZ[0] = new Keyframe(0f, t1rdl.z);
		ksRotW[0] = new Keyframe(0f, t1rdl.w);

		ksRotX[1] = new Keyframe(0.1f, t1rl.x);
		ksRotY[1] = new Keyframe(0.1f, t1rl.y);
		ksRotZ[1] = new Keyframe(0.1f, t1rl.z);
		ksRotW[1] = new Keyframe(0.1f, t1rl.w);

		// srul at 0.275 falls while the position is still sliding from t1pl to spl, so the stick
		// lifts during the move. It reaches srdl for the 0.375 snare hit after arriving at spl by
		// 0.325.
		ksRotX[2] = new Keyframe(0.275f, srul.x);
		ksRotY[2] = new Keyframe(0.275f, srul.y);
		ksRotZ[2] = new Keyframe(0.275f, srul.z);
		ksRotW[2] = new Keyframe(0.275f, srul.w);

		// The arrays are ordered by index, not by the order of these statements. Filling ksPos
		// entries between rotation entries has no effect on either curve.
		ksPosX[2] = new Keyframe(0.325f, spl.x);
		ksPosY[2] = new Keyframe(0.325f, spl.y);
		ksPosZ[2] = new Keyframe(0.325f, spl.z);

		ksPosX[3] = new Keyframe(0.5f, spl.x);
		ksPosY[3] = new Keyframe(0.5f, spl.y);
		ksPosZ[3] = new Keyframe(0.5f, spl.z);

		ksRotX[3] = new Keyframe(0.375f, srdl.x);
		ksRotY[3] = new Keyframe(0.375f, srdl.y);
		ksRotZ[3] = new Keyframe(0.375f, srdl.z);
		ksRotW[3] = new Keyframe(0.375f, srdl.w);

		ksRotX[4] = new Keyframe(0.475f, srl.x);
		ksRotY[4] = new Keyframe(0.475f, srl.y);
		ksRotZ[4] = new Keyframe(0.475f, srl.z);
		ksRotW[4] = new Keyframe(0.475f, srl.w);

		// t1rul at 0.65 lifts the stick while it travels back toward t1pl, which it reaches at
		// 0.7. That leaves it set for the tom 1 down-stroke at 0.75.
		ksRotX[5] = new Keyframe(0.65f, t1rul.x);
		ksRotY[5] = new Keyframe(0.65f, t1rul.y);
		ksRotZ[5] = new Keyframe(0.65f, t1rul.z);
		ksRotW[5] = new Keyframe(0.65f, t1rul.w);

		ksPosX[4] = new Keyframe(0.7f, t1pl.x);
		ksPosY[4] = new Keyframe(0.7f, t1pl.y);
		ksPosZ[4] = new Keyframe(0.7f, t1pl.z);

		ksPosX[5] = new Keyframe(0.825f, t1pl.x);
		ksPosY[5] = new Keyframe(0.825f, t1pl.y);
		ksPosZ[5] = new Keyframe(0.825f, t1pl.z);

		ksRotX[6] = new Keyframe(0.75f, t1rdl.x);
		ksRotY[6] = new Keyframe(0.75f, t1rdl.y);
		ksRotZ[6] = new Keyframe(0.75f, t1rdl.z);
		ksRotW[6] = new Keyframe(0.75f, t1rdl.w);

		ksRotX[7] = new Keyframe(0.825f, t1rl.x);
		ksRotY[7] = new Keyframe(0.825f, t1rl.y);
		ksRotZ[7] = new Keyframe(0.825f, t1rl.z);
		ksRotW[7] = new Keyframe(0.825f, t1rl.w);

		ksRotX[8] = new Keyframe(1.025f, srul.x);
		ksRotY[8] = new Keyframe(1.025f, srul.y);
		ksRotZ[8] = new Keyframe(1.025f, srul.z);
		ksRotW[8] = new Keyframe(1.025f, srul.w);

		ksPosX[6] = new Keyframe(1.075f, spl.x);
		ksPosY[6] = new Keyframe(1.075f, spl.y);
		ksPosZ[6] = new Keyframe(1.075f, spl.z);

		ksRotX[9] = new Keyframe(1.125f, srdl.x);
		ksRotY[9] = new Keyframe(1.125f, srdl.y);
		ksRotZ[9] = new Keyframe(1.125f, srdl.z);
		ksRotW[9] = new Keyframe(1.125f, srdl.w);

		ksRotX[10] = new Keyframe(1.225f, srul.x);
		ksRotY[10] = new Keyframe(1.225f, srul.y);
		ksRotZ[10] = new Keyframe(1.225f, srul.z);
		ksRotW[10] = new Keyframe(1.225f, srul.w);

		// Position stays at spl from 1.075 to 1.34 to cover the snare hits at 1.125 and 1.312. It
		// then returns to t1pl by 1.45 so the loop can restart on tom 1.
		ksPosX[7] = new Keyframe(1.34f, spl.x);
		ksPosY[7] = new Keyframe(1.34f, spl.y);
		ksPosZ[7] = new Keyframe(1.34f, spl.z);

		ksPosX[8] = new Keyframe(1.45f, t1pl.x);
		ksPosY[8] = new Keyframe(1.45f, t1pl.y);
		ksPosZ[8] = new Keyframe(1.45f, t1pl.z);

		ksRotX[11] = new Keyframe(1.312f, srdl.x);
		ksRotY[11] = new Keyframe(1.312f, srdl.y);
		ksRotZ[11] = new Keyframe(1.312f, srdl.z);
		ksRotW[11] = new Keyframe(1.312f, srdl.w);

		// t1rul at 1.412 then t1rdl at 1.5 lands the closing down-stroke on the wrap point. That
		// stroke is the tom 1 hit at time 0 of the next pass.
		ksRotX[12] = new Keyframe(1.412f, t1rul.x);
		ksRotY[12] = new Keyframe(1.412f, t1rul.y);
		ksRotZ[12] = new Keyframe(1.412f, t1rul.z);
		ksRotW[12] = new Keyframe(1.412f, t1rul.w);

		ksRotX[13] = new Keyframe(1.5f, t1rdl.x);
		ksRotY[13] = new Keyframe(1.5f, t1rdl.y);
		ksRotZ[13] = new Keyframe(1.5f, t1rdl.z);
		ksRotW[13] = new Keyframe(1.5f, t1rdl.w);

		// Only the local variables are reassigned here. The curve objects already set on
		// clip4Step1 are not touched, so step one keeps its snare-only motion.
		lsCurveX = new AnimationCurve (ksRotX);
		lsCurveY = new AnimationCurve (ksRotY);
		lsCurveZ = new AnimationCurve (ksRotZ);
		lsCurveW = new AnimationCurve (ksRotW);
		AnimationCurve lsCurvePX = new AnimationCurve (ksPosX);
		AnimationCurve lsCurvePY = new AnimationCurve (ksPosY);
		AnimationCurve lsCurvePZ = new AnimationCurve (ksPosZ);

		clip4Step2 = new AnimationClip ();
		clip4Step2.legacy = true;
		clip4Step2.SetCurve ("", typeof(Transform), "localRotation.x", lsCurveX);
		clip4Step2.SetCurve ("", typeof(Transform), "localRotation.y", lsCurveY);
		clip4Step2.SetCurve ("", typeof(Transform), "localRotation.z", lsCurveZ);
		clip4Step2.SetCurve ("", typeof(Transform), "localRotation.w", lsCurveW);
		clip4Step2.SetCurve ("", typeof(Transform), "localPosition.x", lsCurvePX);
		clip4Step2.SetCurve ("", typeof(Transform), "localPosition.y", lsCurvePY);
		clip4Step2.SetCurve ("", typeof(Transform), "localPosition.z", lsCurvePZ);

		// Step one plays the snare-only clip, while steps two and three share the tom-and-snare
		// clip, following where Full adds E hits.
		lsAnim.AddClip (clip4Step1, "step1");
		lsAnim ["step1"].wrapMode = WrapMode.Loop;

		lsAnim.AddClip (clip4Step2, "step2");
		lsAnim ["step2"].wrapMode = WrapMode.Loop;
		lsAnim.AddClip (clip4Step2, "step3");
		lsAnim ["step3"].wrapMode = WrapMode.Loop;

		// Right-stick rotation: t2rdr on each of the eight F hits (0, 0.187 … 1.312) and t2rur 0.1
		// s after each, e.g. 0.187 then 0.287. It ends on t2rdr at 1.5 so the wrap lands on the
		// hit at 0.
		ksRotX1 = new Keyframe[17];
		ksRotY1 = new Keyframe[17];
		ksRotZ1 = new Keyframe[17];
		ksRotW1 = new Keyframe[17];

		ksRotX1[0] = new Keyframe(0f, t2rdr.x);
		ksRotY1[0] = new Keyframe(0f, t2rdr.y);
		ksRotZ1[0] = new Keyframe(0f, t2rdr.z);
		ksRotW1[0] = new Keyframe(0f, t2rdr.w);

		ksRotX1[1] = new Keyframe(0.1f, t2rur.x);
		ksRotY1[1] = new Keyframe(0.1f, t2rur.y);
		ksRotZ1[1] = new Keyframe(0.1f, t2rur.z);
		ksRotW1[1] = new Keyframe(0.1f, t2rur.w);

		ksRotX1[2] = new Keyframe(0.187f, t2rdr.x);
		ksRotY1[2] = new Keyframe(0.187f, t2rdr.y);
		ksRotZ1[2] = new Keyframe(0.187f, t2rdr.z);
		ksRotW1[2] = new Keyframe(0.187f, t2rdr.w);

		ksRotX1[3] = new Keyframe(0.287f, t2rur.x);
		ksRotY1[3] = new Keyframe(0.287f, t2rur.y);
		ksRotZ1[3] = new Keyframe(0.287f, t2rur.z);
		ksRotW1[3] = new Keyframe(0.287f, t2rur.w);

		ksRotX1[4] = new Keyframe(0.375f, t2rdr.x);
		ksRotY1[4] = new Keyframe(0.375f, t2rdr.y);
		ksRotZ1[4] = new Keyframe(0.375f, t2rdr.z);
		ksRotW1[4] = new Keyframe(0.375f, t2rdr.w);

		ksRotX1[5] = new Keyframe(0.475f, t2rur.x);
		ksRotY1[5] = new Keyframe(0.475f, t2rur.y);
		ksRotZ1[5] = new Keyframe(0.475f, t2rur.z);
		ksRotW1[5] = new Keyframe(0.475f, t2rur.w);

		ksRotX1[6] = new Keyframe(0.562f, t2rdr.x);
		ksRotY1[6] = new Keyframe(0.562f, t2rdr.y);
		ksRotZ1[6] = new Keyframe(0.562f, t2rdr.z);
		ksRotW1[6] = new Keyframe(0.562f, t2rdr.w);

		ksRotX1[7] = new Keyframe(0.662f, t2rur.x);
		ksRotY1[7] = new Keyframe(0.662f, t2rur.y);
		ksRotZ1[7] = new Keyframe(0.662f, t2rur.z);
		ksRotW1[7] = new Keyframe(0.662f, t2rur.w);

		ksRotX1[8] = new Keyframe(0.75f, t2rdr.x);
		ksRotY1[8] = new Keyframe(0.75f, t2rdr.y);
		ksRotZ1[8] = new Keyframe(0.75f, t2rdr.z);
		ksRotW1[8] = new Keyframe(0.75f, t2rdr.w);

		ksRotX1[9] = new Keyframe(0.85f, t2rur.x);
		ksRotY1[9] = new Keyframe(0.85f, t2rur.y);
		ksRotZ1[9] = new Keyframe(0.85f, t2rur.z);
		ksRotW1[9] = new Keyframe(0.85f, t2rur.w);

		ksRotX1[10] = new Keyframe(0.937f, t2rdr.x);
		ksRotY1[10] = new Keyframe(0.937f, t2rdr.y);
		ksRotZ1[10] = new Keyframe(0.937f, t2rdr.z);
		ksRotW1[10] = new Keyframe(0.937f, t2rdr.w);

		ksRotX1[11] = new Keyframe(1.037f, t2rur.x);
		ksRotY1[11] = new Keyframe(1.037f, t2rur.y);
		ksRotZ1[11] = new Keyframe(1.037f, t2rur.z);
		ksRotW1[11] = new Keyframe(1.037f, t2rur.w);

		ksRotX1[12] = new Keyframe(1.125f, t2rdr.x);
		ksRotY1[12] = new Keyframe(1.125f, t2rdr.y);
		ksRotZ1[12] = new Keyframe(1.125f, t2rdr.z);
		ksRotW1[12] = new Keyframe(1.125f, t2rdr.w);

		ksRotX1[13] = new Keyframe(1.225f, t2rur.x);
		ksRotY1[13] = new Keyframe(1.225f, t2rur.y);
		ksRotZ1[13] = new Keyframe(1.225f, t2rur.z);
		ksRotW1[13] = new Keyframe(1.225f, t2rur.w);

		ksRotX1[14] = new Keyframe(1.312f, t2rdr.x);
		ksRotY1[14] = new Keyframe(1.312f, t2rdr.y);
		ksRotZ1[14] = new Keyframe(1.312f, t2rdr.z);
		ksRotW1[14] = new Keyframe(1.312f, t2rdr.w);

		ksRotX1[15] = new Keyframe(1.412f, t2rur.x);
		ksRotY1[15] = new Keyframe(1.412f, t2rur.y);
		ksRotZ1[15] = new Keyframe(1.412f, t2rur.z);
		ksRotW1[15] = new Keyframe(1.412f, t2rur.w);

		ksRotX1[16] = new Keyframe(1.5f, t2rdr.x);
		ksRotY1[16] = new Keyframe(1.5f, t2rdr.y);
		ksRotZ1[16] = new Keyframe(1.5f, t2rdr.z);
		ksRotW1[16] = new Keyframe(1.5f, t2rdr.w);

		AnimationCurve rsCurveX = new AnimationCurve (ksRotX1);
		AnimationCurve rsCurveY = new AnimationCurve (ksRotY1);
		AnimationCurve rsCurveZ = new AnimationCurve (ksRotZ1);
		AnimationCurve rsCurveW = new AnimationCurve (ksRotW1);
		// The right stick stays on tom 2, so its position curves hold its resting pose t2pr.
		ksPosX1 = new Keyframe[] { new Keyframe(0f, t2pr.x), new Keyframe(1.5f, t2pr.x) };
		ksPosY1 = new Keyframe[] { new Keyframe(0f, t2pr.y), new Keyframe(1.5f, t2pr.y) };
		ksPosZ1 = new Keyframe[] { new Keyframe(0f, t2pr.z), new Keyframe(1.5f, t2pr.z) };
		AnimationCurve rsCurveXp = new AnimationCurve (ksPosX1);
		AnimationCurve rsCurveYp = new AnimationCurve (ksPosY1);
		AnimationCurve rsCurveZp = new AnimationCurve (ksPosZ1);

		clip3Step1 = new AnimationClip ();
		clip3Step1.legacy = true;
		clip3Step1.SetCurve ("", typeof(Transform), "localRotation.x", rsCurveX);
		clip3Step1.SetCurve ("", typeof(Transform), "localRotation.y", rsCurveY);
		clip3Step1.SetCurve ("", typeof(Transform), "localRotation.z", rsCurveZ);
		clip3Step1.SetCurve ("", typeof(Transform), "localRotation.w", rsCurveW);
		clip3Step1.SetCurve ("", typeof(Transform), "localPosition.x", rsCurveXp);
		clip3Step1.SetCurve ("", typeof(Transform), "localPosition.y", rsCurveYp);
		clip3Step1.SetCurve ("", typeof(Transform), "localPosition.z", rsCurveZp);

		// The right stick moves the same way in every step, so all three states share clip3Step1.
		rsAnim.AddClip (clip3Step1, "step1");
		rsAnim ["step1"].wrapMode = WrapMode.Loop;
		rsAnim.AddClip (clip3Step1, "step2");
		rsAnim ["step2"].wrapMode = WrapMode.Loop;
		rsAnim.AddClip (clip3Step1, "step3");
		rsAnim ["step3"].wrapMode = WrapMode.Loop;

		// Key times for the right kick pedal and beater. Each hit h is followed by an up key at h
		// + 0.07 and a hold key 0.05 s before the next hit. From the hit at 0 that gives 0 → 0.070
		// → 0.137 → 0.187.
		float aTime = 0.000f;

		float aTime1 = 0.070f;
		float aTime2 = 0.137f;
		float aTime3 = 0.187f;

		float aTime4 = 0.257f;
		float aTime5 = 0.325f;
		float aTime6 = 0.375f;

		float aTime7 = 0.445f;
		float aTime8 = 0.512f;
		float aTime9 = 0.562f;

		float aTime10 = 0.632f;
		float aTime11 = 0.700f;
		float aTime12 = 0.750f;

		float aTime13 = 0.820f;
		float aTime14 = 0.887f;
		float aTime15 = 0.937f;

		float aTime16 = 1.007f;

		{
		// Right pedal for steps one and two: RPD on 0, 0.187, 0.75 and 0.937, the plain hits
		// called with 1 in Full's first two blocks, and RPU between. RPU is held from 0.257 to 0.7
		// across the gap with no hits.
		ksRotX2 = new Keyframe[13];
		ksRotY2 = new Keyframe[13];
		ksRotZ2 = new Keyframe[13];
		ksRotW2 = new Keyframe[13];

		ksRotX2[0] = new Keyframe(aTime, RPD.x);
		ksRotY2[0] = new Keyframe(aTime, RPD.y);
		ksRotZ2[0] = new Keyframe(aTime, RPD.z);
		ksRotW2[0] = new Keyframe(aTime, RPD.w);

		ksRotX2[1] = new Keyframe(aTime1, RPU.x);
		ksRotY2[1] = new Keyframe(aTime1, RPU.y);
		ksRotZ2[1] = new Keyframe(aTime1, RPU.z);
		ksRotW2[1] = new Keyframe(aTime1, RPU.w);

		ksRotX2[2] = new Keyframe(aTime2, RPU.x);
		ksRotY2[2] = new Keyframe(aTime2, RPU.y);
		ksRotZ2[2] = new Keyframe(aTime2, RPU.z);
		ksRotW2[2] = new Keyframe(aTime2, RPU.w);

		ksRotX2[3] = new Keyframe(aTime3, RPD.x);
		ksRotY2[3] = new Keyframe(aTime3, RPD.y);
		ksRotZ2[3] = new Keyframe(aTime3, RPD.z);
		ksRotW2[3] = new Keyframe(aTime3, RPD.w);

		ksRotX2[4] = new Keyframe(aTime4, RPU.x);
		ksRotY2[4] = new Keyframe(aTime4, RPU.y);
		ksRotZ2[4] = new Keyframe(aTime4, RPU.z);
		ksRotW2[4] = new Keyframe(aTime4, RPU.w);

		// 0.700 is written as a literal here; it is the same value as aTime11.
		ksRotX2[5] = new Keyframe(0.700f, RPU.x);
		ksRotY2[5] = new Keyframe(0.700f, RPU.y);
		ksRotZ2[5] = new Keyframe(0.700f, RPU.z);
		ksRotW2[5] = new Keyframe(0.700f, RPU.w);

		ksRotX2[6] = new Keyframe(aTime12, RPD.x);
		ksRotY2[6] = new Keyframe(aTime12, RPD.y);
		ksRotZ2[6] = new Keyframe(aTime12, RPD.z);
		ksRotW2[6] = new Keyframe(aTime12, RPD.w);

		ksRotX2[7] = new Keyframe(aTime13, RPU.x);
		ksRotY2[7] = new Keyframe(aTime13, RPU.y);
		ksRotZ2[7] = new Keyframe(aTime13, RPU.z);
		ksRotW2[7] = new Keyframe(aTime13, RPU.w);

		ksRotX2[8] = new Keyframe(aTime14, RPU.x);
		ksRotY2[8] = new Keyframe(aTime14, RPU.y);
		ksRotZ2[8] = new Keyframe(aTime14, RPU.z);
		ksRotW2[8] = new Keyframe(aTime14, RPU.w);

		ksRotX2[9] = new Keyframe(aTime15, RPD.x);
		ksRotY2[9] = new Keyframe(aTime15, RPD.y);
		ksRotZ2[9] = new Keyframe(aTime15, RPD.z);
		ksRotW2[9] = new Keyframe(aTime15, RPD.w);

		ksRotX2[10] = new Keyframe(aTime16, RPU.x);
		ksRotY2[10] = new Keyframe(aTime16, RPU.y);
		ksRotZ2[10] = new Keyframe(aTime16, RPU.z);
		ksRotW2[10] = new Keyframe(aTime16, RPU.w);

		// RPU holds until 1.45, then RPD comes at 1.5. That last down-stroke is the next loop's
		// hit at 0, which the clip also opens on.
		ksRotX2[11] = new Keyframe(1.450f, RPU.x);
		ksRotY2[11] = new Keyframe(1.450f, RPU.y);
		ksRotZ2[11] = new Keyframe(1.450f, RPU.z);
		ksRotW2[11] = new Keyframe(1.450f, RPU.w);

		ksRotX2[12] = new Keyframe(1.5f, RPD.x);
		ksRotY2[12] = new Keyframe(1.5f, RPD.y);
		ksRotZ2[12] = new Keyframe(1.5f, RPD.z);
		ksRotW2[12] = new Keyframe(1.5f, RPD.w);

		lsCurveX = new AnimationCurve (ksRotX2);
		lsCurveY = new AnimationCurve (ksRotY2);
		lsCurveZ = new AnimationCurve (ksRotZ2);
		lsCurveW = new AnimationCurve (ksRotW2);

		clipKPRStep1 = new AnimationClip ();
		clipKPRStep1.legacy = true;

		clipKPRStep1.SetCurve ("", typeof(Transform), "localRotation.x", lsCurveX);
		clipKPRStep1.SetCurve ("", typeof(Transform), "localRotation.y", lsCurveY);
		clipKPRStep1.SetCurve ("", typeof(Transform), "localRotation.z", lsCurveZ);
		clipKPRStep1.SetCurve ("", typeof(Transform), "localRotation.w", lsCurveW);
		}

		{

		// Step-three right pedal: adds down-strokes at 0.375 and 0.562, the extra plain hits with
		// 1 in Full's third block. It uses every time from aTime to aTime16.
		ksRotX2 = new Keyframe[19];
		ksRotY2 = new Keyframe[19];
		ksRotZ2 = new Keyframe[19];
		ksRotW2 = new Keyframe[19];

		ksRotX2[0] = new Keyframe(aTime, RPD.x);
		ksRotY2[0] = new Keyframe(aTime, RPD.y);
		ksRotZ2[0] = new Keyframe(aTime, RPD.z);
		ksRotW2[0] = new Keyframe(aTime, RPD.w);

		ksRotX2[1] = new Keyframe(aTime1, RPU.x);
		ksRotY2[1] = new Keyframe(aTime1, RPU.y);
		ksRotZ2[1] = new Keyframe(aTime1, RPU.z);
		ksRotW2[1] = new Keyframe(aTime1, RPU.w);

		ksRotX2[2] = new Keyframe(aTime2, RPU.x);
		ksRotY2[2] = new Keyframe(aTime2, RPU.y);
		ksRotZ2[2] = new Keyframe(aTime2, RPU.z);
		ksRotW2[2] = new Keyframe(aTime2, RPU.w);

		ksRotX2[3] = new Keyframe(aTime3, RPD.x);
		ksRotY2[3] = new Keyframe(aTime3, RPD.y);
		ksRotZ2[3] = new Keyframe(aTime3, RPD.z);
		ksRotW2[3] = new Keyframe(aTime3, RPD.w);

		ksRotX2[4] = new Keyframe(aTime4, RPU.x);
		ksRotY2[4] = new Keyframe(aTime4, RPU.y);
		ksRotZ2[4] = new Keyframe(aTime4, RPU.z);
		ksRotW2[4] = new Keyframe(aTime4, RPU.w);

		ksRotX2[5] = new Keyframe(aTime5, RPU.x);
		ksRotY2[5] = new Keyframe(aTime5, RPU.y);
		ksRotZ2[5] = new Keyframe(aTime5, RPU.z);
		ksRotW2[5] = new Keyframe(aTime5, RPU.w);

		ksRotX2[6] = new Keyframe(aTime6, RPD.x);
		ksRotY2[6] = new Keyframe(aTime6, RPD.y);
		ksRotZ2[6] = new Keyframe(aTime6, RPD.z);
		ksRotW2[6] = new Keyframe(aTime6, RPD.w);

		ksRotX2[7] = new Keyframe(aTime7, RPU.x);
		ksRotY2[7] = new Keyframe(aTime7, RPU.y);
		ksRotZ2[7] = new Keyframe(aTime7, RPU.z);
		ksRotW2[7] = new Keyframe(aTime7, RPU.w);

		ksRotX2[8] = new Keyframe(aTime8, RPU.x);
		ksRotY2[8] = new Keyframe(aTime8, RPU.y);
		ksRotZ2[8] = new Keyframe(aTime8, RPU.z);
		ksRotW2[8] = new Keyframe(aTime8, RPU.w);

		ksRotX2[9] = new Keyframe(aTime9, RPD.x);
		ksRotY2[9] = new Keyframe(aTime9, RPD.y);
		ksRotZ2[9] = new Keyframe(aTime9, RPD.z);
		ksRotW2[9] = new Keyframe(aTime9, RPD.w);

		ksRotX2[10] = new Keyframe(aTime10, RPU.x);
		ksRotY2[10] = new Keyframe(aTime10, RPU.y);
		ksRotZ2[10] = new Keyframe(aTime10, RPU.z);
		ksRotW2[10] = new Keyframe(aTime10, RPU.w);

		ksRotX2[11] = new Keyframe(aTime11, RPU.x);
		ksRotY2[11] = new Keyframe(aTime11, RPU.y);
		ksRotZ2[11] = new Keyframe(aTime11, RPU.z);
		ksRotW2[11] = new Keyframe(aTime11, RPU.w);

		ksRotX2[12] = new Keyframe(aTime12, RPD.x);
		ksRotY2[12] = new Keyframe(aTime12, RPD.y);
		ksRotZ2[12] = new Keyframe(aTime12, RPD.z);
		ksRotW2[12] = new Keyframe(aTime12, RPD.w);

		ksRotX2[13] = new Keyframe(aTime13, RPU.x);
		ksRotY2[13] = new Keyframe(aTime13, RPU.y);
		ksRotZ2[13] = new Keyframe(aTime13, RPU.z);
		ksRotW2[13] = new Keyframe(aTime13, RPU.w);

		ksRotX2[14] = new Keyframe(aTime14, RPU.x);
		ksRotY2[14] = new Keyframe(aTime14, RPU.y);
		ksRotZ2[14] = new Keyframe(aTime14, RPU.z);
		ksRotW2[14] = new Keyframe(aTime14, RPU.w);

		ksRotX2[15] = new Keyframe(aTime15, RPD.x);
		ksRotY2[15] = new Keyframe(aTime15, RPD.y);
		ksRotZ2[15] = new Keyframe(aTime15, RPD.z);
		ksRotW2[15] = new Keyframe(aTime15, RPD.w);

		ksRotX2[16] = new Keyframe(aTime16, RPU.x);
		ksRotY2[16] = new Keyframe(aTime16, RPU.y);
		ksRotZ2[16] = new Keyframe(aTime16, RPU.z);
		ksRotW2[16] = new Keyframe(aTime16, RPU.w);

		ksRotX2[17] = new Keyframe(1.450f, RPU.x);
		ksRotY2[17] = new Keyframe(1.450f, RPU.y);
		ksRotZ2[17] = new Keyframe(1.450f, RPU.z);
		ksRotW2[17] = new Keyframe(1.450f, RPU.w);

		ksRotX2[18] = new Keyframe(1.5f, RPD.x);
		ksRotY2[18] = new Keyframe(1.5f, RPD.y);
		ksRotZ2[18] = new Keyframe(1.5f, RPD.z);
		ksRotW2[18] = new Keyframe(1.5f, RPD.w);

		lsCurveX = new AnimationCurve (ksRotX2);
		lsCurveY = new AnimationCurve (ksRotY2);
		lsCurveZ = new AnimationCurve (ksRotZ2);
		lsCurveW = new AnimationCurve (ksRotW2);

		clipKPRStep3 = new AnimationClip ();
		clipKPRStep3.legacy = true;

		clipKPRStep3.SetCurve ("", typeof(Transform), "localRotation.x", lsCurveX);
		clipKPRStep3.SetCurve ("", typeof(Transform), "localRotation.y", lsCurveY);
		clipKPRStep3.SetCurve ("", typeof(Transform), "localRotation.z", lsCurveZ);
		clipKPRStep3.SetCurve ("", typeof(Transform), "localRotation.w", lsCurveW);
		}

		// As with the kick indicator, step1 and step2 share the sparse clip and step3 gets the
		// dense one.
		kpRAnim.AddClip (clipKPRStep1, "step1");
		kpRAnim ["step1"].wrapMode = WrapMode.Loop;
		kpRAnim.AddClip (clipKPRStep1, "step2");
		kpRAnim ["step2"].wrapMode = WrapMode.Loop;
		kpRAnim.AddClip (clipKPRStep3, "step3");
		kpRAnim ["step3"].wrapMode = WrapMode.Loop;

		// Right beater: the same key times as the right pedal, with RBD on each hit and RBU
		// between, so pedal and beater move together.
		ksRotX3 = new Keyframe[13];
		ksRotY3 = new Keyframe[13];
		ksRotZ3 = new Keyframe[13];
		ksRotW3 = new Keyframe[13];

		ksRotX3[0] = new Keyframe(aTime, RBD.x);
		ksRotY3[0] = new Keyframe(aTime, RBD.y);
		ksRotZ3[0] = new Keyframe(aTime, RBD.z);
		ksRotW3[0] = new Keyframe(aTime, RBD.w);

		ksRotX3[1] = new Keyframe(aTime1, RBU.x);
		ksRotY3[1] = new Keyframe(aTime1, RBU.y);
		ksRotZ3[1] = new Keyframe(aTime1, RBU.z);
		ksRotW3[1] = new Keyframe(aTime1, RBU.w);

		ksRotX3[2] = new Keyframe(aTime2, RBU.x);
		ksRotY3[2] = new Keyframe(aTime2, RBU.y);
		ksRotZ3[2] = new Keyframe(aTime2, RBU.z);
		ksRotW3[2] = new Keyframe(aTime2, RBU.w);

		ksRotX3[3] = new Keyframe(aTime3, RBD.x);
		ksRotY3[3] = new Keyframe(aTime3, RBD.y);
		ksRotZ3[3] = new Keyframe(aTime3, RBD.z);
		ksRotW3[3] = new Keyframe(aTime3, RBD.w);

		ksRotX3[4] = new Keyframe(aTime4, RBU.x);
		ksRotY3[4] = new Keyframe(aTime4, RBU.y);
		ksRotZ3[4] = new Keyframe(aTime4, RBU.z);
		ksRotW3[4] = new Keyframe(aTime4, RBU.w);

		ksRotX3[5] = new Keyframe(0.700f, RBU.x);
		ksRotY3[5] = new Keyframe(0.700f, RBU.y);
		ksRotZ3[5] = new Keyframe(0.700f, RBU.z);
		ksRotW3[5] = new Keyframe(0.700f, RBU.w);

		ksRotX3[6] = new Keyframe(aTime12, RBD.x);
		ksRotY3[6] = new Keyframe(aTime12, RBD.y);
		ksRotZ3[6] = new Keyframe(aTime12, RBD.z);
		ksRotW3[6] = new Keyframe(aTime12, RBD.w);

		ksRotX3[7] = new Keyframe(aTime13, RBU.x);
		ksRotY3[7] = new Keyframe(aTime13, RBU.y);
		ksRotZ3[7] = new Keyframe(aTime13, RBU.z);
		ksRotW3[7] = new Keyframe(aTime13, RBU.w);

		ksRotX3[8] = new Keyframe(aTime14, RBU.x);
		ksRotY3[8] = new Keyframe(aTime14, RBU.y);
		ksRotZ3[8] = new Keyframe(aTime14, RBU.z);
		ksRotW3[8] = new Keyframe(aTime14, RBU.w);

		ksRotX3[9] = new Keyframe(aTime15, RBD.x);
		ksRotY3[9] = new Keyframe(aTime15, RBD.y);
		ksRotZ3[9] = new Keyframe(aTime15, RBD.z);
		ksRotW3[9] = new Keyframe(aTime15, RBD.w);

		ksRotX3[10] = new Keyframe(aTime16, RBU.x);
		ksRotY3[10] = new Keyframe(aTime16, RBU.y);
		ksRotZ3[10] = new Keyframe(aTime16, RBU.z);
		ksRotW3[10] = new Keyframe(aTime16, RBU.w);

		ksRotX3[11] = new Keyframe(1.450f, RBU.x);
		ksRotY3[11] = new Keyframe(1.450f, RBU.y);
		ksRotZ3[11] = new Keyframe(1.450f, RBU.z);
		ksRotW3[11] = new Keyframe(1.450f, RBU.w);

		ksRotX3[12] = new Keyframe(1.5f, RBD.x);
		ksRotY3[12] = new Keyframe(1.5f, RBD.y);
		ksRotZ3[12] = new Keyframe(1.5f, RBD.z);
		ksRotW3[12] = new Keyframe(1.5f, RBD.w);

		AnimationCurve kbrCurveX = new AnimationCurve (ksRotX3);
		AnimationCurve kbrCurveY = new AnimationCurve (ksRotY3);
		AnimationCurve kbrCurveZ = new AnimationCurve (ksRotZ3);
		AnimationCurve kbrCurveW = new AnimationCurve (ksRotW3);

		clipKBRStep1 = new AnimationClip ();
		clipKBRStep1.legacy = true;
		clipKBRStep1.SetCurve ("", typeof(Transform), "localRotation.x", kbrCurveX);
		clipKBRStep1.SetCurve ("", typeof(Transform), "localRotation.y", kbrCurveY);
		clipKBRStep1.SetCurve ("", typeof(Transform), "localRotation.z", kbrCurveZ);
		clipKBRStep1.SetCurve ("", typeof(Transform), "localRotation.w", kbrCurveW);

		{
		// Step-three beater, matching the step-three pedal's nineteen keys one for one.
		ksRotX3 = new Keyframe[19];
		ksRotY3 = new Keyframe[19];
		ksRotZ3 = new Keyframe[19];
		ksRotW3 = new Keyframe[19];

		ksRotX3[0] = new Keyframe(aTime, RBD.x);
		ksRotY3[0] = new Keyframe(aTime, RBD.y);
		ksRotZ3[0] = new Keyframe(aTime, RBD.z);
		ksRotW3[0] = new Keyframe(aTime, RBD.w);

		ksRotX3[1] = new Keyframe(aTime1, RBU.x);
		ksRotY3[1] = new Keyframe(aTime1, RBU.y);
		ksRotZ3[1] = new Keyframe(aTime1, RBU.z);
		ksRotW3[1] = new Keyframe(aTime1, RBU.w);

		ksRotX3[2] = new Keyframe(aTime2, RBU.x);
		ksRotY3[2] = new Keyframe(aTime2, RBU.y);
		ksRotZ3[2] = new Keyframe(aTime2, RBU.z);
		ksRotW3[2] = new Keyframe(aTime2, RBU.w);

		ksRotX3[3] = new Keyframe(aTime3, RBD.x);
		ksRotY3[3] = new Keyframe(aTime3, RBD.y);
		ksRotZ3[3] = new Keyframe(aTime3, RBD.z);
		ksRotW3[3] = new Keyframe(aTime3, RBD.w);

		ksRotX3[4] = new Keyframe(aTime4, RBU.x);
		ksRotY3[4] = new Keyframe(aTime4, RBU.y);
		ksRotZ3[4] = new Keyframe(aTime4, RBU.z);
		ksRotW3[4] = new Keyframe(aTime4, RBU.w);

		ksRotX3[5] = new Keyframe(aTime5, RBU.x);
		ksRotY3[5] = new Keyframe(aTime5, RBU.y);
		ksRotZ3[5] = new Keyframe(aTime5, RBU.z);
		ksRotW3[5] = new Keyframe(aTime5, RBU.w);

		ksRotX3[6] = new Keyframe(aTime6, RBD.x);
		ksRotY3[6] = new Keyframe(aTime6, RBD.y);
		ksRotZ3[6] = new Keyframe(aTime6, RBD.z);
		ksRotW3[6] = new Keyframe(aTime6, RBD.w);

		ksRotX3[7] = new Keyframe(aTime7, RBU.x);
		ksRotY3[7] = new Keyframe(aTime7, RBU.y);
		ksRotZ3[7] = new Keyframe(aTime7, RBU.z);
		ksRotW3[7] = new Keyframe(aTime7, RBU.w);

		ksRotX3[8] = new Keyframe(aTime8, RBU.x);
		ksRotY3[8] = new Keyframe(aTime8, RBU.y);
		ksRotZ3[8] = new Keyframe(aTime8, RBU.z);
		ksRotW3[8] = new Keyframe(aTime8, RBU.w);

		ksRotX3[9] = new Keyframe(aTime9, RBD.x);
		ksRotY3[9] = new Keyframe(aTime9, RBD.y);
		ksRotZ3[9] = new Keyframe(aTime9, RBD.z);
		ksRotW3[9] = new Keyframe(aTime9, RBD.w);

		ksRotX3[10] = new Keyframe(aTime10, RBU.x);
		ksRotY3[10] = new Keyframe(aTime10, RBU.y);
		ksRotZ3[10] = new Keyframe(aTime10, RBU.z);
		ksRotW3[10] = new Keyframe(aTime10, RBU.w);

		ksRotX3[11] = new Keyframe(aTime11, RBU.x);
		ksRotY3[11] = new Keyframe(aTime11, RBU.y);
		ksRotZ3[11] = new Keyframe(aTime11, RBU.z);
		ksRotW3[11] = new Keyframe(aTime11, RBU.w);

		ksRotX3[12] = new Keyframe(aTime12, RBD.x);
		ksRotY3[12] = new Keyframe(aTime12, RBD.y);
		ksRotZ3[12] = new Keyframe(aTime12, RBD.z);
		ksRotW3[12] = new Keyframe(aTime12, RBD.w);

		ksRotX3[13] = new Keyframe(aTime13, RBU.x);
		ksRotY3[13] = new Keyframe(aTime13, RBU.y);
		ksRotZ3[13] = new Keyframe(aTime13, RBU.z);
		ksRotW3[13] = new Keyframe(aTime13, RBU.w);

		ksRotX3[14] = new Keyframe(aTime14, RBU.x);
		ksRotY3[14] = new Keyframe(aTime14, RBU.y);
		ksRotZ3[14] = new Keyframe(aTime14, RBU.z);
		ksRotW3[14] = new Keyframe(aTime14, RBU.w);

		ksRotX3[15] = new Keyframe(aTime15, RBD.x);
		ksRotY3[15] = new Keyframe(aTime15, RBD.y);
		ksRotZ3[15] = new Keyframe(aTime15, RBD.z);
		ksRotW3[15] = new Keyframe(aTime15, RBD.w);

		ksRotX3[16] = new Keyframe(aTime16, RBU.x);
		ksRotY3[16] = new Keyframe(aTime16, RBU.y);
		ksRotZ3[16] = new Keyframe(aTime16, RBU.z);
		ksRotW3[16] = new Keyframe(aTime16, RBU.w);

		ksRotX3[17] = new Keyframe(1.450f, RBU.x);
		ksRotY3[17] = new Keyframe(1.450f, RBU.y);
		ksRotZ3[17] = new Keyframe(1.450f, RBU.z);
		ksRotW3[17] = new Keyframe(1.450f, RBU.w);

		ksRotX3[18] = new Keyframe(1.5f, RBD.x);
		ksRotY3[18] = new Keyframe(1.5f, RBD.y);
		ksRotZ3[18] = new Keyframe(1.5f, RBD.z);
		ksRotW3[18] = new Keyframe(1.5f, RBD.w);

		kbrCurveX = new AnimationCurve (ksRotX3);
		kbrCurveY = new AnimationCurve (ksRotY3);
		kbrCurveZ = new AnimationCurve (ksRotZ3);
		kbrCurveW = new AnimationCurve (ksRotW3);

		clipKBRStep3 = new AnimationClip ();
		clipKBRStep3.legacy = true;
		clipKBRStep3.SetCurve ("", typeof(Transform), "localRotation.x", kbrCurveX);
		clipKBRStep3.SetCurve ("", typeof(Transform), "localRotation.y", kbrCurveY);
		clipKBRStep3.SetCurve ("", typeof(Transform), "localRotation.z", kbrCurveZ);
		clipKBRStep3.SetCurve ("", typeof(Transform), "localRotation.w", kbrCurveW);
		}

		// Registered in the same split as the right pedal, so both right-side parts change clips
		// at the same step.
		kbRAnim.AddClip (clipKBRStep1, "step1");
		kbRAnim ["step1"].wrapMode = WrapMode.Loop;
		kbRAnim.AddClip (clipKBRStep1, "step2");
		kbRAnim ["step2"].wrapMode = WrapMode.Loop;
		kbRAnim.AddClip (clipKBRStep3, "step3");
		kbRAnim ["step3"].wrapMode = WrapMode.Loop;

		// Left kick timing. Each left hit h has an up key at h − 0.05, the down key at h, and up
		// again at h + 0.07; 0.043 → 0.093 → 0.163 is the first. The left hits fall at 0.093,
		// 0.281, 0.468, 0.656, 0.843 and 1.031.
		float aTime17 = 0.043f;
		float aTime18 = 0.093f;
		float aTime19 = 0.163f;
		float aTime20 = 0.231f;
		float aTime21 = 0.281f;
		float aTime22 = 0.351f;
		float aTime23 = 0.418f;
		float aTime24 = 0.468f;
		float aTime25 = 0.538f;
		float aTime26 = 0.606f;
		float aTime27 = 0.656f;
		float aTime28 = 0.726f;
		float aTime29 = 0.793f;
		float aTime30 = 0.843f;
		float aTime31 = 0.913f;
		float aTime32 = 0.981f;
		float aTime33 = 1.031f;
		float aTime34 = 1.101f;
		float aTime35 = 1.500f;

		{
		// Left pedal for steps one and two: LPU at both ends and LPD only at 0.093, 0.281, 0.843
		// and 1.031. These are the plain hits called with 0.6, so the two feet split the kick: 1
		// on the right, 0.6 on the left.
		ksRotX4 = new Keyframe[14];
		ksRotY4 = new Keyframe[14];
		ksRotZ4 = new Keyframe[14];
		ksRotW4 = new Keyframe[14];

		ksRotX4[0] = new Keyframe(aTime, LPU.x);
		ksRotY4[0] = new Keyframe(aTime, LPU.y);
		ksRotZ4[0] = new Keyframe(aTime, LPU.z);
		ksRotW4[0] = new Keyframe(aTime, LPU.w);

		ksRotX4[1] = new Keyframe(aTime17, LPU.x);
		ksRotY4[1] = new Keyframe(aTime17, LPU.y);
		ksRotZ4[1] = new Keyframe(aTime17, LPU.z);
		ksRotW4[1] = new Keyframe(aTime17, LPU.w);

		ksRotX4[2] = new Keyframe(aTime18, LPD.x);
		ksRotY4[2] = new Keyframe(aTime18, LPD.y);
		ksRotZ4[2] = new Keyframe(aTime18, LPD.z);
		ksRotW4[2] = new Keyframe(aTime18, LPD.w);

		ksRotX4[3] = new Keyframe(aTime19, LPU.x);
		ksRotY4[3] = new Keyframe(aTime19, LPU.y);
		ksRotZ4[3] = new Keyframe(aTime19, LPU.z);
		ksRotW4[3] = new Keyframe(aTime19, LPU.w);

		ksRotX4[4] = new Keyframe(aTime20, LPU.x);
		ksRotY4[4] = new Keyframe(aTime20, LPU.y);
		ksRotZ4[4] = new Keyframe(aTime20, LPU.z);
		ksRotW4[4] = new Keyframe(aTime20, LPU.w);

		ksRotX4[5] = new Keyframe(aTime21, LPD.x);
		ksRotY4[5] = new Keyframe(aTime21, LPD.y);
		ksRotZ4[5] = new Keyframe(aTime21, LPD.z);
		ksRotW4[5] = new Keyframe(aTime21, LPD.w);

		ksRotX4[6] = new Keyframe(aTime22, LPU.x);
		ksRotY4[6] = new Keyframe(aTime22, LPU.y);
		ksRotZ4[6] = new Keyframe(aTime22, LPU.z);
		ksRotW4[6] = new Keyframe(aTime22, LPU.w);

		// 0.793 is the same value as aTime29. LPU is held from 0.351 to here across the stretch
		// with no left hits.
		ksRotX4[7] = new Keyframe(0.793f, LPU.x);
		ksRotY4[7] = new Keyframe(0.793f, LPU.y);
		ksRotZ4[7] = new Keyframe(0.793f, LPU.z);
		ksRotW4[7] = new Keyframe(0.793f, LPU.w);

		ksRotX4[8] = new Keyframe(aTime30, LPD.x);
		ksRotY4[8] = new Keyframe(aTime30, LPD.y);
		ksRotZ4[8] = new Keyframe(aTime30, LPD.z);
		ksRotW4[8] = new Keyframe(aTime30, LPD.w);

		ksRotX4[9] = new Keyframe(aTime31, LPU.x);
		ksRotY4[9] = new Keyframe(aTime31, LPU.y);
		ksRotZ4[9] = new Keyframe(aTime31, LPU.z);
		ksRotW4[9] = new Keyframe(aTime31, LPU.w);

		ksRotX4[10] = new Keyframe(aTime32, LPU.x);
		ksRotY4[10] = new Keyframe(aTime32, LPU.y);
		ksRotZ4[10] = new Keyframe(aTime32, LPU.z);
		ksRotW4[10] = new Keyframe(aTime32, LPU.w);

		ksRotX4[11] = new Keyframe(aTime33, LPD.x);
		ksRotY4[11] = new Keyframe(aTime33, LPD.y);
		ksRotZ4[11] = new Keyframe(aTime33, LPD.z);
		ksRotW4[11] = new Keyframe(aTime33, LPD.w);

		ksRotX4[12] = new Keyframe(aTime34, LPU.x);
		ksRotY4[12] = new Keyframe(aTime34, LPU.y);
		ksRotZ4[12] = new Keyframe(aTime34, LPU.z);
		ksRotW4[12] = new Keyframe(aTime34, LPU.w);

		// Ends on LPU at 1.5, the value it starts with, since the left foot has no hit at the wrap
		// point.
		ksRotX4[13] = new Keyframe(aTime35, LPU.x);
		ksRotY4[13] = new Keyframe(aTime35, LPU.y);
		ksRotZ4[13] = new Keyframe(aTime35, LPU.z);
		ksRotW4[13] = new Keyframe(aTime35, LPU.w);

		AnimationCurve kplCurveX = new AnimationCurve (ksRotX4);
		AnimationCurve kplCurveY = new AnimationCurve (ksRotY4);
		AnimationCurve kplCurveZ = new AnimationCurve (ksRotZ4);
		AnimationCurve kplCurveW = new AnimationCurve (ksRotW4);

		clipKPLStep1 = new AnimationClip ();
		clipKPLStep1.legacy = true;
		clipKPLStep1.SetCurve ("", typeof(Transform), "localRotation.x", kplCurveX);
		clipKPLStep1.SetCurve ("", typeof(Transform), "localRotation.y", kplCurveY);
		clipKPLStep1.SetCurve ("", typeof(Transform), "localRotation.z", kplCurveZ);
		clipKPLStep1.SetCurve ("", typeof(Transform), "localRotation.w", kplCurveW);
		}

		// step1 and step2 take the sparse clip here; step3 is added further down, once the denser
		// clip has been built.
		kpLAnim.AddClip (clipKPLStep1, "step1");
		kpLAnim ["step1"].wrapMode = WrapMode.Loop;
		kpLAnim.AddClip (clipKPLStep1, "step2");
		kpLAnim ["step2"].wrapMode = WrapMode.Loop;
		{
		// Step-three left pedal adds the 0.468 and 0.656 hits, the 0.6 calls Full adds in its
		// third block. That makes six left down-strokes in all.
		ksRotX4 = new Keyframe[20];
		ksRotY4 = new Keyframe[20];
		ksRotZ4 = new Keyframe[20];
		ksRotW4 = new Keyframe[20];

		ksRotX4[0] = new Keyframe(aTime, LPU.x);
		ksRotY4[0] = new Keyframe(aTime, LPU.y);
		ksRotZ4[0] = new Keyframe(aTime, LPU.z);
		ksRotW4[0] = new Keyframe(aTime, LPU.w);

		ksRotX4[1] = new Keyframe(aTime17, LPU.x);
		ksRotY4[1] = new Keyframe(aTime17, LPU.y);
		ksRotZ4[1] = new Keyframe(aTime17, LPU.z);
		ksRotW4[1] = new Keyframe(aTime17, LPU.w);

		ksRotX4[2] = new Keyframe(aTime18, LPD.x);
		ksRotY4[2] = new Keyframe(aTime18, LPD.y);
		ksRotZ4[2] = new Keyframe(aTime18, LPD.z);
		ksRotW4[2] = new Keyframe(aTime18, LPD.w);

		ksRotX4[3] = new Keyframe(aTime19, LPU.x);
		ksRotY4[3] = new Keyframe(aTime19, LPU.y);
		ksRotZ4[3] = new Keyframe(aTime19, LPU.z);
		ksRotW4[3] = new Keyframe(aTime19, LPU.w);

		ksRotX4[4] = new Keyframe(aTime20, LPU.x);
		ksRotY4[4] = new Keyframe(aTime20, LPU.y);
		ksRotZ4[4] = new Keyframe(aTime20, LPU.z);
		ksRotW4[4] = new Keyframe(aTime20, LPU.w);

		ksRotX4[5] = new Keyframe(aTime21, LPD.x);
		ksRotY4[5] = new Keyframe(aTime21, LPD.y);
		ksRotZ4[5] = new Keyframe(aTime21, LPD.z);
		ksRotW4[5] = new Keyframe(aTime21, LPD.w);

		ksRotX4[6] = new Keyframe(aTime22, LPU.x);
		ksRotY4[6] = new Keyframe(aTime22, LPU.y);
		ksRotZ4[6] = new Keyframe(aTime22, LPU.z);
		ksRotW4[6] = new Keyframe(aTime22, LPU.w);

		ksRotX4[7] = new Keyframe(aTime23, LPU.x);
		ksRotY4[7] = new Keyframe(aTime23, LPU.y);
		ksRotZ4[7] = new Keyframe(aTime23, LPU.z);
		ksRotW4[7] = new Keyframe(aTime23, LPU.w);

		ksRotX4[8] = new Keyframe(aTime24, LPD.x);
		ksRotY4[8] = new Keyframe(aTime24, LPD.y);
		ksRotZ4[8] = new Keyframe(aTime24, LPD.z);
		ksRotW4[8] = new Keyframe(aTime24, LPD.w);

		ksRotX4[9] = new Keyframe(aTime25, LPU.x);
		ksRotY4[9] = new Keyframe(aTime25, LPU.y);
		ksRotZ4[9] = new Keyframe(aTime25, LPU.z);
		ksRotW4[9] = new Keyframe(aTime25, LPU.w);

		ksRotX4[10] = new Keyframe(aTime26, LPU.x);
		ksRotY4[10] = new Keyframe(aTime26, LPU.y);
		ksRotZ4[10] = new Keyframe(aTime26, LPU.z);
		ksRotW4[10] = new Keyframe(aTime26, LPU.w);

		ksRotX4[11] = new Keyframe(aTime27, LPD.x);
		ksRotY4[11] = new Keyframe(aTime27, LPD.y);
		ksRotZ4[11] = new Keyframe(aTime27, LPD.z);
		ksRotW4[11] = new Keyframe(aTime27, LPD.w);

		ksRotX4[12] = new Keyframe(aTime28, LPU.x);
		ksRotY4[12] = new Keyframe(aTime28, LPU.y);
		ksRotZ4[12] = new Keyframe(aTime28, LPU.z);
		ksRotW4[12] = new Keyframe(aTime28, LPU.w);

		ksRotX4[13] = new Keyframe(aTime29, LPU.x);
		ksRotY4[13] = new Keyframe(aTime29, LPU.y);
		ksRotZ4[13] = new Keyframe(aTime29, LPU.z);
		ksRotW4[13] = new Keyframe(aTime29, LPU.w);

		ksRotX4[14] = new Keyframe(aTime30, LPD.x);
		ksRotY4[14] = new Keyframe(aTime30, LPD.y);
		ksRotZ4[14] = new Keyframe(aTime30, LPD.z);
		ksRotW4[14] = new Keyframe(aTime30, LPD.w);

		ksRotX4[15] = new Keyframe(aTime31, LPU.x);
		ksRotY4[15] = new Keyframe(aTime31, LPU.y);
		ksRotZ4[15] = new Keyframe(aTime31, LPU.z);
		ksRotW4[15] = new Keyframe(aTime31, LPU.w);

		ksRotX4[16] = new Keyframe(aTime32, LPU.x);
		ksRotY4[16] = new Keyframe(aTime32, LPU.y);
		ksRotZ4[16] = new Keyframe(aTime32, LPU.z);
		ksRotW4[16] = new Keyframe(aTime32, LPU.w);

		ksRotX4[17] = new Keyframe(aTime33, LPD.x);
		ksRotY4[17] = new Keyframe(aTime33, LPD.y);
		ksRotZ4[17] = new Keyframe(aTime33, LPD.z);
		ksRotW4[17] = new Keyframe(aTime33, LPD.w);

		ksRotX4[18] = new Keyframe(aTime34, LPU.x);
		ksRotY4[18] = new Keyframe(aTime34, LPU.y);
		ksRotZ4[18] = new Keyframe(aTime34, LPU.z);
		ksRotW4[18] = new Keyframe(aTime34, LPU.w);

		ksRotX4[19] = new Keyframe(aTime35, LPU.x);
		ksRotY4[19] = new Keyframe(aTime35, LPU.y);
		ksRotZ4[19] = new Keyframe(aTime35, LPU.z);
		ksRotW4[19] = new Keyframe(aTime35, LPU.w);

		// These names can be declared again because the earlier declarations lived inside the
		// previous braces block, whose scope has ended.
		AnimationCurve kplCurveX = new AnimationCurve (ksRotX4);
		AnimationCurve kplCurveY = new AnimationCurve (ksRotY4);
		AnimationCurve kplCurveZ = new AnimationCurve (ksRotZ4);
		AnimationCurve kplCurveW = new AnimationCurve (ksRotW4);

		clipKPLStep3 = new AnimationClip ();
		clipKPLStep3.legacy = true;
		clipKPLStep3.SetCurve ("", typeof(Transform), "localRotation.x", kplCurveX);
		clipKPLStep3.SetCurve ("", typeof(Transform), "localRotation.y", kplCurveY);
		clipKPLStep3.SetCurve ("", typeof(Transform), "localRotation.z", kplCurveZ);
		clipKPLStep3.SetCurve ("", typeof(Transform), "localRotation.w", kplCurveW);
		}
		kpLAnim.AddClip (clipKPLStep3, "step3");
		kpLAnim ["step3"].wrapMode = WrapMode.Loop;

		// Left beater: the same key times as the left pedal, LBD on each left hit and LBU
		// elsewhere.
		ksRotX5 = new Keyframe[14];
		ksRotY5 = new Keyframe[14];
		ksRotZ5 = new Keyframe[14];
		ksRotW5 = new Keyframe[14];

		ksRotX5[0] = new Keyframe(aTime, LBU.x);
		ksRotY5[0] = new Keyframe(aTime, LBU.y);
		ksRotZ5[0] = new Keyframe(aTime, LBU.z);
		ksRotW5[0] = new Keyframe(aTime, LBU.w);

		ksRotX5[1] = new Keyframe(aTime17, LBU.x);
		ksRotY5[1] = new Keyframe(aTime17, LBU.y);
		ksRotZ5[1] = new Keyframe(aTime17, LBU.z);
		ksRotW5[1] = new Keyframe(aTime17, LBU.w);

		ksRotX5[2] = new Keyframe(aTime18, LBD.x);
		ksRotY5[2] = new Keyframe(aTime18, LBD.y);
		ksRotZ5[2] = new Keyframe(aTime18, LBD.z);
		ksRotW5[2] = new Keyframe(aTime18, LBD.w);

		ksRotX5[3] = new Keyframe(aTime19, LBU.x);
		ksRotY5[3] = new Keyframe(aTime19, LBU.y);
		ksRotZ5[3] = new Keyframe(aTime19, LBU.z);
		ksRotW5[3] = new Keyframe(aTime19, LBU.w);

		ksRotX5[4] = new Keyframe(aTime20, LBU.x);
		ksRotY5[4] = new Keyframe(aTime20, LBU.y);
		ksRotZ5[4] = new Keyframe(aTime20, LBU.z);
		ksRotW5[4] = new Keyframe(aTime20, LBU.w);

		ksRotX5[5] = new Keyframe(aTime21, LBD.x);
		ksRotY5[5] = new Keyframe(aTime21, LBD.y);
		ksRotZ5[5] = new Keyframe(aTime21, LBD.z);
		ksRotW5[5] = new Keyframe(aTime21, LBD.w);

		ksRotX5[6] = new Keyframe(aTime22, LBU.x);
		ksRotY5[6] = new Keyframe(aTime22, LBU.y);
		ksRotZ5[6] = new Keyframe(aTime22, LBU.z);
		ksRotW5[6] = new Keyframe(aTime22, LBU.w);

		ksRotX5[7] = new Keyframe(0.793f, LBU.x);
		ksRotY5[7] = new Keyframe(0.793f, LBU.y);
		ksRotZ5[7] = new Keyframe(0.793f, LBU.z);
		ksRotW5[7] = new Keyframe(0.793f, LBU.w);

		ksRotX5[8] = new Keyframe(aTime30, LBD.x);
		ksRotY5[8] = new Keyframe(aTime30, LBD.y);
		ksRotZ5[8] = new Keyframe(aTime30, LBD.z);
		ksRotW5[8] = new Keyframe(aTime30, LBD.w);

		ksRotX5[9] = new Keyframe(aTime31, LBU.x);
		ksRotY5[9] = new Keyframe(aTime31, LBU.y);
		ksRotZ5[9] = new Keyframe(aTime31, LBU.z);
		ksRotW5[9] = new Keyframe(aTime31, LBU.w);

		ksRotX5[10] = new Keyframe(aTime32, LBU.x);
		ksRotY5[10] = new Keyframe(aTime32, LBU.y);
		ksRotZ5[10] = new Keyframe(aTime32, LBU.z);
		ksRotW5[10] = new Keyframe(aTime32, LBU.w);

		ksRotX5[11] = new Keyframe(aTime33, LBD.x);
		ksRotY5[11] = new Keyframe(aTime33, LBD.y);
		ksRotZ5[11] = new Keyframe(aTime33, LBD.z);
		ksRotW5[11] = new Keyframe(aTime33, LBD.w);

		ksRotX5[12] = new Keyframe(aTime34, LBU.x);
		ksRotY5[12] = new Keyframe(aTime34, LBU.y);
		ksRotZ5[12] = new Keyframe(aTime34, LBU.z);
		ksRotW5[12] = new Keyframe(aTime34, LBU.w);

		ksRotX5[13] = new Keyframe(aTime35, LBU.x);
		ksRotY5[13] = new Keyframe(aTime35, LBU.y);
		ksRotZ5[13] = new Keyframe(aTime35, LBU.z);
		ksRotW5[13] = new Keyframe(aTime35, LBU.w);

		AnimationCurve kblCurveX = new AnimationCurve (ksRotX5);
		AnimationCurve kblCurveY = new AnimationCurve (ksRotY5);
		AnimationCurve kblCurveZ = new AnimationCurve (ksRotZ5);
		AnimationCurve kblCurveW = new AnimationCurve (ksRotW5);

		clipKBLStep1 = new AnimationClip ();
		clipKBLStep1.legacy = true;
		clipKBLStep1.SetCurve ("", typeof(Transform), "localRotation.x", kblCurveX);
		clipKBLStep1.SetCurve ("", typeof(Transform), "localRotation.y", kblCurveY);
		clipKBLStep1.SetCurve ("", typeof(Transform), "localRotation.z", kblCurveZ);
		clipKBLStep1.SetCurve ("", typeof(Transform), "localRotation.w", kblCurveW);

		// Same step1/step2 sharing as the left pedal, with step3 registered after the next block.
		kbLAnim.AddClip (clipKBLStep1, "step1");
		kbLAnim ["step1"].wrapMode = WrapMode.Loop;
		kbLAnim.AddClip (clipKBLStep1, "step2");
		kbLAnim ["step2"].wrapMode = WrapMode.Loop;

		{
		// Step-three left beater, matching the step-three left pedal key for key.
		ksRotX5 = new Keyframe[20];
		ksRotY5 = new Keyframe[20];
		ksRotZ5 = new Keyframe[20];
		ksRotW5 = new Keyframe[20];

		ksRotX5[0] = new Keyframe(aTime, LBU.x);
		ksRotY5[0] = new Keyframe(aTime, LBU.y);
		ksRotZ5[0] = new Keyframe(aTime, LBU.z);
		ksRotW5[0] = new Keyframe(aTime, LBU.w);

		ksRotX5[1] = new Keyframe(aTime17, LBU.x);
		ksRotY5[1] = new Keyframe(aTime17, LBU.y);
		ksRotZ5[1] = new Keyframe(aTime17, LBU.z);
		ksRotW5[1] = new Keyframe(aTime17, LBU.w);

		ksRotX5[2] = new Keyframe(aTime18, LBD.x);
		ksRotY5[2] = new Keyframe(aTime18, LBD.y);
		ksRotZ5[2] = new Keyframe(aTime18, LBD.z);
		ksRotW5[2] = new Keyframe(aTime18, LBD.w);

		ksRotX5[3] = new Keyframe(aTime19, LBU.x);
		ksRotY5[3] = new Keyframe(aTime19, LBU.y);
		ksRotZ5[3] = new Keyframe(aTime19, LBU.z);
		ksRotW5[3] = new Keyframe(aTime19, LBU.w);

		ksRotX5[4] = new Keyframe(aTime20, LBU.x);
		ksRotY5[4] = new Keyframe(aTime20, LBU.y);
		ksRotZ5[4] = new Keyframe(aTime20, LBU.z);
		ksRotW5[4] = new Keyframe(aTime20, LBU.w);

		ksRotX5[5] = new Keyframe(aTime21, LBD.x);
		ksRotY5[5] = new Keyframe(aTime21, LBD.y);
		ksRotZ5[5] = new Keyframe(aTime21, LBD.z);
		ksRotW5[5] = new Keyframe(aTime21, LBD.w);

		ksRotX5[6] = new Keyframe(aTime22, LBU.x);
		ksRotY5[6] = new Keyframe(aTime22, LBU.y);
		ksRotZ5[6] = new Keyframe(aTime22, LBU.z);
		ksRotW5[6] = new Keyframe(aTime22, LBU.w);

		ksRotX5[7] = new Keyframe(aTime23, LBU.x);
		ksRotY5[7] = new Keyframe(aTime23, LBU.y);
		ksRotZ5[7] = new Keyframe(aTime23, LBU.z);
		ksRotW5[7] = new Keyframe(aTime23, LBU.w);

		ksRotX5[8] = new Keyframe(aTime24, LBD.x);
		ksRotY5[8] = new Keyframe(aTime24, LBD.y);
		ksRotZ5[8] = new Keyframe(aTime24, LBD.z);
		ksRotW5[8] = new Keyframe(aTime24, LBD.w);

		ksRotX5[9] = new Keyframe(aTime25, LBU.x);
		ksRotY5[9] = new Keyframe(aTime25, LBU.y);
		ksRotZ5[9] = new Keyframe(aTime25, LBU.z);
		ksRotW5[9] = new Keyframe(aTime25, LBU.w);

		ksRotX5[10] = new Keyframe(aTime26, LBU.x);
		ksRotY5[10] = new Keyframe(aTime26, LBU.y);
		ksRotZ5[10] = new Keyframe(aTime26, LBU.z);
		ksRotW5[10] = new Keyframe(aTime26, LBU.w);

		ksRotX5[11] = new Keyframe(aTime27, LBD.x);
		ksRotY5[11] = new Keyframe(aTime27, LBD.y);
		ksRotZ5[11] = new Keyframe(aTime27, LBD.z);
		ksRotW5[11] = new Keyframe(aTime27, LBD.w);

		ksRotX5[12] = new Keyframe(aTime28, LBU.x);
		ksRotY5[12] = new Keyframe(aTime28, LBU.y);
		ksRotZ5[12] = new Keyframe(aTime28, LBU.z);
		ksRotW5[12] = new Keyframe(aTime28, LBU.w);

		ksRotX5[13] = new Keyframe(aTime29, LBU.x);
		ksRotY5[13] = new Keyframe(aTime29, LBU.y);
		ksRotZ5[13] = new Keyframe(aTime29, LBU.z);
		ksRotW5[13] = new Keyframe(aTime29, LBU.w);

		ksRotX5[14] = new Keyframe(aTime30, LBD.x);
		ksRotY5[14] = new Keyframe(aTime30, LBD.y);
		ksRotZ5[14] = new Keyframe(aTime30, LBD.z);
		ksRotW5[14] = new Keyframe(aTime30, LBD.w);

		ksRotX5[15] = new Keyframe(aTime31, LBU.x);
		ksRotY5[15] = new Keyframe(aTime31, LBU.y);
		ksRotZ5[15] = new Keyframe(aTime31, LBU.z);
		ksRotW5[15] = new Keyframe(aTime31, LBU.w);

		ksRotX5[16] = new Keyframe(aTime32, LBU.x);
		ksRotY5[16] = new Keyframe(aTime32, LBU.y);
		ksRotZ5[16] = new Keyframe(aTime32, LBU.z);
		ksRotW5[16] = new Keyframe(aTime32, LBU.w);

		ksRotX5[17] = new Keyframe(aTime33, LBD.x);
		ksRotY5[17] = new Keyframe(aTime33, LBD.y);
		ksRotZ5[17] = new Keyframe(aTime33, LBD.z);
		ksRotW5[17] = new Keyframe(aTime33, LBD.w);

		ksRotX5[18] = new Keyframe(aTime34, LBU.x);
		ksRotY5[18] = new Keyframe(aTime34, LBU.y);
		ksRotZ5[18] = new Keyframe(aTime34, LBU.z);
		ksRotW5[18] = new Keyframe(aTime34, LBU.w);

		ksRotX5[19] = new Keyframe(aTime35, LBU.x);
		ksRotY5[19] = new Keyframe(aTime35, LBU.y);
		ksRotZ5[19] = new Keyframe(aTime35, LBU.z);
		ksRotW5[19] = new Keyframe(aTime35, LBU.w);

		kblCurveX = new AnimationCurve (ksRotX5);
		kblCurveY = new AnimationCurve (ksRotY5);
		kblCurveZ = new AnimationCurve (ksRotZ5);
		kblCurveW = new AnimationCurve (ksRotW5);

		clipKBLStep3 = new AnimationClip ();
		clipKBLStep3.legacy = true;
		clipKBLStep3.SetCurve ("", typeof(Transform), "localRotation.x", kblCurveX);
		clipKBLStep3.SetCurve ("", typeof(Transform), "localRotation.y", kblCurveY);
		clipKBLStep3.SetCurve ("", typeof(Transform), "localRotation.z", kblCurveZ);
		clipKBLStep3.SetCurve ("", typeof(Transform), "localRotation.w", kblCurveW);
		}
		kbLAnim.AddClip (clipKBLStep3, "step3");
		kbLAnim ["step3"].wrapMode = WrapMode.Loop;
	}
    /// <summary>
    /// Writes the 1.5 s audio for three steps. The composite calls take a time in seconds and a
    /// second argument, but no buffer. Each group differs only in the PCMAll assignment before it,
    /// so that assignment ties the group to a step. Steps build up: step two adds the E hits and
    /// step three adds four plain hits.
    /// </summary>
    void Full()
    {
    #region fill1
        // Step one: eight plain hits, three A hits and eight F hits, with no E hits.
        SSref.PCMAll = SSref.PCMBufferStepOneF;
        // Plain hits alternate 1 and 0.6 as second argument. The right pedal goes down on the 1
        // hits (0, 0.187, 0.75, 0.937) and the left pedal on the 0.6 hits (0.093, 0.281, 0.843,
        // 1.031).
        SSref.CompositeSampleOntoTrack(0.000f, 1f);
        SSref.CompositeSampleOntoTrack(0.093f, 0.6f);
        SSref.CompositeSampleOntoTrack(0.187f, 1f);
        SSref.CompositeSampleOntoTrack(0.281f, 0.6f);

        // The second four plain hits repeat the first four shifted by 0.75 s, e.g. 0.093 → 0.843
        // and 0.281 → 1.031.
        SSref.CompositeSampleOntoTrack(0.750f, 1f);
        SSref.CompositeSampleOntoTrack(0.843f, 0.6f);
        SSref.CompositeSampleOntoTrack(0.937f, 1f);
        SSref.CompositeSampleOntoTrack(1.031f, 0.6f);

        // A hits at 0.375, 1.125 and 1.312 line up with the snare indicator pulses and the left
        // stick's srdl keys in Start.
        SSref.CompositeSampleOntoTrackA(0.375f, 0.7f);
        SSref.CompositeSampleOntoTrackA(1.125f, 0.7f);
        SSref.CompositeSampleOntoTrackA(1.312f, 0.7f);

        // F hits about every 0.1875 s, eight per loop. They line up with the tom 2 indicator
        // pulses and each right-stick down-stroke.
        SSref.CompositeSampleOntoTrackF(0.000f, 0.9f);
        SSref.CompositeSampleOntoTrackF(0.187f, 0.9f);
        SSref.CompositeSampleOntoTrackF(0.375f, 0.9f);
        SSref.CompositeSampleOntoTrackF(0.562f, 0.9f);

        SSref.CompositeSampleOntoTrackF(0.750f, 0.9f);
        SSref.CompositeSampleOntoTrackF(0.937f, 0.9f);
        SSref.CompositeSampleOntoTrackF(1.125f, 0.9f);
        SSref.CompositeSampleOntoTrackF(1.312f, 0.9f);

        // Step two repeats step one and adds the two E hits.
        SSref.PCMAll = SSref.PCMBufferStepTwoF;
        SSref.CompositeSampleOntoTrack(0.000f, 1f);
        SSref.CompositeSampleOntoTrack(0.093f, 0.6f);
        SSref.CompositeSampleOntoTrack(0.187f, 1f);
        SSref.CompositeSampleOntoTrack(0.281f, 0.6f);

        SSref.CompositeSampleOntoTrack(0.750f, 1f);
        SSref.CompositeSampleOntoTrack(0.843f, 0.6f);
        SSref.CompositeSampleOntoTrack(0.937f, 1f);
        SSref.CompositeSampleOntoTrack(1.031f, 0.6f);

        SSref.CompositeSampleOntoTrackA(0.375f, 0.7f);
        SSref.CompositeSampleOntoTrackA(1.125f, 0.7f);
        SSref.CompositeSampleOntoTrackA(1.312f, 0.7f);

        // E hits at 0 and 0.75 exist only from step two on. They match tom 1's pulses in
        // clip8Step2 and the left stick's t1rdl keys.
        SSref.CompositeSampleOntoTrackE(0.000f, 1f);
        SSref.CompositeSampleOntoTrackE(0.750f, 1f);

        SSref.CompositeSampleOntoTrackF(0.000f, 0.9f);
        SSref.CompositeSampleOntoTrackF(0.187f, 0.9f);
        SSref.CompositeSampleOntoTrackF(0.375f, 0.9f);
        SSref.CompositeSampleOntoTrackF(0.562f, 0.9f);

        SSref.CompositeSampleOntoTrackF(0.750f, 0.9f);
        SSref.CompositeSampleOntoTrackF(0.937f, 0.9f);
        SSref.CompositeSampleOntoTrackF(1.125f, 0.9f);
        SSref.CompositeSampleOntoTrackF(1.312f, 0.9f);
        
        // Step three repeats step two and fills the plain-hit gap.
        SSref.PCMAll = SSref.PCMBufferStepThreeF;
        SSref.CompositeSampleOntoTrack(0.000f, 1f);
        SSref.CompositeSampleOntoTrack(0.093f, 0.6f);
        SSref.CompositeSampleOntoTrack(0.187f, 1f);
        SSref.CompositeSampleOntoTrack(0.281f, 0.6f);

        // These four fill the 0.375–0.656 gap left in steps one and two, making twelve plain hits.
        // The step3 kick indicator and pedal clips carry the same extra times.
        SSref.CompositeSampleOntoTrack(0.375f, 1f);
        SSref.CompositeSampleOntoTrack(0.468f, 0.6f);
        SSref.CompositeSampleOntoTrack(0.562f, 1f);
        SSref.CompositeSampleOntoTrack(0.656f, 0.6f);

        SSref.CompositeSampleOntoTrack(0.750f, 1f);
        SSref.CompositeSampleOntoTrack(0.843f, 0.6f);
        SSref.CompositeSampleOntoTrack(0.937f, 1f);
        SSref.CompositeSampleOntoTrack(1.031f, 0.6f);

        SSref.CompositeSampleOntoTrackA(0.375f, 0.7f);
        SSref.CompositeSampleOntoTrackA(1.125f, 0.7f);
        SSref.CompositeSampleOntoTrackA(1.312f, 0.7f);

        SSref.CompositeSampleOntoTrackE(0.000f, 1f);
        SSref.CompositeSampleOntoTrackE(0.750f, 1f);

        SSref.CompositeSampleOntoTrackF(0.000f, 0.9f);
        SSref.CompositeSampleOntoTrackF(0.187f, 0.9f);
        SSref.CompositeSampleOntoTrackF(0.375f, 0.9f);
        SSref.CompositeSampleOntoTrackF(0.562f, 0.9f);

        SSref.CompositeSampleOntoTrackF(0.750f, 0.9f);
        SSref.CompositeSampleOntoTrackF(0.937f, 0.9f);
        SSref.CompositeSampleOntoTrackF(1.125f, 0.9f);
        SSref.CompositeSampleOntoTrackF(1.312f, 0.9f);

    #endregion
    }

    /// <summary>
    /// Lays out the same three steps on the 2 s track through the methods ending in 2. Each time is
    /// Full's time × 2 / 1.5, e.g. 0.375 → 0.5 and 1.312 → 1.75. A hits here use 1 as second
    /// argument where Full uses 0.7.
    /// </summary>
    void Third()
    {
    #region fill2
        // Step one of the 2 s variant: plain hits every 0.125 s in two groups of four, with no E
        // hits.
        SSref.PCMAll = SSref.PCMBufferStepOneT;
        SSref.CompositeSampleOntoTrack2(0.000f, 1f);
        SSref.CompositeSampleOntoTrack2(0.125f, 0.6f);
        SSref.CompositeSampleOntoTrack2(0.250f, 1f);
        SSref.CompositeSampleOntoTrack2(0.375f, 0.6f);

        // The second group is the first shifted by 1.0 s, the 2 s counterpart of Full's 0.75 s
        // shift.
        SSref.CompositeSampleOntoTrack2(1.000f, 1f);
        SSref.CompositeSampleOntoTrack2(1.125f, 0.6f);
        SSref.CompositeSampleOntoTrack2(1.250f, 1f);
        SSref.CompositeSampleOntoTrack2(1.375f, 0.6f);

        // A hits at 0.5, 1.5 and 1.75 are Full's 0.375, 1.125 and 1.312 scaled by 4/3.
        SSref.CompositeSampleOntoTrack2A(0.5f, 1f);
        SSref.CompositeSampleOntoTrack2A(1.5f, 1f);
        SSref.CompositeSampleOntoTrack2A(1.75f, 1f);

        // F hits every 0.25 s, Full's 0.1875 s spacing scaled to the 2 s length.
        SSref.CompositeSampleOntoTrack2F(0.000f, 0.9f);
        SSref.CompositeSampleOntoTrack2F(0.250f, 0.9f);
        SSref.CompositeSampleOntoTrack2F(0.500f, 0.9f);
        SSref.CompositeSampleOntoTrack2F(0.750f, 0.9f);

        SSref.CompositeSampleOntoTrack2F(1.000f, 0.9f);
        SSref.CompositeSampleOntoTrack2F(1.250f, 0.9f);
        SSref.CompositeSampleOntoTrack2F(1.500f, 0.9f);
        SSref.CompositeSampleOntoTrack2F(1.750f, 0.9f);

        // Step two of the 2 s variant adds the E hits.
        SSref.PCMAll = SSref.PCMBufferStepTwoT;
        SSref.CompositeSampleOntoTrack2(0.000f, 1f);
        SSref.CompositeSampleOntoTrack2(0.125f, 0.6f);
        SSref.CompositeSampleOntoTrack2(0.250f, 1f);
        SSref.CompositeSampleOntoTrack2(0.375f, 0.6f);

        SSref.CompositeSampleOntoTrack2(1.000f, 1f);
        SSref.CompositeSampleOntoTrack2(1.125f, 0.6f);
        SSref.CompositeSampleOntoTrack2(1.250f, 1f);
        SSref.CompositeSampleOntoTrack2(1.375f, 0.6f);

        SSref.CompositeSampleOntoTrack2A(0.5f, 1f);
        SSref.CompositeSampleOntoTrack2A(1.5f, 1f);
        SSref.CompositeSampleOntoTrack2A(1.75f, 1f);

        // E hits at 0 and 1.0, Full's 0 and 0.75 scaled by 4/3.
        SSref.CompositeSampleOntoTrack2E(0.000f, 1f);
        SSref.CompositeSampleOntoTrack2E(1.000f, 1f);

        SSref.CompositeSampleOntoTrack2F(0.000f, 0.9f);
        SSref.CompositeSampleOntoTrack2F(0.250f, 0.9f);
        SSref.CompositeSampleOntoTrack2F(0.500f, 0.9f);
        SSref.CompositeSampleOntoTrack2F(0.750f, 0.9f);

        SSref.CompositeSampleOntoTrack2F(1.000f, 0.9f);
        SSref.CompositeSampleOntoTrack2F(1.250f, 0.9f);
        SSref.CompositeSampleOntoTrack2F(1.500f, 0.9f);
        SSref.CompositeSampleOntoTrack2F(1.750f, 0.9f);

        // Step three of the 2 s variant adds plain hits at 0.5–0.875, filling the gap just as
        // Full's third block does.
        SSref.PCMAll = SSref.PCMBufferStepThreeT;
        SSref.CompositeSampleOntoTrack2(0.000f, 1f);
        SSref.CompositeSampleOntoTrack2(0.125f, 0.6f);
        SSref.CompositeSampleOntoTrack2(0.250f, 1f);
        SSref.CompositeSampleOntoTrack2(0.375f, 0.6f);

        SSref.CompositeSampleOntoTrack2(0.500f, 1f);
        SSref.CompositeSampleOntoTrack2(0.625f, 0.6f);
        SSref.CompositeSampleOntoTrack2(0.750f, 1f);
        SSref.CompositeSampleOntoTrack2(0.875f, 0.6f);

        SSref.CompositeSampleOntoTrack2(1.000f, 1f);
        SSref.CompositeSampleOntoTrack2(1.125f, 0.6f);
        SSref.CompositeSampleOntoTrack2(1.250f, 1f);
        SSref.CompositeSampleOntoTrack2(1.375f, 0.6f);

        SSref.CompositeSampleOntoTrack2A(0.5f, 1f);
        SSref.CompositeSampleOntoTrack2A(1.5f, 1f);
        SSref.CompositeSampleOntoTrack2A(1.75f, 1f);

        SSref.CompositeSampleOntoTrack2E(0.000f, 1f);
        SSref.CompositeSampleOntoTrack2E(1.000f, 1f);

        SSref.CompositeSampleOntoTrack2F(0.000f, 0.9f);
        SSref.CompositeSampleOntoTrack2F(0.250f, 0.9f);
        SSref.CompositeSampleOntoTrack2F(0.500f, 0.9f);
        SSref.CompositeSampleOntoTrack2F(0.750f, 0.9f);

        SSref.CompositeSampleOntoTrack2F(1.000f, 0.9f);
        SSref.CompositeSampleOntoTrack2F(1.250f, 0.9f);
        SSref.CompositeSampleOntoTrack2F(1.500f, 0.9f);
        SSref.CompositeSampleOntoTrack2F(1.750f, 0.9f);
    #endregion
    }

    /// <summary>
    /// Lays out the same three steps on the 3 s track through the methods ending in 3, with each
    /// time about twice Full's. For example 0.375 → 0.75, 0.75 → 1.5 and 1.312 → 2.625. A hits use
    /// 1 as second argument here too.
    /// </summary>
    void Half()
    {
    #region fill3
        // Step one of the 3 s variant: plain hits about every 0.1875 s in two groups of four,
        // starting at 0 and 1.5.
        SSref.PCMAll = SSref.PCMBufferStepOneH;
        SSref.CompositeSampleOntoTrack3(0.000f, 1f);
        SSref.CompositeSampleOntoTrack3(0.187f, 0.6f);
        SSref.CompositeSampleOntoTrack3(0.375f, 1f);
        SSref.CompositeSampleOntoTrack3(0.562f, 0.6f);

        SSref.CompositeSampleOntoTrack3(1.500f, 1f);
        SSref.CompositeSampleOntoTrack3(1.687f, 0.6f);
        SSref.CompositeSampleOntoTrack3(1.875f, 1f);
        SSref.CompositeSampleOntoTrack3(2.062f, 0.6f);

        // A hits at 0.75, 2.25 and 2.625, double Full's 0.375, 1.125 and 1.312.
        SSref.CompositeSampleOntoTrack3A(0.75f, 1f);
        SSref.CompositeSampleOntoTrack3A(2.25f, 1f);
        SSref.CompositeSampleOntoTrack3A(2.625f, 1f);

        // F hits every 0.375 s, double Full's spacing.
        SSref.CompositeSampleOntoTrack3F(0.000f, 0.9f);
        SSref.CompositeSampleOntoTrack3F(0.375f, 0.9f);
        SSref.CompositeSampleOntoTrack3F(0.750f, 0.9f);
        SSref.CompositeSampleOntoTrack3F(1.125f, 0.9f);

        SSref.CompositeSampleOntoTrack3F(1.500f, 0.9f);
        SSref.CompositeSampleOntoTrack3F(1.875f, 0.9f);
        SSref.CompositeSampleOntoTrack3F(2.250f, 0.9f);
        SSref.CompositeSampleOntoTrack3F(2.625f, 0.9f);

        // Step two of the 3 s variant adds E hits at 0 and 1.5.
        SSref.PCMAll = SSref.PCMBufferStepTwoH;
        SSref.CompositeSampleOntoTrack3(0.000f, 1f);
        SSref.CompositeSampleOntoTrack3(0.187f, 0.6f);
        SSref.CompositeSampleOntoTrack3(0.375f, 1f);
        SSref.CompositeSampleOntoTrack3(0.562f, 0.6f);

        SSref.CompositeSampleOntoTrack3(1.500f, 1f);
        SSref.CompositeSampleOntoTrack3(1.687f, 0.6f);
        SSref.CompositeSampleOntoTrack3(1.875f, 1f);
        SSref.CompositeSampleOntoTrack3(2.062f, 0.6f);

        SSref.CompositeSampleOntoTrack3A(0.75f, 1f);
        SSref.CompositeSampleOntoTrack3A(2.25f, 1f);
        SSref.CompositeSampleOntoTrack3A(2.625f, 1f);

        SSref.CompositeSampleOntoTrack3E(0.000f, 1f);
        SSref.CompositeSampleOntoTrack3E(1.500f, 1f);

        SSref.CompositeSampleOntoTrack3F(0.000f, 0.9f);
        SSref.CompositeSampleOntoTrack3F(0.375f, 0.9f);
        SSref.CompositeSampleOntoTrack3F(0.750f, 0.9f);
        SSref.CompositeSampleOntoTrack3F(1.125f, 0.9f);

        SSref.CompositeSampleOntoTrack3F(1.500f, 0.9f);
        SSref.CompositeSampleOntoTrack3F(1.875f, 0.9f);
        SSref.CompositeSampleOntoTrack3F(2.250f, 0.9f);
        SSref.CompositeSampleOntoTrack3F(2.625f, 0.9f);

        // Step three of the 3 s variant fills the gap with plain hits from 0.75 to 1.312.
        SSref.PCMAll = SSref.PCMBufferStepThreeH;
        SSref.CompositeSampleOntoTrack3(0.000f, 1f);
        SSref.CompositeSampleOntoTrack3(0.187f, 0.6f);
        SSref.CompositeSampleOntoTrack3(0.375f, 1f);
        SSref.CompositeSampleOntoTrack3(0.562f, 0.6f);

        SSref.CompositeSampleOntoTrack3(0.750f, 1f);
        SSref.CompositeSampleOntoTrack3(0.937f, 0.6f);
        SSref.CompositeSampleOntoTrack3(1.125f, 1f);
        SSref.CompositeSampleOntoTrack3(1.312f, 0.6f);

        SSref.CompositeSampleOntoTrack3(1.500f, 1f);
        SSref.CompositeSampleOntoTrack3(1.687f, 0.6f);
        SSref.CompositeSampleOntoTrack3(1.875f, 1f);
        SSref.CompositeSampleOntoTrack3(2.062f, 0.6f);

        SSref.CompositeSampleOntoTrack3A(0.75f, 1f);
        SSref.CompositeSampleOntoTrack3A(2.25f, 1f);
        SSref.CompositeSampleOntoTrack3A(2.625f, 1f);

        SSref.CompositeSampleOntoTrack3E(0.000f, 1f);
        SSref.CompositeSampleOntoTrack3E(1.500f, 1f);

        SSref.CompositeSampleOntoTrack3F(0.000f, 0.9f);
        SSref.CompositeSampleOntoTrack3F(0.375f, 0.9f);
        SSref.CompositeSampleOntoTrack3F(0.750f, 0.9f);
        SSref.CompositeSampleOntoTrack3F(1.125f, 0.9f);

        SSref.CompositeSampleOntoTrack3F(1.500f, 0.9f);
        SSref.CompositeSampleOntoTrack3F(1.875f, 0.9f);
        SSref.CompositeSampleOntoTrack3F(2.250f, 0.9f);
        SSref.CompositeSampleOntoTrack3F(2.625f, 0.9f);

        // Assign is looked up by name, so renaming the method breaks this call. Invoke fires only
        // in a later frame after about 0.05 s of game time. Third, called next in Start, and the
        // clip building in Start therefore both finish before it runs.
        this.Invoke("Assign", 0.05f);

    #endregion
    }

    /// <summary>
    /// Runs once, 0.05 s after Half, when all nine step buffers written by Full, Half and Third are
    /// in place. It passes SSref the same argument 1 that Awake gave to TrackDurAssign.
    /// </summary>
    void Assign()
    {
    #region arduino
        SSref.Assign(1);
    #endregion
    }
}
