/*
 * One result page: Items holds that page, and TotalCount counts every match before paging.
 */
namespace ExtensionManager.Dtos
{
    public class TableDto<T>
    {
        public int TotalCount { get; set; }
        public List<T> Items { get; set; }
    }
}
