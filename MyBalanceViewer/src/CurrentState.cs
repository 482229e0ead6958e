/*
 * Holds a volatile refresh flag and its lock object, shared process-wide.
 */
namespace MyBalance.Viewer
{
    static class CurrentState
    {
        public static readonly object IsRefreshingLock = new object();
        
        public static volatile bool IsRefreshing;
    }
}
