/*
 * Turns add and edit models into LanguageVersion entities, which record a language's major, minor
 * and patch numbers plus a release date. EntityBaseFactory supplies the audit stamps.
 */
using ExtensionManager.Entities;
using ExtensionManager.Models;

namespace ExtensionManager.Factories
{
    public class LanguageVersionFactory
    {
        public static LanguageVersion Create(LanguageVersionAddModel model, string userId)
        {
            // ReleaseDate comes from the model, while CreatedOn is set separately to the current
            // time by EntityBaseFactory.
            var entity = new LanguageVersion()
            {
                LanguageId = model.LanguageId,
                Major = model.Major,
                Minor = model.Minor,
                Patch = model.Patch,
                ReleaseDate = model.ReleaseDate
            };
            EntityBaseFactory.Create(entity, userId);
            return entity;
        }

        public static void Update(LanguageVersionEditModel model, LanguageVersion entity, string userId)
        {
            // No check is made that the major, minor and patch combination is unique for the
            // language.
            entity.Id = model.Id;
            entity.LanguageId = model.LanguageId;
            entity.Major = model.Major;
            entity.Minor = model.Minor;
            entity.Patch = model.Patch;
            entity.ReleaseDate = model.ReleaseDate;

            EntityBaseFactory.Update(entity, userId);
        }
    }
}
