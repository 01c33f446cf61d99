/*
 * Sets up one drum groove in three variants (states step1, step2 and step3) at three lengths, both
 * as mixed audio and as looping animation. Awake writes the lengths 1.5, 2.0 and 3.0 s into SSref
 * and AnimationControl, switches on the kick, snare, hihat, stick and pedal animators, runs the
 * inherited Set() and copies the resting poses into the stick scripts and ManagerN. Start first
 * has Full, Half and Third composite hits into SSref's PCM buffers. It then builds legacy
 * AnimationClips on a 1.5 s timeline whose pulses and strokes land on Full's hit times, and
 * registers them on each Animation component. Half and Third reuse Full's hit times scaled by 2
 * and by 4/3. Half schedules Assign, which hands off to SSref.Assign(1) once all compositing is
 * done.
 */
using UnityEngine;

/// <summary>
/// The pose fields (srul, srdl, RPU, LBD and the rest), keyframe arrays, clip fields, Animation
/// references and SSref are not declared here; this class fills them in for this one groove.
/// </summary>
public class UtopiaSteps : BaseFillsNew
{

	/// <summary>
	/// Loop lengths in seconds, passed to AnimationControl in Awake. They equal the three track
	/// durations below: 1.5, 1.5 × 4/3 = 2.0 and 1.5 × 2 = 3.0.
	/// </summary>
	private float fullWait = 1.5f;
	private float thirdWait = 2.0f;
	private float halfWait = 3.0f;

	private float z = 0.04f;
	/// <summary>
	/// Peak localScale for the snare and hihat pulses built in Start; the kick pulses use 0.04
	/// written inline.
	/// </summary>
	private float x = 0.05f;

	/// <summary>
	/// Sample-track lengths per tempo. Awake copies each one into all four slots of its SSref group
	/// (F, T, H). Full composites into the F buffers, Third into the T buffers and Half into the H
	/// buffers.
	/// </summary>
	private float trackDuration = 1.5f;
	private float trackDuration2 = 2.0f;
	private float trackDuration3 = 3.0f;


	/// <summary>
	/// Runs before this object's Start, so SSref's durations and the static animator flags are set
	/// before Start composites audio and builds clips.
	/// </summary>
	void Awake () {
		
		// All four slots of a group get the same length; for example, stDur1F through stDur4F all
		// become 1.5.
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
		
		// Runs only after all twelve durations are written, so it reads the final values.
		SSref.TrackDurAssign(1);

		// Static switches on the other animation scripts. Each one is set true because this groove
		// drives kick, snare, hihat, both sticks and both kick pedals.
		KickAnim.isKick = true;
		SnareAnim.isSnare = true;
		HihatAnim.isHihat = true;

		RightStickAnimationScript.isRstickUsed = true;
		LeftStickAnimationScript.isLstickUsed = true;

		KickThreeDAnimL.isKickL = true;
		KickThreeDAnimR.isKickR = true;
		
		// The three wait values match the track durations above, one per tempo.
		AnimationControl.stepMax = 4;
		AnimationControl.fullWaitS = fullWait;
		AnimationControl.thirdWaitS = thirdWait;
		AnimationControl.halfWaitS = halfWait;

		// Set() must come first: spl, srul, hpr, hrur and the four kick poses are read only after
		// it returns.
		Set();

		// The left stick starts at srul, the raised pose that its clip in Start also begins and
		// ends on. The right stick starts at hrur.
		LeftStickAnimationScript.LSstartingPos = spl;
		LeftStickAnimationScript.LSstartingRot = srul;
		RightStickAnimationScript.RSstartingPos = hpr;
		RightStickAnimationScript.RSstartingRot = hrur;

		// Starting rotations for both pedals and beaters. LPU and LBU are also the first and last
		// keys of the left-foot step3 clips, so that foot rests in the pose ManagerN receives
		// here.
		ManagerN.kpLStartRot = LPU;
		ManagerN.kbLStartRot = LBU;
		ManagerN.kpRStartRot = RPU;
		ManagerN.kbRStartRot = RBU;

		// Caches the Animation components that Start fills with clips. Each target object must
		// carry an Animation component, or GetComponent returns null and the later AddClip calls
		// fail.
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
	/// Audio comes first: Full, Half and Third composite every hit before any clip is built. Half's
	/// delayed Assign fires only after Start has returned.
	/// </summary>
	void Start () {

		Full();
		Half();
		Third();

		kAnim.gameObject.GetComponent<Animation>();

		// One kick curve per step, all on a 1.5 s timeline. Each hit is a 0.02 s rise to 1, a 0.02
		// s hold and a 0.02 s fall. For the hit at 0.375, the value is 0 at 0.355, 1 from 0.375 to
		// 0.395, and 0 again at 0.415.
		AnimationCurve curveStepKickGUITexture1 = new AnimationCurve();
		AnimationCurve curveStepKickGUITexture2 = new AnimationCurve();
		AnimationCurve curveStepKickGUITexture3 = new AnimationCurve();

		AnimationCurve curveStepKickMesh1 = new AnimationCurve();
		AnimationCurve curveStepKickMesh2 = new AnimationCurve();
		AnimationCurve curveStepKickMesh3 = new AnimationCurve();

		// Step one hits at 0, 0.375, 0.75 and 0.937, the same times Full composites onto the plain
		// track for PCMBufferStepOneF. The hit at 0 starts at full value with no rise, so when the
		// loop wraps, the 0 at 1.5 jumps straight to it.
		curveStepKickGUITexture1.AddKey(0f, 1f);
		curveStepKickGUITexture1.AddKey(0.02f, 1f);
		curveStepKickGUITexture1.AddKey(0.04f, 0f);
		curveStepKickGUITexture1.AddKey(0.355f, 0f);
		curveStepKickGUITexture1.AddKey(0.375f, 1f);
		curveStepKickGUITexture1.AddKey(0.395f, 1f);
		curveStepKickGUITexture1.AddKey(0.415f, 0f);
		curveStepKickGUITexture1.AddKey(0.73f, 0f);
		curveStepKickGUITexture1.AddKey(0.75f, 1f);
		curveStepKickGUITexture1.AddKey(0.77f, 1f);
		curveStepKickGUITexture1.AddKey(0.79f, 0f);
		curveStepKickGUITexture1.AddKey(0.917f, 0f);
		curveStepKickGUITexture1.AddKey(0.937f, 1f);
		curveStepKickGUITexture1.AddKey(0.957f, 1f);
		curveStepKickGUITexture1.AddKey(0.977f, 0f);
		curveStepKickGUITexture1.AddKey(1.50f, 0f);
		
		// Step two adds a fifth pulse at 1.218, matching the extra 1.218 sample in Full's second
		// group.
		curveStepKickGUITexture2.AddKey(0f, 1f);
		curveStepKickGUITexture2.AddKey(0.02f, 1f);
		curveStepKickGUITexture2.AddKey(0.04f, 0f);
		curveStepKickGUITexture2.AddKey(0.355f, 0f);
		curveStepKickGUITexture2.AddKey(0.375f, 1f);
		curveStepKickGUITexture2.AddKey(0.395f, 1f);
		curveStepKickGUITexture2.AddKey(0.415f, 0f);
		curveStepKickGUITexture2.AddKey(0.73f, 0f);
		curveStepKickGUITexture2.AddKey(0.75f, 1f);
		curveStepKickGUITexture2.AddKey(0.77f, 1f);
		curveStepKickGUITexture2.AddKey(0.79f, 0f);
		curveStepKickGUITexture2.AddKey(0.917f, 0f);
		curveStepKickGUITexture2.AddKey(0.937f, 1f);
		curveStepKickGUITexture2.AddKey(0.957f, 1f);
		curveStepKickGUITexture2.AddKey(0.977f, 0f);
		curveStepKickGUITexture2.AddKey(1.198f, 0f);
		curveStepKickGUITexture2.AddKey(1.218f, 1f);
		curveStepKickGUITexture2.AddKey(1.238f, 1f);
		curveStepKickGUITexture2.AddKey(1.258f, 0f);
		curveStepKickGUITexture2.AddKey(1.50f, 0f);
		
		// Step three also pulses at 0.843. Full composites that hit with 0.6 instead of 1.0, but
		// its pulse here still reaches the full value 1.
		curveStepKickGUITexture3.AddKey(0f, 1f);
		curveStepKickGUITexture3.AddKey(0.02f, 1f);
		curveStepKickGUITexture3.AddKey(0.04f, 0f);
		curveStepKickGUITexture3.AddKey(0.355f, 0f);
		curveStepKickGUITexture3.AddKey(0.375f, 1f);
		curveStepKickGUITexture3.AddKey(0.395f, 1f);
		curveStepKickGUITexture3.AddKey(0.415f, 0f);
		curveStepKickGUITexture3.AddKey(0.73f, 0f);
		curveStepKickGUITexture3.AddKey(0.75f, 1f);
		curveStepKickGUITexture3.AddKey(0.77f, 1f);
		curveStepKickGUITexture3.AddKey(0.79f, 0f);
		curveStepKickGUITexture3.AddKey(0.823f, 0f);
		curveStepKickGUITexture3.AddKey(0.843f, 1f);
		curveStepKickGUITexture3.AddKey(0.863f, 1f);
		curveStepKickGUITexture3.AddKey(0.883f, 0f);
		curveStepKickGUITexture3.AddKey(0.917f, 0f);
		curveStepKickGUITexture3.AddKey(0.937f, 1f);
		curveStepKickGUITexture3.AddKey(0.957f, 1f);
		curveStepKickGUITexture3.AddKey(0.977f, 0f);
		curveStepKickGUITexture3.AddKey(1.198f, 0f);
		curveStepKickGUITexture3.AddKey(1.218f, 1f);
		curveStepKickGUITexture3.AddKey(1.238f, 1f);
		curveStepKickGUITexture3.AddKey(1.258f, 0f);
		curveStepKickGUITexture3.AddKey(1.50f, 0f);

		// The mesh curves copy the alpha curves key for key, with 0.04 as the peak instead of 1.
		// They drive localScale.x and .y, so between hits x and y sit at 0 and a hit swells the
		// object in both while z is left alone.
		curveStepKickMesh1.AddKey(0f, 0.04f);
		curveStepKickMesh1.AddKey(0.02f, 0.04f);
		curveStepKickMesh1.AddKey(0.04f, 0f);
		curveStepKickMesh1.AddKey(0.355f, 0f);
		curveStepKickMesh1.AddKey(0.375f, 0.04f);
		curveStepKickMesh1.AddKey(0.395f, 0.04f);
		curveStepKickMesh1.AddKey(0.415f, 0f);
		curveStepKickMesh1.AddKey(0.73f, 0f);
		curveStepKickMesh1.AddKey(0.75f, 0.04f);
		curveStepKickMesh1.AddKey(0.77f, 0.04f);
		curveStepKickMesh1.AddKey(0.79f, 0f);
		curveStepKickMesh1.AddKey(0.917f, 0f);
		curveStepKickMesh1.AddKey(0.937f, 0.04f);
		curveStepKickMesh1.AddKey(0.957f, 0.04f);
		curveStepKickMesh1.AddKey(0.977f, 0f);		
		curveStepKickMesh1.AddKey(1.50f, 0f);
		
		curveStepKickMesh2.AddKey(0f, 0.04f);
		curveStepKickMesh2.AddKey(0.02f, 0.04f);
		curveStepKickMesh2.AddKey(0.04f, 0f);
		curveStepKickMesh2.AddKey(0.355f, 0f);
		curveStepKickMesh2.AddKey(0.375f, 0.04f);
		curveStepKickMesh2.AddKey(0.395f, 0.04f);
		curveStepKickMesh2.AddKey(0.415f, 0f);
		curveStepKickMesh2.AddKey(0.73f, 0f);
		curveStepKickMesh2.AddKey(0.75f, 0.04f);
		curveStepKickMesh2.AddKey(0.77f, 0.04f);
		curveStepKickMesh2.AddKey(0.79f, 0f);
		curveStepKickMesh2.AddKey(0.917f, 0f);
		curveStepKickMesh2.AddKey(0.937f, 0.04f);
		curveStepKickMesh2.AddKey(0.957f, 0.04f);
		curveStepKickMesh2.AddKey(0.977f, 0f);
		curveStepKickMesh2.AddKey(1.198f, 0f);
		curveStepKickMesh2.AddKey(1.218f, 0.04f);
		curveStepKickMesh2.AddKey(1.238f, 0.04f);
		curveStepKickMesh2.AddKey(1.258f, 0f);
		curveStepKickMesh2.AddKey(1.50f, 0f);

		curveStepKickMesh3.AddKey(0f, 0.04f);
		curveStepKickMesh3.AddKey(0.02f, 0.04f);
		curveStepKickMesh3.AddKey(0.04f, 0f);
		curveStepKickMesh3.AddKey(0.355f, 0f);
		curveStepKickMesh3.AddKey(0.375f, 0.04f);
		curveStepKickMesh3.AddKey(0.395f, 0.04f);
		curveStepKickMesh3.AddKey(0.415f, 0f);
		curveStepKickMesh3.AddKey(0.73f, 0f);
		curveStepKickMesh3.AddKey(0.75f, 0.04f);
		curveStepKickMesh3.AddKey(0.77f, 0.04f);
		curveStepKickMesh3.AddKey(0.79f, 0f);
		curveStepKickMesh3.AddKey(0.823f, 0f);
		curveStepKickMesh3.AddKey(0.843f, 0.04f);
		curveStepKickMesh3.AddKey(0.863f, 0.04f);
		curveStepKickMesh3.AddKey(0.883f, 0f);
		curveStepKickMesh3.AddKey(0.917f, 0f);
		curveStepKickMesh3.AddKey(0.937f, 0.04f);
		curveStepKickMesh3.AddKey(0.957f, 0.04f);
		curveStepKickMesh3.AddKey(0.977f, 0f);
		curveStepKickMesh3.AddKey(1.198f, 0f);
		curveStepKickMesh3.AddKey(1.218f, 0.04f);
		curveStepKickMesh3.AddKey(1.238f, 0.04f);
		curveStepKickMesh3.AddKey(1.258f, 0f);
		curveStepKickMesh3.AddKey(1.50f, 0f);
		
		// legacy must be true. SetCurve at runtime works only on legacy clips, and the Animation
		// component plays only legacy clips.
		clipStep1 = new AnimationClip();
		clipStep1.legacy = true;
		// The empty path binds the curve to the object that holds the Animation. That object needs
		// a GUITexture for the m_Color.a curve to take effect.
		clipStep1.SetCurve("", typeof(GUITexture),"m_Color.a", curveStepKickGUITexture1);
		clipStep1.SetCurve("", typeof(Transform),"localScale.x", curveStepKickMesh1);
		clipStep1.SetCurve("", typeof(Transform),"localScale.y", curveStepKickMesh1);

		clipStep2 = new AnimationClip();
		clipStep2.legacy = true;
		clipStep2.SetCurve("", typeof(GUITexture),"m_Color.a", curveStepKickGUITexture2);
		clipStep2.SetCurve("", typeof(Transform),"localScale.x", curveStepKickMesh2);
		clipStep2.SetCurve("", typeof(Transform),"localScale.y", curveStepKickMesh2);

		clipStep3 = new AnimationClip();
		clipStep3.legacy = true;
		clipStep3.SetCurve("", typeof(GUITexture),"m_Color.a", curveStepKickGUITexture3);
		clipStep3.SetCurve("", typeof(Transform),"localScale.x", curveStepKickMesh3);
		clipStep3.SetCurve("", typeof(Transform),"localScale.y", curveStepKickMesh3);

		kAnim.AddClip(clipStep1, "step1");
		// Loop, as the step audio loops: the step keeps playing on every pass.
		kAnim.gameObject.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
		
		// Unlike the snare and hihat, the kick gets a separate clip per step, because only its
		// pattern changes between steps.
		kAnim.AddClip(clipStep2, "step2");
		kAnim.gameObject.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;

		kAnim.AddClip(clipStep3, "step3");
		kAnim.gameObject.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;

		sAnim.gameObject.GetComponent<Animation>();
		
		// One snare pattern serves all three steps. Pulses peak at 0.093, 0.281, 0.562 and 1.125,
		// Full's TrackA times. Each rises over 0.02 s, holds 0.05 s and falls over 0.05 s; for
		// example, 0 at 0.073, 1 from 0.093 to 0.143, and 0 again at 0.193.
		AnimationCurve curveStepSnareGUITexture1 = new AnimationCurve();

		AnimationCurve curveStep1SnareMesh1 = new AnimationCurve();

		curveStepSnareGUITexture1.AddKey(0f, 0f);
		curveStepSnareGUITexture1.AddKey(0.073f, 0f);
		curveStepSnareGUITexture1.AddKey(0.093f, 1f);
		curveStepSnareGUITexture1.AddKey(0.143f, 1f);
		curveStepSnareGUITexture1.AddKey(0.193f, 0f);
		curveStepSnareGUITexture1.AddKey(0.261f, 0f);
		curveStepSnareGUITexture1.AddKey(0.281f, 1f);
		curveStepSnareGUITexture1.AddKey(0.331f, 1f);
		curveStepSnareGUITexture1.AddKey(0.381f, 0f);
		curveStepSnareGUITexture1.AddKey(0.542f, 0f);
		curveStepSnareGUITexture1.AddKey(0.562f, 1f);
		curveStepSnareGUITexture1.AddKey(0.612f, 1f);
		curveStepSnareGUITexture1.AddKey(0.662f, 0f);
		curveStepSnareGUITexture1.AddKey(1.105f, 0f);
		curveStepSnareGUITexture1.AddKey(1.125f, 1f);
		curveStepSnareGUITexture1.AddKey(1.175f, 1f);
		curveStepSnareGUITexture1.AddKey(1.225f, 0f);
		curveStepSnareGUITexture1.AddKey(1.50f, 0f);

		// Same times as the alpha curve, with x (0.05) as the peak scale.
		curveStep1SnareMesh1.AddKey(0f, 0f);
		curveStep1SnareMesh1.AddKey(0.073f, 0f);
		curveStep1SnareMesh1.AddKey(0.093f, x);
		curveStep1SnareMesh1.AddKey(0.143f, x);
		curveStep1SnareMesh1.AddKey(0.193f, 0f);
		curveStep1SnareMesh1.AddKey(0.261f, 0f);
		curveStep1SnareMesh1.AddKey(0.281f, x);
		curveStep1SnareMesh1.AddKey(0.331f, x);
		curveStep1SnareMesh1.AddKey(0.381f, 0f);
		curveStep1SnareMesh1.AddKey(0.542f, 0f);
		curveStep1SnareMesh1.AddKey(0.562f, x);
		curveStep1SnareMesh1.AddKey(0.612f, x);
		curveStep1SnareMesh1.AddKey(0.662f, 0f);
		curveStep1SnareMesh1.AddKey(1.105f, 0f);
		curveStep1SnareMesh1.AddKey(1.125f, x);
		curveStep1SnareMesh1.AddKey(1.175f, x);
		curveStep1SnareMesh1.AddKey(1.225f, 0f);
		curveStep1SnareMesh1.AddKey(1.50f, 0f);
		
		clip1Step1 = new AnimationClip();
		clip1Step1.legacy = true;
		clip1Step1.SetCurve("", typeof(GUITexture),"m_Color.a", curveStepSnareGUITexture1);
		clip1Step1.SetCurve("", typeof(Transform),"localScale.x", curveStep1SnareMesh1);
		clip1Step1.SetCurve("", typeof(Transform),"localScale.y", curveStep1SnareMesh1);
		
		// The same clip is added under all three step names, so this Animation has states step1 to
		// step3 like the kick. wrapMode belongs to each AnimationState rather than the clip, so
		// each name is set to Loop separately.
		sAnim.AddClip(clip1Step1, "step1");
		sAnim.gameObject.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;

		sAnim.AddClip(clip1Step1, "step2");
		sAnim.gameObject.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
		
		sAnim.AddClip(clip1Step1, "step3");
		sAnim.gameObject.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;

		hAnim.gameObject.GetComponent<Animation>();

		// Hihat pulses peak at 0, 0.375, 0.75 and 1.125, Full's TrackB times. Each holds 0.05 s
		// and falls over 0.05 s. The first starts at full value like the kick.
		AnimationCurve curveStepHihatGUITexture1 = new AnimationCurve();

		AnimationCurve curveStep1HihatMesh1 = new AnimationCurve();

		curveStepHihatGUITexture1.AddKey(0f, 1f);
		curveStepHihatGUITexture1.AddKey(0.05f, 1f);
		curveStepHihatGUITexture1.AddKey(0.1f, 0f);
		curveStepHihatGUITexture1.AddKey(0.355f, 0f);
		curveStepHihatGUITexture1.AddKey(0.375f, 1f);
		curveStepHihatGUITexture1.AddKey(0.425f, 1f);
		curveStepHihatGUITexture1.AddKey(0.475f, 0f);
		curveStepHihatGUITexture1.AddKey(0.73f, 0f);
		curveStepHihatGUITexture1.AddKey(0.75f, 1f);
		curveStepHihatGUITexture1.AddKey(0.8f, 1f);
		curveStepHihatGUITexture1.AddKey(0.85f, 0f);
		curveStepHihatGUITexture1.AddKey(1.105f, 0f);
		curveStepHihatGUITexture1.AddKey(1.125f, 1f);
		curveStepHihatGUITexture1.AddKey(1.175f, 1f);
		curveStepHihatGUITexture1.AddKey(1.225f, 0f);
		curveStepHihatGUITexture1.AddKey(1.50f, 0f);

		// Same times as the hihat alpha curve, with x (0.05) as the peak scale.
		curveStep1HihatMesh1.AddKey(0f, x);
		curveStep1HihatMesh1.AddKey(0.05f, x);
		curveStep1HihatMesh1.AddKey(0.1f, 0f);
		curveStep1HihatMesh1.AddKey(0.355f, 0f);
		curveStep1HihatMesh1.AddKey(0.375f, x);
		curveStep1HihatMesh1.AddKey(0.425f, x);
		curveStep1HihatMesh1.AddKey(0.475f, 0f);
		curveStep1HihatMesh1.AddKey(0.73f, 0f);
		curveStep1HihatMesh1.AddKey(0.75f, x);
		curveStep1HihatMesh1.AddKey(0.8f, x);
		curveStep1HihatMesh1.AddKey(0.85f, 0f);
		curveStep1HihatMesh1.AddKey(1.105f, 0f);
		curveStep1HihatMesh1.AddKey(1.125f, x);
		curveStep1HihatMesh1.AddKey(1.175f, x);
		curveStep1HihatMesh1.AddKey(1.225f, 0f);
		curveStep1HihatMesh1.AddKey(1.50f, 0f);

		clip2Step1 = new AnimationClip();
		clip2Step1.legacy = true;
		clip2Step1.SetCurve("", typeof(GUITexture),"m_Color.a", curveStepHihatGUITexture1);
		clip2Step1.SetCurve("", typeof(Transform),"localScale.x", curveStep1HihatMesh1);
		clip2Step1.SetCurve("", typeof(Transform),"localScale.y", curveStep1HihatMesh1);
		
		hAnim.AddClip(clip2Step1, "step1");
		hAnim.gameObject.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;

		hAnim.AddClip(clip2Step1, "step2");
		hAnim.gameObject.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
		
		hAnim.AddClip(clip2Step1, "step3");
		hAnim.gameObject.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;

		lsAnim.gameObject.GetComponent<Animation>();
		
		// Each left-stick pose is a quaternion split into four component curves, and all four
		// arrays must share the same 13 times. Moving a time in one array but not the others would
		// blend components of different poses into a rotation that is none of them.
		ksRotX = new Keyframe[13];
		ksRotY = new Keyframe[13];
		ksRotZ = new Keyframe[13];
		ksRotW = new Keyframe[13];
		
		//LEFT
		
		ksRotX[0] = new Keyframe(0,srul.x);
		ksRotY[0] = new Keyframe(0,srul.y);
		ksRotZ[0] = new Keyframe(0,srul.z);
		ksRotW[0] = new Keyframe(0,srul.w);
		
		// srdl is reached at 0.093, 0.281, 0.562 and 1.125, the snare pulse peaks, so the stroke
		// lands as the snare lights. srul is the raised pose between close strokes.
		ksRotX[1] = new Keyframe(0.093f,srdl.x);
		ksRotY[1] = new Keyframe(0.093f,srdl.y);
		ksRotZ[1] = new Keyframe(0.093f,srdl.z);
		ksRotW[1] = new Keyframe(0.093f,srdl.w);
		
		ksRotX[2] = new Keyframe(0.181f,srul.x);
		ksRotY[2] = new Keyframe(0.181f,srul.y);
		ksRotZ[2] = new Keyframe(0.181f,srul.z);
		ksRotW[2] = new Keyframe(0.181f,srul.w);
		
		ksRotX[3] = new Keyframe(0.281f,srdl.x);
		ksRotY[3] = new Keyframe(0.281f,srdl.y);
		ksRotZ[3] = new Keyframe(0.281f,srdl.z);
		ksRotW[3] = new Keyframe(0.281f,srdl.w);
		
		ksRotX[4] = new Keyframe(0.462f,srul.x);
		ksRotY[4] = new Keyframe(0.462f,srul.y);
		ksRotZ[4] = new Keyframe(0.462f,srul.z);
		ksRotW[4] = new Keyframe(0.462f,srul.w);

		ksRotX[5] = new Keyframe(0.562f,srdl.x);
		ksRotY[5] = new Keyframe(0.562f,srdl.y);
		ksRotZ[5] = new Keyframe(0.562f,srdl.z);
		ksRotW[5] = new Keyframe(0.562f,srdl.w);
		
		// From 0.712 to 0.825, and again from 1.275 to 1.4, the stick holds srl. It then lifts to
		// srul over 0.2 s and drops to srdl 0.1 s later; for example, srl at 0.825, srul at 1.025,
		// srdl at 1.125.
		ksRotX[6] = new Keyframe(0.712f,srl.x);
		ksRotY[6] = new Keyframe(0.712f,srl.y);
		ksRotZ[6] = new Keyframe(0.712f,srl.z);
		ksRotW[6] = new Keyframe(0.712f,srl.w);
		
		ksRotX[7] = new Keyframe(0.825f,srl.x);
		ksRotY[7] = new Keyframe(0.825f,srl.y);
		ksRotZ[7] = new Keyframe(0.825f,srl.z);
		ksRotW[7] = new Keyframe(0.825f,srl.w);
		
		ksRotX[8] = new Keyframe(1.025f,srul.x);
		ksRotY[8] = new Keyframe(1.025f,srul.y);
		ksRotZ[8] = new Keyframe(1.025f,srul.z);
		ksRotW[8] = new Keyframe(1.025f,srul.w);

		ksRotX[9] = new Keyframe(1.125f,srdl.x);
		ksRotY[9] = new Keyframe(1.125f,srdl.y);
		ksRotZ[9] = new Keyframe(1.125f,srdl.z);
		ksRotW[9] = new Keyframe(1.125f,srdl.w);
		
		ksRotX[10] = new Keyframe(1.275f,srl.x);
		ksRotY[10] = new Keyframe(1.275f,srl.y);
		ksRotZ[10] = new Keyframe(1.275f,srl.z);
		ksRotW[10] = new Keyframe(1.275f,srl.w);
		
		ksRotX[11] = new Keyframe(1.4f,srl.x);
		ksRotY[11] = new Keyframe(1.4f,srl.y);
		ksRotZ[11] = new Keyframe(1.4f,srl.z);
		ksRotW[11] = new Keyframe(1.4f,srl.w);
		
		// Ends on srul at 1.5, the same pose as key 0, so the looping clip wraps without a jump.
		ksRotX[12] = new Keyframe(1.5f,srul.x);
		ksRotY[12] = new Keyframe(1.5f,srul.y);
		ksRotZ[12] = new Keyframe(1.5f,srul.z);
		ksRotW[12] = new Keyframe(1.5f,srul.w);

		AnimationCurve RotCurveX1 = new AnimationCurve(ksRotX);
		AnimationCurve RotCurveY1 = new AnimationCurve(ksRotY);
		AnimationCurve RotCurveZ1 = new AnimationCurve(ksRotZ);
		AnimationCurve RotCurveW1 = new AnimationCurve(ksRotW);

		clip4Step1 = new AnimationClip();
		clip4Step1.legacy = true;
		clip4Step1.SetCurve("", typeof(Transform), "localRotation.x", RotCurveX1);
		clip4Step1.SetCurve("", typeof(Transform), "localRotation.y", RotCurveY1);
		clip4Step1.SetCurve("", typeof(Transform), "localRotation.z", RotCurveZ1);
		clip4Step1.SetCurve("", typeof(Transform), "localRotation.w", RotCurveW1);
		lsAnim.AddClip(clip4Step1, "step1");
		lsAnim["step1"].wrapMode = WrapMode.Loop;
		
		lsAnim.AddClip(clip4Step1, "step2");
		lsAnim["step2"].wrapMode = WrapMode.Loop;
		
		lsAnim.AddClip(clip4Step1, "step3");
		lsAnim["step3"].wrapMode = WrapMode.Loop;

		rsAnim.gameObject.GetComponent<Animation>();
		
		// Right stick, 17 keys. hrdr is hit at 0, 0.375, 0.75, 1.125 and 1.5, the hihat peaks.
		// After each stroke the stick reaches hrr in 0.15 s, holds it 0.025 s, rises to hrur 0.1 s
		// before the next stroke and comes down in 0.1 s; for example, 0.15 hrr, 0.175 hrr, 0.275
		// hrur, 0.375 hrdr.
		ksRotX1 = new Keyframe[17];
		ksRotY1 = new Keyframe[17];
		ksRotZ1 = new Keyframe[17];
		ksRotW1 = new Keyframe[17];
		
		ksRotX1[0] = new Keyframe(0,hrdr.x);
		ksRotY1[0] = new Keyframe(0,hrdr.y);
		ksRotZ1[0] = new Keyframe(0,hrdr.z);
		ksRotW1[0] = new Keyframe(0,hrdr.w);
		
		ksRotX1[1] = new Keyframe(0.15f,hrr.x);
		ksRotY1[1] = new Keyframe(0.15f,hrr.y);
		ksRotZ1[1] = new Keyframe(0.15f,hrr.z);
		ksRotW1[1] = new Keyframe(0.15f,hrr.w);

		ksRotX1[2] = new Keyframe(0.175f,hrr.x);
		ksRotY1[2] = new Keyframe(0.175f,hrr.y);
		ksRotZ1[2] = new Keyframe(0.175f,hrr.z);
		ksRotW1[2] = new Keyframe(0.175f,hrr.w);
		
		ksRotX1[3] = new Keyframe(0.275f,hrur.x);
		ksRotY1[3] = new Keyframe(0.275f,hrur.y);
		ksRotZ1[3] = new Keyframe(0.275f,hrur.z);
		ksRotW1[3] = new Keyframe(0.275f,hrur.w);
		
		ksRotX1[4] = new Keyframe(0.375f,hrdr.x);
		ksRotY1[4] = new Keyframe(0.375f,hrdr.y);
		ksRotZ1[4] = new Keyframe(0.375f,hrdr.z);
		ksRotW1[4] = new Keyframe(0.375f,hrdr.w);
		
		ksRotX1[5] = new Keyframe(0.525f,hrr.x);
		ksRotY1[5] = new Keyframe(0.525f,hrr.y);
		ksRotZ1[5] = new Keyframe(0.525f,hrr.z);
		ksRotW1[5] = new Keyframe(0.525f,hrr.w);
		
		ksRotX1[6] = new Keyframe(0.55f,hrr.x);
		ksRotY1[6] = new Keyframe(0.55f,hrr.y);
		ksRotZ1[6] = new Keyframe(0.55f,hrr.z);
		ksRotW1[6] = new Keyframe(0.55f,hrr.w);
		
		ksRotX1[7] = new Keyframe(0.65f,hrur.x);
		ksRotY1[7] = new Keyframe(0.65f,hrur.y);
		ksRotZ1[7] = new Keyframe(0.65f,hrur.z);
		ksRotW1[7] = new Keyframe(0.65f,hrur.w);
		
		ksRotX1[8] = new Keyframe(0.75f,hrdr.x);
		ksRotY1[8] = new Keyframe(0.75f,hrdr.y);
		ksRotZ1[8] = new Keyframe(0.75f,hrdr.z);
		ksRotW1[8] = new Keyframe(0.75f,hrdr.w);
		
		ksRotX1[9] = new Keyframe(0.9f,hrr.x);
		ksRotY1[9] = new Keyframe(0.9f,hrr.y);
		ksRotZ1[9] = new Keyframe(0.9f,hrr.z);
		ksRotW1[9] = new Keyframe(0.9f,hrr.w);
		
		ksRotX1[10] = new Keyframe(0.925f,hrr.x);
		ksRotY1[10] = new Keyframe(0.925f,hrr.y);
		ksRotZ1[10] = new Keyframe(0.925f,hrr.z);
		ksRotW1[10] = new Keyframe(0.925f,hrr.w);
		
		ksRotX1[11] = new Keyframe(1.025f,hrur.x);
		ksRotY1[11] = new Keyframe(1.025f,hrur.y);
		ksRotZ1[11] = new Keyframe(1.025f,hrur.z);
		ksRotW1[11] = new Keyframe(1.025f,hrur.w);
		
		ksRotX1[12] = new Keyframe(1.125f,hrdr.x);
		ksRotY1[12] = new Keyframe(1.125f,hrdr.y);
		ksRotZ1[12] = new Keyframe(1.125f,hrdr.z);
		ksRotW1[12] = new Keyframe(1.125f,hrdr.w);
		
		ksRotX1[13] = new Keyframe(1.275f,hrr.x);
		ksRotY1[13] = new Keyframe(1.275f,hrr.y);
		ksRotZ1[13] = new Keyframe(1.275f,hrr.z);
		ksRotW1[13] = new Keyframe(1.275f,hrr.w);
		
		ksRotX1[14] = new Keyframe(1.3f,hrr.x);
		ksRotY1[14] = new Keyframe(1.3f,hrr.y);
		ksRotZ1[14] = new Keyframe(1.3f,hrr.z);
		ksRotW1[14] = new Keyframe(1.3f,hrr.w);

		ksRotX1[15] = new Keyframe(1.4f,hrur.x);
		ksRotY1[15] = new Keyframe(1.4f,hrur.y);
		ksRotZ1[15] = new Keyframe(1.4f,hrur.z);
		ksRotW1[15] = new Keyframe(1.4f,hrur.w);

		// Key 16 repeats key 0's pose at 1.5 so the loop closes.
		ksRotX1[16] = new Keyframe(1.5f,hrdr.x);
		ksRotY1[16] = new Keyframe(1.5f,hrdr.y);
		ksRotZ1[16] = new Keyframe(1.5f,hrdr.z);
		ksRotW1[16] = new Keyframe(1.5f,hrdr.w);
		
		AnimationCurve curveRotX1 = new AnimationCurve(ksRotX1);
		AnimationCurve curveRotY1 = new AnimationCurve(ksRotY1);
		AnimationCurve curveRotZ1 = new AnimationCurve(ksRotZ1);
		AnimationCurve curveRotW1 = new AnimationCurve(ksRotW1);

		clip3Step1 = new AnimationClip();
		clip3Step1.legacy = true;
		
		clip3Step1.SetCurve("", typeof(Transform),"localRotation.x", curveRotX1);
		clip3Step1.SetCurve("", typeof(Transform),"localRotation.y", curveRotY1);
		clip3Step1.SetCurve("", typeof(Transform),"localRotation.z", curveRotZ1);
		clip3Step1.SetCurve("", typeof(Transform),"localRotation.w", curveRotW1);

		rsAnim.AddClip(clip3Step1, "step1");
		rsAnim.gameObject.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
		
		rsAnim.AddClip(clip3Step1, "step2");
		rsAnim.gameObject.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;

		rsAnim.AddClip(clip3Step1, "step3");
		rsAnim.gameObject.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;

		// Hit grid shared by the right pedal and beater. They are down at 0, 0.375, 0.75, 0.937,
		// 1.218 and 1.5. Each down pose is left 0.07 s later (0.375 → 0.445) and re-entered from
		// 0.05 s before the next hit (0.325 → 0.375). The left foot later reassigns t1, t1_t and
		// t1_t_2, so every right-foot key must be built before that.
		float t1 = 0.0f;	float t1_t = 0.07f;	float t1_t_2 = 0.325f;	float t1_t_3 = 0.375f;
		float t1_t_4 = 0.445f; float t1_t_5 = 0.7f;	float t1_t_6 = 0.75f; float t1_t_7 = 0.82f;
		float t1_t_8 = 0.887f; float t1_t_9 = 0.937f;float t1_t_10 = 1.007f; float t1_t_11 = 1.168f;
		float t1_t_12 = 1.218f; float t1_t_13 = 1.288f; float t1_t_14 = 1.45f; float t1_t_15 = 1.5f;

		
		// Step-one pedal, 13 keys without the 1.218 stroke. From 1.007 the pedal holds RPU until
		// 1.45, then drops to RPD at 1.5, the loop point, which matches key 0.
		ksRotX2 = new Keyframe[13];
		ksRotY2 = new Keyframe[13];
		ksRotZ2 = new Keyframe[13];
		ksRotW2 = new Keyframe[13];
		
		ksRotX2[0] = new Keyframe(t1,RPD.x);
		ksRotY2[0] = new Keyframe(t1,RPD.y);
		ksRotZ2[0] = new Keyframe(t1,RPD.z);
		ksRotW2[0] = new Keyframe(t1,RPD.w);
		
		ksRotX2[1] = new Keyframe(t1_t,RPU.x);
		ksRotY2[1] = new Keyframe(t1_t,RPU.y);
		ksRotZ2[1] = new Keyframe(t1_t,RPU.z);
		ksRotW2[1] = new Keyframe(t1_t,RPU.w);
		
		ksRotX2[2] = new Keyframe(t1_t_2,RPU.x);
		ksRotY2[2] = new Keyframe(t1_t_2,RPU.y);
		ksRotZ2[2] = new Keyframe(t1_t_2,RPU.z);
		ksRotW2[2] = new Keyframe(t1_t_2,RPU.w);
		
		ksRotX2[3] = new Keyframe(t1_t_3,RPD.x);
		ksRotY2[3] = new Keyframe(t1_t_3,RPD.y);
		ksRotZ2[3] = new Keyframe(t1_t_3,RPD.z);
		ksRotW2[3] = new Keyframe(t1_t_3,RPD.w);
		
		ksRotX2[4] = new Keyframe(t1_t_4,RPU.x);
		ksRotY2[4] = new Keyframe(t1_t_4,RPU.y);
		ksRotZ2[4] = new Keyframe(t1_t_4,RPU.z);
		ksRotW2[4] = new Keyframe(t1_t_4,RPU.w);
		
		ksRotX2[5] = new Keyframe(t1_t_5,RPU.x);
		ksRotY2[5] = new Keyframe(t1_t_5,RPU.y);
		ksRotZ2[5] = new Keyframe(t1_t_5,RPU.z);
		ksRotW2[5] = new Keyframe(t1_t_5,RPU.w);
		
		ksRotX2[6] = new Keyframe(t1_t_6,RPD.x);
		ksRotY2[6] = new Keyframe(t1_t_6,RPD.y);
		ksRotZ2[6] = new Keyframe(t1_t_6,RPD.z);
		ksRotW2[6] = new Keyframe(t1_t_6,RPD.w);
		
		ksRotX2[7] = new Keyframe(t1_t_7,RPU.x);
		ksRotY2[7] = new Keyframe(t1_t_7,RPU.y);
		ksRotZ2[7] = new Keyframe(t1_t_7,RPU.z);
		ksRotW2[7] = new Keyframe(t1_t_7,RPU.w);
		
		ksRotX2[8] = new Keyframe(t1_t_8,RPU.x);
		ksRotY2[8] = new Keyframe(t1_t_8,RPU.y);
		ksRotZ2[8] = new Keyframe(t1_t_8,RPU.z);
		ksRotW2[8] = new Keyframe(t1_t_8,RPU.w);
		
		ksRotX2[9] = new Keyframe(t1_t_9,RPD.x);
		ksRotY2[9] = new Keyframe(t1_t_9,RPD.y);
		ksRotZ2[9] = new Keyframe(t1_t_9,RPD.z);
		ksRotW2[9] = new Keyframe(t1_t_9,RPD.w);
		
		ksRotX2[10] = new Keyframe(t1_t_10,RPU.x);
		ksRotY2[10] = new Keyframe(t1_t_10,RPU.y);
		ksRotZ2[10] = new Keyframe(t1_t_10,RPU.z);
		ksRotW2[10] = new Keyframe(t1_t_10,RPU.w);
		
		ksRotX2[11] = new Keyframe(1.45f,RPU.x);
		ksRotY2[11] = new Keyframe(1.45f,RPU.y);
		ksRotZ2[11] = new Keyframe(1.45f,RPU.z);
		ksRotW2[11] = new Keyframe(1.45f,RPU.w);
		
		ksRotX2[12] = new Keyframe(1.5f,RPD.x);
		ksRotY2[12] = new Keyframe(1.5f,RPD.y);
		ksRotZ2[12] = new Keyframe(1.5f,RPD.z);
		ksRotW2[12] = new Keyframe(1.5f,RPD.w);
		
		AnimationCurve RotKickCurveX = new AnimationCurve(ksRotX2);
		AnimationCurve RotKickCurveY = new AnimationCurve(ksRotY2);
		AnimationCurve RotKickCurveZ = new AnimationCurve(ksRotZ2);
		AnimationCurve RotKickCurveW = new AnimationCurve(ksRotW2);
		
		clipKPRStep1 = new AnimationClip();
		clipKPRStep1.legacy = true;
		
		clipKPRStep1.SetCurve("", typeof(Transform),"localRotation.x", RotKickCurveX);
		clipKPRStep1.SetCurve("", typeof(Transform),"localRotation.y", RotKickCurveY);
		clipKPRStep1.SetCurve("", typeof(Transform),"localRotation.z", RotKickCurveZ);
		clipKPRStep1.SetCurve("", typeof(Transform),"localRotation.w", RotKickCurveW);

		
		// A new 16-key array replaces the field instead of editing the 13-key one, so the step-one
		// curves built above keep their keys. This version adds the 1.218 stroke: up until 1.168,
		// down at 1.218, up again at 1.288.
		ksRotX2 = new Keyframe[16];
		ksRotY2 = new Keyframe[16];
		ksRotZ2 = new Keyframe[16];
		ksRotW2 = new Keyframe[16];
		
		ksRotX2[0] = new Keyframe(t1,RPD.x);
		ksRotY2[0] = new Keyframe(t1,RPD.y);
		ksRotZ2[0] = new Keyframe(t1,RPD.z);
		ksRotW2[0] = new Keyframe(t1,RPD.w);
		
		ksRotX2[1] = new Keyframe(t1_t,RPU.x);
		ksRotY2[1] = new Keyframe(t1_t,RPU.y);
		ksRotZ2[1] = new Keyframe(t1_t,RPU.z);
		ksRotW2[1] = new Keyframe(t1_t,RPU.w);
		
		ksRotX2[2] = new Keyframe(t1_t_2,RPU.x);
		ksRotY2[2] = new Keyframe(t1_t_2,RPU.y);
		ksRotZ2[2] = new Keyframe(t1_t_2,RPU.z);
		ksRotW2[2] = new Keyframe(t1_t_2,RPU.w);
		
		ksRotX2[3] = new Keyframe(t1_t_3,RPD.x);
		ksRotY2[3] = new Keyframe(t1_t_3,RPD.y);
		ksRotZ2[3] = new Keyframe(t1_t_3,RPD.z);
		ksRotW2[3] = new Keyframe(t1_t_3,RPD.w);
		
		ksRotX2[4] = new Keyframe(t1_t_4,RPU.x);
		ksRotY2[4] = new Keyframe(t1_t_4,RPU.y);
		ksRotZ2[4] = new Keyframe(t1_t_4,RPU.z);
		ksRotW2[4] = new Keyframe(t1_t_4,RPU.w);
		
		ksRotX2[5] = new Keyframe(t1_t_5,RPU.x);
		ksRotY2[5] = new Keyframe(t1_t_5,RPU.y);
		ksRotZ2[5] = new Keyframe(t1_t_5,RPU.z);
		ksRotW2[5] = new Keyframe(t1_t_5,RPU.w);
		
		ksRotX2[6] = new Keyframe(t1_t_6,RPD.x);
		ksRotY2[6] = new Keyframe(t1_t_6,RPD.y);
		ksRotZ2[6] = new Keyframe(t1_t_6,RPD.z);
		ksRotW2[6] = new Keyframe(t1_t_6,RPD.w);
		
		ksRotX2[7] = new Keyframe(t1_t_7,RPU.x);
		ksRotY2[7] = new Keyframe(t1_t_7,RPU.y);
		ksRotZ2[7] = new Keyframe(t1_t_7,RPU.z);
		ksRotW2[7] = new Keyframe(t1_t_7,RPU.w);
		
		ksRotX2[8] = new Keyframe(t1_t_8,RPU.x);
		ksRotY2[8] = new Keyframe(t1_t_8,RPU.y);
		ksRotZ2[8] = new Keyframe(t1_t_8,RPU.z);
		ksRotW2[8] = new Keyframe(t1_t_8,RPU.w);
		
		ksRotX2[9] = new Keyframe(t1_t_9,RPD.x);
		ksRotY2[9] = new Keyframe(t1_t_9,RPD.y);
		ksRotZ2[9] = new Keyframe(t1_t_9,RPD.z);
		ksRotW2[9] = new Keyframe(t1_t_9,RPD.w);
		
		ksRotX2[10] = new Keyframe(t1_t_10,RPU.x);
		ksRotY2[10] = new Keyframe(t1_t_10,RPU.y);
		ksRotZ2[10] = new Keyframe(t1_t_10,RPU.z);
		ksRotW2[10] = new Keyframe(t1_t_10,RPU.w);
		
		ksRotX2[11] = new Keyframe(t1_t_11,RPU.x);
		ksRotY2[11] = new Keyframe(t1_t_11,RPU.y);
		ksRotZ2[11] = new Keyframe(t1_t_11,RPU.z);
		ksRotW2[11] = new Keyframe(t1_t_11,RPU.w);
		
		ksRotX2[12] = new Keyframe(t1_t_12,RPD.x);
		ksRotY2[12] = new Keyframe(t1_t_12,RPD.y);
		ksRotZ2[12] = new Keyframe(t1_t_12,RPD.z);
		ksRotW2[12] = new Keyframe(t1_t_12,RPD.w);
		
		ksRotX2[13] = new Keyframe(t1_t_13,RPU.x);
		ksRotY2[13] = new Keyframe(t1_t_13,RPU.y);
		ksRotZ2[13] = new Keyframe(t1_t_13,RPU.z);
		ksRotW2[13] = new Keyframe(t1_t_13,RPU.w);
		
		ksRotX2[14] = new Keyframe(t1_t_14,RPU.x);
		ksRotY2[14] = new Keyframe(t1_t_14,RPU.y);
		ksRotZ2[14] = new Keyframe(t1_t_14,RPU.z);
		ksRotW2[14] = new Keyframe(t1_t_14,RPU.w);
		
		ksRotX2[15] = new Keyframe(t1_t_15,RPD.x);
		ksRotY2[15] = new Keyframe(t1_t_15,RPD.y);
		ksRotZ2[15] = new Keyframe(t1_t_15,RPD.z);
		ksRotW2[15] = new Keyframe(t1_t_15,RPD.w);
		
		RotKickCurveX = new AnimationCurve(ksRotX2);
		RotKickCurveY = new AnimationCurve(ksRotY2);
		RotKickCurveZ = new AnimationCurve(ksRotZ2);
		RotKickCurveW = new AnimationCurve(ksRotW2);
		
		clipKPRStep2 = new AnimationClip();
		clipKPRStep2.legacy = true;
		
		clipKPRStep2.SetCurve("", typeof(Transform),"localRotation.x", RotKickCurveX);
		clipKPRStep2.SetCurve("", typeof(Transform),"localRotation.y", RotKickCurveY);
		clipKPRStep2.SetCurve("", typeof(Transform),"localRotation.z", RotKickCurveZ);
		clipKPRStep2.SetCurve("", typeof(Transform),"localRotation.w", RotKickCurveW);
		
		// step3 reuses the step-two clip. The right foot therefore skips the 0.843 hit, which the
		// left-foot step3 clips below play instead.
		kpRAnim.AddClip(clipKPRStep1, "step1");
		kpRAnim.gameObject.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
		
		kpRAnim.AddClip(clipKPRStep2, "step2");
		kpRAnim.gameObject.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
		
		kpRAnim.AddClip(clipKPRStep2, "step3");
		kpRAnim.gameObject.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;

		
		// The beater clips repeat the pedal timing exactly, with RBD and RBU in place of RPD and
		// RPU, so pedal and beater move together. A timing change to one grid needs the same
		// change in the other.
		ksRotX3 = new Keyframe[13];
		ksRotY3 = new Keyframe[13];
		ksRotZ3 = new Keyframe[13];
		ksRotW3 = new Keyframe[13];
		
		ksRotX3[0] = new Keyframe(t1,RBD.x);
		ksRotY3[0] = new Keyframe(t1,RBD.y);
		ksRotZ3[0] = new Keyframe(t1,RBD.z);
		ksRotW3[0] = new Keyframe(t1,RBD.w);
		
		ksRotX3[1] = new Keyframe(t1_t,RBU.x);
		ksRotY3[1] = new Keyframe(t1_t,RBU.y);
		ksRotZ3[1] = new Keyframe(t1_t,RBU.z);
		ksRotW3[1] = new Keyframe(t1_t,RBU.w);
		
		ksRotX3[2] = new Keyframe(t1_t_2,RBU.x);
		ksRotY3[2] = new Keyframe(t1_t_2,RBU.y);
		ksRotZ3[2] = new Keyframe(t1_t_2,RBU.z);
		ksRotW3[2] = new Keyframe(t1_t_2,RBU.w);
		
		ksRotX3[3] = new Keyframe(t1_t_3,RBD.x);
		ksRotY3[3] = new Keyframe(t1_t_3,RBD.y);
		ksRotZ3[3] = new Keyframe(t1_t_3,RBD.z);
		ksRotW3[3] = new Keyframe(t1_t_3,RBD.w);
		
		ksRotX3[4] = new Keyframe(t1_t_4,RBU.x);
		ksRotY3[4] = new Keyframe(t1_t_4,RBU.y);
		ksRotZ3[4] = new Keyframe(t1_t_4,RBU.z);
		ksRotW3[4] = new Keyframe(t1_t_4,RBU.w);
		
		ksRotX3[5] = new Keyframe(t1_t_5,RBU.x);
		ksRotY3[5] = new Keyframe(t1_t_5,RBU.y);
		ksRotZ3[5] = new Keyframe(t1_t_5,RBU.z);
		ksRotW3[5] = new Keyframe(t1_t_5,RBU.w);
		
		ksRotX3[6] = new Keyframe(t1_t_6,RBD.x);
		ksRotY3[6] = new Keyframe(t1_t_6,RBD.y);
		ksRotZ3[6] = new Keyframe(t1_t_6,RBD.z);
		ksRotW3[6] = new Keyframe(t1_t_6,RBD.w);
		
		ksRotX3[7] = new Keyframe(t1_t_7,RBU.x);
		ksRotY3[7] = new Keyframe(t1_t_7,RBU.y);
		ksRotZ3[7] = new Keyframe(t1_t_7,RBU.z);
		ksRotW3[7] = new Keyframe(t1_t_7,RBU.w);
		
		ksRotX3[8] = new Keyframe(t1_t_8,RBU.x);
		ksRotY3[8] = new Keyframe(t1_t_8,RBU.y);
		ksRotZ3[8] = new Keyframe(t1_t_8,RBU.z);
		ksRotW3[8] = new Keyframe(t1_t_8,RBU.w);
		
		ksRotX3[9] = new Keyframe(t1_t_9,RBD.x);
		ksRotY3[9] = new Keyframe(t1_t_9,RBD.y);
		ksRotZ3[9] = new Keyframe(t1_t_9,RBD.z);
		ksRotW3[9] = new Keyframe(t1_t_9,RBD.w);
		
		ksRotX3[10] = new Keyframe(t1_t_10,RBU.x);
		ksRotY3[10] = new Keyframe(t1_t_10,RBU.y);
		ksRotZ3[10] = new Keyframe(t1_t_10,RBU.z);
		ksRotW3[10] = new Keyframe(t1_t_10,RBU.w);
		
		ksRotX3[11] = new Keyframe(1.45f,RBU.x);
		ksRotY3[11] = new Keyframe(1.45f,RBU.y);
		ksRotZ3[11] = new Keyframe(1.45f,RBU.z);
		ksRotW3[11] = new Keyframe(1.45f,RBU.w);
		
		ksRotX3[12] = new Keyframe(1.5f,RBD.x);
		ksRotY3[12] = new Keyframe(1.5f,RBD.y);
		ksRotZ3[12] = new Keyframe(1.5f,RBD.z);
		ksRotW3[12] = new Keyframe(1.5f,RBD.w);
		
		AnimationCurve RotBeaterCurveX = new AnimationCurve(ksRotX3);
		AnimationCurve RotBeaterCurveY = new AnimationCurve(ksRotY3);
		AnimationCurve RotBeaterCurveZ = new AnimationCurve(ksRotZ3);
		AnimationCurve RotBeaterCurveW = new AnimationCurve(ksRotW3);
		
		clipKBRStep1 = new AnimationClip();
		clipKBRStep1.legacy = true;
		
		clipKBRStep1.SetCurve("", typeof(Transform),"localRotation.x", RotBeaterCurveX);
		clipKBRStep1.SetCurve("", typeof(Transform),"localRotation.y", RotBeaterCurveY);
		clipKBRStep1.SetCurve("", typeof(Transform),"localRotation.z", RotBeaterCurveZ);
		clipKBRStep1.SetCurve("", typeof(Transform),"localRotation.w", RotBeaterCurveW);

		// Step-two beater, with the same 16 times as the step-two pedal, including the stroke at
		// 1.218.
		ksRotX3 = new Keyframe[16];
		ksRotY3 = new Keyframe[16];
		ksRotZ3 = new Keyframe[16];
		ksRotW3 = new Keyframe[16];
		
		ksRotX3[0] = new Keyframe(t1,RBD.x);
		ksRotY3[0] = new Keyframe(t1,RBD.y);
		ksRotZ3[0] = new Keyframe(t1,RBD.z);
		ksRotW3[0] = new Keyframe(t1,RBD.w);
		
		ksRotX3[1] = new Keyframe(t1_t,RBU.x);
		ksRotY3[1] = new Keyframe(t1_t,RBU.y);
		ksRotZ3[1] = new Keyframe(t1_t,RBU.z);
		ksRotW3[1] = new Keyframe(t1_t,RBU.w);
		
		ksRotX3[2] = new Keyframe(t1_t_2,RBU.x);
		ksRotY3[2] = new Keyframe(t1_t_2,RBU.y);
		ksRotZ3[2] = new Keyframe(t1_t_2,RBU.z);
		ksRotW3[2] = new Keyframe(t1_t_2,RBU.w);
		
		ksRotX3[3] = new Keyframe(t1_t_3,RBD.x);
		ksRotY3[3] = new Keyframe(t1_t_3,RBD.y);
		ksRotZ3[3] = new Keyframe(t1_t_3,RBD.z);
		ksRotW3[3] = new Keyframe(t1_t_3,RBD.w);
		
		ksRotX3[4] = new Keyframe(t1_t_4,RBU.x);
		ksRotY3[4] = new Keyframe(t1_t_4,RBU.y);
		ksRotZ3[4] = new Keyframe(t1_t_4,RBU.z);
		ksRotW3[4] = new Keyframe(t1_t_4,RBU.w);
		
		ksRotX3[5] = new Keyframe(t1_t_5,RBU.x);
		ksRotY3[5] = new Keyframe(t1_t_5,RBU.y);
		ksRotZ3[5] = new Keyframe(t1_t_5,RBU.z);
		ksRotW3[5] = new Keyframe(t1_t_5,RBU.w);
		
		ksRotX3[6] = new Keyframe(t1_t_6,RBD.x);
		ksRotY3[6] = new Keyframe(t1_t_6,RBD.y);
		ksRotZ3[6] = new Keyframe(t1_t_6,RBD.z);
		ksRotW3[6] = new Keyframe(t1_t_6,RBD.w);
		
		ksRotX3[7] = new Keyframe(t1_t_7,RBU.x);
		ksRotY3[7] = new Keyframe(t1_t_7,RBU.y);
		ksRotZ3[7] = new Keyframe(t1_t_7,RBU.z);
		ksRotW3[7] = new Keyframe(t1_t_7,RBU.w);
		
		ksRotX3[8] = new Keyframe(t1_t_8,RBU.x);
		ksRotY3[8] = new Keyframe(t1_t_8,RBU.y);
		ksRotZ3[8] = new Keyframe(t1_t_8,RBU.z);
		ksRotW3[8] = new Keyframe(t1_t_8,RBU.w);
		
		ksRotX3[9] = new Keyframe(t1_t_9,RBD.x);
		ksRotY3[9] = new Keyframe(t1_t_9,RBD.y);
		ksRotZ3[9] = new Keyframe(t1_t_9,RBD.z);
		ksRotW3[9] = new Keyframe(t1_t_9,RBD.w);
		
		ksRotX3[10] = new Keyframe(t1_t_10,RBU.x);
		ksRotY3[10] = new Keyframe(t1_t_10,RBU.y);
		ksRotZ3[10] = new Keyframe(t1_t_10,RBU.z);
		ksRotW3[10] = new Keyframe(t1_t_10,RBU.w);
		
		ksRotX3[11] = new Keyframe(t1_t_11,RBU.x);
		ksRotY3[11] = new Keyframe(t1_t_11,RBU.y);
		ksRotZ3[11] = new Keyframe(t1_t_11,RBU.z);
		ksRotW3[11] = new Keyframe(t1_t_11,RBU.w);
		
		ksRotX3[12] = new Keyframe(t1_t_12,RBD.x);
		ksRotY3[12] = new Keyframe(t1_t_12,RBD.y);
		ksRotZ3[12] = new Keyframe(t1_t_12,RBD.z);
		ksRotW3[12] = new Keyframe(t1_t_12,RBD.w);
		
		ksRotX3[13] = new Keyframe(t1_t_13,RBU.x);
		ksRotY3[13] = new Keyframe(t1_t_13,RBU.y);
		ksRotZ3[13] = new Keyframe(t1_t_13,RBU.z);
		ksRotW3[13] = new Keyframe(t1_t_13,RBU.w);
		
		ksRotX3[14] = new Keyframe(t1_t_14,RBU.x);
		ksRotY3[14] = new Keyframe(t1_t_14,RBU.y);
		ksRotZ3[14] = new Keyframe(t1_t_14,RBU.z);
		ksRotW3[14] = new Keyframe(t1_t_14,RBU.w);
		
		ksRotX3[15] = new Keyframe(t1_t_15,RBD.x);
		ksRotY3[15] = new Keyframe(t1_t_15,RBD.y);
		ksRotZ3[15] = new Keyframe(t1_t_15,RBD.z);
		ksRotW3[15] = new Keyframe(t1_t_15,RBD.w);
		
		RotBeaterCurveX = new AnimationCurve(ksRotX3);
		RotBeaterCurveY = new AnimationCurve(ksRotY3);
		RotBeaterCurveZ = new AnimationCurve(ksRotZ3);
		RotBeaterCurveW = new AnimationCurve(ksRotW3);
		
		clipKBRStep2 = new AnimationClip();
		clipKBRStep2.legacy = true;
		
		clipKBRStep2.SetCurve("", typeof(Transform),"localRotation.x", RotBeaterCurveX);
		clipKBRStep2.SetCurve("", typeof(Transform),"localRotation.y", RotBeaterCurveY);
		clipKBRStep2.SetCurve("", typeof(Transform),"localRotation.z", RotBeaterCurveZ);
		clipKBRStep2.SetCurve("", typeof(Transform),"localRotation.w", RotBeaterCurveW);
		
		kbRAnim.AddClip(clipKBRStep1, "step1");
		kbRAnim.gameObject.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
		
		kbRAnim.AddClip(clipKBRStep2, "step2");
		kbRAnim.gameObject.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
		
		kbRAnim.AddClip(clipKBRStep2, "step3");
		kbRAnim.gameObject.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;

		
		// Reassigning these locals works only because every right-foot keyframe above is already
		// built. The left foot plays one stroke at 0.843, the extra step-three kick: it leaves
		// rest at 0.793, is down 0.05 s later and back up at 0.913.
		t1 = 0.793f;	t1_t = 0.843f;	t1_t_2 = 0.913f;
		
		// Five keys. LPU at 0 and at 1.5 frame the single stroke, so the left pedal stays in its
		// start pose for the rest of the loop.
		ksRotX4 = new Keyframe[5];
		ksRotY4 = new Keyframe[5];
		ksRotZ4 = new Keyframe[5];
		ksRotW4 = new Keyframe[5];
		
		ksRotX4[0] = new Keyframe(0,LPU.x);
		ksRotY4[0] = new Keyframe(0,LPU.y);
		ksRotZ4[0] = new Keyframe(0,LPU.z);
		ksRotW4[0] = new Keyframe(0,LPU.w);
		
		ksRotX4[1] = new Keyframe(t1,LPU.x);
		ksRotY4[1] = new Keyframe(t1,LPU.y);
		ksRotZ4[1] = new Keyframe(t1,LPU.z);
		ksRotW4[1] = new Keyframe(t1,LPU.w);
		
		ksRotX4[2] = new Keyframe(t1_t,LPD.x);
		ksRotY4[2] = new Keyframe(t1_t,LPD.y);
		ksRotZ4[2] = new Keyframe(t1_t,LPD.z);
		ksRotW4[2] = new Keyframe(t1_t,LPD.w);
		
		ksRotX4[3] = new Keyframe(t1_t_2,LPU.x);
		ksRotY4[3] = new Keyframe(t1_t_2,LPU.y);
		ksRotZ4[3] = new Keyframe(t1_t_2,LPU.z);
		ksRotW4[3] = new Keyframe(t1_t_2,LPU.w);
		
		ksRotX4[4] = new Keyframe(1.5f,LPU.x);
		ksRotY4[4] = new Keyframe(1.5f,LPU.y);
		ksRotZ4[4] = new Keyframe(1.5f,LPU.z);
		ksRotW4[4] = new Keyframe(1.5f,LPU.w);
		
		AnimationCurve RotKickCurveX1 = new AnimationCurve(ksRotX4);
		AnimationCurve RotKickCurveY1 = new AnimationCurve(ksRotY4);
		AnimationCurve RotKickCurveZ1 = new AnimationCurve(ksRotZ4);
		AnimationCurve RotKickCurveW1 = new AnimationCurve(ksRotW4);
		
		// clipKPLStep1 gets no curves, so the step1 and step2 states on the left pedal drive no
		// property. Only step3 moves it.
		clipKPLStep1 = new AnimationClip();
		clipKPLStep1.legacy = true;
		
		clipKPLStep3 = new AnimationClip();
		clipKPLStep3.legacy = true;
		
		clipKPLStep3.SetCurve("", typeof(Transform),"localRotation.x", RotKickCurveX1);
		clipKPLStep3.SetCurve("", typeof(Transform),"localRotation.y", RotKickCurveY1);
		clipKPLStep3.SetCurve("", typeof(Transform),"localRotation.z", RotKickCurveZ1);
		clipKPLStep3.SetCurve("", typeof(Transform),"localRotation.w", RotKickCurveW1);
		
		kpLAnim.AddClip(clipKPLStep1, "step1");
		kpLAnim.gameObject.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
		
		kpLAnim.AddClip(clipKPLStep1, "step2");
		kpLAnim.gameObject.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
		
		kpLAnim.AddClip(clipKPLStep3, "step3");
		kpLAnim.gameObject.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;
		
		// The left beater makes the same single stroke, going from LBU to LBD at 0.843 and back to
		// LBU at 0.913.
		ksRotX5 = new Keyframe[5];
		ksRotY5 = new Keyframe[5];
		ksRotZ5 = new Keyframe[5];
		ksRotW5 = new Keyframe[5];
		
		ksRotX5[0] = new Keyframe(0,LBU.x);
		ksRotY5[0] = new Keyframe(0,LBU.y);
		ksRotZ5[0] = new Keyframe(0,LBU.z);
		ksRotW5[0] = new Keyframe(0,LBU.w);
		
		ksRotX5[1] = new Keyframe(t1,LBU.x);
		ksRotY5[1] = new Keyframe(t1,LBU.y);
		ksRotZ5[1] = new Keyframe(t1,LBU.z);
		ksRotW5[1] = new Keyframe(t1,LBU.w);
		
		ksRotX5[2] = new Keyframe(t1_t,LBD.x);
		ksRotY5[2] = new Keyframe(t1_t,LBD.y);
		ksRotZ5[2] = new Keyframe(t1_t,LBD.z);
		ksRotW5[2] = new Keyframe(t1_t,LBD.w);
		
		ksRotX5[3] = new Keyframe(t1_t_2,LBU.x);
		ksRotY5[3] = new Keyframe(t1_t_2,LBU.y);
		ksRotZ5[3] = new Keyframe(t1_t_2,LBU.z);
		ksRotW5[3] = new Keyframe(t1_t_2,LBU.w);
		
		ksRotX5[4] = new Keyframe(1.5f,LBU.x);
		ksRotY5[4] = new Keyframe(1.5f,LBU.y);
		ksRotZ5[4] = new Keyframe(1.5f,LBU.z);
		ksRotW5[4] = new Keyframe(1.5f,LBU.w);

		AnimationCurve RotBeaterCurveX1 = new AnimationCurve(ksRotX5);
		AnimationCurve RotBeaterCurveY1 = new AnimationCurve(ksRotY5);
		AnimationCurve RotBeaterCurveZ1 = new AnimationCurve(ksRotZ5);
		AnimationCurve RotBeaterCurveW1 = new AnimationCurve(ksRotW5);
		
		// As with the pedal, clipKBLStep1 has no curves and serves both step1 and step2.
		clipKBLStep1 = new AnimationClip();
		clipKBLStep1.legacy = true;
		
		clipKBLStep3 = new AnimationClip();
		clipKBLStep3.legacy = true;
		
		clipKBLStep3.SetCurve("", typeof(Transform),"localRotation.x", RotBeaterCurveX1);
		clipKBLStep3.SetCurve("", typeof(Transform),"localRotation.y", RotBeaterCurveY1);
		clipKBLStep3.SetCurve("", typeof(Transform),"localRotation.z", RotBeaterCurveZ1);
		clipKBLStep3.SetCurve("", typeof(Transform),"localRotation.w", RotBeaterCurveW1);
		
		kbLAnim.AddClip(clipKBLStep1, "step1");
		kbLAnim.gameObject.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
		
		kbLAnim.AddClip(clipKBLStep1, "step2");
		kbLAnim.gameObject.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
		
		kbLAnim.AddClip(clipKBLStep3, "step3");
		kbLAnim.gameObject.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;
	}
	
	
	/// <summary>
	/// Composites the 1.5 s versions of all three steps. Each group first points SSref.PCMAll at
	/// one step buffer, then places hits by time with a second value. Plain-track times match the
	/// kick pulses in Start, A the snare pulses and B the hihat pulses. Moving a call across a
	/// PCMAll assignment moves that hit into the neighbouring step.
	/// </summary>
	void Full () {

		SSref.PCMAll = SSref.PCMBufferStepOneF;

		SSref.CompositeSampleOntoTrack(0.0f, 1.0f);
		SSref.CompositeSampleOntoTrack(0.375f, 1.0f);
		SSref.CompositeSampleOntoTrack(0.75f, 1.0f);
		SSref.CompositeSampleOntoTrack(0.937f, 1.0f);

		SSref.CompositeSampleOntoTrackA(0.093f, 0.7f);
		SSref.CompositeSampleOntoTrackA(0.281f, 0.7f);
		SSref.CompositeSampleOntoTrackA(0.562f, 0.7f);
		SSref.CompositeSampleOntoTrackA(1.125f, 0.7f);

		SSref.CompositeSampleOntoTrackB(0f, 0.7f);
		SSref.CompositeSampleOntoTrackB(0.375f, 0.7f);
		SSref.CompositeSampleOntoTrackB(0.75f, 0.7f);
		SSref.CompositeSampleOntoTrackB(1.125f, 0.7f);

		
		
		// Step two is step one plus a plain-track hit at 1.218.
		SSref.PCMAll = SSref.PCMBufferStepTwoF;
		
		SSref.CompositeSampleOntoTrack(0f, 1.0f);
		SSref.CompositeSampleOntoTrack(0.375f, 1.0f);
		SSref.CompositeSampleOntoTrack(0.75f, 1.0f);
		SSref.CompositeSampleOntoTrack(0.937f, 1.0f);
		SSref.CompositeSampleOntoTrack(1.218f, 1.0f);

		SSref.CompositeSampleOntoTrackA(0.093f, 0.7f);
		SSref.CompositeSampleOntoTrackA(0.281f, 0.7f);
		SSref.CompositeSampleOntoTrackA(0.562f, 0.7f);
		SSref.CompositeSampleOntoTrackA(1.125f, 0.7f);

		SSref.CompositeSampleOntoTrackB(0f, 0.7f);
		SSref.CompositeSampleOntoTrackB(0.375f, 0.7f);
		SSref.CompositeSampleOntoTrackB(0.75f, 0.7f);
		SSref.CompositeSampleOntoTrackB(1.125f, 0.7f);

		
		
		
		// Step three adds 0.843 with 0.6 as its second value, the only plain-track hit here below
		// 1.
		SSref.PCMAll = SSref.PCMBufferStepThreeF;
		
		SSref.CompositeSampleOntoTrack(0f, 1f);
		SSref.CompositeSampleOntoTrack(0.375f, 1f);
		SSref.CompositeSampleOntoTrack(0.75f, 1f);
		SSref.CompositeSampleOntoTrack(0.843f, 0.6f);
		SSref.CompositeSampleOntoTrack(0.937f, 1f);
		SSref.CompositeSampleOntoTrack(1.218f, 1f);
		
		SSref.CompositeSampleOntoTrackA(0.093f, 0.7f);
		SSref.CompositeSampleOntoTrackA(0.281f, 0.7f);
		SSref.CompositeSampleOntoTrackA(0.562f, 0.7f);
		SSref.CompositeSampleOntoTrackA(1.125f, 0.7f);

		SSref.CompositeSampleOntoTrackB(0f, 0.7f);
		SSref.CompositeSampleOntoTrackB(0.375f, 0.7f);
		SSref.CompositeSampleOntoTrackB(0.75f, 0.7f);
		SSref.CompositeSampleOntoTrackB(1.125f, 0.7f);

		
		
	}
	
	/// <summary>
	/// The 2.0 s versions. Every time is Full's time × 4/3, rounded; for example, 0.375 → 0.5,
	/// 0.937 → 1.25, 1.218 → 1.625, and the A hit 1.125 → 1.5. The A calls pass 1 where Full passes
	/// 0.7.
	/// </summary>
	void Third () {

		SSref.PCMAll = SSref.PCMBufferStepOneT;

		SSref.CompositeSampleOntoTrack2(0.0f, 1.0f);
		SSref.CompositeSampleOntoTrack2(0.5f, 1.0f);
		SSref.CompositeSampleOntoTrack2(1.0f, 1.0f);
		SSref.CompositeSampleOntoTrack2(1.25f, 1.0f);

		SSref.CompositeSampleOntoTrack2A(0.125f, 1f);
		SSref.CompositeSampleOntoTrack2A(0.375f, 1f);
		SSref.CompositeSampleOntoTrack2A(0.75f, 1f);
		SSref.CompositeSampleOntoTrack2A(1.5f, 1f);

		SSref.CompositeSampleOntoTrack2B(0f, 0.7f);
		SSref.CompositeSampleOntoTrack2B(0.5f, 0.7f);
		SSref.CompositeSampleOntoTrack2B(1.0f, 0.7f);
		SSref.CompositeSampleOntoTrack2B(1.5f, 0.7f);



		SSref.PCMAll = SSref.PCMBufferStepTwoT;
		
		
		SSref.CompositeSampleOntoTrack2(0f, 1.0f);
		SSref.CompositeSampleOntoTrack2(0.5f, 1.0f);
		SSref.CompositeSampleOntoTrack2(1.0f, 1.0f);
		SSref.CompositeSampleOntoTrack2(1.25f, 1.0f);
		SSref.CompositeSampleOntoTrack2(1.625f, 1.0f);

		SSref.CompositeSampleOntoTrack2A(0.125f, 1f);
		SSref.CompositeSampleOntoTrack2A(0.375f, 1f);
		SSref.CompositeSampleOntoTrack2A(0.75f, 1f);
		SSref.CompositeSampleOntoTrack2A(1.5f, 1f);

		SSref.CompositeSampleOntoTrack2B(0f, 0.7f);
		SSref.CompositeSampleOntoTrack2B(0.5f, 0.7f);
		SSref.CompositeSampleOntoTrack2B(1.0f, 0.7f);
		SSref.CompositeSampleOntoTrack2B(1.5f, 0.7f);



		// Step three's extra hit sits at 1.125, Full's 0.843 × 4/3, again with 0.6.
		SSref.PCMAll = SSref.PCMBufferStepThreeT;
		
		
		SSref.CompositeSampleOntoTrack2(0f, 1f);
		SSref.CompositeSampleOntoTrack2(0.5f, 1f);
		SSref.CompositeSampleOntoTrack2(1f, 1f);
		SSref.CompositeSampleOntoTrack2(1.125f, 0.6f);
		SSref.CompositeSampleOntoTrack2(1.25f, 1.0f);
		SSref.CompositeSampleOntoTrack2(1.625f, 1f);

		SSref.CompositeSampleOntoTrack2A(0.125f, 1f);
		SSref.CompositeSampleOntoTrack2A(0.375f, 1f);
		SSref.CompositeSampleOntoTrack2A(0.75f, 1f);
		SSref.CompositeSampleOntoTrack2A(1.5f, 1f);

		SSref.CompositeSampleOntoTrack2B(0f, 0.7f);
		SSref.CompositeSampleOntoTrack2B(0.5f, 0.7f);
		SSref.CompositeSampleOntoTrack2B(1.0f, 0.7f);
		SSref.CompositeSampleOntoTrack2B(1.5f, 0.7f);

		
	}
	
	/// <summary>
	/// The 3.0 s versions, with Full's times doubled: 0.937 → 1.875, 1.218 → 2.437, the 0.6 hit
	/// 0.843 → 1.687, and the A hits 0.093 → 0.187 and 0.562 → 1.125.
	/// </summary>
	void Half () {
	
		SSref.PCMAll = SSref.PCMBufferStepOneH;

		SSref.CompositeSampleOntoTrack3(0f, 1f);
		SSref.CompositeSampleOntoTrack3(0.75f, 1f);
		SSref.CompositeSampleOntoTrack3(1.50f, 1f);
		SSref.CompositeSampleOntoTrack3(1.875f, 1f);

		SSref.CompositeSampleOntoTrack3A(0.187f, 1f);
		SSref.CompositeSampleOntoTrack3A(0.562f, 1f);
		SSref.CompositeSampleOntoTrack3A(1.125f, 1f);
		SSref.CompositeSampleOntoTrack3A(2.25f, 1f);

		SSref.CompositeSampleOntoTrack3B(0f, 0.7f);
		SSref.CompositeSampleOntoTrack3B(0.75f, 0.7f);
		SSref.CompositeSampleOntoTrack3B(1.5f, 0.7f);
		SSref.CompositeSampleOntoTrack3B(2.25f, 0.7f);


		SSref.PCMAll = SSref.PCMBufferStepTwoH;
		
		
		SSref.CompositeSampleOntoTrack3(0f, 1f);
		SSref.CompositeSampleOntoTrack3(0.75f, 1f);
		SSref.CompositeSampleOntoTrack3(1.50f, 1f);
		SSref.CompositeSampleOntoTrack3(1.875f, 1f);
		SSref.CompositeSampleOntoTrack3(2.437f, 1f);
		
		SSref.CompositeSampleOntoTrack3A(0.187f, 1f);
		SSref.CompositeSampleOntoTrack3A(0.562f, 1f);
		SSref.CompositeSampleOntoTrack3A(1.125f, 1f);
		SSref.CompositeSampleOntoTrack3A(2.25f, 1f);

		SSref.CompositeSampleOntoTrack3B(0f, 0.7f);
		SSref.CompositeSampleOntoTrack3B(0.75f, 0.7f);
		SSref.CompositeSampleOntoTrack3B(1.5f, 0.7f);
		SSref.CompositeSampleOntoTrack3B(2.25f, 0.7f);
		


		SSref.PCMAll = SSref.PCMBufferStepThreeH;

		SSref.CompositeSampleOntoTrack3(0f, 1f);
		SSref.CompositeSampleOntoTrack3(0.75f, 1f);
		SSref.CompositeSampleOntoTrack3(1.50f, 1f);
		SSref.CompositeSampleOntoTrack3(1.687f, 0.6f);
		SSref.CompositeSampleOntoTrack3(1.875f, 1f);
		SSref.CompositeSampleOntoTrack3(2.437f, 1f);
		
		SSref.CompositeSampleOntoTrack3A(0.187f, 1f);
		SSref.CompositeSampleOntoTrack3A(0.562f, 1f);
		SSref.CompositeSampleOntoTrack3A(1.125f, 1f);
		SSref.CompositeSampleOntoTrack3A(2.25f, 1f);

		SSref.CompositeSampleOntoTrack3B(0f, 0.7f);
		SSref.CompositeSampleOntoTrack3B(0.75f, 0.7f);
		SSref.CompositeSampleOntoTrack3B(1.50f, 0.7f);
		SSref.CompositeSampleOntoTrack3B(2.25f, 0.7f);
		
		// Invoke delays Assign by 0.05 s, so it never runs inside Start. Third, which Start calls
		// after Half, has finished by then, and all nine step buffers are composited before
		// SSref.Assign runs.
		Invoke("Assign", 0.05f);
	}

	/// <summary>
	/// Invoke in Half finds this method by its name string, so renaming it means changing that
	/// string too.
	/// </summary>
	void Assign () {

		SSref.Assign(1);

	}
}
