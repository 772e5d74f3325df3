/*
 * Maps the add and edit models for project type regular expressions onto ProjectTypeRegex
 * entities, copying key, pattern and description and stamping audit fields.
 */
using ExtensionManager.Entities;
using ExtensionManager.Models;

namespace ExtensionManager.Factories
{
    public class ProjectTypeRegexFactory
    {
        public static ProjectTypeRegex Create(ProjectTypeRegexAddModel model, string userId)
        {
            var entity = new ProjectTypeRegex()
            {
                ProjectTypeId = model.ProjectTypeId,
                Key = model.Key,
                Regex = model.Regex,
                Description = model.Description
            };
            EntityBaseFactory.Create(entity, userId);
            return entity;
        }

        public static void Update(ProjectTypeRegexEditModel model, ProjectTypeRegex entity, string userId)
        {
            // Id and ProjectTypeId are copied too, so a pattern can be moved to another project
            // type; the regex text is stored without validation.
            entity.Id = model.Id;
            entity.ProjectTypeId = model.ProjectTypeId;
            entity.Key = model.Key;
            entity.Regex = model.Regex;
            entity.Description = model.Description;

            EntityBaseFactory.Update(entity, userId);
        }
    }
}
