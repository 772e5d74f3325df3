namespace ExtensionManager.Models
{
    public class FilterModel
    {
        public string Search { get; set; }
        public int PageNumber { get; set; } = 1;
        public int PageSize { get; set; } = 10;
    }
}
