// Stand-in for the Heyzap ads SDK (HeyzapAds, HZVideoAd, HZInterstitialAd): local ads that report their states through the display listener
// and log each one.
using System.Collections.Generic;

namespace Heyzap
{
    public delegate void HZAdDisplayListener(string state, string tag);

    public static class HeyzapAds
    {
        public const int FLAG_NO_OPTIONS = 0;

        internal const string DefaultTag = "default";

        // The ad on screen, if any; it stays there until hidden.
        internal static HZAdKind s_shown;

        internal static readonly List<HZAdKind> s_kinds = new List<HZAdKind>();

        // Nothing to sign in to: the local ads are ready at once.
        public static void Start(string publisherId, int options)
        {
        }

        public static void ShowMediationTestSuite()
        {
            UnityEngine.Debug.Log("Heyzap: mediation test suite (nothing to test here)");
        }

        // While an ad is shown it takes the device's back button: a back press (Escape key or the
        // device's Back control) this frame closes it. Either way the ad keeps the input from the game.
        public static bool OnBackPressed()
        {
            if (s_shown == null)
            {
                return false;
            }
            if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape) || InControl.InputManager.ActiveDevice.GetControl(InControl.InputControlType.Back).WasPressed)
            {
                HideShownAd();
            }
            return true;
        }

        // Closes the ad on screen (the user dismissed it); tests may call it directly.
        public static void HideShownAd()
        {
            if (s_shown != null)
            {
                HZAdKind ad = s_shown;
                s_shown = null;
                ad.Report("hide");
                foreach (HZAdKind kind in s_kinds)
                {
                    kind.CompletePendingFetch();
                }
            }
        }
    }

    // One kind of ad (video, interstitial): fetch makes it available, show puts it on screen.
    internal class HZAdKind
    {
        private readonly string m_name;
        private HZAdDisplayListener m_listener;
        private bool m_available;
        private bool m_fetchPending;

        public HZAdKind(string name)
        {
            m_name = name;
            HeyzapAds.s_kinds.Add(this);
        }

        public void SetDisplayListener(HZAdDisplayListener listener)
        {
            m_listener = listener;
        }

        public bool IsAvailable()
        {
            return m_available;
        }

        public void Fetch()
        {
            // A fetch asked for while an ad is on screen completes once it is closed.
            if (HeyzapAds.s_shown != null)
            {
                m_fetchPending = true;
                return;
            }
            m_available = true;
            Report("available");
        }

        public void Show()
        {
            if (!m_available || HeyzapAds.s_shown != null)
            {
                Report("failed");
                return;
            }
            m_available = false;
            HeyzapAds.s_shown = this;
            Report("show");
        }

        internal void CompletePendingFetch()
        {
            if (m_fetchPending)
            {
                m_fetchPending = false;
                Fetch();
            }
        }

        internal void Report(string state)
        {
            UnityEngine.Debug.Log("Heyzap: " + m_name + " ad " + state);
            if (m_listener != null)
            {
                m_listener(state, HeyzapAds.DefaultTag);
            }
        }
    }

    public static class HZVideoAd
    {
        private static readonly HZAdKind s_ad = new HZAdKind("video");

        public static void SetDisplayListener(HZAdDisplayListener listener) { s_ad.SetDisplayListener(listener); }
        public static void Fetch() { s_ad.Fetch(); }
        public static bool IsAvailable() { return s_ad.IsAvailable(); }
        public static void Show() { s_ad.Show(); }
    }

    public static class HZInterstitialAd
    {
        private static readonly HZAdKind s_ad = new HZAdKind("interstitial");

        public static void SetDisplayListener(HZAdDisplayListener listener) { s_ad.SetDisplayListener(listener); }
        public static void Fetch() { s_ad.Fetch(); }
        public static bool IsAvailable() { return s_ad.IsAvailable(); }
        public static void Show() { s_ad.Show(); }
    }
}
