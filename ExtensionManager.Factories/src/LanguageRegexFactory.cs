/*
 * Maps the add and edit models for a language's regular expressions onto LanguageRegex entities,
 * including CheckVersion and the implemented and obsoleted version ids. Audit fields are stamped
 * last.
 */
using ExtensionManager.Entities;
using ExtensionManager.Models;

namespace ExtensionManager.Factories
{
    public class LanguageRegexFactory
    {
        public static LanguageRegex Create(LanguageRegexAddModel model, string userId)
        {
            // The regex text is stored as given; nothing here checks that it compiles.
            var entity = new LanguageRegex()
            {
                LanguageId = model.LanguageId,
                Key = model.Key,
                Regex = model.Regex,
                Description = model.Description,
                CheckVersion = model.CheckVersion,
                ImplementedVersionId = model.ImplementedVersionId,
                ObsoletedVersionId = model.ObsoletedVersionId
            };
            EntityBaseFactory.Create(entity, userId);
            return entity;
        }

        public static void Update(LanguageRegexEditModel model, LanguageRegex entity, string userId)
        {
            // Id comes from the model, so the edit model decides which key the updated entity
            // keeps.
            entity.Id = model.Id;
            entity.LanguageId = model.LanguageId;
            entity.Key = model.Key;
            entity.Regex = model.Regex;
            entity.Description = model.Description;
            // The version fields are copied unchanged; no ordering between the implemented and
            // obsoleted versions is enforced here.
            entity.CheckVersion = model.CheckVersion;
            entity.ImplementedVersionId = model.ImplementedVersionId;
            entity.ObsoletedVersionId = model.ObsoletedVersionId;

            EntityBaseFactory.Update(entity, userId);
        }
    }
}
