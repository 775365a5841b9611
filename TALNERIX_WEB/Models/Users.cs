using System.ComponentModel.DataAnnotations;

namespace ElnoTix.Models
{
    /// <summary>
    /// A row of the users table: the Login view's model, and what sign-in stores in the session.
    /// </summary>
    public class Users
    {
        [Key]
        public string user_name { get; set; }
        public string user_password { get; set; }
        public int user_type_id { get; set; }
        public int user_organization_id { get; set; }
    }
}
