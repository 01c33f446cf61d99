/*
 * Sets up one drum pattern for a shared sequencer and drum animation. Awake pushes loop lengths
 * for three tempos into SSref, turns on the limb animators, passes wait times to AnimationControl,
 * calls the inherited Set() and caches rest poses and Animation components. Start then writes
 * audio through Full(), Half() and Third(), each of which composites kick, snare and hi-hat hits
 * into three step buffers, with loop lengths of 1.5, 3 and 2 seconds. Start also builds looping
 * legacy clips named step1 to step3 for each drum icon, stick, pedal and beater. The hit times
 * written to audio in Full() are the same times at which the 1.5-second clips flash an icon or
 * bring a stick, pedal or beater down, so changing one side needs a matching change on the other.
 */
using UnityEngine;
using System;

/// <summary>
/// Apart from the six timing fields below, everything this class reads and writes (SSref, Set, the
/// pose fields, the clip and keyframe fields, the drum objects and Animation references) comes from
/// BaseFillsNew.
/// </summary>
public class MountainRiverSteps : BaseFillsNew
{
	/// <summary>
	/// Wait handed to AnimationControl for the Full tempo. It equals trackDuration, so the wait and
	/// the loop are both 1.5 seconds.
	/// </summary>
	private float fullWait=1.5f;
	/// <summary>
	/// Wait for the Third tempo, equal to trackDuration2. Third() places its hits at the Full times
	/// multiplied by 4/3, so .375 becomes .5.
	/// </summary>
	private float thirdWait=2f;
	/// <summary>
	/// Wait for the Half tempo, equal to trackDuration3. Half() doubles the Full hit times, so
	/// 1.125 becomes 2.25.
	/// </summary>
	private float halfWait=3;
	/// <summary>
	/// Loop length in seconds for the Full tempo. Every curve built in Start closes with a key at
	/// 1.5 to match it.
	/// </summary>
	private float trackDuration=1.5f;
	/// <summary>
	/// Loop length for the Third tempo. Its last kick hit, at 1.75, sits a quarter second before
	/// the loop ends.
	/// </summary>
	private float trackDuration2=2f;
	/// <summary>
	/// Loop length for the Half tempo. Half() places its last kick at 2.625, which is 0.375 before
	/// the end.
	/// </summary>
	private float trackDuration3=3f;
	/// <summary>
	/// Unity runs Awake before Start, so the durations, cached poses and Animation references set
	/// here are in place when Start builds clips from them.
	/// </summary>
	void Awake()
	{
		// All four step slots of a tempo get the same length. The F, T and H suffixes pair with
		// Full, Third and Half, as the PCMBuffer each of those methods selects shows.
		SSref.stDur1F=trackDuration;     SSref.stDur2F=trackDuration;     SSref.stDur3F=trackDuration;     SSref.stDur4F=trackDuration;
		SSref.stDur1T=trackDuration2;    SSref.stDur2T=trackDuration2;    SSref.stDur3T=trackDuration2;    SSref.stDur4T=trackDuration2;
		SSref.stDur1H=trackDuration3;    SSref.stDur2H=trackDuration3;    SSref.stDur3H=trackDuration3;    SSref.stDur4H=trackDuration3;
		// Called only after all twelve durations above have been stored; the argument 1 is passed
		// as it stands.
		SSref.TrackDurAssign(1);

		// Turns on every limb animator that Start builds clips for: kick, snare, hi-hat, both
		// sticks and both kick feet.
		KickAnim.isKick=true;  
		SnareAnim.isSnare=true;  
		HihatAnim.isHihat=true; 
		RightStickAnimationScript.isRstickUsed = true;
		LeftStickAnimationScript.isLstickUsed = true;
		KickThreeDAnimL.isKickL = true;
		KickThreeDAnimR.isKickR = true;
		
		// Step count and per-tempo waits are shared with AnimationControl through static fields,
		// and each wait equals the matching track duration.
		AnimationControl.stepMax = 4;
		AnimationControl.fullWaitS = fullWait;
		AnimationControl.thirdWaitS = thirdWait;
		AnimationControl.halfWaitS = halfWait;
		
		
		// Set() has to come before the caching below, which reads spl, srl, hpr, hrur and the four
		// up rotations. Start also builds its keyframes from these pose fields.
		Set();
		//Cache the values for reverting
		LeftStickAnimationScript.LSstartingPos = spl;
		LeftStickAnimationScript.LSstartingRot = srl;
		RightStickAnimationScript.RSstartingPos = hpr;
		RightStickAnimationScript.RSstartingRot = hrur;
		// Only the up rotations of the four foot parts are cached. The left side's clips rest on
		// these between hits, while the right side's clips start on their down poses.
		ManagerN.kpLStartRot= LPU;
		ManagerN.kbLStartRot= LBU;
		ManagerN.kpRStartRot= RPU;
		ManagerN.kbRStartRot= RBU;	
		
		//animation components
		kAnim = kickColorChange.gameObject.GetComponent<Animation>();
		sAnim = snareColorChange.gameObject.GetComponent<Animation>();
		hAnim = hihatColorChange.gameObject.GetComponent<Animation>();
		lsAnim = leftStick.gameObject.GetComponent<Animation>();
		rsAnim = rightStick.gameObject.GetComponent<Animation>();

		// Both kick feet are fetched, although the left pedal and beater get curves only for
		// step3.
		kpRAnim = kickPedalR.gameObject.GetComponent<Animation>();
		kbRAnim = kickBeaterR.gameObject.GetComponent<Animation>();
		kpLAnim = kickPedalL.gameObject.GetComponent<Animation>();
		kbLAnim = kickBeaterL.gameObject.GetComponent<Animation>();
	}
	
	/// <summary>
	/// Composites the audio first, then builds the clips. Every clip time here is written for the
	/// 1.5-second Full loop.
	/// </summary>
	void Start () 
	{		
		// The order matters for Assign. Half() schedules it through Invoke, and Third() runs
		// straight afterwards in this same call, so all three tempos are composited before Assign
		// fires.
		Full();
		Half();
		Third();
		 
		
		kAnim.GetComponent<Animation>();
		// The kick icon gets an alpha curve and a scale curve per step. WK, SWK and SK differ only
		// in extra pulses: SWK adds one at .187 and SK adds .093 and .187, matching the added kick
		// hits of foot 2 and foot 3 in Full().
		AnimationCurve MScurveWK = new AnimationCurve();
		AnimationCurve MScurveSWK = new AnimationCurve();
		AnimationCurve MScurveSK = new AnimationCurve();
		AnimationCurve AcurveWK = new AnimationCurve();
		AnimationCurve AcurveSWK = new AnimationCurve();
		AnimationCurve AcurveSK = new AnimationCurve();

		// Each pulse rises from 0 at the hit time minus .02, holds full from the hit to the hit
		// plus .02, and is back at 0 at the hit plus .04. For example, the .375 hit is keyed at
		// .355, .375, .395 and .415. The hit at 0 starts already lit.
		MScurveWK.AddKey(0f ,1f);
		MScurveWK.AddKey(.02f,1f);
		MScurveWK.AddKey(.04f,0f);
		MScurveWK.AddKey(.355f,0f);
		MScurveWK.AddKey(.375f, 1f);
		MScurveWK.AddKey(.395f,1f);
		MScurveWK.AddKey(.415f,0f);	
		MScurveWK.AddKey(.73f,0f);
		MScurveWK.AddKey(.75f, 1f);
		MScurveWK.AddKey(.77f,1f);
		MScurveWK.AddKey(.79f,0f);	
		MScurveWK.AddKey(1.105f,0f);
		MScurveWK.AddKey(1.125f, 1f);
		MScurveWK.AddKey(1.145f,1f);
		MScurveWK.AddKey(1.165f,0f);	
		MScurveWK.AddKey(1.292f,0f);
		MScurveWK.AddKey(1.312f, 1f);
		MScurveWK.AddKey(1.332f,1f);
		MScurveWK.AddKey(1.352f,0f);	
		// The closing key at 1.5 sets the curve length, so the looping clip repeats every 1.5
		// seconds rather than straight after the last pulse at 1.352.
		MScurveWK.AddKey(1.5f, 0f);

		// Same pulses as MScurveWK, plus one for the .187 hit.
		MScurveSWK.AddKey(0f ,1f);
		MScurveSWK.AddKey(.02f,1f);
		MScurveSWK.AddKey(.04f,0f);
		MScurveSWK.AddKey(.167f,0f);
		MScurveSWK.AddKey(.187f, 1f);
		MScurveSWK.AddKey(.207f,1f);
		MScurveSWK.AddKey(.227f,0f);	
		MScurveSWK.AddKey(.355f,0f);
		MScurveSWK.AddKey(.375f, 1f);
		MScurveSWK.AddKey(.395f,1f);
		MScurveSWK.AddKey(.415f,0f);	
		MScurveSWK.AddKey(.73f,0f);
		MScurveSWK.AddKey(.75f, 1f);
		MScurveSWK.AddKey(.77f,1f);
		MScurveSWK.AddKey(.79f,0f);	
		MScurveSWK.AddKey(1.105f,0f);
		MScurveSWK.AddKey(1.125f, 1f);
		MScurveSWK.AddKey(1.145f,1f);
		MScurveSWK.AddKey(1.165f,0f);	
		MScurveSWK.AddKey(1.292f,0f);
		MScurveSWK.AddKey(1.312f, 1f);
		MScurveSWK.AddKey(1.332f,1f);
		MScurveSWK.AddKey(1.352f,0f);	
		MScurveSWK.AddKey(1.5f, 0f);
		
		// Adds pulses at .093 and .187 to the foot 1 set. The .093 pulse matches the kick hit that
		// Full() passes .6 instead of 1.
		MScurveSK.AddKey(0f ,1f);
		MScurveSK.AddKey(.02f,1f);
		MScurveSK.AddKey(.04f,0f);
		MScurveSK.AddKey(.073f,0f);
		MScurveSK.AddKey(.093f, 1f);
		MScurveSK.AddKey(.113f,1f);
		MScurveSK.AddKey(.133f,0f);	
		MScurveSK.AddKey(.167f,0f);
		MScurveSK.AddKey(.187f, 1f);
		MScurveSK.AddKey(.207f,1f);
		MScurveSK.AddKey(.227f,0f);	
		MScurveSK.AddKey(.355f,0f);
		MScurveSK.AddKey(.375f, 1f);
		MScurveSK.AddKey(.395f,1f);
		MScurveSK.AddKey(.415f,0f);	
		MScurveSK.AddKey(.73f,0f);
		MScurveSK.AddKey(.75f, 1f);
		MScurveSK.AddKey(.77f,1f);
		MScurveSK.AddKey(.79f,0f);	
		MScurveSK.AddKey(1.105f,0f);
		MScurveSK.AddKey(1.125f, 1f);
		MScurveSK.AddKey(1.145f,1f);
		MScurveSK.AddKey(1.165f,0f);	
		MScurveSK.AddKey(1.292f,0f);
		MScurveSK.AddKey(1.312f, 1f);
		MScurveSK.AddKey(1.332f,1f);
		MScurveSK.AddKey(1.352f,0f);	
		MScurveSK.AddKey(1.5f, 0f);

		// The scale curves copy the alpha timings but peak at 0.03. Between pulses the icon
		// shrinks to zero scale as well as going transparent.
		AcurveWK.AddKey(0f ,0.03f);
		AcurveWK.AddKey(.02f,0.03f);
		AcurveWK.AddKey(.04f,0f);
		AcurveWK.AddKey(.355f,0f);
		AcurveWK.AddKey(.375f, 0.03f);
		AcurveWK.AddKey(.395f,0.03f);
		AcurveWK.AddKey(.415f,0f);	
		AcurveWK.AddKey(.73f,0f);
		AcurveWK.AddKey(.75f, 0.03f);
		AcurveWK.AddKey(.77f,0.03f);
		AcurveWK.AddKey(.79f,0f);	
		AcurveWK.AddKey(1.105f,0f);
		AcurveWK.AddKey(1.125f, 0.03f);
		AcurveWK.AddKey(1.145f,0.03f);
		AcurveWK.AddKey(1.165f,0f);	
		AcurveWK.AddKey(1.292f,0f);
		AcurveWK.AddKey(1.312f, 0.03f);
		AcurveWK.AddKey(1.332f,0.03f);
		AcurveWK.AddKey(1.352f,0f);	
		AcurveWK.AddKey(1.5f, 0f);
		
		// Scale twin of MScurveSWK, with the extra pulse at .187.
		AcurveSWK.AddKey(0f ,0.03f);
		AcurveSWK.AddKey(.02f,0.03f);
		AcurveSWK.AddKey(.04f,0f);
		AcurveSWK.AddKey(.167f,0f);
		AcurveSWK.AddKey(.187f, 0.03f);
		AcurveSWK.AddKey(.207f,0.03f);
		AcurveSWK.AddKey(.227f,0f);	
		AcurveSWK.AddKey(.355f,0f);
		AcurveSWK.AddKey(.375f, 0.03f);
		AcurveSWK.AddKey(.395f,0.03f);
		AcurveSWK.AddKey(.415f,0f);	
		AcurveSWK.AddKey(.73f,0f);
		AcurveSWK.AddKey(.75f, 0.03f);
		AcurveSWK.AddKey(.77f,0.03f);
		AcurveSWK.AddKey(.79f,0f);	
		AcurveSWK.AddKey(1.105f,0f);
		AcurveSWK.AddKey(1.125f, 0.03f);
		AcurveSWK.AddKey(1.145f,0.03f);
		AcurveSWK.AddKey(1.165f,0f);	
		AcurveSWK.AddKey(1.292f,0f);
		AcurveSWK.AddKey(1.312f, 0.03f);
		AcurveSWK.AddKey(1.332f,0.03f);
		AcurveSWK.AddKey(1.352f,0f);	
		AcurveSWK.AddKey(1.5f, 0f);
		
		// Scale twin of MScurveSK, with pulses at .093 and .187.
		AcurveSK.AddKey(0f ,0.03f);
		AcurveSK.AddKey(.02f,0.03f);
		AcurveSK.AddKey(.04f,0f);
		AcurveSK.AddKey(.073f,0f);
		AcurveSK.AddKey(.093f, 0.03f);
		AcurveSK.AddKey(.113f,0.03f);
		AcurveSK.AddKey(.133f,0f);	
		AcurveSK.AddKey(.167f,0f);
		AcurveSK.AddKey(.187f, 0.03f);
		AcurveSK.AddKey(.207f,0.03f);
		AcurveSK.AddKey(.227f,0f);	
		AcurveSK.AddKey(.355f,0f);
		AcurveSK.AddKey(.375f, 0.03f);
		AcurveSK.AddKey(.395f,0.03f);
		AcurveSK.AddKey(.415f,0f);	
		AcurveSK.AddKey(.73f,0f);
		AcurveSK.AddKey(.75f, 0.03f);
		AcurveSK.AddKey(.77f,0.03f);
		AcurveSK.AddKey(.79f,0f);	
		AcurveSK.AddKey(1.105f,0f);
		AcurveSK.AddKey(1.125f, 0.03f);
		AcurveSK.AddKey(1.145f,0.03f);
		AcurveSK.AddKey(1.165f,0f);	
		AcurveSK.AddKey(1.292f,0f);
		AcurveSK.AddKey(1.312f, 0.03f);
		AcurveSK.AddKey(1.332f,0.03f);
		AcurveSK.AddKey(1.352f,0f);	
		AcurveSK.AddKey(1.5f, 0f);

		// legacy must be true because clips are played through the Animation component, which only
		// runs legacy clips. The empty path binds each curve to the object that owns that
		// component.
		clipStep1 = new AnimationClip();
		clipStep1.legacy = true;
		// The same scale curve drives x and y, so both axes always have the same value.
		clipStep1.SetCurve("",typeof(GUITexture),"m_Color.a",MScurveWK);
		clipStep1.SetCurve("",typeof(Transform),"localScale.x",AcurveWK);
		clipStep1.SetCurve("",typeof(Transform),"localScale.y",AcurveWK);
		
		clipStep2 = new AnimationClip();
		clipStep2.legacy = true;
		clipStep2.SetCurve("",typeof(GUITexture),"m_Color.a",MScurveSWK);
		clipStep2.SetCurve("",typeof(Transform),"localScale.x",AcurveSWK);
		clipStep2.SetCurve("",typeof(Transform),"localScale.y",AcurveSWK);

		clipStep3 = new AnimationClip();
		clipStep3.legacy = true;
		clipStep3.SetCurve("",typeof(GUITexture),"m_Color.a",MScurveSK);
		clipStep3.SetCurve("",typeof(Transform),"localScale.x",AcurveSK);
		clipStep3.SetCurve("",typeof(Transform),"localScale.y",AcurveSK);
		
		// The kick icon gets a separate clip for each step name, unlike the snare and hi-hat,
		// which use one clip for all three.
		kAnim.AddClip(clipStep1, "step1");
		// Loop wrap makes each state restart when it reaches 1.5 seconds.
		kickColorChange.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;

		kAnim.AddClip(clipStep2, "step2");
		kickColorChange.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
	
		kAnim.AddClip(clipStep3, "step3");
		kickColorChange.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;
		
		
		// The snare pattern is the same for all three steps in Full(), so one pair of curves
		// serves step1 to step3.
		sAnim.GetComponent<Animation>();
		AnimationCurve MScurveU = new AnimationCurve();
		AnimationCurve AcurveU = new AnimationCurve();

		// Pulses at .281, .562 and .937, the TrackA hit times in Full(). Unlike the kick, each
		// pulse starts dark, rises over .02, holds .05 and fades over .05: for example .261, .281,
		// .331, .381.
		MScurveU.AddKey(0f ,0f);
		MScurveU.AddKey(.261f,0f);
		MScurveU.AddKey(.281f,1f);
		MScurveU.AddKey(.331f,1f);
		MScurveU.AddKey(.381f, 0f);
		MScurveU.AddKey(.542f,0f);
		MScurveU.AddKey(.562f,1f);	
		MScurveU.AddKey(.612f,1f);
		MScurveU.AddKey(.662f, 0f);
		MScurveU.AddKey(.917f,0f);
		MScurveU.AddKey(.937f,1f);	
		MScurveU.AddKey(.987f,1f);
		MScurveU.AddKey(1.037f, 0f);
		MScurveU.AddKey(1.5f, 0f);
		
		// Peak scale is .04, larger than the kick's .03.
		AcurveU.AddKey(0f ,0f);
		AcurveU.AddKey(.261f,0f);
		AcurveU.AddKey(.281f,.04f);
		AcurveU.AddKey(.331f,.04f);
		AcurveU.AddKey(.381f, 0f);
		AcurveU.AddKey(.542f,0f);
		AcurveU.AddKey(.562f,.04f);	
		AcurveU.AddKey(.612f,.04f);
		AcurveU.AddKey(.662f, 0f);
		AcurveU.AddKey(.917f,0f);
		AcurveU.AddKey(.937f,.04f);	
		AcurveU.AddKey(.987f,.04f);
		AcurveU.AddKey(1.037f, 0f);
		AcurveU.AddKey(1.5f, 0f);
		
		clip1Step1 = new AnimationClip();
		clip1Step1.legacy = true;
		clip1Step1.SetCurve("",typeof(GUITexture),"m_Color.a",MScurveU);
		clip1Step1.SetCurve("",typeof(Transform),"localScale.x",AcurveU);
		clip1Step1.SetCurve("",typeof(Transform),"localScale.y",AcurveU);
		
		
		// The same clip goes under all three names, so the snare looks the same whichever step is
		// played.
		sAnim.AddClip(clip1Step1, "step1");
		snareColorChange.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;

		sAnim.AddClip(clip1Step1, "step2");
		snareColorChange.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
		
		sAnim.AddClip(clip1Step1, "step3");
		snareColorChange.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;

		
	
		// Hi-hat pulses at 0, .375, .75 and 1.125, the TrackB hit times in Full(). Each holds for
		// .05 and fades over .05.
		hAnim.GetComponent<Animation>();
		AnimationCurve MScurveD = new AnimationCurve();
		AnimationCurve AcurveD = new AnimationCurve();

		MScurveD.AddKey(0f ,1f);
		MScurveD.AddKey(.05f,1f);
		MScurveD.AddKey(.1f,0f);
		MScurveD.AddKey(.355f,0f);
		MScurveD.AddKey(.375f, 1f);
		MScurveD.AddKey(.425f,1f);
		MScurveD.AddKey(.475f,0f);	
		MScurveD.AddKey(.73f,0f);
		MScurveD.AddKey(.75f, 1f);
		MScurveD.AddKey(.8f,1f);
		MScurveD.AddKey(.85f,0f);	
		MScurveD.AddKey(1.105f,0f);
		MScurveD.AddKey(1.125f, 1f);
		MScurveD.AddKey(1.175f,1f);
		MScurveD.AddKey(1.225f,0f);	
		MScurveD.AddKey(1.5f, 0f);
		
		// Scale peaks at .04, with the same timings as the alpha curve.
		AcurveD.AddKey(0f ,.04f);
		AcurveD.AddKey(.05f,.04f);
		AcurveD.AddKey(.1f,0f);
		AcurveD.AddKey(.355f,0f);
		AcurveD.AddKey(.375f, .04f);
		AcurveD.AddKey(.425f,.04f);
		AcurveD.AddKey(.475f,0f);	
		AcurveD.AddKey(.73f,0f);
		AcurveD.AddKey(.75f, .04f);
		AcurveD.AddKey(.8f,.04f);
		AcurveD.AddKey(.85f,0f);	
		AcurveD.AddKey(1.105f,0f);
		AcurveD.AddKey(1.125f, .04f);
		AcurveD.AddKey(1.175f,.04f);
		AcurveD.AddKey(1.225f,0f);	
		AcurveD.AddKey(1.5f, 0f);
		
		
		clip2Step1 = new AnimationClip();
		clip2Step1.legacy = true;
		clip2Step1.SetCurve("",typeof(GUITexture),"m_Color.a",MScurveD);
		clip2Step1.SetCurve("",typeof(Transform),"localScale.x",AcurveD);
		clip2Step1.SetCurve("",typeof(Transform),"localScale.y",AcurveD);
		
		
		// One clip for all three step names, since the TrackB hits are the same in every step.
		hAnim.AddClip(clip2Step1, "step1");
		hihatColorChange.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;

		hAnim.AddClip(clip2Step1, "step2");
		hihatColorChange.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
		
		hAnim.AddClip(clip2Step1, "step3");
		hihatColorChange.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;

	
		// The left stick clip uses three poses: srl, srul and srdl. It reaches srdl at .281, .562
		// and .937, the snare hit times, and srul .1 seconds before each hit; for example .181
		// comes before .281.
		lsAnim.GetComponent<Animation>();
		ksRotX = new Keyframe[10];
		ksRotY = new Keyframe[10];
		ksRotZ = new Keyframe[10];
		ksRotW = new Keyframe[10];

		// Each Keyframe array holds one quaternion component. The x, y, z and w arrays share their
		// times, so the four curves change together.
		ksRotX[0] = new Keyframe(0f,srl.x);
		ksRotY[0] = new Keyframe(0f,srl.y);
		ksRotZ[0] = new Keyframe(0f,srl.z);
		ksRotW[0] = new Keyframe(0f,srl.w);
		ksRotX[1] = new Keyframe(.181f,srul.x);
		ksRotY[1] = new Keyframe(.181f,srul.y);
		ksRotZ[1] = new Keyframe(.181f,srul.z);
		ksRotW[1] = new Keyframe(.181f,srul.w);
		ksRotX[2] = new Keyframe(.281f,srdl.x);
		ksRotY[2] = new Keyframe(.281f,srdl.y);
		ksRotZ[2] = new Keyframe(.281f,srdl.z);
		ksRotW[2] = new Keyframe(.281f,srdl.w);
		ksRotX[3] = new Keyframe(.462f,srul.x);
		ksRotY[3] = new Keyframe(.462f,srul.y);
		ksRotZ[3] = new Keyframe(.462f,srul.z);
		ksRotW[3] = new Keyframe(.462f,srul.w);
		ksRotX[4] = new Keyframe(.562f,srdl.x);
		ksRotY[4] = new Keyframe(.562f,srdl.y);
		ksRotZ[4] = new Keyframe(.562f,srdl.z);
		ksRotW[4] = new Keyframe(.562f,srdl.w);
		ksRotX[5] = new Keyframe(1.275f,srl.x);
		ksRotY[5] = new Keyframe(1.275f,srl.y);
		ksRotZ[5] = new Keyframe(1.275f,srl.z);
		ksRotW[5] = new Keyframe(1.275f,srl.w);
		ksRotX[6] = new Keyframe(.837f,srul.x);
		ksRotY[6] = new Keyframe(.837f,srul.y);
		ksRotZ[6] = new Keyframe(.837f,srul.z);
		ksRotW[6] = new Keyframe(.837f,srul.w);
		ksRotX[7] = new Keyframe(.937f,srdl.x);
		ksRotY[7] = new Keyframe(.937f,srdl.y);
		ksRotZ[7] = new Keyframe(.937f,srdl.z);
		ksRotW[7] = new Keyframe(.937f,srdl.w);
		// After the last snare hit the stick is back at srl by 1.087 and stays there through 1.5,
		// where it matches the key at 0.
		ksRotX[8] = new Keyframe(1.087f,srl.x);
		ksRotY[8] = new Keyframe(1.087f,srl.y);
		ksRotZ[8] = new Keyframe(1.087f,srl.z);
		ksRotW[8] = new Keyframe(1.087f,srl.w);
		ksRotX[9] = new Keyframe(1.5f,srl.x);
		ksRotY[9] = new Keyframe(1.5f,srl.y);
		ksRotZ[9] = new Keyframe(1.5f,srl.z);
		ksRotW[9] = new Keyframe(1.5f,srl.w);
		
		
		// The quaternion is split into four separate curves, one for each of localRotation.x to
		// localRotation.w.
		AnimationCurve xcurveK = new AnimationCurve(ksRotX);
		AnimationCurve ycurveK = new AnimationCurve(ksRotY);
		AnimationCurve zcurveK = new AnimationCurve(ksRotZ);
		AnimationCurve wcurveK = new AnimationCurve(ksRotW);

		clip4Step1 = new AnimationClip();
		clip4Step1.legacy = true;
		clip4Step1.SetCurve("",typeof(Transform),"localRotation.x",xcurveK);
		clip4Step1.SetCurve("",typeof(Transform),"localRotation.y",ycurveK);
		clip4Step1.SetCurve("",typeof(Transform),"localRotation.z",zcurveK);
		clip4Step1.SetCurve("",typeof(Transform),"localRotation.w",wcurveK);
		
	
		lsAnim.AddClip(clip4Step1, "step1");
		leftStick.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;

		lsAnim.AddClip(clip4Step1, "step2");
		leftStick.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
		
		lsAnim.AddClip(clip4Step1, "step3");
		leftStick.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;
		
		
		// The right stick follows the hi-hat. It is at hrdr at 0, .375, .75 and 1.125, moves to
		// hrr .075 or .125 after each hit, and reaches hrur .1 before the next hit; for example
		// .275 comes before .375.
		rsAnim.GetComponent<Animation>();
		ksRotX1 = new Keyframe[13];
		ksRotY1 = new Keyframe[13];
		ksRotZ1 = new Keyframe[13];
		ksRotW1 = new Keyframe[13];

		ksRotX1[0] = new Keyframe(0f,hrdr.x);
		ksRotY1[0] = new Keyframe(0f,hrdr.y);
		ksRotZ1[0] = new Keyframe(0f,hrdr.z);
		ksRotW1[0] = new Keyframe(0f,hrdr.w);
		ksRotX1[1] = new Keyframe(.075f,hrr.x);
		ksRotY1[1] = new Keyframe(.075f,hrr.y);
		ksRotZ1[1] = new Keyframe(.075f,hrr.z);
		ksRotW1[1] = new Keyframe(.075f,hrr.w);
		ksRotX1[2] = new Keyframe(.275f,hrur.x);
		ksRotY1[2] = new Keyframe(.275f,hrur.y);
		ksRotZ1[2] = new Keyframe(.275f,hrur.z);
		ksRotW1[2] = new Keyframe(.275f,hrur.w);
		ksRotX1[3] = new Keyframe(.375f,hrdr.x);
		ksRotY1[3] = new Keyframe(.375f,hrdr.y);
		ksRotZ1[3] = new Keyframe(.375f,hrdr.z);
		ksRotW1[3] = new Keyframe(.375f,hrdr.w);
		ksRotX1[4] = new Keyframe(.5f,hrr.x);
		ksRotY1[4] = new Keyframe(.5f,hrr.y);
		ksRotZ1[4] = new Keyframe(.5f,hrr.z);
		ksRotW1[4] = new Keyframe(.5f,hrr.w);
		ksRotX1[5] = new Keyframe(.65f,hrur.x);
		ksRotY1[5] = new Keyframe(.65f,hrur.y);
		ksRotZ1[5] = new Keyframe(.65f,hrur.z);
		ksRotW1[5] = new Keyframe(.65f,hrur.w);
		ksRotX1[6] = new Keyframe(.75f,hrdr.x);
		ksRotY1[6] = new Keyframe(.75f,hrdr.y);
		ksRotZ1[6] = new Keyframe(.75f,hrdr.z);
		ksRotW1[6] = new Keyframe(.75f,hrdr.w);
		ksRotX1[7] = new Keyframe(.875f,hrr.x);
		ksRotY1[7] = new Keyframe(.875f,hrr.y);
		ksRotZ1[7] = new Keyframe(.875f,hrr.z);
		ksRotW1[7] = new Keyframe(.875f,hrr.w);
		ksRotX1[8] = new Keyframe(1.025f,hrur.x);
		ksRotY1[8] = new Keyframe(1.025f,hrur.y);
		ksRotZ1[8] = new Keyframe(1.025f,hrur.z);
		ksRotW1[8] = new Keyframe(1.025f,hrur.w);
		ksRotX1[9] = new Keyframe(1.125f,hrdr.x);
		ksRotY1[9] = new Keyframe(1.125f,hrdr.y);
		ksRotZ1[9] = new Keyframe(1.125f,hrdr.z);
		ksRotW1[9] = new Keyframe(1.125f,hrdr.w);
		ksRotX1[10] = new Keyframe(1.25f,hrur.x);
		ksRotY1[10] = new Keyframe(1.25f,hrur.y);
		ksRotZ1[10] = new Keyframe(1.25f,hrur.z);
		ksRotW1[10] = new Keyframe(1.25f,hrur.w);
		// With no hi-hat hit after 1.125, the stick rises to hrur at 1.25, holds until 1.4 and
		// comes down at 1.5, which lines up with the hrdr key at 0 of the next loop.
		ksRotX1[11] = new Keyframe(1.4f,hrur.x);
		ksRotY1[11] = new Keyframe(1.4f,hrur.y);
		ksRotZ1[11] = new Keyframe(1.4f,hrur.z);
		ksRotW1[11] = new Keyframe(1.4f,hrur.w);
		ksRotX1[12] = new Keyframe(1.5f,hrdr.x);
		ksRotY1[12] = new Keyframe(1.5f,hrdr.y);
		ksRotZ1[12] = new Keyframe(1.5f,hrdr.z);
		ksRotW1[12] = new Keyframe(1.5f,hrdr.w);
		
		
		AnimationCurve xcurveK1 = new AnimationCurve(ksRotX1);
		AnimationCurve ycurveK1 = new AnimationCurve(ksRotY1);
		AnimationCurve zcurveK1 = new AnimationCurve(ksRotZ1);
		AnimationCurve wcurveK1 = new AnimationCurve(ksRotW1);

		clip3Step1 = new AnimationClip();
		clip3Step1.legacy = true;
		clip3Step1.SetCurve("",typeof(Transform),"localRotation.x",xcurveK1);
		clip3Step1.SetCurve("",typeof(Transform),"localRotation.y",ycurveK1);
		clip3Step1.SetCurve("",typeof(Transform),"localRotation.z",zcurveK1);
		clip3Step1.SetCurve("",typeof(Transform),"localRotation.w",wcurveK1);
		
	
		rsAnim.AddClip(clip3Step1, "step1");
		rightStick.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;

		rsAnim.AddClip(clip3Step1, "step2");
		rightStick.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
		
		rsAnim.AddClip(clip3Step1, "step3");
		rightStick.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;
		
		
		// Timing table for the right pedal and beater, with hits at 0, .187, .375, .75, 1.125 and
		// 1.312. Each down key has an up key .07 later (f02, f05, f08, f11, f14, f17), and the up
		// pose holds until .05 before the next hit (f03, f06, f09, f12, f15, then 1.45).
		float f01 =0; 
		float f02 =.07f;
		float f03 =.137f;
		float f04 =.187f;
		float f05 =.257f;
		float f06 =.325f;
		float f07 =.375f;
		float f08 =.445f;
		float f09 =.700f;
		float f10 =.75f;
		float f11 =.82f;
		float f12 =1.075f; 
		float f13 =1.125f;
		float f14 =1.195f;
		float f15 =1.262f;
		float f16 =1.312f; 
		float f17 =1.382f;
		
		
		
		// The step1 version has 16 keys and leaves out the .187 hit, matching kick foot 1 in
		// Full(). Key 2 uses .325, the same value as f06, which holds the pedal up from .07 until
		// .05 before the .375 hit.
		ksRotX2 = new Keyframe[16];
		ksRotY2 = new Keyframe[16];
		ksRotZ2 = new Keyframe[16];
		ksRotW2 = new Keyframe[16];

		ksRotX2[0] = new Keyframe(f01,RPD.x);
		ksRotY2[0] = new Keyframe(f01,RPD.y);
		ksRotZ2[0] = new Keyframe(f01,RPD.z);
		ksRotW2[0] = new Keyframe(f01,RPD.w);
		ksRotX2[1] = new Keyframe(f02,RPU.x);
		ksRotY2[1] = new Keyframe(f02,RPU.y);
		ksRotZ2[1] = new Keyframe(f02,RPU.z);
		ksRotW2[1] = new Keyframe(f02,RPU.w);
		ksRotX2[2] = new Keyframe(.325f,RPU.x);
		ksRotY2[2] = new Keyframe(.325f,RPU.y);
		ksRotZ2[2] = new Keyframe(.325f,RPU.z);
		ksRotW2[2] = new Keyframe(.325f,RPU.w);
		ksRotX2[3] = new Keyframe(f07,RPD.x);
		ksRotY2[3] = new Keyframe(f07,RPD.y);
		ksRotZ2[3] = new Keyframe(f07,RPD.z);
		ksRotW2[3] = new Keyframe(f07,RPD.w);
		ksRotX2[4] = new Keyframe(f08,RPU.x);
		ksRotY2[4] = new Keyframe(f08,RPU.y);
		ksRotZ2[4] = new Keyframe(f08,RPU.z);
		ksRotW2[4] = new Keyframe(f08,RPU.w);
		
		ksRotX2[5] = new Keyframe(f09,RPU.x);
		ksRotY2[5] = new Keyframe(f09,RPU.y);
		ksRotZ2[5] = new Keyframe(f09,RPU.z);
		ksRotW2[5] = new Keyframe(f09,RPU.w);
		ksRotX2[6] = new Keyframe(f10,RPD.x);
		ksRotY2[6] = new Keyframe(f10,RPD.y);
		ksRotZ2[6] = new Keyframe(f10,RPD.z);
		ksRotW2[6] = new Keyframe(f10,RPD.w);
		ksRotX2[7] = new Keyframe(f11,RPU.x);
		ksRotY2[7] = new Keyframe(f11,RPU.y);
		ksRotZ2[7] = new Keyframe(f11,RPU.z);
		ksRotW2[7] = new Keyframe(f11,RPU.w);
		ksRotX2[8] = new Keyframe(f12,RPU.x);
		ksRotY2[8] = new Keyframe(f12,RPU.y);
		ksRotZ2[8] = new Keyframe(f12,RPU.z);
		ksRotW2[8] = new Keyframe(f12,RPU.w);
		
		ksRotX2[9] = new Keyframe(f13,RPD.x);
		ksRotY2[9] = new Keyframe(f13,RPD.y);
		ksRotZ2[9] = new Keyframe(f13,RPD.z);
		ksRotW2[9] = new Keyframe(f13,RPD.w);
		ksRotX2[10] = new Keyframe(f14,RPU.x);
		ksRotY2[10] = new Keyframe(f14,RPU.y);
		ksRotZ2[10] = new Keyframe(f14,RPU.z);
		ksRotW2[10] = new Keyframe(f14,RPU.w);
		ksRotX2[11] = new Keyframe(f15,RPU.x);
		ksRotY2[11] = new Keyframe(f15,RPU.y);
		ksRotZ2[11] = new Keyframe(f15,RPU.z);
		ksRotW2[11] = new Keyframe(f15,RPU.w);
		ksRotX2[12] = new Keyframe(f16,RPD.x);
		ksRotY2[12] = new Keyframe(f16,RPD.y);
		ksRotZ2[12] = new Keyframe(f16,RPD.z);
		ksRotW2[12] = new Keyframe(f16,RPD.w);
		ksRotX2[13] = new Keyframe(f17,RPU.x);
		ksRotY2[13] = new Keyframe(f17,RPU.y);
		ksRotZ2[13] = new Keyframe(f17,RPU.z);
		ksRotW2[13] = new Keyframe(f17,RPU.w);
		ksRotX2[14] = new Keyframe(1.45f,RPU.x);
		ksRotY2[14] = new Keyframe(1.45f,RPU.y);
		ksRotZ2[14] = new Keyframe(1.45f,RPU.z);
		ksRotW2[14] = new Keyframe(1.45f,RPU.w);
		// Ending on RPD at 1.5 matches the RPD key at 0, so the loop joins without a jump.
		ksRotX2[15] = new Keyframe(1.5f,RPD.x);
		ksRotY2[15] = new Keyframe(1.5f,RPD.y);
		ksRotZ2[15] = new Keyframe(1.5f,RPD.z);
		ksRotW2[15] = new Keyframe(1.5f,RPD.w);
		
		
		// These curve locals are assigned again for the step2 clip below; clipKPLStep1 has already
		// been given these four curves.
		AnimationCurve xcurveKPL = new AnimationCurve(ksRotX2);
		AnimationCurve ycurveKPL = new AnimationCurve(ksRotY2);
		AnimationCurve zcurveKPL = new AnimationCurve(ksRotZ2);
		AnimationCurve wcurveKPL = new AnimationCurve(ksRotW2);
		clipKPLStep1 = new AnimationClip();
		clipKPLStep1.legacy = true;
		clipKPLStep1.SetCurve("",typeof(Transform),"localRotation.x",xcurveKPL);
		clipKPLStep1.SetCurve("",typeof(Transform),"localRotation.y",ycurveKPL);
		clipKPLStep1.SetCurve("",typeof(Transform),"localRotation.z",zcurveKPL);
		clipKPLStep1.SetCurve("",typeof(Transform),"localRotation.w",wcurveKPL);
			
		
		// New arrays are assigned rather than old ones edited, so the step1 curves built from the
		// 16-key arrays are left as they are. The 19 keys add the .187 hit, with f03 and f05
		// around it.
		ksRotX2 = new Keyframe[19];
		ksRotY2 = new Keyframe[19];
		ksRotZ2 = new Keyframe[19];
		ksRotW2 = new Keyframe[19];

		ksRotX2[0] = new Keyframe(f01,RPD.x);
		ksRotY2[0] = new Keyframe(f01,RPD.y);
		ksRotZ2[0] = new Keyframe(f01,RPD.z);
		ksRotW2[0] = new Keyframe(f01,RPD.w);
		ksRotX2[1] = new Keyframe(f02,RPU.x);
		ksRotY2[1] = new Keyframe(f02,RPU.y);
		ksRotZ2[1] = new Keyframe(f02,RPU.z);
		ksRotW2[1] = new Keyframe(f02,RPU.w);
		ksRotX2[2] = new Keyframe(f03,RPU.x);
		ksRotY2[2] = new Keyframe(f03,RPU.y);
		ksRotZ2[2] = new Keyframe(f03,RPU.z);
		ksRotW2[2] = new Keyframe(f03,RPU.w);
		ksRotX2[3] = new Keyframe(f04,RPD.x);
		ksRotY2[3] = new Keyframe(f04,RPD.y);
		ksRotZ2[3] = new Keyframe(f04,RPD.z);
		ksRotW2[3] = new Keyframe(f04,RPD.w);
		ksRotX2[4] = new Keyframe(f05,RPU.x);
		ksRotY2[4] = new Keyframe(f05,RPU.y);
		ksRotZ2[4] = new Keyframe(f05,RPU.z);
		ksRotW2[4] = new Keyframe(f05,RPU.w);
		ksRotX2[5] = new Keyframe(f06,RPU.x);
		ksRotY2[5] = new Keyframe(f06,RPU.y);
		ksRotZ2[5] = new Keyframe(f06,RPU.z);
		ksRotW2[5] = new Keyframe(f06,RPU.w);
		ksRotX2[6] = new Keyframe(f07,RPD.x);
		ksRotY2[6] = new Keyframe(f07,RPD.y);
		ksRotZ2[6] = new Keyframe(f07,RPD.z);
		ksRotW2[6] = new Keyframe(f07,RPD.w);
		ksRotX2[7] = new Keyframe(f08,RPU.x);
		ksRotY2[7] = new Keyframe(f08,RPU.y);
		ksRotZ2[7] = new Keyframe(f08,RPU.z);
		ksRotW2[7] = new Keyframe(f08,RPU.w);
		ksRotX2[8] = new Keyframe(f09,RPU.x);
		ksRotY2[8] = new Keyframe(f09,RPU.y);
		ksRotZ2[8] = new Keyframe(f09,RPU.z);
		ksRotW2[8] = new Keyframe(f09,RPU.w);
		ksRotX2[9] = new Keyframe(f10,RPD.x);
		ksRotY2[9] = new Keyframe(f10,RPD.y);
		ksRotZ2[9] = new Keyframe(f10,RPD.z);
		ksRotW2[9] = new Keyframe(f10,RPD.w);
		ksRotX2[10] = new Keyframe(f11,RPU.x);
		ksRotY2[10] = new Keyframe(f11,RPU.y);
		ksRotZ2[10] = new Keyframe(f11,RPU.z);
		ksRotW2[10] = new Keyframe(f11,RPU.w);
		ksRotX2[11] = new Keyframe(f12,RPU.x);
		ksRotY2[11] = new Keyframe(f12,RPU.y);
		ksRotZ2[11] = new Keyframe(f12,RPU.z);
		ksRotW2[11] = new Keyframe(f12,RPU.w);
		ksRotX2[12] = new Keyframe(f13,RPD.x);
		ksRotY2[12] = new Keyframe(f13,RPD.y);
		ksRotZ2[12] = new Keyframe(f13,RPD.z);
		ksRotW2[12] = new Keyframe(f13,RPD.w);
		ksRotX2[13] = new Keyframe(f14,RPU.x);
		ksRotY2[13] = new Keyframe(f14,RPU.y);
		ksRotZ2[13] = new Keyframe(f14,RPU.z);
		ksRotW2[13] = new Keyframe(f14,RPU.w);
		ksRotX2[14] = new Keyframe(f15,RPU.x);
		ksRotY2[14] = new Keyframe(f15,RPU.y);
		ksRotZ2[14] = new Keyframe(f15,RPU.z);
		ksRotW2[14] = new Keyframe(f15,RPU.w);
		ksRotX2[15] = new Keyframe(f16,RPD.x);
		ksRotY2[15] = new Keyframe(f16,RPD.y);
		ksRotZ2[15] = new Keyframe(f16,RPD.z);
		ksRotW2[15] = new Keyframe(f16,RPD.w);
		ksRotX2[16] = new Keyframe(f17,RPU.x);
		ksRotY2[16] = new Keyframe(f17,RPU.y);
		ksRotZ2[16] = new Keyframe(f17,RPU.z);
		ksRotW2[16] = new Keyframe(f17,RPU.w);
		ksRotX2[17] = new Keyframe(1.45f,RPU.x);
		ksRotY2[17] = new Keyframe(1.45f,RPU.y);
		ksRotZ2[17] = new Keyframe(1.45f,RPU.z);
		ksRotW2[17] = new Keyframe(1.45f,RPU.w);
		ksRotX2[18] = new Keyframe(1.5f,RPD.x);
		ksRotY2[18] = new Keyframe(1.5f,RPD.y);
		ksRotZ2[18] = new Keyframe(1.5f,RPD.z);
		ksRotW2[18] = new Keyframe(1.5f,RPD.w);
		
		
		xcurveKPL = new AnimationCurve(ksRotX2);
		ycurveKPL = new AnimationCurve(ksRotY2);
		zcurveKPL = new AnimationCurve(ksRotZ2);
		wcurveKPL = new AnimationCurve(ksRotW2);
		clipKPLStep2 = new AnimationClip();
		clipKPLStep2.legacy = true;
		clipKPLStep2.SetCurve("",typeof(Transform),"localRotation.x",xcurveKPL);
		clipKPLStep2.SetCurve("",typeof(Transform),"localRotation.y",ycurveKPL);
		clipKPLStep2.SetCurve("",typeof(Transform),"localRotation.z",zcurveKPL);
		clipKPLStep2.SetCurve("",typeof(Transform),"localRotation.w",wcurveKPL);

		// The right pedal uses the 19-key clip for both step2 and step3. The .093 hit that only
		// foot 3 has is animated on the left pedal instead.
		kpRAnim.AddClip(clipKPLStep1, "step1");
		kickPedalR.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;

		kpRAnim.AddClip(clipKPLStep2, "step2");
		kickPedalR.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
		
		kpRAnim.AddClip(clipKPLStep2, "step3");
		kickPedalR.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;
		
		
		// The beater keys use the same times as the pedal keys, with RBD and RBU in place of RPD
		// and RPU, so the two move together.
		ksRotX3 = new Keyframe[16];
		ksRotY3 = new Keyframe[16];
		ksRotZ3 = new Keyframe[16];
		ksRotW3 = new Keyframe[16];

		ksRotX3[0] = new Keyframe(f01,RBD.x);
		ksRotY3[0] = new Keyframe(f01,RBD.y);
		ksRotZ3[0] = new Keyframe(f01,RBD.z);
		ksRotW3[0] = new Keyframe(f01,RBD.w);
		ksRotX3[1] = new Keyframe(f02,RBU.x);
		ksRotY3[1] = new Keyframe(f02,RBU.y);
		ksRotZ3[1] = new Keyframe(f02,RBU.z);
		ksRotW3[1] = new Keyframe(f02,RBU.w);
		ksRotX3[2] = new Keyframe(.325f,RBU.x);
		ksRotY3[2] = new Keyframe(.325f,RBU.y);
		ksRotZ3[2] = new Keyframe(.325f,RBU.z);
		ksRotW3[2] = new Keyframe(.325f,RBU.w);
		ksRotX3[3] = new Keyframe(f07,RBD.x);
		ksRotY3[3] = new Keyframe(f07,RBD.y);
		ksRotZ3[3] = new Keyframe(f07,RBD.z);
		ksRotW3[3] = new Keyframe(f07,RBD.w);
		ksRotX3[4] = new Keyframe(f08,RBU.x);
		ksRotY3[4] = new Keyframe(f08,RBU.y);
		ksRotZ3[4] = new Keyframe(f08,RBU.z);
		ksRotW3[4] = new Keyframe(f08,RBU.w);
		ksRotX3[5] = new Keyframe(f09,RBU.x);
		ksRotY3[5] = new Keyframe(f09,RBU.y);
		ksRotZ3[5] = new Keyframe(f09,RBU.z);
		ksRotW3[5] = new Keyframe(f09,RBU.w);
		ksRotX3[6] = new Keyframe(f10,RBD.x);
		ksRotY3[6] = new Keyframe(f10,RBD.y);
		ksRotZ3[6] = new Keyframe(f10,RBD.z);
		ksRotW3[6] = new Keyframe(f10,RBD.w);
		ksRotX3[7] = new Keyframe(f11,RBU.x);
		ksRotY3[7] = new Keyframe(f11,RBU.y);
		ksRotZ3[7] = new Keyframe(f11,RBU.z);
		ksRotW3[7] = new Keyframe(f11,RBU.w);
		ksRotX3[8] = new Keyframe(f12,RBU.x);
		ksRotY3[8] = new Keyframe(f12,RBU.y);
		ksRotZ3[8] = new Keyframe(f12,RBU.z);
		ksRotW3[8] = new Keyframe(f12,RBU.w);
		ksRotX3[9] = new Keyframe(f13,RBD.x);
		ksRotY3[9] = new Keyframe(f13,RBD.y);
		ksRotZ3[9] = new Keyframe(f13,RBD.z);
		ksRotW3[9] = new Keyframe(f13,RBD.w);
		ksRotX3[10] = new Keyframe(f14,RBU.x);
		ksRotY3[10] = new Keyframe(f14,RBU.y);
		ksRotZ3[10] = new Keyframe(f14,RBU.z);
		ksRotW3[10] = new Keyframe(f14,RBU.w);
		ksRotX3[11] = new Keyframe(f15,RBU.x);
		ksRotY3[11] = new Keyframe(f15,RBU.y);
		ksRotZ3[11] = new Keyframe(f15,RBU.z);
		ksRotW3[11] = new Keyframe(f15,RBU.w);
		ksRotX3[12] = new Keyframe(f16,RBD.x);
		ksRotY3[12] = new Keyframe(f16,RBD.y);
		ksRotZ3[12] = new Keyframe(f16,RBD.z);
		ksRotW3[12] = new Keyframe(f16,RBD.w);
		ksRotX3[13] = new Keyframe(f17,RBU.x);
		ksRotY3[13] = new Keyframe(f17,RBU.y);
		ksRotZ3[13] = new Keyframe(f17,RBU.z);
		ksRotW3[13] = new Keyframe(f17,RBU.w);
		ksRotX3[14] = new Keyframe(1.45f,RBU.x);
		ksRotY3[14] = new Keyframe(1.45f,RBU.y);
		ksRotZ3[14] = new Keyframe(1.45f,RBU.z);
		ksRotW3[14] = new Keyframe(1.45f,RBU.w);
		ksRotX3[15] = new Keyframe(1.5f,RBD.x);
		ksRotY3[15] = new Keyframe(1.5f,RBD.y);
		ksRotZ3[15] = new Keyframe(1.5f,RBD.z);
		ksRotW3[15] = new Keyframe(1.5f,RBD.w);
		
		
		AnimationCurve xcurveKBL = new AnimationCurve(ksRotX3);
		AnimationCurve ycurveKBL = new AnimationCurve(ksRotY3);
		AnimationCurve zcurveKBL = new AnimationCurve(ksRotZ3);
		AnimationCurve wcurveKBL = new AnimationCurve(ksRotW3);
		clipKBLStep1 = new AnimationClip();
		clipKBLStep1.legacy = true;
		clipKBLStep1.SetCurve("",typeof(Transform),"localRotation.x",xcurveKBL);
		clipKBLStep1.SetCurve("",typeof(Transform),"localRotation.y",ycurveKBL);
		clipKBLStep1.SetCurve("",typeof(Transform),"localRotation.z",zcurveKBL);
		clipKBLStep1.SetCurve("",typeof(Transform),"localRotation.w",wcurveKBL);

		// Step2 beater keys: the same 19 times as the pedal's step2 clip, including the .187 hit.
		ksRotX3 = new Keyframe[19];
		ksRotY3 = new Keyframe[19];
		ksRotZ3 = new Keyframe[19];
		ksRotW3 = new Keyframe[19];

		ksRotX3[0] = new Keyframe(f01,RBD.x);
		ksRotY3[0] = new Keyframe(f01,RBD.y);
		ksRotZ3[0] = new Keyframe(f01,RBD.z);
		ksRotW3[0] = new Keyframe(f01,RBD.w);
		ksRotX3[1] = new Keyframe(f02,RBU.x);
		ksRotY3[1] = new Keyframe(f02,RBU.y);
		ksRotZ3[1] = new Keyframe(f02,RBU.z);
		ksRotW3[1] = new Keyframe(f02,RBU.w);
		ksRotX3[2] = new Keyframe(f03,RBU.x);
		ksRotY3[2] = new Keyframe(f03,RBU.y);
		ksRotZ3[2] = new Keyframe(f03,RBU.z);
		ksRotW3[2] = new Keyframe(f03,RBU.w);
		ksRotX3[3] = new Keyframe(f04,RBD.x);
		ksRotY3[3] = new Keyframe(f04,RBD.y);
		ksRotZ3[3] = new Keyframe(f04,RBD.z);
		ksRotW3[3] = new Keyframe(f04,RBD.w);
		ksRotX3[4] = new Keyframe(f05,RBU.x);
		ksRotY3[4] = new Keyframe(f05,RBU.y);
		ksRotZ3[4] = new Keyframe(f05,RBU.z);
		ksRotW3[4] = new Keyframe(f05,RBU.w);
		ksRotX3[5] = new Keyframe(f06,RBU.x);
		ksRotY3[5] = new Keyframe(f06,RBU.y);
		ksRotZ3[5] = new Keyframe(f06,RBU.z);
		ksRotW3[5] = new Keyframe(f06,RBU.w);
		ksRotX3[6] = new Keyframe(f07,RBD.x);
		ksRotY3[6] = new Keyframe(f07,RBD.y);
		ksRotZ3[6] = new Keyframe(f07,RBD.z);
		ksRotW3[6] = new Keyframe(f07,RBD.w);
		ksRotX3[7] = new Keyframe(f08,RBU.x);
		ksRotY3[7] = new Keyframe(f08,RBU.y);
		ksRotZ3[7] = new Keyframe(f08,RBU.z);
		ksRotW3[7] = new Keyframe(f08,RBU.w);
		ksRotX3[8] = new Keyframe(f09,RBU.x);
		ksRotY3[8] = new Keyframe(f09,RBU.y);
		ksRotZ3[8] = new Keyframe(f09,RBU.z);
		ksRotW3[8] = new Keyframe(f09,RBU.w);
		ksRotX3[9] = new Keyframe(f10,RBD.x);
		ksRotY3[9] = new Keyframe(f10,RBD.y);
		ksRotZ3[9] = new Keyframe(f10,RBD.z);
		ksRotW3[9] = new Keyframe(f10,RBD.w);
		ksRotX3[10] = new Keyframe(f11,RBU.x);
		ksRotY3[10] = new Keyframe(f11,RBU.y);
		ksRotZ3[10] = new Keyframe(f11,RBU.z);
		ksRotW3[10] = new Keyframe(f11,RBU.w);
		ksRotX3[11] = new Keyframe(f12,RBU.x);
		ksRotY3[11] = new Keyframe(f12,RBU.y);
		ksRotZ3[11] = new Keyframe(f12,RBU.z);
		ksRotW3[11] = new Keyframe(f12,RBU.w);
		ksRotX3[12] = new Keyframe(f13,RBD.x);
		ksRotY3[12] = new Keyframe(f13,RBD.y);
		ksRotZ3[12] = new Keyframe(f13,RBD.z);
		ksRotW3[12] = new Keyframe(f13,RBD.w);
		ksRotX3[13] = new Keyframe(f14,RBU.x);
		ksRotY3[13] = new Keyframe(f14,RBU.y);
		ksRotZ3[13] = new Keyframe(f14,RBU.z);
		ksRotW3[13] = new Keyframe(f14,RBU.w);
		ksRotX3[14] = new Keyframe(f15,RBU.x);
		ksRotY3[14] = new Keyframe(f15,RBU.y);
		ksRotZ3[14] = new Keyframe(f15,RBU.z);
		ksRotW3[14] = new Keyframe(f15,RBU.w);
		ksRotX3[15] = new Keyframe(f16,RBD.x);
		ksRotY3[15] = new Keyframe(f16,RBD.y);
		ksRotZ3[15] = new Keyframe(f16,RBD.z);
		ksRotW3[15] = new Keyframe(f16,RBD.w);
		ksRotX3[16] = new Keyframe(f17,RBU.x);
		ksRotY3[16] = new Keyframe(f17,RBU.y);
		ksRotZ3[16] = new Keyframe(f17,RBU.z);
		ksRotW3[16] = new Keyframe(f17,RBU.w);
		ksRotX3[17] = new Keyframe(1.45f,RBU.x);
		ksRotY3[17] = new Keyframe(1.45f,RBU.y);
		ksRotZ3[17] = new Keyframe(1.45f,RBU.z);
		ksRotW3[17] = new Keyframe(1.45f,RBU.w);
		ksRotX3[18] = new Keyframe(1.5f,RBD.x);
		ksRotY3[18] = new Keyframe(1.5f,RBD.y);
		ksRotZ3[18] = new Keyframe(1.5f,RBD.z);
		ksRotW3[18] = new Keyframe(1.5f,RBD.w);
		
		
		xcurveKBL = new AnimationCurve(ksRotX3);
		ycurveKBL = new AnimationCurve(ksRotY3);
		zcurveKBL = new AnimationCurve(ksRotZ3);
		wcurveKBL = new AnimationCurve(ksRotW3);
		clipKBLStep2 = new AnimationClip();
		clipKBLStep2.legacy = true;
		clipKBLStep2.SetCurve("",typeof(Transform),"localRotation.x",xcurveKBL);
		clipKBLStep2.SetCurve("",typeof(Transform),"localRotation.y",ycurveKBL);
		clipKBLStep2.SetCurve("",typeof(Transform),"localRotation.z",zcurveKBL);
		clipKBLStep2.SetCurve("",typeof(Transform),"localRotation.w",wcurveKBL);
		
		// The beater mirrors the pedal: the 16-key clip for step1 and the 19-key clip for step2
		// and step3.
		kbRAnim.AddClip(clipKBLStep1, "step1");
		kickBeaterR.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;

		kbRAnim.AddClip(clipKBLStep2, "step2");
		kickBeaterR.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
		
		kbRAnim.AddClip(clipKBLStep2, "step3");
		kickBeaterR.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;
		
		
		
		
		// Left foot timing: up at .043, down at .093 and back up at .163. That is .05 before and
		// .07 after the .093 hit, the same lead and return as the right foot.
		float f18 =.043f;
		float f19 =.093f;
		float f20 =.163f;

		
		ksRotX4 = new Keyframe[5];
		ksRotY4 = new Keyframe[5];
		ksRotZ4 = new Keyframe[5];
		ksRotW4 = new Keyframe[5];

		// The curve starts and ends at LPU, so the left foot stays up for the rest of the loop.
		ksRotX4[0] = new Keyframe(0f,LPU.x);
		ksRotY4[0] = new Keyframe(0f,LPU.y);
		ksRotZ4[0] = new Keyframe(0f,LPU.z);
		ksRotW4[0] = new Keyframe(0f,LPU.w);
		ksRotX4[1] = new Keyframe(f18,LPU.x);
		ksRotY4[1] = new Keyframe(f18,LPU.y);
		ksRotZ4[1] = new Keyframe(f18,LPU.z);
		ksRotW4[1] = new Keyframe(f18,LPU.w);
		ksRotX4[2] = new Keyframe(f19,LPD.x);
		ksRotY4[2] = new Keyframe(f19,LPD.y);
		ksRotZ4[2] = new Keyframe(f19,LPD.z);
		ksRotW4[2] = new Keyframe(f19,LPD.w);
		ksRotX4[3] = new Keyframe(f20,LPU.x);
		ksRotY4[3] = new Keyframe(f20,LPU.y);
		ksRotZ4[3] = new Keyframe(f20,LPU.z);
		ksRotW4[3] = new Keyframe(f20,LPU.w);
		ksRotX4[4] = new Keyframe(1.5f,LPU.x);
		ksRotY4[4] = new Keyframe(1.5f,LPU.y);
		ksRotZ4[4] = new Keyframe(1.5f,LPU.z);
		ksRotW4[4] = new Keyframe(1.5f,LPU.w);
		
		
		AnimationCurve xcurveKPL2 = new AnimationCurve(ksRotX4);
		AnimationCurve ycurveKPL2 = new AnimationCurve(ksRotY4);
		AnimationCurve zcurveKPL2 = new AnimationCurve(ksRotZ4);
		AnimationCurve wcurveKPL2 = new AnimationCurve(ksRotW4);
		// clipKPLStep1 and clipKPLStep2 now point to new clips with no curves. The right pedal
		// received the earlier clips before this, so only the left pedal gets the empty clips, and
		// it stays still in step1 and step2.
		clipKPLStep1 = new AnimationClip();
		clipKPLStep1.legacy = true;
		clipKPLStep2 = new AnimationClip();
		clipKPLStep2.legacy = true;
		clipKPLStep3 = new AnimationClip();
		clipKPLStep3.legacy = true;
		clipKPLStep3.SetCurve("",typeof(Transform),"localRotation.x",xcurveKPL2);
		clipKPLStep3.SetCurve("",typeof(Transform),"localRotation.y",ycurveKPL2);
		clipKPLStep3.SetCurve("",typeof(Transform),"localRotation.z",zcurveKPL2);
		clipKPLStep3.SetCurve("",typeof(Transform),"localRotation.w",wcurveKPL2);

		// Only the step3 name on the left pedal has a curve-bearing clip.
		kpLAnim.AddClip(clipKPLStep1, "step1");
		kickPedalL.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;

		kpLAnim.AddClip(clipKPLStep2, "step2");
		kickPedalL.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
		
		kpLAnim.AddClip(clipKPLStep3, "step3");
		kickPedalL.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;
		
		
		ksRotX5 = new Keyframe[5];
		ksRotY5 = new Keyframe[5];
		ksRotZ5 = new Keyframe[5];
		ksRotW5 = new Keyframe[5];

		ksRotX5[0] = new Keyframe(0f,LBU.x);
		ksRotY5[0] = new Keyframe(0f,LBU.y);
		ksRotZ5[0] = new Keyframe(0f,LBU.z);
		ksRotW5[0] = new Keyframe(0f,LBU.w);
		ksRotX5[1] = new Keyframe(f18,LBU.x);
		ksRotY5[1] = new Keyframe(f18,LBU.y);
		ksRotZ5[1] = new Keyframe(f18,LBU.z);
		ksRotW5[1] = new Keyframe(f18,LBU.w);
		ksRotX5[2] = new Keyframe(f19,LBD.x);
		ksRotY5[2] = new Keyframe(f19,LBD.y);
		ksRotZ5[2] = new Keyframe(f19,LBD.z);
		ksRotW5[2] = new Keyframe(f19,LBD.w);
		ksRotX5[3] = new Keyframe(f20,LBU.x);
		ksRotY5[3] = new Keyframe(f20,LBU.y);
		ksRotZ5[3] = new Keyframe(f20,LBU.z);
		ksRotW5[3] = new Keyframe(f20,LBU.w);
		ksRotX5[4] = new Keyframe(1.5f,LBU.x);
		ksRotY5[4] = new Keyframe(1.5f,LBU.y);
		ksRotZ5[4] = new Keyframe(1.5f,LBU.z);
		ksRotW5[4] = new Keyframe(1.5f,LBU.w);
		
		
		AnimationCurve xcurveKBL2 = new AnimationCurve(ksRotX5);
		AnimationCurve ycurveKBL2 = new AnimationCurve(ksRotY5);
		AnimationCurve zcurveKBL2 = new AnimationCurve(ksRotZ5);
		AnimationCurve wcurveKBL2 = new AnimationCurve(ksRotW5);
		// The same replacement for the beater clips: empty clips for step1 and step2, and the .093
		// tap for step3.
		clipKBLStep1 = new AnimationClip();
		clipKBLStep1.legacy = true;
		clipKBLStep2 = new AnimationClip();
		clipKBLStep2.legacy = true;
		clipKBLStep3 = new AnimationClip();
		clipKBLStep3.legacy = true;
		clipKBLStep3.SetCurve("",typeof(Transform),"localRotation.x",xcurveKBL2);
		clipKBLStep3.SetCurve("",typeof(Transform),"localRotation.y",ycurveKBL2);
		clipKBLStep3.SetCurve("",typeof(Transform),"localRotation.z",zcurveKBL2);
		clipKBLStep3.SetCurve("",typeof(Transform),"localRotation.w",wcurveKBL2);

		kbLAnim.AddClip(clipKBLStep1, "step1");
		kickBeaterL.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;

		kbLAnim.AddClip(clipKBLStep2, "step2");
		kickBeaterL.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
		
		// The left beater's step3 clip moves between LBU and LBD at the same times as the left
		// pedal.
		kbLAnim.AddClip(clipKBLStep3, "step3");
		kickBeaterL.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;
		
	}
//############################################################################### Full	
	void Full()
	{


		//KICK FOOT 1
		SSref.PCMAll=SSref.PCMBufferStepOneF;
		// Every block sets SSref.PCMAll before its composite calls, so each group of calls is made
		// with that step's buffer selected. The first argument is a time in seconds; these kick
		// times match the kick icon and right pedal keys.
		SSref.CompositeSampleOntoTrack(0f, 1f);
		SSref.CompositeSampleOntoTrack(.375f, 1f);
		SSref.CompositeSampleOntoTrack(.75f, 1f);
		SSref.CompositeSampleOntoTrack(1.125f, 1f);
		SSref.CompositeSampleOntoTrack(1.312f, 1f);
		
		// TrackA times match the snare icon and left stick keys. TrackB times, further down, match
		// the hi-hat icon and right stick, and every TrackB call passes .7.
		SSref.CompositeSampleOntoTrackA(.281f, 1f);
		SSref.CompositeSampleOntoTrackA(.562f, 1f);
		SSref.CompositeSampleOntoTrackA(.937f, 1f);
		
		SSref.CompositeSampleOntoTrackB(0, .7f);
		SSref.CompositeSampleOntoTrackB(.375f, .7f);
		SSref.CompositeSampleOntoTrackB(.75f, .7f);
		SSref.CompositeSampleOntoTrackB(1.125f, .7f);
		
		//KICK FOOT 2
		SSref.PCMAll=SSref.PCMBufferStepTwoF;
		// Foot 2 differs from foot 1 only by the extra hit at .187.
		SSref.CompositeSampleOntoTrack(0, 1f);
		SSref.CompositeSampleOntoTrack(.187f, 1f);
		SSref.CompositeSampleOntoTrack(.375f, 1f);
		SSref.CompositeSampleOntoTrack(.75f, 1f);
		SSref.CompositeSampleOntoTrack(1.125f, 1f);
		SSref.CompositeSampleOntoTrack(1.312f, 1f);
		
		SSref.CompositeSampleOntoTrackA(.281f, 1f);
		SSref.CompositeSampleOntoTrackA(.562f, 1f);
		SSref.CompositeSampleOntoTrackA(.937f, 1f);
		
		SSref.CompositeSampleOntoTrackB(0, .7f);
		SSref.CompositeSampleOntoTrackB(.375f, .7f);
		SSref.CompositeSampleOntoTrackB(.75f, .7f);
		SSref.CompositeSampleOntoTrackB(1.125f, .7f);
		
		//KICK FOOT 3
		SSref.PCMAll=SSref.PCMBufferStepThreeF;
		SSref.CompositeSampleOntoTrack(0, 1f);
		// The .093 hit gets .6 rather than 1; it is the hit the left pedal animates in step3.
		SSref.CompositeSampleOntoTrack(.093f, .6f);
		SSref.CompositeSampleOntoTrack(.187f, 1f);
		SSref.CompositeSampleOntoTrack(.375f, 1f);
		SSref.CompositeSampleOntoTrack(.75f, 1f);
		SSref.CompositeSampleOntoTrack(1.125f, 1f);
		SSref.CompositeSampleOntoTrack(1.312f, 1f);
		
		SSref.CompositeSampleOntoTrackA(.281f, 1f);
		SSref.CompositeSampleOntoTrackA(.562f, 1f);
		SSref.CompositeSampleOntoTrackA(.937f, 1f);
		
		SSref.CompositeSampleOntoTrackB(0, .7f);
		SSref.CompositeSampleOntoTrackB(.375f, .7f);
		SSref.CompositeSampleOntoTrackB(.75f, .7f);
		SSref.CompositeSampleOntoTrackB(1.125f, .7f);
	}
//############################################################################### Third
	void Third()
	{
		//KICK FOOT 1
		SSref.PCMAll=SSref.PCMBufferStepOneT;
		// The Track2 calls place the same pattern in the 2-second loop. Each time is the Full time
		// times 4/3, rounded: .281 becomes .375 and 1.312 becomes 1.75.
		SSref.CompositeSampleOntoTrack2(0, 1f);
		SSref.CompositeSampleOntoTrack2(.5f, 1f);
		SSref.CompositeSampleOntoTrack2(1, 1f);
		SSref.CompositeSampleOntoTrack2(1.5f, 1f);
		SSref.CompositeSampleOntoTrack2(1.75f, 1f);
		
		SSref.CompositeSampleOntoTrack2A(.375f, 1f);
		SSref.CompositeSampleOntoTrack2A(.75f, 1f);
		SSref.CompositeSampleOntoTrack2A(1.25f, 1f);
		
		SSref.CompositeSampleOntoTrack2B(0, .7f);
		SSref.CompositeSampleOntoTrack2B(.5f, .7f);
		SSref.CompositeSampleOntoTrack2B(1, .7f);
		SSref.CompositeSampleOntoTrack2B(1.5f, .7f);
		
		//KICK FOOT 2
		SSref.PCMAll=SSref.PCMBufferStepTwoT;
		SSref.CompositeSampleOntoTrack2(0, 1f);
		// .187 times 4/3 is .249, written as .25.
		SSref.CompositeSampleOntoTrack2(.25f, 1f);
		SSref.CompositeSampleOntoTrack2(.5f, 1f);
		SSref.CompositeSampleOntoTrack2(1f, 1f);
		SSref.CompositeSampleOntoTrack2(1.5f, 1f);
		SSref.CompositeSampleOntoTrack2(1.75f, 1f);
		
		SSref.CompositeSampleOntoTrack2A(.375f, 1f);
		SSref.CompositeSampleOntoTrack2A(.75f, 1f);
		SSref.CompositeSampleOntoTrack2A(1.25f, 1f);
		
		SSref.CompositeSampleOntoTrack2B(0, .7f);
		SSref.CompositeSampleOntoTrack2B(.5f, .7f);
		SSref.CompositeSampleOntoTrack2B(1, .7f);
		SSref.CompositeSampleOntoTrack2B(1.5f, .7f);
		
		//KICK FOOT 3
		SSref.PCMAll=SSref.PCMBufferStepThreeT;
		SSref.CompositeSampleOntoTrack2(0, 1f);
		// .093 times 4/3 is .124, written as .125, and it keeps the lower second argument .6.
		SSref.CompositeSampleOntoTrack2(.125f, .6f);
		SSref.CompositeSampleOntoTrack2(.25f, 1f);
		SSref.CompositeSampleOntoTrack2(.5f, 1f);
		SSref.CompositeSampleOntoTrack2(1f, 1f);
		SSref.CompositeSampleOntoTrack2(1.5f, 1f);
		SSref.CompositeSampleOntoTrack2(1.75f, 1f);
		
		SSref.CompositeSampleOntoTrack2A(.375f, 1f);
		SSref.CompositeSampleOntoTrack2A(.75f, 1f);
		SSref.CompositeSampleOntoTrack2A(1.25f, 1f);
		
		SSref.CompositeSampleOntoTrack2B(0, .7f);
		SSref.CompositeSampleOntoTrack2B(.5f, .7f);
		SSref.CompositeSampleOntoTrack2B(1, .7f);
		SSref.CompositeSampleOntoTrack2B(1.5f, .7f);
	}
//############################################################################### Half
	void Half()
	{
		//KICK FOOT 1
		SSref.PCMAll=SSref.PCMBufferStepOneH;
		// The Track3 calls place the pattern in the 3-second loop. Each time is the Full time
		// doubled: .937 becomes 1.875 and 1.312 becomes 2.625.
		SSref.CompositeSampleOntoTrack3(0, 1f);
		SSref.CompositeSampleOntoTrack3(.75f, 1f);
		SSref.CompositeSampleOntoTrack3(1.5f, 1f);
		SSref.CompositeSampleOntoTrack3(2.25f, 1f);
		SSref.CompositeSampleOntoTrack3(2.625f, 1f);
		
		SSref.CompositeSampleOntoTrack3A(.562f, 1f);
		SSref.CompositeSampleOntoTrack3A(1.125f, 1f);
		SSref.CompositeSampleOntoTrack3A(1.875f, 1f);
		
		SSref.CompositeSampleOntoTrack3B(0, .7f);
		SSref.CompositeSampleOntoTrack3B(.75f, .7f);
		SSref.CompositeSampleOntoTrack3B(1.5f, .7f);
		SSref.CompositeSampleOntoTrack3B(2.25f, .7f);

		//KICK FOOT 2
		SSref.PCMAll=SSref.PCMBufferStepTwoH;
		SSref.CompositeSampleOntoTrack3(0, 1f);
		SSref.CompositeSampleOntoTrack3(.375f, 1f);
		SSref.CompositeSampleOntoTrack3(.75f, 1f);
		SSref.CompositeSampleOntoTrack3(1.5f, 1f);
		SSref.CompositeSampleOntoTrack3(2.25f, 1f);
		SSref.CompositeSampleOntoTrack3(2.625f, 1f);
		
		SSref.CompositeSampleOntoTrack3A(.562f, 1f);
		SSref.CompositeSampleOntoTrack3A(1.125f, 1f);
		SSref.CompositeSampleOntoTrack3A(1.875f, 1f);
		
		SSref.CompositeSampleOntoTrack3B(0, .7f);
		SSref.CompositeSampleOntoTrack3B(.75f, .7f);
		SSref.CompositeSampleOntoTrack3B(1.5f, .7f);
		SSref.CompositeSampleOntoTrack3B(2.25f, .7f);
		
		//KICK FOOT 3
		SSref.PCMAll=SSref.PCMBufferStepThreeH;
		SSref.CompositeSampleOntoTrack3(0, 1f);
		// .093 doubled is .186, written as .187, and it still gets .6.
		SSref.CompositeSampleOntoTrack3(.187f, .6f);
		SSref.CompositeSampleOntoTrack3(.375f, 1f);
		SSref.CompositeSampleOntoTrack3(.75f, 1f);
		SSref.CompositeSampleOntoTrack3(1.5f, 1f);
		SSref.CompositeSampleOntoTrack3(2.25f, 1f);
		SSref.CompositeSampleOntoTrack3(2.625f, 1f);
		
		SSref.CompositeSampleOntoTrack3A(.562f, 1f);
		SSref.CompositeSampleOntoTrack3A(1.125f, 1f);
		SSref.CompositeSampleOntoTrack3A(1.875f, 1f);
		
		SSref.CompositeSampleOntoTrack3B(0, .7f);
		SSref.CompositeSampleOntoTrack3B(.75f, .7f);
		SSref.CompositeSampleOntoTrack3B(1.5f, .7f);
		SSref.CompositeSampleOntoTrack3B(2.25f, .7f);
		
		// Invoke delays Assign by .05 seconds, so Third(), which Start calls right after Half(),
		// has finished before SSref.Assign runs. The string is looked up by method name, so it
		// must match Assign exactly.
		Invoke("Assign",.05f);
	}

	/// <summary>
	/// Runs once, through the Invoke in Half(). It passes 1 to SSref.Assign, the same argument
	/// Awake gives TrackDurAssign.
	/// </summary>
	void Assign()
	{
		SSref.Assign(1);	
	}


}
