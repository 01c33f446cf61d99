/*
 * Builds one looping drum pattern from code: it composites kick, snare and hi-hat hits into audio
 * buffers at three track lengths, and it builds legacy animation clips that flash the drum icons
 * and move the sticks, pedals and beaters in time with those hits. Awake publishes durations, wait
 * times, enable flags and starting poses to shared static or referenced objects and caches each
 * Animation component. Start then composites the audio (Full, then Half, then Third) and registers
 * up to three clips per animated part under the names "step1", "step2" and "step3". Every clip is
 * timed on the 1.5 second track, with hit times shared between the audio and the curves.
 */
using UnityEngine;

/// <summary>
/// Relies on BaseFillsNew for SSref, the pose fields, the Animation fields, the Keyframe arrays,
/// the clip fields and Set().
/// </summary>
public class ShortJumpSteps : BaseFillsNew {

	
	/// <summary>
	/// Wait times handed to AnimationControl in Awake; each equals the matching track duration
	/// below (1.5, 2 and 3 seconds).
	/// </summary>
	private float fullWait = 1.5f;
	private float thirdWait = 2f;
	private float halfWait = 3f;
	
	/// <summary>
	/// Track lengths in seconds. The 2 second and 3 second tracks hold the same pattern stretched
	/// by 4/3 and by 2, which is how Third and Half derive their hit times from Full's.
	/// </summary>
	private float trackDuration = 1.5f;		//song time
	private float trackDuration2 = 2f;
	private float trackDuration3 = 3f;


	/// <summary>
	/// Awake runs before any Start in Unity, so the durations, flags and poses set here are in
	/// place before Start composites audio and builds clips.
	/// </summary>
	void Awake()	
	{
		// Gives all four slots of each length group the same duration, so every slot on the F, T
		// and H tracks lasts 1.5, 2 and 3 seconds respectively.
		SSref.stDur1F = trackDuration; SSref.stDur2F = trackDuration; SSref.stDur3F = trackDuration; SSref.stDur4F = trackDuration;
		SSref.stDur1T = trackDuration2; SSref.stDur2T = trackDuration2; SSref.stDur3T = trackDuration2; SSref.stDur4T = trackDuration2;
		SSref.stDur1H = trackDuration3; SSref.stDur2H = trackDuration3; SSref.stDur3H = trackDuration3; SSref.stDur4H = trackDuration3;
		// Called only after all twelve duration fields are written, so it reads the values set
		// just above.
		SSref.TrackDurAssign(1);
		
		// Turns on every instrument and limb animator for this pattern; the left and right kick
		// animators are both enabled because the left pedal is used in steps two and three.
		KickAnim.isKick = true;
		SnareAnim.isSnare = true;
		HihatAnim.isHihat = true;
		RightStickAnimationScript.isRstickUsed = true;
		LeftStickAnimationScript.isLstickUsed = true;
		KickThreeDAnimL.isKickL = true;
		KickThreeDAnimR.isKickR = true;
		
		// AnimationControl receives the step count and one wait per track length; the wait values
		// are the same as the track durations.
		AnimationControl.stepMax = 4;
		AnimationControl.fullWaitS = fullWait;
		AnimationControl.thirdWaitS = thirdWait;	// animation wait time between steps
		AnimationControl.halfWaitS = halfWait;
		
		
		// Set() runs before the pose fields are read, so whatever it assigns to spl, srl, hpr and
		// hrur is what the stick scripts receive as their starting pose.
		Set ();
		LeftStickAnimationScript.LSstartingPos = spl;
		LeftStickAnimationScript.LSstartingRot = srl;
		RightStickAnimationScript.RSstartingPos = hpr;
		RightStickAnimationScript.RSstartingRot = hrur;
		
		// The "up" rotations of both pedals and both beaters are published as their start
		// rotations, which matches the up pose every pedal clip below starts on or returns to.
		ManagerN.kpLStartRot = LPU;
		ManagerN.kbLStartRot = LBU;
		ManagerN.kpRStartRot = RPU;
		ManagerN.kbRStartRot = RBU;
		
		// Caches the Animation component of each animated object; Start adds its clips to these
		// references.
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
	/// Composites the audio first and then builds the clips; every clip runs 0 to 1.5 seconds and
	/// is set to WrapMode.Loop, so its last key at 1.5 lines up with its first key at 0.
	/// </summary>
	void Start () {
		// Half schedules Assign with Invoke, which fires 0.05 seconds later, so Third still
		// finishes compositing before Assign runs.
		Full();
		Half();
		Third();
		
		//KICK______________________________________________________________
		Animation anim = kAnim.GetComponent<Animation>();		
		
		
		// gray drives the kick icon's alpha and bgs its scale; both flash at the kick hits of step
		// one: 0, 0.25, 0.75, 1.0 and 1.25 seconds.
		AnimationCurve gray = new AnimationCurve ();	
		

	
		AnimationCurve bgs = new AnimationCurve();
		
		// Step two pattern: the same flashes plus an extra one at 0.875 (keys 0.855 to 0.915),
		// matching the extra kick that Full composites at 0.875 for step two.
		AnimationCurve gray1 = new AnimationCurve ();		
		AnimationCurve bgs1 = new AnimationCurve();
		
		// Step three pattern: step two's flashes plus one at 0.125 (keys 0.105 to 0.165), matching
		// the extra kick at 0.125 in step three.
		AnimationCurve gray2 = new AnimationCurve ();		
		AnimationCurve bgs2 = new AnimationCurve();
		

		//alpha
		gray.AddKey (0.0f, 1f); gray.AddKey(0.02f, 1f);	gray.AddKey (0.04f, 0f); gray.AddKey (0.23f, 0f);
		// Each flash holds at 1 for about 0.02 seconds and then drops to 0 within another 0.02;
		// for example, the hit at 0.25 is keyed 1 at 0.25 and 0.27 and 0 at 0.29.
		gray.AddKey (0.25f, 1f); gray.AddKey (0.27f, 1f); gray.AddKey (0.29f, 0f); gray.AddKey (0.73f, 0f);
		gray.AddKey (0.75f, 1f); gray.AddKey (0.79f, 1f); gray.AddKey (0.81f, 0f); gray.AddKey(0.98f, 0f);
		gray.AddKey (1.00f, 1f);  gray.AddKey(1.02f, 1f);	gray.AddKey (1.04f, 0f); gray.AddKey (1.23f, 0f);
		gray.AddKey (1.25f, 1f); gray.AddKey (1.27f, 1f); gray.AddKey (1.29f, 0f); gray.AddKey (1.50f, 0f);
		
		// Scale follows the same timing as alpha, peaking at 0.03 on each hit and resting at 0, so
		// the icon is at full alpha only while it is visible in size.
		bgs.AddKey (0.0f, 0.03f); bgs.AddKey(0.02f, 0.03f);	bgs.AddKey (0.04f, 0f); bgs.AddKey (0.23f, 0f);
		bgs.AddKey (0.25f, 0.03f); bgs.AddKey (0.27f, 0.03f); bgs.AddKey (0.29f, 0f); bgs.AddKey (0.73f, 0f);
		bgs.AddKey (0.75f, 0.03f); bgs.AddKey (0.79f, 0.03f); bgs.AddKey (0.81f, 0f); bgs.AddKey(0.98f, 0f);
		bgs.AddKey (1.00f, 0.03f);  bgs.AddKey(1.02f, 0.03f);	bgs.AddKey (1.04f, 0f); bgs.AddKey (1.23f, 0f);
		bgs.AddKey (1.25f, 0.03f); bgs.AddKey (1.27f, 0.03f); bgs.AddKey (1.29f, 0f); bgs.AddKey (1.50f, 0f);
		
		// Keys 0.81 to 0.98 now hold the extra 0.875 flash in place of step one's single rest key
		// at 0.98.
		gray1.AddKey (0.0f, 1f); gray1.AddKey(0.02f, 1f);	gray1.AddKey (0.04f, 0f); gray1.AddKey (0.23f, 0f);
		gray1.AddKey (0.25f, 1f); gray1.AddKey (0.27f, 1f); gray1.AddKey (0.29f, 0f); gray1.AddKey (0.73f, 0f);
		gray1.AddKey (0.75f, 1f); gray1.AddKey (0.79f, 1f); gray1.AddKey (0.81f, 0f); gray1.AddKey (0.855f, 0f);
		gray1.AddKey (0.875f, 1f); gray1.AddKey (0.895f, 1f); gray1.AddKey (0.915f, 0f); gray1.AddKey(0.98f, 0f);
		gray1.AddKey (1.00f, 1f);  gray1.AddKey(1.02f, 1f);	gray1.AddKey (1.04f, 0f); gray1.AddKey (1.23f, 0f);
		gray1.AddKey (1.25f, 1f); gray1.AddKey (1.27f, 1f); gray1.AddKey (1.29f, 0f); gray1.AddKey (1.50f, 0f);
		
		bgs1.AddKey (0.0f, 0.03f); bgs1.AddKey(0.02f, 0.03f);	bgs1.AddKey (0.04f, 0f); bgs1.AddKey (0.23f, 0f);
		bgs1.AddKey (0.25f, 0.03f); bgs1.AddKey (0.27f, 0.03f); bgs1.AddKey (0.29f, 0f); bgs1.AddKey (0.73f, 0f);
		bgs1.AddKey (0.75f, 0.03f); bgs1.AddKey (0.79f, 0.03f); bgs1.AddKey (0.81f, 0f); bgs1.AddKey (0.855f, 0f);
		bgs1.AddKey (0.875f, 0.03f); bgs1.AddKey (0.895f, 0.03f); bgs1.AddKey (0.915f, 0f); bgs1.AddKey (0.98f, 0f);
		bgs1.AddKey (1.00f, 0.03f);  bgs1.AddKey(1.02f, 0.03f);	bgs1.AddKey (1.04f, 0f); bgs1.AddKey (1.23f, 0f);
		bgs1.AddKey (1.25f, 0.03f); bgs1.AddKey (1.27f, 0.03f); bgs1.AddKey (1.29f, 0f); bgs1.AddKey (1.50f, 0f);
		
		// Adds the 0.125 flash between the 0 and 0.25 flashes; the 0.105 key ends the rest that
		// follows the first hit.
		gray2.AddKey (0.0f, 1f); gray2.AddKey(0.02f, 1f);	gray2.AddKey (0.04f, 0f); gray2.AddKey (0.105f, 0f);
		gray2.AddKey (0.125f, 1f); gray2.AddKey (0.145f, 1f); gray2.AddKey (0.165f, 0f); gray2.AddKey (0.23f, 0f);
		gray2.AddKey (0.25f, 1f); gray2.AddKey (0.27f, 1f); gray2.AddKey (0.29f, 0f); gray2.AddKey (0.73f, 0f);
		gray2.AddKey (0.75f, 1f); gray2.AddKey (0.79f, 1f); gray2.AddKey (0.81f, 0f); gray2.AddKey (0.855f, 0f);
		gray2.AddKey (0.875f, 1f); gray2.AddKey (0.895f, 1f); gray2.AddKey (0.915f, 0f); gray2.AddKey (0.98f, 0f);
		gray2.AddKey (1.00f, 1f);  gray2.AddKey(1.02f, 1f);	gray2.AddKey (1.04f, 0f); gray2.AddKey (1.23f, 0f);
		gray2.AddKey (1.25f, 1f); gray2.AddKey (1.27f, 1f); gray2.AddKey (1.29f, 0f); gray2.AddKey (1.50f, 0f);
		
		bgs2.AddKey (0.0f, 0.03f); bgs2.AddKey(0.02f, 0.03f);	bgs2.AddKey (0.04f, 0f); bgs2.AddKey (0.105f, 0f);
		bgs2.AddKey (0.125f, 0.03f); bgs2.AddKey (0.145f, 0.03f); bgs2.AddKey (0.165f, 0f); bgs2.AddKey (0.23f, 0f);
		bgs2.AddKey (0.25f, 0.03f); bgs2.AddKey (0.27f, 0.03f); bgs2.AddKey (0.29f, 0f); bgs2.AddKey (0.73f, 0f);
		bgs2.AddKey (0.75f, 0.03f); bgs2.AddKey (0.79f, 0.03f); bgs2.AddKey (0.81f, 0f); bgs2.AddKey (0.855f, 0f);
		bgs2.AddKey (0.875f, 0.03f); bgs2.AddKey (0.895f, 0.03f); bgs2.AddKey (0.915f, 0f); bgs2.AddKey (0.98f, 0f);
		bgs2.AddKey (1.00f, 0.03f);  bgs2.AddKey(1.02f, 0.03f);	bgs2.AddKey (1.04f, 0f); bgs2.AddKey (1.23f, 0f);
		bgs2.AddKey (1.25f, 0.03f); bgs2.AddKey (1.27f, 0.03f); bgs2.AddKey (1.29f, 0f); bgs2.AddKey (1.50f, 0f);		
	
		// Legacy clips are what the Animation component can play through AddClip and named states;
		// each clip built here sets legacy before its curves are added.
		clipStep1 = new AnimationClip();
		clipStep1.legacy = true;
	
		// An empty path binds the curve to the object that owns the Animation component itself,
		// animating the alpha of its GUITexture colour.
		clipStep1.SetCurve(string.Empty, typeof(GUITexture), "m_Color.a", gray);
		
		// The same curve feeds both x and y scale, so the icon grows evenly and leaves z as it
		// was.
		clipStep1.SetCurve(string.Empty, typeof(Transform), "localScale.x", bgs);
		clipStep1.SetCurve(string.Empty, typeof(Transform), "localScale.y", bgs);	
	
		clipStep2 = new AnimationClip();
		clipStep2.legacy = true;


		// Step two clip for the kick, built the same way from gray1 and bgs1.
		clipStep2.SetCurve(string.Empty, typeof(GUITexture), "m_Color.a", gray1);
		clipStep2.SetCurve(string.Empty, typeof(Transform), "localScale.x", bgs1);
		clipStep2.SetCurve(string.Empty, typeof(Transform), "localScale.y", bgs1);
			
		clipStep3 = new AnimationClip();
		clipStep3.legacy = true;


		// Step three clip for the kick, built from gray2 and bgs2.
		clipStep3.SetCurve(string.Empty, typeof(GUITexture), "m_Color.a", gray2);					
		clipStep3.SetCurve(string.Empty, typeof(Transform), "localScale.x", bgs2);
		clipStep3.SetCurve(string.Empty, typeof(Transform), "localScale.y", bgs2);		
		
		// The kick is the only drum with a different clip per step, because it is the only drum
		// whose hits change between steps in Full.
		kAnim.AddClip(clipStep1, "step1");
		// Loop wrap makes each named state repeat every 1.5 seconds until another state is played.
		kAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
	
		kAnim.AddClip(clipStep2, "step2");
		kAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;		
	
		kAnim.AddClip(clipStep3, "step3");
		kAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;		
	
		//SNARE________________________________________________________________
		anim = sAnim.GetComponent<Animation>();		
		// Snare hits are the same in all three steps (0.375, 0.625 and 1.125 in Full), so one
		// curve pair and one clip serve every step.
		AnimationCurve gray3 = new AnimationCurve ();		
		AnimationCurve bgs3 = new AnimationCurve();		

		//alpha
		gray3.AddKey (0.0f, 0f); gray3.AddKey(0.355f, 0f);	gray3.AddKey (0.375f, 1f); gray3.AddKey (0.425f, 1f);
		// Each snare flash rises over 0.02 seconds, holds 0.05 and fades over another 0.05; for
		// example 0.355 to 0.375 up, held to 0.425, back to 0 at 0.475.
		gray3.AddKey (0.475f, 0f); gray3.AddKey (0.605f, 0f); gray3.AddKey (0.625f, 1f); gray3.AddKey (0.675f, 1f);
		gray3.AddKey (0.725f, 0f); gray3.AddKey (1.105f, 0f); gray3.AddKey (1.125f, 1f); gray3.AddKey (1.175f, 1f);
		gray3.AddKey (1.225f, 0f); gray3.AddKey (1.5f, 0f);


		//scales
		bgs3.AddKey (0.0f, 0f); bgs3.AddKey(0.355f, 0f);	bgs3.AddKey (0.375f, 40f / 1000f); bgs3.AddKey (0.425f, 40f / 1000f);
		// Scale peaks at 40/1000 = 0.04 on each snare hit, a little larger than the kick icon's
		// 0.03.
		bgs3.AddKey (0.475f, 0f); bgs3.AddKey (0.605f, 0f); bgs3.AddKey (0.625f, 40f / 1000f); bgs3.AddKey (0.675f, 40f / 1000f);
		bgs3.AddKey (0.725f, 0f); bgs3.AddKey (1.105f, 0f); bgs3.AddKey (1.125f, 40f / 1000f); bgs3.AddKey (1.175f, 40f / 1000f);
		bgs3.AddKey (1.225f, 0f); bgs3.AddKey (1.5f, 0f);

		// Snare clip built from gray3 and bgs3.
		clip1Step1 = new AnimationClip();
		clip1Step1.legacy = true;
	
		clip1Step1.SetCurve(string.Empty, typeof(GUITexture), "m_Color.a", gray3);
		clip1Step1.SetCurve(string.Empty, typeof(Transform), "localScale.x", bgs3);
		clip1Step1.SetCurve(string.Empty, typeof(Transform), "localScale.y", bgs3);
	
		// The one snare clip is registered under all three step names, so whichever step is played
		// shows the same snare motion.
		sAnim.AddClip(clip1Step1, "step1");
		sAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;

		sAnim.AddClip(clip1Step1, "step2");
		sAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;		

		sAnim.AddClip(clip1Step1, "step3");
		sAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;		

		//HIHAT_________________________________________________________
		anim = hAnim.GetComponent<Animation>();		
	
		// Hi-hat hits are the same in all three steps (0, 0.375, 0.75 and 1.125 in Full), so one
		// clip is shared again.
		AnimationCurve gray4 = new AnimationCurve ();		
		AnimationCurve bgs4 = new AnimationCurve();		

		//alpha
		gray4.AddKey (0.0f, 1f); gray4.AddKey(0.05f, 1f);	gray4.AddKey (0.1f, 0f); gray4.AddKey (0.355f, 0f);
		// The first flash starts at full alpha at 0 and fades by 0.1; the later ones rise 0.02
		// seconds before each hit.
		gray4.AddKey (0.375f, 1f); gray4.AddKey (0.425f, 1f); gray4.AddKey (0.475f, 0f); gray4.AddKey (0.73f, 0f);
		gray4.AddKey (0.75f, 1f); gray4.AddKey (0.8f, 1f); gray4.AddKey (0.85f, 0f); gray4.AddKey (1.105f, 0f);
		gray4.AddKey (1.125f, 1f); gray4.AddKey (1.175f, 1f); gray4.AddKey (1.225f, 0f); gray4.AddKey (1.5f, 0f);


		// Scale peaks at 0.04 on each hi-hat hit and follows the same timing as gray4.
		bgs4.AddKey (0.0f, 40f/1000f); bgs4.AddKey(0.05f, 40f/1000f);	bgs4.AddKey (0.1f, 0f);
		bgs4.AddKey (0.355f, 0f); bgs4.AddKey (0.375f, 40f / 1000f); bgs4.AddKey (0.425f, 40f / 1000f);
		bgs4.AddKey (0.475f, 0f); bgs4.AddKey (0.73f, 0f); bgs4.AddKey (0.75f, 40f / 1000f); bgs4.AddKey (0.8f, 40f / 1000f);
		bgs4.AddKey (0.85f, 0f); bgs4.AddKey (1.105f, 0f); bgs4.AddKey (1.125f, 40f / 1000f); bgs4.AddKey (1.175f, 40f/1000f);
		bgs4.AddKey (1.225f, 0f); bgs4.AddKey (1.5f, 0f);

		// Hi-hat clip built from gray4 and bgs4.
		clip2Step1 = new AnimationClip();
		clip2Step1.legacy = true;
	
		
		clip2Step1.SetCurve(string.Empty, typeof(GUITexture), "m_Color.a", gray4);
		clip2Step1.SetCurve(string.Empty, typeof(Transform), "localScale.x", bgs4);
		clip2Step1.SetCurve(string.Empty, typeof(Transform), "localScale.y", bgs4);
		
		// Same clip under the three step names, as for the snare.
		hAnim.AddClip(clip2Step1, "step1");
		hAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;

		hAnim.AddClip(clip2Step1, "step2");
		hAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;		

		hAnim.AddClip(clip2Step1, "step3");
		hAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;	
		
		//LEFT STICK_____________________________________________________
		anim = lsAnim.GetComponent<Animation>();		

		// Four arrays, one per quaternion component, because the clip animates localRotation.x, y,
		// z and w as separate float curves; all four share the same key times.
		ksRotX = new Keyframe[11]; ksRotY = new Keyframe[11];ksRotZ = new Keyframe[11]; ksRotW = new Keyframe[11];
		
		// The left stick starts at its rest rotation srl and holds it until 0.075.
		ksRotX[0] = new Keyframe (0.0f, (srl.x)); ksRotY[0] = new Keyframe (0f, srl.y); ksRotZ[0] = new Keyframe (0f, srl.z); ksRotW[0] = new Keyframe (0f, srl.w);
		ksRotX[1] = new Keyframe (0.075f, (srl.x) ); ksRotY[1] = new Keyframe (0.075f, srl.y); ksRotZ[1] = new Keyframe (0.075f, srl.z); ksRotW[1] = new Keyframe (0.075f, srl.w);

		// Each snare stroke lifts to srul and lands on srdl at the snare hit time: up at 0.275,
		// down at 0.375; then up at 0.525, down at 0.625.
		ksRotX[2] = new Keyframe (0.275f, (srul.x)); ksRotY[2] = new Keyframe (0.275f, srul.y); ksRotZ[2] = new Keyframe (0.275f, srul.z); ksRotW[2] = new Keyframe (0.275f, srul.w);
		ksRotX[3] = new Keyframe (0.375f, (srdl.x) ); ksRotY[3] = new Keyframe (0.375f, srdl.y); ksRotZ[3] = new Keyframe (0.375f, srdl.z); ksRotW[3] = new Keyframe (0.375f, srdl.w);

		ksRotX[4] = new Keyframe (0.525f, (srul.x)); ksRotY[4] = new Keyframe (0.525f, srul.y); ksRotZ[4] = new Keyframe (0.525f, srul.z); ksRotW[4] = new Keyframe (0.525f, srul.w);
		ksRotX[5] = new Keyframe (0.625f, (srdl.x) ); ksRotY[5] = new Keyframe (0.625f, srdl.y); ksRotZ[5] = new Keyframe (0.625f, srdl.z); ksRotW[5] = new Keyframe (0.625f, srdl.w);

		// Back to rest at 0.755, then the third stroke goes up at 1.025 and down on the 1.125
		// snare hit.
		ksRotX[6] = new Keyframe (0.755f, (srl.x) ); ksRotY[6] = new Keyframe (0.755f, srl.y); ksRotZ[6] = new Keyframe (0.755f, srl.z); ksRotW[6] = new Keyframe (0.755f, srl.w);
		ksRotX[7] = new Keyframe (1.025f, (srul.x) ); ksRotY[7] = new Keyframe (1.025f, srul.y); ksRotZ[7] = new Keyframe (1.025f, srul.z); ksRotW[7] = new Keyframe (1.025f, srul.w);

		ksRotX[8] = new Keyframe (1.125f, (srdl.x) ); ksRotY[8] = new Keyframe (1.125f, srdl.y); ksRotZ[8] = new Keyframe (1.125f, srdl.z); ksRotW[8] = new Keyframe (1.125f, srdl.w);
		// Returns to rest at 1.275 and holds rest until 1.5.
		ksRotX[9] = new Keyframe (1.275f, (srl.x) ); ksRotY[9] = new Keyframe (1.275f, srl.y); ksRotZ[9] = new Keyframe (1.275f, srl.z); ksRotW[9] = new Keyframe (1.275f, srl.w);


		// Ending on srl at 1.5 matches the key at 0, so the loop restarts without a jump.
		ksRotX[10] = new Keyframe (1.500f, (srl.x) ); ksRotY[10] = new Keyframe (1.500f, srl.y); ksRotZ[10] = new Keyframe (1.500f, srl.z); ksRotW[10] = new Keyframe (1.500f, srl.w);
		
		// Each component is interpolated on its own, and the result is not normalised here.
		AnimationCurve curveRotX = new AnimationCurve(ksRotX); AnimationCurve curveRotY = new AnimationCurve(ksRotY); 
		AnimationCurve curveRotZ = new AnimationCurve(ksRotZ); AnimationCurve curveRotW = new AnimationCurve(ksRotW);
		
		// Left stick clip; it targets the Transform of the object owning lsAnim.
		clip4Step1 = new AnimationClip(); clip4Step1.legacy = true;	
		clip4Step1.SetCurve(string.Empty, typeof(Transform), "localRotation.x", curveRotX);
		clip4Step1.SetCurve(string.Empty, typeof(Transform), "localRotation.y", curveRotY);
		clip4Step1.SetCurve(string.Empty, typeof(Transform), "localRotation.z", curveRotZ);
		clip4Step1.SetCurve(string.Empty, typeof(Transform), "localRotation.w", curveRotW);
	
		
		// Same stick clip for every step because the snare part does not change between steps.
		lsAnim.AddClip(clip4Step1, "step1");
		lsAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;

		lsAnim.AddClip(clip4Step1, "step2");
		lsAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;

		lsAnim.AddClip(clip4Step1, "step3");
		lsAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;

		//RIGHT STICK_________________________________________________________________
		anim = rsAnim.GetComponent<Animation>();	
	
		// The right stick plays the hi-hat, with 13 keys per component sharing their times.
		ksRotX1 = new Keyframe[13]; ksRotY1 = new Keyframe[13]; ksRotZ1 = new Keyframe[13]; ksRotW1 = new Keyframe[13];

		// hrdr is the struck pose: the stick is on it at 0, 0.375, 0.75 and 1.125, the four hi-hat
		// hit times.
		ksRotX1[0] = new Keyframe (0.0f, (hrdr.x) ); ksRotY1[0] = new Keyframe (0f, hrdr.y); ksRotZ1[0] = new Keyframe (0f, hrdr.z); ksRotW1[0] = new Keyframe (0f, hrdr.w);
		// Between hits it passes through hrr and then lifts to hrur; for example hrr at 0.075,
		// hrur at 0.275, down on hrdr at 0.375.
		ksRotX1[1] = new Keyframe (0.075f, (hrr.x) ); ksRotY1[1] = new Keyframe (0.075f, hrr.y); ksRotZ1[1] = new Keyframe (0.075f, hrr.z); ksRotW1[1] = new Keyframe (0.075f, hrr.w);

		ksRotX1[2] = new Keyframe (0.275f, (hrur.x) ); ksRotY1[2] = new Keyframe (0.275f, hrur.y); ksRotZ1[2] = new Keyframe (0.275f, hrur.z); ksRotW1[2] = new Keyframe (0.275f, hrur.w);
		ksRotX1[3] = new Keyframe (0.375f, (hrdr.x) ); ksRotY1[3] = new Keyframe (0.375f, hrdr.y); ksRotZ1[3] = new Keyframe (0.375f, hrdr.z); ksRotW1[3] = new Keyframe (0.375f, hrdr.w);

		ksRotX1[4] = new Keyframe (0.5f, (hrr.x) ); ksRotY1[4] = new Keyframe (0.5f, hrr.y); ksRotZ1[4] = new Keyframe (0.5f, hrr.z); ksRotW1[4] = new Keyframe (0.5f, hrr.w);
		ksRotX1[5] = new Keyframe (0.65f, (hrur.x) ); ksRotY1[5] = new Keyframe (0.65f, hrur.y); ksRotZ1[5] = new Keyframe (0.65f, hrur.z); ksRotW1[5] = new Keyframe (0.65f, hrur.w);

		ksRotX1[6] = new Keyframe (0.75f, (hrdr.x) ); ksRotY1[6] = new Keyframe (0.75f, hrdr.y); ksRotZ1[6] = new Keyframe (0.75f, hrdr.z); ksRotW1[6] = new Keyframe (0.75f, hrdr.w);
		ksRotX1[7] = new Keyframe (0.875f, (hrr.x) ); ksRotY1[7] = new Keyframe (0.875f, hrr.y); ksRotZ1[7] = new Keyframe (0.875f, hrr.z); ksRotW1[7] = new Keyframe (0.875f, hrr.w);

		ksRotX1[8] = new Keyframe (1.025f, (hrur.x) ); ksRotY1[8] = new Keyframe (1.025f, hrur.y); ksRotZ1[8] = new Keyframe (1.025f, hrur.z); ksRotW1[8] = new Keyframe (1.025f, hrur.w);
		// Last hit at 1.125; the stick then lifts back to hrur.
		ksRotX1[9] = new Keyframe (1.125f, (hrdr.x) ); ksRotY1[9] = new Keyframe (1.125f, hrdr.y); ksRotZ1[9] = new Keyframe (1.125f, hrdr.z); ksRotW1[9] = new Keyframe (1.125f, hrdr.w);

		// Two keys on hrur hold the stick raised from 1.25 to 1.4 before it drops.
		ksRotX1[10] = new Keyframe (1.25f, (hrur.x) ); ksRotY1[10] = new Keyframe (1.25f, hrur.y); ksRotZ1[10] = new Keyframe (1.25f, hrur.z);	ksRotW1[10] = new Keyframe (1.25f, hrur.w);
		ksRotX1[11] = new Keyframe (1.4f, (hrur.x) ); ksRotY1[11] = new Keyframe (1.4f, hrur.y); ksRotZ1[11] = new Keyframe (1.4f, hrur.z);	ksRotW1[11] = new Keyframe (1.4f, hrur.w);

		// Ends on hrdr at 1.5, the same pose as the key at 0, so the 0 second hit is struck when
		// the loop wraps.
		ksRotX1[12] = new Keyframe (1.500f, (hrdr.x) ); ksRotY1[12] = new Keyframe (1.500f, hrdr.y); ksRotZ1[12] = new Keyframe (1.500f, hrdr.z);	ksRotW1[12] = new Keyframe (1.500f, hrdr.w);
	
		AnimationCurve curveRotX1 = new AnimationCurve(ksRotX1); AnimationCurve curveRotY1 = new AnimationCurve(ksRotY1); 
		AnimationCurve curveRotZ1 = new AnimationCurve(ksRotZ1); AnimationCurve curveRotW1 = new AnimationCurve(ksRotW1);

		
		// Right stick clip, shared by all three steps.
		clip3Step1 = new AnimationClip(); clip3Step1.legacy = true;	
		clip3Step1.SetCurve(string.Empty, typeof(Transform), "localRotation.x", curveRotX1);
		clip3Step1.SetCurve(string.Empty, typeof(Transform), "localRotation.y", curveRotY1);
		clip3Step1.SetCurve(string.Empty, typeof(Transform), "localRotation.z", curveRotZ1);
		clip3Step1.SetCurve(string.Empty, typeof(Transform), "localRotation.w", curveRotW1);
	
		// The hi-hat pattern is the same in every step, so one clip is registered three times.
		rsAnim.AddClip(clip3Step1, "step1");
		rsAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;

		rsAnim.AddClip(clip3Step1, "step2");
		rsAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;

		rsAnim.AddClip(clip3Step1, "step3");
		rsAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;	
		
		
		//KP R_________________________________________________________
		
		float kpp1 = 0f; float kpp2 = 0.07f; float kpp3 = 0.2f; float kpp4 = 0.25f; float kpp5 = 0.32f;
		// Together with the unnumbered line above, these are the right pedal's key times; the
		// "down" keys fall on the kick hits 0, 0.25, 0.75, 1.0 and 1.25, and the other keys set
		// lift and hold points.
		float kpp8 = 0.70f; float kpp9 = 0.75f; float kpp10 = 0.82f; float kpp11 = 0.95f; float kpp12 = 1.0f; 
		float kpp13 = 1.07f; float kpp14 = 1.2f; float kpp15 = 1.25f; float kpp16 = 1.32f; 

		// Sixteen keys per component for the right kick pedal, each pose being either RPD (down)
		// or RPU (up).
		ksRotX2 = new Keyframe[16]; ksRotY2 = new Keyframe[16];ksRotZ2 = new Keyframe[16]; ksRotW2 = new Keyframe[16];
	
		// Down at 0 and back up by 0.07; held up until 0.2, then down on the 0.25 hit.
		ksRotX2[0] = new Keyframe (kpp1, (RPD.x) ); ksRotY2[0] = new Keyframe (kpp1, RPD.y); ksRotZ2[0] = new Keyframe (kpp1, RPD.z); ksRotW2[0] = new Keyframe (kpp1, RPD.w);
		ksRotX2[1] = new Keyframe (kpp2, (RPU.x) ); ksRotY2[1] = new Keyframe (kpp2, RPU.y); ksRotZ2[1] = new Keyframe (kpp2, RPU.z); ksRotW2[1] = new Keyframe (kpp2, RPU.w);

		ksRotX2[2] = new Keyframe (kpp3, (RPU.x) ); ksRotY2[2] = new Keyframe (kpp3, RPU.y); ksRotZ2[2] = new Keyframe (kpp3, RPU.z); ksRotW2[2] = new Keyframe (kpp3, RPU.w);
		ksRotX2[3] = new Keyframe (kpp4, (RPD.x) ); ksRotY2[3] = new Keyframe (kpp4, RPD.y); ksRotZ2[3] = new Keyframe (kpp4, RPD.z); ksRotW2[3] = new Keyframe (kpp4, RPD.w);

		ksRotX2[4] = new Keyframe (kpp5, (RPU.x) ); ksRotY2[4] = new Keyframe (kpp5, RPU.y); ksRotZ2[4] = new Keyframe (kpp5, RPU.z); ksRotW2[4] = new Keyframe (kpp5, RPU.w);
		// Up at 0.32 and held until 0.70, which covers the gap between the hits at 0.25 and 0.75.
		ksRotX2[5] = new Keyframe (kpp8, (RPU.x) ); ksRotY2[5] = new Keyframe (kpp8, RPU.y); ksRotZ2[5] = new Keyframe (kpp8, RPU.z); ksRotW2[5] = new Keyframe (kpp8, RPU.w);
		
		ksRotX2[6] = new Keyframe (kpp9, (RPD.x) ); ksRotY2[6] = new Keyframe (kpp9, RPD.y); ksRotZ2[6] = new Keyframe (kpp9, RPD.z); ksRotW2[6] = new Keyframe (kpp9, RPD.w);
		ksRotX2[7] = new Keyframe (kpp10, (RPU.x) ); ksRotY2[7] = new Keyframe (kpp10, RPU.y); ksRotZ2[7] = new Keyframe (kpp10, RPU.z); ksRotW2[7] = new Keyframe (kpp10, RPU.w);
		
		// The 0.95 to 1.0 pair drops the pedal onto the hit at 1.0; 1.2 to 1.25 does the same for
		// the hit at 1.25.
		ksRotX2[8] = new Keyframe (kpp11, (RPU.x) ); ksRotY2[8] = new Keyframe (kpp11, RPU.y); ksRotZ2[8] = new Keyframe (kpp11, RPU.z); ksRotW2[8] = new Keyframe (kpp11, RPU.w);
		ksRotX2[9] = new Keyframe (kpp12, (RPD.x) ); ksRotY2[9] = new Keyframe (kpp12, RPD.y); ksRotZ2[9] = new Keyframe (kpp12, RPD.z); ksRotW2[9] = new Keyframe (kpp12, RPD.w);
		
		ksRotX2[10] = new Keyframe (kpp13, (RPU.x) ); ksRotY2[10] = new Keyframe (kpp13, RPU.y); ksRotZ2[10] = new Keyframe (kpp13, RPU.z); ksRotW2[10] = new Keyframe (kpp13, RPU.w);
		ksRotX2[11] = new Keyframe (kpp14, (RPU.x) ); ksRotY2[11] = new Keyframe(kpp14, RPU.y); ksRotZ2[11] = new Keyframe (kpp14, RPU.z); ksRotW2[11] = new Keyframe (kpp14, RPU.w);
		
		ksRotX2[12] = new Keyframe (kpp15, (RPD.x) ); ksRotY2[12] = new Keyframe (kpp15, RPD.y); ksRotZ2[12] = new Keyframe (kpp15, RPD.z); ksRotW2[12] = new Keyframe (kpp15, RPD.w);
		ksRotX2[13] = new Keyframe (kpp16, (RPU.x) ); ksRotY2[13] = new Keyframe(kpp16, RPU.y); ksRotZ2[13] = new Keyframe (kpp16, RPU.z); ksRotW2[13] = new Keyframe (kpp16, RPU.w);
		

		// Held up until 1.45 and down at 1.5, matching the down key at 0 so the loop's first hit
		// is already pressed.
		ksRotX2[14] = new Keyframe (1.450f, (RPU.x) ); ksRotY2[14] = new Keyframe (1.450f, RPU.y); ksRotZ2[14] = new Keyframe (1.450f, RPU.z); ksRotW2[14] = new Keyframe (1.450f, RPU.w);
		ksRotX2[15] = new Keyframe (1.500f, (RPD.x) ); ksRotY2[15] = new Keyframe (1.500f, RPD.y); ksRotZ2[15] = new Keyframe (1.500f, RPD.z); ksRotW2[15] = new Keyframe (1.500f, RPD.w);

		// Per-component curves from the right pedal keys.
		AnimationCurve curveRotX2 = new AnimationCurve(ksRotX2); AnimationCurve curveRotY2 = new AnimationCurve(ksRotY2); 
		AnimationCurve curveRotZ2 = new AnimationCurve(ksRotZ2); AnimationCurve curveRotW2 = new AnimationCurve(ksRotW2);
		
		// Right pedal clip, registered under all three step names below; the extra 0.875 and 0.125
		// kicks of steps two and three are not in this clip but in the left pedal's.
		clipKPLStep1 = new AnimationClip(); clipKPLStep1.legacy = true;	
		clipKPLStep1.SetCurve(string.Empty, typeof(Transform), "localRotation.x", curveRotX2);
		clipKPLStep1.SetCurve(string.Empty, typeof(Transform), "localRotation.y", curveRotY2);
		clipKPLStep1.SetCurve(string.Empty, typeof(Transform), "localRotation.z", curveRotZ2);
		clipKPLStep1.SetCurve(string.Empty, typeof(Transform), "localRotation.w", curveRotW2);
	
		// The same right pedal clip serves step1, step2 and step3.
		kpRAnim.AddClip(clipKPLStep1, "step1");
		kpRAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;

		kpRAnim.AddClip(clipKPLStep1, "step2");
		kpRAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;

		kpRAnim.AddClip(clipKPLStep1, "step3");
		kpRAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;	
		
		
		//KB R_____________________________________________________
		
		ksRotX3 = new Keyframe[16]; ksRotY3 = new Keyframe[16];ksRotZ3 = new Keyframe[16]; ksRotW3 = new Keyframe[16];
	
		// The right beater uses the pedal's key times with RBD and RBU in place of RPD and RPU, so
		// beater and pedal move together.
		ksRotX3[0] = new Keyframe (kpp1, (RBD.x) ); ksRotY3[0] = new Keyframe (kpp1, RBD.y); ksRotZ3[0] = new Keyframe (kpp1, RBD.z); ksRotW3[0] = new Keyframe (kpp1, RBD.w);
		ksRotX3[1] = new Keyframe (kpp2, (RBU.x) ); ksRotY3[1] = new Keyframe (kpp2, RBU.y); ksRotZ3[1] = new Keyframe (kpp2, RBU.z); ksRotW3[1] = new Keyframe (kpp2, RBU.w);

		ksRotX3[2] = new Keyframe (kpp3, (RBU.x) ); ksRotY3[2] = new Keyframe (kpp3, RBU.y); ksRotZ3[2] = new Keyframe (kpp3, RBU.z); ksRotW3[2] = new Keyframe (kpp3, RBU.w);
		ksRotX3[3] = new Keyframe (kpp4, (RBD.x) ); ksRotY3[3] = new Keyframe (kpp4, RBD.y); ksRotZ3[3] = new Keyframe (kpp4, RBD.z); ksRotW3[3] = new Keyframe (kpp4, RBD.w);

		ksRotX3[4] = new Keyframe (kpp5, (RBU.x) ); ksRotY3[4] = new Keyframe (kpp5, RBU.y); ksRotZ3[4] = new Keyframe (kpp5, RBU.z); ksRotW3[4] = new Keyframe (kpp5, RBU.w);
		ksRotX3[5] = new Keyframe (kpp8, (RBU.x) ); ksRotY3[5] = new Keyframe (kpp8, RBU.y); ksRotZ3[5] = new Keyframe (kpp8, RBU.z); ksRotW3[5] = new Keyframe (kpp8, RBU.w);
		
		ksRotX3[6] = new Keyframe (kpp9, (RBD.x) ); ksRotY3[6] = new Keyframe (kpp9, RBD.y); ksRotZ3[6] = new Keyframe (kpp9, RBD.z); ksRotW3[6] = new Keyframe (kpp9, RBD.w);
		ksRotX3[7] = new Keyframe (kpp10, (RBU.x) ); ksRotY3[7] = new Keyframe (kpp10, RBU.y); ksRotZ3[7] = new Keyframe (kpp10, RBU.z); ksRotW3[7] = new Keyframe (kpp10, RBU.w);
		
		ksRotX3[8] = new Keyframe (kpp11, (RBU.x) ); ksRotY3[8] = new Keyframe (kpp11, RBU.y); ksRotZ3[8] = new Keyframe (kpp11, RBU.z); ksRotW3[8] = new Keyframe (kpp11, RBU.w);
		ksRotX3[9] = new Keyframe (kpp12, (RBD.x) ); ksRotY3[9] = new Keyframe (kpp12, RBD.y); ksRotZ3[9] = new Keyframe (kpp12, RBD.z); ksRotW3[9] = new Keyframe (kpp12, RBD.w);
		
		ksRotX3[10] = new Keyframe (kpp13, (RBU.x) ); ksRotY3[10] = new Keyframe (kpp13, RBU.y); ksRotZ3[10] = new Keyframe (kpp13, RBU.z); ksRotW3[10] = new Keyframe (kpp13, RBU.w);
		ksRotX3[11] = new Keyframe (kpp14, (RBU.x) ); ksRotY3[11] = new Keyframe(kpp14, RBU.y); ksRotZ3[11] = new Keyframe (kpp14, RBU.z); ksRotW3[11] = new Keyframe (kpp14, RBU.w);
		
		ksRotX3[12] = new Keyframe (kpp15, (RBD.x) ); ksRotY3[12] = new Keyframe (kpp15, RBD.y); ksRotZ3[12] = new Keyframe (kpp15, RBD.z); ksRotW3[12] = new Keyframe (kpp15, RBD.w);
		ksRotX3[13] = new Keyframe (kpp16, (RBU.x) ); ksRotY3[13] = new Keyframe(kpp16, RBU.y); ksRotZ3[13] = new Keyframe (kpp16, RBU.z); ksRotW3[13] = new Keyframe (kpp16, RBU.w);
		

		ksRotX3[14] = new Keyframe (1.450f, (RBU.x) ); ksRotY3[14] = new Keyframe (1.450f, RBU.y); ksRotZ3[14] = new Keyframe (1.450f, RBU.z); ksRotW3[14] = new Keyframe (1.450f, RBU.w);
		ksRotX3[15] = new Keyframe (1.500f, (RBD.x) ); ksRotY3[15] = new Keyframe (1.500f, RBD.y); ksRotZ3[15] = new Keyframe (1.500f, RBD.z); ksRotW3[15] = new Keyframe (1.500f, RBD.w);

		AnimationCurve curveRotX3 = new AnimationCurve(ksRotX3); AnimationCurve curveRotY3 = new AnimationCurve(ksRotY3); 
		AnimationCurve curveRotZ3 = new AnimationCurve(ksRotZ3); AnimationCurve curveRotW3 = new AnimationCurve(ksRotW3);
		
		// Right beater clip, built from the RB keys.
		clipKBLStep1 = new AnimationClip(); clipKBLStep1.legacy = true;	
		clipKBLStep1.SetCurve(string.Empty, typeof(Transform), "localRotation.x", curveRotX3);
		clipKBLStep1.SetCurve(string.Empty, typeof(Transform), "localRotation.y", curveRotY3);
		clipKBLStep1.SetCurve(string.Empty, typeof(Transform), "localRotation.z", curveRotZ3);
		clipKBLStep1.SetCurve(string.Empty, typeof(Transform), "localRotation.w", curveRotW3);
	
		// Same right beater clip for all three steps.
		kbRAnim.AddClip(clipKBLStep1, "step1");
		kbRAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;

		kbRAnim.AddClip(clipKBLStep1, "step2");
		kbRAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;

		kbRAnim.AddClip(clipKBLStep1, "step3");
		kbRAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;	
		
		//KP L_____________________________________________________
		
		
		float kp1 = 0.125f; float kp3 = 0.195f;
		// Left pedal times for the extra kicks: kp1 (0.125) and kp10 (0.875) are the hits, kp3 and
		// kp11 are the return to up 0.07 seconds later, and kp8 and kp9 (both 0.825) are the last
		// up key before the 0.875 press.
		float kp8 = 0.825f; float kp9 = 0.825f; float kp10 = 0.875f; float kp11 = 0.945f; 

		// Step two's left pedal: up until 0.825, down at 0.875, up again at 0.945, then held up to
		// 1.5.
		ksRotX4 = new Keyframe[5]; ksRotY4 = new Keyframe[5];ksRotZ4 = new Keyframe[5]; ksRotW4 = new Keyframe[5];
	
		// Starting and ending on LPU keeps the left pedal up for the whole loop apart from the
		// single press.
		ksRotX4[0] = new Keyframe (0f, (LPU.x) ); ksRotY4[0] = new Keyframe (0f, LPU.y); ksRotZ4[0] = new Keyframe (0f, LPU.z); ksRotW4[0] = new Keyframe (0f, LPU.w);
		ksRotX4[1] = new Keyframe (kp9, (LPU.x)); ksRotY4[1] = new Keyframe (kp9, LPU.y); ksRotZ4[1] = new Keyframe (kp9, LPU.z); ksRotW4[1] = new Keyframe (kp9, LPU.w);
		ksRotX4[2] = new Keyframe (kp10, (LPD.x) ); ksRotY4[2] = new Keyframe (kp10, LPD.y); ksRotZ4[2] = new Keyframe (kp10, LPD.z); ksRotW4[2] = new Keyframe (kp10, LPD.w);
		ksRotX4[3] = new Keyframe (kp11, (LPU.x)); ksRotY4[3] = new Keyframe (kp11, LPU.y); ksRotZ4[3] = new Keyframe (kp11, LPU.z); ksRotW4[3] = new Keyframe (kp11, LPU.w);
		ksRotX4[4] = new Keyframe (1.500f, (LPU.x) ); ksRotY4[4] = new Keyframe (1.500f, LPU.y); ksRotZ4[4] = new Keyframe (1.500f, LPU.z); ksRotW4[4] = new Keyframe (1.500f, LPU.w);

		
		AnimationCurve curveRotX4 = new AnimationCurve(ksRotX4); AnimationCurve curveRotY4 = new AnimationCurve(ksRotY4); 
		AnimationCurve curveRotZ4 = new AnimationCurve(ksRotZ4); AnimationCurve curveRotW4 = new AnimationCurve(ksRotW4);
		
			// Step two left pedal clip, registered as "step2" below.
			clipKPLStep2 = new AnimationClip(); clipKPLStep2.legacy = true;	
			clipKPLStep2.SetCurve(string.Empty, typeof(Transform), "localRotation.x", curveRotX4);
			clipKPLStep2.SetCurve(string.Empty, typeof(Transform), "localRotation.y", curveRotY4);
			clipKPLStep2.SetCurve(string.Empty, typeof(Transform), "localRotation.z", curveRotZ4);
			clipKPLStep2.SetCurve(string.Empty, typeof(Transform), "localRotation.w", curveRotW4);



			// The key arrays are replaced with eight-key arrays for step three, which adds a press
			// at 0.125 ahead of step two's press at 0.875.
			ksRotX4 = new Keyframe[8]; ksRotY4 = new Keyframe[8];ksRotZ4 = new Keyframe[8]; ksRotW4 = new Keyframe[8];
	
			ksRotX4[0] = new Keyframe (0f, (LPU.x) ); ksRotY4[0] = new Keyframe (0f, LPU.y); ksRotZ4[0] = new Keyframe (0f, LPU.z); ksRotW4[0] = new Keyframe (0f, LPU.w);
			ksRotX4[1] = new Keyframe (0.075f, (LPU.x)); ksRotY4[1] = new Keyframe (0.075f, LPU.y); ksRotZ4[1] = new Keyframe (0.075f, LPU.z); ksRotW4[1] = new Keyframe (0.075f, LPU.w);
			// Up at 0.075, down at 0.125 and up again at 0.195, matching the 0.125 kick composited
			// in step three.
			ksRotX4[2] = new Keyframe (kp1, (LPD.x) ); ksRotY4[2] = new Keyframe (kp1, LPD.y); ksRotZ4[2] = new Keyframe (kp1, LPD.z); ksRotW4[2] = new Keyframe (kp1, LPD.w);
			ksRotX4[3] = new Keyframe (kp3, (LPU.x)); ksRotY4[3] = new Keyframe (kp3, LPU.y); ksRotZ4[3] = new Keyframe (kp3, LPU.z); ksRotW4[3] = new Keyframe (kp3, LPU.w);
			ksRotX4[4] = new Keyframe (kp8, (LPU.x) ); ksRotY4[4] = new Keyframe (kp8, LPU.y); ksRotZ4[4] = new Keyframe (kp8, LPU.z); ksRotW4[4] = new Keyframe (kp8, LPU.w);
			ksRotX4[5] = new Keyframe (kp10, (LPD.x) ); ksRotY4[5] = new Keyframe (kp10, LPD.y); ksRotZ4[5] = new Keyframe (kp10, LPD.z); ksRotW4[5] = new Keyframe (kp10, LPD.w);
			ksRotX4[6] = new Keyframe (kp11, (LPU.x)); ksRotY4[6] = new Keyframe (kp11, LPU.y); ksRotZ4[6] = new Keyframe (kp11, LPU.z); ksRotW4[6] = new Keyframe (kp11, LPU.w);
			ksRotX4[7] = new Keyframe (1.500f, (LPU.x) ); ksRotY4[7] = new Keyframe (1.500f, LPU.y); ksRotZ4[7] = new Keyframe (1.500f, LPU.z); ksRotW4[7] = new Keyframe (1.500f, LPU.w);

		
			// The curve variables are reused for step three after step two's clip has already
			// taken the earlier curves.
			curveRotX4 = new AnimationCurve(ksRotX4); curveRotY4 = new AnimationCurve(ksRotY4); 
			curveRotZ4 = new AnimationCurve(ksRotZ4); curveRotW4 = new AnimationCurve(ksRotW4);
		
			// clipKPLStep1 now refers to a new clip with no curves; this reassignment comes after
			// the right pedal's AddClip calls and is the clip the left pedal gets as "step1",
			// where Full has no extra kick.
			clipKPLStep1 = new AnimationClip(); clipKPLStep1.legacy = true;	
			// Step three clip for the left pedal, built from the eight-key curves.
			clipKPLStep3 = new AnimationClip(); clipKPLStep3.legacy = true;	

			clipKPLStep3.SetCurve(string.Empty, typeof(Transform), "localRotation.x", curveRotX4);
			clipKPLStep3.SetCurve(string.Empty, typeof(Transform), "localRotation.y", curveRotY4);
			clipKPLStep3.SetCurve(string.Empty, typeof(Transform), "localRotation.z", curveRotZ4);
			clipKPLStep3.SetCurve(string.Empty, typeof(Transform), "localRotation.w", curveRotW4);	

		
		// The left pedal is the only pedal with a different clip per step, because the extra kicks
		// vary by step.
		kpLAnim.AddClip(clipKPLStep1, "step1");
		kpLAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;

		kpLAnim.AddClip(clipKPLStep2, "step2");
		kpLAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;

		kpLAnim.AddClip(clipKPLStep3, "step3");
		kpLAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;	
		
		//kb L 
	
		ksRotX5 = new Keyframe[5]; ksRotY5 = new Keyframe[5];ksRotZ5 = new Keyframe[5]; ksRotW5 = new Keyframe[5];
	
		// The left beater repeats step two's left pedal timing with LBU and LBD, so it strikes at
		// 0.875.
		ksRotX5[0] = new Keyframe (0f, (LBU.x) ); ksRotY5[0] = new Keyframe (0f, LBU.y); ksRotZ5[0] = new Keyframe (0f, LBU.z); ksRotW5[0] = new Keyframe (0f, LBU.w);
		ksRotX5[1] = new Keyframe (kp9, (LBU.x)); ksRotY5[1] = new Keyframe (kp9, LBU.y); ksRotZ5[1] = new Keyframe (kp9, LBU.z); ksRotW5[1] = new Keyframe (kp9, LBU.w);
		ksRotX5[2] = new Keyframe (kp10, (LBD.x) ); ksRotY5[2] = new Keyframe (kp10, LBD.y); ksRotZ5[2] = new Keyframe (kp10, LBD.z); ksRotW5[2] = new Keyframe (kp10, LBD.w);
		ksRotX5[3] = new Keyframe (kp11, (LBU.x)); ksRotY5[3] = new Keyframe (kp11, LBU.y); ksRotZ5[3] = new Keyframe (kp11, LBU.z); ksRotW5[3] = new Keyframe (kp11, LBU.w);
		ksRotX5[4] = new Keyframe (1.500f, (LBU.x) ); ksRotY5[4] = new Keyframe (1.500f, LBU.y); ksRotZ5[4] = new Keyframe (1.500f, LBU.z); ksRotW5[4] = new Keyframe (1.500f, LBU.w);

		AnimationCurve curveRotX5 = new AnimationCurve(ksRotX5); AnimationCurve curveRotY5 = new AnimationCurve(ksRotY5); 
		AnimationCurve curveRotZ5 = new AnimationCurve(ksRotZ5); AnimationCurve curveRotW5 = new AnimationCurve(ksRotW5);

		
		// Step two left beater clip.
		clipKBLStep2 = new AnimationClip(); clipKBLStep2.legacy = true;	
		clipKBLStep2.SetCurve(string.Empty, typeof(Transform), "localRotation.x", curveRotX5);
		clipKBLStep2.SetCurve(string.Empty, typeof(Transform), "localRotation.y", curveRotY5);
		clipKBLStep2.SetCurve(string.Empty, typeof(Transform), "localRotation.z", curveRotZ5);
		clipKBLStep2.SetCurve(string.Empty, typeof(Transform), "localRotation.w", curveRotW5);
		
		
		
		

		// Eight-key arrays for step three's left beater, adding the strike at 0.125.
		ksRotX5 = new Keyframe[8]; ksRotY5 = new Keyframe[8];ksRotZ5 = new Keyframe[8]; ksRotW5 = new Keyframe[8];
	
		ksRotX5[0] = new Keyframe (0f, (LBU.x) ); ksRotY5[0] = new Keyframe (0f, LBU.y); ksRotZ5[0] = new Keyframe (0f, LBU.z); ksRotW5[0] = new Keyframe (0f, LBU.w);
		ksRotX5[1] = new Keyframe (0.075f, (LBU.x)); ksRotY5[1] = new Keyframe (0.075f, LBU.y); ksRotZ5[1] = new Keyframe (0.075f, LBU.z); ksRotW5[1] = new Keyframe (0.075f, LBU.w);
		// Down at 0.125 and back up at 0.195, then down again at 0.875 and up at 0.945.
		ksRotX5[2] = new Keyframe (kp1, (LBD.x) ); ksRotY5[2] = new Keyframe (kp1, LBD.y); ksRotZ5[2] = new Keyframe (kp1, LBD.z); ksRotW5[2] = new Keyframe (kp1, LBD.w);
		ksRotX5[3] = new Keyframe (kp3, (LBU.x)); ksRotY5[3] = new Keyframe (kp3, LBU.y); ksRotZ5[3] = new Keyframe (kp3, LBU.z); ksRotW5[3] = new Keyframe (kp3, LBU.w);
		ksRotX5[4] = new Keyframe (kp8, (LBU.x) ); ksRotY5[4] = new Keyframe (kp8, LBU.y); ksRotZ5[4] = new Keyframe (kp8, LBU.z); ksRotW5[4] = new Keyframe (kp8, LBU.w);
		ksRotX5[5] = new Keyframe (kp10, (LBD.x) ); ksRotY5[5] = new Keyframe (kp10, LBD.y); ksRotZ5[5] = new Keyframe (kp10, LBD.z); ksRotW5[5] = new Keyframe (kp10, LBD.w);
		ksRotX5[6] = new Keyframe (kp11, (LBU.x)); ksRotY5[6] = new Keyframe (kp11, LBU.y); ksRotZ5[6] = new Keyframe (kp11, LBU.z); ksRotW5[6] = new Keyframe (kp11, LBU.w);
		ksRotX5[7] = new Keyframe (1.500f, (LBU.x) ); ksRotY5[7] = new Keyframe (1.500f, LBU.y); ksRotZ5[7] = new Keyframe (1.500f, LBU.z); ksRotW5[7] = new Keyframe (1.500f, LBU.w);

				
		curveRotX5 = new AnimationCurve(ksRotX5); curveRotY5 = new AnimationCurve(ksRotY5); 
		curveRotZ5 = new AnimationCurve(ksRotZ5); curveRotW5 = new AnimationCurve(ksRotW5);

			
			// clipKBLStep1 is replaced with a new clip with no curves, after the right beater has
			// already been given the earlier one; this new one becomes the left beater's "step1".
			clipKBLStep1 = new AnimationClip(); clipKBLStep1.legacy = true;	
			// Step three left beater clip, built from the eight-key curves.
			clipKBLStep3 = new AnimationClip(); clipKBLStep3.legacy = true;	
			
			clipKBLStep3.SetCurve(string.Empty, typeof(Transform), "localRotation.x", curveRotX5);
			clipKBLStep3.SetCurve(string.Empty, typeof(Transform), "localRotation.y", curveRotY5);
			clipKBLStep3.SetCurve(string.Empty, typeof(Transform), "localRotation.z", curveRotZ5);
			clipKBLStep3.SetCurve(string.Empty, typeof(Transform), "localRotation.w", curveRotW5);

			
		// Registers the left beater's three clips in step order, mirroring the left pedal.
		kbLAnim.AddClip(clipKBLStep1, "step1");
		kbLAnim.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;

		kbLAnim.AddClip(clipKBLStep2, "step2");
		kbLAnim.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;

		kbLAnim.AddClip(clipKBLStep3, "step3");
		kbLAnim.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;	
	}//end of start
	
	/// <summary>
	/// Composites the 1.5 second versions of steps one to three. Each step selects its buffer
	/// through PCMAll and then adds hits with a time in seconds and a gain; the plain call carries
	/// the kick, the A call the snare and the B call the hi-hat, matching the icon and limb timing
	/// in Start.
	/// </summary>
	void Full() {
			// PCMAll is switched to step one's buffer before its hits are composited.
			SSref.PCMAll = SSref.PCMBufferStepOneF;
			SSref.CompositeSampleOntoTrack(0f, 1f);
			SSref.CompositeSampleOntoTrack(0.25f, 1f);
			SSref.CompositeSampleOntoTrack(0.75f, 1f);
			SSref.CompositeSampleOntoTrack(1f, 1f);
			SSref.CompositeSampleOntoTrack(1.25f, 1f);
		
			// Snare hits at 0.375, 0.625 and 1.125, the same times as the snare flashes and the
			// left stick strikes.
			SSref.CompositeSampleOntoTrackA(0.375f, 1f);
			SSref.CompositeSampleOntoTrackA(0.625f, 1f);
			SSref.CompositeSampleOntoTrackA(1.125f, 1f);
		
			// Hi-hat hits at 0, 0.375, 0.75 and 1.125 at gain 0.7, matching the hi-hat flashes and
			// the right stick's down keys.
			SSref.CompositeSampleOntoTrackB(0f, 0.7f);
			SSref.CompositeSampleOntoTrackB(0.375f, 0.7f);
			SSref.CompositeSampleOntoTrackB(0.75f, 0.7f);
			SSref.CompositeSampleOntoTrackB(1.125f, 0.7f);
		
			// Step two repeats step one in its own buffer and adds one kick.
			SSref.PCMAll = SSref.PCMBufferStepTwoF;
			SSref.CompositeSampleOntoTrack(0f, 1f);
			SSref.CompositeSampleOntoTrack(0.25f, 1f);
			SSref.CompositeSampleOntoTrack(0.75f, 1f);
			// The extra kick at 0.875 uses gain 0.6, softer than the main kicks at 1; it is the
			// hit the left pedal and the step2 kick flash show.
			SSref.CompositeSampleOntoTrack(0.875f, 0.6f);
			SSref.CompositeSampleOntoTrack(1f, 1f);
			SSref.CompositeSampleOntoTrack(1.25f, 1f);
		
			SSref.CompositeSampleOntoTrackA(0.375f, 1f);
			SSref.CompositeSampleOntoTrackA(0.625f, 1f);
			SSref.CompositeSampleOntoTrackA(1.125f, 1f);
		
			SSref.CompositeSampleOntoTrackB(0f, 0.7f);
			SSref.CompositeSampleOntoTrackB(0.375f, 0.7f);
			SSref.CompositeSampleOntoTrackB(0.75f, 0.7f);
			SSref.CompositeSampleOntoTrackB(1.125f, 0.7f);
		
			// Step three adds a second soft kick ahead of step two's extra one.
			SSref.PCMAll = SSref.PCMBufferStepThreeF;
			SSref.CompositeSampleOntoTrack(0f, 1f);
			// The soft kick at 0.125 matches the left pedal press in step three and the extra
			// flash in the kick's step3 clip.
			SSref.CompositeSampleOntoTrack(0.125f, 0.6f);
			SSref.CompositeSampleOntoTrack(0.25f, 1f);
			SSref.CompositeSampleOntoTrack(0.75f, 1f);
			SSref.CompositeSampleOntoTrack(0.875f, 0.6f);
			SSref.CompositeSampleOntoTrack(1f, 1f);
			SSref.CompositeSampleOntoTrack(1.25f, 1f);
		
			SSref.CompositeSampleOntoTrackA(0.375f, 1f);
			SSref.CompositeSampleOntoTrackA(0.625f, 1f);
			SSref.CompositeSampleOntoTrackA(1.125f, 1f);
		
			SSref.CompositeSampleOntoTrackB(0f, 0.7f);
			SSref.CompositeSampleOntoTrackB(0.375f, 0.7f);
			SSref.CompositeSampleOntoTrackB(0.75f, 0.7f);
			SSref.CompositeSampleOntoTrackB(1.125f, 0.7f);
		
	}
	
	/// <summary>
	/// Composites the 2 second track: every time from Full multiplied by 4/3 and rounded to three
	/// places, with the same gains and the same step structure.
	/// </summary>
	void Third() {	
			// Each step's T buffer is selected through PCMAll before its hits, as in Full.
			SSref.PCMAll = SSref.PCMBufferStepOneT;
		
			SSref.CompositeSampleOntoTrack2(0f, 1f);
			// Kick times 0, 0.25, 0.75, 1.0 and 1.25 become 0, 0.333, 1, 1.333 and 1.666; for
			// example 1.25 × 4/3 = 1.666.
			SSref.CompositeSampleOntoTrack2(0.333f, 1f);
			SSref.CompositeSampleOntoTrack2(1f, 1f);
			SSref.CompositeSampleOntoTrack2(1.333f, 1f);
			SSref.CompositeSampleOntoTrack2(1.666f, 1f);
		
			// Snare times 0.375, 0.625 and 1.125 become 0.5, 0.833 and 1.5.
			SSref.CompositeSampleOntoTrack2A(0.5f, 1f);
			SSref.CompositeSampleOntoTrack2A(0.833f, 1f);
			SSref.CompositeSampleOntoTrack2A(1.5f, 1f);
				
			// Hi-hat times 0, 0.375, 0.75 and 1.125 become 0, 0.5, 1 and 1.5.
			SSref.CompositeSampleOntoTrack2B(0f, 0.7f);
			SSref.CompositeSampleOntoTrack2B(0.5f, 0.7f);
			SSref.CompositeSampleOntoTrack2B(1f, 0.7f);
			SSref.CompositeSampleOntoTrack2B(1.5f, 0.7f);
			
			SSref.PCMAll = SSref.PCMBufferStepTwoT;
			
			SSref.CompositeSampleOntoTrack2(0f, 1f);
			SSref.CompositeSampleOntoTrack2(0.333f, 1f);
			SSref.CompositeSampleOntoTrack2(1f, 1f);
			// Step two's soft kick: 0.875 × 4/3 = 1.166, still at gain 0.6.
			SSref.CompositeSampleOntoTrack2(1.166f, 0.6f);
			SSref.CompositeSampleOntoTrack2(1.333f, 1f);
			SSref.CompositeSampleOntoTrack2(1.666f, 1f);
		
			SSref.CompositeSampleOntoTrack2A(0.5f, 1f);
			SSref.CompositeSampleOntoTrack2A(0.833f, 1f);
			SSref.CompositeSampleOntoTrack2A(1.5f, 1f);
				
			SSref.CompositeSampleOntoTrack2B(0f, 0.7f);
			SSref.CompositeSampleOntoTrack2B(0.5f, 0.7f);
			SSref.CompositeSampleOntoTrack2B(1f, 0.7f);
			SSref.CompositeSampleOntoTrack2B(1.5f, 0.7f);
			
			SSref.PCMAll = SSref.PCMBufferStepThreeT;
			
			SSref.CompositeSampleOntoTrack2(0f, 1f);
			// Step three's soft kick: 0.125 × 4/3 = 0.166, alongside the 1.166 one.
			SSref.CompositeSampleOntoTrack2(0.166f, 0.6f);
			SSref.CompositeSampleOntoTrack2(0.333f, 1f);
			SSref.CompositeSampleOntoTrack2(1f, 1f);
			SSref.CompositeSampleOntoTrack2(1.166f, 0.6f);
			SSref.CompositeSampleOntoTrack2(1.333f, 1f);
			SSref.CompositeSampleOntoTrack2(1.666f, 1f);
		
			SSref.CompositeSampleOntoTrack2A(0.5f, 1f);
			SSref.CompositeSampleOntoTrack2A(0.833f, 1f);
			SSref.CompositeSampleOntoTrack2A(1.5f, 1f);
				
			SSref.CompositeSampleOntoTrack2B(0f, 0.7f);
			SSref.CompositeSampleOntoTrack2B(0.5f, 0.7f);
			SSref.CompositeSampleOntoTrack2B(1f, 0.7f);
			SSref.CompositeSampleOntoTrack2B(1.5f, 0.7f);
		
	}
	
	/// <summary>
	/// Composites the 3 second track: every time from Full doubled, with the same gains and steps,
	/// and then schedules Assign.
	/// </summary>
	void Half() {
			// Step one's H buffer is selected before its hits, as in Full.
			SSref.PCMAll = SSref.PCMBufferStepOneH;	
		
			SSref.CompositeSampleOntoTrack3(0f, 1f);
			// Kick times doubled: 0.25 to 0.5, 0.75 to 1.5, 1.0 to 2, 1.25 to 2.5.
			SSref.CompositeSampleOntoTrack3(0.5f, 1f);
			SSref.CompositeSampleOntoTrack3(1.5f, 1f);
			SSref.CompositeSampleOntoTrack3(2f, 1f);
			SSref.CompositeSampleOntoTrack3(2.5f, 1f);			
			
			// Snare times doubled: 0.375, 0.625 and 1.125 become 0.75, 1.25 and 2.25.
			SSref.CompositeSampleOntoTrack3A(0.75f, 1f);
			SSref.CompositeSampleOntoTrack3A(1.25f, 1f);
			SSref.CompositeSampleOntoTrack3A(2.25f, 1f);
			
				
			// Hi-hat times doubled: 0, 0.75, 1.5 and 2.25.
			SSref.CompositeSampleOntoTrack3B(0f, 0.7f);
			SSref.CompositeSampleOntoTrack3B(0.75f, 0.7f);
			SSref.CompositeSampleOntoTrack3B(1.5f, 0.7f);
			SSref.CompositeSampleOntoTrack3B(2.25f, 0.7f);
			
			SSref.PCMAll = SSref.PCMBufferStepTwoH;
			
			SSref.CompositeSampleOntoTrack3(0f, 1f);
			SSref.CompositeSampleOntoTrack3(0.5f, 1f);
			SSref.CompositeSampleOntoTrack3(1.5f, 1f);
			// Step two's soft kick: 0.875 × 2 = 1.75.
			SSref.CompositeSampleOntoTrack3(1.75f, 0.6f);
			SSref.CompositeSampleOntoTrack3(2f, 1f);
			SSref.CompositeSampleOntoTrack3(2.5f, 1f);			
			
			SSref.CompositeSampleOntoTrack3A(0.75f, 1f);
			SSref.CompositeSampleOntoTrack3A(1.25f, 1f);
			SSref.CompositeSampleOntoTrack3A(2.25f, 1f);
		
							
			SSref.CompositeSampleOntoTrack3B(0f, 0.7f);
			SSref.CompositeSampleOntoTrack3B(0.75f, 0.7f);
			SSref.CompositeSampleOntoTrack3B(1.5f, 0.7f);
			SSref.CompositeSampleOntoTrack3B(2.25f, 0.7f);
			
			SSref.PCMAll = SSref.PCMBufferStepThreeH;
			
			SSref.CompositeSampleOntoTrack3(0f, 1f);
			// Step three's soft kick: 0.125 × 2 = 0.25.
			SSref.CompositeSampleOntoTrack3(0.25f, 0.6f);
			SSref.CompositeSampleOntoTrack3(0.5f, 1f);
			SSref.CompositeSampleOntoTrack3(1.5f, 1f);
			SSref.CompositeSampleOntoTrack3(1.75f, 0.6f);
			SSref.CompositeSampleOntoTrack3(2f, 1f);
			SSref.CompositeSampleOntoTrack3(2.5f, 1f);			
			
			SSref.CompositeSampleOntoTrack3A(0.75f, 1f);
			SSref.CompositeSampleOntoTrack3A(1.25f, 1f);
			SSref.CompositeSampleOntoTrack3A(2.25f, 1f);		
			
			SSref.CompositeSampleOntoTrack3B(0f, 0.7f);
			SSref.CompositeSampleOntoTrack3B(0.75f, 0.7f);
			SSref.CompositeSampleOntoTrack3B(1.5f, 0.7f);
			SSref.CompositeSampleOntoTrack3B(2.25f, 0.7f);
		
		// Delayed by 0.05 seconds instead of called directly, so it runs after Start has returned
		// and Third's compositing has finished, even though Half is called before Third.
		Invoke("Assign", 0.05f);
	
	}

	/// <summary>
	/// Invoked by name from Half, so renaming this method would break that call without a compile
	/// error.
	/// </summary>
	void Assign() {			
		SSref.Assign(1);
	}
	
}//end of class
