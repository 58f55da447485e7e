/*
 * Keeps a single ad object alive across scene loads and, when it starts, requests a smart-size
 * banner ad shown at the top of the screen.
 */
using UnityEngine;
using GoogleMobileAds;
using GoogleMobileAds.Api;
public class AdsManager : MonoBehaviour
{
    public static AdsManager manager;
    // Use this for initialization
    void Awake()
    {
        // The first instance becomes the shared manager and survives scene changes; any later copy
        // destroys its own object.
        if (manager == null)
        {
            DontDestroyOnLoad(gameObject);
            manager = this;
        }
        else if (manager != this)
        {
            Destroy(gameObject);
        }
    }
    void Start()
    {
        BannerView banner = new BannerView("ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX", AdSize.SmartBanner, AdPosition.Top);
        AdRequest request = new AdRequest.Builder().Build();
        banner.LoadAd(request);
    }
}
