/*
 * Sets up one drum pattern, with three step variants at three track lengths, and builds looping
 * legacy animation clips that show it. Awake pushes track durations and wait times into SSref and
 * AnimationControl. It also sets the static use flags on the kick, snare, hihat, stick and
 * kick-pedal scripts, calls Set(), hands the resulting start poses to the stick scripts and
 * ManagerN, and caches the Animation components. Start first calls Full, Half and Third, which
 * point SSref.PCMAll at each per-step buffer in turn and composite samples onto three tracks at
 * listed times. It then builds curves for each drum display and limb and registers them as step1,
 * step2 and step3 in Loop mode. Half ends by scheduling Assign 0.05 s later, and Assign passes 1
 * to SSref.Assign once all three layouts have been composited.
 */
using UnityEngine;

public class HeavyBeaterSteps : BaseFillsNew
{
	/// <summary>
	/// Pause values handed to AnimationControl in Awake. fullWait equals trackDuration (1.5),
	/// thirdWait equals trackDuration2 (2) and halfWait equals trackDuration3 (3), so each pause
	/// matches its layout's length.
	/// </summary>
	private float fullWait = 1.5f;
	private float thirdWait = 2f;
	private float halfWait = 3f;


	/// <summary>
	/// Peak localScale for the kick display in Start. Each kick scale curve rises from 0 to this
	/// value and back, so the kick display shrinks to zero size between hits.
	/// </summary>
	private float z = 0.04f;
	/// <summary>
	/// Peak localScale for the snare and hihat displays, used like z but held longer at each hit.
	/// </summary>
	private float x = 0.05f;
	
	/// <summary>
	/// Length of the Full layout. Every curve built in Start ends its keys at 1.5, and Full places
	/// its last hit at 1.125.
	/// </summary>
	private float trackDuration = 1.5f;
	/// <summary>
	/// Length of the Third layout. Its ratio to trackDuration, 2/1.5 = 4/3, is the factor between
	/// Full's hit times and Third's: 0.281 × 4/3 ≈ 0.375 and 0.75 × 4/3 = 1.
	/// </summary>
	private float trackDuration2 = 2f;
	/// <summary>
	/// Length of the Half layout. The ratio 3/1.5 doubles Full's times, so 0.562 becomes 1.125 and
	/// 1.125 becomes 2.25 in Half.
	/// </summary>
	private float trackDuration3 = 3f;

	/// <summary>
	/// Runs before Start, so every duration, flag and start pose is in SSref, AnimationControl, the
	/// animation scripts and ManagerN before Start composites audio and builds clips.
	/// </summary>
	void Awake()
	{

		// All four F slots get 1.5, all four T slots 2 and all four H slots 3, so no slot within a
		// layout differs from another.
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

		// Called only after all twelve slots above are filled, so anything it reads from them sees
		// this class's values. It is given 1, the same value Assign later passes to SSref.Assign.
		SSref.TrackDurAssign(1);


		// These are static fields, shared by every instance of those script types. Setting them
		// marks kick, snare, hihat, both sticks and both kick pedals as used by this pattern.
		KickAnim.isKick = true;
		SnareAnim.isSnare = true;
		HihatAnim.isHihat = true;
		RightStickAnimationScript.isRstickUsed = true;
		LeftStickAnimationScript.isLstickUsed = true;
		KickThreeDAnimL.isKickL = true;
		KickThreeDAnimR.isKickR = true;

		// Static as well, so this value applies to AnimationControl as a whole, not to one object.
		AnimationControl.stepMax = 4;

		// The three wait fields get the same 1.5, 2 and 3 order as the F, T and H durations above.
		AnimationControl.fullWaitS = fullWait;
		AnimationControl.thirdWaitS = thirdWait;
		AnimationControl.halfWaitS = halfWait;
		
		// Set() belongs to the base class. The pose fields copied below are read only after it
		// returns, so any values it writes into spl, srl, hpr, hrur, LPU, LBU, RPU and RBU are
		// what the other scripts receive.
		Set();

		// The left stick starts from spl and srl. srl is also the rest key at 0 and 1.5 in the
		// left-stick clip built in Start, so the clip begins on the rotation given here.
		LeftStickAnimationScript.LSstartingPos = spl;
		LeftStickAnimationScript.LSstartingRot = srl;

		// The right stick's starting rotation is hrur, while its clip opens on hrdr. In that clip,
		// hrur is keyed 0.1 before each hrdr key.
		RightStickAnimationScript.RSstartingPos = hpr;
		RightStickAnimationScript.RSstartingRot = hrur;

		// The left pedal and beater start on LPU and LBU, the same poses their clips hold at time
		// 0 and at 1.5.
		ManagerN.kpLStartRot = LPU;
		ManagerN.kbLStartRot = LBU;

		// The right pedal and beater start on the up poses RPU and RBU, while their clips key the
		// down poses RPD and RBD at time 0.
		ManagerN.kpRStartRot = RPU;
		ManagerN.kbRStartRot = RBU;

				// Caches each Animation in the base-class fields. Start declares locals with the
				// same names, fetched again from the same objects, and works through those
				// instead.
				kAnim = kickColorChange.gameObject.GetComponent<Animation> ();
				sAnim = snareColorChange.gameObject.GetComponent<Animation> ();
				hAnim = hihatColorChange.gameObject.GetComponent<Animation> ();
				lsAnim = leftStick.gameObject.GetComponent<Animation> ();
				rsAnim = rightStick.gameObject.GetComponent<Animation> ();
				kpRAnim = kickPedalR.gameObject.GetComponent<Animation> ();
				kbRAnim = kickBeaterR.gameObject.GetComponent<Animation> ();
				kpLAnim = kickPedalL.gameObject.GetComponent<Animation> ();
				kbLAnim = kickBeaterL.gameObject.GetComponent<Animation> ();
	}
	
	/// <summary>
	/// Composites the audio first, then builds and registers every clip. Each Animation gets three
	/// named states: some share one clip under all three names, while others get a separate clip
	/// per step.
	/// </summary>
	void Start ()
	{
		// The call order is Full, Half, Third. Half schedules Assign through Invoke, which runs on
		// a later frame, so Third's compositing is already done by the time SSref.Assign(1) runs.
		Full ();
		Half ();
		Third ();
		
		// This local shadows the kAnim field; both refer to the Animation on kickColorChange.
		Animation kAnim = kickColorChange.GetComponent<Animation> ();
		// The kick gets three alpha curves and three scale curves, one pair per step name, because
		// the kick pattern is the part that differs between steps.
		AnimationCurve curveVisKStep1 = new AnimationCurve ();
		AnimationCurve curveVisKStep2 = new AnimationCurve ();
		AnimationCurve curveVisKStep3 = new AnimationCurve ();
		AnimationCurve curveVisKScaleStep1 = new AnimationCurve ();
		AnimationCurve curveVisKScaleStep2 = new AnimationCurve ();
		AnimationCurve curveVisKScaleStep3 = new AnimationCurve ();
		// Each kick hit takes four keys: 0 at 0.02 before the hit, 1 at the hit, 1 held for 0.02,
		// then 0 after another 0.02. The hit at 0.281 is keyed 0.261→0, 0.281→1, 0.301→1, 0.321→0.
		// The hit at 0 has no earlier time, so the curve starts at full value.
		curveVisKStep1.AddKey (0f, 1f);
		curveVisKStep1.AddKey (0.02f, 1f);
		curveVisKStep1.AddKey (0.04f, 0f);
		curveVisKStep1.AddKey (0.261f, 0f);
		curveVisKStep1.AddKey (0.281f, 1f);
		curveVisKStep1.AddKey (0.301f, 1f);
		curveVisKStep1.AddKey (0.321f, 0f);
		curveVisKStep1.AddKey (0.542f, 0f); 
		curveVisKStep1.AddKey (0.562f, 1f); 
		curveVisKStep1.AddKey (0.582f, 1f); 
		curveVisKStep1.AddKey (0.602f, 0f); 
		curveVisKStep1.AddKey (0.73f, 0f); 
		// Step one flashes at 0, 0.281, 0.562, 0.75 and 0.937, the same times Full passes to
		// CompositeSampleOntoTrack for step one.
		curveVisKStep1.AddKey (0.75f, 1f); 
		curveVisKStep1.AddKey (0.77f, 1f); 
		curveVisKStep1.AddKey (0.79f, 0f); 
		curveVisKStep1.AddKey (0.917f, 0f); 
		curveVisKStep1.AddKey (0.937f, 1f); 
		curveVisKStep1.AddKey (0.957f, 1f); 
		curveVisKStep1.AddKey (0.977f, 0f); 
		// The closing key at 1.5 keeps the curve at 0 from 0.977 to the end. The clip length
		// therefore equals trackDuration, and the loop wraps straight into the flash at 0.
		curveVisKStep1.AddKey (1.5f, 0f);

		// Step two is step one plus a flash at 0.468, the time Full adds, with 0.6, in its
		// step-two group.
		curveVisKStep2.AddKey (0f, 1f);
		curveVisKStep2.AddKey (0.02f, 1f);
		curveVisKStep2.AddKey (0.04f, 0f);
		curveVisKStep2.AddKey (0.261f, 0f);
		curveVisKStep2.AddKey (0.281f, 1f);
		curveVisKStep2.AddKey (0.301f, 1f);
		curveVisKStep2.AddKey (0.321f, 0f);
		curveVisKStep2.AddKey (0.448f, 0f);  
		curveVisKStep2.AddKey (0.468f, 1f);  
		curveVisKStep2.AddKey (0.488f, 1f);  
		curveVisKStep2.AddKey (0.508f, 0f);  
		curveVisKStep2.AddKey (0.542f, 0f);  
		curveVisKStep2.AddKey (0.562f, 1f);  
		curveVisKStep2.AddKey (0.582f, 1f);  
		curveVisKStep2.AddKey (0.602f, 0f);  
		curveVisKStep2.AddKey (0.73f, 0f);  
		curveVisKStep2.AddKey (0.75f, 1f);  
		curveVisKStep2.AddKey (0.77f, 1f);  
		curveVisKStep2.AddKey (0.79f, 0f);  
		curveVisKStep2.AddKey (0.917f, 0f);  
		curveVisKStep2.AddKey (0.937f, 1f);  
		curveVisKStep2.AddKey (0.957f, 1f);  
		curveVisKStep2.AddKey (0.977f, 0f);   
		curveVisKStep2.AddKey (1.5f, 0f);
		
		// Step three keeps 0.468 and adds 0.843, matching the two extra calls in Full's step-three
		// group.
		curveVisKStep3.AddKey (0f, 1f);
		curveVisKStep3.AddKey (0.02f, 1f);
		curveVisKStep3.AddKey (0.04f, 0f);
		curveVisKStep3.AddKey (0.261f, 0f);
		curveVisKStep3.AddKey (0.281f, 1f);
		curveVisKStep3.AddKey (0.301f, 1f);
		curveVisKStep3.AddKey (0.321f, 0f);
		curveVisKStep3.AddKey (0.448f, 0f); 
		curveVisKStep3.AddKey (0.468f, 1f); 
		curveVisKStep3.AddKey (0.488f, 1f); 
		curveVisKStep3.AddKey (0.508f, 0f); 
		curveVisKStep3.AddKey (0.542f, 0f); 
		curveVisKStep3.AddKey (0.562f, 1f); 
		curveVisKStep3.AddKey (0.582f, 1f); 
		curveVisKStep3.AddKey (0.602f, 0f); 
		curveVisKStep3.AddKey (0.73f, 0f); 
		curveVisKStep3.AddKey (0.75f, 1f); 
		curveVisKStep3.AddKey (0.77f, 1f); 
		curveVisKStep3.AddKey (0.79f, 0f); 
		// The 0.843 flash starts rising at 0.823, after the 0.75 flash has faded at 0.79, so the
		// two pulses don't overlap.
		curveVisKStep3.AddKey (0.823f, 0f); 
		curveVisKStep3.AddKey (0.843f, 1f); 
		curveVisKStep3.AddKey (0.863f, 1f); 
		curveVisKStep3.AddKey (0.883f, 0f); 
		curveVisKStep3.AddKey (0.917f, 0f); 
		curveVisKStep3.AddKey (0.937f, 1f); 
		curveVisKStep3.AddKey (0.957f, 1f); 
		curveVisKStep3.AddKey (0.977f, 0f); 
		curveVisKStep3.AddKey (1.5f, 0f);
		
		// The scale curves repeat the alpha keys with z in place of 1, so the display grows and
		// shrinks in step with its alpha.
		curveVisKScaleStep1.AddKey (0f, z);
		curveVisKScaleStep1.AddKey (0.02f, z);
		curveVisKScaleStep1.AddKey (0.04f, 0f);
		curveVisKScaleStep1.AddKey (0.261f, 0f);
		curveVisKScaleStep1.AddKey (0.281f, z);
		curveVisKScaleStep1.AddKey (0.301f, z);
		curveVisKScaleStep1.AddKey (0.321f, 0f);
		curveVisKScaleStep1.AddKey (0.542f, 0f); 
		curveVisKScaleStep1.AddKey (0.562f, z); 
		curveVisKScaleStep1.AddKey (0.582f, z); 
		curveVisKScaleStep1.AddKey (0.602f, 0f); 
		curveVisKScaleStep1.AddKey (0.73f, 0f); 
		curveVisKScaleStep1.AddKey (0.75f, z); 
		curveVisKScaleStep1.AddKey (0.77f, z); 
		curveVisKScaleStep1.AddKey (0.79f, 0f); 
		curveVisKScaleStep1.AddKey (0.917f, 0f); 
		curveVisKScaleStep1.AddKey (0.937f, z); 
		curveVisKScaleStep1.AddKey (0.957f, z); 
		curveVisKScaleStep1.AddKey (0.977f, 0f); 
		curveVisKScaleStep1.AddKey (1.5f, 0f);

		curveVisKScaleStep2.AddKey (0f, z);
		curveVisKScaleStep2.AddKey (0.02f, z);
		curveVisKScaleStep2.AddKey (0.04f, 0f);
		curveVisKScaleStep2.AddKey (0.261f, 0f);
		curveVisKScaleStep2.AddKey (0.281f, z);
		curveVisKScaleStep2.AddKey (0.301f, z);
		curveVisKScaleStep2.AddKey (0.321f, 0f);
		curveVisKScaleStep2.AddKey (0.448f, 0f); 
		curveVisKScaleStep2.AddKey (0.468f, z); 
		curveVisKScaleStep2.AddKey (0.488f, z); 
		curveVisKScaleStep2.AddKey (0.508f, 0f); 
		curveVisKScaleStep2.AddKey (0.542f, 0f); 
		curveVisKScaleStep2.AddKey (0.562f, z); 
		curveVisKScaleStep2.AddKey (0.582f, z); 
		curveVisKScaleStep2.AddKey (0.602f, 0f); 
		curveVisKScaleStep2.AddKey (0.73f, 0f); 
		curveVisKScaleStep2.AddKey (0.75f, z); 
		curveVisKScaleStep2.AddKey (0.77f, z); 
		curveVisKScaleStep2.AddKey (0.79f, 0f); 
		curveVisKScaleStep2.AddKey (0.917f, 0f); 
		curveVisKScaleStep2.AddKey (0.937f, z); 
		curveVisKScaleStep2.AddKey (0.957f, z); 
		curveVisKScaleStep2.AddKey (0.977f, 0f); 
		curveVisKScaleStep2.AddKey (1.5f, 0f); 
		
		curveVisKScaleStep3.AddKey (0f, z);
		curveVisKScaleStep3.AddKey (0.02f, z);
		curveVisKScaleStep3.AddKey (0.04f, 0f);
		curveVisKScaleStep3.AddKey (0.261f, 0f);
		curveVisKScaleStep3.AddKey (0.281f, z);
		curveVisKScaleStep3.AddKey (0.301f, z);
		curveVisKScaleStep3.AddKey (0.321f, 0f);
		curveVisKScaleStep3.AddKey (0.448f, 0f); 
		curveVisKScaleStep3.AddKey (0.468f, z); 
		curveVisKScaleStep3.AddKey (0.488f, z); 
		curveVisKScaleStep3.AddKey (0.508f, 0f); 
		curveVisKScaleStep3.AddKey (0.542f, 0f); 
		curveVisKScaleStep3.AddKey (0.562f, z); 
		curveVisKScaleStep3.AddKey (0.582f, z); 
		curveVisKScaleStep3.AddKey (0.602f, 0f); 
		curveVisKScaleStep3.AddKey (0.73f, 0f); 
		curveVisKScaleStep3.AddKey (0.75f, z); 
		curveVisKScaleStep3.AddKey (0.77f, z); 
		curveVisKScaleStep3.AddKey (0.79f, 0f); 
		curveVisKScaleStep3.AddKey (0.823f, 0f); 
		curveVisKScaleStep3.AddKey (0.843f, z); 
		curveVisKScaleStep3.AddKey (0.863f, z); 
		curveVisKScaleStep3.AddKey (0.883f, 0f);
		curveVisKScaleStep3.AddKey (0.917f, 0f); 
		curveVisKScaleStep3.AddKey (0.937f, z); 
		curveVisKScaleStep3.AddKey (0.957f, z); 
		curveVisKScaleStep3.AddKey (0.977f, 0f); 
		curveVisKScaleStep3.AddKey (1.5f, 0f); 
		
		clipStep1 = new AnimationClip ();
		// A clip built at run time must be marked legacy to be played through the Animation
		// component.
		clipStep1.legacy = true;
		// The empty path binds each curve to the object the Animation sits on. The same scale
		// curve drives localScale.x and localScale.y, so both axes always stay equal; localScale.z
		// is not animated.
		clipStep1.SetCurve (string.Empty, typeof(GUITexture), "m_Color.a", curveVisKStep1);
		clipStep1.SetCurve (string.Empty, typeof(Transform), "localScale.x", curveVisKScaleStep1);
		clipStep1.SetCurve (string.Empty, typeof(Transform), "localScale.y", curveVisKScaleStep1);
		
		clipStep2 = new AnimationClip ();
		clipStep2.legacy = true;
		clipStep2.SetCurve (string.Empty, typeof(GUITexture), "m_Color.a", curveVisKStep2);
		clipStep2.SetCurve (string.Empty, typeof(Transform), "localScale.x", curveVisKScaleStep2);
		clipStep2.SetCurve (string.Empty, typeof(Transform), "localScale.y", curveVisKScaleStep2);

		clipStep3 = new AnimationClip ();
		clipStep3.legacy = true;
		clipStep3.SetCurve (string.Empty, typeof(GUITexture), "m_Color.a", curveVisKStep3);
		clipStep3.SetCurve (string.Empty, typeof(Transform), "localScale.x", curveVisKScaleStep3);
		clipStep3.SetCurve (string.Empty, typeof(Transform), "localScale.y", curveVisKScaleStep3);

		// Each kick step gets its own clip. The state is then looked up by name to set Loop, so
		// the clip restarts from 0 after its last key at 1.5.
		kAnim.AddClip (clipStep1, "step1");
		kickColorChange.GetComponent<Animation> () ["step1"].wrapMode = WrapMode.Loop;
		
		kAnim.AddClip (clipStep2, "step2");
		kickColorChange.GetComponent<Animation> () ["step2"].wrapMode = WrapMode.Loop;

		kAnim.AddClip (clipStep3, "step3");
		kickColorChange.GetComponent<Animation> () ["step3"].wrapMode = WrapMode.Loop;

		// The snare has one clip registered under all three step names, because its keys are the
		// same in every step.
		Animation sAnim = snareColorChange.GetComponent<Animation> ();
		AnimationCurve curveVisSStep1 = new AnimationCurve ();
		AnimationCurve curveVisSScaleStep1 = new AnimationCurve ();
		// Snare hits at 0.375 and 1.125, the CompositeSampleOntoTrackA times in Full. Each flash
		// rises over 0.02, holds for 0.05 and falls over 0.05, longer than the kick's 0.02 hold:
		// 0.355→0, 0.375→1, 0.425→1, 0.475→0.
		curveVisSStep1.AddKey (0f, 0f);
		curveVisSStep1.AddKey (0.355f, 0f);
		curveVisSStep1.AddKey (0.375f, 1f);
		curveVisSStep1.AddKey (0.425f, 1f);
		curveVisSStep1.AddKey (0.475f, 0f);
		curveVisSStep1.AddKey (1.105f, 0f); 
		curveVisSStep1.AddKey (1.125f, 1f); 
		curveVisSStep1.AddKey (1.175f, 1f); 
		curveVisSStep1.AddKey (1.225f, 0f); 
		curveVisSStep1.AddKey (1.5f, 0f);
		
		curveVisSScaleStep1.AddKey (0f, 0f);
		curveVisSScaleStep1.AddKey (0.355f, 0f);
		// The scale curve follows the same times, with x as its peak.
		curveVisSScaleStep1.AddKey (0.375f, x);
		curveVisSScaleStep1.AddKey (0.425f, x);
		curveVisSScaleStep1.AddKey (0.475f, 0f);
		curveVisSScaleStep1.AddKey (1.105f, 0f); 
		curveVisSScaleStep1.AddKey (1.125f, x); 
		curveVisSScaleStep1.AddKey (1.175f, x); 
		curveVisSScaleStep1.AddKey (1.225f, 0f); 
		curveVisSScaleStep1.AddKey (1.5f, 0f);
		
		
		clip1Step1 = new AnimationClip ();
		clip1Step1.legacy = true;
		// Same binding layout as the kick clips: alpha on the GUITexture, and one scale curve on
		// both localScale axes.
		clip1Step1.SetCurve (string.Empty, typeof(GUITexture), "m_Color.a", curveVisSStep1);
		clip1Step1.SetCurve (string.Empty, typeof(Transform), "localScale.x", curveVisSScaleStep1);
		clip1Step1.SetCurve (string.Empty, typeof(Transform), "localScale.y", curveVisSScaleStep1);

		// The same clip1Step1 object is added under three names, giving three states that play
		// identical keys.
		sAnim.AddClip (clip1Step1, "step1");
		snareColorChange.GetComponent<Animation> ()["step1"].wrapMode = WrapMode.Loop;
		
		sAnim.AddClip (clip1Step1, "step2");
		snareColorChange.GetComponent<Animation> () ["step2"].wrapMode = WrapMode.Loop;
		
		sAnim.AddClip (clip1Step1, "step3");
		snareColorChange.GetComponent<Animation> () ["step3"].wrapMode = WrapMode.Loop;
		
		// Hihat hits at 0, 0.375, 0.75 and 1.125, the CompositeSampleOntoTrackB times in Full. The
		// hit at 0 holds full value until 0.05 and is gone by 0.1; the others rise over 0.02 from
		// 0.355, 0.73 and 1.105.
		Animation hAnim = hihatColorChange.GetComponent<Animation> ();
		AnimationCurve curveVisHStep1 = new AnimationCurve ();
		AnimationCurve curveVisHScaleStep1 = new AnimationCurve ();
		curveVisHStep1.AddKey (0f, 1f);
		curveVisHStep1.AddKey (0.05f, 1f);
		curveVisHStep1.AddKey (0.1f, 0f);
		curveVisHStep1.AddKey (0.355f, 0f);
		curveVisHStep1.AddKey (0.375f, 1f);
		curveVisHStep1.AddKey (0.425f, 1f);
		curveVisHStep1.AddKey (0.475f, 0f);
		curveVisHStep1.AddKey (0.73f, 0f); 
		curveVisHStep1.AddKey (0.75f, 1f); 
		curveVisHStep1.AddKey (0.8f, 1f); 
		curveVisHStep1.AddKey (0.85f, 0f); 
		curveVisHStep1.AddKey (1.105f, 0f); 
		curveVisHStep1.AddKey (1.125f, 1f); 
		curveVisHStep1.AddKey (1.175f, 1f); 
		curveVisHStep1.AddKey (1.225f, 0f); 
		curveVisHStep1.AddKey (1.5f, 0f);
		
		curveVisHScaleStep1.AddKey (0f, x);
		curveVisHScaleStep1.AddKey (0.05f, x);
		curveVisHScaleStep1.AddKey (0.1f, 0f);
		curveVisHScaleStep1.AddKey (0.355f, 0f);
		curveVisHScaleStep1.AddKey (0.375f, x);
		curveVisHScaleStep1.AddKey (0.425f, x);
		curveVisHScaleStep1.AddKey (0.475f, 0f);
		curveVisHScaleStep1.AddKey (0.73f, 0f); 
		curveVisHScaleStep1.AddKey (0.75f, x); 
		curveVisHScaleStep1.AddKey (0.8f, x); 
		curveVisHScaleStep1.AddKey (0.85f, 0f);
		curveVisHScaleStep1.AddKey (1.105f, 0f); 
		curveVisHScaleStep1.AddKey (1.125f, x); 
		curveVisHScaleStep1.AddKey (1.175f, x);
		curveVisHScaleStep1.AddKey (1.225f, 0f); 
		curveVisHScaleStep1.AddKey (1.5f, 0f); 
		
		clip2Step1 = new AnimationClip ();
		clip2Step1.legacy = true;
		clip2Step1.SetCurve (string.Empty, typeof(GUITexture), "m_Color.a", curveVisHStep1);
		clip2Step1.SetCurve (string.Empty, typeof(Transform), "localScale.x", curveVisHScaleStep1);
		clip2Step1.SetCurve (string.Empty, typeof(Transform), "localScale.y", curveVisHScaleStep1);

		// As with the snare, one hihat clip serves all three step names.
		hAnim.AddClip (clip2Step1, "step1");
		hihatColorChange.GetComponent<Animation> ()["step1"].wrapMode = WrapMode.Loop;
		
		hAnim.AddClip (clip2Step1, "step2");
		hihatColorChange.GetComponent<Animation> () ["step2"].wrapMode = WrapMode.Loop;

		hAnim.AddClip (clip2Step1, "step3");
		hihatColorChange.GetComponent<Animation> () ["step3"].wrapMode = WrapMode.Loop;
		
		// Left-stick motion is stored as four rotation curves, one per quaternion component, all
		// keyed at the same times.
		Animation lsAnim = leftStick.gameObject.GetComponent<Animation> ();
		
		//LS Step 1
		
		ksRotX = new Keyframe[10];
		// Ten keys per component: rest srl through 0.075, srul at 0.275, srdl at 0.375, back to
		// srl at 0.525, then the same shape again at 0.825, 1.025, 1.125 and 1.275.
		ksRotY = new Keyframe[10];
		ksRotZ = new Keyframe[10];
		ksRotW = new Keyframe[10];
				
		ksRotX [0] = new Keyframe (0f, srl.x);
		ksRotY [0] = new Keyframe (0f, srl.y);
		ksRotZ [0] = new Keyframe (0f, srl.z);
		ksRotW [0] = new Keyframe (0f, srl.w);
				
		ksRotX [1] = new Keyframe (0.075f, srl.x);
		ksRotY [1] = new Keyframe (0.075f, srl.y);
		ksRotZ [1] = new Keyframe (0.075f, srl.z);
		ksRotW [1] = new Keyframe (0.075f, srl.w);
				
		ksRotX [2] = new Keyframe (0.275f, srul.x);
		ksRotY [2] = new Keyframe (0.275f, srul.y);
		ksRotZ [2] = new Keyframe (0.275f, srul.z);
		ksRotW [2] = new Keyframe (0.275f, srul.w);
				
		// srdl is keyed at 0.375 and 1.125, the snare flash times, so the left stick reaches that
		// pose on each snare hit.
		ksRotX [3] = new Keyframe (0.375f, srdl.x);
		ksRotY [3] = new Keyframe (0.375f, srdl.y);
		ksRotZ [3] = new Keyframe (0.375f, srdl.z);
		ksRotW [3] = new Keyframe (0.375f, srdl.w);
				
		ksRotX [4] = new Keyframe (0.525f, srl.x);
		ksRotY [4] = new Keyframe (0.525f, srl.y);
		ksRotZ [4] = new Keyframe (0.525f, srl.z);
		ksRotW [4] = new Keyframe (0.525f, srl.w);
				
		ksRotX [5] = new Keyframe (0.825f, srl.x);
		ksRotY [5] = new Keyframe (0.825f, srl.y);
		ksRotZ [5] = new Keyframe (0.825f, srl.z);
		ksRotW [5] = new Keyframe (0.825f, srl.w);
				
		ksRotX [6] = new Keyframe (1.025f, srul.x);
		ksRotY [6] = new Keyframe (1.025f, srul.y);
		ksRotZ [6] = new Keyframe (1.025f, srul.z);
		ksRotW [6] = new Keyframe (1.025f, srul.w);
				
		ksRotX [7] = new Keyframe (1.125f, srdl.x);
		ksRotY [7] = new Keyframe (1.125f, srdl.y);
		ksRotZ [7] = new Keyframe (1.125f, srdl.z);
		ksRotW [7] = new Keyframe (1.125f, srdl.w);
				
		ksRotX [8] = new Keyframe (1.275f, srl.x);
		ksRotY [8] = new Keyframe (1.275f, srl.y);
		ksRotZ [8] = new Keyframe (1.275f, srl.z);
		ksRotW [8] = new Keyframe (1.275f, srl.w);
				
		// The final key repeats the pose at 0, so the loop wrap at 1.5 has no jump.
		ksRotX [9] = new Keyframe (1.5f, srl.x);
		ksRotY [9] = new Keyframe (1.5f, srl.y);
		ksRotZ [9] = new Keyframe (1.5f, srl.z);
		ksRotW [9] = new Keyframe (1.5f, srl.w);
				
		// The curves are built from the filled arrays. Every index must be set first, because an
		// unset Keyframe in the array is a key at time 0 with value 0.
		AnimationCurve curveLSRotX = new AnimationCurve (ksRotX);
		AnimationCurve curveLSRotY = new AnimationCurve (ksRotY);
		AnimationCurve curveLSRotZ = new AnimationCurve (ksRotZ);
		AnimationCurve curveLSRotW = new AnimationCurve (ksRotW);
		
		clip4Step1 = new AnimationClip ();
		clip4Step1.legacy = true;
		// x, y, z and w are bound separately. All four share the same key times, so at each key
		// the components come from one stored rotation.
		clip4Step1.SetCurve (string.Empty, typeof(Transform), "localRotation.x", curveLSRotX);
		clip4Step1.SetCurve (string.Empty, typeof(Transform), "localRotation.y", curveLSRotY);
		clip4Step1.SetCurve (string.Empty, typeof(Transform), "localRotation.z", curveLSRotZ);
		clip4Step1.SetCurve (string.Empty, typeof(Transform), "localRotation.w", curveLSRotW);

		// The left stick uses one clip for all three steps, since the snare times don't change
		// between steps.
		lsAnim.AddClip (clip4Step1, "step1");
		lsAnim["step1"].wrapMode = WrapMode.Loop;
		
		lsAnim.AddClip (clip4Step1, "step2");
		lsAnim["step2"].wrapMode = WrapMode.Loop;

		lsAnim.AddClip (clip4Step1, "step3");
		lsAnim["step3"].wrapMode = WrapMode.Loop;

		// The right stick's keys follow the hihat times.
		Animation rsAnim = rightStick.gameObject.GetComponent<Animation> ();
		
		//RS Step 1
		ksRotX1 = new Keyframe[17];
		// Seventeen keys: hrdr at 0, 0.375, 0.75, 1.125 and 1.5; hrr held for 0.025 after each of
		// the first four (0.15–0.175, 0.525–0.55, 0.9–0.925, 1.275–1.3); and hrur 0.1 before each
		// later hrdr.
		ksRotY1 = new Keyframe[17];
		ksRotZ1 = new Keyframe[17];
		ksRotW1 = new Keyframe[17];
		
		// The hrdr keys at 0, 0.375, 0.75 and 1.125 fall on the hihat flash times and the
		// CompositeSampleOntoTrackB times.
		ksRotX1 [0] = new Keyframe (0f, hrdr.x);
		ksRotY1 [0] = new Keyframe (0f, hrdr.y);
		ksRotZ1 [0] = new Keyframe (0f, hrdr.z);
		ksRotW1 [0] = new Keyframe (0f, hrdr.w);
		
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
		
		// Ending on hrdr, the same pose as index 0, closes the loop without a jump.
		ksRotX1 [16] = new Keyframe (1.5f, hrdr.x);
		ksRotY1 [16] = new Keyframe (1.5f, hrdr.y);
		ksRotZ1 [16] = new Keyframe (1.5f, hrdr.z);
		ksRotW1 [16] = new Keyframe (1.5f, hrdr.w);
		
		AnimationCurve curveRSRotX = new AnimationCurve (ksRotX1);
		AnimationCurve curveRSRotY = new AnimationCurve (ksRotY1);
		AnimationCurve curveRSRotZ = new AnimationCurve (ksRotZ1);
		AnimationCurve curveRSRotW = new AnimationCurve (ksRotW1);
		
		clip3Step1 = new AnimationClip ();
		clip3Step1.legacy = true;
		clip3Step1.SetCurve (string.Empty, typeof(Transform), "localRotation.x", curveRSRotX);
		clip3Step1.SetCurve (string.Empty, typeof(Transform), "localRotation.y", curveRSRotY);
		clip3Step1.SetCurve (string.Empty, typeof(Transform), "localRotation.z", curveRSRotZ);
		clip3Step1.SetCurve (string.Empty, typeof(Transform), "localRotation.w", curveRSRotW);

		// One clip under all three names, as with the snare, hihat and left stick.
		rsAnim.AddClip (clip3Step1, "step1");
		rightStick.gameObject.GetComponent<Animation> () ["step1"].wrapMode = WrapMode.Loop;
		
		rsAnim.AddClip (clip3Step1, "step2");
		rightStick.gameObject.GetComponent<Animation> () ["step2"].wrapMode = WrapMode.Loop;

		rsAnim.AddClip (clip3Step1, "step3");
		rightStick.gameObject.GetComponent<Animation> () ["step3"].wrapMode = WrapMode.Loop;

		// The right kick pedal follows every kick hit of step one.
		Animation kpRAnim = kickPedalR.gameObject.GetComponent<Animation> ();
		
		// Sixteen keys whose times are held in the time0..time15 locals below, so the beater block
		// can reuse the same names.
		ksRotX2 = new Keyframe[16];
		ksRotY2 = new Keyframe[16];
		ksRotZ2 = new Keyframe[16];
		ksRotW2 = new Keyframe[16];
		
		// The down keys at time0, time3, time6, time9 and time12 (0, 0.281, 0.562, 0.75, 0.937)
		// are the step-one kick times. Each is followed by an up key 0.07 later. Each after the
		// first is preceded by an up key 0.07 earlier (0.211) or 0.05 earlier (0.512, 0.7, 0.887).
		float time0 = 0f;
		float time1 = 0.07f;
		float time2 = 0.211f;
		float time3 = 0.281f;
		float time4 = 0.351f;
		float time5 = 0.512f;
		float time6 = 0.562f;
		float time7 = 0.632f;
		float time8 = 0.7f;
		float time9 = 0.75f;
		float time10 = 0.82f;
		float time11 = 0.887f;
		float time12 = 0.937f;
		float time13 = 1.007f;
		float time14 = 1.077f;
		// The pedal stays up from time14 (1.077) to 1.5. On the loop wrap, the curve goes from
		// that up key directly to the down key at 0.
		float time15 = 1.5f;

		ksRotX2 [0] = new Keyframe (time0, RPD.x);
		ksRotY2 [0] = new Keyframe (time0, RPD.y);
		ksRotZ2 [0] = new Keyframe (time0, RPD.z);
		ksRotW2 [0] = new Keyframe (time0, RPD.w);
		
		ksRotX2 [1] = new Keyframe (time1, RPU.x);
		ksRotY2 [1] = new Keyframe (time1, RPU.y);
		ksRotZ2 [1] = new Keyframe (time1, RPU.z);
		ksRotW2 [1] = new Keyframe (time1, RPU.w);	
		
		ksRotX2 [2] = new Keyframe (time2, RPU.x);
		ksRotY2 [2] = new Keyframe (time2, RPU.y);
		ksRotZ2 [2] = new Keyframe (time2, RPU.z);
		ksRotW2 [2] = new Keyframe (time2, RPU.w);	
		
		ksRotX2 [3] = new Keyframe (time3, RPD.x);
		ksRotY2 [3] = new Keyframe (time3, RPD.y);
		ksRotZ2 [3] = new Keyframe (time3, RPD.z);
		ksRotW2 [3] = new Keyframe (time3, RPD.w);
		
		ksRotX2 [4] = new Keyframe (time4, RPU.x);
		ksRotY2 [4] = new Keyframe (time4, RPU.y);
		ksRotZ2 [4] = new Keyframe (time4, RPU.z);
		ksRotW2 [4] = new Keyframe (time4, RPU.w);	
		
		ksRotX2 [5] = new Keyframe (time5, RPU.x);
		ksRotY2 [5] = new Keyframe (time5, RPU.y);
		ksRotZ2 [5] = new Keyframe (time5, RPU.z);
		ksRotW2 [5] = new Keyframe (time5, RPU.w);	
		
		ksRotX2 [6] = new Keyframe (time6, RPD.x);
		ksRotY2 [6] = new Keyframe (time6, RPD.y);
		ksRotZ2 [6] = new Keyframe (time6, RPD.z);
		ksRotW2 [6] = new Keyframe (time6, RPD.w);	
		
		ksRotX2 [7] = new Keyframe (time7, RPU.x);
		ksRotY2 [7] = new Keyframe (time7, RPU.y);
		ksRotZ2 [7] = new Keyframe (time7, RPU.z);
		ksRotW2 [7] = new Keyframe (time7, RPU.w);	
		
		ksRotX2 [8] = new Keyframe (time8, RPU.x);
		ksRotY2 [8] = new Keyframe (time8, RPU.y);
		ksRotZ2 [8] = new Keyframe (time8, RPU.z);
		ksRotW2 [8] = new Keyframe (time8, RPU.w);	
		
		ksRotX2 [9] = new Keyframe (time9, RPD.x);
		ksRotY2 [9] = new Keyframe (time9, RPD.y);
		ksRotZ2 [9] = new Keyframe (time9, RPD.z);
		ksRotW2 [9] = new Keyframe (time9, RPD.w);	
		
		ksRotX2 [10] = new Keyframe (time10, RPU.x);
		ksRotY2 [10] = new Keyframe (time10, RPU.y);
		ksRotZ2 [10] = new Keyframe (time10, RPU.z);
		ksRotW2 [10] = new Keyframe (time10, RPU.w);
		
		ksRotX2 [11] = new Keyframe (time11, RPU.x);
		ksRotY2 [11] = new Keyframe (time11, RPU.y);
		ksRotZ2 [11] = new Keyframe (time11, RPU.z);
		ksRotW2 [11] = new Keyframe (time11, RPU.w);
		
		ksRotX2 [12] = new Keyframe (time12, RPD.x);
		ksRotY2 [12] = new Keyframe (time12, RPD.y);
		ksRotZ2 [12] = new Keyframe (time12, RPD.z);
		ksRotW2 [12] = new Keyframe (time12, RPD.w);
		
		ksRotX2 [13] = new Keyframe (time13, RPU.x);
		ksRotY2 [13] = new Keyframe (time13, RPU.y);
		ksRotZ2 [13] = new Keyframe (time13, RPU.z);
		ksRotW2 [13] = new Keyframe (time13, RPU.w);
		
		ksRotX2 [14] = new Keyframe (time14, RPU.x);
		ksRotY2 [14] = new Keyframe (time14, RPU.y);
		ksRotZ2 [14] = new Keyframe (time14, RPU.z);
		ksRotW2 [14] = new Keyframe (time14, RPU.w);
				
		ksRotX2 [15] = new Keyframe (time15, RPU.x);
		ksRotY2 [15] = new Keyframe (time15, RPU.y);
		ksRotZ2 [15] = new Keyframe (time15, RPU.z);
		ksRotW2 [15] = new Keyframe (time15, RPU.w);
		
		AnimationCurve curveKPRRotX = new AnimationCurve (ksRotX2);
		AnimationCurve curveKPRRotY = new AnimationCurve (ksRotY2);
		AnimationCurve curveKPRRotZ = new AnimationCurve (ksRotZ2);
		AnimationCurve curveKPRRotW = new AnimationCurve (ksRotW2);
		
		clipKPRStep1 = new AnimationClip ();
		clipKPRStep1.legacy = true;
		clipKPRStep1.SetCurve (string.Empty, typeof(Transform), "localRotation.x", curveKPRRotX);
		clipKPRStep1.SetCurve (string.Empty, typeof(Transform), "localRotation.y", curveKPRRotY);
		clipKPRStep1.SetCurve (string.Empty, typeof(Transform), "localRotation.z", curveKPRRotZ);
		clipKPRStep1.SetCurve (string.Empty, typeof(Transform), "localRotation.w", curveKPRRotW);

		// The right pedal clip is shared by all three step names. The extra hits of steps two and
		// three are keyed only on the left pedal.
		kpRAnim.AddClip (clipKPRStep1, "step1");
		kickPedalR.gameObject.GetComponent<Animation> () ["step1"].wrapMode = WrapMode.Loop;
		
		kpRAnim.AddClip (clipKPRStep1, "step2");
		kickPedalR.gameObject.GetComponent<Animation> () ["step2"].wrapMode = WrapMode.Loop;

		kpRAnim.AddClip (clipKPRStep1, "step3");
		kickPedalR.gameObject.GetComponent<Animation> () ["step3"].wrapMode = WrapMode.Loop;

		// The right beater uses the same sixteen times with RBD and RBU, so beater and pedal reach
		// their down poses together.
		Animation kbRAnim = kickBeaterR.gameObject.GetComponent<Animation> ();
		ksRotX3 = new Keyframe[16];
		ksRotY3 = new Keyframe[16];
		ksRotZ3 = new Keyframe[16];
		ksRotW3 = new Keyframe[16];
		
		// These are reassigned to the same values as in the pedal block. Changing the times in one
		// block without the other would put beater and pedal out of step.
		time0 = 0f;
		time1 = 0.07f;
		time2 = 0.211f;
		time3 = 0.281f;
		time4 = 0.351f;
		time5 = 0.512f;
		time6 = 0.562f;
		time7 = 0.632f;
		time8 = 0.7f;
		time9 = 0.75f;
		time10 = 0.82f;
		time11 = 0.887f;
		time12 = 0.937f;
		time13 = 1.007f;
		time14 = 1.077f;
		time15 = 1.5f;

		ksRotX3 [0] = new Keyframe (time0, RBD.x);
		ksRotY3 [0] = new Keyframe (time0, RBD.y);
		ksRotZ3 [0] = new Keyframe (time0, RBD.z);
		ksRotW3 [0] = new Keyframe (time0, RBD.w);
		
		ksRotX3 [1] = new Keyframe (time1, RBU.x);
		ksRotY3 [1] = new Keyframe (time1, RBU.y);
		ksRotZ3 [1] = new Keyframe (time1, RBU.z);
		ksRotW3 [1] = new Keyframe (time1, RBU.w);	
		
		ksRotX3 [2] = new Keyframe (time2, RBU.x);
		ksRotY3 [2] = new Keyframe (time2, RBU.y);
		ksRotZ3 [2] = new Keyframe (time2, RBU.z);
		ksRotW3 [2] = new Keyframe (time2, RBU.w);	
		
		ksRotX3 [3] = new Keyframe (time3, RBD.x);
		ksRotY3 [3] = new Keyframe (time3, RBD.y);
		ksRotZ3 [3] = new Keyframe (time3, RBD.z);
		ksRotW3 [3] = new Keyframe (time3, RBD.w);
		
		ksRotX3 [4] = new Keyframe (time4, RBU.x);
		ksRotY3 [4] = new Keyframe (time4, RBU.y);
		ksRotZ3 [4] = new Keyframe (time4, RBU.z);
		ksRotW3 [4] = new Keyframe (time4, RBU.w);	
		
		ksRotX3 [5] = new Keyframe (time5, RBU.x);
		ksRotY3 [5] = new Keyframe (time5, RBU.y);
		ksRotZ3 [5] = new Keyframe (time5, RBU.z);
		ksRotW3 [5] = new Keyframe (time5, RBU.w);	
		
		ksRotX3 [6] = new Keyframe (time6, RBD.x);
		ksRotY3 [6] = new Keyframe (time6, RBD.y);
		ksRotZ3 [6] = new Keyframe (time6, RBD.z);
		ksRotW3 [6] = new Keyframe (time6, RBD.w);	
		
		ksRotX3 [7] = new Keyframe (time7, RBU.x);
		ksRotY3 [7] = new Keyframe (time7, RBU.y);
		ksRotZ3 [7] = new Keyframe (time7, RBU.z);
		ksRotW3 [7] = new Keyframe (time7, RBU.w);	
		
		ksRotX3 [8] = new Keyframe (time8, RBU.x);
		ksRotY3 [8] = new Keyframe (time8, RBU.y);
		ksRotZ3 [8] = new Keyframe (time8, RBU.z);
		ksRotW3 [8] = new Keyframe (time8, RBU.w);	
		
		ksRotX3 [9] = new Keyframe (time9, RBD.x);
		ksRotY3 [9] = new Keyframe (time9, RBD.y);
		ksRotZ3 [9] = new Keyframe (time9, RBD.z);
		ksRotW3 [9] = new Keyframe (time9, RBD.w);	
		
		ksRotX3 [10] = new Keyframe (time10, RBU.x);
		ksRotY3 [10] = new Keyframe (time10, RBU.y);
		ksRotZ3 [10] = new Keyframe (time10, RBU.z);
		ksRotW3 [10] = new Keyframe (time10, RBU.w);
		
		ksRotX3 [11] = new Keyframe (time11, RBU.x);
		ksRotY3 [11] = new Keyframe (time11, RBU.y);
		ksRotZ3 [11] = new Keyframe (time11, RBU.z);
		ksRotW3 [11] = new Keyframe (time11, RBU.w);
		
		ksRotX3 [12] = new Keyframe (time12, RBD.x);
		ksRotY3 [12] = new Keyframe (time12, RBD.y);
		ksRotZ3 [12] = new Keyframe (time12, RBD.z);
		ksRotW3 [12] = new Keyframe (time12, RBD.w);
		
		ksRotX3 [13] = new Keyframe (time13, RBU.x);
		ksRotY3 [13] = new Keyframe (time13, RBU.y);
		ksRotZ3 [13] = new Keyframe (time13, RBU.z);
		ksRotW3 [13] = new Keyframe (time13, RBU.w);
		
		ksRotX3 [14] = new Keyframe (time14, RBU.x);
		ksRotY3 [14] = new Keyframe (time14, RBU.y);
		ksRotZ3 [14] = new Keyframe (time14, RBU.z);
		ksRotW3 [14] = new Keyframe (time14, RBU.w);
		
		ksRotX3 [15] = new Keyframe (time15, RBU.x);
		ksRotY3 [15] = new Keyframe (time15, RBU.y);
		ksRotZ3 [15] = new Keyframe (time15, RBU.z);
		ksRotW3 [15] = new Keyframe (time15, RBU.w);
		
		AnimationCurve curveKBRRotX = new AnimationCurve (ksRotX3);
		AnimationCurve curveKBRRotY = new AnimationCurve (ksRotY3);
		AnimationCurve curveKBRRotZ = new AnimationCurve (ksRotZ3);
		AnimationCurve curveKBRRotW = new AnimationCurve (ksRotW3);
		
		clipKBRStep1 = new AnimationClip ();
		clipKBRStep1.legacy = true;
		clipKBRStep1.SetCurve (string.Empty, typeof(Transform), "localRotation.x", curveKBRRotX);
		clipKBRStep1.SetCurve (string.Empty, typeof(Transform), "localRotation.y", curveKBRRotY);
		clipKBRStep1.SetCurve (string.Empty, typeof(Transform), "localRotation.z", curveKBRRotZ);
		clipKBRStep1.SetCurve (string.Empty, typeof(Transform), "localRotation.w", curveKBRRotW);

		// Shared across the three step names, like the right pedal.
		kbRAnim.AddClip (clipKBRStep1, "step1");
		kbRAnim.gameObject.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
		
		kbRAnim.AddClip (clipKBRStep1, "step2");
		kbRAnim.gameObject.GetComponent<Animation>() ["step2"].wrapMode = WrapMode.Loop;

		kbRAnim.AddClip (clipKBRStep1, "step3");
		kbRAnim.gameObject.GetComponent<Animation>() ["step3"].wrapMode = WrapMode.Loop;

		// Left-side times for step two: up until 0.418, down at 0.468 (the extra step-two kick
		// time), up again by 0.538 and held to 1.5.
		time0 = 0f;
		time1 = 0.418f;
		time2 = 0.468f;
		time3 = 0.538f;
		time4 = 1.5f;

		Animation kpLAnim = kickPedalL.gameObject.GetComponent<Animation> ();
		// Five keys for the step-two left-pedal clip.
		ksRotX4 = new Keyframe[5];
		ksRotY4 = new Keyframe[5];
		ksRotZ4 = new Keyframe[5];
		ksRotW4 = new Keyframe[5];
		
		ksRotX4 [0] = new Keyframe (time0, LPU.x);
		ksRotY4 [0] = new Keyframe (time0, LPU.y);
		ksRotZ4 [0] = new Keyframe (time0, LPU.z);
		ksRotW4 [0] = new Keyframe (time0, LPU.w);
		
		ksRotX4 [1] = new Keyframe (time1, LPU.x);
		ksRotY4 [1] = new Keyframe (time1, LPU.y);
		ksRotZ4 [1] = new Keyframe (time1, LPU.z);
		ksRotW4 [1] = new Keyframe (time1, LPU.w);	
		
		ksRotX4 [2] = new Keyframe (time2, LPD.x);
		ksRotY4 [2] = new Keyframe (time2, LPD.y);
		ksRotZ4 [2] = new Keyframe (time2, LPD.z);
		ksRotW4 [2] = new Keyframe (time2, LPD.w);	
		
		ksRotX4 [3] = new Keyframe (time3, LPU.x);
		ksRotY4 [3] = new Keyframe (time3, LPU.y);
		ksRotZ4 [3] = new Keyframe (time3, LPU.z);
		ksRotW4 [3] = new Keyframe (time3, LPU.w);	
		
		ksRotX4 [4] = new Keyframe (time4, LPU.x);
		ksRotY4 [4] = new Keyframe (time4, LPU.y);
		ksRotZ4 [4] = new Keyframe (time4, LPU.z);
		ksRotW4 [4] = new Keyframe (time4, LPU.w);	
		
		AnimationCurve curveKPLRotX = new AnimationCurve (ksRotX4);
		AnimationCurve curveKPLRotY = new AnimationCurve (ksRotY4);
		AnimationCurve curveKPLRotZ = new AnimationCurve (ksRotZ4);
		AnimationCurve curveKPLRotW = new AnimationCurve (ksRotW4);
		
		// clipKPLStep1 is given no curves; the five-key curves go only into clipKPLStep2.
		clipKPLStep1 = new AnimationClip ();
		clipKPLStep1.legacy = true;
		
		clipKPLStep2 = new AnimationClip ();
		clipKPLStep2.legacy = true;
		clipKPLStep2.SetCurve (string.Empty, typeof(Transform), "localRotation.x", curveKPLRotX);
		clipKPLStep2.SetCurve (string.Empty, typeof(Transform), "localRotation.y", curveKPLRotY);
		clipKPLStep2.SetCurve (string.Empty, typeof(Transform), "localRotation.z", curveKPLRotZ);
		clipKPLStep2.SetCurve (string.Empty, typeof(Transform), "localRotation.w", curveKPLRotW);

		// Unlike the right side, the left pedal gets a separate clip for each step name.
		kpLAnim.AddClip (clipKPLStep1, "step1");
		kickPedalL.gameObject.GetComponent<Animation> () ["step1"].wrapMode = WrapMode.Loop;
		
		kpLAnim.AddClip (clipKPLStep2, "step2");
		kickPedalL.gameObject.GetComponent<Animation> () ["step2"].wrapMode = WrapMode.Loop;

		// Step-three times: the step-two shape, then up at 0.793 and 0.843, down at 0.883, and up
		// at 0.943, held to 1.5.
		time0 = 0f;
				
		time1 = 0.418f;
		time2 = 0.468f;
		time3 = 0.538f;
		time4 = 0.793f;
		time5 = 0.843f;
		time6 = 0.883f;
		time7 = 0.943f;
		time8 = 1.5f;

		// New nine-element arrays replace the five-element ones in these fields. The step-two
		// curves were already built from the earlier arrays.
		ksRotX4 = new Keyframe[9];
		ksRotY4 = new Keyframe[9];
		ksRotZ4 = new Keyframe[9];
		ksRotW4 = new Keyframe[9];
		
		ksRotX4 [0] = new Keyframe (time0, LPU.x);
		ksRotY4 [0] = new Keyframe (time0, LPU.y);
		ksRotZ4 [0] = new Keyframe (time0, LPU.z);
		ksRotW4 [0] = new Keyframe (time0, LPU.w);
		
		ksRotX4 [1] = new Keyframe (time1, LPU.x);
		ksRotY4 [1] = new Keyframe (time1, LPU.y);
		ksRotZ4 [1] = new Keyframe (time1, LPU.z);
		ksRotW4 [1] = new Keyframe (time1, LPU.w);	
		
		ksRotX4 [2] = new Keyframe (time2, LPD.x);
		ksRotY4 [2] = new Keyframe (time2, LPD.y);
		ksRotZ4 [2] = new Keyframe (time2, LPD.z);
		ksRotW4 [2] = new Keyframe (time2, LPD.w);	
		
		ksRotX4 [3] = new Keyframe (time3, LPU.x);
		ksRotY4 [3] = new Keyframe (time3, LPU.y);
		ksRotZ4 [3] = new Keyframe (time3, LPU.z);
		ksRotW4 [3] = new Keyframe (time3, LPU.w);	
				
		ksRotX4 [4] = new Keyframe (time4, LPU.x);
		ksRotY4 [4] = new Keyframe (time4, LPU.y);
		ksRotZ4 [4] = new Keyframe (time4, LPU.z);
		ksRotW4 [4] = new Keyframe (time4, LPU.w);	
		
		ksRotX4 [5] = new Keyframe (time5, LPU.x);
		ksRotY4 [5] = new Keyframe (time5, LPU.y);
		ksRotZ4 [5] = new Keyframe (time5, LPU.z);
		ksRotW4 [5] = new Keyframe (time5, LPU.w);	
		
		ksRotX4 [6] = new Keyframe (time6, LPD.x);
		ksRotY4 [6] = new Keyframe (time6, LPD.y);
		ksRotZ4 [6] = new Keyframe (time6, LPD.z);
		ksRotW4 [6] = new Keyframe (time6, LPD.w);	
		
		ksRotX4 [7] = new Keyframe (time7, LPU.x);
		ksRotY4 [7] = new Keyframe (time7, LPU.y);
		ksRotZ4 [7] = new Keyframe (time7, LPU.z);
		ksRotW4 [7] = new Keyframe (time7, LPU.w);	
		
		ksRotX4 [8] = new Keyframe (time8, LPU.x);
		ksRotY4 [8] = new Keyframe (time8, LPU.y);
		ksRotZ4 [8] = new Keyframe (time8, LPU.z);
		ksRotW4 [8] = new Keyframe (time8, LPU.w);	
		
		
		// The curve locals are rebuilt from the nine-key arrays for clipKPLStep3. clipKPLStep2 had
		// its curves set before this.
		curveKPLRotX = new AnimationCurve (ksRotX4);
		curveKPLRotY = new AnimationCurve (ksRotY4);
		curveKPLRotZ = new AnimationCurve (ksRotZ4);
		curveKPLRotW = new AnimationCurve (ksRotW4);														
		
		clipKPLStep3 = new AnimationClip ();
		clipKPLStep3.legacy = true;
		clipKPLStep3.SetCurve (string.Empty, typeof(Transform), "localRotation.x", curveKPLRotX);
		clipKPLStep3.SetCurve (string.Empty, typeof(Transform), "localRotation.y", curveKPLRotY);
		clipKPLStep3.SetCurve (string.Empty, typeof(Transform), "localRotation.z", curveKPLRotZ);
		clipKPLStep3.SetCurve (string.Empty, typeof(Transform), "localRotation.w", curveKPLRotW);
		
		// step3 is the only left-pedal state with a second down key.
		kpLAnim.AddClip (clipKPLStep3, "step3");
		kickPedalL.gameObject.GetComponent<Animation> () ["step3"].wrapMode = WrapMode.Loop;

		// The left beater mirrors the left pedal, using LBU and LBD at the same times.
		Animation kbLAnim = kickBeaterL.gameObject.GetComponent<Animation> ();
		ksRotX5 = new Keyframe[5];
		ksRotY5 = new Keyframe[5];
		ksRotZ5 = new Keyframe[5];
		ksRotW5 = new Keyframe[5];
		
		
		time0 = 0f;
		
		time1 = 0.418f;
		time2 = 0.468f;
		time3 = 0.538f;
		time4 = 1.5f;
		
		ksRotX5 [0] = new Keyframe (time0, LBU.x);
		ksRotY5 [0] = new Keyframe (time0, LBU.y);
		ksRotZ5 [0] = new Keyframe (time0, LBU.z);
		ksRotW5 [0] = new Keyframe (time0, LBU.w);
		
		ksRotX5 [1] = new Keyframe (time1, LBU.x);
		ksRotY5 [1] = new Keyframe (time1, LBU.y);
		ksRotZ5 [1] = new Keyframe (time1, LBU.z);
		ksRotW5 [1] = new Keyframe (time1, LBU.w);	
		
		ksRotX5 [2] = new Keyframe (time2, LBD.x);
		ksRotY5 [2] = new Keyframe (time2, LBD.y);
		ksRotZ5 [2] = new Keyframe (time2, LBD.z);
		ksRotW5 [2] = new Keyframe (time2, LBD.w);	
		
		ksRotX5 [3] = new Keyframe (time3, LBU.x);
		ksRotY5 [3] = new Keyframe (time3, LBU.y);
		ksRotZ5 [3] = new Keyframe (time3, LBU.z);
		ksRotW5 [3] = new Keyframe (time3, LBU.w);	
		
		ksRotX5 [4] = new Keyframe (time4, LBU.x);
		ksRotY5 [4] = new Keyframe (time4, LBU.y);
		ksRotZ5 [4] = new Keyframe (time4, LBU.z);
		ksRotW5 [4] = new Keyframe (time4, LBU.w);	
		
		AnimationCurve curveKBLRotX = new AnimationCurve (ksRotX5);
		AnimationCurve curveKBLRotY = new AnimationCurve (ksRotY5);
		AnimationCurve curveKBLRotZ = new AnimationCurve (ksRotZ5);
		AnimationCurve curveKBLRotW = new AnimationCurve (ksRotW5);
		
		// As with the pedal, the beater's step-one clip has no curves; step two gets the five-key
		// version.
		clipKBLStep1 = new AnimationClip ();
		clipKBLStep1.legacy = true;
		
		clipKBLStep2 = new AnimationClip ();
		clipKBLStep2.legacy = true;
		clipKBLStep2.SetCurve (string.Empty, typeof(Transform), "localRotation.x", curveKBLRotX);
		clipKBLStep2.SetCurve (string.Empty, typeof(Transform), "localRotation.y", curveKBLRotY);
		clipKBLStep2.SetCurve (string.Empty, typeof(Transform), "localRotation.z", curveKBLRotZ);
		clipKBLStep2.SetCurve (string.Empty, typeof(Transform), "localRotation.w", curveKBLRotW);

		kbLAnim.AddClip (clipKBLStep1, "step1");
		kickBeaterL.gameObject.GetComponent<Animation> () ["step1"].wrapMode = WrapMode.Loop;
		
		kbLAnim.AddClip (clipKBLStep2, "step2");
		kickBeaterL.gameObject.GetComponent<Animation> () ["step2"].wrapMode = WrapMode.Loop;

		// The same nine step-three times as the left pedal, reassigned before the arrays are
		// refilled.
		time0 = 0f;
		
		time1 = 0.418f;
		time2 = 0.468f;
		time3 = 0.538f;
		time4 = 0.793f;
		time5 = 0.843f;
		time6 = 0.883f;
		time7 = 0.943f;
		time8 = 1.5f;
		
		// New nine-element arrays for step three, as on the pedal side.
		ksRotX5 = new Keyframe[9];
		ksRotY5 = new Keyframe[9];
		ksRotZ5 = new Keyframe[9];
		ksRotW5 = new Keyframe[9];
		
		ksRotX5 [0] = new Keyframe (time0, LBU.x);
		ksRotY5 [0] = new Keyframe (time0, LBU.y);
		ksRotZ5 [0] = new Keyframe (time0, LBU.z);
		ksRotW5 [0] = new Keyframe (time0, LBU.w);
		
		ksRotX5 [1] = new Keyframe (time1, LBU.x);
		ksRotY5 [1] = new Keyframe (time1, LBU.y);
		ksRotZ5 [1] = new Keyframe (time1, LBU.z);
		ksRotW5 [1] = new Keyframe (time1, LBU.w);	
		
		ksRotX5 [2] = new Keyframe (time2, LBD.x);
		ksRotY5 [2] = new Keyframe (time2, LBD.y);
		ksRotZ5 [2] = new Keyframe (time2, LBD.z);
		ksRotW5 [2] = new Keyframe (time2, LBD.w);	
		
		ksRotX5 [3] = new Keyframe (time3, LBU.x);
		ksRotY5 [3] = new Keyframe (time3, LBU.y);
		ksRotZ5 [3] = new Keyframe (time3, LBU.z);
		ksRotW5 [3] = new Keyframe (time3, LBU.w);	
		
		ksRotX5 [4] = new Keyframe (time4, LBU.x);
		ksRotY5 [4] = new Keyframe (time4, LBU.y);
		ksRotZ5 [4] = new Keyframe (time4, LBU.z);
		ksRotW5 [4] = new Keyframe (time4, LBU.w);	
		
		ksRotX5 [5] = new Keyframe (time5, LBU.x);
		ksRotY5 [5] = new Keyframe (time5, LBU.y);
		ksRotZ5 [5] = new Keyframe (time5, LBU.z);
		ksRotW5 [5] = new Keyframe (time5, LBU.w);	
		
		ksRotX5 [6] = new Keyframe (time6, LBD.x);
		ksRotY5 [6] = new Keyframe (time6, LBD.y);
		ksRotZ5 [6] = new Keyframe (time6, LBD.z);
		ksRotW5 [6] = new Keyframe (time6, LBD.w);	
		
		ksRotX5 [7] = new Keyframe (time7, LBU.x);
		ksRotY5 [7] = new Keyframe (time7, LBU.y);
		ksRotZ5 [7] = new Keyframe (time7, LBU.z);
		ksRotW5 [7] = new Keyframe (time7, LBU.w);	
		
		ksRotX5 [8] = new Keyframe (time8, LBU.x);
		ksRotY5 [8] = new Keyframe (time8, LBU.y);
		ksRotZ5 [8] = new Keyframe (time8, LBU.z);
		ksRotW5 [8] = new Keyframe (time8, LBU.w);	
		
		
		curveKBLRotX = new AnimationCurve (ksRotX5);
		curveKBLRotY = new AnimationCurve (ksRotY5);
		curveKBLRotZ = new AnimationCurve (ksRotZ5);
		curveKBLRotW = new AnimationCurve (ksRotW5);														
		
		clipKBLStep3 = new AnimationClip ();
		clipKBLStep3.legacy = true;
		clipKBLStep3.SetCurve (string.Empty, typeof(Transform), "localRotation.x", curveKBLRotX);
		clipKBLStep3.SetCurve (string.Empty, typeof(Transform), "localRotation.y", curveKBLRotY);
		clipKBLStep3.SetCurve (string.Empty, typeof(Transform), "localRotation.z", curveKBLRotZ);
		clipKBLStep3.SetCurve (string.Empty, typeof(Transform), "localRotation.w", curveKBLRotW);
		
		// step3 carries both left-beater down keys, at 0.468 and 0.883.
		kbLAnim.AddClip (clipKBLStep3, "step3");
		kickBeaterL.gameObject.GetComponent<Animation> () ["step3"].wrapMode = WrapMode.Loop;
		
	}

	/// <summary>
	/// Composites the three step variants of the 1.5-long layout. For each step it assigns a buffer
	/// to SSref.PCMAll, then places hits with CompositeSampleOntoTrack, CompositeSampleOntoTrackA
	/// and CompositeSampleOntoTrackB. The first argument is the time and the second a per-hit
	/// value: 1, 0.7 or 0.6.
	/// </summary>
	private void Full()
	{
		// Each group of calls runs while PCMAll holds that step's buffer. Moving a call above the
		// next assignment would put it in the wrong step's group.
		SSref.PCMAll = SSref.PCMBufferStepOneF;
		
		// The base times 0, 0.281, 0.562, 0.75 and 0.937 are the kick flash keys in Start. Third
		// and Half use these times scaled by 2/1.5 and 3/1.5.
		SSref.CompositeSampleOntoTrack (0f, 1f);
		SSref.CompositeSampleOntoTrack (0.281f, 1f);
		SSref.CompositeSampleOntoTrack (0.562f, 1f);
		SSref.CompositeSampleOntoTrack (0.75f, 1f);
		SSref.CompositeSampleOntoTrack (0.937f, 1f);
		
		// The A-track times, 0.375 and 1.125, match the snare keys. The B-track times, 0, 0.375,
		// 0.75 and 1.125, match the hihat keys.
		SSref.CompositeSampleOntoTrackA (0.375f, 0.7f);
		SSref.CompositeSampleOntoTrackA (1.125f, 0.7f);
		
		SSref.CompositeSampleOntoTrackB (0f, 0.7f);
		SSref.CompositeSampleOntoTrackB (0.375f, 0.7f);
		SSref.CompositeSampleOntoTrackB (0.75f, 0.7f);
		SSref.CompositeSampleOntoTrackB (1.125f, 0.7f);
		
		SSref.PCMAll = SSref.PCMBufferStepTwoF;
		
		SSref.CompositeSampleOntoTrack (0f, 1f);
		SSref.CompositeSampleOntoTrack (0.281f, 1f);
		// The only change from step one: an extra hit at 0.468, with 0.6 as its second argument
		// instead of 1.
		SSref.CompositeSampleOntoTrack (0.468f, 0.6f);
		SSref.CompositeSampleOntoTrack (0.562f, 1f);
		SSref.CompositeSampleOntoTrack (0.75f, 1f);
		SSref.CompositeSampleOntoTrack (0.937f, 1f);
		
		SSref.CompositeSampleOntoTrackA (0.375f, 0.7f);
		SSref.CompositeSampleOntoTrackA (1.125f, 0.7f);
		
		SSref.CompositeSampleOntoTrackB (0f, 0.7f);
		SSref.CompositeSampleOntoTrackB (0.375f, 0.7f);
		SSref.CompositeSampleOntoTrackB (0.75f, 0.7f);
		SSref.CompositeSampleOntoTrackB (1.125f, 0.7f);
		
		SSref.PCMAll = SSref.PCMBufferStepThreeF;
		
		SSref.CompositeSampleOntoTrack (0f, 1f);
		SSref.CompositeSampleOntoTrack (0.281f, 1f);
		SSref.CompositeSampleOntoTrack (0.468f, 0.6f);
		SSref.CompositeSampleOntoTrack (0.562f, 1f);
		SSref.CompositeSampleOntoTrack (0.75f, 1f);
		// Step three keeps 0.468 and adds 0.843, also at 0.6.
		SSref.CompositeSampleOntoTrack (0.843f, 0.6f);
		SSref.CompositeSampleOntoTrack (0.937f, 1f);
		
		SSref.CompositeSampleOntoTrackA (0.375f, 0.7f);
		SSref.CompositeSampleOntoTrackA (1.125f, 0.7f);
		
		SSref.CompositeSampleOntoTrackB (0f, 0.7f);
		SSref.CompositeSampleOntoTrackB (0.375f, 0.7f);
		SSref.CompositeSampleOntoTrackB (0.75f, 0.7f);
		SSref.CompositeSampleOntoTrackB (1.125f, 0.7f);
	}

	/// <summary>
	/// The same three-step layout for the 2-long track, through the CompositeSampleOntoTrack2
	/// family. Each Full time t becomes about t × 4/3: 0.281→0.375, 0.468→0.625, 0.843→1.125,
	/// 1.125→1.5.
	/// </summary>
	private void Third()
	{

		SSref.PCMAll = SSref.PCMBufferStepOneT;
		
		SSref.CompositeSampleOntoTrack2 (0f, 1f);
		SSref.CompositeSampleOntoTrack2 (0.375f, 1f);
		SSref.CompositeSampleOntoTrack2 (0.75f, 1f);
		SSref.CompositeSampleOntoTrack2 (1f, 1f);
		SSref.CompositeSampleOntoTrack2 (1.25f, 1f);
		
		// The A track uses 1 as its second argument here, where Full uses 0.7; the B track keeps
		// 0.7.
		SSref.CompositeSampleOntoTrack2A (0.5f, 1f);
		SSref.CompositeSampleOntoTrack2A (1.5f, 1f);
		
		// The B track falls on every 0.5: 0, 0.5, 1 and 1.5.
		SSref.CompositeSampleOntoTrack2B (0f, 0.7f);
		SSref.CompositeSampleOntoTrack2B (0.5f, 0.7f);
		SSref.CompositeSampleOntoTrack2B (1f, 0.7f);
		SSref.CompositeSampleOntoTrack2B (1.5f, 0.7f);
		
		SSref.PCMAll = SSref.PCMBufferStepTwoT;
		
		SSref.CompositeSampleOntoTrack2 (0f, 1f);
		SSref.CompositeSampleOntoTrack2 (0.375f, 1f);
		// Step two's extra hit: 0.468 × 4/3 ≈ 0.625, at 0.6.
		SSref.CompositeSampleOntoTrack2 (0.625f, 0.6f);
		SSref.CompositeSampleOntoTrack2 (0.75f, 1f);
		SSref.CompositeSampleOntoTrack2 (1f, 1f);
		SSref.CompositeSampleOntoTrack2 (1.25f, 1f);
		
		SSref.CompositeSampleOntoTrack2A (0.5f, 1f);
		SSref.CompositeSampleOntoTrack2A (1.5f, 1f);
		
		SSref.CompositeSampleOntoTrack2B (0f, 0.7f);
		SSref.CompositeSampleOntoTrack2B (0.5f, 0.7f);
		SSref.CompositeSampleOntoTrack2B (1f, 0.7f);
		SSref.CompositeSampleOntoTrack2B (1.5f, 0.7f);
		
		SSref.PCMAll = SSref.PCMBufferStepThreeT;
		
		SSref.CompositeSampleOntoTrack2 (0f, 1f);
		SSref.CompositeSampleOntoTrack2 (0.375f, 1f);
		SSref.CompositeSampleOntoTrack2 (0.625f, 0.6f);
		SSref.CompositeSampleOntoTrack2 (0.75f, 1f);
		SSref.CompositeSampleOntoTrack2 (1f, 1f);
		// Step three's second extra hit: 0.843 × 4/3 ≈ 1.125.
		SSref.CompositeSampleOntoTrack2 (1.125f, 0.6f);
		SSref.CompositeSampleOntoTrack2 (1.25f, 1f);
		
		SSref.CompositeSampleOntoTrack2A (0.5f, 1f);
		SSref.CompositeSampleOntoTrack2A (1.5f, 1f);
		
		SSref.CompositeSampleOntoTrack2B (0f, 0.7f);
		SSref.CompositeSampleOntoTrack2B (0.5f, 0.7f);
		SSref.CompositeSampleOntoTrack2B (1f, 0.7f);
		SSref.CompositeSampleOntoTrack2B (1.5f, 0.7f);
	}

	/// <summary>
	/// The same layout for the 3-long track, through the CompositeSampleOntoTrack3 family, with
	/// Full's times doubled: 0.281→0.562, 0.562→1.125, 0.937→1.875.
	/// </summary>
	private void Half()
	{
		SSref.PCMAll = SSref.PCMBufferStepOneH;
		
		SSref.CompositeSampleOntoTrack3 (0f, 1f);
		SSref.CompositeSampleOntoTrack3 (0.562f, 1f);
		SSref.CompositeSampleOntoTrack3 (1.125f, 1f);
		SSref.CompositeSampleOntoTrack3 (1.5f, 1f);
		SSref.CompositeSampleOntoTrack3 (1.875f, 1f);
		
		// The A track at 0.75 and 2.25 is Full's 0.375 and 1.125 doubled, with 1 as its second
		// argument, as in Third.
		SSref.CompositeSampleOntoTrack3A (0.75f, 1f);
		SSref.CompositeSampleOntoTrack3A (2.25f, 1f);
		
		SSref.CompositeSampleOntoTrack3B (0f, 0.7f);
		SSref.CompositeSampleOntoTrack3B (0.75f, 0.7f);
		SSref.CompositeSampleOntoTrack3B (1.5f, 0.7f);
		SSref.CompositeSampleOntoTrack3B (2.25f, 0.7f);
		
		SSref.PCMAll = SSref.PCMBufferStepTwoH;
		
		SSref.CompositeSampleOntoTrack3 (0f, 1f);
		SSref.CompositeSampleOntoTrack3 (0.562f, 1f);
		// 0.468 doubled to 0.937 is step two's extra hit.
		SSref.CompositeSampleOntoTrack3 (0.937f, 0.6f);
		SSref.CompositeSampleOntoTrack3 (1.125f, 1f);
		SSref.CompositeSampleOntoTrack3 (1.5f, 1f);
		SSref.CompositeSampleOntoTrack3 (1.875f, 1f);
		
		SSref.CompositeSampleOntoTrack3A (0.75f, 1f);
		SSref.CompositeSampleOntoTrack3A (2.25f, 1f);
		
		SSref.CompositeSampleOntoTrack3B (0f, 0.7f);
		SSref.CompositeSampleOntoTrack3B (0.75f, 0.7f);
		SSref.CompositeSampleOntoTrack3B (1.5f, 0.7f);
		SSref.CompositeSampleOntoTrack3B (2.25f, 0.7f);
		
		SSref.PCMAll = SSref.PCMBufferStepThreeH;
		
		SSref.CompositeSampleOntoTrack3 (0f, 1f);
		SSref.CompositeSampleOntoTrack3 (0.562f, 1f);
		SSref.CompositeSampleOntoTrack3 (0.937f, 0.6f);
		SSref.CompositeSampleOntoTrack3 (1.125f, 1f);
		SSref.CompositeSampleOntoTrack3 (1.5f, 1f);
		// 0.843 doubled to 1.687 is step three's second extra hit.
		SSref.CompositeSampleOntoTrack3 (1.687f, 0.6f);
		SSref.CompositeSampleOntoTrack3 (1.875f, 1f);
		
		SSref.CompositeSampleOntoTrack3A (0.75f, 1f);
		SSref.CompositeSampleOntoTrack3A (2.25f, 1f);
		
		SSref.CompositeSampleOntoTrack3B (0f, 0.7f);
		SSref.CompositeSampleOntoTrack3B (0.75f, 0.7f);
		SSref.CompositeSampleOntoTrack3B (1.5f, 0.7f);
		SSref.CompositeSampleOntoTrack3B (2.25f, 0.7f);

		// Delays Assign by 0.05 s through Invoke, which finds the method by its name string, so
		// renaming Assign without updating this string would stop the call. Start calls Third
		// after Half, so Third's compositing is finished by the time Assign runs.
		Invoke ("Assign", 0.05f);
	}

	/// <summary>
	/// Target of the Invoke in Half. It takes no arguments and passes 1, the same value given to
	/// TrackDurAssign in Awake.
	/// </summary>
	void Assign()
	{
		SSref.Assign (1);
	}



}
