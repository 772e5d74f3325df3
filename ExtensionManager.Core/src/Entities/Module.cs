/*
 * Declares the Module entity type, which has no members.
 */
namespace ExtensionManager.Entities
{
    public class Module
    {
    }
}
