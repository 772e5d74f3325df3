/*
 * Declares ModuleEditModel, a type with no members.
 */
namespace ExtensionManager.Models
{
    public class ModuleEditModel
    {
    }
}
