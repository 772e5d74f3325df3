/*
 * Maps the add and edit models for language data types onto LanguageDataType entities. Each field
 * is copied one to one, and EntityBaseFactory then stamps the audit fields.
 */
using ExtensionManager.Entities;
using ExtensionManager.Models;

namespace ExtensionManager.Factories
{
    public class LanguageDataTypeFactory
    {
        public static LanguageDataType Create(LanguageDataTypeAddModel model, string userId)
        {
            var entity = new LanguageDataType()
            {
                LanguageId = model.LanguageId,
                Type = model.Type,
                DefaultValue = model.DefaultValue,
                WidthInBits = model.WidthInBits,
                Range = model.Range,
                CheckVersion = model.CheckVersion,
                ImplementedVersionId = model.ImplementedVersionId,
                ObsoletedVersionId = model.ObsoletedVersionId
            };
            // Audit stamping runs after the field copy, so creation time, creator and active
            // status come from EntityBaseFactory and never from the model.
            EntityBaseFactory.Create(entity, userId);
            return entity;
        }

        public static void Update(LanguageDataTypeEditModel model, LanguageDataType entity, string userId)
        {
            // Id is overwritten from the model, so an edit model carrying a different Id changes
            // the entity's key.
            entity.Id = model.Id;
            entity.LanguageId = model.LanguageId;
            entity.Type = model.Type;
            entity.DefaultValue = model.DefaultValue;
            entity.WidthInBits = model.WidthInBits;
            entity.Range = model.Range;
            entity.CheckVersion = model.CheckVersion;
            entity.ImplementedVersionId = model.ImplementedVersionId;
            entity.ObsoletedVersionId = model.ObsoletedVersionId;

            EntityBaseFactory.Update(entity, userId);
        }
    }
}
