/*
 * Enum with one value, Checked, whose underlying value is zero.
 */
namespace ExtensionManager.Entities
{
    public enum OperationStatus
    {
        Checked
    }
}
