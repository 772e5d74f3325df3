/*
 * Maps project type add and edit models onto ProjectType entities, copying key, name and
 * description and stamping audit fields through EntityBaseFactory.
 */
using ExtensionManager.Entities;
using ExtensionManager.Models;

namespace ExtensionManager.Factories
{
    public class ProjectTypeFactory
    {
        public static ProjectType Create(ProjectTypeAddModel model, string userId)
        {
            var entity = new ProjectType()
            {
                Key = model.Key,
                Name = model.Name,
                Description = model.Description
            };
            EntityBaseFactory.Create(entity, userId);
            return entity;
        }

        public static void Update(ProjectTypeEditModel model, ProjectType entity, string userId)
        {
            // Id is copied from the model, so the edit model decides which key the updated entity
            // carries.
            entity.Id = model.Id;
            entity.Key = model.Key;
            entity.Name = model.Name;
            entity.Description = model.Description;

            EntityBaseFactory.Update(entity, userId);
        }
    }
}
