using System.Threading;
using System.Threading.Tasks;

namespace ExtensionManager.Infrastructure.DataLayer
{
    /// <summary>
    /// Stores every change the repositories have made since the last save, in one go.
    /// </summary>
    public interface IUnitOfWork
    {
        Task<int> SaveChangesAsync(CancellationToken cancellationToken = default);

        int SaveChanges();
    }
}
