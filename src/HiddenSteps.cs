/*
 * Sets up one looping pattern in three tempo variants and three step variants. Awake writes the
 * loop lengths (1.5, 2 and 3) and matching waits into SSref and AnimationControl, raises the
 * animator flags, calls Set() and then copies the stick and foot start poses it reads into other
 * components. Start has Full, Half and Third place timed entries on SSref's per-step buffers. It
 * then builds looping legacy clips named step1, step2 and step3 for each flash sprite, both sticks
 * and both kick pedals and beaters. Every clip is keyed on the 1.5 timeline that Full uses, so
 * flashes, stick strokes and audio entries share the same times. Half schedules Assign, which can
 * only run after Start has returned.
 */
using UnityEngine;

public class HiddenSteps : BaseFillsNew {
	
	
	/// <summary>
	/// Peak local scale of the flash sprites. x is used for the snare and both toms, z for the kick
	/// and w for the ride bell. Between pulses every scale curve returns to 0, so these three are
	/// the only nonzero sizes the flashes reach.
	/// </summary>
	private float x = 0.05f, z = 0.04f, w = 0.02f;
	
	/// <summary>
	/// Waits handed to AnimationControl in Awake. Each one equals the track duration on the same
	/// row below (1.5, 2, 3), which is 1.5 times 1, 4/3 and 2.
	/// </summary>
	private float fullWait = 1.5f;
	private float thirdWait = 2f;
	private float halfWait = 3f;
	
	/// <summary>
	/// Loop lengths per tempo. 1.5 is also where every clip built in Start ends and the span the
	/// Full entries fit in. Third's times are Full's times multiplied by 4/3 (0.75 becomes 1.0) and
	/// Half's are doubled (0.75 becomes 1.5), which matches 2 and 3.
	/// </summary>
	private float trackDuration   = 1.5f;
	private float trackDuration2 = 2f;
	private float trackDuration3 = 3f;
	
	/// <summary>
	/// Unity calls Awake before Start, so the durations, waits and start poses are written before
	/// Start composes audio and builds clips.
	/// </summary>
	void Awake(){
		// All four F entries get 1.5, all four T entries get 2 and all four H entries get 3, so
		// the pattern keeps the same length for each of its entries within a tempo.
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
		
		// Runs only after all twelve duration fields have been written. Moved above them, it would
		// see their earlier values.
		SSref.TrackDurAssign(1);
		
			// Flags are raised for the kick, snare, ride bell, both toms, both sticks and both
			// kick pedals, which are the objects Start builds clips for.
			KickAnim.isKick = true;
			SnareAnim.isSnare = true;
			RideBellAnim.isRideBell = true;
			
			Tom1Anim.isTom1 = true;
			Tom2Anim.isTom2 = true;
			
			RightStickAnimationScript.isRstickUsed = true;
			LeftStickAnimationScript.isLstickUsed = true;
		
			KickThreeDAnimL.isKickL = true;
			KickThreeDAnimR.isKickR = true;
			
			AnimationControl.stepMax = 4;
		
			// These are copied as float values, so changing fullWait or the others after Awake
			// does not reach AnimationControl.
			AnimationControl.fullWaitS = fullWait;
			AnimationControl.thirdWaitS = thirdWait;
			AnimationControl.halfWaitS = halfWait;
			
			
			
			
			// Set() runs before the pose values below are copied, so the copies hold whatever Set
			// leaves in spl, srl, rbpr, rbrur and the pedal and beater up rotations. Reading them
			// before this call would copy their earlier values.
			Set ();
			
			// The left stick starts at spl and srl, the same position and rotation the left stick
			// clip holds at time 0 and returns to by 1.275.
			LeftStickAnimationScript.LSstartingPos = spl;
			LeftStickAnimationScript.LSstartingRot = srl;
			
			// The right stick start uses rbrur, while the right stick clip begins and ends on
			// rbrdr. rbpr is the position that clip holds at 0 and again from 1.45.
			RightStickAnimationScript.RSstartingPos = rbpr;
			RightStickAnimationScript.RSstartingRot = rbrur;
			
			// Pedals and beaters start on their up rotations. The left foot clips also begin at
			// LPU and LBU, but the right foot clips begin at RPD and RBD at time 0.
			ManagerN.kpLStartRot = LPU;
			ManagerN.kbLStartRot = LBU;
			ManagerN.kpRStartRot = RPU;
			ManagerN.kbRStartRot = RBU;
			
		// Each of these objects must carry an Animation component. If one lacks it, GetComponent
		// returns null and the AddClip or indexer calls in Start throw a null reference.
		kAnim = kickColorChange.gameObject.GetComponent<Animation>();
		sAnim = snareColorChange.gameObject.GetComponent<Animation>();
		rbAnim = rideBellColorChange.gameObject.GetComponent<Animation>();
		t1Anim = tom1ColorChange.gameObject.GetComponent<Animation>();
		t2Anim = tom2ColorChange.gameObject.GetComponent<Animation>();
		lsAnim = leftStick.gameObject.GetComponent<Animation>();
		rsAnim = rightStick.gameObject.GetComponent<Animation>();
		kpRAnim = kickPedalR.gameObject.GetComponent<Animation>();
		kbRAnim = kickBeaterR.gameObject.GetComponent<Animation>();
		kpLAnim = kickPedalL.gameObject.GetComponent<Animation>();
		kbLAnim = kickBeaterL.gameObject.GetComponent<Animation>();
	}
	
	/// <summary>
	/// Composes the audio first, then gives each Animation its step1 to step3 clips. All clip key
	/// times are on the 1.5 timeline, and nothing here rescales them for the 2 or 3 lengths.
	/// </summary>
	void Start(){
		
		// Half runs before Third, but its Invoke of Assign cannot fire until after this method
		// returns. Third's entries are therefore in place before SSref.Assign is called.
		Full();
		Half();
		Third();
		
		kAnim = kickColorChange.GetComponent<Animation>();
		
		// Kick flash: one alpha curve and one scale curve per step. Each pulse is four keys: off
		// at hit minus 0.02, full at the hit, held for 0.02, then off 0.02 later. For example, the
		// hit at 0.187 gives keys at 0.167, 0.187, 0.207 and 0.227.
		AnimationCurve alphaCurveStep1 = new AnimationCurve();
		AnimationCurve alphaCurveStep2 = new AnimationCurve();
		AnimationCurve alphaCurveStep3 = new AnimationCurve();
		AnimationCurve scaleCurveStep1 = new AnimationCurve();
		AnimationCurve scaleCurveStep2 = new AnimationCurve();
		AnimationCurve scaleCurveStep3 = new AnimationCurve();
		
		// The pulse at 0 starts already full, because its onset is the loop wrap. Step 1 pulses at
		// 0, 0.187, 0.75 and 0.937, the times Full passes to CompositeSampleOntoTrack for the
		// step-one buffer.
		alphaCurveStep1.AddKey(0.0f,1.0f);
		alphaCurveStep1.AddKey(0.02f,1.0f);
		alphaCurveStep1.AddKey(0.04f,0.0f);
		
		alphaCurveStep1.AddKey(0.167f,0.0f);
		alphaCurveStep1.AddKey(0.187f,1.0f);
		alphaCurveStep1.AddKey(0.207f,1.0f);
		alphaCurveStep1.AddKey(0.227f,0.0f);
		
		alphaCurveStep1.AddKey(0.730f,0.0f);
		alphaCurveStep1.AddKey(0.750f,1.0f);
		alphaCurveStep1.AddKey(0.770f,1.0f);
		alphaCurveStep1.AddKey(0.790f,0.0f);
		
		alphaCurveStep1.AddKey(0.917f,0.0f);
		alphaCurveStep1.AddKey(0.937f,1.0f);
		alphaCurveStep1.AddKey(0.957f,1.0f);
		alphaCurveStep1.AddKey(0.977f,0.0f);
		
		// The closing 0 key at 1.5 sets the clip length to the loop length. Without it the clip
		// would end at 0.977 and loop early, out of step with the 1.5-long stick and foot clips.
		alphaCurveStep1.AddKey(1.5f,0.0f);
		
		
		// Step 2 adds a pulse at 0.093 (keys 0.073 to 0.133), which matches the 0.6 entry Full
		// adds to the step-two buffer.
		alphaCurveStep2.AddKey(0.0f,1.0f);
		alphaCurveStep2.AddKey(0.02f,1.0f);
		alphaCurveStep2.AddKey(0.04f,0.0f);
		
		alphaCurveStep2.AddKey(0.073f,0.0f);
		alphaCurveStep2.AddKey(0.093f,1.0f);
		alphaCurveStep2.AddKey(0.113f,1.0f);
		alphaCurveStep2.AddKey(0.133f,0.0f);
		
		alphaCurveStep2.AddKey(0.167f,0.0f);
		alphaCurveStep2.AddKey(0.187f,1.0f);
		alphaCurveStep2.AddKey(0.207f,1.0f);
		alphaCurveStep2.AddKey(0.227f,0.0f);
		
		alphaCurveStep2.AddKey(0.730f,0.0f);
		alphaCurveStep2.AddKey(0.750f,1.0f);
		alphaCurveStep2.AddKey(0.770f,1.0f);
		alphaCurveStep2.AddKey(0.790f,0.0f);
		
		alphaCurveStep2.AddKey(0.917f,0.0f);
		alphaCurveStep2.AddKey(0.937f,1.0f);
		alphaCurveStep2.AddKey(0.957f,1.0f);
		alphaCurveStep2.AddKey(0.977f,0.0f);
		
		alphaCurveStep2.AddKey(1.5f,0.0f);
		
		
		// Step 3 also adds pulses at 0.843 and 1.031, the other two 0.6 entries in Full's
		// step-three group, for seven pulses in all.
		alphaCurveStep3.AddKey(0.0f,1.0f);
		alphaCurveStep3.AddKey(0.02f,1.0f);
		alphaCurveStep3.AddKey(0.04f,0.0f);
		
		alphaCurveStep3.AddKey(0.073f,0.0f);
		alphaCurveStep3.AddKey(0.093f,1.0f);
		alphaCurveStep3.AddKey(0.113f,1.0f);
		alphaCurveStep3.AddKey(0.133f,0.0f);
		
		alphaCurveStep3.AddKey(0.167f,0.0f);
		alphaCurveStep3.AddKey(0.187f,1.0f);
		alphaCurveStep3.AddKey(0.207f,1.0f);
		alphaCurveStep3.AddKey(0.227f,0.0f);
		
		alphaCurveStep3.AddKey(0.730f,0.0f);
		alphaCurveStep3.AddKey(0.750f,1.0f);
		alphaCurveStep3.AddKey(0.770f,1.0f);
		alphaCurveStep3.AddKey(0.790f,0.0f);
		
		alphaCurveStep3.AddKey(0.823f,0.0f);
		alphaCurveStep3.AddKey(0.843f,1.0f);
		alphaCurveStep3.AddKey(0.863f,1.0f);
		alphaCurveStep3.AddKey(0.883f,0.0f);
		
		alphaCurveStep3.AddKey(0.917f,0.0f);
		alphaCurveStep3.AddKey(0.937f,1.0f);
		alphaCurveStep3.AddKey(0.957f,1.0f);
		alphaCurveStep3.AddKey(0.977f,0.0f);
		
		alphaCurveStep3.AddKey(1.011f,0.0f);
		alphaCurveStep3.AddKey(1.031f,1.0f);
		alphaCurveStep3.AddKey(1.051f,1.0f);
		alphaCurveStep3.AddKey(1.071f,0.0f);
		
		alphaCurveStep3.AddKey(1.5f,0.0f);
		
		
		// Scale keys use exactly the alpha times, with z as the peak, so each flash grows and
		// fades together. When a hit is moved, both curves of that step must be moved.
		scaleCurveStep1.AddKey(0.0f,z);
		scaleCurveStep1.AddKey(0.02f,z);
		scaleCurveStep1.AddKey(0.04f,0.0f);
		
		scaleCurveStep1.AddKey(0.167f,0.0f);
		scaleCurveStep1.AddKey(0.187f,z);
		scaleCurveStep1.AddKey(0.207f,z);
		scaleCurveStep1.AddKey(0.227f,0.0f);
		
		scaleCurveStep1.AddKey(0.730f,0.0f);
		scaleCurveStep1.AddKey(0.750f,z);
		scaleCurveStep1.AddKey(0.770f,z);
		scaleCurveStep1.AddKey(0.790f,0.0f);
		
		scaleCurveStep1.AddKey(0.917f,0.0f);
		scaleCurveStep1.AddKey(0.937f,z);
		scaleCurveStep1.AddKey(0.957f,z);
		scaleCurveStep1.AddKey(0.977f,0.0f);
		
		scaleCurveStep1.AddKey(1.5f,0.0f);
		
		
		scaleCurveStep2.AddKey(0.0f,z);
		scaleCurveStep2.AddKey(0.02f,z);
		scaleCurveStep2.AddKey(0.04f,0.0f);
		
		scaleCurveStep2.AddKey(0.073f,0.0f);
		scaleCurveStep2.AddKey(0.093f,z);
		scaleCurveStep2.AddKey(0.113f,z);
		scaleCurveStep2.AddKey(0.133f,0.0f);
		
		scaleCurveStep2.AddKey(0.167f,0.0f);
		scaleCurveStep2.AddKey(0.187f,z);
		scaleCurveStep2.AddKey(0.207f,z);
		scaleCurveStep2.AddKey(0.227f,0.0f);
		
		scaleCurveStep2.AddKey(0.730f,0.0f);
		scaleCurveStep2.AddKey(0.750f,z);
		scaleCurveStep2.AddKey(0.770f,z);
		scaleCurveStep2.AddKey(0.790f,0.0f);
		
		scaleCurveStep2.AddKey(0.917f,0.0f);
		scaleCurveStep2.AddKey(0.937f,z);
		scaleCurveStep2.AddKey(0.957f,z);
		scaleCurveStep2.AddKey(0.977f,0.0f);
		
		scaleCurveStep2.AddKey(1.5f,0.0f);
		
		
		scaleCurveStep3.AddKey(0.0f,z);
		scaleCurveStep3.AddKey(0.02f,z);
		scaleCurveStep3.AddKey(0.04f,0.0f);
		
		scaleCurveStep3.AddKey(0.073f,0.0f);
		scaleCurveStep3.AddKey(0.093f,z);
		scaleCurveStep3.AddKey(0.113f,z);
		scaleCurveStep3.AddKey(0.133f,0.0f);
		
		scaleCurveStep3.AddKey(0.167f,0.0f);
		scaleCurveStep3.AddKey(0.187f,z);
		scaleCurveStep3.AddKey(0.207f,z);
		scaleCurveStep3.AddKey(0.227f,0.0f);
		
		scaleCurveStep3.AddKey(0.730f,0.0f);
		scaleCurveStep3.AddKey(0.750f,z);
		scaleCurveStep3.AddKey(0.770f,z);
		scaleCurveStep3.AddKey(0.790f,0.0f);
		
		scaleCurveStep3.AddKey(0.823f,0.0f);
		scaleCurveStep3.AddKey(0.843f,z);
		scaleCurveStep3.AddKey(0.863f,z);
		scaleCurveStep3.AddKey(0.883f,0.0f);
		
		scaleCurveStep3.AddKey(0.917f,0.0f);
		scaleCurveStep3.AddKey(0.937f,z);
		scaleCurveStep3.AddKey(0.957f,z);
		scaleCurveStep3.AddKey(0.977f,0.0f);
		
		scaleCurveStep3.AddKey(1.011f,0.0f);
		scaleCurveStep3.AddKey(1.031f,z);
		scaleCurveStep3.AddKey(1.051f,z);
		scaleCurveStep3.AddKey(1.071f,0.0f);
		
		scaleCurveStep3.AddKey(1.5f,0.0f);

		
		// At runtime SetCurve works only on legacy clips, and the legacy Animation component plays
		// only legacy clips, so legacy is set before any curve is added. The empty path targets
		// the object that owns the Animation.
		clipStep1 = new AnimationClip();
		clipStep1.legacy = true;
		
		// One scale curve drives both localScale.x and localScale.y, so the flash scales
		// uniformly. localScale.z is not animated.
		clipStep1.SetCurve("",typeof(GUITexture),"m_Color.a",alphaCurveStep1);
		clipStep1.SetCurve("",typeof(Transform),"localScale.x",scaleCurveStep1);
		clipStep1.SetCurve("",typeof(Transform),"localScale.y",scaleCurveStep1);
		

		clipStep2 = new AnimationClip();
		clipStep2.legacy = true;
		
		clipStep2.SetCurve("",typeof(GUITexture),"m_Color.a",alphaCurveStep2);
		clipStep2.SetCurve("",typeof(Transform),"localScale.x",scaleCurveStep2);
		clipStep2.SetCurve("",typeof(Transform),"localScale.y",scaleCurveStep2);
		

		clipStep3 = new AnimationClip();
		clipStep3.legacy = true;
		
		clipStep3.SetCurve("",typeof(GUITexture),"m_Color.a",alphaCurveStep3);
		clipStep3.SetCurve("",typeof(Transform),"localScale.x",scaleCurveStep3);
		clipStep3.SetCurve("",typeof(Transform),"localScale.y",scaleCurveStep3);
		
		// The indexer looks up the AnimationState by the name just added, so each wrapMode line
		// must follow its AddClip or the lookup finds nothing. With Loop, alpha jumps at the wrap
		// from 0 at 1.5 to 1 at 0, which is the first pulse's onset.
		kAnim.AddClip(clipStep1,"step1");
		kickColorChange.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
		
		kAnim.AddClip(clipStep2,"step2");
		kickColorChange.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
		
		kAnim.AddClip(clipStep3,"step3");
		kickColorChange.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;
		
		
		// The snare uses a single clip for all three steps, because Full gives every step the same
		// A entries at 0.375 and 1.125. Its pulses are longer than the kick's: rise 0.02, hold
		// 0.05, fade 0.05, keyed at 0.355, 0.375, 0.425 and 0.475.
		sAnim = snareColorChange.GetComponent<Animation>();
		
		
		AnimationCurve alphaCurveStep1s = new AnimationCurve();
		AnimationCurve scaleCurveStep1s = new AnimationCurve();
		alphaCurveStep1s.AddKey(0.0f,0.0f);
		alphaCurveStep1s.AddKey(0.355f,0.0f);
		alphaCurveStep1s.AddKey(0.375f,1.0f);
		alphaCurveStep1s.AddKey(0.425f,1.0f);
		alphaCurveStep1s.AddKey(0.475f,0.0f);
		
		alphaCurveStep1s.AddKey(1.105f,0.0f);
		alphaCurveStep1s.AddKey(1.125f,1.0f);
		alphaCurveStep1s.AddKey(1.175f,1.0f);
		alphaCurveStep1s.AddKey(1.225f,0.0f);
		
		alphaCurveStep1s.AddKey(1.5f,0.0f);
		
		scaleCurveStep1s.AddKey(0.0f,0.0f);
		scaleCurveStep1s.AddKey(0.355f,0.0f);
		scaleCurveStep1s.AddKey(0.375f,x);
		scaleCurveStep1s.AddKey(0.425f,x);
		scaleCurveStep1s.AddKey(0.475f,0.0f);
		
		scaleCurveStep1s.AddKey(1.105f,0.0f);
		scaleCurveStep1s.AddKey(1.125f,x);
		scaleCurveStep1s.AddKey(1.175f,x);
		scaleCurveStep1s.AddKey(1.225f,0.0f);
		
		scaleCurveStep1s.AddKey(1.5f,0.0f);
		
		clip1Step1 = new AnimationClip();
		
		clip1Step1.legacy = true;
		
		// As with the kick, alpha and both scale axes are driven from curves keyed at identical
		// times.
		clip1Step1.SetCurve("",typeof(GUITexture),"m_Color.a",alphaCurveStep1s);
		clip1Step1.SetCurve("",typeof(Transform),"localScale.x",scaleCurveStep1s);
		clip1Step1.SetCurve("",typeof(Transform),"localScale.y",scaleCurveStep1s);
		
		
		// The same clip object is registered under three names. Each name gets its own
		// AnimationState, which is why wrapMode is set three times.
		sAnim.AddClip(clip1Step1,"step1");
		snareColorChange.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
		sAnim.AddClip(clip1Step1,"step2");
		snareColorChange.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
		sAnim.AddClip(clip1Step1,"step3");
		snareColorChange.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;
		
		// Ride bell pulses at 0, 0.375, 0.75 and 1.125, the K entries in Full. The pulses at 0,
		// 0.75 and 1.125 hold for 0.05 and fade over 0.05. The one at 0.375 holds and fades over
		// 0.02 each, so it is off by 0.415.
		rbAnim = rideBellColorChange.GetComponent<Animation>();
		
		AnimationCurve alphaCurveStep1rb = new AnimationCurve();
		AnimationCurve scaleCurveStep1rb = new AnimationCurve();
		alphaCurveStep1rb.AddKey(0.0f,1.0f);
		alphaCurveStep1rb.AddKey(0.05f,1.0f);
		alphaCurveStep1rb.AddKey(0.1f,0.0f);
		
		alphaCurveStep1rb.AddKey(0.355f,0.0f);
		alphaCurveStep1rb.AddKey(0.375f,1.0f);
		alphaCurveStep1rb.AddKey(0.395f,1.0f);
		alphaCurveStep1rb.AddKey(0.415f,0.0f);
		
		alphaCurveStep1rb.AddKey(0.730f,0.0f);
		alphaCurveStep1rb.AddKey(0.750f,1.0f);
		alphaCurveStep1rb.AddKey(0.800f,1.0f);
		alphaCurveStep1rb.AddKey(0.850f,0.0f);
		
		alphaCurveStep1rb.AddKey(1.105f,0.0f);
		alphaCurveStep1rb.AddKey(1.125f,1.0f);
		alphaCurveStep1rb.AddKey(1.175f,1.0f);
		alphaCurveStep1rb.AddKey(1.225f,0.0f);
		
		alphaCurveStep1rb.AddKey(1.5f,0.0f);
		
		// w (0.02) is half the kick's z (0.04), so the ride bell flash peaks at half the kick's
		// size.
		scaleCurveStep1rb.AddKey(0.0f,w);
		scaleCurveStep1rb.AddKey(0.05f,w);
		scaleCurveStep1rb.AddKey(0.1f,0.0f);
		
		scaleCurveStep1rb.AddKey(0.355f,0.0f);
		scaleCurveStep1rb.AddKey(0.375f,w);
		scaleCurveStep1rb.AddKey(0.395f,w);
		scaleCurveStep1rb.AddKey(0.415f,0.0f);
		
		scaleCurveStep1rb.AddKey(0.730f,0.0f);
		scaleCurveStep1rb.AddKey(0.750f,w);
		scaleCurveStep1rb.AddKey(0.800f,w);
		scaleCurveStep1rb.AddKey(0.850f,0.0f);
		
		scaleCurveStep1rb.AddKey(1.105f,0.0f);
		scaleCurveStep1rb.AddKey(1.125f,w);
		scaleCurveStep1rb.AddKey(1.175f,w);
		scaleCurveStep1rb.AddKey(1.225f,0.0f);
		
		scaleCurveStep1rb.AddKey(1.5f,0.0f);
		
		clip2Step1 = new AnimationClip();
		
		clip2Step1.legacy = true;
		
		// As with the snare, one clip serves every step, since the K entries are identical in all
		// three of Full's groups.
		clip2Step1.SetCurve("",typeof(GUITexture),"m_Color.a",alphaCurveStep1rb);
		clip2Step1.SetCurve("",typeof(Transform),"localScale.x",scaleCurveStep1rb);
		clip2Step1.SetCurve("",typeof(Transform),"localScale.y",scaleCurveStep1rb);
		
		
		rbAnim.AddClip(clip2Step1,"step1");
		rideBellColorChange.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
		rbAnim.AddClip(clip2Step1,"step2");
		rideBellColorChange.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
		rbAnim.AddClip(clip2Step1,"step3");
		rideBellColorChange.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;
		
		
		// Tom 1 gets a single pulse at 0.656, the E entry in Full, shaped like the snare pulses:
		// 0.636, 0.656, 0.706 and 0.756. t1Anim is the component cached in Awake, as it is not
		// fetched again in Start.
		AnimationCurve alphaCurveStep1t1 = new AnimationCurve();
		AnimationCurve scaleCurveStep1t1 = new AnimationCurve();
		alphaCurveStep1t1.AddKey(0.0f,0.0f);
		alphaCurveStep1t1.AddKey(0.636f,0.0f);
		alphaCurveStep1t1.AddKey(0.656f,1.0f);
		alphaCurveStep1t1.AddKey(0.706f,1.0f);
		alphaCurveStep1t1.AddKey(0.756f,0.0f);
		
		alphaCurveStep1t1.AddKey(1.5f,0.0f);
		
		scaleCurveStep1t1.AddKey(0.0f,0.0f);
		scaleCurveStep1t1.AddKey(0.636f,0.0f);
		scaleCurveStep1t1.AddKey(0.656f,x);
		scaleCurveStep1t1.AddKey(0.706f,x);
		scaleCurveStep1t1.AddKey(0.756f,0.0f);
		
		scaleCurveStep1t1.AddKey(1.5f,0.0f);
		
		clip8Step1 = new AnimationClip();	
		
		clip8Step1.legacy = true;
		
		// This clip is held in clip8Step1 and registered on t1Anim under all three step names.
		clip8Step1.SetCurve("",typeof(GUITexture),"m_Color.a",alphaCurveStep1t1);
		clip8Step1.SetCurve("",typeof(Transform),"localScale.x",scaleCurveStep1t1);
		clip8Step1.SetCurve("",typeof(Transform),"localScale.y",scaleCurveStep1t1);
		
		
		t1Anim.AddClip(clip8Step1,"step1");
		
		tom1ColorChange.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
		t1Anim.AddClip(clip8Step1,"step2");
		
		tom1ColorChange.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
		t1Anim.AddClip(clip8Step1,"step3");
		
		tom1ColorChange.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;
		
		AnimationCurve alphaCurveStep1t2 = new AnimationCurve();
		AnimationCurve scaleCurveStep1t2 = new AnimationCurve();
		
		// Tom 2 pulses at 0.562 and 1.312, the two F entries in Full, with the same rise, hold and
		// fade as tom 1.
		alphaCurveStep1t2.AddKey(0.0f,0.0f);
		alphaCurveStep1t2.AddKey(0.542f,0.0f);
		alphaCurveStep1t2.AddKey(0.562f,1.0f);
		alphaCurveStep1t2.AddKey(0.612f,1.0f);
		alphaCurveStep1t2.AddKey(0.662f,0.0f);
		
		alphaCurveStep1t2.AddKey(1.292f,0.0f);
		alphaCurveStep1t2.AddKey(1.312f,1.0f);
		alphaCurveStep1t2.AddKey(1.362f,1.0f);
		alphaCurveStep1t2.AddKey(1.412f,0.0f);
		
		alphaCurveStep1t2.AddKey(1.5f,0.0f);
		
		scaleCurveStep1t2.AddKey(0.0f,0.0f);
		scaleCurveStep1t2.AddKey(0.542f,0.0f);
		scaleCurveStep1t2.AddKey(0.562f,x);
		scaleCurveStep1t2.AddKey(0.612f,x);
		scaleCurveStep1t2.AddKey(0.662f,0.0f);
		
		scaleCurveStep1t2.AddKey(1.292f,0.0f);
		scaleCurveStep1t2.AddKey(1.312f,x);
		scaleCurveStep1t2.AddKey(1.362f,x);
		scaleCurveStep1t2.AddKey(1.412f,0.0f);
		
		scaleCurveStep1t2.AddKey(1.5f,0.0f);
		
		// A new clip object is assigned to the field before tom 2's curves are set. The SetCurve
		// calls below therefore act on a different object from the one already added to tom 1.
		clip8Step1 = new AnimationClip();
		
		clip8Step1.legacy = true;
		
		clip8Step1.SetCurve("",typeof(GUITexture),"m_Color.a",alphaCurveStep1t2);
		clip8Step1.SetCurve("",typeof(Transform),"localScale.x",scaleCurveStep1t2);
		clip8Step1.SetCurve("",typeof(Transform),"localScale.y",scaleCurveStep1t2);
		
		t2Anim.AddClip(clip8Step1,"step1");
		
		tom2ColorChange.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
		t2Anim.AddClip(clip8Step1,"step2");
		tom2ColorChange.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
		t2Anim.AddClip(clip8Step1,"step3");
		
		tom2ColorChange.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;
		
		// The stick clips below animate localRotation and localPosition on the stick object
		// itself. They do not drive GUITexture alpha.
		lsAnim = leftStick.GetComponent<Animation>();
		
		//************************** LEFT STICK CLIP ********************************
		
		ksRotX = new Keyframe[12];
		// Rotation has keys at 12 times and position at 5. Every index of each array is filled
		// below. A slot left unfilled would remain a default Keyframe at time 0 with value 0.
		ksRotY = new Keyframe[12];
		ksRotZ = new Keyframe[12];
		ksRotW = new Keyframe[12];
		
		ksPosX = new Keyframe[5];
		ksPosY = new Keyframe[5];
		ksPosZ = new Keyframe[5];
		
		
		// The statements interleave the two arrays, but within each array the times rise with the
		// index: rotation runs 0, 0.075, 0.275, 0.375, 0.556 … 1.5 and position runs 0, 0.425,
		// 0.606, 0.825, 1.075. The x, y, z and w keys of each rotation share one time, so each
		// channel interpolates between the same two poses.
		ksPosX[0]=new Keyframe(0.0f,spl.x);
		ksPosY[0]=new Keyframe(0.0f,spl.y);
		ksPosZ[0]=new Keyframe(0.0f,spl.z);
		ksPosX[1]=new Keyframe(0.425f,spl.x);
		ksPosY[1]=new Keyframe(0.425f,spl.y);
		ksPosZ[1]=new Keyframe(0.425f,spl.z);
		ksRotX[0]=new Keyframe(0.0f,srl.x);
		ksRotY[0]=new Keyframe(0.0f,srl.y);
		ksRotZ[0]=new Keyframe(0.0f,srl.z);
		ksRotW[0]=new Keyframe(0.0f,srl.w);
		ksRotX[1]=new Keyframe(0.075f,srl.x);
		ksRotY[1]=new Keyframe(0.075f,srl.y);
		ksRotZ[1]=new Keyframe(0.075f,srl.z);
		ksRotW[1]=new Keyframe(0.075f,srl.w);
		// The stick lifts to srul at 0.275 and comes down to srdl at 0.375, the first snare flash
		// time.
		ksRotX[2]=new Keyframe(0.275f,srul.x);
		ksRotY[2]=new Keyframe(0.275f,srul.y);
		ksRotZ[2]=new Keyframe(0.275f,srul.z);
		ksRotW[2]=new Keyframe(0.275f,srul.w);
		ksRotX[3]=new Keyframe(0.375f,srdl.x);
		ksRotY[3]=new Keyframe(0.375f,srdl.y);
		ksRotZ[3]=new Keyframe(0.375f,srdl.z);
		ksRotW[3]=new Keyframe(0.375f,srdl.w);
		// Rotates up to t1rul at 0.556 while the position, held at spl until 0.425, travels to
		// t1pl by 0.606. The down pose t1rdl lands at 0.656, which is tom 1's flash time.
		ksRotX[4]=new Keyframe(0.556f,t1rul.x);
		ksRotY[4]=new Keyframe(0.556f,t1rul.y);
		ksRotZ[4]=new Keyframe(0.556f,t1rul.z);
		ksRotW[4]=new Keyframe(0.556f,t1rul.w);
		ksPosX[2]=new Keyframe(0.606f,t1pl.x);
		ksPosY[2]=new Keyframe(0.606f,t1pl.y);
		ksPosZ[2]=new Keyframe(0.606f,t1pl.z);
		ksPosX[3]=new Keyframe(0.825f,t1pl.x);
		ksPosY[3]=new Keyframe(0.825f,t1pl.y);
		ksPosZ[3]=new Keyframe(0.825f,t1pl.z);
		ksRotX[5]=new Keyframe(0.656f,t1rdl.x);
		ksRotY[5]=new Keyframe(0.656f,t1rdl.y);
		ksRotZ[5]=new Keyframe(0.656f,t1rdl.z);
		ksRotW[5]=new Keyframe(0.656f,t1rdl.w);
		// Holds t1rl from 0.806 to 0.825 while still over tom 1. The position then returns to spl
		// by 1.075 while the rotation rises to srul at 1.025.
		ksRotX[6]=new Keyframe(0.806f,t1rl.x);
		ksRotY[6]=new Keyframe(0.806f,t1rl.y);
		ksRotZ[6]=new Keyframe(0.806f,t1rl.z);
		ksRotW[6]=new Keyframe(0.806f,t1rl.w);
		ksRotX[7]=new Keyframe(0.825f,t1rl.x);
		ksRotY[7]=new Keyframe(0.825f,t1rl.y);
		ksRotZ[7]=new Keyframe(0.825f,t1rl.z);
		ksRotW[7]=new Keyframe(0.825f,t1rl.w);
		ksRotX[8]=new Keyframe(1.025f,srul.x);
		ksRotY[8]=new Keyframe(1.025f,srul.y);
		ksRotZ[8]=new Keyframe(1.025f,srul.z);
		ksRotW[8]=new Keyframe(1.025f,srul.w);
		// 1.075 is the last position key. From there to the clip end at 1.5, which the rotation
		// keys set, the position stays at spl.
		ksPosX[4]=new Keyframe(1.075f,spl.x);
		ksPosY[4]=new Keyframe(1.075f,spl.y);
		ksPosZ[4]=new Keyframe(1.075f,spl.z);
		// The second snare stroke lands at 1.125. The stick is back at srl by 1.275 and holds it
		// to 1.5, so the loop resumes from the rotation that key 0 has.
		ksRotX[9]=new Keyframe(1.125f,srdl.x);
		ksRotY[9]=new Keyframe(1.125f,srdl.y);
		ksRotZ[9]=new Keyframe(1.125f,srdl.z);
		ksRotW[9]=new Keyframe(1.125f,srdl.w);
		ksRotX[10]=new Keyframe(1.275f,srl.x);
		ksRotY[10]=new Keyframe(1.275f,srl.y);
		ksRotZ[10]=new Keyframe(1.275f,srl.z);
		ksRotW[10]=new Keyframe(1.275f,srl.w);
		ksRotX[11]=new Keyframe(1.5f,srl.x);
		ksRotY[11]=new Keyframe(1.5f,srl.y);
		ksRotZ[11]=new Keyframe(1.5f,srl.z);
		ksRotW[11]=new Keyframe(1.5f,srl.w);
		
		
		// Each Keyframe array becomes one AnimationCurve, and each curve drives exactly one
		// Transform channel.
		AnimationCurve rotLeftStickCurveX = new AnimationCurve(ksRotX);
		AnimationCurve rotLeftStickCurveY = new AnimationCurve(ksRotY);
		AnimationCurve rotLeftStickCurveZ = new AnimationCurve(ksRotZ);
		AnimationCurve rotLeftStickCurveW = new AnimationCurve(ksRotW);
		
		AnimationCurve posLeftStickCurveX = new AnimationCurve(ksPosX);
		AnimationCurve posLeftStickCurveY = new AnimationCurve(ksPosY);
		AnimationCurve posLeftStickCurveZ = new AnimationCurve(ksPosZ);
		
		clip4Step1 = new AnimationClip();
		
		clip4Step1.legacy = true;
		
		
		clip4Step1.SetCurve("",typeof(Transform),"localRotation.x",rotLeftStickCurveX);
		clip4Step1.SetCurve("",typeof(Transform),"localRotation.y",rotLeftStickCurveY);
		clip4Step1.SetCurve("",typeof(Transform),"localRotation.z",rotLeftStickCurveZ);
		clip4Step1.SetCurve("",typeof(Transform),"localRotation.w",rotLeftStickCurveW);
		
		clip4Step1.SetCurve("",typeof(Transform),"localPosition.x",posLeftStickCurveX);
		clip4Step1.SetCurve("",typeof(Transform),"localPosition.y",posLeftStickCurveY);
		clip4Step1.SetCurve("",typeof(Transform),"localPosition.z",posLeftStickCurveZ);
		
		// The left stick uses one clip under all three names, since only the kick flash and the
		// left foot change between steps.
		lsAnim.AddClip(clip4Step1,"step1");
		leftStick.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
		lsAnim.AddClip(clip4Step1,"step2");
		leftStick.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
		lsAnim.AddClip(clip4Step1,"step3");
		leftStick.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;
		
		// ********************* RIGHT STICK CLIP *************************************
		
		
		rsAnim = rightStick.GetComponent<Animation>();
		
		// Rotation has 15 keys and position 9. As with the left stick, every slot is filled and
		// each array's times rise with its index, even though the statements interleave: position
		// key 1 at 0.405 is written between rotation keys at 0.275 and 0.375.
		ksRotX1 = new Keyframe[15];
		ksRotY1 = new Keyframe[15];
		ksRotZ1 = new Keyframe[15];
		ksRotW1 = new Keyframe[15];
		
		ksPosX1 = new Keyframe[9];
		ksPosY1 = new Keyframe[9];
		ksPosZ1= new Keyframe[9];
		
		
		// Starts on the down rotation rbrdr at 0, rises through rbrr at 0.1 to rbrur at 0.275 and
		// is down again at 0.375. Its down keys at 0, 0.375, 0.75 and 1.125 are the ride bell
		// flash times.
		ksPosX1[0]=new Keyframe(0.0f,rbpr.x);
		ksPosY1[0]=new Keyframe(0.0f,rbpr.y);
		ksPosZ1[0]=new Keyframe(0.0f,rbpr.z);
		ksRotX1[0]=new Keyframe(0.0f,rbrdr.x);
		ksRotY1[0]=new Keyframe(0.0f,rbrdr.y);
		ksRotZ1[0]=new Keyframe(0.0f,rbrdr.z);
		ksRotW1[0]=new Keyframe(0.0f,rbrdr.w);
		ksRotX1[1]=new Keyframe(0.1f,rbrr.x);
		ksRotY1[1]=new Keyframe(0.1f,rbrr.y);
		ksRotZ1[1]=new Keyframe(0.1f,rbrr.z);
		ksRotW1[1]=new Keyframe(0.1f,rbrr.w);
		ksRotX1[2]=new Keyframe(0.275f,rbrur.x);
		ksRotY1[2]=new Keyframe(0.275f,rbrur.y);
		ksRotZ1[2]=new Keyframe(0.275f,rbrur.z);
		ksRotW1[2]=new Keyframe(0.275f,rbrur.w);
		ksPosX1[1]=new Keyframe(0.405f,rbpr.x);
		ksPosY1[1]=new Keyframe(0.405f,rbpr.y);
		ksPosZ1[1]=new Keyframe(0.405f,rbpr.z);
		ksRotX1[3]=new Keyframe(0.375f,rbrdr.x);
		ksRotY1[3]=new Keyframe(0.375f,rbrdr.y);
		ksRotZ1[3]=new Keyframe(0.375f,rbrdr.z);
		ksRotW1[3]=new Keyframe(0.375f,rbrdr.w);
		// First move over to tom 2. The stick is raised to t2rur at 0.475, reaches position t2pr
		// at 0.512 and stays there until 0.602. The strike pose t2rdr at 0.562 is tom 2's first
		// flash time. It returns to rbrur at 0.662 and to rbpr by 0.700.
		ksRotX1[4]=new Keyframe(0.475f,t2rur.x);
		ksRotY1[4]=new Keyframe(0.475f,t2rur.y);
		ksRotZ1[4]=new Keyframe(0.475f,t2rur.z);
		ksRotW1[4]=new Keyframe(0.475f,t2rur.w);
		ksPosX1[2]=new Keyframe(0.512f,t2pr.x);
		ksPosY1[2]=new Keyframe(0.512f,t2pr.y);
		ksPosZ1[2]=new Keyframe(0.512f,t2pr.z);
		ksPosX1[3]=new Keyframe(0.602f,t2pr.x);
		ksPosY1[3]=new Keyframe(0.602f,t2pr.y);
		ksPosZ1[3]=new Keyframe(0.602f,t2pr.z);
		ksRotX1[5]=new Keyframe(0.562f,t2rdr.x);
		ksRotY1[5]=new Keyframe(0.562f,t2rdr.y);
		ksRotZ1[5]=new Keyframe(0.562f,t2rdr.z);
		ksRotW1[5]=new Keyframe(0.562f,t2rdr.w);
		ksRotX1[6]=new Keyframe(0.662f,rbrur.x);
		ksRotY1[6]=new Keyframe(0.662f,rbrur.y);
		ksRotZ1[6]=new Keyframe(0.662f,rbrur.z);
		ksRotW1[6]=new Keyframe(0.662f,rbrur.w);
		ksPosX1[4]=new Keyframe(0.700f,rbpr.x);
		ksPosY1[4]=new Keyframe(0.700f,rbpr.y);
		ksPosZ1[4]=new Keyframe(0.700f,rbpr.z);
		// Ride bell strokes at 0.75 and 1.125 repeat the 0 to 0.375 shape: down, then rbrr 0.1
		// later, then up to rbrur before the next stroke.
		ksRotX1[7]=new Keyframe(0.750f,rbrdr.x);
		ksRotY1[7]=new Keyframe(0.750f,rbrdr.y);
		ksRotZ1[7]=new Keyframe(0.750f,rbrdr.z);
		ksRotW1[7]=new Keyframe(0.750f,rbrdr.w);
		ksRotX1[8]=new Keyframe(0.850f,rbrr.x);
		ksRotY1[8]=new Keyframe(0.850f,rbrr.y);
		ksRotZ1[8]=new Keyframe(0.850f,rbrr.z);
		ksRotW1[8]=new Keyframe(0.850f,rbrr.w);
		ksRotX1[9]=new Keyframe(1.025f,rbrur.x);
		ksRotY1[9]=new Keyframe(1.025f,rbrur.y);
		ksRotZ1[9]=new Keyframe(1.025f,rbrur.z);
		ksRotW1[9]=new Keyframe(1.025f,rbrur.w);
		ksPosX1[5]=new Keyframe(1.155f,rbpr.x);
		ksPosY1[5]=new Keyframe(1.155f,rbpr.y);
		ksPosZ1[5]=new Keyframe(1.155f,rbpr.z);
		ksRotX1[10]=new Keyframe(1.125f,rbrdr.x);
		ksRotY1[10]=new Keyframe(1.125f,rbrdr.y);
		ksRotZ1[10]=new Keyframe(1.125f,rbrdr.z);
		ksRotW1[10]=new Keyframe(1.125f,rbrdr.w);
		// Second trip to tom 2: up at 1.225, in place by 1.262, strike at 1.312 (tom 2's second
		// flash), raised at 1.4 and back on rbpr by 1.450.
		ksRotX1[11]=new Keyframe(1.225f,t2rur.x);
		ksRotY1[11]=new Keyframe(1.225f,t2rur.y);
		ksRotZ1[11]=new Keyframe(1.225f,t2rur.z);
		ksRotW1[11]=new Keyframe(1.225f,t2rur.w);
		ksPosX1[6]=new Keyframe(1.262f,t2pr.x);
		ksPosY1[6]=new Keyframe(1.262f,t2pr.y);
		ksPosZ1[6]=new Keyframe(1.262f,t2pr.z);
		ksPosX1[7]=new Keyframe(1.342f,t2pr.x);
		ksPosY1[7]=new Keyframe(1.342f,t2pr.y);
		ksPosZ1[7]=new Keyframe(1.342f,t2pr.z);
		ksPosX1[8]=new Keyframe(1.450f,rbpr.x);
		ksPosY1[8]=new Keyframe(1.450f,rbpr.y);
		ksPosZ1[8]=new Keyframe(1.450f,rbpr.z);
		ksRotX1[12]=new Keyframe(1.312f,t2rdr.x);
		ksRotY1[12]=new Keyframe(1.312f,t2rdr.y);
		ksRotZ1[12]=new Keyframe(1.312f,t2rdr.z);
		ksRotW1[12]=new Keyframe(1.312f,t2rdr.w);
		ksRotX1[13]=new Keyframe(1.4f,rbrur.x);
		ksRotY1[13]=new Keyframe(1.4f,rbrur.y);
		ksRotZ1[13]=new Keyframe(1.4f,rbrur.z);
		ksRotW1[13]=new Keyframe(1.4f,rbrur.w);
		// Ends on rbrdr at 1.5, the same rotation as key 0, so wrapping from 1.5 to 0 does not
		// jump.
		ksRotX1[14]=new Keyframe(1.5f,rbrdr.x);
		ksRotY1[14]=new Keyframe(1.5f,rbrdr.y);
		ksRotZ1[14]=new Keyframe(1.5f,rbrdr.z);
		ksRotW1[14]=new Keyframe(1.5f,rbrdr.w);
		
		
		AnimationCurve rotRightStickCurveX = new AnimationCurve(ksRotX1);
		AnimationCurve rotRightStickCurveY = new AnimationCurve(ksRotY1);
		AnimationCurve rotRightStickCurveZ = new AnimationCurve(ksRotZ1);
		AnimationCurve rotRightStickCurveW = new AnimationCurve(ksRotW1);
		
		AnimationCurve posRightStickCurveX = new AnimationCurve(ksPosX1);
		AnimationCurve posRightStickCurveY = new AnimationCurve(ksPosY1);
		AnimationCurve posRightStickCurveZ = new AnimationCurve(ksPosZ1);
		
		clip3Step1 = new AnimationClip();
		
		clip3Step1.legacy = true;
		
		
		// All seven channels go into one clip, so rotation and position play from the same clock.
		clip3Step1.SetCurve("",typeof(Transform),"localRotation.x",rotRightStickCurveX);
		clip3Step1.SetCurve("",typeof(Transform),"localRotation.y",rotRightStickCurveY);
		clip3Step1.SetCurve("",typeof(Transform),"localRotation.z",rotRightStickCurveZ);
		clip3Step1.SetCurve("",typeof(Transform),"localRotation.w",rotRightStickCurveW);
		
		clip3Step1.SetCurve("",typeof(Transform),"localPosition.x",posRightStickCurveX);
		clip3Step1.SetCurve("",typeof(Transform),"localPosition.y",posRightStickCurveY);
		clip3Step1.SetCurve("",typeof(Transform),"localPosition.z",posRightStickCurveZ);
		
		rsAnim.AddClip(clip3Step1,"step1");
		rightStick.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
		rsAnim.AddClip(clip3Step1,"step2");
		rightStick.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
		rsAnim.AddClip(clip3Step1,"step3");
		rightStick.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;
		
		
		//********************* RIGHT FOOT **************************
		
		// ************************ PEDAL POSITION AND ROTATION RIGHT
		
		float t = 0f;
		// These times are shared by the right pedal and beater so both turn in lockstep. The down
		// keys t, t3, t6 and t9 (0, 0.187, 0.75, 0.937) are step 1's kick flash times. Each stroke
		// returns up 0.07 after the hit (0.187 to 0.257) and leaves a 0.05 up hold before it
		// (0.137 to 0.187).
		float t1 = 0.070f;
		float t2 = 0.137f;
		float t3 = 0.187f;
		float t4 = 0.257f;
		
		float t5 = 0.700f;
		float t6 = 0.750f;
		float t7 = 0.820f;
		float t8 = 0.887f;
		float t9 = 0.937f;
		float t10 = 1.007f;
		
		ksRotX2 = new Keyframe[13];
		ksRotY2 = new Keyframe[13];
		ksRotZ2 = new Keyframe[13];
		ksRotW2 = new Keyframe[13];
		
		ksRotX2[0] = new Keyframe(t,RPD.x);
		ksRotY2[0] = new Keyframe(t,RPD.y);
		ksRotZ2[0] = new Keyframe(t,RPD.z);
		ksRotW2[0] = new Keyframe(t,RPD.w);
		
		ksRotX2[1] = new Keyframe(t1,RPU.x);
		ksRotY2[1] = new Keyframe(t1,RPU.y);
		ksRotZ2[1] = new Keyframe(t1,RPU.z);
		ksRotW2[1] = new Keyframe(t1,RPU.w);
		
		ksRotX2[2] = new Keyframe(t2,RPU.x);
		ksRotY2[2] = new Keyframe(t2,RPU.y);
		ksRotZ2[2] = new Keyframe(t2,RPU.z);
		ksRotW2[2] = new Keyframe(t2,RPU.w);
		
		ksRotX2[3] = new Keyframe(t3,RPD.x);
		ksRotY2[3] = new Keyframe(t3,RPD.y);
		ksRotZ2[3] = new Keyframe(t3,RPD.z);
		ksRotW2[3] = new Keyframe(t3,RPD.w);
		
		ksRotX2[4] = new Keyframe(t4,RPU.x);
		ksRotY2[4] = new Keyframe(t4,RPU.y);
		ksRotZ2[4] = new Keyframe(t4,RPU.z);
		ksRotW2[4] = new Keyframe(t4,RPU.w);
		
		ksRotX2[5] = new Keyframe(t5,RPU.x);
		ksRotY2[5] = new Keyframe(t5,RPU.y);
		ksRotZ2[5] = new Keyframe(t5,RPU.z);
		ksRotW2[5] = new Keyframe(t5,RPU.w);
		
		ksRotX2[6] = new Keyframe(t6,RPD.x);
		ksRotY2[6] = new Keyframe(t6,RPD.y);
		ksRotZ2[6] = new Keyframe(t6,RPD.z);
		ksRotW2[6] = new Keyframe(t6,RPD.w);
		
		ksRotX2[7] = new Keyframe(t7,RPU.x);
		ksRotY2[7] = new Keyframe(t7,RPU.y);
		ksRotZ2[7] = new Keyframe(t7,RPU.z);
		ksRotW2[7] = new Keyframe(t7,RPU.w);
		
		ksRotX2[8] = new Keyframe(t8,RPU.x);
		ksRotY2[8] = new Keyframe(t8,RPU.y);
		ksRotZ2[8] = new Keyframe(t8,RPU.z);
		ksRotW2[8] = new Keyframe(t8,RPU.w);
		
		ksRotX2[9] = new Keyframe(t9,RPD.x);
		ksRotY2[9] = new Keyframe(t9,RPD.y);
		ksRotZ2[9] = new Keyframe(t9,RPD.z);
		ksRotW2[9] = new Keyframe(t9,RPD.w);
		
		ksRotX2[10] = new Keyframe(t10,RPU.x);
		ksRotY2[10] = new Keyframe(t10,RPU.y);
		ksRotZ2[10] = new Keyframe(t10,RPU.z);
		ksRotW2[10] = new Keyframe(t10,RPU.w);
		
		// Stays up until 1.45 and goes down at 1.5, matching the RPD key at 0, so the loop wraps
		// straight onto the first stroke.
		ksRotX2[11] = new Keyframe(1.45f,RPU.x);
		ksRotY2[11] = new Keyframe(1.45f,RPU.y);
		ksRotZ2[11] = new Keyframe(1.45f,RPU.z);
		ksRotW2[11] = new Keyframe(1.45f,RPU.w);
		
		ksRotX2[12] = new Keyframe(1.5f,RPD.x);
		ksRotY2[12] = new Keyframe(1.5f,RPD.y);
		ksRotZ2[12] = new Keyframe(1.5f,RPD.z);
		ksRotW2[12] = new Keyframe(1.5f,RPD.w);
		
		AnimationCurve rotRPKCurveX = new AnimationCurve(ksRotX2);
		AnimationCurve rotRPKCurveY = new AnimationCurve(ksRotY2);
		AnimationCurve rotRPKCurveZ = new AnimationCurve(ksRotZ2);
		AnimationCurve rotRPKCurveW = new AnimationCurve(ksRotW2);
		
		clipKPRStep1 = new AnimationClip();
		clipKPRStep1.legacy = true;
		
		
		// Only localRotation is keyed, so the pedal pivots in place.
		clipKPRStep1.SetCurve("",typeof(Transform),"localRotation.x",rotRPKCurveX);
		clipKPRStep1.SetCurve("",typeof(Transform),"localRotation.y",rotRPKCurveY);
		clipKPRStep1.SetCurve("",typeof(Transform),"localRotation.z",rotRPKCurveZ);
		clipKPRStep1.SetCurve("",typeof(Transform),"localRotation.w",rotRPKCurveW);
		
		// This clip serves all three steps. The entries that steps 2 and 3 add (0.093, 0.843,
		// 1.031) are keyed on the left foot instead.
		kpRAnim.AddClip(clipKPRStep1,"step1");
		kickPedalR.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
		kpRAnim.AddClip(clipKPRStep1,"step2");
		kpRAnim["step2"].wrapMode = WrapMode.Loop;
		kpRAnim.AddClip(clipKPRStep1,"step3");
		kpRAnim["step3"].wrapMode = WrapMode.Loop;
		
		// BEATER ROTATION RIGHT
		
		ksRotX3 = new Keyframe[13];
		ksRotY3 = new Keyframe[13];
		ksRotZ3 = new Keyframe[13];
		ksRotW3 = new Keyframe[13];
		
		// The beater keys copy the pedal's times exactly, with RBU and RBD in place of RPU and
		// RPD. Edits to one block have to be repeated in the other to keep them in lockstep.
		ksRotX3[0] = new Keyframe(t,RBD.x);
		ksRotY3[0] = new Keyframe(t,RBD.y);
		ksRotZ3[0] = new Keyframe(t,RBD.z);
		ksRotW3[0] = new Keyframe(t,RBD.w);
		
		ksRotX3[1] = new Keyframe(t1,RBU.x);
		ksRotY3[1] = new Keyframe(t1,RBU.y);
		ksRotZ3[1] = new Keyframe(t1,RBU.z);
		ksRotW3[1] = new Keyframe(t1,RBU.w);
		
		ksRotX3[2] = new Keyframe(t2,RBU.x);
		ksRotY3[2] = new Keyframe(t2,RBU.y);
		ksRotZ3[2] = new Keyframe(t2,RBU.z);
		ksRotW3[2] = new Keyframe(t2,RBU.w);
		
		ksRotX3[3] = new Keyframe(t3,RBD.x);
		ksRotY3[3] = new Keyframe(t3,RBD.y);
		ksRotZ3[3] = new Keyframe(t3,RBD.z);
		ksRotW3[3] = new Keyframe(t3,RBD.w);
		
		ksRotX3[4] = new Keyframe(t4,RBU.x);
		ksRotY3[4] = new Keyframe(t4,RBU.y);
		ksRotZ3[4] = new Keyframe(t4,RBU.z);
		ksRotW3[4] = new Keyframe(t4,RBU.w);
		
		ksRotX3[5] = new Keyframe(t5,RBU.x);
		ksRotY3[5] = new Keyframe(t5,RBU.y);
		ksRotZ3[5] = new Keyframe(t5,RBU.z);
		ksRotW3[5] = new Keyframe(t5,RBU.w);
		
		ksRotX3[6] = new Keyframe(t6,RBD.x);
		ksRotY3[6] = new Keyframe(t6,RBD.y);
		ksRotZ3[6] = new Keyframe(t6,RBD.z);
		ksRotW3[6] = new Keyframe(t6,RBD.w);
		
		ksRotX3[7] = new Keyframe(t7,RBU.x);
		ksRotY3[7] = new Keyframe(t7,RBU.y);
		ksRotZ3[7] = new Keyframe(t7,RBU.z);
		ksRotW3[7] = new Keyframe(t7,RBU.w);
		
		ksRotX3[8] = new Keyframe(t8,RBU.x);
		ksRotY3[8] = new Keyframe(t8,RBU.y);
		ksRotZ3[8] = new Keyframe(t8,RBU.z);
		ksRotW3[8] = new Keyframe(t8,RBU.w);
		
		ksRotX3[9] = new Keyframe(t9,RBD.x);
		ksRotY3[9] = new Keyframe(t9,RBD.y);
		ksRotZ3[9] = new Keyframe(t9,RBD.z);
		ksRotW3[9] = new Keyframe(t9,RBD.w);
		
		ksRotX3[10] = new Keyframe(t10,RBU.x);
		ksRotY3[10] = new Keyframe(t10,RBU.y);
		ksRotZ3[10] = new Keyframe(t10,RBU.z);
		ksRotW3[10] = new Keyframe(t10,RBU.w);
		
		ksRotX3[11] = new Keyframe(1.45f,RBU.x);
		ksRotY3[11] = new Keyframe(1.45f,RBU.y);
		ksRotZ3[11] = new Keyframe(1.45f,RBU.z);
		ksRotW3[11] = new Keyframe(1.45f,RBU.w);
		
		ksRotX3[12] = new Keyframe(1.5f,RBD.x);
		ksRotY3[12] = new Keyframe(1.5f,RBD.y);
		ksRotZ3[12] = new Keyframe(1.5f,RBD.z);
		ksRotW3[12] = new Keyframe(1.5f,RBD.w);
		
		AnimationCurve rotRBKCurveX = new AnimationCurve(ksRotX3);
		AnimationCurve rotRBKCurveY = new AnimationCurve(ksRotY3);
		AnimationCurve rotRBKCurveZ = new AnimationCurve(ksRotZ3);
		AnimationCurve rotRBKCurveW = new AnimationCurve(ksRotW3);
		
		clipKBRStep1 = new AnimationClip();
		clipKBRStep1.legacy = true;
		
		
		// Registered under the same three names as the right pedal, with one clip for all steps.
		clipKBRStep1.SetCurve("",typeof(Transform),"localRotation.x",rotRBKCurveX);
		clipKBRStep1.SetCurve("",typeof(Transform),"localRotation.y",rotRBKCurveY);
		clipKBRStep1.SetCurve("",typeof(Transform),"localRotation.z",rotRBKCurveZ);
		clipKBRStep1.SetCurve("",typeof(Transform),"localRotation.w",rotRBKCurveW);
		
		kbRAnim.AddClip(clipKBRStep1,"step1");
		kickBeaterR.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
		kbRAnim.AddClip(clipKBRStep1,"step2");
		kbRAnim["step2"].wrapMode = WrapMode.Loop;
		kbRAnim.AddClip(clipKBRStep1,"step3");
		kbRAnim["step3"].wrapMode = WrapMode.Loop;
		
		//********************* LEFT FOOT *********************
		
		//  FOOT POEDAL LEFT
		
		float tL = 0.000f;
		// Left foot times. The strokes at t2L (0.093), t5L (0.843) and t8L (1.031) are the 0.6
		// entries Full adds in steps 2 and 3. Each stroke leaves a 0.05 up hold before it (0.043
		// to 0.093) and returns up 0.07 after (0.163).
		float t1L = 0.043f;
		float t2L = 0.093f;
		float t3L = 0.163f;
		float t4L = 0.793f;
		
		float t5L = 0.843f;
		float t6L = 0.913f;
		float t7L = 0.981f;
		float t8L = 1.031f;
		float t9L = 1.101f;
		float t10L = 1.5f;
		
		// Step 2 curves: one stroke at 0.093, then held up from 0.163 to the end at 1.5.
		ksRotX4 = new Keyframe[5];
		ksRotY4 = new Keyframe[5];
		ksRotZ4 = new Keyframe[5];
		ksRotW4 = new Keyframe[5];
		
		ksRotX4[0] = new Keyframe(tL,LPU.x);
		ksRotY4[0] = new Keyframe(tL,LPU.y);
		ksRotZ4[0] = new Keyframe(tL,LPU.z);
		ksRotW4[0] = new Keyframe(tL,LPU.w);
		
		ksRotX4[1] = new Keyframe(t1L,LPU.x);
		ksRotY4[1] = new Keyframe(t1L,LPU.y);
		ksRotZ4[1] = new Keyframe(t1L,LPU.z);
		ksRotW4[1] = new Keyframe(t1L,LPU.w);
		
		ksRotX4[2] = new Keyframe(t2L,LPD.x);
		ksRotY4[2] = new Keyframe(t2L,LPD.y);
		ksRotZ4[2] = new Keyframe(t2L,LPD.z);
		ksRotW4[2] = new Keyframe(t2L,LPD.w);
		
		ksRotX4[3] = new Keyframe(t3L,LPU.x);
		ksRotY4[3] = new Keyframe(t3L,LPU.y);
		ksRotZ4[3] = new Keyframe(t3L,LPU.z);
		ksRotW4[3] = new Keyframe(t3L,LPU.w);
		
		ksRotX4[4] = new Keyframe(1.5f,LPU.x);
		ksRotY4[4] = new Keyframe(1.5f,LPU.y);
		ksRotZ4[4] = new Keyframe(1.5f,LPU.z);
		ksRotW4[4] = new Keyframe(1.5f,LPU.w);
		
		
		AnimationCurve rotLPKCurveX = new AnimationCurve(ksRotX4);
		AnimationCurve rotLPKCurveY = new AnimationCurve(ksRotY4);
		AnimationCurve rotLPKCurveZ = new AnimationCurve(ksRotZ4);
		AnimationCurve rotLPKCurveW = new AnimationCurve(ksRotW4);
		
		// clipKPLStep1 gets no curves, so playing step1 does not move the left pedal. Step 1 has
		// no 0.6 entries for it to follow.
		clipKPLStep1 = new AnimationClip();
		clipKPLStep1.legacy = true;
		clipKPLStep2 = new AnimationClip();
		clipKPLStep2.legacy = true;
		
		
		// Only clipKPLStep2 receives the five-key curves.
		clipKPLStep2.SetCurve("",typeof(Transform),"localRotation.x",rotLPKCurveX);
		clipKPLStep2.SetCurve("",typeof(Transform),"localRotation.y",rotLPKCurveY);
		clipKPLStep2.SetCurve("",typeof(Transform),"localRotation.z",rotLPKCurveZ);
		clipKPLStep2.SetCurve("",typeof(Transform),"localRotation.w",rotLPKCurveW);
		
		kpLAnim.AddClip(clipKPLStep1,"step1");
		kickPedalL.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
		kpLAnim.AddClip(clipKPLStep2,"step2");
		kickPedalL.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
		
		// New arrays are created rather than the five-key ones being overwritten, so the step 2
		// curves already built from those arrays are left as they were.
		ksRotX4 = new Keyframe[11];
		ksRotY4 = new Keyframe[11];
		ksRotZ4 = new Keyframe[11];
		ksRotW4 = new Keyframe[11];
		
		ksRotX4[0] = new Keyframe(tL,LPU.x);
		ksRotY4[0] = new Keyframe(tL,LPU.y);
		ksRotZ4[0] = new Keyframe(tL,LPU.z);
		ksRotW4[0] = new Keyframe(tL,LPU.w);
		
		ksRotX4[1] = new Keyframe(t1L,LPU.x);
		ksRotY4[1] = new Keyframe(t1L,LPU.y);
		ksRotZ4[1] = new Keyframe(t1L,LPU.z);
		ksRotW4[1] = new Keyframe(t1L,LPU.w);
		
		ksRotX4[2] = new Keyframe(t2L,LPD.x);
		ksRotY4[2] = new Keyframe(t2L,LPD.y);
		ksRotZ4[2] = new Keyframe(t2L,LPD.z);
		ksRotW4[2] = new Keyframe(t2L,LPD.w);
		
		ksRotX4[3] = new Keyframe(t3L,LPU.x);
		ksRotY4[3] = new Keyframe(t3L,LPU.y);
		ksRotZ4[3] = new Keyframe(t3L,LPU.z);
		ksRotW4[3] = new Keyframe(t3L,LPU.w);
		
		// Besides the 0.093 stroke, step 3 holds up from 0.163 to 0.793, strikes at 0.843 and
		// 1.031, and is up from 1.101 to t10L (1.5).
		ksRotX4[4] = new Keyframe(t4L,LPU.x);
		ksRotY4[4] = new Keyframe(t4L,LPU.y);
		ksRotZ4[4] = new Keyframe(t4L,LPU.z);
		ksRotW4[4] = new Keyframe(t4L,LPU.w);
		
		ksRotX4[5] = new Keyframe(t5L,LPD.x);
		ksRotY4[5] = new Keyframe(t5L,LPD.y);
		ksRotZ4[5] = new Keyframe(t5L,LPD.z);
		ksRotW4[5] = new Keyframe(t5L,LPD.w);
		
		ksRotX4[6] = new Keyframe(t6L,LPU.x);
		ksRotY4[6] = new Keyframe(t6L,LPU.y);
		ksRotZ4[6] = new Keyframe(t6L,LPU.z);
		ksRotW4[6] = new Keyframe(t6L,LPU.w);
		
		ksRotX4[7] = new Keyframe(t7L,LPU.x);
		ksRotY4[7] = new Keyframe(t7L,LPU.y);
		ksRotZ4[7] = new Keyframe(t7L,LPU.z);
		ksRotW4[7] = new Keyframe(t7L,LPU.w);
		
		ksRotX4[8] = new Keyframe(t8L,LPD.x);
		ksRotY4[8] = new Keyframe(t8L,LPD.y);
		ksRotZ4[8] = new Keyframe(t8L,LPD.z);
		ksRotW4[8] = new Keyframe(t8L,LPD.w);
		
		ksRotX4[9] = new Keyframe(t9L,LPU.x);
		ksRotY4[9] = new Keyframe(t9L,LPU.y);
		ksRotZ4[9] = new Keyframe(t9L,LPU.z);
		ksRotW4[9] = new Keyframe(t9L,LPU.w);
		
		ksRotX4[10] = new Keyframe(t10L,LPU.x);
		ksRotY4[10] = new Keyframe(t10L,LPU.y);
		ksRotZ4[10] = new Keyframe(t10L,LPU.z);
		ksRotW4[10] = new Keyframe(t10L,LPU.w);
		
		
		// The curve variables now refer to new curves. The step 2 clip keeps the ones it was given
		// earlier.
		rotLPKCurveX = new AnimationCurve(ksRotX4);
		rotLPKCurveY = new AnimationCurve(ksRotY4);
		rotLPKCurveZ = new AnimationCurve(ksRotZ4);
		rotLPKCurveW = new AnimationCurve(ksRotW4);
		
		clipKPLStep3 = new AnimationClip();
		clipKPLStep3.legacy = true;
		
		
		clipKPLStep3.SetCurve("",typeof(Transform),"localRotation.x",rotLPKCurveX);
		clipKPLStep3.SetCurve("",typeof(Transform),"localRotation.y",rotLPKCurveY);
		clipKPLStep3.SetCurve("",typeof(Transform),"localRotation.z",rotLPKCurveZ);
		clipKPLStep3.SetCurve("",typeof(Transform),"localRotation.w",rotLPKCurveW);
		
		// The left pedal has a separate clip for each step, like the kick flash and the left
		// beater.
		kpLAnim.AddClip(clipKPLStep3,"step3");
		kickPedalL.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;
		
		
		
		// ********************* BEATER LEFT **************************
		
		ksRotX5 = new Keyframe[5];
		// The left beater mirrors the pedal block with LBU and LBD at the same times. Its step 1
		// clip is likewise empty.
		ksRotY5 = new Keyframe[5];
		ksRotZ5 = new Keyframe[5];
		ksRotW5 = new Keyframe[5];
		
		ksRotX5[0] = new Keyframe(tL,LBU.x);
		ksRotY5[0] = new Keyframe(tL,LBU.y);
		ksRotZ5[0] = new Keyframe(tL,LBU.z);
		ksRotW5[0] = new Keyframe(tL,LBU.w);
		
		ksRotX5[1] = new Keyframe(t1L,LBU.x);
		ksRotY5[1] = new Keyframe(t1L,LBU.y);
		ksRotZ5[1] = new Keyframe(t1L,LBU.z);
		ksRotW5[1] = new Keyframe(t1L,LBU.w);
		
		ksRotX5[2] = new Keyframe(t2L,LBD.x);
		ksRotY5[2] = new Keyframe(t2L,LBD.y);
		ksRotZ5[2] = new Keyframe(t2L,LBD.z);
		ksRotW5[2] = new Keyframe(t2L,LBD.w);
		
		ksRotX5[3] = new Keyframe(t3L,LBU.x);
		ksRotY5[3] = new Keyframe(t3L,LBU.y);
		ksRotZ5[3] = new Keyframe(t3L,LBU.z);
		ksRotW5[3] = new Keyframe(t3L,LBU.w);
		
		ksRotX5[4] = new Keyframe(1.5f,LBU.x);
		ksRotY5[4] = new Keyframe(1.5f,LBU.y);
		ksRotZ5[4] = new Keyframe(1.5f,LBU.z);
		ksRotW5[4] = new Keyframe(1.5f,LBU.w);
		
		
		AnimationCurve rotLBKCurveX = new AnimationCurve(ksRotX5);
		AnimationCurve rotLBKCurveY = new AnimationCurve(ksRotY5);
		AnimationCurve rotLBKCurveZ = new AnimationCurve(ksRotZ5);
		AnimationCurve rotLBKCurveW = new AnimationCurve(ksRotW5);
		
		clipKBLStep1 = new AnimationClip();
		clipKBLStep1.legacy = true;
		clipKBLStep2 = new AnimationClip();
		clipKBLStep2.legacy = true;
		
		
		// Only clipKBLStep2 receives these curves. clipKBLStep1 stays empty.
		clipKBLStep2.SetCurve("",typeof(Transform),"localRotation.x",rotLBKCurveX);
		clipKBLStep2.SetCurve("",typeof(Transform),"localRotation.y",rotLBKCurveY);
		clipKBLStep2.SetCurve("",typeof(Transform),"localRotation.z",rotLBKCurveZ);
		clipKBLStep2.SetCurve("",typeof(Transform),"localRotation.w",rotLBKCurveW);
		
		kbLAnim.AddClip(clipKBLStep1,"step1");
		kickBeaterL.GetComponent<Animation>()["step1"].wrapMode = WrapMode.Loop;
		kbLAnim.AddClip(clipKBLStep2,"step2");
		kickBeaterL.GetComponent<Animation>()["step2"].wrapMode = WrapMode.Loop;
		
		// Eleven keys for step 3: strokes at 0.093, 0.843 and 1.031, ending up at t10L (1.5), the
		// same rotation as the 0 key.
		ksRotX5 = new Keyframe[11];
		ksRotY5 = new Keyframe[11];
		ksRotZ5 = new Keyframe[11];
		ksRotW5 = new Keyframe[11];
		
		ksRotX5[0] = new Keyframe(tL,LBU.x);
		ksRotY5[0] = new Keyframe(tL,LBU.y);
		ksRotZ5[0] = new Keyframe(tL,LBU.z);
		ksRotW5[0] = new Keyframe(tL,LBU.w);
		
		ksRotX5[1] = new Keyframe(t1L,LBU.x);
		ksRotY5[1] = new Keyframe(t1L,LBU.y);
		ksRotZ5[1] = new Keyframe(t1L,LBU.z);
		ksRotW5[1] = new Keyframe(t1L,LBU.w);
		
		ksRotX5[2] = new Keyframe(t2L,LBD.x);
		ksRotY5[2] = new Keyframe(t2L,LBD.y);
		ksRotZ5[2] = new Keyframe(t2L,LBD.z);
		ksRotW5[2] = new Keyframe(t2L,LBD.w);
		
		ksRotX5[3] = new Keyframe(t3L,LBU.x);
		ksRotY5[3] = new Keyframe(t3L,LBU.y);
		ksRotZ5[3] = new Keyframe(t3L,LBU.z);
		ksRotW5[3] = new Keyframe(t3L,LBU.w);
		
		ksRotX5[4] = new Keyframe(t4L,LBU.x);
		ksRotY5[4] = new Keyframe(t4L,LBU.y);
		ksRotZ5[4] = new Keyframe(t4L,LBU.z);
		ksRotW5[4] = new Keyframe(t4L,LBU.w);
		
		ksRotX5[5] = new Keyframe(t5L,LBD.x);
		ksRotY5[5] = new Keyframe(t5L,LBD.y);
		ksRotZ5[5] = new Keyframe(t5L,LBD.z);
		ksRotW5[5] = new Keyframe(t5L,LBD.w);
		
		ksRotX5[6] = new Keyframe(t6L,LBU.x);
		ksRotY5[6] = new Keyframe(t6L,LBU.y);
		ksRotZ5[6] = new Keyframe(t6L,LBU.z);
		ksRotW5[6] = new Keyframe(t6L,LBU.w);
		
		ksRotX5[7] = new Keyframe(t7L,LBU.x);
		ksRotY5[7] = new Keyframe(t7L,LBU.y);
		ksRotZ5[7] = new Keyframe(t7L,LBU.z);
		ksRotW5[7] = new Keyframe(t7L,LBU.w);
		
		ksRotX5[8] = new Keyframe(t8L,LBD.x);
		ksRotY5[8] = new Keyframe(t8L,LBD.y);
		ksRotZ5[8] = new Keyframe(t8L,LBD.z);
		ksRotW5[8] = new Keyframe(t8L,LBD.w);
		
		ksRotX5[9] = new Keyframe(t9L,LBU.x);
		ksRotY5[9] = new Keyframe(t9L,LBU.y);
		ksRotZ5[9] = new Keyframe(t9L,LBU.z);
		ksRotW5[9] = new Keyframe(t9L,LBU.w);
		
		ksRotX5[10] = new Keyframe(t10L,LBU.x);
		ksRotY5[10] = new Keyframe(t10L,LBU.y);
		ksRotZ5[10] = new Keyframe(t10L,LBU.z);
		ksRotW5[10] = new Keyframe(t10L,LBU.w);
		
		
		rotLBKCurveX = new AnimationCurve(ksRotX5);
		rotLBKCurveY = new AnimationCurve(ksRotY5);
		rotLBKCurveZ = new AnimationCurve(ksRotZ5);
		rotLBKCurveW = new AnimationCurve(ksRotW5);
		
		clipKBLStep3 = new AnimationClip();
		clipKBLStep3.legacy = true;
		
		
		clipKBLStep3.SetCurve("",typeof(Transform),"localRotation.x",rotLBKCurveX);
		clipKBLStep3.SetCurve("",typeof(Transform),"localRotation.y",rotLBKCurveY);
		clipKBLStep3.SetCurve("",typeof(Transform),"localRotation.z",rotLBKCurveZ);
		clipKBLStep3.SetCurve("",typeof(Transform),"localRotation.w",rotLBKCurveW);
		
		kbLAnim.AddClip(clipKBLStep3,"step3");
		kickBeaterL.GetComponent<Animation>()["step3"].wrapMode = WrapMode.Loop;
		
	}
	
	
	/// <summary>
	/// Fills the three step buffers for the 1.5 length. Before each group, PCMAll is pointed at
	/// that step's F buffer, and the group's calls are made while it refers to it. The first
	/// argument uses the clip timeline. The plain, A, K, E and F calls carry the times of the kick,
	/// snare, ride bell, tom 1 and tom 2 flashes respectively.
	/// </summary>
	void Full(){
			
		SSref.PCMAll = SSref.PCMBufferStepOneF;
		SSref.CompositeSampleOntoTrack(0f,1.0f);
		SSref.CompositeSampleOntoTrack(0.187f,1.0f);
		SSref.CompositeSampleOntoTrack(0.75f,1.0f);
		SSref.CompositeSampleOntoTrack(0.937f,1.0f);
		
		SSref.CompositeSampleOntoTrackA(0.375f,0.7f);
		SSref.CompositeSampleOntoTrackA(1.125f,0.7f);
		
		// The K entries take 0.7 at 0, 0.375, 0.75 and 1.125, the ride bell flash and right stick
		// down times.
		SSref.CompositeSampleOntoTrackK(0f,0.7f);
		SSref.CompositeSampleOntoTrackK(0.375f,0.7f);
		SSref.CompositeSampleOntoTrackK(0.75f,0.7f);
		SSref.CompositeSampleOntoTrackK(1.125f,0.7f);
		
		SSref.CompositeSampleOntoTrackE(0.656f,1.0f);
		SSref.CompositeSampleOntoTrackF(0.562f,1.0f);
		SSref.CompositeSampleOntoTrackF(1.312f,1.0f);
		
		
		// Step two differs from step one only by the 0.6 entry at 0.093.
		SSref.PCMAll = SSref.PCMBufferStepTwoF;
		SSref.CompositeSampleOntoTrack(0f,1.0f);
		SSref.CompositeSampleOntoTrack(0.093f,0.6f);
		SSref.CompositeSampleOntoTrack(0.187f,1.0f);
		SSref.CompositeSampleOntoTrack(0.75f,1.0f);
		SSref.CompositeSampleOntoTrack(0.937f,1.0f);
		
		SSref.CompositeSampleOntoTrackA(0.375f,0.7f);
		SSref.CompositeSampleOntoTrackA(1.125f,0.7f);
		
		SSref.CompositeSampleOntoTrackK(0f,0.7f);
		SSref.CompositeSampleOntoTrackK(0.375f,0.7f);
		SSref.CompositeSampleOntoTrackK(0.75f,0.7f);
		SSref.CompositeSampleOntoTrackK(1.125f,0.7f);
		
		SSref.CompositeSampleOntoTrackE(0.656f,1.0f);
		SSref.CompositeSampleOntoTrackF(0.562f,1.0f);
		SSref.CompositeSampleOntoTrackF(1.312f,1.0f);
		
		
		// Step three adds 0.843 and 1.031, both at 0.6, on top of step two.
		SSref.PCMAll = SSref.PCMBufferStepThreeF;
		SSref.CompositeSampleOntoTrack(0f,1.0f);
		SSref.CompositeSampleOntoTrack(0.093f,0.6f);
		SSref.CompositeSampleOntoTrack(0.187f,1.0f);
		SSref.CompositeSampleOntoTrack(0.75f,1.0f);
		SSref.CompositeSampleOntoTrack(0.843f,0.6f);
		SSref.CompositeSampleOntoTrack(0.937f,1.0f);
		SSref.CompositeSampleOntoTrack(1.031f,0.6f);
		
		SSref.CompositeSampleOntoTrackA(0.375f,0.7f);
		SSref.CompositeSampleOntoTrackA(1.125f,0.7f);
		
		SSref.CompositeSampleOntoTrackK(0f,0.7f);
		SSref.CompositeSampleOntoTrackK(0.375f,0.7f);
		SSref.CompositeSampleOntoTrackK(0.75f,0.7f);
		SSref.CompositeSampleOntoTrackK(1.125f,0.7f);
		
		SSref.CompositeSampleOntoTrackE(0.656f,1.0f);
		SSref.CompositeSampleOntoTrackF(0.562f,1.0f);
		SSref.CompositeSampleOntoTrackF(1.312f,1.0f);
		
	}
	
	/// <summary>
	/// Same pattern for the length 2, with every Full time multiplied by 4/3. For example, 0.187
	/// becomes 0.25, 0.562 becomes 0.75 and 1.031 becomes 1.375. The A entries take 1.0 here, where
	/// Full gives them 0.7.
	/// </summary>
	void Third(){
		
		SSref.PCMAll = SSref.PCMBufferStepOneT;
		SSref.CompositeSampleOntoTrack2(0f,1.0f);
		SSref.CompositeSampleOntoTrack2(0.25f,1.0f);
		SSref.CompositeSampleOntoTrack2(1f,1.0f);
		SSref.CompositeSampleOntoTrack2(1.25f,1.0f);
		
		SSref.CompositeSampleOntoTrack2A(0.5f,1.0f);
		// 1.5 here is 1.125 scaled by 4/3, a snare-time entry inside the 2-long loop, not its end.
		SSref.CompositeSampleOntoTrack2A(1.5f,1.0f);
		
		SSref.CompositeSampleOntoTrack2K(0f,0.7f);
		SSref.CompositeSampleOntoTrack2K(0.5f,0.7f);
		SSref.CompositeSampleOntoTrack2K(1f,0.7f);
		SSref.CompositeSampleOntoTrack2K(1.5f,0.7f);
		
		SSref.CompositeSampleOntoTrack2E(0.875f,1.0f);
		SSref.CompositeSampleOntoTrack2F(0.75f,1.0f);
		SSref.CompositeSampleOntoTrack2F(1.75f,1.0f);
		
		
		// As in Full, step two adds one 0.6 entry (0.093 scaled to 0.125).
		SSref.PCMAll = SSref.PCMBufferStepTwoT;
		SSref.CompositeSampleOntoTrack2(0f,1.0f);
		SSref.CompositeSampleOntoTrack2(0.125f,0.6f);
		SSref.CompositeSampleOntoTrack2(0.25f,1.0f);
		SSref.CompositeSampleOntoTrack2(1f,1.0f);
		SSref.CompositeSampleOntoTrack2(1.25f,1.0f);
		
		SSref.CompositeSampleOntoTrack2A(0.5f,1.0f);
		SSref.CompositeSampleOntoTrack2A(1.5f,1.0f);
		
		SSref.CompositeSampleOntoTrack2K(0f,0.7f);
		SSref.CompositeSampleOntoTrack2K(0.5f,0.7f);
		SSref.CompositeSampleOntoTrack2K(1f,0.7f);
		SSref.CompositeSampleOntoTrack2K(1.5f,0.7f);
		
		SSref.CompositeSampleOntoTrack2E(0.875f,1.0f);
		SSref.CompositeSampleOntoTrack2F(0.75f,1.0f);
		SSref.CompositeSampleOntoTrack2F(1.75f,1.0f);
		
		
		// Step three adds 0.843 and 1.031, scaled to 1.125 and 1.375.
		SSref.PCMAll = SSref.PCMBufferStepThreeT;
		SSref.CompositeSampleOntoTrack2(0f,1.0f);
		SSref.CompositeSampleOntoTrack2(0.125f,0.6f);
		SSref.CompositeSampleOntoTrack2(0.25f,1.0f);
		SSref.CompositeSampleOntoTrack2(1f,1.0f);
		SSref.CompositeSampleOntoTrack2(1.125f,0.6f);
		SSref.CompositeSampleOntoTrack2(1.25f,1.0f);
		SSref.CompositeSampleOntoTrack2(1.375f,0.6f);
		
		SSref.CompositeSampleOntoTrack2A(0.5f,1.0f);
		SSref.CompositeSampleOntoTrack2A(1.5f,1.0f);
		
		SSref.CompositeSampleOntoTrack2K(0f,0.7f);
		SSref.CompositeSampleOntoTrack2K(0.5f,0.7f);
		SSref.CompositeSampleOntoTrack2K(1f,0.7f);
		SSref.CompositeSampleOntoTrack2K(1.5f,0.7f);
		
		SSref.CompositeSampleOntoTrack2E(0.875f,1.0f);
		SSref.CompositeSampleOntoTrack2F(0.75f,1.0f);
		SSref.CompositeSampleOntoTrack2F(1.75f,1.0f);
		
	}
	
	/// <summary>
	/// Same pattern for the length 3, with every Full time doubled: 0.937 becomes 1.875, 1.312
	/// becomes 2.625 and 0.843 becomes 1.687.
	/// </summary>
	void Half(){
		SSref.PCMAll = SSref.PCMBufferStepOneH;
		SSref.CompositeSampleOntoTrack3(0f,1.0f);
		SSref.CompositeSampleOntoTrack3(0.375f,1.0f);
		SSref.CompositeSampleOntoTrack3(1.5f,1.0f);
		SSref.CompositeSampleOntoTrack3(1.875f,1.0f);

		SSref.CompositeSampleOntoTrack3A(0.75f,1.0f);
		SSref.CompositeSampleOntoTrack3A(2.25f,1.0f);

		SSref.CompositeSampleOntoTrack3K(0f,0.7f);
		SSref.CompositeSampleOntoTrack3K(0.75f,0.7f);
		SSref.CompositeSampleOntoTrack3K(1.5f,0.7f);
		SSref.CompositeSampleOntoTrack3K(2.25f,0.7f);

		SSref.CompositeSampleOntoTrack3E(1.312f,1.0f);
		SSref.CompositeSampleOntoTrack3F(1.125f,1.0f);
		SSref.CompositeSampleOntoTrack3F(2.625f,1.0f);


		// Step two adds 0.093 doubled to 0.187, at 0.6.
		SSref.PCMAll = SSref.PCMBufferStepTwoH;
		SSref.CompositeSampleOntoTrack3(0f,1.0f);
		SSref.CompositeSampleOntoTrack3(0.187f,0.6f);
		SSref.CompositeSampleOntoTrack3(0.375f,1.0f);
		SSref.CompositeSampleOntoTrack3(1.5f,1.0f);
		SSref.CompositeSampleOntoTrack3(1.875f,1.0f);

		SSref.CompositeSampleOntoTrack3A(0.75f,1.0f);
		SSref.CompositeSampleOntoTrack3A(2.25f,1.0f);

		SSref.CompositeSampleOntoTrack3K(0f,0.7f);
		SSref.CompositeSampleOntoTrack3K(0.75f,0.7f);
		SSref.CompositeSampleOntoTrack3K(1.5f,0.7f);
		SSref.CompositeSampleOntoTrack3K(2.25f,0.7f);

		SSref.CompositeSampleOntoTrack3E(1.312f,1.0f);
		SSref.CompositeSampleOntoTrack3F(1.125f,1.0f);
		SSref.CompositeSampleOntoTrack3F(2.625f,1.0f);


		// Step three also adds 1.687 and 2.062, doubled from 0.843 and 1.031.
		SSref.PCMAll = SSref.PCMBufferStepThreeH;
		SSref.CompositeSampleOntoTrack3(0f,1.0f);
		SSref.CompositeSampleOntoTrack3(0.187f,0.6f);
		SSref.CompositeSampleOntoTrack3(0.375f,1.0f);
		SSref.CompositeSampleOntoTrack3(1.5f,1.0f);
		SSref.CompositeSampleOntoTrack3(1.687f,0.6f);
		SSref.CompositeSampleOntoTrack3(1.875f,1.0f);
		SSref.CompositeSampleOntoTrack3(2.062f,0.6f);

		SSref.CompositeSampleOntoTrack3A(0.75f,1.0f);
		SSref.CompositeSampleOntoTrack3A(2.25f,1.0f);

		SSref.CompositeSampleOntoTrack3K(0f,0.7f);
		SSref.CompositeSampleOntoTrack3K(0.75f,0.7f);
		SSref.CompositeSampleOntoTrack3K(1.5f,0.7f);
		SSref.CompositeSampleOntoTrack3K(2.25f,0.7f);

		SSref.CompositeSampleOntoTrack3E(1.312f,1.0f);
		SSref.CompositeSampleOntoTrack3F(1.125f,1.0f);
		SSref.CompositeSampleOntoTrack3F(2.625f,1.0f);

		
		// Invoke calls Assign by its name string after 0.05 seconds, so renaming Assign breaks
		// this call without a compile error. Because the call is delayed, it runs after Third,
		// which Start calls after Half.
		Invoke("Assign",0.05f);
	}
	
	/// <summary>
	/// Target of the Invoke in Half, and it must keep this exact name. The argument 1 matches the
	/// one Awake passes to TrackDurAssign.
	/// </summary>
	void Assign(){
		SSref.Assign(1);
	}
	
	
}
