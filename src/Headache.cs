/*
 * Builds one drum fill. It composites samples onto three audio tracks and, from the same beat
 * grid, builds the hit curves and keyframe arrays that it hands to animControl. Awake sets the
 * accepted-hit and stick flags and calls Set. When timeBeinningF is 0, Awake also copies the
 * starting poses into the stick scripts and ManagerN. Start first runs Full, Half and Third, each
 * of which points SSref.PCMAll at its own buffer and composites samples at offset times; Half also
 * schedules Assign. Start then keys the kick, snare and hihat curves, both sticks and both legs,
 * and ends with animControl.AnimInfoReceived. CombineBeats flags choose array sizes and closing
 * keys when fills are chained.
 */
using UnityEngine;

/// <summary>
/// The pose values used below (spl, srl, srul, srdl, hpr, hrr, hrur, hrdr, RPU, RPD, RBU, RBD, LPU,
/// LPD, LBU, LBD), the ksRot/ksPos keyframe arrays, SSref and Set are not declared here and come
/// from BaseFillsNew.
/// </summary>
public class Headache : BaseFillsNew
{
	#region Variables
	/// <summary>
	/// Receives every curve and keyframe array that Start builds, through its Assign methods,
	/// followed by AnimInfoReceived. Assign also calls its AudioCreated when combining. It must be
	/// assigned before Start runs, because every one of these calls goes through it.
	/// </summary>
	public AnimationControl animControl;
	/// <summary>
	/// Used in pairs that are passed together: curve with curve90 to AssignKick, curve1 with
	/// curve10 to AssignSnare, and curve2 with curve20 to AssignHihat. In each pair the second
	/// curve has the same key times as the first.
	/// </summary>
	AnimationCurve curve = new AnimationCurve(), curve90 = new AnimationCurve(), curve1 = new AnimationCurve(),
		curve10 = new AnimationCurve(), curve2 = new AnimationCurve(), curve20 = new AnimationCurve(); //beats
	/// <summary>
	/// z is the raised value of curve90, and x is the raised value of curve10 and curve20, in place
	/// of the 1 their partner curves use.
	/// </summary>
	float z = 0.04f, x = 0.05f; //the hit width

	#endregion

	#region Info and working
	/// <summary>
	/// Unity runs Awake before Start on the same object, so the flags and published poses set here
	/// are in place before any curve is built.
	/// </summary>
	void Awake()
	{
		//if we're not combining, then reset the audio listener track to 0
		if (!CombineBeats.isCombine)
			SSref.TrackDurAssign(0);
		
		//start with some accepted hits initially - means we can kick the ball
		KickAnim.isKick = true; SnareAnim.isSnare = true; HihatAnim.isHihat = true;
		
		//start with any stick accepted - you can hit with both wands
		RightStickAnimationScript.isRstickUsed = true;
		LeftStickAnimationScript.isLstickUsed = true;
		
		//start with both knees accepted
		KickThreeDAnimL.isKickL = true;
		KickThreeDAnimR.isKickR = true;


		//we only need to assign our orignal starting positions if we're being combined - and if timebeinning are default
		
		Set(); //set this fill's starting positions for both wands
			
		// Set is called just above, so spl, srl, hpr, hrur and the four knee values hold whatever
		// Set leaves in them when they are copied here. The copy depends only on timeBeinningF
		// being 0, not on isCombine, so a standalone fill with no offset also publishes its poses.
		if (CombineBeats.timeBeinningF == 0)
		{
			//if we're being combined, then store these starting positions in array for after
			LeftStickAnimationScript.LSstartingPos = spl;
			LeftStickAnimationScript.LSstartingRot = srl;
			RightStickAnimationScript.RSstartingPos = hpr;
			RightStickAnimationScript.RSstartingRot = hrur;
			
			//do it for the knee rots
			ManagerN.kpLStartRot = LPU;
			ManagerN.kbLStartRot = LBU;
			ManagerN.kpRStartRot = RPU;
			ManagerN.kbRStartRot = RBU;
		}
		
		
	}
	
	/// <summary>
	/// Order matters: the three audio methods run first, then the three hit curves, then each
	/// limb's keyframes, each passed to animControl as soon as it is complete. AnimInfoReceived
	/// comes after every Assign call. CombineBeats.kdR is read while the right leg is keyed and is
	/// only overwritten at the very end.
	/// </summary>
	void Start()
	{
		Full(); //we want to create our audio buffers
		// Half schedules Assign through Invoke. That call cannot run before Start returns, so
		// Third, called next, has already composited and set PCMAll to PCMBuffer2 by the time
		// Assign reads it.
		Half();
		Third();

		// This is the same timeBeinningF that Full adds to its sample times, so the kick, snare
		// and hihat windows stay aligned with Full's composited samples. Half and Third use other
		// offsets.
		float totalST = CombineBeats.timeBeinningF; //the offset
		
		//kicks in the right positions
		float[] kickArray = new float[50]{0, 0.02f, 0.04f,		0.105f, 0.125f, 0.145f, 0.165f,		0.23f, 0.25f, 0.27f, 0.29f,
			0.355f, 0.375f, 0.395f, 0.415f,		0.48f, 0.5f, 0.52f, 0.54f,		0.605f, 0.625f, 0.645f, 0.665f,
			0.73f, 0.75f, 0.77f, 0.79f,		0.855f, 0.875f, 0.895f, 0.915f,		0.98f, 1, 1.02f, 1.04f,
			1.105f, 1.125f, 1.145f, 1.165f,		1.23f, 1.25f, 1.27f, 1.29f,
			1.355f, 1.375f, 1.395f, 1.415f,		1.5f,1.5f * CombineBeats.totalToCombine, totalST - 0.02f};
		// kickArray slots 0-47 are hit times. They are keyed in a 1,1,0,0 cycle, so the value is 1
		// over 0-0.02, 0.125-0.145, and so on up to 1.375-1.395, then 0 from 1.395 to 1.5. That
		// gives twelve windows spaced 0.125 apart, the same spacing as fourFull in Full. Slot 48
		// is 1.5 times totalToCombine and slot 49 is totalST minus 0.02.
		if (totalST != 0)
		{
			// Length - 2 leaves slots 48 and 49 unshifted, because they already hold absolute
			// times. With totalST 3, slot 0 becomes 3 and slot 47 becomes 4.5, while slot 49 stays
			// at 2.98.
			for (int i = 0; i < kickArray.Length - 2; i++) //offset and adjust by total time to combine
				kickArray[i] += totalST;
			
			//and stagger end and new start to prevent crackle
			curve.AddKey(0, 0); 
			// With an offset, both kick curves are pinned at 0 at time 0 and again at totalST -
			// 0.02. For totalST 3, the keys at 0 and 2.98 hold them at 0 until 0.02 before the
			// first window opens at 3.
			curve90.AddKey(0, 0);
			curve.AddKey(kickArray[49], 0); 
			curve90.AddKey(kickArray[49], 0);
		}
		// isCombine and a nonzero totalST are tested separately. A combined fill at offset 0 gets
		// only this closing key, while a standalone fill with an offset gets only the two leading
		// keys.
		if (CombineBeats.isCombine)
		{
			// This 0 key closes the curve at the end of the combined run, for example at 3 when
			// totalToCombine is 2. Slot 48 was not shifted.
			curve.AddKey(kickArray[48], 0);
			curve90.AddKey(kickArray[48], 0);
		}
		// The indices are hard-coded in a 1,1,0,0 cycle: slots 0 (0) and 1 (0.02) get 1, slots 2
		// (0.04) and 3 (0.105) get 0, slots 4 (0.125) and 5 (0.145) get 1, and so on. Inserting or
		// removing an array entry would shift every later window out of this pairing.
		curve.AddKey(kickArray[0], 1);
		curve.AddKey(kickArray[1], 1);
		curve.AddKey(kickArray[2], 0);
		curve.AddKey(kickArray[3], 0);
		curve.AddKey(kickArray[4], 1);
		curve.AddKey(kickArray[5], 1);
		curve.AddKey(kickArray[6], 0);
		curve.AddKey(kickArray[7], 0);
		curve.AddKey(kickArray[8], 1);
		curve.AddKey(kickArray[9], 1);
		curve.AddKey(kickArray[10], 0);
		curve.AddKey(kickArray[11], 0);
		curve.AddKey(kickArray[12], 1);
		curve.AddKey(kickArray[13], 1);
		curve.AddKey(kickArray[14], 0);
		curve.AddKey(kickArray[15], 0);
		curve.AddKey(kickArray[16], 1);
		curve.AddKey(kickArray[17], 1);
		curve.AddKey(kickArray[18], 0);
		curve.AddKey(kickArray[19], 0);
		curve.AddKey(kickArray[20], 1);
		curve.AddKey(kickArray[21], 1);
		curve.AddKey(kickArray[22], 0);
		curve.AddKey(kickArray[23], 0);
		curve.AddKey(kickArray[24], 1);
		curve.AddKey(kickArray[25], 1);
		curve.AddKey(kickArray[26], 0);
		curve.AddKey(kickArray[27], 0);
		curve.AddKey(kickArray[28], 1);
		curve.AddKey(kickArray[29], 1);
		curve.AddKey(kickArray[30], 0);
		curve.AddKey(kickArray[31], 0);
		curve.AddKey(kickArray[32], 1);
		curve.AddKey(kickArray[33], 1);
		curve.AddKey(kickArray[34], 0);
		curve.AddKey(kickArray[35], 0);
		curve.AddKey(kickArray[36], 1);
		curve.AddKey(kickArray[37], 1);
		curve.AddKey(kickArray[38], 0);
		curve.AddKey(kickArray[39], 0);
		curve.AddKey(kickArray[40], 1);
		curve.AddKey(kickArray[41], 1);
		curve.AddKey(kickArray[42], 0);
		curve.AddKey(kickArray[43], 0);
		curve.AddKey(kickArray[44], 1);
		curve.AddKey(kickArray[45], 1);
		curve.AddKey(kickArray[46], 0);
		curve.AddKey(kickArray[47], 0);
		// curve90 repeats curve's key times exactly, with z as the raised value, so the two curves
		// rise and fall at the same moments.
		curve90.AddKey(kickArray[0], z);
		curve90.AddKey(kickArray[1], z);
		curve90.AddKey(kickArray[2], 0);
		curve90.AddKey(kickArray[3], 0);
		curve90.AddKey(kickArray[4], z);
		curve90.AddKey(kickArray[5], z);
		curve90.AddKey(kickArray[6], 0);
		curve90.AddKey(kickArray[7], 0);
		curve90.AddKey(kickArray[8], z);
		curve90.AddKey(kickArray[9], z);
		curve90.AddKey(kickArray[10], 0);
		curve90.AddKey(kickArray[11], 0);
		curve90.AddKey(kickArray[12], z);
		curve90.AddKey(kickArray[13], z);
		curve90.AddKey(kickArray[14], 0);
		curve90.AddKey(kickArray[15], 0);
		curve90.AddKey(kickArray[16], z);
		curve90.AddKey(kickArray[17], z);
		curve90.AddKey(kickArray[18], 0);
		curve90.AddKey(kickArray[19], 0);
		curve90.AddKey(kickArray[20], z);
		curve90.AddKey(kickArray[21], z);
		curve90.AddKey(kickArray[22], 0);
		curve90.AddKey(kickArray[23], 0);
		curve90.AddKey(kickArray[24], z);
		curve90.AddKey(kickArray[25], z);
		curve90.AddKey(kickArray[26], 0);
		curve90.AddKey(kickArray[27], 0);
		curve90.AddKey(kickArray[28], z);
		curve90.AddKey(kickArray[29], z);
		curve90.AddKey(kickArray[30], 0);
		curve90.AddKey(kickArray[31], 0);
		curve90.AddKey(kickArray[32], z);
		curve90.AddKey(kickArray[33], z);
		curve90.AddKey(kickArray[34], 0);
		curve90.AddKey(kickArray[35], 0);
		curve90.AddKey(kickArray[36], z);
		curve90.AddKey(kickArray[37], z);
		curve90.AddKey(kickArray[38], 0);
		curve90.AddKey(kickArray[39], 0);
		curve90.AddKey(kickArray[40], z);
		curve90.AddKey(kickArray[41], z);
		curve90.AddKey(kickArray[42], 0);
		curve90.AddKey(kickArray[43], 0);
		curve90.AddKey(kickArray[44], z);
		curve90.AddKey(kickArray[45], z);
		curve90.AddKey(kickArray[46], 0);
		curve90.AddKey(kickArray[47], 0);
		animControl.AssignKick(curve, curve90);
		
		//snares
		float[] snareArray = new float[12] {0, 0.355f, 0.375f, 0.425f, 0.475f, 1.105f, 1.125f, 1.175f, 1.225f, 
			1.5f, 3, totalST - 0.02f};
		// snareArray slots 0-9 are keyed 0,0,1,1,0,0,1,1,0,0. That gives value 1 from 0.375 to
		// 0.425 and from 1.125 to 1.175, the two times tworound1 uses in Full. Slot 10 is a fixed
		// 3 and slot 11 is totalST - 0.02; neither is shifted.
		if (totalST != 0)
		{
			for (int i = 0; i < snareArray.Length - 2; i++) //offset and adjust by total time to combine
				snareArray[i] += totalST;
			
			curve1.AddKey(0, 0);
			curve10.AddKey(0, 0);
			curve1.AddKey(snareArray[11], 0);
			curve10.AddKey(snareArray[11], 0);
		}
		if (CombineBeats.isCombine)
		{
			// The closing key here comes from a fixed 3, where the kick and hihat curves use 1.5
			// times totalToCombine. For totalToCombine 2, both land at 3.
			curve1.AddKey(snareArray[10], 0);
			curve10.AddKey(snareArray[10], 0);
		}
		
		curve1.AddKey(snareArray[0], 0);
		curve1.AddKey(snareArray[1], 0);
		curve1.AddKey(snareArray[2], 1);
		curve1.AddKey(snareArray[3], 1);
		curve1.AddKey(snareArray[4], 0);
		curve1.AddKey(snareArray[5], 0);
		curve1.AddKey(snareArray[6], 1);
		curve1.AddKey(snareArray[7], 1);
		curve1.AddKey(snareArray[8], 0);
		curve1.AddKey(snareArray[9], 0);
		// curve10 mirrors curve1 key for key, with x as the raised value.
		curve10.AddKey(snareArray[0], 0);
		curve10.AddKey(snareArray[1], 0);
		curve10.AddKey(snareArray[2], x);
		curve10.AddKey(snareArray[3], x);
		curve10.AddKey(snareArray[4], 0);
		curve10.AddKey(snareArray[5], 0);
		curve10.AddKey(snareArray[6], x);
		curve10.AddKey(snareArray[7], x);
		curve10.AddKey(snareArray[8], 0);
		curve10.AddKey(snareArray[9], 0);
		animControl.AssignSnare(curve1, curve10);
		
		//hihats
		float[] hihatArray = new float[18] {0, 0.05f, 0.1f, 0.355f, 0.375f, 0.425f, 0.475f, 0.73f, 0.75f, 0.8f, 0.85f,
			1.105f, 1.125f, 1.175f, 1.225f, 1.5f, 1.5f * CombineBeats.totalToCombine, totalST - 0.02f};
		if (totalST != 0) //same as above, as is done with kickArray
		{
			for (int i = 0; i < hihatArray.Length - 2; i++)
				hihatArray[i] += totalST;
			
			curve2.AddKey(0, 0);
			curve20.AddKey(0, 0);
			curve2.AddKey(hihatArray[17], 0);
			curve20.AddKey(hihatArray[17], 0);
		}
		if (CombineBeats.isCombine)
		{
			curve2.AddKey(hihatArray[16], 0);
			curve20.AddKey(hihatArray[16], 0);
		}
		
		// hihatArray slots 0-15 follow the same 1,1,0,0 cycle. The value is 1 over 0-0.05,
		// 0.375-0.425, 0.75-0.8 and 1.125-1.175, the four times oneround1 uses in Full. Slot 16 is
		// 1.5 times totalToCombine and slot 17 is totalST - 0.02; both sit outside the shift loop.
		curve2.AddKey(hihatArray[0], 1);
		curve2.AddKey(hihatArray[1], 1);
		curve2.AddKey(hihatArray[2], 0);
		curve2.AddKey(hihatArray[3], 0);
		curve2.AddKey(hihatArray[4], 1);
		curve2.AddKey(hihatArray[5], 1);
		curve2.AddKey(hihatArray[6], 0);
		curve2.AddKey(hihatArray[7], 0);
		curve2.AddKey(hihatArray[8], 1);
		curve2.AddKey(hihatArray[9], 1);
		curve2.AddKey(hihatArray[10], 0);
		curve2.AddKey(hihatArray[11], 0);
		curve2.AddKey(hihatArray[12], 1);
		curve2.AddKey(hihatArray[13], 1);
		curve2.AddKey(hihatArray[14], 0);
		curve2.AddKey(hihatArray[15], 0);
		// curve20 has the same times as curve2, with x as the raised value.
		curve20.AddKey(hihatArray[0], x);
		curve20.AddKey(hihatArray[1], x);
		curve20.AddKey(hihatArray[2], 0);
		curve20.AddKey(hihatArray[3], 0);
		curve20.AddKey(hihatArray[4], x);
		curve20.AddKey(hihatArray[5], x);
		curve20.AddKey(hihatArray[6], 0);
		curve20.AddKey(hihatArray[7], 0);
		curve20.AddKey(hihatArray[8], x);
		curve20.AddKey(hihatArray[9], x);
		curve20.AddKey(hihatArray[10], 0);
		curve20.AddKey(hihatArray[11], 0);
		curve20.AddKey(hihatArray[12], x);
		curve20.AddKey(hihatArray[13], x);
		curve20.AddKey(hihatArray[14], 0);
		curve20.AddKey(hihatArray[15], 0);
		animControl.AssignHihat(curve2, curve20);
		
		//now let's assign the animations - lots of animations
		
		//left stick animations, all except combined are right
		if (CombineBeats.isCombine)
		{
			// The rotation arrays have 11 slots when combining with an offset (slot 10 holds the
			// extra time-0 key), 10 when combining at offset 0, and 9 when standalone. The
			// position arrays get two slots only when combining. Every allocated slot is written
			// below in its case; an unwritten one would stay a default Keyframe at time 0 with
			// value 0.
			if (totalST != 0)
			{
				ksRotX = new Keyframe[11]; //curves for local Z-axis rots - hits
				ksRotY = new Keyframe[11];
				ksRotZ = new Keyframe[11];
				ksRotW = new Keyframe[11];
			}
			else
			{
				ksRotX = new Keyframe[10]; //curves for local Z-axis rots - hits
				ksRotY = new Keyframe[10];
				ksRotZ = new Keyframe[10];
				ksRotW = new Keyframe[10];
			}
			ksPosX = new Keyframe[2]; //curves for POS x,z
			ksPosY = new Keyframe[2];
			ksPosZ = new Keyframe[2];
		}
		else
		{
			ksRotX = new Keyframe[9]; //curves for local Z-axis rots - hits
			ksRotY = new Keyframe[9];
			ksRotZ = new Keyframe[9];
			ksRotW = new Keyframe[9];
		}

		// anim slots 0-7 cycle the rotations srl, srul, srdl, srl twice, which puts srdl at 0.375
		// and 1.125, the same times the snare curve opens. Slots 8 and 9 (1.4 and 1.5) carry the
		// closing keys.
		float[] anim = new float[12] {0, 0.275f, 0.375f, 0.525f, 0.825f, 1.025f, 1.125f, 1.275f, 1.4f, 1.5f, 
			totalST - 0.02f, 1.5f * CombineBeats.totalToCombine}; //positions for animations
		if (totalST != 0)
		{
			// Length - 2 shifts slots 0-9. With totalST 3, the first srdl moves from 0.375 to
			// 3.375.
			for (int i = 0; i < anim.Length - 2; i++)
				anim[i] += totalST;
			
			//there's no start position hit, so only once do we want to set this at start - if NOT just before finish
			ksRotX[10] = new Keyframe(0, srl.x); 
			// Slot 10 exists only in the 11-slot allocation. It repeats srl at absolute time 0, so
			// with totalST 3 the stick holds srl from 0 until the shifted slot 0 key at 3.
			ksRotY[10] = new Keyframe(0, srl.y);
			ksRotZ[10] = new Keyframe(0, srl.z);
			ksRotW[10] = new Keyframe(0, srl.w);
		}
		if (CombineBeats.isCombine)
		{
			//only have them once in the beginning
			ksPosX[0] = new Keyframe(anim[0], spl.x); 
			ksPosY[0] = new Keyframe(anim[0], spl.y);
			ksPosZ[0] = new Keyframe(anim[0], spl.z);
			ksPosX[1] = new Keyframe(anim[1], spl.x); 
			ksPosY[1] = new Keyframe(anim[1], spl.y);
			ksPosZ[1] = new Keyframe(anim[1], spl.z);
		}
		
		// Slots 3 and 4 both hold srl (at 0.525 and 0.825), so the stick stays still between the
		// two cycles.
		ksRotX[0] = new Keyframe(anim[0], srl.x); //we trick, when not being combined, set start y to orig .y of dir
		ksRotY[0] = new Keyframe(anim[0], srl.y);
		ksRotZ[0] = new Keyframe(anim[0], srl.z);
		ksRotW[0] = new Keyframe(anim[0], srl.w);
		ksRotX[1] = new Keyframe(anim[1], srul.x);
		ksRotY[1] = new Keyframe(anim[1], srul.y);
		ksRotZ[1] = new Keyframe(anim[1], srul.z);
		ksRotW[1] = new Keyframe(anim[1], srul.w);
		ksRotX[2] = new Keyframe(anim[2], srdl.x);
		ksRotY[2] = new Keyframe(anim[2], srdl.y);
		ksRotZ[2] = new Keyframe(anim[2], srdl.z);
		ksRotW[2] = new Keyframe(anim[2], srdl.w);
		ksRotX[3] = new Keyframe(anim[3], srl.x);
		ksRotY[3] = new Keyframe(anim[3], srl.y);
		ksRotZ[3] = new Keyframe(anim[3], srl.z);
		ksRotW[3] = new Keyframe(anim[3], srl.w);
		////
		ksRotX[4] = new Keyframe(anim[4], srl.x);
		ksRotY[4] = new Keyframe(anim[4], srl.y);
		ksRotZ[4] = new Keyframe(anim[4], srl.z);
		ksRotW[4] = new Keyframe(anim[4], srl.w);
		ksRotX[5] = new Keyframe(anim[5], srul.x);
		ksRotY[5] = new Keyframe(anim[5], srul.y);
		ksRotZ[5] = new Keyframe(anim[5], srul.z);
		ksRotW[5] = new Keyframe(anim[5], srul.w);
		ksRotX[6] = new Keyframe(anim[6], srdl.x);
		ksRotY[6] = new Keyframe(anim[6], srdl.y);
		ksRotZ[6] = new Keyframe(anim[6], srdl.z);
		ksRotW[6] = new Keyframe(anim[6], srdl.w);
		ksRotX[7] = new Keyframe(anim[7], srl.x);
		ksRotY[7] = new Keyframe(anim[7], srl.y);
		ksRotZ[7] = new Keyframe(anim[7], srl.z);
		ksRotW[7] = new Keyframe(anim[7], srl.w);
		
		// A standalone fill fills its ninth and last slot with srl at 1.5. A combined fill instead
		// takes the CombineBeats finish rotations at 1.4 and 1.5, and its position goes from spl
		// at 1.275 to the CombineBeats position at 1.5.
		if (!CombineBeats.isCombine)
		{
			ksRotX[8] = new Keyframe(anim[9], srl.x);
			ksRotY[8] = new Keyframe(anim[9], srl.y);
			ksRotZ[8] = new Keyframe(anim[9], srl.z);
			ksRotW[8] = new Keyframe(anim[9], srl.w);
		}
		else
		{
			// The two branches differ only in which CombineBeats targets they read: at offset 0
			// the set without a suffix, otherwise the set ending in 2.
			if (totalST == 0) //if we don't have a new combined offset
			{
				ksPosX[0] = new Keyframe(anim[7], spl.x); //lowers lstick out of way after stick hit
				ksPosY[0] = new Keyframe(anim[7], spl.y);
				ksPosZ[0] = new Keyframe(anim[7], spl.z);
				ksPosX[1] = new Keyframe(anim[9], CombineBeats.leftStickCombPOS.x);
				ksPosY[1] = new Keyframe(anim[9], CombineBeats.leftStickCombPOS.y);
				ksPosZ[1] = new Keyframe(anim[9], CombineBeats.leftStickCombPOS.z);
				
				ksRotX[8] = new Keyframe(anim[8], CombineBeats.leftStickCombFinishU.x);
				ksRotY[8] = new Keyframe(anim[8], CombineBeats.leftStickCombFinishU.y);
				ksRotZ[8] = new Keyframe(anim[8], CombineBeats.leftStickCombFinishU.z);
				ksRotW[8] = new Keyframe(anim[8], CombineBeats.leftStickCombFinishU.w);
				ksRotX[9] = new Keyframe(anim[9], CombineBeats.leftStickCombFinishD.x);
				ksRotY[9] = new Keyframe(anim[9], CombineBeats.leftStickCombFinishD.y);
				ksRotZ[9] = new Keyframe(anim[9], CombineBeats.leftStickCombFinishD.z);
				ksRotW[9] = new Keyframe(anim[9], CombineBeats.leftStickCombFinishD.w);
			}
			else
			{
				ksPosX[0] = new Keyframe(anim[7], spl.x); //lowers lstick out of way after stick hit
				ksPosY[0] = new Keyframe(anim[7], spl.y);
				ksPosZ[0] = new Keyframe(anim[7], spl.z);
				ksPosX[1] = new Keyframe(anim[9], CombineBeats.leftStickCombPOS2.x);
				ksPosY[1] = new Keyframe(anim[9], CombineBeats.leftStickCombPOS2.y);
				ksPosZ[1] = new Keyframe(anim[9], CombineBeats.leftStickCombPOS2.z);
				
				ksRotX[8] = new Keyframe(anim[8], CombineBeats.leftStickCombFinishU2.x);
				ksRotY[8] = new Keyframe(anim[8], CombineBeats.leftStickCombFinishU2.y);
				ksRotZ[8] = new Keyframe(anim[8], CombineBeats.leftStickCombFinishU2.z);
				ksRotW[8] = new Keyframe(anim[8], CombineBeats.leftStickCombFinishU2.w);
				ksRotX[9] = new Keyframe(anim[9], CombineBeats.leftStickCombFinishD2.x);
				ksRotY[9] = new Keyframe(anim[9], CombineBeats.leftStickCombFinishD2.y);
				ksRotZ[9] = new Keyframe(anim[9], CombineBeats.leftStickCombFinishD2.z);
				ksRotW[9] = new Keyframe(anim[9], CombineBeats.leftStickCombFinishD2.w);
			}
		}
		
		// The four rotation components go out in two calls, x and y then z and w. Positions go out
		// the same way, x and y then z. In the standalone case this method does not reallocate the
		// position arrays, so they are passed as they already are.
		animControl.AssignLStickP1(ksRotX, ksRotY);
		animControl.AssignLStickP2(ksRotZ, ksRotW);
		animControl.AssignLStickPOS(ksPosX, ksPosY);
		animControl.AssignLStickPOS2(ksPosZ);
		//left stick done
		
		//right stick
		if (CombineBeats.isCombine)
		{
			// The right stick's rotation arrays have 14 slots when combining with an offset (slot
			// 13 holds the time-0 key) and 13 otherwise. There are three position slots, only when
			// combining. Each case writes every slot it allocates.
			if (totalST != 0)
			{
				ksRotX1 = new Keyframe[14]; //curves for local Z-axis rots - hits
				ksRotY1 = new Keyframe[14];
				ksRotZ1 = new Keyframe[14];
				ksRotW1 = new Keyframe[14];
			}
			else
			{
				ksRotX1 = new Keyframe[13]; //curves for local Z-axis rots - hits
				ksRotY1 = new Keyframe[13];
				ksRotZ1 = new Keyframe[13];
				ksRotW1 = new Keyframe[13];
			}
			ksPosX1 = new Keyframe[3]; //curves for POS x,z
			ksPosY1 = new Keyframe[3];
			ksPosZ1 = new Keyframe[3];
		}
		else
		{
			ksRotX1 = new Keyframe[13]; //curves for local Z-axis rots - hits
			ksRotY1 = new Keyframe[13];
			ksRotZ1 = new Keyframe[13];
			ksRotW1 = new Keyframe[13];
		}
		// anim1 slots 0-12 carry the rotation keys. Slot 13 (1.45) lies between slots 11 and 12 in
		// time and is used only as the time of the last combined position key. Slots 14 and 15 sit
		// outside the shift loop.
		float[] anim1 = new float[16] {0, 0.075f, 0.275f, 0.375f, 0.525f, 0.65f, 0.75f, 0.9f, 1.025f, 1.125f, 
			1.275f, 1.4f, 1.5f, 1.45f, totalST - 0.02f, 1.5f * CombineBeats.totalToCombine}; //positions for animations
		if (totalST != 0)
		{
			// Length - 2 shifts slots 0-13, including 1.45, so the combined position key moves
			// with the offset.
			for (int i = 0; i < anim1.Length - 2; i++)
				anim1[i] += totalST;
			
			// Slot 13 puts hrr at absolute time 0, while slot 0 starts on hrdr. With an offset,
			// the stick therefore goes from hrr at 0 to hrdr at totalST.
			ksRotX1[13] = new Keyframe(0, hrr.x);
			ksRotY1[13] = new Keyframe(0, hrr.y);
			ksRotZ1[13] = new Keyframe(0, hrr.z);
			ksRotW1[13] = new Keyframe(0, hrr.w);
		}
		
		// hrdr lands at 0, 0.375, 0.75 and 1.125, the hihat windows, with hrr and then hrur
		// between each pair. For example: hrdr at 0, hrr at 0.075, hrur at 0.275, hrdr at 0.375.
		ksRotX1[0] = new Keyframe(anim1[0], hrdr.x); //we trick, when not being combined, set start y to orig .y of dir
		ksRotY1[0] = new Keyframe(anim1[0], hrdr.y);
		ksRotZ1[0] = new Keyframe(anim1[0], hrdr.z);
		ksRotW1[0] = new Keyframe(anim1[0], hrdr.w);
		ksRotX1[1] = new Keyframe(anim1[1], hrr.x);
		ksRotY1[1] = new Keyframe(anim1[1], hrr.y);
		ksRotZ1[1] = new Keyframe(anim1[1], hrr.z);
		ksRotW1[1] = new Keyframe(anim1[1], hrr.w);
		ksRotX1[2] = new Keyframe(anim1[2], hrur.x);
		ksRotY1[2] = new Keyframe(anim1[2], hrur.y);
		ksRotZ1[2] = new Keyframe(anim1[2], hrur.z);
		ksRotW1[2] = new Keyframe(anim1[2], hrur.w);		
		ksRotX1[3] = new Keyframe(anim1[3], hrdr.x);
		ksRotY1[3] = new Keyframe(anim1[3], hrdr.y);
		ksRotZ1[3] = new Keyframe(anim1[3], hrdr.z);
		ksRotW1[3] = new Keyframe(anim1[3], hrdr.w);
		////
		ksRotX1[4] = new Keyframe(anim1[4], hrr.x);
		ksRotY1[4] = new Keyframe(anim1[4], hrr.y);
		ksRotZ1[4] = new Keyframe(anim1[4], hrr.z);
		ksRotW1[4] = new Keyframe(anim1[4], hrr.w);		
		ksRotX1[5] = new Keyframe(anim1[5], hrur.x);
		ksRotY1[5] = new Keyframe(anim1[5], hrur.y);
		ksRotZ1[5] = new Keyframe(anim1[5], hrur.z);
		ksRotW1[5] = new Keyframe(anim1[5], hrur.w);		
		ksRotX1[6] = new Keyframe(anim1[6], hrdr.x);
		ksRotY1[6] = new Keyframe(anim1[6], hrdr.y);
		ksRotZ1[6] = new Keyframe(anim1[6], hrdr.z);
		ksRotW1[6] = new Keyframe(anim1[6], hrdr.w);		
		ksRotX1[7] = new Keyframe(anim1[7], hrr.x);
		ksRotY1[7] = new Keyframe(anim1[7], hrr.y);
		ksRotZ1[7] = new Keyframe(anim1[7], hrr.z);
		ksRotW1[7] = new Keyframe(anim1[7], hrr.w);		
		ksRotX1[8] = new Keyframe(anim1[8], hrur.x);
		ksRotY1[8] = new Keyframe(anim1[8], hrur.y);
		ksRotZ1[8] = new Keyframe(anim1[8], hrur.z);
		ksRotW1[8] = new Keyframe(anim1[8], hrur.w);		
		ksRotX1[9] = new Keyframe(anim1[9], hrdr.x);
		ksRotY1[9] = new Keyframe(anim1[9], hrdr.y);
		ksRotZ1[9] = new Keyframe(anim1[9], hrdr.z);
		ksRotW1[9] = new Keyframe(anim1[9], hrdr.w);		
		ksRotX1[10] = new Keyframe(anim1[10], hrr.x);
		ksRotY1[10] = new Keyframe(anim1[10], hrr.y);
		ksRotZ1[10] = new Keyframe(anim1[10], hrr.z);
		ksRotW1[10] = new Keyframe(anim1[10], hrr.w);
		
		// A standalone fill closes with hrur at 1.4 and hrdr at 1.5. A combined fill puts
		// CombineBeats finish rotations at those same times. Its position holds hpr from 0 to
		// 1.275 and reaches the CombineBeats position at 1.45.
		if (!CombineBeats.isCombine)
		{
			ksRotX1[11] = new Keyframe(anim1[11], hrur.x);
			ksRotY1[11] = new Keyframe(anim1[11], hrur.y);
			ksRotZ1[11] = new Keyframe(anim1[11], hrur.z);
			ksRotW1[11] = new Keyframe(anim1[11], hrur.w);
			ksRotX1[12] = new Keyframe(anim1[12], hrdr.x);
			ksRotY1[12] = new Keyframe(anim1[12], hrdr.y);
			ksRotZ1[12] = new Keyframe(anim1[12], hrdr.z);
			ksRotW1[12] = new Keyframe(anim1[12], hrdr.w);
		}
		else
		{
			// As with the left stick, offset 0 reads the unsuffixed CombineBeats targets and a
			// nonzero offset reads the set ending in 2.
			if (totalST == 0)
			{
				ksPosX1[0] = new Keyframe(anim1[0], hpr.x); //lowers rstick out of way after stick hit
				ksPosY1[0] = new Keyframe(anim1[0], hpr.y);
				ksPosZ1[0] = new Keyframe(anim1[0], hpr.z);
				ksPosX1[1] = new Keyframe(anim1[10], hpr.x); 
				ksPosY1[1] = new Keyframe(anim1[10], hpr.y);
				ksPosZ1[1] = new Keyframe(anim1[10], hpr.z);
				ksPosX1[2] = new Keyframe(anim1[13], CombineBeats.rightStickCombPOS.x);
				ksPosY1[2] = new Keyframe(anim1[13], CombineBeats.rightStickCombPOS.y);
				ksPosZ1[2] = new Keyframe(anim1[13], CombineBeats.rightStickCombPOS.z);
				
				ksRotX1[11] = new Keyframe(anim1[11], CombineBeats.rightStickCombFinishU.x);
				ksRotY1[11] = new Keyframe(anim1[11], CombineBeats.rightStickCombFinishU.y);
				ksRotZ1[11] = new Keyframe(anim1[11], CombineBeats.rightStickCombFinishU.z);
				ksRotW1[11] = new Keyframe(anim1[11], CombineBeats.rightStickCombFinishU.w);
				ksRotX1[12] = new Keyframe(anim1[12], CombineBeats.rightStickCombFinishD.x);
				ksRotY1[12] = new Keyframe(anim1[12], CombineBeats.rightStickCombFinishD.y);
				ksRotZ1[12] = new Keyframe(anim1[12], CombineBeats.rightStickCombFinishD.z);
				ksRotW1[12] = new Keyframe(anim1[12], CombineBeats.rightStickCombFinishD.w);
			}
			else
			{
				ksPosX1[0] = new Keyframe(anim1[0], hpr.x); //lowers rstick out of way after stick hit
				ksPosY1[0] = new Keyframe(anim1[0], hpr.y);
				ksPosZ1[0] = new Keyframe(anim1[0], hpr.z);
				ksPosX1[1] = new Keyframe(anim1[10], hpr.x); 
				ksPosY1[1] = new Keyframe(anim1[10], hpr.y);
				ksPosZ1[1] = new Keyframe(anim1[10], hpr.z);
				ksPosX1[2] = new Keyframe(anim1[13], CombineBeats.rightStickCombPOS2.x);
				ksPosY1[2] = new Keyframe(anim1[13], CombineBeats.rightStickCombPOS2.y);
				ksPosZ1[2] = new Keyframe(anim1[13], CombineBeats.rightStickCombPOS2.z);
				
				ksRotX1[11] = new Keyframe(anim1[11], CombineBeats.rightStickCombFinishU2.x);
				ksRotY1[11] = new Keyframe(anim1[11], CombineBeats.rightStickCombFinishU2.y);
				ksRotZ1[11] = new Keyframe(anim1[11], CombineBeats.rightStickCombFinishU2.z);
				ksRotW1[11] = new Keyframe(anim1[11], CombineBeats.rightStickCombFinishU2.w);
				ksRotX1[12] = new Keyframe(anim1[12], CombineBeats.rightStickCombFinishD2.x);
				ksRotY1[12] = new Keyframe(anim1[12], CombineBeats.rightStickCombFinishD2.y);
				ksRotZ1[12] = new Keyframe(anim1[12], CombineBeats.rightStickCombFinishD2.z);
				ksRotW1[12] = new Keyframe(anim1[12], CombineBeats.rightStickCombFinishD2.w);
			}
		}
		
		animControl.AssignRStickP1(ksRotX1, ksRotY1);
		animControl.AssignRStickP2(ksRotZ1, ksRotW1);
		animControl.AssignRStickPOS(ksPosX1, ksPosY1);
		animControl.AssignRStickPOS2(ksPosZ1);
		//right stick done
		
		//right kick - positive rots are going up or forward?
		if (CombineBeats.isCombine)
		{
			// The right kick has 20 slots when combining and 19 when standalone. Slot 19 is the
			// extra one and is keyed at the unshifted time 3.
			ksRotX2 = new Keyframe[20]; //curves for local Z-axis rots - hits
			ksRotY2 = new Keyframe[20];
			ksRotZ2 = new Keyframe[20];
			ksRotW2 = new Keyframe[20];
		}
		else
		{
			ksRotX2 = new Keyframe[19]; //curves for local Z-axis rots - hits
			ksRotY2 = new Keyframe[19];
			ksRotZ2 = new Keyframe[19];
			ksRotW2 = new Keyframe[19];
		}
		// anim2 is shared by the right kick and the right knee. The down pose falls at 0, 0.25,
		// 0.5, 0.75, 1.0 and 1.25, the even multiples of 0.125, which are every other kick window.
		// Up poses sit 0.07 after each down and just before the next. Slot 19 is a fixed 3.
		float[] anim2 = new float[20] {0, 0.07f, 0.2f, 0.25f, 0.32f, 0.45f, 0.5f, 0.57f, 0.7f, 0.75f, 0.82f, 0.95f,
			1.0f, 1.07f, 1.2f, 1.25f, 1.32f, 1.45f, 1.5f, 3}; //positions for animations
		if (totalST != 0)
		{
			// Length - 1 shifts slots 0-18 and leaves only slot 19 at 3. The earlier arrays
			// instead kept two tail slots unshifted.
			for (int i = 0; i < anim2.Length - 1; i++)
				anim2[i] += totalST;
			
			ksRotX2[19] = new Keyframe(anim2[19], RPD.x);
			ksRotY2[19] = new Keyframe(anim2[19], RPD.y);
			ksRotZ2[19] = new Keyframe(anim2[19], RPD.z);
			ksRotW2[19] = new Keyframe(anim2[19], RPD.w);
		}
		// This writes the same key as the block above, so slot 19 ends up as RPD at 3 whenever
		// either condition holds.
		if (CombineBeats.isCombine && totalST == 0)
		{
			ksRotX2[19] = new Keyframe(anim2[19], RPD.x);
			ksRotY2[19] = new Keyframe(anim2[19], RPD.y);
			ksRotZ2[19] = new Keyframe(anim2[19], RPD.z);
			ksRotW2[19] = new Keyframe(anim2[19], RPD.w);
		}
		
		// Each quarter follows down, up, up, down: RPD at 0, RPU at 0.07 and 0.2, and RPD at 0.25.
		ksRotX2[0] = new Keyframe(anim2[0], RPD.x); //we trick, when not being combined, set start y to orig .y of dir
		ksRotY2[0] = new Keyframe(anim2[0], RPD.y);
		ksRotZ2[0] = new Keyframe(anim2[0], RPD.z);
		ksRotW2[0] = new Keyframe(anim2[0], RPD.w);
		ksRotX2[1] = new Keyframe(anim2[1], RPU.x);
		ksRotY2[1] = new Keyframe(anim2[1], RPU.y);
		ksRotZ2[1] = new Keyframe(anim2[1], RPU.z);
		ksRotW2[1] = new Keyframe(anim2[1], RPU.w);
		ksRotX2[2] = new Keyframe(anim2[2], RPU.x);		
		ksRotY2[2] = new Keyframe(anim2[2], RPU.y);
		ksRotZ2[2] = new Keyframe(anim2[2], RPU.z);
		ksRotW2[2] = new Keyframe(anim2[2], RPU.w);
		ksRotX2[3] = new Keyframe(anim2[3], RPD.x);
		ksRotY2[3] = new Keyframe(anim2[3], RPD.y);
		ksRotZ2[3] = new Keyframe(anim2[3], RPD.z);
		ksRotW2[3] = new Keyframe(anim2[3], RPD.w);
		////
		ksRotX2[4] = new Keyframe(anim2[4], RPU.x);
		ksRotY2[4] = new Keyframe(anim2[4], RPU.y);
		ksRotZ2[4] = new Keyframe(anim2[4], RPU.z);
		ksRotW2[4] = new Keyframe(anim2[4], RPU.w);		
		ksRotX2[5] = new Keyframe(anim2[5], RPU.x);
		ksRotY2[5] = new Keyframe(anim2[5], RPU.y);
		ksRotZ2[5] = new Keyframe(anim2[5], RPU.z);
		ksRotW2[5] = new Keyframe(anim2[5], RPU.w);		
		ksRotX2[6] = new Keyframe(anim2[6], RPD.x);
		ksRotY2[6] = new Keyframe(anim2[6], RPD.y);
		ksRotZ2[6] = new Keyframe(anim2[6], RPD.z);
		ksRotW2[6] = new Keyframe(anim2[6], RPD.w);		
		ksRotX2[7] = new Keyframe(anim2[7], RPU.x);
		ksRotY2[7] = new Keyframe(anim2[7], RPU.y);
		ksRotZ2[7] = new Keyframe(anim2[7], RPU.z);
		ksRotW2[7] = new Keyframe(anim2[7], RPU.w);
		////
		ksRotX2[8] = new Keyframe(anim2[8], RPU.x);
		ksRotY2[8] = new Keyframe(anim2[8], RPU.y);
		ksRotZ2[8] = new Keyframe(anim2[8], RPU.z);
		ksRotW2[8] = new Keyframe(anim2[8], RPU.w);		
		ksRotX2[9] = new Keyframe(anim2[9], RPD.x);
		ksRotY2[9] = new Keyframe(anim2[9], RPD.y);
		ksRotZ2[9] = new Keyframe(anim2[9], RPD.z);
		ksRotW2[9] = new Keyframe(anim2[9], RPD.w);		
		ksRotX2[10] = new Keyframe(anim2[10], RPU.x);
		ksRotY2[10] = new Keyframe(anim2[10], RPU.y);
		ksRotZ2[10] = new Keyframe(anim2[10], RPU.z);
		ksRotW2[10] = new Keyframe(anim2[10], RPU.w);		
		ksRotX2[11] = new Keyframe(anim2[11], RPU.x);
		ksRotY2[11] = new Keyframe(anim2[11], RPU.y);
		ksRotZ2[11] = new Keyframe(anim2[11], RPU.z);
		ksRotW2[11] = new Keyframe(anim2[11], RPU.w);
		////
		ksRotX2[12] = new Keyframe(anim2[12], RPD.x);
		ksRotY2[12] = new Keyframe(anim2[12], RPD.y);
		ksRotZ2[12] = new Keyframe(anim2[12], RPD.z);
		ksRotW2[12] = new Keyframe(anim2[12], RPD.w);				
		ksRotX2[13] = new Keyframe(anim2[13], RPU.x);
		ksRotY2[13] = new Keyframe(anim2[13], RPU.y);
		ksRotZ2[13] = new Keyframe(anim2[13], RPU.z);
		ksRotW2[13] = new Keyframe(anim2[13], RPU.w);		
		ksRotX2[14] = new Keyframe(anim2[14], RPU.x);
		ksRotY2[14] = new Keyframe(anim2[14], RPU.y);
		ksRotZ2[14] = new Keyframe(anim2[14], RPU.z);
		ksRotW2[14] = new Keyframe(anim2[14], RPU.w);		
		ksRotX2[15] = new Keyframe(anim2[15], RPD.x);
		ksRotY2[15] = new Keyframe(anim2[15], RPD.y);
		ksRotZ2[15] = new Keyframe(anim2[15], RPD.z);
		ksRotW2[15] = new Keyframe(anim2[15], RPD.w);
		////
		ksRotX2[16] = new Keyframe(anim2[16], RPU.x);
		ksRotY2[16] = new Keyframe(anim2[16], RPU.y);
		ksRotZ2[16] = new Keyframe(anim2[16], RPU.z);
		ksRotW2[16] = new Keyframe(anim2[16], RPU.w);
		ksRotX2[17] = new Keyframe(anim2[17], RPU.x);
		ksRotY2[17] = new Keyframe(anim2[17], RPU.y);
		ksRotZ2[17] = new Keyframe(anim2[17], RPU.z);
		ksRotW2[17] = new Keyframe(anim2[17], RPU.w);
		
		// Slot 18 at 1.5 is RPD when kdR is true and RPU otherwise. The standalone block below
		// then forces RPD, so kdR only changes the result when combining.
		if (CombineBeats.kdR)
		{
			ksRotX2[18] = new Keyframe(anim2[18], RPD.x); //last position of kick right, need to be there for any next blend
			ksRotY2[18] = new Keyframe(anim2[18], RPD.y);
			ksRotZ2[18] = new Keyframe(anim2[18], RPD.z);
			ksRotW2[18] = new Keyframe(anim2[18], RPD.w);
		}
		else //if we land on left, then we need starting position for our next combined - only happens with combined
		{
			ksRotX2[18] = new Keyframe(anim2[18], RPU.x);
			ksRotY2[18] = new Keyframe(anim2[18], RPU.y);
			ksRotZ2[18] = new Keyframe(anim2[18], RPU.z);
			ksRotW2[18] = new Keyframe(anim2[18], RPU.w);
		}
		
		if (!CombineBeats.isCombine)
		{
			ksRotX2[18] = new Keyframe(anim2[18], RPD.x);
			ksRotY2[18] = new Keyframe(anim2[18], RPD.y);
			ksRotZ2[18] = new Keyframe(anim2[18], RPD.z);
			ksRotW2[18] = new Keyframe(anim2[18], RPD.w);
		}
		
		animControl.AssignKickRP1(ksRotX2, ksRotY2);
		animControl.AssignKickRP2(ksRotZ2, ksRotW2);
		//right kick done
		
		//right knee rotations
		if (CombineBeats.isCombine)
		{
			// The right knee uses the same sizes, anim2 times and slot rules as the right kick,
			// with RBD and RBU in place of RPD and RPU.
			ksRotX3 = new Keyframe[20]; //curves for local Z-axis rots - hits
			ksRotY3 = new Keyframe[20];
			ksRotZ3 = new Keyframe[20];
			ksRotW3 = new Keyframe[20];
		}
		else
		{
			ksRotX3 = new Keyframe[19]; //curves for local Z-axis rots - hits
			ksRotY3 = new Keyframe[19];
			ksRotZ3 = new Keyframe[19];
			ksRotW3 = new Keyframe[19];
		} 
			
		if (totalST != 0)
		{
			ksRotX3[19] = new Keyframe(anim2[19], RBD.x);
			ksRotY3[19] = new Keyframe(anim2[19], RBD.y);
			ksRotZ3[19] = new Keyframe(anim2[19], RBD.z);
			ksRotW3[19] = new Keyframe(anim2[19], RBD.w);
		}
		if (CombineBeats.isCombine && totalST == 0)
		{
			ksRotX3[19] = new Keyframe(anim2[19], RBD.x);
			ksRotY3[19] = new Keyframe(anim2[19], RBD.y);
			ksRotZ3[19] = new Keyframe(anim2[19], RBD.z);
			ksRotW3[19] = new Keyframe(anim2[19], RBD.w);
		}
		
		ksRotX3[0] = new Keyframe(anim2[0], RBD.x); //we trick, when not being combined, set start y to orig .y of dir
		ksRotY3[0] = new Keyframe(anim2[0], RBD.y);
		ksRotZ3[0] = new Keyframe(anim2[0], RBD.z);
		ksRotW3[0] = new Keyframe(anim2[0], RBD.w);
		ksRotX3[1] = new Keyframe(anim2[1], RBU.x);
		ksRotY3[1] = new Keyframe(anim2[1], RBU.y);
		ksRotZ3[1] = new Keyframe(anim2[1], RBU.z);
		ksRotW3[1] = new Keyframe(anim2[1], RBU.w);
		ksRotX3[2] = new Keyframe(anim2[2], RBU.x);		
		ksRotY3[2] = new Keyframe(anim2[2], RBU.y);
		ksRotZ3[2] = new Keyframe(anim2[2], RBU.z);
		ksRotW3[2] = new Keyframe(anim2[2], RBU.w);
		ksRotX3[3] = new Keyframe(anim2[3], RBD.x);
		ksRotY3[3] = new Keyframe(anim2[3], RBD.y);
		ksRotZ3[3] = new Keyframe(anim2[3], RBD.z);
		ksRotW3[3] = new Keyframe(anim2[3], RBD.w);
		////
		ksRotX3[4] = new Keyframe(anim2[4], RBU.x);
		ksRotY3[4] = new Keyframe(anim2[4], RBU.y);
		ksRotZ3[4] = new Keyframe(anim2[4], RBU.z);
		ksRotW3[4] = new Keyframe(anim2[4], RBU.w);		
		ksRotX3[5] = new Keyframe(anim2[5], RBU.x);
		ksRotY3[5] = new Keyframe(anim2[5], RBU.y);
		ksRotZ3[5] = new Keyframe(anim2[5], RBU.z);
		ksRotW3[5] = new Keyframe(anim2[5], RBU.w);		
		ksRotX3[6] = new Keyframe(anim2[6], RBD.x);
		ksRotY3[6] = new Keyframe(anim2[6], RBD.y);
		ksRotZ3[6] = new Keyframe(anim2[6], RBD.z);
		ksRotW3[6] = new Keyframe(anim2[6], RBD.w);		
		ksRotX3[7] = new Keyframe(anim2[7], RBU.x);
		ksRotY3[7] = new Keyframe(anim2[7], RBU.y);
		ksRotZ3[7] = new Keyframe(anim2[7], RBU.z);
		ksRotW3[7] = new Keyframe(anim2[7], RBU.w);
		////
		ksRotX3[8] = new Keyframe(anim2[8], RBU.x);
		ksRotY3[8] = new Keyframe(anim2[8], RBU.y);
		ksRotZ3[8] = new Keyframe(anim2[8], RBU.z);
		ksRotW3[8] = new Keyframe(anim2[8], RBU.w);		
		ksRotX3[9] = new Keyframe(anim2[9], RBD.x);
		ksRotY3[9] = new Keyframe(anim2[9], RBD.y);
		ksRotZ3[9] = new Keyframe(anim2[9], RBD.z);
		ksRotW3[9] = new Keyframe(anim2[9], RBD.w);		
		ksRotX3[10] = new Keyframe(anim2[10], RBU.x);
		ksRotY3[10] = new Keyframe(anim2[10], RBU.y);
		ksRotZ3[10] = new Keyframe(anim2[10], RBU.z);
		ksRotW3[10] = new Keyframe(anim2[10], RBU.w);		
		ksRotX3[11] = new Keyframe(anim2[11], RBU.x);
		ksRotY3[11] = new Keyframe(anim2[11], RBU.y);
		ksRotZ3[11] = new Keyframe(anim2[11], RBU.z);
		ksRotW3[11] = new Keyframe(anim2[11], RBU.w);
		////
		ksRotX3[12] = new Keyframe(anim2[12], RBD.x);
		ksRotY3[12] = new Keyframe(anim2[12], RBD.y);
		ksRotZ3[12] = new Keyframe(anim2[12], RBD.z);
		ksRotW3[12] = new Keyframe(anim2[12], RBD.w);				
		ksRotX3[13] = new Keyframe(anim2[13], RBU.x);
		ksRotY3[13] = new Keyframe(anim2[13], RBU.y);
		ksRotZ3[13] = new Keyframe(anim2[13], RBU.z);
		ksRotW3[13] = new Keyframe(anim2[13], RBU.w);		
		ksRotX3[14] = new Keyframe(anim2[14], RBU.x);
		ksRotY3[14] = new Keyframe(anim2[14], RBU.y);
		ksRotZ3[14] = new Keyframe(anim2[14], RBU.z);
		ksRotW3[14] = new Keyframe(anim2[14], RBU.w);		
		ksRotX3[15] = new Keyframe(anim2[15], RBD.x);
		ksRotY3[15] = new Keyframe(anim2[15], RBD.y);
		ksRotZ3[15] = new Keyframe(anim2[15], RBD.z);
		ksRotW3[15] = new Keyframe(anim2[15], RBD.w);
		////
		ksRotX3[16] = new Keyframe(anim2[16], RBU.x);
		ksRotY3[16] = new Keyframe(anim2[16], RBU.y);
		ksRotZ3[16] = new Keyframe(anim2[16], RBU.z);
		ksRotW3[16] = new Keyframe(anim2[16], RBU.w);
		ksRotX3[17] = new Keyframe(anim2[17], RBU.x);
		ksRotY3[17] = new Keyframe(anim2[17], RBU.y);
		ksRotZ3[17] = new Keyframe(anim2[17], RBU.z);
		ksRotW3[17] = new Keyframe(anim2[17], RBU.w);
		
		// kdR is read again here. It gives the same choice as for the right kick's slot 18,
		// because kdR is not written until the end of Start.
		if (CombineBeats.kdR)
		{
			ksRotX3[18] = new Keyframe(anim2[18], RBD.x); //last position of kick right, need to be there for any next blend
			ksRotY3[18] = new Keyframe(anim2[18], RBD.y);
			ksRotZ3[18] = new Keyframe(anim2[18], RBD.z);
			ksRotW3[18] = new Keyframe(anim2[18], RBD.w);
		}
		else //if we land on left, then we need starting position for our next combined - only happens with combined
		{
			ksRotX3[18] = new Keyframe(anim2[18], RBU.x);
			ksRotY3[18] = new Keyframe(anim2[18], RBU.y);
			ksRotZ3[18] = new Keyframe(anim2[18], RBU.z);
			ksRotW3[18] = new Keyframe(anim2[18], RBU.w);
		}
		
		if (!CombineBeats.isCombine)
		{
			ksRotX3[18] = new Keyframe(anim2[18], RBD.x);
			ksRotY3[18] = new Keyframe(anim2[18], RBD.y);
			ksRotZ3[18] = new Keyframe(anim2[18], RBD.z);
			ksRotW3[18] = new Keyframe(anim2[18], RBD.w);
		}
		
		animControl.AssignKickRB1(ksRotX3, ksRotY3);
		animControl.AssignKickRB2(ksRotZ3, ksRotW3);
		//right knee rotations done
		
		//left kick
		if (CombineBeats.isCombine)
		{
			// The left kick has 21 slots when combining and 20 when standalone. Slot 20 is the
			// extra one.
			ksRotX4 = new Keyframe[21]; //curves for local Z-axis rots - hits
			ksRotY4 = new Keyframe[21];
			ksRotZ4 = new Keyframe[21];
			ksRotW4 = new Keyframe[21];
		}
		else
		{
			ksRotX4 = new Keyframe[20]; //curves for local Z-axis rots - hits
			ksRotY4 = new Keyframe[20];
			ksRotZ4 = new Keyframe[20];
			ksRotW4 = new Keyframe[20];
		}
		// LPD lands at 0.125, 0.375, 0.625, 0.875, 1.125 and 1.375, the odd multiples of 0.125
		// that the right leg skips, so between them the two legs cover all twelve kick windows.
		// Each LPD sits between LPU keys, for example 0.07, 0.125, 0.195. Slot 20 is a fixed 3.
		float[] anim3 = new float[21] {0, 0.07f, 0.125f, 0.195f, 0.325f, 0.375f,  0.445f, 0.575f, 0.625f,  
			0.695f, 0.825f, 0.875f, 0.945f, 1.075f, 1.125f, 1.195f, 1.325f, 1.375f, 1.445f, 1.5f, 3}; 
		if (totalST != 0)
		{ 
			// Length - 1 shifts slots 0-19. With totalST 3, the first LPD moves from 0.125 to
			// 3.125.
			for (int i = 0; i < anim3.Length - 1; i++)
				anim3[i] += totalST;
			
			// With an offset, slot 20 puts LPU at absolute time 0. When combining at offset 0, it
			// goes at 3 instead (see below). The right leg's extra slot is at 3 in both cases.
			ksRotX4[20] = new Keyframe(0, LPU.x);
			ksRotY4[20] = new Keyframe(0, LPU.y);
			ksRotZ4[20] = new Keyframe(0, LPU.z);
			ksRotW4[20] = new Keyframe(0, LPU.w);
		}
		if (CombineBeats.isCombine && totalST == 0)
		{
			ksRotX4[20] = new Keyframe(anim3[20], LPU.x);
			ksRotY4[20] = new Keyframe(anim3[20], LPU.y);
			ksRotZ4[20] = new Keyframe(anim3[20], LPU.z);
			ksRotW4[20] = new Keyframe(anim3[20], LPU.w);
		}
		
		// Unlike the right leg, the left sequence starts on LPU (slots 0 and 1) and ends on LPU
		// (slots 18 and 19), and no kdR choice applies.
		ksRotX4[0] = new Keyframe(anim3[0],LPU.x);
		ksRotY4[0] = new Keyframe(anim3[0],LPU.y);
		ksRotZ4[0] = new Keyframe(anim3[0],LPU.z);
		ksRotW4[0] = new Keyframe(anim3[0],LPU.w);
		ksRotX4[1] = new Keyframe(anim3[1],LPU.x);
		ksRotY4[1] = new Keyframe(anim3[1],LPU.y);
		ksRotZ4[1] = new Keyframe(anim3[1],LPU.z);
		ksRotW4[1] = new Keyframe(anim3[1],LPU.w);
		ksRotX4[2] = new Keyframe(anim3[2],LPD.x);
		ksRotY4[2] = new Keyframe(anim3[2],LPD.y);
		ksRotZ4[2] = new Keyframe(anim3[2],LPD.z);
		ksRotW4[2] = new Keyframe(anim3[2],LPD.w);
		ksRotX4[3] = new Keyframe(anim3[3],LPU.x);
		ksRotY4[3] = new Keyframe(anim3[3],LPU.y);
		ksRotZ4[3] = new Keyframe(anim3[3],LPU.z);
		ksRotW4[3] = new Keyframe(anim3[3],LPU.w);
		////
		ksRotX4[4] = new Keyframe(anim3[4],LPU.x);
		ksRotY4[4] = new Keyframe(anim3[4],LPU.y);
		ksRotZ4[4] = new Keyframe(anim3[4],LPU.z);
		ksRotW4[4] = new Keyframe(anim3[4],LPU.w);
		ksRotX4[5] = new Keyframe(anim3[5],LPD.x);
		ksRotY4[5] = new Keyframe(anim3[5],LPD.y);
		ksRotZ4[5] = new Keyframe(anim3[5],LPD.z);
		ksRotW4[5] = new Keyframe(anim3[5],LPD.w);
		ksRotX4[6] = new Keyframe(anim3[6],LPU.x);
		ksRotY4[6] = new Keyframe(anim3[6],LPU.y);
		ksRotZ4[6] = new Keyframe(anim3[6],LPU.z);
		ksRotW4[6] = new Keyframe(anim3[6],LPU.w);
		ksRotX4[7] = new Keyframe(anim3[7],LPU.x);
		ksRotY4[7] = new Keyframe(anim3[7],LPU.y);
		ksRotZ4[7] = new Keyframe(anim3[7],LPU.z);
		ksRotW4[7] = new Keyframe(anim3[7],LPU.w);
		////
		ksRotX4[8] = new Keyframe(anim3[8],LPD.x);
		ksRotY4[8] = new Keyframe(anim3[8],LPD.y);
		ksRotZ4[8] = new Keyframe(anim3[8],LPD.z);
		ksRotW4[8] = new Keyframe(anim3[8],LPD.w);
		ksRotX4[9] = new Keyframe(anim3[9],LPU.x);
		ksRotY4[9] = new Keyframe(anim3[9],LPU.y);
		ksRotZ4[9] = new Keyframe(anim3[9],LPU.z);
		ksRotW4[9] = new Keyframe(anim3[9],LPU.w);
		ksRotX4[10] = new Keyframe(anim3[10],LPU.x);
		ksRotY4[10] = new Keyframe(anim3[10],LPU.y);
		ksRotZ4[10] = new Keyframe(anim3[10],LPU.z);
		ksRotW4[10] = new Keyframe(anim3[10],LPU.w);
		ksRotX4[11] = new Keyframe(anim3[11],LPD.x);
		ksRotY4[11] = new Keyframe(anim3[11],LPD.y);
		ksRotZ4[11] = new Keyframe(anim3[11],LPD.z);
		ksRotW4[11] = new Keyframe(anim3[11],LPD.w);
		////
		ksRotX4[12] = new Keyframe(anim3[12],LPU.x);
		ksRotY4[12] = new Keyframe(anim3[12],LPU.y);
		ksRotZ4[12] = new Keyframe(anim3[12],LPU.z);
		ksRotW4[12] = new Keyframe(anim3[12],LPU.w);
		ksRotX4[13] = new Keyframe(anim3[13],LPU.x);
		ksRotY4[13] = new Keyframe(anim3[13],LPU.y);
		ksRotZ4[13] = new Keyframe(anim3[13],LPU.z);
		ksRotW4[13] = new Keyframe(anim3[13],LPU.w);
		ksRotX4[14] = new Keyframe(anim3[14],LPD.x);
		ksRotY4[14] = new Keyframe(anim3[14],LPD.y);
		ksRotZ4[14] = new Keyframe(anim3[14],LPD.z);
		ksRotW4[14] = new Keyframe(anim3[14],LPD.w);
		ksRotX4[15] = new Keyframe(anim3[15],LPU.x);
		ksRotY4[15] = new Keyframe(anim3[15],LPU.y);
		ksRotZ4[15] = new Keyframe(anim3[15],LPU.z);
		ksRotW4[15] = new Keyframe(anim3[15],LPU.w);
		////
		ksRotX4[16] = new Keyframe(anim3[16],LPU.x);
		ksRotY4[16] = new Keyframe(anim3[16],LPU.y);
		ksRotZ4[16] = new Keyframe(anim3[16],LPU.z);
		ksRotW4[16] = new Keyframe(anim3[16],LPU.w);
		ksRotX4[17] = new Keyframe(anim3[17],LPD.x);
		ksRotY4[17] = new Keyframe(anim3[17],LPD.y);
		ksRotZ4[17] = new Keyframe(anim3[17],LPD.z);
		ksRotW4[17] = new Keyframe(anim3[17],LPD.w);
		ksRotX4[18] = new Keyframe(anim3[18],LPU.x);
		ksRotY4[18] = new Keyframe(anim3[18],LPU.y);
		ksRotZ4[18] = new Keyframe(anim3[18],LPU.z);
		ksRotW4[18] = new Keyframe(anim3[18],LPU.w);
		ksRotX4[19] = new Keyframe(anim3[19],LPU.x);
		ksRotY4[19] = new Keyframe(anim3[19],LPU.y);
		ksRotZ4[19] = new Keyframe(anim3[19],LPU.z);
		ksRotW4[19] = new Keyframe(anim3[19],LPU.w);
		animControl.AssignKickLP1(ksRotX4, ksRotY4);
		animControl.AssignKickLP2(ksRotZ4, ksRotW4);
		//left kick done
		
		//left knee rot
		if (CombineBeats.isCombine)
		{
			// The left knee uses the same sizes, anim3 times and slot rules as the left kick, with
			// LBD and LBU in place of LPD and LPU.
			ksRotX5 = new Keyframe[21]; //curves for local Z-axis rots - hits
			ksRotY5 = new Keyframe[21];
			ksRotZ5 = new Keyframe[21];
			ksRotW5 = new Keyframe[21];
		}
		else
		{
			ksRotX5 = new Keyframe[20]; //curves for local Z-axis rots - hits
			ksRotY5 = new Keyframe[20];
			ksRotZ5 = new Keyframe[20];
			ksRotW5 = new Keyframe[20];
		}
		
		if (totalST != 0)
		{
			ksRotX5[20] = new Keyframe(0, LBU.x);
			ksRotY5[20] = new Keyframe(0, LBU.y);
			ksRotZ5[20] = new Keyframe(0, LBU.z);
			ksRotW5[20] = new Keyframe(0, LBU.w);
		}
		if (CombineBeats.isCombine && totalST == 0)
		{
			ksRotX5[20] = new Keyframe(anim3[20], LBU.x);
			ksRotY5[20] = new Keyframe(anim3[20], LBU.y);
			ksRotZ5[20] = new Keyframe(anim3[20], LBU.z);
			ksRotW5[20] = new Keyframe(anim3[20], LBU.w);
		}
		
		ksRotX5[0] = new Keyframe(anim3[0],LBU.x);
		ksRotY5[0] = new Keyframe(anim3[0],LBU.y);
		ksRotZ5[0] = new Keyframe(anim3[0],LBU.z);
		ksRotW5[0] = new Keyframe(anim3[0],LBU.w);
		ksRotX5[1] = new Keyframe(anim3[1],LBU.x);
		ksRotY5[1] = new Keyframe(anim3[1],LBU.y);
		ksRotZ5[1] = new Keyframe(anim3[1],LBU.z);
		ksRotW5[1] = new Keyframe(anim3[1],LBU.w);
		ksRotX5[2] = new Keyframe(anim3[2],LBD.x);
		ksRotY5[2] = new Keyframe(anim3[2],LBD.y);
		ksRotZ5[2] = new Keyframe(anim3[2],LBD.z);
		ksRotW5[2] = new Keyframe(anim3[2],LBD.w);
		ksRotX5[3] = new Keyframe(anim3[3],LBU.x);
		ksRotY5[3] = new Keyframe(anim3[3],LBU.y);
		ksRotZ5[3] = new Keyframe(anim3[3],LBU.z);
		ksRotW5[3] = new Keyframe(anim3[3],LBU.w);
		////
		ksRotX5[4] = new Keyframe(anim3[4],LBU.x);
		ksRotY5[4] = new Keyframe(anim3[4],LBU.y);
		ksRotZ5[4] = new Keyframe(anim3[4],LBU.z);
		ksRotW5[4] = new Keyframe(anim3[4],LBU.w);
		ksRotX5[5] = new Keyframe(anim3[5],LBD.x);
		ksRotY5[5] = new Keyframe(anim3[5],LBD.y);
		ksRotZ5[5] = new Keyframe(anim3[5],LBD.z);
		ksRotW5[5] = new Keyframe(anim3[5],LBD.w);
		ksRotX5[6] = new Keyframe(anim3[6],LBU.x);
		ksRotY5[6] = new Keyframe(anim3[6],LBU.y);
		ksRotZ5[6] = new Keyframe(anim3[6],LBU.z);
		ksRotW5[6] = new Keyframe(anim3[6],LBU.w);
		ksRotX5[7] = new Keyframe(anim3[7],LBU.x);
		ksRotY5[7] = new Keyframe(anim3[7],LBU.y);
		ksRotZ5[7] = new Keyframe(anim3[7],LBU.z);
		ksRotW5[7] = new Keyframe(anim3[7],LBU.w);
		////
		ksRotX5[8] = new Keyframe(anim3[8],LBD.x);
		ksRotY5[8] = new Keyframe(anim3[8],LBD.y);
		ksRotZ5[8] = new Keyframe(anim3[8],LBD.z);
		ksRotW5[8] = new Keyframe(anim3[8],LBD.w);
		ksRotX5[9] = new Keyframe(anim3[9],LBU.x);
		ksRotY5[9] = new Keyframe(anim3[9],LBU.y);
		ksRotZ5[9] = new Keyframe(anim3[9],LBU.z);
		ksRotW5[9] = new Keyframe(anim3[9],LBU.w);
		ksRotX5[10] = new Keyframe(anim3[10],LBU.x);
		ksRotY5[10] = new Keyframe(anim3[10],LBU.y);
		ksRotZ5[10] = new Keyframe(anim3[10],LBU.z);
		ksRotW5[10] = new Keyframe(anim3[10],LBU.w);
		ksRotX5[11] = new Keyframe(anim3[11],LBD.x);
		ksRotY5[11] = new Keyframe(anim3[11],LBD.y);
		ksRotZ5[11] = new Keyframe(anim3[11],LBD.z);
		ksRotW5[11] = new Keyframe(anim3[11],LBD.w);
		////
		ksRotX5[12] = new Keyframe(anim3[12],LBU.x);
		ksRotY5[12] = new Keyframe(anim3[12],LBU.y);
		ksRotZ5[12] = new Keyframe(anim3[12],LBU.z);
		ksRotW5[12] = new Keyframe(anim3[12],LBU.w);
		ksRotX5[13] = new Keyframe(anim3[13],LBU.x);
		ksRotY5[13] = new Keyframe(anim3[13],LBU.y);
		ksRotZ5[13] = new Keyframe(anim3[13],LBU.z);
		ksRotW5[13] = new Keyframe(anim3[13],LBU.w);
		ksRotX5[14] = new Keyframe(anim3[14],LBD.x);
		ksRotY5[14] = new Keyframe(anim3[14],LBD.y);
		ksRotZ5[14] = new Keyframe(anim3[14],LBD.z);
		ksRotW5[14] = new Keyframe(anim3[14],LBD.w);
		ksRotX5[15] = new Keyframe(anim3[15],LBU.x);
		ksRotY5[15] = new Keyframe(anim3[15],LBU.y);
		ksRotZ5[15] = new Keyframe(anim3[15],LBU.z);
		ksRotW5[15] = new Keyframe(anim3[15],LBU.w);
		////
		ksRotX5[16] = new Keyframe(anim3[16],LBU.x);
		ksRotY5[16] = new Keyframe(anim3[16],LBU.y);
		ksRotZ5[16] = new Keyframe(anim3[16],LBU.z);
		ksRotW5[16] = new Keyframe(anim3[16],LBU.w);
		ksRotX5[17] = new Keyframe(anim3[17],LBD.x);
		ksRotY5[17] = new Keyframe(anim3[17],LBD.y);
		ksRotZ5[17] = new Keyframe(anim3[17],LBD.z);
		ksRotW5[17] = new Keyframe(anim3[17],LBD.w);
		ksRotX5[18] = new Keyframe(anim3[18],LBU.x);
		ksRotY5[18] = new Keyframe(anim3[18],LBU.y);
		ksRotZ5[18] = new Keyframe(anim3[18],LBU.z);
		ksRotW5[18] = new Keyframe(anim3[18],LBU.w);
		ksRotX5[19] = new Keyframe(anim3[19],LBU.x);
		ksRotY5[19] = new Keyframe(anim3[19],LBU.y);
		ksRotZ5[19] = new Keyframe(anim3[19],LBU.z);
		ksRotW5[19] = new Keyframe(anim3[19],LBU.w);		
		animControl.AssignKickLB1(ksRotX5, ksRotY5);
		animControl.AssignKickLB2(ksRotZ5, ksRotW5);
		//left knee movement hacked done

		CombineBeats.kdR = true;
		// These are written after every read of kdR above, so they affect only code that reads
		// them afterward. Start always leaves kdR true and kdL false.
		CombineBeats.kdL = false;	
		
		// Called last, so animControl is told only after every Assign call above has run.
		animControl.AnimInfoReceived();
	}
	#endregion

	#region Sample Compositing
	/// <summary>
	/// Points PCMAll at PCMBuffer, then composites onto Track, TrackA and TrackB, with every time
	/// shifted by timeBeinningF. The main track gets twelve hits every 0.125. TrackA gets grid
	/// slots 3 and 9 (0.375 and 1.125). TrackB gets slots 0, 3, 6 and 9 with 0.7. These are the
	/// times the snare and hihat curves in Start open on.
	/// </summary>
	void Full() //standard 2/4 at 180 bpm per sample division - full on the beat
	{
		SSref.PCMAll = SSref.PCMBuffer;

		//round 1
		float[] fourFull = new float[12] {0, 0.125f, 0.25f, 0.375f, 0.5f, 0.625f, 0.75f, 0.875f, 1, 1.125f, 1.25f, 1.375f};
		float offsetF = CombineBeats.timeBeinningF; //offset
		if (offsetF != 0)
		{
			// With timeBeinningF 2, fourFull becomes 2, 2.125, ... 3.375, matching kickArray after
			// its own shift.
			for (int i = 0; i < fourFull.Length; i++)
				fourFull[i] += offsetF;
		}
		// Even grid slots get 1 and odd slots get 0.6, so 0 gets 1, 0.125 gets 0.6, 0.25 gets 1,
		// and so on.
		SSref.CompositeSampleOntoTrack(fourFull[0], 1);
		SSref.CompositeSampleOntoTrack(fourFull[1], 0.6f);
		SSref.CompositeSampleOntoTrack(fourFull[2], 1);
		SSref.CompositeSampleOntoTrack(fourFull[3], 0.6f);
		SSref.CompositeSampleOntoTrack(fourFull[4], 1);
		SSref.CompositeSampleOntoTrack(fourFull[5], 0.6f);
		SSref.CompositeSampleOntoTrack(fourFull[6], 1);
		SSref.CompositeSampleOntoTrack(fourFull[7], 0.6f);
		SSref.CompositeSampleOntoTrack(fourFull[8], 1);
		SSref.CompositeSampleOntoTrack(fourFull[9], 0.6f);
		SSref.CompositeSampleOntoTrack(fourFull[10], 1);
		SSref.CompositeSampleOntoTrack(fourFull[11], 0.6f);
		
		float[] tworound1 = new float[2] {0.375f, 1.125f};
		if (offsetF != 0)
		{
			for (int i = 0; i < tworound1.Length; i++)
				tworound1[i] += offsetF;
		}
		SSref.CompositeSampleOntoTrackA(tworound1[0], 1);
		SSref.CompositeSampleOntoTrackA(tworound1[1], 1);
		
		float[] oneround1 = new float[4] {0, 0.375f, 0.75f, 1.125f};
		if (offsetF != 0)
		{
			for (int i = 0; i < oneround1.Length; i++)
				oneround1[i] += offsetF;
		}
		SSref.CompositeSampleOntoTrackB(oneround1[0], 0.7f);
		SSref.CompositeSampleOntoTrackB(oneround1[1], 0.7f);
		SSref.CompositeSampleOntoTrackB(oneround1[2], 0.7f);
		SSref.CompositeSampleOntoTrackB(oneround1[3], 0.7f);
	}
	/// <summary>
	/// Uses the same layout as Full, scaled to steps of about one sixth: twelve hits from 0 to
	/// 1.833, TrackA at grid slots 3 and 9 (0.5 and 1.5), and TrackB at 0, 0.5, 1 and 1.5 with 0.7.
	/// It writes through PCMBuffer2.
	/// </summary>
	void Third() //standard 2/4 at 180 bpm per sample division - third on the beat
	{
		SSref.PCMAll = SSref.PCMBuffer2;
		
		//round 1
		float[] threeFifthAm = new float[12] {0, 0.166f, 0.333f, 0.5f, 0.666f, 0.833f, 1, 1.166f, 1.333f, 1.5f, 1.666f, 1.833f};
		// Third uses timeBeinningT rather than the timeBeinningF that Start applies to the curves,
		// so its samples move independently of the animation keys.
		float offsetT = CombineBeats.timeBeinningT; //offset
		if (offsetT != 0)
		{
			for (int i = 0; i < threeFifthAm.Length; i++)
				threeFifthAm[i] += offsetT;
		}
		// The second argument alternates 1 and 0.6 here too, starting with 1 at slot 0.
		SSref.CompositeSampleOntoTrack2(threeFifthAm[0], 1);
		SSref.CompositeSampleOntoTrack2(threeFifthAm[1], 0.6f);
		SSref.CompositeSampleOntoTrack2(threeFifthAm[2], 1);
		SSref.CompositeSampleOntoTrack2(threeFifthAm[3], 0.6f);
		SSref.CompositeSampleOntoTrack2(threeFifthAm[4], 1);
		SSref.CompositeSampleOntoTrack2(threeFifthAm[5], 0.6f);
		SSref.CompositeSampleOntoTrack2(threeFifthAm[6], 1);
		SSref.CompositeSampleOntoTrack2(threeFifthAm[7], 0.6f);
		SSref.CompositeSampleOntoTrack2(threeFifthAm[8], 1);
		SSref.CompositeSampleOntoTrack2(threeFifthAm[9], 0.6f);
		SSref.CompositeSampleOntoTrack2(threeFifthAm[10], 1);
		SSref.CompositeSampleOntoTrack2(threeFifthAm[11], 0.6f);
		
		float[] tworound2 = new float[2] {0.5f, 1.5f};
		if (offsetT != 0)
		{
			for (int i = 0; i < tworound2.Length; i++)
				tworound2[i] += offsetT;
		}
		SSref.CompositeSampleOntoTrack2A(tworound2[0], 1);
		SSref.CompositeSampleOntoTrack2A(tworound2[1], 1);
		
		float[] oneround2 = new float[4] {0, 0.5f, 1, 1.5f};
		if (offsetT != 0)
		{
			for (int i = 0; i < oneround2.Length; i++)
				oneround2[i] += offsetT;
		}
		SSref.CompositeSampleOntoTrack2B(oneround2[0], 0.7f);
		SSref.CompositeSampleOntoTrack2B(oneround2[1], 0.7f);
		SSref.CompositeSampleOntoTrack2B(oneround2[2], 0.7f);
		SSref.CompositeSampleOntoTrack2B(oneround2[3], 0.7f);
	}
	/// <summary>
	/// Uses the same layout as Full with a step of 0.25: twelve hits from 0 to 2.75, TrackA at grid
	/// slots 3 and 9 (0.75 and 2.25), and TrackB at 0, 0.75, 1.5 and 2.25 with 0.7. It is shifted
	/// by timeBeinningH and writes through PCMBuffer3.
	/// </summary>
	void Half() //standard 2/4 at 180 bpm per sample division - half on the beat
	{
		SSref.PCMAll = SSref.PCMBuffer3;
		
		//round 1
		float[] halfThree = new float[12] {0, 0.25f, 0.5f, 0.75f, 1, 1.25f, 1.5f, 1.75f, 2, 2.25f, 2.5f, 2.75f};
		float offsetH = CombineBeats.timeBeinningH; //offset
		if (offsetH != 0)
		{
			for (int i = 0; i < halfThree.Length; i++)
				halfThree[i] += offsetH;
		}
		// This grid spans twice Full's: its slot 11 is 2.75, where Full's slot 11 is 1.375.
		SSref.CompositeSampleOntoTrack3(halfThree[0], 1);
		SSref.CompositeSampleOntoTrack3(halfThree[1], 0.6f);
		SSref.CompositeSampleOntoTrack3(halfThree[2], 1);
		SSref.CompositeSampleOntoTrack3(halfThree[3], 0.6f);
		SSref.CompositeSampleOntoTrack3(halfThree[4], 1);
		SSref.CompositeSampleOntoTrack3(halfThree[5], 0.6f);
		SSref.CompositeSampleOntoTrack3(halfThree[6], 1);
		SSref.CompositeSampleOntoTrack3(halfThree[7], 0.6f);
		SSref.CompositeSampleOntoTrack3(halfThree[8], 1);
		SSref.CompositeSampleOntoTrack3(halfThree[9], 0.6f);
		SSref.CompositeSampleOntoTrack3(halfThree[10], 1);
		SSref.CompositeSampleOntoTrack3(halfThree[11], 0.6f);
		
		float[] tworound3 = new float[2] {0.75f, 2.25f};
		if (offsetH != 0)
		{
			for (int i = 0; i < tworound3.Length; i++)
				tworound3[i] += offsetH;
		}
		SSref.CompositeSampleOntoTrack3A(tworound3[0], 1);
		SSref.CompositeSampleOntoTrack3A(tworound3[1], 1);
		
		float[] oneround3 = new float[4] {0, 0.75f, 1.5f, 2.25f};
		if (offsetH != 0)
		{
			for (int i = 0; i < oneround3.Length; i++)
				oneround3[i] += offsetH;
		}
		SSref.CompositeSampleOntoTrack3B(oneround3[0], 0.7f);
		SSref.CompositeSampleOntoTrack3B(oneround3[1], 0.7f);
		SSref.CompositeSampleOntoTrack3B(oneround3[2], 0.7f);
		SSref.CompositeSampleOntoTrack3B(oneround3[3], 0.7f);
		
		// Invoke finds Assign by name and runs it 0.05 seconds later, so renaming Assign without
		// changing this string would leave the call with no method to run. Start calls Third after
		// Half, so Third's compositing is already finished by then.
		Invoke("Assign", 0.05f); //call assign
	}
	#endregion

	#region Full Assignment Along AudioListener - on same track as starting playing!!!
	/// <summary>
	/// Runs only through the Invoke in Half. It hands PCMAll, last set to PCMBuffer2 by Third, to
	/// SSref.Assign(0). A standalone fill calls Assign(0) a second time; a combined fill instead
	/// tells animControl that the audio exists.
	/// </summary>
	void Assign()
	{
		SSref.Assign(0); //PCMALL to current audio clip
		if (!CombineBeats.isCombine)
		{
			SSref.Assign(0); //PCMALL to current audio clip, avoid misplaced samples
		}
		else
		{
			//send track of animation start time as specified, to combine animations
			animControl.AudioCreated(); //for after
		}
	}
	#endregion
}
