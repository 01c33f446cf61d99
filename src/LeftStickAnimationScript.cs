using UnityEngine;

/// <summary>
/// Drives the left stick model: plays the clip chosen by ChangeAnim at one of three speeds, puts
/// the stick back at its starting pose and shows or hides its mesh for a combined move.
/// </summary>
public class LeftStickAnimationScript : MonoBehaviour
{
    public static bool isLstickUsed = false;

    /// <summary>
    /// Written by the fills' Awake when the fill opens the timeline. They are world values, the
    /// same space AnimationControl uses when it places the sticks.
    /// </summary>
    public static Vector3 LSstartingPos;

    public static Quaternion LSstartingRot;

    private Animation anim;

    private MeshRenderer meshR;

    private string animName = "1_full";

    /// <summary>
    /// Needs isLstickUsed and a clip named animName; a missing clip is skipped rather than indexed.
    /// Speeds are 1, 0.75 and 0.5 for spd 1 to 3.
    /// </summary>
    public void StartPlaying(int spd)
    {
        // Looked up on first use rather than in Start: the second stick can be reached before it
        // has ever been active.
        if (anim == null)
        {
            anim = GetComponent<Animation>();
        }
        if (!isLstickUsed || !(bool)anim[animName])
        {
            return;
        }
        if (spd == 1)
        {
            anim[animName].speed = 1f;
            anim.Play(animName);
        }

        if (spd == 2)
        {
            anim[animName].speed = 0.75f;
            anim.Play(animName);
        }

        if (spd == 3)
        {
            anim[animName].speed = 0.5f;
            anim.Play(animName);
        }
    }

    public void StopPlaying()
    {
        if (anim == null)
        {
            anim = GetComponent<Animation>();
        }
        anim.Stop();
    }

    /// <summary>
    /// Puts the stick at the starting pose. ManagerN.Ready calls it for both sets, also on the
    /// second stick while it is still inactive, so it only touches the transform.
    /// </summary>
    public void SetPos()
    {
        transform.position = LSstartingPos;
        transform.rotation = LSstartingRot;
    }

    /// <summary>
    /// Show and Hide swap this stick with its twin during a combined move (HideWhenCombining) and
    /// when combined playback stops (AnimationControl). The stick keeps playing while hidden.
    /// </summary>
    public void Show()
    {
        if (meshR == null)
        {
            meshR = GetComponent<MeshRenderer>();
        }
        meshR.enabled = true;
    }

    public void Hide()
    {
        if (meshR == null)
        {
            meshR = GetComponent<MeshRenderer>();
        }
        meshR.enabled = false;
    }

    /// <summary>
    /// Pause and resume both stop the stick clip.
    /// </summary>
    private void OnApplicationPause(bool pauseStatus)
    {
        if (pauseStatus)
        {
            StopPlaying();
        }
        else
        {
            StopPlaying();
        }
    }

    private void OnApplicationFocus(bool focusStatus)
    {
        if (focusStatus)
        {
            StopPlaying();
        }
        else
        {
            StopPlaying();
        }
    }

    /// <summary>
    /// Ids 0 to 4 select "1_full" or "step1" to "step4". Other ids keep the current name.
    /// </summary>
    public void ChangeAnim(int id)
    {
        if (id == 0)
        {
            animName = "1_full";
        }

        if (id == 1)
        {
            animName = "step1";
        }

        if (id == 2)
        {
            animName = "step2";
        }

        if (id == 3)
        {
            animName = "step3";
        }

        if (id == 4)
        {
            animName = "step4";
        }
    }
}
