/*
 * Holds the data used to animate the drum sticks and kick pedals: animation clips, on-screen
 * textures, moved objects and fixed poses. The clips, textures and GameObjects are set in the
 * Inspector. The Animation references and the pose values are NonSerialized, so Unity neither
 * shows nor saves them, and every instance starts from the initializers written here. Static
 * keyframe arrays and metronome flags are shared by every instance. Set() must be called for seven
 * of the stick positions to take the values held in ResolutionCheck's static fields.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The class is not partial and defines no Awake, Start or Update, so Unity never calls any of its
/// code on its own. Other code reads these fields or calls Set().
/// </summary>
public class BaseFillsNew : MonoBehaviour
{	
		/// <summary>
		/// Clips come in groups: a base clip followed by Step1 to Step4 variants. The group
		/// labelled KeySnare has only the four Step clips. Any clip left unassigned in the
		/// Inspector stays null.
		/// </summary>
		public AnimationClip clip;
		public AnimationClip clipStep1;
		public AnimationClip clipStep2;
		public AnimationClip clipStep3;
		public AnimationClip clipStep4;
		//KeySnare   
		public AnimationClip clip1Step1;
		public AnimationClip clip1Step2;
		public AnimationClip clip1Step3;
		public AnimationClip clip1Step4;
		//Snare
		public AnimationClip clip2;
		public AnimationClip clip2Step1;
		public AnimationClip clip2Step2;
		public AnimationClip clip2Step3;
		public AnimationClip clip2Step4;
		//Crash
		public AnimationClip clip8;
		public AnimationClip clip8Step1;
		public AnimationClip clip8Step2;
		public AnimationClip clip8Step3;
		public AnimationClip clip8Step4;
		//KeyRide
		public AnimationClip clip7;
		public AnimationClip clip7Step1;
		public AnimationClip clip7Step2;
		public AnimationClip clip7Step3;
		public AnimationClip clip7Step4;
		//Tom1
		public AnimationClip clip4;
		public AnimationClip clip4Step1;
		public AnimationClip clip4Step2;
		public AnimationClip clip4Step3;
		public AnimationClip clip4Step4;
		//Tom2
		public AnimationClip clip3;
		public AnimationClip clip3Step1;
		public AnimationClip clip3Step2;
		public AnimationClip clip3Step3;
		public AnimationClip clip3Step4;
		//KickPedalL
		public AnimationClip clipKPL1;
		public AnimationClip clipKPLStep1;
		public AnimationClip clipKPLStep2;
		public AnimationClip clipKPLStep3;
		public AnimationClip clipKPLStep4;
		//KickBeaterL
		public AnimationClip clipKBL1;
		public AnimationClip clipKBLStep1;
		public AnimationClip clipKBLStep2;
		public AnimationClip clipKBLStep3;
		public AnimationClip clipKBLStep4;
		//KickPedalR
		public AnimationClip clipKPR1;
		public AnimationClip clipKPRStep1;
		public AnimationClip clipKPRStep2;
		public AnimationClip clipKPRStep3;
		public AnimationClip clipKPRStep4;
		//KickBeaterR
		public AnimationClip clipKBR1;
		public AnimationClip clipKBRStep1;
		public AnimationClip clipKBRStep2;
		public AnimationClip clipKBRStep3;
		public AnimationClip clipKBRStep4;

		public SSNEw SSref;

		/// <summary>
		/// Each GUITexture or GameObject below is set in the Inspector and is followed by an
		/// Animation field for the same part.
		/// </summary>
		public GUITexture kickColorChange;
		/// <summary>
		/// Because the Animation fields are NonSerialized, Unity never fills them from the scene.
		/// They are null on every new instance until code assigns them.
		/// </summary>
		[NonSerialized]
		public Animation kAnim;
		public GUITexture snareColorChange;
		[NonSerialized]
		public Animation sAnim;
		public GUITexture hihatColorChange;
		[NonSerialized]
		public Animation hAnim;
		public GUITexture crashColorChange;
		[NonSerialized]
		public Animation cAnim;
		public GUITexture rideColorChange;
		[NonSerialized]
		public Animation rAnim;
		public GUITexture rideBellColorChange;
		[NonSerialized]
		public Animation rbAnim;
		public GUITexture tom1ColorChange;
		[NonSerialized]
		public Animation t1Anim;
		public GUITexture tom2ColorChange;
		[NonSerialized]
		public Animation t2Anim;
		public GUITexture floorTomColorChange;
		[NonSerialized]
		public Animation ftAnim;
		/// <summary>
		/// The stick and pedal GameObjects here are moved objects rather than textures, but each is
		/// still paired with its own Animation field.
		/// </summary>
		public GameObject leftStick;
		[NonSerialized]
		public Animation lsAnim;
		public GameObject rightStick;
		[NonSerialized]
		public Animation rsAnim;
		public GameObject kickPedalL;
		[NonSerialized]
		public Animation kpLAnim;
		public GameObject kickBeaterL;
		[NonSerialized]
		public Animation kbLAnim;
		public GameObject kickPedalR;
		[NonSerialized]
		public Animation kpRAnim;
		public GameObject kickBeaterR;
		[NonSerialized]
		public Animation kbRAnim;
		//co-ordinates//
		//Stick rut Up, rl Left, rdl Left
		[NonSerialized]
		public Vector3 spl = new Vector3(-1.08f, 3.8f, -2.6f); 
		/// <summary>
		/// Each stick target is a position followed by three rotations: up, plain and down. All
		/// stick positions share x = -1.08 and differ only in y and z. Within a group, the Z Euler
		/// angle rises from the up pose to the down pose; for example srul, srl and srdl use 25, 45
		/// and 65. Keep that order if you retune the angles.
		/// </summary>
		[NonSerialized]
		public Quaternion srul = Quaternion.Euler(1.366f, 19.14f, 25f);
		[NonSerialized]
        public Quaternion srl = Quaternion.Euler(1.366f, 19.14f, 45f);
		[NonSerialized]
		public Quaternion srdl = Quaternion.Euler(1.366f, 19.14f, 65f);
		//Crash 
		//Stick cpu Up, cpl left,
		[NonSerialized]
		public Vector3 cpl = new Vector3(-1.08f, 4.88f, -0.85f); 
		/// <summary>
		/// In these crash-left poses the Z steps are uneven (55, 65, 70), so the last step is only
		/// 5 degrees.
		/// </summary>
		[NonSerialized]
		public Quaternion crul = Quaternion.Euler(1.366f, 40f,55f);
		[NonSerialized]
        public Quaternion crl = Quaternion.Euler(1.366f, 40f,65f);
		[NonSerialized]
		public Quaternion crdl = Quaternion.Euler(1.366f, 40f, 70f);
		//Hi-Hat
		//Stick hpu Up, hl left
		[NonSerialized]
		public Vector3 hpl = new Vector3(-1.08f, 4.32f, -5.3f); 
		[NonSerialized]
		public Quaternion hrul = Quaternion.Euler(1.366f, -28.46f, 30f);
		[NonSerialized]
        public Quaternion hrl = Quaternion.Euler(1.366f, -28.46f, 40f);
		/// <summary>
		/// Unlike hrul and hrl, which use Y -28.46, this pose uses Y 40, the crash-left value.
		/// Moving into it therefore also changes the Y angle by 68.46 degrees, not just Z.
		/// </summary>
		[NonSerialized]
		public Quaternion hrdl = Quaternion.Euler(1.366f, 40f, 55f);
        //RideCrash
		//Stick crpu Up, crpl left
		[NonSerialized]
		public Vector3 crpl = new Vector3(-1.08f, 6.39f, -1.68f); 
		/// <summary>
		/// The ride-crash group exists only for the left stick; the right-stick section has no
		/// matching fields.
		/// </summary>
		[NonSerialized]
		public Quaternion crrul = Quaternion.Euler(1.366f, -7.7f, 28f);
		[NonSerialized]
        public Quaternion crrl = Quaternion.Euler(1.366f, -7.7f, 40f);
		[NonSerialized]
		public Quaternion crrdl = Quaternion.Euler(1.366f, -7.7f, 57f);
		//Ride
		//Stick rpu Up, rpl left
		[NonSerialized]
		public Vector3 rpl = new Vector3(-1.08f, 6f, 6.7f); 
		[NonSerialized]
		public Quaternion rrul = Quaternion.Euler(1.366f, 64f, 45f);
		[NonSerialized]
        public Quaternion rrl = Quaternion.Euler(1.366f, 64f, 52f);
		[NonSerialized]
		public Quaternion rrdl = Quaternion.Euler(1.366f, 64f, 60f);
		//Ride Bell
		//Stick rbpu Up, rbl left
		[NonSerialized]
		public Vector3 rbpl = new Vector3(-1.08f, 7.3f, 7.6f); 
		[NonSerialized]
		public Quaternion rbrul = Quaternion.Euler(1.366f, 64f, 56.6f);
		[NonSerialized]
        public Quaternion rbrl = Quaternion.Euler(1.366f, 64f, 65f);
		[NonSerialized]
		public Quaternion rbrdl = Quaternion.Euler(1.366f, 64f, 71.54f);
		//Tom1
		//Stick t1pu Up, t1l left
		[NonSerialized]
		public Vector3 t1pl = new Vector3(-1.08f, 7.3f, 1.9f); 
		[NonSerialized]
		public Quaternion t1rul = Quaternion.Euler(1.366f, 25f, 30f);
		[NonSerialized]
        public Quaternion t1rl = Quaternion.Euler(1.366f, 25f, 45f);
		[NonSerialized]
		public Quaternion t1rdl = Quaternion.Euler(1.366f, 25f, 54f);
		//Tom2
		//Stick t2pu Up, t2l left
		[NonSerialized]
		public Vector3 t2pl = new Vector3(-1.08f, 7.2f, 4.7f); 
		[NonSerialized]
		public Quaternion t2rul = Quaternion.Euler(1.366f, 48f, 35f);
		[NonSerialized]
        public Quaternion t2rl = Quaternion.Euler(1.366f, 48f, 45f);
		[NonSerialized]
		public Quaternion t2rdl = Quaternion.Euler(1.366f, 48f, 55f);
		//Floor Tom
		//Stick fpu Up, fl left
		[NonSerialized]
		public Vector3 fpl = new Vector3(-1.08f, 4.5f, 5.8f); 
		[NonSerialized]
		public Quaternion frul = Quaternion.Euler(1.366f, 68f, 55f);
		[NonSerialized]
        public Quaternion frl = Quaternion.Euler(1.366f, 68f, 65f);
		[NonSerialized]
		public Quaternion frdl = Quaternion.Euler(1.366f, 68f, 82f);
		//Stick rignt
		//Stick spu Up, sr right
		[NonSerialized]
		public Vector3 spr = new Vector3(-1.08f, 3.8f, 1.3f); 
		/// <summary>
		/// The right-stick groups repeat the left-stick layout with their own angles. Here too the
		/// X and Y angles are fixed within each group and Z rises from up to down, for example 25,
		/// 45 and 65 for this group. Set() replaces spr, so the initializer here only holds until
		/// Set() runs.
		/// </summary>
		[NonSerialized]
		public Quaternion srur = Quaternion.Euler(1.366f, -45.4f, 25f);
		[NonSerialized]
        public Quaternion srr = Quaternion.Euler(1.366f, -45.4f, 45f);
		[NonSerialized]
		public Quaternion srdr = Quaternion.Euler(1.366f, -45.4f, 65f);
		//Hi-Hat
		//Stick hpu Up, hl left
		[NonSerialized]
		public Vector3 hpr = new Vector3(-1.08f, 4.32f, -2.7f); 
		/// <summary>
		/// Set() replaces hpr. The rotations below keep their initializer values.
		/// </summary>
		[NonSerialized]
		public Quaternion hrur = Quaternion.Euler(1.366f, -55.8f, 30f);
		[NonSerialized]
        public Quaternion hrr = Quaternion.Euler(1.366f, -55.8f, 45f);
		[NonSerialized]
		public Quaternion hrdr = Quaternion.Euler(1.366f, -55.8f, 55f);
		//Crash 
		//Stick cpu Up, cpl left
		[NonSerialized]
		public Vector3 cpr = new Vector3(-1.08f, 6.9f, 0.9f); 
		[NonSerialized]
		public Quaternion crur = Quaternion.Euler(1.366f, -45.2f, 35f);
		[NonSerialized]
        public Quaternion crr = Quaternion.Euler(1.366f, -45.2f, 45f);
		[NonSerialized]
		public Quaternion crdr = Quaternion.Euler(1.366f, -45.2f, 60f);
		//Ride
		//Stick rpu Up, rpl left
		[NonSerialized]
		public Vector3 rpr = new Vector3(-1.08f, 6f, 7.7f); 
		[NonSerialized]
		public Quaternion rrur = Quaternion.Euler(1.366f, 58f, 45f);
		[NonSerialized]
        public Quaternion rrr = Quaternion.Euler(1.366f, 58f, 52f);
		[NonSerialized]
		public Quaternion rrdr = Quaternion.Euler(1.366f, 58f, 60f);
		//Ride Bell
		//Stick rbpu Up, rbl left
		[NonSerialized]
		public Vector3 rbpr = new Vector3(-1.08f, 7.4f, 8f); 
		[NonSerialized]
		public Quaternion rbrur = Quaternion.Euler(1.366f, 58f, 56.6f);
		[NonSerialized]
        public Quaternion rbrr = Quaternion.Euler(1.366f, 58f, 65f);
		[NonSerialized]
		public Quaternion rbrdr = Quaternion.Euler(1.366f, 58f, 72f);
		//Tom1
		//Stick t1pu Up, t1l left
		[NonSerialized]
		public Vector3 t1pr = new Vector3(-1.08f, 7.3f, 4f); 
		/// <summary>
		/// The right Tom1 poses step evenly by 12 degrees in Z (30, 42, 54).
		/// </summary>
		[NonSerialized]
		public Quaternion t1rur = Quaternion.Euler(1.366f, -10f, 30f);
		[NonSerialized]
        public Quaternion t1rr = Quaternion.Euler(1.366f, -10f, 42f);
		[NonSerialized]
		public Quaternion t1rdr = Quaternion.Euler(1.366f, -10f, 54f);
		//Tom2
		//Stick t2pu Up, t2l left
		[NonSerialized]
		public Vector3 t2pr = new Vector3(-1.08f, 7.3f, 6.2f); 
		[NonSerialized]
		public Quaternion t2rur = Quaternion.Euler(1.366f, 26.8f, 35f);
		[NonSerialized]
        public Quaternion t2rr = Quaternion.Euler(1.366f, 26.8f, 42f);
		[NonSerialized]
		public Quaternion t2rdr = Quaternion.Euler(1.366f, 26.8f, 55f);
		//Floor Tom
		//Stick fpu Up, fl left
		[NonSerialized]
		public Vector3 fpr = new Vector3(-1.08f, 4.3f, 6.8f); 
		[NonSerialized]
		public Quaternion frur = Quaternion.Euler(1.366f, 64f, 55f);
		[NonSerialized]
        public Quaternion frr = Quaternion.Euler(1.366f, 64f, 65f);
		[NonSerialized]
		public Quaternion frdr = Quaternion.Euler(1.366f, 64f, 80f);

		
		//KickPedalR
		//Up, Latest Down
		[NonSerialized]
		public Quaternion RPU = Quaternion.Euler(-42f, 125.7f, 0f);
		/// <summary>
		/// Each kick part varies only the X angle, with Y and Z fixed. For the right pedal, X falls
		/// from -42 (up) to -50 to -74 (down). For the right beater, X falls from 69 to 45 to 23.3.
		/// Going from up to down therefore lowers X on both parts.
		/// </summary>
		[NonSerialized]
		public Quaternion RP = Quaternion.Euler(-50f, 125.7f, 0f);
		[NonSerialized]
		public Quaternion RPD = Quaternion.Euler(-74f, 125.7f, 0f);
		//KickBeaterR
		//Up, Latest Down
		[NonSerialized]
		public Quaternion RBU = Quaternion.Euler(69f, 125.7f, 0f);
		[NonSerialized]
		public Quaternion RB = Quaternion.Euler(45f, 125.7f, 0f);
		[NonSerialized]
		public Quaternion RBD = Quaternion.Euler(23.3f, 125.7f, 0f);
		//KickPedalL
		//Up, Latest Down
	   [NonSerialized]
	   public Quaternion LPU = Quaternion.Euler(-10f, 74f, 0f);
	   /// <summary>
	   /// The left pedal uses Y 74, while both beaters use 125.7. Its X range runs from -10 to -50,
	   /// wider at the top than the right pedal's range.
	   /// </summary>
	   [NonSerialized]
	   public Quaternion LP = Quaternion.Euler(-25f, 74f, 0f);
	   [NonSerialized]
	   public Quaternion LPD = Quaternion.Euler(-50f, 74f, 0f);
	   //KickBeaterL
		//Up, Latest Down
	   [NonSerialized]
	   public Quaternion LBU = Quaternion.Euler(69f, 125.7f, 0f);
	   /// <summary>
	   /// These left-beater rotations are identical, value for value, to RBU, RB and RBD.
	   /// </summary>
	   [NonSerialized]
	   public Quaternion LB = Quaternion.Euler(45f, 125.7f, 0f);
	   [NonSerialized]
	   public Quaternion LBD = Quaternion.Euler(23.3f, 125.7f, 0f);

		/// <summary>
		/// Each set holds seven arrays: one per quaternion component (X, Y, Z, W) and one per
		/// position axis (X, Y, Z). There are six sets: this unsuffixed one and sets 1 to 5. Being
		/// static, they are shared by all instances and stay null until some code assigns them.
		/// </summary>
		[NonSerialized]
		public static Keyframe[] ksRotX;
		[NonSerialized]
		public static Keyframe[] ksRotY;
		[NonSerialized]
		public static Keyframe[] ksRotZ;
		[NonSerialized]
		public static Keyframe[] ksRotW;
		[NonSerialized]
		public static Keyframe[] ksPosX;
		[NonSerialized]
		public static Keyframe[] ksPosY;
		[NonSerialized]
		public static Keyframe[] ksPosZ;
		
		/// <summary>
		/// Set 1 follows the same seven-array layout; the numeric suffix is the only difference.
		/// </summary>
		[NonSerialized]
		public static Keyframe[] ksRotX1;
		[NonSerialized]
		public static Keyframe[] ksRotY1;
		[NonSerialized]
		public static Keyframe[] ksRotZ1;
		[NonSerialized]
		public static Keyframe[] ksRotW1;
		[NonSerialized]
		public static Keyframe[] ksPosX1;
		[NonSerialized]
		public static Keyframe[] ksPosY1;
		[NonSerialized]
		public static Keyframe[] ksPosZ1;
		
		[NonSerialized]
		public static Keyframe[] ksRotX2;
		[NonSerialized]
		public static Keyframe[] ksRotY2;
		[NonSerialized]
		public static Keyframe[] ksRotZ2;
		[NonSerialized]
		public static Keyframe[] ksRotW2;
		[NonSerialized]
		public static Keyframe[] ksPosX2;
		[NonSerialized]
		public static Keyframe[] ksPosY2;
		[NonSerialized]
		public static Keyframe[] ksPosZ2;
		
		[NonSerialized]
		public static Keyframe[] ksRotX3;
		[NonSerialized]
		public static Keyframe[] ksRotY3;
		[NonSerialized]
		public static Keyframe[] ksRotZ3;
		[NonSerialized]
		public static Keyframe[] ksRotW3;
		[NonSerialized]
		public static Keyframe[] ksPosX3;
		[NonSerialized]
		public static Keyframe[] ksPosY3;
		[NonSerialized]
		public static Keyframe[] ksPosZ3;
		
		[NonSerialized]
		public static Keyframe[] ksRotX4;
		[NonSerialized]
		public static Keyframe[] ksRotY4;
		[NonSerialized]
		public static Keyframe[] ksRotZ4;
		[NonSerialized]
		public static Keyframe[] ksRotW4;
		[NonSerialized]
		public static Keyframe[] ksPosX4;
		[NonSerialized]
		public static Keyframe[] ksPosY4;
		[NonSerialized]
		public static Keyframe[] ksPosZ4;
		
		[NonSerialized]
		public static Keyframe[] ksRotX5;
		[NonSerialized]
		public static Keyframe[] ksRotY5;
		[NonSerialized]
		public static Keyframe[] ksRotZ5;
		[NonSerialized]
		public static Keyframe[] ksRotW5;
		[NonSerialized]
		public static Keyframe[] ksPosX5;
		[NonSerialized]
		public static Keyframe[] ksPosY5;
		[NonSerialized]
		public static Keyframe[] ksPosZ5;
		
		/// <summary>
		/// Both flags are static and start true. A change made through any instance is seen by
		/// every instance, and creating a new instance does not reset them.
		/// </summary>
		public static bool isMetronomeOn= true;
		public static bool isMetronomeBasic= true;
		
		/// <summary>
		/// Copies seven stick positions from ResolutionCheck's static fields. Vector3 is a struct,
		/// so each field receives a copy, and later changes to the static fields do not reach this
		/// instance until Set() is called again. Only these seven positions are replaced; hpl, cpl,
		/// crpl, rpl, rbpl, t1pl, t2pl, cpr, rpr, t1pr and all rotations keep their initializer
		/// values.
		/// </summary>
		public void Set(){
			hpr = ResolutionCheck.hprGlobal;
			spl = ResolutionCheck.splGlobal;
			// The source field names differ from the targets: t2pr takes t2rGlobal and rbpr takes
			// rbrGlobal. Keep these pairings if either side is renamed.
			t2pr = ResolutionCheck.t2rGlobal;
			rbpr = ResolutionCheck.rbrGlobal;
			spr = ResolutionCheck.sprGlobal;
			// fpr and fpl take frGlobal and flGlobal, so both floor-tom positions depend on
			// ResolutionCheck holding those values before this call.
			fpr = ResolutionCheck.frGlobal;
			fpl = ResolutionCheck.flGlobal;
		}
}
