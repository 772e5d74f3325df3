/*
 * Data type add-model fields plus the Id of the record to edit.
 */
namespace ExtensionManager.Models
{
    public class LanguageDataTypeEditModel : LanguageDataTypeAddModel
    {
        public int Id { get; set; }
    }
}
