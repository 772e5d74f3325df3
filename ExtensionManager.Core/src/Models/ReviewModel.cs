/*
 * Declares ReviewModel, a type with no members.
 */
namespace ExtensionManager.Models
{
    public class ReviewModel
    {
    }
}
