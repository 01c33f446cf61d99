using UnityEngine;

/// <summary>
/// Drives the left kick pedal model's clip. There is no overlay, only the animation.
/// </summary>
public class KickThreeDAnimL : MonoBehaviour
{
    public static bool isKickL = false;

    private Animation anim;

    private string animName = "1_full";

    private void Start()
    {
        anim = GetComponent<Animation>();
    }

    /// <summary>
    /// Nothing happens when isKickL is false. spd 1 to 3 give speeds 1, 0.75 and 0.5.
    /// </summary>
    public void StartPlaying(int spd)
    {
        if (!isKickL)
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

    /// <summary>
    /// Stopping also depends on isKickL, so clearing the flag mid-hit lets the clip run on.
    /// </summary>
    public void StopPlaying()
    {
        if (isKickL)
        {
            anim.Stop();
        }
    }

    /// <summary>
    /// Pause and resume both stop the pedal clip.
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
    /// Ids 0 to 4 select the clip. Other ids are ignored.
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
