using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using DG.Tweening;
using System;

/// <summary>
/// Screen for leaderboard
/// </summary>
public class Leaderboard : MonoBehaviour
{
    /// <summary>
    /// Fixed number of rows: entries and player data are both sized to this, and Refresh indexes
    /// Datas by entry index.
    /// </summary>
    private const int DEFAULT_LEADERBOARD_LENGTH = 32;

    /// <summary>
    /// Time to transition when logging in to facebook
    /// </summary>
    private const float FACEBOOK_LOGIN_LEADERBOARD_TRANSITION_TIME = 0.5f;

    /// <summary>
    /// The out pos
    /// </summary>
    private const float OUT = 800f;

    /// <summary>
    /// Template LeaderboardEntry
    /// </summary>
    [SerializeField]
    private LeaderboardEntry m_leaderboardEntry;

    /// <summary>
    /// The facebook login button in carousel
    /// </summary>
    [SerializeField]
    private GameObject m_facebookLogin;

    /// <summary>
    /// The facebook logout button in carousel
    /// </summary>
    [SerializeField]
    private GameObject m_facebookLogout;

    /// <summary>
    /// Root transform to animate when tweening
    /// </summary>
    [SerializeField]
    private RectTransform m_transitionRoot;

    /// <summary>
    /// Transform of content to scroll
    /// </summary>
    private RectTransform m_contentTransform;

    /// <summary>
    /// The transition tweener
    /// </summary>
    private Tweener m_transitionTweener;

    /// <summary>
    /// The facebook component
    /// </summary>
    private FacebookStartup m_facebook;

    /// <summary>
    /// Height of a LeaderboardEntry
    /// </summary>
    private float m_entryHeight;

    /// <summary>
    /// If we're pending transition in
    /// </summary>
    private bool m_pendingTransitionIn;

    /// <summary>
    /// The time to transition in
    /// </summary>
    private float m_transitionTime;

    /// <summary>
    /// If we're pending tweeners and a refresh
    /// </summary>
    private bool m_pendingRefresh;

    /// <summary>
    /// If we've been initialised
    /// </summary>
    private bool m_initialised;

    /// <summary>
    /// The LeaderboardPlayerDatas used
    /// </summary>
    private LeaderboardPlayerDatas m_playerDatas = new LeaderboardPlayerDatas(DEFAULT_LEADERBOARD_LENGTH);

    /// <summary>
    /// The entry GameObjects
    /// </summary>
    private List<LeaderboardEntry> m_entries = new List<LeaderboardEntry>(DEFAULT_LEADERBOARD_LENGTH);

    /// <summary>
    /// The off screen position
    /// </summary>
    private Vector2 m_out = Vector2.zero;

    /// <summary>
    /// The on screen position
    /// </summary>
    private Vector2 m_in = Vector2.zero;

    /// <summary>
    /// Initialisation
    /// </summary>
    protected void Start()
    {
        if (!m_initialised)
        {
            Initialise();
        }
    }

    /// <summary>
    /// Initialisation
    /// </summary>
    private void Initialise()
    {
        // The current position is taken as the on-screen one, so this must run before anything
        // displaces the root.
        m_in = m_transitionRoot.anchoredPosition;
        m_out = new Vector2(OUT, m_in.y);
        m_contentTransform = GetComponent<RectTransform>();
        m_entryHeight = m_leaderboardEntry.GetComponent<RectTransform>().sizeDelta.y;
        m_facebook = GameController.Instance.Facebook;

        InitialiseEntries();
        m_initialised = true;
    }

    /// <summary>
    /// Every tick update tweener and refresh state
    /// </summary>
    protected void Update()
    {
        // Sliding in waits for the data refresh to finish, so the panel never appears with stale
        // rows.
        if (m_pendingTransitionIn && !m_pendingRefresh)
        {
            m_transitionTweener = m_transitionRoot.DOAnchorPos(m_in, m_transitionTime).OnComplete(() =>
                {
                    m_transitionTweener = null;
                }
            );
            m_pendingTransitionIn = false;
        }
    }

    /// <summary>
    /// Handle FB login button tapped
    /// </summary>
    public void OnFacebookLoginTapped()
    {
        m_pendingTransitionIn = true;
        // Both flags are set before the move out so Update slides back in only after the login
        // result has refreshed the rows.
        m_pendingRefresh = true;
        m_transitionTime = FACEBOOK_LOGIN_LEADERBOARD_TRANSITION_TIME;

        // The button is disabled until the login callback, stopping repeated login attempts.
        m_facebookLogin.GetComponentInChildren<Button>().enabled = false;
        MoveOut(FACEBOOK_LOGIN_LEADERBOARD_TRANSITION_TIME, () =>
        {
            // Login starts only once the panel is fully off screen.
            m_facebook.Login(OnFacebookLoginAttemptComplete);
        });
        DarkTonic.MasterAudio.MasterAudio.PlaySound("Pressed");
    }

    /// <summary>
    /// Facebook login attempt callback
    /// </summary>
    private void OnFacebookLoginAttemptComplete()
    {
        m_facebookLogin.GetComponentInChildren<Button>().enabled = true;
        Refresh();
    }

    /// <summary>
    /// Handle FB logout button tapped
    /// </summary>
    public void OnFacebookLogoutTapped()
    {
        m_pendingTransitionIn = true;
        m_pendingRefresh = true;
        m_transitionTime = FACEBOOK_LOGIN_LEADERBOARD_TRANSITION_TIME;

        m_facebookLogout.GetComponentInChildren<Button>().enabled = false;
        MoveOut(FACEBOOK_LOGIN_LEADERBOARD_TRANSITION_TIME, () =>
        {m_facebook.Logout(OnFacebookLogoutAttemptComplete);});
        
        DarkTonic.MasterAudio.MasterAudio.PlaySound("Pressed");
    }

    /// <summary>
    /// Facebook logout attempt callback
    /// </summary>
    private void OnFacebookLogoutAttemptComplete()
    {
        m_facebookLogout.GetComponentInChildren<Button>().enabled = true;
        Refresh();
    }

    /// <summary>
    /// Set the whole thing out and refresh it
    /// </summary>
    public void RefreshAndSetOut()
    {
        // If it's not initialised
        if (!m_initialised)
        {
            // Do this first. Needs to happen before the screen is displaced, as Initialise takes
            // the root's position as the on-screen one
            Initialise();
        }

        // Set off screen
        m_transitionRoot.anchoredPosition = m_out;

        // If facebook is available
        if (FacebookStartup.CurrentCountryAllowsFacebook())
        {
            // Initialise facebook
            m_pendingRefresh = true;
            // m_pendingRefresh stays true until the data refresh completes, holding back any
            // pending slide-in.
            m_facebook.Init(Refresh);
        }
    }

    /// <summary>
    /// Move the whole thing out
    /// </summary>
    public void MoveOut(float duration, Action onComplete = null)
    {
        // Where Facebook is not allowed, the panel is never moved and onComplete never runs.
        if (FacebookStartup.CurrentCountryAllowsFacebook())
        {
            // Are we currently tweening with this object?
            if (m_transitionTweener != null)
            {
                // A running slide is killed so two tweens never fight over the position; its
                // completion callback does not run.
                m_transitionTweener.Kill();
            }

            m_transitionTweener = m_transitionRoot.DOAnchorPos(m_out, duration).OnComplete(() =>
                {
                    if(onComplete != null)
                    {
                        onComplete();
                    }
                    m_transitionTweener = null;
                }
            );
        }
    }

    /// <summary>
    /// Transition the object when loaded
    /// </summary>
    public void TransitionInWhenLoaded(float duration)
    {
        if (FacebookStartup.CurrentCountryAllowsFacebook())
        {
            m_pendingTransitionIn = true;
            m_transitionTime = duration;
        }
    }

    /// <summary>
    /// Initialise the entry GameObjects
    /// </summary>
    private void InitialiseEntries()
    {
        // Get Transform of parent (child of content)
        RectTransform entryParent = m_leaderboardEntry.GetComponent<RectTransform>().parent.GetComponent<RectTransform>();

        for (int i = 0; i < DEFAULT_LEADERBOARD_LENGTH; i++)
        {
            // If i is 0, use the template. Otherwise, instantiate a new one
            LeaderboardEntry entry = i == 0 ? m_leaderboardEntry : GameObject.Instantiate(m_leaderboardEntry);

            // Parent to content transform
            entry.GetComponent<RectTransform>().SetParent(entryParent, false);

            // Set inactive (temp)
            entry.gameObject.SetActive(false);

            // Add to list
            m_entries.Add(entry);
        }
    }

    /// <summary>
    /// Refresh the scores displayed
    /// </summary>
    private void Refresh()
    {
        // Refresh FB log in/out buttons
        m_facebookLogin.SetActive(SPFacebook.Instance.IsInited && !m_facebook.LoggedIn);
        // Both buttons hide while Facebook is not initialised.
        m_facebookLogout.SetActive(SPFacebook.Instance.IsInited && m_facebook.LoggedIn);

        // Refresh data
        m_playerDatas.Refresh(() =>
            {
                // Refresh scores
                Refresh(m_playerDatas, m_entries, m_contentTransform, m_entryHeight);
            }
        );
    }

    /// <summary>
    /// Refresh the scores displayed
    /// </summary>
    private void Refresh(LeaderboardPlayerDatas datas, List<LeaderboardEntry> entries, RectTransform contentTransform, float entryHeight)
    {
        // Valid rows are stacked with no gaps; pos ends as their total height, e.g. 5 valid rows
        // of 60 give 300.
        float pos = 0;
        for (int i = 0; i < entries.Count; i++)
        {
            LeaderboardEntry entry = entries[i];
            // Assumes Datas holds at least entries.Count items.
            LeaderboardPlayerData data = datas.Datas[i];
            if (data.Valid)
            {
                entry.gameObject.SetActive(true);
                // Alternating backgrounds follow the data index, not the visible row, so gaps from
                // invalid data can break the stripes.
                entry.Reset(data, i % 2 == 0);
                RectTransform rt = entry.GetComponent<RectTransform>();
                rt.anchoredPosition = new Vector2(rt.anchoredPosition.x, -pos);
                pos += entryHeight;
            }
            else
            {
                entry.gameObject.SetActive(false);
            }
        }

        // Resize the content pane
        contentTransform.sizeDelta = new Vector2(contentTransform.sizeDelta.x, pos);

        // Clearing this lets Update start any pending slide-in on the next frame.
        m_pendingRefresh = false;
    }
}
