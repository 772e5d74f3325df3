namespace ExtensionManager.Entities
{
    /// <summary>
    /// Record states in order Inactive, Active, Approved, valued 0, 1, 2.
    /// </summary>
    public enum RecordStatus
    {
        Inactive,
        Active,
        Approved
    }
}
