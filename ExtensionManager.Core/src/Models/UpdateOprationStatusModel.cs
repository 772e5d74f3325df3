/*
 * Id, new integer status and message for a project operation status update.
 */
namespace ExtensionManager.Models
{
    public class UpdateOprationStatusModel
    {
        public int Id { get; set; }
        public int OperationStatus { get; set; }
        public string OperationMessage { get; set; }
    }
}
