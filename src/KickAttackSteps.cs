//-----------------------------//
// This script is used to write PCM waves as music into AudioTracks.
// This version is optimized for a the beat "KickAttack".
//-----------------------------//

using UnityEngine;

/// <summary>
/// Builds the KickAttack beat at runtime. Awake sets the durations, flags, wait times and start
/// poses on other components and caches the Animation components. Start composites drum samples
/// into three step buffers for each of three track lengths (1.5, 2 and 3 s). It then builds looping
/// legacy clips for the kick, snare and hihat highlights, both sticks, and both kick pedals and
/// beaters. The hit keys in every clip sit on offsets passed to the 1.5 s composite calls in
/// Full(), so sound and motion line up within each loop.
/// </summary>
public class KickAttackSteps : BaseFillsNew
{
	//Wait Times//
	private float fullWait = 1.5f;
	/// <summary>
	/// Goes to AnimationControl.thirdWaitS. It equals trackDuration2, the 2 s length of the T
	/// tracks that Third() fills.
	/// </summary>
	private float thirdWait = 2f;
	/// <summary>
	/// Goes to AnimationControl.halfWaitS. It equals trackDuration3, the 3 s length of the H tracks
	/// that Half() fills.
	/// </summary>
	private float halfWait = 3f;

	//Durations//
	private float trackDuration = 1.5f;
	/// <summary>
	/// Length of the T tracks. Third() places its hits at the Full() offsets scaled by 2/1.5: .187
	/// becomes .25 and 1.125 becomes 1.5. This value and those offsets must change together.
	/// </summary>
	private float trackDuration2 = 2f;
	/// <summary>
	/// Length of the H tracks. Half() scales the Full() offsets by 3/1.5 = 2: .937 becomes 1.875
	/// and 1.125 becomes 2.25.
	/// </summary>
	private float trackDuration3 = 3f;

	/// <summary>
	/// Unity runs Awake before Start, so the Animation components cached here are in place when
	/// Start adds clips to them.
	/// </summary>
	void Awake()
	{
		//Track Durations//
		SSref.stDur1F = trackDuration;
		// All four F slots take 1.5 s. That is also the time of the last key in every clip built
		// in Start, so the loops and the full-tempo tracks share one period.
		SSref.stDur2F = trackDuration;
		SSref.stDur3F = trackDuration;
		SSref.stDur4F = trackDuration;
		
		// The four T slots all take 2 s.
		SSref.stDur1T = trackDuration2;
		SSref.stDur2T = trackDuration2;
		SSref.stDur3T = trackDuration2;
		SSref.stDur4T = trackDuration2;
		
		// The four H slots all take 3 s.
		SSref.stDur1H = trackDuration3;
		SSref.stDur2H = trackDuration3;
		SSref.stDur3H = trackDuration3;
		SSref.stDur4H = trackDuration3;
		
		// Kept after the twelve assignments above, so every stDur field already holds this beat's
		// value when this call runs.
		SSref.TrackDurAssign(1);

		//Fill Flags//
		KickAnim.isKick = true;
		// All seven flags are set true, and Start builds clips for each matching part.
		SnareAnim.isSnare = true;
		HihatAnim.isHihat = true;
		RightStickAnimationScript.isRstickUsed = true;
		LeftStickAnimationScript.isLstickUsed = true;
		KickThreeDAnimL.isKickL = true;
		KickThreeDAnimR.isKickR = true;
		
		//Animation Control//
		AnimationControl.stepMax = 4;
		// The three waits pass through unchanged; fullWait, thirdWait and halfWait equal the three
		// track durations.
		AnimationControl.fullWaitS = fullWait;
		AnimationControl.thirdWaitS = thirdWait;
		AnimationControl.halfWaitS = halfWait;
		
		
		//Set Start Rotations//
		Set();
		
		//Start Positions//
		LeftStickAnimationScript.LSstartingPos = spl;
		// The left stick starts at srl, the pose its clip holds at time 0 and again at 1.5, so
		// nothing jumps when the loop begins.
		LeftStickAnimationScript.LSstartingRot = srl;
		// The right stick starts at hrur, the raised pose its clip reaches at 0.275, 0.65, 1.025
		// and 1.4.
		RightStickAnimationScript.RSstartingPos = hpr;
		RightStickAnimationScript.RSstartingRot = hrur;
		
		// The left pedal and beater start at LPU and LBU, the poses their clips hold from time 0
		// until the first press.
		ManagerN.kpLStartRot = LPU;
		ManagerN.kbLStartRot = LBU;
		
		// The right pedal and beater start at RPU and RBU, the poses their clips hold at the end
		// of each loop before wrapping to the strike key at time 0.
		ManagerN.kpRStartRot = RPU;
		ManagerN.kbRStartRot = RBU;
		
		
		//Get Anim Components//
		kAnim = kickColorChange.gameObject.GetComponent<Animation>();
		// Each field is filled from the object that Start animates. If an object has no Animation
		// component, GetComponent returns null and the AddClip calls on that field in Start fail.
		sAnim = snareColorChange.gameObject.GetComponent<Animation>();
		hAnim = hihatColorChange.gameObject.GetComponent<Animation>();
		lsAnim = leftStick.gameObject.GetComponent<Animation>();
		rsAnim = rightStick.gameObject.GetComponent<Animation>();
		kpRAnim = kickPedalR.gameObject.GetComponent<Animation>();
		kbRAnim =  kickBeaterR.gameObject.GetComponent<Animation>();
		kpLAnim = kickPedalL.gameObject.GetComponent<Animation>();
		kbLAnim =  kickBeaterL.gameObject.GetComponent<Animation>();
	}

	//////--Assigning Tracks With Samples--/////
	void Start ()
	{
		// These three calls only composite audio. Half also schedules Assign 0.05 s later, so
		// Assign runs after Third and the rest of Start, even though Half is called before Third.
		Full();
		Half();
		Third();
		
		kAnim.GetComponent<Animation>();
		//Kick Color Change FULL//
		AnimationCurve curveC = new AnimationCurve();    // constant
		AnimationCurve curveC2 = new AnimationCurve();
		AnimationCurve curveC3 = new AnimationCurve();
		
		AnimationCurve curveH = new AnimationCurve();  // hold
		AnimationCurve curveH2 = new AnimationCurve();
		AnimationCurve curveH3 = new AnimationCurve();
		
		// The loop begins on a hit, so the first flash is already at 1 at time 0, holds to 0.02
		// and is dark by 0.04.
		curveC.AddKey(0.0f, 1f);    // 1 ~8 // full
		curveC.AddKey(0.02f, 1f);
		curveC.AddKey(0.04f, 0.0f);
		
		// Each later flash starts from a 0 key 0.02 s before its peak, holds at 1 for 0.02 s and
		// falls for 0.02 s. The peaks at 0.187, 0.75 and 0.937 match the bongo offsets in Full().
		curveC.AddKey(0.167f, 0.0f);    // 2 ~ 10
		curveC.AddKey(0.187f, 1f);
		curveC.AddKey(0.207f, 1f);
		curveC.AddKey(0.227f, 0.0f);
		
		curveC.AddKey(0.73f, 0.0f);    // 13 ~ 17
		curveC.AddKey(0.75f, 1f);
		curveC.AddKey(0.77f, 1f);
		curveC.AddKey(0.79f, 0.0f);
		
		// The last flash ends at 0.977. The 1.5 key below holds 0 until the loop end and makes the
		// clip 1.5 s long, matching trackDuration.
		curveC.AddKey(0.917f, 0f);    // 6 ~ 16
		curveC.AddKey(0.937f, 1f);
		curveC.AddKey(0.957f, 1f);
		curveC.AddKey(0.977f, 0f);
										// 1.5 is the length of the attack animation
		curveC.AddKey(1.5f, 0.0f);
		
		
		// 3 full steps // 1 full step color change durations: 1~8 // 2~10 // 13~17 // 6~16
		
		curveC2.AddKey(0.0f, 1f);    // 1 ~8 // full
		curveC2.AddKey(0.02f, 1f);
		curveC2.AddKey(0.04f, 0.0f);
		
		curveC2.AddKey(0.167f, 0.0f);    // 2 ~ 10
		curveC2.AddKey(0.187f, 1f);
		curveC2.AddKey(0.207f, 1f);
		curveC2.AddKey(0.227f, 0.0f);
		
		curveC2.AddKey(0.73f, 0.0f);    // 13 ~ 17
		curveC2.AddKey(0.75f, 1f);
		curveC2.AddKey(0.77f, 1f);
		curveC2.AddKey(0.79f, 0.0f);
		
		// first half tempo step
		curveC2.AddKey(0.823f, 0.0f);
		// This pulse peaks at 0.843, the .843 hit that Full() adds only to the step-two buffer. It
		// is also the moment the left pedal presses in its step2 clip.
		curveC2.AddKey(0.843f, 1f);
		curveC2.AddKey(0.863f, 1f);
		curveC2.AddKey(0.883f, 0.0f);
		
		curveC2.AddKey(0.917f, 0f);    // 6 ~ 16
		curveC2.AddKey(0.937f, 1f);
		curveC2.AddKey(0.957f, 1f);
		curveC2.AddKey(0.977f, 0f);
		// 1.5 is the length of the attack animation
		curveC2.AddKey(1.5f, 0.0f);
		
		curveC3.AddKey(0.0f, 1f);    // 1 ~8 // full
		curveC3.AddKey(0.02f, 1f);
		curveC3.AddKey(0.04f, 0.0f);
		
		curveC3.AddKey(0.167f, 0.0f);    // 2 ~ 10
		curveC3.AddKey(0.187f, 1f);
		curveC3.AddKey(0.207f, 1f);
		curveC3.AddKey(0.227f, 0.0f);
		
		curveC3.AddKey(0.73f, 0.0f);    // 13 ~ 17
		curveC3.AddKey(0.75f, 1f);
		curveC3.AddKey(0.77f, 1f);
		curveC3.AddKey(0.79f, 0.0f);
		
		curveC3.AddKey(0.917f, 0f);    // 6 ~ 16
		curveC3.AddKey(0.937f, 1f);
		curveC3.AddKey(0.957f, 1f);
		curveC3.AddKey(0.977f, 0f);
		
		// second half step next to the normal step
		curveC3.AddKey(1.011f, 0f);
		// This pulse peaks at 1.031, the extra hit that Full() adds only to the step-three buffer.
		// It is also when the left pedal presses in its step3 clip.
		curveC3.AddKey(1.031f, 1f);
		curveC3.AddKey(1.051f, 1f);
		curveC3.AddKey(1.071f, 0f);
		
										// 1.5 is the length of the attack animation
		curveC3.AddKey(1.5f, 0.0f);
		
		
		// 2 full step // 1 full step color change durations: 1~8 // 2~10 // 13~17 // 6~16
		// second half tempo step durations: 35~38		10~12	// second half tempo step next to the normal step
		
		curveH.AddKey(0.0f, 0.03f);    // 1 ~8 // full
		// curveH follows curveC key for key but peaks at 0.03. It is used below for x and y scale,
		// so the highlight has size only while visible and shrinks to scale 0 between hits.
		curveH.AddKey(0.02f, 0.03f);
		curveH.AddKey(0.04f, 0.0f);
		
		curveH.AddKey(0.167f, 0.0f);    // 2 ~ 10
		curveH.AddKey(0.187f, 0.03f);
		curveH.AddKey(0.207f, 0.03f);
		curveH.AddKey(0.227f, 0.0f);
		
		curveH.AddKey(0.73f, 0.0f);    // 13 ~ 17
		curveH.AddKey(0.75f, 0.03f);
		curveH.AddKey(0.77f, 0.03f);
		curveH.AddKey(0.79f, 0.0f);
		
		curveH.AddKey(0.917f, 0f);    // 6 ~ 16
		curveH.AddKey(0.937f, 0.03f);
		curveH.AddKey(0.957f, 0.03f);
		curveH.AddKey(0.977f, 0f);
		// 1.5 is the length of the attack animation
		curveH.AddKey(1.5f, 0.0f);
		
		// Same as curveH, plus the step-two pulse at 0.843.
		curveH2.AddKey(0.0f, 0.03f);    // 1 ~8 // full
		curveH2.AddKey(0.02f, 0.03f);
		curveH2.AddKey(0.04f, 0.0f);
		
		curveH2.AddKey(0.167f, 0.0f);    // 2 ~ 10
		curveH2.AddKey(0.187f, 0.03f);
		curveH2.AddKey(0.207f, 0.03f);
		curveH2.AddKey(0.227f, 0.0f);
		
		curveH2.AddKey(0.73f, 0.0f);    // 13 ~ 17
		curveH2.AddKey(0.75f, 0.03f);
		curveH2.AddKey(0.77f, 0.03f);
		curveH2.AddKey(0.79f, 0.0f);
		
		// first half tempo step
		curveH2.AddKey(0.823f, 0.0f);
		curveH2.AddKey(0.843f, 0.03f);
		curveH2.AddKey(0.863f, 0.03f);
		curveH2.AddKey(0.883f, 0.0f);
		
		curveH2.AddKey(0.917f, 0f);    // 6 ~ 16
		curveH2.AddKey(0.937f, 0.03f);
		curveH2.AddKey(0.957f, 0.03f);
		curveH2.AddKey(0.977f, 0f);
		
		// 1.5 is the length of the attack animation
		curveH2.AddKey(1.5f, 0.0f);
		
		// Same as curveH, plus the step-three pulse at 1.031 added below.
		curveH3.AddKey(0.0f, 0.03f);    // 1 ~8 // full
		curveH3.AddKey(0.02f, 0.03f);
		curveH3.AddKey(0.04f, 0.0f);
		
		curveH3.AddKey(0.167f, 0.0f);    // 2 ~ 10
		curveH3.AddKey(0.187f, 0.03f);
		curveH3.AddKey(0.207f, 0.03f);
		curveH3.AddKey(0.227f, 0.0f);
		
		curveH3.AddKey(0.73f, 0.0f);    // 13 ~ 17
		curveH3.AddKey(0.75f, 0.03f);
		curveH3.AddKey(0.77f, 0.03f);
		curveH3.AddKey(0.79f, 0.0f);
		
		curveH3.AddKey(0.917f, 0f);    // 6 ~ 16
		curveH3.AddKey(0.937f, 0.03f);
		curveH3.AddKey(0.957f, 0.03f);
		curveH3.AddKey(0.977f, 0f);
		// second half step next to the normal step
		curveH3.AddKey(1.011f, 0f);
		curveH3.AddKey(1.031f, 0.03f);
		curveH3.AddKey(1.051f, 0.03f);
		curveH3.AddKey(1.071f, 0f);
		
		// 1.5 is the length of the attack animation
		curveH3.AddKey(1.5f, 0.0f);
		
		// Legacy is set before SetCurve, because runtime SetCurve and the legacy Animation
		// component both require legacy clips.
		clipStep1 = new AnimationClip();
		clipStep1.legacy = true;
		// The empty path targets the object that owns the Animation, so these curves drive
		// kickColorChange's own GUITexture alpha and Transform scale. Scale x and y share one
		// curve, so the scale stays uniform.
		clipStep1.SetCurve("",typeof(GUITexture), "m_Color.a", curveC);
		clipStep1.SetCurve("",typeof(Transform), "localScale.x", curveH);
		clipStep1.SetCurve("",typeof(Transform), "localScale.y", curveH);
		
		clipStep2 = new AnimationClip();
		clipStep2.legacy = true;
		clipStep2.SetCurve("",typeof(GUITexture), "m_Color.a", curveC2);
		clipStep2.SetCurve("",typeof(Transform), "localScale.x", curveH2);
		clipStep2.SetCurve("",typeof(Transform), "localScale.y", curveH2);
		
		clipStep3 = new AnimationClip();
		clipStep3.legacy = true;
		clipStep3.SetCurve("",typeof(GUITexture), "m_Color.a", curveC3);
		clipStep3.SetCurve("",typeof(Transform), "localScale.x", curveH3);
		clipStep3.SetCurve("",typeof(Transform), "localScale.y", curveH3);
		
		// Each of the three kick clips carries the same extra hit as the step buffer with the same
		// number in Full(). Step1 has no extra hit.
		kAnim.AddClip(clipStep1, "step1");
		// The state is reached through kickColorChange, which holds the same component cached in
		// kAnim. This must follow AddClip, because the step1 state does not exist before it.
		kickColorChange.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
		
		kAnim.AddClip(clipStep2, "step2");
		kickColorChange.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
		
		kAnim.AddClip(clipStep3, "step3");
		kickColorChange.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;
		
		
		
		
		////--COLOR CHANGE--//
		//--SNARE COLORCHANGE--//
		sAnim.GetComponent<Animation>();
		
		// 3 full steps // 1 full step color change durations: 35~38 // 1~12
		// 2 third steps // 1 third step color change durations: 35~38		1~8
		// 1 half step // 1 half step color change durations: 35~38
		// 1 full step next to a half step // 1 full step color change durations: 35~38		1~8
		
		
		AnimationCurve curveSt1 = new AnimationCurve();    // constant
		AnimationCurve curveH4 = new AnimationCurve();  // hold
		
		curveSt1.AddKey(0.0f, 0.0f);    // 35~38 // BOTH
		// Each snare flash rises from 0.355 to 0.375, holds to 0.425 and is out by 0.475. Its
		// peaks at 0.375 and 1.125 match the Djembe Off offsets in Full() and the left stick's
		// down poses.
		curveSt1.AddKey(0.355f, 0.0f);
		curveSt1.AddKey(0.375f, 1f);
		curveSt1.AddKey(0.425f, 1f);
		curveSt1.AddKey(0.475f, 0.0f);

		// 3 full step
		curveSt1.AddKey(1.105f, 0.0f);
		curveSt1.AddKey(1.125f, 1f);
		curveSt1.AddKey(1.175f, 1f);
		curveSt1.AddKey(1.225f, 0.0f);
		
		// 1.5 is the length of the attack animation
		curveSt1.AddKey(1.5f, 0.0f);
		
		curveH4.AddKey(0.0f, 0.0f);    // 35~38 // BOTH
		// Scale follows curveSt1 key for key, with a 0.04 peak.
		curveH4.AddKey(0.355f, 0.0f);
		curveH4.AddKey(0.375f, 0.04f);
		curveH4.AddKey(0.425f, 0.04f);
		curveH4.AddKey(0.475f, 0.0f);

		// 3 full step
		curveH4.AddKey(1.105f, 0.0f);
		curveH4.AddKey(1.125f, 0.04f);
		curveH4.AddKey(1.175f, 0.04f);
		curveH4.AddKey(1.225f, 0.0f);
		
		// 1.5 is the length of the attack animation
		curveH4.AddKey(1.5f, 0.0f);
		

		clip1Step1 = new AnimationClip();
		clip1Step1.legacy = true;
		clip1Step1.SetCurve("",typeof(GUITexture), "m_Color.a", curveSt1);
		clip1Step1.SetCurve("",typeof(Transform), "localScale.x", curveH4);
		clip1Step1.SetCurve("",typeof(Transform), "localScale.y", curveH4);
		
		// One clip is registered under all three names, so the snare highlight is the same in
		// every step. Only the kick highlight and the left pedal and beater change between steps.
		sAnim.AddClip(clip1Step1, "step1");
		snareColorChange.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
		sAnim.AddClip(clip1Step1, "step2");
		snareColorChange.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
		sAnim.AddClip(clip1Step1, "step3");
		snareColorChange.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;
		
		
		
		//--HIHAT COLORCHANGE--//
		hAnim.GetComponent<Animation>();
		// 3 full steps // 1 full step color change durations: 1~8 // 10~12	35~38
		// 2 third steps // 1 third step color change durations: 1~8		35~38
		// 1 half step // 1 half step color change durations: 35~38
		// 1 full step next to a half step // 1 full step color change durations: 35~38 // 30~37
		
		
		
		AnimationCurve curveS = new AnimationCurve();    // constant
		AnimationCurve curveH5 = new AnimationCurve();  // hold
		
		curveS.AddKey(0.0f, 1f);    // 1 ~8 // full
		// The opening hihat flash is longer than the rest: held at 1 until 0.05 and out by 0.1.
		curveS.AddKey(0.05f, 1f);
		curveS.AddKey(0.1f, 0.0f);
		
		// The hihat peaks at 0, 0.375, 0.75 and 1.125 match the TrackB offsets in Full() and the
		// right stick's down poses at those times.
		curveS.AddKey(0.355f, 0.0f);    // 35~38	// BOTH
		curveS.AddKey(0.375f, 1f);
		curveS.AddKey(0.425f, 1f);
		curveS.AddKey(0.475f, 0.0f);
		
		// 3 full steps
		curveS.AddKey(0.73f, 0.0f);    // 10~12  
		curveS.AddKey(0.75f, 1f);
		curveS.AddKey(0.8f, 1f);
		curveS.AddKey(0.85f, 0.0f);
		
		curveS.AddKey(1.105f, 0.0f);    // 35~38 // BOTH
		curveS.AddKey(1.125f, 1f);
		curveS.AddKey(1.175f, 1f);
		curveS.AddKey(1.225f, 0.0f);
		// 1.5 is the length of the attack animation
		curveS.AddKey(1.5f, 0.0f);
		
		// curveH5 follows curveS with a 0.04 peak.
		curveH5.AddKey(0.0f, 0.04f);    //  1~8  // full
		curveH5.AddKey(0.05f, 0.04f);
		curveH5.AddKey(0.1f, 0.0f);
		
		curveH5.AddKey(0.355f, 0.0f);    // 35~38	// BOTH
		curveH5.AddKey(0.375f, 0.04f);
		curveH5.AddKey(0.425f, 0.04f);
		curveH5.AddKey(0.475f, 0.0f);
		
		curveH5.AddKey(0.73f, 0.0f);    // 10~12  // 3 full
		curveH5.AddKey(0.75f, 0.04f);
		curveH5.AddKey(0.8f, 0.04f);
		curveH5.AddKey(0.85f, 0.0f);
		
		curveH5.AddKey(1.105f, 0.0f);    // 35~38 // BOTH
		curveH5.AddKey(1.125f, 0.04f);
		curveH5.AddKey(1.175f, 0.04f);
		curveH5.AddKey(1.225f, 0.0f);
		
		// 1.5 is the length of the attack animation
		curveH5.AddKey(1.5f, 0.0f);

		clip2Step1 = new AnimationClip();
		clip2Step1.legacy = true;
		clip2Step1.SetCurve("",typeof(GUITexture), "m_Color.a", curveS);
		clip2Step1.SetCurve("",typeof(Transform), "localScale.x", curveH5);
		clip2Step1.SetCurve("",typeof(Transform), "localScale.y", curveH5);
		
		// One clip under all three names, as with the snare.
		hAnim.AddClip(clip2Step1, "step1");
		hihatColorChange.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
		hAnim.AddClip(clip2Step1, "step2");
		hihatColorChange.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
		hAnim.AddClip(clip2Step1, "step3");
		hihatColorChange.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;
		
		//-----HAND ANIM-----//
		
		//----HIHAT ROTATE-----//
		lsAnim.GetComponent<Animation>();
		
		// Each array is sized to exactly the keys filled below. An unfilled slot would stay a
		// default Keyframe at time 0 with value 0, so the size must change with the key count.
		ksRotX = new Keyframe[10];
		ksRotY = new Keyframe[10];
		ksRotZ = new Keyframe[10];
		ksRotW = new Keyframe[10];
		
		// Left stick timeline: rest at srl until 0.075, raise to srul by 0.275, strike srdl at
		// 0.375, back to srl at 0.525 and held to 0.825. It then raises at 1.025, strikes at 1.125
		// and rests by 1.275. Both strikes land on the snare flashes.
		ksRotX[0] = new Keyframe(0.0f, srl.x);    // both Dur= 0.0~0.035
		ksRotX[1] = new Keyframe(0.075f, srl.x);    // both Dur= 0.07~0.185
		ksRotX[2] = new Keyframe(0.275f,srul.x);    // both Dur= 0.21~0.25
		ksRotX[3] = new Keyframe(0.375f, srdl.x);    // both Dur= 0.315~0.325
		ksRotX[4] = new Keyframe(0.525f, srl.x);
		ksRotX[5] = new Keyframe(0.825f, srl.x); 
		
		ksRotX[6] = new Keyframe(1.025f,srul.x);
		ksRotX[7] = new Keyframe(1.125f, srdl.x);
		ksRotX[8] = new Keyframe(1.275f, srl.x);
		
		ksRotX[9] = new Keyframe(1.5f, srl.x);
		
		// The y, z and w arrays repeat the x times with the other quaternion components. All four
		// must keep the same times, or a key would mix two poses.
		ksRotY[0] = new Keyframe(0.0f, srl.y);    // both Dur= 0.0~0.035
		ksRotY[1] = new Keyframe(0.075f, srl.y);    // both Dur= 0.07~0.185
		ksRotY[2] = new Keyframe(0.275f,srul.y);    // both Dur= 0.21~0.25
		ksRotY[3] = new Keyframe(0.375f, srdl.y);    // both Dur= 0.315~0.325
		ksRotY[4] = new Keyframe(0.525f, srl.y);
		ksRotY[5] = new Keyframe(0.825f, srl.y); 
		
		ksRotY[6] = new Keyframe(1.025f,srul.y);
		ksRotY[7] = new Keyframe(1.125f, srdl.y);
		ksRotY[8] = new Keyframe(1.275f, srl.y);
		
		ksRotY[9] = new Keyframe(1.5f, srl.y);
		
		ksRotZ[0] = new Keyframe(0.0f, srl.z);    // both Dur= 0.0~0.035
		ksRotZ[1] = new Keyframe(0.075f, srl.z);    // both Dur= 0.07~0.185
		ksRotZ[2] = new Keyframe(0.275f,srul.z);    // both Dur= 0.21~0.25
		ksRotZ[3] = new Keyframe(0.375f, srdl.z);    // both Dur= 0.315~0.325
		ksRotZ[4] = new Keyframe(0.525f, srl.z);
		ksRotZ[5] = new Keyframe(0.825f, srl.z); 
		
		ksRotZ[6] = new Keyframe(1.025f,srul.z);
		ksRotZ[7] = new Keyframe(1.125f, srdl.z);
		ksRotZ[8] = new Keyframe(1.275f, srl.z);
		
		ksRotZ[9] = new Keyframe(1.5f, srl.z);
		
		ksRotW[0] = new Keyframe(0.0f, srl.w);    // both Dur= 0.0~0.035
		ksRotW[1] = new Keyframe(0.075f, srl.w);    // both Dur= 0.07~0.185
		ksRotW[2] = new Keyframe(0.275f,srul.w);    // both Dur= 0.21~0.25
		ksRotW[3] = new Keyframe(0.375f, srdl.w);    // both Dur= 0.315~0.325
		ksRotW[4] = new Keyframe(0.525f, srl.w);
		ksRotW[5] = new Keyframe(0.825f, srl.w); 
		
		ksRotW[6] = new Keyframe(1.025f,srul.w);
		ksRotW[7] = new Keyframe(1.125f, srdl.w);
		ksRotW[8] = new Keyframe(1.275f, srl.w);
		
		ksRotW[9] = new Keyframe(1.5f, srl.w);
		
		// Each curve drives one localRotation component. The full poses exist only at key times;
		// between keys each component is interpolated on its own.
		AnimationCurve curveRotX = new AnimationCurve(ksRotX);
		AnimationCurve curveRotY = new AnimationCurve(ksRotY);
		AnimationCurve curveRotZ = new AnimationCurve(ksRotZ);
		AnimationCurve curveRotW = new AnimationCurve(ksRotW);

		
		clip4Step1 = new AnimationClip();
		clip4Step1.legacy = true;
		clip4Step1.SetCurve("",typeof(Transform), "localRotation.x", curveRotX);
		clip4Step1.SetCurve("",typeof(Transform), "localRotation.y", curveRotY);
		clip4Step1.SetCurve("",typeof(Transform), "localRotation.z", curveRotZ);
		clip4Step1.SetCurve("",typeof(Transform), "localRotation.w", curveRotW);
			
			
		// Registered under all three names, so the left stick moves the same way in every step.
		lsAnim.AddClip(clip4Step1, "step1");
		leftStick.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
		
		lsAnim.AddClip(clip4Step1, "step2");
		leftStick.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
		
		lsAnim.AddClip(clip4Step1, "step3");
		leftStick.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;

		

		//----RSTICK ROTATE-----//
		rsAnim.GetComponent<Animation>();
		
		// Seventeen keys: four identical 0.375 s cycles plus the closing key.
		ksRotX1 = new Keyframe[17];
		ksRotY1 = new Keyframe[17];
		ksRotZ1 = new Keyframe[17];
		ksRotW1 = new Keyframe[17];
		
		
		// Each cycle, for example the first: hrdr at 0, hrr at 0.15 held to 0.175, up to hrur at
		// 0.275, back to hrdr at 0.375. The hrdr keys at 0, 0.375, 0.75 and 1.125 match the hihat
		// flashes. The one at 1.5 meets time 0 when the loop wraps.
		ksRotX1[0] = new Keyframe(0.0f, hrdr.x);
		ksRotX1[1] = new Keyframe(0.15f, hrr.x);
		ksRotX1[2] = new Keyframe(0.175f, hrr.x);
		ksRotX1[3] = new Keyframe(0.275f, hrur.x);
		ksRotX1[4] = new Keyframe(0.375f, hrdr.x);
		ksRotX1[5] = new Keyframe(0.525f, hrr.x);
		ksRotX1[6] = new Keyframe(0.55f, hrr.x);
		ksRotX1[7] = new Keyframe(0.65f, hrur.x);
		ksRotX1[8] = new Keyframe(0.75f, hrdr.x);
		ksRotX1[9] = new Keyframe(0.9f, hrr.x);
		ksRotX1[10] = new Keyframe(0.925f, hrr.x);
		ksRotX1[11] = new Keyframe(1.025f, hrur.x);
		ksRotX1[12] = new Keyframe(1.125f, hrdr.x);
		ksRotX1[13] = new Keyframe(1.275f, hrr.x);
		ksRotX1[14] = new Keyframe(1.3f, hrr.x);
		ksRotX1[15] = new Keyframe(1.4f, hrur.x);
		ksRotX1[16] = new Keyframe(1.5f, hrdr.x);
		
		// Same seventeen times as ksRotX1, for the y component.
		ksRotY1[0] = new Keyframe(0.0f, hrdr.y);
		ksRotY1[1] = new Keyframe(0.15f, hrr.y);
		ksRotY1[2] = new Keyframe(0.175f, hrr.y);
		ksRotY1[3] = new Keyframe(0.275f, hrur.y);
		ksRotY1[4] = new Keyframe(0.375f, hrdr.y);
		ksRotY1[5] = new Keyframe(0.525f, hrr.y);
		ksRotY1[6] = new Keyframe(0.55f, hrr.y);
		ksRotY1[7] = new Keyframe(0.65f, hrur.y);
		ksRotY1[8] = new Keyframe(0.75f, hrdr.y);
		ksRotY1[9] = new Keyframe(0.9f, hrr.y);
		ksRotY1[10] = new Keyframe(0.925f, hrr.y);
		ksRotY1[11] = new Keyframe(1.025f, hrur.y);
		ksRotY1[12] = new Keyframe(1.125f, hrdr.y);
		ksRotY1[13] = new Keyframe(1.275f, hrr.y);
		ksRotY1[14] = new Keyframe(1.3f, hrr.y);
		ksRotY1[15] = new Keyframe(1.4f, hrur.y);
		ksRotY1[16] = new Keyframe(1.5f, hrdr.y);
		
		ksRotZ1[0] = new Keyframe(0.0f, hrdr.z);
		ksRotZ1[1] = new Keyframe(0.15f, hrr.z);
		ksRotZ1[2] = new Keyframe(0.175f, hrr.z);
		ksRotZ1[3] = new Keyframe(0.275f, hrur.z);
		ksRotZ1[4] = new Keyframe(0.375f, hrdr.z);
		ksRotZ1[5] = new Keyframe(0.525f, hrr.z);
		ksRotZ1[6] = new Keyframe(0.55f, hrr.z);
		ksRotZ1[7] = new Keyframe(0.65f, hrur.z);
		ksRotZ1[8] = new Keyframe(0.75f, hrdr.z);
		ksRotZ1[9] = new Keyframe(0.9f, hrr.z);
		ksRotZ1[10] = new Keyframe(0.925f, hrr.z);
		ksRotZ1[11] = new Keyframe(1.025f, hrur.z);
		ksRotZ1[12] = new Keyframe(1.125f, hrdr.z);
		ksRotZ1[13] = new Keyframe(1.275f, hrr.z);
		ksRotZ1[14] = new Keyframe(1.3f, hrr.z);
		ksRotZ1[15] = new Keyframe(1.4f, hrur.z);
		ksRotZ1[16] = new Keyframe(1.5f, hrdr.z);
		
		ksRotW1[0] = new Keyframe(0.0f, hrdr.w);
		ksRotW1[1] = new Keyframe(0.15f, hrr.w);
		ksRotW1[2] = new Keyframe(0.175f, hrr.w);
		ksRotW1[3] = new Keyframe(0.275f, hrur.w);
		ksRotW1[4] = new Keyframe(0.375f, hrdr.w);
		ksRotW1[5] = new Keyframe(0.525f, hrr.w);
		ksRotW1[6] = new Keyframe(0.55f, hrr.w);
		ksRotW1[7] = new Keyframe(0.65f, hrur.w);
		ksRotW1[8] = new Keyframe(0.75f, hrdr.w);
		ksRotW1[9] = new Keyframe(0.9f, hrr.w);
		ksRotW1[10] = new Keyframe(0.925f, hrr.w);
		ksRotW1[11] = new Keyframe(1.025f, hrur.w);
		ksRotW1[12] = new Keyframe(1.125f, hrdr.w);
		ksRotW1[13] = new Keyframe(1.275f, hrr.w);
		ksRotW1[14] = new Keyframe(1.3f, hrr.w);
		ksRotW1[15] = new Keyframe(1.4f, hrur.w);
		ksRotW1[16] = new Keyframe(1.5f, hrdr.w);
		
		
		AnimationCurve curve1RotX = new AnimationCurve(ksRotX1);
		AnimationCurve curve1RotY = new AnimationCurve(ksRotY1);
		AnimationCurve curve1RotZ = new AnimationCurve(ksRotZ1);
		AnimationCurve curve1RotW = new AnimationCurve(ksRotW1);
		
		
		clip3Step1 = new AnimationClip();
		clip3Step1.legacy = true;
		clip3Step1.SetCurve("",typeof(Transform), "localRotation.x", curve1RotX);
		clip3Step1.SetCurve("",typeof(Transform), "localRotation.y", curve1RotY);
		clip3Step1.SetCurve("",typeof(Transform), "localRotation.z", curve1RotZ);
		clip3Step1.SetCurve("",typeof(Transform), "localRotation.w", curve1RotW);
		
		// One clip under all three names, so the right stick also ignores the step.
		rsAnim.AddClip(clip3Step1, "step1");
		rightStick.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
		
		rsAnim.AddClip(clip3Step1, "step2");
		rightStick.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
		
		rsAnim.AddClip(clip3Step1, "step3");
		rightStick.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;
		
		
		
		//----KICKPEDAL ROTATE R-----//
	
		float kpStart = 0f;
		// Pedal timeline shared by the right pedal and beater: down at kpStart 0, up by 0.07, held
		// to 0.137, down at 0.187, up again at 0.257. Each down key lands on a bongo hit in
		// Full().
		float kpInc = 0.07f;
		float kpInc2 = 0.137f;
		float kpInc3 = 0.187f;
		float kpInc4 = 0.257f;
		// Second pair of hits: held up until 0.7, down at 0.75, up at 0.82 and held to 0.887, then
		// down at kpHalfOut 0.937.
		float kpHalf = 0.7f;
		float kpHalf2 = 0.75f;
		float kpHalf3 = 0.82f;
		float kpHalf4 = 0.887f;
		
		// The 0.937 down key is the fourth bongo hit. After it the pedal rises to RPU by 1.007 and
		// stays there through 1.077 and 1.5.
		float kpHalfOut = 0.937f;
		float kpHalfOutInc =  1.007f;  //  second half tempo step next to the normal step
		float kpHalfOutInc2 =  1.077f;	// second half tempo step next to the normal step
		
		// The end key makes the pedal clips 1.5 s long like the rest. When the loop wraps, the
		// pedal goes from RPU straight to the RPD key at time 0, the first strike.
		float kpEnd = 1.5f;
		// Thirteen keys, one for each time variable from kpStart to kpEnd. The times must stay
		// ascending in slot order.
		ksRotX2 = new Keyframe[13];
		ksRotY2 = new Keyframe[13];
		ksRotZ2 = new Keyframe[13];
		ksRotW2 = new Keyframe[13];

		ksRotX2[0] = new Keyframe(kpStart, RPD.x); 
		ksRotY2[0] = new Keyframe(kpStart, RPD.y); 
		ksRotZ2[0] = new Keyframe(kpStart, RPD.z); 
		ksRotW2[0] = new Keyframe(kpStart, RPD.w); 
		
		ksRotX2[1] = new Keyframe(kpInc, RPU.x); 
		ksRotY2[1] = new Keyframe(kpInc, RPU.y); 
		ksRotZ2[1] = new Keyframe(kpInc, RPU.z); 
		ksRotW2[1] = new Keyframe(kpInc, RPU.w); 

		ksRotX2[2] = new Keyframe(kpInc2, RPU.x); 
		ksRotY2[2] = new Keyframe(kpInc2, RPU.y); 
		ksRotZ2[2] = new Keyframe(kpInc2, RPU.z); 
		ksRotW2[2] = new Keyframe(kpInc2, RPU.w); 
		
		ksRotX2[3] = new Keyframe(kpInc3, RPD.x); 
		ksRotY2[3] = new Keyframe(kpInc3, RPD.y); 
		ksRotZ2[3] = new Keyframe(kpInc3, RPD.z); 
		ksRotW2[3] = new Keyframe(kpInc3, RPD.w); 
		
		ksRotX2[4] = new Keyframe(kpInc4, RPU.x); 
		ksRotY2[4] = new Keyframe(kpInc4, RPU.y); 
		ksRotZ2[4] = new Keyframe(kpInc4, RPU.z); 
		ksRotW2[4] = new Keyframe(kpInc4, RPU.w); 
		
		ksRotX2[5] = new Keyframe(kpHalf, RPU.x); 
		ksRotY2[5] = new Keyframe(kpHalf, RPU.y); 
		ksRotZ2[5] = new Keyframe(kpHalf, RPU.z); 
		ksRotW2[5] = new Keyframe(kpHalf, RPU.w);
		
		ksRotX2[6] = new Keyframe(kpHalf2, RPD.x); 
		ksRotY2[6] = new Keyframe(kpHalf2, RPD.y); 
		ksRotZ2[6] = new Keyframe(kpHalf2, RPD.z); 
		ksRotW2[6] = new Keyframe(kpHalf2, RPD.w); 
		
		ksRotX2[7] = new Keyframe(kpHalf3, RPU.x); 
		ksRotY2[7] = new Keyframe(kpHalf3, RPU.y); 
		ksRotZ2[7] = new Keyframe(kpHalf3, RPU.z); 
		ksRotW2[7] = new Keyframe(kpHalf3, RPU.w); 
		
		ksRotX2[8] = new Keyframe(kpHalf4, RPU.x); 
		ksRotY2[8] = new Keyframe(kpHalf4, RPU.y); 
		ksRotZ2[8] = new Keyframe(kpHalf4, RPU.z); 
		ksRotW2[8] = new Keyframe(kpHalf4, RPU.w);
		
		ksRotX2[9] = new Keyframe(kpHalfOut, RPD.x); 
		ksRotY2[9] = new Keyframe(kpHalfOut, RPD.y); 
		ksRotZ2[9] = new Keyframe(kpHalfOut, RPD.z); 
		ksRotW2[9] = new Keyframe(kpHalfOut, RPD.w); 
		

		ksRotX2[10] = new Keyframe(kpHalfOutInc, RPU.x); 
		ksRotY2[10] = new Keyframe(kpHalfOutInc, RPU.y); 
		ksRotZ2[10] = new Keyframe(kpHalfOutInc, RPU.z); 
		ksRotW2[10] = new Keyframe(kpHalfOutInc, RPU.w); 
		
		ksRotX2[11] = new Keyframe(kpHalfOutInc2, RPU.x); 
		ksRotY2[11] = new Keyframe(kpHalfOutInc2, RPU.y); 
		ksRotZ2[11] = new Keyframe(kpHalfOutInc2, RPU.z); 
		ksRotW2[11] = new Keyframe(kpHalfOutInc2, RPU.w); 

		ksRotX2[12] = new Keyframe(kpEnd, RPU.x); 
		ksRotY2[12] = new Keyframe(kpEnd, RPU.y); 
		ksRotZ2[12] = new Keyframe(kpEnd, RPU.z); 
		ksRotW2[12] = new Keyframe(kpEnd, RPU.w); 
		
		
		AnimationCurve curve2RotX = new AnimationCurve(ksRotX2);
		AnimationCurve curve2RotY = new AnimationCurve(ksRotY2);
		AnimationCurve curve2RotZ = new AnimationCurve(ksRotZ2);
		AnimationCurve curve2RotW = new AnimationCurve(ksRotW2);
		
		
		clipKPRStep1 = new AnimationClip();
		clipKPRStep1.legacy = true;
		clipKPRStep1.SetCurve("",typeof(Transform), "localRotation.x", curve2RotX);
		clipKPRStep1.SetCurve("",typeof(Transform), "localRotation.y", curve2RotY);
		clipKPRStep1.SetCurve("",typeof(Transform), "localRotation.z", curve2RotZ);
		clipKPRStep1.SetCurve("",typeof(Transform), "localRotation.w", curve2RotW);
		
		// Same clip for all three steps; the right foot plays the same four hits in each.
		kpRAnim.AddClip(clipKPRStep1, "step1");
		kickPedalR.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
		
		kpRAnim.AddClip(clipKPRStep1, "step2");
		kickPedalR.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
		
		kpRAnim.AddClip(clipKPRStep1, "step3");
		kickPedalR.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;
	
		
		//-----KICKBEATER ROTATE R------//
		
		ksRotX3 = new Keyframe[13];
		// The beater arrays use the pedal's times with RBD and RBU in place of RPD and RPU, so
		// pedal and beater move together. Change both timelines together.
		ksRotY3 = new Keyframe[13];
		ksRotZ3 = new Keyframe[13];
		ksRotW3 = new Keyframe[13];

		ksRotX3[0] = new Keyframe(kpStart, RBD.x); 
		ksRotY3[0] = new Keyframe(kpStart, RBD.y); 
		ksRotZ3[0] = new Keyframe(kpStart, RBD.z); 
		ksRotW3[0] = new Keyframe(kpStart, RBD.w); 
		
		ksRotX3[1] = new Keyframe(kpInc, RBU.x); 
		ksRotY3[1] = new Keyframe(kpInc, RBU.y); 
		ksRotZ3[1] = new Keyframe(kpInc, RBU.z); 
		ksRotW3[1] = new Keyframe(kpInc, RBU.w); 

		ksRotX3[2] = new Keyframe(kpInc2, RBU.x); 
		ksRotY3[2] = new Keyframe(kpInc2, RBU.y); 
		ksRotZ3[2] = new Keyframe(kpInc2, RBU.z); 
		ksRotW3[2] = new Keyframe(kpInc2, RBU.w); 
		
		ksRotX3[3] = new Keyframe(kpInc3, RBD.x); 
		ksRotY3[3] = new Keyframe(kpInc3, RBD.y); 
		ksRotZ3[3] = new Keyframe(kpInc3, RBD.z); 
		ksRotW3[3] = new Keyframe(kpInc3, RBD.w); 
		
		ksRotX3[4] = new Keyframe(kpInc4, RBU.x); 
		ksRotY3[4] = new Keyframe(kpInc4, RBU.y); 
		ksRotZ3[4] = new Keyframe(kpInc4, RBU.z); 
		ksRotW3[4] = new Keyframe(kpInc4, RBU.w); 
		
		ksRotX3[5] = new Keyframe(kpHalf, RBU.x); 
		ksRotY3[5] = new Keyframe(kpHalf, RBU.y); 
		ksRotZ3[5] = new Keyframe(kpHalf, RBU.z); 
		ksRotW3[5] = new Keyframe(kpHalf, RBU.w);
		
		ksRotX3[6] = new Keyframe(kpHalf2, RBD.x); 
		ksRotY3[6] = new Keyframe(kpHalf2, RBD.y); 
		ksRotZ3[6] = new Keyframe(kpHalf2, RBD.z); 
		ksRotW3[6] = new Keyframe(kpHalf2, RBD.w); 
		
		ksRotX3[7] = new Keyframe(kpHalf3, RBU.x); 
		ksRotY3[7] = new Keyframe(kpHalf3, RBU.y); 
		ksRotZ3[7] = new Keyframe(kpHalf3, RBU.z); 
		ksRotW3[7] = new Keyframe(kpHalf3, RBU.w); 
		
		ksRotX3[8] = new Keyframe(kpHalf4, RBU.x); 
		ksRotY3[8] = new Keyframe(kpHalf4, RBU.y); 
		ksRotZ3[8] = new Keyframe(kpHalf4, RBU.z); 
		ksRotW3[8] = new Keyframe(kpHalf4, RBU.w);
		
		
		ksRotX3[9] = new Keyframe(kpHalfOut, RBD.x); 
		ksRotY3[9] = new Keyframe(kpHalfOut, RBD.y); 
		ksRotZ3[9] = new Keyframe(kpHalfOut, RBD.z); 
		ksRotW3[9] = new Keyframe(kpHalfOut, RBD.w); 
		
		ksRotX3[10] = new Keyframe(kpHalfOutInc, RBU.x); 
		ksRotY3[10] = new Keyframe(kpHalfOutInc, RBU.y); 
		ksRotZ3[10] = new Keyframe(kpHalfOutInc, RBU.z); 
		ksRotW3[10] = new Keyframe(kpHalfOutInc, RBU.w);
		
		// second half tempo step next to the normal step
		ksRotX3[11] = new Keyframe(kpHalfOutInc2, RBU.x); 
		ksRotY3[11] = new Keyframe(kpHalfOutInc2, RBU.y); 
		ksRotZ3[11] = new Keyframe(kpHalfOutInc2, RBU.z); 
		ksRotW3[11] = new Keyframe(kpHalfOutInc2, RBU.w); 
		
		ksRotX3[12] = new Keyframe(kpEnd, RBU.x); 
		ksRotY3[12] = new Keyframe(kpEnd, RBU.y); 
		ksRotZ3[12] = new Keyframe(kpEnd, RBU.z); 
		ksRotW3[12] = new Keyframe(kpEnd, RBU.w); 
		
		
		AnimationCurve curve3RotX = new AnimationCurve(ksRotX3);
		AnimationCurve curve3RotY = new AnimationCurve(ksRotY3);
		AnimationCurve curve3RotZ = new AnimationCurve(ksRotZ3);
		AnimationCurve curve3RotW = new AnimationCurve(ksRotW3);
		
		
		clipKBRStep1 = new AnimationClip();
		clipKBRStep1.legacy = true;
		clipKBRStep1.SetCurve("",typeof(Transform), "localRotation.x", curve3RotX);
		clipKBRStep1.SetCurve("",typeof(Transform), "localRotation.y", curve3RotY);
		clipKBRStep1.SetCurve("",typeof(Transform), "localRotation.z", curve3RotZ);
		clipKBRStep1.SetCurve("",typeof(Transform), "localRotation.w", curve3RotW);
		
		// All three names share one clip, as with the right pedal.
		kbRAnim.AddClip(clipKBRStep1, "step1");
		kickBeaterR.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
		
		kbRAnim.AddClip(clipKBRStep1, "step2");
		kickBeaterR.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
		
		kbRAnim.AddClip(clipKBRStep1, "step3");
		kickBeaterR.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;
		
		//----KICKPEDAL ROTATE L-----//
		
		// 2 full step clips and 1 half step and one extra half step next to the normal step
		float kpHStart = 0f;
		
		// third pedal
		float kp3Start = 0.793f;
		// Left pedal press for step two: still up at 0.793, down to LPD at 0.843 on the extra
		// step-two hit, up again at 0.913. That is 0.05 s going down and 0.07 s coming up.
		float kp3Up = 0.843f;		// second half tempo step durations: 35~38
		float kp3Down = 0.913f;	// second half tempo step durations: 42~45
		// kp3End and kp4End hold the rest pose until 1.5, so these clips loop with the same period
		// as the others.
		float kp3End = 1.5f;	
		
		// second half step next to the normal step
		float kp4Start = 0.981f;
		// The step-three press has the same shape shifted by 0.188 s: start 0.981, down at 1.031
		// on the extra step-three hit, up at 1.101.
		float kp4Up = 1.031f;		// second half tempo step durations: 35~38
		float kp4Down = 1.101f;	// second half tempo step durations: 42~45
		float kp4End = 1.5f;	
		
		// Five keys: rest at 0, rest at the press start, down, up, rest at 1.5.
		ksRotX4 = new Keyframe[5];
		ksRotY4 = new Keyframe[5];
		ksRotZ4 = new Keyframe[5];
		ksRotW4 = new Keyframe[5];
		
		ksRotX4[0] = new Keyframe(kpHStart, LPU.x); 
		ksRotY4[0] = new Keyframe(kpHStart, LPU.y); 
		ksRotZ4[0] = new Keyframe(kpHStart, LPU.z); 
		ksRotW4[0] = new Keyframe(kpHStart, LPU.w); 
		
		ksRotX4[1] = new Keyframe(kp3Start, LPU.x); 
		ksRotY4[1] = new Keyframe(kp3Start, LPU.y); 
		ksRotZ4[1] = new Keyframe(kp3Start, LPU.z); 
		ksRotW4[1] = new Keyframe(kp3Start, LPU.w);
		
		ksRotX4[2] = new Keyframe(kp3Up, LPD.x);
		ksRotY4[2] = new Keyframe(kp3Up, LPD.y);
		ksRotZ4[2] = new Keyframe(kp3Up, LPD.z);
		ksRotW4[2] = new Keyframe(kp3Up, LPD.w);

		ksRotX4[3] = new Keyframe(kp3Down, LPU.x); 
		ksRotY4[3] = new Keyframe(kp3Down, LPU.y); 
		ksRotZ4[3] = new Keyframe(kp3Down, LPU.z); 
		ksRotW4[3] = new Keyframe(kp3Down, LPU.w);
		
		ksRotX4[4] = new Keyframe(kp3End, LPU.x); 
		ksRotY4[4] = new Keyframe(kp3End, LPU.y); 
		ksRotZ4[4] = new Keyframe(kp3End, LPU.z); 
		ksRotW4[4] = new Keyframe(kp3End, LPU.w); 
		
		AnimationCurve curve4RotX = new AnimationCurve(ksRotX4);
		AnimationCurve curve4RotY = new AnimationCurve(ksRotY4);
		AnimationCurve curve4RotZ = new AnimationCurve(ksRotZ4);
		AnimationCurve curve4RotW = new AnimationCurve(ksRotW4);


		clipKPLStep1 = new AnimationClip();
		clipKPLStep1.legacy = true;
		
		clipKPLStep2 = new AnimationClip();
		clipKPLStep2.legacy = true;
		
		// clipKPLStep2 is built from the kp3 times, so the left pedal presses only in the step2
		// state.
		clipKPLStep2.SetCurve("",typeof(Transform), "localRotation.x", curve4RotX);
		clipKPLStep2.SetCurve("",typeof(Transform), "localRotation.y", curve4RotY);
		clipKPLStep2.SetCurve("",typeof(Transform), "localRotation.z", curve4RotZ);
		clipKPLStep2.SetCurve("",typeof(Transform), "localRotation.w", curve4RotW);

		
		kpLAnim.AddClip(clipKPLStep1, "step1");
		kickPedalL.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
		
		kpLAnim.AddClip(clipKPLStep2, "step2");
		kickPedalL.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
	
		
		
		//----SKIPPED KP ROTATE-----//	third full steps
		ksRotX4 = new Keyframe[5];
		// New arrays and new curve locals are used for step three. The step2 clip already had its
		// curves set before these locals are replaced.
		ksRotY4 = new Keyframe[5];
		ksRotZ4 = new Keyframe[5];
		ksRotW4 = new Keyframe[5];
		ksRotX4[0] = new Keyframe(kpHStart, LPU.x); 
		ksRotY4[0] = new Keyframe(kpHStart, LPU.y); 
		ksRotZ4[0] = new Keyframe(kpHStart, LPU.z); 
		ksRotW4[0] = new Keyframe(kpHStart, LPU.w); 
		
		// The kp4 times give the step-three press at 1.031.
		ksRotX4[1] = new Keyframe(kp4Start, LPU.x); 
		ksRotY4[1] = new Keyframe(kp4Start, LPU.y); 
		ksRotZ4[1] = new Keyframe(kp4Start, LPU.z); 
		ksRotW4[1] = new Keyframe(kp4Start, LPU.w);
		
		ksRotX4[2] = new Keyframe(kp4Up, LPD.x);
		ksRotY4[2] = new Keyframe(kp4Up, LPD.y);
		ksRotZ4[2] = new Keyframe(kp4Up, LPD.z);
		ksRotW4[2] = new Keyframe(kp4Up, LPD.w);

		ksRotX4[3] = new Keyframe(kp4Down, LPU.x); 
		ksRotY4[3] = new Keyframe(kp4Down, LPU.y); 
		ksRotZ4[3] = new Keyframe(kp4Down, LPU.z); 
		ksRotW4[3] = new Keyframe(kp4Down, LPU.w);
		
		ksRotX4[4] = new Keyframe(kp4End, LPU.x); 
		ksRotY4[4] = new Keyframe(kp4End, LPU.y); 
		ksRotZ4[4] = new Keyframe(kp4End, LPU.z); 
		ksRotW4[4] = new Keyframe(kp4End, LPU.w); 
		
		curve4RotX = new AnimationCurve(ksRotX4);
		curve4RotY = new AnimationCurve(ksRotY4);
		curve4RotZ = new AnimationCurve(ksRotZ4);
		curve4RotW = new AnimationCurve(ksRotW4);
		
		clipKPLStep3 = new AnimationClip();
		clipKPLStep3.legacy = true;
		clipKPLStep3.SetCurve("",typeof(Transform), "localRotation.x", curve4RotX);
		clipKPLStep3.SetCurve("",typeof(Transform), "localRotation.y", curve4RotY);
		clipKPLStep3.SetCurve("",typeof(Transform), "localRotation.z", curve4RotZ);
		clipKPLStep3.SetCurve("",typeof(Transform), "localRotation.w", curve4RotW);
		
		// The step3 state of the left pedal gets the kp4 clip.
		kpLAnim.AddClip(clipKPLStep3, "step3");
		kickPedalL.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;
		
		//----KICKBEATER ROTATE L-----//
		
		ksRotX5 = new Keyframe[5];
		// The left beater arrays copy the left pedal's kp3 timeline with LBU and LBD, so beater
		// and pedal press together.
		ksRotY5 = new Keyframe[5];
		ksRotZ5 = new Keyframe[5];
		ksRotW5 = new Keyframe[5];
		
		ksRotX5[0] = new Keyframe(kpHStart, LBU.x); 
		ksRotY5[0] = new Keyframe(kpHStart, LBU.y); 
		ksRotZ5[0] = new Keyframe(kpHStart, LBU.z); 
		ksRotW5[0] = new Keyframe(kpHStart, LBU.w); 
		
		ksRotX5[1] = new Keyframe(kp3Start, LBU.x); 
		ksRotY5[1] = new Keyframe(kp3Start, LBU.y); 
		ksRotZ5[1] = new Keyframe(kp3Start, LBU.z); 
		ksRotW5[1] = new Keyframe(kp3Start, LBU.w);
		
		ksRotX5[2] = new Keyframe(kp3Up, LBD.x);
		ksRotY5[2] = new Keyframe(kp3Up, LBD.y);
		ksRotZ5[2] = new Keyframe(kp3Up, LBD.z);
		ksRotW5[2] = new Keyframe(kp3Up, LBD.w);

		ksRotX5[3] = new Keyframe(kp3Down, LBU.x); 
		ksRotY5[3] = new Keyframe(kp3Down, LBU.y); 
		ksRotZ5[3] = new Keyframe(kp3Down, LBU.z); 
		ksRotW5[3] = new Keyframe(kp3Down, LBU.w); 
		
		ksRotX5[4] = new Keyframe(kp3End, LBU.x); 
		ksRotY5[4] = new Keyframe(kp3End, LBU.y); 
		ksRotZ5[4] = new Keyframe(kp3End, LBU.z); 
		ksRotW5[4] = new Keyframe(kp3End, LBU.w); 
		
		AnimationCurve curve5RotX = new AnimationCurve(ksRotX5);
		AnimationCurve curve5RotY = new AnimationCurve(ksRotY5);
		AnimationCurve curve5RotZ = new AnimationCurve(ksRotZ5);
		AnimationCurve curve5RotW = new AnimationCurve(ksRotW5);
		
		
		clipKBLStep1 = new AnimationClip();
		clipKBLStep1.legacy = true;
		clipKBLStep2 = new AnimationClip();
		clipKBLStep2.legacy = true;
		
		// clipKBLStep2 takes the kp3 beater curves, matching clipKPLStep2.
		clipKBLStep2.SetCurve("",typeof(Transform), "localRotation.x", curve5RotX);
		clipKBLStep2.SetCurve("",typeof(Transform), "localRotation.y", curve5RotY);
		clipKBLStep2.SetCurve("",typeof(Transform), "localRotation.z", curve5RotZ);
		clipKBLStep2.SetCurve("",typeof(Transform), "localRotation.w", curve5RotW);
		
		
		kbLAnim.AddClip(clipKBLStep1, "step1");
		kickBeaterL.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
		
		kbLAnim.AddClip(clipKBLStep2, "step2");
		kickBeaterL.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;

		//----SKIPPED KP ROTATE-----//
		ksRotX5 = new Keyframe[5];
		// Rebuilt with the kp4 times for step three, mirroring the left pedal's step3 clip.
		ksRotY5 = new Keyframe[5];
		ksRotZ5 = new Keyframe[5];
		ksRotW5 = new Keyframe[5];
		ksRotX5[0] = new Keyframe(kpHStart, LBU.x); 
		ksRotY5[0] = new Keyframe(kpHStart, LBU.y); 
		ksRotZ5[0] = new Keyframe(kpHStart, LBU.z); 
		ksRotW5[0] = new Keyframe(kpHStart, LBU.w);
		
		ksRotX5[1] = new Keyframe(kp4Start, LBU.x); 
		ksRotY5[1] = new Keyframe(kp4Start, LBU.y); 
		ksRotZ5[1] = new Keyframe(kp4Start, LBU.z); 
		ksRotW5[1] = new Keyframe(kp4Start, LBU.w);
		
		ksRotX5[2] = new Keyframe(kp4Up, LBD.x);
		ksRotY5[2] = new Keyframe(kp4Up, LBD.y);
		ksRotZ5[2] = new Keyframe(kp4Up, LBD.z);
		ksRotW5[2] = new Keyframe(kp4Up, LBD.w);

		ksRotX5[3] = new Keyframe(kp4Down, LBU.x); 
		ksRotY5[3] = new Keyframe(kp4Down, LBU.y); 
		ksRotZ5[3] = new Keyframe(kp4Down, LBU.z); 
		ksRotW5[3] = new Keyframe(kp4Down, LBU.w); 
		
		ksRotX5[4] = new Keyframe(kp4End, LBU.x); 
		ksRotY5[4] = new Keyframe(kp4End, LBU.y); 
		ksRotZ5[4] = new Keyframe(kp4End, LBU.z); 
		ksRotW5[4] = new Keyframe(kp4End, LBU.w); 
		
		curve5RotX = new AnimationCurve(ksRotX5);
		curve5RotY = new AnimationCurve(ksRotY5);
		curve5RotZ = new AnimationCurve(ksRotZ5);
		curve5RotW = new AnimationCurve(ksRotW5);
		
		
		clipKBLStep3 = new AnimationClip();
		clipKBLStep3.legacy = true;
		clipKBLStep3.SetCurve("",typeof(Transform), "localRotation.x", curve5RotX);
		clipKBLStep3.SetCurve("",typeof(Transform), "localRotation.y", curve5RotY);
		clipKBLStep3.SetCurve("",typeof(Transform), "localRotation.z", curve5RotZ);
		clipKBLStep3.SetCurve("",typeof(Transform), "localRotation.w", curve5RotW);
		
		// Every Animation cached in Awake now has looping step1, step2 and step3 states.
		kbLAnim.AddClip(clipKBLStep3, "step3");
		kickBeaterL.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;
	}
	
	
	//--------------------------------------METHODS--------------------------------------//
	
	private void Full ()
	{
		//---Bongo---//
		SSref.PCMAll = SSref.PCMBufferStepOneF;
		// The composite calls name no buffer, so the step they build is set only by the PCMAll
		// assignment above them. Keep each group below its assignment. Bongo hits fall at 0, .187,
		// .75 and .937 s of the 1.5 s track; the kick highlight and right pedal clips key their
		// hits to these times.
		SSref.CompositeSampleOntoTrack (0f, 1f);
		SSref.CompositeSampleOntoTrack (.187f, 1f);
		SSref.CompositeSampleOntoTrack (.75f, 1f);
		SSref.CompositeSampleOntoTrack (.937f, 1f);
		//---Djembe Ton---//
		SSref.CompositeSampleOntoTrackB (0f, .7f);
		// Ton hits sit on a steady 0.375 s grid: 0, .375, .75 and 1.125. The hihat flashes and
		// right stick downstrokes follow this grid.
		SSref.CompositeSampleOntoTrackB (.375f, .7f);
		SSref.CompositeSampleOntoTrackB (.75f, .7f);
		SSref.CompositeSampleOntoTrackB (1.125f, .7f);
		//---Djembe Off---//
		SSref.CompositeSampleOntoTrackA (.375f, .7f);
		// Off hits fall only at .375 and 1.125, the snare flash and left stick strike times.
		SSref.CompositeSampleOntoTrackA (1.125f, .7f);
		
		
		//---Bongo---//
		SSref.PCMAll = SSref.PCMBufferStepTwoF;
		// Step two repeats step one's bongo hits and adds .843 below, with .6 in place of 1. The
		// kick highlight and left pedal step2 clips mark that hit.
		SSref.CompositeSampleOntoTrack (0f, 1f);
		SSref.CompositeSampleOntoTrack (.187f, 1f);
		SSref.CompositeSampleOntoTrack (.75f, 1f);
		SSref.CompositeSampleOntoTrack (.843f, .6f);
		SSref.CompositeSampleOntoTrack (.937f, 1f);
		SSref.CompositeSampleOntoTrackA (.375f, .7f);
		SSref.CompositeSampleOntoTrackA (1.125f, .7f);
		//---Djembe Ton---//
		SSref.CompositeSampleOntoTrackB (0f, .7f);
		SSref.CompositeSampleOntoTrackB (.375f, .7f);
		SSref.CompositeSampleOntoTrackB (.75f, .7f);
		SSref.CompositeSampleOntoTrackB (1.125f, .7f);
		
		
		//---Bongo---//
		SSref.PCMAll = SSref.PCMBufferStepThreeF;
		// Step three keeps the base hits; its extra hit, at 1.031, follows below.
		SSref.CompositeSampleOntoTrack (0f, 1f);
		SSref.CompositeSampleOntoTrack (.187f, 1f);
		SSref.CompositeSampleOntoTrack (.75f, 1f);
		SSref.CompositeSampleOntoTrack (.937f, 1f);
		
		// second half step next to the normal step
		SSref.CompositeSampleOntoTrack (1.031f, .6f);
		
		//---Djembe Off---//
		SSref.CompositeSampleOntoTrackA (.375f, .7f);
		SSref.CompositeSampleOntoTrackA (1.125f, .7f);
		//---Djembe Ton---//
		SSref.CompositeSampleOntoTrackB (0f, .7f);
		SSref.CompositeSampleOntoTrackB (.375f, .7f);
		SSref.CompositeSampleOntoTrackB (.75f, .7f);
		SSref.CompositeSampleOntoTrackB (1.125f, .7f);
	}
	
	/// <summary>
	/// Fills the three T buffers for 2 s tracks through the Track2 methods. Every offset is the
	/// Full() offset times 2/1.5. For example, .187 becomes .25, .937 becomes 1.25 and .375 becomes
	/// .5. The step-two extra .843 becomes 1.125, and the step-three extra 1.031 becomes 1.375. The
	/// last hits sit at 1.5, inside the 2 s length.
	/// </summary>
	private void Third ()
	{
		//---Bongo---//
		SSref.PCMAll = SSref.PCMBufferStepOneT;
		SSref.CompositeSampleOntoTrack2 (0f, 1f);
		SSref.CompositeSampleOntoTrack2 (.25f, 1f);
		SSref.CompositeSampleOntoTrack2 (1f, 1f);
		SSref.CompositeSampleOntoTrack2 (1.25f, 1f);
		//---Djembe Off---//
		SSref.CompositeSampleOntoTrack2A (.5f, 1f);
		SSref.CompositeSampleOntoTrack2A (1.5f, 1f);
//---Djembe Ton---//
		SSref.CompositeSampleOntoTrack2B (0f, .7f);
		SSref.CompositeSampleOntoTrack2B (.5f, .7f);
		SSref.CompositeSampleOntoTrack2B (1f, .7f);
		SSref.CompositeSampleOntoTrack2B (1.5f, .7f);
		
		
		//---Bongo---//
		SSref.PCMAll = SSref.PCMBufferStepTwoT;
		SSref.CompositeSampleOntoTrack2 (0f, 1f);
		SSref.CompositeSampleOntoTrack2 (.25f, 1f);
		SSref.CompositeSampleOntoTrack2 (1f, 1f);
		
		// second half step
		SSref.CompositeSampleOntoTrack2 (1.125f, .6f);
		
		SSref.CompositeSampleOntoTrack2 (1.25f, 1f);
		//---Djembe Off---//
		SSref.CompositeSampleOntoTrack2A (.5f, 1f);
		SSref.CompositeSampleOntoTrack2A (1.5f, 1f);
		//---Djembe Ton---//
		SSref.CompositeSampleOntoTrack2B (0f, .7f);
		SSref.CompositeSampleOntoTrack2B (.5f, .7f);
		SSref.CompositeSampleOntoTrack2B (1f, .7f);
		SSref.CompositeSampleOntoTrack2B (1.5f, .7f);
		
		
		//---Bongo---//
		SSref.PCMAll = SSref.PCMBufferStepThreeT;
		SSref.CompositeSampleOntoTrack2 (0f, 1f);
		SSref.CompositeSampleOntoTrack2 (.25f, 1f);
		SSref.CompositeSampleOntoTrack2 (1f, 1f);
		SSref.CompositeSampleOntoTrack2 (1.25f, 1f);
		
		// The step-three extra: 1.031 times 4/3 gives 1.375.
		SSref.CompositeSampleOntoTrack2 (1.375f, .6f);
		
		//---Djembe Off---//
		SSref.CompositeSampleOntoTrack2A (.5f, 1f);
		SSref.CompositeSampleOntoTrack2A (1.5f, 1f);
//---Djembe Ton---//
		SSref.CompositeSampleOntoTrack2B (0f, .7f);
		SSref.CompositeSampleOntoTrack2B (.5f, .7f);
		SSref.CompositeSampleOntoTrack2B (1f, .7f);
		SSref.CompositeSampleOntoTrack2B (1.5f, .7f);
	}
	
	/// <summary>
	/// Fills the three H buffers for 3 s tracks through the Track3 methods. Every offset is the
	/// Full() offset doubled: .187 becomes .375, .75 becomes 1.5 and 1.125 becomes 2.25. The extras
	/// become .843 × 2 = 1.687 and 1.031 × 2 = 2.062. It ends by scheduling Assign.
	/// </summary>
	private void  Half ()
	{
		//---Bongo---//
		SSref.PCMAll = SSref.PCMBufferStepOneH;
		SSref.CompositeSampleOntoTrack3 (0f, 1f);
		SSref.CompositeSampleOntoTrack3 (.375f, 1f);
		SSref.CompositeSampleOntoTrack3 (1.5f, 1f);
		SSref.CompositeSampleOntoTrack3 (1.875f, 1f);
		//---Djembe Off---//
		SSref.CompositeSampleOntoTrack3A (.75f, 1f);
		SSref.CompositeSampleOntoTrack3A (2.25f, 1f);
		//---Djembe Ton---//
		SSref.CompositeSampleOntoTrack3B (0f, .7f);
		SSref.CompositeSampleOntoTrack3B (.75f, .7f);
		SSref.CompositeSampleOntoTrack3B (1.5f, .7f);
		SSref.CompositeSampleOntoTrack3B (2.25f, .7f);
		
		
				//---Bongo---//
		SSref.PCMAll = SSref.PCMBufferStepTwoH;
		SSref.CompositeSampleOntoTrack3 (0f, 1f);
		SSref.CompositeSampleOntoTrack3 (.375f, 1f);
		SSref.CompositeSampleOntoTrack3 (1.5f, 1f);
		
		// 1.687 is the step-two extra .843 doubled.
		SSref.CompositeSampleOntoTrack3 (1.687f, .6f);
		
		SSref.CompositeSampleOntoTrack3 (1.875f, 1f);
		//---Djembe Off---//
		SSref.CompositeSampleOntoTrack3A (.75f, 1f);
		SSref.CompositeSampleOntoTrack3A (2.25f, 1f);
		//---Djembe Ton---//
		SSref.CompositeSampleOntoTrack3B (0f, .7f);
		SSref.CompositeSampleOntoTrack3B (.75f, .7f);
		SSref.CompositeSampleOntoTrack3B (1.5f, .7f);
		SSref.CompositeSampleOntoTrack3B (2.25f, .7f);
		
		
		
		//---Bongo---//
		SSref.PCMAll = SSref.PCMBufferStepThreeH;
		SSref.CompositeSampleOntoTrack3 (0f, 1f);
		SSref.CompositeSampleOntoTrack3 (.375f, 1f);
		SSref.CompositeSampleOntoTrack3 (1.5f, 1f);
		SSref.CompositeSampleOntoTrack3 (1.875f, 1f);
		// second half step next to the normal step
		SSref.CompositeSampleOntoTrack3 (2.062f, .6f);
		
		//---Djembe Off---//
		SSref.CompositeSampleOntoTrack3A (.75f, 1f);
		SSref.CompositeSampleOntoTrack3A (2.25f, 1f);
		//---Djembe Ton---//
		SSref.CompositeSampleOntoTrack3B (0f, .7f);
		SSref.CompositeSampleOntoTrack3B (.75f, .7f);
		SSref.CompositeSampleOntoTrack3B (1.5f, .7f);
		SSref.CompositeSampleOntoTrack3B (2.25f, .7f);

		// Invoke finds Assign by this name string and runs it about 0.05 s later, after Start has
		// returned, so Third's buffers are filled by then too. Renaming Assign requires changing
		// this string.
		Invoke("Assign", 0.05f);
	}

	/// <summary>
	/// Reached only through the Invoke at the end of Half().
	/// </summary>
	private void Assign()
	{
		// Passes 1 to SSref.Assign, the same argument Awake gives TrackDurAssign.
		SSref.Assign(1);
	}
}
