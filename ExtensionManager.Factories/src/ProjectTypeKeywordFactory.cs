/*
 * Creates and updates ProjectTypeKeyword entities, which are key-value pairs with a description
 * tied to a project type, and stamps their audit fields through EntityBaseFactory.
 */
using ExtensionManager.Entities;
using ExtensionManager.Models;

namespace ExtensionManager.Factories
{
    public class ProjectTypeKeywordFactory
    {
        public static ProjectTypeKeyword Create(ProjectTypeKeywordAddModel model, string userId)
        {
            var entity = new ProjectTypeKeyword()
            {
                ProjectTypeId = model.ProjectTypeId,
                Key = model.Key,
                Value = model.Value,
                Description = model.Description
            };
            EntityBaseFactory.Create(entity, userId);
            return entity;
        }

        /// <summary>
        /// Takes a ProjectKeywordEditModel and copies its Id and ProjectTypeId along with key,
        /// value and description, so an edit can move the keyword to another project type.
        /// </summary>
        public static void Update(ProjectKeywordEditModel model, ProjectTypeKeyword entity, string userId)
        {
            entity.Id = model.Id;
            entity.ProjectTypeId = model.ProjectTypeId;
            entity.Key = model.Key;
            entity.Value = model.Value;
            entity.Description = model.Description;

            EntityBaseFactory.Update(entity, userId);
        }
    }
}
