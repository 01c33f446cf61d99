// Stand-in for the ad service plug-in: the component on the object tagged "AdMob" that ManagerN
// asks for a banner or an interstitial. It shows no ads; it only records what was asked, so the
// host can print whether the banner shows and how many interstitials were shown.
using UnityEngine;

public class AdmobScript : MonoBehaviour
{
    /// <summary>The service is one per app: its banner and count outlive a scene reload.</summary>
    public static bool BannerShown;

    public static int IntersShown;

    public void ShowBannerNow()
    {
        BannerShown = true;
    }

    public void BannerHide()
    {
        BannerShown = false;
    }

    public void ShowInters()
    {
        IntersShown++;
    }
}
