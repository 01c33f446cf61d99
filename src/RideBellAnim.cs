/*
 * Plays a bell animation on a GUI texture object, with the clip picked by ChangeAnim. Awake makes
 * the texture transparent. Start caches the Animation component and sizes the texture to a fixed
 * screen fraction. StartPlaying works only while the static isRideBell flag is set and plays the
 * current clip at one of three speeds; pause and focus changes stop it.
 */
using UnityEngine;

public class RideBellAnim : MonoBehaviour
{
    Animation anim;
    GUITexture guitC;
    public static bool isRideBell = false;
    string animName = "1_full";
    // Use this for initialization

    void Awake()
    {
        guitC = this.gameObject.GetComponent<GUITexture>();
        guitC.color = new Color(1, 1, 1, 0.0f);
    }
    void Start () {
        anim = this.GetComponent<Animation>();
        this.GetComponent<GUITexture>().pixelInset = new Rect(Screen.width * 0.835f, Screen.height * 0.735f, Screen.width * 0.095f, Screen.height * 0.127f);
    }
    public void StartPlaying(int spd)
    {
        if(!isRideBell){return;}
        // Skips when the component has no state named animName, for example after ChangeAnim picks
        // a clip the object lacks. Unlike RideAnim, this calls Play even while the clip runs.
        if (guitC != null && anim[animName])
        {
            guitC.color = new Color(1, 1, 1, 0);
            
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
    }
    public void StopPlaying()
    {
        if (guitC==null) { return; }
            // Stops every clip on the component, not only animName.
            anim.Stop();
            guitC.color = new Color(1, 1, 1, 0.0f);
    }
    void OnApplicationPause(bool pauseStatus)
    {
        if (pauseStatus == true)
        {
            StopPlaying();
        }
        else
        {
            StopPlaying();
        }
    }

    void OnApplicationFocus(bool focusStatus)
    {
        if (focusStatus == true)
        {
            StopPlaying();
        }
        else
        {
            StopPlaying();
        }
    }

    /// <summary>
    /// Ids 0 to 4 pick "1_full" or "step1" to "step4"; any other id keeps the current name. The new
    /// name is used at the next StartPlaying.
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
