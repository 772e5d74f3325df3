/*
 * Operation add-model fields plus the Id of the operation to edit.
 */
namespace ExtensionManager.Models
{
    public class OperationEditModel : OperationAddModel
    {
        public int Id { get; set; }
    }
}
