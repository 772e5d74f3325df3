using System.Threading.Tasks;

namespace ExtensionManager.Infrastructure.Managers
{
    /// <summary>
    /// Default roles, account and catalogue data, made at start.
    /// </summary>
    public interface ISeedManager
    {
        Task InitializeAsync();
    }
}
