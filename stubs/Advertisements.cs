// Stand-in for the Unity Ads SDK (UnityEngine.Advertisements). No advert service is reached: an
// advert is ready once the SDK is initialised, and showing one prints that it was shown.
using System;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        static string gameId;

        public static void Initialize(string gameId) { Advertisement.gameId = gameId; }

        public static bool IsReady() { return gameId != null; }

        public static void Show()
        {
            if (IsReady()) Console.WriteLine("advert shown (game id " + gameId + ")");
        }
    }
}
