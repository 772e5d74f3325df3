/*
 * Declares the UserModule entity type, which has no members.
 */
namespace ExtensionManager.Entities
{
    public class UserModule
    {
    }
}
