// Stand-in for the Google Play services types that the Stats interfaces name: only what compiling
// needs, as no job calls them.
namespace Com.Google.Android.Gms.Common.Api
{
    public class Status
    {
    }

    public interface PendingResult<R> where R : Result
    {
    }

    public class GoogleApiClient
    {
    }
}

namespace Com.Google.Android.Gms.Games.Stats
{
    public abstract class Stats_LoadPlayerStatsResultObject : Stats_LoadPlayerStatsResult
    {
        public abstract PlayerStats getPlayerStats();

        public abstract Common.Api.Status getStatus();
    }
}
