/*
 * Declares a data class that has no properties to carry.
 */
namespace ExtensionManager.Dtos
{
    public class UserModuleDto
    {
    }
}
