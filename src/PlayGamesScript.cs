/*
 * Activates the Play Games platform with a default configuration on Start, then signs in the local
 * user through Unity's Social API. The static helpers send score reports and the leaderboard
 * screen through Social, which the activated platform serves.
 */
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class PlayGamesScript : MonoBehaviour
{
    void Start()
    {
        PlayGamesClientConfiguration config = new PlayGamesClientConfiguration.Builder().Build();
        PlayGamesPlatform.InitializeInstance(config);
        PlayGamesPlatform.Activate();
        SignIn();
    }

    void SignIn()
    {
        // The outcome passed to the callback is not used.
        Social.localUser.Authenticate((bool success) => {
        });
    }
    /// <summary>
    /// Add a score to a leaderboard.
    /// </summary>
    /// <param name="leaderboardId">Leaderboard identifier.</param>
    /// <param name="score">Score.</param>
    public static void AddScoreToLeaderboard(string leaderboardId, long score)
    {
        Social.ReportScore(score, leaderboardId, (bool success) => {
        });
    }
    /// <summary>
    /// Show Leaderboard UI.
    /// </summary>
    public static void ShowLeaderboardsUI()
    {
        Social.ShowLeaderboardUI();
    }
}
