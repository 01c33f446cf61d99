/*
 * Drives a ride animation on a GUI texture object. Awake makes the texture fully transparent, and
 * Start sizes it to a fixed fraction of the screen. StartPlaying runs the clip "1_full" at one of
 * three speeds, but only while the static isRide flag is set. StopPlaying halts it, and the object
 * calls StopPlaying again when the application pauses, resumes, gains or loses focus.
 */
using UnityEngine;

public class RideAnim : MonoBehaviour
{
    public static AnimationClip rideNormalAnim = null;
    public static AnimationClip rideStepOneAnim;
    public static AnimationClip rideStepTwoAnim;
    public static AnimationClip rideStepThreeAnim;
    public static AnimationClip rideStepFourAnim;

    GUITexture guitC;
    public static bool isRide = false;

    // Use this for initialization

    void Awake()
    {
        guitC = this.gameObject.GetComponent<GUITexture>();
        guitC.color = new Color(1, 1, 1, 0.0f);
    }
    void Start()
    {
        // The inset is in pixels and is taken from the screen size at start; at 1920 by 1080 it is
        // about (1419, 539), 589 wide and 529 high.
        this.GetComponent<GUITexture>().pixelInset = new Rect(Screen.width * 0.739f, Screen.height * 0.499f, Screen.width * 0.307f, Screen.height * 0.49f); 
    }
    public void StartPlaying(int spd)
    {

        if (!isRide) { return; }

        guitC.color = new Color(1, 1, 1, 0);

        // spd 1, 2 and 3 map to speeds 1, 0.75 and 0.5, and any other value only resets the alpha.
        // Play is skipped while the clip runs, so a new spd changes the speed mid-play without
        // restarting.
        if (spd == 1)
        {
            this.GetComponent<Animation>()["1_full"].speed = 1f;
            if (!this.GetComponent<Animation>().IsPlaying("1_full"))
            {
                this.GetComponent<Animation>().Play("1_full");
            }
        }
        if (spd == 2)
        {
            this.GetComponent<Animation>()["1_full"].speed = 0.75f;
            if (!this.GetComponent<Animation>().IsPlaying("1_full"))
            {
                this.GetComponent<Animation>().Play("1_full");
            }
        }
        if (spd == 3)
        {
            this.GetComponent<Animation>()["1_full"].speed = 0.5f;
            if (!this.GetComponent<Animation>().IsPlaying("1_full"))
            {
                this.GetComponent<Animation>().Play("1_full");
            }
        }
    }
    public void StopPlaying()
    {
        if (this.GetComponent<Animation>().IsPlaying("1_full"))
        {
            this.GetComponent<Animation>().Stop();
            guitC.color = new Color(1, 1, 1, 0.0f);
        }
    }

    /// <summary>
    /// Both branches stop, so any pause or resume ends the animation.
    /// </summary>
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

}
