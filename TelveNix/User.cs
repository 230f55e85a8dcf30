/*
 * Holds one user's editable fields and group IDs. ID stays -1 and strings stay empty until data is
 * loaded or InsertUser assigns them.
 */
using System.Collections.Generic;

namespace TelveNix
{
    class User
    {
        public int ID = -1;
        public string Login = "";
        public string FirstName = "";
        public string LastName = "";
        public string Phone = "";
        public string Email = "";
        public int State = 1;
        public string StateName = "";
        public string Password = "";
        public List<int> groupsIDs = new List<int>();
    }
}
