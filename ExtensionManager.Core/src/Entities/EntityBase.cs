/*
 * Columns shared by most entities: an integer key, creation and update stamps, and an integer
 * record status.
 */
namespace ExtensionManager.Entities
{
    public class EntityBase
    {
        public int Id { get; set; }
        public DateTime CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public string UpdatedBy { get; set; }
        public int RecordStatus { get; set; }
    }
}
