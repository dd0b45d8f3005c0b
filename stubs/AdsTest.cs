// Stand-in for the ad service that AdsTest fronts (not rebuilt): it records that an interstitial
// was asked for, and does nothing else.
using UnityEngine;

public class AdsTest
{
    public static void _ShowAdmobIntertitial()
    {
        Debug.Log("interstitial ad requested");
    }
}
