/*
 * Creates a ProjectOperation record for a project, marks it Checked, and copies any key-value
 * details from the model into new ProjectOperationDetail entities.
 */
using ExtensionManager.Entities;
using ExtensionManager.Models;
using System.Linq;

namespace ExtensionManager.Factories
{
    public class ProjectOperationFactory
    {
        public static ProjectOperation Create(ProjectOperationAddModel model, int projectTypOperationId, string userId)
        {
            // A null detail list stays null rather than becoming empty, and only the operation
            // itself, not its details, gets audit stamps.
            var operation = new ProjectOperation()
            {
                ProjectId = model.ProjectId,
                ProjectTypOperationId = projectTypOperationId,              
                OperationStatus = (int)OperationStatus.Checked,
                OperationMessage = model.OperationMessage,
                ProjectOperationDetails = model.ProjectOperationDetails != null ? model.ProjectOperationDetails.Select(x => new ProjectOperationDetail { Key = x.Key, Value = x.Value }).ToList() : null
            };

            EntityBaseFactory.Create(operation, userId);

            return operation;
        }
    }
}
