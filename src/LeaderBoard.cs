/*
 * Reports the saved best score on Start and offers a hook that shows leaderboards.
 */
using UnityEngine;

public class LeaderBoard : MonoBehaviour
{
    void Start()
    {
        PlayGamesScript.AddScoreToLeaderboard("YOUR_LEADERBOARD_ID", PlayerPrefs.GetInt("MejorPuntuacion"));
    }

    public void ShowLeaderboards()
    {
        PlayGamesScript.ShowLeaderboardsUI();
    }
}
