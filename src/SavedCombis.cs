/*
 * Keeps twenty saved pairs of rhythm indices in PlayerPrefs and lets the user view, load and
 * delete them through a list of UI labels. Pair k is stored under the integer keys "2k" and
 * "2k+1". Init turns each stored pair into a one-based "x - y" label or "Empty", and LoadCombi
 * reads the same keys back as zero-based indices to name and load the pair through combineBeats.
 * Deletion is a mode: DeletingCombis switches it on and off, CombisToDelete collects rows while it
 * is on, and ConfirmDeleting removes their keys, leaves the mode and reruns Init.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

// Handle Ritmos Guardados

public class SavedCombis : MonoBehaviour
{
    /// <summary>
    /// Tinted with onCol while delete mode is on and with offCol after it ends.
    /// </summary>
    public Image delBtn;
    /// <summary>
    /// okBtn and cancelBtn are shown only while delete mode has at least one row selected, and
    /// DeletingCombis hides both when leaving the mode.
    /// </summary>
    public Transform okBtn;
    public Transform cancelBtn;
    /// <summary>
    /// Confirmation panel, opened by DelDialogue and closed by TurnOffDialogue.
    /// </summary>
    public Transform deleteDialogue;
    /// <summary>
    /// One check mark per saved row, indexed like texts by the zero-based row number that
    /// CombisToDelete receives. All of them are shown on entering delete mode and hidden on leaving
    /// it.
    /// </summary>
    public Transform[] checks;

    /// <summary>
    /// Tracks whether deleteDialogue is open, so DelDialogue does not reopen it and DeletingCombis
    /// closes it only when it is open.
    /// </summary>
    private bool isDelDialogue;

    /// <summary>
    /// Splits the screen into two behaviours: CombisToDelete works only while this is true, and
    /// LoadCombi only while it is false.
    /// </summary>
    public bool isDeleting;

    /// <summary>
    /// Delete button tints for mode on and off. offCol is plain white, which leaves the Image
    /// untinted.
    /// </summary>
    Color onCol = new Color(0.835f, 0.166f, 0.166f, 1);
    Color offCol = new Color(1f, 1f, 1f, 1);

    /// <summary>
    /// Zero-based row numbers picked for deletion. It holds no duplicates, because CombisToDelete
    /// removes an id that is already present instead of adding it again, and it is emptied whenever
    /// delete mode ends.
    /// </summary>
    List<int> selected = new List<int>();

    /// <summary>
    /// Supplies ritNames, which is indexed by the stored zero-based values when a pair is loaded;
    /// ritName then shows the resulting name pair.
    /// </summary>
    public ManagerN managerN;
    public Text ritName;
    public CombineBeats combineBeats;
    /// <summary>
    /// One label per saved row: texts[k] shows the pair under keys "2k" and "2k+1", and LoadCombi
    /// reads these labels to tell empty rows apart.
    /// </summary>
    public Text[] texts;

    /// <summary>
    /// Static, so it is shared by every instance. It starts at 2 and is replaced in Awake by the
    /// stored "SavedId" value when that key exists.
    /// </summary>
    public static int savedId = 2;

    /// <summary>
    /// Runs before Start, so savedId is restored before Init fills the rows.
    /// </summary>
    void Awake()
    {
        if (PlayerPrefs.HasKey("SavedId"))
        {
            savedId = PlayerPrefs.GetInt("SavedId");
        }
    }

    void Start()
    {
        Init();
    }

    /// <summary>
    /// Rebuilds all twenty labels from storage and is called at Start and again after deleting. A
    /// row counts as filled only when both of its keys exist.
    /// </summary>
    public void Init()
    {
        int x, y;

        //------------------------------Lead---------------------------------------
        if (PlayerPrefs.HasKey("0") && PlayerPrefs.HasKey("1"))
        {
            // Stored values are zero-based, so one is added for display; stored 0 and 3 show as "1
            // - 4".
            x = PlayerPrefs.GetInt("0") + 1;
            y = PlayerPrefs.GetInt("1") + 1;
            texts[0].text = x + " - " + y;
        }
        else
        {
            // Also shown when only one of the pair's two keys exists.
            texts[0].text = "Empty";
        }

        //-----------------------Modulation 1-----------------------------------
        if (PlayerPrefs.HasKey("2") && PlayerPrefs.HasKey("3"))
        {
            // The same pattern repeats for every row: row k reads keys 2k and 2k+1, here row 1
            // with keys "2" and "3".
            x = PlayerPrefs.GetInt("2") + 1;
            y = PlayerPrefs.GetInt("3") + 1;
            texts[1].text = x + " - " + y;
        }
        else
        {
            texts[1].text = "Empty";
        }

        //-----------------------Modulation 2-----------------------------------
        if (PlayerPrefs.HasKey("4") && PlayerPrefs.HasKey("5"))
        {
            x = PlayerPrefs.GetInt("4") + 1;
            y = PlayerPrefs.GetInt("5") + 1;
            texts[2].text = x + " - " + y;
        }
        else
        {
            texts[2].text = "Empty";
        }

        //----------------------Modulation 3---------------------------------
        if (PlayerPrefs.HasKey("6") && PlayerPrefs.HasKey("7"))
        {
            x = PlayerPrefs.GetInt("6") + 1;
            y = PlayerPrefs.GetInt("7") + 1;
            texts[3].text = x + " - " + y;
        }
        else
        {
            texts[3].text = "Empty";
        }

        //------------------------Modulation 4-------------------------------
        if (PlayerPrefs.HasKey("8") && PlayerPrefs.HasKey("9"))
        {
            x = PlayerPrefs.GetInt("8") + 1;
            y = PlayerPrefs.GetInt("9") + 1;
            texts[4].text = x + " - " + y;
        }
        else
        {
            texts[4].text = "Empty";
        }

        //----------------------------Modulation 5-----------------------------
        if (PlayerPrefs.HasKey("10") && PlayerPrefs.HasKey("11"))
        {
            x = PlayerPrefs.GetInt("10") + 1;
            y = PlayerPrefs.GetInt("11") + 1;
            texts[5].text = x + " - " + y;
        }
        else
        {
            texts[5].text = "Empty";
        }

        //---------------------------Modulation 6---------------------
        if (PlayerPrefs.HasKey("12") && PlayerPrefs.HasKey("13"))
        {
            x = PlayerPrefs.GetInt("12") + 1;
            y = PlayerPrefs.GetInt("13") + 1;
            texts[6].text = x + " - " + y;
        }
        else
        {
            texts[6].text = "Empty";
        }

        //----------------------------Modulation 7--------------------------
        if (PlayerPrefs.HasKey("14") && PlayerPrefs.HasKey("15"))
        {
            x = PlayerPrefs.GetInt("14") + 1;
            y = PlayerPrefs.GetInt("15") + 1;
            texts[7].text = x + " - " + y;
        }
        else
        {
            texts[7].text = "Empty";
        }

        //------------------------------Modulation 8----------------------
        if (PlayerPrefs.HasKey("16") && PlayerPrefs.HasKey("17"))
        {
            x = PlayerPrefs.GetInt("16") + 1;
            y = PlayerPrefs.GetInt("17") + 1;
            texts[8].text = x + " - " + y;
        }
        else
        {
            texts[8].text = "Empty";
        }
        //--------------------------------Modulation 9------------------
        if (PlayerPrefs.HasKey("18") && PlayerPrefs.HasKey("19"))
        {
            x = PlayerPrefs.GetInt("18") + 1;
            y = PlayerPrefs.GetInt("19") + 1;
            texts[9].text = x + " - " + y;
        }
        else
        {
            texts[9].text = "Empty";
        }

        //---------------------------Modulation 10--------------------------
        if (PlayerPrefs.HasKey("20") && PlayerPrefs.HasKey("21"))
        {
            x = PlayerPrefs.GetInt("20") + 1;
            y = PlayerPrefs.GetInt("21") + 1;
            texts[10].text = x + " - " + y;
        }
        else
        {
            texts[10].text = "Empty";
        }

        //------------------------------Modulation 11--------------------
        if (PlayerPrefs.HasKey("22") && PlayerPrefs.HasKey("23"))
        {
            x = PlayerPrefs.GetInt("22") + 1;
            y = PlayerPrefs.GetInt("23") + 1;
            texts[11].text = x + " - " + y;
        }
        else
        {
            texts[11].text = "Empty";
        }

        //------------------------------Modulation 12--------------------
        if (PlayerPrefs.HasKey("24") && PlayerPrefs.HasKey("25"))
        {
            x = PlayerPrefs.GetInt("24") + 1;
            y = PlayerPrefs.GetInt("25") + 1;
            texts[12].text = x + " - " + y;
        }
        else
        {
            texts[12].text = "Empty";
        }

        //--------------------------------Modulation 13--------------------
        if (PlayerPrefs.HasKey("26") && PlayerPrefs.HasKey("27"))
        {
            x = PlayerPrefs.GetInt("26") + 1;
            y = PlayerPrefs.GetInt("27") + 1;
            texts[13].text = x + " - " + y;
        }
        else
        {
            texts[13].text = "Empty";
        }

        //-----------------------------Modulation 14---------------------
        if (PlayerPrefs.HasKey("28") && PlayerPrefs.HasKey("29"))
        {
            x = PlayerPrefs.GetInt("28") + 1;
            y = PlayerPrefs.GetInt("29") + 1;
            texts[14].text = x + " - " + y;
        }
        else
        {
            texts[14].text = "Empty";
        }

        //----------------------------Modulation 15---------------------
        if (PlayerPrefs.HasKey("30") && PlayerPrefs.HasKey("31"))
        {
            x = PlayerPrefs.GetInt("30") + 1;
            y = PlayerPrefs.GetInt("31") + 1;
            texts[15].text = x + " - " + y;
        }
        else
        {
            texts[15].text = "Empty";
        }

        //-------------------------Modulation 16----------------------
        if (PlayerPrefs.HasKey("32") && PlayerPrefs.HasKey("33"))
        {
            x = PlayerPrefs.GetInt("32") + 1;
            y = PlayerPrefs.GetInt("33") + 1;
            texts[16].text = x + " - " + y;
        }
        else
        {
            texts[16].text = "Empty";
        }

        //-------------------------Modulation 17---------------------------
        if (PlayerPrefs.HasKey("34") && PlayerPrefs.HasKey("35"))
        {
            x = PlayerPrefs.GetInt("34") + 1;
            y = PlayerPrefs.GetInt("35") + 1;
            texts[17].text = x + " - " + y;
        }
        else
        {
            texts[17].text = "Empty";
        }

        //---------------------------------Modulation 18------------------
        if (PlayerPrefs.HasKey("36") && PlayerPrefs.HasKey("37"))
        {
            x = PlayerPrefs.GetInt("36") + 1;
            y = PlayerPrefs.GetInt("37") + 1;
            texts[18].text = x + " - " + y;
        }
        else
        {
            texts[18].text = "Empty";
        }
        //---------------------------------Modulation 19--------------------
        if (PlayerPrefs.HasKey("38") && PlayerPrefs.HasKey("39"))
        {
            x = PlayerPrefs.GetInt("38") + 1;
            y = PlayerPrefs.GetInt("39") + 1;
            texts[19].text = x + " - " + y;
        }
        else
        {
            // Row 19 uses keys "38" and "39", the last pair read here.
            texts[19].text = "Empty";
        }
    }

    /// <summary>
    /// Toggles delete mode. Entering shows the check marks and tints the delete button. Leaving
    /// resets every check, clears the selection, closes an open dialogue and hides okBtn and
    /// cancelBtn, so the next session starts with nothing chosen.
    /// </summary>
    public void DeletingCombis()
    {
        if (!isDeleting)
        {
            foreach (Transform trans in checks)
            {
                trans.gameObject.SetActive(true);
            }
            isDeleting = true;
            delBtn.color = onCol;
        }
        else
        {
            foreach (Transform trans in checks)
            {
                // Each check receives "UnPress" before it is hidden, whether or not it was
                // selected.
                trans.SendMessage("UnPress");
                trans.gameObject.SetActive(false);
            }
            isDeleting = false;
            selected.Clear();
            // Because the dialogue is closed here when it is open, leaving the mode through
            // MainCancelBtn also dismisses a pending confirmation.
            if (isDelDialogue)
            {
                TurnOffDialogue();
            }
            delBtn.color = offCol;
            okBtn.gameObject.SetActive(false);
            cancelBtn.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Leaves delete mode when it is on and does nothing otherwise, since calling DeletingCombis
    /// outside the mode would enter it instead.
    /// </summary>
    public void MainCancelBtn()
    {
        if (isDeleting)
        {
            DeletingCombis();
        }
    }

    /// <summary>
    /// Toggles row id (zero-based, matching checks and texts) in the selection and is ignored
    /// outside delete mode.
    /// </summary>
    public void CombisToDelete(int id)
    {
        if (!isDeleting)
        {
            return;
        }
        if (!selected.Contains(id))
        {
            selected.Add(id);
            // "Press" is sent both when adding and when removing, so the same message serves
            // selecting and deselecting.
            checks[id].SendMessage("Press");
        }
        else
        {
            selected.Remove(id);
            checks[id].SendMessage("Press");
        }

        // For example, selecting rows 2 and 5 shows okBtn and cancelBtn; deselecting both brings
        // the count back to 0 and hides them again.
        if (selected.Count >= 1)
        {
            okBtn.gameObject.SetActive(true);
            cancelBtn.gameObject.SetActive(true);
        }
        else
        {
            okBtn.gameObject.SetActive(false);
            cancelBtn.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Opens the confirmation panel once, and repeated calls while it is open change nothing. It
    /// does not itself check isDeleting or the selection.
    /// </summary>
    public void DelDialogue()
    {
        if (!isDelDialogue)
        {
            deleteDialogue.gameObject.SetActive(true);
            isDelDialogue = true;
        }
    }

    /// <summary>
    /// Only closes the panel; delete mode and the selection stay as they are.
    /// </summary>
    private void TurnOffDialogue()
    {
        deleteDialogue.gameObject.SetActive(false);
        isDelDialogue = false;
    }

        /// <summary>
        /// Deletes every selected row and then resets the screen, in a fixed order. The labels are
        /// blanked while selected still holds the rows. The dialogue is closed first, so
        /// isDelDialogue is already false when DeletingCombis runs. DeletingCombis then leaves
        /// delete mode and clears selected, and Init finally reads storage again.
        /// </summary>
        public void ConfirmDeleting()
    {
		   for (int i = 0; i < selected.Count; i++)
            {
                // Row 0 owns keys "0" and "1".
                if (selected[i] == 0)
                {
                    PlayerPrefs.DeleteKey("0");
                    PlayerPrefs.DeleteKey("1");
                }
                
                if (selected[i] > 0)
                {
                    // Row 7 maps to keys "14" and "15", the same pair Init shows in texts[7].
                    int i1 = selected[i] * 2;
                    int i2 = i1 + 1;
                    string s1 = i1.ToString();
                    string s2 = i2.ToString();
                    PlayerPrefs.DeleteKey(s1);
                    PlayerPrefs.DeleteKey(s2);
                }
            }
        // Sets "Empty" right away; the Init call below writes the same result from storage.
        for (int i = 0; i < selected.Count; i++)
        {
            texts[selected[i]].text = ("Empty");

        }

        TurnOffDialogue();
        // isDeleting is still true at this point, so this call leaves delete mode rather than
        // entering it.
        DeletingCombis();
        // Re-reads every row, so all labels match storage, including rows that were not deleted.
        Init();
    }

    /// <summary>
    /// Closes the confirmation without deleting. Delete mode and the chosen rows remain, so the
    /// user can change the selection and confirm again.
    /// </summary>
    public void CancelDeleting()
    {
        TurnOffDialogue();
    }
    /// <summary>
    /// Loads the saved pair for a one-based id, unlike the zero-based ids of CombisToDelete: id 1
    /// is row 0 and id 20 is row 19.
    /// </summary>
    public void LoadCombi(int id)
    {
        // In delete mode a tapped row goes to the selection instead of being loaded.
        if (isDeleting)
        {
            return;
        }
        int x, y;
        // t is the zero-based row. An "Empty" label, set by Init when either key is missing, stops
        // the load before anything changes.
        int t = id - 1;
        if (texts[t].text == "Empty")
        {
            return;
        }
        // Combine runs and the static isCombine is set before the stored pair is read and passed
        // on.
        combineBeats.Combine();
        CombineBeats.isCombine = true;
        //-------------------------------Anacruzis-----------------------------------
        if (id == 1)
        {
            // The values are used as stored, zero-based, to index ritNames, and the same pair goes
            // to LoadSavedCombinedBeats.
            x = PlayerPrefs.GetInt("0");
            y = PlayerPrefs.GetInt("1");
            ritName.text = managerN.ritNames[x] + " - " + managerN.ritNames[y];
            combineBeats.LoadSavedCombinedBeats(x, y);
        }
        //----------------------------------Modulation 1--------------------
        if (id == 2)
        {
            // id 2 is row 1, with keys "2" and "3". Each later block reads keys 2(id-1) and
            // 2(id-1)+1, so id 3 reads "4" and "5".
            x = PlayerPrefs.GetInt("2");
            y = PlayerPrefs.GetInt("3");
            ritName.text = managerN.ritNames[x] + " - " + managerN.ritNames[y];
            combineBeats.LoadSavedCombinedBeats(x, y);
        }
        //---------------------------------Modulation 2--------------------
        if (id == 3)
        {
            x = PlayerPrefs.GetInt("4");
            y = PlayerPrefs.GetInt("5");
            ritName.text = managerN.ritNames[x] + " - " + managerN.ritNames[y];
            combineBeats.LoadSavedCombinedBeats(x, y);
        }
        //-----------------------------------Modulation 3-------------------
        if (id == 4)
        {
            x = PlayerPrefs.GetInt("6");
            y = PlayerPrefs.GetInt("7");
            ritName.text = managerN.ritNames[x] + " - " + managerN.ritNames[y];
            combineBeats.LoadSavedCombinedBeats(x, y);
        }
        //--------------------------------Modulation 4--------------------
        if (id == 5)
        {
            x = PlayerPrefs.GetInt("8");
            y = PlayerPrefs.GetInt("9");
            ritName.text = managerN.ritNames[x] + " - " + managerN.ritNames[y];
            combineBeats.LoadSavedCombinedBeats(x, y);
        }
        //---------------------------------Modulation 5-------------------
        if (id == 6)
        {
            x = PlayerPrefs.GetInt("10");
            y = PlayerPrefs.GetInt("11");
            ritName.text = managerN.ritNames[x] + " - " + managerN.ritNames[y];
            combineBeats.LoadSavedCombinedBeats(x, y);
        }
        //--------------------------------Modulation 6--------------------
        if (id == 7)
        {
            x = PlayerPrefs.GetInt("12");
            y = PlayerPrefs.GetInt("13");
            ritName.text = managerN.ritNames[x] + " - " + managerN.ritNames[y];
            combineBeats.LoadSavedCombinedBeats(x, y);
        }
        //--------------------------------Modulation 7-------------------
        if (id == 8)
        {
            x = PlayerPrefs.GetInt("14");
            y = PlayerPrefs.GetInt("15");
            ritName.text = managerN.ritNames[x] + " - " + managerN.ritNames[y];
            combineBeats.LoadSavedCombinedBeats(x, y);
        }
        //------------------------------Modulation 8-----------------
        if (id == 9)
        {
            x = PlayerPrefs.GetInt("16");
            y = PlayerPrefs.GetInt("17");
            ritName.text = managerN.ritNames[x] + " - " + managerN.ritNames[y];
            combineBeats.LoadSavedCombinedBeats(x, y);
        }
        //--------------------------------Modulation 9------------------------
        if (id == 10)
        {
            x = PlayerPrefs.GetInt("18");
            y = PlayerPrefs.GetInt("19");
            ritName.text = managerN.ritNames[x] + " - " + managerN.ritNames[y];
            combineBeats.LoadSavedCombinedBeats(x, y);
        }
        //-------------------------Modulation 10---------------------------
        if (id == 11)
        {
            x = PlayerPrefs.GetInt("20");
            y = PlayerPrefs.GetInt("21");
            ritName.text = managerN.ritNames[x] + " - " + managerN.ritNames[y];
            combineBeats.LoadSavedCombinedBeats(x, y);
        }
        //----------------------------Modulation 11-------------------
        if (id == 12)
        {
            x = PlayerPrefs.GetInt("22");
            y = PlayerPrefs.GetInt("23");
            ritName.text = managerN.ritNames[x] + " - " + managerN.ritNames[y];
            combineBeats.LoadSavedCombinedBeats(x, y);
        }
        //--------------------------Modulation 12---------------------
        if (id == 13)
        {
            x = PlayerPrefs.GetInt("24");
            y = PlayerPrefs.GetInt("25");
            ritName.text = managerN.ritNames[x] + " - " + managerN.ritNames[y];
            combineBeats.LoadSavedCombinedBeats(x, y);
        }
        //-----------------------------Modulation 13--------------------------
        if (id == 14)
        {
            x = PlayerPrefs.GetInt("26");
            y = PlayerPrefs.GetInt("27");
            ritName.text = managerN.ritNames[x] + " - " + managerN.ritNames[y];
            combineBeats.LoadSavedCombinedBeats(x, y);
        }
        //---------------------------Modulation 14----------------
        if (id == 15)
        {
            x = PlayerPrefs.GetInt("28");
            y = PlayerPrefs.GetInt("29");
            ritName.text = managerN.ritNames[x] + " - " + managerN.ritNames[y];
            combineBeats.LoadSavedCombinedBeats(x, y);
        }
        //--------------------Modulation 15------------------------
        if (id == 16)
        {
            x = PlayerPrefs.GetInt("30");
            y = PlayerPrefs.GetInt("31");
            ritName.text = managerN.ritNames[x] + " - " + managerN.ritNames[y];
            combineBeats.LoadSavedCombinedBeats(x, y);
        }
        //-------------------------Modulation 16--------------------------
        if (id == 17)
        {
            x = PlayerPrefs.GetInt("32");
            y = PlayerPrefs.GetInt("33");
            ritName.text = managerN.ritNames[x] + " - " + managerN.ritNames[y];
            combineBeats.LoadSavedCombinedBeats(x, y);
        }
        //-----------------------------Modulation 17------------------
        if (id == 18)
        {
            x = PlayerPrefs.GetInt("34");
            y = PlayerPrefs.GetInt("35");
            ritName.text = managerN.ritNames[x] + " - " + managerN.ritNames[y];
            combineBeats.LoadSavedCombinedBeats(x, y);
        }
        //------------------------------Modulation 18---------------------------
        if (id == 19)
        {
            x = PlayerPrefs.GetInt("36");
            y = PlayerPrefs.GetInt("37");
            ritName.text = managerN.ritNames[x] + " - " + managerN.ritNames[y];
            combineBeats.LoadSavedCombinedBeats(x, y);
        }
        //----------------------------Modulation 19----------------------------
        if (id == 20)
        {
            // The last block: id 20 reads "38" and "39", matching texts[19].
            x = PlayerPrefs.GetInt("38");
            y = PlayerPrefs.GetInt("39");
            ritName.text = managerN.ritNames[x] + " - " + managerN.ritNames[y];
            combineBeats.LoadSavedCombinedBeats(x, y);
        }

    }
}
