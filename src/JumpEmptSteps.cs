/*
 * Builds a looping three-step drum exercise. Awake stores step lengths of 1.5, 2 and 3 seconds in
 * SSref, sets the flags on the instrument, stick and kick-pedal animation classes, passes wait
 * times and start poses to AnimationControl, the stick scripts and ManagerN, and caches every
 * Animation component. Start first composites hits into SSref's step buffers through Full, Half
 * and Third; up to rounding, Third's offsets are Full's times 4/3 and Half's are Full's times 2.
 * It then builds legacy clips on a 1.5-second timeline whose keys fall on Full's offsets, and
 * registers them as looping step1, step2 and step3 states. Half schedules Assign 0.05 seconds
 * later, so SSref.Assign(1) runs after all three compositing passes.
 */
using UnityEngine;


/// <summary>
/// Everything here runs once: Awake and Start set shared state and build clips, and the only
/// deferred work is the Assign call that Half schedules. There is no per-frame method, and the
/// poses, clips and keyframe arrays filled here are members of BaseFillsNew.
/// </summary>
public class JumpEmptSteps : BaseFillsNew
{
	/// <summary>
	/// Wait values passed to AnimationControl in Awake. Each equals the matching step length below
	/// (1.5, 2 and 3 seconds), which keeps the full, third and half entries in the same 1 : 4/3 : 2
	/// ratio that Third and Half use for their hit offsets.
	/// </summary>
	float fullWait = 1.5f;
	float thirdWait = 2;
	float halfWait = 3;	

	/// <summary>
	/// Peak localScale.x and localScale.y reached during a flash. z is used only by the three kick
	/// indicator clips and x by the snare, hihat and tom2 ones, so the kick flash peaks at 0.04
	/// while the others peak at 0.05.
	/// </summary>
	float z = 0.04f;
	float x = 0.05f;
	/// <summary>
	/// Step lengths in seconds written to SSref in Awake. trackDuration matches the 1.5-second span
	/// of every clip Start builds and of Full's hit offsets; the 2 and 3 second values pair with
	/// Third and Half.
	/// </summary>
	float trackDuration = 1.5f;
	float trackDuration2 = 2f;
	float trackDuration3 = 3f;

	/// <summary>
	/// Unity runs this before Start, so everything Start reads from here must be set in this
	/// method, above all the cached Animation references. If these were assigned later, the AddClip
	/// calls in Start would act on unset references.
	/// </summary>
	void Awake ()
	{

		// All four F slots get the same 1.5 seconds, so the four F durations are equal.
		SSref.stDur1F = (trackDuration);
		SSref.stDur2F = (trackDuration);
		SSref.stDur3F = (trackDuration);
		SSref.stDur4F =(trackDuration);
		// The T slots take 2 seconds, which is 4/3 of 1.5. This is the same factor that turns
		// Full's TrackA offset 0.375 into Third's 0.5.
		SSref.stDur1T = (trackDuration2);
		SSref.stDur2T = (trackDuration2);
		SSref.stDur3T = (trackDuration2);
		SSref.stDur4T = (trackDuration2);
		// The H slots take 3 seconds, twice 1.5, matching Half, where Full's kick offset 0.281
		// becomes 0.562.
		SSref.stDur1H = (trackDuration3);
		SSref.stDur2H = (trackDuration3);
		SSref.stDur3H = (trackDuration3);
		SSref.stDur4H = (trackDuration3);
		// Called only after all twelve durations above are stored, so it sees the values for every
		// tempo.
		SSref.TrackDurAssign(1);



		// Sets the static flag on each instrument and stick class. These are the same kick, snare,
		// hihat, tom2, stick and kick pedal objects that Start gives clips to; no other instrument
		// flag is touched here.
		KickAnim.isKick = true;
		SnareAnim.isSnare = true;
		HihatAnim.isHihat = true;
		Tom2Anim.isTom2 = true;
		RightStickAnimationScript.isRstickUsed = true;
		LeftStickAnimationScript.isLstickUsed = true;
		KickThreeDAnimL.isKickL = true;
		KickThreeDAnimR.isKickR = true;



		// stepMax is set to 4, and the three wait values are copied out as they stand, before Set
		// runs.
		AnimationControl.stepMax = 4;
		AnimationControl.fullWaitS = fullWait;
		AnimationControl.thirdWaitS = thirdWait;
		AnimationControl.halfWaitS = halfWait;
		// Set runs before the copies below, so the stick and pedal start values passed on are
		// whatever Set leaves in spl, srul, hpr, hrur, LPU, LBU, RPU and RBU.
		Set ();
		// The left stick starts from srul, the rotation its clips key at 0.275 and 1.4. The right
		// stick starts from hpr, the position its step2 and step3 clips begin at, and from hrur,
		// the rotation keyed at 0.107 and 1.4.
		LeftStickAnimationScript.LSstartingPos = spl;
		LeftStickAnimationScript.LSstartingRot = srul;
		RightStickAnimationScript.RSstartingPos = hpr;
		RightStickAnimationScript.RSstartingRot = hrur;


		// ManagerN receives the start rotations for both kick pedals and both beaters. These are
		// the same LPU, LBU, RPU and RBU values the pedal and beater clips rest on between
		// presses.
		ManagerN.kpLStartRot = LPU;
		ManagerN.kbLStartRot = LBU;
		ManagerN.kpRStartRot = RPU;
		ManagerN.kbRStartRot = RBU;
		
		
		// Each indicator's Animation is fetched from the object that carries it and kept in a
		// field. Start adds every clip through these references, so if any of these objects has no
		// Animation, the first AddClip on it fails.
		kAnim = kickColorChange.gameObject.GetComponent<Animation> ();
		sAnim = snareColorChange.gameObject.GetComponent<Animation> ();
		hAnim = hihatColorChange.gameObject.GetComponent<Animation> ();
		t2Anim = tom2ColorChange.gameObject.GetComponent<Animation> ();
		
		// The stick and pedal Animations are cached the same way. The stick clips animate
		// rotation, plus position for the right stick in steps two and three; the pedal and beater
		// clips animate rotation only.
		lsAnim = leftStick.gameObject.GetComponent<Animation> ();
		rsAnim = rightStick.gameObject.GetComponent<Animation> ();
		kpRAnim = kickPedalR.gameObject.GetComponent<Animation> ();
		kbRAnim = kickBeaterR.gameObject.GetComponent<Animation> ();
		kpLAnim = kickPedalL.gameObject.GetComponent<Animation> ();
		kbLAnim = kickBeaterL.gameObject.GetComponent<Animation> ();
		
		
	}
	

	
	/// <summary>
	/// Audio comes first and clips second: the three compositing passes run before any clip is
	/// built, and the Assign call that Half schedules fires only after this method has returned.
	/// </summary>
	void Start ()
	{

		// The order is Full, Half, Third. Because Half defers Assign with Invoke, Third's
		// compositing still finishes before SSref.Assign(1) runs.
		Full ();
		Half ();
		Third ();

		kAnim.GetComponent<Animation> ();
		
		// Kick indicator curves: the plain pair serves step one, the S pair step two and the H
		// pair step three. Each flashes at the offsets that Full composites with
		// CompositeSampleOntoTrack.
		AnimationCurve alphaCurve = new AnimationCurve ();
		AnimationCurve scaleCurve = new AnimationCurve ();
		AnimationCurve alphaCurveS = new AnimationCurve ();
		AnimationCurve scaleCurveS = new AnimationCurve ();
		AnimationCurve alphaCurveH = new AnimationCurve ();
		AnimationCurve scaleCurveH = new AnimationCurve ();
		// One flash per kick hit. Alpha is 0 until 0.261, rises to 1 by 0.281 (the step-one kick
		// offset), holds 0.02 to 0.301 and is back to 0 at 0.321. The final key at 1.5 makes the
		// clip as long as the 1.5-second step.
		alphaCurve.AddKey (0.0f, 0f);
		alphaCurve.AddKey (0.261f, 0f);
		alphaCurve.AddKey (0.281f, 1f);
		alphaCurve.AddKey (0.301f, 1f);
		alphaCurve.AddKey (0.321f, 0f);
		alphaCurve.AddKey (1.5f, 0f);
		
		// Step two adds a second flash with the same 0.02 rise, hold and fall, peaking from 0.468,
		// the second kick offset in Full's step two.
		alphaCurveS.AddKey (0.0f, 0f);
		alphaCurveS.AddKey (0.261f, 0f);
		alphaCurveS.AddKey (0.281f, 1f);
		alphaCurveS.AddKey (0.301f, 1f);
		alphaCurveS.AddKey (0.321f, 0f);
		alphaCurveS.AddKey (0.448f, 0f);
		alphaCurveS.AddKey (0.468f, 1f);
		alphaCurveS.AddKey (0.488f, 1f);
		alphaCurveS.AddKey (0.508f, 0f);
		alphaCurveS.AddKey (1.5f, 0f);
		
		// Step three has six flashes, peaking at 0.281, 0.468, 0.75, 0.843, 0.937 and 1.031. That
		// is one per Track offset in Full's step three, including the two composited with 0.6 as
		// second argument.
		alphaCurveH.AddKey (0.0f, 0f);
		alphaCurveH.AddKey (0.261f, 0f);
		alphaCurveH.AddKey (0.281f, 1f);
		alphaCurveH.AddKey (0.301f, 1f);
		alphaCurveH.AddKey (0.321f, 0f);
		alphaCurveH.AddKey (0.448f, 0f);
		alphaCurveH.AddKey (0.468f, 1f);
		alphaCurveH.AddKey (0.488f, 1f);
		alphaCurveH.AddKey (0.508f, 0f);
		alphaCurveH.AddKey (0.73f, 0f);
		alphaCurveH.AddKey (0.75f, 1f);
		alphaCurveH.AddKey (0.77f, 1f);
		alphaCurveH.AddKey (0.79f, 0f);
		alphaCurveH.AddKey (0.823f, 0f);
		alphaCurveH.AddKey (0.843f, 1f);
		alphaCurveH.AddKey (0.863f, 1f);
		alphaCurveH.AddKey (0.883f, 0f);
		alphaCurveH.AddKey (0.917f, 0f);
		alphaCurveH.AddKey (0.937f, 1f);
		alphaCurveH.AddKey (0.957f, 1f);
		alphaCurveH.AddKey (0.977f, 0f);
		alphaCurveH.AddKey (1.011f, 0f);
		alphaCurveH.AddKey (1.031f, 1f);
		alphaCurveH.AddKey (1.051f, 1f);
		alphaCurveH.AddKey (1.071f, 0f);
		alphaCurveH.AddKey (1.5f, 0f);
		
		// Scale follows the alpha keys exactly, with z as the peak, so the indicator grows and
		// fades together with its opacity.
		scaleCurve.AddKey (0.0f, 0f);
		scaleCurve.AddKey (0.261f, 0f);
		scaleCurve.AddKey (0.281f, z);
		scaleCurve.AddKey (0.301f, z);
		scaleCurve.AddKey (0.321f, 0f);
		scaleCurve.AddKey (1.5f, 0f);
		
		// Same keys as alphaCurveS, with z as the peak value.
		scaleCurveS.AddKey (0.0f, 0f);
		scaleCurveS.AddKey (0.261f, 0f);
		scaleCurveS.AddKey (0.281f, z);
		scaleCurveS.AddKey (0.301f, z);
		scaleCurveS.AddKey (0.321f, 0f);
		scaleCurveS.AddKey (0.448f, 0f);
		scaleCurveS.AddKey (0.468f, z);
		scaleCurveS.AddKey (0.488f, z);
		scaleCurveS.AddKey (0.508f, 0f);
		scaleCurveS.AddKey (1.5f, 0f);
		
		// Same keys as alphaCurveH. Changing a flash time means editing both the alpha and the
		// scale curve of that step, or the size and the opacity drift apart.
		scaleCurveH.AddKey (0.0f, 0f);
		scaleCurveH.AddKey (0.261f, 0f);
		scaleCurveH.AddKey (0.281f, z);
		scaleCurveH.AddKey (0.301f, z);
		scaleCurveH.AddKey (0.321f, 0f);
		scaleCurveH.AddKey (0.448f, 0f);
		scaleCurveH.AddKey (0.468f, z);
		scaleCurveH.AddKey (0.488f, z);
		scaleCurveH.AddKey (0.508f, 0f);
		scaleCurveH.AddKey (0.73f, 0f);
		scaleCurveH.AddKey (0.75f, z);
		scaleCurveH.AddKey (0.77f, z);
		scaleCurveH.AddKey (0.79f, 0f);
		scaleCurveH.AddKey (0.823f, 0f);
		scaleCurveH.AddKey (0.843f, z);
		scaleCurveH.AddKey (0.863f, z);
		scaleCurveH.AddKey (0.883f, 0f);
		scaleCurveH.AddKey (0.917f, 0f);
		scaleCurveH.AddKey (0.937f, z);
		scaleCurveH.AddKey (0.957f, z);
		scaleCurveH.AddKey (0.977f, 0f);
		scaleCurveH.AddKey (1.011f, 0f);
		scaleCurveH.AddKey (1.031f, z);
		scaleCurveH.AddKey (1.051f, z);
		scaleCurveH.AddKey (1.071f, 0f);
		scaleCurveH.AddKey (1.5f, 0f);
		
		// Each clip binds to the object holding the Animation itself (empty path): the GUITexture
		// color alpha, and the Transform's x and y scale, with z scale left alone. legacy must be
		// true, because only legacy clips accept curves through SetCurve at runtime and can be
		// played by the Animation component.
		clipStep1 = new AnimationClip ();
		clipStep1.legacy = true;
		clipStep1.SetCurve ("", typeof(GUITexture), "m_Color.a", alphaCurve);
		clipStep1.SetCurve ("", typeof(Transform), "localScale.x", scaleCurve);
		clipStep1.SetCurve ("", typeof(Transform), "localScale.y", scaleCurve);
		clipStep2 = new AnimationClip ();
		clipStep2.legacy = true;
		clipStep2.SetCurve ("", typeof(GUITexture), "m_Color.a", alphaCurveS);
		clipStep2.SetCurve ("", typeof(Transform), "localScale.x", scaleCurveS);
		clipStep2.SetCurve ("", typeof(Transform), "localScale.y", scaleCurveS);
		clipStep3 = new AnimationClip ();
		clipStep3.legacy = true;
		clipStep3.SetCurve ("", typeof(GUITexture), "m_Color.a", alphaCurveH);
		clipStep3.SetCurve ("", typeof(Transform), "localScale.x", scaleCurveH);
		clipStep3.SetCurve ("", typeof(Transform), "localScale.y", scaleCurveH);
		
		// Clips are registered as step1, step2 and step3 and set to loop, so each repeats its
		// 1.5-second pattern while it plays. These names are the keys every lookup on these
		// Animations must use.
		kAnim.AddClip (clipStep1, "step1");
		kAnim.GetComponent<Animation> () ["step1"].wrapMode = WrapMode.Loop;
		kAnim.AddClip (clipStep2, "step2");
		kAnim.GetComponent<Animation> () ["step2"].wrapMode = WrapMode.Loop;
		kAnim.AddClip (clipStep3, "step3");
		kAnim.GetComponent<Animation> () ["step3"].wrapMode = WrapMode.Loop;
		
		
		sAnim.GetComponent<Animation> ();
		
		// Snare curves: SN drives steps one and two, and SNS drives step three.
		AnimationCurve alphaCurveSN = new AnimationCurve ();
		AnimationCurve scaleCurveSN = new AnimationCurve ();
		AnimationCurve alphaCurveSNS = new AnimationCurve ();
		AnimationCurve scaleCurveSNS = new AnimationCurve ();
		//Step 1
		alphaCurveSN.AddKey (0.0f, 1f);
		// Unlike the kick, the snare curve starts at full alpha because its first hit is at offset
		// 0. It holds 1 until 0.05 and fades by 0.1, then flashes again with a 0.02 rise to 0.375,
		// a 0.05 hold and a 0.05 fade ending at 0.475.
		alphaCurveSN.AddKey (0.05f, 1f);
		alphaCurveSN.AddKey (0.1f, 0f);
		alphaCurveSN.AddKey (0.355f, 0f);
		alphaCurveSN.AddKey (0.375f, 1f);
		alphaCurveSN.AddKey (0.425f, 1f);
		alphaCurveSN.AddKey (0.475f, 0f);
		alphaCurveSN.AddKey (1.5f, 0f);
		
		// Scale mirrors the alpha keys with x as the peak, starting at x for the hit at 0.
		scaleCurveSN.AddKey (0.0f, x);
		scaleCurveSN.AddKey (0.05f, x);
		scaleCurveSN.AddKey (0.1f, 0f);
		scaleCurveSN.AddKey (0.355f, 0f);
		scaleCurveSN.AddKey (0.375f, x);
		scaleCurveSN.AddKey (0.425f, x);
		scaleCurveSN.AddKey (0.475f, 0f);
		scaleCurveSN.AddKey (1.5f, 0f);
		
		//Step 2
		alphaCurveSNS.AddKey (0.0f, 1f);
		// Step three repeats the two-hit shape shifted by 0.75, giving peaks at 0, 0.375, 0.75 and
		// 1.125, the four CompositeSampleOntoTrackA offsets in Full's step three.
		alphaCurveSNS.AddKey (0.05f, 1f);
		alphaCurveSNS.AddKey (0.1f, 0f);
		alphaCurveSNS.AddKey (0.355f, 0f);
		alphaCurveSNS.AddKey (0.375f, 1f);
		alphaCurveSNS.AddKey (0.425f, 1f);
		alphaCurveSNS.AddKey (0.475f, 0f);
		alphaCurveSNS.AddKey (0.73f, 0f);
		alphaCurveSNS.AddKey (0.75f, 1f);
		alphaCurveSNS.AddKey (0.8f, 1f);
		alphaCurveSNS.AddKey (0.85f, 0f);
		alphaCurveSNS.AddKey (1.105f, 0f);
		alphaCurveSNS.AddKey (1.125f, 1f);
		alphaCurveSNS.AddKey (1.175f, 1f);
		alphaCurveSNS.AddKey (1.225f, 0f);
		alphaCurveSNS.AddKey (1.5f, 0f);
		
		// Scale keys mirror alphaCurveSNS one for one, with x as the peak.
		scaleCurveSNS.AddKey (0.0f, x);
		scaleCurveSNS.AddKey (0.05f, x);
		scaleCurveSNS.AddKey (0.1f, 0f);
		scaleCurveSNS.AddKey (0.355f, 0f);
		scaleCurveSNS.AddKey (0.375f, x);
		scaleCurveSNS.AddKey (0.425f, x);
		scaleCurveSNS.AddKey (0.475f, 0f);
		scaleCurveSNS.AddKey (0.73f, 0f);
		scaleCurveSNS.AddKey (0.75f, x);
		scaleCurveSNS.AddKey (0.8f, x);
		scaleCurveSNS.AddKey (0.85f, 0f);
		scaleCurveSNS.AddKey (1.105f, 0f);
		scaleCurveSNS.AddKey (1.125f, x);
		scaleCurveSNS.AddKey (1.175f, x);
		scaleCurveSNS.AddKey (1.225f, 0f);
		scaleCurveSNS.AddKey (1.5f, 0f);
		
		// clip1Step1 is built from the SN curves, and clip1Step3 from the SNS curves; clip1Step3
		// becomes the snare's step3 state.
		clip1Step1 = new AnimationClip ();
		clip1Step1.legacy = true;
		clip1Step1.SetCurve ("", typeof(GUITexture), "m_Color.a", alphaCurveSN);
		clip1Step1.SetCurve ("", typeof(Transform), "localScale.x", scaleCurveSN);
		clip1Step1.SetCurve ("", typeof(Transform), "localScale.y", scaleCurveSN);
		clip1Step3 = new AnimationClip ();
		clip1Step3.legacy = true;
		clip1Step3.SetCurve ("", typeof(GUITexture), "m_Color.a", alphaCurveSNS);
		clip1Step3.SetCurve ("", typeof(Transform), "localScale.x", scaleCurveSNS);
		clip1Step3.SetCurve ("", typeof(Transform), "localScale.y", scaleCurveSNS);
		
		// step1 and step2 share clip1Step1 because Full's steps one and two both put TrackA hits
		// only at 0 and 0.375. Giving step two a different pattern would mean building a separate
		// clip here.
		sAnim.AddClip (clip1Step1, "step1");
		sAnim.GetComponent<Animation> () ["step1"].wrapMode = WrapMode.Loop;
		sAnim.AddClip (clip1Step1, "step2");
		sAnim.GetComponent<Animation> () ["step2"].wrapMode = WrapMode.Loop;
		sAnim.AddClip (clip1Step3, "step3");
		sAnim.GetComponent<Animation> () ["step3"].wrapMode = WrapMode.Loop;
		
		hAnim.GetComponent<Animation> ();
		
		// Hihat curves: HN serves steps one and two, and HNS serves step three. Their peaks match
		// the CompositeSampleOntoTrackB offsets.
		AnimationCurve alphaCurveHN = new AnimationCurve ();
		AnimationCurve scaleCurveHN = new AnimationCurve ();
		AnimationCurve alphaCurveHNS = new AnimationCurve ();
		AnimationCurve scaleCurveHNS = new AnimationCurve ();
		//Step 1
		alphaCurveHN.AddKey (0.0f, 1f);
		// Three flashes: full alpha at 0 until 0.05, then peaks from 0.187 to 0.217 and from 0.375
		// to 0.425, matching the TrackB offsets 0, 0.187 and 0.375. The middle flash holds and
		// fades in 0.03 instead of 0.05.
		alphaCurveHN.AddKey (0.05f, 1f);
		alphaCurveHN.AddKey (0.1f, 0f);
		alphaCurveHN.AddKey (0.167f, 0f);
		alphaCurveHN.AddKey (0.187f, 1f);
		alphaCurveHN.AddKey (0.217f, 1f);
		alphaCurveHN.AddKey (0.247f, 0f);
		alphaCurveHN.AddKey (0.355f, 0f);
		alphaCurveHN.AddKey (0.375f, 1f);
		alphaCurveHN.AddKey (0.425f, 1f);
		alphaCurveHN.AddKey (0.475f, 0f);
		alphaCurveHN.AddKey (1.5f, 0f);
		
		// Scale repeats these keys with x as the peak.
		scaleCurveHN.AddKey (0.0f, x);
		scaleCurveHN.AddKey (0.05f, x);
		scaleCurveHN.AddKey (0.1f, 0f);
		scaleCurveHN.AddKey (0.167f, 0f);
		scaleCurveHN.AddKey (0.187f, x);
		scaleCurveHN.AddKey (0.217f, x);
		scaleCurveHN.AddKey (0.247f, 0f);
		scaleCurveHN.AddKey (0.355f, 0f);
		scaleCurveHN.AddKey (0.375f, x);
		scaleCurveHN.AddKey (0.425f, x);
		scaleCurveHN.AddKey (0.475f, 0f);
		scaleCurveHN.AddKey (1.5f, 0f);
		
		//Step 2
		alphaCurveHNS.AddKey (0.0f, 1f);
		// Adds peaks at 0.75, 0.937, 1.125 and 1.312, matching the extra TrackB offsets in Full's
		// step three. The 0.75 flash holds only to 0.79 and fades by 0.82, shorter than the one at
		// 0.
		alphaCurveHNS.AddKey (0.05f, 1f);
		alphaCurveHNS.AddKey (0.1f, 0f);
		alphaCurveHNS.AddKey (0.167f, 0f);
		alphaCurveHNS.AddKey (0.187f, 1f);
		alphaCurveHNS.AddKey (0.217f, 1f);
		alphaCurveHNS.AddKey (0.247f, 0f);
		alphaCurveHNS.AddKey (0.355f, 0f);
		alphaCurveHNS.AddKey (0.375f, 1f);
		alphaCurveHNS.AddKey (0.425f, 1f);
		alphaCurveHNS.AddKey (0.475f, 0f);
		alphaCurveHNS.AddKey (0.73f, 0f);
		alphaCurveHNS.AddKey (0.75f, 1f);
		alphaCurveHNS.AddKey (0.79f, 1f);
		alphaCurveHNS.AddKey (0.82f, 0f);
		alphaCurveHNS.AddKey (0.917f, 0f);
		alphaCurveHNS.AddKey (0.937f, 1f);
		alphaCurveHNS.AddKey (0.967f, 1f);
		alphaCurveHNS.AddKey (0.997f, 0f);
		alphaCurveHNS.AddKey (1.105f, 0f);
		alphaCurveHNS.AddKey (1.125f, 1f);
		alphaCurveHNS.AddKey (1.155f, 1f);
		alphaCurveHNS.AddKey (1.185f, 0f);
		alphaCurveHNS.AddKey (1.292f, 0f);
		alphaCurveHNS.AddKey (1.312f, 1f);
		alphaCurveHNS.AddKey (1.342f, 1f);
		alphaCurveHNS.AddKey (1.372f, 0f);
		alphaCurveHNS.AddKey (1.5f, 0f);
		
		// Mirrors alphaCurveHNS key for key, with x as the peak.
		scaleCurveHNS.AddKey (0.0f, x);
		scaleCurveHNS.AddKey (0.05f, x);
		scaleCurveHNS.AddKey (0.1f, 0f);
		scaleCurveHNS.AddKey (0.167f, 0f);
		scaleCurveHNS.AddKey (0.187f, x);
		scaleCurveHNS.AddKey (0.217f, x);
		scaleCurveHNS.AddKey (0.247f, 0f);
		scaleCurveHNS.AddKey (0.355f, 0f);
		scaleCurveHNS.AddKey (0.375f, x);
		scaleCurveHNS.AddKey (0.425f, x);
		scaleCurveHNS.AddKey (0.475f, 0f);
		scaleCurveHNS.AddKey (0.73f, 0f);
		scaleCurveHNS.AddKey (0.75f, x);
		scaleCurveHNS.AddKey (0.79f, x);
		scaleCurveHNS.AddKey (0.82f, 0f);
		scaleCurveHNS.AddKey (0.917f, 0f);
		scaleCurveHNS.AddKey (0.937f, x);
		scaleCurveHNS.AddKey (0.967f, x);
		scaleCurveHNS.AddKey (0.997f, 0f);
		scaleCurveHNS.AddKey (1.105f, 0f);
		scaleCurveHNS.AddKey (1.125f, x);
		scaleCurveHNS.AddKey (1.155f, x);
		scaleCurveHNS.AddKey (1.185f, 0f);
		scaleCurveHNS.AddKey (1.292f, 0f);
		scaleCurveHNS.AddKey (1.312f, x);
		scaleCurveHNS.AddKey (1.342f, x);
		scaleCurveHNS.AddKey (1.372f, 0f);
		scaleCurveHNS.AddKey (1.5f, 0f);
		// Same binding as the kick and snare clips: GUITexture alpha plus x and y scale on the
		// Animation's own object.
		clip2Step1 = new AnimationClip ();
		clip2Step1.legacy = true;
		clip2Step1.SetCurve ("", typeof(GUITexture), "m_Color.a", alphaCurveHN);
		clip2Step1.SetCurve ("", typeof(Transform), "localScale.x", scaleCurveHN);
		clip2Step1.SetCurve ("", typeof(Transform), "localScale.y", scaleCurveHN);
		clip2Step3 = new AnimationClip ();
		clip2Step3.legacy = true;
		clip2Step3.SetCurve ("", typeof(GUITexture), "m_Color.a", alphaCurveHNS);
		clip2Step3.SetCurve ("", typeof(Transform), "localScale.x", scaleCurveHNS);
		clip2Step3.SetCurve ("", typeof(Transform), "localScale.y", scaleCurveHNS);
		
		// step1 and step2 share clip2Step1, since Full's first two steps composite TrackB at the
		// same three offsets: 0, 0.187 and 0.375.
		hAnim.AddClip (clip2Step1, "step1");
		hAnim.GetComponent<Animation> () ["step1"].wrapMode = WrapMode.Loop;
		hAnim.AddClip (clip2Step1, "step2");
		hAnim.GetComponent<Animation> () ["step2"].wrapMode = WrapMode.Loop;
		hAnim.AddClip (clip2Step3, "step3");
		hAnim.GetComponent<Animation> () ["step3"].wrapMode = WrapMode.Loop;
		
		//Tom2 Animations
		///////////////////////////////////
		AnimationCurve alphaCurveTN = new AnimationCurve ();
		// Tom2 has one pattern only. Steps two and three use it, and in both Full composites a
		// single TrackF hit at 0.562.
		AnimationCurve scaleCurveTN = new AnimationCurve ();
		//Step 1
		
		alphaCurveTN.AddKey (0.0f, 0f);
		// Alpha stays 0 until 0.542, peaks from 0.562 to 0.612 and is gone by 0.662.
		alphaCurveTN.AddKey (0.542f, 0f);
		alphaCurveTN.AddKey (0.562f, 1f);
		alphaCurveTN.AddKey (0.612f, 1f);
		alphaCurveTN.AddKey (0.662f, 0f);
		alphaCurveTN.AddKey (1.5f, 0f);
		
		
		scaleCurveTN.AddKey (0.0f, 0f);
		scaleCurveTN.AddKey (0.542f, 0f);
		scaleCurveTN.AddKey (0.562f, x);
		scaleCurveTN.AddKey (0.612f, x);
		scaleCurveTN.AddKey (0.662f, 0f);
		scaleCurveTN.AddKey (1.5f, 0f);
		// clip7Step1 gets no curves, so step1 on the tom2 object is a registered state that
		// animates nothing. This matches Full's step one, which has no TrackF hit.
		clip7Step1 = new AnimationClip ();
		clip7Step1.legacy = true;
		clip7Step2 = new AnimationClip ();
		clip7Step2.legacy = true;
		clip7Step2.SetCurve ("", typeof(GUITexture), "m_Color.a", alphaCurveTN);
		clip7Step2.SetCurve ("", typeof(Transform), "localScale.x", scaleCurveTN);
		clip7Step2.SetCurve ("", typeof(Transform), "localScale.y", scaleCurveTN);
		
		// step2 and step3 both point at clip7Step2, since steps two and three of Full share the
		// single 0.562 hit.
		t2Anim.AddClip (clip7Step1, "step1");
		t2Anim.GetComponent<Animation> () ["step1"].wrapMode = WrapMode.Loop;
		t2Anim.AddClip (clip7Step2, "step2");
		t2Anim.GetComponent<Animation> () ["step2"].wrapMode = WrapMode.Loop;
		t2Anim.AddClip (clip7Step2, "step3");
		t2Anim.GetComponent<Animation> () ["step3"].wrapMode = WrapMode.Loop;
		
		//LEFT STICK
		////////////////////////////////////////////
		
		lsAnim.GetComponent<Animation> ();
		
		//Full	
		////////////////////////////////////////
		ksRotX = new Keyframe[8];
		ksRotY = new Keyframe[8];
		ksRotZ = new Keyframe[8];
		ksRotW = new Keyframe[8];
		
		// The left stick uses only three rotations. srdl is keyed at 0 and 0.375, the TrackA
		// offsets of steps one and two, with srl at 0.15 and srul at 0.275 in between, 0.1 before
		// the next srdl.
		ksRotX [0] = new Keyframe (0.0f, srdl.x);
		ksRotY [0] = new Keyframe (0.0f, srdl.y);
		ksRotZ [0] = new Keyframe (0.0f, srdl.z);
		ksRotW [0] = new Keyframe (0.0f, srdl.w);
		
		ksRotX [1] = new Keyframe (0.15f, srl.x);
		ksRotY [1] = new Keyframe (0.15f, srl.y);
		ksRotZ [1] = new Keyframe (0.15f, srl.z);
		ksRotW [1] = new Keyframe (0.15f, srl.w);
		
		ksRotX [2] = new Keyframe (0.275f, srul.x);
		ksRotY [2] = new Keyframe (0.275f, srul.y);
		ksRotZ [2] = new Keyframe (0.275f, srul.z);
		ksRotW [2] = new Keyframe (0.275f, srul.w);
		
		ksRotX [3] = new Keyframe (0.375f, srdl.x);
		ksRotY [3] = new Keyframe (0.375f, srdl.y);
		ksRotZ [3] = new Keyframe (0.375f, srdl.z);
		ksRotW [3] = new Keyframe (0.375f, srdl.w);
		
		ksRotX [4] = new Keyframe (0.525f, srl.x);
		ksRotY [4] = new Keyframe (0.525f, srl.y);
		ksRotZ [4] = new Keyframe (0.525f, srl.z);
		ksRotW [4] = new Keyframe (0.525f, srl.w);
		
		// After the second hit the stick eases to srl by 0.525 and holds it until 1.2. It then
		// passes srul at 1.4 and lands back on srdl at 1.5, the same pose as key 0, so the loop
		// wraps without a jump.
		ksRotX [5] = new Keyframe (1.2f, srl.x);
		ksRotY [5] = new Keyframe (1.2f, srl.y);
		ksRotZ [5] = new Keyframe (1.2f, srl.z);
		ksRotW [5] = new Keyframe (1.2f, srl.w);
		
		ksRotX [6] = new Keyframe (1.4f, srul.x);
		ksRotY [6] = new Keyframe (1.4f, srul.y);
		ksRotZ [6] = new Keyframe (1.4f, srul.z);
		ksRotW [6] = new Keyframe (1.4f, srul.w);
		
		ksRotX [7] = new Keyframe (1.5f, srdl.x);
		ksRotY [7] = new Keyframe (1.5f, srdl.y);
		ksRotZ [7] = new Keyframe (1.5f, srdl.z);
		ksRotW [7] = new Keyframe (1.5f, srdl.w);
		
		// Each quaternion component gets its own curve. Keys made with new Keyframe(time, value)
		// have zero tangents, so the stick eases into and out of every pose.
		AnimationCurve alphaLSFNRX = new AnimationCurve (ksRotX);
		AnimationCurve alphaLSFNRY = new AnimationCurve (ksRotY);
		AnimationCurve alphaLSFNRZ = new AnimationCurve (ksRotZ);
		AnimationCurve alphaLSFNRW = new AnimationCurve (ksRotW);
		
		
		// Binds the four curves to localRotation.x, y, z and w of the stick's own Transform. No
		// position curve is added, so the left stick only rotates.
		clip4Step1 = new AnimationClip ();
		clip4Step1.legacy = true;
		clip4Step1.SetCurve ("", typeof(Transform), "localRotation.x", alphaLSFNRX);
		clip4Step1.SetCurve ("", typeof(Transform), "localRotation.y", alphaLSFNRY);
		clip4Step1.SetCurve ("", typeof(Transform), "localRotation.z", alphaLSFNRZ);
		clip4Step1.SetCurve ("", typeof(Transform), "localRotation.w", alphaLSFNRW);
		
		
		// step1 and step2 share this clip because both steps have TrackA hits only at 0 and 0.375.
		lsAnim.AddClip (clip4Step1, "step1");
		lsAnim ["step1"].wrapMode = WrapMode.Loop;
		lsAnim.AddClip (clip4Step1, "step2");
		lsAnim ["step2"].wrapMode = WrapMode.Loop;
		
		//FULL 3/4 Left Stick
		/////////////////////////////////////////
		
		ksRotX = new Keyframe[13];
		// New 13-key arrays replace the 8-key ones, so the arrays already given to the step1
		// curves are not written over by the assignments below.
		ksRotY = new Keyframe[13];
		ksRotZ = new Keyframe[13];
		ksRotW = new Keyframe[13];
		
		ksRotX [0] = new Keyframe (0.0f, srdl.x);
		ksRotY [0] = new Keyframe (0.0f, srdl.y);
		ksRotZ [0] = new Keyframe (0.0f, srdl.z);
		ksRotW [0] = new Keyframe (0.0f, srdl.w);
		
		ksRotX [1] = new Keyframe (0.15f, srl.x);
		ksRotY [1] = new Keyframe (0.15f, srl.y);
		ksRotZ [1] = new Keyframe (0.15f, srl.z);
		ksRotW [1] = new Keyframe (0.15f, srl.w);
		
		ksRotX [2] = new Keyframe (0.275f, srul.x);
		ksRotY [2] = new Keyframe (0.275f, srul.y);
		ksRotZ [2] = new Keyframe (0.275f, srul.z);
		ksRotW [2] = new Keyframe (0.275f, srul.w);
		
		ksRotX [3] = new Keyframe (0.375f, srdl.x);
		ksRotY [3] = new Keyframe (0.375f, srdl.y);
		ksRotZ [3] = new Keyframe (0.375f, srdl.z);
		ksRotW [3] = new Keyframe (0.375f, srdl.w);
		
		ksRotX [4] = new Keyframe (0.525f, srl.x);
		ksRotY [4] = new Keyframe (0.525f, srl.y);
		ksRotZ [4] = new Keyframe (0.525f, srl.z);
		ksRotW [4] = new Keyframe (0.525f, srl.w);
		
		// Step three repeats the 0.375-second cycle four times: srdl, then srl at +0.15, then srul
		// at +0.275. srdl therefore falls at 0, 0.375, 0.75, 1.125 and 1.5, matching TrackA's four
		// offsets and closing the loop on the start pose.
		ksRotX [5] = new Keyframe (0.65f, srul.x);
		ksRotY [5] = new Keyframe (0.65f, srul.y);
		ksRotZ [5] = new Keyframe (0.65f, srul.z);
		ksRotW [5] = new Keyframe (0.65f, srul.w);
		
		ksRotX [6] = new Keyframe (0.75f, srdl.x);
		ksRotY [6] = new Keyframe (0.75f, srdl.y);
		ksRotZ [6] = new Keyframe (0.75f, srdl.z);
		ksRotW [6] = new Keyframe (0.75f, srdl.w);
		
		ksRotX [7] = new Keyframe (0.9f, srl.x);
		ksRotY [7] = new Keyframe (0.9f, srl.y);
		ksRotZ [7] = new Keyframe (0.9f, srl.z);
		ksRotW [7] = new Keyframe (0.9f, srl.w);
		
		ksRotX [8] = new Keyframe (1.025f, srul.x);
		ksRotY [8] = new Keyframe (1.025f, srul.y);
		ksRotZ [8] = new Keyframe (1.025f, srul.z);
		ksRotW [8] = new Keyframe (1.025f, srul.w);
		
		ksRotX [9] = new Keyframe (1.125f, srdl.x);
		ksRotY [9] = new Keyframe (1.125f, srdl.y);
		ksRotZ [9] = new Keyframe (1.125f, srdl.z);
		ksRotW [9] = new Keyframe (1.125f, srdl.w);
		
		ksRotX [10] = new Keyframe (1.275f, srl.x);
		ksRotY [10] = new Keyframe (1.275f, srl.y);
		ksRotZ [10] = new Keyframe (1.275f, srl.z);
		ksRotW [10] = new Keyframe (1.275f, srl.w);
		
		ksRotX [11] = new Keyframe (1.4f, srul.x);
		ksRotY [11] = new Keyframe (1.4f, srul.y);
		ksRotZ [11] = new Keyframe (1.4f, srul.z);
		ksRotW [11] = new Keyframe (1.4f, srul.w);
		
		ksRotX [12] = new Keyframe (1.5f, srdl.x);
		ksRotY [12] = new Keyframe (1.5f, srdl.y);
		ksRotZ [12] = new Keyframe (1.5f, srdl.z);
		ksRotW [12] = new Keyframe (1.5f, srdl.w);
		
		alphaLSFNRX = new AnimationCurve (ksRotX);
		alphaLSFNRY = new AnimationCurve (ksRotY);
		alphaLSFNRZ = new AnimationCurve (ksRotZ);
		alphaLSFNRW = new AnimationCurve (ksRotW);
		
		// Same rotation-only binding as clip4Step1, registered next as the left stick's step3.
		clip4Step3 = new AnimationClip ();
		clip4Step3.legacy = true;
		clip4Step3.SetCurve ("", typeof(Transform), "localRotation.x", alphaLSFNRX);
		clip4Step3.SetCurve ("", typeof(Transform), "localRotation.y", alphaLSFNRY);
		clip4Step3.SetCurve ("", typeof(Transform), "localRotation.z", alphaLSFNRZ);
		clip4Step3.SetCurve ("", typeof(Transform), "localRotation.w", alphaLSFNRW);
		
		
		
		lsAnim.AddClip (clip4Step3, "step3");
		lsAnim ["step3"].wrapMode = WrapMode.Loop;
		
		///RIGHT STICK
		///////////////////////////////////////////
		rsAnim.GetComponent<Animation> ();
		
		//FULL
		/////////////////////////////////////////////
		ksRotX1 = new Keyframe[9];
		// Right stick step one uses 9 keys over the three rotations hrdr, hrur and hrr.
		ksRotY1 = new Keyframe[9];
		ksRotZ1 = new Keyframe[9];
		ksRotW1 = new Keyframe[9];
		
		// hrdr is keyed at 0, 0.187 and 0.375, the TrackB offsets. hrur is keyed 0.08 before each
		// of the later two, at 0.107 and 0.295.
		ksRotX1 [0] = new Keyframe (0.0f, hrdr.x);
		ksRotY1 [0] = new Keyframe (0.0f, hrdr.y);
		ksRotZ1 [0] = new Keyframe (0.0f, hrdr.z);
		ksRotW1 [0] = new Keyframe (0.0f, hrdr.w);
		
		ksRotX1 [1] = new Keyframe (0.107f, hrur.x);
		ksRotY1 [1] = new Keyframe (0.107f, hrur.y);
		ksRotZ1 [1] = new Keyframe (0.107f, hrur.z);
		ksRotW1 [1] = new Keyframe (0.107f, hrur.w);
		
		ksRotX1 [2] = new Keyframe (0.187f, hrdr.x);
		ksRotY1 [2] = new Keyframe (0.187f, hrdr.y);
		ksRotZ1 [2] = new Keyframe (0.187f, hrdr.z);
		ksRotW1 [2] = new Keyframe (0.187f, hrdr.w);
		
		ksRotX1 [3] = new Keyframe (0.295f, hrur.x);
		ksRotY1 [3] = new Keyframe (0.295f, hrur.y);
		ksRotZ1 [3] = new Keyframe (0.295f, hrur.z);
		ksRotW1 [3] = new Keyframe (0.295f, hrur.w);
		
		ksRotX1 [4] = new Keyframe (0.375f, hrdr.x);
		ksRotY1 [4] = new Keyframe (0.375f, hrdr.y);
		ksRotZ1 [4] = new Keyframe (0.375f, hrdr.z);
		ksRotW1 [4] = new Keyframe (0.375f, hrdr.w);
		
		// After the third hit the stick moves to hrr by 0.525 and holds it until 1.2. It then
		// returns through hrur at 1.4 to hrdr at 1.5, matching key 0, so the loop wraps cleanly.
		ksRotX1 [5] = new Keyframe (0.525f, hrr.x);
		ksRotY1 [5] = new Keyframe (0.525f, hrr.y);
		ksRotZ1 [5] = new Keyframe (0.525f, hrr.z);
		ksRotW1 [5] = new Keyframe (0.525f, hrr.w);
		
		ksRotX1 [6] = new Keyframe (1.2f, hrr.x);
		ksRotY1 [6] = new Keyframe (1.2f, hrr.y);
		ksRotZ1 [6] = new Keyframe (1.2f, hrr.z);
		ksRotW1 [6] = new Keyframe (1.2f, hrr.w);
		
		ksRotX1 [7] = new Keyframe (1.4f, hrur.x);
		ksRotY1 [7] = new Keyframe (1.4f, hrur.y);
		ksRotZ1 [7] = new Keyframe (1.4f, hrur.z);
		ksRotW1 [7] = new Keyframe (1.4f, hrur.w);
		
		ksRotX1 [8] = new Keyframe (1.5f, hrdr.x);
		ksRotY1 [8] = new Keyframe (1.5f, hrdr.y);
		ksRotZ1 [8] = new Keyframe (1.5f, hrdr.z);
		ksRotW1 [8] = new Keyframe (1.5f, hrdr.w);
		
		
		AnimationCurve RSFNRX = new AnimationCurve (ksRotX1);
		AnimationCurve RSFNRY = new AnimationCurve (ksRotY1);
		AnimationCurve RSFNRZ = new AnimationCurve (ksRotZ1);
		AnimationCurve RSFNRW = new AnimationCurve (ksRotW1);
		
		
		// Rotation-only clip; the right stick's position is not animated in step one.
		clip3Step1 = new AnimationClip ();
		clip3Step1.legacy = true;
		clip3Step1.SetCurve ("", typeof(Transform), "localRotation.x", RSFNRX);
		clip3Step1.SetCurve ("", typeof(Transform), "localRotation.y", RSFNRY);
		clip3Step1.SetCurve ("", typeof(Transform), "localRotation.z", RSFNRZ);
		clip3Step1.SetCurve ("", typeof(Transform), "localRotation.w", RSFNRW);
		
		// Only step1 is registered here. step2 and step3 get their own clips below because in
		// those steps the right stick also moves to t2pr.
		rsAnim.AddClip (clip3Step1, "step1");
		rsAnim.GetComponent<Animation> () ["step1"].wrapMode = WrapMode.Loop;
		
		
		
		///RIGHT STICK
		//3/4 fulls
		///////////////////////////////////////////
		ksRotX1 = new Keyframe[11];
		// Step two needs 11 rotation keys plus a separate 5-key position track. The two tracks
		// keep their own key times and do not need to share them.
		ksRotY1 = new Keyframe[11];
		ksRotZ1 = new Keyframe[11];
		ksRotW1 = new Keyframe[11];
		ksPosX1 = new Keyframe[5];
		ksPosY1 = new Keyframe[5];
		ksPosZ1 = new Keyframe[5];
		
		// Position starts at hpr and is keyed at hpr again at 0.4, so the stick stays in place
		// through the first three hits.
		ksPosX1 [0] = new Keyframe (0.0f, hpr.x);
		ksPosY1 [0] = new Keyframe (0.0f, hpr.y);
		ksPosZ1 [0] = new Keyframe (0.0f, hpr.z);
		
		ksRotX1 [0] = new Keyframe (0.0f, hrdr.x);
		ksRotY1 [0] = new Keyframe (0.0f, hrdr.y);
		ksRotZ1 [0] = new Keyframe (0.0f, hrdr.z);
		ksRotW1 [0] = new Keyframe (0.0f, hrdr.w);
		
		ksRotX1 [1] = new Keyframe (0.107f, hrur.x);
		ksRotY1 [1] = new Keyframe (0.107f, hrur.y);
		ksRotZ1 [1] = new Keyframe (0.107f, hrur.z);
		ksRotW1 [1] = new Keyframe (0.107f, hrur.w);
		
		ksRotX1 [2] = new Keyframe (0.187f, hrdr.x);
		ksRotY1 [2] = new Keyframe (0.187f, hrdr.y);
		ksRotZ1 [2] = new Keyframe (0.187f, hrdr.z);
		ksRotW1 [2] = new Keyframe (0.187f, hrdr.w);
		
		ksRotX1 [3] = new Keyframe (0.295f, hrur.x);
		ksRotY1 [3] = new Keyframe (0.295f, hrur.y);
		ksRotZ1 [3] = new Keyframe (0.295f, hrur.z);
		ksRotW1 [3] = new Keyframe (0.295f, hrur.w);
		
		// Position and rotation keys are written interleaved in the source, but each array is
		// still filled in rising time order. Position times run 0, 0.4, 0.512, 1.2, 1.45, and
		// rotation times run from 0 to 1.5.
		ksPosX1 [1] = new Keyframe (0.4f, hpr.x);
		ksPosY1 [1] = new Keyframe (0.4f, hpr.y);
		ksPosZ1 [1] = new Keyframe (0.4f, hpr.z);
		
		ksRotX1 [4] = new Keyframe (0.375f, hrdr.x);
		ksRotY1 [4] = new Keyframe (0.375f, hrdr.y);
		ksRotZ1 [4] = new Keyframe (0.375f, hrdr.z);
		ksRotW1 [4] = new Keyframe (0.375f, hrdr.w);
		
		// t2rur at 0.482 and t2rdr at 0.562 put the fourth hit on the TrackF offset 0.562.
		// Position reaches t2pr at 0.512, 0.05 before that hit.
		ksRotX1 [5] = new Keyframe (0.482f, t2rur.x);
		ksRotY1 [5] = new Keyframe (0.482f, t2rur.y);
		ksRotZ1 [5] = new Keyframe (0.482f, t2rur.z);
		ksRotW1 [5] = new Keyframe (0.482f, t2rur.w);
		
		// The stick travels from hpr to t2pr between 0.4 and 0.512 and stays there until 1.2.
		ksPosX1 [2] = new Keyframe (0.512f, t2pr.x);
		ksPosY1 [2] = new Keyframe (0.512f, t2pr.y);
		ksPosZ1 [2] = new Keyframe (0.512f, t2pr.z);
		
		ksPosX1 [3] = new Keyframe (1.2f, t2pr.x);
		ksPosY1 [3] = new Keyframe (1.2f, t2pr.y);
		ksPosZ1 [3] = new Keyframe (1.2f, t2pr.z);
		
		// Position is back at hpr by 1.45 and holds that value to the end of the clip, so the loop
		// restarts at the same place as key 0.
		ksPosX1 [4] = new Keyframe (1.45f, hpr.x);
		ksPosY1 [4] = new Keyframe (1.45f, hpr.y);
		ksPosZ1 [4] = new Keyframe (1.45f, hpr.z);
		
		
		ksRotX1 [6] = new Keyframe (0.562f, t2rdr.x);
		ksRotY1 [6] = new Keyframe (0.562f, t2rdr.y);
		ksRotZ1 [6] = new Keyframe (0.562f, t2rdr.z);
		ksRotW1 [6] = new Keyframe (0.562f, t2rdr.w);
		
		// After the hit the stick rests at t2rr from 0.712 to 1.2. It then rises through hrur at
		// 1.4 and lands on hrdr at 1.5, while the position returns to hpr.
		ksRotX1 [7] = new Keyframe (0.712f, t2rr.x);
		ksRotY1 [7] = new Keyframe (0.712f, t2rr.y);
		ksRotZ1 [7] = new Keyframe (0.712f, t2rr.z);
		ksRotW1 [7] = new Keyframe (0.712f, t2rr.w);
		
		ksRotX1 [8] = new Keyframe (1.2f, t2rr.x);
		ksRotY1 [8] = new Keyframe (1.2f, t2rr.y);
		ksRotZ1 [8] = new Keyframe (1.2f, t2rr.z);
		ksRotW1 [8] = new Keyframe (1.2f, t2rr.w);
		
		ksRotX1 [9] = new Keyframe (1.4f, hrur.x);
		ksRotY1 [9] = new Keyframe (1.4f, hrur.y);
		ksRotZ1 [9] = new Keyframe (1.4f, hrur.z);
		ksRotW1 [9] = new Keyframe (1.4f, hrur.w);
		
		ksRotX1 [10] = new Keyframe (1.5f, hrdr.x);
		ksRotY1 [10] = new Keyframe (1.5f, hrdr.y);
		ksRotZ1 [10] = new Keyframe (1.5f, hrdr.z);
		ksRotW1 [10] = new Keyframe (1.5f, hrdr.w);
		
		
		RSFNRX = new AnimationCurve (ksRotX1);
		RSFNRY = new AnimationCurve (ksRotY1);
		RSFNRZ = new AnimationCurve (ksRotZ1);
		RSFNRW = new AnimationCurve (ksRotW1);
		// Position curves go on localPosition.x, y and z, so step2 and step3 both move the stick
		// as well as turning it.
		AnimationCurve RSPX = new AnimationCurve (ksPosX1);
		AnimationCurve RSPY = new AnimationCurve (ksPosY1);
		AnimationCurve RSPZ = new AnimationCurve (ksPosZ1);
		
		clip3Step2 = new AnimationClip ();
		clip3Step2.legacy = true;
		clip3Step2.SetCurve ("", typeof(Transform), "localRotation.x", RSFNRX);
		clip3Step2.SetCurve ("", typeof(Transform), "localRotation.y", RSFNRY);
		clip3Step2.SetCurve ("", typeof(Transform), "localRotation.z", RSFNRZ);
		clip3Step2.SetCurve ("", typeof(Transform), "localRotation.w", RSFNRW);
		clip3Step2.SetCurve ("", typeof(Transform), "localPosition.x", RSPX);
		clip3Step2.SetCurve ("", typeof(Transform), "localPosition.y", RSPY);
		clip3Step2.SetCurve ("", typeof(Transform), "localPosition.z", RSPZ);
		
		// step2 is the right stick's only clip with the long hold at t2pr; the step3 clip below
		// leaves t2pr much sooner.
		rsAnim.AddClip (clip3Step2, "step2");
		rsAnim.GetComponent<Animation> () ["step2"].wrapMode = WrapMode.Loop;
		
		///RIGHT STICK
		//FULL 3/4
		///////////////////////////////////////////
		
		
		ksRotX1 = new Keyframe[17];
		// Step three uses 17 rotation keys: the step-two opening, followed by returns to hrdr hits
		// at 0.75, 0.937, 1.125 and 1.312.
		ksRotY1 = new Keyframe[17];
		ksRotZ1 = new Keyframe[17];
		ksRotW1 = new Keyframe[17];
		ksPosX1 = new Keyframe[5];
		ksPosY1 = new Keyframe[5];
		ksPosZ1 = new Keyframe[5];
		
		ksPosX1 [0] = new Keyframe (0.0f, hpr.x);
		ksPosY1 [0] = new Keyframe (0.0f, hpr.y);
		ksPosZ1 [0] = new Keyframe (0.0f, hpr.z);
		
		ksRotX1 [0] = new Keyframe (0.0f, hrdr.x);
		ksRotY1 [0] = new Keyframe (0.0f, hrdr.y);
		ksRotZ1 [0] = new Keyframe (0.0f, hrdr.z);
		ksRotW1 [0] = new Keyframe (0.0f, hrdr.w);
		
		ksRotX1 [1] = new Keyframe (0.107f, hrur.x);
		ksRotY1 [1] = new Keyframe (0.107f, hrur.y);
		ksRotZ1 [1] = new Keyframe (0.107f, hrur.z);
		ksRotW1 [1] = new Keyframe (0.107f, hrur.w);
		
		ksRotX1 [2] = new Keyframe (0.187f, hrdr.x);
		ksRotY1 [2] = new Keyframe (0.187f, hrdr.y);
		ksRotZ1 [2] = new Keyframe (0.187f, hrdr.z);
		ksRotW1 [2] = new Keyframe (0.187f, hrdr.w);
		
		ksRotX1 [3] = new Keyframe (0.295f, hrur.x);
		ksRotY1 [3] = new Keyframe (0.295f, hrur.y);
		ksRotZ1 [3] = new Keyframe (0.295f, hrur.z);
		ksRotW1 [3] = new Keyframe (0.295f, hrur.w);
		
		ksPosX1 [1] = new Keyframe (0.4f, hpr.x);
		ksPosY1 [1] = new Keyframe (0.4f, hpr.y);
		ksPosZ1 [1] = new Keyframe (0.4f, hpr.z);
		
		ksRotX1 [4] = new Keyframe (0.375f, hrdr.x);
		ksRotY1 [4] = new Keyframe (0.375f, hrdr.y);
		ksRotZ1 [4] = new Keyframe (0.375f, hrdr.z);
		ksRotW1 [4] = new Keyframe (0.375f, hrdr.w);
		
		ksRotX1 [5] = new Keyframe (0.482f, t2rur.x);
		ksRotY1 [5] = new Keyframe (0.482f, t2rur.y);
		ksRotZ1 [5] = new Keyframe (0.482f, t2rur.z);
		ksRotW1 [5] = new Keyframe (0.482f, t2rur.w);
		
		ksPosX1 [2] = new Keyframe (0.512f, t2pr.x);
		ksPosY1 [2] = new Keyframe (0.512f, t2pr.y);
		ksPosZ1 [2] = new Keyframe (0.512f, t2pr.z);
		
		// Here t2pr is held only from 0.512 to 0.572, just past the 0.562 hit. Position is back at
		// hpr by 0.7, in time for the hit at 0.75.
		ksPosX1 [3] = new Keyframe (0.572f, t2pr.x);
		ksPosY1 [3] = new Keyframe (0.572f, t2pr.y);
		ksPosZ1 [3] = new Keyframe (0.572f, t2pr.z);
		
		ksRotX1 [6] = new Keyframe (0.562f, t2rdr.x);
		ksRotY1 [6] = new Keyframe (0.562f, t2rdr.y);
		ksRotZ1 [6] = new Keyframe (0.562f, t2rdr.z);
		ksRotW1 [6] = new Keyframe (0.562f, t2rdr.w);
		
		// From here each hrdr key comes 0.08 after an hrur key, the same rise used at 0.107 and
		// 0.295: 0.67 to 0.75, 0.857 to 0.937, 1.045 to 1.125, 1.232 to 1.312 and 1.42 to 1.5.
		ksRotX1 [7] = new Keyframe (0.67f, hrur.x);
		ksRotY1 [7] = new Keyframe (0.67f, hrur.y);
		ksRotZ1 [7] = new Keyframe (0.67f, hrur.z);
		ksRotW1 [7] = new Keyframe (0.67f, hrur.w);
		
		// The key at 0.7 is the last one on the position track, so hpr holds through the rest of
		// the clip.
		ksPosX1 [4] = new Keyframe (0.7f, hpr.x);
		ksPosY1 [4] = new Keyframe (0.7f, hpr.y);
		ksPosZ1 [4] = new Keyframe (0.7f, hpr.z);
		
		ksRotX1 [8] = new Keyframe (0.75f, hrdr.x);
		ksRotY1 [8] = new Keyframe (0.75f, hrdr.y);
		ksRotZ1 [8] = new Keyframe (0.75f, hrdr.z);
		ksRotW1 [8] = new Keyframe (0.75f, hrdr.w);
		
		ksRotX1 [9] = new Keyframe (0.857f, hrur.x);
		ksRotY1 [9] = new Keyframe (0.857f, hrur.y);
		ksRotZ1 [9] = new Keyframe (0.857f, hrur.z);
		ksRotW1 [9] = new Keyframe (0.857f, hrur.w);
		
		ksRotX1 [10] = new Keyframe (0.937f, hrdr.x);
		ksRotY1 [10] = new Keyframe (0.937f, hrdr.y);
		ksRotZ1 [10] = new Keyframe (0.937f, hrdr.z);
		ksRotW1 [10] = new Keyframe (0.937f, hrdr.w);
		
		ksRotX1 [11] = new Keyframe (1.045f, hrur.x);
		ksRotY1 [11] = new Keyframe (1.045f, hrur.y);
		ksRotZ1 [11] = new Keyframe (1.045f, hrur.z);
		ksRotW1 [11] = new Keyframe (1.045f, hrur.w);
		
		ksRotX1 [12] = new Keyframe (1.125f, hrdr.x);
		ksRotY1 [12] = new Keyframe (1.125f, hrdr.y);
		ksRotZ1 [12] = new Keyframe (1.125f, hrdr.z);
		ksRotW1 [12] = new Keyframe (1.125f, hrdr.w);
		
		ksRotX1 [13] = new Keyframe (1.232f, hrur.x);
		ksRotY1 [13] = new Keyframe (1.232f, hrur.y);
		ksRotZ1 [13] = new Keyframe (1.232f, hrur.z);
		ksRotW1 [13] = new Keyframe (1.232f, hrur.w);
		
		ksRotX1 [14] = new Keyframe (1.312f, hrdr.x);
		ksRotY1 [14] = new Keyframe (1.312f, hrdr.y);
		ksRotZ1 [14] = new Keyframe (1.312f, hrdr.z);
		ksRotW1 [14] = new Keyframe (1.312f, hrdr.w);
		
		ksRotX1 [15] = new Keyframe (1.42f, hrur.x);
		ksRotY1 [15] = new Keyframe (1.42f, hrur.y);
		ksRotZ1 [15] = new Keyframe (1.42f, hrur.z);
		ksRotW1 [15] = new Keyframe (1.42f, hrur.w);
		
		// Ending on hrdr at 1.5, the same pose as key 0, lets the loop wrap straight into the hit
		// at offset 0 without a jump.
		ksRotX1 [16] = new Keyframe (1.5f, hrdr.x);
		ksRotY1 [16] = new Keyframe (1.5f, hrdr.y);
		ksRotZ1 [16] = new Keyframe (1.5f, hrdr.z);
		ksRotW1 [16] = new Keyframe (1.5f, hrdr.w);
		
		
		RSFNRX = new AnimationCurve (ksRotX1);
		RSFNRY = new AnimationCurve (ksRotY1);
		RSFNRZ = new AnimationCurve (ksRotZ1);
		RSFNRW = new AnimationCurve (ksRotW1);
		RSPX = new AnimationCurve (ksPosX1);
		RSPY = new AnimationCurve (ksPosY1);
		RSPZ = new AnimationCurve (ksPosZ1);
		
		// Rotation and position on the stick's own Transform, registered as the right stick's
		// step3.
		clip3Step3 = new AnimationClip ();
		clip3Step3.legacy = true;
		clip3Step3.SetCurve ("", typeof(Transform), "localRotation.x", RSFNRX);
		clip3Step3.SetCurve ("", typeof(Transform), "localRotation.y", RSFNRY);
		clip3Step3.SetCurve ("", typeof(Transform), "localRotation.z", RSFNRZ);
		clip3Step3.SetCurve ("", typeof(Transform), "localRotation.w", RSFNRW);
		clip3Step3.SetCurve ("", typeof(Transform), "localPosition.x", RSPX);
		clip3Step3.SetCurve ("", typeof(Transform), "localPosition.y", RSPY);
		clip3Step3.SetCurve ("", typeof(Transform), "localPosition.z", RSPZ);
		
		
		rsAnim.AddClip (clip3Step3, "step3");
		rsAnim.GetComponent<Animation> () ["step3"].wrapMode = WrapMode.Loop;
		
		
		// Shared key times for the kick pedal and beater clips. 0.281, 0.468, 0.750 and 0.937 are
		// Full's Track offsets at 1.0; each press goes down over 0.05 to 0.07 seconds and back up
		// over 0.05 to 0.07.
		float Time0 = 0.0f;
		float Time211 = 0.211f;
		float Time281 = 0.281f;
		float Time351 = 0.351f;
		float Time418 = 0.418f;
		float Time468 = 0.468f;
		float Time518 = 0.518f;
		float Time700 = 0.700f;
		float Time750 = 0.750f;
		float Time820 = 0.820f;
		float Time887 = 0.887f;
		float Time937 = 0.937f;
		float Time1007 = 1.007f;
		float Time1077 = 1.077f;
		float Time1500 = 1.500f;
		
		//FULL Kicks
		//////////////////
		
		//Right Kick Pedal
		ksRotX2 = new Keyframe[5];
		// Step one: a single press.
		ksRotY2 = new Keyframe[5];
		ksRotZ2 = new Keyframe[5];
		ksRotW2 = new Keyframe[5];
		
		// The pedal rests at RPU and is still there at 0.211. It reaches RPD at 0.281, the
		// step-one kick offset, and is back at RPU by 0.351, holding there to 1.5.
		ksRotX2 [0] = new Keyframe (Time0, RPU.x);
		ksRotY2 [0] = new Keyframe (Time0, RPU.y);
		ksRotZ2 [0] = new Keyframe (Time0, RPU.z);
		ksRotW2 [0] = new Keyframe (Time0, RPU.w);
		
		ksRotX2 [1] = new Keyframe (Time211, RPU.x);
		ksRotY2 [1] = new Keyframe (Time211, RPU.y);
		ksRotZ2 [1] = new Keyframe (Time211, RPU.z);
		ksRotW2 [1] = new Keyframe (Time211, RPU.w);
		
		ksRotX2 [2] = new Keyframe (Time281, RPD.x);
		ksRotY2 [2] = new Keyframe (Time281, RPD.y);
		ksRotZ2 [2] = new Keyframe (Time281, RPD.z);
		ksRotW2 [2] = new Keyframe (Time281, RPD.w);
		
		ksRotX2 [3] = new Keyframe (Time351, RPU.x);
		ksRotY2 [3] = new Keyframe (Time351, RPU.y);
		ksRotZ2 [3] = new Keyframe (Time351, RPU.z);
		ksRotW2 [3] = new Keyframe (Time351, RPU.w);
		
		ksRotX2 [4] = new Keyframe (Time1500, RPU.x);
		ksRotY2 [4] = new Keyframe (Time1500, RPU.y);
		ksRotZ2 [4] = new Keyframe (Time1500, RPU.z);
		ksRotW2 [4] = new Keyframe (Time1500, RPU.w);
		
		// With zero-tangent keys the pedal eases down and up. These curve variables are reused for
		// steps two and three, each time holding a new curve.
		AnimationCurve alphaRightKPRX = new AnimationCurve (ksRotX2);
		AnimationCurve alphaRightKPRY = new AnimationCurve (ksRotY2);
		AnimationCurve alphaRightKPRZ = new AnimationCurve (ksRotZ2);
		AnimationCurve alphaRightKPRW = new AnimationCurve (ksRotW2);
		
		clipKPRStep1 = new AnimationClip ();
		clipKPRStep1.legacy = true;
		clipKPRStep1.SetCurve ("", typeof(Transform), "localRotation.x", alphaRightKPRX);
		clipKPRStep1.SetCurve ("", typeof(Transform), "localRotation.y", alphaRightKPRY);
		clipKPRStep1.SetCurve ("", typeof(Transform), "localRotation.z", alphaRightKPRZ);
		clipKPRStep1.SetCurve ("", typeof(Transform), "localRotation.w", alphaRightKPRW);
		
		// kpRAnim gets all three step clips from this section; each one rotates only.
		kpRAnim.AddClip (clipKPRStep1, "step1");
		kpRAnim.GetComponent<Animation> () ["step1"].wrapMode = WrapMode.Loop;
		
		//3/4s
		//////////////////
		
		ksRotX2 = new Keyframe[8];
		// Step two adds a second press, with keys RPU at 0.418, RPD at 0.468 and RPU at 0.518, for
		// the kick at 0.468.
		ksRotY2 = new Keyframe[8];
		ksRotZ2 = new Keyframe[8];
		ksRotW2 = new Keyframe[8];
		
		ksRotX2 [0] = new Keyframe (Time0, RPU.x);
		ksRotY2 [0] = new Keyframe (Time0, RPU.y);
		ksRotZ2 [0] = new Keyframe (Time0, RPU.z);
		ksRotW2 [0] = new Keyframe (Time0, RPU.w);
		
		ksRotX2 [1] = new Keyframe (Time211, RPU.x);
		ksRotY2 [1] = new Keyframe (Time211, RPU.y);
		ksRotZ2 [1] = new Keyframe (Time211, RPU.z);
		ksRotW2 [1] = new Keyframe (Time211, RPU.w);
		
		ksRotX2 [2] = new Keyframe (Time281, RPD.x);
		ksRotY2 [2] = new Keyframe (Time281, RPD.y);
		ksRotZ2 [2] = new Keyframe (Time281, RPD.z);
		ksRotW2 [2] = new Keyframe (Time281, RPD.w);
		
		ksRotX2 [3] = new Keyframe (Time351, RPU.x);
		ksRotY2 [3] = new Keyframe (Time351, RPU.y);
		ksRotZ2 [3] = new Keyframe (Time351, RPU.z);
		ksRotW2 [3] = new Keyframe (Time351, RPU.w);
		
		ksRotX2 [4] = new Keyframe (Time418, RPU.x);
		ksRotY2 [4] = new Keyframe (Time418, RPU.y);
		ksRotZ2 [4] = new Keyframe (Time418, RPU.z);
		ksRotW2 [4] = new Keyframe (Time418, RPU.w);
		
		ksRotX2 [5] = new Keyframe (Time468, RPD.x);
		ksRotY2 [5] = new Keyframe (Time468, RPD.y);
		ksRotZ2 [5] = new Keyframe (Time468, RPD.z);
		ksRotW2 [5] = new Keyframe (Time468, RPD.w);
		
		ksRotX2 [6] = new Keyframe (Time518, RPU.x);
		ksRotY2 [6] = new Keyframe (Time518, RPU.y);
		ksRotZ2 [6] = new Keyframe (Time518, RPU.z);
		ksRotW2 [6] = new Keyframe (Time518, RPU.w);
		
		ksRotX2 [7] = new Keyframe (Time1500, RPU.x);
		ksRotY2 [7] = new Keyframe (Time1500, RPU.y);
		ksRotZ2 [7] = new Keyframe (Time1500, RPU.z);
		ksRotW2 [7] = new Keyframe (Time1500, RPU.w);
		
		alphaRightKPRX = new AnimationCurve (ksRotX2);
		alphaRightKPRY = new AnimationCurve (ksRotY2);
		alphaRightKPRZ = new AnimationCurve (ksRotZ2);
		alphaRightKPRW = new AnimationCurve (ksRotW2);
		
		clipKPRStep2 = new AnimationClip ();
		clipKPRStep2.legacy = true;
		clipKPRStep2.SetCurve ("", typeof(Transform), "localRotation.x", alphaRightKPRX);
		clipKPRStep2.SetCurve ("", typeof(Transform), "localRotation.y", alphaRightKPRY);
		clipKPRStep2.SetCurve ("", typeof(Transform), "localRotation.z", alphaRightKPRZ);
		clipKPRStep2.SetCurve ("", typeof(Transform), "localRotation.w", alphaRightKPRW);
		
		kpRAnim.AddClip (clipKPRStep2, "step2");
		kpRAnim.GetComponent<Animation> () ["step2"].wrapMode = WrapMode.Loop;
		
		//FULL 3/4
		//////////////////
		
		ksRotX2 = new Keyframe[15];
		// Step three has 15 keys and four presses, at 0.281, 0.468, 0.750 and 0.937. The kicks at
		// 0.843 and 1.031 are animated by the left pedal clips further down.
		ksRotY2 = new Keyframe[15];
		ksRotZ2 = new Keyframe[15];
		ksRotW2 = new Keyframe[15];
		
		ksRotX2 [0] = new Keyframe (Time0, RPU.x);
		ksRotY2 [0] = new Keyframe (Time0, RPU.y);
		ksRotZ2 [0] = new Keyframe (Time0, RPU.z);
		ksRotW2 [0] = new Keyframe (Time0, RPU.w);
		
		ksRotX2 [1] = new Keyframe (Time211, RPU.x);
		ksRotY2 [1] = new Keyframe (Time211, RPU.y);
		ksRotZ2 [1] = new Keyframe (Time211, RPU.z);
		ksRotW2 [1] = new Keyframe (Time211, RPU.w);
		
		ksRotX2 [2] = new Keyframe (Time281, RPD.x);
		ksRotY2 [2] = new Keyframe (Time281, RPD.y);
		ksRotZ2 [2] = new Keyframe (Time281, RPD.z);
		ksRotW2 [2] = new Keyframe (Time281, RPD.w);
		
		ksRotX2 [3] = new Keyframe (Time351, RPU.x);
		ksRotY2 [3] = new Keyframe (Time351, RPU.y);
		ksRotZ2 [3] = new Keyframe (Time351, RPU.z);
		ksRotW2 [3] = new Keyframe (Time351, RPU.w);
		
		ksRotX2 [4] = new Keyframe (Time418, RPU.x);
		ksRotY2 [4] = new Keyframe (Time418, RPU.y);
		ksRotZ2 [4] = new Keyframe (Time418, RPU.z);
		ksRotW2 [4] = new Keyframe (Time418, RPU.w);
		
		ksRotX2 [5] = new Keyframe (Time468, RPD.x);
		ksRotY2 [5] = new Keyframe (Time468, RPD.y);
		ksRotZ2 [5] = new Keyframe (Time468, RPD.z);
		ksRotW2 [5] = new Keyframe (Time468, RPD.w);
		
		ksRotX2 [6] = new Keyframe (Time518, RPU.x);
		ksRotY2 [6] = new Keyframe (Time518, RPU.y);
		ksRotZ2 [6] = new Keyframe (Time518, RPU.z);
		ksRotW2 [6] = new Keyframe (Time518, RPU.w);
		
		// Third press: down from 0.700 to RPD at 0.750, up again by 0.820.
		ksRotX2 [7] = new Keyframe (Time700, RPU.x);
		ksRotY2 [7] = new Keyframe (Time700, RPU.y);
		ksRotZ2 [7] = new Keyframe (Time700, RPU.z);
		ksRotW2 [7] = new Keyframe (Time700, RPU.w);
		
		ksRotX2 [8] = new Keyframe (Time750, RPD.x);
		ksRotY2 [8] = new Keyframe (Time750, RPD.y);
		ksRotZ2 [8] = new Keyframe (Time750, RPD.z);
		ksRotW2 [8] = new Keyframe (Time750, RPD.w);
		
		ksRotX2 [9] = new Keyframe (Time820, RPU.x);
		ksRotY2 [9] = new Keyframe (Time820, RPU.y);
		ksRotZ2 [9] = new Keyframe (Time820, RPU.z);
		ksRotW2 [9] = new Keyframe (Time820, RPU.w);
		
		// Fourth press: down from 0.887 to RPD at 0.937, back at RPU by 1.007.
		ksRotX2 [10] = new Keyframe (Time887, RPU.x);
		ksRotY2 [10] = new Keyframe (Time887, RPU.y);
		ksRotZ2 [10] = new Keyframe (Time887, RPU.z);
		ksRotW2 [10] = new Keyframe (Time887, RPU.w);
		
		ksRotX2 [11] = new Keyframe (Time937, RPD.x);
		ksRotY2 [11] = new Keyframe (Time937, RPD.y);
		ksRotZ2 [11] = new Keyframe (Time937, RPD.z);
		ksRotW2 [11] = new Keyframe (Time937, RPD.w);
		
		ksRotX2 [12] = new Keyframe (Time1007, RPU.x);
		ksRotY2 [12] = new Keyframe (Time1007, RPU.y);
		ksRotZ2 [12] = new Keyframe (Time1007, RPU.z);
		ksRotW2 [12] = new Keyframe (Time1007, RPU.w);
		
		// The RPU key at 1.077 sits between two other RPU keys, so the pedal stays at rest from
		// 1.007 to the end.
		ksRotX2 [13] = new Keyframe (Time1077, RPU.x);
		ksRotY2 [13] = new Keyframe (Time1077, RPU.y);
		ksRotZ2 [13] = new Keyframe (Time1077, RPU.z);
		ksRotW2 [13] = new Keyframe (Time1077, RPU.w);
		
		ksRotX2 [14] = new Keyframe (Time1500, RPU.x);
		ksRotY2 [14] = new Keyframe (Time1500, RPU.y);
		ksRotZ2 [14] = new Keyframe (Time1500, RPU.z);
		ksRotW2 [14] = new Keyframe (Time1500, RPU.w);
		
		alphaRightKPRX = new AnimationCurve (ksRotX2);
		alphaRightKPRY = new AnimationCurve (ksRotY2);
		alphaRightKPRZ = new AnimationCurve (ksRotZ2);
		alphaRightKPRW = new AnimationCurve (ksRotW2);
		
		clipKPRStep3 = new AnimationClip ();
		clipKPRStep3.legacy = true;
		clipKPRStep3.SetCurve ("", typeof(Transform), "localRotation.x", alphaRightKPRX);
		clipKPRStep3.SetCurve ("", typeof(Transform), "localRotation.y", alphaRightKPRY);
		clipKPRStep3.SetCurve ("", typeof(Transform), "localRotation.z", alphaRightKPRZ);
		clipKPRStep3.SetCurve ("", typeof(Transform), "localRotation.w", alphaRightKPRW);
		
		kpRAnim.AddClip (clipKPRStep3, "step3");
		kpRAnim.GetComponent<Animation> () ["step3"].wrapMode = WrapMode.Loop;
		
		//RIGHT KICK BEATER
		////////////////////////////////////////////////////////////////////////////////////
		
		//FULL
		/////////////////
		ksRotX3 = new Keyframe[5];
		// The right beater copies the right pedal's key times exactly, with RBU and RBD in place
		// of RPU and RPD, so pedal and beater move together. A timing change on one must be copied
		// to the other.
		ksRotY3 = new Keyframe[5];
		ksRotZ3 = new Keyframe[5];
		ksRotW3 = new Keyframe[5];
		
		ksRotX3 [0] = new Keyframe (Time0, RBU.x);
		ksRotY3 [0] = new Keyframe (Time0, RBU.y);
		ksRotZ3 [0] = new Keyframe (Time0, RBU.z);
		ksRotW3 [0] = new Keyframe (Time0, RBU.w);
		
		ksRotX3 [1] = new Keyframe (Time211, RBU.x);
		ksRotY3 [1] = new Keyframe (Time211, RBU.y);
		ksRotZ3 [1] = new Keyframe (Time211, RBU.z);
		ksRotW3 [1] = new Keyframe (Time211, RBU.w);
		
		// Down at 0.281, the step-one kick offset.
		ksRotX3 [2] = new Keyframe (Time281, RBD.x);
		ksRotY3 [2] = new Keyframe (Time281, RBD.y);
		ksRotZ3 [2] = new Keyframe (Time281, RBD.z);
		ksRotW3 [2] = new Keyframe (Time281, RBD.w);
		
		ksRotX3 [3] = new Keyframe (Time351, RBU.x);
		ksRotY3 [3] = new Keyframe (Time351, RBU.y);
		ksRotZ3 [3] = new Keyframe (Time351, RBU.z);
		ksRotW3 [3] = new Keyframe (Time351, RBU.w);
		
		ksRotX3 [4] = new Keyframe (Time1500, RBU.x);
		ksRotY3 [4] = new Keyframe (Time1500, RBU.y);
		ksRotZ3 [4] = new Keyframe (Time1500, RBU.z);
		ksRotW3 [4] = new Keyframe (Time1500, RBU.w);
		
		AnimationCurve alphaRightKPBX = new AnimationCurve (ksRotX3);
		AnimationCurve alphaRightKPBY = new AnimationCurve (ksRotY3);
		AnimationCurve alphaRightKPBZ = new AnimationCurve (ksRotZ3);
		AnimationCurve alphaRightKPBW = new AnimationCurve (ksRotW3);
		
		// Rotation-only beater clip for step one.
		clipKBRStep1 = new AnimationClip ();
		clipKBRStep1.legacy = true;
		clipKBRStep1.SetCurve ("", typeof(Transform), "localRotation.x", alphaRightKPBX);
		clipKBRStep1.SetCurve ("", typeof(Transform), "localRotation.y", alphaRightKPBY);
		clipKBRStep1.SetCurve ("", typeof(Transform), "localRotation.z", alphaRightKPBZ);
		clipKBRStep1.SetCurve ("", typeof(Transform), "localRotation.w", alphaRightKPBW);
		
		kbRAnim.AddClip (clipKBRStep1, "step1");
		kbRAnim.GetComponent<Animation> () ["step1"].wrapMode = WrapMode.Loop;
		
		//3/4s
		/////////////////
		
		ksRotX3 = new Keyframe[8];
		// Step two: a second press at 0.468, with keys at 0.418, 0.468 and 0.518 as on the pedal.
		ksRotY3 = new Keyframe[8];
		ksRotZ3 = new Keyframe[8];
		ksRotW3 = new Keyframe[8];
		
		ksRotX3 [0] = new Keyframe (Time0, RBU.x);
		ksRotY3 [0] = new Keyframe (Time0, RBU.y);
		ksRotZ3 [0] = new Keyframe (Time0, RBU.z);
		ksRotW3 [0] = new Keyframe (Time0, RBU.w);
		
		ksRotX3 [1] = new Keyframe (Time211, RBU.x);
		ksRotY3 [1] = new Keyframe (Time211, RBU.y);
		ksRotZ3 [1] = new Keyframe (Time211, RBU.z);
		ksRotW3 [1] = new Keyframe (Time211, RBU.w);
		
		ksRotX3 [2] = new Keyframe (Time281, RBD.x);
		ksRotY3 [2] = new Keyframe (Time281, RBD.y);
		ksRotZ3 [2] = new Keyframe (Time281, RBD.z);
		ksRotW3 [2] = new Keyframe (Time281, RBD.w);
		
		ksRotX3 [3] = new Keyframe (Time351, RBU.x);
		ksRotY3 [3] = new Keyframe (Time351, RBU.y);
		ksRotZ3 [3] = new Keyframe (Time351, RBU.z);
		ksRotW3 [3] = new Keyframe (Time351, RBU.w);
		
		ksRotX3 [4] = new Keyframe (Time418, RBU.x);
		ksRotY3 [4] = new Keyframe (Time418, RBU.y);
		ksRotZ3 [4] = new Keyframe (Time418, RBU.z);
		ksRotW3 [4] = new Keyframe (Time418, RBU.w);
		
		ksRotX3 [5] = new Keyframe (Time468, RBD.x);
		ksRotY3 [5] = new Keyframe (Time468, RBD.y);
		ksRotZ3 [5] = new Keyframe (Time468, RBD.z);
		ksRotW3 [5] = new Keyframe (Time468, RBD.w);
		
		ksRotX3 [6] = new Keyframe (Time518, RBU.x);
		ksRotY3 [6] = new Keyframe (Time518, RBU.y);
		ksRotZ3 [6] = new Keyframe (Time518, RBU.z);
		ksRotW3 [6] = new Keyframe (Time518, RBU.w);
		
		ksRotX3 [7] = new Keyframe (Time1500, RBU.x);
		ksRotY3 [7] = new Keyframe (Time1500, RBU.y);
		ksRotZ3 [7] = new Keyframe (Time1500, RBU.z);
		ksRotW3 [7] = new Keyframe (Time1500, RBU.w);
		
		alphaRightKPBX = new AnimationCurve (ksRotX3);
		alphaRightKPBY = new AnimationCurve (ksRotY3);
		alphaRightKPBZ = new AnimationCurve (ksRotZ3);
		alphaRightKPBW = new AnimationCurve (ksRotW3);
		
		clipKBRStep2 = new AnimationClip ();
		clipKBRStep2.legacy = true;
		clipKBRStep2.SetCurve ("", typeof(Transform), "localRotation.x", alphaRightKPBX);
		clipKBRStep2.SetCurve ("", typeof(Transform), "localRotation.y", alphaRightKPBY);
		clipKBRStep2.SetCurve ("", typeof(Transform), "localRotation.z", alphaRightKPBZ);
		clipKBRStep2.SetCurve ("", typeof(Transform), "localRotation.w", alphaRightKPBW);
		
		kbRAnim.AddClip (clipKBRStep2, "step2");
		kbRAnim.GetComponent<Animation> () ["step2"].wrapMode = WrapMode.Loop;
		
		//FULL 3/4
		//////////////////
		
		ksRotX3 = new Keyframe[15];
		// Step three: presses at 0.281, 0.468, 0.750 and 0.937, using the same 15 key times as
		// clipKPRStep3.
		ksRotY3 = new Keyframe[15];
		ksRotZ3 = new Keyframe[15];
		ksRotW3 = new Keyframe[15];
		
		ksRotX3 [0] = new Keyframe (Time0, RBU.x);
		ksRotY3 [0] = new Keyframe (Time0, RBU.y);
		ksRotZ3 [0] = new Keyframe (Time0, RBU.z);
		ksRotW3 [0] = new Keyframe (Time0, RBU.w);
		
		ksRotX3 [1] = new Keyframe (Time211, RBU.x);
		ksRotY3 [1] = new Keyframe (Time211, RBU.y);
		ksRotZ3 [1] = new Keyframe (Time211, RBU.z);
		ksRotW3 [1] = new Keyframe (Time211, RBU.w);
		
		ksRotX3 [2] = new Keyframe (Time281, RBD.x);
		ksRotY3 [2] = new Keyframe (Time281, RBD.y);
		ksRotZ3 [2] = new Keyframe (Time281, RBD.z);
		ksRotW3 [2] = new Keyframe (Time281, RBD.w);
		
		ksRotX3 [3] = new Keyframe (Time351, RBU.x);
		ksRotY3 [3] = new Keyframe (Time351, RBU.y);
		ksRotZ3 [3] = new Keyframe (Time351, RBU.z);
		ksRotW3 [3] = new Keyframe (Time351, RBU.w);
		
		ksRotX3 [4] = new Keyframe (Time418, RBU.x);
		ksRotY3 [4] = new Keyframe (Time418, RBU.y);
		ksRotZ3 [4] = new Keyframe (Time418, RBU.z);
		ksRotW3 [4] = new Keyframe (Time418, RBU.w);
		
		ksRotX3 [5] = new Keyframe (Time468, RBD.x);
		ksRotY3 [5] = new Keyframe (Time468, RBD.y);
		ksRotZ3 [5] = new Keyframe (Time468, RBD.z);
		ksRotW3 [5] = new Keyframe (Time468, RBD.w);
		
		ksRotX3 [6] = new Keyframe (Time518, RBU.x);
		ksRotY3 [6] = new Keyframe (Time518, RBU.y);
		ksRotZ3 [6] = new Keyframe (Time518, RBU.z);
		ksRotW3 [6] = new Keyframe (Time518, RBU.w);
		
		ksRotX3 [7] = new Keyframe (Time700, RBU.x);
		ksRotY3 [7] = new Keyframe (Time700, RBU.y);
		ksRotZ3 [7] = new Keyframe (Time700, RBU.z);
		ksRotW3 [7] = new Keyframe (Time700, RBU.w);
		
		ksRotX3 [8] = new Keyframe (Time750, RBD.x);
		ksRotY3 [8] = new Keyframe (Time750, RBD.y);
		ksRotZ3 [8] = new Keyframe (Time750, RBD.z);
		ksRotW3 [8] = new Keyframe (Time750, RBD.w);
		
		ksRotX3 [9] = new Keyframe (Time820, RBU.x);
		ksRotY3 [9] = new Keyframe (Time820, RBU.y);
		ksRotZ3 [9] = new Keyframe (Time820, RBU.z);
		ksRotW3 [9] = new Keyframe (Time820, RBU.w);
		
		ksRotX3 [10] = new Keyframe (Time887, RBU.x);
		ksRotY3 [10] = new Keyframe (Time887, RBU.y);
		ksRotZ3 [10] = new Keyframe (Time887, RBU.z);
		ksRotW3 [10] = new Keyframe (Time887, RBU.w);
		
		ksRotX3 [11] = new Keyframe (Time937, RBD.x);
		ksRotY3 [11] = new Keyframe (Time937, RBD.y);
		ksRotZ3 [11] = new Keyframe (Time937, RBD.z);
		ksRotW3 [11] = new Keyframe (Time937, RBD.w);
		
		ksRotX3 [12] = new Keyframe (Time1007, RBU.x);
		ksRotY3 [12] = new Keyframe (Time1007, RBU.y);
		ksRotZ3 [12] = new Keyframe (Time1007, RBU.z);
		ksRotW3 [12] = new Keyframe (Time1007, RBU.w);
		
		ksRotX3 [13] = new Keyframe (Time1077, RBU.x);
		ksRotY3 [13] = new Keyframe (Time1077, RBU.y);
		ksRotZ3 [13] = new Keyframe (Time1077, RBU.z);
		ksRotW3 [13] = new Keyframe (Time1077, RBU.w);
		
		ksRotX3 [14] = new Keyframe (Time1500, RBU.x);
		ksRotY3 [14] = new Keyframe (Time1500, RBU.y);
		ksRotZ3 [14] = new Keyframe (Time1500, RBU.z);
		ksRotW3 [14] = new Keyframe (Time1500, RBU.w);
		
		alphaRightKPBX = new AnimationCurve (ksRotX3);
		alphaRightKPBY = new AnimationCurve (ksRotY3);
		alphaRightKPBZ = new AnimationCurve (ksRotZ3);
		alphaRightKPBW = new AnimationCurve (ksRotW3);
		
		clipKBRStep3 = new AnimationClip ();
		clipKBRStep3.legacy = true;
		clipKBRStep3.SetCurve ("", typeof(Transform), "localRotation.x", alphaRightKPBX);
		clipKBRStep3.SetCurve ("", typeof(Transform), "localRotation.y", alphaRightKPBY);
		clipKBRStep3.SetCurve ("", typeof(Transform), "localRotation.z", alphaRightKPBZ);
		clipKBRStep3.SetCurve ("", typeof(Transform), "localRotation.w", alphaRightKPBW);
		
		// kbRAnim ends up with step1, step2 and step3, the same state names used on every other
		// Animation here.
		kbRAnim.AddClip (clipKBRStep3, "step3");
		kbRAnim.GetComponent<Animation> () ["step3"].wrapMode = WrapMode.Loop;
		
		
		//LEFT KICK PEDAL
		///////////////////////////
		
		//FULL
		/////////////////
		float Time793 = 0.793f;
		// Left pedal times. The presses peak at 0.843 and 1.031, the two Track hits that Full's
		// step three composites with 0.6 as second argument. Each press goes down over 0.05 and
		// back up over 0.07.
		float Time843 = 0.843f;
		float Time913 = 0.913f;
		float Time981 = 0.981f;
		float Time1031 = 1.031f;
		float Time1101 = 1.101f;
		// Time1500_2 holds the same 1.5 as Time1500, so the left clips end where every other clip
		// ends.
		float Time1500_2 = 1.500f;
		
		// Eight keys: rest at LPU, press to LPD at 0.843, rest, press again at 1.031, then rest
		// until 1.5.
		ksRotX4 = new Keyframe[8];
		ksRotY4 = new Keyframe[8];
		ksRotZ4 = new Keyframe[8];
		ksRotW4 = new Keyframe[8];
		
		ksRotX4 [0] = new Keyframe (Time0, LPU.x);
		ksRotY4 [0] = new Keyframe (Time0, LPU.y);
		ksRotZ4 [0] = new Keyframe (Time0, LPU.z);
		ksRotW4 [0] = new Keyframe (Time0, LPU.w);
		
		ksRotX4 [1] = new Keyframe (Time793, LPU.x);
		ksRotY4 [1] = new Keyframe (Time793, LPU.y);
		ksRotZ4 [1] = new Keyframe (Time793, LPU.z);
		ksRotW4 [1] = new Keyframe (Time793, LPU.w);
		
		ksRotX4 [2] = new Keyframe (Time843, LPD.x);
		ksRotY4 [2] = new Keyframe (Time843, LPD.y);
		ksRotZ4 [2] = new Keyframe (Time843, LPD.z);
		ksRotW4 [2] = new Keyframe (Time843, LPD.w);
		
		ksRotX4 [3] = new Keyframe (Time913, LPU.x);
		ksRotY4 [3] = new Keyframe (Time913, LPU.y);
		ksRotZ4 [3] = new Keyframe (Time913, LPU.z);
		ksRotW4 [3] = new Keyframe (Time913, LPU.w);
		
		ksRotX4 [4] = new Keyframe (Time981, LPU.x);
		ksRotY4 [4] = new Keyframe (Time981, LPU.y);
		ksRotZ4 [4] = new Keyframe (Time981, LPU.z);
		ksRotW4 [4] = new Keyframe (Time981, LPU.w);
		
		ksRotX4 [5] = new Keyframe (Time1031, LPD.x);
		ksRotY4 [5] = new Keyframe (Time1031, LPD.y);
		ksRotZ4 [5] = new Keyframe (Time1031, LPD.z);
		ksRotW4 [5] = new Keyframe (Time1031, LPD.w);
		
		ksRotX4 [6] = new Keyframe (Time1101, LPU.x);
		ksRotY4 [6] = new Keyframe (Time1101, LPU.y);
		ksRotZ4 [6] = new Keyframe (Time1101, LPU.z);
		ksRotW4 [6] = new Keyframe (Time1101, LPU.w);
		
		ksRotX4 [7] = new Keyframe (Time1500_2, LPU.x);
		ksRotY4 [7] = new Keyframe (Time1500_2, LPU.y);
		ksRotZ4 [7] = new Keyframe (Time1500_2, LPU.z);
		ksRotW4 [7] = new Keyframe (Time1500_2, LPU.w);
		
		AnimationCurve alphaLeftKPX = new AnimationCurve (ksRotX4);
		AnimationCurve alphaLeftKPY = new AnimationCurve (ksRotY4);
		AnimationCurve alphaLeftKPZ = new AnimationCurve (ksRotZ4);
		AnimationCurve alphaLeftKPW = new AnimationCurve (ksRotW4);
		
		// Three clips are created, but only clipKPLStep3 gets these curves. clipKPLStep1 and
		// clipKPLStep2 stay empty because Full's first two steps have no kick at 0.843 or 1.031,
		// so the left pedal is not animated in those steps.
		clipKPLStep1 = new AnimationClip ();
		clipKPLStep1.legacy = true;
		clipKPLStep2 = new AnimationClip ();
		clipKPLStep2.legacy = true;
		clipKPLStep3 = new AnimationClip ();
		clipKPLStep3.legacy = true;

		clipKPLStep3.SetCurve ("", typeof(Transform), "localRotation.x", alphaLeftKPX);
		clipKPLStep3.SetCurve ("", typeof(Transform), "localRotation.y", alphaLeftKPY);
		clipKPLStep3.SetCurve ("", typeof(Transform), "localRotation.z", alphaLeftKPZ);
		clipKPLStep3.SetCurve ("", typeof(Transform), "localRotation.w", alphaLeftKPW);

		// All three names are registered, including the empty clips, so a lookup by step1, step2
		// or step3 finds a state on the left pedal too.
		kpLAnim.AddClip (clipKPLStep1, "step1");
		kpLAnim.GetComponent<Animation> () ["step1"].wrapMode = WrapMode.Loop;
		kpLAnim.AddClip (clipKPLStep2, "step2");
		kpLAnim.GetComponent<Animation> () ["step2"].wrapMode = WrapMode.Loop;
		kpLAnim.AddClip (clipKPLStep3, "step3");
		kpLAnim.GetComponent<Animation> () ["step3"].wrapMode = WrapMode.Loop;
		
		//LEFT KICK BEATER
		////////////////////////////////////////////////////////////////////////
		
		//FULL
		//////////////////////
		
		ksRotX5 = new Keyframe[8];
		// The left beater copies the left pedal's key times, with LBU and LBD in place of LPU and
		// LPD.
		ksRotY5 = new Keyframe[8];
		ksRotZ5 = new Keyframe[8];
		ksRotW5 = new Keyframe[8];
		
		ksRotX5 [0] = new Keyframe (Time0, LBU.x);
		ksRotY5 [0] = new Keyframe (Time0, LBU.y);
		ksRotZ5 [0] = new Keyframe (Time0, LBU.z);
		ksRotW5 [0] = new Keyframe (Time0, LBU.w);
		
		ksRotX5 [1] = new Keyframe (Time793, LBU.x);
		ksRotY5 [1] = new Keyframe (Time793, LBU.y);
		ksRotZ5 [1] = new Keyframe (Time793, LBU.z);
		ksRotW5 [1] = new Keyframe (Time793, LBU.w);
		
		ksRotX5 [2] = new Keyframe (Time843, LBD.x);
		ksRotY5 [2] = new Keyframe (Time843, LBD.y);
		ksRotZ5 [2] = new Keyframe (Time843, LBD.z);
		ksRotW5 [2] = new Keyframe (Time843, LBD.w);
		
		ksRotX5 [3] = new Keyframe (Time913, LBU.x);
		ksRotY5 [3] = new Keyframe (Time913, LBU.y);
		ksRotZ5 [3] = new Keyframe (Time913, LBU.z);
		ksRotW5 [3] = new Keyframe (Time913, LBU.w);
		
		ksRotX5 [4] = new Keyframe (Time981, LBU.x);
		ksRotY5 [4] = new Keyframe (Time981, LBU.y);
		ksRotZ5 [4] = new Keyframe (Time981, LBU.z);
		ksRotW5 [4] = new Keyframe (Time981, LBU.w);
		
		ksRotX5 [5] = new Keyframe (Time1031, LBD.x);
		ksRotY5 [5] = new Keyframe (Time1031, LBD.y);
		ksRotZ5 [5] = new Keyframe (Time1031, LBD.z);
		ksRotW5 [5] = new Keyframe (Time1031, LBD.w);
		
		ksRotX5 [6] = new Keyframe (Time1101, LBU.x);
		ksRotY5 [6] = new Keyframe (Time1101, LBU.y);
		ksRotZ5 [6] = new Keyframe (Time1101, LBU.z);
		ksRotW5 [6] = new Keyframe (Time1101, LBU.w);
		
		ksRotX5 [7] = new Keyframe (Time1500_2, LBU.x);
		ksRotY5 [7] = new Keyframe (Time1500_2, LBU.y);
		ksRotZ5 [7] = new Keyframe (Time1500_2, LBU.z);
		ksRotW5 [7] = new Keyframe (Time1500_2, LBU.w);
		
		AnimationCurve alphaLeftKBX = new AnimationCurve (ksRotX5);
		AnimationCurve alphaLeftKBY = new AnimationCurve (ksRotY5);
		AnimationCurve alphaLeftKBZ = new AnimationCurve (ksRotZ5);
		AnimationCurve alphaLeftKBW = new AnimationCurve (ksRotW5);
		
		// As for the pedal, only clipKBLStep3 carries curves; step1 and step2 are empty states.
		clipKBLStep1 = new AnimationClip ();
		clipKBLStep1.legacy = true;
		clipKBLStep2 = new AnimationClip ();
		clipKBLStep2.legacy = true;
		clipKBLStep3 = new AnimationClip ();
		clipKBLStep3.legacy = true;

		clipKBLStep3.SetCurve ("", typeof(Transform), "localRotation.x", alphaLeftKBX);
		clipKBLStep3.SetCurve ("", typeof(Transform), "localRotation.y", alphaLeftKBY);
		clipKBLStep3.SetCurve ("", typeof(Transform), "localRotation.z", alphaLeftKBZ);
		clipKBLStep3.SetCurve ("", typeof(Transform), "localRotation.w", alphaLeftKBW);
		
		// Registers the same three state names as every other Animation, looping.
		kbLAnim.AddClip (clipKBLStep1, "step1");
		kbLAnim.GetComponent<Animation> () ["step1"].wrapMode = WrapMode.Loop;
		kbLAnim.AddClip (clipKBLStep2, "step2");
		kbLAnim.GetComponent<Animation> () ["step2"].wrapMode = WrapMode.Loop;
		kbLAnim.AddClip (clipKBLStep3, "step3");
		kbLAnim.GetComponent<Animation> () ["step3"].wrapMode = WrapMode.Loop;
		
		
	}
	
	/// <summary>
	/// Composites the 1.5-second pattern into the three F step buffers. Each PCMAll assignment
	/// starts a group, and the calls after it run with PCMAll holding that step's buffer. Each step
	/// repeats the previous step's hits and adds more, at the same offsets the clips in Start key
	/// their hits on.
	/// </summary>
	void Full ()
	{
		//FULL!
		SSref.PCMAll = SSref.PCMBufferStepOneF;
		// Step one: Track at 0.281, TrackA at 0 and 0.375, TrackB at 0, 0.187 and 0.375. These
		// match the flashes in the kick, snare and hihat step1 clips.
		SSref.CompositeSampleOntoTrack (0.281f, 1.0f);
		SSref.CompositeSampleOntoTrackA (0f, 0.7f);
		SSref.CompositeSampleOntoTrackA (0.375f, 0.7f);
		SSref.CompositeSampleOntoTrackB (0f, 0.7f);
		SSref.CompositeSampleOntoTrackB (0.187f, 0.7f);
		SSref.CompositeSampleOntoTrackB (0.375f, 0.7f);

		// Step two adds Track at 0.468 and TrackF at 0.562. These two additions are why kick and
		// tom2 have their own step2 clips while snare and hihat reuse step one's.
		SSref.PCMAll = SSref.PCMBufferStepTwoF;
		SSref.CompositeSampleOntoTrack (0.281f, 1.0f);
		SSref.CompositeSampleOntoTrack (0.468f, 1.0f);
		SSref.CompositeSampleOntoTrackA (0f, 0.7f);
		SSref.CompositeSampleOntoTrackA (0.375f, 0.7f);
		SSref.CompositeSampleOntoTrackB (0f, 0.7f);
		SSref.CompositeSampleOntoTrackB (0.187f, 0.7f);
		SSref.CompositeSampleOntoTrackB (0.375f, 0.7f);
		SSref.CompositeSampleOntoTrackF (0.562f, 1.0f);
		
		// Step three keeps every step-two call and adds Track at 0.75, 0.843, 0.937 and 1.031,
		// TrackA at 0.75 and 1.125, and TrackB at 0.75, 0.937, 1.125 and 1.312.
		SSref.PCMAll = SSref.PCMBufferStepThreeF;
		SSref.CompositeSampleOntoTrack (0.281f, 1.0f);
		SSref.CompositeSampleOntoTrack (0.468f, 1.0f);
		SSref.CompositeSampleOntoTrack (0.75f, 1.0f);
		// The 0.843 and 1.031 Track hits take 0.6 as second argument instead of 1.0. The left
		// pedal and beater clips animate these two; the right pedal and beater clips animate the
		// other four.
		SSref.CompositeSampleOntoTrack (0.843f, 0.6f);
		SSref.CompositeSampleOntoTrack (0.937f, 1.0f);
		SSref.CompositeSampleOntoTrack (1.031f, 0.6f);
		SSref.CompositeSampleOntoTrackA (0f, 0.7f);
		SSref.CompositeSampleOntoTrackA (0.375f, 0.7f);
		SSref.CompositeSampleOntoTrackA (0.75f, 0.7f);
		SSref.CompositeSampleOntoTrackA (1.125f, 0.7f);
		SSref.CompositeSampleOntoTrackB (0f, 0.7f);
		SSref.CompositeSampleOntoTrackB (0.187f, 0.7f);
		SSref.CompositeSampleOntoTrackB (0.375f, 0.7f);
		SSref.CompositeSampleOntoTrackB (0.75f, 0.7f);
		SSref.CompositeSampleOntoTrackB (0.937f, 0.7f);
		SSref.CompositeSampleOntoTrackB (1.125f, 0.7f);
		SSref.CompositeSampleOntoTrackB (1.312f, 0.7f);
		SSref.CompositeSampleOntoTrackF (0.562f, 1.0f);
	}
	
	/// <summary>
	/// Same three-step pattern as Full, written to the T buffers through the Track2 calls. Every
	/// offset is Full's offset times 4/3, rounded, to fit the 2-second step length.
	/// </summary>
	void Third ()
	{
		SSref.PCMAll = SSref.PCMBufferStepOneT;
		// Example: Full's kick at 0.281 becomes 0.281 × 4/3 ≈ 0.375 here, and TrackA's 0.375
		// becomes 0.5.
		SSref.CompositeSampleOntoTrack2 (0.375f, 1.0f);
		SSref.CompositeSampleOntoTrack2A (0f, 1.0f);
		SSref.CompositeSampleOntoTrack2A (0.5f, 1.0f);
		SSref.CompositeSampleOntoTrack2B (0f, 0.7f);
		SSref.CompositeSampleOntoTrack2B (0.25f, 0.7f);
		SSref.CompositeSampleOntoTrack2B (0.5f, 0.7f);
		
		SSref.PCMAll = SSref.PCMBufferStepTwoT;
		SSref.CompositeSampleOntoTrack2 (0.375f, 1.0f);
		// 0.625 is 0.468 × 4/3, rounded up.
		SSref.CompositeSampleOntoTrack2 (0.625f, 1.0f);
		SSref.CompositeSampleOntoTrack2A (0f, 1.0f);
		SSref.CompositeSampleOntoTrack2A (0.5f, 1.0f);
		SSref.CompositeSampleOntoTrack2B (0f, 0.7f);
		SSref.CompositeSampleOntoTrack2B (0.25f, 0.7f);
		SSref.CompositeSampleOntoTrack2B (0.5f, 0.7f);
		// TrackF's 0.562 × 4/3 ≈ 0.75.
		SSref.CompositeSampleOntoTrack2F (0.75f, 1.0f);
		
		SSref.PCMAll = SSref.PCMBufferStepThreeT;
		SSref.CompositeSampleOntoTrack2 (0.375f, 1.0f);
		SSref.CompositeSampleOntoTrack2 (0.625f, 1.0f);
		SSref.CompositeSampleOntoTrack2 (1f, 1.0f);
		// 1.125 and 1.375 are 0.843 and 1.031 scaled by 4/3, again passed 0.6 as second argument.
		SSref.CompositeSampleOntoTrack2 (1.125f, 0.6f);
		SSref.CompositeSampleOntoTrack2 (1.25f, 1.0f);
		SSref.CompositeSampleOntoTrack2 (1.375f, 0.6f);
		SSref.CompositeSampleOntoTrack2A (0f, 1.0f);
		SSref.CompositeSampleOntoTrack2A (0.5f, 1.0f);
		SSref.CompositeSampleOntoTrack2A (1f, 1.0f);
		// TrackA at 1.5 is Full's 1.125 scaled by 4/3.
		SSref.CompositeSampleOntoTrack2A (1.5f, 1.0f);
		SSref.CompositeSampleOntoTrack2B (0f, 0.7f);
		SSref.CompositeSampleOntoTrack2B (0.25f, 0.7f);
		SSref.CompositeSampleOntoTrack2B (0.5f, 0.7f);
		SSref.CompositeSampleOntoTrack2B (1f, 0.7f);
		SSref.CompositeSampleOntoTrack2B (1.25f, 0.7f);
		SSref.CompositeSampleOntoTrack2B (1.5f, 0.7f);
		// 1.75 is Full's last TrackB offset 1.312 × 4/3 ≈ 1.749, rounded up; it is the latest hit
		// in this 2-second pattern.
		SSref.CompositeSampleOntoTrack2B (1.75f, 0.7f);

		// In this step the TrackF call comes after the TrackB calls rather than at its step-two
		// position, but it still follows the same PCMAll assignment.
		SSref.CompositeSampleOntoTrack2F (0.75f, 1.0f);
		
	}
	
	/// <summary>
	/// Half-tempo version: every Full offset is doubled to fit the 3-second H step length, and the
	/// calls go to the Track3 family. The method ends by scheduling Assign.
	/// </summary>
	void Half ()
	{
		SSref.PCMAll = SSref.PCMBufferStepOneH;
		// 0.562 is Full's 0.281 doubled, and TrackA at 0.75 is 0.375 doubled.
		SSref.CompositeSampleOntoTrack3 (0.562f, 1.0f);
		SSref.CompositeSampleOntoTrack3A (0f, 1.0f);
		SSref.CompositeSampleOntoTrack3A (0.75f, 1.0f);
		SSref.CompositeSampleOntoTrack3B (0f, 0.7f);
		SSref.CompositeSampleOntoTrack3B (0.375f, 0.7f);
		SSref.CompositeSampleOntoTrack3B (0.75f, 0.7f);

		SSref.PCMAll = SSref.PCMBufferStepTwoH;
		SSref.CompositeSampleOntoTrack3 (0.562f, 1.0f);
		// 0.937 is 0.468 doubled, rounded up.
		SSref.CompositeSampleOntoTrack3 (0.937f, 1.0f);
		SSref.CompositeSampleOntoTrack3A (0f, 1.0f);
		SSref.CompositeSampleOntoTrack3A (0.75f, 1.0f);
		SSref.CompositeSampleOntoTrack3B (0f, 0.7f);
		SSref.CompositeSampleOntoTrack3B (0.375f, 0.7f);
		SSref.CompositeSampleOntoTrack3B (0.75f, 0.7f);
		// TrackF's 0.562 doubled gives 1.125.
		SSref.CompositeSampleOntoTrack3F (1.125f, 1.0f);
		
		SSref.PCMAll = SSref.PCMBufferStepThreeH;
		SSref.CompositeSampleOntoTrack3 (0.562f, 1.0f);
		SSref.CompositeSampleOntoTrack3 (0.937f, 1.0f);
		// Step three: 1.5, 1.687, 1.875 and 2.062 are Full's 0.75, 0.843, 0.937 and 1.031 doubled;
		// the second and fourth again take 0.6.
		SSref.CompositeSampleOntoTrack3 (1.5f, 1.0f);
		SSref.CompositeSampleOntoTrack3 (1.687f, 0.6f);
		SSref.CompositeSampleOntoTrack3 (1.875f, 1.0f);
		SSref.CompositeSampleOntoTrack3 (2.062f, 0.6f);
		SSref.CompositeSampleOntoTrack3A (0f, 1.0f);
		SSref.CompositeSampleOntoTrack3A (0.75f, 1.0f);
		SSref.CompositeSampleOntoTrack3A (1.5f, 1.0f);
		SSref.CompositeSampleOntoTrack3A (2.25f, 1.0f);
		SSref.CompositeSampleOntoTrack3B (0f, 0.7f);
		SSref.CompositeSampleOntoTrack3B (0.375f, 0.7f);
		SSref.CompositeSampleOntoTrack3B (0.75f, 0.7f);
		SSref.CompositeSampleOntoTrack3B (1.5f, 0.7f);
		SSref.CompositeSampleOntoTrack3B (1.875f, 0.7f);
		SSref.CompositeSampleOntoTrack3B (2.25f, 0.7f);
		// 2.625 is 1.312 doubled, still inside the 3-second step length.
		SSref.CompositeSampleOntoTrack3B (2.625f, 0.7f);
		SSref.CompositeSampleOntoTrack3F (1.125f, 1.0f);
		
		// Invoke finds Assign by name after a 0.05-second delay, so it runs after Start has
		// returned and after Third has composited. Renaming Assign without changing this string
		// breaks the call with no compile error.
		Invoke ("Assign", 0.05f);
		
	}
	
	/// <summary>
	/// Reached only through the Invoke in Half.
	/// </summary>
	void Assign ()
	{
		// Passes the same argument, 1, that Awake passes to TrackDurAssign.
		SSref.Assign (1);
	}
}
