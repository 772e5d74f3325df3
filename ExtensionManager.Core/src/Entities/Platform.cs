/*
 * Platform entity carrying only a name beyond the shared columns.
 */
namespace ExtensionManager.Entities
{
    public class Platform : EntityBase
    {
        public string Name { get; set; }
    }
}
