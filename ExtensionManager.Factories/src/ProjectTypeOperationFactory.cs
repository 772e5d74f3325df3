/*
 * Creates the link entity that joins a project type to an operation from their two ids, then
 * stamps the creation audit fields; no update method is offered.
 */
using ExtensionManager.Entities;

namespace ExtensionManager.Factories
{
    public class ProjectTypeOperationFactory
    {
        public static ProjectTypeOperation Create(int projectTypeId, int operationId, string userId)
        {
            var entity = new ProjectTypeOperation()
            {
                ProjectTypeId = projectTypeId,
                OperationId = operationId
            };
            EntityBaseFactory.Create(entity, userId);
            return entity;
        }
    }
}
