using Com.Google.Android.Gms.Common.Api;
namespace Com.Google.Android.Gms.Games.Stats
{
    /// <summary>
    /// Entry point for loading the signed-in player's statistics.
    /// </summary>
    public interface Stats
    {
        /// <summary>
        /// Fetch data for the currently signed in player.
        /// </summary>
        PendingResult<Stats_LoadPlayerStatsResultObject> loadPlayerStats(GoogleApiClient apiClient, bool forceReload);
    }
}
