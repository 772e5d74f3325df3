namespace ExtensionManager.Infrastructure.Repositories
{
    /// <summary>
    /// Language data type access.
    /// </summary>
    public interface ILanguageDataTypeRepository
    {
    }
}
