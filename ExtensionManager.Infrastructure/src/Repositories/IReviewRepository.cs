/*
 * Declares the storage-side review query, with the same signature as GetReview on IReviewManager.
 */
using ExtensionManager.Dtos;
using ExtensionManager.Entities;
using ExtensionManager.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ExtensionManager.Infrastructure.Repositories
{
    public interface IReviewRepository
    {
        Task<List<ReviewDto>> GetReview(ReviewModel model);
    }
}
