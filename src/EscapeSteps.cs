/*
 * Sets up one drum exercise at three tempos. Awake hands durations, wait times, part flags and
 * starting poses to shared objects and caches the Animation components; Start then writes the
 * audio and builds the looping visuals. Full, Half and Third each point SSref.PCMAll at one buffer
 * per step and composite hits into it at fixed times, with the Half and Third times being the Full
 * times multiplied by 2 and 4/3. Start then builds legacy AnimationClips spanning 0 to 1.5 s and
 * registers them under step1, step2 and step3; only the kick, pedal and beater clips differ
 * between steps. Half schedules Assign 0.05 s later, so SSref.Assign(1) runs after Third has also
 * finished.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

/// <summary>
/// Everything used here but not declared below, such as SSref, the Animation references, the clip
/// fields, the keyframe arrays and the pose values, comes from BaseFillsNew.
/// </summary>
public class EscapeSteps : BaseFillsNew
{

	/// <summary>
	/// Wait times in seconds handed to AnimationControl in Awake. They equal the full, third and
	/// half track durations below, and the full value equals the 1.5 s length of every clip Start
	/// builds.
	/// </summary>
	private float fullWait = 1.5f;
	private float thirdWait = 2.0f;
	private float halfWait = 3.0f;

	/// <summary>
	/// Peak scale for the kick and snare flashes: their B curves move localScale x and y between 0
	/// and this value at each hit.
	/// </summary>
	private float z=0.04f;
	/// <summary>
	/// Peak scale for the hi-hat flash, used the same way as z.
	/// </summary>
	private float x=0.05f;

	/// <summary>
	/// Track lengths for the three tempos. The last snare-time call in each tempo falls one spacing
	/// before the end: 1.125 + 0.375 = 1.5, 1.5 + 0.5 = 2.0 and 2.25 + 0.75 = 3.0.
	/// </summary>
	private float trackDuration = 1.5f;
	private float trackDuration2 = 2.0f;
	private float trackDuration3 = 3.0f;

	/// <summary>
	/// Runs before Start, so the Animation references cached at its end are ready when Start adds
	/// clips to them.
	/// </summary>
	void Awake()
	{
		//1
		SSref.stDur1F = trackDuration;
		// All four full-tempo duration slots get the same 1.5 s.
		SSref.stDur2F = trackDuration;
		SSref.stDur3F = trackDuration;
		SSref.stDur4F = trackDuration;

		//2
		SSref.stDur1T = trackDuration2;
		// All four slots for the second tempo get 2.0 s.
		SSref.stDur2T = trackDuration2;
		SSref.stDur3T = trackDuration2;
		SSref.stDur4T = trackDuration2;

		//3
		SSref.stDur1H = trackDuration3;
		// All four slots for the third tempo get 3.0 s.
		SSref.stDur2H = trackDuration3;
		SSref.stDur3H = trackDuration3;
		SSref.stDur4H = trackDuration3;

		// Called only after all twelve duration fields are written, so it sees this script's
		// values for every tempo.
		SSref.TrackDurAssign (1);

		// Turns on the kick, snare, hi-hat and both sticks. The left kick is off and the right
		// kick is on, which matches Start building pedal and beater clips only for the right side.
		KickAnim.isKick = true;
		SnareAnim.isSnare = true;
		HihatAnim.isHihat = true;
		RightStickAnimationScript.isRstickUsed = true;
		LeftStickAnimationScript.isLstickUsed = true;
		KickThreeDAnimL.isKickL = false;
		KickThreeDAnimR.isKickR = true;

		// The waits copy fullWait, thirdWait and halfWait, so changing a tempo means changing the
		// matching field above and the hit times in Full, Third or Half together.
		AnimationControl.stepMax = 4;
		AnimationControl.fullWaitS = fullWait;
		AnimationControl.thirdWaitS = thirdWait;
		AnimationControl.halfWaitS = halfWait;

		// Set runs before the pose values below are read out, so the stick and pedal start poses
		// take whatever Set leaves in spl, srul, hpr, hrur, LPU, LBU, RPU and RBU.
		Set ();



		// srul and hrur are also the poses the left and right stick curves in Start reach at 0.275
		// s and every 0.375 s after that.
		LeftStickAnimationScript.LSstartingPos = spl;
		LeftStickAnimationScript.LSstartingRot = srul;

		RightStickAnimationScript.RSstartingPos = hpr;
		RightStickAnimationScript.RSstartingRot = hrur;

		// RPU and RBU are also the rest values the right pedal and beater curves in Start hold
		// between hits.
		ManagerN.kpLStartRot = LPU;
		ManagerN.kbLStartRot = LBU;

		ManagerN.kpRStartRot = RPU;
		ManagerN.kbRStartRot = RBU;

		// If an object has no Animation component, its reference is left null and Start fails at
		// the first AddClip on it.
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
	/// Writes the audio for all three tempos first, then builds every visual clip at the full-tempo
	/// timing of 1.5 s.
	/// </summary>
	void Start ()
	{
		// Half is called before Third, but the Assign it schedules runs no sooner than 0.05 s
		// later. Third's compositing runs synchronously inside this Start, so it has already
		// finished by then.
		Full ();
		Half ();
		Third ();

		Animation kickPlayer = kAnim.GetComponent<Animation>();

		// Each kick step has two curves: A drives the colour alpha and B drives the x and y scale.
		// Both stay at 0 outside short pulses.
		AnimationCurve kickKick1A = new AnimationCurve();
		AnimationCurve kickKick1B = new AnimationCurve();

		AnimationCurve kickKick2A = new AnimationCurve();
		AnimationCurve kickKick2B = new AnimationCurve();

		AnimationCurve kickKick3A = new AnimationCurve();
		AnimationCurve kickKick3B = new AnimationCurve();


		// Each hit is a four-key pulse: a 20 ms rise from 0 to the peak, a 20 ms hold and a 20 ms
		// fall. The pulse starting at 0.261 s peaks at 0.281 s, the first kick time Full
		// composites. The keys at 0 and 1.5 s are both 0, so the looped clip restarts without a
		// jump.
		kickKick1A.AddKey (0.0f, 0.0f);
		kickKick1A.AddKey (0.261f, 0.0f);
		kickKick1A.AddKey (0.281f, 1.0f);
		kickKick1A.AddKey (0.301f, 1.0f);
		kickKick1A.AddKey (0.321f, 0.0f);

		// The second pulse peaks at 1.031 s, the other kick time in Full's step one.
		kickKick1A.AddKey (1.011f, 0.0f);
		kickKick1A.AddKey (1.031f, 1.0f);
		kickKick1A.AddKey (1.051f, 1.0f);
		kickKick1A.AddKey (1.071f, 0.0f);
		kickKick1A.AddKey (1.5f, 0.0f);

		// Uses the same pulse times as the alpha curve with z as the peak, so the kick object's
		// scale is 0 between hits and z at each hit.
		kickKick1B.AddKey (0.0f, 0.0f);
		kickKick1B.AddKey (0.261f, 0.0f);
		kickKick1B.AddKey (0.281f, z);
		kickKick1B.AddKey (0.301f, z);
		kickKick1B.AddKey (0.321f, 0.0f);
	
		kickKick1B.AddKey (1.011f, 0.0f);
		kickKick1B.AddKey (1.031f, z);
		kickKick1B.AddKey (1.051f, z);
		kickKick1B.AddKey (1.071f, 0.0f);
		kickKick1B.AddKey (1.5f, 0.0f);




		// Step two adds a pulse peaking at 0.656 s, which matches the extra kick Full composites
		// into the step-two buffer.
		kickKick2A.AddKey (0.0f, 0.0f);
		kickKick2A.AddKey (0.261f, 0.0f);
		kickKick2A.AddKey (0.281f, 1.0f);
		kickKick2A.AddKey (0.301f, 1.0f);
		kickKick2A.AddKey (0.321f, 0.0f);

		kickKick2A.AddKey (0.636f, 0.0f);
		kickKick2A.AddKey (0.656f, 1.0f);
		kickKick2A.AddKey (0.676f, 1.0f);
		kickKick2A.AddKey (0.693f, 0.0f);

		kickKick2A.AddKey (1.011f, 0.0f);
		kickKick2A.AddKey (1.031f, 1.0f);
		kickKick2A.AddKey (1.051f, 1.0f);
		kickKick2A.AddKey (1.071f, 0.0f);
		kickKick2A.AddKey (1.5f, 0.0f);

		kickKick2B.AddKey (0.0f, 0.0f);
		kickKick2B.AddKey (0.261f, 0.0f);
		kickKick2B.AddKey (0.281f, z);
		kickKick2B.AddKey (0.301f, z);
		kickKick2B.AddKey (0.321f, 0.0f);

		kickKick2B.AddKey (0.636f, 0.0f);
		kickKick2B.AddKey (0.656f, z);
		kickKick2B.AddKey (0.676f, z);
		kickKick2B.AddKey (0.696f, 0.0f);

		kickKick2B.AddKey (1.011f, 0.0f);
		kickKick2B.AddKey (1.031f, z);
		kickKick2B.AddKey (1.051f, z);
		kickKick2B.AddKey (1.071f, 0.0f);
		kickKick2B.AddKey (1.5f, 0.0f);





		// Step three adds a fourth pulse peaking at 0.843 s, again matching Full's extra kick time
		// for that step.
		kickKick3A.AddKey (0.0f, 0.0f);
		kickKick3A.AddKey (0.261f, 0.0f);
		kickKick3A.AddKey (0.281f, 1.0f);
		kickKick3A.AddKey (0.301f, 1.0f);
		kickKick3A.AddKey (0.321f, 0.0f);

		kickKick3A.AddKey (0.636f, 0.0f);
		kickKick3A.AddKey (0.656f, 1.0f);
		kickKick3A.AddKey (0.676f, 1.0f);
		kickKick3A.AddKey (0.693f, 0.0f);

		kickKick3A.AddKey (0.823f, 0.0f);
		kickKick3A.AddKey (0.843f, 1.0f);
		kickKick3A.AddKey (0.863f, 1.0f);
		kickKick3A.AddKey (0.883f, 0.0f);

		kickKick3A.AddKey (1.011f, 0.0f);
		kickKick3A.AddKey (1.031f, 1.0f);
		kickKick3A.AddKey (1.051f, 1.0f);
		kickKick3A.AddKey (1.071f, 0.0f);
		kickKick3A.AddKey (1.5f, 0.0f);

		kickKick3B.AddKey (0.0f, 0.0f);
		kickKick3B.AddKey (0.261f, 0.0f);
		kickKick3B.AddKey (0.281f, z);
		kickKick3B.AddKey (0.301f, z);
		kickKick3B.AddKey (0.321f, 0.0f);

		kickKick3B.AddKey (0.636f, 0.0f);
		kickKick3B.AddKey (0.656f, z);
		kickKick3B.AddKey (0.676f, z);
		kickKick3B.AddKey (0.696f, 0.0f);

		kickKick3B.AddKey (0.823f, 0.0f);
		kickKick3B.AddKey (0.843f, z);
		kickKick3B.AddKey (0.863f, z);
		kickKick3B.AddKey (0.883f, 0.0f);

		kickKick3B.AddKey (1.011f, 0.0f);
		kickKick3B.AddKey (1.031f, z);
		kickKick3B.AddKey (1.051f, z);
		kickKick3B.AddKey (1.071f, 0.0f);
		kickKick3B.AddKey (1.5f, 0.0f);






		// Legacy is set because the Animation component that plays these clips accepts legacy
		// clips only. The empty path binds every curve to the object that holds the Animation, so
		// the alpha and scale curves act on the kick object itself.
		clipStep1 = new AnimationClip ();
		clipStep1.legacy = true;
		clipStep1.SetCurve("",typeof(GUITexture),"m_Color.a",kickKick1A);

		// One curve drives both x and y, so the flash scales evenly in the plane; localScale.z is
		// not animated.
		clipStep1.SetCurve("",typeof(Transform),"localScale.x",kickKick1B);
		clipStep1.SetCurve("",typeof(Transform),"localScale.y",kickKick1B);




		clipStep2 = new AnimationClip ();
		clipStep2.legacy = true;
		clipStep2.SetCurve("",typeof(GUITexture),"m_Color.a",kickKick2A);

		clipStep2.SetCurve("",typeof(Transform),"localScale.x",kickKick2B);
		clipStep2.SetCurve("",typeof(Transform),"localScale.y",kickKick2B);




		clipStep3 = new AnimationClip ();
		clipStep3.legacy = true;
		clipStep3.SetCurve("",typeof(GUITexture),"m_Color.a",kickKick3A);

		clipStep3.SetCurve("",typeof(Transform),"localScale.x",kickKick3B);
		clipStep3.SetCurve("",typeof(Transform),"localScale.y",kickKick3B);




		// Every Animation set up in Start gets these same three names, so one step name refers to
		// the matching clip on each part.
		kAnim.AddClip (clipStep1, "step1");
		// Looping keeps the 1.5 s pattern repeating. The state can be looked up by name only after
		// AddClip has created it, so this line must stay after AddClip.
		kAnim.GetComponent<Animation>() ["step1"].wrapMode = WrapMode.Loop;

		kAnim.AddClip (clipStep2, "step2");
		kAnim.GetComponent<Animation>() ["step2"].wrapMode = WrapMode.Loop;

		kAnim.AddClip (clipStep3, "step3");
		kAnim.GetComponent<Animation>() ["step3"].wrapMode = WrapMode.Loop;


		Animation snarePlayer = sAnim.GetComponent<Animation>();

		// The snare pattern is the same in every step, so one pair of curves and one clip serve
		// all three step names.
		AnimationCurve snareSnare1A = new AnimationCurve();
		AnimationCurve snareSnare1B = new AnimationCurve();


		// The snare starts at full alpha because its first hit is at time 0: it holds 1 until 0.05
		// s and fades out by 0.1 s. The later hits rise in 20 ms to peak at 0.375, 0.75 and 1.125
		// s, each 0.375 s apart and equal to Full's CompositeSampleOntoTrackA times.
		snareSnare1A.AddKey (0.0f, 1.0f);
		snareSnare1A.AddKey (0.05f,1.0f);
		snareSnare1A.AddKey (0.1f, 0.0f);

		snareSnare1A.AddKey (0.355f, 0.0f);
		snareSnare1A.AddKey (0.375f, 1.0f);
		snareSnare1A.AddKey (0.425f, 1.0f);
		snareSnare1A.AddKey (0.475f, 0.0f);

		snareSnare1A.AddKey (0.73f, 0.0f);
		snareSnare1A.AddKey (0.75f, 1.0f);
		snareSnare1A.AddKey (0.8f, 1.0f);
		snareSnare1A.AddKey (0.85f, 0.0f);

		snareSnare1A.AddKey (1.105f, 0.0f);
		snareSnare1A.AddKey (1.125f, 1.0f);
		snareSnare1A.AddKey (1.175f, 1.0f);
		snareSnare1A.AddKey (1.225f, 0.0f);

		// The curve ends at 0 but starts at 1, so at each loop restart the alpha steps straight to
		// 1 for the hit at 0.
		snareSnare1A.AddKey (1.5f, 0.0f);



		// The scale curve mirrors the alpha timing with z as the peak, including the hold from 0 s
		// at the start.
		snareSnare1B.AddKey (0.0f, z);
		snareSnare1B.AddKey (0.05f,z);
		snareSnare1B.AddKey (0.1f, 0.0f);

		snareSnare1B.AddKey (0.355f, 0.0f);
		snareSnare1B.AddKey (0.375f, z);
		snareSnare1B.AddKey (0.425f, z);

		snareSnare1B.AddKey (0.475f, 0.0f);

		snareSnare1B.AddKey (0.73f, 0.0f);
		snareSnare1B.AddKey (0.75f, z);
		snareSnare1B.AddKey (0.8f, z);

		snareSnare1B.AddKey (0.85f, 0.0f);


		snareSnare1B.AddKey (1.105f, 0.0f);
		snareSnare1B.AddKey (1.125f, z);
		snareSnare1B.AddKey (1.175f, z);

		snareSnare1B.AddKey (1.225f, 0.0f);
		snareSnare1B.AddKey (1.5f, 0.0f);





		clip1Step1 = new AnimationClip ();
		clip1Step1.legacy = true;
		clip1Step1.SetCurve("",typeof(GUITexture),"m_Color.a",snareSnare1A);

		clip1Step1.SetCurve("",typeof(Transform),"localScale.x",snareSnare1B);
		clip1Step1.SetCurve("",typeof(Transform),"localScale.y",snareSnare1B);



		// The same clip is added under all three names, so switching step leaves the snare
		// animation unchanged.
		sAnim.AddClip (clip1Step1, "step1");
		sAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
		sAnim.AddClip (clip1Step1, "step2");
		sAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
		sAnim.AddClip (clip1Step1, "step3");
		sAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;


		Animation hihatPlayer = hAnim.GetComponent<Animation>();

		// The hi-hat curves reuse the snare timing exactly. This matches Full, whose
		// CompositeSampleOntoTrackB times fall on the same 0, 0.375, 0.75 and 1.125 s as track A.
		AnimationCurve hihatHihat1A = new AnimationCurve();
		AnimationCurve hihatHihat1B = new AnimationCurve();

		hihatHihat1A.AddKey (0.0f, 1.0f);
		hihatHihat1A.AddKey (0.05f,1.0f);
		hihatHihat1A.AddKey (0.1f, 0.0f);

		hihatHihat1A.AddKey (0.355f, 0.0f);
		hihatHihat1A.AddKey (0.375f, 1.0f);
		hihatHihat1A.AddKey (0.425f, 1.0f);
		hihatHihat1A.AddKey (0.475f, 0.0f);

		hihatHihat1A.AddKey (0.73f, 0.0f);
		hihatHihat1A.AddKey (0.75f, 1.0f);
		hihatHihat1A.AddKey (0.8f, 1.0f);
		hihatHihat1A.AddKey (0.85f, 0.0f);

		hihatHihat1A.AddKey (1.105f, 0.0f);
		hihatHihat1A.AddKey (1.125f, 1.0f);
		hihatHihat1A.AddKey (1.175f, 1.0f);
		hihatHihat1A.AddKey (1.225f, 0.0f);

		hihatHihat1A.AddKey (1.5f, 0.0f);

		// The peak scale here is x (0.05) rather than z, so the hi-hat flash grows slightly larger
		// than the snare flash.
		hihatHihat1B.AddKey (0.0f, x);
		hihatHihat1B.AddKey (0.05f,x);
		hihatHihat1B.AddKey (0.1f, 0.0f);

		hihatHihat1B.AddKey (0.355f, 0.0f);
		hihatHihat1B.AddKey (0.375f, x);
		hihatHihat1B.AddKey (0.425f, x);
		hihatHihat1B.AddKey (0.475f, 0.0f);
		
		hihatHihat1B.AddKey (0.73f, 0.0f);
		hihatHihat1B.AddKey (0.75f, x);
		hihatHihat1B.AddKey (0.8f, x);
		hihatHihat1B.AddKey (0.85f, 0.0f);
		
		hihatHihat1B.AddKey (1.105f, 0.0f);
		hihatHihat1B.AddKey (1.125f, x);
		hihatHihat1B.AddKey (1.175f, x);
		hihatHihat1B.AddKey (1.225f, 0.0f);

		hihatHihat1B.AddKey (1.5f, 0.0f);


		clip2Step1 = new AnimationClip ();
		clip2Step1.legacy = true;
		clip2Step1.SetCurve("",typeof(GUITexture),"m_Color.a",hihatHihat1A);
		
		clip2Step1.SetCurve("",typeof(Transform),"localScale.x",hihatHihat1B);
		clip2Step1.SetCurve("",typeof(Transform),"localScale.y",hihatHihat1B);


		// One clip under all three step names, as for the snare.
		hAnim.AddClip (clip2Step1, "step1");
		hAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
		hAnim.AddClip (clip2Step1, "step2");
		hAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
		hAnim.AddClip (clip2Step1, "step3");
		hAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;


		Animation lSPlayer = lsAnim.GetComponent<Animation>();
		
		
		
		
		
		// Thirteen keys made of a 0.375 s cycle repeated four times: srdl at the cycle start, srl
		// at +0.1 s and srul at +0.275 s. A closing srdl key at 1.5 s matches the key at 0, so the
		// loop joins. Every srdl key falls on a snare peak time.
		ksRotX =  new Keyframe[13];
		ksRotY =  new Keyframe[13];
		ksRotZ =  new Keyframe[13];
		ksRotW =  new Keyframe[13];

		//left start
		ksRotX [0] = new Keyframe (0.0f, srdl.x);
		ksRotY [0] = new Keyframe (0.0f, srdl.y);
		ksRotZ [0] = new Keyframe (0.0f, srdl.z);
		ksRotW [0] = new Keyframe (0.0f, srdl.w);
		
		ksRotX [1] = new Keyframe (0.1f, srl.x);
		ksRotY [1] = new Keyframe (0.1f, srl.y);
		ksRotZ [1] = new Keyframe (0.1f, srl.z);
		ksRotW [1] = new Keyframe (0.1f, srl.w);
		
		ksRotX [2] = new Keyframe (0.275f, srul.x);
		ksRotY [2] = new Keyframe (0.275f, srul.y);
		ksRotZ [2] = new Keyframe (0.275f, srul.z);
		ksRotW [2] = new Keyframe (0.275f, srul.w);
		
		ksRotX [3] = new Keyframe (0.375f, srdl.x);
		ksRotY [3] = new Keyframe (0.375f, srdl.y);
		ksRotZ [3] = new Keyframe (0.375f, srdl.z);
		ksRotW [3] = new Keyframe (0.375f, srdl.w);

		ksRotX [4] = new Keyframe (0.475f, srl.x);
		ksRotY [4] = new Keyframe (0.475f, srl.y);
		ksRotZ [4] = new Keyframe (0.475f, srl.z);
		ksRotW [4] = new Keyframe (0.475f, srl.w);
		
		ksRotX [5] = new Keyframe (0.65f, srul.x);
		ksRotY [5] = new Keyframe (0.65f, srul.y);
		ksRotZ [5] = new Keyframe (0.65f, srul.z);
		ksRotW [5] = new Keyframe (0.65f, srul.w);
		
		ksRotX [6] = new Keyframe (0.75f, srdl.x);
		ksRotY [6] = new Keyframe (0.75f, srdl.y);
		ksRotZ [6] = new Keyframe (0.75f, srdl.z);
		ksRotW [6] = new Keyframe (0.75f, srdl.w);

		ksRotX [7] = new Keyframe (0.85f, srl.x);
		ksRotY [7] = new Keyframe (0.85f, srl.y);
		ksRotZ [7] = new Keyframe (0.85f, srl.z);
		ksRotW [7] = new Keyframe (0.85f, srl.w);
		
		ksRotX [8] = new Keyframe (1.025f, srul.x);
		ksRotY [8] = new Keyframe (1.025f, srul.y);
		ksRotZ [8] = new Keyframe (1.025f, srul.z);
		ksRotW [8] = new Keyframe (1.025f, srul.w);
		
		ksRotX [9] = new Keyframe (1.125f, srdl.x);
		ksRotY [9] = new Keyframe (1.125f, srdl.y);
		ksRotZ [9] = new Keyframe (1.125f, srdl.z);
		ksRotW [9] = new Keyframe (1.125f, srdl.w);

		ksRotX [10] = new Keyframe (1.225f, srl.x);
		ksRotY [10] = new Keyframe (1.225f, srl.y);
		ksRotZ [10] = new Keyframe (1.225f, srl.z);
		ksRotW [10] = new Keyframe (1.225f, srl.w);
		
		ksRotX [11] = new Keyframe (1.4f, srul.x);
		ksRotY [11] = new Keyframe (1.4f, srul.y);
		ksRotZ [11] = new Keyframe (1.4f, srul.z);
		ksRotW [11] = new Keyframe (1.4f, srul.w);
		
		ksRotX [12] = new Keyframe (1.5f, srdl.x);
		ksRotY [12] = new Keyframe (1.5f, srdl.y);
		ksRotZ [12] = new Keyframe (1.5f, srdl.z);
		ksRotW [12] = new Keyframe (1.5f, srdl.w);

		
		// Each quaternion component gets its own curve, built from keys already written in
		// ascending time order.
		AnimationCurve lSX = new AnimationCurve(ksRotX);
		AnimationCurve lSY = new AnimationCurve(ksRotY);
		AnimationCurve lSZ = new AnimationCurve(ksRotZ);
		AnimationCurve lSW = new AnimationCurve(ksRotW);
		
		
		
		
		
		clip4Step1 = new AnimationClip ();
		clip4Step1.legacy = true;
		
		// Binding localRotation x, y, z and w with the empty path rotates the stick object that
		// holds the Animation.
		clip4Step1.SetCurve("",typeof(Transform),"localRotation.x",lSX);
		clip4Step1.SetCurve("",typeof(Transform),"localRotation.y",lSY);
		clip4Step1.SetCurve("",typeof(Transform),"localRotation.z",lSZ);
		clip4Step1.SetCurve("",typeof(Transform),"localRotation.w",lSW);
		
		
		
		
		// The left stick uses one clip for all three step names.
		lsAnim.AddClip (clip4Step1, "step1");
		lsAnim["step1"].wrapMode = WrapMode.Loop;
		lsAnim.AddClip (clip4Step1, "step2");
		lsAnim["step2"].wrapMode = WrapMode.Loop;
		lsAnim.AddClip (clip4Step1, "step3");
		lsAnim["step3"].wrapMode = WrapMode.Loop;
		
		
		Animation rSPlayer = rsAnim.GetComponent<Animation>();
		
		// Seventeen keys, with four per 0.375 s cycle: hrdr at the cycle start, hrr at +0.15 s
		// held until +0.175 s, then hrur at +0.275 s. The closing hrdr key at 1.5 s matches the
		// key at 0, so the loop joins.
		ksRotX1 =  new Keyframe[17];
		ksRotY1 =  new Keyframe[17];
		ksRotZ1 =  new Keyframe[17];
		ksRotW1 =  new Keyframe[17];
		
		//right starting
		ksRotX1 [0] = new Keyframe (0.0f, hrdr.x);
		ksRotY1 [0] = new Keyframe (0.0f, hrdr.y);
		ksRotZ1 [0] = new Keyframe (0.0f, hrdr.z);
		ksRotW1 [0] = new Keyframe (0.0f, hrdr.w);
		
		ksRotX1 [1] = new Keyframe (0.15f, hrr.x);
		ksRotY1 [1] = new Keyframe (0.15f, hrr.y);
		ksRotZ1 [1] = new Keyframe (0.15f, hrr.z);
		ksRotW1 [1] = new Keyframe (0.15f, hrr.w);
		
		ksRotX1 [2] = new Keyframe (0.175f, hrr.x);
		ksRotY1 [2] = new Keyframe (0.175f, hrr.y);
		ksRotZ1 [2] = new Keyframe (0.175f, hrr.z);
		ksRotW1 [2] = new Keyframe (0.175f, hrr.w);
		
		ksRotX1 [3] = new Keyframe (0.275f, hrur.x);
		ksRotY1 [3] = new Keyframe (0.275f, hrur.y);
		ksRotZ1 [3] = new Keyframe (0.275f, hrur.z);
		ksRotW1 [3] = new Keyframe (0.275f, hrur.w);

		ksRotX1 [4] = new Keyframe (0.375f, hrdr.x);
		ksRotY1 [4] = new Keyframe (0.375f, hrdr.y);
		ksRotZ1 [4] = new Keyframe (0.375f, hrdr.z);
		ksRotW1 [4] = new Keyframe (0.375f, hrdr.w);
		
		ksRotX1 [5] = new Keyframe (0.525f, hrr.x);
		ksRotY1 [5] = new Keyframe (0.525f, hrr.y);
		ksRotZ1 [5] = new Keyframe (0.525f, hrr.z);
		ksRotW1 [5] = new Keyframe (0.525f, hrr.w);
		
		ksRotX1 [6] = new Keyframe (0.55f, hrr.x);
		ksRotY1 [6] = new Keyframe (0.55f, hrr.y);
		ksRotZ1 [6] = new Keyframe (0.55f, hrr.z);
		ksRotW1 [6] = new Keyframe (0.55f, hrr.w);
		
		ksRotX1 [7] = new Keyframe (0.65f, hrur.x);
		ksRotY1 [7] = new Keyframe (0.65f, hrur.y);
		ksRotZ1 [7] = new Keyframe (0.65f, hrur.z);
		ksRotW1 [7] = new Keyframe (0.65f, hrur.w);

		ksRotX1 [8] = new Keyframe (0.75f, hrdr.x);
		ksRotY1 [8] = new Keyframe (0.75f, hrdr.y);
		ksRotZ1 [8] = new Keyframe (0.75f, hrdr.z);
		ksRotW1 [8] = new Keyframe (0.75f, hrdr.w);
		
		ksRotX1 [9] = new Keyframe (0.9f, hrr.x);
		ksRotY1 [9] = new Keyframe (0.9f, hrr.y);
		ksRotZ1 [9] = new Keyframe (0.9f, hrr.z);
		ksRotW1 [9] = new Keyframe (0.9f, hrr.w);
		
		ksRotX1 [10] = new Keyframe (0.925f, hrr.x);
		ksRotY1 [10] = new Keyframe (0.925f, hrr.y);
		ksRotZ1 [10] = new Keyframe (0.925f, hrr.z);
		ksRotW1 [10] = new Keyframe (0.925f, hrr.w);
		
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
		
		ksRotX1 [14] = new Keyframe (1.3f, hrr.x);
		ksRotY1 [14] = new Keyframe (1.3f, hrr.y);
		ksRotZ1 [14] = new Keyframe (1.3f, hrr.z);
		ksRotW1 [14] = new Keyframe (1.3f, hrr.w);
		
		ksRotX1 [15] = new Keyframe (1.4f, hrur.x);
		ksRotY1 [15] = new Keyframe (1.4f, hrur.y);
		ksRotZ1 [15] = new Keyframe (1.4f, hrur.z);
		ksRotW1 [15] = new Keyframe (1.4f, hrur.w);
		
		ksRotX1 [16] = new Keyframe (1.5f, hrdr.x);
		ksRotY1 [16] = new Keyframe (1.5f, hrdr.y);
		ksRotZ1 [16] = new Keyframe (1.5f, hrdr.z);
		ksRotW1 [16] = new Keyframe (1.5f, hrdr.w);
		
		AnimationCurve rSX = new AnimationCurve(ksRotX1);
		AnimationCurve rSY = new AnimationCurve(ksRotY1);
		AnimationCurve rSZ = new AnimationCurve(ksRotZ1);
		AnimationCurve rSW = new AnimationCurve(ksRotW1);
		
		
		
		
		
		clip3Step1 = new AnimationClip ();
		clip3Step1.legacy = true;
		
		clip3Step1.SetCurve("",typeof(Transform),"localRotation.x",rSX);
		clip3Step1.SetCurve("",typeof(Transform),"localRotation.y",rSY);
		clip3Step1.SetCurve("",typeof(Transform),"localRotation.z",rSZ);
		clip3Step1.SetCurve("",typeof(Transform),"localRotation.w",rSW);
		
		
		
		
		// The right stick also uses one clip for all three step names.
		rsAnim.AddClip (clip3Step1, "step1");
		rsAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
		rsAnim.AddClip (clip3Step1, "step2");
		rsAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
		rsAnim.AddClip (clip3Step1, "step3");
		rsAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;




		// Shared timing for the pedal and beater. Each kick hit uses a triple that starts 50 ms
		// before the hit, presses at the kick time and returns 70 ms after it; for example a =
		// 0.231, b = 0.281 and c = 0.351. The press times b, e, h and k equal the kick peaks at
		// 0.281, 0.656, 0.843 and 1.031 s, and m is the 1.5 s clip length.
		float a = 0.231f;
		float b = 0.281f;
		float c = 0.351f;

		float d = 0.606f;
		float e = 0.656f;
		float f = 0.726f;

		float g = 0.793f;
		float h = 0.843f;
		float i = 0.913f;

		float j = 0.981f;
		float k = 1.031f;
		float l = 1.101f;

		float m = 1.5f;


		// Step one of the right pedal has eight keys. It rests at RPU, presses to RPD at b and k,
		// returns to RPU, and has RPU at both 0 and m so the loop joins.
		ksRotX2 =  new Keyframe[8];
		ksRotY2 =  new Keyframe[8];
		ksRotZ2 =  new Keyframe[8];
		ksRotW2 =  new Keyframe[8];

		ksRotX2 [0] = new Keyframe (0.0f, RPU.x);
		ksRotY2 [0] = new Keyframe (0.0f, RPU.y);
		ksRotZ2 [0] = new Keyframe (0.0f, RPU.z);
		ksRotW2 [0] = new Keyframe (0.0f, RPU.w);

		ksRotX2 [1] = new Keyframe (a, RPU.x);
		ksRotY2 [1] = new Keyframe (a, RPU.y);
		ksRotZ2 [1] = new Keyframe (a, RPU.z);
		ksRotW2 [1] = new Keyframe (a, RPU.w);
		
		ksRotX2 [2] = new Keyframe (b, RPD.x);
		ksRotY2 [2] = new Keyframe (b, RPD.y);
		ksRotZ2 [2] = new Keyframe (b, RPD.z);
		ksRotW2 [2] = new Keyframe (b, RPD.w);
		
		ksRotX2 [3] = new Keyframe (c, RPU.x);
		ksRotY2 [3] = new Keyframe (c, RPU.y);
		ksRotZ2 [3] = new Keyframe (c, RPU.z);
		ksRotW2 [3] = new Keyframe (c, RPU.w);


		
		ksRotX2 [4] = new Keyframe (j, RPU.x);
		ksRotY2 [4] = new Keyframe (j, RPU.y);
		ksRotZ2 [4] = new Keyframe (j, RPU.z);
		ksRotW2 [4] = new Keyframe (j, RPU.w);
		
		ksRotX2 [5] = new Keyframe (k, RPD.x);
		ksRotY2 [5] = new Keyframe (k, RPD.y);
		ksRotZ2 [5] = new Keyframe (k, RPD.z);
		ksRotW2 [5] = new Keyframe (k, RPD.w);
		
		ksRotX2 [6] = new Keyframe (l, RPU.x);
		ksRotY2 [6] = new Keyframe (l, RPU.y);
		ksRotZ2 [6] = new Keyframe (l, RPU.z);
		ksRotW2 [6] = new Keyframe (l, RPU.w);


		ksRotX2 [7] = new Keyframe (m, RPU.x);
		ksRotY2 [7] = new Keyframe (m, RPU.y);
		ksRotZ2 [7] = new Keyframe (m, RPU.z);
		ksRotW2 [7] = new Keyframe (m, RPU.w);






		// The four component curves are wrapped into one clip; the kPR variables are reused for
		// steps two and three.
		AnimationCurve kPRX = new AnimationCurve(ksRotX2);
		AnimationCurve kPRY = new AnimationCurve(ksRotY2);
		AnimationCurve kPRZ = new AnimationCurve(ksRotZ2);
		AnimationCurve kPRW = new AnimationCurve(ksRotW2);
		
		clipKPRStep1 = new AnimationClip ();
		clipKPRStep1.legacy = true;
		
		clipKPRStep1.SetCurve("",typeof(Transform),"localRotation.x",kPRX);
		clipKPRStep1.SetCurve("",typeof(Transform),"localRotation.y",kPRY);
		clipKPRStep1.SetCurve("",typeof(Transform),"localRotation.z",kPRZ);
		clipKPRStep1.SetCurve("",typeof(Transform),"localRotation.w",kPRW);









		// Step two allocates a fresh 11-key array and adds the d, e, f triple between the first
		// and last hits. The keys stay in ascending time order, which the curve needs.
		ksRotX2 =  new Keyframe[11];
		ksRotY2 =  new Keyframe[11];
		ksRotZ2 =  new Keyframe[11];
		ksRotW2 =  new Keyframe[11];
		
		ksRotX2 [0] = new Keyframe (0.0f, RPU.x);
		ksRotY2 [0] = new Keyframe (0.0f, RPU.y);
		ksRotZ2 [0] = new Keyframe (0.0f, RPU.z);
		ksRotW2 [0] = new Keyframe (0.0f, RPU.w);
		
		ksRotX2 [1] = new Keyframe (a, RPU.x);
		ksRotY2 [1] = new Keyframe (a, RPU.y);
		ksRotZ2 [1] = new Keyframe (a, RPU.z);
		ksRotW2 [1] = new Keyframe (a, RPU.w);
		
		ksRotX2 [2] = new Keyframe (b, RPD.x);
		ksRotY2 [2] = new Keyframe (b, RPD.y);
		ksRotZ2 [2] = new Keyframe (b, RPD.z);
		ksRotW2 [2] = new Keyframe (b, RPD.w);
		
		ksRotX2 [3] = new Keyframe (c, RPU.x);
		ksRotY2 [3] = new Keyframe (c, RPU.y);
		ksRotZ2 [3] = new Keyframe (c, RPU.z);
		ksRotW2 [3] = new Keyframe (c, RPU.w);


		ksRotX2 [4] = new Keyframe (d, RPU.x);
		ksRotY2 [4] = new Keyframe (d, RPU.y);
		ksRotZ2 [4] = new Keyframe (d, RPU.z);
		ksRotW2 [4] = new Keyframe (d, RPU.w);
		
		ksRotX2 [5] = new Keyframe (e, RPD.x);
		ksRotY2 [5] = new Keyframe (e, RPD.y);
		ksRotZ2 [5] = new Keyframe (e, RPD.z);
		ksRotW2 [5] = new Keyframe (e, RPD.w);
		
		ksRotX2 [6] = new Keyframe (f, RPU.x);
		ksRotY2 [6] = new Keyframe (f, RPU.y);
		ksRotZ2 [6] = new Keyframe (f, RPU.z);
		ksRotW2 [6] = new Keyframe (f, RPU.w);



		ksRotX2 [7] = new Keyframe (j, RPU.x);
		ksRotY2 [7] = new Keyframe (j, RPU.y);
		ksRotZ2 [7] = new Keyframe (j, RPU.z);
		ksRotW2 [7] = new Keyframe (j, RPU.w);
		
		ksRotX2 [8] = new Keyframe (k, RPD.x);
		ksRotY2 [8] = new Keyframe (k, RPD.y);
		ksRotZ2 [8] = new Keyframe (k, RPD.z);
		ksRotW2 [8] = new Keyframe (k, RPD.w);
		
		ksRotX2 [9] = new Keyframe (l, RPU.x);
		ksRotY2 [9] = new Keyframe (l, RPU.y);
		ksRotZ2 [9] = new Keyframe (l, RPU.z);
		ksRotW2 [9] = new Keyframe (l, RPU.w);






		ksRotX2 [10] = new Keyframe (m, RPU.x);
		ksRotY2 [10] = new Keyframe (m, RPU.y);
		ksRotZ2 [10] = new Keyframe (m, RPU.z);
		ksRotW2 [10] = new Keyframe (m, RPU.w);
		
		kPRX = new AnimationCurve(ksRotX2);
		kPRY = new AnimationCurve(ksRotY2);
		kPRZ = new AnimationCurve(ksRotZ2);
		kPRW = new AnimationCurve(ksRotW2);
		
		clipKPRStep2 = new AnimationClip ();
		clipKPRStep2.legacy = true;
		
		clipKPRStep2.SetCurve("",typeof(Transform),"localRotation.x",kPRX);
		clipKPRStep2.SetCurve("",typeof(Transform),"localRotation.y",kPRY);
		clipKPRStep2.SetCurve("",typeof(Transform),"localRotation.z",kPRZ);
		clipKPRStep2.SetCurve("",typeof(Transform),"localRotation.w",kPRW);
		
		
		




		// Step three has 14 keys and adds the g, h, i triple, so the pedal presses at all four
		// kick times of the step-three kick curve.
		ksRotX2 =  new Keyframe[14];
		ksRotY2 =  new Keyframe[14];
		ksRotZ2 =  new Keyframe[14];
		ksRotW2 =  new Keyframe[14];

		ksRotX2 [0] = new Keyframe (0.0f, RPU.x);
		ksRotY2 [0] = new Keyframe (0.0f, RPU.y);
		ksRotZ2 [0] = new Keyframe (0.0f, RPU.z);
		ksRotW2 [0] = new Keyframe (0.0f, RPU.w);
		
		ksRotX2 [1] = new Keyframe (a, RPU.x);
		ksRotY2 [1] = new Keyframe (a, RPU.y);
		ksRotZ2 [1] = new Keyframe (a, RPU.z);
		ksRotW2 [1] = new Keyframe (a, RPU.w);
		
		ksRotX2 [2] = new Keyframe (b, RPD.x);
		ksRotY2 [2] = new Keyframe (b, RPD.y);
		ksRotZ2 [2] = new Keyframe (b, RPD.z);
		ksRotW2 [2] = new Keyframe (b, RPD.w);
		
		ksRotX2 [3] = new Keyframe (c, RPU.x);
		ksRotY2 [3] = new Keyframe (c, RPU.y);
		ksRotZ2 [3] = new Keyframe (c, RPU.z);
		ksRotW2 [3] = new Keyframe (c, RPU.w);


		ksRotX2 [4] = new Keyframe (d, RPU.x);
		ksRotY2 [4] = new Keyframe (d, RPU.y);
		ksRotZ2 [4] = new Keyframe (d, RPU.z);
		ksRotW2 [4] = new Keyframe (d, RPU.w);
		
		ksRotX2 [5] = new Keyframe (e, RPD.x);
		ksRotY2 [5] = new Keyframe (e, RPD.y);
		ksRotZ2 [5] = new Keyframe (e, RPD.z);
		ksRotW2 [5] = new Keyframe (e, RPD.w);
		
		ksRotX2 [6] = new Keyframe (f, RPU.x);
		ksRotY2 [6] = new Keyframe (f, RPU.y);
		ksRotZ2 [6] = new Keyframe (f, RPU.z);
		ksRotW2 [6] = new Keyframe (f, RPU.w);
		
		ksRotX2 [7] = new Keyframe (g, RPU.x);
		ksRotY2 [7] = new Keyframe (g, RPU.y);
		ksRotZ2 [7] = new Keyframe (g, RPU.z);
		ksRotW2 [7] = new Keyframe (g, RPU.w);
		
		ksRotX2 [8] = new Keyframe (h, RPD.x);
		ksRotY2 [8] = new Keyframe (h, RPD.y);
		ksRotZ2 [8] = new Keyframe (h, RPD.z);
		ksRotW2 [8] = new Keyframe (h, RPD.w);
		
		ksRotX2 [9] = new Keyframe (i, RPU.x);
		ksRotY2 [9] = new Keyframe (i, RPU.y);
		ksRotZ2 [9] = new Keyframe (i, RPU.z);
		ksRotW2 [9] = new Keyframe (i, RPU.w);



		ksRotX2 [10] = new Keyframe (j, RPU.x);
		ksRotY2 [10] = new Keyframe (j, RPU.y);
		ksRotZ2 [10] = new Keyframe (j, RPU.z);
		ksRotW2 [10] = new Keyframe (j, RPU.w);
		
		ksRotX2 [11] = new Keyframe (k, RPD.x);
		ksRotY2 [11] = new Keyframe (k, RPD.y);
		ksRotZ2 [11] = new Keyframe (k, RPD.z);
		ksRotW2 [11] = new Keyframe (k, RPD.w);
		
		ksRotX2 [12] = new Keyframe (l, RPU.x);
		ksRotY2 [12] = new Keyframe (l, RPU.y);
		ksRotZ2 [12] = new Keyframe (l, RPU.z);
		ksRotW2 [12] = new Keyframe (l, RPU.w);





		ksRotX2 [13] = new Keyframe (m, RPU.x);
		ksRotY2 [13] = new Keyframe (m, RPU.y);
		ksRotZ2 [13] = new Keyframe (m, RPU.z);
		ksRotW2 [13] = new Keyframe (m, RPU.w);
		
		kPRX = new AnimationCurve(ksRotX2);
		kPRY = new AnimationCurve(ksRotY2);
		kPRZ = new AnimationCurve(ksRotZ2);
		kPRW = new AnimationCurve(ksRotW2);
		
		clipKPRStep3 = new AnimationClip ();
		clipKPRStep3.legacy = true;
		
		clipKPRStep3.SetCurve("",typeof(Transform),"localRotation.x",kPRX);
		clipKPRStep3.SetCurve("",typeof(Transform),"localRotation.y",kPRY);
		clipKPRStep3.SetCurve("",typeof(Transform),"localRotation.z",kPRZ);
		clipKPRStep3.SetCurve("",typeof(Transform),"localRotation.w",kPRW);
		
		



		// Unlike the snare, hi-hat and sticks, the pedal gets a different clip for each step name,
		// which tracks the changing kick pattern.
		kpRAnim.AddClip (clipKPRStep1, "step1");
		kpRAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
		kpRAnim.AddClip (clipKPRStep2, "step2");
		kpRAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
		kpRAnim.AddClip (clipKPRStep3, "step3");
		kpRAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;
		
		
		
		
		
		
		
		
		
		
		
		// The beater repeats the pedal timing exactly, resting at RBU and reaching RBD at each
		// press, so the pedal and beater move together.
		ksRotX3 =  new Keyframe[8];
		ksRotY3 =  new Keyframe[8];
		ksRotZ3 =  new Keyframe[8];
		ksRotW3 =  new Keyframe[8];

		ksRotX3 [0] = new Keyframe (0.0f, RBU.x);
		ksRotY3 [0] = new Keyframe (0.0f, RBU.y);
		ksRotZ3 [0] = new Keyframe (0.0f, RBU.z);
		ksRotW3 [0] = new Keyframe (0.0f, RBU.w);
		
		ksRotX3 [1] = new Keyframe (a, RBU.x);
		ksRotY3 [1] = new Keyframe (a, RBU.y);
		ksRotZ3 [1] = new Keyframe (a, RBU.z);
		ksRotW3 [1] = new Keyframe (a, RBU.w);
		
		ksRotX3 [2] = new Keyframe (b, RBD.x);
		ksRotY3 [2] = new Keyframe (b, RBD.y);
		ksRotZ3 [2] = new Keyframe (b, RBD.z);
		ksRotW3 [2] = new Keyframe (b, RBD.w);
		
		ksRotX3 [3] = new Keyframe (c, RBU.x);
		ksRotY3 [3] = new Keyframe (c, RBU.y);
		ksRotZ3 [3] = new Keyframe (c, RBU.z);
		ksRotW3 [3] = new Keyframe (c, RBU.w);

		ksRotX3 [4] = new Keyframe (j, RBU.x);
		ksRotY3 [4] = new Keyframe (j, RBU.y);
		ksRotZ3 [4] = new Keyframe (j, RBU.z);
		ksRotW3 [4] = new Keyframe (j, RBU.w);

		ksRotX3 [5] = new Keyframe (k, RBD.x);
		ksRotY3 [5] = new Keyframe (k, RBD.y);
		ksRotZ3 [5] = new Keyframe (k, RBD.z);
		ksRotW3 [5] = new Keyframe (k, RBD.w);

		ksRotX3 [6] = new Keyframe (l, RBU.x);
		ksRotY3 [6] = new Keyframe (l, RBU.y);
		ksRotZ3 [6] = new Keyframe (l, RBU.z);
		ksRotW3 [6] = new Keyframe (l, RBU.w);






		ksRotX3 [7] = new Keyframe (m, RBU.x);
		ksRotY3 [7] = new Keyframe (m, RBU.y);
		ksRotZ3 [7] = new Keyframe (m, RBU.z);
		ksRotW3 [7] = new Keyframe (m, RBU.w);
		
		AnimationCurve kBRX = new AnimationCurve(ksRotX3);
		AnimationCurve kBRY = new AnimationCurve(ksRotY3);
		AnimationCurve kBRZ = new AnimationCurve(ksRotZ3);
		AnimationCurve kBRW = new AnimationCurve(ksRotW3);
		
		clipKBRStep1 = new AnimationClip ();
		clipKBRStep1.legacy = true;
		
		clipKBRStep1.SetCurve("",typeof(Transform),"localRotation.x",kBRX);
		clipKBRStep1.SetCurve("",typeof(Transform),"localRotation.y",kBRY);
		clipKBRStep1.SetCurve("",typeof(Transform),"localRotation.z",kBRZ);
		clipKBRStep1.SetCurve("",typeof(Transform),"localRotation.w",kBRW);
		
		
		
		
		// Beater step two adds the d, e, f triple, like the pedal.
		ksRotX3 =  new Keyframe[11];
		ksRotY3 =  new Keyframe[11];
		ksRotZ3 =  new Keyframe[11];
		ksRotW3 =  new Keyframe[11];
		
		ksRotX3 [0] = new Keyframe (0.0f, RBU.x);
		ksRotY3 [0] = new Keyframe (0.0f, RBU.y);
		ksRotZ3 [0] = new Keyframe (0.0f, RBU.z);
		ksRotW3 [0] = new Keyframe (0.0f, RBU.w);
		
		ksRotX3 [1] = new Keyframe (a, RBU.x);
		ksRotY3 [1] = new Keyframe (a, RBU.y);
		ksRotZ3 [1] = new Keyframe (a, RBU.z);
		ksRotW3 [1] = new Keyframe (a, RBU.w);
		
		ksRotX3 [2] = new Keyframe (b, RBD.x);
		ksRotY3 [2] = new Keyframe (b, RBD.y);
		ksRotZ3 [2] = new Keyframe (b, RBD.z);
		ksRotW3 [2] = new Keyframe (b, RBD.w);
		
		ksRotX3 [3] = new Keyframe (c, RBU.x);
		ksRotY3 [3] = new Keyframe (c, RBU.y);
		ksRotZ3 [3] = new Keyframe (c, RBU.z);
		ksRotW3 [3] = new Keyframe (c, RBU.w);

		ksRotX3 [4] = new Keyframe (d, RBU.x);
		ksRotY3 [4] = new Keyframe (d, RBU.y);
		ksRotZ3 [4] = new Keyframe (d, RBU.z);
		ksRotW3 [4] = new Keyframe (d, RBU.w);
		
		ksRotX3 [5] = new Keyframe (e, RBD.x);
		ksRotY3 [5] = new Keyframe (e, RBD.y);
		ksRotZ3 [5] = new Keyframe (e, RBD.z);
		ksRotW3 [5] = new Keyframe (e, RBD.w);
		
		ksRotX3 [6] = new Keyframe (f, RBU.x);
		ksRotY3 [6] = new Keyframe (f, RBU.y);
		ksRotZ3 [6] = new Keyframe (f, RBU.z);
		ksRotW3 [6] = new Keyframe (f, RBU.w);



		ksRotX3 [7] = new Keyframe (j, RBU.x);
		ksRotY3 [7] = new Keyframe (j, RBU.y);
		ksRotZ3 [7] = new Keyframe (j, RBU.z);
		ksRotW3 [7] = new Keyframe (j, RBU.w);
		
		ksRotX3 [8] = new Keyframe (k, RBD.x);
		ksRotY3 [8] = new Keyframe (k, RBD.y);
		ksRotZ3 [8] = new Keyframe (k, RBD.z);
		ksRotW3 [8] = new Keyframe (k, RBD.w);
		
		ksRotX3 [9] = new Keyframe (l, RBU.x);
		ksRotY3 [9] = new Keyframe (l, RBU.y);
		ksRotZ3 [9] = new Keyframe (l, RBU.z);
		ksRotW3 [9] = new Keyframe (l, RBU.w);
		
		ksRotX3 [10] = new Keyframe (m, RBU.x);
		ksRotY3 [10] = new Keyframe (m, RBU.y);
		ksRotZ3 [10] = new Keyframe (m, RBU.z);
		ksRotW3 [10] = new Keyframe (m, RBU.w);
		
		kBRX = new AnimationCurve(ksRotX3);
		kBRY = new AnimationCurve(ksRotY3);
		kBRZ = new AnimationCurve(ksRotZ3);
		kBRW = new AnimationCurve(ksRotW3);
		
		clipKBRStep2 = new AnimationClip ();
		clipKBRStep2.legacy = true;
		
		clipKBRStep2.SetCurve("",typeof(Transform),"localRotation.x",kBRX);
		clipKBRStep2.SetCurve("",typeof(Transform),"localRotation.y",kBRY);
		clipKBRStep2.SetCurve("",typeof(Transform),"localRotation.z",kBRZ);
		clipKBRStep2.SetCurve("",typeof(Transform),"localRotation.w",kBRW);
		
		
		



		// Beater step three adds the g, h, i triple, for presses at all four kick times.
		ksRotX3 =  new Keyframe[14];
		ksRotY3 =  new Keyframe[14];
		ksRotZ3 =  new Keyframe[14];
		ksRotW3 =  new Keyframe[14];

		ksRotX3 [0] = new Keyframe (0.0f, RBU.x);
		ksRotY3 [0] = new Keyframe (0.0f, RBU.y);
		ksRotZ3 [0] = new Keyframe (0.0f, RBU.z);
		ksRotW3 [0] = new Keyframe (0.0f, RBU.w);
		
		ksRotX3 [1] = new Keyframe (a, RBU.x);
		ksRotY3 [1] = new Keyframe (a, RBU.y);
		ksRotZ3 [1] = new Keyframe (a, RBU.z);
		ksRotW3 [1] = new Keyframe (a, RBU.w);
		
		ksRotX3 [2] = new Keyframe (b, RBD.x);
		ksRotY3 [2] = new Keyframe (b, RBD.y);
		ksRotZ3 [2] = new Keyframe (b, RBD.z);
		ksRotW3 [2] = new Keyframe (b, RBD.w);
		
		ksRotX3 [3] = new Keyframe (c, RBU.x);
		ksRotY3 [3] = new Keyframe (c, RBU.y);
		ksRotZ3 [3] = new Keyframe (c, RBU.z);
		ksRotW3 [3] = new Keyframe (c, RBU.w);

		ksRotX3 [4] = new Keyframe (d, RBU.x);
		ksRotY3 [4] = new Keyframe (d, RBU.y);
		ksRotZ3 [4] = new Keyframe (d, RBU.z);
		ksRotW3 [4] = new Keyframe (d, RBU.w);
		
		ksRotX3 [5] = new Keyframe (e, RBD.x);
		ksRotY3 [5] = new Keyframe (e, RBD.y);
		ksRotZ3 [5] = new Keyframe (e, RBD.z);
		ksRotW3 [5] = new Keyframe (e, RBD.w);
		
		ksRotX3 [6] = new Keyframe (f, RBU.x);
		ksRotY3 [6] = new Keyframe (f, RBU.y);
		ksRotZ3 [6] = new Keyframe (f, RBU.z);
		ksRotW3 [6] = new Keyframe (f, RBU.w);
		
		ksRotX3 [7] = new Keyframe (g, RBU.x);
		ksRotY3 [7] = new Keyframe (g, RBU.y);
		ksRotZ3 [7] = new Keyframe (g, RBU.z);
		ksRotW3 [7] = new Keyframe (g, RBU.w);
		
		ksRotX3 [8] = new Keyframe (h, RBD.x);
		ksRotY3 [8] = new Keyframe (h, RBD.y);
		ksRotZ3 [8] = new Keyframe (h, RBD.z);
		ksRotW3 [8] = new Keyframe (h, RBD.w);
		
		ksRotX3 [9] = new Keyframe (i, RBU.x);
		ksRotY3 [9] = new Keyframe (i, RBU.y);
		ksRotZ3 [9] = new Keyframe (i, RBU.z);
		ksRotW3 [9] = new Keyframe (i, RBU.w);



		ksRotX3 [10] = new Keyframe (j, RBU.x);
		ksRotY3 [10] = new Keyframe (j, RBU.y);
		ksRotZ3 [10] = new Keyframe (j, RBU.z);
		ksRotW3 [10] = new Keyframe (j, RBU.w);
		
		ksRotX3 [11] = new Keyframe (k, RBD.x);
		ksRotY3 [11] = new Keyframe (k, RBD.y);
		ksRotZ3 [11] = new Keyframe (k, RBD.z);
		ksRotW3 [11] = new Keyframe (k, RBD.w);
		
		ksRotX3 [12] = new Keyframe (l, RBU.x);
		ksRotY3 [12] = new Keyframe (l, RBU.y);
		ksRotZ3 [12] = new Keyframe (l, RBU.z);
		ksRotW3 [12] = new Keyframe (l, RBU.w);






		ksRotX3 [13] = new Keyframe (m, RBU.x);
		ksRotY3 [13] = new Keyframe (m, RBU.y);
		ksRotZ3 [13] = new Keyframe (m, RBU.z);
		ksRotW3 [13] = new Keyframe (m, RBU.w);
		
		kBRX = new AnimationCurve(ksRotX3);
		kBRY = new AnimationCurve(ksRotY3);
		kBRZ = new AnimationCurve(ksRotZ3);
		kBRW = new AnimationCurve(ksRotW3);
		
		clipKBRStep3 = new AnimationClip ();
		clipKBRStep3.legacy = true;
		
		clipKBRStep3.SetCurve("",typeof(Transform),"localRotation.x",kBRX);
		clipKBRStep3.SetCurve("",typeof(Transform),"localRotation.y",kBRY);
		clipKBRStep3.SetCurve("",typeof(Transform),"localRotation.z",kBRZ);
		clipKBRStep3.SetCurve("",typeof(Transform),"localRotation.w",kBRW);
		
		


		// The beater gets a separate clip for each step, as the pedal does.
		kbRAnim.AddClip (clipKBRStep1, "step1");
		kbRAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
		kbRAnim.AddClip (clipKBRStep2, "step2");
		kbRAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
		kbRAnim.AddClip (clipKBRStep3, "step3");
		kbRAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;

	}
	#region Setters


	/// <summary>
	/// Builds the full-tempo audio. For each step, PCMAll is first set to that step's buffer and
	/// the composite calls for that step follow, so each block must stay after its own assignment.
	/// The first argument is a time in seconds within the 1.5 s track; the second is 1 for the
	/// plain and track A calls and 0.7 for the track B calls.
	/// </summary>
	void Full()
	{
		SSref.PCMAll = SSref.PCMBufferStepOneF;

		// The kick times 0.281 and 1.031 s are the same times at which the step-one kick curves
		// peak.
		SSref.CompositeSampleOntoTrack(0.281f, 1);
		SSref.CompositeSampleOntoTrack(1.031f, 1);
		// Four calls spaced 0.375 s apart at the snare and hi-hat peak times. These are the same
		// in every step.
		SSref.CompositeSampleOntoTrackA(0,1);
		SSref.CompositeSampleOntoTrackA(0.375f,1);
		SSref.CompositeSampleOntoTrackA(0.750f,1);
		SSref.CompositeSampleOntoTrackA(1.125f,1);
		// The track B calls repeat track A's times, with 0.7 as the second argument.
		SSref.CompositeSampleOntoTrackB(0,0.7f);
		SSref.CompositeSampleOntoTrackB(0.375f,.7f);
		SSref.CompositeSampleOntoTrackB(0.750f,.7f);
		SSref.CompositeSampleOntoTrackB(1.125f,.7f);


		// Step two adds a kick at 0.656 s to the two kicks from step one.
		SSref.PCMAll = SSref.PCMBufferStepTwoF;
		
		SSref.CompositeSampleOntoTrack(0.281f, 1);
		SSref.CompositeSampleOntoTrack(0.656f, 1);
		SSref.CompositeSampleOntoTrack(1.031f, 1);
		SSref.CompositeSampleOntoTrackA(0,1);
		SSref.CompositeSampleOntoTrackA(0.375f,1);
		SSref.CompositeSampleOntoTrackA(0.750f,1);
		SSref.CompositeSampleOntoTrackA(1.125f,1);
		SSref.CompositeSampleOntoTrackB(0,0.7f);
		SSref.CompositeSampleOntoTrackB(0.375f,.7f);
		SSref.CompositeSampleOntoTrackB(0.750f,.7f);
		SSref.CompositeSampleOntoTrackB(1.125f,.7f);


		// Step three adds 0.843 s, which gives four kick times.
		SSref.PCMAll = SSref.PCMBufferStepThreeF;
		
		SSref.CompositeSampleOntoTrack(0.281f, 1);
		SSref.CompositeSampleOntoTrack(0.656f, 1);
		SSref.CompositeSampleOntoTrack(0.843f, 1);
		SSref.CompositeSampleOntoTrack(1.031f, 1);
		SSref.CompositeSampleOntoTrackA(0,1);
		SSref.CompositeSampleOntoTrackA(0.375f,1);
		SSref.CompositeSampleOntoTrackA(0.750f,1);
		SSref.CompositeSampleOntoTrackA(1.125f,1);
		SSref.CompositeSampleOntoTrackB(0,0.7f);
		SSref.CompositeSampleOntoTrackB(0.375f,.7f);
		SSref.CompositeSampleOntoTrackB(0.750f,.7f);
		SSref.CompositeSampleOntoTrackB(1.125f,.7f);

	}

	/// <summary>
	/// Follows Full's pattern for the 2.0 s track using the Track2 calls, with every time scaled by
	/// 2.0 / 1.5 = 4/3. For example, 0.281 becomes 0.375, 1.031 becomes 1.375, 0.656 becomes 0.875,
	/// 0.843 becomes about 1.125, and the 0.375 s spacing becomes 0.5 s.
	/// </summary>
	void Third()
	{
		SSref.PCMAll = SSref.PCMBufferStepOneT;



		// Kicks at 0.375 and 1.375 s, Full's step-one kick times scaled by 4/3.
		SSref.CompositeSampleOntoTrack2(0.375f, 1);
		SSref.CompositeSampleOntoTrack2(1.375f, 1);
		SSref.CompositeSampleOntoTrack2A(0,1);
		SSref.CompositeSampleOntoTrack2A(0.5f,1);
		SSref.CompositeSampleOntoTrack2A(1f,1);
		SSref.CompositeSampleOntoTrack2A(1.5f,1);
		SSref.CompositeSampleOntoTrack2B(0,0.7f);
		SSref.CompositeSampleOntoTrack2B(0.5f,.7f);
		SSref.CompositeSampleOntoTrack2B(1f,.7f);
		SSref.CompositeSampleOntoTrack2B(1.5f,.7f);




		// Step two adds 0.875 s, which is Full's 0.656 s scaled by 4/3.
		SSref.PCMAll = SSref.PCMBufferStepTwoT;
		
		SSref.CompositeSampleOntoTrack2(0.375f, 1);
		SSref.CompositeSampleOntoTrack2(0.875f, 1);
		SSref.CompositeSampleOntoTrack2(1.375f, 1);
		SSref.CompositeSampleOntoTrack2A(0,1);
		SSref.CompositeSampleOntoTrack2A(0.5f,1);
		SSref.CompositeSampleOntoTrack2A(1f,1);
		SSref.CompositeSampleOntoTrack2A(1.5f,1);
		SSref.CompositeSampleOntoTrack2B(0,0.7f);
		SSref.CompositeSampleOntoTrack2B(0.5f,.7f);
		SSref.CompositeSampleOntoTrack2B(1f,.7f);
		SSref.CompositeSampleOntoTrack2B(1.5f,.7f);



		// Step three adds 1.125 s, which is Full's 0.843 s scaled by 4/3 and rounded.
		SSref.PCMAll = SSref.PCMBufferStepThreeT;
		
		SSref.CompositeSampleOntoTrack2(0.375f, 1);
		SSref.CompositeSampleOntoTrack2(0.875f, 1);
		SSref.CompositeSampleOntoTrack2(1.125f, 1);
		SSref.CompositeSampleOntoTrack2(1.375f, 1);
		SSref.CompositeSampleOntoTrack2A(0,1);
		SSref.CompositeSampleOntoTrack2A(0.5f,1);
		SSref.CompositeSampleOntoTrack2A(1f,1);
		SSref.CompositeSampleOntoTrack2A(1.5f,1);
		SSref.CompositeSampleOntoTrack2B(0,0.7f);
		SSref.CompositeSampleOntoTrack2B(0.5f,.7f);
		SSref.CompositeSampleOntoTrack2B(1f,.7f);
		SSref.CompositeSampleOntoTrack2B(1.5f,.7f);
	}

	/// <summary>
	/// Follows Full's pattern for the 3.0 s track using the Track3 calls, with every time doubled.
	/// For example, 0.281 becomes 0.562, 1.031 becomes 2.062, 0.656 becomes 1.312, 0.843 becomes
	/// about 1.687, and the spacing becomes 0.75 s.
	/// </summary>
	void Half()
	{
		SSref.PCMAll = SSref.PCMBufferStepOneH;


		
		// Kicks at 0.562 and 2.062 s, Full's step-one kick times doubled.
		SSref.CompositeSampleOntoTrack3(0.562f, 1);
		SSref.CompositeSampleOntoTrack3(2.062f, 1);
		SSref.CompositeSampleOntoTrack3A(0,1);
		SSref.CompositeSampleOntoTrack3A(0.75f,1);
		SSref.CompositeSampleOntoTrack3A(1.5f,1);
		SSref.CompositeSampleOntoTrack3A(2.25f,1);
		SSref.CompositeSampleOntoTrack3B(0,0.7f);
		SSref.CompositeSampleOntoTrack3B(0.75f,.7f);
		SSref.CompositeSampleOntoTrack3B(1.5f,.7f);
		SSref.CompositeSampleOntoTrack3B(2.25f,.7f);




		// Step two adds 1.312 s, which is Full's 0.656 s doubled.
		SSref.PCMAll = SSref.PCMBufferStepTwoH;
		
		SSref.CompositeSampleOntoTrack3(0.562f, 1);
		SSref.CompositeSampleOntoTrack3(1.312f, 1);
		SSref.CompositeSampleOntoTrack3(2.062f, 1);
		SSref.CompositeSampleOntoTrack3A(0,1);
		SSref.CompositeSampleOntoTrack3A(0.75f,1);
		SSref.CompositeSampleOntoTrack3A(1.5f,1);
		SSref.CompositeSampleOntoTrack3A(2.25f,1);
		SSref.CompositeSampleOntoTrack3B(0,0.7f);
		SSref.CompositeSampleOntoTrack3B(0.75f,.7f);
		SSref.CompositeSampleOntoTrack3B(1.5f,.7f);
		SSref.CompositeSampleOntoTrack3B(2.25f,.7f);




		// Step three adds 1.687 s, which is Full's 0.843 s doubled and rounded.
		SSref.PCMAll = SSref.PCMBufferStepThreeH;
		
		SSref.CompositeSampleOntoTrack3(0.562f, 1);
		SSref.CompositeSampleOntoTrack3(1.312f, 1);
		SSref.CompositeSampleOntoTrack3(1.687f, 1);
		SSref.CompositeSampleOntoTrack3(2.062f, 1);
		SSref.CompositeSampleOntoTrack3A(0,1);
		SSref.CompositeSampleOntoTrack3A(0.75f,1);
		SSref.CompositeSampleOntoTrack3A(1.5f,1);
		SSref.CompositeSampleOntoTrack3A(2.25f,1);
		SSref.CompositeSampleOntoTrack3B(0,0.7f);
		SSref.CompositeSampleOntoTrack3B(0.75f,.7f);
		SSref.CompositeSampleOntoTrack3B(1.5f,.7f);
		SSref.CompositeSampleOntoTrack3B(2.25f,.7f);

		// Invoke finds Assign by its name string, so renaming Assign breaks this call without any
		// compile error. The 0.05 s delay means it runs after Start has returned, and so after
		// Third as well.
		Invoke ("Assign", 0.05f);
	}

	void Assign()
	{
		// Runs once per Start, after Full, Half and Third have written all nine step buffers.
		SSref.Assign (1);
	}
	#endregion
}
