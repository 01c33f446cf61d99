/*
 * Builds one drum pattern. Start first composites the pattern's hits into three sound buffers: at
 * normal timing, stretched by 4/3 and stretched by 2. It then builds AnimationCurves for the kick,
 * snare and hi-hat pulses, and Keyframe arrays for both sticks and both kick pedals and beaters,
 * passing each to animControl. Every time list is written for a pattern starting at zero. When
 * CombineBeats.timeBeinningF is nonzero, the list is shifted by that offset and padding keys hold
 * the first value before the pattern begins. Awake raises the instrument flags and publishes
 * starting poses before Start runs. A delayed Assign then hands the audio to SSref.
 */
using UnityEngine;

/// <summary>
/// Uses members it does not declare here, such as SSref, Set, the pose quaternions (srl, srul,
/// srdl, hrr, hrur, hrdr, RPU, RPD, RBU, RBD, LPU, LPD, LBU, LBD), the positions spl and hpr, and
/// the ksRot and ksPos Keyframe arrays. The code below writes those arrays and only reads the
/// poses.
/// </summary>
public class KickFace : BaseFillsNew 
{
	/// <summary>
	/// Receives every curve and keyframe set built in Start, and is called again from Assign, so it
	/// must be assigned before Start runs.
	/// </summary>
	public AnimationControl animControl;
	/// <summary>
	/// Kick pulse curve. It is 1 at each hit, stays 1 for 0.02, is back to 0 by 0.04 after the hit,
	/// then holds 0 until the next hit.
	/// </summary>
	AnimationCurve curve = new AnimationCurve();
	/// <summary>
	/// Partner of curve with the same key times, but peaking at z instead of 1. Both go to
	/// AssignKick together.
	/// </summary>
	AnimationCurve curve90 = new AnimationCurve();
	/// <summary>
	/// Snare pair: curve1 peaks at 1 and curve10 peaks at x. Both are keyed from snareOrder.
	/// </summary>
	AnimationCurve curve1 = new AnimationCurve();
	AnimationCurve curve10 = new AnimationCurve();
	/// <summary>
	/// Hi-hat pair: curve2 peaks at 1 and curve20 peaks at x. Both are keyed from hihatOrder.
	/// </summary>
	AnimationCurve curve2 = new AnimationCurve();
	AnimationCurve curve20 = new AnimationCurve();

	/// <summary>
	/// Peak given to curve90 wherever curve is 1, so the second kick curve reaches only 0.04 per
	/// hit.
	/// </summary>
	float z = 0.04f;
	/// <summary>
	/// Peak shared by curve10 and curve20 on every snare and hi-hat pulse, 0.05 where their partner
	/// curves reach 1.
	/// </summary>
	float x = 0.05f;

	/// <summary>
	/// Runs before Start. It raises the use flags of every drum and stick script, calls Set, and
	/// copies the starting stick and pedal poses into static fields when the pattern starts at time
	/// zero.
	/// </summary>
	void Awake ()
	{
		// Track duration is assigned with 0 only outside combine mode; in combine mode this call
		// is skipped.
		if(!CombineBeats.isCombine)
		{
			SSref.TrackDurAssign(0);
		}

		// All seven flags are set true with no condition, so each instrument script sees itself as
		// in use whenever this pattern loads.
		KickAnim.isKick = true;
		SnareAnim.isSnare = true;
		HihatAnim.isHihat = true;
		RightStickAnimationScript.isRstickUsed = true;
		LeftStickAnimationScript.isLstickUsed = true;
		KickThreeDAnimL.isKickL = true;
		KickThreeDAnimR.isKickR = true; 
		// Set is called before the pose fields are copied in the block below; keep that order when
		// editing.
		Set();
		// Only a pattern with no time offset publishes starting poses. A pattern placed later in a
		// combined sequence (timeBeinningF nonzero) writes none of these statics.
		if(CombineBeats.timeBeinningF == 0)
		{
			// The left stick starts at spl with rotation srl, which is the same pose as the first
			// left-stick keys built in Start.
			LeftStickAnimationScript.LSstartingPos = spl;
			LeftStickAnimationScript.LSstartingRot = srl;
			
			RightStickAnimationScript.RSstartingPos = hpr;
			RightStickAnimationScript.RSstartingRot = hrur;
			
			// The left kick pedal and beater start as LPU and LBU, the same values their tracks
			// open with in Start.
			ManagerN.kpLStartRot = LPU;
			ManagerN.kbLStartRot = LBU;
			
			// The right pedal and beater are published as RPU and RBU. Their tracks in Start open
			// on RPD and RBD and reach RPU and RBU at their second key.
			ManagerN.kpRStartRot = RPU;
			ManagerN.kbRStartRot = RBU;
		}

	}
	/// <summary>
	/// Builds the audio first, then every animation track in a fixed order: kick, snare and hi-hat
	/// curves, left stick, right stick, right pedal and beater, then left pedal and beater. Each
	/// block follows the same recipe. It writes a time list for a pattern starting at zero and
	/// shifts it by tofc, adds padding keys for the offset and combined cases, fills alternating
	/// pose keys, and calls into animControl. It ends by setting the CombineBeats kick flags and
	/// reporting that all animation data has arrived.
	/// </summary>
	void Start ()
	{
		// Each of these three methods assigns a different buffer to SSref.PCMAll before
		// compositing. Half also schedules Assign, which Invoke delays until after this Start
		// call, so Third's compositing and every track below run before it.
		Full();
		Half();
		Third();
		// Start time of this pattern within a combined sequence. Zero means it begins at the
		// start; any other value shifts every per-hit time below by that amount.
		float tofc = CombineBeats.timeBeinningF;

		// Each group of four times makes one kick pulse: the hit, the end of the hold 0.02 later,
		// the release 0.02 after that, and the time the 0 lasts until. Index 51 is the pattern end
		// (1.5), index 52 is the combined end (1.5 times totalToCombine) and index 53 is 0.02
		// before the offset start. Index 39 (1.198) is later than index 40 (1.031). AddKey inserts
		// keys by time, so that 0 key lands between 1.051 and 1.208 and keeps the curve at 0
		// there.
		float[] kickOrder = new float[]{0,0.02f,0.04f,0.401f,0.421f,0.431f,0.441f,
			0.458f,0.468f,0.478f,0.488f,0.552f,0.562f
				,0.572f,0.582f,0.646f,0.656f,0.666f,
				0.676f,0.693f,0.703f,0.713f,0.723f,
				0.74f,0.75f,0.76f,0.77f,0.833f,0.843f,
				0.853f,0.863f,0.880f,0.89f,0.900f,0.910f,
				0.927f,0.937f,0.947f,0.957f,1.198f,
				1.031f,1.041f,1.051f,1.208f,1.218f,
				1.228f,1.238f,1.302f,1.312f,1.332f,
				1.342f,1.5f, 1.5f*CombineBeats.totalToCombine,tofc - 0.02f};

		// With an offset, indices 0 to 51 are shifted, and zero keys are added at time 0 and at
		// tofc - 0.02, so both kick curves stay flat until just before the pattern. Example: tofc
		// = 1.5 gives zero keys at 0 and 1.48 and the first hit at 1.5.
		if(tofc != 0)
		{
			// Stopping at Length-2 leaves indices 52 and 53 alone, because they are already
			// absolute times and would be wrong if shifted again.
			for(int i = 0; i < kickOrder.Length-2; i++)
			{
				kickOrder[i] = kickOrder[i] + tofc;
			}
			// A zero key at time 0 pins the start of the curve, so nothing is played before the
			// offset pattern.
			curve.AddKey(0, 0);
			curve90.AddKey(0, 0);
			curve.AddKey(kickOrder[53], 0);
			curve90.AddKey(kickOrder[53], 0);
		}
		// In combine mode, a zero key at the end of the whole combined sequence pins both curves
		// to 0 there. With totalToCombine = 2 that key sits at 3.
		if(CombineBeats.isCombine)
		{
			curve.AddKey(kickOrder[52], 0);
			curve90.AddKey(kickOrder[52], 0);
		}	
		// The thirteen 1, 1, 0, 0 pulses below start at indices 0, 4, 8 and so on up to 48. These
		// are the same 13 times Full composites onto the main track, so each drawn kick coincides
		// with an audible one.
		curve.AddKey(kickOrder[0],1);
		curve.AddKey(kickOrder[1],1);
		curve.AddKey(kickOrder[2],0);
		curve.AddKey(kickOrder[3],0);
		
		
		// Second pulse: the hit at 0.421 (plus tofc) follows the first pulse's 0 hold, which lasts
		// until 0.401.
		curve.AddKey(kickOrder[4],1);
		curve.AddKey(kickOrder[5],1);
		curve.AddKey(kickOrder[6],0);
		curve.AddKey(kickOrder[7],0);
		
		curve.AddKey(kickOrder[8],1);
		curve.AddKey(kickOrder[9],1);
		curve.AddKey(kickOrder[10],0);
		curve.AddKey(kickOrder[11],0);
		
		curve.AddKey(kickOrder[12],1);
		curve.AddKey(kickOrder[13],1);
		curve.AddKey(kickOrder[14],0);
		curve.AddKey(kickOrder[15],0);
		
		curve.AddKey(kickOrder[16],1);
		curve.AddKey(kickOrder[17],1);
		curve.AddKey(kickOrder[18],0);
		curve.AddKey(kickOrder[19],0);
		
		curve.AddKey(kickOrder[20],1);
		curve.AddKey(kickOrder[21],1);
		curve.AddKey(kickOrder[22],0);
		curve.AddKey(kickOrder[23],0);
		
		curve.AddKey(kickOrder[24],1);
		curve.AddKey(kickOrder[25],1);
		curve.AddKey(kickOrder[26],0);
		curve.AddKey(kickOrder[27],0);
		
		curve.AddKey(kickOrder[28],1);
		curve.AddKey(kickOrder[29],1);
		curve.AddKey(kickOrder[30],0);
		curve.AddKey(kickOrder[31],0);
		
		curve.AddKey(kickOrder[32],1);
		curve.AddKey(kickOrder[33],1);
		curve.AddKey(kickOrder[34],0);
		curve.AddKey(kickOrder[35],0);
		
		curve.AddKey(kickOrder[36],1);
		curve.AddKey(kickOrder[37],1);
		curve.AddKey(kickOrder[38],0);
		curve.AddKey(kickOrder[39],0);
		
		curve.AddKey(kickOrder[40],1);
		curve.AddKey(kickOrder[41],1);
		curve.AddKey(kickOrder[42],0);
		curve.AddKey(kickOrder[43],0);
		
		curve.AddKey(kickOrder[44],1);
		curve.AddKey(kickOrder[45],1);
		curve.AddKey(kickOrder[46],0);
		curve.AddKey(kickOrder[47],0);
		
		curve.AddKey(kickOrder[48],1);
		curve.AddKey(kickOrder[49],1);
		curve.AddKey(kickOrder[50],0);
		curve.AddKey(kickOrder[51],0);
		

		// curve90 repeats curve key for key, with z in place of 1. Any change to kickOrder or to
		// the pulse shape has to be made in both blocks.
		curve90.AddKey(kickOrder[0],z);
		curve90.AddKey(kickOrder[1],z);
		curve90.AddKey(kickOrder[2],0);
		curve90.AddKey(kickOrder[3],0);

		
		
		curve90.AddKey(kickOrder[4],z);
		curve90.AddKey(kickOrder[5],z);
		curve90.AddKey(kickOrder[6],0);
		curve90.AddKey(kickOrder[7],0);
		
		curve90.AddKey(kickOrder[8],z);
		curve90.AddKey(kickOrder[9],z);
		curve90.AddKey(kickOrder[10],0);
		curve90.AddKey(kickOrder[11],0);
		
		curve90.AddKey(kickOrder[12],z);
		curve90.AddKey(kickOrder[13],z);
		curve90.AddKey(kickOrder[14],0);
		curve90.AddKey(kickOrder[15],0);
		
		curve90.AddKey(kickOrder[16],z);
		curve90.AddKey(kickOrder[17],z);
		curve90.AddKey(kickOrder[18],0);
		curve90.AddKey(kickOrder[19],0);
		
		curve90.AddKey(kickOrder[20],z);
		curve90.AddKey(kickOrder[21],z);
		curve90.AddKey(kickOrder[22],0);
		curve90.AddKey(kickOrder[23],0);
		
		curve90.AddKey(kickOrder[24],z);
		curve90.AddKey(kickOrder[25],z);
		curve90.AddKey(kickOrder[26],0);
		curve90.AddKey(kickOrder[27],0);
		
		curve90.AddKey(kickOrder[28],z);
		curve90.AddKey(kickOrder[29],z);
		curve90.AddKey(kickOrder[30],0);
		curve90.AddKey(kickOrder[31],0);
		
		curve90.AddKey(kickOrder[32],z);
		curve90.AddKey(kickOrder[33],z);
		curve90.AddKey(kickOrder[34],0);
		curve90.AddKey(kickOrder[35],0);
		
		curve90.AddKey(kickOrder[36],z);
		curve90.AddKey(kickOrder[37],z);
		curve90.AddKey(kickOrder[38],0);
		curve90.AddKey(kickOrder[39],0);
		
		curve90.AddKey(kickOrder[40],z);
		curve90.AddKey(kickOrder[41],z);
		curve90.AddKey(kickOrder[42],0);
		curve90.AddKey(kickOrder[43],0);
		
		curve90.AddKey(kickOrder[44],z);
		curve90.AddKey(kickOrder[45],z);
		curve90.AddKey(kickOrder[46],0);
		curve90.AddKey(kickOrder[47],0);
		
		curve90.AddKey(kickOrder[48],z);
		curve90.AddKey(kickOrder[49],z);
		curve90.AddKey(kickOrder[50],0);
		curve90.AddKey(kickOrder[51],0);
		
		// Both kick curves are handed over only after all their keys are in place.
		animControl.AssignKick(curve,curve90);
		
		///////////////////////////
		///			Snare 		///
		///////////////////////////
		float[] snareOrder = new float[]{0,0.355f,0.375f,0.425f,0.475f,1.105f
				,1.125f,1.175f,1.225f,1.5f,3f,tofc - 0.02f};

		// snareOrder indices 0 to 9 are pattern times ending at 1.5. Index 10 is a fixed 3 rather
		// than a multiple of totalToCombine, and index 11 is tofc - 0.02; the loop shifts only the
		// first ten.
		if(tofc != 0)
		{
			// Length-2 keeps the absolute end time 3 and the pre-start time tofc - 0.02 unshifted.
			for(int i = 0; i < snareOrder.Length-2; i++)
			{
				snareOrder[i] = snareOrder[i] + tofc;
			}
			curve1.AddKey(0, 0);
			curve10.AddKey(0, 0);
			// Zero keys at 0 and just before the offset keep both snare curves flat until the
			// pattern starts. With tofc = 1.5 the first rise runs from 1.855 to 1.875.
			curve1.AddKey(snareOrder[11], 0);
			curve10.AddKey(snareOrder[11], 0);
		}
		if(CombineBeats.isCombine)
		{
			// Combine mode pins the snare curves to 0 at time 3.
			curve1.AddKey(snareOrder[10], 0);
			curve10.AddKey(snareOrder[10], 0);
		}

		// The snare starts low. It stays 0 until 0.355, reaches 1 at 0.375, holds until 0.425 and
		// returns to 0 by 0.475. The same shape repeats from 1.105 to 1.225, and the rises at
		// 0.375 and 1.125 are the times Full composites onto track A.
		curve1.AddKey(snareOrder[0],0);
		curve1.AddKey(snareOrder[1],0);
		curve1.AddKey(snareOrder[2],1);
		curve1.AddKey(snareOrder[3],1);
		curve1.AddKey(snareOrder[4],0);
		curve1.AddKey(snareOrder[5],0);
		curve1.AddKey(snareOrder[6],1);
		curve1.AddKey(snareOrder[7],1);
		curve1.AddKey(snareOrder[8],0);
		curve1.AddKey(snareOrder[9],0);

		// Same key times as curve1 with peak x.
		curve10.AddKey(snareOrder[0],0);
		curve10.AddKey(snareOrder[1],0);
		curve10.AddKey(snareOrder[2],x);
		curve10.AddKey(snareOrder[3],x);
		curve10.AddKey(snareOrder[4],0);
		curve10.AddKey(snareOrder[5],0);
		curve10.AddKey(snareOrder[6],x);
		curve10.AddKey(snareOrder[7],x);
		curve10.AddKey(snareOrder[8],0);
		curve10.AddKey(snareOrder[9],0);


		animControl.AssignSnare(curve1,curve10);
	
		///////////////////////////
		///			Hi Hat		///
		///////////////////////////
		float[] hihatOrder = new float[]{0,0.050f,0.1f,0.355f,0.375f,
				0.425f,0.475f,0.730f,0.750f,
				0.800f,0.850f,1.105f,1.125f,1.175f,1.225f,1.5f,1.5f*CombineBeats.totalToCombine,tofc - 0.02f};

		// hihatOrder indices 0 to 15 are pattern times ending at 1.5. Index 16 is 1.5 times
		// totalToCombine and index 17 is tofc - 0.02; the loop shifts only indices 0 to 15.
		if(tofc != 0)
		{
			for(int i = 0; i < hihatOrder.Length-2; i++)
			{
				hihatOrder[i] = hihatOrder[i] + tofc;
			}
			curve2.AddKey(0, 0);
			curve20.AddKey(0, 0);
			// Zero keys at 0 and tofc - 0.02 hold both hi-hat curves at 0 before the offset
			// pattern.
			curve2.AddKey(hihatOrder[17], 0);
			curve20.AddKey(hihatOrder[17], 0);
		}
		// Combine mode pins the hi-hat curves to 0 at the combined end time.
		if(CombineBeats.isCombine)
		{
			curve2.AddKey(hihatOrder[16], 0);
			curve20.AddKey(hihatOrder[16], 0);
		}
		// Four pulses start at 0, 0.375, 0.75 and 1.125. Each holds 1 for 0.05 and is back at 0 by
		// 0.1 after its start. These starts equal the four times Full composites onto track B.
		curve2.AddKey(hihatOrder[0] ,1);
		curve2.AddKey(hihatOrder[1] ,1);
		curve2.AddKey(hihatOrder[2] ,0);
		curve2.AddKey(hihatOrder[3] ,0);
		
		curve2.AddKey(hihatOrder[4] ,1);
		curve2.AddKey(hihatOrder[5] ,1);
		curve2.AddKey(hihatOrder[6] ,0);
		curve2.AddKey(hihatOrder[7] ,0);
		
		curve2.AddKey(hihatOrder[8] ,1);
		curve2.AddKey(hihatOrder[9] ,1);
		curve2.AddKey(hihatOrder[10] ,0);
		curve2.AddKey(hihatOrder[11] ,0);
		
		curve2.AddKey(hihatOrder[12] ,1);
		curve2.AddKey(hihatOrder[13] ,1);
		curve2.AddKey(hihatOrder[14] ,0);
		curve2.AddKey(hihatOrder[15] ,0);
		
		
		// curve20 mirrors curve2 key for key with peak x.
		curve20.AddKey(hihatOrder[0],x);
		curve20.AddKey(hihatOrder[1],x);
		curve20.AddKey(hihatOrder[2],0);
		curve20.AddKey(hihatOrder[3],0);
		
		curve20.AddKey(hihatOrder[4],x);
		curve20.AddKey(hihatOrder[5],x);
		curve20.AddKey(hihatOrder[6],0);
		curve20.AddKey(hihatOrder[7],0);
		
		curve20.AddKey(hihatOrder[8],x);
		curve20.AddKey(hihatOrder[9],x);
		curve20.AddKey(hihatOrder[10],0);
		curve20.AddKey(hihatOrder[11],0);
		
		curve20.AddKey(hihatOrder[12],x);
		curve20.AddKey(hihatOrder[13],x);
		curve20.AddKey(hihatOrder[14],0);
		curve20.AddKey(hihatOrder[15],0);
		
		animControl.AssignHihat(curve2,curve20);


		///////////////////////////
		///		LEFT STICK P1	  ///
		///////////////////////////

		if(CombineBeats.isCombine)
		{
			// Left-stick rotation arrays get 10 keys outside combine mode. In combine mode they
			// get 11 keys at zero offset, with finish poses at indices 9 and 10, or 12 keys with
			// an offset, adding the time-zero key at index 11.
			if(tofc != 0)
			{
				ksRotX = new Keyframe[12];
				ksRotY = new Keyframe[12];
				ksRotZ = new Keyframe[12];
				ksRotW = new Keyframe[12];
			}
			else
			{
				ksRotX = new Keyframe[11];
				ksRotY = new Keyframe[11];
				ksRotZ = new Keyframe[11];
				ksRotW = new Keyframe[11];
			}
			// Position tracks are rebuilt only in combine mode. Their two keys hold spl, then move
			// to the combined end position.
			ksPosX = new Keyframe[2];
			ksPosY = new Keyframe[2];
			ksPosZ = new Keyframe[2];
		}
		else
		{	 ksRotX = new Keyframe[10];
			ksRotY = new Keyframe[10];
			ksRotZ = new Keyframe[10];
			ksRotW = new Keyframe[10];
		}
		// hhpOrder indices 0 to 10 are left-stick times from 0 to 1.5. Index 11 (tofc - 0.02) and
		// index 12 (combined end) fall outside the Length-2 shift.
		float[] hhpOrder = new float[]{0,0.075f,0.275f,0.375f,0.525f,0.825f,
			1.025f,1.125f,1.275f,1.4f,1.5f, tofc - 0.02f,1.5f*CombineBeats.totalToCombine};
		
		if(tofc != 0)
		{
			for(int i = 0; i < hhpOrder.Length-2; i++)
			{
				hhpOrder[i] = hhpOrder[i] + tofc;
			}
			// With an offset, a key at time 0 holding srl keeps the stick on its first rotation
			// until the pattern starts at tofc. Index 11 exists only in the 12-key arrays made for
			// combine mode with an offset.
			ksRotX[11] = new Keyframe(0,srl.x);
			ksRotY[11] = new Keyframe(0,srl.y);
			ksRotZ[11] = new Keyframe(0,srl.z);
			ksRotW[11] = new Keyframe(0,srl.w);
		}
		
		if(CombineBeats.isCombine)
		{
			ksPosX[0] = new Keyframe(hhpOrder[0],spl.x);
			ksPosY[0] = new Keyframe(hhpOrder[0],spl.y);
			ksPosZ[0] = new Keyframe(hhpOrder[0],spl.z);
			
			ksPosX[1] = new Keyframe(hhpOrder[1],spl.x);
			ksPosY[1] = new Keyframe(hhpOrder[1],spl.y);
			ksPosZ[1] = new Keyframe(hhpOrder[1],spl.z);
			
		}
		// First cycle: srl at 0 and 0.075, srul at 0.275, srdl at 0.375 and srl again at 0.525.
		// Indices 5 to 8 repeat indices 1 to 4 shifted by 0.75, so the srdl keys fall at 0.375 and
		// 1.125, which are the snare times.
		ksRotX[0] = new Keyframe(hhpOrder[0],srl.x);
		ksRotY[0] = new Keyframe(hhpOrder[0],srl.y);
		ksRotZ[0] = new Keyframe(hhpOrder[0],srl.z);
		ksRotW[0] = new Keyframe(hhpOrder[0],srl.w);
		
		ksRotX[1] = new Keyframe(hhpOrder[1],srl.x);
		ksRotY[1] = new Keyframe(hhpOrder[1],srl.y);
		ksRotZ[1] = new Keyframe(hhpOrder[1],srl.z);
		ksRotW[1] = new Keyframe(hhpOrder[1],srl.w);
		
		ksRotX[2] = new Keyframe(hhpOrder[2],srul.x);
		ksRotY[2] = new Keyframe(hhpOrder[2],srul.y);
		ksRotZ[2] = new Keyframe(hhpOrder[2],srul.z);
		ksRotW[2] = new Keyframe(hhpOrder[2],srul.w);
		
		ksRotX[3] = new Keyframe(hhpOrder[3],srdl.x);
		ksRotY[3] = new Keyframe(hhpOrder[3],srdl.y);
		ksRotZ[3] = new Keyframe(hhpOrder[3],srdl.z);
		ksRotW[3] = new Keyframe(hhpOrder[3],srdl.w);
		
		ksRotX[4] = new Keyframe(hhpOrder[4],srl.x);
		ksRotY[4] = new Keyframe(hhpOrder[4],srl.y);
		ksRotZ[4] = new Keyframe(hhpOrder[4],srl.z);
		ksRotW[4] = new Keyframe(hhpOrder[4],srl.w);
		
		ksRotX[5] = new Keyframe(hhpOrder[5],srl.x);
		ksRotY[5] = new Keyframe(hhpOrder[5],srl.y);
		ksRotZ[5] = new Keyframe(hhpOrder[5],srl.z);
		ksRotW[5] = new Keyframe(hhpOrder[5],srl.w);
		

		ksRotX[6] = new Keyframe(hhpOrder[6],srul.x);
		ksRotY[6] = new Keyframe(hhpOrder[6],srul.y);
		ksRotZ[6] = new Keyframe(hhpOrder[6],srul.z);
		ksRotW[6] = new Keyframe(hhpOrder[6],srul.w);
		
		ksRotX[7] = new Keyframe(hhpOrder[7],srdl.x);
		ksRotY[7] = new Keyframe(hhpOrder[7],srdl.y);
		ksRotZ[7] = new Keyframe(hhpOrder[7],srdl.z);
		ksRotW[7] = new Keyframe(hhpOrder[7],srdl.w);
		
		ksRotX[8] = new Keyframe(hhpOrder[8],srl.x);
		ksRotY[8] = new Keyframe(hhpOrder[8],srl.y);
		ksRotZ[8] = new Keyframe(hhpOrder[8],srl.z);
		ksRotW[8] = new Keyframe(hhpOrder[8],srl.w);
		
		// Outside combine mode the last key returns to srl at 1.5 (hhpOrder[10]), and hhpOrder[9]
		// is not used. In combine mode the stick reaches one finish rotation at 1.4 and a second
		// at 1.5, while its position moves from spl to the combine position between 1.275 and 1.5.
		if(!CombineBeats.isCombine)
		{
			ksRotX[9] = new Keyframe(hhpOrder[10],srl.x);
			ksRotY[9] = new Keyframe(hhpOrder[10],srl.y);
			ksRotZ[9] = new Keyframe(hhpOrder[10],srl.z);
			ksRotW[9] = new Keyframe(hhpOrder[10],srl.w);
		}
		else if(tofc == 0)
		{
			// Zero-offset pattern: it ends on leftStickCombPOS and the leftStickCombFinishU and
			// FinishD rotations.
			ksPosX[0] = new Keyframe(hhpOrder[8],spl.x);
			ksPosY[0] = new Keyframe(hhpOrder[8],spl.y);
			ksPosZ[0] = new Keyframe(hhpOrder[8],spl.z);
			
			ksPosX[1] = new Keyframe(hhpOrder[10],CombineBeats.leftStickCombPOS.x);
			ksPosY[1] = new Keyframe(hhpOrder[10],CombineBeats.leftStickCombPOS.y);
			ksPosZ[1] = new Keyframe(hhpOrder[10],CombineBeats.leftStickCombPOS.z);
			
			ksRotX[9] = new Keyframe(hhpOrder[9],CombineBeats.leftStickCombFinishU.x);
			ksRotY[9] = new Keyframe(hhpOrder[9],CombineBeats.leftStickCombFinishU.y);
			ksRotZ[9] = new Keyframe(hhpOrder[9],CombineBeats.leftStickCombFinishU.z);
			ksRotW[9] = new Keyframe(hhpOrder[9],CombineBeats.leftStickCombFinishU.w);
			
			ksRotX[10] = new Keyframe(hhpOrder[10],CombineBeats.leftStickCombFinishD.x);
			ksRotY[10] = new Keyframe(hhpOrder[10],CombineBeats.leftStickCombFinishD.y);
			ksRotZ[10] = new Keyframe(hhpOrder[10],CombineBeats.leftStickCombFinishD.z);
			ksRotW[10] = new Keyframe(hhpOrder[10],CombineBeats.leftStickCombFinishD.w);
		}
		else
		{
			
			// Offset pattern: same layout, but it ends on the values with the 2 suffix.
			ksPosX[0] = new Keyframe(hhpOrder[8],spl.x);
			ksPosY[0] = new Keyframe(hhpOrder[8],spl.y);
			ksPosZ[0] = new Keyframe(hhpOrder[8],spl.z);
			
			ksPosX[1] = new Keyframe(hhpOrder[10],CombineBeats.leftStickCombPOS2.x);
			ksPosY[1] = new Keyframe(hhpOrder[10],CombineBeats.leftStickCombPOS2.y);
			ksPosZ[1] = new Keyframe(hhpOrder[10],CombineBeats.leftStickCombPOS2.z);
			
			ksRotX[9] = new Keyframe(hhpOrder[9],CombineBeats.leftStickCombFinishU2.x);
			ksRotY[9] = new Keyframe(hhpOrder[9],CombineBeats.leftStickCombFinishU2.y);
			ksRotZ[9] = new Keyframe(hhpOrder[9],CombineBeats.leftStickCombFinishU2.z);
			ksRotW[9] = new Keyframe(hhpOrder[9],CombineBeats.leftStickCombFinishU2.w);
			
			ksRotX[10] = new Keyframe(hhpOrder[10],CombineBeats.leftStickCombFinishD2.x);
			ksRotY[10] = new Keyframe(hhpOrder[10],CombineBeats.leftStickCombFinishD2.y);
			ksRotZ[10] = new Keyframe(hhpOrder[10],CombineBeats.leftStickCombFinishD2.z);
			ksRotW[10] = new Keyframe(hhpOrder[10],CombineBeats.leftStickCombFinishD2.w);
		}
		
		// Quaternion channels are handed over in pairs: x and y to P1, z and w to P2. Positions go
		// as x and y to POS and z to POS2. All four rotation arrays are built with equal lengths
		// and the same time at each index.
		animControl.AssignLStickP1(ksRotX,ksRotY);
		
		///////////////////////////
		///		LEFT STICK P2	  ///
		///////////////////////////
		
		animControl.AssignLStickP2(ksRotZ,ksRotW);
		
		///////////////////////////
		///		LEFT STICK POS	  ///
		///////////////////////////
		
		animControl.AssignLStickPOS(ksPosX,ksPosY);
		animControl.AssignLStickPOS2(ksPosZ);

		///////////////////////////
		///		RIGHT STICK P1	  ///
		///////////////////////////


		if(CombineBeats.isCombine)
		{
			// Right-stick rotation arrays get 16 keys outside combine mode and in combine mode at
			// zero offset. In combine mode with an offset they get 17 keys, leaving room for the
			// time-zero key at index 16; the three position keys exist only in combine mode.
			if(tofc != 0)
			{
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
		}
		else 
		{
			ksRotX1 = new Keyframe[16];
			ksRotY1 = new Keyframe[16];
			ksRotZ1 = new Keyframe[16];
			ksRotW1 = new Keyframe[16];
		}
		
		
		// rsp1Order indices 0 to 15 are right-stick times from 0 to 1.5. Index 16 (tofc - 0.02)
		// and index 17 (combined end) are left out of the Length-2 shift.
		float[] rsp1Order = new float[]{0,0.15f,0.175f,0.275f,0.375f,0.525f,
			0.550f,0.650f,0.750f,0.900f,0.925f,1.025f,1.125f,
			1.275f,1.4f,1.5f,tofc - 0.02f,1.5f*CombineBeats.totalToCombine};
		
	
		if(tofc != 0)
		{
			for(int i = 0; i < rsp1Order.Length-2; i++)
			{
				rsp1Order[i] = rsp1Order[i] + tofc;
			}
			// Holds hrr from time 0 until the pattern starts. Only the 17-key arrays have index
			// 16.
			ksRotX1[16] = new Keyframe(0, hrr.x);
			ksRotY1[16] = new Keyframe(0, hrr.y); 
			ksRotZ1[16] = new Keyframe(0, hrr.z); 
			ksRotW1[16] = new Keyframe(0, hrr.w);	
		}
		
		// Each 0.375 block runs hrdr, then hrr twice (0.15 and 0.175 after it), then hrur (0.275
		// after it). The hrdr keys at 0, 0.375, 0.75 and 1.125 fall on the hi-hat pulse starts,
		// and the cycle runs up to hrr at 1.275 (index 13).
		ksRotX1[0] = new Keyframe(rsp1Order[0],hrdr.x);
		ksRotY1[0] = new Keyframe(rsp1Order[0],hrdr.y);
		ksRotZ1[0] = new Keyframe(rsp1Order[0],hrdr.z);
		ksRotW1[0] = new Keyframe(rsp1Order[0],hrdr.w);
		
		ksRotX1[1] = new Keyframe(rsp1Order[1],hrr.x);
		ksRotY1[1] = new Keyframe(rsp1Order[1],hrr.y);
		ksRotZ1[1] = new Keyframe(rsp1Order[1],hrr.z);
		ksRotW1[1] = new Keyframe(rsp1Order[1],hrr.w);
		
		ksRotX1[2] = new Keyframe(rsp1Order[2],hrr.x);
		ksRotY1[2] = new Keyframe(rsp1Order[2],hrr.y);
		ksRotZ1[2] = new Keyframe(rsp1Order[2],hrr.z);
		ksRotW1[2] = new Keyframe(rsp1Order[2],hrr.w);
		
		ksRotX1[3] = new Keyframe(rsp1Order[3],hrur.x);
		ksRotY1[3] = new Keyframe(rsp1Order[3],hrur.y);
		ksRotZ1[3] = new Keyframe(rsp1Order[3],hrur.z);
		ksRotW1[3] = new Keyframe(rsp1Order[3],hrur.w);
		
		ksRotX1[4] = new Keyframe(rsp1Order[4],hrdr.x);
		ksRotY1[4] = new Keyframe(rsp1Order[4],hrdr.y);
		ksRotZ1[4] = new Keyframe(rsp1Order[4],hrdr.z);
		ksRotW1[4] = new Keyframe(rsp1Order[4],hrdr.w);
		
		ksRotX1[5] = new Keyframe(rsp1Order[5],hrr.x);
		ksRotY1[5] = new Keyframe(rsp1Order[5],hrr.y);
		ksRotZ1[5] = new Keyframe(rsp1Order[5],hrr.z);
		ksRotW1[5] = new Keyframe(rsp1Order[5],hrr.w);
		
		ksRotX1[6] = new Keyframe(rsp1Order[6],hrr.x);
		ksRotY1[6] = new Keyframe(rsp1Order[6],hrr.y);
		ksRotZ1[6] = new Keyframe(rsp1Order[6],hrr.z);
		ksRotW1[6] = new Keyframe(rsp1Order[6],hrr.w);
		
		
		ksRotX1[7] = new Keyframe(rsp1Order[7],hrur.x);
		ksRotY1[7] = new Keyframe(rsp1Order[7],hrur.y);
		ksRotZ1[7] = new Keyframe(rsp1Order[7],hrur.z);
		ksRotW1[7] = new Keyframe(rsp1Order[7],hrur.w);
		
		ksRotX1[8] = new Keyframe(rsp1Order[8],hrdr.x);
		ksRotY1[8] = new Keyframe(rsp1Order[8],hrdr.y);
		ksRotZ1[8] = new Keyframe(rsp1Order[8],hrdr.z);
		ksRotW1[8] = new Keyframe(rsp1Order[8],hrdr.w);
		
		ksRotX1[9] = new Keyframe(rsp1Order[9],hrr.x);
		ksRotY1[9] = new Keyframe(rsp1Order[9],hrr.y);
		ksRotZ1[9] = new Keyframe(rsp1Order[9],hrr.z);
		ksRotW1[9] = new Keyframe(rsp1Order[9],hrr.w);
		
		
		ksRotX1[10] = new Keyframe(rsp1Order[10],hrr.x);
		ksRotY1[10] = new Keyframe(rsp1Order[10],hrr.y);
		ksRotZ1[10] = new Keyframe(rsp1Order[10],hrr.z);
		ksRotW1[10] = new Keyframe(rsp1Order[10],hrr.w);
		
		ksRotX1[11] = new Keyframe(rsp1Order[11],hrur.x);
		ksRotY1[11] = new Keyframe(rsp1Order[11],hrur.y);
		ksRotZ1[11] = new Keyframe(rsp1Order[11],hrur.z);
		ksRotW1[11] = new Keyframe(rsp1Order[11],hrur.w);
		
		ksRotX1[12] = new Keyframe(rsp1Order[12],hrdr.x);
		ksRotY1[12] = new Keyframe(rsp1Order[12],hrdr.y);
		ksRotZ1[12] = new Keyframe(rsp1Order[12],hrdr.z);
		ksRotW1[12] = new Keyframe(rsp1Order[12],hrdr.w);
		
		
		ksRotX1[13] = new Keyframe(rsp1Order[13],hrr.x);
		ksRotY1[13] = new Keyframe(rsp1Order[13],hrr.y);
		ksRotZ1[13] = new Keyframe(rsp1Order[13],hrr.z);
		ksRotW1[13] = new Keyframe(rsp1Order[13],hrr.w);
		// Outside combine mode the cycle finishes normally, with hrur at 1.4 and hrdr at 1.5. In
		// combine mode the same two slots take CombineBeats finish poses instead.
		if(!CombineBeats.isCombine)
		{
			ksRotX1[14] = new Keyframe(rsp1Order[14],hrur.x);
			ksRotY1[14] = new Keyframe(rsp1Order[14],hrur.y);
			ksRotZ1[14] = new Keyframe(rsp1Order[14],hrur.z);
			ksRotW1[14] = new Keyframe(rsp1Order[14],hrur.w);
			
			ksRotX1[15] = new Keyframe(rsp1Order[15],hrdr.x);
			ksRotY1[15] = new Keyframe(rsp1Order[15],hrdr.y);
			ksRotZ1[15] = new Keyframe(rsp1Order[15],hrdr.z);
			ksRotW1[15] = new Keyframe(rsp1Order[15],hrdr.w);
		}
		else if (tofc == 0)
		{
			// The position holds hpr from 0 to 1.275 (index 13), then moves to rightStickCombPOS
			// by 1.5.
			ksPosX1[0] = new Keyframe(rsp1Order[0],hpr.x);
			ksPosY1[0] = new Keyframe(rsp1Order[0],hpr.y);
			ksPosZ1[0] = new Keyframe(rsp1Order[0],hpr.z);
			
			ksPosX1[1] = new Keyframe(rsp1Order[13],hpr.x);
			ksPosY1[1] = new Keyframe(rsp1Order[13],hpr.y);
			ksPosZ1[1] = new Keyframe(rsp1Order[13],hpr.z);
			
			ksPosX1[2] = new Keyframe(rsp1Order[15],CombineBeats.rightStickCombPOS.x);
			ksPosY1[2] = new Keyframe(rsp1Order[15],CombineBeats.rightStickCombPOS.y);
			ksPosZ1[2] = new Keyframe(rsp1Order[15],CombineBeats.rightStickCombPOS.z);
			

			// Finish rotations for the zero-offset pattern land at 1.4 and 1.5, on the same time
			// as the final position key.
			ksRotX1[14] = new Keyframe(rsp1Order[14],CombineBeats.rightStickCombFinishU.x);
			ksRotY1[14] = new Keyframe(rsp1Order[14],CombineBeats.rightStickCombFinishU.y);
			ksRotZ1[14] = new Keyframe(rsp1Order[14],CombineBeats.rightStickCombFinishU.z);
			ksRotW1[14] = new Keyframe(rsp1Order[14],CombineBeats.rightStickCombFinishU.w);
			
			ksRotX1[15] = new Keyframe(rsp1Order[15],CombineBeats.rightStickCombFinishD.x);
			ksRotY1[15] = new Keyframe(rsp1Order[15],CombineBeats.rightStickCombFinishD.y);
			ksRotZ1[15] = new Keyframe(rsp1Order[15],CombineBeats.rightStickCombFinishD.z);
			ksRotW1[15] = new Keyframe(rsp1Order[15],CombineBeats.rightStickCombFinishD.w);
		}
		else
		{
			// Offset pattern: same layout using the values with the 2 suffix.
			ksPosX1[0] = new Keyframe(rsp1Order[0],hpr.x);
			ksPosY1[0] = new Keyframe(rsp1Order[0],hpr.y);
			ksPosZ1[0] = new Keyframe(rsp1Order[0],hpr.z);
			
			ksPosX1[1] = new Keyframe(rsp1Order[13],hpr.x);
			ksPosY1[1] = new Keyframe(rsp1Order[13],hpr.y);
			ksPosZ1[1] = new Keyframe(rsp1Order[13],hpr.z);
			
			ksPosX1[2] = new Keyframe(rsp1Order[15],CombineBeats.rightStickCombPOS2.x);
			ksPosY1[2] = new Keyframe(rsp1Order[15],CombineBeats.rightStickCombPOS2.y);
			ksPosZ1[2] = new Keyframe(rsp1Order[15],CombineBeats.rightStickCombPOS2.z);
			
			ksRotX1[14] = new Keyframe(rsp1Order[14],CombineBeats.rightStickCombFinishU2.x);
			ksRotY1[14] = new Keyframe(rsp1Order[14],CombineBeats.rightStickCombFinishU2.y);
			ksRotZ1[14] = new Keyframe(rsp1Order[14],CombineBeats.rightStickCombFinishU2.z);
			ksRotW1[14] = new Keyframe(rsp1Order[14],CombineBeats.rightStickCombFinishU2.w);
			
			ksRotX1[15] = new Keyframe(rsp1Order[15],CombineBeats.rightStickCombFinishD2.x);
			ksRotY1[15] = new Keyframe(rsp1Order[15],CombineBeats.rightStickCombFinishD2.y);
			ksRotZ1[15] = new Keyframe(rsp1Order[15],CombineBeats.rightStickCombFinishD2.z);
			ksRotW1[15] = new Keyframe(rsp1Order[15],CombineBeats.rightStickCombFinishD2.w);
		}		
		
		///////////////////////////
		///		RIGHT STICK P1	  ///
		///////////////////////////
		
		animControl.AssignRStickP1(ksRotX1,ksRotY1);
		
		///////////////////////////
		///		RIGHT STICK P2	  ///
		///////////////////////////
		
		animControl.AssignRStickP2(ksRotZ1,ksRotW1);

		///////////////////////////
		///		RIGHT STICK POS	  ///
		///////////////////////////
		
		animControl.AssignRStickPOS(ksPosX1,ksPosY1);
		animControl.AssignRStickPOS2(ksPosZ1);
		
		
		///////////////////////////
		///		RIGHT KICK P1	  ///
		///////////////////////////

		
		if(CombineBeats.isCombine)
		{
			// Right pedal arrays get 22 keys, plus a 23rd in combine mode for the key at index 22.
			ksRotX2 = new Keyframe[23];
			ksRotY2 = new Keyframe[23];
			ksRotZ2 = new Keyframe[23];
			ksRotW2 = new Keyframe[23];
		}
		else
		{
			ksRotX2 = new Keyframe[22];
			ksRotY2 = new Keyframe[22];
			ksRotZ2 = new Keyframe[22];
			ksRotW2 = new Keyframe[22];
		}
		
		// kickRROrderB indices 0 to 21 run from 0 to 1.5, and index 22 is a fixed 3. Unlike the
		// stick lists, the loop here uses Length-1, so only index 22 stays unshifted.
		float[] kickRROrderB = new float[]{0,	0.070f,0.371f,	0.421f,	0.512f,	0.562f,	0.616f,
				0.656f,	0.710f,	0.750f,	0.800f,	0.843f,	0.890f,	0.937f,	1.007f,1.168f,1.218f,	1.272f,	1.312f,1.382f,1.450f,1.500f,3};
		
		if(tofc != 0)
		{
			for(int i = 0; i < kickRROrderB.Length-1; i++)
			{
				kickRROrderB[i] = kickRROrderB[i] + tofc;
			}
			// With an offset the final key is RPD at the unshifted time 3. Only the 23-key arrays
			// have index 22.
			ksRotX2[22] = new Keyframe(kickRROrderB[22], RPD.x);
			ksRotY2[22] = new Keyframe(kickRROrderB[22], RPD.y);
			ksRotZ2[22] = new Keyframe(kickRROrderB[22], RPD.z);
			ksRotW2[22] = new Keyframe(kickRROrderB[22], RPD.w);
		}
		// Combine mode at zero offset gets the same RPD key at 3, twice the 1.5 pattern length.
		if(CombineBeats.isCombine && tofc == 0)
		{
			ksRotX2[22] = new Keyframe(kickRROrderB[22], RPD.x);
			ksRotY2[22] = new Keyframe(kickRROrderB[22], RPD.y);
			ksRotZ2[22] = new Keyframe(kickRROrderB[22], RPD.z);
			ksRotW2[22] = new Keyframe(kickRROrderB[22], RPD.w);
		}
		
		// The pedal alternates between RPD and RPU. It starts on RPD, reaches RPU by 0.07, holds
		// RPU until 0.371 and returns to RPD at 0.421. Every RPD key (0, 0.421, 0.562, 0.656,
		// 0.75, 0.843, 0.937, 1.218, 1.312) sits on one of the kick times Full composites; the
		// other four kick times go to the left pedal.
		ksRotX2[0] = new Keyframe(kickRROrderB[0], RPD.x);
		ksRotY2[0] = new Keyframe(kickRROrderB[0], RPD.y);
		ksRotZ2[0] = new Keyframe(kickRROrderB[0], RPD.z);
		ksRotW2[0] = new Keyframe(kickRROrderB[0], RPD.w);
		
		ksRotX2[1] = new Keyframe(kickRROrderB[1], RPU.x);
		ksRotY2[1] = new Keyframe(kickRROrderB[1], RPU.y);
		ksRotZ2[1] = new Keyframe(kickRROrderB[1], RPU.z);
		ksRotW2[1] = new Keyframe(kickRROrderB[1], RPU.w);
		
		ksRotX2[2] = new Keyframe(kickRROrderB[2], RPU.x);
		ksRotY2[2] = new Keyframe(kickRROrderB[2], RPU.y);
		ksRotZ2[2] = new Keyframe(kickRROrderB[2], RPU.z);
		ksRotW2[2] = new Keyframe(kickRROrderB[2], RPU.w);
		
		ksRotX2[3] = new Keyframe(kickRROrderB[3], RPD.x);
		ksRotY2[3] = new Keyframe(kickRROrderB[3], RPD.y);
		ksRotZ2[3] = new Keyframe(kickRROrderB[3], RPD.z);
		ksRotW2[3] = new Keyframe(kickRROrderB[3], RPD.w);
		
		ksRotX2[4] = new Keyframe(kickRROrderB[4], RPU.x);
		ksRotY2[4] = new Keyframe(kickRROrderB[4], RPU.y);
		ksRotZ2[4] = new Keyframe(kickRROrderB[4], RPU.z);
		ksRotW2[4] = new Keyframe(kickRROrderB[4], RPU.w);
		
		ksRotX2[5] = new Keyframe(kickRROrderB[5], RPD.x);
		ksRotY2[5] = new Keyframe(kickRROrderB[5], RPD.y);
		ksRotZ2[5] = new Keyframe(kickRROrderB[5], RPD.z);
		ksRotW2[5] = new Keyframe(kickRROrderB[5], RPD.w);
		
		ksRotX2[6] = new Keyframe(kickRROrderB[6], RPU.x);
		ksRotY2[6] = new Keyframe(kickRROrderB[6], RPU.y);
		ksRotZ2[6] = new Keyframe(kickRROrderB[6], RPU.z);
		ksRotW2[6] = new Keyframe(kickRROrderB[6], RPU.w);
		
		ksRotX2[7] = new Keyframe(kickRROrderB[7], RPD.x);
		ksRotY2[7] = new Keyframe(kickRROrderB[7], RPD.y);
		ksRotZ2[7] = new Keyframe(kickRROrderB[7], RPD.z);
		ksRotW2[7] = new Keyframe(kickRROrderB[7], RPD.w);
		
		ksRotX2[8] = new Keyframe(kickRROrderB[8], RPU.x);
		ksRotY2[8] = new Keyframe(kickRROrderB[8], RPU.y);
		ksRotZ2[8] = new Keyframe(kickRROrderB[8], RPU.z);
		ksRotW2[8] = new Keyframe(kickRROrderB[8], RPU.w);
		
		ksRotX2[9] = new Keyframe(kickRROrderB[9], RPD.x);
		ksRotY2[9] = new Keyframe(kickRROrderB[9], RPD.y);
		ksRotZ2[9] = new Keyframe(kickRROrderB[9], RPD.z);
		ksRotW2[9] = new Keyframe(kickRROrderB[9], RPD.w);
		
		ksRotX2[10] = new Keyframe(kickRROrderB[10], RPU.x);
		ksRotY2[10] = new Keyframe(kickRROrderB[10], RPU.y);
		ksRotZ2[10] = new Keyframe(kickRROrderB[10], RPU.z);
		ksRotW2[10] = new Keyframe(kickRROrderB[10], RPU.w);
		
		ksRotX2[11] = new Keyframe(kickRROrderB[11], RPD.x);
		ksRotY2[11] = new Keyframe(kickRROrderB[11], RPD.y);
		ksRotZ2[11] = new Keyframe(kickRROrderB[11], RPD.z);
		ksRotW2[11] = new Keyframe(kickRROrderB[11], RPD.w);
		
		ksRotX2[12] = new Keyframe(kickRROrderB[12], RPU.x);
		ksRotY2[12] = new Keyframe(kickRROrderB[12], RPU.y);
		ksRotZ2[12] = new Keyframe(kickRROrderB[12], RPU.z);
		ksRotW2[12] = new Keyframe(kickRROrderB[12], RPU.w);
		
		ksRotX2[13] = new Keyframe(kickRROrderB[13], RPD.x);
		ksRotY2[13] = new Keyframe(kickRROrderB[13], RPD.y);
		ksRotZ2[13] = new Keyframe(kickRROrderB[13], RPD.z);
		ksRotW2[13] = new Keyframe(kickRROrderB[13], RPD.w);
		
		ksRotX2[14] = new Keyframe(kickRROrderB[14], RPU.x);
		ksRotY2[14] = new Keyframe(kickRROrderB[14], RPU.y);
		ksRotZ2[14] = new Keyframe(kickRROrderB[14], RPU.z);
		ksRotW2[14] = new Keyframe(kickRROrderB[14], RPU.w);
		
		// Indices 14 and 15 (1.007 and 1.168) both hold RPU until the RPD at 1.218. Indices 19 and
		// 20 hold RPU from 1.382 to 1.45 in the same way.
		ksRotX2[15] = new Keyframe(kickRROrderB[15], RPU.x);
		ksRotY2[15] = new Keyframe(kickRROrderB[15], RPU.y);
		ksRotZ2[15] = new Keyframe(kickRROrderB[15], RPU.z);
		ksRotW2[15] = new Keyframe(kickRROrderB[15], RPU.w);
		
		ksRotX2[16] = new Keyframe(kickRROrderB[16], RPD.x);
		ksRotY2[16] = new Keyframe(kickRROrderB[16], RPD.y);
		ksRotZ2[16] = new Keyframe(kickRROrderB[16], RPD.z);
		ksRotW2[16] = new Keyframe(kickRROrderB[16], RPD.w);
		
		ksRotX2[17] = new Keyframe(kickRROrderB[17], RPU.x);
		ksRotY2[17] = new Keyframe(kickRROrderB[17], RPU.y);
		ksRotZ2[17] = new Keyframe(kickRROrderB[17], RPU.z);
		ksRotW2[17] = new Keyframe(kickRROrderB[17], RPU.w);
		
		ksRotX2[18] = new Keyframe(kickRROrderB[18], RPD.x);
		ksRotY2[18] = new Keyframe(kickRROrderB[18], RPD.y);
		ksRotZ2[18] = new Keyframe(kickRROrderB[18], RPD.z);
		ksRotW2[18] = new Keyframe(kickRROrderB[18], RPD.w);
		
		ksRotX2[19] = new Keyframe(kickRROrderB[19], RPU.x);
		ksRotY2[19] = new Keyframe(kickRROrderB[19], RPU.y);
		ksRotZ2[19] = new Keyframe(kickRROrderB[19], RPU.z);
		ksRotW2[19] = new Keyframe(kickRROrderB[19], RPU.w);
		
		ksRotX2[20] = new Keyframe(kickRROrderB[20], RPU.x);
		ksRotY2[20] = new Keyframe(kickRROrderB[20], RPU.y);
		ksRotZ2[20] = new Keyframe(kickRROrderB[20], RPU.z);
		ksRotW2[20] = new Keyframe(kickRROrderB[20], RPU.w);
		
		// The key at 1.5 depends on CombineBeats.kdR as it stands when Start begins. This method
		// sets kdR true only at its end, so the value read here was left by whatever ran before.
		if(CombineBeats.kdR)
		{
			ksRotX2[21] = new Keyframe(kickRROrderB[21], RPD.x);
			ksRotY2[21] = new Keyframe(kickRROrderB[21], RPD.y);
			ksRotZ2[21] = new Keyframe(kickRROrderB[21], RPD.z);
			ksRotW2[21] = new Keyframe(kickRROrderB[21], RPD.w);
		}
		else
		{
			ksRotX2[21] = new Keyframe(kickRROrderB[21], RPU.x);
			ksRotY2[21] = new Keyframe(kickRROrderB[21], RPU.y);
			ksRotZ2[21] = new Keyframe(kickRROrderB[21], RPU.z);
			ksRotW2[21] = new Keyframe(kickRROrderB[21], RPU.w);
		}

		
		// Outside combine mode this replaces the kdR choice, so the pattern always ends on RPD.
		if(!CombineBeats.isCombine)
		{
			ksRotX2[21] = new Keyframe(kickRROrderB[21], RPD.x);
			ksRotY2[21] = new Keyframe(kickRROrderB[21], RPD.y);
			ksRotZ2[21] = new Keyframe(kickRROrderB[21], RPD.z);
			ksRotW2[21] = new Keyframe(kickRROrderB[21], RPD.w);
		}
		
		// Right pedal channels go out as x/y to P1 and z/w to P2, matching the stick split.
		animControl.AssignKickRP1(ksRotX2,ksRotY2);
		
		///////////////////////////
		///		RIGHT KICK P2	  ///
		///////////////////////////
		
		animControl.AssignKickRP2(ksRotZ2,ksRotW2);
		
		///////////////////////////
		///		RIGHT KICK B1	  ///
		///////////////////////////
		
		
		if(CombineBeats.isCombine)
		{
			// Beater arrays use the same sizes as the pedal, 23 keys in combine mode and 22
			// otherwise.
			ksRotX3 = new Keyframe[23];
			ksRotY3 = new Keyframe[23];
			ksRotZ3 = new Keyframe[23];
			ksRotW3 = new Keyframe[23];
		}
		else
		{
			ksRotX3 = new Keyframe[22];
			ksRotY3 = new Keyframe[22];
			ksRotZ3 = new Keyframe[22];
			ksRotW3 = new Keyframe[22];
		}
		
		// Beater tracks reuse kickRROrderB after it was shifted above, so this block must stay
		// below the pedal block. Shifting it again here would double the offset.
		if(tofc != 0)
		{
			ksRotX3[22] = new Keyframe(kickRROrderB[22], RBD.x);
			ksRotY3[22] = new Keyframe(kickRROrderB[22], RBD.y);
			ksRotZ3[22] = new Keyframe(kickRROrderB[22], RBD.z);
			ksRotW3[22] = new Keyframe(kickRROrderB[22], RBD.w);
		}
		if(CombineBeats.isCombine && tofc == 0)
		{
			ksRotX3[22] = new Keyframe(kickRROrderB[22], RBD.x);
			ksRotY3[22] = new Keyframe(kickRROrderB[22], RBD.y);
			ksRotZ3[22] = new Keyframe(kickRROrderB[22], RBD.z);
			ksRotW3[22] = new Keyframe(kickRROrderB[22], RBD.w);
		}
		
		// The beater follows the pedal's pattern key for key, with RBD and RBU in place of RPD and
		// RPU.
		ksRotX3[0] = new Keyframe(kickRROrderB[0], RBD.x);
		ksRotY3[0] = new Keyframe(kickRROrderB[0], RBD.y);
		ksRotZ3[0] = new Keyframe(kickRROrderB[0], RBD.z);
		ksRotW3[0] = new Keyframe(kickRROrderB[0], RBD.w);
		
		ksRotX3[1] = new Keyframe(kickRROrderB[1], RBU.x);
		ksRotY3[1] = new Keyframe(kickRROrderB[1], RBU.y);
		ksRotZ3[1] = new Keyframe(kickRROrderB[1], RBU.z);
		ksRotW3[1] = new Keyframe(kickRROrderB[1], RBU.w);
		
		ksRotX3[2] = new Keyframe(kickRROrderB[2], RBU.x);
		ksRotY3[2] = new Keyframe(kickRROrderB[2], RBU.y);
		ksRotZ3[2] = new Keyframe(kickRROrderB[2], RBU.z);
		ksRotW3[2] = new Keyframe(kickRROrderB[2], RBU.w);
		
		ksRotX3[3] = new Keyframe(kickRROrderB[3], RBD.x);
		ksRotY3[3] = new Keyframe(kickRROrderB[3], RBD.y);
		ksRotZ3[3] = new Keyframe(kickRROrderB[3], RBD.z);
		ksRotW3[3] = new Keyframe(kickRROrderB[3], RBD.w);
		
		ksRotX3[4] = new Keyframe(kickRROrderB[4], RBU.x);
		ksRotY3[4] = new Keyframe(kickRROrderB[4], RBU.y);
		ksRotZ3[4] = new Keyframe(kickRROrderB[4], RBU.z);
		ksRotW3[4] = new Keyframe(kickRROrderB[4], RBU.w);
		
		ksRotX3[5] = new Keyframe(kickRROrderB[5], RBD.x);
		ksRotY3[5] = new Keyframe(kickRROrderB[5], RBD.y);
		ksRotZ3[5] = new Keyframe(kickRROrderB[5], RBD.z);
		ksRotW3[5] = new Keyframe(kickRROrderB[5], RBD.w);
		
		ksRotX3[6] = new Keyframe(kickRROrderB[6], RBU.x);
		ksRotY3[6] = new Keyframe(kickRROrderB[6], RBU.y);
		ksRotZ3[6] = new Keyframe(kickRROrderB[6], RBU.z);
		ksRotW3[6] = new Keyframe(kickRROrderB[6], RBU.w);
		
		ksRotX3[7] = new Keyframe(kickRROrderB[7], RBD.x);
		ksRotY3[7] = new Keyframe(kickRROrderB[7], RBD.y);
		ksRotZ3[7] = new Keyframe(kickRROrderB[7], RBD.z);
		ksRotW3[7] = new Keyframe(kickRROrderB[7], RBD.w);
		
		ksRotX3[8] = new Keyframe(kickRROrderB[8], RBU.x);
		ksRotY3[8] = new Keyframe(kickRROrderB[8], RBU.y);
		ksRotZ3[8] = new Keyframe(kickRROrderB[8], RBU.z);
		ksRotW3[8] = new Keyframe(kickRROrderB[8], RBU.w);
		
		ksRotX3[9] = new Keyframe(kickRROrderB[9], RBD.x);
		ksRotY3[9] = new Keyframe(kickRROrderB[9], RBD.y);
		ksRotZ3[9] = new Keyframe(kickRROrderB[9], RBD.z);
		ksRotW3[9] = new Keyframe(kickRROrderB[9], RBD.w);
		
		ksRotX3[10] = new Keyframe(kickRROrderB[10], RBU.x);
		ksRotY3[10] = new Keyframe(kickRROrderB[10], RBU.y);
		ksRotZ3[10] = new Keyframe(kickRROrderB[10], RBU.z);
		ksRotW3[10] = new Keyframe(kickRROrderB[10], RBU.w);
		
		ksRotX3[11] = new Keyframe(kickRROrderB[11], RBD.x);
		ksRotY3[11] = new Keyframe(kickRROrderB[11], RBD.y);
		ksRotZ3[11] = new Keyframe(kickRROrderB[11], RBD.z);
		ksRotW3[11] = new Keyframe(kickRROrderB[11], RBD.w);
		
		ksRotX3[12] = new Keyframe(kickRROrderB[12], RBU.x);
		ksRotY3[12] = new Keyframe(kickRROrderB[12], RBU.y);
		ksRotZ3[12] = new Keyframe(kickRROrderB[12], RBU.z);
		ksRotW3[12] = new Keyframe(kickRROrderB[12], RBU.w);
		
		ksRotX3[13] = new Keyframe(kickRROrderB[13], RBD.x);
		ksRotY3[13] = new Keyframe(kickRROrderB[13], RBD.y);
		ksRotZ3[13] = new Keyframe(kickRROrderB[13], RBD.z);
		ksRotW3[13] = new Keyframe(kickRROrderB[13], RBD.w);
		
		ksRotX3[14] = new Keyframe(kickRROrderB[14], RBU.x);
		ksRotY3[14] = new Keyframe(kickRROrderB[14], RBU.y);
		ksRotZ3[14] = new Keyframe(kickRROrderB[14], RBU.z);
		ksRotW3[14] = new Keyframe(kickRROrderB[14], RBU.w);
		
		ksRotX3[15] = new Keyframe(kickRROrderB[15], RBU.x);
		ksRotY3[15] = new Keyframe(kickRROrderB[15], RBU.y);
		ksRotZ3[15] = new Keyframe(kickRROrderB[15], RBU.z);
		ksRotW3[15] = new Keyframe(kickRROrderB[15], RBU.w);
		
		ksRotX3[16] = new Keyframe(kickRROrderB[16], RBD.x);
		ksRotY3[16] = new Keyframe(kickRROrderB[16], RBD.y);
		ksRotZ3[16] = new Keyframe(kickRROrderB[16], RBD.z);
		ksRotW3[16] = new Keyframe(kickRROrderB[16], RBD.w);
		
		ksRotX3[17] = new Keyframe(kickRROrderB[17], RBU.x);
		ksRotY3[17] = new Keyframe(kickRROrderB[17], RBU.y);
		ksRotZ3[17] = new Keyframe(kickRROrderB[17], RBU.z);
		ksRotW3[17] = new Keyframe(kickRROrderB[17], RBU.w);
		
		ksRotX3[18] = new Keyframe(kickRROrderB[18], RBD.x);
		ksRotY3[18] = new Keyframe(kickRROrderB[18], RBD.y);
		ksRotZ3[18] = new Keyframe(kickRROrderB[18], RBD.z);
		ksRotW3[18] = new Keyframe(kickRROrderB[18], RBD.w);
		
		ksRotX3[19] = new Keyframe(kickRROrderB[19], RBU.x);
		ksRotY3[19] = new Keyframe(kickRROrderB[19], RBU.y);
		ksRotZ3[19] = new Keyframe(kickRROrderB[19], RBU.z);
		ksRotW3[19] = new Keyframe(kickRROrderB[19], RBU.w);
		
		ksRotX3[20] = new Keyframe(kickRROrderB[20], RBU.x);
		ksRotY3[20] = new Keyframe(kickRROrderB[20], RBU.y);
		ksRotZ3[20] = new Keyframe(kickRROrderB[20], RBU.z);
		ksRotW3[20] = new Keyframe(kickRROrderB[20], RBU.w);
		
		// The same kdR choice as the pedal decides the key at 1.5, and it is overridden to RBD
		// outside combine mode.
		if(CombineBeats.kdR)
		{
			ksRotX3[21] = new Keyframe(kickRROrderB[21], RBD.x);
			ksRotY3[21] = new Keyframe(kickRROrderB[21], RBD.y);
			ksRotZ3[21] = new Keyframe(kickRROrderB[21], RBD.z);
			ksRotW3[21] = new Keyframe(kickRROrderB[21], RBD.w);
		}
		else
		{
			ksRotX3[21] = new Keyframe(kickRROrderB[21], RBU.x);
			ksRotY3[21] = new Keyframe(kickRROrderB[21], RBU.y);
			ksRotZ3[21] = new Keyframe(kickRROrderB[21], RBU.z);
			ksRotW3[21] = new Keyframe(kickRROrderB[21], RBU.w);
		}
		
		
		if(!CombineBeats.isCombine)
		{
			ksRotX3[21] = new Keyframe(kickRROrderB[21], RBD.x);
			ksRotY3[21] = new Keyframe(kickRROrderB[21], RBD.y);
			ksRotZ3[21] = new Keyframe(kickRROrderB[21], RBD.z);
			ksRotW3[21] = new Keyframe(kickRROrderB[21], RBD.w);
		}
		
		animControl.AssignKickRB1(ksRotX3,ksRotY3);
		
		///////////////////////////
		///		RIGHT KICK B2	  ///
		///////////////////////////
		
		animControl.AssignKickRB2(ksRotZ3,ksRotW3);

		///////////////////////////
		///		LEFT KICK P1	  ///
		///////////////////////////

		if(CombineBeats.isCombine)
		{
			// Left kick arrays get 14 keys, plus a 15th in combine mode for index 14.
			ksRotX4 = new Keyframe[15];
			ksRotY4 = new Keyframe[15];
			ksRotZ4 = new Keyframe[15];
			ksRotW4 = new Keyframe[15];
		}
		else
		{
			ksRotX4 = new Keyframe[14];
			ksRotY4 = new Keyframe[14];
			ksRotZ4 = new Keyframe[14];
			ksRotW4 = new Keyframe[14];
		}

		// kickRLOrderB indices 0 to 13 span 0 to 1.5, and index 14 is a fixed 3 left unshifted by
		// the Length-1 loop.
		float[] kickRLOrderB = new float[]{0,0.418f, 0.468f, 0.538f, 0.653f, 0.703f,0.773f, 0.840f,
			0.890f,0.960f,0.981f, 1.031f,1.111f,1.5f,3};
		
		if(tofc != 0)
		{
			for(int i = 0; i < kickRLOrderB.Length-1; i++)
			{
				kickRLOrderB[i] = kickRLOrderB[i] + tofc;
			}
			// With an offset, the extra key sits at time 0 with LPU, holding that pose until the
			// pattern starts. The right pedal's extra key instead sits at 3.
			ksRotX4[14] = new Keyframe(0, LPU.x);
			ksRotY4[14] = new Keyframe(0, LPU.y);
			ksRotZ4[14] = new Keyframe(0, LPU.z);
			ksRotW4[14] = new Keyframe(0, LPU.w);
		}
		// At zero offset in combine mode, the extra key is LPU at time 3.
		if(CombineBeats.isCombine && tofc == 0)
		{
			ksRotX4[14] = new Keyframe(kickRLOrderB[14], LPU.x);
			ksRotY4[14] = new Keyframe(kickRLOrderB[14], LPU.y);
			ksRotZ4[14] = new Keyframe(kickRLOrderB[14], LPU.z);
			ksRotW4[14] = new Keyframe(kickRLOrderB[14], LPU.w);
		}
		
		// The pedal holds LPU and switches to LPD at 0.468, 0.703, 0.89 and 1.031, the kick times
		// missing from the right pedal's RPD keys. Full composites the first three of these at
		// volume 0.6. Each LPD is followed by LPU 0.07 later, or 0.08 later after 1.031.
		ksRotX4[0] = new Keyframe(kickRLOrderB[0], LPU.x);
		ksRotY4[0] = new Keyframe(kickRLOrderB[0], LPU.y);
		ksRotZ4[0] = new Keyframe(kickRLOrderB[0], LPU.z);
		ksRotW4[0] = new Keyframe(kickRLOrderB[0], LPU.w);
		
		ksRotX4[1] = new Keyframe(kickRLOrderB[1], LPU.x);
		ksRotY4[1] = new Keyframe(kickRLOrderB[1], LPU.y);
		ksRotZ4[1] = new Keyframe(kickRLOrderB[1], LPU.z);
		ksRotW4[1] = new Keyframe(kickRLOrderB[1], LPU.w);
		
		ksRotX4[2] = new Keyframe(kickRLOrderB[2], LPD.x);
		ksRotY4[2] = new Keyframe(kickRLOrderB[2], LPD.y);
		ksRotZ4[2] = new Keyframe(kickRLOrderB[2], LPD.z);
		ksRotW4[2] = new Keyframe(kickRLOrderB[2], LPD.w);
		
		ksRotX4[3] = new Keyframe(kickRLOrderB[3], LPU.x);
		ksRotY4[3] = new Keyframe(kickRLOrderB[3], LPU.y);
		ksRotZ4[3] = new Keyframe(kickRLOrderB[3], LPU.z);
		ksRotW4[3] = new Keyframe(kickRLOrderB[3], LPU.w);
		
		ksRotX4[4] = new Keyframe(kickRLOrderB[4], LPU.x);
		ksRotY4[4] = new Keyframe(kickRLOrderB[4], LPU.y);
		ksRotZ4[4] = new Keyframe(kickRLOrderB[4], LPU.z);
		ksRotW4[4] = new Keyframe(kickRLOrderB[4], LPU.w);
		
		ksRotX4[5] = new Keyframe(kickRLOrderB[5], LPD.x);
		ksRotY4[5] = new Keyframe(kickRLOrderB[5], LPD.y);
		ksRotZ4[5] = new Keyframe(kickRLOrderB[5], LPD.z);
		ksRotW4[5] = new Keyframe(kickRLOrderB[5], LPD.w);
		
		ksRotX4[6] = new Keyframe(kickRLOrderB[6], LPU.x);
		ksRotY4[6] = new Keyframe(kickRLOrderB[6], LPU.y);
		ksRotZ4[6] = new Keyframe(kickRLOrderB[6], LPU.z);
		ksRotW4[6] = new Keyframe(kickRLOrderB[6], LPU.w);
		
		ksRotX4[7] = new Keyframe(kickRLOrderB[7], LPU.x);
		ksRotY4[7] = new Keyframe(kickRLOrderB[7], LPU.y);
		ksRotZ4[7] = new Keyframe(kickRLOrderB[7], LPU.z);
		ksRotW4[7] = new Keyframe(kickRLOrderB[7], LPU.w);
		
		ksRotX4[8] = new Keyframe(kickRLOrderB[8], LPD.x);
		ksRotY4[8] = new Keyframe(kickRLOrderB[8], LPD.y);
		ksRotZ4[8] = new Keyframe(kickRLOrderB[8], LPD.z);
		ksRotW4[8] = new Keyframe(kickRLOrderB[8], LPD.w);
		
		ksRotX4[9] = new Keyframe(kickRLOrderB[9], LPU.x);
		ksRotY4[9] = new Keyframe(kickRLOrderB[9], LPU.y);
		ksRotZ4[9] = new Keyframe(kickRLOrderB[9], LPU.z);
		ksRotW4[9] = new Keyframe(kickRLOrderB[9], LPU.w);
		
		ksRotX4[10] = new Keyframe(kickRLOrderB[10], LPU.x);
		ksRotY4[10] = new Keyframe(kickRLOrderB[10], LPU.y);
		ksRotZ4[10] = new Keyframe(kickRLOrderB[10], LPU.z);
		ksRotW4[10] = new Keyframe(kickRLOrderB[10], LPU.w);
		
		ksRotX4[11] = new Keyframe(kickRLOrderB[11], LPD.x);
		ksRotY4[11] = new Keyframe(kickRLOrderB[11], LPD.y);
		ksRotZ4[11] = new Keyframe(kickRLOrderB[11], LPD.z);
		ksRotW4[11] = new Keyframe(kickRLOrderB[11], LPD.w);
		
		ksRotX4[12] = new Keyframe(kickRLOrderB[12], LPU.x);
		ksRotY4[12] = new Keyframe(kickRLOrderB[12], LPU.y);
		ksRotZ4[12] = new Keyframe(kickRLOrderB[12], LPU.z);
		ksRotW4[12] = new Keyframe(kickRLOrderB[12], LPU.w);
		
		ksRotX4[13] = new Keyframe(kickRLOrderB[13], LPU.x);
		ksRotY4[13] = new Keyframe(kickRLOrderB[13], LPU.y);
		ksRotZ4[13] = new Keyframe(kickRLOrderB[13], LPU.z);
		ksRotW4[13] = new Keyframe(kickRLOrderB[13], LPU.w);
		
		
		animControl.AssignKickLP1(ksRotX4,ksRotY4);
		
		///////////////////////////
		///		LEFT KICK P2	  ///
		///////////////////////////
		
		animControl.AssignKickLP2(ksRotZ4,ksRotW4);
		

		///////////////////////////
		///		LEFT KICK B1	  ///
		///////////////////////////

		if(CombineBeats.isCombine)
		{
			// Left beater arrays mirror the left pedal's sizes.
			ksRotX5 = new Keyframe[15];
			ksRotY5 = new Keyframe[15];
			ksRotZ5 = new Keyframe[15];
			ksRotW5 = new Keyframe[15];
		}
		else
		{
			ksRotX5 = new Keyframe[14];
			ksRotY5 = new Keyframe[14];
			ksRotZ5 = new Keyframe[14];
			ksRotW5 = new Keyframe[14];
		}
		

		// Same extra-key rule as the left pedal, using LBU.
		if(tofc != 0)
		{
			ksRotX5[14] = new Keyframe(0, LBU.x);
			ksRotY5[14] = new Keyframe(0, LBU.y);
			ksRotZ5[14] = new Keyframe(0, LBU.z);
			ksRotW5[14] = new Keyframe(0, LBU.w);
		}
		if(CombineBeats.isCombine && tofc == 0)
		{
			ksRotX5[14] = new Keyframe(kickRLOrderB[14], LBU.x);
			ksRotY5[14] = new Keyframe(kickRLOrderB[14], LBU.y);
			ksRotZ5[14] = new Keyframe(kickRLOrderB[14], LBU.z);
			ksRotW5[14] = new Keyframe(kickRLOrderB[14], LBU.w);
		}
		
		// Reuses kickRLOrderB as already shifted, so this block must come after the left pedal
		// block. LBD falls on the same four times as LPD.
		ksRotX5[0] = new Keyframe(kickRLOrderB[0], LBU.x);
		ksRotY5[0] = new Keyframe(kickRLOrderB[0], LBU.y);
		ksRotZ5[0] = new Keyframe(kickRLOrderB[0], LBU.z);
		ksRotW5[0] = new Keyframe(kickRLOrderB[0], LBU.w);
		
		ksRotX5[1] = new Keyframe(kickRLOrderB[1], LBU.x);
		ksRotY5[1] = new Keyframe(kickRLOrderB[1], LBU.y);
		ksRotZ5[1] = new Keyframe(kickRLOrderB[1], LBU.z);
		ksRotW5[1] = new Keyframe(kickRLOrderB[1], LBU.w);
		
		ksRotX5[2] = new Keyframe(kickRLOrderB[2], LBD.x);
		ksRotY5[2] = new Keyframe(kickRLOrderB[2], LBD.y);
		ksRotZ5[2] = new Keyframe(kickRLOrderB[2], LBD.z);
		ksRotW5[2] = new Keyframe(kickRLOrderB[2], LBD.w);
		
		ksRotX5[3] = new Keyframe(kickRLOrderB[3], LBU.x);
		ksRotY5[3] = new Keyframe(kickRLOrderB[3], LBU.y);
		ksRotZ5[3] = new Keyframe(kickRLOrderB[3], LBU.z);
		ksRotW5[3] = new Keyframe(kickRLOrderB[3], LBU.w);
		
		ksRotX5[4] = new Keyframe(kickRLOrderB[4], LBU.x);
		ksRotY5[4] = new Keyframe(kickRLOrderB[4], LBU.y);
		ksRotZ5[4] = new Keyframe(kickRLOrderB[4], LBU.z);
		ksRotW5[4] = new Keyframe(kickRLOrderB[4], LBU.w);
		
		ksRotX5[5] = new Keyframe(kickRLOrderB[5], LBD.x);
		ksRotY5[5] = new Keyframe(kickRLOrderB[5], LBD.y);
		ksRotZ5[5] = new Keyframe(kickRLOrderB[5], LBD.z);
		ksRotW5[5] = new Keyframe(kickRLOrderB[5], LBD.w);
		
		ksRotX5[6] = new Keyframe(kickRLOrderB[6], LBU.x);
		ksRotY5[6] = new Keyframe(kickRLOrderB[6], LBU.y);
		ksRotZ5[6] = new Keyframe(kickRLOrderB[6], LBU.z);
		ksRotW5[6] = new Keyframe(kickRLOrderB[6], LBU.w);
		
		ksRotX5[7] = new Keyframe(kickRLOrderB[7], LBU.x);
		ksRotY5[7] = new Keyframe(kickRLOrderB[7], LBU.y);
		ksRotZ5[7] = new Keyframe(kickRLOrderB[7], LBU.z);
		ksRotW5[7] = new Keyframe(kickRLOrderB[7], LBU.w);
		
		ksRotX5[8] = new Keyframe(kickRLOrderB[8], LBD.x);
		ksRotY5[8] = new Keyframe(kickRLOrderB[8], LBD.y);
		ksRotZ5[8] = new Keyframe(kickRLOrderB[8], LBD.z);
		ksRotW5[8] = new Keyframe(kickRLOrderB[8], LBD.w);
		
		ksRotX5[9] = new Keyframe(kickRLOrderB[9], LBU.x);
		ksRotY5[9] = new Keyframe(kickRLOrderB[9], LBU.y);
		ksRotZ5[9] = new Keyframe(kickRLOrderB[9], LBU.z);
		ksRotW5[9] = new Keyframe(kickRLOrderB[9], LBU.w);
		
		ksRotX5[10] = new Keyframe(kickRLOrderB[10], LBU.x);
		ksRotY5[10] = new Keyframe(kickRLOrderB[10], LBU.y);
		ksRotZ5[10] = new Keyframe(kickRLOrderB[10], LBU.z);
		ksRotW5[10] = new Keyframe(kickRLOrderB[10], LBU.w);
		
		ksRotX5[11] = new Keyframe(kickRLOrderB[11], LBD.x);
		ksRotY5[11] = new Keyframe(kickRLOrderB[11], LBD.y);
		ksRotZ5[11] = new Keyframe(kickRLOrderB[11], LBD.z);
		ksRotW5[11] = new Keyframe(kickRLOrderB[11], LBD.w);
		
		ksRotX5[12] = new Keyframe(kickRLOrderB[12], LBU.x);
		ksRotY5[12] = new Keyframe(kickRLOrderB[12], LBU.y);
		ksRotZ5[12] = new Keyframe(kickRLOrderB[12], LBU.z);
		ksRotW5[12] = new Keyframe(kickRLOrderB[12], LBU.w);
		
		ksRotX5[13] = new Keyframe(kickRLOrderB[13], LBU.x);
		ksRotY5[13] = new Keyframe(kickRLOrderB[13], LBU.y);
		ksRotZ5[13] = new Keyframe(kickRLOrderB[13], LBU.z);
		ksRotW5[13] = new Keyframe(kickRLOrderB[13], LBU.w);
		
		
		animControl.AssignKickLB1(ksRotX5,ksRotY5);
		
		///////////////////////////
		///		LEFT KICK B2	  ///
		///////////////////////////
		
		animControl.AssignKickLB2(ksRotZ5,ksRotW5);

		// These flags are set only after both right-kick tracks have read kdR, so any later read
		// sees kdR true and kdL false.
		CombineBeats.kdR = true;
		CombineBeats.kdL = false;

		// Called only after every Assign call above has delivered its data.
		animControl.AnimInfoReceived();
	}
	/// <summary>
	/// Composites the pattern at normal timing onto the tracks of PCMBuffer. It places 13 hits on
	/// the main track, 2 on track A and 4 on track B, all shifted by timeBeinningF.
	/// </summary>
	void Full()
	{
		// PCMAll is switched to this method's buffer before any compositing. Half and Third switch
		// it to PCMBuffer3 and PCMBuffer2 in the same way.
		SSref.PCMAll = SSref.PCMBuffer;
		// These are the same 13 times as the kick-curve hits in Start. Volume is 1 except 0.6 at
		// 0.468, 0.703 and 0.89 (indices 2, 5, 8).
		float[] trackOrder = new float[]{0,0.421f, 0.468f, 0.562f, 0.656f, 0.703f,0.750f, 0.843f,
			0.890f,0.937f,1.031f,1.218f,1.312f};
		
		float tofc = CombineBeats.timeBeinningF;
		// Every entry is shifted here because these lists have no absolute padding times. With
		// tofc = 1.5, 0.421 moves to 1.921.
		if(tofc != 0)
		{
			for(int i = 0; i < trackOrder.Length; i++)
			{
				trackOrder[i] = trackOrder[i] + tofc;
			}
		}
		SSref.CompositeSampleOntoTrack(trackOrder[0], 1);
		SSref.CompositeSampleOntoTrack(trackOrder[1],1);
		SSref.CompositeSampleOntoTrack(trackOrder[2],0.6f);
		SSref.CompositeSampleOntoTrack(trackOrder[3],1);
		SSref.CompositeSampleOntoTrack(trackOrder[4],1);
		SSref.CompositeSampleOntoTrack(trackOrder[5],0.6f);
		SSref.CompositeSampleOntoTrack(trackOrder[6],1);
		SSref.CompositeSampleOntoTrack(trackOrder[7],1);
		SSref.CompositeSampleOntoTrack(trackOrder[8],0.6f);
		SSref.CompositeSampleOntoTrack(trackOrder[9],1);
		SSref.CompositeSampleOntoTrack(trackOrder[10],1);
		SSref.CompositeSampleOntoTrack(trackOrder[11],1);	
		SSref.CompositeSampleOntoTrack(trackOrder[12],1);

		// Track A times equal the snare rises in curve1, at full volume.
		float[] trackOrder1 = new float[]{0.375f, 1.125f};
		
		if(tofc != 0)
		{
			for(int i = 0; i < trackOrder1.Length; i++)
			{
				trackOrder1[i] = trackOrder1[i] + tofc;
			}
		}
		SSref.CompositeSampleOntoTrackA(trackOrder1[0], 1);
		SSref.CompositeSampleOntoTrackA(trackOrder1[1],1);
		
		
		// Track B times equal the hi-hat pulse starts, all at volume 0.7.
		float[] trackOrder2 = new float[]{0,0.375f, 0.75f, 1.125f};
		
		if(tofc != 0)
		{
			for(int i = 0; i < trackOrder2.Length; i++)
			{
				trackOrder2[i] = trackOrder2[i] + tofc;
			}
		}
		SSref.CompositeSampleOntoTrackB(trackOrder2[0], 0.7f);
		SSref.CompositeSampleOntoTrackB(trackOrder2[1],0.7f);
		SSref.CompositeSampleOntoTrackB(trackOrder2[2],0.7f);
		SSref.CompositeSampleOntoTrackB(trackOrder2[3],0.7f);
	}

	/// <summary>
	/// Same hit layout as Full, stretched by 4/3 onto PCMBuffer2 and offset by timeBeinningT. For
	/// example 0.375 becomes 0.5, 0.75 becomes 1, 1.125 becomes 1.5 and 0.421 becomes about 0.562.
	/// </summary>
	void Third()
	{
		SSref.PCMAll = SSref.PCMBuffer2;
		float[] trackOrder = new float[]{0,0.562f, 0.625f, 0.75f, 0.875f, 0.937f,1, 1.125f,
			1.187f, 1.25f, 1.375f, 1.625f, 1.75f};
		
		// This offset comes from timeBeinningT, independent of the timeBeinningF offset used by
		// Start and Full.
		float tot = CombineBeats.timeBeinningT;
		if(tot != 0)
		{
			for(int i = 0; i < trackOrder.Length; i++)
			{
				trackOrder[i] = trackOrder[i] + tot;
			}
		}
		// The volume pattern matches Full, with 0.6 at indices 2, 5 and 8.
		SSref.CompositeSampleOntoTrack2(trackOrder[0], 1);
		SSref.CompositeSampleOntoTrack2(trackOrder[1],1);
		SSref.CompositeSampleOntoTrack2(trackOrder[2],0.6f);
		SSref.CompositeSampleOntoTrack2(trackOrder[3],1);
		SSref.CompositeSampleOntoTrack2(trackOrder[4],1);
		SSref.CompositeSampleOntoTrack2(trackOrder[5],0.6f);
		SSref.CompositeSampleOntoTrack2(trackOrder[6],1);
		SSref.CompositeSampleOntoTrack2(trackOrder[7],1);
		SSref.CompositeSampleOntoTrack2(trackOrder[8],0.6f);
		SSref.CompositeSampleOntoTrack2(trackOrder[9],1);
		SSref.CompositeSampleOntoTrack2(trackOrder[10],1);
		SSref.CompositeSampleOntoTrack2(trackOrder[11],1);	
		SSref.CompositeSampleOntoTrack2(trackOrder[12],1);
		
		// Track A at 0.5 and 1.5 are Full's 0.375 and 1.125 times 4/3.
		float[] trackOrder1 = new float[]{0.5f, 1.5f};
		
		if(tot != 0)
		{
			for(int i = 0; i < trackOrder1.Length; i++)
			{
				trackOrder1[i] = trackOrder1[i] + tot;
			}
		}
		SSref.CompositeSampleOntoTrack2A(trackOrder1[0], 1);
		SSref.CompositeSampleOntoTrack2A(trackOrder1[1],1);
		
		
		// Track B at 0, 0.5, 1 and 1.5 are Full's hi-hat times times 4/3, at 0.7.
		float[] trackOrder2 = new float[]{0,0.5f, 1, 1.5f};
		
		if(tot != 0)
		{
			for(int i = 0; i < trackOrder2.Length; i++)
			{
				trackOrder2[i] = trackOrder2[i] + tot;
			}
		}
		SSref.CompositeSampleOntoTrack2B(trackOrder2[0], 0.7f);
		SSref.CompositeSampleOntoTrack2B(trackOrder2[1],0.7f);
		SSref.CompositeSampleOntoTrack2B(trackOrder2[2],0.7f);
		SSref.CompositeSampleOntoTrack2B(trackOrder2[3],0.7f);
	}

	/// <summary>
	/// Same layout stretched by 2 onto PCMBuffer3 and offset by timeBeinningH. For example 0.375
	/// becomes 0.75, 0.421 becomes 0.843 and 1.312 becomes 2.625. It also schedules Assign.
	/// </summary>
	void Half()
	{
		SSref.PCMAll = SSref.PCMBuffer3;
		float[] trackOrder = new float[]{0,0.843f, 0.937f, 1.125f, 1.312f, 1.406f,1.500f, 1.687f,
			1.781f, 1.875f, 2.062f, 2.437f, 2.625f};
		
		// This offset comes from timeBeinningH, separate from the offsets used by Full and Third.
		float toh = CombineBeats.timeBeinningH;
		if(toh != 0)
		{
			for(int i = 0; i < trackOrder.Length; i++)
			{
				trackOrder[i] = trackOrder[i] + toh;
			}
		}
		SSref.CompositeSampleOntoTrack3(trackOrder[0], 1);
		SSref.CompositeSampleOntoTrack3(trackOrder[1],1);
		SSref.CompositeSampleOntoTrack3(trackOrder[2],0.6f);
		SSref.CompositeSampleOntoTrack3(trackOrder[3],1);
		SSref.CompositeSampleOntoTrack3(trackOrder[4],1);
		SSref.CompositeSampleOntoTrack3(trackOrder[5],0.6f);
		SSref.CompositeSampleOntoTrack3(trackOrder[6],1);
		SSref.CompositeSampleOntoTrack3(trackOrder[7],1);
		SSref.CompositeSampleOntoTrack3(trackOrder[8],0.6f);
		SSref.CompositeSampleOntoTrack3(trackOrder[9],1);
		SSref.CompositeSampleOntoTrack3(trackOrder[10],1);
		SSref.CompositeSampleOntoTrack3(trackOrder[11],1);	
		SSref.CompositeSampleOntoTrack3(trackOrder[12],1);
		
		// Track A at 0.75 and 2.25 are Full's snare times doubled.
		float[] trackOrder1 = new float[]{0.75f, 2.25f};
		
		if(toh != 0)
		{
			for(int i = 0; i < trackOrder1.Length; i++)
			{
				trackOrder1[i] = trackOrder1[i] + toh;
			}
		}
		SSref.CompositeSampleOntoTrack3A(trackOrder1[0], 1);
		SSref.CompositeSampleOntoTrack3A(trackOrder1[1],1);
		
		
		// Track B at 0, 0.75, 1.5 and 2.25 are Full's hi-hat times doubled, at 0.7.
		float[] trackOrder2 = new float[]{0,0.750f, 1.5f, 2.25f};
		
		if(toh != 0)
		{
			for(int i = 0; i < trackOrder2.Length; i++)
			{
				trackOrder2[i] = trackOrder2[i] + toh;
			}
		}
		SSref.CompositeSampleOntoTrack3B(trackOrder2[0], 0.7f);
		SSref.CompositeSampleOntoTrack3B(trackOrder2[1],0.7f);
		SSref.CompositeSampleOntoTrack3B(trackOrder2[2],0.7f);
		SSref.CompositeSampleOntoTrack3B(trackOrder2[3],0.7f);
		// Invoke finds the method by this string, so renaming Assign requires changing the string.
		// The 0.05 delay means Assign runs after Start has returned.
		Invoke("Assign",0.05f);
	}
	/// <summary>
	/// Runs once the audio and animation data are built. It hands the composited audio to SSref
	/// with argument 0, then takes a second step that depends on combine mode.
	/// </summary>
	void Assign()
	{
		SSref.Assign(0);
		// Outside combine mode SSref.Assign(0) is called a second time. In combine mode
		// animControl is told that audio is ready instead.
		if(!CombineBeats.isCombine)
		{
			SSref.Assign(0);
		}
		else
		{
			// In combine mode this follows AnimInfoReceived, which Start called before Assign was
			// reached.
			animControl.AudioCreated();
		}
	}
}
