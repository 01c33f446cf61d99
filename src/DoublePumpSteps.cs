using UnityEngine;

/// <summary>
/// Builds one double-pump exercise. Awake pushes the timing and starting poses into shared scripts.
/// Start writes the audio for four steps at three speeds and attaches looping "step1".."step4"
/// clips to every animated part.
/// </summary>
public class DoublePumpSteps : BaseFillsNew {

	/// <summary>
	/// The waits and track durations run at the same ratios, 1.5 : 2.0 : 3.0. Two-thirds speed is
	/// full times 4/3 and half speed is full times 2. Change them together or sound and animation
	/// drift apart.
	/// </summary>
	private float fullWait = 1.5f;
	private float thirdWait = 2.0f;
	private float halfWait = 3.0f;
	/// <summary>
	/// Every animation curve below ends its last key at 1.5, the same as this full-speed length.
	/// That way one loop of a clip lasts as long as one full-speed track.
	/// </summary>
	private float trackDuration = 1.5f;
	private float trackDuration2 = 2.0f;
	private float trackDuration3 = 3.0f;
	/// <summary>
	/// Runs before Start, so the shared durations and waits are set before any track is composited
	/// or any clip is added.
	/// </summary>
	void Awake () 
	{
		// Every step at one speed gets the same length: 1.5 for the F set, 2.0 for T and 3.0 for
		// H.
		SSref.stDur1F = trackDuration	;	//can be clip1.length
		SSref.stDur2F =	trackDuration	;	//can be clip2.length
		SSref.stDur3F = trackDuration	;	//can be clip3.length
		SSref.stDur4F =	trackDuration	;	//can be clip4.length
		SSref.stDur1T = trackDuration2	;	//can be clip1.length
		SSref.stDur2T = trackDuration2	;	//can be clip2.length
		SSref.stDur3T =	trackDuration2	;	//can be clip3.length
		SSref.stDur4T = trackDuration2	;	//can be clip4.length
		SSref.stDur1H =	trackDuration3	;	//can be clip1.length
		SSref.stDur2H =	trackDuration3	;	//can be clip2.length
		SSref.stDur3H =	trackDuration3	;	//can be clip3.length
		SSref.stDur4H =	trackDuration3	;	//can be clip4.length
		// Comes after all twelve durations are assigned, so it reads the values set just above.
		SSref.TrackDurAssign(1);

		// These flags mark which parts of the kit this exercise drives. Here every part is on:
		// kick, snare, hi-hat, both sticks and both kick pedals.
		KickAnim.isKick = true;
		SnareAnim.isSnare = true;
		HihatAnim.isHihat = true;
		RightStickAnimationScript.isRstickUsed = true;
		LeftStickAnimationScript.isLstickUsed = true;
		KickThreeDAnimL.isKickL = true;
		KickThreeDAnimR.isKickR = true;

		// The waits are set before Set() is called, so Set() sees this exercise's values.
		AnimationControl.stepMax = 5;
		AnimationControl.fullWaitS = fullWait ;				//can be whatever
		AnimationControl.thirdWaitS = thirdWait;				//can be whatever
		AnimationControl.halfWaitS = halfWait;				//can be whatever
		Set();
		
		// The sticks and pedals take their starting poses from the same values that begin or end
		// their curves below. This avoids a jump when a clip starts.
		LeftStickAnimationScript.LSstartingPos = spl;		//variables
		LeftStickAnimationScript.LSstartingRot = srl;		//variables
		RightStickAnimationScript.RSstartingPos = hpr;		//variables
		RightStickAnimationScript.RSstartingRot = hrur; 	//variables
		ManagerN.kpLStartRot = LPU;                        //variables
		ManagerN.kbLStartRot = LBU;							//variables
		ManagerN.kpRStartRot = RPU;                        //variables
		ManagerN.kbRStartRot = RBU;							//variables

		// These components are fetched here in Awake because Start uses them straight away, before
		// it adds any clips.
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
	/// Composites the audio and then builds the clips. The kick times used here, 0, 0.187 and
	/// 0.375, with extra soft hits at 0.093 and 0.281, are the same times the flashes and pedals
	/// move on.
	/// </summary>
	void Start() {

		// Half() schedules Assign with Invoke. The call runs 0.05 s later, after Third() below has
		// also run, so all three speeds are written before SSref.Assign(1).
		Full();
		Half();	
		Third();
		
		kAnim.GetComponent<Animation>();

		AnimationCurve alphaStep1Kick = new AnimationCurve();
		AnimationCurve alphaStep1Half = new AnimationCurve();
		AnimationCurve alphaStep2Kick = new AnimationCurve();
		AnimationCurve scalesStep1KickHalf = new AnimationCurve();
		AnimationCurve scalesStep3Kick = new AnimationCurve();
		AnimationCurve scalesStep2KickAll = new AnimationCurve();

		// Kick flash for steps 1 and 2: alpha holds at 1 for 0.02 s and falls to 0 by 0.04 s, at
		// 0, 0.187 and 0.375. This matches the three full-volume kick hits.
		alphaStep1Kick.AddKey(0.0f, 1);
		alphaStep1Kick.AddKey(0.02f, 1);
		alphaStep1Kick.AddKey(0.04f, 0);
		alphaStep1Kick.AddKey(0.167f, 0);
		alphaStep1Kick.AddKey(0.187f, 1);
		alphaStep1Kick.AddKey(0.207f, 1);
		alphaStep1Kick.AddKey(0.227f, 0);
		alphaStep1Kick.AddKey(0.355f, 0);
		alphaStep1Kick.AddKey(0.375f, 1);
		alphaStep1Kick.AddKey(0.395f, 1);
		alphaStep1Kick.AddKey(0.415f, 0);
		alphaStep1Kick.AddKey(1.5f, 0);
		
		// Step 3 adds a flash at 0.093. This matches the 0.6-volume kick added at 0.093 in the
		// step-three audio.
		alphaStep1Half.AddKey(0.0f, 1);
		alphaStep1Half.AddKey(0.02f, 1);
		alphaStep1Half.AddKey(0.04f, 0);
		alphaStep1Half.AddKey(0.073f, 0);
		alphaStep1Half.AddKey(0.093f, 1);
		alphaStep1Half.AddKey(0.113f, 1);
		alphaStep1Half.AddKey(0.133f, 0);
		alphaStep1Half.AddKey(0.167f, 0);
		alphaStep1Half.AddKey(0.187f, 1);
		alphaStep1Half.AddKey(0.207f, 1);
		alphaStep1Half.AddKey(0.227f, 0);
		alphaStep1Half.AddKey(0.355f, 0);
		alphaStep1Half.AddKey(0.375f, 1);
		alphaStep1Half.AddKey(0.395f, 1);
		alphaStep1Half.AddKey(0.415f, 0);
		alphaStep1Half.AddKey(1.5f, 0);
		
		// Step 4 adds one more flash at 0.281, matching the second soft kick at 0.281 in the
		// step-four audio.
		alphaStep2Kick.AddKey(0.0f, 1);
		alphaStep2Kick.AddKey(0.02f, 1);
		alphaStep2Kick.AddKey(0.04f, 0);
		alphaStep2Kick.AddKey(0.073f, 0);
		alphaStep2Kick.AddKey(0.093f, 1);
		alphaStep2Kick.AddKey(0.113f, 1);
		alphaStep2Kick.AddKey(0.133f, 0);
		alphaStep2Kick.AddKey(0.167f, 0);
		alphaStep2Kick.AddKey(0.187f, 1);
		alphaStep2Kick.AddKey(0.207f, 1);
		alphaStep2Kick.AddKey(0.227f, 0);
		
		alphaStep2Kick.AddKey(0.261f, 0);
		alphaStep2Kick.AddKey(0.281f, 1);
		alphaStep2Kick.AddKey(0.301f, 1);
		alphaStep2Kick.AddKey(0.321f, 0);
		
		alphaStep2Kick.AddKey(0.355f, 0);
		alphaStep2Kick.AddKey(0.375f, 1);
		alphaStep2Kick.AddKey(0.395f, 1);
		alphaStep2Kick.AddKey(0.415f, 0);
		alphaStep2Kick.AddKey(1.5f, 0);
		
		// The scale pops to 0.03 on the same frames where alpha is 1, so size and flash rise and
		// fall together.
		scalesStep1KickHalf.AddKey(0.0f, 0.03f);
		scalesStep1KickHalf.AddKey(0.02f, 0.03f);
		scalesStep1KickHalf.AddKey(0.04f, 0);
		
		scalesStep1KickHalf.AddKey(0.167f, 0);
		scalesStep1KickHalf.AddKey(0.187f, 0.03f);
		scalesStep1KickHalf.AddKey(0.207f, 0.03f);
		scalesStep1KickHalf.AddKey(0.227f, 0);
		scalesStep1KickHalf.AddKey(0.355f, 0);
		scalesStep1KickHalf.AddKey(0.375f, 0.03f);
		
		scalesStep1KickHalf.AddKey(0.395f, 0.03f);
		scalesStep1KickHalf.AddKey(0.415f, 0);
		scalesStep1KickHalf.AddKey(1.5f, 0);
		
		// Same timing as alphaStep1Half, including the 0.093 pop for the step-three soft kick.
		scalesStep3Kick.AddKey(0.0f, 0.03f);
		scalesStep3Kick.AddKey(0.02f, 0.03f);
		scalesStep3Kick.AddKey(0.04f, 0);
		scalesStep3Kick.AddKey(0.073f, 0);
		scalesStep3Kick.AddKey(0.093f, 0.03f);
		scalesStep3Kick.AddKey(0.113f, 0.03f); 
		scalesStep3Kick.AddKey(0.133f, 0); 
		scalesStep3Kick.AddKey(0.167f, 0); 
		scalesStep3Kick.AddKey(0.187f, 0.03f);
		scalesStep3Kick.AddKey(0.207f, 0.03f);
		scalesStep3Kick.AddKey(0.227f, 0); 
		scalesStep3Kick.AddKey(0.355f, 0);
		scalesStep3Kick.AddKey(0.375f, 0.03f);
		scalesStep3Kick.AddKey(0.395f, 0.03f);
		scalesStep3Kick.AddKey(0.415f, 0); 
		scalesStep3Kick.AddKey(1.5f, 0); 
		
		// Scale for step 4. It is meant to follow alphaStep2Kick's hits at 0, 0.093, 0.187, 0.281
		// and 0.375.
		scalesStep2KickAll.AddKey(0.0f, 0.03f);
		scalesStep2KickAll.AddKey(0.02f, 0.03f);
		scalesStep2KickAll.AddKey(0.04f, 0);
		scalesStep2KickAll.AddKey(0.073f, 0);
		scalesStep2KickAll.AddKey(0.093f, 0.03f);
		scalesStep2KickAll.AddKey(0.113f, 0.03f);
		scalesStep2KickAll.AddKey(0.133f, 0);
		scalesStep2KickAll.AddKey(0.167f, 0);
		scalesStep2KickAll.AddKey(0.187f, 0.03f);
		scalesStep2KickAll.AddKey(0.207f, 0.03f);
		scalesStep2KickAll.AddKey(0.227f, 0);
		scalesStep2KickAll.AddKey(0.355f, 0);

		scalesStep2KickAll.AddKey(0.261f, 0);
		scalesStep2KickAll.AddKey(0.281f, 0.03f);
		scalesStep2KickAll.AddKey(0.301f, 0.03f);
		scalesStep2KickAll.AddKey(0.321f, 0);
		
		scalesStep2KickAll.AddKey(0.375f, 0.03f);
		scalesStep2KickAll.AddKey(0.395f, 0.03f);
		scalesStep2KickAll.AddKey(0.415f, 0);
		scalesStep2KickAll.AddKey(1.5f, 0);
		
		// Animation clip;
		clipStep1 = new AnimationClip();
		// Steps 1 and 2 share the same kick curves. The audio difference between them is on the
		// snare track, not the kick.
		clipStep1.legacy = true;
		clipStep1.SetCurve(string.Empty, typeof(GUITexture), "m_Color.a", alphaStep1Kick);
		clipStep1.SetCurve(string.Empty, typeof(Transform), "localScale.x",scalesStep1KickHalf);
		clipStep1.SetCurve(string.Empty, typeof(Transform), "localScale.y",scalesStep1KickHalf);
		
		clipStep2 = new AnimationClip();
		clipStep2.legacy = true;
		clipStep2.SetCurve(string.Empty, typeof(GUITexture), "m_Color.a", alphaStep1Kick);
		clipStep2.SetCurve(string.Empty, typeof(Transform), "localScale.x",scalesStep1KickHalf);
		clipStep2.SetCurve(string.Empty, typeof(Transform), "localScale.y",scalesStep1KickHalf);
		
		clipStep3 = new AnimationClip();
		clipStep3.legacy = true;
		clipStep3.SetCurve(string.Empty, typeof(GUITexture), "m_Color.a", alphaStep1Half);
		clipStep3.SetCurve(string.Empty, typeof(Transform), "localScale.x",scalesStep3Kick);
		clipStep3.SetCurve(string.Empty, typeof(Transform), "localScale.y",scalesStep3Kick);
		
		clipStep4 = new AnimationClip();
		clipStep4.legacy = true;
		clipStep4.SetCurve(string.Empty, typeof(GUITexture), "m_Color.a", alphaStep2Kick);
		clipStep4.SetCurve(string.Empty, typeof(Transform), "localScale.x",scalesStep2KickAll);
		clipStep4.SetCurve(string.Empty, typeof(Transform), "localScale.y",scalesStep2KickAll);
		
		// The same names "step1".."step4" are used on every Animation component. One step name
		// therefore selects the matching clip on each part at once.
		kAnim.AddClip(clipStep1, "step1");
		// Loop repeats the 1.5 s clip, keeping the flashes in time with a repeating full-speed
		// track.
		kAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
		kAnim.AddClip(clipStep2, "step2");
		kAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
		kAnim.AddClip(clipStep3, "step3");
		kAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;
		kAnim.AddClip(clipStep4, "step4");
		kAnim.GetComponent<Animation>()["step4"].wrapMode = WrapMode.Loop;
		
		//_________________________________________________________________________________________
		sAnim.GetComponent<Animation>();

		AnimationCurve alphaStep1Snare = new AnimationCurve();
		AnimationCurve scalesStep1Snare = new AnimationCurve();
		
		
		// The snare flashes once, at 0.375, holding for 0.05 s. This lines up with
		// CompositeSampleOntoTrackA at 0.375, which only steps 2 to 4 use.
		alphaStep1Snare.AddKey(0.0f, 0);
		alphaStep1Snare.AddKey(0.355f, 0);
		alphaStep1Snare.AddKey(0.375f, 1);
		alphaStep1Snare.AddKey(0.425f, 1);
		alphaStep1Snare.AddKey(0.475f, 0);
		alphaStep1Snare.AddKey(1.5f, 0);
		
		
		scalesStep1Snare.AddKey(0.0f, 0.0f);
		scalesStep1Snare.AddKey(0.355f, 0.0f);
		scalesStep1Snare.AddKey(0.375f, 0.04f);
		scalesStep1Snare.AddKey(0.425f, 0.04f);
		scalesStep1Snare.AddKey(0.475f, 0);
		scalesStep1Snare.AddKey(1.5f, 0);
		
		
		// Step 1 gets an empty snare clip, so the marker does not flash. This matches step-one
		// audio, which has no TrackA hit.
		clip1Step1 = new AnimationClip();
		clip1Step1.legacy = true;
		
		
		clip1Step2 = new AnimationClip();
		clip1Step2.legacy = true;
		clip1Step2.SetCurve(string.Empty, typeof(GUITexture), "m_Color.a", alphaStep1Snare);
		clip1Step2.SetCurve(string.Empty, typeof(Transform), "localScale.x",scalesStep1Snare);
		clip1Step2.SetCurve(string.Empty, typeof(Transform), "localScale.y",scalesStep1Snare);
		
		clip1Step3 = new AnimationClip();
		clip1Step3.legacy = true;
		clip1Step3.SetCurve(string.Empty, typeof(GUITexture), "m_Color.a", alphaStep1Snare);
		clip1Step3.SetCurve(string.Empty, typeof(Transform), "localScale.x",scalesStep1Snare);
		clip1Step3.SetCurve(string.Empty, typeof(Transform), "localScale.y",scalesStep1Snare);
		
		clip1Step4 = new AnimationClip();
		clip1Step4.legacy = true;
		clip1Step4.SetCurve(string.Empty, typeof(GUITexture), "m_Color.a", alphaStep1Snare);
		clip1Step4.SetCurve(string.Empty, typeof(Transform), "localScale.x",scalesStep1Snare);
		clip1Step4.SetCurve(string.Empty, typeof(Transform), "localScale.y",scalesStep1Snare);
		
		
		sAnim.AddClip(clip1Step1, "step1");
		sAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
		sAnim.AddClip(clip1Step2, "step2");
		sAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
		sAnim.AddClip(clip1Step3, "step3");
		sAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;
		sAnim.AddClip(clip1Step4, "step4");
		sAnim.GetComponent<Animation>()["step4"].wrapMode = WrapMode.Loop;
		
		
		// ______________________________________________________
		hAnim.GetComponent<Animation>();

		AnimationCurve alphaStep1Hihat = new AnimationCurve();
		AnimationCurve alphaStep2Hihat = new AnimationCurve();
		
		// The hi-hat flashes at 0 and 0.375, the same times as the 0.7-volume
		// CompositeSampleOntoTrackB hits in every step.
		alphaStep1Hihat.AddKey(0.0f, 1);
		alphaStep1Hihat.AddKey(0.05f, 1);
		alphaStep1Hihat.AddKey(0.1f, 0);
		alphaStep1Hihat.AddKey(0.355f, 0);
		alphaStep1Hihat.AddKey(0.375f, 1);
		alphaStep1Hihat.AddKey(0.425f, 1);
		alphaStep1Hihat.AddKey(0.475f, 0);
		alphaStep1Hihat.AddKey(1.5f, 0);
		
		// Despite its name, this curve drives scale, not alpha: the marker pops to 0.04 during
		// each hi-hat flash.
		alphaStep2Hihat.AddKey(0.0f, 0.04f);
		alphaStep2Hihat.AddKey(0.05f, 0.04f);
		alphaStep2Hihat.AddKey(0.1f, 0);
		alphaStep2Hihat.AddKey(0.355f, 0);
		
		alphaStep2Hihat.AddKey(0.375f, 0.04f);
		alphaStep2Hihat.AddKey(0.425f, 0.04f);
		alphaStep2Hihat.AddKey(0.475f, 0);
		alphaStep2Hihat.AddKey(1.5f, 0);
		
		
		// All four hi-hat clips are the same, since the hi-hat pattern does not change between
		// steps.
		clip2Step1 = new AnimationClip();
		clip2Step1.legacy = true;
		clip2Step1.SetCurve(string.Empty, typeof(GUITexture), "m_Color.a",alphaStep1Hihat);
		clip2Step1.SetCurve(string.Empty, typeof(Transform), "localScale.x",alphaStep2Hihat);
		clip2Step1.SetCurve(string.Empty, typeof(Transform), "localScale.y",alphaStep2Hihat);
		
		clip2Step2 = new AnimationClip();
		clip2Step2.legacy = true;
		clip2Step2.SetCurve(string.Empty, typeof(GUITexture), "m_Color.a",alphaStep1Hihat);
		clip2Step2.SetCurve(string.Empty, typeof(Transform), "localScale.x",alphaStep2Hihat);
		clip2Step2.SetCurve(string.Empty, typeof(Transform), "localScale.y",alphaStep2Hihat);
		
		clip2Step3 = new AnimationClip();
		clip2Step3.legacy = true;
		clip2Step3.SetCurve(string.Empty, typeof(GUITexture), "m_Color.a",alphaStep1Hihat);
		clip2Step3.SetCurve(string.Empty, typeof(Transform), "localScale.x",alphaStep2Hihat);
		clip2Step3.SetCurve(string.Empty, typeof(Transform), "localScale.y",alphaStep2Hihat);
		
		clip2Step4 = new AnimationClip();
		clip2Step4.legacy = true;
		clip2Step4.SetCurve(string.Empty, typeof(GUITexture), "m_Color.a",alphaStep1Hihat);
		clip2Step4.SetCurve(string.Empty, typeof(Transform), "localScale.x",alphaStep2Hihat);
		clip2Step4.SetCurve(string.Empty, typeof(Transform), "localScale.y",alphaStep2Hihat);
		
		
		hAnim.AddClip(clip2Step1, "step1");
		hAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
		hAnim.AddClip(clip2Step2, "step2");
		hAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
		hAnim.AddClip(clip2Step3, "step3");
		hAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;
		hAnim.AddClip(clip2Step4, "step4");
		hAnim.GetComponent<Animation>()["step4"].wrapMode = WrapMode.Loop;
		
		//_______________________________________________________________________
		
		lsAnim.GetComponent<Animation>();

		// The left-stick rotation is keyed per quaternion component, four parallel arrays sharing
		// the same times. All four must be changed together, or the interpolated rotation will be
		// skewed.
		ksRotX = new Keyframe[6];              //set up starting Keyframes for starting rot
		ksRotY = new Keyframe[6];              //set up starting Keyframes for starting rot
		ksRotZ = new Keyframe[6];              //set up starting Keyframes for starting rot
		ksRotW = new Keyframe[6];              //set up starting Keyframes for starting rot
		
		ksRotX[0] = new Keyframe(0.0f,srl.x);
		ksRotY[0] = new Keyframe(0.0f,srl.y);
		ksRotZ[0] = new Keyframe(0.0f,srl.z);
		ksRotW[0] = new Keyframe(0.0f,srl.w);
		
		ksRotX[1] = new Keyframe(0.075f, srl.x);
		ksRotY[1] = new Keyframe(0.075f, srl.y);
		ksRotZ[1] = new Keyframe(0.075f, srl.z);
		ksRotW[1] = new Keyframe(0.075f, srl.w);
		
		// The stick rises to srul at 0.275 and comes down to srdl at 0.375, the snare hit time. It
		// is back at the srl rest pose by 0.525.
		ksRotX[2] = new Keyframe(0.275f,srul.x);
		ksRotY[2] = new Keyframe(0.275f,srul.y);
		ksRotZ[2] = new Keyframe(0.275f,srul.z);
		ksRotW[2] = new Keyframe(0.275f,srul.w);
		
		ksRotX[3] = new Keyframe(0.375f, srdl.x);
		ksRotY[3] = new Keyframe(0.375f, srdl.y);
		ksRotZ[3] = new Keyframe(0.375f, srdl.z);
		ksRotW[3] = new Keyframe(0.375f, srdl.w);
		
		ksRotX[4] = new Keyframe(0.525f, srl.x);					//this can be done separately
		ksRotY[4] = new Keyframe(0.525f, srl.y);					//this can be done separately
		ksRotZ[4] = new Keyframe(0.525f, srl.z);					//this can be done separately
		ksRotW[4] = new Keyframe(0.525f, srl.w);					//this can be done separately
		
		// The last key at 1.5 matches the rest pose at 0. This makes the loop seamless.
		ksRotX[5] = new Keyframe(1.5f, srl.x);					//this can be done separately
		ksRotY[5] = new Keyframe(1.5f, srl.y);					//this can be done separately
		ksRotZ[5] = new Keyframe(1.5f, srl.z);					//this can be done separately
		ksRotW[5] = new Keyframe(1.5f, srl.w);					//this can be done separately
		
		AnimationCurve rotationCurveLX = new AnimationCurve(ksRotX);       //animation curves by rotation (could be for translation or size...)
		AnimationCurve rotationCurveLY = new AnimationCurve(ksRotY);       //animation curves by rotation (could be for translation or size...)
		AnimationCurve rotationCurveLZ = new AnimationCurve(ksRotZ);       //animation curves by rotation (could be for translation or size...)
		AnimationCurve rotationCurveLW = new AnimationCurve(ksRotW);       //animation curves by rotation (could be for translation or size...)
		
		//clips and animation
		
		clip4Step1 = new AnimationClip(); 							//animation clip for rotation
		clip4Step1.legacy = true;                          //see above settings... I don't fully understand it all
		
		clip4Step2 = new AnimationClip(); 							//animation clip for rotation
		clip4Step2.legacy = true;                          //see above settings... I don't fully understand it all
		clip4Step2.SetCurve(string.Empty, typeof(Transform), "localRotation.x", rotationCurveLX); //see above for info but this may be what gets applied from the curves above
		clip4Step2.SetCurve(string.Empty, typeof(Transform), "localRotation.y", rotationCurveLY); //see above for info but this may be what gets applied from the curves above
		clip4Step2.SetCurve(string.Empty, typeof(Transform), "localRotation.z", rotationCurveLZ); //see above for info but this may be what gets applied from the curves above
		clip4Step2.SetCurve(string.Empty, typeof(Transform), "localRotation.w", rotationCurveLW); //see above for info but this may be what gets applied from the curves above
		
		lsAnim.AddClip(clip4Step1, "step1");  // animation for timebased 1
		lsAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop; //makes it repeat
		lsAnim.AddClip(clip4Step2, "step2");  // animation for timebased 1
		lsAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
		// Steps 2 to 4 all reuse one left-stick clip, because the snare stroke is the same in
		// each.
		lsAnim.AddClip(clip4Step2, "step3");  // animation for timebased 1
		lsAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;
		lsAnim.AddClip(clip4Step2, "step4");  // animation for timebased 1
		lsAnim.GetComponent<Animation>()["step4"].wrapMode = WrapMode.Loop;
		
		//______________________________________________________________________
		
		rsAnim.GetComponent<Animation>();


		// The right stick is down (hrdr) at 0 and 0.375, the hi-hat hit times. It lifts to hrur at
		// 0.275 and 1.4 in between.
		ksRotX1 = new Keyframe[9];              //set up starting Keyframes for starting rot
		ksRotY1 = new Keyframe[9];              //set up starting Keyframes for starting rot
		ksRotZ1 = new Keyframe[9];              //set up starting Keyframes for starting rot
		ksRotW1 = new Keyframe[9];              //set up starting Keyframes for starting rot
		
		ksRotX1[0] = new Keyframe(0.0f,hrdr.x);     // rotation x, y, z, w
		ksRotY1[0] = new Keyframe(0.0f,hrdr.y);     // rotation x, y, z, w
		ksRotZ1[0] = new Keyframe(0.0f,hrdr.z);     // rotation x, y, z, w
		ksRotW1[0] = new Keyframe(0.0f,hrdr.w);     // rotation x, y, z, w
		
		ksRotX1[1] = new Keyframe(0.15f, hrr.x);     // rotation x, y, z, w
		ksRotY1[1] = new Keyframe(0.15f, hrr.y);     // rotation x, y, z, w
		ksRotZ1[1] = new Keyframe(0.15f, hrr.z);     // rotation x, y, z, w
		
		ksRotW1[1] = new Keyframe(0.15f, hrr.w);     // rotation x, y, z, w
		ksRotX1[2] = new Keyframe(0.175f,hrr.x);     // rotation x, y, z, w
		ksRotY1[2] = new Keyframe(0.175f,hrr.y);     // rotation x, y, z, w
		ksRotZ1[2] = new Keyframe(0.175f,hrr.z);     // rotation x, y, z, w
		
		ksRotW1[2] = new Keyframe(0.175f,hrr.w);     // rotation x, y, z, w
		ksRotX1[3] = new Keyframe(0.275f, hrur.x);     // rotation x, y, z, w
		ksRotY1[3] = new Keyframe(0.275f, hrur.y);     // rotation x, y, z, w
		ksRotZ1[3] = new Keyframe(0.275f, hrur.z);     // rotation x, y, z, w
		
		ksRotW1[3] = new Keyframe(0.275f, hrur.w);     // rotation x, y, z, w
		ksRotX1[4] = new Keyframe(0.375f,hrdr.x);	    // rotation x, y, z, w
		ksRotY1[4] = new Keyframe(0.375f,hrdr.y);	    // rotation x, y, z, w
		ksRotZ1[4] = new Keyframe(0.375f,hrdr.z);	    // rotation x, y, z, w
		
		ksRotW1[4] = new Keyframe(0.375f,hrdr.w);	    // rotation x, y, z, w
		ksRotX1[5] = new Keyframe(0.525f, hrr.x);     // rotation x, y, z, w
		ksRotY1[5] = new Keyframe(0.525f, hrr.y);     // rotation x, y, z, w
		ksRotZ1[5] = new Keyframe(0.525f, hrr.z);     // rotation x, y, z, w
		
		ksRotW1[5] = new Keyframe(0.525f, hrr.w);     // rotation x, y, z, w
		ksRotX1[6] = new Keyframe(1.2f,hrr.x);      // rotation x, y, z, w
		ksRotY1[6] = new Keyframe(1.2f,hrr.y);      // rotation x, y, z, w
		ksRotZ1[6] = new Keyframe(1.2f,hrr.z);      // rotation x, y, z, w
		
		ksRotW1[6] = new Keyframe(1.2f,hrr.w);      // rotation x, y, z, w
		ksRotX1[7] = new Keyframe(1.4f, hrur.x);       // rotation x, y, z, w
		ksRotY1[7] = new Keyframe(1.4f, hrur.y);       // rotation x, y, z, w
		ksRotZ1[7] = new Keyframe(1.4f, hrur.z);       // rotation x, y, z, w
		
		ksRotW1[7] = new Keyframe(1.4f, hrur.w);       // rotation x, y, z, w
		// It ends on hrdr at 1.5, the pose it starts with at 0, so the loop closes without a jump.
		ksRotX1[8] = new Keyframe(1.5f, hrdr.x);     // rotation x, y, z, w
		ksRotY1[8] = new Keyframe(1.5f, hrdr.y);	     // rotation x, y, z, w
		ksRotZ1[8] = new Keyframe(1.5f, hrdr.z);	     // rotation x, y, z, w
		
		ksRotW1[8] = new Keyframe(1.5f, hrdr.w);	     // rotation x, y, z, w
		
		AnimationCurve rotationCurveRX = new AnimationCurve(ksRotX1);       //animation curves by rotation (could be for translation or size...)
		AnimationCurve rotationCurveRY = new AnimationCurve(ksRotY1);       //animation curves by rotation (could be for translation or size...)
		AnimationCurve rotationCurveRZ = new AnimationCurve(ksRotZ1);       //animation curves by rotation (could be for translation or size...)
		AnimationCurve rotationCurveRW = new AnimationCurve(ksRotW1);       //animation curves by rotation (could be for translation or size...)
		
		clip3Step1 = new AnimationClip();  							
		clip3Step1.legacy = true;                          
		clip3Step1.SetCurve(string.Empty, typeof(Transform), "localRotation.x", rotationCurveRX); 
		clip3Step1.SetCurve(string.Empty, typeof(Transform), "localRotation.y", rotationCurveRY);  
		clip3Step1.SetCurve(string.Empty, typeof(Transform), "localRotation.z", rotationCurveRZ); 
		clip3Step1.SetCurve(string.Empty, typeof(Transform), "localRotation.w", rotationCurveRW);
		
		// One clip serves all four step names on the right stick, because the hi-hat part is the
		// same throughout.
		rsAnim.AddClip(clip3Step1, "step1");  // animation for timebased 1
		rsAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop; //makes it repeat
		rsAnim.AddClip(clip3Step1, "step2");  // animation for timebased 1
		rsAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
		rsAnim.AddClip(clip3Step1, "step3");  // animation for timebased 1
		rsAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;
		rsAnim.AddClip(clip3Step1, "step4");  // animation for timebased 1
		rsAnim.GetComponent<Animation>()["step4"].wrapMode = WrapMode.Loop;
		
		// ____________________________________________________________________
		



		
		//right kick pedal double pump

		float kPR = 0.0f;
		// The right pedal times in seconds within the 1.5 s loop. The down keys at kPR, kPRc and
		// kPRf (0, 0.187, 0.375) are the three full-volume kick hits.
		float kPRa = 0.07f;
		float kPRb = 0.137f;		//start with kPRb
		float kPRc = 0.187f;
		float kPRd = 0.257f;		//start with kPRd
		float kPRe = 0.325f;
		float kPRf = 0.375f;
		float kPRg = 0.445f;		//start here
		float kPRh = 0.63f;
		float kPRj = 0.7f;			//start here
		
		ksRotX2 = new Keyframe[11];              //set up starting Keyframes for starting rot
		ksRotY2 = new Keyframe[11];              //set up starting Keyframes for starting rot
		ksRotZ2 = new Keyframe[11];              //set up starting Keyframes for starting rot
		ksRotW2 = new Keyframe[11];              //set up starting Keyframes for starting rot
		
		// Each down press is followed by an up key about 0.07 s later (0.07, 0.257, 0.445), so
		// each press is a short dip.
		ksRotX2[0] = new Keyframe(kPR, RPD.x);     // rotation x, y, z, w
		ksRotY2[0] = new Keyframe(kPR, RPD.y);     // rotation x, y, z, w
		ksRotZ2[0] = new Keyframe(kPR, RPD.z);     // rotation x, y, z, w
		ksRotW2[0] = new Keyframe(kPR, RPD.w);     // rotation x, y, z, w
		
		ksRotX2[1] = new Keyframe(kPRa, RPU.x);     // rotation x, y, z, w
		ksRotY2[1] = new Keyframe(kPRa, RPU.y);     // rotation x, y, z, w
		ksRotZ2[1] = new Keyframe(kPRa, RPU.z);     // rotation x, y, z, w
		
		ksRotW2[1] = new Keyframe(kPRa, RPU.w);     // rotation x, y, z, w
		ksRotX2[2] = new Keyframe(kPRb,RPU.x);     // rotation x, y, z, w
		ksRotY2[2] = new Keyframe(kPRb,RPU.y);     // rotation x, y, z, w
		ksRotZ2[2] = new Keyframe(kPRb,RPU.z);     // rotation x, y, z, w
		
		ksRotW2[2] = new Keyframe(kPRb,RPU.w);     // rotation x, y, z, w
		ksRotX2[3] = new Keyframe(kPRc, RPD.x);     // rotation x, y, z, w
		ksRotY2[3] = new Keyframe(kPRc, RPD.y);     // rotation x, y, z, w
		ksRotZ2[3] = new Keyframe(kPRc, RPD.z);     // rotation x, y, z, w
		
		ksRotW2[3] = new Keyframe(kPRc, RPD.w);     // rotation x, y, z, w
		ksRotX2[4] = new Keyframe(kPRd,RPU.x);	    // rotation x, y, z, w
		ksRotY2[4] = new Keyframe(kPRd,RPU.y);	    // rotation x, y, z, w
		ksRotZ2[4] = new Keyframe(kPRd,RPU.z);	    // rotation x, y, z, w
		
		ksRotW2[4] = new Keyframe(kPRd,RPU.w);	    // rotation x, y, z, w
		ksRotX2[5] = new Keyframe(kPRe, RPU.x);     // rotation x, y, z, w
		ksRotY2[5] = new Keyframe(kPRe, RPU.y);     // rotation x, y, z, w
		ksRotZ2[5] = new Keyframe(kPRe, RPU.z);     // rotation x, y, z, w
		
		ksRotW2[5] = new Keyframe(kPRe, RPU.w);     // rotation x, y, z, w
		ksRotX2[6] = new Keyframe(kPRf,RPD.x);      // rotation x, y, z, w
		ksRotY2[6] = new Keyframe(kPRf,RPD.y);      // rotation x, y, z, w
		ksRotZ2[6] = new Keyframe(kPRf,RPD.z);      // rotation x, y, z, w
		
		ksRotW2[6] = new Keyframe(kPRf,RPD.w);      // rotation x, y, z, w
		ksRotX2[7] = new Keyframe(kPRg, RPU.x);       // rotation x, y, z, w
		ksRotY2[7] = new Keyframe(kPRg, RPU.y);       // rotation x, y, z, w
		ksRotZ2[7] = new Keyframe(kPRg, RPU.z);       // rotation x, y, z, w

		ksRotW2[7] = new Keyframe(kPRg, RPU.w);       // rotation x, y, z, w
		ksRotX2[8] = new Keyframe(kPRh, RPU.x);     // rotation x, y, z, w
		ksRotY2[8] = new Keyframe(kPRh, RPU.y);	     // rotation x, y, z, w
		ksRotZ2[8] = new Keyframe(kPRh, RPU.z);	     // rotation x, y, z, w
		
		ksRotW2[8] = new Keyframe(kPRh, RPU.w);	     // rotation x, y, z, w

		ksRotX2[9] = new Keyframe(kPRj, RPU.x);     // rotation x, y, z, w
		ksRotY2[9] = new Keyframe(kPRj, RPU.y);	     // rotation x, y, z, w
		ksRotZ2[9] = new Keyframe(kPRj, RPU.z);	     // rotation x, y, z, w
		
		ksRotW2[9] = new Keyframe(kPRj, RPU.w);	     // rotation x, y, z, w
		
		// The pedal stays up from kPRg to the end. The loop then starts with the pedal down at 0
		// for the next bar's first hit.
		ksRotX2[10] = new Keyframe(1.5f, RPU.x);     // rotation x, y, z, w
		ksRotY2[10] = new Keyframe(1.5f, RPU.y);	     // rotation x, y, z, w
		ksRotZ2[10] = new Keyframe(1.5f, RPU.z);	     // rotation x, y, z, w
		
		ksRotW2[10] = new Keyframe(1.5f, RPU.w);	     // rotation x, y, z, w
		
		AnimationCurve rotationCurveKPRX = new AnimationCurve(ksRotX2);       //animation curves by rotation (could be for translation or size...)
		AnimationCurve rotationCurveKPRY = new AnimationCurve(ksRotY2);       //animation curves by rotation (could be for translation or size...)
		AnimationCurve rotationCurveKPRZ = new AnimationCurve(ksRotZ2);       //animation curves by rotation (could be for translation or size...)
		AnimationCurve rotationCurveKPRW = new AnimationCurve(ksRotW2);       //animation curves by rotation (could be for translation or size...)
		
		clipKPLStep1 = new AnimationClip(); 							//animation clip for rotation
		clipKPLStep1.legacy = true;                          //see above settings... I don't fully understand it all
		clipKPLStep1.SetCurve(string.Empty, typeof(Transform), "localRotation.x", rotationCurveKPRX); //see above for info but this may be what gets applied from the curves above
		clipKPLStep1.SetCurve(string.Empty, typeof(Transform), "localRotation.y", rotationCurveKPRY); //see above for info but this may be what gets applied from the curves above
		clipKPLStep1.SetCurve(string.Empty, typeof(Transform), "localRotation.z", rotationCurveKPRZ); //see above for info but this may be what gets applied from the curves above
		clipKPLStep1.SetCurve(string.Empty, typeof(Transform), "localRotation.w", rotationCurveKPRW); //see above for info but this may be what gets applied from the curves above
		
		clipKPLStep2 = new AnimationClip(); 							//animation clip for rotation
		clipKPLStep2.legacy = true;                          //see above settings... I don't fully understand it all
		clipKPLStep2.SetCurve(string.Empty, typeof(Transform), "localRotation.x", rotationCurveKPRX); //see above for info but this may be what gets applied from the curves above
		clipKPLStep2.SetCurve(string.Empty, typeof(Transform), "localRotation.y", rotationCurveKPRY); //see above for info but this may be what gets applied from the curves above
		clipKPLStep2.SetCurve(string.Empty, typeof(Transform), "localRotation.z", rotationCurveKPRZ); //see above for info but this may be what gets applied from the curves above
		clipKPLStep2.SetCurve(string.Empty, typeof(Transform), "localRotation.w", rotationCurveKPRW); //see above for info but this may be what gets applied from the curves above
		
		clipKPLStep3 = new AnimationClip(); 							//animation clip for rotation
		clipKPLStep3.legacy = true;                          //see above settings... I don't fully understand it all
		clipKPLStep3.SetCurve(string.Empty, typeof(Transform), "localRotation.x", rotationCurveKPRX); //see above for info but this may be what gets applied from the curves above
		clipKPLStep3.SetCurve(string.Empty, typeof(Transform), "localRotation.y", rotationCurveKPRY); //see above for info but this may be what gets applied from the curves above
		clipKPLStep3.SetCurve(string.Empty, typeof(Transform), "localRotation.z", rotationCurveKPRZ); //see above for info but this may be what gets applied from the curves above
		clipKPLStep3.SetCurve(string.Empty, typeof(Transform), "localRotation.w", rotationCurveKPRW); //see above for info but this may be what gets applied from the curves above
		
		clipKPLStep4 = new AnimationClip();
		clipKPLStep4.legacy = true;
		clipKPLStep4.SetCurve(string.Empty, typeof(Transform), "localRotation.x", rotationCurveKPRX); //see above for info but this may be what gets applied from the curves above
		clipKPLStep4.SetCurve(string.Empty, typeof(Transform), "localRotation.y", rotationCurveKPRY); //see above for info but this may be what gets applied from the curves above
		clipKPLStep4.SetCurve(string.Empty, typeof(Transform), "localRotation.z", rotationCurveKPRZ); //see above for info but this may be what gets applied from the curves above
		clipKPLStep4.SetCurve(string.Empty, typeof(Transform), "localRotation.w", rotationCurveKPRW); //see above for info but this may be what gets applied from the curves above
		
		
		// The right pedal uses the same curves for all four steps, because the three main kicks
		// play in every step.
		kpRAnim.AddClip(clipKPLStep1, "step1");  // animation for timebased 1
		kpRAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop; //makes it repeat
		kpRAnim.AddClip(clipKPLStep2, "step2");  // animation for timebased 1
		kpRAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
		kpRAnim.AddClip(clipKPLStep3, "step3");  // animation for timebased 1
		kpRAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;
		kpRAnim.AddClip(clipKPLStep4, "step4");  // animation for timebased 1
		kpRAnim.GetComponent<Animation>()["step4"].wrapMode = WrapMode.Loop;
		
		//______________________________________________________________________
		
		ksRotX3 = new Keyframe[11];              //set up starting Keyframes for starting rot
		ksRotY3 = new Keyframe[11];              //set up starting Keyframes for starting rot
		ksRotZ3 = new Keyframe[11];              //set up starting Keyframes for starting rot
		ksRotW3 = new Keyframe[11];              //set up starting Keyframes for starting rot
		
		// The beater reuses the pedal's key times with its own up/down rotations (RBU/RBD), so
		// beater and pedal move in step.
		ksRotX3[0] = new Keyframe(kPR, RBD.x);     // rotation x, y, z, w
		ksRotY3[0] = new Keyframe(kPR, RBD.y);     // rotation x, y, z, w
		ksRotZ3[0] = new Keyframe(kPR, RBD.z);     // rotation x, y, z, w
		ksRotW3[0] = new Keyframe(kPR, RBD.w);     // rotation x, y, z, w
		
		ksRotX3[1] = new Keyframe(kPRa, RBU.x);     // rotation x, y, z, w
		ksRotY3[1] = new Keyframe(kPRa, RBU.y);     // rotation x, y, z, w
		ksRotZ3[1] = new Keyframe(kPRa, RBU.z);     // rotation x, y, z, w
		
		ksRotW3[1] = new Keyframe(kPRa, RBU.w);     // rotation x, y, z, w
		ksRotX3[2] = new Keyframe(kPRb,RBU.x);     // rotation x, y, z, w
		ksRotY3[2] = new Keyframe(kPRb,RBU.y);     // rotation x, y, z, w
		ksRotZ3[2] = new Keyframe(kPRb,RBU.z);     // rotation x, y, z, w
		
		ksRotW3[2] = new Keyframe(kPRb,RBU.w);     // rotation x, y, z, w
		ksRotX3[3] = new Keyframe(kPRc, RBD.x);     // rotation x, y, z, w
		ksRotY3[3] = new Keyframe(kPRc, RBD.y);     // rotation x, y, z, w
		ksRotZ3[3] = new Keyframe(kPRc, RBD.z);     // rotation x, y, z, w
		
		ksRotW3[3] = new Keyframe(kPRc, RBD.w);     // rotation x, y, z, w
		ksRotX3[4] = new Keyframe(kPRd,RBU.x);	    // rotation x, y, z, w
		ksRotY3[4] = new Keyframe(kPRd,RBU.y);	    // rotation x, y, z, w
		ksRotZ3[4] = new Keyframe(kPRd,RBU.z);	    // rotation x, y, z, w
		
		ksRotW3[4] = new Keyframe(kPRd,RBU.w);	    // rotation x, y, z, w
		ksRotX3[5] = new Keyframe(kPRe, RBU.x);     // rotation x, y, z, w
		ksRotY3[5] = new Keyframe(kPRe, RBU.y);     // rotation x, y, z, w
		ksRotZ3[5] = new Keyframe(kPRe, RBU.z);     // rotation x, y, z, w
		
		ksRotW3[5] = new Keyframe(kPRe, RBU.w);     // rotation x, y, z, w
		ksRotX3[6] = new Keyframe(kPRf,RBD.x);      // rotation x, y, z, w
		ksRotY3[6] = new Keyframe(kPRf,RBD.y);      // rotation x, y, z, w
		ksRotZ3[6] = new Keyframe(kPRf,RBD.z);      // rotation x, y, z, w
		
		ksRotW3[6] = new Keyframe(kPRf,RBD.w);      // rotation x, y, z, w
		ksRotX3[7] = new Keyframe(kPRg, RBU.x);       // rotation x, y, z, w
		ksRotY3[7] = new Keyframe(kPRg, RBU.y);       // rotation x, y, z, w
		ksRotZ3[7] = new Keyframe(kPRg, RBU.z);       // rotation x, y, z, w
		
		ksRotW3[7] = new Keyframe(kPRg, RBU.w);       // rotation x, y, z, w
		ksRotX3[8] = new Keyframe(kPRh, RBU.x);     // rotation x, y, z, w
		ksRotY3[8] = new Keyframe(kPRh, RBU.y);	     // rotation x, y, z, w
		ksRotZ3[8] = new Keyframe(kPRh, RBU.z);	     // rotation x, y, z, w
		
		ksRotW3[8] = new Keyframe(kPRh, RBU.w);	     // rotation x, y, z, w

		
		ksRotX3[9] = new Keyframe(kPRj, RBU.x);     // rotation x, y, z, w
		ksRotY3[9] = new Keyframe(kPRj, RBU.y);	     // rotation x, y, z, w
		ksRotZ3[9] = new Keyframe(kPRj, RBU.z);	     // rotation x, y, z, w
		
		ksRotW3[9] = new Keyframe(kPRj, RBU.w);	     // rotation x, y, z, w
		
		ksRotX3[10] = new Keyframe(1.5f, RBU.x);     // rotation x, y, z, w
		ksRotY3[10] = new Keyframe(1.5f, RBU.y);	     // rotation x, y, z, w
		ksRotZ3[10] = new Keyframe(1.5f, RBU.z);	     // rotation x, y, z, w
		
		ksRotW3[10] = new Keyframe(1.5f, RBU.w);	     // rotation x, y, z, w
		
		AnimationCurve rotationCurveKBRX = new AnimationCurve(ksRotX3);       //animation curves by rotation (could be for translation or size...)
		AnimationCurve rotationCurveKBRY = new AnimationCurve(ksRotY3);       //animation curves by rotation (could be for translation or size...)
		AnimationCurve rotationCurveKBRZ = new AnimationCurve(ksRotZ3);       //animation curves by rotation (could be for translation or size...)
		AnimationCurve rotationCurveKBRW = new AnimationCurve(ksRotW3);       //animation curves by rotation (could be for translation or size...)
		
		clipKBLStep1 = new AnimationClip(); 							//animation clip for rotation
		clipKBLStep1.legacy = true;                          //see above settings... I don't fully understand it all
		clipKBLStep1.SetCurve(string.Empty, typeof(Transform), "localRotation.x", rotationCurveKBRX); //see above for info but this may be what gets applied from the curves above
		clipKBLStep1.SetCurve(string.Empty, typeof(Transform), "localRotation.y", rotationCurveKBRY); //see above for info but this may be what gets applied from the curves above
		clipKBLStep1.SetCurve(string.Empty, typeof(Transform), "localRotation.z", rotationCurveKBRZ); //see above for info but this may be what gets applied from the curves above
		clipKBLStep1.SetCurve(string.Empty, typeof(Transform), "localRotation.w", rotationCurveKBRW); //see above for info but this may be what gets applied from the curves above
		
		clipKBLStep2 = new AnimationClip(); 							//animation clip for rotation
		clipKBLStep2.legacy = true;                          //see above settings... I don't fully understand it all
		clipKBLStep2.SetCurve(string.Empty, typeof(Transform), "localRotation.x", rotationCurveKBRX); //see above for info but this may be what gets applied from the curves above
		clipKBLStep2.SetCurve(string.Empty, typeof(Transform), "localRotation.y", rotationCurveKBRY); //see above for info but this may be what gets applied from the curves above
		clipKBLStep2.SetCurve(string.Empty, typeof(Transform), "localRotation.z", rotationCurveKBRZ); //see above for info but this may be what gets applied from the curves above
		clipKBLStep2.SetCurve(string.Empty, typeof(Transform), "localRotation.w", rotationCurveKBRW); //see above for info but this may be what gets applied from the curves above
		
		clipKBLStep3 = new AnimationClip(); 							//animation clip for rotation
		clipKBLStep3.legacy = true;                          //see above settings... I don't fully understand it all
		clipKBLStep3.SetCurve(string.Empty, typeof(Transform), "localRotation.x", rotationCurveKBRX); //see above for info but this may be what gets applied from the curves above
		clipKBLStep3.SetCurve(string.Empty, typeof(Transform), "localRotation.y", rotationCurveKBRY); //see above for info but this may be what gets applied from the curves above
		clipKBLStep3.SetCurve(string.Empty, typeof(Transform), "localRotation.z", rotationCurveKBRZ); //see above for info but this may be what gets applied from the curves above
		clipKBLStep3.SetCurve(string.Empty, typeof(Transform), "localRotation.w", rotationCurveKBRW); //see above for info but this may be what gets applied from the curves above
		
		clipKBLStep4 = new AnimationClip();
		clipKBLStep4.legacy = true;
		clipKBLStep4.SetCurve(string.Empty, typeof(Transform), "localRotation.x", rotationCurveKBRX); //see above for info but this may be what gets applied from the curves above
		clipKBLStep4.SetCurve(string.Empty, typeof(Transform), "localRotation.y", rotationCurveKBRY); //see above for info but this may be what gets applied from the curves above
		clipKBLStep4.SetCurve(string.Empty, typeof(Transform), "localRotation.z", rotationCurveKBRZ); //see above for info but this may be what gets applied from the curves above
		clipKBLStep4.SetCurve(string.Empty, typeof(Transform), "localRotation.w", rotationCurveKBRW); //see above for info but this may be what gets applied from the curves above
		
		
		// These clips are attached before the clipKPL/clipKBL fields are set to new clips for the
		// left foot. Setting the fields again later does not change what the right foot already
		// holds.
		kbRAnim.AddClip(clipKBLStep1, "step1");  // animation for timebased 1
		kbRAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop; //makes it repeat
		kbRAnim.AddClip(clipKBLStep2, "step2");  // animation for timebased 1
		kbRAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
		kbRAnim.AddClip(clipKBLStep3, "step3");  // animation for timebased 1
		kbRAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;
		kbRAnim.AddClip(clipKBLStep4, "step4");  // animation for timebased 1
		kbRAnim.GetComponent<Animation>()["step4"].wrapMode = WrapMode.Loop;

		//___________________________________________________________

		//left kickpedal double pump
		
		float kPLa = 0.043f;
		float kPLb = 0.093f;		//start with kPRb
		float kPLc = 0.163f;
		float kPLd = 0.61f;
		float kPLe = 0.281f;		//start with kPRd
		float kPLf = 0.351f;		//start with kPRd
		float kPLg = 0.68f;		//start here



		// The six-key curve has only the 0.093 press. It is used for step 3, where only the first
		// soft kick plays.
		ksRotX4 = new Keyframe[6];              //set up starting Keyframes for starting rot
		ksRotY4 = new Keyframe[6];              //set up starting Keyframes for starting rot
		ksRotZ4 = new Keyframe[6];              //set up starting Keyframes for starting rot
		ksRotW4 = new Keyframe[6];              //set up starting Keyframes for starting rot
		
		ksRotX4[0] = new Keyframe(0.0f, LPU.x);     // rotation x, y, z, w
		ksRotY4[0] = new Keyframe(0.0f, LPU.y);     // rotation x, y, z, w
		ksRotZ4[0] = new Keyframe(0.0f, LPU.z);     // rotation x, y, z, w
		ksRotW4[0] = new Keyframe(0.0f, LPU.w);     // rotation x, y, z, w
		
		ksRotX4[1] = new Keyframe(kPLa, LPU.x);     // rotation x, y, z, w
		ksRotY4[1] = new Keyframe(kPLa, LPU.y);     // rotation x, y, z, w
		ksRotZ4[1] = new Keyframe(kPLa, LPU.z);     // rotation x, y, z, w
		ksRotW4[1] = new Keyframe(kPLa, LPU.w);     // rotation x, y, z, w
		
		ksRotX4[2] = new Keyframe(kPLb,LPD.x);     // rotation x, y, z, w
		ksRotY4[2] = new Keyframe(kPLb,LPD.y);     // rotation x, y, z, w
		ksRotZ4[2] = new Keyframe(kPLb,LPD.z);     // rotation x, y, z, w
		ksRotW4[2] = new Keyframe(kPLb,LPD.w);     // rotation x, y, z, w
		
		ksRotX4[3] = new Keyframe(kPLc, LPU.x);     // rotation x, y, z, w
		ksRotY4[3] = new Keyframe(kPLc, LPU.y);     // rotation x, y, z, w
		ksRotZ4[3] = new Keyframe(kPLc, LPU.z);     // rotation x, y, z, w
		ksRotW4[3] = new Keyframe(kPLc, LPU.w);     // rotation x, y, z, w
		
		ksRotX4[4] = new Keyframe(kPLd,LPU.x);	    // rotation x, y, z, w
		ksRotY4[4] = new Keyframe(kPLd,LPU.y);	    // rotation x, y, z, w
		ksRotZ4[4] = new Keyframe(kPLd,LPU.z);	    // rotation x, y, z, w
		ksRotW4[4] = new Keyframe(kPLd,LPU.w);	    // rotation x, y, z, w
		
		ksRotX4[5] = new Keyframe(1.5f, LPU.x);     // rotation x, y, z, w
		ksRotY4[5] = new Keyframe(1.5f, LPU.y);	     // rotation x, y, z, w
		ksRotZ4[5] = new Keyframe(1.5f, LPU.z);	     // rotation x, y, z, w
		ksRotW4[5] = new Keyframe(1.5f, LPU.w);	     // rotation x, y, z, w
		
		AnimationCurve rotationCurveKPLX = new AnimationCurve(ksRotX4);       //animation curves by rotation (could be for translation or size...)
		AnimationCurve rotationCurveKPLY = new AnimationCurve(ksRotY4);       //animation curves by rotation (could be for translation or size...)
		AnimationCurve rotationCurveKPLZ = new AnimationCurve(ksRotZ4);       //animation curves by rotation (could be for translation or size...)
		AnimationCurve rotationCurveKPLW = new AnimationCurve(ksRotW4);       //animation curves by rotation (could be for translation or size...)
		
		// The clips for steps 1 and 2 have no curves, so the left foot stays still when there are
		// no soft kicks.
		clipKPLStep1 = new AnimationClip(); 							//animation clip for rotation
		clipKPLStep1.legacy = true;                          //see above settings... I don't fully understand it all
		
		clipKPLStep2 = new AnimationClip(); 							//animation clip for rotation
		clipKPLStep2.legacy = true;                          //see above settings... I don't fully understand it all
		
		clipKPLStep3 = new AnimationClip(); 							//animation clip for rotation
		clipKPLStep3.legacy = true;                          //see above settings... I don't fully understand it all
		clipKPLStep3.SetCurve(string.Empty, typeof(Transform), "localRotation.x", rotationCurveKPLX); //see above for info but this may be what gets applied from the curves above
		clipKPLStep3.SetCurve(string.Empty, typeof(Transform), "localRotation.y", rotationCurveKPLY); //see above for info but this may be what gets applied from the curves above
		clipKPLStep3.SetCurve(string.Empty, typeof(Transform), "localRotation.z", rotationCurveKPLZ); //see above for info but this may be what gets applied from the curves above
		clipKPLStep3.SetCurve(string.Empty, typeof(Transform), "localRotation.w", rotationCurveKPLW); //see above for info but this may be what gets applied from the curves above
		
		// Only steps 1 to 3 are added here. Step 4 is added further down, once its nine-key curve
		// exists.
		kpLAnim.AddClip(clipKPLStep1, "step1");  // animation for timebased 1
		kpLAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop; //makes it repeat
		kpLAnim.AddClip(clipKPLStep2, "step2");  // animation for timebased 1
		kpLAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
		kpLAnim.AddClip(clipKPLStep3, "step3");  // animation for timebased 1
		kpLAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;






		// New arrays are needed for nine keys. The step-3 curves were already built from the
		// six-key arrays.
		ksRotX4 = new Keyframe[9];              //set up starting Keyframes for starting rot
		ksRotY4 = new Keyframe[9];              //set up starting Keyframes for starting rot
		ksRotZ4 = new Keyframe[9];              //set up starting Keyframes for starting rot
		ksRotW4 = new Keyframe[9];              //set up starting Keyframes for starting rot
		
		ksRotX4[0] = new Keyframe(0.0f, LPU.x);     // rotation x, y, z, w
		ksRotY4[0] = new Keyframe(0.0f, LPU.y);     // rotation x, y, z, w
		ksRotZ4[0] = new Keyframe(0.0f, LPU.z);     // rotation x, y, z, w
		ksRotW4[0] = new Keyframe(0.0f, LPU.w);     // rotation x, y, z, w
		
		ksRotX4[1] = new Keyframe(kPLa, LPU.x);     // rotation x, y, z, w
		ksRotY4[1] = new Keyframe(kPLa, LPU.y);     // rotation x, y, z, w
		ksRotZ4[1] = new Keyframe(kPLa, LPU.z);     // rotation x, y, z, w
		ksRotW4[1] = new Keyframe(kPLa, LPU.w);     // rotation x, y, z, w
		
		ksRotX4[2] = new Keyframe(kPLb,LPD.x);     // rotation x, y, z, w
		ksRotY4[2] = new Keyframe(kPLb,LPD.y);     // rotation x, y, z, w
		ksRotZ4[2] = new Keyframe(kPLb,LPD.z);     // rotation x, y, z, w
		ksRotW4[2] = new Keyframe(kPLb,LPD.w);     // rotation x, y, z, w
		
		ksRotX4[3] = new Keyframe(kPLc, LPU.x);     // rotation x, y, z, w
		ksRotY4[3] = new Keyframe(kPLc, LPU.y);     // rotation x, y, z, w
		ksRotZ4[3] = new Keyframe(kPLc, LPU.z);     // rotation x, y, z, w
		ksRotW4[3] = new Keyframe(kPLc, LPU.w);     // rotation x, y, z, w
		
		ksRotX4[4] = new Keyframe(kPLd,LPU.x);	    // rotation x, y, z, w
		ksRotY4[4] = new Keyframe(kPLd,LPU.y);	    // rotation x, y, z, w
		ksRotZ4[4] = new Keyframe(kPLd,LPU.z);	    // rotation x, y, z, w
		ksRotW4[4] = new Keyframe(kPLd,LPU.w);	    // rotation x, y, z, w
		
		// The second press at kPLe (0.281) is what makes step 4 a double pump on the left foot.
		ksRotX4[5] = new Keyframe(kPLe, LPD.x);     // rotation x, y, z, w
		ksRotY4[5] = new Keyframe(kPLe, LPD.y);     // rotation x, y, z, w
		ksRotZ4[5] = new Keyframe(kPLe, LPD.z);     // rotation x, y, z, w
		ksRotW4[5] = new Keyframe(kPLe, LPD.w);     // rotation x, y, z, w
		
		ksRotX4[6] = new Keyframe(kPLf,LPU.x);      // rotation x, y, z, w
		ksRotY4[6] = new Keyframe(kPLf,LPU.y);      // rotation x, y, z, w
		ksRotZ4[6] = new Keyframe(kPLf,LPU.z);      // rotation x, y, z, w
		ksRotW4[6] = new Keyframe(kPLf,LPU.w);      // rotation x, y, z, w

		ksRotX4[7] = new Keyframe(kPLg, LPU.x);     // rotation x, y, z, w
		ksRotY4[7] = new Keyframe(kPLg, LPU.y);     // rotation x, y, z, w
		ksRotZ4[7] = new Keyframe(kPLg, LPU.z);     // rotation x, y, z, w
		ksRotW4[7] = new Keyframe(kPLg, LPU.w);     // rotation x, y, z, w
		
		ksRotX4[8] = new Keyframe(1.5f, LPU.x);     // rotation x, y, z, w
		ksRotY4[8] = new Keyframe(1.5f, LPU.y);	     // rotation x, y, z, w
		ksRotZ4[8] = new Keyframe(1.5f, LPU.z);	     // rotation x, y, z, w
		ksRotW4[8] = new Keyframe(1.5f, LPU.w);	     // rotation x, y, z, w
		
		rotationCurveKPLX = new AnimationCurve(ksRotX4);       //animation curves by rotation (could be for translation or size...)
		rotationCurveKPLY = new AnimationCurve(ksRotY4);       //animation curves by rotation (could be for translation or size...)
		rotationCurveKPLZ = new AnimationCurve(ksRotZ4);       //animation curves by rotation (could be for translation or size...)
		rotationCurveKPLW = new AnimationCurve(ksRotW4);       //animation curves by rotation (could be for translation or size...)
	
		// This is a new clip object, separate from the step-3 one already attached, so step 3
		// keeps its single press.
		clipKPLStep4 = new AnimationClip();
		clipKPLStep4.legacy = true;
		clipKPLStep4.SetCurve(string.Empty, typeof(Transform), "localRotation.x", rotationCurveKPLX); //see above for info but this may be what gets applied from the curves above
		clipKPLStep4.SetCurve(string.Empty, typeof(Transform), "localRotation.y", rotationCurveKPLY); //see above for info but this may be what gets applied from the curves above
		clipKPLStep4.SetCurve(string.Empty, typeof(Transform), "localRotation.z", rotationCurveKPLZ); //see above for info but this may be what gets applied from the curves above
		clipKPLStep4.SetCurve(string.Empty, typeof(Transform), "localRotation.w", rotationCurveKPLW); //see above for info but this may be what gets applied from the curves above
		
		kpLAnim.AddClip(clipKPLStep4, "step4");  // animation for timebased 1
		kpLAnim.GetComponent<Animation>()["step4"].wrapMode = WrapMode.Loop; //makes it repeat
		
		//_________________________________________________________________________________________

		
		ksRotX5 = new Keyframe[6];              //set up starting Keyframes for starting rot
		ksRotY5 = new Keyframe[6];              //set up starting Keyframes for starting rot
		ksRotZ5 = new Keyframe[6];              //set up starting Keyframes for starting rot
		ksRotW5 = new Keyframe[6];              //set up starting Keyframes for starting rot
		
		ksRotX5[0] = new Keyframe(0.0f, LBU.x);     // rotation x, y, z, w
		ksRotY5[0] = new Keyframe(0.0f, LBU.y);     // rotation x, y, z, w
		ksRotZ5[0] = new Keyframe(0.0f, LBU.z);     // rotation x, y, z, w
		ksRotW5[0] = new Keyframe(0.0f, LBU.w);     // rotation x, y, z, w
		
		ksRotX5[1] = new Keyframe(kPLa, LBU.x);     // rotation x, y, z, w
		ksRotY5[1] = new Keyframe(kPLa, LBU.y);     // rotation x, y, z, w
		ksRotZ5[1] = new Keyframe(kPLa, LBU.z);     // rotation x, y, z, w
		ksRotW5[1] = new Keyframe(kPLa, LBU.w);     // rotation x, y, z, w
		
		ksRotX5[2] = new Keyframe(kPLb,LBD.x);     // rotation x, y, z, w
		ksRotY5[2] = new Keyframe(kPLb,LBD.y);     // rotation x, y, z, w
		ksRotZ5[2] = new Keyframe(kPLb,LBD.z);     // rotation x, y, z, w
		ksRotW5[2] = new Keyframe(kPLb,LBD.w);     // rotation x, y, z, w
		
		ksRotX5[3] = new Keyframe(kPLc, LBU.x);     // rotation x, y, z, w
		ksRotY5[3] = new Keyframe(kPLc, LBU.y);     // rotation x, y, z, w
		ksRotZ5[3] = new Keyframe(kPLc, LBU.z);     // rotation x, y, z, w
		ksRotW5[3] = new Keyframe(kPLc, LBU.w);     // rotation x, y, z, w
		
		ksRotX5[4] = new Keyframe(kPLd,LBU.x);	    // rotation x, y, z, w
		ksRotY5[4] = new Keyframe(kPLd,LBU.y);	    // rotation x, y, z, w
		ksRotZ5[4] = new Keyframe(kPLd,LBU.z);	    // rotation x, y, z, w
		ksRotW5[4] = new Keyframe(kPLd,LBU.w);	    // rotation x, y, z, w
		
		ksRotX5[5] = new Keyframe(1.5f, LBU.x);     // rotation x, y, z, w
		ksRotY5[5] = new Keyframe(1.5f, LBU.y);	     // rotation x, y, z, w
		ksRotZ5[5] = new Keyframe(1.5f, LBU.z);	     // rotation x, y, z, w
		ksRotW5[5] = new Keyframe(1.5f, LBU.w);	     // rotation x, y, z, w
		
		AnimationCurve rotationCurveKBLX = new AnimationCurve(ksRotX5);       //animation curves by rotation (could be for translation or size...)
		AnimationCurve rotationCurveKBLY = new AnimationCurve(ksRotY5);       //animation curves by rotation (could be for translation or size...)
		AnimationCurve rotationCurveKBLZ = new AnimationCurve(ksRotZ5);       //animation curves by rotation (could be for translation or size...)
		AnimationCurve rotationCurveKBLW = new AnimationCurve(ksRotW5);       //animation curves by rotation (could be for translation or size...)

		clipKBLStep1 = new AnimationClip(); 							//animation clip for rotation
		clipKBLStep1.legacy = true;                          //see above settings... I don't fully understand it all
		
		clipKBLStep2 = new AnimationClip(); 							//animation clip for rotation
		clipKBLStep2.legacy = true;                          //see above settings... I don't fully understand it all
		
		clipKBLStep3 = new AnimationClip(); 							//animation clip for rotation
		clipKBLStep3.legacy = true;                          //see above settings... I don't fully understand it all
		clipKBLStep3.SetCurve(string.Empty, typeof(Transform), "localRotation.x", rotationCurveKBLX); //see above for info but this may be what gets applied from the curves above
		clipKBLStep3.SetCurve(string.Empty, typeof(Transform), "localRotation.y", rotationCurveKBLY); //see above for info but this may be what gets applied from the curves above
		clipKBLStep3.SetCurve(string.Empty, typeof(Transform), "localRotation.z", rotationCurveKBLZ); //see above for info but this may be what gets applied from the curves above
		clipKBLStep3.SetCurve(string.Empty, typeof(Transform), "localRotation.w", rotationCurveKBLW); //see above for info but this may be what gets applied from the curves above
		
		kbLAnim.AddClip(clipKBLStep1, "step1");  // animation for timebased 1
		kbLAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop; //makes it repeat
		kbLAnim.AddClip(clipKBLStep2, "step2");  // animation for timebased 1
		kbLAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
		kbLAnim.AddClip(clipKBLStep3, "step3");  // animation for timebased 1
		kbLAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;
		
		

		// The nine-key beater curve for step 4 adds the 0.281 press, to match the left pedal.
		ksRotX5 = new Keyframe[9];              //set up starting Keyframes for starting rot
		ksRotY5 = new Keyframe[9];              //set up starting Keyframes for starting rot
		ksRotZ5 = new Keyframe[9];              //set up starting Keyframes for starting rot
		ksRotW5 = new Keyframe[9];              //set up starting Keyframes for starting rot
		
		ksRotX5[0] = new Keyframe(0.0f, LBU.x);     // rotation x, y, z, w
		ksRotY5[0] = new Keyframe(0.0f, LBU.y);     // rotation x, y, z, w
		ksRotZ5[0] = new Keyframe(0.0f, LBU.z);     // rotation x, y, z, w
		ksRotW5[0] = new Keyframe(0.0f, LBU.w);     // rotation x, y, z, w
		
		ksRotX5[1] = new Keyframe(kPLa, LBU.x);     // rotation x, y, z, w
		ksRotY5[1] = new Keyframe(kPLa, LBU.y);     // rotation x, y, z, w
		ksRotZ5[1] = new Keyframe(kPLa, LBU.z);     // rotation x, y, z, w
		ksRotW5[1] = new Keyframe(kPLa, LBU.w);     // rotation x, y, z, w
		
		ksRotX5[2] = new Keyframe(kPLb,LBD.x);     // rotation x, y, z, w
		ksRotY5[2] = new Keyframe(kPLb,LBD.y);     // rotation x, y, z, w
		ksRotZ5[2] = new Keyframe(kPLb,LBD.z);     // rotation x, y, z, w
		ksRotW5[2] = new Keyframe(kPLb,LBD.w);     // rotation x, y, z, w
		
		ksRotX5[3] = new Keyframe(kPLc, LBU.x);     // rotation x, y, z, w
		ksRotY5[3] = new Keyframe(kPLc, LBU.y);     // rotation x, y, z, w
		ksRotZ5[3] = new Keyframe(kPLc, LBU.z);     // rotation x, y, z, w
		ksRotW5[3] = new Keyframe(kPLc, LBU.w);     // rotation x, y, z, w
		
		ksRotX5[4] = new Keyframe(kPLd,LBU.x);	    // rotation x, y, z, w
		ksRotY5[4] = new Keyframe(kPLd,LBU.y);	    // rotation x, y, z, w
		ksRotZ5[4] = new Keyframe(kPLd,LBU.z);	    // rotation x, y, z, w
		ksRotW5[4] = new Keyframe(kPLd,LBU.w);	    // rotation x, y, z, w
		
		ksRotX5[5] = new Keyframe(kPLe, LBD.x);     // rotation x, y, z, w
		ksRotY5[5] = new Keyframe(kPLe, LBD.y);     // rotation x, y, z, w
		ksRotZ5[5] = new Keyframe(kPLe, LBD.z);     // rotation x, y, z, w
		ksRotW5[5] = new Keyframe(kPLe, LBD.w);     // rotation x, y, z, w
		
		ksRotX5[6] = new Keyframe(kPLf,LBU.x);      // rotation x, y, z, w
		ksRotY5[6] = new Keyframe(kPLf,LBU.y);      // rotation x, y, z, w
		ksRotZ5[6] = new Keyframe(kPLf,LBU.z);      // rotation x, y, z, w
		ksRotW5[6] = new Keyframe(kPLf,LBU.w);      // rotation x, y, z, w

		ksRotX5[7] = new Keyframe(kPLg, LBU.x);     // rotation x, y, z, w
		ksRotY5[7] = new Keyframe(kPLg, LBU.y);     // rotation x, y, z, w
		ksRotZ5[7] = new Keyframe(kPLg, LBU.z);     // rotation x, y, z, w
		ksRotW5[7] = new Keyframe(kPLg, LBU.w);     // rotation x, y, z, w
		
		ksRotX5[8] = new Keyframe(1.5f, LBU.x);     // rotation x, y, z, w
		ksRotY5[8] = new Keyframe(1.5f, LBU.y);	     // rotation x, y, z, w
		ksRotZ5[8] = new Keyframe(1.5f, LBU.z);	     // rotation x, y, z, w
		ksRotW5[8] = new Keyframe(1.5f, LBU.w);	     // rotation x, y, z, w
		
		rotationCurveKBLX = new AnimationCurve(ksRotX5);       //animation curves by rotation (could be for translation or size...)
		rotationCurveKBLY = new AnimationCurve(ksRotY5);       //animation curves by rotation (could be for translation or size...)
		rotationCurveKBLZ = new AnimationCurve(ksRotZ5);       //animation curves by rotation (could be for translation or size...)
		rotationCurveKBLW = new AnimationCurve(ksRotW5);       //animation curves by rotation (could be for translation or size...)
		
		clipKBLStep4 = new AnimationClip();
		clipKBLStep4.legacy = true;
		clipKBLStep4.SetCurve(string.Empty, typeof(Transform), "localRotation.x", rotationCurveKBLX); //see above for info but this may be what gets applied from the curves above
		clipKBLStep4.SetCurve(string.Empty, typeof(Transform), "localRotation.y", rotationCurveKBLY); //see above for info but this may be what gets applied from the curves above
		clipKBLStep4.SetCurve(string.Empty, typeof(Transform), "localRotation.z", rotationCurveKBLZ); //see above for info but this may be what gets applied from the curves above
		clipKBLStep4.SetCurve(string.Empty, typeof(Transform), "localRotation.w", rotationCurveKBLW); //see above for info but this may be what gets applied from the curves above
		
		kbLAnim.AddClip(clipKBLStep4, "step4");  // animation for timebased 1
		kbLAnim.GetComponent<Animation>()["step4"].wrapMode = WrapMode.Loop; //makes it repeat

	}


	/// <summary>
	/// Writes the full-speed step buffers. Each group of composite calls follows the PCMAll
	/// assignment for its step, so keep each assignment ahead of its calls. Volumes: 1 for main
	/// kicks, 0.6 for the soft double-pump kicks, 0.7 for TrackB.
	/// </summary>
	private void Full()
	{
		
		SSref.PCMAll = SSref.PCMBufferStepOneF ;
		SSref.CompositeSampleOntoTrack(0, 1); //track1
		// Hits at 0, 0.187 and 0.375 are the times the kick flash and right pedal keys use.
		SSref.CompositeSampleOntoTrack(0.187f, 1); //track1
		SSref.CompositeSampleOntoTrack(0.375f, 1);// track1
		SSref.CompositeSampleOntoTrackB(0,0.7f);
		SSref.CompositeSampleOntoTrackB(0.375f,0.7f);
		
		SSref.PCMAll = SSref.PCMBufferStepTwoF;
		SSref.CompositeSampleOntoTrack(0, 1); //track1
		SSref.CompositeSampleOntoTrack(0.187f, 1); //track1
		SSref.CompositeSampleOntoTrack(0.375f, 1);// track1
		// A TrackA hit at 0.375 appears from step 2 on. It is the time of the snare flash and the
		// left-stick stroke.
		SSref.CompositeSampleOntoTrackA(0.375f, 1) ; // track2
		SSref.CompositeSampleOntoTrackB(0,0.7f);
		SSref.CompositeSampleOntoTrackB(0.375f,0.7f);
		
		SSref.PCMAll = SSref.PCMBufferStepThreeF ;
		SSref.CompositeSampleOntoTrack(0, 1); //track1
		// A soft kick at 0.093 is added from step 3 on. It matches the left-pedal press and the
		// step-3 kick flash.
		SSref.CompositeSampleOntoTrack(0.093f, 0.6f); //track1
		SSref.CompositeSampleOntoTrack(0.187f, 1); //track1
		SSref.CompositeSampleOntoTrack(0.375f, 1);// track1
		SSref.CompositeSampleOntoTrackA(0.375f, 1) ; // track2
		SSref.CompositeSampleOntoTrackB(0,0.7f);
		SSref.CompositeSampleOntoTrackB(0.375f,0.7f);
		
		SSref.PCMAll = SSref.PCMBufferStepFourF ;
		SSref.CompositeSampleOntoTrack(0, 1); //track1
		SSref.CompositeSampleOntoTrack(0.093f, 0.6f); //track1
		SSref.CompositeSampleOntoTrack(0.187f, 1); //track1
		// A second soft kick at 0.281 is what step 4 adds.
		SSref.CompositeSampleOntoTrack(0.281f, 0.6f); //track1
		SSref.CompositeSampleOntoTrack(0.375f, 1);// track1

		SSref.CompositeSampleOntoTrackA(0.375f, 1) ; // track2
		SSref.CompositeSampleOntoTrackB(0,0.7f);
		SSref.CompositeSampleOntoTrackB(0.375f,0.7f);
	}

	/// <summary>
	/// Full-speed times scaled by 4/3 for the 2.0 s tracks. For example, 0.375 becomes 0.5, 0.187
	/// becomes 0.25 and 0.093 becomes 0.125.
	/// </summary>
	private void Third()
	{
		
		SSref.PCMAll = SSref.PCMBufferStepOneT ;
		SSref.CompositeSampleOntoTrack2(0, 1); //track3
		SSref.CompositeSampleOntoTrack2(0.25f, 1); //track3
		SSref.CompositeSampleOntoTrack2(0.5f, 1);// track3
		SSref.CompositeSampleOntoTrack2B(0,0.7f);
		SSref.CompositeSampleOntoTrack2B(0.5f,0.7f);
		
		SSref.PCMAll = SSref.PCMBufferStepTwoT ;
		SSref.CompositeSampleOntoTrack2(0, 1); //track3
		SSref.CompositeSampleOntoTrack2(0.25f, 1); //track3
		SSref.CompositeSampleOntoTrack2(0.5f, 1);// track3
		SSref.CompositeSampleOntoTrack2A(0.5f, 1) ; // track4
		SSref.CompositeSampleOntoTrack2B(0,0.7f);
		SSref.CompositeSampleOntoTrack2B(0.5f,0.7f);
		
		SSref.PCMAll = SSref.PCMBufferStepThreeT ;
		SSref.CompositeSampleOntoTrack2(0, 1); //track3
		SSref.CompositeSampleOntoTrack2(0.125f, 0.6f); //track3
		SSref.CompositeSampleOntoTrack2(0.25f, 1); //track3
		SSref.CompositeSampleOntoTrack2(0.5f, 1);// track3
		SSref.CompositeSampleOntoTrack2A(0.5f, 1) ; // track4
		SSref.CompositeSampleOntoTrack2B(0,0.7f);
		SSref.CompositeSampleOntoTrack2B(0.5f,0.7f);
		
		SSref.PCMAll = SSref.PCMBufferStepFourT ;
		SSref.CompositeSampleOntoTrack2(0, 1); //track3
		SSref.CompositeSampleOntoTrack2(0.125f, 0.6f); //track3
		SSref.CompositeSampleOntoTrack2(0.25f, 1); //track3
		// 0.281 × 4/3 ≈ 0.375. This is the step-four soft kick, here at 0.7 rather than the 0.6
		// used at the other speeds.
		SSref.CompositeSampleOntoTrack2(0.375f, 0.7f); //track3
		SSref.CompositeSampleOntoTrack2(0.5f, 1);// track3
		SSref.CompositeSampleOntoTrack2A(0.5f, 1) ; // track4
		SSref.CompositeSampleOntoTrack2B(0,0.7f);
		SSref.CompositeSampleOntoTrack2B(0.5f,0.7f);
		
	}

	/// <summary>
	/// Full-speed times doubled for the 3.0 s tracks. For example, 0.375 becomes 0.75, 0.093
	/// becomes 0.187 and 0.281 becomes 0.562.
	/// </summary>
	private void Half()
	{
		
		SSref.PCMAll = SSref.PCMBufferStepOneH ;
		SSref.CompositeSampleOntoTrack3(0, 1);//track5
		SSref.CompositeSampleOntoTrack3(0.375f, 1); //track5
		SSref.CompositeSampleOntoTrack3(0.75f, 1);// track5
		SSref.CompositeSampleOntoTrack3B(0,0.7f);
		SSref.CompositeSampleOntoTrack3B(0.75f,0.7f);
		
		SSref.PCMAll = SSref.PCMBufferStepTwoH ;
		SSref.CompositeSampleOntoTrack3(0, 1); //track5
		SSref.CompositeSampleOntoTrack3(0.375f, 1); //track5
		SSref.CompositeSampleOntoTrack3(0.75f, 1);// track5
		SSref.CompositeSampleOntoTrack3A(0.75f, 1) ; // track6
		SSref.CompositeSampleOntoTrack3B(0,0.7f);
		SSref.CompositeSampleOntoTrack3B(0.75f,0.7f);
		
		SSref.PCMAll = SSref.PCMBufferStepThreeH ;
		SSref.CompositeSampleOntoTrack3(0, 1); //track5
		SSref.CompositeSampleOntoTrack3(0.187f, 0.6f); //track5
		SSref.CompositeSampleOntoTrack3(0.375f, 1); //track5
		SSref.CompositeSampleOntoTrack3(0.75f, 1);// track5
		SSref.CompositeSampleOntoTrack3A(0.75f, 1) ; // track6
		SSref.CompositeSampleOntoTrack3B(0,0.7f);
		SSref.CompositeSampleOntoTrack3B(0.75f,0.7f);
		
		SSref.PCMAll = SSref.PCMBufferStepFourH ;
		SSref.CompositeSampleOntoTrack3(0, 1); //track5
		SSref.CompositeSampleOntoTrack3(0.187f, 0.6f); //track5
		SSref.CompositeSampleOntoTrack3(0.375f, 1); //track5
		SSref.CompositeSampleOntoTrack3(0.562f, 0.6f); //track5
		SSref.CompositeSampleOntoTrack3(0.75f, 1);// track5
		SSref.CompositeSampleOntoTrack3A(0.75f, 1) ; // track6
		SSref.CompositeSampleOntoTrack3B(0,0.7f);
		SSref.CompositeSampleOntoTrack3B(0.75f,0.7f);
		// Delayed by 0.05 s so it runs after Start has finished. Third(), called after Half(), has
		// then also written its buffers.
		Invoke ("Assign", 0.05f);
	}
	
	/// <summary>
	/// Hands the finished buffers to SSref. It is called only through the Invoke above.
	/// </summary>
	private void Assign()
	{
		SSref.Assign(1);
	}
	
}
