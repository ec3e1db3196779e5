/*
 * Stand-in for the ad services (chart_Ads, UnityAdsExample): no ad is shown here, each call says on the
 * output that one would be.
 */
using UnityEngine;

public class chart_Ads : MonoBehaviour
{
    public static chart_Ads Instance;

    void Awake()
    {
        Instance = this;
    }

    public void ShowAds() => Debug.Log("[ads] an interstitial ad would show");
}

public class UnityAdsExample : MonoBehaviour
{
    public static UnityAdsExample instance;

    void Awake()
    {
        instance = this;
    }

    public void SkipableVideo() => Debug.Log("[ads] a skippable video ad would show");
}
