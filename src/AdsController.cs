/*
 * Shows a full-screen ad on every third request that GameController allows. A video ad is used
 * when one is loaded, and an interstitial is used otherwise. Start registers one display listener
 * for both ad types and preloads each type. After each show, the same type is fetched again so a
 * later request has an ad ready. The listener updates the flag that AdIsVisible exposes.
 */
using UnityEngine;
using Heyzap;

public class AdsController : MonoBehaviour
{
    private const int            COUNT_TARGET = 3;

    private bool                m_adIsVisible;
    private int                 m_showCounter;

    public bool                 AdIsVisible { get { return m_adIsVisible; } }

    protected void Start()
    {
        HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);

        HZVideoAd.SetDisplayListener(HandleAdStateChanged);
        HZInterstitialAd.SetDisplayListener(HandleAdStateChanged);

        HZVideoAd.Fetch();
        HZInterstitialAd.Fetch();
    }

    public void TryShow()
    {
        if (GameController.Instance.CanShowAds())
        {
            // Only requests that GameController allows are counted. The third one resets the count
            // and shows an ad, so requests 3, 6 and 9 show ads.
            m_showCounter++;

            if (m_showCounter >= COUNT_TARGET)
            {
                m_showCounter = 0;
                Show();
            }
        }
    }

    /* Private Functions ******************************************************/

    private void Show()
    {
        if (HZVideoAd.IsAvailable())
        {
            HZVideoAd.Show();

            HZVideoAd.Fetch();
        }
        else
        {
            HZInterstitialAd.Show();

            HZInterstitialAd.Fetch();
        }
    }

    /* Event Handlers *********************************************************/

    private void HandleAdStateChanged(string state, string tag)
    {
        // Any state other than these three leaves the visibility flag unchanged.
        if (state == "show")
        {
            m_adIsVisible = true;
        }
        else if (state == "hide" || state == "available")
        {
            m_adIsVisible = false;
        }
    }
}
