/*
 * Returns the current local time from DateTime.Now, not UTC.
 */
namespace ExtensionManager.Utilities
{
    public static class Utility
    {
        public static DateTime GetDateTime()
        {
            return DateTime.Now;
        }
    }
}
