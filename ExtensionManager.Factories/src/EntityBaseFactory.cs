/*
 * Stamps audit fields on an entity: Create sets creation time, creator and active status, while
 * Update sets only modification time and modifier.
 */
using ExtensionManager.Entities;
using System;

namespace ExtensionManager.Factories
{
    public class EntityBaseFactory
    {
        public static void Create(EntityBase entity, string userId)
        {
            // DateTime.Now gives local server time, not UTC.
            entity.CreatedOn = DateTime.Now;
            entity.CreatedBy = userId;
            entity.RecordStatus = (int)RecordStatus.Active;
        }

        public static void Update(EntityBase entity, string userId)
        {
            entity.UpdatedOn = DateTime.Now;
            entity.UpdatedBy = userId;
        }
    }
}
