/*
 * Extends the ASP.NET Core Identity user with first and last name, creation time and integer
 * status.
 */
using Microsoft.AspNetCore.Identity;

namespace ExtensionManager.Entities
{
    public class User : IdentityUser
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public DateTime CreatedOn { get; set; }
        public int RecordStatus { get; set; }
    }
}
