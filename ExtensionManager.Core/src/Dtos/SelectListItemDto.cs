/*
 * A value and label pair that the select-item queries fill from ids and names.
 */
namespace ExtensionManager.Dtos
{
    public class SelectListItemDto
    {
        public int Value { get; set; }
        public string Text { get; set; }
    }
}
