/*
 * Builds and updates Project entities, taking the project type id as a separate argument rather
 * than from the model, then stamps the audit fields.
 */
using ExtensionManager.Entities;
using ExtensionManager.Models;

namespace ExtensionManager.Factories
{
    public class ProjectFactory
    {
        public static Project Create(ProjectAddModel model, int projectTypeId, string userId)
        {
            var entity = new Project()
            {
                Key = model.Key,
                ProjectTypeId = projectTypeId,
                Name = model.Name,
                Language = model.Language
            };
            EntityBaseFactory.Create(entity, userId);
            return entity;
        }

        public static void Update(ProjectEditModel model, Project entity, int projectTypeId, string userId)
        {
            // Unlike the other Update methods, this one copies no Id from the model, so the entity
            // keeps its own key.
            entity.Key = model.Key;
            entity.ProjectTypeId = projectTypeId;
            entity.Name = model.Name;
            entity.Language = model.Language;
            EntityBaseFactory.Update(entity, userId);
        }
    }
}
