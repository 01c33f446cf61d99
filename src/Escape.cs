/*
 * Builds one drum pattern twice over. First it composites drum samples into three PCM buffers
 * through SSref at fixed onset times. Then it hands matching animation curves and keyframe arrays
 * to animControl, so the kick, snare, hi-hat, both sticks and both kick pedals move on those
 * onsets. Awake raises the static "in use" flags and, for a pattern starting at zero, publishes
 * the starting stick and pedal poses. Start lays out the audio (Full, Half, Third) and then builds
 * each animation track. Every pattern time is shifted by CombineBeats.timeBeinningF, and extra
 * keys are added when CombineBeats.isCombine is set. The work ends with
 * animControl.AnimInfoReceived and, 0.05 s later, Assign.
 */
using UnityEngine;

/// <summary>
/// The poses read here (spl, srl, srul, srdl, hpr, hrr, hrur, hrdr, LPU, LPD, LBU, LBD, RPU, RPD,
/// RBU, RBD) and the ksRot/ksPos keyframe arrays are inherited, not declared in this class. Start
/// reallocates every ksRot array in both branches before filling it. The ksPos arrays are
/// reallocated only when combining.
/// </summary>
public class Escape : BaseFillsNew {

	/// <summary>
	/// Receives every curve and keyframe array built in Start, plus the AudioCreated signal from
	/// Assign. Start and Assign call it without a null check, so it has to be set before Start
	/// runs.
	/// </summary>
	public AnimationControl animControl;
	/// <summary>
	/// Kick pair: curve rises from 0 to 1 around each kick hit, and curve90 has the same shape with
	/// peaks of z. Start replaces curve with a fresh instance, while the other five curves keep the
	/// instances created here.
	/// </summary>
	AnimationCurve curve = new AnimationCurve();
	AnimationCurve curve90 = new AnimationCurve();
	/// <summary>
	/// Snare pair handed to AssignSnare: curve1 peaks at 1 and curve10 at x.
	/// </summary>
	AnimationCurve curve1 = new AnimationCurve();
	AnimationCurve curve10 = new AnimationCurve();
	/// <summary>
	/// Hi-hat pair handed to AssignHihat: curve2 peaks at 1 and curve20 at x.
	/// </summary>
	AnimationCurve curve2 = new AnimationCurve();
	AnimationCurve curve20 = new AnimationCurve();
	
	/// <summary>
	/// Peak height of curve90 at each kick hit, where curve reaches 1.
	/// </summary>
	float z = 0.04f;
	/// <summary>
	/// Peak height of curve10 and curve20 at each snare and hi-hat onset, where curve1 and curve2
	/// reach 1.
	/// </summary>
	float x = 0.05f;
	
	/// <summary>
	/// Awake runs before Start, so the static flags and starting poses set here are in place before
	/// Start builds any track. When the pattern is not combined, SSref.TrackDurAssign(0) is called
	/// here; a combined pattern skips it.
	/// </summary>
	void Awake()
	{	if (!CombineBeats.isCombine)
			SSref.TrackDurAssign (0);
		// Every animated drum part and both sticks are flagged as used through their static
		// fields.
		KickAnim.isKick = true;
		SnareAnim.isSnare = true;
		HihatAnim.isHihat = true;
		RightStickAnimationScript.isRstickUsed = true;
		LeftStickAnimationScript.isLstickUsed = true;
		KickThreeDAnimL.isKickL = true;
		KickThreeDAnimR.isKickR = true;
		
		// Set must run before the block below, which copies spl, srul, hpr, hrur and the four
		// pedal "up" rotations into static starting values.
		Set();

		//initialize positions and rotation for left and right 
		if (CombineBeats.timeBeinningF == 0)
		{
			// Only a pattern that starts at time zero publishes these starting poses. A pattern
			// with a non-zero offset leaves the static values unchanged.
			LeftStickAnimationScript.LSstartingPos = spl;
			LeftStickAnimationScript.LSstartingRot = srul;
			RightStickAnimationScript.RSstartingPos = hpr;
			RightStickAnimationScript.RSstartingRot = hrur;
			
			ManagerN.kpLStartRot = LPU;
			ManagerN.kbLStartRot = LBU;
			ManagerN.kpRStartRot = RPU;
			ManagerN.kbRStartRot = RBU;
		}

	}
	
	/// <summary>
	/// Start first composites the audio, then builds the animation tracks in a fixed order: kick,
	/// snare, hi-hat, left stick, right stick, right pedal pair, left pedal pair. Each track copies
	/// a table of times measured from the pattern's own start and, when time is non-zero, adds time
	/// to them.
	/// </summary>
	void Start () 
	{		
		Full();
		Half();
		Third();
		
		// Offset of this pattern's start. Zero means no shift and no leading hold keys.
		float time = CombineBeats.timeBeinningF;
		curve = new AnimationCurve();
		
		// Kick envelope: five groups of four keys, each rising over the 0.02 s before a hit,
		// holding 0.02 s and falling over the next 0.02 s. For the first hit that is 0 at 0.261, 1
		// at 0.281 and 0.301, and 0 again at 0.321. The peaks at 0.281, 0.656, 0.843, 0.937 and
		// 1.031 are the onsets Full composites onto the main track. Index 21 closes the pattern at
		// 1.5, index 22 marks the combined end and index 23 sits 0.02 s before the offset.
		float[] drumeffectstime = {
			0,
			0.261f,
			0.281f,
			0.301f,
			0.321f,
			0.636f,
			0.656f,
			0.676f,
			0.696f,
			0.823f,
			0.843f,
			0.863f,
			0.883f,
			0.917f,
			0.937f,
			0.957f,
			0.977f,
			1.011f,
			1.031f,
			1.051f,
			1.071f,
			1.5f,
			1.5f * CombineBeats.totalToCombine,
			time-0.02f
		};
		
		if (time != 0)
		{
			// Only indices 0 to 21 are shifted, because 22 and 23 are already absolute. With time
			// 1.5, index 2 becomes 1.781 while index 23 stays at 1.48.
			for (int n=0; n<drumeffectstime.Length-2; n++)
				drumeffectstime[n] += time;
			
			// Zero keys at 0 and at time minus 0.02 keep both curves flat until the shifted
			// pattern begins at time.
			curve.AddKey(0, 0);
			curve90.AddKey(0, 0);
			
			curve.AddKey(drumeffectstime[23], 0);
			curve90.AddKey(drumeffectstime[23], 0);
		}
		if (CombineBeats.isCombine)
		{	
			// When combining, a zero key at 1.5 × totalToCombine keeps the curve at rest at that
			// point. With totalToCombine 2 it lands at 3.0.
			curve.AddKey(drumeffectstime[22], 0);
			curve90.AddKey(drumeffectstime[22], 0);
		}
		//KICK

		curve.AddKey(drumeffectstime[0], 0);		
		curve.AddKey(drumeffectstime[1], 0);		
		curve.AddKey(drumeffectstime[2], 1);		
		curve.AddKey(drumeffectstime[3], 1);		
		curve.AddKey(drumeffectstime[4], 0);

		curve.AddKey(drumeffectstime[5], 0);		
		curve.AddKey(drumeffectstime[6], 1);		
		curve.AddKey(drumeffectstime[7], 1);		
		curve.AddKey(drumeffectstime[8], 0);

		curve.AddKey(drumeffectstime[9], 0);		
		curve.AddKey(drumeffectstime[10], 1);		
		curve.AddKey(drumeffectstime[11], 1);		
		curve.AddKey(drumeffectstime[12], 0);

		curve.AddKey(drumeffectstime[13], 0);		
		curve.AddKey(drumeffectstime[14], 1);		
		curve.AddKey(drumeffectstime[15], 1);		
		curve.AddKey(drumeffectstime[16], 0);

		curve.AddKey(drumeffectstime[17], 0);		
		curve.AddKey(drumeffectstime[18], 1);		
		curve.AddKey(drumeffectstime[19], 1);		
		curve.AddKey(drumeffectstime[20], 0);

		curve.AddKey(drumeffectstime[21], 0);
		
		// curve90 repeats curve's keys with z in place of 1, so it rises to 0.04 at each hit.
		curve90.AddKey(drumeffectstime[0], 0);		
		curve90.AddKey(drumeffectstime[1], 0);		
		curve90.AddKey(drumeffectstime[2], z);		
		curve90.AddKey(drumeffectstime[3], z);		
		curve90.AddKey(drumeffectstime[4], 0);
		
		curve90.AddKey(drumeffectstime[5], 0);		
		curve90.AddKey(drumeffectstime[6], z);		
		curve90.AddKey(drumeffectstime[7], z);		
		curve90.AddKey(drumeffectstime[8], 0);
		
		curve90.AddKey(drumeffectstime[9], 0);		
		curve90.AddKey(drumeffectstime[10], z);		
		curve90.AddKey(drumeffectstime[11], z);		
		curve90.AddKey(drumeffectstime[12], 0);
		
		curve90.AddKey(drumeffectstime[13], 0);		
		curve90.AddKey(drumeffectstime[14], z);		
		curve90.AddKey(drumeffectstime[15], z);		
		curve90.AddKey(drumeffectstime[16], 0);
		
		curve90.AddKey(drumeffectstime[17], 0);		
		curve90.AddKey(drumeffectstime[18], z);		
		curve90.AddKey(drumeffectstime[19], z);		
		curve90.AddKey(drumeffectstime[20], 0);
		
		curve90.AddKey(drumeffectstime[21], 0);
		
		// Both kick curves are handed over together and are not touched again here.
		animControl.AssignKick(curve, curve90);
		
		//SNARE
		float[] drumeffectstime1 = {
			0,
			0.05f,
			0.1f,
			0.355f,
			0.375f,
			0.425f,
			0.475f,
			0.73f,
			0.75f,
			0.8f,
			0.85f,
			1.105f,
			1.125f,
			1.175f,
			1.225f,
			1.5f,
			3.0f,
			time-0.02f
		};
		
		if (time != 0)
		{
			// Indices 16 and 17 are left unshifted.
			for (int n=0; n < drumeffectstime1.Length-2; n++)
				drumeffectstime1[n] += time;
			
			// Pins the snare curves at zero at time 0, before the shifted pattern.
			curve1.AddKey(0, 0);
			curve10.AddKey(0, 0);
			
			curve1.AddKey(drumeffectstime1[0], 0);
			curve10.AddKey(drumeffectstime1[0], 0);
		}
		if (CombineBeats.isCombine)
		{
			// When combining, a zero key at 3.0 keeps the snare curves at rest there.
			curve1.AddKey(drumeffectstime1[16], 0);			
			curve10.AddKey(drumeffectstime1[16], 0);
		}
		
		// With time 0 the curve begins at 1 at time 0, so the snare is up on the very first onset.
		// For example, the second group reads 0 at 0.355, 1 at 0.375 and 0.425, and 0 at 0.475.
		curve1.AddKey(drumeffectstime1[0], 1);		
		curve1.AddKey(drumeffectstime1[1], 1);		
		curve1.AddKey(drumeffectstime1[2], 0);		
		curve1.AddKey(drumeffectstime1[3], 0);		
		curve1.AddKey(drumeffectstime1[4], 1);
		
		curve1.AddKey(drumeffectstime1[5], 1);		
		curve1.AddKey(drumeffectstime1[6], 0);		
		curve1.AddKey(drumeffectstime1[7], 0);		
		curve1.AddKey(drumeffectstime1[8], 1);
		
		curve1.AddKey(drumeffectstime1[9], 1);		
		curve1.AddKey(drumeffectstime1[10], 0);		
		curve1.AddKey(drumeffectstime1[11], 0);		
		curve1.AddKey(drumeffectstime1[12], 1);
		
		curve1.AddKey(drumeffectstime1[13], 1);		
		curve1.AddKey(drumeffectstime1[14], 0);		
		curve1.AddKey(drumeffectstime1[15], 0);
		
		// curve10 mirrors curve1 with x in place of 1, so it peaks at 0.05.
		curve10.AddKey(drumeffectstime1[0], x);		
		curve10.AddKey(drumeffectstime1[1], x);		
		curve10.AddKey(drumeffectstime1[2], 0);		
		curve10.AddKey(drumeffectstime1[3], 0);		
		curve10.AddKey(drumeffectstime1[4], x);
		
		curve10.AddKey(drumeffectstime1[5], x);
		curve10.AddKey(drumeffectstime1[6], 0);		
		curve10.AddKey(drumeffectstime1[7], 0);		
		curve10.AddKey(drumeffectstime1[8], x);
		
		curve10.AddKey(drumeffectstime1[9], x);		
		curve10.AddKey(drumeffectstime1[10], 0);		
		curve10.AddKey(drumeffectstime1[11], 0);		
		curve10.AddKey(drumeffectstime1[12], x);
		
		curve10.AddKey(drumeffectstime1[13], x);		
		curve10.AddKey(drumeffectstime1[14], 0);		
		curve10.AddKey(drumeffectstime1[15], 0);

		animControl.AssignSnare(curve1, curve10);
		
		//HIHAT
		float[] drumeffectstime2 = {
			0,
			0.05f,
			0.1f,
			0.355f,
			0.375f,
			0.425f,
			0.475f,
			0.73f,
			0.75f,
			0.8f,
			0.85f,
			1.105f,
			1.125f,
			1.175f,
			1.225f,
			1.5f,
			1.5f * CombineBeats.totalToCombine,
			time-0.02f
		};
		
		if (time != 0)
		{
			// Indices 16 and 17 stay unshifted.
			for (int n=0; n<drumeffectstime2.Length-2; n++)
				drumeffectstime2[n] += time;
			
			// Zero keys at 0 and at time minus 0.02 keep the hi-hat curves flat until the shifted
			// pattern starts.
			curve2.AddKey(0, 0);
			curve20.AddKey(0, 0);
			
			curve2.AddKey(drumeffectstime2[17], 0);
			curve20.AddKey(drumeffectstime2[17], 0);
		}
		if (CombineBeats.isCombine)
		{
			// When combining, the hi-hat is held at zero at 1.5 × totalToCombine.
			curve2.AddKey(drumeffectstime2[16], 0);			
			curve20.AddKey(drumeffectstime2[16], 0);
		}
		
		// Same up-and-down shape as the snare, peaking at 1 on each 0.375 s onset.
		curve2.AddKey(drumeffectstime2[0], 1);		
		curve2.AddKey(drumeffectstime2[1], 1);		
		curve2.AddKey(drumeffectstime2[2], 0);		
		curve2.AddKey(drumeffectstime2[3], 0);		
		curve2.AddKey(drumeffectstime2[4], 1);
		
		curve2.AddKey(drumeffectstime2[5], 1);		
		curve2.AddKey(drumeffectstime2[6], 0);		
		curve2.AddKey(drumeffectstime2[7], 0);		
		curve2.AddKey(drumeffectstime2[8], 1);
		
		curve2.AddKey(drumeffectstime2[9], 1);		
		curve2.AddKey(drumeffectstime2[10], 0);		
		curve2.AddKey(drumeffectstime2[11], 0);		
		curve2.AddKey(drumeffectstime2[12], 1);
		
		curve2.AddKey(drumeffectstime2[13], 1);		
		curve2.AddKey(drumeffectstime2[14], 0);		
		curve2.AddKey(drumeffectstime2[15], 0);
		
		// curve20 follows curve2 with peaks of x, 0.05.
		curve20.AddKey(drumeffectstime2[0], x);		
		curve20.AddKey(drumeffectstime2[1], x);		
		curve20.AddKey(drumeffectstime2[2], 0);		
		curve20.AddKey(drumeffectstime2[3], 0);		
		curve20.AddKey(drumeffectstime2[4], x);
		
		curve20.AddKey(drumeffectstime2[5], x);
		curve20.AddKey(drumeffectstime2[6], 0);		
		curve20.AddKey(drumeffectstime2[7], 0);		
		curve20.AddKey(drumeffectstime2[8], x);
		
		curve20.AddKey(drumeffectstime2[9], x);		
		curve20.AddKey(drumeffectstime2[10], 0);		
		curve20.AddKey(drumeffectstime2[11], 0);		
		curve20.AddKey(drumeffectstime2[12], x);
		
		curve20.AddKey(drumeffectstime2[13], x);		
		curve20.AddKey(drumeffectstime2[14], 0);		
		curve20.AddKey(drumeffectstime2[15], 0);
		
		// Both hi-hat curves are handed over before any stick or pedal array is built.
		animControl.AssignHihat(curve2, curve20);
		
		
		//if it is combined give array space for added keyframe#
		if (CombineBeats.isCombine) {
			//Left Stick
			//fill ksRotX, ksRotY,
			if (time != 0){
				// The left stick rotation arrays need 13 pattern keys, plus a 14th slot for the
				// time-0 key when combining with a non-zero offset. The two position slots per
				// axis are filled only in the combined path below.
				ksRotX = new Keyframe[14];
				ksRotY = new Keyframe[14];
				ksRotZ = new Keyframe[14];
				ksRotW = new Keyframe[14];
			} else{
				ksRotX = new Keyframe[13];
				ksRotY = new Keyframe[13];
				ksRotZ = new Keyframe[13];
				ksRotW = new Keyframe[13];
			}
			ksPosX = new Keyframe[2];
			ksPosY = new Keyframe[2];
			ksPosZ = new Keyframe[2];
		} else{ //fill ksRotX, ksRotY,
			ksRotX = new Keyframe[13];
			ksRotY = new Keyframe[13];
			ksRotZ = new Keyframe[13];
			ksRotW = new Keyframe[13];
		}
		
		// Left-stick pose times: one pose at each onset (0, 0.375, 0.75, 1.125), a second 0.1 s
		// later and a third 0.275 s after the onset. For the second onset that is 0.375, 0.475 and
		// 0.65. Slots 1.4 and 1.5 close the pattern. Index 13 is left unshifted.
		float[] LSktime = {
			0,
			0.1f,
			0.275f,
			0.375f,
			0.475f,
			0.65f,
			0.75f,
			0.85f,
			1.025f,
			1.125f,
			1.225f,
			1.4f,
			1.5f,
			1.5f * CombineBeats.totalToCombine
		};
		
		if (time != 0)
		{
			// Indices 0 to 12 are shifted by time.
			for (int n=0; n<LSktime.Length-1; n++)
				LSktime[n] += time;
			
			// The srl pose is pinned at time 0 in the last slot, which gives the stick a defined
			// pose from time 0 up to the shifted start. The slot order therefore differs from the
			// time order.
			ksRotX[13] = new Keyframe (0, srl.x);
			ksRotY[13] = new Keyframe (0, srl.y);
			ksRotZ[13] = new Keyframe (0, srl.z);
			ksRotW[13] = new Keyframe (0, srl.w);
		}
		
		// Slots 0 to 10 cycle srdl, srl, srul at the times above, in combined and standalone
		// patterns alike.
		ksRotX[0] = new Keyframe (LSktime[0], srdl.x);
		ksRotY[0] = new Keyframe (LSktime[0], srdl.y);
		ksRotZ[0] = new Keyframe (LSktime[0], srdl.z);
		ksRotW[0] = new Keyframe (LSktime[0], srdl.w);
		
		ksRotX[1] = new Keyframe (LSktime[1], srl.x);
		ksRotY[1] = new Keyframe (LSktime[1], srl.y);
		ksRotZ[1] = new Keyframe (LSktime[1], srl.z);
		ksRotW[1] = new Keyframe (LSktime[1], srl.w);
		
		ksRotX[2] = new Keyframe (LSktime[2], srul.x);
		ksRotY[2] = new Keyframe (LSktime[2], srul.y);
		ksRotZ[2] = new Keyframe (LSktime[2], srul.z);
		ksRotW[2] = new Keyframe (LSktime[2], srul.w);
		
		ksRotX[3] = new Keyframe (LSktime[3], srdl.x);
		ksRotY[3] = new Keyframe (LSktime[3], srdl.y);
		ksRotZ[3] = new Keyframe (LSktime[3], srdl.z);
		ksRotW[3] = new Keyframe (LSktime[3], srdl.w);
		
		ksRotX[4] = new Keyframe (LSktime[4], srl.x);
		ksRotY[4] = new Keyframe (LSktime[4], srl.y);
		ksRotZ[4] = new Keyframe (LSktime[4], srl.z);
		ksRotW[4] = new Keyframe (LSktime[4], srl.w);
		
		ksRotX[5] = new Keyframe (LSktime[5], srul.x);
		ksRotY[5] = new Keyframe (LSktime[5], srul.y);
		ksRotZ[5] = new Keyframe (LSktime[5], srul.z);
		ksRotW[5] = new Keyframe (LSktime[5], srul.w);
		
		ksRotX[6] = new Keyframe (LSktime[6], srdl.x);
		ksRotY[6] = new Keyframe (LSktime[6], srdl.y);
		ksRotZ[6] = new Keyframe (LSktime[6], srdl.z);
		ksRotW[6] = new Keyframe (LSktime[6], srdl.w);
		
		ksRotX[7] = new Keyframe (LSktime[7], srl.x);
		ksRotY[7] = new Keyframe (LSktime[7], srl.y);
		ksRotZ[7] = new Keyframe (LSktime[7], srl.z);
		ksRotW[7] = new Keyframe (LSktime[7], srl.w);
		
		ksRotX[8] = new Keyframe (LSktime[8], srul.x);
		ksRotY[8] = new Keyframe (LSktime[8], srul.y);
		ksRotZ[8] = new Keyframe (LSktime[8], srul.z);
		ksRotW[8] = new Keyframe (LSktime[8], srul.w);
		
		ksRotX[9] = new Keyframe (LSktime[9], srdl.x);
		ksRotY[9] = new Keyframe (LSktime[9], srdl.y);
		ksRotZ[9] = new Keyframe (LSktime[9], srdl.z);
		ksRotW[9] = new Keyframe (LSktime[9], srdl.w);
		
		ksRotX[10] = new Keyframe(LSktime[10], srl.x);
		ksRotY[10] = new Keyframe(LSktime[10], srl.y);
		ksRotZ[10] = new Keyframe(LSktime[10], srl.z);
		ksRotW[10] = new Keyframe(LSktime[10], srl.w);
		
		if (!CombineBeats.isCombine)
		{
			// A standalone pattern finishes with srul at 1.4 and srdl at 1.5, the same pose slot 0
			// starts with.
			ksRotX[11] = new Keyframe (LSktime[11], srul.x);
			ksRotY[11] = new Keyframe (LSktime[11], srul.y);
			ksRotZ[11] = new Keyframe (LSktime[11], srul.z);
			ksRotW[11] = new Keyframe (LSktime[11], srul.w);
			
			ksRotX[12] = new Keyframe (LSktime[12], srdl.x);
			ksRotY[12] = new Keyframe (LSktime[12], srdl.y);
			ksRotZ[12] = new Keyframe (LSktime[12], srdl.z);
			ksRotW[12] = new Keyframe (LSktime[12], srdl.w);
		} else
		{
			// This first position key is overwritten in both branches below, which move it to
			// LSktime[10]. When combining, the stick stays at spl until LSktime[10] and reaches a
			// CombineBeats position at LSktime[12]. The last two rotations also come from
			// CombineBeats.
			ksPosX[0] = new Keyframe (LSktime[0],spl.x);
			ksPosY[0] = new Keyframe (LSktime[0],spl.y);
			ksPosZ[0] = new Keyframe (LSktime[0],spl.z);
			//time = 0
			if (time == 0)
			{
				// The unsuffixed CombineBeats values are used when this pattern starts at time 0.
				ksPosX[0] = new Keyframe(LSktime[10], spl.x);
				ksPosY[0] = new Keyframe(LSktime[10], spl.y);
				ksPosZ[0] = new Keyframe(LSktime[10], spl.z);
				
				ksPosX[1] = new Keyframe(LSktime[12], CombineBeats.leftStickCombPOS.x);
				ksPosY[1] = new Keyframe(LSktime[12], CombineBeats.leftStickCombPOS.y);
				ksPosZ[1] = new Keyframe(LSktime[12], CombineBeats.leftStickCombPOS.z);
				
				ksRotX[11] = new Keyframe (LSktime[11], CombineBeats.leftStickCombFinishU.x);
				ksRotY[11] = new Keyframe (LSktime[11], CombineBeats.leftStickCombFinishU.y);
				ksRotZ[11] = new Keyframe (LSktime[11], CombineBeats.leftStickCombFinishU.z);
				ksRotW[11] = new Keyframe (LSktime[11], CombineBeats.leftStickCombFinishU.w);
				
				ksRotX[12] = new Keyframe (LSktime[12], CombineBeats.leftStickCombFinishD.x);
				ksRotY[12] = new Keyframe (LSktime[12], CombineBeats.leftStickCombFinishD.y);
				ksRotZ[12] = new Keyframe (LSktime[12], CombineBeats.leftStickCombFinishD.z);
				ksRotW[12] = new Keyframe (LSktime[12], CombineBeats.leftStickCombFinishD.w);
				
			} else
			{
				// Same layout as the time-zero branch, taking the CombineBeats values whose names
				// end in 2.
				ksPosX[0] = new Keyframe(LSktime[10], spl.x);
				ksPosY[0] = new Keyframe(LSktime[10], spl.y);
				ksPosZ[0] = new Keyframe(LSktime[10], spl.z);
				
				ksPosX[1] = new Keyframe(LSktime[12], CombineBeats.leftStickCombPOS2.x);
				ksPosY[1] = new Keyframe(LSktime[12], CombineBeats.leftStickCombPOS2.y);
				ksPosZ[1] = new Keyframe(LSktime[12], CombineBeats.leftStickCombPOS2.z);
				
				ksRotX[11] = new Keyframe (LSktime[11], CombineBeats.leftStickCombFinishU2.x);
				ksRotY[11] = new Keyframe (LSktime[11], CombineBeats.leftStickCombFinishU2.y);
				ksRotZ[11] = new Keyframe (LSktime[11], CombineBeats.leftStickCombFinishU2.z);
				ksRotW[11] = new Keyframe (LSktime[11], CombineBeats.leftStickCombFinishU2.w);
				
				ksRotX[12] = new Keyframe (LSktime[12], CombineBeats.leftStickCombFinishD2.x);
				ksRotY[12] = new Keyframe (LSktime[12], CombineBeats.leftStickCombFinishD2.y);
				ksRotZ[12] = new Keyframe (LSktime[12], CombineBeats.leftStickCombFinishD2.z);
				ksRotW[12] = new Keyframe (LSktime[12], CombineBeats.leftStickCombFinishD2.w);
			}
		}
		
		// Rotations go out as X/Y and Z/W pairs, and positions as X/Y plus Z. A standalone pattern
		// does not reassign the position arrays in this method.
		animControl.AssignLStickP1(ksRotX, ksRotY);
		animControl.AssignLStickP2(ksRotZ, ksRotW);
		animControl.AssignLStickPOS(ksPosX, ksPosY);
		animControl.AssignLStickPOS2(ksPosZ);
		
		if (CombineBeats.isCombine){
			//fill ksRotX, ksRotY,
			if (time != 0)
			{
				// The right stick needs 16 rotation slots, plus a 17th for the time-0 key when
				// combining with a non-zero offset. Three position slots per axis are used when
				// combining.
				ksRotX1 = new Keyframe[17];
				ksRotY1 = new Keyframe[17];
				ksRotZ1 = new Keyframe[17];
				ksRotW1 = new Keyframe[17];
			}
			else
			{
				ksRotX1 = new Keyframe[16];
				ksRotY1 = new Keyframe[16];
				ksRotZ1 = new Keyframe[16];
				ksRotW1 = new Keyframe[16];
			}		
			ksPosX1 = new Keyframe[3];
			ksPosY1 = new Keyframe[3];
			ksPosZ1 = new Keyframe[3];
		} else{ //fill ksRotX, ksRotY,
			ksRotX1 = new Keyframe[16];
			ksRotY1 = new Keyframe[16];
			ksRotZ1 = new Keyframe[16];
			ksRotW1 = new Keyframe[16];
		}
		
		// Right-stick pose times: hrdr at each onset and hrur 0.275 s after it. hrr falls 0.15 s
		// after the onset, and for the first three onsets again at 0.175 s, giving a 0.025 s hold
		// (0.525 and 0.55 after 0.375). Slots 1.4 and 1.5 close the pattern. Indices 16 and 17 are
		// not shifted.
		float[] RSktime = {
			0,
			0.15f,
			0.175f,
			0.275f,
			0.375f,
			0.525f,
			0.55f,
			0.65f,
			0.75f,
			0.9f,
			0.925f,
			1.025f,
			1.125f,
			1.275f,
			1.4f,
			1.5f,
			time - 0.02f,
			1.5f  * CombineBeats.totalToCombine
		};
		
		if (time != 0)
		{
			for (int n=0; n<RSktime.Length-2; n++)
				RSktime[n] += time;
			
			// The hrr pose is pinned at time 0 in the last slot, ahead of the shifted pattern.
			ksRotX1[16] = new Keyframe (0, hrr.x);
			ksRotY1[16] = new Keyframe (0, hrr.y);
			ksRotZ1[16] = new Keyframe (0, hrr.z);
			ksRotW1[16] = new Keyframe (0, hrr.w);			
		}
		
		// Slots 0 to 13 hold the same pose cycle whether or not the pattern is combined.
		ksRotX1[0] = new Keyframe (RSktime[0], hrdr.x);
		ksRotY1[0] = new Keyframe (RSktime[0], hrdr.y);
		ksRotZ1[0] = new Keyframe (RSktime[0], hrdr.z);
		ksRotW1[0] = new Keyframe (RSktime[0], hrdr.w);
		
		ksRotX1[1] = new Keyframe (RSktime[1], hrr.x);
		ksRotY1[1] = new Keyframe (RSktime[1], hrr.y);
		ksRotZ1[1] = new Keyframe (RSktime[1], hrr.z);
		ksRotW1[1] = new Keyframe (RSktime[1], hrr.w);
		
		ksRotX1[2] = new Keyframe (RSktime[2], hrr.x);
		ksRotY1[2] = new Keyframe (RSktime[2], hrr.y);
		ksRotZ1[2] = new Keyframe (RSktime[2], hrr.z);
		ksRotW1[2] = new Keyframe (RSktime[2], hrr.w);
		
		ksRotX1[3] = new Keyframe (RSktime[3], hrur.x);
		ksRotY1[3] = new Keyframe (RSktime[3], hrur.y);
		ksRotZ1[3] = new Keyframe (RSktime[3], hrur.z);
		ksRotW1[3] = new Keyframe (RSktime[3], hrur.w);
		
		ksRotX1[4] = new Keyframe (RSktime[4], hrdr.x);
		ksRotY1[4] = new Keyframe (RSktime[4], hrdr.y);
		ksRotZ1[4] = new Keyframe (RSktime[4], hrdr.z);
		ksRotW1[4] = new Keyframe (RSktime[4], hrdr.w);
		
		ksRotX1[5] = new Keyframe (RSktime[5], hrr.x);
		ksRotY1[5] = new Keyframe (RSktime[5], hrr.y);
		ksRotZ1[5] = new Keyframe (RSktime[5], hrr.z);
		ksRotW1[5] = new Keyframe (RSktime[5], hrr.w);
		
		ksRotX1[6] = new Keyframe (RSktime[6], hrr.x);
		ksRotY1[6] = new Keyframe (RSktime[6], hrr.y);
		ksRotZ1[6] = new Keyframe (RSktime[6], hrr.z);
		ksRotW1[6] = new Keyframe (RSktime[6], hrr.w);
		
		ksRotX1[7] = new Keyframe (RSktime[7], hrur.x);
		ksRotY1[7] = new Keyframe (RSktime[7], hrur.y);
		ksRotZ1[7] = new Keyframe (RSktime[7], hrur.z);
		ksRotW1[7] = new Keyframe (RSktime[7], hrur.w);
		
		ksRotX1[8] = new Keyframe (RSktime[8], hrdr.x);
		ksRotY1[8] = new Keyframe (RSktime[8], hrdr.y);
		ksRotZ1[8] = new Keyframe (RSktime[8], hrdr.z);
		ksRotW1[8] = new Keyframe (RSktime[8], hrdr.w);
		
		ksRotX1[9] = new Keyframe (RSktime[9], hrr.x);
		ksRotY1[9] = new Keyframe (RSktime[9], hrr.y);
		ksRotZ1[9] = new Keyframe (RSktime[9], hrr.z);
		ksRotW1[9] = new Keyframe (RSktime[9], hrr.w);
		
		ksRotX1[10] = new Keyframe(RSktime[10], hrr.x);
		ksRotY1[10] = new Keyframe(RSktime[10], hrr.y);
		ksRotZ1[10] = new Keyframe(RSktime[10], hrr.z);
		ksRotW1[10] = new Keyframe(RSktime[10], hrr.w);
		
		ksRotX1[11] = new Keyframe (RSktime[11], hrur.x);
		ksRotY1[11] = new Keyframe (RSktime[11], hrur.y);
		ksRotZ1[11] = new Keyframe (RSktime[11], hrur.z);
		ksRotW1[11] = new Keyframe (RSktime[11], hrur.w);
		
		ksRotX1[12] = new Keyframe (RSktime[12], hrdr.x);
		ksRotY1[12] = new Keyframe (RSktime[12], hrdr.y);
		ksRotZ1[12] = new Keyframe (RSktime[12], hrdr.z);
		ksRotW1[12] = new Keyframe (RSktime[12], hrdr.w);
		
		ksRotX1[13] = new Keyframe(RSktime[13], hrr.x);
		ksRotY1[13] = new Keyframe(RSktime[13], hrr.y);
		ksRotZ1[13] = new Keyframe(RSktime[13], hrr.z);
		ksRotW1[13] = new Keyframe(RSktime[13], hrr.w);
		
		if (!CombineBeats.isCombine)
		{
			// A standalone pattern finishes with hrur at 1.4 and returns to hrdr at 1.5.
			ksRotX1[14] = new Keyframe (RSktime[14], hrur.x);
			ksRotY1[14] = new Keyframe (RSktime[14], hrur.y);
			ksRotZ1[14] = new Keyframe (RSktime[14], hrur.z);
			ksRotW1[14] = new Keyframe (RSktime[14], hrur.w);
			
			ksRotX1[15] = new Keyframe (RSktime[15], hrdr.x);
			ksRotY1[15] = new Keyframe (RSktime[15], hrdr.y);
			ksRotZ1[15] = new Keyframe (RSktime[15], hrdr.z);
			ksRotW1[15] = new Keyframe (RSktime[15], hrdr.w);
		} else
			//if combined and time == 0
		if (time == 0)
		{
			// Combined, starting at time 0: the position holds hpr from the start through
			// RSktime[13], then moves to rightStickCombPOS at RSktime[15]. The final two rotations
			// come from CombineBeats.
			ksPosX1[0] = new Keyframe (RSktime[0],hpr.x);
			ksPosY1[0] = new Keyframe (RSktime[0],hpr.y);
			ksPosZ1[0] = new Keyframe (RSktime[0],hpr.z);
			
			ksPosX1[1] = new Keyframe (RSktime[13],hpr.x);
			ksPosY1[1] = new Keyframe (RSktime[13],hpr.y);
			ksPosZ1[1] = new Keyframe (RSktime[13],hpr.z);
			
			ksPosX1[2] = new Keyframe(RSktime[15], CombineBeats.rightStickCombPOS.x);
			ksPosY1[2] = new Keyframe(RSktime[15], CombineBeats.rightStickCombPOS.y);
			ksPosZ1[2] = new Keyframe(RSktime[15], CombineBeats.rightStickCombPOS.z);
			
			ksRotX1[14] = new Keyframe (RSktime[14], CombineBeats.rightStickCombFinishU.x);
			ksRotY1[14] = new Keyframe (RSktime[14], CombineBeats.rightStickCombFinishU.y);
			ksRotZ1[14] = new Keyframe (RSktime[14], CombineBeats.rightStickCombFinishU.z);
			ksRotW1[14] = new Keyframe (RSktime[14], CombineBeats.rightStickCombFinishU.w);
			
			ksRotX1[15] = new Keyframe (RSktime[15], CombineBeats.rightStickCombFinishD.x);
			ksRotY1[15] = new Keyframe (RSktime[15], CombineBeats.rightStickCombFinishD.y);
			ksRotZ1[15] = new Keyframe (RSktime[15], CombineBeats.rightStickCombFinishD.z);
			ksRotW1[15] = new Keyframe (RSktime[15], CombineBeats.rightStickCombFinishD.w);
		} else//if combined and time != 0
		{
			// Combined with an offset: same layout, using the CombineBeats values whose names end
			// in 2.
			ksPosX1[0] = new Keyframe (RSktime[0],hpr.x);
			ksPosY1[0] = new Keyframe (RSktime[0],hpr.y);
			ksPosZ1[0] = new Keyframe (RSktime[0],hpr.z);
			
			ksPosX1[1] = new Keyframe (RSktime[13],hpr.x);
			ksPosY1[1] = new Keyframe (RSktime[13],hpr.y);
			ksPosZ1[1] = new Keyframe (RSktime[13],hpr.z);
			
			ksPosX1[2] = new Keyframe(RSktime[15], CombineBeats.rightStickCombPOS2.x);
			ksPosY1[2] = new Keyframe(RSktime[15], CombineBeats.rightStickCombPOS2.y);
			ksPosZ1[2] = new Keyframe(RSktime[15], CombineBeats.rightStickCombPOS2.z);
			
			ksRotX1[14] = new Keyframe (RSktime[14], CombineBeats.rightStickCombFinishU2.x);
			ksRotY1[14] = new Keyframe (RSktime[14], CombineBeats.rightStickCombFinishU2.y);
			ksRotZ1[14] = new Keyframe (RSktime[14], CombineBeats.rightStickCombFinishU2.z);
			ksRotW1[14] = new Keyframe (RSktime[14], CombineBeats.rightStickCombFinishU2.w);
			
			ksRotX1[15] = new Keyframe (RSktime[15], CombineBeats.rightStickCombFinishD2.x);
			ksRotY1[15] = new Keyframe (RSktime[15], CombineBeats.rightStickCombFinishD2.y);
			ksRotZ1[15] = new Keyframe (RSktime[15], CombineBeats.rightStickCombFinishD2.z);
			ksRotW1[15] = new Keyframe (RSktime[15], CombineBeats.rightStickCombFinishD2.w);
		}
		
		
		// The right stick is handed over the same way as the left, in the same argument order.
		animControl.AssignRStickP1(ksRotX1, ksRotY1);
		animControl.AssignRStickP2(ksRotZ1, ksRotW1);
		animControl.AssignRStickPOS(ksPosX1, ksPosY1);
		animControl.AssignRStickPOS2(ksPosZ1);
		
		//right Kick right next
		if (CombineBeats.isCombine)
		{
			// When combining, slot 15 holds a time-0 key; otherwise the right pedal needs 15
			// slots.
			ksRotX2 = new Keyframe[16];
			ksRotY2 = new Keyframe[16];
			ksRotZ2 = new Keyframe[16];
			ksRotW2 = new Keyframe[16];
		} else 
		{
			ksRotX2 = new Keyframe[15];
			ksRotY2 = new Keyframe[15];
			ksRotZ2 = new Keyframe[15];
			ksRotW2 = new Keyframe[15];
		}
		
		
		// Right-pedal times: each hit has an up key 0.05 s before it, a down key on the hit and an
		// up key 0.07 s after, for example 0.231, 0.281, 0.351. The down keys at 0.281, 0.656,
		// 0.843 and 1.031 are four of Full's five main-track onsets; 0.937 goes to the left pedal.
		// Index 15 is time × totalToCombine and is not shifted. Both right pedal arrays read this
		// table.
		float[] RPKtime = {
			0,
			0.231f,
			0.281f,
			0.351f,
			0.606f,
			0.656f,
			0.726f,
			0.793f,
			0.843f,
			0.913f,
			0.981f,
			1.031f,
			1.101f,
			1.45f,
			1.5f,
			time * CombineBeats.totalToCombine
		};
		
		if (time != 0)
		{
			for (int n=0; n < RPKtime.Length-1; n++)
				RPKtime[n] += time;
			
			// RPU is pinned at time 0 in slot 15, before the shifted pattern.
			ksRotX2[15] = new Keyframe (0, RPU.x);
			ksRotY2[15] = new Keyframe (0, RPU.y);
			ksRotZ2[15] = new Keyframe (0, RPU.z);
			ksRotW2[15] = new Keyframe (0, RPU.w);
		}
		
		if (CombineBeats.isCombine && time == 0)
		{
			// Combined at time 0, slot 15 still exists and is given RPU at time 0 rather than left
			// as a default Keyframe.
			ksRotX2[15] = new Keyframe (0, RPU.x);
			ksRotY2[15] = new Keyframe (0, RPU.y);
			ksRotZ2[15] = new Keyframe (0, RPU.z);
			ksRotW2[15] = new Keyframe (0, RPU.w);
		}
		
		// Slots 0 to 13 alternate up and down around the four hits.
		ksRotX2[0] = new Keyframe (RPKtime[0], RPU.x);
		ksRotY2[0] = new Keyframe (RPKtime[0], RPU.y);
		ksRotZ2[0] = new Keyframe (RPKtime[0], RPU.z);
		ksRotW2[0] = new Keyframe (RPKtime[0], RPU.w);
		
		ksRotX2[1] = new Keyframe (RPKtime[1], RPU.x);
		ksRotY2[1] = new Keyframe (RPKtime[1], RPU.y);
		ksRotZ2[1] = new Keyframe (RPKtime[1], RPU.z);
		ksRotW2[1] = new Keyframe (RPKtime[1], RPU.w);
		
		ksRotX2[2] = new Keyframe (RPKtime[2], RPD.x);
		ksRotY2[2] = new Keyframe (RPKtime[2], RPD.y);
		ksRotZ2[2] = new Keyframe (RPKtime[2], RPD.z);
		ksRotW2[2] = new Keyframe (RPKtime[2], RPD.w);
		
		ksRotX2[3] = new Keyframe (RPKtime[3], RPU.x);
		ksRotY2[3] = new Keyframe (RPKtime[3], RPU.y);
		ksRotZ2[3] = new Keyframe (RPKtime[3], RPU.z);
		ksRotW2[3] = new Keyframe (RPKtime[3], RPU.w);
		
		ksRotX2[4] = new Keyframe (RPKtime[4], RPU.x);
		ksRotY2[4] = new Keyframe (RPKtime[4], RPU.y);
		ksRotZ2[4] = new Keyframe (RPKtime[4], RPU.z);
		ksRotW2[4] = new Keyframe (RPKtime[4], RPU.w);
		
		ksRotX2[5] = new Keyframe (RPKtime[5], RPD.x);
		ksRotY2[5] = new Keyframe (RPKtime[5], RPD.y);
		ksRotZ2[5] = new Keyframe (RPKtime[5], RPD.z);
		ksRotW2[5] = new Keyframe (RPKtime[5], RPD.w);
		
		ksRotX2[6] = new Keyframe (RPKtime[6], RPU.x);
		ksRotY2[6] = new Keyframe (RPKtime[6], RPU.y);
		ksRotZ2[6] = new Keyframe (RPKtime[6], RPU.z);
		ksRotW2[6] = new Keyframe (RPKtime[6], RPU.w);
		
		ksRotX2[7] = new Keyframe (RPKtime[7], RPU.x);
		ksRotY2[7] = new Keyframe (RPKtime[7], RPU.y);
		ksRotZ2[7] = new Keyframe (RPKtime[7], RPU.z);
		ksRotW2[7] = new Keyframe (RPKtime[7], RPU.w);
		
		ksRotX2[8] = new Keyframe (RPKtime[8], RPD.x);
		ksRotY2[8] = new Keyframe (RPKtime[8], RPD.y);
		ksRotZ2[8] = new Keyframe (RPKtime[8], RPD.z);
		ksRotW2[8] = new Keyframe (RPKtime[8], RPD.w);
		
		ksRotX2[9] = new Keyframe (RPKtime[9], RPU.x);
		ksRotY2[9] = new Keyframe (RPKtime[9], RPU.y);
		ksRotZ2[9] = new Keyframe (RPKtime[9], RPU.z);
		ksRotW2[9] = new Keyframe (RPKtime[9], RPU.w);
		
		ksRotX2[10] = new Keyframe(RPKtime[10], RPU.x);
		ksRotY2[10] = new Keyframe(RPKtime[10], RPU.y);
		ksRotZ2[10] = new Keyframe(RPKtime[10], RPU.z);
		ksRotW2[10] = new Keyframe(RPKtime[10], RPU.w);
		
		ksRotX2[11] = new Keyframe (RPKtime[11], RPD.x);
		ksRotY2[11] = new Keyframe (RPKtime[11], RPD.y);
		ksRotZ2[11] = new Keyframe (RPKtime[11], RPD.z);
		ksRotW2[11] = new Keyframe (RPKtime[11], RPD.w);
		
		ksRotX2[12] = new Keyframe (RPKtime[12], RPU.x);
		ksRotY2[12] = new Keyframe (RPKtime[12], RPU.y);
		ksRotZ2[12] = new Keyframe (RPKtime[12], RPU.z);
		ksRotW2[12] = new Keyframe (RPKtime[12], RPU.w);
		
		ksRotX2[13] = new Keyframe(RPKtime[13], RPU.x);
		ksRotY2[13] = new Keyframe(RPKtime[13], RPU.y);
		ksRotZ2[13] = new Keyframe(RPKtime[13], RPU.z);
		ksRotW2[13] = new Keyframe(RPKtime[13], RPU.w);
		
		if (CombineBeats.kdR)
		{
			// kdR chooses the pedal pose at 1.5: RPD if set, RPU otherwise.
			ksRotX2[14] = new Keyframe (RPKtime[14], RPD.x);
			ksRotY2[14] = new Keyframe (RPKtime[14], RPD.y);
			ksRotZ2[14] = new Keyframe (RPKtime[14], RPD.z);
			ksRotW2[14] = new Keyframe (RPKtime[14], RPD.w);
		} else 
		{			
			ksRotX2[14] = new Keyframe (RPKtime[14], RPU.x);
			ksRotY2[14] = new Keyframe (RPKtime[14], RPU.y);
			ksRotZ2[14] = new Keyframe (RPKtime[14], RPU.z);
			ksRotW2[14] = new Keyframe (RPKtime[14], RPU.w);
		}
		
		if (!CombineBeats.isCombine)
		{
			// A standalone pattern always ends up, overriding the kdR choice above.
			ksRotX2[14] = new Keyframe (RPKtime[14], RPU.x);
			ksRotY2[14] = new Keyframe (RPKtime[14], RPU.y);
			ksRotZ2[14] = new Keyframe (RPKtime[14], RPU.z);
			ksRotW2[14] = new Keyframe (RPKtime[14], RPU.w);
		}
		
		// The right pedal rotations go out as two component pairs.
		animControl.AssignKickRP1(ksRotX2, ksRotY2);
		animControl.AssignKickRP2(ksRotZ2, ksRotW2);
		
		//right kick left
		if (CombineBeats.isCombine)
		{
			// Same sizes as the RP arrays. RPKtime was already shifted in the RP section, so it is
			// reused here without shifting again.
			ksRotX3 = new Keyframe[16];
			ksRotY3 = new Keyframe[16];
			ksRotZ3 = new Keyframe[16];
			ksRotW3 = new Keyframe[16];
		} else
		{
			ksRotX3 = new Keyframe[15];
			ksRotY3 = new Keyframe[15];
			ksRotZ3 = new Keyframe[15];
			ksRotW3 = new Keyframe[15];
		}
		
		if (time != 0)
		{		
			// RBU is pinned at time 0 in slot 15.
			ksRotX3[15] = new Keyframe (0, RBU.x);
			ksRotY3[15] = new Keyframe (0, RBU.y);
			ksRotZ3[15] = new Keyframe (0, RBU.z);
			ksRotW3[15] = new Keyframe (0, RBU.w);
		}
		
		if (CombineBeats.isCombine && time == 0)
		{
			// Combined at time 0, slot 15 gets RBU at time 0 so it is not left as a default
			// Keyframe.
			ksRotX3[15] = new Keyframe (0, RBU.x);
			ksRotY3[15] = new Keyframe (0, RBU.y);
			ksRotZ3[15] = new Keyframe (0, RBU.z);
			ksRotW3[15] = new Keyframe (0, RBU.w);
		}
		
		// The RB keys mirror the RP keys one for one, with RBU and RBD in place of RPU and RPD.
		ksRotX3[0] = new Keyframe (RPKtime[0], RBU.x);
		ksRotY3[0] = new Keyframe (RPKtime[0], RBU.y);
		ksRotZ3[0] = new Keyframe (RPKtime[0], RBU.z);
		ksRotW3[0] = new Keyframe (RPKtime[0], RBU.w);
		
		ksRotX3[1] = new Keyframe (RPKtime[1], RBU.x);
		ksRotY3[1] = new Keyframe (RPKtime[1], RBU.y);
		ksRotZ3[1] = new Keyframe (RPKtime[1], RBU.z);
		ksRotW3[1] = new Keyframe (RPKtime[1], RBU.w);
		
		ksRotX3[2] = new Keyframe (RPKtime[2], RBD.x);
		ksRotY3[2] = new Keyframe (RPKtime[2], RBD.y);
		ksRotZ3[2] = new Keyframe (RPKtime[2], RBD.z);
		ksRotW3[2] = new Keyframe (RPKtime[2], RBD.w);
		
		ksRotX3[3] = new Keyframe (RPKtime[3], RBU.x);
		ksRotY3[3] = new Keyframe (RPKtime[3], RBU.y);
		ksRotZ3[3] = new Keyframe (RPKtime[3], RBU.z);
		ksRotW3[3] = new Keyframe (RPKtime[3], RBU.w);
		
		ksRotX3[4] = new Keyframe (RPKtime[4], RBU.x);
		ksRotY3[4] = new Keyframe (RPKtime[4], RBU.y);
		ksRotZ3[4] = new Keyframe (RPKtime[4], RBU.z);
		ksRotW3[4] = new Keyframe (RPKtime[4], RBU.w);
		
		ksRotX3[5] = new Keyframe (RPKtime[5], RBD.x);
		ksRotY3[5] = new Keyframe (RPKtime[5], RBD.y);
		ksRotZ3[5] = new Keyframe (RPKtime[5], RBD.z);
		ksRotW3[5] = new Keyframe (RPKtime[5], RBD.w);
		
		ksRotX3[6] = new Keyframe (RPKtime[6], RBU.x);
		ksRotY3[6] = new Keyframe (RPKtime[6], RBU.y);
		ksRotZ3[6] = new Keyframe (RPKtime[6], RBU.z);
		ksRotW3[6] = new Keyframe (RPKtime[6], RBU.w);
		
		ksRotX3[7] = new Keyframe (RPKtime[7], RBU.x);
		ksRotY3[7] = new Keyframe (RPKtime[7], RBU.y);
		ksRotZ3[7] = new Keyframe (RPKtime[7], RBU.z);
		ksRotW3[7] = new Keyframe (RPKtime[7], RBU.w);
		
		ksRotX3[8] = new Keyframe (RPKtime[8], RBD.x);
		ksRotY3[8] = new Keyframe (RPKtime[8], RBD.y);
		ksRotZ3[8] = new Keyframe (RPKtime[8], RBD.z);
		ksRotW3[8] = new Keyframe (RPKtime[8], RBD.w);
		
		ksRotX3[9] = new Keyframe (RPKtime[9], RBU.x);
		ksRotY3[9] = new Keyframe (RPKtime[9], RBU.y);
		ksRotZ3[9] = new Keyframe (RPKtime[9], RBU.z);
		ksRotW3[9] = new Keyframe (RPKtime[9], RBU.w);
		
		ksRotX3[10] = new Keyframe(RPKtime[10], RBU.x);
		ksRotY3[10] = new Keyframe(RPKtime[10], RBU.y);
		ksRotZ3[10] = new Keyframe(RPKtime[10], RBU.z);
		ksRotW3[10] = new Keyframe(RPKtime[10], RBU.w);
		
		ksRotX3[11] = new Keyframe (RPKtime[11], RBD.x);
		ksRotY3[11] = new Keyframe (RPKtime[11], RBD.y);
		ksRotZ3[11] = new Keyframe (RPKtime[11], RBD.z);
		ksRotW3[11] = new Keyframe (RPKtime[11], RBD.w);
		
		ksRotX3[12] = new Keyframe (RPKtime[12], RBU.x);
		ksRotY3[12] = new Keyframe (RPKtime[12], RBU.y);
		ksRotZ3[12] = new Keyframe (RPKtime[12], RBU.z);
		ksRotW3[12] = new Keyframe (RPKtime[12], RBU.w);
		
		ksRotX3[13] = new Keyframe(RPKtime[13], RBU.x);
		ksRotY3[13] = new Keyframe(RPKtime[13], RBU.y);
		ksRotZ3[13] = new Keyframe(RPKtime[13], RBU.z);
		ksRotW3[13] = new Keyframe(RPKtime[13], RBU.w);
		
		if (CombineBeats.kdR)
		{
			// kdR picks RBD or RBU at 1.5, as for the RP arrays.
			ksRotX3[14] = new Keyframe (RPKtime[14], RBD.x);
			ksRotY3[14] = new Keyframe (RPKtime[14], RBD.y);
			ksRotZ3[14] = new Keyframe (RPKtime[14], RBD.z);
			ksRotW3[14] = new Keyframe (RPKtime[14], RBD.w);
		} else 
		{
			ksRotX3[14] = new Keyframe (RPKtime[14], RBU.x);
			ksRotY3[14] = new Keyframe (RPKtime[14], RBU.y);
			ksRotZ3[14] = new Keyframe (RPKtime[14], RBU.z);
			ksRotW3[14] = new Keyframe (RPKtime[14], RBU.w);
		}
		
		if (!CombineBeats.isCombine)
		{
			// A standalone pattern always ends this array on RBU.
			ksRotX3[14] = new Keyframe (RPKtime[14], RBU.x);
			ksRotY3[14] = new Keyframe (RPKtime[14], RBU.y);
			ksRotZ3[14] = new Keyframe (RPKtime[14], RBU.z);
			ksRotW3[14] = new Keyframe (RPKtime[14], RBU.w);
		}
		animControl.AssignKickRB1(ksRotX3, ksRotY3);
		animControl.AssignKickRB2(ksRotZ3, ksRotW3);
		
		//left kick right next
		if (CombineBeats.isCombine)
		{
			// Six pattern slots, plus a seventh for the time-0 key when combining.
			ksRotX4 = new Keyframe[7];
			ksRotY4 = new Keyframe[7];
			ksRotZ4 = new Keyframe[7];
			ksRotW4 = new Keyframe[7];
		} else
		{
			ksRotX4 = new Keyframe[6];
			ksRotY4 = new Keyframe[6];
			ksRotZ4 = new Keyframe[6];
			ksRotW4 = new Keyframe[6];
		}
		
		// Left pedal: one hit, up at 0.887, down at 0.937 and up at 1.007. This is Full's fourth
		// onset, the one composited at 0.6. Slots 1.45 and 1.5 close the pattern. Index 6 is time
		// × totalToCombine and stays unshifted.
		float[] LPKtime = {
			0,
			0.887f,
			0.937f,
			1.007f,
			1.45f,
			1.5f,
			time * CombineBeats.totalToCombine
		};
		
		if (time != 0)
		{
			for (int n=0; n < LPKtime.Length-1; n++)
				LPKtime[n] += time;
			
			// LPU is pinned at time 0 in slot 6.
			ksRotX4[6] = new Keyframe (0, LPU.x);
			ksRotY4[6] = new Keyframe (0, LPU.y);
			ksRotZ4[6] = new Keyframe (0, LPU.z);
			ksRotW4[6] = new Keyframe (0, LPU.w);
		}
		
		if (CombineBeats.isCombine && time == 0)
		{
			// With time 0, LPKtime[6] is also 0, so this key sits at time 0 beside slot 0.
			ksRotX4[6] = new Keyframe (LPKtime[6], LPU.x);
			ksRotY4[6] = new Keyframe (LPKtime[6], LPU.y);
			ksRotZ4[6] = new Keyframe (LPKtime[6], LPU.z);
			ksRotW4[6] = new Keyframe (LPKtime[6], LPU.w);
		}
		
		ksRotX4[0] = new Keyframe (LPKtime[0], LPU.x);
		ksRotY4[0] = new Keyframe (LPKtime[0], LPU.y);
		ksRotZ4[0] = new Keyframe (LPKtime[0], LPU.z);
		ksRotW4[0] = new Keyframe (LPKtime[0], LPU.w);
		
		ksRotX4[1] = new Keyframe (LPKtime[1], LPU.x);
		ksRotY4[1] = new Keyframe (LPKtime[1], LPU.y);
		ksRotZ4[1] = new Keyframe (LPKtime[1], LPU.z);
		ksRotW4[1] = new Keyframe (LPKtime[1], LPU.w);
		
		ksRotX4[2] = new Keyframe (LPKtime[2], LPD.x);
		ksRotY4[2] = new Keyframe (LPKtime[2], LPD.y);
		ksRotZ4[2] = new Keyframe (LPKtime[2], LPD.z);
		ksRotW4[2] = new Keyframe (LPKtime[2], LPD.w);
		
		ksRotX4[3] = new Keyframe (LPKtime[3], LPU.x);
		ksRotY4[3] = new Keyframe (LPKtime[3], LPU.y);
		ksRotZ4[3] = new Keyframe (LPKtime[3], LPU.z);
		ksRotW4[3] = new Keyframe (LPKtime[3], LPU.w);
		
		ksRotX4[4] = new Keyframe (LPKtime[4], LPU.x);
		ksRotY4[4] = new Keyframe (LPKtime[4], LPU.y);
		ksRotZ4[4] = new Keyframe (LPKtime[4], LPU.z);
		ksRotW4[4] = new Keyframe (LPKtime[4], LPU.w);
		
		if (CombineBeats.kdL)
		{
			// kdL chooses LPD or LPU at 1.5. Unlike the right pedal, no standalone override
			// follows.
			ksRotX4[5] = new Keyframe (LPKtime[5], LPD.x);
			ksRotY4[5] = new Keyframe (LPKtime[5], LPD.y);
			ksRotZ4[5] = new Keyframe (LPKtime[5], LPD.z);
			ksRotW4[5] = new Keyframe (LPKtime[5], LPD.w);
		} else 
		{
			ksRotX4[5] = new Keyframe (LPKtime[5], LPU.x);
			ksRotY4[5] = new Keyframe (LPKtime[5], LPU.y);
			ksRotZ4[5] = new Keyframe (LPKtime[5], LPU.z);
			ksRotW4[5] = new Keyframe (LPKtime[5], LPU.w);
		}
		
		animControl.AssignKickLP1(ksRotX4, ksRotY4);
		animControl.AssignKickLP2(ksRotZ4, ksRotW4);
		
		//left kick left
		if (CombineBeats.isCombine)
		{
			// Same sizes as the LP arrays; LPKtime is reused here already shifted.
			ksRotX5 = new Keyframe[7];
			ksRotY5 = new Keyframe[7];
			ksRotZ5 = new Keyframe[7];
			ksRotW5 = new Keyframe[7];
		} else
		{
			ksRotX5 = new Keyframe[6];
			ksRotY5 = new Keyframe[6];
			ksRotZ5 = new Keyframe[6];
			ksRotW5 = new Keyframe[6];
		}
		
		if (time != 0)
		{			
			// LBU is pinned at time 0 in slot 6.
			ksRotX5[6] = new Keyframe (0, LBU.x);
			ksRotY5[6] = new Keyframe (0, LBU.y);
			ksRotZ5[6] = new Keyframe (0, LBU.z);
			ksRotW5[6] = new Keyframe (0, LBU.w);
		}
		
		if (CombineBeats.isCombine && time == 0)
		{
			// Combined at time 0, slot 6 gets LBU at time 0, matching slot 0.
			ksRotX5[6] = new Keyframe (LPKtime[6], LBU.x);
			ksRotY5[6] = new Keyframe (LPKtime[6], LBU.y);
			ksRotZ5[6] = new Keyframe (LPKtime[6], LBU.z);
			ksRotW5[6] = new Keyframe (LPKtime[6], LBU.w);
		}
		
		ksRotX5[0] = new Keyframe (LPKtime[0], LBU.x);
		ksRotY5[0] = new Keyframe (LPKtime[0], LBU.y);
		ksRotZ5[0] = new Keyframe (LPKtime[0], LBU.z);
		ksRotW5[0] = new Keyframe (LPKtime[0], LBU.w);
		
		ksRotX5[1] = new Keyframe (LPKtime[1], LBU.x);
		ksRotY5[1] = new Keyframe (LPKtime[1], LBU.y);
		ksRotZ5[1] = new Keyframe (LPKtime[1], LBU.z);
		ksRotW5[1] = new Keyframe (LPKtime[1], LBU.w);
		
		ksRotX5[2] = new Keyframe (LPKtime[2], LBD.x);
		ksRotY5[2] = new Keyframe (LPKtime[2], LBD.y);
		ksRotZ5[2] = new Keyframe (LPKtime[2], LBD.z);
		ksRotW5[2] = new Keyframe (LPKtime[2], LBD.w);
		
		ksRotX5[3] = new Keyframe (LPKtime[3], LBU.x);
		ksRotY5[3] = new Keyframe (LPKtime[3], LBU.y);
		ksRotZ5[3] = new Keyframe (LPKtime[3], LBU.z);
		ksRotW5[3] = new Keyframe (LPKtime[3], LBU.w);
		
		ksRotX5[4] = new Keyframe (LPKtime[4], LBU.x);
		ksRotY5[4] = new Keyframe (LPKtime[4], LBU.y);
		ksRotZ5[4] = new Keyframe (LPKtime[4], LBU.z);
		ksRotW5[4] = new Keyframe (LPKtime[4], LBU.w);
		
		if (CombineBeats.kdL)
		{
			// kdL picks LBD or LBU at 1.5.
			ksRotX5[5] = new Keyframe (LPKtime[5], LBD.x);
			ksRotY5[5] = new Keyframe (LPKtime[5], LBD.y);
			ksRotZ5[5] = new Keyframe (LPKtime[5], LBD.z);
			ksRotW5[5] = new Keyframe (LPKtime[5], LBD.w);
		} else
		{
			ksRotX5[5] = new Keyframe (LPKtime[5], LBU.x);
			ksRotY5[5] = new Keyframe (LPKtime[5], LBU.y);
			ksRotZ5[5] = new Keyframe (LPKtime[5], LBU.z);
			ksRotW5[5] = new Keyframe (LPKtime[5], LBU.w);
		}
		animControl.AssignKickLB1(ksRotX5, ksRotY5);
		animControl.AssignKickLB2(ksRotZ5, ksRotW5);
		
		//reset these variables in case there is more than one song with separate d and e part and the user listens to this song first
		CombineBeats.kdR = false;
		CombineBeats.kdL =false;
		
		// Called only after every curve and keyframe array has been handed over.
		animControl.AnimInfoReceived ();
	}
	
	/// <summary>
	/// Composites the pattern at its base length into PCMBuffer, shifted by timeBeinningF. The main
	/// track gets five hits, all at 1 except the fourth at 0.6. Tracks A and B each get four onsets
	/// 0.375 s apart, at 1 and 0.7. These are the same times the kick, snare and hi-hat curves in
	/// Start peak on.
	/// </summary>
	void Full()
	{//create audio file & do all the timing
		
		// Full, Half and Third each point PCMAll at their own buffer. Start calls Third last, so
		// PCMAll ends up on PCMBuffer2.
		SSref.PCMAll = SSref.PCMBuffer;

		float[] time = {
			0.281f,
			0.656f,
			0.843f,
			0.937f,
			1.031f
		};
 
		// Uses the same offset Start applies to the animation, which keeps sound and movement
		// aligned.
		float t = CombineBeats.timeBeinningF;
		if (t != 0)
		for (int n=0; n<time.Length; n++)
							time[n] += t;
		
		SSref.CompositeSampleOntoTrack(time[0], 1);
		SSref.CompositeSampleOntoTrack(time[1], 1);
		SSref.CompositeSampleOntoTrack(time[2], 1);
		SSref.CompositeSampleOntoTrack(time[3], 0.6f);
		SSref.CompositeSampleOntoTrack(time[4], 1);
		
		float[] timeA = {
			0,
			0.375f,
			0.75f,
			1.125f
		};
		
		if (t != 0)
			for (int n=0; n<timeA.Length; n++)
			     	timeA[n] += t;
		
		SSref.CompositeSampleOntoTrackA(timeA[0], 1);
		SSref.CompositeSampleOntoTrackA(timeA[1], 1);
		SSref.CompositeSampleOntoTrackA(timeA[2], 1);
		SSref.CompositeSampleOntoTrackA(timeA[3], 1);
		
		float[] timeB = {
			0,
			0.375f,
			0.75f,
			1.125f
		};
		
		if (t != 0)
			for (int n=0; n<timeB.Length; n++)
				     timeB[n] += t;
		
		SSref.CompositeSampleOntoTrackB(timeB[0], 0.7f);
		SSref.CompositeSampleOntoTrackB(timeB[1], 0.7f);
		SSref.CompositeSampleOntoTrackB(timeB[2], 0.7f);
		SSref.CompositeSampleOntoTrackB(timeB[3], 0.7f);
	}
	/// <summary>
	/// Lays the same pattern, stretched by 4/3, into PCMBuffer2 with the track-2 calls. For
	/// example, 0.281 becomes about 0.375, 0.937 becomes 1.25, and the 0.375 s onset spacing
	/// becomes 0.5 s.
	/// </summary>
	void Third()
	{	//create audio file & do all the timing
		
		SSref.PCMAll = SSref.PCMBuffer2;
		
		float[] time = {
			0.375f,
			0.875f,
			1.125f,
			1.25f,
			1.375f
		};
		
		// Third is shifted by timeBeinningT, not by the offset Start uses for the animation.
		float t = CombineBeats.timeBeinningT;
		if (t != 0)
			for (int n=0; n<time.Length; n++)
						time[n] += t;
		
		SSref.CompositeSampleOntoTrack2(time[0], 1);
		SSref.CompositeSampleOntoTrack2(time[1], 1);
		SSref.CompositeSampleOntoTrack2(time[2], 1);
		SSref.CompositeSampleOntoTrack2(time[3], 0.6f);
		SSref.CompositeSampleOntoTrack2(time[4], 1);
		
		float[] timeA = {
			0,
			0.5f,
			1,
			1.5f
		};
		
		if (t != 0)
			for (int n=0; n<timeA.Length; n++)
			         	timeA[n] += t;
		
		SSref.CompositeSampleOntoTrack2A(timeA[0], 1);
		SSref.CompositeSampleOntoTrack2A(timeA[1], 1);
		SSref.CompositeSampleOntoTrack2A(timeA[2], 1);
		SSref.CompositeSampleOntoTrack2A(timeA[3], 1);
		
		float[] timeB = {
			0,
			0.5f,
			1,
			1.5f
		};
		
		if (t != 0)
			for (int n=0; n<timeB.Length; n++)
					timeB[n] += t;
		
		SSref.CompositeSampleOntoTrack2B(timeB[0], 0.7f);
		SSref.CompositeSampleOntoTrack2B(timeB[1], 0.7f);
		SSref.CompositeSampleOntoTrack2B(timeB[2], 0.7f);
		SSref.CompositeSampleOntoTrack2B(timeB[3], 0.7f);
	}
	
	/// <summary>
	/// Lays the pattern at double length into PCMBuffer3, shifted by timeBeinningH. 0.281 becomes
	/// 0.562, the onsets fall every 0.75 s and the last lands at 2.25.
	/// </summary>
	void Half()
	{	//create audio file & do all the timing
		
		SSref.PCMAll = SSref.PCMBuffer3;

		float[] time = {
			0.562f,
			1.312f,
			1.687f,
			1.875f,
			2.062f
		};
		
		float t = CombineBeats.timeBeinningH;
		if (t != 0)
			for (int n=0; n<time.Length; n++)
						time[n] += t;
		
		SSref.CompositeSampleOntoTrack3(time[0], 1);
		SSref.CompositeSampleOntoTrack3(time[1], 1);
		SSref.CompositeSampleOntoTrack3(time[2], 1);
		SSref.CompositeSampleOntoTrack3(time[3], 0.6f);
		SSref.CompositeSampleOntoTrack3(time[4], 1);
		
		float[] timeA = {
			0,
			0.75f,
			1.5f,
			2.25f
		};
		
		if (t != 0)
			for (int n=0; n<timeA.Length; n++)
			  timeA[n] += t;

		SSref.CompositeSampleOntoTrack3A(timeA[0], 1);
		SSref.CompositeSampleOntoTrack3A(timeA[1], 1);
		SSref.CompositeSampleOntoTrack3A(timeA[2], 1);
		SSref.CompositeSampleOntoTrack3A(timeA[3], 1);
		
		float[] timeB = {
			0,
			0.75f,
			1.5f,
			2.25f
		};

		if (t != 0)
			for (int n=0; n<timeB.Length; n++)
			  timeB[n] += t;
			
		SSref.CompositeSampleOntoTrack3B(timeB[0], 0.7f);
		SSref.CompositeSampleOntoTrack3B(timeB[1], 0.7f);
		SSref.CompositeSampleOntoTrack3B(timeB[2], 0.7f);
		SSref.CompositeSampleOntoTrack3B(timeB[3], 0.7f);


		// Invoke runs Assign by name 0.05 s later, not inside this call. Assign therefore runs
		// after Third and the rest of Start have finished.
		Invoke("Assign", 0.05f);
	}
	
	/// <summary>
	/// A standalone pattern ends with SSref.Assign(0). A combined one calls
	/// animControl.AudioCreated instead.
	/// </summary>
	void Assign()
	{
		if(!CombineBeats.isCombine)
			SSref.Assign (0);
		
		else
			animControl.AudioCreated();
	}
}
