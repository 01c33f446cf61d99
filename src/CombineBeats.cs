/*
 * Runs a combine mode in which the user ticks two beat check boxes, plays the two beats one after
 * the other, and can store the chosen pair of ids in PlayerPrefs. Combine toggles the mode and
 * switches the shared track and wait durations between 1.5/2/3 and 3/4/6. SetBeatsToCombine keeps
 * the selection at no more than two ids and shows the OK and save buttons only when it holds two.
 * LoadCombinedBeats or LoadSavedCombinedBeats then runs AssignRotations, which writes the public
 * static stick rotations, positions and kdR/kdL flags, activates the first beat and moves
 * combIndex to 2. NextBeat and AudioFinished compare combIndex with totalToCombine to start the
 * second beat and wrap the counter, and SaveComb writes the pair into the first slot whose label
 * reads "Empty".
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

/// <summary>
/// Most playback state is static (combIndex, totalToCombine, isCombine, kdR, kdL and every stick
/// rotation and position), so it is shared by all instances. Reset restores the counters, flags and
/// durations, but it leaves rotations and positions as AssignRotations last wrote them.
/// </summary>
public class CombineBeats : MonoBehaviour
{
    /// <summary>
    /// Shown after a save that did not hit the full-slots limit, and hidden two seconds later by
    /// TurnOffSavedText.
    /// </summary>
    public Transform savedText;
    /// <summary>
    /// Hidden while the save prompt is open and shown again by CancelSaveDialogue.
    /// </summary>
    public Transform saveCombinationsBtn;
    /// <summary>
    /// True while the full-slots panel is open. While it is set, SetBeatsToCombine ignores clicks
    /// and SavedDialogue does nothing.
    /// </summary>
    public static bool isFullDialogue;
    public Transform fullDialogue;
    /// <summary>
    /// SaveComb scans its texts array as the list of slot labels, and calls Init after every save
    /// attempt.
    /// </summary>
    public SavedCombis savedCombis;
    private int secondSavedBeatToLoad;
    /// <summary>
    /// True between SavedDialogue and CancelSaveDialogue. While it is set, clicks on beats do not
    /// change the selection.
    /// </summary>
    private bool isSaveDialogue;
    /// <summary>
    /// NextBeat sets this to the two selected names joined by " - ", taken from managerN.ritNames
    /// by id.
    /// </summary>
    public Text ritNames;
    /// <summary>
    /// Each of the twelve rotation fields is written in this class only by AssignRotations. Names
    /// ending in U, R and D form one triple and names ending in 2 form a second triple. For
    /// example, selected[1] in {8, 9, 14, 23} puts the 58-degree yaw into
    /// rightStickCombFinishU/R/D, while selected[0] in that set puts it into the triple ending in
    /// 2.
    /// </summary>
    public static Quaternion leftStickCombFinishU, leftStickCombFinishR, leftStickCombFinishD;//LEFT STICK LOCATION and rotations WHEN COMBINED
    public static Quaternion leftStickCombFinishU2, leftStickCombFinishR2, leftStickCombFinishD2;//LEFT STICK LOCATION and rotations WHEN COMBINED
    public static Quaternion rightStickCombFinishU, rightStickCombFinishR, rightStickCombFinishD;//right STICK LOCATION and rotations WHEN COMBINED
    public static Quaternion rightStickCombFinishU2, rightStickCombFinishR2, rightStickCombFinishD2;//right STICK LOCATION and rotations WHEN COMBINED
    /// <summary>
    /// Only some AssignRotations branches write these. A branch that skips them leaves the previous
    /// combination's value in place, or Vector3.zero if nothing has been written yet.
    /// </summary>
    public static Vector3 rightStickCombPOS, rightStickCombPOS2, leftStickCombPOS, leftStickCombPOS2;//STICK POSITIONS WHEN COMBINED
    /// <summary>
    /// Holds no more than two ids when filled through SetBeatsToCombine. Index 0 is the beat
    /// activated by the load methods, and index 1 is the one NextBeat activates. AssignRotations,
    /// SaveComb and the load path index [0] and [1] directly, so they need two entries.
    /// </summary>
    private List<int> selected = new List<int>();//Beat objects selected to combine
    public List<int> saved = new List<int>();

    /// <summary>
    /// Id of the most recent addition. When a third box is ticked, this id is the one dropped, not
    /// the older pick.
    /// </summary>
    int lastSelected;
    public Transform backArrow, combineBtn, okBtn, cancelBtn, saveBtn, savePrompt;//UI objects that are turned on and off during combine state
    /// <summary>
    /// Indexed by beat id, so checks[id] must exist for every id that SetBeatsToCombine receives.
    /// </summary>
    public Transform[] checks;//check box UI objects near Beats

    public ManagerN managerN;
    public SSNEw ssNew;
    /// <summary>
    /// AssignRotations calls ClickType on it and sets its isLeftStickMoving and isRightStickMoving
    /// flags; this class only ever sets those flags to true.
    /// </summary>
    public AnimationControl animControl;//access to variables and functions in (which) class

    /// <summary>
    /// kdL is only ever assigned false in this class. kdR is chosen per pair by AssignRotations and
    /// cleared by Reset. isCombine is flipped by Combine and gates SetBeatsToCombine.
    /// </summary>
    public static bool kdR, kdL, isCombine; //checks to see if kick dance is going to play or not
    /// <summary>
    /// With totalToCombine 2, a load moves combIndex 1 → 2. The next NextBeat starts the second
    /// beat and wraps it to 1, the one after that raises it to 2, and the one after that starts the
    /// second beat again. With totalToCombine 1, combIndex stays at 1.
    /// </summary>
    public static int combIndex = 1, totalToCombine = 1;//counts how many Beats have been combined and how many are being combined (time for next one to be used/switched to if there are more than one)
    /// <summary>
    /// Set by NextBeat and NextBeatSaved: 1.5/2/3 when combIndex is 2, and double that, 3/4/6, when
    /// it is 3. Nothing in this class reads them.
    /// </summary>
    public static float timeBeinningF;
    public static float timeBeinningT;
    public static float timeBeinningH;

    void Awake()
    {
    }

    void Start()
    {
        // Starts in single-beat timing, the same 1.5/2/3 values that Combine's off branch and
        // Reset restore.
        ssNew.trackDur = 1.5f; ssNew.trackDur2 = 2f; ssNew.trackDur3 = 3f;//sets the track timer to the first Beat
    }

    //Called in ManagerN
    public void SetBeatsToCombine(int id)
    {//checks in the Beat objects have been clicked
        // Clicks do nothing outside combine mode, and also while either the save prompt or the
        // full-slots panel is open.
        if (isCombine && !isFullDialogue && !isSaveDialogue)
        {//only if in 'Combine' state and no dialogue is open
            // An id not yet held is added; an id already held is removed, so a second click on a
            // beat unticks it.
            if (!selected.Contains(id))
            {//if not contained in the list of combines, add it
                // Count > 1 means two ids are already held. The newest one (lastSelected) is
                // swapped for the new id, so the first pick stays. Example: tick 3, then 7, then
                // 12 → 7 is unticked and the list becomes [3, 12].
                if (selected.Count > 1)//limits amount in list
                {
                    selected.Remove(lastSelected);//remove last click id
                    // The same Press message is used to tick and to untick, so it is sent exactly
                    // once for each id added or removed.
                    checks[lastSelected].SendMessage("Press");//turn off last check box
                    selected.Add(id);//add check box to list
                    lastSelected = id;
                    checks[id].SendMessage("Press");//turn on check box
                }
                else
                {//if list is not greater than 2, then just add clicked check box
                    // With zero or one id held, the new id is simply appended and becomes
                    // lastSelected.
                    selected.Add(id);
                    lastSelected = id;
                    checks[id].SendMessage("Press");//turn on check box
                }
            }
            else
            {
                // lastSelected is not changed here. After a removal at most one id remains, so the
                // next add goes through the other branch and overwrites lastSelected before it is
                // used again.
                selected.Remove(id);//if id is already in the list, remove it
                checks[id].SendMessage("Press");//turn off check box
            }
            // Because of the two-id cap, OK and save are visible exactly when two ids are held,
            // and hidden with zero or one.
            if (selected.Count > 1)
            {//when in combine state and there are more than one items in the selected array, turn on ok button and save button
                okBtn.gameObject.SetActive(true);
                saveBtn.gameObject.SetActive(true);
            }
            else
            {
                okBtn.gameObject.SetActive(false);//if not (0 or 1), turn them off
                saveBtn.gameObject.SetActive(false);//if not (0 or 1), turn them off
            }
        }
    }

    /// <summary>
    /// Opens the save prompt only if the full-slots panel is closed and the prompt is not already
    /// up. It hides cancel, OK and saveCombinationsBtn until CancelSaveDialogue shows them again.
    /// </summary>
    public void SavedDialogue()
    {
        if (!isFullDialogue)
        {
            if (!isSaveDialogue)
            {
                savePrompt.gameObject.SetActive(true);
                isSaveDialogue = true;
                cancelBtn.gameObject.SetActive(false);
                okBtn.gameObject.SetActive(false);
                saveCombinationsBtn.gameObject.SetActive(false);
            }
        }
    }

    public void CancelSaveDialogue()
    {
        // Runs only while the prompt is open. SaveComb calls it at the end, so every save attempt
        // closes the prompt and brings back those three buttons.
        if (isSaveDialogue)
        {
            savePrompt.gameObject.SetActive(false);
            isSaveDialogue = false;
            cancelBtn.gameObject.SetActive(true);
            okBtn.gameObject.SetActive(true);
            saveCombinationsBtn.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Stores the two selected ids in the first slot whose label reads "Empty". Slot i uses the
    /// PlayerPrefs keys 2i and 2i+1 as strings: slot 0 → "0" and "1", slot 3 → "6" and "7".
    /// selected must hold two ids, because [0] and [1] are indexed without a check.
    /// </summary>
    public void SaveComb()
    {
        string firstBeat;
        string secondBeat;
        int firstBeatInt;
        int secondBeatInt;
        int i;
        // Counts labels other than "Empty" seen before the scan stops. If every label is filled,
        // it ends up equal to the number of slots.
        int fullFileCheck = 0;

        // A slot counts as free only when its label text is exactly "Empty"; any other text counts
        // as filled.
        for (i = 0; i < savedCombis.texts.Length; i++)
        {
            if (savedCombis.texts[i].text == "Empty")
            {
                if (i == 0)
                {
                    // Slot 0 writes keys "0" and "1" directly. The branches below compute the same
                    // 2i, 2i+1 pair from i.
                    PlayerPrefs.SetInt((0).ToString(), selected[0]);
                    PlayerPrefs.SetInt((1).ToString(), selected[1]);
                    // Jumping i to the array length ends the for loop once this pair has been
                    // written, so only the first empty slot is used.
                    i = savedCombis.texts.Length;
                }
                if (i == 1)
                {
                    // i = 1 gives i + 1 = 2 and i + 2 = 3, matching the 2i, 2i+1 pattern. Each
                    // later branch adds i to itself the same way.
                    firstBeatInt = i + 1;
                    secondBeatInt = i + 2;
                    firstBeat = firstBeatInt.ToString();
                    secondBeat = secondBeatInt.ToString();
                    PlayerPrefs.SetInt(firstBeat, selected[0]);
                    PlayerPrefs.SetInt(secondBeat, selected[1]);
                    i = savedCombis.texts.Length;
                }
                if (i == 2)
                {
                    firstBeatInt = i + 2;
                    secondBeatInt = i + 3;
                    firstBeat = firstBeatInt.ToString();
                    secondBeat = secondBeatInt.ToString();
                    PlayerPrefs.SetInt(firstBeat, selected[0]);
                    PlayerPrefs.SetInt(secondBeat, selected[1]);
                    i = savedCombis.texts.Length;
                }
                if (i == 3)
                {
                    firstBeatInt = i + 3;
                    secondBeatInt = i + 4;
                    firstBeat = firstBeatInt.ToString();
                    secondBeat = secondBeatInt.ToString();
                    PlayerPrefs.SetInt(firstBeat, selected[0]);
                    PlayerPrefs.SetInt(secondBeat, selected[1]);
                    i = savedCombis.texts.Length;
                }
                if (i == 4)
                {
                    // i = 4 gives keys "8" and "9".
                    firstBeatInt = i + 4;
                    secondBeatInt = i + 5;
                    firstBeat = firstBeatInt.ToString();
                    secondBeat = secondBeatInt.ToString();
                    PlayerPrefs.SetInt(firstBeat, selected[0]);
                    PlayerPrefs.SetInt(secondBeat, selected[1]);
                    i = savedCombis.texts.Length;
                }
                if (i == 5)
                {
                    firstBeatInt = i + 5;
                    secondBeatInt = i + 6;
                    firstBeat = firstBeatInt.ToString();
                    secondBeat = secondBeatInt.ToString();
                    PlayerPrefs.SetInt(firstBeat, selected[0]);
                    PlayerPrefs.SetInt(secondBeat, selected[1]);
                    i = savedCombis.texts.Length;
                }
                if (i == 6)
                {
                    firstBeatInt = i + 6;
                    secondBeatInt = i + 7;
                    firstBeat = firstBeatInt.ToString();
                    secondBeat = secondBeatInt.ToString();
                    PlayerPrefs.SetInt(firstBeat, selected[0]);
                    PlayerPrefs.SetInt(secondBeat, selected[1]);
                    i = savedCombis.texts.Length;
                }
                if (i == 7)
                {
                    firstBeatInt = i + 7;
                    secondBeatInt = i + 8;
                    firstBeat = firstBeatInt.ToString();
                    secondBeat = secondBeatInt.ToString();
                    PlayerPrefs.SetInt(firstBeat, selected[0]);
                    PlayerPrefs.SetInt(secondBeat, selected[1]);
                    i = savedCombis.texts.Length;
                }
                if (i == 8)
                {
                    firstBeatInt = i + 8;
                    secondBeatInt = i + 9;
                    firstBeat = firstBeatInt.ToString();
                    secondBeat = secondBeatInt.ToString();
                    PlayerPrefs.SetInt(firstBeat, selected[0]);
                    PlayerPrefs.SetInt(secondBeat, selected[1]);
                    i = savedCombis.texts.Length;
                }
                if (i == 9)
                {
                    // i = 9 gives keys "18" and "19".
                    firstBeatInt = i + 9;
                    secondBeatInt = i + 10;
                    firstBeat = firstBeatInt.ToString();
                    secondBeat = secondBeatInt.ToString();
                    PlayerPrefs.SetInt(firstBeat, selected[0]);
                    PlayerPrefs.SetInt(secondBeat, selected[1]);
                    i = savedCombis.texts.Length;
                }
                if (i == 10)
                {
                    firstBeatInt = i + 10;
                    secondBeatInt = i + 11;
                    firstBeat = firstBeatInt.ToString();
                    secondBeat = secondBeatInt.ToString();
                    PlayerPrefs.SetInt(firstBeat, selected[0]);
                    PlayerPrefs.SetInt(secondBeat, selected[1]);
                    i = savedCombis.texts.Length;
                }
                if (i == 11)
                {
                    firstBeatInt = i + 11;
                    secondBeatInt = i + 12;
                    firstBeat = firstBeatInt.ToString();
                    secondBeat = secondBeatInt.ToString();
                    PlayerPrefs.SetInt(firstBeat, selected[0]);
                    PlayerPrefs.SetInt(secondBeat, selected[1]);
                    i = savedCombis.texts.Length;
                }
                if (i == 12)
                {
                    firstBeatInt = i + 12;
                    secondBeatInt = i + 13;
                    firstBeat = firstBeatInt.ToString();
                    secondBeat = secondBeatInt.ToString();
                    PlayerPrefs.SetInt(firstBeat, selected[0]);
                    PlayerPrefs.SetInt(secondBeat, selected[1]);
                    i = savedCombis.texts.Length;
                }
                if (i == 13)
                {
                    firstBeatInt = i + 13;
                    secondBeatInt = i + 14;
                    firstBeat = firstBeatInt.ToString();
                    secondBeat = secondBeatInt.ToString();
                    PlayerPrefs.SetInt(firstBeat, selected[0]);
                    PlayerPrefs.SetInt(secondBeat, selected[1]);
                    i = savedCombis.texts.Length;
                }
                if (i == 14)
                {
                    firstBeatInt = i + 14;
                    secondBeatInt = i + 15;
                    firstBeat = firstBeatInt.ToString();
                    secondBeat = secondBeatInt.ToString();
                    PlayerPrefs.SetInt(firstBeat, selected[0]);
                    PlayerPrefs.SetInt(secondBeat, selected[1]);
                    i = savedCombis.texts.Length;
                }
                if (i == 15)
                {
                    firstBeatInt = i + 15;
                    secondBeatInt = i + 16;
                    firstBeat = firstBeatInt.ToString();
                    secondBeat = secondBeatInt.ToString();
                    PlayerPrefs.SetInt(firstBeat, selected[0]);
                    PlayerPrefs.SetInt(secondBeat, selected[1]);
                    i = savedCombis.texts.Length;
                }
                if (i == 16)
                {
                    firstBeatInt = i + 16;
                    secondBeatInt = i + 17;
                    firstBeat = firstBeatInt.ToString();
                    secondBeat = secondBeatInt.ToString();
                    PlayerPrefs.SetInt(firstBeat, selected[0]);
                    PlayerPrefs.SetInt(secondBeat, selected[1]);
                    i = savedCombis.texts.Length;
                }
                if (i == 17)
                {
                    firstBeatInt = i + 17;
                    secondBeatInt = i + 18;
                    firstBeat = firstBeatInt.ToString();
                    secondBeat = secondBeatInt.ToString();
                    PlayerPrefs.SetInt(firstBeat, selected[0]);
                    PlayerPrefs.SetInt(secondBeat, selected[1]);
                    i = savedCombis.texts.Length;
                }
                if (i == 18)
                {
                    firstBeatInt = i + 18;
                    secondBeatInt = i + 19;
                    firstBeat = firstBeatInt.ToString();
                    secondBeat = secondBeatInt.ToString();
                    PlayerPrefs.SetInt(firstBeat, selected[0]);
                    PlayerPrefs.SetInt(secondBeat, selected[1]);
                    i = savedCombis.texts.Length;
                }
                if (i == 19)
                {
                    firstBeatInt = i + 19;
                    secondBeatInt = i + 20;
                    firstBeat = firstBeatInt.ToString();
                    secondBeat = secondBeatInt.ToString();
                    PlayerPrefs.SetInt(firstBeat, selected[0]);
                    PlayerPrefs.SetInt(secondBeat, selected[1]);
                    i = savedCombis.texts.Length;
                }
                if (i == 20)
                {
                    // Slot 20 is the highest index with a branch, writing keys "40" and "41".
                    firstBeatInt = i + 20;
                    secondBeatInt = i + 21;
                    firstBeat = firstBeatInt.ToString();
                    secondBeat = secondBeatInt.ToString();
                    PlayerPrefs.SetInt(firstBeat, selected[0]);
                    PlayerPrefs.SetInt(secondBeat, selected[1]);
                    i = savedCombis.texts.Length;
                }
            }
            else
            {
                // Only filled slots reached before the scan stops are counted here.
                fullFileCheck++;
            }
        }

        // With 20 or more labels counted as filled, the full-slots panel opens. Otherwise the
        // saved notice shows.
        if (fullFileCheck >= 20)
        {
            FullDialogue();
        }
        else
        {
            savedText.gameObject.SetActive(true);
            // Invoke finds the method by its name string, so renaming TurnOffSavedText without
            // changing this string stops the notice from being hidden.
            Invoke("TurnOffSavedText", 2f);
        }

        // Init runs on both branches, after the PlayerPrefs writes.
        savedCombis.Init();
        CancelSaveDialogue();
    }

    public void TurnOffSavedText()
    {
        savedText.gameObject.SetActive(false);
        // CancelInvoke with no arguments cancels every pending Invoke on this component, not only
        // the one that hid the notice.
        CancelInvoke();
    }

    /// <summary>
    /// Sets isFullDialogue, which blocks SetBeatsToCombine and SavedDialogue until
    /// CloseFullDialogue clears it.
    /// </summary>
    void FullDialogue()
    {
        fullDialogue.gameObject.SetActive(true);
        isFullDialogue = true;
    }

    public void CloseFullDialogue()
    {
        // Clearing the flag lets beat clicks and the save prompt respond again.
        fullDialogue.gameObject.SetActive(false);
        isFullDialogue = false;
    }

    //Called from button OK in UI, (access to Combine beats and switch note objects over), sends information if the kick or non kick animation should play, but also controls how many beats have been combined
    public void LoadCombinedBeats()
    {
        // An open full-slots panel is closed before playback of the pair begins.
        if (isFullDialogue)
        {
            CloseFullDialogue();
            isFullDialogue = false;
        }

        ssNew.TrackDurAssign(0);//Track duration based on combine button
        // AssignRotations reads selected[0] and selected[1], so two ids must be held. The OK
        // button that calls this method is shown only in that case.
        AssignRotations();
        // Only the first beat is activated here. NextBeat turns the second one on when combIndex
        // is 2.
        managerN.beats[selected[0]].gameObject.SetActive(true);//turn on selected[0] beat from array in Manager so it will show up in rotation
        // The usual step is from 1 to 2, which is the value NextBeat checks before activating the
        // second beat.
        combIndex++;//switch int to 2
    }

    /// <summary>
    /// Replaces the selection with f then s and plays them like LoadCombinedBeats. It does not
    /// check that f and s differ, and it leaves totalToCombine and isCombine unchanged, so
    /// NextBeat's wrap uses whatever totalToCombine currently holds.
    /// </summary>
    public void LoadSavedCombinedBeats(int f, int s)
    {
        // Clearing first makes f index 0 and s index 1, whatever was ticked before.
        selected.Clear();
        selected.Add(f);
        selected.Add(s);
        ssNew.TrackDurAssign(0);//Track duration based on combine button
        AssignRotations();
        managerN.beats[selected[0]].gameObject.SetActive(true);//turn on selected[0] beat from array in Manager so it will show up in rotation
        combIndex++;//switch int to 2
    }

    public void NextBeat()
    {//switches beats combined (gets called from track (int switcher) and ManagerN)
        // In the saved area NextBeatSaved runs instead. It matches this method except that it does
        // not update ritNames.
        if (ManagerN.isOnSavedArea)
        {
            NextBeatSaved();
            return;
        }

        // combIndex 2 starts the second beat and shows the pair's names. With selected [3, 12],
        // the text becomes managerN.ritNames[3] + " - " + managerN.ritNames[12].
        if (combIndex == 2)
        {
            // These values equal the single-beat durations set in Start. The combIndex 3 branch
            // uses twice each.
            timeBeinningF = 1.5f; timeBeinningT = 2f; timeBeinningH = 3f;
            managerN.beats[selected[1]].gameObject.SetActive(true);//turn on second combined beat, turn track timer over to the second beat
            ritNames.text = managerN.ritNames[selected[0]] + " - " + managerN.ritNames[selected[1]];
            managerN.SwtichScreens();
        }

        // This branch reads selected[2], so it needs a third id in selected.
        if (combIndex == 3)
        {
            timeBeinningF = 3f; timeBeinningT = 4f; timeBeinningH = 6f;
            managerN.beats[selected[2]].gameObject.SetActive(true);//turn on third combined beat, turn track timer over to the third beat
        }

        // The wrap check runs after the branches, so each branch sees the index before it
        // advances. With totalToCombine 2: at 2 the second beat starts and the index goes to 1; at
        // 1 no branch runs and it goes to 2.
        if (combIndex == totalToCombine)//turn back to 1 when reaches totalToCombine (amount of aimations/beats to combine)
        {
            combIndex = 1;
        }
        else
        { combIndex++; }//add 1 to combIndex when index is not 1 (and it is less than or equal to the totalToCombine)
    }

    public void NextBeatSaved()
    {//switches beats combined (gets called from track (int switcher) and ManagerN)
        // Same progression as NextBeat: second beat and screen switch at 2, third beat at 3, then
        // the wrap against totalToCombine.
        if (combIndex == 2)
        {
            timeBeinningF = 1.5f; timeBeinningT = 2f; timeBeinningH = 3f;
            managerN.beats[selected[1]].gameObject.SetActive(true);//turn on second combined beat, turn track timer over to the second beat
            managerN.SwtichScreens();
        }

        if (combIndex == 3)
        {
            timeBeinningF = 3f; timeBeinningT = 4f; timeBeinningH = 6f;
            managerN.beats[selected[2]].gameObject.SetActive(true);//turn on third combined beat, turn track timer over to the third beat
        }

        if (combIndex == totalToCombine)//turn back to 1 when reaches totalToCombine (amount of aimations/beats to combine)
        {
            combIndex = 1;
        }
        else
        { combIndex++; }//add 1 to combIndex when index is not 1 (and it is less than or equal to the totalToCombine)
    }

    //Called from button, access to collider and decides the track timing of the beats, as well as allowing to select up to two beats only
    public void Combine()
    {
        // Each call toggles the mode: the first enters combine mode, the next leaves it. Entering
        // doubles each single-beat duration: 1.5 → 3, 2 → 4, 3 → 6.
        if (!isCombine)
        {//turn off main buttons and turn on check boxes, ok button, and back button, total amount of combines to 2
            ssNew.trackDur = 3f; ssNew.trackDur2 = 4f; ssNew.trackDur3 = 6f;//set track durations to approrpriate Beats
            // AnimationControl's static waits are kept equal to ssNew's three durations here, in
            // the off branch and in Reset.
            AnimationControl.fullWait = 3f; AnimationControl.thirdWait = 4f; AnimationControl.halfWait = 6f;
            // totalToCombine 2 makes NextBeat and AudioFinished treat combIndex 2 as the last step
            // of a cycle.
            totalToCombine = 2;
            isCombine = true;
            // The check boxes appear only in combine mode; the off branch hides them again.
            foreach (Transform t in checks)
                t.gameObject.SetActive(true);//turn on checks
            cancelBtn.gameObject.SetActive(true);
            combineBtn.gameObject.SetActive(false); backArrow.gameObject.SetActive(false);//turn off main menu buttons
        }
        else
        {//reset combines ect... to normal state
            ssNew.trackDur = 1.5f; ssNew.trackDur2 = 2f; ssNew.trackDur3 = 3f;
            AnimationControl.fullWait = 1.5f; AnimationControl.thirdWait = 2f; AnimationControl.halfWait = 3f;
            totalToCombine = 1;
            isCombine = false;
            // The next combine session starts with nothing ticked. lastSelected is left as it is,
            // since it is only used when two ids are held.
            selected.Clear();//clears saved ids on toggle off of combine
            if (okBtn.gameObject.activeInHierarchy)
            { okBtn.gameObject.SetActive(false); }//if okay button is on, turn it off

            foreach (Transform t in checks)
            {
                // UnPress is sent while the check is still active, and only then is the check
                // hidden.
                t.SendMessage("UnPress");//unpress checks ON COMBINE OFF
                t.gameObject.SetActive(false);//turn off checks
            }

            // Leaving combine mode also closes the full-slots panel, so isFullDialogue cannot stay
            // set behind the main menu.
            if (isFullDialogue)
            {
                CloseFullDialogue();
                isFullDialogue = false;
            }

            // Save and cancel are hidden and the main menu buttons come back. savePrompt and
            // isSaveDialogue are not touched here.
            saveBtn.gameObject.SetActive(false);
            combineBtn.gameObject.SetActive(true); backArrow.gameObject.SetActive(true);//turn on main menu buttons
            cancelBtn.gameObject.SetActive(false);
	    }
    }

    //if more than one thing is being combined, similar to NextBeat function, but assigns type of animation at the end to take bracket spacing into consideration IN SSNEw class
    public void AudioFinished()
    {
        // In single-beat mode both values are 1, so Assign(0) runs on every call. In combine mode
        // it runs only while combIndex is 2.
        if (combIndex == totalToCombine)
        {
            ssNew.Assign(0);//assigns type of animaiton AFTER two combines are made
        }
    }

    public void Reset()
    {
        //set vars back to normal
        combIndex = 1; totalToCombine = 1; isCombine = false;
        kdR = false; kdL = false;
        // Same 1.5/2/3 durations as Start and Combine's off branch, with AnimationControl's waits
        // kept in step.
        ssNew.trackDur = 1.5f; ssNew.trackDur2 = 2f; ssNew.trackDur3 = 3f;//track durations to normal
        AnimationControl.fullWait = 1.5f; AnimationControl.thirdWait = 2f; AnimationControl.halfWait = 3f;
    }

    /// <summary>
    /// Chooses stick rotations, positions, kdR and the moving flags from the pair (selected[0],
    /// selected[1]). The ifs are independent, not else-if, so every matching block runs in order
    /// and later blocks overwrite fields set earlier. For example, [20, 5] first gets
    /// leftStickCombFinishD2 at z 65 from the 5/6/7 block of the group containing 20, and then the
    /// selected[0] == 20 block sets it to z 25. Moving a block changes the results.
    /// </summary>
    void AssignRotations()
    {
        // ClickType(4) when the first id is in 0–8 or 14–24 and the second is in 10–14. Example:
        // [3, 12] → 4.
        if (((selected[0] == 0) || (selected[0] == 1) || (selected[0] == 2) || (selected[0] == 3) || (selected[0] == 4) || (selected[0] == 5) || (selected[0] == 6) || (selected[0] == 7) || (selected[0] == 8) || (selected[0] == 14) || (selected[0] == 15) || (selected[0] == 16) || (selected[0] == 17) || (selected[0] == 18) || (selected[0] == 19) || (selected[0] == 20) || (selected[0] == 21) || (selected[0] == 22) || (selected[0] == 23) || (selected[0] == 24)) && (selected[1] == 10 || selected[1] == 11 || selected[1] == 12 || selected[1] == 13 || selected[1] == 14)) { animControl.ClickType(4); }//FIRST sweep
        // ClickType(5) for the mirrored case: first id in 10–14, second in 0–8 or 14–24. Id 14
        // sits in both ranges, so [14, 12] gives 4 and [12, 14] gives 5.
        if (((selected[0] == 10) || (selected[0] == 11) || (selected[0] == 12) || (selected[0] == 13) || (selected[0] == 14)) && (selected[1] == 0 || selected[1] == 1 || selected[1] == 2 || selected[1] == 3 || selected[1] == 4 || selected[1] == 5 || selected[1] == 6 || selected[1] == 7 || selected[1] == 8 || selected[1] == 14 || selected[1] == 15 || selected[1] == 16 || selected[1] == 17 || selected[1] == 18 || selected[1] == 19 || selected[1] == 20 || selected[1] == 21 || selected[1] == 22 || selected[1] == 23 || selected[1] == 24)) { animControl.ClickType(5); }//SECOND sweep
        // Group for first ids 0–4, 10–13, 15–19 and 21. Its inner blocks run general case first,
        // then specific second ids that override it.
        if ((selected[0] == 0) || (selected[0] == 1) || (selected[0] == 2) || (selected[0] == 3) || (selected[0] == 4) || (selected[0] == 10) || (selected[0] == 11) || (selected[0] == 12) || (selected[0] == 13) || (selected[0] == 15) || (selected[0] == 16) || (selected[0] == 17) || (selected[0] == 18) || (selected[0] == 19) || (selected[0] == 21))
        {
            // The general case also lists 8, 14, 20, 22, 23 and 24, which the blocks below then
            // adjust. It sets no positions, so for example [1, 3] keeps leftStickCombPOS and
            // rightStickCombPOS from the previous call.
            if (selected[1] == 0 || selected[1] == 1 || selected[1] == 2 || selected[1] == 3 || selected[1] == 4 || selected[1] == 8 || selected[1] == 10 || selected[1] == 11 || selected[1] == 12 || selected[1] == 13 || selected[1] == 14 || selected[1] == 15 || selected[1] == 16 || selected[1] == 17 || selected[1] == 18 || selected[1] == 19 || selected[1] == 20 || selected[1] == 21 || selected[1] == 22 || selected[1] == 23 || selected[1] == 24)
            {
                kdR = true; kdL = false;
                leftStickCombFinishU = Quaternion.Euler(1.366f, 19.14f, 45f);
                leftStickCombFinishR = Quaternion.Euler(1.366f, 19.14f, 45f);
                leftStickCombFinishD = Quaternion.Euler(1.366f, 19.14f, 45f);
                leftStickCombFinishU2 = Quaternion.Euler(1.366f, 19.14f, 45f);
                leftStickCombFinishR2 = Quaternion.Euler(1.366f, 19.14f, 45f);
                leftStickCombFinishD2 = Quaternion.Euler(1.366f, 19.14f, 45f);
                rightStickCombFinishU = Quaternion.Euler(1.366f, -55.8f, 30f);
                rightStickCombFinishR = Quaternion.Euler(1.366f, -55.8f, 45f);
                rightStickCombFinishD = Quaternion.Euler(1.366f, -55.8f, 55f);
                rightStickCombFinishU2 = Quaternion.Euler(1.366f, -55.8f, 30f);
                rightStickCombFinishR2 = Quaternion.Euler(1.366f, -55.8f, 45f);
                rightStickCombFinishD2 = Quaternion.Euler(1.366f, -55.8f, 55f);
            }
            // 5, 6 and 7 are missing from the general list, so this block alone decides them and
            // sets kdR false. The left U/R/D triple gets z 25/45/65.
            if(selected[1] == 5 || selected[1] == 6 || selected[1] == 7)
            {
                kdR = false; kdL = false;
                leftStickCombFinishU = Quaternion.Euler(1.366f, 19.14f, 25f);
                leftStickCombFinishR = Quaternion.Euler(1.366f, 19.14f, 45f);
                leftStickCombFinishD = Quaternion.Euler(1.366f, 19.14f, 65f);
                leftStickCombFinishU2 = Quaternion.Euler(1.366f, 19.14f, 45f);
                leftStickCombFinishR2 = Quaternion.Euler(1.366f, 19.14f, 45f);
                leftStickCombFinishD2 = Quaternion.Euler(1.366f, 19.14f, 45f);
                leftStickCombPOS = ResolutionCheck.splGlobal; leftStickCombPOS2 = ResolutionCheck.splGlobal;
                rightStickCombFinishU = Quaternion.Euler(1.366f, -55.8f, 30f);
                rightStickCombFinishR = Quaternion.Euler(1.366f, -55.8f, 45f);
                rightStickCombFinishD = Quaternion.Euler(1.366f, -55.8f, 55f);
                rightStickCombFinishU2 = Quaternion.Euler(1.366f, -55.8f, 30f);
                rightStickCombFinishR2 = Quaternion.Euler(1.366f, -55.8f, 45f);
                rightStickCombFinishD2 = Quaternion.Euler(1.366f, -55.8f, 55f);
                rightStickCombPOS = ResolutionCheck.hprGlobal; rightStickCombPOS2 = ResolutionCheck.hprGlobal;
            }
            if(selected[1] == 7)
            {
                leftStickCombFinishU2 = Quaternion.Euler(1.366f, 19.14f, 45f);
                leftStickCombFinishR2 = Quaternion.Euler(1.366f, 19.14f, 45f);
                leftStickCombFinishD2 = Quaternion.Euler(1.366f, 19.14f, 45f);
            }
            // For 8, 14 and 23, this runs after the general block and overrides only the right
            // stick, so the left stick keeps the general z of 45. For 9, which the general list
            // lacks, the left stick comes from the next block.
            if (selected[1] == 8 || selected[1] == 9 || selected[1] == 14 || selected[1] == 23)
            {
                kdR = true; kdL = false;
                animControl.isRightStickMoving = true;
                rightStickCombFinishU = Quaternion.Euler(1.366f, 58f, 56.6f);
                rightStickCombFinishR = Quaternion.Euler(1.366f, 58f, 65f);
                rightStickCombFinishD = Quaternion.Euler(1.366f, 58f, 72f);
                rightStickCombFinishU2 = Quaternion.Euler(1.366f, -55.8f, 30f);
                rightStickCombFinishR2 = Quaternion.Euler(1.366f, -55.8f, 45f);
                rightStickCombFinishD2 = Quaternion.Euler(1.366f, -55.8f, 55f);
                rightStickCombPOS = ResolutionCheck.rbrGlobal; rightStickCombPOS2 = ResolutionCheck.hprGlobal;
            }
            // 9 is not in the general list, so its left rotations are set only here, all at z 45.
            if(selected[1] == 9)
            {
                leftStickCombFinishU = Quaternion.Euler(1.366f, 19.14f, 45f);
                leftStickCombFinishR = Quaternion.Euler(1.366f, 19.14f, 45f);
                leftStickCombFinishD = Quaternion.Euler(1.366f, 19.14f, 45f);
                leftStickCombFinishU2 = Quaternion.Euler(1.366f, 19.14f, 45f);
                leftStickCombFinishR2 = Quaternion.Euler(1.366f, 19.14f, 45f);
                leftStickCombFinishD2 = Quaternion.Euler(1.366f, 19.14f, 45f);
            }
            // For 14 the left rotations equal the general block's. This block adds the left
            // positions, which the general block leaves unset.
            if(selected[1] == 14)
            {
                leftStickCombFinishU = Quaternion.Euler(1.366f, 19.14f, 45f);
                leftStickCombFinishR = Quaternion.Euler(1.366f, 19.14f, 45f);
                leftStickCombFinishD = Quaternion.Euler(1.366f, 19.14f, 45f);
                leftStickCombFinishU2 = Quaternion.Euler(1.366f, 19.14f, 45f);
                leftStickCombFinishR2 = Quaternion.Euler(1.366f, 19.14f, 45f);
                leftStickCombFinishD2 = Quaternion.Euler(1.366f, 19.14f, 45f);
                leftStickCombPOS = ResolutionCheck.splGlobal; leftStickCombPOS2 = ResolutionCheck.splGlobal;
            }
            // 20 keeps the general block's values except the left R and D, which become z 25,
            // giving 45/25/25.
            if (selected[1] == 20)
            {
                leftStickCombFinishU = Quaternion.Euler(1.366f, 19.14f, 45f);
                leftStickCombFinishR = Quaternion.Euler(1.366f, 19.14f, 25f);
                leftStickCombFinishD = Quaternion.Euler(1.366f, 19.14f, 25f);
            }
            // 22 keeps the general block's right stick but clears kdR and puts z 25/45/65 into the
            // left U/R/D triple.
            if (selected[1] == 22)
            {
                kdR = false;
                leftStickCombFinishU = Quaternion.Euler(1.366f, 19.14f, 25f);
                leftStickCombFinishR = Quaternion.Euler(1.366f, 19.14f, 45f);
                leftStickCombFinishD = Quaternion.Euler(1.366f, 19.14f, 65f);
            }
            // 24 sets both moving flags, all four triples and both position pairs.
            // leftStickCombPOS takes a literal vector instead of a ResolutionCheck value.
            if (selected[1] == 24)
            {
                animControl.isLeftStickMoving = true; animControl.isRightStickMoving = true;
                kdR = true;
                leftStickCombFinishU = Quaternion.Euler(1.366f, 25f, 30f);
                leftStickCombFinishR = Quaternion.Euler(1.366f, 25f, 45f);
                leftStickCombFinishD = Quaternion.Euler(1.366f, 25f, 54f);
                leftStickCombFinishU2 = Quaternion.Euler(1.366f, 19.14f, 40f);
                leftStickCombFinishR2 = Quaternion.Euler(1.366f, 19.14f, 45f);
                leftStickCombFinishD2 = Quaternion.Euler(1.366f, 19.14f, 45f);
                leftStickCombPOS = new Vector3(-1.08f, 7.3f, 1.9f); leftStickCombPOS2 = ResolutionCheck.splGlobal;
                rightStickCombFinishU = Quaternion.Euler(1.366f, 26.8f, 35f);
                rightStickCombFinishR = Quaternion.Euler(1.366f, 26.8f, 42f);
                rightStickCombFinishD = Quaternion.Euler(1.366f, 26.8f, 55f);
                rightStickCombFinishU2 = Quaternion.Euler(1.366f, -55.8f, 30f);
                rightStickCombFinishR2 = Quaternion.Euler(1.366f, -55.8f, 45f);
                rightStickCombFinishD2 = Quaternion.Euler(1.366f, -55.8f, 55f);
                rightStickCombPOS = ResolutionCheck.t2rGlobal; rightStickCombPOS2 = ResolutionCheck.hprGlobal;
            }
        }
        // Group for first ids 5, 6, 7, 20 and 22. 20 also matches the selected[0] == 20 blocks
        // further down, which run later and overwrite parts of what this group sets.
        if ((selected[0] == 5) || (selected[0] == 6) || (selected[0] == 7) || (selected[0] == 20) || (selected[0] == 22)) //FIRST to SECOND combine - sweep gets assigned top bracket length
        {
            // Excludes 5, 8, 9 and 14. 6 and 7 are listed here and again in the next block, which
            // runs later and wins. Here the left triple ending in 2 gets z 25/45/65.
            if (selected[1] == 0 || selected[1] == 1 || selected[1] == 2 || selected[1] == 3 || selected[1] == 4 || selected[1] == 6 || selected[1] == 7 || selected[1] == 10 || selected[1] == 11 || selected[1] == 12 || selected[1] == 13 || selected[1] == 15 || selected[1] == 16 || selected[1] == 17 || selected[1] == 18 || selected[1] == 19 || selected[1] == 20 || selected[1] == 21 || selected[1] == 22 || selected[1] == 23 || selected[1] == 24)
            {
                kdR = true; kdL = false;
                leftStickCombFinishU = Quaternion.Euler(1.366f, 19.14f, 45f);
                leftStickCombFinishR = Quaternion.Euler(1.366f, 19.14f, 45f);
                leftStickCombFinishD = Quaternion.Euler(1.366f, 19.14f, 45f);
                leftStickCombFinishU2 = Quaternion.Euler(1.366f, 19.14f, 25f);
                leftStickCombFinishR2 = Quaternion.Euler(1.366f, 19.14f, 45f);
                leftStickCombFinishD2 = Quaternion.Euler(1.366f, 19.14f, 65f);
                rightStickCombFinishU = Quaternion.Euler(1.366f, -55.8f, 30f);
                rightStickCombFinishR = Quaternion.Euler(1.366f, -55.8f, 45f);
                rightStickCombFinishD = Quaternion.Euler(1.366f, -55.8f, 55f);
                rightStickCombFinishU2 = Quaternion.Euler(1.366f, -55.8f, 30f);
                rightStickCombFinishR2 = Quaternion.Euler(1.366f, -55.8f, 45f);
                rightStickCombFinishD2 = Quaternion.Euler(1.366f, -55.8f, 55f);
                rightStickCombPOS = ResolutionCheck.hprGlobal; rightStickCombPOS2 = ResolutionCheck.hprGlobal;
            }
            // Both triples on the left get z 25/45/65, and kdR is false.
            if (selected[1] == 5 || selected[1] == 6 || selected[1] == 7)
            {
                kdR = false; kdL = false;
                leftStickCombFinishU = Quaternion.Euler(1.366f, 19.14f, 25f);
                leftStickCombFinishR = Quaternion.Euler(1.366f, 19.14f, 45f);
                leftStickCombFinishD = Quaternion.Euler(1.366f, 19.14f, 65f);
                leftStickCombFinishU2 = Quaternion.Euler(1.366f, 19.14f, 25f);
                leftStickCombFinishR2 = Quaternion.Euler(1.366f, 19.14f, 45f);
                leftStickCombFinishD2 = Quaternion.Euler(1.366f, 19.14f, 65f);
                leftStickCombPOS = ResolutionCheck.splGlobal; leftStickCombPOS2 = ResolutionCheck.splGlobal;
                rightStickCombFinishU = Quaternion.Euler(1.366f, -55.8f, 30f);
                rightStickCombFinishR = Quaternion.Euler(1.366f, -55.8f, 45f);
                rightStickCombFinishD = Quaternion.Euler(1.366f, -55.8f, 55f);
                rightStickCombFinishU2 = Quaternion.Euler(1.366f, -55.8f, 30f);
                rightStickCombFinishR2 = Quaternion.Euler(1.366f, -55.8f, 45f);
                rightStickCombFinishD2 = Quaternion.Euler(1.366f, -55.8f, 55f);
                rightStickCombPOS = ResolutionCheck.hprGlobal; rightStickCombPOS2 = ResolutionCheck.hprGlobal;
            }
            // Sets both moving flags and the 58-degree right U/R/D triple. 14 is missing from this
            // group's general list, so for 14 this block alone supplies every field.
            if (selected[1] == 8 || selected[1] == 9 || selected[1] == 14 || selected[1] == 23)
            {
                kdR = true; kdL = false;
                animControl.isLeftStickMoving = true;
                leftStickCombFinishU = Quaternion.Euler(1.366f, 19.14f, 45f);
                leftStickCombFinishR = Quaternion.Euler(1.366f, 19.14f, 45f);
                leftStickCombFinishD = Quaternion.Euler(1.366f, 19.14f, 45f);
                leftStickCombFinishU2 = Quaternion.Euler(1.366f, 19.14f, 25f);
                leftStickCombFinishR2 = Quaternion.Euler(1.366f, 19.14f, 45f);
                leftStickCombFinishD2 = Quaternion.Euler(1.366f, 19.14f, 65f);
                leftStickCombPOS = ResolutionCheck.splGlobal; leftStickCombPOS2 = ResolutionCheck.splGlobal;
                animControl.isRightStickMoving = true;
                rightStickCombFinishU = Quaternion.Euler(1.366f, 58f, 56.6f);
                rightStickCombFinishR = Quaternion.Euler(1.366f, 58f, 65f);
                rightStickCombFinishD = Quaternion.Euler(1.366f, 58f, 72f);
                rightStickCombFinishU2 = Quaternion.Euler(1.366f, -55.8f, 30f);
                rightStickCombFinishR2 = Quaternion.Euler(1.366f, -55.8f, 45f);
                rightStickCombFinishD2 = Quaternion.Euler(1.366f, -55.8f, 55f);
                rightStickCombPOS = ResolutionCheck.rbrGlobal; rightStickCombPOS2 = ResolutionCheck.hprGlobal;
            }
            // Writes z 45/45/25 into the left U/R/D triple. Group 0–4's case for 20 uses 45/25/25.
            if (selected[1] == 20)
            {
                leftStickCombFinishU = Quaternion.Euler(1.366f, 19.14f, 45f);
                leftStickCombFinishR = Quaternion.Euler(1.366f, 19.14f, 45f);
                leftStickCombFinishD = Quaternion.Euler(1.366f, 19.14f, 25f);
            }
            // 22 again clears kdR and puts z 25/45/65 into the left U/R/D triple, leaving the rest
            // from the general block.
            if (selected[1] == 22)
            {
                kdR = false;
                leftStickCombFinishU = Quaternion.Euler(1.366f, 19.14f, 25f);
                leftStickCombFinishR = Quaternion.Euler(1.366f, 19.14f, 45f);
                leftStickCombFinishD = Quaternion.Euler(1.366f, 19.14f, 65f);
            }
            // Same left and right U/R/D values as group 0–4's 24 case, but the left triple ending
            // in 2 keeps this group's z 25/45/65.
            if (selected[1] == 24)
            {
                animControl.isLeftStickMoving = true; animControl.isRightStickMoving = true;
                kdR = true;
                leftStickCombFinishU = Quaternion.Euler(1.366f, 25f, 30f);
                leftStickCombFinishR = Quaternion.Euler(1.366f, 25f, 45f);
                leftStickCombFinishD = Quaternion.Euler(1.366f, 25f, 54f);
                leftStickCombFinishU2 = Quaternion.Euler(1.366f, 19.14f, 25f);
                leftStickCombFinishR2 = Quaternion.Euler(1.366f, 19.14f, 45f);
                leftStickCombFinishD2 = Quaternion.Euler(1.366f, 19.14f, 65f);
                leftStickCombPOS = new Vector3(-1.08f, 7.3f, 1.9f); leftStickCombPOS2 = ResolutionCheck.splGlobal;
                rightStickCombFinishU = Quaternion.Euler(1.366f, 26.8f, 35f);
                rightStickCombFinishR = Quaternion.Euler(1.366f, 26.8f, 42f);
                rightStickCombFinishD = Quaternion.Euler(1.366f, 26.8f, 55f);
                rightStickCombFinishU2 = Quaternion.Euler(1.366f, -55.8f, 30f);
                rightStickCombFinishR2 = Quaternion.Euler(1.366f, -55.8f, 45f);
                rightStickCombFinishD2 = Quaternion.Euler(1.366f, -55.8f, 55f);
                rightStickCombPOS = ResolutionCheck.t2rGlobal; rightStickCombPOS2 = ResolutionCheck.hprGlobal;
            }
        }
        // For [20, x], this repeats the group's general case, but the left triple ending in 2
        // becomes z 45/45/25 instead of 25/45/65.
        if (selected[0] == 20 && (selected[1] == 0 || selected[1] == 1 || selected[1] == 2 || selected[1] == 3 || selected[1] == 4 || selected[1] == 6 || selected[1] == 7 || selected[1] == 10 || selected[1] == 11 || selected[1] == 12 || selected[1] == 13 || selected[1] == 15 || selected[1] == 16 || selected[1] == 17 || selected[1] == 18 || selected[1] == 19 || selected[1] == 20 || selected[1] == 21 || selected[1] == 22 || selected[1] == 23 || selected[1] == 24))
        {
            kdR = true; kdL = false;
            leftStickCombFinishU = Quaternion.Euler(1.366f, 19.14f, 45f);
            leftStickCombFinishR = Quaternion.Euler(1.366f, 19.14f, 45f);
            leftStickCombFinishD = Quaternion.Euler(1.366f, 19.14f, 45f);
            leftStickCombFinishU2 = Quaternion.Euler(1.366f, 19.14f, 45f);
            leftStickCombFinishR2 = Quaternion.Euler(1.366f, 19.14f, 45f);
            leftStickCombFinishD2 = Quaternion.Euler(1.366f, 19.14f, 25f);
            rightStickCombFinishU = Quaternion.Euler(1.366f, -55.8f, 30f);
            rightStickCombFinishR = Quaternion.Euler(1.366f, -55.8f, 45f);
            rightStickCombFinishD = Quaternion.Euler(1.366f, -55.8f, 55f);
            rightStickCombFinishU2 = Quaternion.Euler(1.366f, -55.8f, 30f);
            rightStickCombFinishR2 = Quaternion.Euler(1.366f, -55.8f, 45f);
            rightStickCombFinishD2 = Quaternion.Euler(1.366f, -55.8f, 55f);
            rightStickCombPOS = ResolutionCheck.hprGlobal; rightStickCombPOS2 = ResolutionCheck.hprGlobal;
        }
        // For [20, 5], [20, 6] and [20, 7], this runs after the group's 5/6/7 block and leaves
        // leftStickCombFinishD2 at z 25 and U2 at z 45.
        if (selected[0] == 20 && (selected[1] == 5 || selected[1] == 6 || selected[1] == 7))
        {
            kdR = false; kdL = false;
                leftStickCombFinishU = Quaternion.Euler(1.366f, 19.14f, 25f);
                leftStickCombFinishR = Quaternion.Euler(1.366f, 19.14f, 45f);
                leftStickCombFinishD = Quaternion.Euler(1.366f, 19.14f, 65f);
                leftStickCombFinishU2 = Quaternion.Euler(1.366f, 19.14f, 45f);
                leftStickCombFinishR2 = Quaternion.Euler(1.366f, 19.14f, 45f);
                leftStickCombFinishD2 = Quaternion.Euler(1.366f, 19.14f, 25f);
                leftStickCombPOS = ResolutionCheck.splGlobal; leftStickCombPOS2 = ResolutionCheck.splGlobal;
                rightStickCombFinishU = Quaternion.Euler(1.366f, -55.8f, 30f);
                rightStickCombFinishR = Quaternion.Euler(1.366f, -55.8f, 45f);
                rightStickCombFinishD = Quaternion.Euler(1.366f, -55.8f, 55f);
                rightStickCombFinishU2 = Quaternion.Euler(1.366f, -55.8f, 30f);
                rightStickCombFinishR2 = Quaternion.Euler(1.366f, -55.8f, 45f);
                rightStickCombFinishD2 = Quaternion.Euler(1.366f, -55.8f, 55f);
                rightStickCombPOS = ResolutionCheck.hprGlobal; rightStickCombPOS2 = ResolutionCheck.hprGlobal;
        }
        // Overrides the group's 8/9/14/23 block for a first id of 20, changing only the left
        // triple ending in 2 to z 45/45/25.
        if (selected[0] == 20 && (selected[1] == 8 || selected[1] == 9 || selected[1] == 14 || selected[1] == 23))
        {
            kdR = true; kdL = false;
            animControl.isLeftStickMoving = true;
                leftStickCombFinishU = Quaternion.Euler(1.366f, 19.14f, 45f);
                leftStickCombFinishR = Quaternion.Euler(1.366f, 19.14f, 45f);
                leftStickCombFinishD = Quaternion.Euler(1.366f, 19.14f, 45f);
                leftStickCombFinishU2 = Quaternion.Euler(1.366f, 19.14f, 45f);
                leftStickCombFinishR2 = Quaternion.Euler(1.366f, 19.14f, 45f);
                leftStickCombFinishD2 = Quaternion.Euler(1.366f, 19.14f, 25f);
                leftStickCombPOS = ResolutionCheck.splGlobal; leftStickCombPOS2 = ResolutionCheck.splGlobal;
            animControl.isRightStickMoving = true;
                rightStickCombFinishU = Quaternion.Euler(1.366f, 58f, 56.6f);
                rightStickCombFinishR = Quaternion.Euler(1.366f, 58f, 65f);
                rightStickCombFinishD = Quaternion.Euler(1.366f, 58f, 72f);
                rightStickCombFinishU2 = Quaternion.Euler(1.366f, -55.8f, 30f);
                rightStickCombFinishR2 = Quaternion.Euler(1.366f, -55.8f, 45f);
                rightStickCombFinishD2 = Quaternion.Euler(1.366f, -55.8f, 55f);
                rightStickCombPOS = ResolutionCheck.rbrGlobal; rightStickCombPOS2 = ResolutionCheck.hprGlobal;
        }
        // Reached only when both ids are 20. SetBeatsToCombine prevents that, but
        // LoadSavedCombinedBeats does not check for it.
        if (selected[0] == 20 && (selected[1] == 20))
        {
            leftStickCombFinishU = Quaternion.Euler(1.366f, 19.14f, 45f);
            leftStickCombFinishR = Quaternion.Euler(1.366f, 19.14f, 45f);
            leftStickCombFinishD = Quaternion.Euler(1.366f, 19.14f, 25f);
        }
        // Same 22 adjustment as in the groups above, re-applied because this block runs after
        // them.
        if (selected[0] == 20 && (selected[1] == 22))
        {
            kdR = false;
            leftStickCombFinishU = Quaternion.Euler(1.366f, 19.14f, 25f);
            leftStickCombFinishR = Quaternion.Euler(1.366f, 19.14f, 45f);
            leftStickCombFinishD = Quaternion.Euler(1.366f, 19.14f, 65f);
        }
        // For [20, 24], the left triple ending in 2 ends at z 45/45/25 rather than the group's
        // 25/45/65.
        if (selected[0] == 20 && (selected[1] == 24))
        {
            animControl.isLeftStickMoving = true; animControl.isRightStickMoving = true;
            kdR = true;
            leftStickCombFinishU = Quaternion.Euler(1.366f, 25f, 30f);
            leftStickCombFinishR = Quaternion.Euler(1.366f, 25f, 45f);
            leftStickCombFinishD = Quaternion.Euler(1.366f, 25f, 54f);
            leftStickCombFinishU2 = Quaternion.Euler(1.366f, 19.14f, 45f);
            leftStickCombFinishR2 = Quaternion.Euler(1.366f, 19.14f, 45f);
            leftStickCombFinishD2 = Quaternion.Euler(1.366f, 19.14f, 25f);
            leftStickCombPOS = new Vector3(-1.08f, 7.3f, 1.9f); leftStickCombPOS2 = ResolutionCheck.splGlobal;
                rightStickCombFinishU = Quaternion.Euler(1.366f, 26.8f, 35f);
                rightStickCombFinishR = Quaternion.Euler(1.366f, 26.8f, 42f);
                rightStickCombFinishD = Quaternion.Euler(1.366f, 26.8f, 55f);
                rightStickCombFinishU2 = Quaternion.Euler(1.366f, -55.8f, 30f);
                rightStickCombFinishR2 = Quaternion.Euler(1.366f, -55.8f, 45f);
                rightStickCombFinishD2 = Quaternion.Euler(1.366f, -55.8f, 55f);
            rightStickCombPOS = ResolutionCheck.t2rGlobal; rightStickCombPOS2 = ResolutionCheck.hprGlobal;
        }
        // Group for a first id of 24, which none of the group blocks above include. Here the
        // triples ending in 2 carry 24's yaw-25 and yaw-26.8 values, and leftStickCombPOS2 takes
        // the literal vector that 24 puts into leftStickCombPOS when it comes second.
        if (selected[0] == 24 && (selected[1] == 0 || selected[1] == 1 || selected[1] == 2 || selected[1] == 3 || selected[1] == 4 || selected[1] == 6 || selected[1] == 7 || selected[1] == 10 || selected[1] == 11 || selected[1] == 12 || selected[1] == 13 || selected[1] == 15 || selected[1] == 16 || selected[1] == 17 || selected[1] == 18 || selected[1] == 19 || selected[1] == 20 || selected[1] == 21 || selected[1] == 22 || selected[1] == 23 || selected[1] == 24))
        {
            kdR = true; kdL = false;
            leftStickCombFinishU = Quaternion.Euler(1.366f, 19.14f, 45f);
            leftStickCombFinishR = Quaternion.Euler(1.366f, 19.14f, 45f);
            leftStickCombFinishD = Quaternion.Euler(1.366f, 19.14f, 45f);
            leftStickCombFinishU2 = Quaternion.Euler(1.366f, 25f, 30f);
            leftStickCombFinishR2 = Quaternion.Euler(1.366f, 19.14f, 45f);
            leftStickCombFinishD2 = Quaternion.Euler(1.366f, 25f, 54f);
            leftStickCombPOS = ResolutionCheck.splGlobal; leftStickCombPOS2 = new Vector3(-1.08f, 7.3f, 1.9f);
            rightStickCombFinishU = Quaternion.Euler(1.366f, -55.8f, 30f);
            rightStickCombFinishR = Quaternion.Euler(1.366f, -55.8f, 45f);
            rightStickCombFinishD = Quaternion.Euler(1.366f, -55.8f, 55f);
            rightStickCombFinishU2 = Quaternion.Euler(1.366f, 26.8f, 35f);
            rightStickCombFinishR2 = Quaternion.Euler(1.366f, -55.8f, 45f);
            rightStickCombFinishD2 = Quaternion.Euler(1.366f, 26.8f, 55f);
            rightStickCombPOS = ResolutionCheck.hprGlobal; rightStickCombPOS2 = ResolutionCheck.t2rGlobal;
        }
        // With 5, 6 or 7 second, kdR is false and the left U/R/D triple is z 25/45/65. 24's values
        // stay in the triples ending in 2.
        if (selected[0] == 24 && (selected[1] == 5 || selected[1] == 6 || selected[1] == 7))
        {
            kdR = false; kdL = false;
                leftStickCombFinishU = Quaternion.Euler(1.366f, 19.14f, 25f);
                leftStickCombFinishR = Quaternion.Euler(1.366f, 19.14f, 45f);
                leftStickCombFinishD = Quaternion.Euler(1.366f, 19.14f, 65f);
                leftStickCombFinishU2 = Quaternion.Euler(1.366f, 25f, 30f);
                leftStickCombFinishR2 = Quaternion.Euler(1.366f, 19.14f, 45f);
                leftStickCombFinishD2 = Quaternion.Euler(1.366f, 25f, 54f);
                leftStickCombPOS = ResolutionCheck.splGlobal; leftStickCombPOS2 = new Vector3(-1.08f, 7.3f, 1.9f);
                rightStickCombFinishU = Quaternion.Euler(1.366f, -55.8f, 30f);
                rightStickCombFinishR = Quaternion.Euler(1.366f, -55.8f, 45f);
                rightStickCombFinishD = Quaternion.Euler(1.366f, -55.8f, 55f);
                rightStickCombFinishU2 = Quaternion.Euler(1.366f, 26.8f, 35f);
                rightStickCombFinishR2 = Quaternion.Euler(1.366f, -55.8f, 45f);
                rightStickCombFinishD2 = Quaternion.Euler(1.366f, 26.8f, 55f);
            rightStickCombPOS = ResolutionCheck.hprGlobal; rightStickCombPOS2 = ResolutionCheck.t2rGlobal;
        }
        // With 8, 9, 14 or 23 second, both moving flags are set. The right U/R/D triple uses yaw
        // 58 with rbrGlobal, while the second set keeps 24's yaw 26.8 with t2rGlobal.
        if (selected[0] == 24 && (selected[1] == 8 || selected[1] == 9 || selected[1] == 14 || selected[1] == 23))
        {
            kdR = true; kdL = false;
            animControl.isLeftStickMoving = true;
                leftStickCombFinishU = Quaternion.Euler(1.366f, 19.14f, 45f);
                leftStickCombFinishR = Quaternion.Euler(1.366f, 19.14f, 45f);
                leftStickCombFinishD = Quaternion.Euler(1.366f, 19.14f, 45f);
                leftStickCombFinishU2 = Quaternion.Euler(1.366f, 25f, 30f);
                leftStickCombFinishR2 = Quaternion.Euler(1.366f, 19.14f, 45f);
                leftStickCombFinishD2 = Quaternion.Euler(1.366f, 25f, 54f);
                leftStickCombPOS = ResolutionCheck.splGlobal; leftStickCombPOS2 = new Vector3(-1.08f, 7.3f, 1.9f);
            animControl.isRightStickMoving = true;
                rightStickCombFinishU = Quaternion.Euler(1.366f, 58f, 56.6f);
                rightStickCombFinishR = Quaternion.Euler(1.366f, 58f, 65f);
                rightStickCombFinishD = Quaternion.Euler(1.366f, 58f, 72f);
                rightStickCombFinishU2 = Quaternion.Euler(1.366f, 26.8f, 35f);
                rightStickCombFinishR2 = Quaternion.Euler(1.366f, -55.8f, 45f);
                rightStickCombFinishD2 = Quaternion.Euler(1.366f, 26.8f, 55f);
                rightStickCombPOS = ResolutionCheck.rbrGlobal; rightStickCombPOS2 = ResolutionCheck.t2rGlobal;
        }
        // Only the left U/R/D triple changes, to z 45/45/25, leaving the [24, x] values from the
        // first block.
        if (selected[0] == 24 && (selected[1] == 20))
        {
            leftStickCombFinishU = Quaternion.Euler(1.366f, 19.14f, 45f);
            leftStickCombFinishR = Quaternion.Euler(1.366f, 19.14f, 45f);
            leftStickCombFinishD = Quaternion.Euler(1.366f, 19.14f, 25f);
        }
        // kdR is cleared and the left U/R/D triple becomes z 25/45/65.
        if (selected[0] == 24 && (selected[1] == 22))
        {
            kdR = false;
            leftStickCombFinishU = Quaternion.Euler(1.366f, 19.14f, 25f);
            leftStickCombFinishR = Quaternion.Euler(1.366f, 19.14f, 45f);
            leftStickCombFinishD = Quaternion.Euler(1.366f, 19.14f, 65f);
        }
        // For [24, 24], the U/R/D triples take the yaw-25 and yaw-26.8 values and the triples
        // ending in 2 take defaults. The literal vector goes to leftStickCombPOS, the reverse of
        // the other [24, x] blocks.
        if (selected[0] == 24 && (selected[1] == 24))
        {
            animControl.isLeftStickMoving = true; animControl.isRightStickMoving = true;
            kdR = true;
            leftStickCombFinishU = Quaternion.Euler(1.366f, 25f, 30f);
            leftStickCombFinishR = Quaternion.Euler(1.366f, 25f, 45f);
            leftStickCombFinishD = Quaternion.Euler(1.366f, 25f, 54f);
            leftStickCombFinishU2 = Quaternion.Euler(1.366f, 19.14f, 45f);
            leftStickCombFinishR2 = Quaternion.Euler(1.366f, 19.14f, 45f);
            leftStickCombFinishD2 = Quaternion.Euler(1.366f, 19.14f, 25f);
            leftStickCombPOS = new Vector3(-1.08f, 7.3f, 1.9f); leftStickCombPOS2 = ResolutionCheck.splGlobal;
                rightStickCombFinishU = Quaternion.Euler(1.366f, 26.8f, 35f);
                rightStickCombFinishR = Quaternion.Euler(1.366f, 26.8f, 42f);
                rightStickCombFinishD = Quaternion.Euler(1.366f, 26.8f, 55f);
                rightStickCombFinishU2 = Quaternion.Euler(1.366f, -55.8f, 30f);
                rightStickCombFinishR2 = Quaternion.Euler(1.366f, -55.8f, 45f);
                rightStickCombFinishD2 = Quaternion.Euler(1.366f, -55.8f, 55f);
            rightStickCombPOS = ResolutionCheck.t2rGlobal; rightStickCombPOS2 = ResolutionCheck.hprGlobal;
        }
        // Group for first ids 8, 9, 14 and 23. Here the 58-degree yaw goes into the right triple
        // ending in 2 and rightStickCombPOS2 becomes rbrGlobal, mirroring the blocks where these
        // ids come second.
        if (selected[0] == 8 || selected[0] == 9 || selected[0] == 14 || selected[0] == 23)
        {//additional animations and more kd stuff
            // Excludes 5, 8 and 9. It includes 14 and 23, although the block below also handles
            // them and overrides.
            if (selected[1] == 0 || selected[1] == 1 || selected[1] == 2 || selected[1] == 3 || selected[1] == 4 || selected[1] == 6 || selected[1] == 7 || selected[1] == 10 || selected[1] == 11 || selected[1] == 12 || selected[1] == 13 || selected[1] == 14 || selected[1] == 15 || selected[1] == 16 || selected[1] == 17 || selected[1] == 18 || selected[1] == 19 || selected[1] == 20 || selected[1] == 21 || selected[1] == 22 || selected[1] == 23 || selected[1] == 24)
            {
                kdR = true; kdL = false;
                leftStickCombFinishU = Quaternion.Euler(1.366f, 19.14f, 45f);
                leftStickCombFinishR = Quaternion.Euler(1.366f, 19.14f, 45f);
                leftStickCombFinishD = Quaternion.Euler(1.366f, 19.14f, 45f);
                leftStickCombFinishU2 = Quaternion.Euler(1.366f, 19.14f, 45f);
                leftStickCombFinishR2 = Quaternion.Euler(1.366f, 19.14f, 45f);
                leftStickCombFinishD2 = Quaternion.Euler(1.366f, 19.14f, 45f);
                leftStickCombPOS = ResolutionCheck.splGlobal; leftStickCombPOS2 = ResolutionCheck.splGlobal;
                rightStickCombFinishU = Quaternion.Euler(1.366f, -55.8f, 30f);
                rightStickCombFinishR = Quaternion.Euler(1.366f, -55.8f, 45f);
                rightStickCombFinishD = Quaternion.Euler(1.366f, -55.8f, 55f);
                rightStickCombFinishU2 = Quaternion.Euler(1.366f, 58f, 56.6f);
                rightStickCombFinishR2 = Quaternion.Euler(1.366f, 58f, 65f);
                rightStickCombFinishD2 = Quaternion.Euler(1.366f, 58f, 72f);
                rightStickCombPOS = ResolutionCheck.hprGlobal; rightStickCombPOS2 = ResolutionCheck.rbrGlobal;
            }
            // leftStickCombPOS is not written here. For 5 it keeps the previous combination's
            // value, while 6 and 7 keep splGlobal from the general block.
            if (selected[1] == 5 || selected[1] == 6 || selected[1] == 7)
            {
                kdR = false; kdL = false;
                leftStickCombFinishU = Quaternion.Euler(1.366f, 19.14f, 25f);
                leftStickCombFinishR = Quaternion.Euler(1.366f, 19.14f, 45f);
                leftStickCombFinishD = Quaternion.Euler(1.366f, 19.14f, 65f);
                leftStickCombFinishU2 = Quaternion.Euler(1.366f, 19.14f, 45f);
                leftStickCombFinishR2 = Quaternion.Euler(1.366f, 19.14f, 45f);
                leftStickCombFinishD2 = Quaternion.Euler(1.366f, 19.14f, 45f);
                rightStickCombFinishU = Quaternion.Euler(1.366f, -55.8f, 30f);
                rightStickCombFinishR = Quaternion.Euler(1.366f, -55.8f, 45f);
                rightStickCombFinishD = Quaternion.Euler(1.366f, -55.8f, 55f);
                rightStickCombFinishU2 = Quaternion.Euler(1.366f, 58f, 56.6f);
                rightStickCombFinishR2 = Quaternion.Euler(1.366f, 58f, 65f);
                rightStickCombFinishD2 = Quaternion.Euler(1.366f, 58f, 72f);
                rightStickCombPOS = ResolutionCheck.hprGlobal; rightStickCombPOS2 = ResolutionCheck.rbrGlobal;
            }
            // When both ids come from this set, both right triples use yaw 58 and both right
            // positions are rbrGlobal.
            if (selected[1] == 8 || selected[1] == 9 || selected[1] == 14 || selected[1] == 23)
            {
                kdR = true; kdL = false;
                animControl.isRightStickMoving = true;
                leftStickCombFinishU = Quaternion.Euler(1.366f, 19.14f, 45f);
                leftStickCombFinishR = Quaternion.Euler(1.366f, 19.14f, 45f);
                leftStickCombFinishD = Quaternion.Euler(1.366f, 19.14f, 45f);
                leftStickCombFinishU2 = Quaternion.Euler(1.366f, 19.14f, 45f);
                leftStickCombFinishR2 = Quaternion.Euler(1.366f, 19.14f, 45f);
                leftStickCombFinishD2 = Quaternion.Euler(1.366f, 19.14f, 45f);
                leftStickCombPOS = ResolutionCheck.splGlobal; leftStickCombPOS2 = ResolutionCheck.splGlobal;
                animControl.isRightStickMoving = true;
                rightStickCombFinishU = Quaternion.Euler(1.366f, 58f, 56.6f);
                rightStickCombFinishR = Quaternion.Euler(1.366f, 58f, 65f);
                rightStickCombFinishD = Quaternion.Euler(1.366f, 58f, 72f);
                rightStickCombFinishU2 = Quaternion.Euler(1.366f, 58f, 56.6f);
                rightStickCombFinishR2 = Quaternion.Euler(1.366f, 58f, 65f);
                rightStickCombFinishD2 = Quaternion.Euler(1.366f, 58f, 72f);
                rightStickCombPOS = ResolutionCheck.rbrGlobal; rightStickCombPOS2 = ResolutionCheck.rbrGlobal;
            }
            // Only the left U/R/D triple changes, to z 45/45/25.
            if (selected[1] == 20)
            {
                leftStickCombFinishU = Quaternion.Euler(1.366f, 19.14f, 45f);
                leftStickCombFinishR = Quaternion.Euler(1.366f, 19.14f, 45f);
                leftStickCombFinishD = Quaternion.Euler(1.366f, 19.14f, 25f);
            }
            if (selected[1] == 22)
            {
                kdR = false;
                leftStickCombFinishU = Quaternion.Euler(1.366f, 19.14f, 25f);
                leftStickCombFinishR = Quaternion.Euler(1.366f, 19.14f, 45f);
                leftStickCombFinishD = Quaternion.Euler(1.366f, 19.14f, 65f);
            }
            // With 24 second, the U/R/D triples take 24's yaw-25 and yaw-26.8 values. The right
            // triple ending in 2 stays at yaw 58 with rbrGlobal as this group's position.
            if (selected[1] == 24)
            {
                animControl.isLeftStickMoving = true; animControl.isRightStickMoving = true;
                kdR = true;
                leftStickCombFinishU = Quaternion.Euler(1.366f, 25f, 30f);
                leftStickCombFinishR = Quaternion.Euler(1.366f, 25f, 45f);
                leftStickCombFinishD = Quaternion.Euler(1.366f, 25f, 54f);
                leftStickCombFinishU2 = Quaternion.Euler(1.366f, 19.14f, 45f);
                leftStickCombFinishR2 = Quaternion.Euler(1.366f, 19.14f, 45f);
                leftStickCombFinishD2 = Quaternion.Euler(1.366f, 19.14f, 45f);
                leftStickCombPOS = new Vector3(-1.08f, 7.3f, 1.9f); leftStickCombPOS2 = ResolutionCheck.splGlobal;
                rightStickCombFinishU = Quaternion.Euler(1.366f, 26.8f, 35f);
                rightStickCombFinishR = Quaternion.Euler(1.366f, 26.8f, 42f);
                rightStickCombFinishD = Quaternion.Euler(1.366f, 26.8f, 55f);
                rightStickCombFinishU2 = Quaternion.Euler(1.366f, 58f, 56.6f);
                rightStickCombFinishR2 = Quaternion.Euler(1.366f, 58f, 65f);
                rightStickCombFinishD2 = Quaternion.Euler(1.366f, 58f, 72f);
                rightStickCombPOS = ResolutionCheck.t2rGlobal; rightStickCombPOS2 = ResolutionCheck.rbrGlobal;
            }
        }
    }
}
