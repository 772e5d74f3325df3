/*
 * Input for adding a language data type; fields match LanguageDataType, including nullable ids for
 * the implementing and obsoleting versions.
 */
namespace ExtensionManager.Models
{
    public class LanguageDataTypeAddModel
    {
        public int LanguageId { get; set; }
        public string Type { get; set; }
        public string DefaultValue { get; set; }
        public int WidthInBits { get; set; }
        public string Range { get; set; }
        public bool CheckVersion { get; set; }
        public int? ImplementedVersionId { get; set; }
        public int? ObsoletedVersionId { get; set; }
    }
}
