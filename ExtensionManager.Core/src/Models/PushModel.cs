/*
 * Declares PushModel, a type with no members.
 */
namespace ExtensionManager.Models
{
    public class PushModel
    {
    }
}
