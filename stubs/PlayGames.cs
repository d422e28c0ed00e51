// Stand-in for the Google Play Games plug-in (GooglePlayGames): its configuration and activation.
// Sign-in and leaderboards are a service, not rebuilt: activation makes the engine stand-in's
// Social the active platform, and Social signs the local player in and keeps the scores.
using UnityEngine;

namespace GooglePlayGames.BasicApi
{
    public class PlayGamesClientConfiguration
    {
        public class Builder
        {
            public PlayGamesClientConfiguration Build() => new PlayGamesClientConfiguration();
        }
    }
}

namespace GooglePlayGames
{
    public static class PlayGamesPlatform
    {
        public static BasicApi.PlayGamesClientConfiguration configuration;

        public static void InitializeInstance(BasicApi.PlayGamesClientConfiguration config) => configuration = config;

        public static void Activate() => Social.platformActive = true;
    }
}
