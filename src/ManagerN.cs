using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;



/// <summary>
/// Screen controller for the main scene. Screen state lives in static flags so it survives the
/// MainMenu reloads that every back path ends with, and Start rebuilds the screen from those flags.
/// </summary>
public class ManagerN : MonoBehaviour
{
    public Transform androidAudio;

    public Transform questionParent;

    private bool isquestion;

    public GameObject admob;

    AdmobScript admobScript;

    /// <summary>
    /// Interstitial counters are static so they keep counting across scene reloads. Each screen has
    /// its own counter.
    /// </summary>
    public static int adCount = 0;

    public static int adCountSaved = 0;

    public static int adCountListen = 0;

    public Transform soundChangeListen;

    public static bool isSoundChanged;

    public Transform moreParent;

    private bool isMore;

    public Transform changeParent;

    public static bool isChangeDrums;

    public Transform savedBtn;

    public SavedCombis savedCombis;

    public Transform savedAreaObj;

    public static bool isOnSavedArea;

    public Transform dsBackArrow;

    //will use to save current scroll position

    public ScrollRect scroll;

    float curScrollPos;

    //slow

    public Transform slowObj;

    public Transform slowGUI;



    public static bool isOnListen;

    //currently we are on 4 but we can change
    public static int drumSound = 4;

    public Sprite unPressed;

    public Sprite pressed;

    //refs

    public SSNEw ssNew;

    public CombineBeats combBeats;

    public AnimationControl animControl;

    bool wasMetronome;





    public Transform stepsButton;

    bool isSteps;

    public Transform stepsParent;

    int nId;

    public static bool isFirstStep;

    public static bool isSecondStep;

    public static bool isThirdStep;

    public static bool isFourthStep;


    public Transform beatsScreen;

    public Transform drums2D;

    public Transform guiParent;

    public Transform[] beats;

    //same as beat but to activate steps

    public Transform[] steps;

    //default will be true
    public static bool isOnStart = true;

    public Transform startSC;

    public Transform beatsSC;

    //bool to show banner on start page
    public static bool isOnBeats;

    //when is false will show banner on drums
    public static bool isOnDrums;

    public static bool comesFromBeats;

    //Gui

    public Transform backArrow;

    //Cat 1 control 1 cat 2 control 2, normal
    public Transform cat1Buttons;
    public Transform cat2Buttons;

    

    //animators script, cat 1 keep 2 var point to same script control 2 - has own variable speed!
    public LeftStickAnimationScript leftStick;
    public LeftStickAnimationScript leftStick2;
    public RightStickAnimationScript rightStick;
    public RightStickAnimationScript rightStick2;
    public Transform kickPedalL;
    public Transform kickBeaterL;
    public Transform kickPedalL2;
    public Transform kickBeaterL2;
    public Transform kickPedalR;
    public Transform kickBeaterR;
    public Transform kickPedalR2;
    public Transform kickBeaterR2;

    //use two bools to check if activate different music library
    public static bool cat1;
    public static bool cat2;

    //obtain start rotations of kick pedal and beater
    public static Quaternion kpLStartRot;
    public static Quaternion kbLStartRot;
    public static Quaternion kpRStartRot;
    public static Quaternion kbRStartRot;

    Animator anim;

    public string[] ritNames;
    public Text ritText;

    // Use this for initialization
    void Start()
	{
		// The ad object is looked up by tag and may be missing. Every ad call below is guarded by
		// a null check so the app runs without it.
		admob = GameObject.FindGameObjectWithTag("AdMob");
		if (admob != null)
		{
			admobScript = admob.GetComponent<AdmobScript>();
		}

		// Disable sleep mode
		Screen.sleepTimeout = SleepTimeout.NeverSleep;

        // If Scroll position is saved then get key.
        if (PlayerPrefs.HasKey("ScrollPos"))
        {
            curScrollPos = PlayerPrefs.GetFloat("ScrollPos");
            // Restores the beat list to where it was before the last reload. BackBTN and
            // GoToBackGround store this value.
            scroll.verticalNormalizedPosition = curScrollPos;
        }

        // Index is beat id minus one, set in LoadBeat, so 25 names cover ids 1 to 25. A higher id
        // would throw here and in beats[]/steps[].
        ritNames = new string[25];
        ritNames[0] = "Double Pump";
        ritNames[1] = "Kick Attack";
        ritNames[2] = "Procession";
        ritNames[3] = "Fluid cut";
        ritNames[4] = "Heavy Beater";
        ritNames[5] = "Vertigo";
        ritNames[6] = "Jump to emptiness";
        ritNames[7] = "Beating";
        ritNames[8] = "Tornado";
        ritNames[9] = "Predator";
        ritNames[10] = "Headache";
        ritNames[11] = "Long Jump";
        ritNames[12] = "Short Jump";
        ritNames[13] = "RoadRoller";
        ritNames[14] = "Avalanche";
        ritNames[15] = "Sudden Change";
        ritNames[16] = "Hallucination";
        ritNames[17] = "Kick in the face";
        ritNames[18] = "Mountain River";
        ritNames[19] = "Walk Over";
        ritNames[20] = "Utopia";
        ritNames[21] = "Ghost";
        ritNames[22] = "Escape";
        ritNames[23] = "Hidden";
        ritNames[24] = "Stampede";







        // These checks rebuild the screen that was open before the reload. Saved area and listen
        // also hide the start screen, because Beats() only runs when isOnDrums is false.
        if (comesFromBeats)
        {
            Beats();
        }
        //comes from saved
        if (isOnSavedArea)
        {
            startSC.gameObject.SetActive(false);
            isOnStart = false;
            AccesSavedArea();
        }
        //comes form just listen
        if (isOnListen)
        {
            startSC.gameObject.SetActive(false);
            isOnStart = false;
            JustListen();
        }

        if (PlayerPrefs.HasKey("DrumSound"))
        {
            drumSound = PlayerPrefs.GetInt("DrumSound");
            ssNew.DrumkitChange(drumSound);
        }
        else
        {
            ssNew.DrumkitChange(drumSound);
        }
       

        // Enabled last, after the drum kit has been applied.
        androidAudio.gameObject.SetActive(true);

    }
	
	// Update is called once per frame
	void Update ()
	{
        // Escape is ignored while the drum-kit picker is open or a combine is running, so the back
        // key cannot leave those states half done.
        if (isChangeDrums==false && CombineBeats.isCombine==false && Input.GetKeyDown(KeyCode.Escape))
        {

            //first check start screen
            if (isOnStart)
            {
                //first check if question
                if (isquestion==false)
                {
                    GoToBackGround();
                }
                else
                {
                    ShowQuestion();
                }
                
                
            }

            // The checks are not exclusive and run in this order. Each handler changes the flags
            // that later checks read, for example BackBTN sets isOnStart. Reordering them changes
            // what one key press does.
            if (isOnBeats && isOnSavedArea==false)
            {
                if (CombineBeats.isCombine)
                {
                    combBeats.Combine();
                }
                else
                {
                    BackBTN();
                }

                
            }

            if (isOnSavedArea && isOnDrums == false)
            {
                BackFromSavedArea();
            }


            //if is on saved area, condition for isOnBeats will be satisfied in !isOnSavedArea too
            if (isOnListen)
            {
                BackFromJustListen();
            }

            //from drums --- if is create area, from drums, from third
            if (isOnDrums)
            {
                // On the drums screen BackBTN ends with a scene load, so the state changes after
                // it apply to the reloaded scene.
                BackBTN();
            }
            //back from more
            if (isMore)
            {
                MoreActivate();
            }

        }

	}

    public void Beats()
    {
        // Does nothing while a beat is open, so returning from the saved area does not stack the
        // beat list over the drums screen.
        if (isOnDrums == false)
        {
            beatsSC.gameObject.SetActive(true);

            backArrow.gameObject.SetActive(true);

            startSC.gameObject.SetActive(false);

            //change to on second, for banner activation
            isOnBeats = true;
            isOnStart = false;

			if (admobScript != null)
			{
				admobScript.ShowBannerNow();
			}

        }

    }

    //responsible for back actions, on beats becomes back to start, else on drums screen back to beats from beats will become back to start
    public void BackBTN()
    {
        //if on second page
        if (isOnBeats)
        {
			if (admobScript != null)
			{
				admobScript.BannerHide();
			}

            startSC.gameObject.SetActive(true);

            beatsSC.gameObject.SetActive(false);

            //back arrow
            backArrow.gameObject.SetActive(false);

            isOnStart = true;
            comesFromBeats = false;

            // Closes a combine that is in progress, so it does not carry over to the start screen.
            if (CombineBeats.isCombine)
            {
                combBeats.Combine();
            }

        }

        //if on drums screen, back button will go to start or just beats if came from beats


        if (isOnDrums)
        {
            //remember when back from drums and press beat again to not show previous contents
            //popup if any
            combBeats.Reset();

            //stop prev play if was playing
            animControl.StopPlay();
            //set speed back to 1
            AnimationControl.speedNew = 1;

            //delete sound so when activate drums will have new sound
            ssNew.DeleteClip();

            //case when a new opened
            beats[nId].gameObject.SetActive(false);
            //same as above
            steps[nId].gameObject.SetActive(false);
            isSteps = false;


            //come back to where we were

            //saved
            if (isOnSavedArea)
            {
                isOnBeats = false;
                isOnDrums = false;
                comesFromBeats = false;
                isOnSavedArea = true;                
            }
            //beats
            else
            {
                isOnBeats = true;
                isOnDrums = false;
                comesFromBeats = true;                
            }

            //make sure nothing left from combining

            HideWhenCombining.hideT = 3.0f;
            CombineBeats.combIndex = 1;
            CombineBeats.timeBeinningF = 0;
            CombineBeats.timeBeinningT = 0;
            CombineBeats.timeBeinningH = 0;

            //save curposition
            PlayerPrefs.SetFloat("ScrollPos", scroll.verticalNormalizedPosition);

           

            //when reset
            animControl.ResetBool();
            AnimationControl.isLoop = false;


            dsBackArrow.gameObject.SetActive(false);

            //add ads
            ShowAds();


            ssNew.DeleteClip();
            androidAudio.SendMessage("CleanSounds");
            SceneManager.LoadScene("MainMenu");
           

        }
    }

    public void Cat1()
    {
        // Toggles a category. Opening one closes the other, so cat1 and cat2 are never both true.
        if (cat1Buttons.gameObject.activeInHierarchy==false)
        {
            cat1Buttons.gameObject.SetActive(true);

            cat2Buttons.gameObject.SetActive(false);

            cat1 = true;
            cat2 = false;
        }
        else
        {
            cat1Buttons.gameObject.SetActive(false);

            cat1 = false;
        }
    }

    public void Cat2()
    {
        if (cat2Buttons.gameObject.activeInHierarchy == false)
        {
            cat2Buttons.gameObject.SetActive(true);

            cat1Buttons.gameObject.SetActive(false);

            cat2 = true;
            cat1 = false;
        }
        else
        {
            cat2Buttons.gameObject.SetActive(false);

            cat2 = false;
        }
    }

    //sets start position of stick script
    public void Ready()
    {
        // Sticks, kick pedals and the duration are reset together, so a new playback starts from
        // the rest pose.
        leftStick.SetPos();
        leftStick2.SetPos();
        rightStick.SetPos();
        rightStick2.SetPos();

        KickRot();
        //update duration
        animControl.SetDuration();
    }

    //pedal and beater same for all
    public void KickRot()
    {
        kickPedalL.rotation = kpLStartRot;
        kickBeaterL.rotation = kbLStartRot;

        kickPedalL2.rotation = kpLStartRot;
        kickBeaterL2.rotation = kbLStartRot;

        kickPedalR.rotation = kpRStartRot;
        kickBeaterR.rotation = kbRStartRot;

        kickPedalR2.rotation = kpRStartRot;
        kickBeaterR2.rotation = kbRStartRot;
    }

    //Switch screen from beats to drums
    public void SwtichScreens()
    {
        //if combine, disable temp steps
        if (CombineBeats.isCombine)
        {
            stepsButton.gameObject.SetActive(false);
        }


        if (admobScript != null)
		{
			admobScript.BannerHide();
		}
		drums2D.gameObject.SetActive(true);
        guiParent.gameObject.SetActive(true);

        beatsScreen.gameObject.SetActive(false);

        //inc for careful

        savedAreaObj.gameObject.SetActive(false);

        //activate back button
        dsBackArrow.gameObject.SetActive(true);

        //for back button purposes
        isOnDrums = true;
        isOnBeats = false;
    }

    //load different beats
    public void LoadBeat(int id)
    {

        // Loading a beat is blocked during a combine, so nId cannot change while beats are being
        // combined.
        if (CombineBeats.isCombine==true)
        {
            return;
        }

		if (admobScript != null)
		{
			admobScript.BannerHide();
		}

		//for back button purposes
		isOnDrums = true;
        isOnBeats = false;


        // Buttons pass ids starting at 1. Ids 1 to 25 map to indexes 0 to 24 in beats, steps and
        // ritNames.
        nId = id - 1;

        beats[nId].gameObject.SetActive(true);

        //disable back from beats to main
        backArrow.gameObject.SetActive(false);

        //activate back button
        dsBackArrow.gameObject.SetActive(true);

        //activate drums2d object
        drums2D.gameObject.SetActive(true);
        guiParent.gameObject.SetActive(true);

        //set name
        ritText.text = ritNames[nId];

		//deactivate scroll view
		beatsScreen.gameObject.SetActive(false);

    }

    //activate or deactivate steps during play, if metronome is enabled ignores metro
    public void Steps()
    {
        // Showing steps turns the metronome on when it is off. wasMetronome records whether the
        // user had it on already.
        if (isSteps == false)
        {
            stepsParent.gameObject.SetActive(true);
			
            steps[nId].gameObject.SetActive(true);

            isSteps = true;

            //check if metro is enabled
            if (animControl.isMetronome == false)
            {
                animControl.Metronome();
                wasMetronome = false;
            }
            else
            {
                wasMetronome = true;
            }

        }
        else
        {
            stepsParent.gameObject.SetActive(false);
			
			isSteps = false;

            //if metro was enabled earlier
            if (animControl.isMetronome && !wasMetronome)
            {
                animControl.Metronome();
            }
        }

    }

    public void JustListen()
    {

        ssNew.DrumkitChange(drumSound);

        slowObj.gameObject.SetActive(true);
        slowGUI.gameObject.SetActive(true);

        startSC.gameObject.SetActive(false);

        isOnStart = false;
        isOnListen = true;

		if (admobScript != null)
		{
			admobScript.ShowBannerNow();
		}
    }

    public void BackFromJustListen()
    {

        // Closes an open kit picker first, so isChangeDrums does not stay true after the reload
        // and block Escape.
        if (isChangeDrums)
        {
            ChangeSoundFromListen();
        }

		if (admobScript != null)
		{
			admobScript.BannerHide();
		}

		ssNew.DeleteSlowClips();

        startSC.gameObject.SetActive(true);
        slowObj.gameObject.SetActive(false);
        slowGUI.gameObject.SetActive(false);

        isOnStart = true;

        isOnBeats = false;
        comesFromBeats = false;
        isOnListen = false;
        //for ads
        ShowAdsFromSaved();

        androidAudio.SendMessage("CleanSounds");
        SceneManager.LoadScene("MainMenu");
    }

    ///SAVED AREA

    public void AccesSavedArea()
    {

		if (admobScript != null)
		{
			admobScript.ShowBannerNow();
		}


		//first check if combining is happening


		
		if (CombineBeats.isFullDialogue)
        {
            combBeats.CloseFullDialogue();
            CombineBeats.isFullDialogue = false;
        }

        savedAreaObj.gameObject.SetActive(true);

        //load saved combinations
        savedCombis.Init();

        isOnSavedArea = true;

        //saved text off if on
        if (combBeats.savedText.gameObject.activeInHierarchy)
        {
            combBeats.TurnOffSavedText();
        }


        if (CombineBeats.isCombine)
        {
            combBeats.Combine();
        }
    }

    //back from saved area directly to beats sc
    public void BackFromSavedArea()
    {
        Beats();

        // Ends an unfinished delete mode before leaving the saved area.
        if (savedCombis.isDeleting)
        {
            savedCombis.DeletingCombis();
        }

		if (admobScript != null)
		{
			admobScript.ShowBannerNow();
		}

		savedAreaObj.gameObject.SetActive(false);

        isOnSavedArea = false;

        //ads
        ShowAdsFromSaved();
    }

    public void ChangeDrunkit()
    {
        if (isChangeDrums==false)
        {
            //mute sounds
            changeParent.gameObject.SetActive(true);

            isChangeDrums = true;
        }
        else
        {
            //back to all sounds
            androidAudio.SendMessage("AssignSounds");
            changeParent.gameObject.SetActive(false);
            isChangeDrums = false;

            // A kit change on the listen screen reloads the scene, so the slow clips are built
            // again with the new kit.
            if (isSoundChanged && isOnListen)
            {

               androidAudio.SendMessage("CleanSounds");
                SceneManager.LoadScene("MainMenu");
                
            }



        }


    }

    public void TapAwayFromChangeDrumkit()
    {
        ChangeDrunkit();
    }

    public void TapAwayFromChangeDrumkit2()
    {
        ChangeSoundFromListen();
    }

    public void GoToBackGround()
    {
        //save scroll

        PlayerPrefs.SetFloat("ScrollPos", scroll.verticalNormalizedPosition);
        PlayerPrefs.Save();
        // Sends the Android task to the background instead of quitting. It runs only on the
        // Android player.
        AndroidJavaObject activity = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
        activity.Call<bool>("moveTaskToBack", true);       


    }

    public void More(int id)
    {
        if (id == 1)
        {

            Application.OpenURL("https://play.google.com/store/apps/details?id=com.example_studio.Monster_Tom_Fills&hl=en");

        }

        if (id == 2)
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.example_studio.Master_Drum_Beats&hl=en");
        }

        if (id == 3)
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplestudio.CrazyEars&hl=en");
        }

    }

    public void MoreActivate()
    {
        if (isMore == false)
        {
            moreParent.gameObject.SetActive(true);
            //hide game obejct
            startSC.gameObject.SetActive(false);

            isOnStart = false;

            isMore = true;
        }
        else
        {
            startSC.gameObject.SetActive(true);
            moreParent.gameObject.SetActive(false);

            isOnStart = true;

            isMore = false;
        }
    }

    public void ChangeSoundFromListen()
    {
        if (isChangeDrums == false)
        {
            //mute sounds
            soundChangeListen.gameObject.SetActive(true);

            isChangeDrums = true;
        }
        else
        {
            //back to all sounds
            soundChangeListen.gameObject.SetActive(false);
            isChangeDrums = false;

            if (isSoundChanged && isOnListen)
            {
                //popup first after return
                ShowAds();

                androidAudio.SendMessage("CleanSounds");
                SceneManager.LoadScene("MainMenu");

            }


        }

    }

    void ShowAds()
    {
        adCount++;

        //different variations on main screen, listen, saved
        int index = Random.Range(3, 7);

        
        if (adCount==index && admobScript != null)
        {
            admobScript.ShowInters();
            adCount = 0;
        }
        //make sure show
        if (adCount>=8 && admobScript != null)
        {
            admobScript.ShowInters();
            adCount = 0;
        }

    }

    void ShowAdsFromSaved()
    {
        adCountSaved++;

        //different variations on main screen, listen, saved
        int index = Random.Range(3, 7);


        if (adCountSaved == index && admobScript != null)
        {
            admobScript.ShowInters();
            adCountSaved = 0;
        }
        //make sure show
        if (adCountSaved >= 8 && admobScript != null)
        {
            admobScript.ShowInters();
            adCountSaved = 0;
        }

    }

    void ShowAdsFromListen()
    {
        adCountListen++;

        //different variations on main screen, listen, saved
        int index = Random.Range(5, 10);


        if (adCountListen == index && admobScript != null)
        {
            admobScript.ShowInters();
            adCountListen = 0;
        }
        //make sure show
        if (adCountListen >= 11 && admobScript != null)
        {
            admobScript.ShowInters();
            adCountListen = 0;
        }

    }

    /// <summary>
    /// Toggles the question panel. While it is open, Escape on the start screen closes it rather
    /// than sending the app to the background.
    /// </summary>
    public void ShowQuestion()
    {
        if (isquestion==false)
        {
            questionParent.gameObject.SetActive(true);

            isquestion = true;
        }
        else
        {
            questionParent.gameObject.SetActive(false);

            isquestion = false;
        }
    }






}
