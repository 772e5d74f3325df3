/*
 * Creates and updates LanguageKeyword entities, each holding one keyword tied to a language by
 * LanguageId, with audit data stamped through EntityBaseFactory.
 */
using ExtensionManager.Entities;
using ExtensionManager.Models;

namespace ExtensionManager.Factories
{
    public class LanguageKeywordFactory
    {
        public static LanguageKeyword Create(LanguageKeywordAddModel model, string userId)
        {
            var entity = new LanguageKeyword()
            {
                LanguageId = model.LanguageId,
                Keyword = model.Keyword
            };
            EntityBaseFactory.Create(entity, userId);
            return entity;
        }

        public static void Update(LanguageKeywordEditModel model, LanguageKeyword entity, string userId)
        {
            // LanguageId is copied along with the keyword text, so an edit can move a keyword to
            // another language.
            entity.Id = model.Id;
            entity.LanguageId = model.LanguageId;
            entity.Keyword = model.Keyword;

            EntityBaseFactory.Update(entity, userId);
        }
    }
}
