/*
 * Reads the user id from the principal's first NameIdentifier claim, giving null when that claim
 * is absent.
 */
using System.Security.Claims;

namespace ExtensionManager.Utilities
{
    public static class ClaimsPrincipalExtensions
    {
        public static string GetUserId(this ClaimsPrincipal principal)
        {
            return principal.FindFirst(ClaimTypes.NameIdentifier)?.Value;
        }
    }
}
