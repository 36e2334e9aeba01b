// Stand-in for Stan's Assets' SPFacebook (Facebook for Unity wrapper): local answers, no network; friends' scores come from a list tests set
// and from the JSON file UNITY_FB_FRIENDS names; a loaded profile image is a blank placeholder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

public enum FB_ProfileImageSize
{
    large,
    normal,
    small,
    square
}

public class FB_Result
{
    public FB_Result(bool succeeded)
    {
        IsSucceeded = succeeded;
    }

    public bool IsSucceeded { get; private set; }
}

public class FB_Score
{
    public string UserId;
    public string UserName;
    public int value;

    public event Action<FB_Score> OnProfileImageLoaded;

    // Each size's width and height in pixels, in the order of FB_ProfileImageSize.
    private static readonly int[] s_imageSizes = { 200, 100, 50, 50 };
    private readonly Dictionary<FB_ProfileImageSize, UnityEngine.Texture2D> m_images = new Dictionary<FB_ProfileImageSize, UnityEngine.Texture2D>();

    public FB_Score(string userId, string userName, int score)
    {
        UserId = userId;
        UserName = userName;
        value = score;
    }

    // No picture can be downloaded here: the load completes at once with a blank image of that size.
    public void LoadProfileImage(FB_ProfileImageSize size)
    {
        m_images[size] = new UnityEngine.Texture2D { width = s_imageSizes[(int)size], height = s_imageSizes[(int)size] };
        if (OnProfileImageLoaded != null)
        {
            OnProfileImageLoaded(this);
        }
    }

    // Null until that size was loaded.
    public UnityEngine.Texture2D GetProfileImage(FB_ProfileImageSize size)
    {
        UnityEngine.Texture2D image;
        return m_images.TryGetValue(size, out image) ? image : null;
    }
}

public class SPFacebook
{
    // The local player's identity once logged in.
    public static string LocalUserId = "local-user";
    public static string LocalUserName = "Player";

    // The friends' scores the app-scores request answers with; tests set these. The friends of the file
    // UNITY_FB_FRIENDS names, [{"id": "ann", "name": "Ann", "score": 33554432}, ...], are read at each request too.
    public static List<FB_Score> FriendsScores = new List<FB_Score>();

    public static event Action OnInitCompleteAction;
    public static event Action<FB_Result> OnAuthCompleteAction;
    public static event Action<FB_Result> OnAppScoresRequestCompleteAction;

    private static readonly SPFacebook s_instance = new SPFacebook();

    private readonly Dictionary<string, FB_Score> m_userScores = new Dictionary<string, FB_Score>();
    private int m_userScore;

    public static SPFacebook Instance { get { return s_instance; } }

    public bool IsInited { get; private set; }
    public bool IsLoggedIn { get; private set; }
    public string UserId { get; private set; }

    // Every known score by user id (the friends' and, when logged in, the player's own); filled by LoadAppScores.
    public Dictionary<string, FB_Score> userScores { get { return m_userScores; } }

    public void Init()
    {
        IsInited = true;
        if (OnInitCompleteAction != null)
        {
            OnInitCompleteAction();
        }
    }

    public void Login(params string[] scopes)
    {
        IsLoggedIn = true;
        UserId = LocalUserId;
        if (OnAuthCompleteAction != null)
        {
            OnAuthCompleteAction(new FB_Result(true));
        }
    }

    public void Logout()
    {
        IsLoggedIn = false;
        UserId = null;
        m_userScores.Clear();
    }

    public void LoadAppScores()
    {
        m_userScores.Clear();
        if (IsLoggedIn)
        {
            foreach (FB_Score score in FriendsScores)
            {
                m_userScores[score.UserId] = score;
            }
            string file = Environment.GetEnvironmentVariable("UNITY_FB_FRIENDS");
            if (!string.IsNullOrEmpty(file))
            {
                using JsonDocument friends = JsonDocument.Parse(File.ReadAllText(file));
                foreach (JsonElement friend in friends.RootElement.EnumerateArray())
                {
                    string id = friend.GetProperty("id").GetString();
                    m_userScores[id] = new FB_Score(id, friend.GetProperty("name").GetString(), friend.GetProperty("score").GetInt32());
                }
            }
            m_userScores[UserId] = new FB_Score(UserId, LocalUserName, m_userScore);
        }
        if (OnAppScoresRequestCompleteAction != null)
        {
            OnAppScoresRequestCompleteAction(new FB_Result(IsLoggedIn));
        }
    }

    public void SubmitScore(int score)
    {
        if (IsLoggedIn)
        {
            m_userScore = score;
            FB_Score own;
            if (m_userScores.TryGetValue(UserId, out own))
            {
                own.value = score;
            }
        }
    }

    public FB_Score GetScoreObjectByUserId(string userId)
    {
        FB_Score score;
        return userId != null && m_userScores.TryGetValue(userId, out score) ? score : null;
    }
}
