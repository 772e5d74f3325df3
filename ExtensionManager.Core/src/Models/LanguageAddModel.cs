/*
 * Input for adding a language: symbol, name, extension text and description.
 */
namespace ExtensionManager.Models
{
    public class LanguageAddModel
    {
        public string Symbol { get; set; }
        public string Name { get; set; }
        public string Extension { get; set; }
        public string Description { get; set; }
    }
}
