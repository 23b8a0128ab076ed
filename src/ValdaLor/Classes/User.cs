using System.Collections.Generic;

namespace ValdaLor.Classes
{
    /// <summary>
    /// A program user; CurrentUser is the one logged in.
    /// </summary>
    public class User
    {
        public static User CurrentUser;

        public int ID { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public List<UserAccess> AccessList { get; set; } = new List<UserAccess>();
    }
}
