/*
 * A plain data holder pairing an id with a name.
 */
namespace ExtensionManager.Dtos
{
    public class LanguageConfigurationDto
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
