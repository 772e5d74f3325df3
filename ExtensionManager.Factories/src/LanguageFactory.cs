/*
 * Builds a new Language from an add model and applies an edit model to an existing Language,
 * adding creation or update audit stamps afterwards.
 */
using ExtensionManager.Entities;
using ExtensionManager.Models;

namespace ExtensionManager.Factories
{
    public class LanguageFactory
    {
        public static Language Create(LanguageAddModel model, string userId)
        {
            var entity = new Language()
            {
                Symbol = model.Symbol,
                Name = model.Name,
                Extension = model.Extension,
                Description = model.Description
            };
            EntityBaseFactory.Create(entity, userId);
            return entity;
        }

        public static void Update(LanguageEditModel model, Language entity, string userId)
        {
            // Update leaves CreatedOn, CreatedBy and RecordStatus untouched; only UpdatedOn and
            // UpdatedBy are stamped.
            entity.Id = model.Id;
            entity.Symbol = model.Symbol;
            entity.Name = model.Name;
            entity.Extension = model.Extension;
            entity.Description = model.Description;

            EntityBaseFactory.Update(entity, userId);
        }
    }
}
