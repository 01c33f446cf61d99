/*
 * Composites one drum groove onto three audio buffers and turns the same groove into animation
 * data for the kick, snare and hi-hat pads, both sticks and both kick pedals. Full, Half and Third
 * write hits at fixed times: Half's times are Full's doubled and Third's are about 4/3 of Full's.
 * Start builds every curve and keyframe set from Full's timings and hands each to animControl.
 * Every time table is shifted by a start offset from CombineBeats when that offset is nonzero, and
 * CombineBeats.isCombine switches each track's tail between closing on its opening pose and ending
 * on hand-off poses taken from CombineBeats. Awake runs first to raise the instrument flags, call
 * the inherited Set and, at offset zero, publish this pattern's opening poses; Half schedules
 * Assign 0.05 seconds later, and Start ends with AnimInfoReceived.
 */
using UnityEngine;

/// <summary>
/// SSref, Set, the pose fields (srl, srul, srdl, spl, hrr, hrur, hrdr, hpr, LPU, LPD, LBU, LBD,
/// RPU, RPD, RBU, RBD) and the ks* keyframe arrays are used unqualified, so they are members of
/// BaseFillsNew or its bases.
/// </summary>
public class WalkOver : BaseFillsNew {


	/// <summary>
	/// Receives every curve and keyframe set built in Start. Start and Assign call it with no null
	/// check, so it must be assigned before Start runs.
	/// </summary>
	public AnimationControl animControl;


	/// <summary>
	/// Each pair is a full-height shape and a low-height copy with the same times. curve and
	/// curve90 go to AssignKick, curve1 and curve10 to AssignSnare, curve2 and curve20 to
	/// AssignHihat. The second field on each line has no modifier, so it is private as well.
	/// </summary>
	private AnimationCurve curve = new AnimationCurve(); AnimationCurve curve90 = new AnimationCurve();
	private AnimationCurve curve1 = new AnimationCurve(); AnimationCurve curve10 = new AnimationCurve();
	private AnimationCurve curve2 = new AnimationCurve(); AnimationCurve curve20 = new AnimationCurve();

	/// <summary>
	/// Peak values of the low-height copies: z (0.04) for the kick copy, x (0.05) for the snare and
	/// hi-hat copies, where the full curves peak at 1. Full, Third and Half declare local arrays
	/// also named x and z, which hide these fields inside those methods.
	/// </summary>
	private float z = 0.04f; private float x = 0.05f;




	/// <summary>
	/// Runs before this object's Start. It marks the instruments this pattern drives, calls the
	/// inherited Set, and copies pose fields into static starting fields only for a pattern placed
	/// at offset zero.
	/// </summary>
	void Awake()
	{
		// TrackDurAssign(0) is skipped while beats are being combined.
		if (!CombineBeats.isCombine)
			SSref.TrackDurAssign(0);
		
		// These static flags are set true on every Awake and are never cleared in this class.
		KickAnim.isKick = true;	SnareAnim.isSnare = true; HihatAnim.isHihat = true;
		RightStickAnimationScript.isRstickUsed = true; LeftStickAnimationScript.isLstickUsed = true;
		KickThreeDAnimL.isKickL = true; KickThreeDAnimR.isKickR = true; 

		// Set runs before the block below reads spl, srl, hpr, hrur, LPU, LBU, RPU and RBU.
		Set ();

		// Only a pattern starting at time zero publishes its poses. The left stick gets srl, the
		// rotation Start's left-stick keys open on, and the right stick gets hrur, the rotation
		// each of its hrdr strikes is approached from.
		if (CombineBeats.timeBeinningF == 0) {
			LeftStickAnimationScript.LSstartingPos = spl; LeftStickAnimationScript.LSstartingRot = srl;
			RightStickAnimationScript.RSstartingPos = hpr; RightStickAnimationScript.RSstartingRot = hrur;
			ManagerN.kpLStartRot = LPU; ManagerN.kbLStartRot = LBU; ManagerN.kpRStartRot = RPU; ManagerN.kbRStartRot = RBU;
		}

	}




	/// <summary>
	/// Builds all animation data in a fixed order. Audio comes first (Full, Half, Third), then the
	/// three pad curves, then left and right stick keys, then the four pedal key sets. Last it sets
	/// the pedal flags and calls AnimInfoReceived. Every time table ends its bar at 1.5 seconds
	/// before any offset is added.
	/// </summary>
	void Start () 
	{ 

		// Half, called second, only queues Assign with Invoke, so Third's compositing finishes
		// synchronously before that delayed call can fire.
		Full (); Half (); Third ();

		// Offset of this pattern within a combined run. At zero no time table is shifted and no
		// pre-start keys are added.
		float beginningTime = CombineBeats.timeBeinningF;
		// Replaces the curve made by the field initializer. The other five curves keep their
		// initializer instances, which are still empty here because Start runs once per component.
		curve = new AnimationCurve ();

		// Indices 0-35 form nine pulses of four keys each, starting at 0, 0.093, 0.281, 0.468,
		// 0.562, 0.750, 0.843, 0.937 and 1.031. These are the times Full composites onto its first
		// track, and index 35 (1.5) closes the bar. Index 36 is the end of the whole combined run,
		// index 37 sits 0.02 before this pattern's start, and neither is shifted.
		float[] t = {0.000f, 0.02f, 0.04f, 0.073f, 0.093f, 0.113f, 0.133f, 
			0.261f, 0.281f, 0.301f, 0.321f, 0.448f, 0.468f, 0.488f, 0.508f, 0.542f, 0.562f, 0.582f, 0.602f, 
			0.730f, 0.750f, 0.770f, 0.790f, 0.823f, 0.843f, 0.863f, 0.883f, 0.917f, 0.937f, 0.957f, 0.977f, 
			1.011f, 1.031f, 1.051f, 1.071f, 1.5f, 1.5f * CombineBeats.totalToCombine, beginningTime - 0.02f,
		};

		// Example with beginningTime 3: t[0] becomes 3 and t[35] becomes 4.5, while keys at 0 and
		// t[37] = 2.98 hold both curves at zero until the first pulse rises over the last 0.02
		// seconds.
		if (beginningTime != 0)
		{
			// Stops two short of the end so the absolute times in indices 36 and 37 get no offset.
			for (int i = 0; i < t.Length - 2; i++)
				t[i] = t[i] + beginningTime;

			// Keys at 0 and just before the start keep both kick curves at zero through the time
			// before this pattern begins.
			curve.AddKey(0,0); curve90.AddKey(0,0);
			curve.AddKey(t[37],0); curve90.AddKey(t[37],0);
		}

		// Extends the zero tail to 1.5 × totalToCombine, the end of the combined run. With
		// totalToCombine 1 and no offset this equals t[35], and AddKey leaves the key already at
		// that time in place.
		if (CombineBeats.isCombine) 
		  {curve.AddKey (t[36],0); curve90.AddKey(t[36],0);}



		// Each group is one pulse: 1 at t[k] and t[k+1], then 0 at t[k+2] and t[k+3]. The first
		// group holds 1 from 0 to 0.02, falls to 0 by 0.04 and stays 0 until 0.073, before the
		// next rise at 0.093.
		curve.AddKey (t[0],1); 	curve.AddKey (t[1],1); 
		curve.AddKey (t[2],0);  curve.AddKey (t[3],0);

		curve.AddKey (t[4],1); 	curve.AddKey (t[5],1); 
		curve.AddKey (t[6],0);  curve.AddKey (t[7],0);

		curve.AddKey (t[8],1); 	curve.AddKey (t[9],1); 
		curve.AddKey (t[10],0);  curve.AddKey (t[11],0);

		curve.AddKey (t[12],1); 	curve.AddKey (t[13],1); 
		curve.AddKey (t[14],0);  curve.AddKey (t[15],0);

		curve.AddKey (t[16],1); 	curve.AddKey (t[17],1); 
		curve.AddKey (t[18],0);  curve.AddKey (t[19],0);

		curve.AddKey (t[20],1); 	curve.AddKey (t[21],1); 
		curve.AddKey (t[22],0);  curve.AddKey (t[23],0);

		curve.AddKey (t[24],1); 	curve.AddKey (t[25],1); 
		curve.AddKey (t[26],0);  curve.AddKey (t[27],0);

		curve.AddKey (t[28],1); 	curve.AddKey (t[29],1); 
		curve.AddKey (t[30],0);  curve.AddKey (t[31],0);

		curve.AddKey (t[32],1); 	curve.AddKey (t[33],1); 
		curve.AddKey (t[34],0);  curve.AddKey (t[35],0);


		// curve90 repeats the kick pulses at height z (0.04) instead of 1, and AssignKick receives
		// both.
		float velInfluence = z;

		curve90.AddKey (t[0],velInfluence); 	curve90.AddKey (t[1],velInfluence); 
		curve90.AddKey (t[2],0);  curve90.AddKey (t[3],0);

		curve90.AddKey (t[4],velInfluence); 	curve90.AddKey (t[5],velInfluence); 
		curve90.AddKey (t[6],0);  curve90.AddKey (t[7],0);

		curve90.AddKey (t[8],velInfluence); 	curve90.AddKey (t[9],velInfluence); 
		curve90.AddKey (t[10],0);  curve90.AddKey (t[11],0);

		curve90.AddKey (t[12],velInfluence); 	curve90.AddKey (t[13],velInfluence); 
		curve90.AddKey (t[14],0);  curve90.AddKey (t[15],0);

		curve90.AddKey (t[16],velInfluence); 	curve90.AddKey (t[17],velInfluence); 
		curve90.AddKey (t[18],0);  curve90.AddKey (t[19],0);

		curve90.AddKey (t[20],velInfluence); 	curve90.AddKey (t[21],velInfluence); 
		curve90.AddKey (t[22],0);  curve90.AddKey (t[23],0);

		curve90.AddKey (t[24],velInfluence); 	curve90.AddKey (t[25],velInfluence); 
		curve90.AddKey (t[26],0);  curve90.AddKey (t[27],0);

		curve90.AddKey (t[28],velInfluence); 	curve90.AddKey (t[29],velInfluence); 
		curve90.AddKey (t[30],0);  curve90.AddKey (t[31],0);

		curve90.AddKey (t[32],velInfluence); 	curve90.AddKey (t[33],velInfluence); 
		curve90.AddKey (t[34],0);  curve90.AddKey (t[35],0);

		animControl.AssignKick (curve, curve90);

		// Snare timings start at zero until 0.355, ramp over 0.02 to a plateau from 0.375 to
		// 0.425, and fall to zero by 0.475. The second strike repeats this 0.75 later, at
		// 1.125-1.175, so the plateau starts match Full's A-track times. Index 10 (3) is not
		// shifted and is used only as the combined tail key.
		float[] s = {0, 0.355f, 0.375f, 0.425f, 0.475f, 1.105f, 1.125f, 1.175f, 1.225f, 1.5f, 3f };

		// The shape already starts at zero, so only an origin key is added. No key just before the
		// start is needed, unlike for the kick and hi-hat.
		if (beginningTime != 0)
		{
			for (int i = 0; i < s.Length - 1; i++)
				s[i] = s[i] + beginningTime;

			curve1.AddKey(0,0); curve10.AddKey(0,0);
		}

		// The tail key sits at a fixed 3 seconds, not at a time scaled by totalToCombine.
		if (CombineBeats.isCombine) 
		{curve1.AddKey (s[10],0); curve10.AddKey (s[10],0); }


		curve1.AddKey (s[0],0); 	curve1.AddKey (s[1],0);  
		curve1.AddKey (s[2],1);  curve1.AddKey (s[3],1); 
		curve1.AddKey (s[4],0);  curve1.AddKey (s[5],0); 

		curve1.AddKey (s[6],1); 	curve1.AddKey (s[7],1); 
		curve1.AddKey (s[8],0);  curve1.AddKey (s[9],0);


		// curve10 mirrors curve1 with peak x (0.05).
		curve10.AddKey (s[0],0); 	curve10.AddKey (s[1],0);  
		curve10.AddKey (s[2],x);  curve10.AddKey (s[3],x); 
		curve10.AddKey (s[4],0);  curve10.AddKey (s[5],0);


		curve10.AddKey (s[6], x); 	curve10.AddKey (s[7], x); 
		curve10.AddKey (s[8], 0);  curve10.AddKey (s[9],0);

		animControl.AssignSnare (curve1, curve10);




		// Four plateaus of 0.05 seconds, at 0, 0.375, 0.75 and 1.125, each followed by a
		// 0.05-second fall; these match Full's B-track times. Indices 16 and 17 play the same
		// roles as t[36] and t[37] for the kick.
		float[] u = {0, 0.050f, 0.100f, 0.355f, 0.375f, 0.425f, 0.475f, 0.730f, 0.750f, 0.800f, 0.850f, 
			1.105f, 1.125f, 1.175f, 1.225f, 1.500f, 1.500f * CombineBeats.totalToCombine, beginningTime - 0.02f };

		if (beginningTime != 0)
		{
			for (int i = 0; i < u.Length - 2; i++)
				u[i] = u[i] + beginningTime;

			// The origin key and the key at u[17], 0.02 before u[0], keep the hi-hat curves flat
			// until the first plateau rises from 0 to 1 at u[0].
			curve2.AddKey(0,0); curve20.AddKey(0,0);
			curve2.AddKey(u[17],0); curve20.AddKey(u[17],0);
		}

		if (CombineBeats.isCombine) 
		{curve2.AddKey (u[16],0); curve20.AddKey (u[16],0); }


		// Same four-key layout as the kick: 1 at 0 and 0.05, then 0 at 0.1 and through 0.355,
		// before rising again at 0.375.
		curve2.AddKey (u[0],1); 	curve2.AddKey (u[1],1); 
		curve2.AddKey (u[2],0);  curve2.AddKey (u[3],0);

		curve2.AddKey (u[4],1); 	curve2.AddKey (u[5],1); 
		curve2.AddKey (u[6],0);  curve2.AddKey (u[7],0);

		curve2.AddKey (u[8],1); 	curve2.AddKey (u[9],1); 
		curve2.AddKey (u[10],0);  curve2.AddKey (u[11],0);

		curve2.AddKey (u[12],1); 	curve2.AddKey (u[13],1); 
		curve2.AddKey (u[14],0);  curve2.AddKey (u[15],0);


		// curve20 repeats the plateaus at height x (0.05).
		curve20.AddKey (u[0],x); 	curve20.AddKey (u[1],x); 
		curve20.AddKey (u[2],0);  curve20.AddKey (u[3],0);

		curve20.AddKey (u[4],x); 	curve20.AddKey (u[5],x); 
		curve20.AddKey (u[6],0);  curve20.AddKey (u[7],0);

		curve20.AddKey (u[8],x); 	curve20.AddKey (u[9],x); 
		curve20.AddKey (u[10],0);  curve20.AddKey (u[11],0);

		curve20.AddKey (u[12],x); 	curve20.AddKey (u[13],x); 
		curve20.AddKey (u[14],0);  curve20.AddKey (u[15],0);

		animControl.AssignHihat (curve2, curve20);

		//hands

		if (CombineBeats.isCombine)
		{
			// Slots 0-8 are common to all modes. A non-combined bar adds one closing key (10
			// slots) and a combined bar adds two hand-off keys (11). A nonzero offset adds a
			// twelfth key at time 0.
			if (beginningTime != 0)
			{
				ksRotX = new Keyframe[12]; ksRotY = new Keyframe[12];
				ksRotZ = new Keyframe[12]; ksRotW = new Keyframe[12];
			}
			else
			{
				ksRotX = new Keyframe[11]; ksRotY = new Keyframe[11];
				ksRotZ = new Keyframe[11]; ksRotW = new Keyframe[11];
			}
			// Position arrays are allocated only for combined playback; otherwise ksPosX, ksPosY
			// and ksPosZ are passed on below as they already are.
			ksPosX = new Keyframe[2]; ksPosY = new Keyframe[2]; ksPosZ = new Keyframe[2];
		}
		else
		{
			ksRotX = new Keyframe[10]; ksRotY = new Keyframe[10];
			ksRotZ = new Keyframe[10]; ksRotW = new Keyframe[10];
		}

		// Left stick timeline: srl at 0 and 0.075, srul at 0.275, srdl at 0.375, and srl again at
		// 0.525 and 0.825. It then repeats with srul at 1.025, srdl at 1.125 and srl at 1.275.
		// Each srdl falls on a snare plateau start, 0.1 seconds after srul.
		float[] q = {0, 0.075f, 0.275f, 0.375f, 0.525f, 0.825f, 1.025f, 1.125f, 1.275f, 1.4f, 1.5f, 1.5f * CombineBeats.totalToCombine };

		if (beginningTime != 0)
		{
			for (int i = 0; i < q.Length - 1; i++)
				q[i] = q[i] + beginningTime;

			// Anchors the curve on srl at time 0, so a shifted pattern holds that rotation until
			// q[0].
			ksRotX[11] = new Keyframe(0, srl.x); ksRotY[11] = new Keyframe(0, srl.y); ksRotZ[11] = new Keyframe(0, srl.z); ksRotW[11] = new Keyframe(0, srl.w);
		}

		// These nine keys are the same in every mode; only the closing slots differ.
		ksRotX[0] = new Keyframe(q[0], srl.x); ksRotY[0] = new Keyframe(q[0], srl.y); ksRotZ[0] = new Keyframe(q[0], srl.z); ksRotW[0] = new Keyframe(q[0], srl.w);
		ksRotX[1] = new Keyframe(q[1], srl.x); ksRotY[1] = new Keyframe(q[1], srl.y); ksRotZ[1] = new Keyframe(q[1], srl.z); ksRotW[1] = new Keyframe(q[1], srl.w);

		ksRotX[2] = new Keyframe(q[2], srul.x); ksRotY[2] = new Keyframe(q[2], srul.y); ksRotZ[2] = new Keyframe(q[2], srul.z); ksRotW[2] = new Keyframe(q[2], srul.w);
		ksRotX[3] = new Keyframe(q[3], srdl.x); ksRotY[3] = new Keyframe(q[3], srdl.y); ksRotZ[3] = new Keyframe(q[3], srdl.z); ksRotW[3] = new Keyframe(q[3], srdl.w);
		ksRotX[4] = new Keyframe(q[4], srl.x); ksRotY[4] = new Keyframe(q[4], srl.y); ksRotZ[4] = new Keyframe(q[4], srl.z); ksRotW[4] = new Keyframe(q[4], srl.w);

		ksRotX[5] = new Keyframe(q[5], srl.x); ksRotY[5] = new Keyframe(q[5], srl.y); ksRotZ[5] = new Keyframe(q[5], srl.z); ksRotW[5] = new Keyframe(q[5], srl.w);

		ksRotX[6] = new Keyframe(q[6], srul.x); ksRotY[6] = new Keyframe(q[6], srul.y); ksRotZ[6] = new Keyframe(q[6], srul.z); ksRotW[6] = new Keyframe(q[6], srul.w);
		ksRotX[7] = new Keyframe(q[7], srdl.x); ksRotY[7] = new Keyframe(q[7], srdl.y); ksRotZ[7] = new Keyframe(q[7], srdl.z); ksRotW[7] = new Keyframe(q[7], srdl.w);
		ksRotX[8] = new Keyframe(q[8], srl.x); ksRotY[8] = new Keyframe(q[8], srl.y); ksRotZ[8] = new Keyframe(q[8], srl.z); ksRotW[8] = new Keyframe(q[8], srl.w);

		if (!CombineBeats.isCombine)
		{ 
			// Outside combining, the bar closes on srl at q[10] (1.5), the same rotation as q[0].
			ksRotX[9] = new Keyframe(q[10], srl.x); ksRotY[9] = new Keyframe(q[10], srl.y); ksRotZ[9] = new Keyframe(q[10], srl.z); ksRotW[9] = new Keyframe(q[10], srl.w); }
		else
		{

			ksPosX[0] = new Keyframe(q[0], spl.x); ksPosY[0] = new Keyframe(q[0], spl.y); ksPosZ[0] = new Keyframe(q[0], spl.z);

			// At offset zero the hand-off values come from the CombineBeats fields without a
			// suffix, and with an offset from those ending in 2. Either way the stick holds spl up
			// to q[8] (1.275), turns to the FinishU rotation at q[9] (1.4), and reaches the
			// hand-off position and FinishD rotation together at q[10] (1.5).
			if (beginningTime == 0)
			{
				ksPosX[0] = new Keyframe(q[8], spl.x); ksPosY[0] = new Keyframe(q[8], spl.y); ksPosZ[0] = new Keyframe(q[8], spl.z);

				ksPosX[1] = new Keyframe(q[10], CombineBeats.leftStickCombPOS.x); 
				ksPosY[1] = new Keyframe(q[10], CombineBeats.leftStickCombPOS.y); 
				ksPosZ[1] = new Keyframe(q[10], CombineBeats.leftStickCombPOS.z);

				ksRotX[9] = new Keyframe(q[9], CombineBeats.leftStickCombFinishU.x); 
				ksRotY[9] = new Keyframe(q[9], CombineBeats.leftStickCombFinishU.y); 
				ksRotZ[9] = new Keyframe(q[9], CombineBeats.leftStickCombFinishU.z); 
				ksRotW[9] = new Keyframe(q[9], CombineBeats.leftStickCombFinishU.w); 

				ksRotX[10] = new Keyframe(q[10], CombineBeats.leftStickCombFinishD.x);  
				ksRotY[10] = new Keyframe(q[10], CombineBeats.leftStickCombFinishD.y); 
				ksRotZ[10] = new Keyframe(q[10], CombineBeats.leftStickCombFinishD.z); 
				ksRotW[10] = new Keyframe(q[10], CombineBeats.leftStickCombFinishD.w); 
			}
			else
			{
				ksPosX[0] = new Keyframe(q[8], spl.x); ksPosY[0] = new Keyframe(q[8], spl.y); ksPosZ[0] = new Keyframe(q[8], spl.z);

				ksPosX[1] = new Keyframe(q[10], CombineBeats.leftStickCombPOS2.x); 
				ksPosY[1] = new Keyframe(q[10], CombineBeats.leftStickCombPOS2.y); 
				ksPosZ[1] = new Keyframe(q[10], CombineBeats.leftStickCombPOS2.z);

				ksRotX[9] = new Keyframe(q[9], CombineBeats.leftStickCombFinishU2.x); 
				ksRotY[9] = new Keyframe(q[9], CombineBeats.leftStickCombFinishU2.y); 
				ksRotZ[9] = new Keyframe(q[9], CombineBeats.leftStickCombFinishU2.z); 
				ksRotW[9] = new Keyframe(q[9], CombineBeats.leftStickCombFinishU2.w);  

				ksRotX[10] = new Keyframe(q[10], CombineBeats.leftStickCombFinishD2.x);  
				ksRotY[10] = new Keyframe(q[10], CombineBeats.leftStickCombFinishD2.y); 
				ksRotZ[10] = new Keyframe(q[10], CombineBeats.leftStickCombFinishD2.z); 
				ksRotW[10] = new Keyframe(q[10], CombineBeats.leftStickCombFinishD2.w); 
			}

		}


		// Rotation components go in x,y and z,w pairs, and position components in x,y and then z.
		animControl.AssignLStickP1 (ksRotX, ksRotY);
		animControl.AssignLStickP2 (ksRotZ, ksRotW);
		animControl.AssignLStickPOS (ksPosX, ksPosY);
		animControl.AssignLStickPOS2 (ksPosZ);


		// Right stick slots: fourteen keys on j[0]-j[13] are common, and two closing keys make 16.
		// A combined bar with a nonzero offset adds slot 16 at time 0, and position keys use three
		// slots.
		if (CombineBeats.isCombine)
		{
			if (beginningTime != 0)
			{
				ksRotX1 = new Keyframe[17]; ksRotY1 = new Keyframe[17]; 
				ksRotZ1 = new Keyframe[17]; ksRotW1 = new Keyframe[17];
			}
			else
			{
				ksRotX1 = new Keyframe[16]; ksRotY1 = new Keyframe[16]; 
				ksRotZ1 = new Keyframe[16]; ksRotW1 = new Keyframe[16];
			}
			ksPosX1 = new Keyframe[3]; ksPosY1 = new Keyframe[3]; ksPosZ1 = new Keyframe[3];
		}
		else
		{
			ksRotX1 = new Keyframe[16]; ksRotY1 = new Keyframe[16]; 
			ksRotZ1 = new Keyframe[16]; ksRotW1 = new Keyframe[16];
		}

		// Right stick timeline: hrdr falls at 0, 0.375, 0.75 and 1.125, the hi-hat plateau starts.
		// After each strike it holds hrr at two keys, then reaches hrur 0.1 before the next
		// strike, for example hrdr 0, hrr 0.150 and 0.175, hrur 0.275, hrdr 0.375. The loop shifts
		// only indices 0-15.
		float[] j = {0f, 0.150f, 0.175f, 0.275f, 0.375f, 0.525f, 0.550f, 0.650f, 0.750f,
			0.900f, 0.925f, 1.025f, 1.125f, 1.275f, 1.400f, 1.5f, beginningTime - 0.02f, 1.5f * CombineBeats.totalToCombine };

		if (beginningTime != 0)
		{
			for (int i = 0; i < j.Length - 2; i++)
				j[i] = j[i] + beginningTime;

			// Time-0 key on hrr covers the stretch before a shifted pattern begins.
			ksRotX1[16] = new Keyframe(0, hrr.x); ksRotY1[16] = new Keyframe(0, hrr.y); ksRotZ1[16] = new Keyframe(0, hrr.z); ksRotW1[16] = new Keyframe(0, hrr.w);
		}

		// Slot 0 is hrdr because a hi-hat plateau starts at time 0.
		ksRotX1[0] = new Keyframe(j[0], hrdr.x); ksRotY1[0] = new Keyframe(j[0], hrdr.y); ksRotZ1[0] = new Keyframe(j[0], hrdr.z); ksRotW1[0] = new Keyframe(j[0], hrdr.w);	
		ksRotX1[1] = new Keyframe(j[1], hrr.x); ksRotY1[1] = new Keyframe(j[1], hrr.y); ksRotZ1[1] = new Keyframe(j[1], hrr.z); ksRotW1[1] = new Keyframe(j[1], hrr.w);	
		ksRotX1[2] = new Keyframe(j[2], hrr.x); ksRotY1[2] = new Keyframe(j[2], hrr.y); ksRotZ1[2] = new Keyframe(j[2], hrr.z); ksRotW1[2] = new Keyframe(j[2], hrr.w);	

		ksRotX1[3] = new Keyframe(j[3], hrur.x); ksRotY1[3] = new Keyframe(j[3], hrur.y); ksRotZ1[3] = new Keyframe(j[3], hrur.z); ksRotW1[3] = new Keyframe(j[3], hrur.w);	
		ksRotX1[4] = new Keyframe(j[4], hrdr.x); ksRotY1[4] = new Keyframe(j[4], hrdr.y); ksRotZ1[4] = new Keyframe(j[4], hrdr.z); ksRotW1[4] = new Keyframe(j[4], hrdr.w);	

		ksRotX1[5] = new Keyframe(j[5], hrr.x); ksRotY1[5] = new Keyframe(j[5], hrr.y); ksRotZ1[5] = new Keyframe(j[5], hrr.z); ksRotW1[5] = new Keyframe(j[5], hrr.w);	
		ksRotX1[6] = new Keyframe(j[6], hrr.x); ksRotY1[6] = new Keyframe(j[6], hrr.y); ksRotZ1[6] = new Keyframe(j[6], hrr.z); ksRotW1[6] = new Keyframe(j[6], hrr.w);	

		ksRotX1[7] = new Keyframe(j[7], hrur.x); ksRotY1[7] = new Keyframe(j[7], hrur.y); ksRotZ1[7] = new Keyframe(j[7], hrur.z); ksRotW1[7] = new Keyframe(j[7], hrur.w);	
		ksRotX1[8] = new Keyframe(j[8], hrdr.x); ksRotY1[8] = new Keyframe(j[8], hrdr.y); ksRotZ1[8] = new Keyframe(j[8], hrdr.z); ksRotW1[8] = new Keyframe(j[8], hrdr.w);

		ksRotX1[9] = new Keyframe(j[9], hrr.x); ksRotY1[9] = new Keyframe(j[9], hrr.y); ksRotZ1[9] = new Keyframe(j[9], hrr.z); ksRotW1[9] = new Keyframe(j[9], hrr.w);	
		ksRotX1[10] = new Keyframe(j[10], hrr.x); ksRotY1[10] = new Keyframe(j[10], hrr.y); ksRotZ1[10] = new Keyframe(j[10], hrr.z); ksRotW1[10] = new Keyframe(j[10], hrr.w);	

		ksRotX1[11] = new Keyframe(j[11], hrur.x); ksRotY1[11] = new Keyframe(j[11], hrur.y); ksRotZ1[11] = new Keyframe(j[11], hrur.z); ksRotW1[11] = new Keyframe(j[11], hrur.w);	
		ksRotX1[12] = new Keyframe(j[12], hrdr.x); ksRotY1[12] = new Keyframe(j[12], hrdr.y); ksRotZ1[12] = new Keyframe(j[12], hrdr.z); ksRotW1[12] = new Keyframe(j[12], hrdr.w);	

		ksRotX1[13] = new Keyframe(j[13], hrr.x); ksRotY1[13] = new Keyframe(j[13], hrr.y); ksRotZ1[13] = new Keyframe(j[13], hrr.z); ksRotW1[13] = new Keyframe(j[13], hrr.w);

		// Outside combining, the bar closes with hrur at 1.4 and hrr at 1.5.
		if (!CombineBeats.isCombine)
		{ 
			ksRotX1[14] = new Keyframe(j[14], hrur.x); ksRotY1[14] = new Keyframe(j[14], hrur.y); ksRotZ1[14] = new Keyframe(j[14], hrur.z); ksRotW1[14] = new Keyframe(j[14], hrur.w);
			ksRotX1[15] = new Keyframe(j[15], hrr.x); ksRotY1[15] = new Keyframe(j[15], hrr.y); ksRotZ1[15] = new Keyframe(j[15], hrr.z); ksRotW1[15] = new Keyframe(j[15], hrr.w);
		}
		else
		{

			// Positions run hpr at j[0] and j[13] (1.275), then the CombineBeats hand-off position
			// at j[15] (1.5). Rotation slots 14 and 15 at 1.4 and 1.5 take the FinishU and FinishD
			// values, using the 2-suffixed set when an offset applies.
			ksPosX1[0] = new Keyframe(j[0], hpr.x); ksPosY1[0] = new Keyframe(j[0], hpr.y); ksPosZ1[0] = new Keyframe(j[0], hpr.z);
			if (beginningTime == 0)
			{
				ksPosX1[1] = new Keyframe(j[13], hpr.x); ksPosY1[1] = new Keyframe(j[13], hpr.y); ksPosZ1[1] = new Keyframe(j[13], hpr.z);

				ksPosX1[2] = new Keyframe(j[15], CombineBeats.rightStickCombPOS.x); 
				ksPosY1[2] = new Keyframe(j[15], CombineBeats.rightStickCombPOS.y); 
				ksPosZ1[2] = new Keyframe(j[15], CombineBeats.rightStickCombPOS.z);  

				ksRotX1[14] = new Keyframe(j[14], CombineBeats.rightStickCombFinishU.x); 
				ksRotY1[14] = new Keyframe(j[14], CombineBeats.rightStickCombFinishU.y);  
				ksRotZ1[14] = new Keyframe(j[14], CombineBeats.rightStickCombFinishU.z); 
				ksRotW1[14] = new Keyframe(j[14], CombineBeats.rightStickCombFinishU.w); 

				ksRotX1[15] = new Keyframe(j[15], CombineBeats.rightStickCombFinishD.x);  
				ksRotY1[15] = new Keyframe(j[15], CombineBeats.rightStickCombFinishD.y); 
				ksRotZ1[15] = new Keyframe(j[15], CombineBeats.rightStickCombFinishD.z); 
				ksRotW1[15] = new Keyframe(j[15], CombineBeats.rightStickCombFinishD.w); 
			}
			else
			{
				ksPosX1[1] = new Keyframe(j[13], hpr.x); ksPosY1[1] = new Keyframe(j[13], hpr.y); ksPosZ1[1] = new Keyframe(j[13], hpr.z);

				ksPosX1[2] = new Keyframe(j[15], CombineBeats.rightStickCombPOS2.x); 
				ksPosY1[2] = new Keyframe(j[15], CombineBeats.rightStickCombPOS2.y); 
				ksPosZ1[2] = new Keyframe(j[15], CombineBeats.rightStickCombPOS2.z); 

				ksRotX1[14] = new Keyframe(j[14], CombineBeats.rightStickCombFinishU2.x); 
				ksRotY1[14] = new Keyframe(j[14], CombineBeats.rightStickCombFinishU2.y); 
				ksRotZ1[14] = new Keyframe(j[14], CombineBeats.rightStickCombFinishU2.z); 
				ksRotW1[14] = new Keyframe(j[14], CombineBeats.rightStickCombFinishU2.w); 

				ksRotX1[15] = new Keyframe(j[15], CombineBeats.rightStickCombFinishD2.x);  
				ksRotY1[15] = new Keyframe(j[15], CombineBeats.rightStickCombFinishD2.y); 
				ksRotZ1[15] = new Keyframe(j[15], CombineBeats.rightStickCombFinishD2.z); 
				ksRotW1[15] = new Keyframe(j[15], CombineBeats.rightStickCombFinishD2.w); 

			}


		}

		animControl.AssignRStickP1 (ksRotX1, ksRotY1);
		animControl.AssignRStickP2 (ksRotZ1, ksRotW1);
		animControl.AssignRStickPOS (ksPosX1, ksPosY1);
		animControl.AssignRStickPOS2 (ksPosZ1);

		//kicks

		if (CombineBeats.isCombine)
		{
			// Right pedal: 16 keys for the bar, plus slot 16 only in a combined bar.
			ksRotX2 = new Keyframe[17]; ksRotY2 = new Keyframe[17]; 
			ksRotZ2 = new Keyframe[17]; ksRotW2 = new Keyframe[17]; 
		}
		else
		{
			ksRotX2 = new Keyframe[16]; ksRotY2 = new Keyframe[16]; 
			ksRotZ2 = new Keyframe[16]; ksRotW2 = new Keyframe[16]; 
		}

		// Shared by both right-pedal key sets, with RPD/RBD at 0, 0.281, 0.562, 0.750 and 0.937.
		// These are the Full first-track hits with second argument 1. Each hit after the first is
		// approached from a U key 0.05 earlier (0.07 for 0.281), and each is followed by a U key
		// 0.07 later. Index 16 is beginningTime × totalToCombine and is not shifted.
		float[] m = {0f, 0.070f, 0.211f, 0.281f, 0.351f, 0.512f, 0.562f, 0.632f, 
			0.700f, 0.750f, 0.820f, 0.887f, 0.937f, 1.007f, 1.450f, 1.500f, beginningTime * CombineBeats.totalToCombine };

		if (beginningTime != 0)
		{
			for (int i = 0; i < m.Length - 1; i++)
				m[i] = m[i] + beginningTime;

			ksRotX2[16] = new Keyframe(0, RPU.x); ksRotY2[16] = new Keyframe(0, RPU.y); ksRotZ2[16] = new Keyframe(0, RPU.z); ksRotW2[16] = new Keyframe(0, RPU.w);
		}

		// This branch requires beginningTime 0, so m[16] is 0 and slot 16 repeats the RPD pose at
		// the time slot 0 already uses.
		if (CombineBeats.isCombine && beginningTime == 0)
		{ ksRotX2[16] = new Keyframe(m[16], RPD.x); ksRotY2[16] = new Keyframe(m[16], RPD.y); ksRotZ2[16] = new Keyframe(m[16], RPD.z); ksRotW2[16] = new Keyframe(m[16], RPD.w); }

		// The bar opens on RPD, the first hit at time 0.
		ksRotX2[0] = new Keyframe(m[0], RPD.x); ksRotY2[0] = new Keyframe(m[0], RPD.y); ksRotZ2[0] = new Keyframe(m[0], RPD.z); ksRotW2[0] = new Keyframe(m[0], RPD.w);

		ksRotX2[1] = new Keyframe(m[1], RPU.x); ksRotY2[1] = new Keyframe(m[1], RPU.y); ksRotZ2[1] = new Keyframe(m[1], RPU.z); ksRotW2[1] = new Keyframe(m[1], RPU.w);
		ksRotX2[2] = new Keyframe(m[2], RPU.x); ksRotY2[2] = new Keyframe(m[2], RPU.y); ksRotZ2[2] = new Keyframe(m[2], RPU.z); ksRotW2[2] = new Keyframe(m[2], RPU.w);

		ksRotX2[3] = new Keyframe(m[3], RPD.x); ksRotY2[3] = new Keyframe(m[3], RPD.y); ksRotZ2[3] = new Keyframe(m[3], RPD.z); ksRotW2[3] = new Keyframe(m[3], RPD.w);
		ksRotX2[4] = new Keyframe(m[4], RPU.x); ksRotY2[4] = new Keyframe(m[4], RPU.y); ksRotZ2[4] = new Keyframe(m[4], RPU.z); ksRotW2[4] = new Keyframe(m[4], RPU.w);

		ksRotX2[5] = new Keyframe(m[5], RPU.x); ksRotY2[5] = new Keyframe(m[5], RPU.y); ksRotZ2[5] = new Keyframe(m[5], RPU.z); ksRotW2[5] = new Keyframe(m[5], RPU.w);

		ksRotX2[6] = new Keyframe(m[6], RPD.x); ksRotY2[6] = new Keyframe(m[6], RPD.y); ksRotZ2[6] = new Keyframe(m[6], RPD.z); ksRotW2[6] = new Keyframe(m[6], RPD.w);
		ksRotX2[7] = new Keyframe(m[7], RPU.x); ksRotY2[7] = new Keyframe(m[7], RPU.y); ksRotZ2[7] = new Keyframe(m[7], RPU.z); ksRotW2[7] = new Keyframe(m[7], RPU.w);

		ksRotX2[8] = new Keyframe(m[8], RPU.x); ksRotY2[8] = new Keyframe(m[8], RPU.y); ksRotZ2[8] = new Keyframe(m[8], RPU.z); ksRotW2[8] = new Keyframe(m[8], RPU.w);
		ksRotX2[9] = new Keyframe(m[9], RPD.x); ksRotY2[9] = new Keyframe(m[9], RPD.y); ksRotZ2[9] = new Keyframe(m[9], RPD.z); ksRotW2[9] = new Keyframe(m[9], RPD.w);

		ksRotX2[10] = new Keyframe(m[10], RPU.x); ksRotY2[10] = new Keyframe(m[10], RPU.y); ksRotZ2[10] = new Keyframe(m[10], RPU.z); ksRotW2[10] = new Keyframe(m[10], RPU.w);
		ksRotX2[11] = new Keyframe(m[11], RPU.x); ksRotY2[11] = new Keyframe(m[11], RPU.y); ksRotZ2[11] = new Keyframe(m[11], RPU.z); ksRotW2[11] = new Keyframe(m[11], RPU.w);

		ksRotX2[12] = new Keyframe(m[12], RPD.x); ksRotY2[12] = new Keyframe(m[12], RPD.y); ksRotZ2[12] = new Keyframe(m[12], RPD.z); ksRotW2[12] = new Keyframe(m[12], RPD.w);
		ksRotX2[13] = new Keyframe(m[13], RPU.x); ksRotY2[13] = new Keyframe(m[13], RPU.y); ksRotZ2[13] = new Keyframe(m[13], RPU.z); ksRotW2[13] = new Keyframe(m[13], RPU.w);

		ksRotX2[14] = new Keyframe(m[14], RPU.x); ksRotY2[14] = new Keyframe(m[14], RPU.y); ksRotZ2[14] = new Keyframe(m[14], RPU.z); ksRotW2[14] = new Keyframe(m[14], RPU.w);
		// The closing key at 1.5 is RPD when CombineBeats.kdR is set and RPU otherwise.
		if (CombineBeats.kdR)
		{ ksRotX2[15] = new Keyframe(m[15], RPD.x); ksRotY2[15] = new Keyframe(m[15], RPD.y); ksRotZ2[15] = new Keyframe(m[15], RPD.z); ksRotW2[15] = new Keyframe(m[15], RPD.w); }
		else
		{ ksRotX2[15] = new Keyframe(m[15], RPU.x); ksRotY2[15] = new Keyframe(m[15], RPU.y); ksRotZ2[15] = new Keyframe(m[15], RPU.z); ksRotW2[15] = new Keyframe(m[15], RPU.w); }

		// Outside combining, the closing key is RPD regardless of kdR, matching slot 0.
		if (!CombineBeats.isCombine)
		{ ksRotX2[15] = new Keyframe(m[15], RPD.x); ksRotY2[15] = new Keyframe(m[15], RPD.y); ksRotZ2[15] = new Keyframe(m[15], RPD.z); ksRotW2[15] = new Keyframe(m[15], RPD.w); }
		

		animControl.AssignKickRP1 (ksRotX2, ksRotY2);
		animControl.AssignKickRP2 (ksRotZ2, ksRotW2);

		if (CombineBeats.isCombine)
		{
			ksRotX3 = new Keyframe[17]; ksRotY3 = new Keyframe[17]; ksRotZ3 = new Keyframe[17]; ksRotW3 = new Keyframe[17]; 
		}
		else
		{
			ksRotX3 = new Keyframe[16]; ksRotY3 = new Keyframe[16]; ksRotZ3 = new Keyframe[16]; ksRotW3 = new Keyframe[16];
		}


		// m already carries the offset from the RP block, so it is reused here without shifting
		// again.
		if (beginningTime != 0)
		{ ksRotX3[16] = new Keyframe(0, RBU.x); ksRotY3[16] = new Keyframe(0, RBU.y); ksRotZ3[16] = new Keyframe(0, RBU.z); ksRotW3[16] = new Keyframe(0, RBU.w); }
		if (CombineBeats.isCombine && beginningTime == 0)
		{ ksRotX3[16] = new Keyframe(m[16], RBD.x); ksRotY3[16] = new Keyframe(m[16], RBD.y); ksRotZ3[16] = new Keyframe(m[16], RBD.z); ksRotW3[16] = new Keyframe(m[16], RBD.w); }

		// The RB keys follow the RP keys slot for slot, with RBU/RBD in place of RPU/RPD.
		ksRotX3[0] = new Keyframe(m[0], RBD.x); ksRotY3[0] = new Keyframe(m[0], RBD.y); ksRotZ3[0] = new Keyframe(m[0], RBD.z); ksRotW3[0] = new Keyframe(m[0], RBD.w);

		ksRotX3[1] = new Keyframe(m[1], RBU.x); ksRotY3[1] = new Keyframe(m[1], RBU.y); ksRotZ3[1] = new Keyframe(m[1], RBU.z); ksRotW3[1] = new Keyframe(m[1], RBU.w);
		ksRotX3[2] = new Keyframe(m[2], RBU.x); ksRotY3[2] = new Keyframe(m[2], RBU.y); ksRotZ3[2] = new Keyframe(m[2], RBU.z); ksRotW3[2] = new Keyframe(m[2], RBU.w);

		ksRotX3[3] = new Keyframe(m[3], RBD.x); ksRotY3[3] = new Keyframe(m[3], RBD.y); ksRotZ3[3] = new Keyframe(m[3], RBD.z); ksRotW3[3] = new Keyframe(m[3], RBD.w);
		ksRotX3[4] = new Keyframe(m[4], RBU.x); ksRotY3[4] = new Keyframe(m[4], RBU.y); ksRotZ3[4] = new Keyframe(m[4], RBU.z); ksRotW3[4] = new Keyframe(m[4], RBU.w);

		ksRotX3[5] = new Keyframe(m[5], RBU.x); ksRotY3[5] = new Keyframe(m[5], RBU.y); ksRotZ3[5] = new Keyframe(m[5], RBU.z); ksRotW3[5] = new Keyframe(m[5], RBU.w);

		ksRotX3[6] = new Keyframe(m[6], RBD.x); ksRotY3[6] = new Keyframe(m[6], RBD.y); ksRotZ3[6] = new Keyframe(m[6], RBD.z); ksRotW3[6] = new Keyframe(m[6], RBD.w);
		ksRotX3[7] = new Keyframe(m[7], RBU.x); ksRotY3[7] = new Keyframe(m[7], RBU.y); ksRotZ3[7] = new Keyframe(m[7], RBU.z); ksRotW3[7] = new Keyframe(m[7], RBU.w);

		ksRotX3[8] = new Keyframe(m[8], RBU.x); ksRotY3[8] = new Keyframe(m[8], RBU.y); ksRotZ3[8] = new Keyframe(m[8], RBU.z); ksRotW3[8] = new Keyframe(m[8], RBU.w);
		ksRotX3[9] = new Keyframe(m[9], RBD.x); ksRotY3[9] = new Keyframe(m[9], RBD.y); ksRotZ3[9] = new Keyframe(m[9], RBD.z); ksRotW3[9] = new Keyframe(m[9], RBD.w);

		ksRotX3[10] = new Keyframe(m[10], RBU.x); ksRotY3[10] = new Keyframe(m[10], RBU.y); ksRotZ3[10] = new Keyframe(m[10], RBU.z); ksRotW3[10] = new Keyframe(m[10], RBU.w);
		ksRotX3[11] = new Keyframe(m[11], RBU.x); ksRotY3[11] = new Keyframe(m[11], RBU.y); ksRotZ3[11] = new Keyframe(m[11], RBU.z); ksRotW3[11] = new Keyframe(m[11], RBU.w);

		ksRotX3[12] = new Keyframe(m[12], RBD.x); ksRotY3[12] = new Keyframe(m[12], RBD.y); ksRotZ3[12] = new Keyframe(m[12], RBD.z); ksRotW3[12] = new Keyframe(m[12], RBD.w);
		ksRotX3[13] = new Keyframe(m[13], RBU.x); ksRotY3[13] = new Keyframe(m[13], RBU.y); ksRotZ3[13] = new Keyframe(m[13], RBU.z); ksRotW3[13] = new Keyframe(m[13], RBU.w);

		ksRotX3[14] = new Keyframe(m[14], RBU.x); ksRotY3[14] = new Keyframe(m[14], RBU.y); ksRotZ3[14] = new Keyframe(m[14], RBU.z); ksRotW3[14] = new Keyframe(m[14], RBU.w);
		if (CombineBeats.kdR)
		{ ksRotX3[15] = new Keyframe(m[15], RBD.x); ksRotY3[15] = new Keyframe(m[15], RBD.y); ksRotZ3[15] = new Keyframe(m[15], RBD.z); ksRotW3[15] = new Keyframe(m[15], RBD.w); }
		else
		{ ksRotX3[15] = new Keyframe(m[15], RBU.x); ksRotY3[15] = new Keyframe(m[15], RBU.y); ksRotZ3[15] = new Keyframe(m[15], RBU.z); ksRotW3[15] = new Keyframe(m[15], RBU.w); }

		if (!CombineBeats.isCombine)
		{ ksRotX3[15] = new Keyframe(m[15], RBD.x); ksRotY3[15] = new Keyframe(m[15], RBD.y); ksRotZ3[15] = new Keyframe(m[15], RBD.z); ksRotW3[15] = new Keyframe(m[15], RBD.w); }


		animControl.AssignKickRB1 (ksRotX3, ksRotY3);
		animControl.AssignKickRB2 (ksRotZ3, ksRotW3);





		// Left pedal: 15 keys for the bar, plus slot 15 only in a combined bar.
		if (CombineBeats.isCombine)
		{
			ksRotX4 = new Keyframe[16]; ksRotY4 = new Keyframe[16]; ksRotZ4 = new Keyframe[16]; ksRotW4 = new Keyframe[16];
		}
		else
		{
			ksRotX4 = new Keyframe[15]; ksRotY4 = new Keyframe[15]; ksRotZ4 = new Keyframe[15]; ksRotW4 = new Keyframe[15];
		}
		// LPD/LBD fall at 0.093, 0.468, 0.843 and 1.031, the Full first-track hits with second
		// argument 0.6. Each has an LPU/LBU key 0.05 before and 0.07 after. Index 15 is
		// beginningTime × totalToCombine and is not shifted.
		float[] o = {0f, 0.043f, 0.093f, 0.163f, 0.418f, 0.468f, 0.538f, 0.793f, 0.843f, 0.913f, 0.981f, 
			1.031f, 1.101f, 1.171f, 1.5f, beginningTime * CombineBeats.totalToCombine };

		if (beginningTime != 0)
		{
			for (int i = 0; i < o.Length - 1; i++)
				o[i] = o[i] + beginningTime;

			ksRotX4[15] = new Keyframe(0, LPU.x); ksRotY4[15] = new Keyframe(0, LPU.y); ksRotZ4[15] = new Keyframe(0, LPU.z); ksRotW4[15] = new Keyframe(0, LPU.w); }
		// With offset zero o[15] is 0, so slot 15 repeats slot 0's LPU key at time 0.
		if (CombineBeats.isCombine && beginningTime == 0)
		{ ksRotX4[15] = new Keyframe(o[15], LPU.x); ksRotY4[15] = new Keyframe(o[15], LPU.y); ksRotZ4[15] = new Keyframe(o[15], LPU.z); ksRotW4[15] = new Keyframe(o[15], LPU.w); }

		// LPU is held from 0 to 0.043, 0.05 before the first left-pedal hit.
		ksRotX4[0] = new Keyframe(o[0], LPU.x); ksRotY4[0] = new Keyframe(o[0], LPU.y); ksRotZ4[0] = new Keyframe(o[0], LPU.z); ksRotW4[0] = new Keyframe(o[0], LPU.w);
		ksRotX4[1] = new Keyframe(o[1], LPU.x); ksRotY4[1] = new Keyframe(o[1], LPU.y); ksRotZ4[1] = new Keyframe(o[1], LPU.z); ksRotW4[1] = new Keyframe(o[1], LPU.w);

		ksRotX4[2] = new Keyframe(o[2], LPD.x); ksRotY4[2] = new Keyframe(o[2], LPD.y); ksRotZ4[2] = new Keyframe(o[2], LPD.z); ksRotW4[2] = new Keyframe(o[2], LPD.w);
		ksRotX4[3] = new Keyframe(o[3], LPU.x); ksRotY4[3] = new Keyframe(o[3], LPU.y); ksRotZ4[3] = new Keyframe(o[3], LPU.z); ksRotW4[3] = new Keyframe(o[3], LPU.w);

		ksRotX4[4] = new Keyframe(o[4], LPU.x); ksRotY4[4] = new Keyframe(o[4], LPU.y); ksRotZ4[4] = new Keyframe(o[4], LPU.z); ksRotW4[4] = new Keyframe(o[4], LPU.w);

		ksRotX4[5] = new Keyframe(o[5], LPD.x); ksRotY4[5] = new Keyframe(o[5], LPD.y); ksRotZ4[5] = new Keyframe(o[5], LPD.z); ksRotW4[5] = new Keyframe(o[5], LPD.w);
		ksRotX4[6] = new Keyframe(o[6], LPU.x); ksRotY4[6] = new Keyframe(o[6], LPU.y); ksRotZ4[6] = new Keyframe(o[6], LPU.z); ksRotW4[6] = new Keyframe(o[6], LPU.w);

		ksRotX4[7] = new Keyframe(o[7], LPU.x); ksRotY4[7] = new Keyframe(o[7], LPU.y); ksRotZ4[7] = new Keyframe(o[7], LPU.z); ksRotW4[7] = new Keyframe(o[7], LPU.w);

		ksRotX4[8] = new Keyframe(o[8], LPD.x); ksRotY4[8] = new Keyframe(o[8], LPD.y); ksRotZ4[8] = new Keyframe(o[8], LPD.z); ksRotW4[8] = new Keyframe(o[8], LPD.w);
		ksRotX4[9] = new Keyframe(o[9], LPU.x); ksRotY4[9] = new Keyframe(o[9], LPU.y); ksRotZ4[9] = new Keyframe(o[9], LPU.z); ksRotW4[9] = new Keyframe(o[9], LPU.w);

		ksRotX4[10] = new Keyframe(o[10], LPU.x); ksRotY4[10] = new Keyframe(o[10], LPU.y); ksRotZ4[10] = new Keyframe(o[10], LPU.z); ksRotW4[10] = new Keyframe(o[10], LPU.w);
		ksRotX4[11] = new Keyframe(o[11], LPD.x); ksRotY4[11] = new Keyframe(o[11], LPD.y); ksRotZ4[11] = new Keyframe(o[11], LPD.z); ksRotW4[11] = new Keyframe(o[11], LPD.w);

		ksRotX4[12] = new Keyframe(o[12], LPU.x); ksRotY4[12] = new Keyframe(o[12], LPU.y); ksRotZ4[12] = new Keyframe(o[12], LPU.z); ksRotW4[12] = new Keyframe(o[12], LPU.w);
		ksRotX4[13] = new Keyframe(o[13], LPU.x); ksRotY4[13] = new Keyframe(o[13], LPU.y); ksRotZ4[13] = new Keyframe(o[13], LPU.z); ksRotW4[13] = new Keyframe(o[13], LPU.w);

		// The closing key at 1.5 is LPD only when kdL is set, and no non-combined override
		// follows, unlike the right pedal.
		if (CombineBeats.kdL)
		{ ksRotX4[14] = new Keyframe(o[14], LPD.x); ksRotY4[14] = new Keyframe(o[14], LPD.y); ksRotZ4[14] = new Keyframe(o[14], LPD.z); ksRotW4[14] = new Keyframe(o[14], LPD.w); }
		else
		{ ksRotX4[14] = new Keyframe(o[14], LPU.x); ksRotY4[14] = new Keyframe(o[14], LPU.y); ksRotZ4[14] = new Keyframe(o[14], LPU.z); ksRotW4[14] = new Keyframe(o[14], LPU.w); }


		animControl.AssignKickLP1 (ksRotX4, ksRotY4);
		animControl.AssignKickLP2 (ksRotZ4, ksRotW4);



		if (CombineBeats.isCombine)
		{
			ksRotX5 = new Keyframe[16]; ksRotY5 = new Keyframe[16]; ksRotZ5 = new Keyframe[16]; ksRotW5 = new Keyframe[16];
		}
		else
		{
			ksRotX5 = new Keyframe[15]; ksRotY5 = new Keyframe[15]; ksRotZ5 = new Keyframe[15]; ksRotW5 = new Keyframe[15];
		}
		// o was shifted in the LP block and is reused here unchanged.
		if (beginningTime != 0)
		{ ksRotX5[15] = new Keyframe(0, LBU.x); ksRotY5[15] = new Keyframe(0, LBU.y); ksRotZ5[15] = new Keyframe(0, LBU.z); ksRotW5[15] = new Keyframe(0, LBU.w); }
		if (CombineBeats.isCombine && beginningTime == 0)
		{ ksRotX5[15] = new Keyframe(o[15], LBU.x); ksRotY5[15] = new Keyframe(o[15], LBU.y); ksRotZ5[15] = new Keyframe(o[15], LBU.z); ksRotW5[15] = new Keyframe(o[15], LBU.w); }

		// The LB keys mirror the LP keys slot for slot, with LBU/LBD.
		ksRotX5[0] = new Keyframe(o[0], LBU.x); ksRotY5[0] = new Keyframe(o[0], LBU.y); ksRotZ5[0] = new Keyframe(o[0], LBU.z); ksRotW5[0] = new Keyframe(o[0], LBU.w);
		ksRotX5[1] = new Keyframe(o[1], LBU.x); ksRotY5[1] = new Keyframe(o[1], LBU.y); ksRotZ5[1] = new Keyframe(o[1], LBU.z); ksRotW5[1] = new Keyframe(o[1], LBU.w);

		ksRotX5[2] = new Keyframe(o[2], LBD.x); ksRotY5[2] = new Keyframe(o[2], LBD.y); ksRotZ5[2] = new Keyframe(o[2], LBD.z); ksRotW5[2] = new Keyframe(o[2], LBD.w);
		ksRotX5[3] = new Keyframe(o[3], LBU.x); ksRotY5[3] = new Keyframe(o[3], LBU.y); ksRotZ5[3] = new Keyframe(o[3], LBU.z); ksRotW5[3] = new Keyframe(o[3], LBU.w);

		ksRotX5[4] = new Keyframe(o[4], LBU.x); ksRotY5[4] = new Keyframe(o[4], LBU.y); ksRotZ5[4] = new Keyframe(o[4], LBU.z); ksRotW5[4] = new Keyframe(o[4], LBU.w);

		ksRotX5[5] = new Keyframe(o[5], LBD.x); ksRotY5[5] = new Keyframe(o[5], LBD.y); ksRotZ5[5] = new Keyframe(o[5], LBD.z); ksRotW5[5] = new Keyframe(o[5], LBD.w);
		ksRotX5[6] = new Keyframe(o[6], LBU.x); ksRotY5[6] = new Keyframe(o[6], LBU.y); ksRotZ5[6] = new Keyframe(o[6], LBU.z); ksRotW5[6] = new Keyframe(o[6], LBU.w);

		ksRotX5[7] = new Keyframe(o[7], LBU.x); ksRotY5[7] = new Keyframe(o[7], LBU.y); ksRotZ5[7] = new Keyframe(o[7], LBU.z); ksRotW5[7] = new Keyframe(o[7], LBU.w);

		ksRotX5[8] = new Keyframe(o[8], LBD.x); ksRotY5[8] = new Keyframe(o[8], LBD.y); ksRotZ5[8] = new Keyframe(o[8], LBD.z); ksRotW5[8] = new Keyframe(o[8], LBD.w);
		ksRotX5[9] = new Keyframe(o[9], LBU.x); ksRotY5[9] = new Keyframe(o[9], LBU.y); ksRotZ5[9] = new Keyframe(o[9], LBU.z); ksRotW5[9] = new Keyframe(o[9], LBU.w);

		ksRotX5[10] = new Keyframe(o[10], LBU.x); ksRotY5[10] = new Keyframe(o[10], LBU.y); ksRotZ5[10] = new Keyframe(o[10], LBU.z); ksRotW5[10] = new Keyframe(o[10], LBU.w);
		ksRotX5[11] = new Keyframe(o[11], LBD.x); ksRotY5[11] = new Keyframe(o[11], LBD.y); ksRotZ5[11] = new Keyframe(o[11], LBD.z); ksRotW5[11] = new Keyframe(o[11], LBD.w);

		ksRotX5[12] = new Keyframe(o[12], LBU.x); ksRotY5[12] = new Keyframe(o[12], LBU.y); ksRotZ5[12] = new Keyframe(o[12], LBU.z); ksRotW5[12] = new Keyframe(o[12], LBU.w);
		ksRotX5[13] = new Keyframe(o[13], LBU.x); ksRotY5[13] = new Keyframe(o[13], LBU.y); ksRotZ5[13] = new Keyframe(o[13], LBU.z); ksRotW5[13] = new Keyframe(o[13], LBU.w);

		// Keyed by the same kdL value as the LP closing key, so the two always agree.
		if (CombineBeats.kdL)
		{ ksRotX5[14] = new Keyframe(o[14], LBD.x); ksRotY5[14] = new Keyframe(o[14], LBD.y); ksRotZ5[14] = new Keyframe(o[14], LBD.z); ksRotW5[14] = new Keyframe(o[14], LBD.w); }
		else
		{ ksRotX5[14] = new Keyframe(o[14], LBU.x); ksRotY5[14] = new Keyframe(o[14], LBU.y); ksRotZ5[14] = new Keyframe(o[14], LBU.z); ksRotW5[14] = new Keyframe(o[14], LBU.w); }


		animControl.AssignKickLB1 (ksRotX5, ksRotY5);
		animControl.AssignKickLB2 (ksRotZ5, ksRotW5);

		// The checks above read these static flags before they are written here. Any later read
		// sees kdR true and kdL false, which matches this pattern's own opening poses, RPD and LPU
		// at time 0.
		CombineBeats.kdR = true; CombineBeats.kdL = false;

		// Called only after every Assign call above has delivered its data.
		animControl.AnimInfoReceived ();
	}











	/// <summary>
	/// Composites three lists of hits shifted by timeBeinningF. The first track gets nine hits with
	/// second argument 1 or 0.6, the A track two with 1, and the B track four with 0.7. Start uses
	/// the same times for the kick, snare and hi-hat animation, so a list changed here needs its
	/// matching table in Start changed too.
	/// </summary>
	void Full ()
	{

		// PCMAll is set before compositing. Third and Half set it to PCMBuffer2 and PCMBuffer3, so
		// after Start's calls (Full, Half, Third) it is left on PCMBuffer2.
		SSref.PCMAll = SSref.PCMBuffer;

		// Local x hides the class field x.
		float[] x = {0f, 0.093f, 0.281f, 0.468f, 0.562f, 0.750f, 0.843f, 0.937f, 1.031f };

		float beginning = CombineBeats.timeBeinningF;

		// Unlike the tables in Start, every entry here is shifted.
		if (beginning != 0)
		{ for (int i = 0; i < x.Length; i++) x[i] = x[i] + beginning; }

		SSref.CompositeSampleOntoTrack (x [0], 1f); 
		SSref.CompositeSampleOntoTrack (x [1], 0.6f); SSref.CompositeSampleOntoTrack (x [2], 1f); SSref.CompositeSampleOntoTrack (x [3], 0.6f);
		SSref.CompositeSampleOntoTrack (x [4], 1f); SSref.CompositeSampleOntoTrack (x [5], 1f); SSref.CompositeSampleOntoTrack (x [6], 0.6f); 
		SSref.CompositeSampleOntoTrack (x [7], 1f); SSref.CompositeSampleOntoTrack (x [8], 0.6f);


		// A-track hits at 0.375 and 1.125.
		float[] y = {0.375f, 1.125f };

		if (beginning != 0)
		{ for (int i = 0; i < y.Length; i++) y[i] = y[i] + beginning; }

		SSref.CompositeSampleOntoTrackA (y [0], 1f); SSref.CompositeSampleOntoTrackA (y [1], 1f); 

		// Local z hides the class field z; these are four B-track hits spaced 0.375 apart.
		float[] z = {0f, 0.375f, 0.750f, 1.125f };

		if (beginning != 0)
		{ for (int i = 0; i < z.Length; i++) z[i] = z[i] + beginning; }

		SSref.CompositeSampleOntoTrackB (z [0], 0.7f); SSref.CompositeSampleOntoTrackB (z [1], 0.7f); 
		SSref.CompositeSampleOntoTrackB (z [2], 0.7f); SSref.CompositeSampleOntoTrackB (z [3], 0.7f); 

	}






	/// <summary>
	/// Same structure as Full on PCMBuffer2, offset by timeBeinningT, with every time about 4/3 of
	/// Full's. For example 0.093 becomes 0.125 and 0.281 becomes 0.375, and the A hits move from
	/// 0.375 and 1.125 to 0.5 and 1.5.
	/// </summary>
	void Third ()
	{

		SSref.PCMAll = SSref.PCMBuffer2;

		// Same order of second arguments as Full's first track: 1, 0.6, 1, 0.6, 1, 1, 0.6, 1, 0.6.
		float[] x = {0f, 0.125f, 0.375f, 0.625f, 0.750f, 1.000f, 1.125f, 1.250f, 1.375f };

		float beginning = CombineBeats.timeBeinningT;

		if (beginning != 0)
		{ for (int i = 0; i < x.Length; i++) x[i] = x[i] + beginning; }

		SSref.CompositeSampleOntoTrack2 (x [0], 1f); 
		SSref.CompositeSampleOntoTrack2 (x [1], 0.6f); SSref.CompositeSampleOntoTrack2 (x [2], 1f); SSref.CompositeSampleOntoTrack2 (x [3], 0.6f);
		SSref.CompositeSampleOntoTrack2 (x [4], 1f); SSref.CompositeSampleOntoTrack2 (x [5], 1f); SSref.CompositeSampleOntoTrack2 (x [6], 0.6f); 
		SSref.CompositeSampleOntoTrack2 (x [7], 1f); SSref.CompositeSampleOntoTrack2 (x [8], 0.6f);


		// B-track spacing is 0.5 here against 0.375 in Full.
		float[] y = {0.5f, 1.5f };

		if (beginning != 0)
		{ for (int i = 0; i < y.Length; i++) y[i] = y[i] + beginning; }

		SSref.CompositeSampleOntoTrack2A (y [0], 1f); SSref.CompositeSampleOntoTrack2A (y [1], 1f); 

		float[] z = {0f, 0.5f, 1.0f, 1.5f };

		if (beginning != 0)
		{ for (int i = 0; i < z.Length; i++) z[i] = z[i] + beginning; }

		SSref.CompositeSampleOntoTrack2B (z [0], 0.7f); SSref.CompositeSampleOntoTrack2B (z [1], 0.7f); 
		SSref.CompositeSampleOntoTrack2B (z [2], 0.7f); SSref.CompositeSampleOntoTrack2B (z [3], 0.7f); 

	}





	/// <summary>
	/// Same structure as Full on PCMBuffer3, offset by timeBeinningH, with every time doubled. For
	/// example 0.093 becomes 0.187 and 0.375 becomes 0.75, and the last B hit moves from 1.125 to
	/// 2.25.
	/// </summary>
	void Half ()
	{

		SSref.PCMAll = SSref.PCMBuffer3;

		float[] x = {0f, 0.187f, 0.562f, 0.937f, 1.125f, 1.500f, 1.687f, 1.875f, 2.062f };

		float beginning = CombineBeats.timeBeinningH;

		if (beginning != 0)
		{ for (int i = 0; i < x.Length; i++) x[i] = x[i] + beginning; }


		SSref.CompositeSampleOntoTrack3 (x [0], 1f); 
		SSref.CompositeSampleOntoTrack3 (x [1], 0.6f); SSref.CompositeSampleOntoTrack3 (x [2], 1f); SSref.CompositeSampleOntoTrack3 (x [3], 0.6f);
		SSref.CompositeSampleOntoTrack3 (x [4], 1f); SSref.CompositeSampleOntoTrack3 (x [5], 1f); SSref.CompositeSampleOntoTrack3 (x [6], 0.6f); 
		SSref.CompositeSampleOntoTrack3 (x [7], 1f); SSref.CompositeSampleOntoTrack3 (x [8], 0.6f);


		float[] y = {0.75f, 2.25f };

		if (beginning != 0)
		{ for (int i = 0; i < y.Length; i++) y[i] = y[i] + beginning; }


		SSref.CompositeSampleOntoTrack3A (y [0], 1f); SSref.CompositeSampleOntoTrack3A (y [1], 1f); 

		float[] z = {0f, 0.75f, 1.5f, 2.25f };

		if (beginning != 0)
		{ for (int i = 0; i < z.Length; i++) z[i] = z[i] + beginning; }

		SSref.CompositeSampleOntoTrack3B (z [0], 0.7f); SSref.CompositeSampleOntoTrack3B (z [1], 0.7f); 
		SSref.CompositeSampleOntoTrack3B (z [2], 0.7f); SSref.CompositeSampleOntoTrack3B (z [3], 0.7f); 		

		// Assign runs 0.05 seconds later through Unity's Invoke, after the rest of Start has
		// finished. The method is found by this string name, so renaming Assign requires changing
		// it here.
		Invoke ("Assign", 0.05f);
	}


	/// <summary>
	/// Outside combining it calls SSref.Assign(0); while combining it only notifies animControl
	/// through AudioCreated.
	/// </summary>
	void Assign()
	{
		if (!CombineBeats.isCombine)
			SSref.Assign (0);
		else
			animControl.AudioCreated ();
	}
	
}
