// Stand-in for the ad service plug-in: the component on the object tagged "AdMob" that ManagerN
// asks for a banner or an interstitial. It shows no ads; it only records what was asked, so the
// host can print whether the banner shows and how many interstitials were shown.
using UnityEngine;

public class AdmobScript : MonoBehaviour
{
    public bool BannerShown;

    public int IntersShown;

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
