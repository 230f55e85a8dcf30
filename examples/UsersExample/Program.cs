using System;
using System.IO;
using BririLio;
using CyveNex;
using TelveNix;

// The calling program's part: the login window, then, for a user with the rights to them, the users and the
// groups windows; at the end the user's rights and last login.
//   UsersExample.exe HOST PORT DATABASE LOGIN PASSWORD
class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        Log log = new Log(Path.Combine(Path.GetTempPath(), "UsersExample.log"));
        Database db = new Database(args[3], args[4], args[0] + "," + args[1], args[2], false, 10, log);
        Database.Version v = db.GetVersion();
        if (v == null)
            return;
        Console.WriteLine("database version: " + v.nDB_1 + "." + v.nDB_2 + "." + v.nDB_3);

        UserEx user = UsersManagement.LoginUser(db, log, "UsersExample");
        if (user == null)
        {
            Console.WriteLine("not logged in");
            return;
        }
        Console.WriteLine("logged in: " + user.Login + " (" + user.FirstName + " " + user.LastName + ")");

        UsersManagement um = new UsersManagement(db, log);
        if (user.HasRight("ADM_USERS"))
            um.ShowUsersWindow();
        if (user.HasRight("ADM_GROUPS"))
            um.ShowGroupsWindow();
        um.Dispose();

        Console.WriteLine("rights: " + String.Join(", ", user.rightList.ToArray()));
        Console.WriteLine("last login: " + (user.LastLogged == DateTime.MinValue ? "none before" : user.LastLogged.ToString("yyyy-MM-dd HH:mm")));
        user.Dispose();   // saves the user's settings with this login's time
        db.Dispose();
    }
}
