/*
 * Declares a single review query that turns a ReviewModel into a list of review DTOs.
 */
using ExtensionManager.Dtos;
using ExtensionManager.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ExtensionManager.Infrastructure.Managers
{
    public interface IReviewManager
    {
        Task<List<ReviewDto>> GetReview(ReviewModel model);
    }
}
