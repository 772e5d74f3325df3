/*
 * Declares ModuleAddModel, a type with no members.
 */
namespace ExtensionManager.Models
{
    public class ModuleAddModel
    {
    }
}
