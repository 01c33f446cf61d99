/*
 * Builds one drum pattern in two parts: audio step buffers filled through the shared SSref object,
 * and looping legacy animation clips timed to the hits in those buffers. Awake copies track
 * durations and wait times into SSref and AnimationControl, raises static enable flags on the
 * instrument animation scripts, and calls Set, then publishes the start poses it produced and
 * caches each Animation component. Start composites samples into every buffer through Full, Half
 * and Third. It then adds clips named step1, step2 and step3 to each cached Animation: colour
 * flashes, stick swings, and kick pedal and beater strokes. Half schedules Assign, which hands
 * control back to SSref once every buffer has been composited. All clips run on a 1.5 timeline;
 * the Third and Half hit times are the Full times scaled by 2.0/1.5 and 3.0/1.5.
 */
using UnityEngine;
using System;

/// <summary>
/// All work happens once, in Awake, Start and the delayed Assign; nothing here runs per frame.
/// </summary>
public class HallucinationSteps : BaseFillsNew
{
	/// <summary>
	/// Copied into AnimationControl in Awake; they hold the same 1.5, 2.0 and 3.0 as the three
	/// track durations below, so changing one set without the other puts the waits out of step with
	/// the buffer lengths.
	/// </summary>
	float fullWait = 1.5f;
	float thirdWait = 2.0f;
	float halfWait = 3.0f;

	/// <summary>
	/// Peak scale for the kick flash curves; the snare and hihat curves use the same 0.04 as a
	/// literal, so all three flashes grow to the same size.
	/// </summary>
	float z = 0.04f;

	/// <summary>
	/// Lengths of the F, T and H buffer families; Full, Third and Half keep their hits inside them,
	/// e.g. the last Third hit at 1.0 falls within 2.0 and the last Half hit at 1.5 falls within
	/// 3.0.
	/// </summary>
	float trackDuration = 1.5f;
	float trackDuration2 = 2.0f;
	float trackDuration3 = 3.0f;

	/// <summary>
	/// Unity runs Awake before any Start, so the cached Animation components and the poses from Set
	/// are in place before Start builds the clips from them.
	/// </summary>
	void Awake() {
		// Each family gives the same value to all four of its step durations: F gets 1.5, T gets
		// 2.0 and H gets 3.0.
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

		// Runs only after all twelve durations above are stored; moving it earlier would let it
		// work with whatever durations SSref held before.
		SSref.TrackDurAssign(1);

		// Static flags, so a single assignment here applies to every instance of those scripts,
		// not only to one on this object.
		KickAnim.isKick = true;
		SnareAnim.isSnare = true;
		HihatAnim.isHihat = true;
		RightStickAnimationScript.isRstickUsed = true;
		LeftStickAnimationScript.isLstickUsed = true;

		KickThreeDAnimL.isKickL = true;
		KickThreeDAnimR.isKickR = true;
		
		// Static, like the three waits below, so every reader of AnimationControl sees the values
		// this pattern sets.
		AnimationControl.stepMax = 4;
		
		AnimationControl.fullWaitS = fullWait;
		AnimationControl.thirdWaitS = thirdWait;
		AnimationControl.halfWaitS = halfWait;

		// Set is not declared in this class and must run before the lines below, which copy the
		// stick positions and rotations and the pedal and beater up poses it leaves in these
		// fields; Start later reads the same pose fields as keyframe values.
		Set ();
		
		LeftStickAnimationScript.LSstartingPos = spl;
		LeftStickAnimationScript.LSstartingRot = srul;
		
		RightStickAnimationScript.RSstartingPos = hpr;
		RightStickAnimationScript.RSstartingRot = hrur;
		
		// ManagerN receives the up (U) rotations of both pedals and beaters as start rotations;
		// the kick clips in Start use these U fields and the matching D fields as their up and
		// down poses.
		ManagerN.kpLStartRot = LPU;
		ManagerN.kbLStartRot = LBU;
		ManagerN.kpRStartRot = RPU;
		ManagerN.kbRStartRot = RBU;
		
		// GetComponent returns null when the object has no Animation, and the AddClip calls in
		// Start would then fail on that field.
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
	/// The buffers are composited first, in the order Full, Half, Third. Half's delayed Assign
	/// therefore fires only after Third has also run, because Invoke defers its call to a later
	/// frame. The clip building that follows uses no audio data, only the times copied from those
	/// composite calls.
	/// </summary>
	void Start ()
	{

		Full ();
		Half ();
		Third ();


/////Kick color change anim///
		
		
		Animation temp = kAnim.GetComponent<Animation>();
		
		// One alpha curve per step, each paired below with a scale curve keyed at the same times,
		// so every flash fades and shrinks together.
		AnimationCurve alphaCurve = new AnimationCurve();
		AnimationCurve alphaCurve2 = new AnimationCurve();
		AnimationCurve alphaCurve3 = new AnimationCurve();
		
		AnimationCurve scaleCurve = new AnimationCurve();
		AnimationCurve scaleCurve2 = new AnimationCurve();
		AnimationCurve scaleCurve3 = new AnimationCurve();
		
		
		// Step 1 kick flash: on from 0 to 0.02, off by 0.04, then pulses at 0.093, 0.14, 0.187 and
		// 0.281. These are the main-track times Full writes for PCMBufferStepOneF, so each flash
		// coincides with a hit.
		alphaCurve.AddKey(0f, 1);
		alphaCurve.AddKey(0.02f, 1);
		alphaCurve.AddKey(0.04f, 0);
		
		// Each pulse has four keys: off, full after 0.01, held, then off after another 0.01. For
		// example, the 0.093 pulse is 0 at 0.083, 1 at 0.093 and 0.103, and 0 again at 0.113.
		alphaCurve.AddKey(0.083f, 0);
		alphaCurve.AddKey(0.093f, 1);
		alphaCurve.AddKey(0.103f, 1);
		alphaCurve.AddKey(0.113f, 0);
		
		alphaCurve.AddKey(0.13f, 0);
		alphaCurve.AddKey(0.14f, 1);
		alphaCurve.AddKey(0.15f, 1);
		alphaCurve.AddKey(0.16f, 0);
		
		alphaCurve.AddKey(0.177f, 0);
		alphaCurve.AddKey(0.187f, 1);
		alphaCurve.AddKey(0.207f, 1);
		alphaCurve.AddKey(0.227f, 0);
		
		alphaCurve.AddKey(0.271f, 0);
		alphaCurve.AddKey(0.281f, 1);
		alphaCurve.AddKey(0.301f, 1);
		alphaCurve.AddKey(0.321f, 0);
		// The final key holds the curve at 0 and makes the clip 1.5 long, the same length as
		// fullWait and the F track duration.
		alphaCurve.AddKey(1.5f, 0);
		
		
		// Step 2 starts dark because Full's step-two buffer has no main-track hit at 0. Its extra
		// pulse at 0.365 to 0.395 matches the 0.375 hit that buffer adds.
		alphaCurve2.AddKey(0f, 0);
		
		alphaCurve2.AddKey(0.083f, 0);
		alphaCurve2.AddKey(0.093f, 1);
		alphaCurve2.AddKey(0.103f, 1);
		alphaCurve2.AddKey(0.113f, 0);
		
		alphaCurve2.AddKey(0.13f, 0);
		alphaCurve2.AddKey(0.14f, 1);
		alphaCurve2.AddKey(0.15f, 1);
		alphaCurve2.AddKey(0.16f, 0);
		
		alphaCurve2.AddKey(0.177f, 0);
		alphaCurve2.AddKey(0.187f, 1);
		alphaCurve2.AddKey(0.207f, 1);
		alphaCurve2.AddKey(0.227f, 0);
		
		alphaCurve2.AddKey(0.271f, 0);
		alphaCurve2.AddKey(0.281f, 1);
		alphaCurve2.AddKey(0.301f, 1);
		alphaCurve2.AddKey(0.321f, 0);
		
		alphaCurve2.AddKey(0.365f, 0);
		alphaCurve2.AddKey(0.375f, 1);
		alphaCurve2.AddKey(0.385f, 1);
		alphaCurve2.AddKey(0.395f, 0);
		alphaCurve2.AddKey(1.5f, 0);
		
		// Step 3 keeps the step 1 pulses and adds five more, at 0.468, 0.515, 0.562, 0.656 and
		// 0.75: the extra main-track times in Full's step-three buffer.
		alphaCurve3.AddKey(0f, 1);
		alphaCurve3.AddKey(0.02f, 1);
		alphaCurve3.AddKey(0.04f, 0);
		
		alphaCurve3.AddKey(0.083f, 0);
		alphaCurve3.AddKey(0.093f, 1);
		alphaCurve3.AddKey(0.103f, 1);
		alphaCurve3.AddKey(0.113f, 0);
		
		alphaCurve3.AddKey(0.13f, 0);
		alphaCurve3.AddKey(0.14f, 1);
		alphaCurve3.AddKey(0.15f, 1);
		alphaCurve3.AddKey(0.16f, 0);
		
		alphaCurve3.AddKey(0.177f, 0);
		alphaCurve3.AddKey(0.187f, 1);
		alphaCurve3.AddKey(0.207f, 1);
		alphaCurve3.AddKey(0.227f, 0);
		
		alphaCurve3.AddKey(0.271f, 0);
		alphaCurve3.AddKey(0.281f, 1);
		alphaCurve3.AddKey(0.301f, 1);
		alphaCurve3.AddKey(0.321f, 0);
		
		alphaCurve3.AddKey(0.448f, 0);
		alphaCurve3.AddKey(0.468f, 1);
		alphaCurve3.AddKey(0.478f, 1);
		alphaCurve3.AddKey(0.488f, 0);
		
		alphaCurve3.AddKey(0.505f, 0);
		alphaCurve3.AddKey(0.515f, 1);
		alphaCurve3.AddKey(0.525f, 1);
		alphaCurve3.AddKey(0.535f, 0);
		
		alphaCurve3.AddKey(0.562f, 0);
		alphaCurve3.AddKey(0.562f, 1);
		alphaCurve3.AddKey(0.572f, 1);
		alphaCurve3.AddKey(0.582f, 0);
		
		alphaCurve3.AddKey(0.646f, 0);
		alphaCurve3.AddKey(0.656f, 1);
		alphaCurve3.AddKey(0.666f, 1);
		alphaCurve3.AddKey(0.676f, 0);
		
		alphaCurve3.AddKey(0.74f, 0);
		alphaCurve3.AddKey(0.75f, 1);
		alphaCurve3.AddKey(0.76f, 1);
		alphaCurve3.AddKey(0.77f, 0);
		alphaCurve3.AddKey(1.5f, 0);
		
		
		
		
		// The scale curves copy the alpha curves key for key, with z in place of 1, so a flash is
		// zero-sized whenever it is fully transparent.
		scaleCurve.AddKey(0f, z);
		scaleCurve.AddKey(0.02f, z);
		scaleCurve.AddKey(0.04f, 0);
		
		scaleCurve.AddKey(0.083f, 0);
		scaleCurve.AddKey(0.093f, z);
		scaleCurve.AddKey(0.103f, z);
		scaleCurve.AddKey(0.113f, 0);
		
		scaleCurve.AddKey(0.13f, 0);
		scaleCurve.AddKey(0.14f, z);
		scaleCurve.AddKey(0.15f, z);
		scaleCurve.AddKey(0.16f, 0);
		
		scaleCurve.AddKey(0.177f, 0);
		scaleCurve.AddKey(0.187f, z);
		scaleCurve.AddKey(0.207f, z);
		scaleCurve.AddKey(0.227f, 0);
		
		scaleCurve.AddKey(0.271f, 0);
		scaleCurve.AddKey(0.281f, z);
		scaleCurve.AddKey(0.301f, z);
		scaleCurve.AddKey(0.321f, 0);
		scaleCurve.AddKey(1.5f, 0);
		
		
		scaleCurve2.AddKey(0f, 0);
		
		scaleCurve2.AddKey(0.083f, 0);
		scaleCurve2.AddKey(0.093f, z);
		scaleCurve2.AddKey(0.103f, z);
		scaleCurve2.AddKey(0.113f, 0);
		
		scaleCurve2.AddKey(0.13f, 0);
		scaleCurve2.AddKey(0.14f, z);
		scaleCurve2.AddKey(0.15f, z);
		scaleCurve2.AddKey(0.16f, 0);
		
		scaleCurve2.AddKey(0.177f, 0);
		scaleCurve2.AddKey(0.187f, z);
		scaleCurve2.AddKey(0.207f, z);
		scaleCurve2.AddKey(0.227f, 0);
		
		scaleCurve2.AddKey(0.271f, 0);
		scaleCurve2.AddKey(0.281f, z);
		scaleCurve2.AddKey(0.301f, z);
		scaleCurve2.AddKey(0.321f, 0);
		
		scaleCurve2.AddKey(0.365f, 0);
		scaleCurve2.AddKey(0.375f, z);
		scaleCurve2.AddKey(0.385f, z);
		scaleCurve2.AddKey(0.395f, 0);
		scaleCurve2.AddKey(1.5f, 0);
		
		
		// The step 3 scale curve again matches alphaCurve3 time for time, including the five added
		// pulses.
		scaleCurve3.AddKey(0f, z);
		scaleCurve3.AddKey(0.02f, z);
		scaleCurve3.AddKey(0.04f, 0);
		
		scaleCurve3.AddKey(0.083f, 0);
		scaleCurve3.AddKey(0.093f, z);
		scaleCurve3.AddKey(0.103f, z);
		scaleCurve3.AddKey(0.113f, 0);
		
		scaleCurve3.AddKey(0.13f, 0);
		scaleCurve3.AddKey(0.14f, z);
		scaleCurve3.AddKey(0.15f, z);
		scaleCurve3.AddKey(0.16f, 0);
		
		scaleCurve3.AddKey(0.177f, 0);
		scaleCurve3.AddKey(0.187f, z);
		scaleCurve3.AddKey(0.207f, z);
		scaleCurve3.AddKey(0.227f, 0);
		
		scaleCurve3.AddKey(0.271f, 0);
		scaleCurve3.AddKey(0.281f, z);
		scaleCurve3.AddKey(0.301f, z);
		scaleCurve3.AddKey(0.321f, 0);
		
		scaleCurve3.AddKey(0.448f, 0);
		scaleCurve3.AddKey(0.468f, z);
		scaleCurve3.AddKey(0.478f, z);
		scaleCurve3.AddKey(0.488f, 0);
		
		scaleCurve3.AddKey(0.505f, 0);
		scaleCurve3.AddKey(0.515f, z);
		scaleCurve3.AddKey(0.525f, z);
		scaleCurve3.AddKey(0.535f, 0);
		
		scaleCurve3.AddKey(0.562f, 0);
		scaleCurve3.AddKey(0.562f, z);
		scaleCurve3.AddKey(0.572f, z);
		scaleCurve3.AddKey(0.582f, 0);
		
		scaleCurve3.AddKey(0.646f, 0);
		scaleCurve3.AddKey(0.656f, z);
		scaleCurve3.AddKey(0.666f, z);
		scaleCurve3.AddKey(0.676f, 0);
		
		scaleCurve3.AddKey(0.74f, 0);
		scaleCurve3.AddKey(0.75f, z);
		scaleCurve3.AddKey(0.76f, z);
		scaleCurve3.AddKey(0.77f, 0);
		scaleCurve3.AddKey(1.5f, 0);
		

		
		// The Animation component plays only clips marked legacy, so every runtime-built clip in
		// Start sets this before it is added.
		clipStep1 = new AnimationClip();
		clipStep1.legacy = true;
		// An empty path binds each curve to the object that owns the Animation, here its
		// GUITexture colour alpha and its Transform scale.
		clipStep1.SetCurve("", typeof(GUITexture), "m_Color.a", alphaCurve);
		// x and y share one curve so the flash scales evenly in the screen plane; z has no curve
		// and keeps its value.
		clipStep1.SetCurve("", typeof(Transform), "localScale.x", scaleCurve); 
		clipStep1.SetCurve("", typeof(Transform), "localScale.y", scaleCurve);   
		
		clipStep2 = new AnimationClip();
		clipStep2.legacy = true;
		clipStep2.SetCurve("", typeof(GUITexture), "m_Color.a", alphaCurve2);
		clipStep2.SetCurve("", typeof(Transform), "localScale.x", scaleCurve2);  
		clipStep2.SetCurve("", typeof(Transform), "localScale.y", scaleCurve2);	 
		
		clipStep3 = new AnimationClip();
		clipStep3.legacy = true;
		clipStep3.SetCurve("", typeof(GUITexture), "m_Color.a", alphaCurve3);
		clipStep3.SetCurve("", typeof(Transform), "localScale.x", scaleCurve3);  
		clipStep3.SetCurve("", typeof(Transform), "localScale.y", scaleCurve3);	 
		
		
		// Every Animation in Start receives these same three names, so a caller can select one
		// step by name on each of them.
		kAnim.AddClip  (clipStep1,  "step1");	//animation
		// Loop, as the step audio loops: every pass runs forward with the hits.
		kAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
		
		kAnim.AddClip  (clipStep2,  "step2");	//animation
		kAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
		
		kAnim.AddClip  (clipStep3,  "step3");	//animation
		kAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;
		
		
		
		
/////Snare color change anim///
		
		
		Animation temp1 = sAnim.GetComponent<Animation>();
		
		// The snare needs only two shapes: a flash at 0.375 and a flash at 0. Full puts the TrackA
		// hit at 0.375 in the step-one and step-three buffers and at 0 in step two.
		AnimationCurve alpha1StepCurve = new AnimationCurve();
		AnimationCurve alpha1Curve = new AnimationCurve();
		
		AnimationCurve scale1StepCurve = new AnimationCurve();
		AnimationCurve scale1Curve = new AnimationCurve();
		
		
		// The snare flash is longer than the kick pulses: it rises from 0.355 to 0.375, holds
		// until 0.425 and is gone by 0.475.
		alpha1StepCurve.AddKey (0f, 0);
		
		alpha1StepCurve.AddKey (0.355f, 0);
		alpha1StepCurve.AddKey (0.375f, 1);
		alpha1StepCurve.AddKey (0.425f, 1);
		alpha1StepCurve.AddKey (0.475f, 0);
		alpha1StepCurve.AddKey(1.5f, 0);
		
		
		
		scale1StepCurve.AddKey (0f, 0);
		
		scale1StepCurve.AddKey (0.355f, 0);
		scale1StepCurve.AddKey (0.375f, 0.04f);
		scale1StepCurve.AddKey (0.425f, 0.04f);
		scale1StepCurve.AddKey (0.475f, 0);
		scale1StepCurve.AddKey(1.5f, 0);
		
		
		// Flash at the very start of the loop, held until 0.05 and gone by 0.1, for the step whose
		// TrackA hit sits at 0.
		alpha1Curve.AddKey (0f, 1);
		alpha1Curve.AddKey (0.05f, 1);
		alpha1Curve.AddKey (0.1f, 0);
		
		alpha1Curve.AddKey(1.5f, 0);
		
		
		scale1Curve.AddKey (0f, 0.04f);
		scale1Curve.AddKey (0.05f, 0.04f);
		scale1Curve.AddKey (0.1f, 0);
		
		scale1Curve.AddKey(1.5f, 0);
		
		
		
		clip1Step1 = new AnimationClip ();
		clip1Step1.legacy = true;
		clip1Step1.SetCurve ("", typeof(GUITexture), "m_Color.a", alpha1StepCurve);
		clip1Step1.SetCurve ("", typeof(Transform), "localScale.x", scale1StepCurve);
		clip1Step1.SetCurve ("", typeof(Transform), "localScale.y", scale1StepCurve);
		
		
		
		
		
		clip1Step2 = new AnimationClip ();
		clip1Step2.legacy = true;
		clip1Step2.SetCurve ("", typeof(GUITexture), "m_Color.a", alpha1Curve);
		clip1Step2.SetCurve ("", typeof(Transform), "localScale.x", scale1Curve);
		clip1Step2.SetCurve ("", typeof(Transform), "localScale.y", scale1Curve);
		
		
		sAnim.AddClip (clip1Step1, "step1");	//animation
		sAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
		
		sAnim.AddClip (clip1Step2, "step2");	//animation
		sAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
		
		// step3 reuses clip1Step1 because its TrackA hit has the same time as in step one.
		sAnim.AddClip (clip1Step1, "step3");	//animation
		sAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;
		
		
		
		
		
		/////Hihat color change anim///
		
			
		Animation temp2 = hAnim.GetComponent<Animation>();
		
		// The hihat flashes follow Full's TrackB times. Both the step-one and step-two buffers
		// have hits at 0 and 0.375, and the step-three buffer adds one at 0.75.
		AnimationCurve alpha1StepCurve2 = new AnimationCurve();
		AnimationCurve alpha2Curve = new AnimationCurve();
		
		AnimationCurve scale1StepCurve2 = new AnimationCurve();
		AnimationCurve scale2Curve = new AnimationCurve();
		
		
		// The flash at 0 runs from 0 to 0.1, and a second flash rises at 0.355, peaks from 0.375
		// to 0.425 and ends at 0.475.
		alpha1StepCurve2.AddKey (0f, 1);
		alpha1StepCurve2.AddKey (0.05f, 1);
		alpha1StepCurve2.AddKey (0.1f, 0);
		
		alpha1StepCurve2.AddKey (0.355f, 0);
		alpha1StepCurve2.AddKey (0.375f, 1);
		alpha1StepCurve2.AddKey (0.425f, 1);
		alpha1StepCurve2.AddKey (0.475f, 0);
		alpha1StepCurve2.AddKey(1.5f, 0);
		
		
		
		scale1StepCurve2.AddKey (0f, 0.04f);
		scale1StepCurve2.AddKey (0.05f, 0.04f);
		scale1StepCurve2.AddKey (0.1f, 0);
		
		scale1StepCurve2.AddKey (0.355f, 0);
		scale1StepCurve2.AddKey (0.375f, 0.04f);
		scale1StepCurve2.AddKey (0.425f, 0.04f);
		scale1StepCurve2.AddKey (0.475f, 0);
		scale1StepCurve2.AddKey(1.5f, 0);
		
		alpha2Curve.AddKey (0f, 1);
		alpha2Curve.AddKey (0.05f, 1);
		alpha2Curve.AddKey (0.1f, 0);
		
		alpha2Curve.AddKey (0.355f, 0);
		alpha2Curve.AddKey (0.375f, 1);
		alpha2Curve.AddKey (0.425f, 1);
		alpha2Curve.AddKey (0.475f, 0);
		
		// Third hihat flash, 0.73 to 0.85, for the extra TrackB hit at 0.75 in the step-three
		// buffer.
		alpha2Curve.AddKey (0.73f, 0);
		alpha2Curve.AddKey (0.75f, 1);
		alpha2Curve.AddKey (0.8f, 1);
		alpha2Curve.AddKey (0.85f, 0);
		alpha2Curve.AddKey(1.5f, 0);
		
		scale2Curve.AddKey (0f, 0.04f);
		scale2Curve.AddKey (0.05f, 0.04f);
		scale2Curve.AddKey (0.1f, 0);
		
		scale2Curve.AddKey (0.355f, 0);
		scale2Curve.AddKey (0.375f, 0.04f);
		scale2Curve.AddKey (0.425f, 0.04f);
		scale2Curve.AddKey (0.475f, 0);
		
		scale2Curve.AddKey (0.73f, 0);
		scale2Curve.AddKey (0.75f, 0.04f);
		scale2Curve.AddKey (0.8f, 0.04f);
		scale2Curve.AddKey (0.85f, 0);
		scale2Curve.AddKey(1.5f, 0);
		
		
		clip2Step1 = new AnimationClip ();
		clip2Step1.legacy = true;
		clip2Step1.SetCurve ("", typeof(GUITexture), "m_Color.a", alpha1StepCurve2);
		clip2Step1.SetCurve ("", typeof(Transform), "localScale.x", scale1StepCurve2);
		clip2Step1.SetCurve ("", typeof(Transform), "localScale.y", scale1StepCurve2);
		
		
		
		
		
		clip2Step3 = new AnimationClip ();
		clip2Step3.legacy = true;
		clip2Step3.SetCurve ("", typeof(GUITexture), "m_Color.a", alpha2Curve);
		clip2Step3.SetCurve ("", typeof(Transform), "localScale.x", scale2Curve);
		clip2Step3.SetCurve ("", typeof(Transform), "localScale.y", scale2Curve);
		
		
		hAnim.AddClip (clip2Step1, "step1");	//animation
		hAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
		
		// step2 shares clip2Step1 because Full writes identical TrackB hits into the step-one and
		// step-two buffers.
		hAnim.AddClip (clip2Step1, "step2");	//animation
		hAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
		
		hAnim.AddClip (clip2Step3, "step3");	//animation
		hAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;
		
		
		

////////
		
		Animation temp3 = lsAnim.GetComponent<Animation>();
		
		// Rotations are keyed per quaternion component, in four parallel arrays of the same length
		// and with the same times. Fresh arrays are allocated for each clip, sized to that clip's
		// key count.
		ksRotX = new Keyframe[6];
		ksRotY = new Keyframe[6];
		ksRotZ = new Keyframe[6];
		ksRotW = new Keyframe[6];
		

		
	
		// Step 1 holds the raised pose srul until 0.275. It swings to srdl at 0.375, the TrackA
		// hit in Full's step-one buffer, is back at srul by 0.525 and holds there to 1.5. Because
		// the clip starts and ends on srul, the loop joins without a jump.
		ksRotX[0] = new Keyframe(0, srul.x);
		ksRotY[0] = new Keyframe(0, srul.y);
		ksRotZ[0] = new Keyframe(0, srul.z);
		ksRotW[0] = new Keyframe(0, srul.w);
		
		ksRotX[1] = new Keyframe(0+0.075f, srul.x);
		ksRotY[1] = new Keyframe(0+0.075f, srul.y);
		ksRotZ[1] = new Keyframe(0+0.075f, srul.z);
		ksRotW[1] = new Keyframe(0+0.075f, srul.w);
		
		ksRotX[2] = new Keyframe(0.275f, srul.x);
		ksRotY[2] = new Keyframe(0.275f, srul.y);
		ksRotZ[2] = new Keyframe(0.275f, srul.z);
		ksRotW[2] = new Keyframe(0.275f, srul.w);
		
		
		ksRotX[3] = new Keyframe(0.375f, srdl.x);
		ksRotY[3] = new Keyframe(0.375f, srdl.y);
		ksRotZ[3] = new Keyframe(0.375f, srdl.z);
		ksRotW[3] = new Keyframe(0.375f, srdl.w);
		
		
		
		
		
		
		ksRotX[4] = new Keyframe(0.525f, srul.x);
		ksRotY[4] = new Keyframe(0.525f, srul.y);
		ksRotZ[4] = new Keyframe(0.525f, srul.z);
		ksRotW[4] = new Keyframe(0.525f, srul.w);
		
		ksRotX[5] = new Keyframe(1.5f, srul.x);
		ksRotY[5] = new Keyframe(1.5f, srul.y);
		ksRotZ[5] = new Keyframe(1.5f, srul.z);
		ksRotW[5] = new Keyframe(1.5f, srul.w);
		
		AnimationCurve curve1 = new AnimationCurve(ksRotX);
		AnimationCurve curve2 = new AnimationCurve(ksRotY);
		AnimationCurve curve3 = new AnimationCurve(ksRotZ);
		AnimationCurve curve4 = new AnimationCurve(ksRotW);
		
		clip4Step1 = new AnimationClip ();
		clip4Step1.legacy = true; 
		// Because all four component curves share key times, at every key time the four values
		// rebuild one of the stored poses exactly.
		clip4Step1.SetCurve ("" , typeof(Transform), "localRotation.x", curve1);
		clip4Step1.SetCurve ("" , typeof(Transform), "localRotation.y", curve2);
		clip4Step1.SetCurve ("" , typeof(Transform), "localRotation.z", curve3);
		clip4Step1.SetCurve ("" , typeof(Transform), "localRotation.w", curve4);
		
		
		
		ksRotX = new Keyframe[5];
		ksRotY = new Keyframe[5];
		ksRotZ = new Keyframe[5];
		ksRotW = new Keyframe[5];
		
		
		
		// Step 2 starts on the down pose srdl at 0, matching the TrackA hit at 0 in Full's
		// step-two buffer. It eases to srl by 0.15 and rests there until 1.2.
		ksRotX[0] = new Keyframe(0, srdl.x);
		ksRotY[0] = new Keyframe(0, srdl.y);
		ksRotZ[0] = new Keyframe(0, srdl.z);
		ksRotW[0] = new Keyframe(0, srdl.w);
		
		
		ksRotX[1] = new Keyframe(0.15f, srl.x);
		ksRotY[1] = new Keyframe(0.15f, srl.y);
		ksRotZ[1] = new Keyframe(0.15f, srl.z);
		ksRotW[1] = new Keyframe(0.15f, srl.w);
		
		ksRotX[2] = new Keyframe(1.2f, srl.x);
		ksRotY[2] = new Keyframe(1.2f, srl.y);
		ksRotZ[2] = new Keyframe(1.2f, srl.z);
		ksRotW[2] = new Keyframe(1.2f, srl.w);
		
		
		// The stick lifts to srul at 1.4 and drops to srdl at 1.5, the same pose as the first key,
		// so each pass ends on the stroke that opens the next.
		ksRotX[3] = new Keyframe(1.4f, srul.x);
		ksRotY[3] = new Keyframe(1.4f, srul.y);
		ksRotZ[3] = new Keyframe(1.4f, srul.z);
		ksRotW[3] = new Keyframe(1.4f, srul.w);
		
		
		ksRotX[4] = new Keyframe(1.5f, srdl.x);
		ksRotY[4] = new Keyframe(1.5f, srdl.y);
		ksRotZ[4] = new Keyframe(1.5f, srdl.z);
		ksRotW[4] = new Keyframe(1.5f, srdl.w);
		
		curve1 = new AnimationCurve(ksRotX);
		curve2 = new AnimationCurve(ksRotY);
		curve3 = new AnimationCurve(ksRotZ);
		curve4 = new AnimationCurve(ksRotW);
		
		
		clip4Step2 = new AnimationClip ();
		clip4Step2.legacy = true; 
		clip4Step2.SetCurve ("" , typeof(Transform), "localRotation.x", curve1);
		clip4Step2.SetCurve ("" , typeof(Transform), "localRotation.y", curve2);
		clip4Step2.SetCurve ("" , typeof(Transform), "localRotation.z", curve3);
		clip4Step2.SetCurve ("" , typeof(Transform), "localRotation.w", curve4);
		

		
		lsAnim.AddClip (clip4Step1, "step1");	//animation
		lsAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
		
		lsAnim.AddClip (clip4Step2, "step2");	//animation
		lsAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
		
		
		
		// step3 reuses clip4Step1, as the snare does, because the step-one and step-three buffers
		// both put the TrackA hit at 0.375.
		lsAnim.AddClip (clip4Step1, "step3");	//animation
		lsAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;
		
		
		
////////
		
		Animation temp5 = rsAnim.GetComponent<Animation>();
		
		// The right stick follows the TrackB hits. It is on the down pose hrdr at 0 and 0.375 and
		// rests on hrr between them, from 0.15 to 0.175, before lifting to hrur at 0.275.
		ksRotX1 = new Keyframe[9];
		ksRotY1 = new Keyframe[9];
		ksRotZ1 = new Keyframe[9];
		ksRotW1 = new Keyframe[9];
		
		
		ksRotX1[0] = new Keyframe(0, hrdr.x);
		ksRotY1[0] = new Keyframe(0, hrdr.y);
		ksRotZ1[0] = new Keyframe(0, hrdr.z);
		ksRotW1[0] = new Keyframe(0, hrdr.w);
		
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
		
		
		// After the second hit it rests on hrr from 0.525 to 1.2, lifts at 1.4 and comes down on
		// hrdr at 1.5, joining the loop's opening hit at 0.
		ksRotX1[5] = new Keyframe(0.525f, hrr.x);
		ksRotY1[5] = new Keyframe(0.525f, hrr.y);
		ksRotZ1[5] = new Keyframe(0.525f, hrr.z);
		ksRotW1[5] = new Keyframe(0.525f, hrr.w);
		
		
		ksRotX1[6] = new Keyframe(1.2f, hrr.x);
		ksRotY1[6] = new Keyframe(1.2f, hrr.y);
		ksRotZ1[6] = new Keyframe(1.2f, hrr.z);
		ksRotW1[6] = new Keyframe(1.2f, hrr.w);
		
		
		ksRotX1[7] = new Keyframe(1.4f, hrur.x);
		ksRotY1[7] = new Keyframe(1.4f, hrur.y);
		ksRotZ1[7] = new Keyframe(1.4f, hrur.z);
		ksRotW1[7] = new Keyframe(1.4f, hrur.w);
		
		
		ksRotX1[8] = new Keyframe(1.5f, hrdr.x);
		ksRotY1[8] = new Keyframe(1.5f, hrdr.y);
		ksRotZ1[8] = new Keyframe(1.5f, hrdr.z);
		ksRotW1[8] = new Keyframe(1.5f, hrdr.w);
		
		AnimationCurve curve5 = new AnimationCurve(ksRotX1);
		AnimationCurve curve6 = new AnimationCurve(ksRotY1);
		AnimationCurve curve7 = new AnimationCurve(ksRotZ1);
		AnimationCurve curve8 = new AnimationCurve(ksRotW1);
		
		clip3Step1 = new AnimationClip ();
		clip3Step1.legacy = true; 
		clip3Step1.SetCurve ("" , typeof(Transform), "localRotation.x", curve5);
		clip3Step1.SetCurve ("" , typeof(Transform), "localRotation.y", curve6);
		clip3Step1.SetCurve ("" , typeof(Transform), "localRotation.z", curve7);
		clip3Step1.SetCurve ("" , typeof(Transform), "localRotation.w", curve8);
		
		
		// Step 3 copies the step 1 keys up to 0.525, then adds a lift at 0.65, a stroke at 0.75
		// for the extra TrackB hit and a rest from 0.9, for twelve keys in all.
		ksRotX1 = new Keyframe[12];
		ksRotY1 = new Keyframe[12];
		ksRotZ1 = new Keyframe[12];
		ksRotW1 = new Keyframe[12];
		
		
		ksRotX1[0] = new Keyframe(0, hrdr.x);
		ksRotY1[0] = new Keyframe(0, hrdr.y);
		ksRotZ1[0] = new Keyframe(0, hrdr.z);
		ksRotW1[0] = new Keyframe(0, hrdr.w);
		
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
		
		ksRotX1[6] = new Keyframe(0.65f, hrur.x);
		ksRotY1[6] = new Keyframe(0.65f, hrur.y);
		ksRotZ1[6] = new Keyframe(0.65f, hrur.z);
		ksRotW1[6] = new Keyframe(0.65f, hrur.w);
		
		
		ksRotX1[7] = new Keyframe(0.75f, hrdr.x);
		ksRotY1[7] = new Keyframe(0.75f, hrdr.y);
		ksRotZ1[7] = new Keyframe(0.75f, hrdr.z);
		ksRotW1[7] = new Keyframe(0.75f, hrdr.w);
		
		
		
		ksRotX1[8] = new Keyframe(0.9f, hrr.x);
		ksRotY1[8] = new Keyframe(0.9f, hrr.y);
		ksRotZ1[8] = new Keyframe(0.9f, hrr.z);
		ksRotW1[8] = new Keyframe(0.9f, hrr.w);
		
		
		ksRotX1[9] = new Keyframe(1.2f, hrr.x);
		ksRotY1[9] = new Keyframe(1.2f, hrr.y);
		ksRotZ1[9] = new Keyframe(1.2f, hrr.z);
		ksRotW1[9] = new Keyframe(1.2f, hrr.w);
		
		
		ksRotX1[10] = new Keyframe(1.4f, hrur.x);
		ksRotY1[10] = new Keyframe(1.4f, hrur.y);
		ksRotZ1[10] = new Keyframe(1.4f, hrur.z);
		ksRotW1[10] = new Keyframe(1.4f, hrur.w);
		
		
		ksRotX1[11] = new Keyframe(1.5f, hrdr.x);
		ksRotY1[11] = new Keyframe(1.5f, hrdr.y);
		ksRotZ1[11] = new Keyframe(1.5f, hrdr.z);
		ksRotW1[11] = new Keyframe(1.5f, hrdr.w);
		
		curve5 = new AnimationCurve(ksRotX1);
		curve6 = new AnimationCurve(ksRotY1);
		curve7 = new AnimationCurve(ksRotZ1);
		curve8 = new AnimationCurve(ksRotW1);
		
		clip3Step3 = new AnimationClip ();
		clip3Step3.legacy = true; 
		clip3Step3.SetCurve ("" , typeof(Transform), "localRotation.x", curve5);
		clip3Step3.SetCurve ("" , typeof(Transform), "localRotation.y", curve6);
		clip3Step3.SetCurve ("" , typeof(Transform), "localRotation.z", curve7);
		clip3Step3.SetCurve ("" , typeof(Transform), "localRotation.w", curve8);
		
		
		
		rsAnim.AddClip (clip3Step1, "step1");	//animation
		rsAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
		
		// step2 shares clip3Step1 since the TrackB hits are the same in the step-one and step-two
		// buffers.
		rsAnim.AddClip (clip3Step1, "step2");	//animation
		rsAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
		
		
		rsAnim.AddClip (clip3Step3, "step3");	//animation
		rsAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;
		
		
		
		
////////
		
		float kR_k1 = 0;
		// These key times are shared by the right pedal and the right beater, so the two move
		// together. The D (down) keys fall at k1, k3 and k5 (0, 0.093, 0.187), with U (up) keys at
		// k2, k4 and k6 between them. Step 3 adds down keys at k8, k11 and k14 (0.468, 0.562,
		// 0.75). The main-track hits missing from this list, such as 0.14 and 0.281, fall to the
		// left pedal.
		float kR_k2 = 0.046f;
		float kR_k3 = 0.093f;
		float kR_k4 = 0.147f;
		float kR_k5 = 0.187f;
		float kR_k6 = 0.257f;
		
		float kR_k7 = 0.418f;
		float kR_k8 = 0.468f;
		float kR_k9 = 0.632f;
		
		float kR_k10 = 0.522f;
		float kR_k11 = 0.562f;
		float kR_k12 = 0.632f;
		
		float kR_k13 = 0.7f;
		float kR_k14 = 0.75f;
		float kR_k15 = 0.82f;
		
		
		// Step 1 strikes at 0, 0.093 and 0.187, holds up from 0.257 to 1.45 and presses again at
		// 1.5, which runs into the stroke at 0 on the next pass.
		ksRotX2 = new Keyframe[8];
		ksRotY2 = new Keyframe[8];
		ksRotZ2 = new Keyframe[8];
		ksRotW2 = new Keyframe[8];
		
		
		ksRotX2[0] = new Keyframe(kR_k1, RPD.x);
		ksRotY2[0] = new Keyframe(kR_k1, RPD.y);
		ksRotZ2[0] = new Keyframe(kR_k1, RPD.z);
		ksRotW2[0] = new Keyframe(kR_k1, RPD.w);
		
		ksRotX2[1] = new Keyframe(kR_k2, RPU.x);
		ksRotY2[1] = new Keyframe(kR_k2, RPU.y);
		ksRotZ2[1] = new Keyframe(kR_k2, RPU.z);
		ksRotW2[1] = new Keyframe(kR_k2, RPU.w);
		
		
		ksRotX2[2] = new Keyframe(kR_k3, RPD.x);
		ksRotY2[2] = new Keyframe(kR_k3, RPD.y);
		ksRotZ2[2] = new Keyframe(kR_k3, RPD.z);
		ksRotW2[2] = new Keyframe(kR_k3, RPD.w);
		
		ksRotX2[3] = new Keyframe(kR_k4, RPU.x);
		ksRotY2[3] = new Keyframe(kR_k4, RPU.y);
		ksRotZ2[3] = new Keyframe(kR_k4, RPU.z);
		ksRotW2[3] = new Keyframe(kR_k4, RPU.w);
		
		ksRotX2[4] = new Keyframe(kR_k5, RPD.x);
		ksRotY2[4] = new Keyframe(kR_k5, RPD.y);
		ksRotZ2[4] = new Keyframe(kR_k5, RPD.z);
		ksRotW2[4] = new Keyframe(kR_k5, RPD.w);
		
		
		ksRotX2[5] = new Keyframe(kR_k6, RPU.x);
		ksRotY2[5] = new Keyframe(kR_k6, RPU.y);
		ksRotZ2[5] = new Keyframe(kR_k6, RPU.z);
		ksRotW2[5] = new Keyframe(kR_k6, RPU.w);
		
		ksRotX2[6] = new Keyframe(1.45f, RPU.x);
		ksRotY2[6] = new Keyframe(1.45f, RPU.y);
		ksRotZ2[6] = new Keyframe(1.45f, RPU.z);
		ksRotW2[6] = new Keyframe(1.45f, RPU.w);
		
		ksRotX2[7] = new Keyframe(1.5f, RPD.x);
		ksRotY2[7] = new Keyframe(1.5f, RPD.y);
		ksRotZ2[7] = new Keyframe(1.5f, RPD.z);
		ksRotW2[7] = new Keyframe(1.5f, RPD.w);
		
		AnimationCurve curve9 = new AnimationCurve(ksRotX2);
		AnimationCurve curve10 = new AnimationCurve(ksRotY2);
		AnimationCurve curve11 = new AnimationCurve(ksRotZ2);
		AnimationCurve curve12 = new AnimationCurve(ksRotW2);
		
		clipKPLStep1 = new AnimationClip ();
		clipKPLStep1.legacy = true; 
		clipKPLStep1.SetCurve ("" , typeof(Transform), "localRotation.x", curve9);
		clipKPLStep1.SetCurve ("" , typeof(Transform), "localRotation.y", curve10);
		clipKPLStep1.SetCurve ("" , typeof(Transform), "localRotation.z", curve11);
		clipKPLStep1.SetCurve ("" , typeof(Transform), "localRotation.w", curve12);
		
		
		
		
		
////////
		
		ksRotX2 = new Keyframe[10];
		// Step 2 begins and ends on the up pose because the step-two buffer has no main hit at 0.
		// It stays up until 0.04, strikes at 0.093 and 0.187, then at the added 0.375, and is back
		// up by 0.445 until 1.5.
		ksRotY2 = new Keyframe[10];
		ksRotZ2 = new Keyframe[10];
		ksRotW2 = new Keyframe[10];
		
		
		ksRotX2[0] = new Keyframe(kR_k1, RPU.x);
		ksRotY2[0] = new Keyframe(kR_k1, RPU.y);
		ksRotZ2[0] = new Keyframe(kR_k1, RPU.z);
		ksRotW2[0] = new Keyframe(kR_k1, RPU.w);
		
		ksRotX2[1] = new Keyframe(0.04f, RPU.x);
		ksRotY2[1] = new Keyframe(0.04f, RPU.y);
		ksRotZ2[1] = new Keyframe(0.04f, RPU.z);
		ksRotW2[1] = new Keyframe(0.04f, RPU.w);
		
		
		ksRotX2[2] = new Keyframe(kR_k3, RPD.x);
		ksRotY2[2] = new Keyframe(kR_k3, RPD.y);
		ksRotZ2[2] = new Keyframe(kR_k3, RPD.z);
		ksRotW2[2] = new Keyframe(kR_k3, RPD.w);
		
		ksRotX2[3] = new Keyframe(kR_k4, RPU.x);
		ksRotY2[3] = new Keyframe(kR_k4, RPU.y);
		ksRotZ2[3] = new Keyframe(kR_k4, RPU.z);
		ksRotW2[3] = new Keyframe(kR_k4, RPU.w);
		
		ksRotX2[4] = new Keyframe(kR_k5, RPD.x);
		ksRotY2[4] = new Keyframe(kR_k5, RPD.y);
		ksRotZ2[4] = new Keyframe(kR_k5, RPD.z);
		ksRotW2[4] = new Keyframe(kR_k5, RPD.w);
		
		
		ksRotX2[5] = new Keyframe(kR_k6, RPU.x);
		ksRotY2[5] = new Keyframe(kR_k6, RPU.y);
		ksRotZ2[5] = new Keyframe(kR_k6, RPU.z);
		ksRotW2[5] = new Keyframe(kR_k6, RPU.w);
		
		ksRotX2[6] = new Keyframe(0.325f, RPU.x);
		ksRotY2[6] = new Keyframe(0.325f, RPU.y);
		ksRotZ2[6] = new Keyframe(0.325f, RPU.z);
		ksRotW2[6] = new Keyframe(0.325f, RPU.w);
		
		ksRotX2[7] = new Keyframe(0.375f, RPD.x);
		ksRotY2[7] = new Keyframe(0.375f, RPD.y);
		ksRotZ2[7] = new Keyframe(0.375f, RPD.z);
		ksRotW2[7] = new Keyframe(0.375f, RPD.w);
		
		ksRotX2[8] = new Keyframe(0.445f, RPU.x);
		ksRotY2[8] = new Keyframe(0.445f, RPU.y);
		ksRotZ2[8] = new Keyframe(0.445f, RPU.z);
		ksRotW2[8] = new Keyframe(0.445f, RPU.w);
		
		
		
		ksRotX2[9] = new Keyframe(1.5f, RPU.x);
		ksRotY2[9] = new Keyframe(1.5f, RPU.y);
		ksRotZ2[9] = new Keyframe(1.5f, RPU.z);
		ksRotW2[9] = new Keyframe(1.5f, RPU.w);
		
		
		
		curve9 = new AnimationCurve(ksRotX2);
		curve10 = new AnimationCurve(ksRotY2);
		curve11 = new AnimationCurve(ksRotZ2);
		curve12 = new AnimationCurve(ksRotW2);
		
		clipKPLStep2 = new AnimationClip ();
		clipKPLStep2.legacy = true; 
		clipKPLStep2.SetCurve ("" , typeof(Transform), "localRotation.x", curve9);
		clipKPLStep2.SetCurve ("" , typeof(Transform), "localRotation.y", curve10);
		clipKPLStep2.SetCurve ("" , typeof(Transform), "localRotation.z", curve11);
		clipKPLStep2.SetCurve ("" , typeof(Transform), "localRotation.w", curve12);
		
		
		
		
		
		// Step 3 has seventeen keys: the step 1 strikes plus kR_k8, kR_k11 and kR_k14, the extra
		// step-three main-track times not taken by the left pedal. It ends like step 1: up at 1.45
		// and down at 1.5.
		ksRotX2 = new Keyframe[17];
		ksRotY2 = new Keyframe[17];
		ksRotZ2 = new Keyframe[17];
		ksRotW2 = new Keyframe[17];
		
		
		ksRotX2[0] = new Keyframe(kR_k1, RPD.x);
		ksRotY2[0] = new Keyframe(kR_k1, RPD.y);
		ksRotZ2[0] = new Keyframe(kR_k1, RPD.z);
		ksRotW2[0] = new Keyframe(kR_k1, RPD.w);
		
		ksRotX2[1] = new Keyframe(kR_k2, RPU.x);
		ksRotY2[1] = new Keyframe(kR_k2, RPU.y);
		ksRotZ2[1] = new Keyframe(kR_k2, RPU.z);
		ksRotW2[1] = new Keyframe(kR_k2, RPU.w);
		
		ksRotX2[2] = new Keyframe(kR_k3, RPD.x);
		ksRotY2[2] = new Keyframe(kR_k3, RPD.y);
		ksRotZ2[2] = new Keyframe(kR_k3, RPD.z);
		ksRotW2[2] = new Keyframe(kR_k3, RPD.w);
		
		ksRotX2[3] = new Keyframe(kR_k4, RPU.x);
		ksRotY2[3] = new Keyframe(kR_k4, RPU.y);
		ksRotZ2[3] = new Keyframe(kR_k4, RPU.z);
		ksRotW2[3] = new Keyframe(kR_k4, RPU.w);
		
		ksRotX2[4] = new Keyframe(kR_k5, RPD.x);
		ksRotY2[4] = new Keyframe(kR_k5, RPD.y);
		ksRotZ2[4] = new Keyframe(kR_k5, RPD.z);
		ksRotW2[4] = new Keyframe(kR_k5, RPD.w);
		
		ksRotX2[5] = new Keyframe(kR_k6, RPU.x);
		ksRotY2[5] = new Keyframe(kR_k6, RPU.y);
		ksRotZ2[5] = new Keyframe(kR_k6, RPU.z);
		ksRotW2[5] = new Keyframe(kR_k6, RPU.w);
		
		ksRotX2[6] = new Keyframe(kR_k7, RPU.x);
		ksRotY2[6] = new Keyframe(kR_k7, RPU.y);
		ksRotZ2[6] = new Keyframe(kR_k7, RPU.z);
		ksRotW2[6] = new Keyframe(kR_k7, RPU.w);

		ksRotX2[7] = new Keyframe(kR_k8, RPD.x);
		ksRotY2[7] = new Keyframe(kR_k8, RPD.y);
		ksRotZ2[7] = new Keyframe(kR_k8, RPD.z);
		ksRotW2[7] = new Keyframe(kR_k8, RPD.w);

		ksRotX2[8] = new Keyframe(kR_k9, RPU.x);
		ksRotY2[8] = new Keyframe(kR_k9, RPU.y);
		ksRotZ2[8] = new Keyframe(kR_k9, RPU.z);
		ksRotW2[8] = new Keyframe(kR_k9, RPU.w);
		
		ksRotX2[9] = new Keyframe(kR_k10, RPU.x);
		ksRotY2[9] = new Keyframe(kR_k10, RPU.y);
		ksRotZ2[9] = new Keyframe(kR_k10, RPU.z);
		ksRotW2[9] = new Keyframe(kR_k10, RPU.w);

		ksRotX2[10] = new Keyframe(kR_k11, RPD.x);
		ksRotY2[10] = new Keyframe(kR_k11, RPD.y);
		ksRotZ2[10] = new Keyframe(kR_k11, RPD.z);
		ksRotW2[10] = new Keyframe(kR_k11, RPD.w);
		
		ksRotX2[11] = new Keyframe(kR_k12, RPU.x);
		ksRotY2[11] = new Keyframe(kR_k12, RPU.y);
		ksRotZ2[11] = new Keyframe(kR_k12, RPU.z);
		ksRotW2[11] = new Keyframe(kR_k12, RPU.w);

		ksRotX2[12] = new Keyframe(kR_k13, RPU.x);
		ksRotY2[12] = new Keyframe(kR_k13, RPU.y);
		ksRotZ2[12] = new Keyframe(kR_k13, RPU.z);
		ksRotW2[12] = new Keyframe(kR_k13, RPU.w);

		ksRotX2[13] = new Keyframe(kR_k14, RPD.x);
		ksRotY2[13] = new Keyframe(kR_k14, RPD.y);
		ksRotZ2[13] = new Keyframe(kR_k14, RPD.z);
		ksRotW2[13] = new Keyframe(kR_k14, RPD.w);
		
		ksRotX2[14] = new Keyframe(kR_k15, RPU.x);
		ksRotY2[14] = new Keyframe(kR_k15, RPU.y);
		ksRotZ2[14] = new Keyframe(kR_k15, RPU.z);
		ksRotW2[14] = new Keyframe(kR_k15, RPU.w);
		
		ksRotX2[15] = new Keyframe(1.45f, RPU.x);
		ksRotY2[15] = new Keyframe(1.45f, RPU.y);
		ksRotZ2[15] = new Keyframe(1.45f, RPU.z);
		ksRotW2[15] = new Keyframe(1.45f, RPU.w);
		
		ksRotX2[16] = new Keyframe(1.5f, RPD.x);
		ksRotY2[16] = new Keyframe(1.5f, RPD.y);
		ksRotZ2[16] = new Keyframe(1.5f, RPD.z);
		ksRotW2[16] = new Keyframe(1.5f, RPD.w);
		
		
		
		curve9 = new AnimationCurve(ksRotX2);
		curve10 = new AnimationCurve(ksRotY2);
		curve11 = new AnimationCurve(ksRotZ2);
		curve12 = new AnimationCurve(ksRotW2);
		
		clipKPLStep3 = new AnimationClip ();
		clipKPLStep3.legacy = true; 
		clipKPLStep3.SetCurve ("" , typeof(Transform), "localRotation.x", curve9);
		clipKPLStep3.SetCurve ("" , typeof(Transform), "localRotation.y", curve10);
		clipKPLStep3.SetCurve ("" , typeof(Transform), "localRotation.z", curve11);
		clipKPLStep3.SetCurve ("" , typeof(Transform), "localRotation.w", curve12);
		
		
		
		// The right pedal gets a separate clip for each step, since its strikes differ in all
		// three buffers. The clipKPL fields are later given new clips for the left pedal; the
		// clips added here are other objects and keep their right-side keys.
		kpRAnim.AddClip (clipKPLStep1, "step1");	//animation
		kpRAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
		
		kpRAnim.AddClip (clipKPLStep2, "step2");	//animation
		kpRAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
		
		kpRAnim.AddClip (clipKPLStep3, "step3");	//animation
		kpRAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;
		
		
		
		// The beater uses the pedal's times with the RB poses, so in every step beater and pedal
		// reach down and up together.
		ksRotX3 = new Keyframe[8];
		ksRotY3 = new Keyframe[8];
		ksRotZ3 = new Keyframe[8];
		ksRotW3 = new Keyframe[8];
		
		
		ksRotX3[0] = new Keyframe(kR_k1, RBD.x);
		ksRotY3[0] = new Keyframe(kR_k1, RBD.y);
		ksRotZ3[0] = new Keyframe(kR_k1, RBD.z);
		ksRotW3[0] = new Keyframe(kR_k1, RBD.w);
		
		ksRotX3[1] = new Keyframe(kR_k2, RBU.x);
		ksRotY3[1] = new Keyframe(kR_k2, RBU.y);
		ksRotZ3[1] = new Keyframe(kR_k2, RBU.z);
		ksRotW3[1] = new Keyframe(kR_k2, RBU.w);
		
		
		ksRotX3[2] = new Keyframe(kR_k3, RBD.x);
		ksRotY3[2] = new Keyframe(kR_k3, RBD.y);
		ksRotZ3[2] = new Keyframe(kR_k3, RBD.z);
		ksRotW3[2] = new Keyframe(kR_k3, RBD.w);
		
		ksRotX3[3] = new Keyframe(kR_k4, RBU.x);
		ksRotY3[3] = new Keyframe(kR_k4, RBU.y);
		ksRotZ3[3] = new Keyframe(kR_k4, RBU.z);
		ksRotW3[3] = new Keyframe(kR_k4, RBU.w);
		
		ksRotX3[4] = new Keyframe(kR_k5, RBD.x);
		ksRotY3[4] = new Keyframe(kR_k5, RBD.y);
		ksRotZ3[4] = new Keyframe(kR_k5, RBD.z);
		ksRotW3[4] = new Keyframe(kR_k5, RBD.w);
		
		
		ksRotX3[5] = new Keyframe(kR_k6, RBU.x);
		ksRotY3[5] = new Keyframe(kR_k6, RBU.y);
		ksRotZ3[5] = new Keyframe(kR_k6, RBU.z);
		ksRotW3[5] = new Keyframe(kR_k6, RBU.w);
		
		
		ksRotX3[6] = new Keyframe(1.45f, RBU.x);
		ksRotY3[6] = new Keyframe(1.45f, RBU.y);
		ksRotZ3[6] = new Keyframe(1.45f, RBU.z);
		ksRotW3[6] = new Keyframe(1.45f, RBU.w);
		
		ksRotX3[7] = new Keyframe(1.5f, RBD.x);
		ksRotY3[7] = new Keyframe(1.5f, RBD.y);
		ksRotZ3[7] = new Keyframe(1.5f, RBD.z);
		ksRotW3[7] = new Keyframe(1.5f, RBD.w);
		
		AnimationCurve curve13 = new AnimationCurve(ksRotX3);
		AnimationCurve curve14 = new AnimationCurve(ksRotY3);
		AnimationCurve curve15 = new AnimationCurve(ksRotZ3);
		AnimationCurve curve16 = new AnimationCurve(ksRotW3);
		
		clipKBLStep1 = new AnimationClip ();
		clipKBLStep1.legacy = true; 
		clipKBLStep1.SetCurve ("" , typeof(Transform), "localRotation.x", curve13);
		clipKBLStep1.SetCurve ("" , typeof(Transform), "localRotation.y", curve14);
		clipKBLStep1.SetCurve ("" , typeof(Transform), "localRotation.z", curve15);
		clipKBLStep1.SetCurve ("" , typeof(Transform), "localRotation.w", curve16);
		
		
		
		
////////
		
		ksRotX3 = new Keyframe[10];
		// Beater step 2 mirrors pedal step 2: up at 0 and 0.04, strikes at 0.093, 0.187 and 0.375,
		// and up from 0.445 to 1.5.
		ksRotY3 = new Keyframe[10];
		ksRotZ3 = new Keyframe[10];
		ksRotW3 = new Keyframe[10];
		
		
		ksRotX3[0] = new Keyframe(0, RBU.x);
		ksRotY3[0] = new Keyframe(0, RBU.y);
		ksRotZ3[0] = new Keyframe(0, RBU.z);
		ksRotW3[0] = new Keyframe(0, RBU.w);
		
		ksRotX3[1] = new Keyframe(0.04f, RBU.x);
		ksRotY3[1] = new Keyframe(0.04f, RBU.y);
		ksRotZ3[1] = new Keyframe(0.04f, RBU.z);
		ksRotW3[1] = new Keyframe(0.04f, RBU.w);
		
		
		ksRotX3[2] = new Keyframe(kR_k3, RBD.x);
		ksRotY3[2] = new Keyframe(kR_k3, RBD.y);
		ksRotZ3[2] = new Keyframe(kR_k3, RBD.z);
		ksRotW3[2] = new Keyframe(kR_k3, RBD.w);
		
		ksRotX3[3] = new Keyframe(kR_k4, RBU.x);
		ksRotY3[3] = new Keyframe(kR_k4, RBU.y);
		ksRotZ3[3] = new Keyframe(kR_k4, RBU.z);
		ksRotW3[3] = new Keyframe(kR_k4, RBU.w);
		
		ksRotX3[4] = new Keyframe(kR_k5, RBD.x);
		ksRotY3[4] = new Keyframe(kR_k5, RBD.y);
		ksRotZ3[4] = new Keyframe(kR_k5, RBD.z);
		ksRotW3[4] = new Keyframe(kR_k5, RBD.w);
		
		
		ksRotX3[5] = new Keyframe(kR_k6, RBU.x);
		ksRotY3[5] = new Keyframe(kR_k6, RBU.y);
		ksRotZ3[5] = new Keyframe(kR_k6, RBU.z);
		ksRotW3[5] = new Keyframe(kR_k6, RBU.w);
		
		
		ksRotX3[6] = new Keyframe(0.325f, RBU.x);
		ksRotY3[6] = new Keyframe(0.325f, RBU.y);
		ksRotZ3[6] = new Keyframe(0.325f, RBU.z);
		ksRotW3[6] = new Keyframe(0.325f, RBU.w);
		
		ksRotX3[7] = new Keyframe(0.375f, RBD.x);
		ksRotY3[7] = new Keyframe(0.375f, RBD.y);
		ksRotZ3[7] = new Keyframe(0.375f, RBD.z);
		ksRotW3[7] = new Keyframe(0.375f, RBD.w);
		
		ksRotX3[8] = new Keyframe(0.445f, RBU.x);
		ksRotY3[8] = new Keyframe(0.445f, RBU.y);
		ksRotZ3[8] = new Keyframe(0.445f, RBU.z);
		ksRotW3[8] = new Keyframe(0.445f, RBU.w);
		
		
		
		ksRotX3[9] = new Keyframe(1.5f, RBU.x);
		ksRotY3[9] = new Keyframe(1.5f, RBU.y);
		ksRotZ3[9] = new Keyframe(1.5f, RBU.z);
		ksRotW3[9] = new Keyframe(1.5f, RBU.w);
		
		
		
		curve13 = new AnimationCurve(ksRotX3);
		curve14 = new AnimationCurve(ksRotY3);
		curve15 = new AnimationCurve(ksRotZ3);
		curve16 = new AnimationCurve(ksRotW3);
		
		clipKBLStep2 = new AnimationClip ();
		clipKBLStep2.legacy = true; 
		clipKBLStep2.SetCurve ("" , typeof(Transform), "localRotation.x", curve13);
		clipKBLStep2.SetCurve ("" , typeof(Transform), "localRotation.y", curve14);
		clipKBLStep2.SetCurve ("" , typeof(Transform), "localRotation.z", curve15);
		clipKBLStep2.SetCurve ("" , typeof(Transform), "localRotation.w", curve16);
		
		
		
		
		
		// The same seventeen times as pedal step 3, with RB poses in place of RP.
		ksRotX3 = new Keyframe[17];
		ksRotY3 = new Keyframe[17];
		ksRotZ3 = new Keyframe[17];
		ksRotW3 = new Keyframe[17];
		
		
		ksRotX3[0] = new Keyframe(kR_k1, RBD.x);
		ksRotY3[0] = new Keyframe(kR_k1, RBD.y);
		ksRotZ3[0] = new Keyframe(kR_k1, RBD.z);
		ksRotW3[0] = new Keyframe(kR_k1, RBD.w);
		
		ksRotX3[1] = new Keyframe(kR_k2, RBU.x);
		ksRotY3[1] = new Keyframe(kR_k2, RBU.y);
		ksRotZ3[1] = new Keyframe(kR_k2, RBU.z);
		ksRotW3[1] = new Keyframe(kR_k2, RBU.w);
		
		ksRotX3[2] = new Keyframe(kR_k3, RBD.x);
		ksRotY3[2] = new Keyframe(kR_k3, RBD.y);
		ksRotZ3[2] = new Keyframe(kR_k3, RBD.z);
		ksRotW3[2] = new Keyframe(kR_k3, RBD.w);
		
		ksRotX3[3] = new Keyframe(kR_k4, RBU.x);
		ksRotY3[3] = new Keyframe(kR_k4, RBU.y);
		ksRotZ3[3] = new Keyframe(kR_k4, RBU.z);
		ksRotW3[3] = new Keyframe(kR_k4, RBU.w);
		
		ksRotX3[4] = new Keyframe(kR_k5, RBD.x);
		ksRotY3[4] = new Keyframe(kR_k5, RBD.y);
		ksRotZ3[4] = new Keyframe(kR_k5, RBD.z);
		ksRotW3[4] = new Keyframe(kR_k5, RBD.w);
		
		ksRotX3[5] = new Keyframe(kR_k6, RBU.x);
		ksRotY3[5] = new Keyframe(kR_k6, RBU.y);
		ksRotZ3[5] = new Keyframe(kR_k6, RBU.z);
		ksRotW3[5] = new Keyframe(kR_k6, RBU.w);
		
		
		ksRotX3[6] = new Keyframe(kR_k7, RBU.x);
		ksRotY3[6] = new Keyframe(kR_k7, RBU.y);
		ksRotZ3[6] = new Keyframe(kR_k7, RBU.z);
		ksRotW3[6] = new Keyframe(kR_k7, RBU.w);
		
		ksRotX3[7] = new Keyframe(kR_k8, RBD.x);
		ksRotY3[7] = new Keyframe(kR_k8, RBD.y);
		ksRotZ3[7] = new Keyframe(kR_k8, RBD.z);
		ksRotW3[7] = new Keyframe(kR_k8, RBD.w);
		
		ksRotX3[8] = new Keyframe(kR_k9, RBU.x);
		ksRotY3[8] = new Keyframe(kR_k9, RBU.y);
		ksRotZ3[8] = new Keyframe(kR_k9, RBU.z);
		ksRotW3[8] = new Keyframe(kR_k9, RBU.w);
		
		
		ksRotX3[9] = new Keyframe(kR_k10, RBU.x);
		ksRotY3[9] = new Keyframe(kR_k10, RBU.y);
		ksRotZ3[9] = new Keyframe(kR_k10, RBU.z);
		ksRotW3[9] = new Keyframe(kR_k10, RBU.w);
		
		ksRotX3[10] = new Keyframe(kR_k11, RBD.x);
		ksRotY3[10] = new Keyframe(kR_k11, RBD.y);
		ksRotZ3[10] = new Keyframe(kR_k11, RBD.z);
		ksRotW3[10] = new Keyframe(kR_k11, RBD.w);
		
		ksRotX3[11] = new Keyframe(kR_k12, RBU.x);
		ksRotY3[11] = new Keyframe(kR_k12, RBU.y);
		ksRotZ3[11] = new Keyframe(kR_k12, RBU.z);
		ksRotW3[11] = new Keyframe(kR_k12, RBU.w);
		
		ksRotX3[12] = new Keyframe(kR_k13, RBU.x);
		ksRotY3[12] = new Keyframe(kR_k13, RBU.y);
		ksRotZ3[12] = new Keyframe(kR_k13, RBU.z);
		ksRotW3[12] = new Keyframe(kR_k13, RBU.w);
		
		ksRotX3[13] = new Keyframe(kR_k14, RBD.x);
		ksRotY3[13] = new Keyframe(kR_k14, RBD.y);
		ksRotZ3[13] = new Keyframe(kR_k14, RBD.z);
		ksRotW3[13] = new Keyframe(kR_k14, RBD.w);
		
		ksRotX3[14] = new Keyframe(kR_k15, RBU.x);
		ksRotY3[14] = new Keyframe(kR_k15, RBU.y);
		ksRotZ3[14] = new Keyframe(kR_k15, RBU.z);
		ksRotW3[14] = new Keyframe(kR_k15, RBU.w);
		
		ksRotX3[15] = new Keyframe(1.45f, RBU.x);
		ksRotY3[15] = new Keyframe(1.45f, RBU.y);
		ksRotZ3[15] = new Keyframe(1.45f, RBU.z);
		ksRotW3[15] = new Keyframe(1.45f, RBU.w);
		
		ksRotX3[16] = new Keyframe(1.5f, RBD.x);
		ksRotY3[16] = new Keyframe(1.5f, RBD.y);
		ksRotZ3[16] = new Keyframe(1.5f, RBD.z);
		ksRotW3[16] = new Keyframe(1.5f, RBD.w);
		
		
		
		curve13 = new AnimationCurve(ksRotX3);
		curve14 = new AnimationCurve(ksRotY3);
		curve15 = new AnimationCurve(ksRotZ3);
		curve16 = new AnimationCurve(ksRotW3);
		
		clipKBLStep3 = new AnimationClip ();
		clipKBLStep3.legacy = true; 
		clipKBLStep3.SetCurve ("" , typeof(Transform), "localRotation.x", curve13);
		clipKBLStep3.SetCurve ("" , typeof(Transform), "localRotation.y", curve14);
		clipKBLStep3.SetCurve ("" , typeof(Transform), "localRotation.z", curve15);
		clipKBLStep3.SetCurve ("" , typeof(Transform), "localRotation.w", curve16);
		
		// Each right beater clip sits under the same name as its matching right pedal clip, so the
		// two play the same step when selected by name.
		kbRAnim.AddClip (clipKBLStep1, "step1");	//animation
		kbRAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
		
		
		kbRAnim.AddClip (clipKBLStep2, "step2");	//animation
		kbRAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
		
		
		kbRAnim.AddClip (clipKBLStep3, "step3");	//animation
		kbRAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;
		
////////
		
		
		float kL_k2 = 0.09f;
		// The left pedal times come in up, down, up triples. Each down key sits 0.05 after its up
		// key and 0.07 before the next, e.g. 0.09, 0.14, 0.21. The strikes at k3 (0.14) and k6
		// (0.281) are main-track hits the right pedal skips; step 3 adds k9 (0.515) and k12
		// (0.656).
		float kL_k3 = 0.14f;
		float kL_k4 = 0.21f;
		
		float kL_k5 = 0.231f;
		float kL_k6 = 0.281f;
		float kL_k7 = 0.351f;
		
		float kL_k8 = 0.465f;
		float kL_k9 = 0.515f;
		float kL_k10 = 0.585f;
		
		float kL_k11 = 0.606f;
		float kL_k12 = 0.656f;
		float kL_k13 = 0.726f;

		
		// Left step 1 begins and ends on the up pose LPU, since the left pedal has no strike at 0.
		// It strikes only at 0.14 and 0.281.
		ksRotX4 = new Keyframe[8];
		ksRotY4 = new Keyframe[8];
		ksRotZ4 = new Keyframe[8];
		ksRotW4 = new Keyframe[8];
		
		
		ksRotX4[0] = new Keyframe(0, LPU.x);
		ksRotY4[0] = new Keyframe(0, LPU.y);
		ksRotZ4[0] = new Keyframe(0, LPU.z);
		ksRotW4[0] = new Keyframe(0, LPU.w);
		
		ksRotX4[1] = new Keyframe(kL_k2, LPU.x);
		ksRotY4[1] = new Keyframe(kL_k2, LPU.y);
		ksRotZ4[1] = new Keyframe(kL_k2, LPU.z);
		ksRotW4[1] = new Keyframe(kL_k2, LPU.w);
		
		
		ksRotX4[2] = new Keyframe(kL_k3, LPD.x);
		ksRotY4[2] = new Keyframe(kL_k3, LPD.y);
		ksRotZ4[2] = new Keyframe(kL_k3, LPD.z);
		ksRotW4[2] = new Keyframe(kL_k3, LPD.w);
		
		ksRotX4[3] = new Keyframe(kL_k4, LPU.x);
		ksRotY4[3] = new Keyframe(kL_k4, LPU.y);
		ksRotZ4[3] = new Keyframe(kL_k4, LPU.z);
		ksRotW4[3] = new Keyframe(kL_k4, LPU.w);
		
		ksRotX4[4] = new Keyframe(kL_k5, LPU.x);
		ksRotY4[4] = new Keyframe(kL_k5, LPU.y);
		ksRotZ4[4] = new Keyframe(kL_k5, LPU.z);
		ksRotW4[4] = new Keyframe(kL_k5, LPU.w);
		
		
		ksRotX4[5] = new Keyframe(kL_k6, LPD.x);
		ksRotY4[5] = new Keyframe(kL_k6, LPD.y);
		ksRotZ4[5] = new Keyframe(kL_k6, LPD.z);
		ksRotW4[5] = new Keyframe(kL_k6, LPD.w);
		
		ksRotX4[6] = new Keyframe(kL_k7, LPU.x);
		ksRotY4[6] = new Keyframe(kL_k7, LPU.y);
		ksRotZ4[6] = new Keyframe(kL_k7, LPU.z);
		ksRotW4[6] = new Keyframe(kL_k7, LPU.w);
		
		ksRotX4[7] = new Keyframe(1.5f, LPU.x);
		ksRotY4[7] = new Keyframe(1.5f, LPU.y);
		ksRotZ4[7] = new Keyframe(1.5f, LPU.z);
		ksRotW4[7] = new Keyframe(1.5f, LPU.w);
		
		AnimationCurve curve17 = new AnimationCurve(ksRotX4);
		AnimationCurve curve18 = new AnimationCurve(ksRotY4);
		AnimationCurve curve19 = new AnimationCurve(ksRotZ4);
		AnimationCurve curve20 = new AnimationCurve(ksRotW4);
		
		// This builds a new clip for the left pedal; the clip object held in the field before was
		// the one added to kpRAnim.
		clipKPLStep1 = new AnimationClip ();
		clipKPLStep1.legacy = true; 
		clipKPLStep1.SetCurve ("" , typeof(Transform), "localRotation.x", curve17);
		clipKPLStep1.SetCurve ("" , typeof(Transform), "localRotation.y", curve18);
		clipKPLStep1.SetCurve ("" , typeof(Transform), "localRotation.z", curve19);
		clipKPLStep1.SetCurve ("" , typeof(Transform), "localRotation.w", curve20);
		
		
		
		
////////
		
		ksRotX4 = new Keyframe[14];
		// Step 3 keeps the step 1 keys and adds two triples for the strikes at 0.515 and 0.656,
		// giving fourteen keys.
		ksRotY4 = new Keyframe[14];
		ksRotZ4 = new Keyframe[14];
		ksRotW4 = new Keyframe[14];
		
		
		ksRotX4[0] = new Keyframe(0, LPU.x);
		ksRotY4[0] = new Keyframe(0, LPU.y);
		ksRotZ4[0] = new Keyframe(0, LPU.z);
		ksRotW4[0] = new Keyframe(0, LPU.w);
		
		ksRotX4[1] = new Keyframe(kL_k2, LPU.x);
		ksRotY4[1] = new Keyframe(kL_k2, LPU.y);
		ksRotZ4[1] = new Keyframe(kL_k2, LPU.z);
		ksRotW4[1] = new Keyframe(kL_k2, LPU.w);
		
		
		ksRotX4[2] = new Keyframe(kL_k3, LPD.x);
		ksRotY4[2] = new Keyframe(kL_k3, LPD.y);
		ksRotZ4[2] = new Keyframe(kL_k3, LPD.z);
		ksRotW4[2] = new Keyframe(kL_k3, LPD.w);
		
		ksRotX4[3] = new Keyframe(kL_k4, LPU.x);
		ksRotY4[3] = new Keyframe(kL_k4, LPU.y);
		ksRotZ4[3] = new Keyframe(kL_k4, LPU.z);
		ksRotW4[3] = new Keyframe(kL_k4, LPU.w);
		
		ksRotX4[4] = new Keyframe(kL_k5, LPU.x);
		ksRotY4[4] = new Keyframe(kL_k5, LPU.y);
		ksRotZ4[4] = new Keyframe(kL_k5, LPU.z);
		ksRotW4[4] = new Keyframe(kL_k5, LPU.w);
		
		
		ksRotX4[5] = new Keyframe(kL_k6, LPD.x);
		ksRotY4[5] = new Keyframe(kL_k6, LPD.y);
		ksRotZ4[5] = new Keyframe(kL_k6, LPD.z);
		ksRotW4[5] = new Keyframe(kL_k6, LPD.w);
		
		ksRotX4[6] = new Keyframe(kL_k7, LPU.x);
		ksRotY4[6] = new Keyframe(kL_k7, LPU.y);
		ksRotZ4[6] = new Keyframe(kL_k7, LPU.z);
		ksRotW4[6] = new Keyframe(kL_k7, LPU.w);
		
		ksRotX4[7] = new Keyframe(kL_k8, LPU.x);
		ksRotY4[7] = new Keyframe(kL_k8, LPU.y);
		ksRotZ4[7] = new Keyframe(kL_k8, LPU.z);
		ksRotW4[7] = new Keyframe(kL_k8, LPU.w);
		
		ksRotX4[8] = new Keyframe(kL_k9, LPD.x);
		ksRotY4[8] = new Keyframe(kL_k9, LPD.y);
		ksRotZ4[8] = new Keyframe(kL_k9, LPD.z);
		ksRotW4[8] = new Keyframe(kL_k9, LPD.w);
		
		ksRotX4[9] = new Keyframe(kL_k10, LPU.x);
		ksRotY4[9] = new Keyframe(kL_k10, LPU.y);
		ksRotZ4[9] = new Keyframe(kL_k10, LPU.z);
		ksRotW4[9] = new Keyframe(kL_k10, LPU.w);
		
		ksRotX4[10] = new Keyframe(kL_k11, LPU.x);
		ksRotY4[10] = new Keyframe(kL_k11, LPU.y);
		ksRotZ4[10] = new Keyframe(kL_k11, LPU.z);
		ksRotW4[10] = new Keyframe(kL_k11, LPU.w);
		
		ksRotX4[11] = new Keyframe(kL_k12, LPD.x);
		ksRotY4[11] = new Keyframe(kL_k12, LPD.y);
		ksRotZ4[11] = new Keyframe(kL_k12, LPD.z);
		ksRotW4[11] = new Keyframe(kL_k12, LPD.w);
		
		ksRotX4[12] = new Keyframe(kL_k13, LPU.x);
		ksRotY4[12] = new Keyframe(kL_k13, LPU.y);
		ksRotZ4[12] = new Keyframe(kL_k13, LPU.z);
		ksRotW4[12] = new Keyframe(kL_k13, LPU.w);
		
		ksRotX4[13] = new Keyframe(1.5f, LPU.x);
		ksRotY4[13] = new Keyframe(1.5f, LPU.y);
		ksRotZ4[13] = new Keyframe(1.5f, LPU.z);
		ksRotW4[13] = new Keyframe(1.5f, LPU.w);
		
		curve17 = new AnimationCurve(ksRotX4);
		curve18 = new AnimationCurve(ksRotY4);
		curve19 = new AnimationCurve(ksRotZ4);
		curve20 = new AnimationCurve(ksRotW4);
		
		clipKPLStep3 = new AnimationClip ();
		clipKPLStep3.legacy = true; 
		clipKPLStep3.SetCurve ("" , typeof(Transform), "localRotation.x", curve17);
		clipKPLStep3.SetCurve ("" , typeof(Transform), "localRotation.y", curve18);
		clipKPLStep3.SetCurve ("" , typeof(Transform), "localRotation.z", curve19);
		clipKPLStep3.SetCurve ("" , typeof(Transform), "localRotation.w", curve20);
		
		kpLAnim.AddClip (clipKPLStep1, "step1");	//animation
		kpLAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
		
		
		// step2 shares the step 1 clip because the left-pedal times in both the step-one and
		// step-two buffers are just 0.14 and 0.281.
		kpLAnim.AddClip (clipKPLStep1, "step2");	//animation
		kpLAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
		
		
		kpLAnim.AddClip (clipKPLStep3, "step3");	//animation
		kpLAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;
		
		
		
		// The left beater keys reuse the left pedal times with LB poses, so beater and pedal move
		// together.
		ksRotX5 = new Keyframe[8];
		ksRotY5 = new Keyframe[8];
		ksRotZ5 = new Keyframe[8];
		ksRotW5 = new Keyframe[8];
		
		
		ksRotX5[0] = new Keyframe(0, LBU.x);
		ksRotY5[0] = new Keyframe(0, LBU.y);
		ksRotZ5[0] = new Keyframe(0, LBU.z);
		ksRotW5[0] = new Keyframe(0, LBU.w);
		
		ksRotX5[1] = new Keyframe(kL_k2, LBU.x);
		ksRotY5[1] = new Keyframe(kL_k2, LBU.y);
		ksRotZ5[1] = new Keyframe(kL_k2, LBU.z);
		ksRotW5[1] = new Keyframe(kL_k2, LBU.w);
		
		
		ksRotX5[2] = new Keyframe(kL_k3, LBD.x);
		ksRotY5[2] = new Keyframe(kL_k3, LBD.y);
		ksRotZ5[2] = new Keyframe(kL_k3, LBD.z);
		ksRotW5[2] = new Keyframe(kL_k3, LBD.w);
		
		ksRotX5[3] = new Keyframe(kL_k4, LBU.x);
		ksRotY5[3] = new Keyframe(kL_k4, LBU.y);
		ksRotZ5[3] = new Keyframe(kL_k4, LBU.z);
		ksRotW5[3] = new Keyframe(kL_k4, LBU.w);
		
		ksRotX5[4] = new Keyframe(kL_k5, LBU.x);
		ksRotY5[4] = new Keyframe(kL_k5, LBU.y);
		ksRotZ5[4] = new Keyframe(kL_k5, LBU.z);
		ksRotW5[4] = new Keyframe(kL_k5, LBU.w);
		
		
		ksRotX5[5] = new Keyframe(kL_k6, LBD.x);
		ksRotY5[5] = new Keyframe(kL_k6, LBD.y);
		ksRotZ5[5] = new Keyframe(kL_k6, LBD.z);
		ksRotW5[5] = new Keyframe(kL_k6, LBD.w);
		
		ksRotX5[6] = new Keyframe(kL_k7, LBU.x);
		ksRotY5[6] = new Keyframe(kL_k7, LBU.y);
		ksRotZ5[6] = new Keyframe(kL_k7, LBU.z);
		ksRotW5[6] = new Keyframe(kL_k7, LBU.w);
		
		ksRotX5[7] = new Keyframe(1.5f, LBU.x);
		ksRotY5[7] = new Keyframe(1.5f, LBU.y);
		ksRotZ5[7] = new Keyframe(1.5f, LBU.z);
		ksRotW5[7] = new Keyframe(1.5f, LBU.w);
		
		AnimationCurve curve21 = new AnimationCurve(ksRotX5);
		AnimationCurve curve22 = new AnimationCurve(ksRotY5);
		AnimationCurve curve23 = new AnimationCurve(ksRotZ5);
		AnimationCurve curve24 = new AnimationCurve(ksRotW5);
		
		clipKBLStep1 = new AnimationClip ();
		clipKBLStep1.legacy = true; 
		clipKBLStep1.SetCurve ("" , typeof(Transform), "localRotation.x", curve21);
		clipKBLStep1.SetCurve ("" , typeof(Transform), "localRotation.y", curve22);
		clipKBLStep1.SetCurve ("" , typeof(Transform), "localRotation.z", curve23);
		clipKBLStep1.SetCurve ("" , typeof(Transform), "localRotation.w", curve24);
		
		
		// Fourteen keys, with the same times as left pedal step 3.
		ksRotX5 = new Keyframe[14];
		ksRotY5 = new Keyframe[14];
		ksRotZ5 = new Keyframe[14];
		ksRotW5 = new Keyframe[14];
		
		
		ksRotX5[0] = new Keyframe(0, LBU.x);
		ksRotY5[0] = new Keyframe(0, LBU.y);
		ksRotZ5[0] = new Keyframe(0, LBU.z);
		ksRotW5[0] = new Keyframe(0, LBU.w);
		
		ksRotX5[1] = new Keyframe(kL_k2, LBU.x);
		ksRotY5[1] = new Keyframe(kL_k2, LBU.y);
		ksRotZ5[1] = new Keyframe(kL_k2, LBU.z);
		ksRotW5[1] = new Keyframe(kL_k2, LBU.w);
		
		
		ksRotX5[2] = new Keyframe(kL_k3, LBD.x);
		ksRotY5[2] = new Keyframe(kL_k3, LBD.y);
		ksRotZ5[2] = new Keyframe(kL_k3, LBD.z);
		ksRotW5[2] = new Keyframe(kL_k3, LBD.w);
		
		ksRotX5[3] = new Keyframe(kL_k4, LBU.x);
		ksRotY5[3] = new Keyframe(kL_k4, LBU.y);
		ksRotZ5[3] = new Keyframe(kL_k4, LBU.z);
		ksRotW5[3] = new Keyframe(kL_k4, LBU.w);
		
		ksRotX5[4] = new Keyframe(kL_k5, LBU.x);
		ksRotY5[4] = new Keyframe(kL_k5, LBU.y);
		ksRotZ5[4] = new Keyframe(kL_k5, LBU.z);
		ksRotW5[4] = new Keyframe(kL_k5, LBU.w);
		
		
		ksRotX5[5] = new Keyframe(kL_k6, LBD.x);
		ksRotY5[5] = new Keyframe(kL_k6, LBD.y);
		ksRotZ5[5] = new Keyframe(kL_k6, LBD.z);
		ksRotW5[5] = new Keyframe(kL_k6, LBD.w);
		
		ksRotX5[6] = new Keyframe(kL_k7, LBU.x);
		ksRotY5[6] = new Keyframe(kL_k7, LBU.y);
		ksRotZ5[6] = new Keyframe(kL_k7, LBU.z);
		ksRotW5[6] = new Keyframe(kL_k7, LBU.w);
		
		ksRotX5[7] = new Keyframe(kL_k8, LBU.x);
		ksRotY5[7] = new Keyframe(kL_k8, LBU.y);
		ksRotZ5[7] = new Keyframe(kL_k8, LBU.z);
		ksRotW5[7] = new Keyframe(kL_k8, LBU.w);
		
		ksRotX5[8] = new Keyframe(kL_k9, LBD.x);
		ksRotY5[8] = new Keyframe(kL_k9, LBD.y);
		ksRotZ5[8] = new Keyframe(kL_k9, LBD.z);
		ksRotW5[8] = new Keyframe(kL_k9, LBD.w);
		
		ksRotX5[9] = new Keyframe(kL_k10, LBU.x);
		ksRotY5[9] = new Keyframe(kL_k10, LBU.y);
		ksRotZ5[9] = new Keyframe(kL_k10, LBU.z);
		ksRotW5[9] = new Keyframe(kL_k10, LBU.w);
		
		ksRotX5[10] = new Keyframe(kL_k11, LBU.x);
		ksRotY5[10] = new Keyframe(kL_k11, LBU.y);
		ksRotZ5[10] = new Keyframe(kL_k11, LBU.z);
		ksRotW5[10] = new Keyframe(kL_k11, LBU.w);
		
		ksRotX5[11] = new Keyframe(kL_k12, LBD.x);
		ksRotY5[11] = new Keyframe(kL_k12, LBD.y);
		ksRotZ5[11] = new Keyframe(kL_k12, LBD.z);
		ksRotW5[11] = new Keyframe(kL_k12, LBD.w);
		
		ksRotX5[12] = new Keyframe(kL_k13, LBU.x);
		ksRotY5[12] = new Keyframe(kL_k13, LBU.y);
		ksRotZ5[12] = new Keyframe(kL_k13, LBU.z);
		ksRotW5[12] = new Keyframe(kL_k13, LBU.w);
		
		ksRotX5[13] = new Keyframe(1.5f, LBU.x);
		ksRotY5[13] = new Keyframe(1.5f, LBU.y);
		ksRotZ5[13] = new Keyframe(1.5f, LBU.z);
		ksRotW5[13] = new Keyframe(1.5f, LBU.w);
		
		curve21 = new AnimationCurve(ksRotX5);
		curve22 = new AnimationCurve(ksRotY5);
		curve23 = new AnimationCurve(ksRotZ5);
		curve24 = new AnimationCurve(ksRotW5);
		
		clipKBLStep3 = new AnimationClip ();
		clipKBLStep3.legacy = true; 
		clipKBLStep3.SetCurve ("" , typeof(Transform), "localRotation.x", curve21);
		clipKBLStep3.SetCurve ("" , typeof(Transform), "localRotation.y", curve22);
		clipKBLStep3.SetCurve ("" , typeof(Transform), "localRotation.z", curve23);
		clipKBLStep3.SetCurve ("" , typeof(Transform), "localRotation.w", curve24);
		
		kbLAnim.AddClip (clipKBLStep1, "step1");	//animation
		kbLAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
		
		
		// As with the left pedal, step1 and step2 share one clip and only step3 differs.
		kbLAnim.AddClip (clipKBLStep1, "step2");	//animation
		kbLAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
		
		
		kbLAnim.AddClip (clipKBLStep3, "step3");	//animation
		kbLAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;
		
////////
		
	}

	//	----------------------------------
	//  STEP FOUR CALLS
	//	----------------------------------


	void Full() {

		// PCMAll is a shared SSref field. It is reassigned before each group, so each group's
		// composite calls run with a different step buffer current, and a call moved across an
		// assignment would run with the wrong one. Times are on the 1.5 F timeline. The second
		// value is 1 on accented main hits, 0.6 on the hits between them, and 0.7 on every B call.
		SSref.PCMAll = SSref.PCMBufferStepOneF;
		// Step one main track: 0, 0.093, 0.14, 0.187 and 0.281. These match the step 1 kick flash
		// in Start; the right pedal strikes on 0, 0.093 and 0.187 and the left pedal on 0.14 and
		// 0.281.
		SSref.CompositeSampleOntoTrack ( 0 , 1f );
		SSref.CompositeSampleOntoTrack ( 0.093f , 0.6f );
		SSref.CompositeSampleOntoTrack ( 0.14f , 1f );
		SSref.CompositeSampleOntoTrack ( 0.187f , 0.6f );
		SSref.CompositeSampleOntoTrack ( 0.281f , 1f );
		// The A and B tracks have their own methods. The snare flash and left stick follow the A
		// time, 0.375; the hihat flash and right stick follow the B times, 0 and 0.375.
		SSref.CompositeSampleOntoTrackA ( 0.375f , 1f );
		SSref.CompositeSampleOntoTrackB ( 0 , 0.7f );
		SSref.CompositeSampleOntoTrackB ( 0.375f , 0.7f );

		// Step two drops the main hit at 0, adds one at 0.375 with value 0.6, and moves the A hit
		// to 0.
		SSref.PCMAll = SSref.PCMBufferStepTwoF;
		SSref.CompositeSampleOntoTrack ( 0.093f , 0.6f );
		SSref.CompositeSampleOntoTrack ( 0.14f , 1f );
		SSref.CompositeSampleOntoTrack ( 0.187f , 0.6f );
		SSref.CompositeSampleOntoTrack ( 0.281f , 1f );
		SSref.CompositeSampleOntoTrack ( 0.375f , 0.6f );
		SSref.CompositeSampleOntoTrackA ( 0 , 1f );
		SSref.CompositeSampleOntoTrackB ( 0 , 0.7f );
		SSref.CompositeSampleOntoTrackB ( 0.375f , 0.7f );

		// Step three keeps step one and adds main hits at 0.468, 0.515, 0.562, 0.656 and 0.75,
		// plus a third B hit at 0.75.
		SSref.PCMAll = SSref.PCMBufferStepThreeF;
		SSref.CompositeSampleOntoTrack ( 0 , 1f );
		SSref.CompositeSampleOntoTrack ( 0.093f , 0.6f );
		SSref.CompositeSampleOntoTrack ( 0.14f , 1f );
		SSref.CompositeSampleOntoTrack ( 0.187f , 0.6f );
		SSref.CompositeSampleOntoTrack ( 0.281f , 1f );
		SSref.CompositeSampleOntoTrack ( 0.468f , 0.6f );
		SSref.CompositeSampleOntoTrack ( 0.515f , 1f );
		SSref.CompositeSampleOntoTrack ( 0.562f , 1f );
		SSref.CompositeSampleOntoTrack ( 0.656f , 1f );
		SSref.CompositeSampleOntoTrack ( 0.750f , 1f );
		SSref.CompositeSampleOntoTrackA ( 0.375f , 1f );
		SSref.CompositeSampleOntoTrackB ( 0 , 0.7f );
		SSref.CompositeSampleOntoTrackB ( 0.375f , 0.7f );
		SSref.CompositeSampleOntoTrackB ( 0.750f , 0.7f );
	}








	//----------------------
	//THIRD BUFFERS
	//----------------------




	void Third() 
	{

		// Same pattern as Full on the 2.0 T timeline, through the Track2 methods, with every time
		// scaled by 2.0/1.5. For example 0.093 becomes 0.125, 0.375 becomes 0.5 and 0.75 becomes
		// 1.0; 0.14 times 4/3 is about 0.1867, written as 0.187.
		SSref.PCMAll = SSref.PCMBufferStepOneT;
		SSref.CompositeSampleOntoTrack2 ( 0 , 1f );
		SSref.CompositeSampleOntoTrack2 ( 0.125f , 0.6f );
		SSref.CompositeSampleOntoTrack2 ( 0.187f , 1f );
		SSref.CompositeSampleOntoTrack2 ( 0.25f , 0.6f );
		SSref.CompositeSampleOntoTrack2 ( 0.375f , 1f );
		SSref.CompositeSampleOntoTrack2A ( 0.5f , 1f );
		SSref.CompositeSampleOntoTrack2B ( 0 , 0.7f );
		SSref.CompositeSampleOntoTrack2B ( 0.5f , 0.7f );

		SSref.PCMAll = SSref.PCMBufferStepTwoT;
		SSref.CompositeSampleOntoTrack2 ( 0.125f , 0.6f );
		SSref.CompositeSampleOntoTrack2 ( 0.187f , 1f );
		SSref.CompositeSampleOntoTrack2 ( 0.25f , 0.6f );
		SSref.CompositeSampleOntoTrack2 ( 0.375f , 1f );
		SSref.CompositeSampleOntoTrack2 ( 0.5f , 1f );
		SSref.CompositeSampleOntoTrack2A ( 0 , 1f );
		SSref.CompositeSampleOntoTrack2B ( 0 , 0.7f );
		SSref.CompositeSampleOntoTrack2B ( 0.5f , 0.7f );

		SSref.PCMAll = SSref.PCMBufferStepThreeT;
		SSref.CompositeSampleOntoTrack2 ( 0 , 1f );
		SSref.CompositeSampleOntoTrack2 ( 0.125f , 0.6f );
		SSref.CompositeSampleOntoTrack2 ( 0.187f , 1f );
		SSref.CompositeSampleOntoTrack2 ( 0.25f , 0.6f );
		SSref.CompositeSampleOntoTrack2 ( 0.375f , 1f );
		// The step-three extras are Full's 0.468, 0.515, 0.562, 0.656 and 0.75 scaled by 4/3, with
		// the last at 1.0, inside the 2.0 track.
		SSref.CompositeSampleOntoTrack2 ( 0.625f , 0.6f );
		SSref.CompositeSampleOntoTrack2 ( 0.687f , 1f );
		SSref.CompositeSampleOntoTrack2 ( 0.750f , 1f );
		SSref.CompositeSampleOntoTrack2 ( 0.875f , 1f );
		SSref.CompositeSampleOntoTrack2 ( 1f , 1f );
		SSref.CompositeSampleOntoTrack2A ( 0.5f , 1f );
		SSref.CompositeSampleOntoTrack2B ( 0 , 0.7f );
		SSref.CompositeSampleOntoTrack2B ( 0.5f , 0.7f );
		SSref.CompositeSampleOntoTrack2B ( 1f , 0.7f );
	}












	//----------------------
	//							HALF BUFFERS
	//----------------------







	void Half() 
	{

		// Half uses the 3.0 H timeline and the Track3 methods, doubling each Full time: 0.093
		// becomes 0.187, 0.14 becomes 0.281 and 0.375 becomes 0.75.
		SSref.PCMAll = SSref.PCMBufferStepOneH;
		SSref.CompositeSampleOntoTrack3 ( 0 , 1f );
		SSref.CompositeSampleOntoTrack3 ( 0.187f , 0.6f );
		SSref.CompositeSampleOntoTrack3 ( 0.281f , 1f );
		SSref.CompositeSampleOntoTrack3 ( 0.375f , 0.6f );
		SSref.CompositeSampleOntoTrack3 ( 0.562f , 1f );
		SSref.CompositeSampleOntoTrack3A ( 0.75f , 1f );
		SSref.CompositeSampleOntoTrack3B ( 0 , 0.7f );
		SSref.CompositeSampleOntoTrack3B ( 0.750f , 0.7f );

		SSref.PCMAll = SSref.PCMBufferStepTwoH;
		SSref.CompositeSampleOntoTrack3 ( 0.187f , 0.6f );
		SSref.CompositeSampleOntoTrack3 ( 0.281f , 1f );
		SSref.CompositeSampleOntoTrack3 ( 0.375f , 0.6f );
		SSref.CompositeSampleOntoTrack3 ( 0.562f , 1f );
		SSref.CompositeSampleOntoTrack3 ( 0.750f , 1f );
		SSref.CompositeSampleOntoTrack3A ( 0 , 1f );
		SSref.CompositeSampleOntoTrack3B ( 0 , 0.7f );
		SSref.CompositeSampleOntoTrack3B ( 0.750f , 0.7f );

		SSref.PCMAll = SSref.PCMBufferStepThreeH;
		SSref.CompositeSampleOntoTrack3 ( 0 , 1f );
		SSref.CompositeSampleOntoTrack3 ( 0.187f , 0.6f );
		SSref.CompositeSampleOntoTrack3 ( 0.281f , 1f );
		SSref.CompositeSampleOntoTrack3 ( 0.375f , 0.6f );
		SSref.CompositeSampleOntoTrack3 ( 0.562f , 1f );
		// The doubled step-three extras run up to 1.5, where the B track also gets its third hit,
		// halfway through the 3.0 track.
		SSref.CompositeSampleOntoTrack3 ( 0.937f , 0.6f );
		SSref.CompositeSampleOntoTrack3 ( 1.031f , 1f );
		SSref.CompositeSampleOntoTrack3 ( 1.125f , 1f );
		SSref.CompositeSampleOntoTrack3 ( 1.312f , 1f );
		SSref.CompositeSampleOntoTrack3 ( 1.5f , 1f );
		SSref.CompositeSampleOntoTrack3A ( 0.75f , 1f );
		SSref.CompositeSampleOntoTrack3B ( 0 , 0.7f );
		SSref.CompositeSampleOntoTrack3B ( 0.75f , 0.7f );
		SSref.CompositeSampleOntoTrack3B ( 1.5f , 0.7f );


		// Invoke defers this call to a later frame. Third, which Start calls after Half, has
		// therefore filled the T buffers by the time Assign runs; a direct call here would run
		// before Third.
		Invoke ("Assign", 0.05f);
	}


	/// <summary>
	/// Passes 1 to SSref.Assign, the same value Awake gives TrackDurAssign; in this class it is
	/// reached only through the Invoke in Half.
	/// </summary>
	void Assign() {
		SSref.Assign (1);
	}









}
