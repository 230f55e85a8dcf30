/*
 * Tests login, the users and groups windows, password change and user and global settings against
 * a TDS server process. For each test that process is started with a new database file built from
 * schema.sql. Every test instance starts the server on a free port, reads the address from its
 * first output line and connects Database to it. Dispose closes the connection, kills the process
 * and deletes the folder. UI paths go through TelveNixUi, aliased Ui, which answers windows in the
 * order they open. Helpers set text, click buttons, raise key and link events through reflection,
 * and select or check list view rows.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using BririLio;
using CyveNex;
using MelriTra;
using TelveNix;
using Xunit;
using Ui = Tests.TelveNixUi;

namespace Tests
{
    // Each test gets the SQL Server stand-in (stubs/TdsServer) on a fresh database made by 006's schema.sql.
    [Collection("WinForms")]
    public class TelveNixUsersTests : IDisposable
    {
        const string App = "Test program";
        readonly string dir = Path.Combine(Path.GetTempPath(), "telvenix-db-" + Guid.NewGuid().ToString("N"));
        readonly Process server;
        readonly Log log;
        readonly Database db;
        readonly string host;

        public TelveNixUsersTests()
        {
            // Walks four folders up from the test assembly's folder to the folder holding both
            // stubs and TelveNix.
            string root = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(new Uri(typeof(TelveNixUsersTests).Assembly.CodeBase).LocalPath), "../../../.."));
            Directory.CreateDirectory(dir);
            // With --port 0 the server picks its own port; standard output is redirected so the
            // chosen address can be read back.
            server = Process.Start(new ProcessStartInfo("dotnet", "\"" + root + "/stubs/TdsServer/bin/Debug/net10.0/TdsServer.dll\" --port 0 --db \"" +
                dir + "/db.sqlite\" --login sa --password sa-pw --script \"" + root + "/TelveNix/sql/schema.sql\"")
                { UseShellExecute = false, RedirectStandardOutput = true });
            // ReadLine waits until the server reports it is listening; a null is turned into "" so
            // StartsWith fails with a message instead of a NullReferenceException.
            string line = server.StandardOutput.ReadLine() ?? "";
            Assert.StartsWith("listening on 127.0.0.1:", line);
            log = new Log(Path.Combine(dir, "log.txt"));
            host = "127.0.0.1," + line.Substring(line.LastIndexOf(':') + 1);
            db = new Database("sa", "sa-pw", host, "TelveNix", false, 5, log);
        }

        public void Dispose()
        {
            // The finally block kills the server and deletes the folder even if closing the
            // connection throws.
            try { db.Dispose(); }
            finally
            {
                server.Kill();
                server.WaitForExit();
                Directory.Delete(dir, true);
            }
        }

        int Count(string sql)
        {
            int n = -1;
            // n starts at -1 so an unset result is visible, and a failure reports the database's
            // last error text.
            Assert.True(db.ExecuteScalar_Int32(sql, ref n), db.LastErrorString);
            return n;
        }

        UserEx LoginAs(string login, string password)
        {
            // No answers are given, so a successful login must open no window.
            return Ui.Run(() => UsersManagement.LoginUserAs(db, log, App, login, password));
        }

        static void Login(Form f, string login, string password)
        {
            Ui.Set(f, "txtLogin", login, "txtPassword", password);
            Ui.Click(f, "btnOK");
        }

        /// <summary>
        /// Calls a protected On... method by reflection to raise the event as if the user had
        /// pressed a key or clicked a link.
        /// </summary>
        static void Raise(Control c, string method, EventArgs e)
        {
            c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { e });
        }

        static void Key(Form f, Keys keys)
        {
            Raise(f, "OnKeyDown", new KeyEventArgs(keys));
        }

        static void Link(Form f, string name)
        {
            LinkLabel l = Ui.Find<LinkLabel>(f, name);
            Raise(l, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(l.Links[0]));
        }

        // Selects the row whose column col reads text; null when there is none.
        static ListViewItem Select(Form f, string list, int col, string text)
        {
            foreach (ListViewItem i in Ui.Find<ListView>(f, list).Items)
                if (i.SubItems[col].Text == text)
                {
                    i.Selected = true;
                    return i;
                }
            return null;
        }

        /// <summary>
        /// Matches on the item's text, column 0, and sets every matching row.
        /// </summary>
        static void Check(Form f, string list, string text, bool on)
        {
            foreach (ListViewItem i in Ui.Find<ListView>(f, list).Items)
                if (i.Text == text)
                    i.Checked = on;
        }

        [Fact]
        public void DatabaseReadsItsVersionAndReportsErrors()
        {
            Database.Version v = db.GetVersion();
            Assert.Equal("1.0.0", v.nDB_1 + "." + v.nDB_2 + "." + v.nDB_3);
            Assert.False(db.ExecuteNonQuery("UPDATE SHE_Missing SET x=1"));
            Assert.Contains("Invalid object name 'SHE_Missing'", db.GetLastError());

            var wrong = new Database("sa", "wrong", host, "TelveNix", false, 5, log);
            // A wrong password gives null, and the server's login error is kept for GetLastError.
            Assert.Null(wrong.GetConnectionSilent());
            Assert.Contains("Login failed for user 'sa'.", wrong.GetLastError());
        }

        [Fact]
        public void LoginWithAndWithoutDialogGivesRightsSettingsAndLastLogin()
        {
            UserEx ue = LoginAs("admin", "admin");
            Assert.Equal("Administrator", ue.FirstName);
            Assert.True(ue.HasRight("ADM_USERS"));
            Assert.True(ue.HasOneRightOf("NONE", "ADM_GROUPS"));
            Assert.False(ue.HasOneRightOf("NONE", "OTHER"));
            // The first login of the schema's admin has no earlier login time.
            Assert.Equal(DateTime.MinValue, ue.LastLogged);
            // Run fails the test if disposing opens any window.
            Ui.Run(() => ue.Dispose());

            string message = null;
            // A wrong password with LoginUserAs shows one message box and returns null.
            Assert.Null(Ui.Run(() => UsersManagement.LoginUserAs(db, log, App, "admin", "wrong"), f => { message = Ui.Message(f); f.Close(); }));
            Assert.Equal("Logowanie: Niepoprawny login lub hasło.", message);

            // The dialog: a wrong password is said and the user tries again.
            ue = Ui.Run(() => UsersManagement.LoginUser(db, log, App),
                f => { Assert.Equal(App, f.Text); Login(f, "admin", "wrong"); Login(f, "admin", "admin"); }, Ui.Close);
            Assert.Equal("admin", ue.Login);
            Assert.True(ue.HasRight("ADM_SETTINGS"));
            // This login refreshed LastLogged, unlike the first one, which saw MinValue.
            Assert.True((DateTime.Now - ue.LastLogged).TotalMinutes < 2);

            // With an image: the window, scaled for the font, still holds the whole of the fields and buttons.
            Image shown = null;
            ue = Ui.Run(() => UsersManagement.LoginUserEx(db, log, App, new Bitmap(60, 30)), f =>
            {
                shown = Ui.Find<PictureBox>(f, "picImage").Image;
                foreach (string name in new[] { "txtLogin", "txtPassword", "btnOK", "btnCancel" })
                {
                    Control c = Ui.Find<Control>(f, name);
                    // Each control's bounds are taken to screen coordinates via its parent and
                    // back into the form's client area, which must contain them whole.
                    Assert.True(f.ClientRectangle.Contains(f.RectangleToClient(c.Parent.RectangleToScreen(c.Bounds))), name);
                }
                Login(f, "admin", "admin");
            });
            Assert.Equal(new Size(60, 30), shown.Size);
            Assert.Equal(1, ue.ID);
            // With no image, Cancel makes the login return null.
            Assert.Null(Ui.Run(() => UsersManagement.LoginUserEx(db, log, App, null), f => Ui.Click(f, "btnCancel")));
        }

        [Fact]
        public void UsersWindowAddsEditsDeactivatesRemovesAndRestores()
        {
            var um = Ui.Run(() => new UsersManagement(db, log));
            string clash = null, mismatch = null;
            // Answers in order: the users window; the add dialog opened by lnkAddUser; the
            // login-clash box and the password-mismatch box, both opened from the add dialog; and
            // the edit dialog opened by Return. The add dialog tries "admin" (taken), then " jan "
            // with unequal passwords, then equal ones; only the last save closes it.
            Ui.Run(() => um.ShowUsersWindow(), f =>
            {
                Link(f, "lnkAddUser");
                ListViewItem jan = Select(f, "ltvUsers", 1, "jan");
                Assert.Equal("aktywny", jan.SubItems[6].Text);
                Key(f, Keys.Return);
                Assert.Equal("Janusz", jan.SubItems[2].Text);
                Ui.Click(f, "btnClose");
            },
            u =>
            {
                Ui.Set(u, "txtLogin", "admin", "txtFirstName", "Jan", "txtLastName", "Kowalski", "txtEmail", "jan@example.com",
                    "txtPassword", "pw1", "txtPassword2", "pw2");
                Check(u, "ltvGroups", "Administratorzy", true);
                Ui.Click(u, "btnSave");
                Ui.Set(u, "txtLogin", " jan ");
                Ui.Click(u, "btnSave");
                Ui.Set(u, "txtPassword2", "pw1");
                Ui.Click(u, "btnSave");
            },
            b => { clash = Ui.Message(b); b.Close(); },
            b => { mismatch = Ui.Message(b); b.Close(); },
            u =>
            {
                // The login entered with spaces was stored trimmed, and the group checked at
                // creation is still checked.
                Assert.Equal("jan", Ui.Find<TextBox>(u, "txtLogin").Text);
                Assert.True(Ui.Find<ListView>(u, "ltvGroups").Items[0].Checked);
                Ui.Set(u, "txtFirstName", "Janusz");
                Ui.Click(u, "btnSave");
            });
            Assert.Equal("Użytkownik: Użytkownik o loginie [admin] już istnieje.", clash);
            Assert.Equal("Użytkownik: Hasło i jego powtórzenie się różnią.", mismatch);

            // The new user logs in with its password, unchanged by the edit, and has its group's rights.
            UserEx ue = LoginAs("jan", "pw1");
            Assert.Equal("Janusz", ue.FirstName);
            Assert.True(ue.HasRight("ADM_GROUPS"));
            // A phone number left empty is stored as an empty string.
            Assert.Equal(1, Count("SELECT COUNT(*) FROM SHE_Users WHERE Login='jan' AND Email='jan@example.com' AND Phone=''"));

            // Ctrl+Insert deactivates the selected user, and deactivated users stay hidden until
            // chkShowDeactivated; Delete removes it, shown again only with chkShowRemoved. Insert
            // then opens an add dialog reusing the removed login. Restoring row ID 2 opens a
            // window closed by Ui.Close, then a dialog with an empty login, which is given a new
            // one.
            Ui.Run(() => um.ShowUsersWindow(), f =>
            {
                Select(f, "ltvUsers", 1, "jan");
                Key(f, Keys.Insert | Keys.Control);
                Assert.Null(Select(f, "ltvUsers", 1, "jan"));
                Ui.Find<CheckBox>(f, "chkShowDeactivated").Checked = true;
                ListViewItem jan = Select(f, "ltvUsers", 1, "jan");
                Assert.Equal("nieaktywny", jan.SubItems[6].Text);
                Assert.Equal(Color.Blue, jan.ForeColor);
                Link(f, "lnkActiveUser");
                Assert.Equal("aktywny", jan.SubItems[6].Text);

                Key(f, Keys.Delete);
                Assert.Null(Select(f, "ltvUsers", 1, "jan"));
                Ui.Find<CheckBox>(f, "chkShowRemoved").Checked = true;
                Assert.Equal("usunięty", Select(f, "ltvUsers", 1, "jan").SubItems[6].Text);

                // A removed user's login may be taken; restoring the first then asks for a new one.
                Key(f, Keys.Insert);
                Select(f, "ltvUsers", 0, "2");
                Link(f, "lnkUndeleteUser");
                Assert.Equal("aktywny", Select(f, "ltvUsers", 1, "jan2").SubItems[6].Text);

                Ui.Find<TextBox>(f, "txtSearch").Text = "Nowak";
                // The search box filters the list down to the one user whose text matches.
                Assert.Single(Ui.Find<ListView>(f, "ltvUsers").Items);
                Ui.Click(f, "btnClose");
            },
            u =>
            {
                Ui.Set(u, "txtLogin", "jan", "txtFirstName", "Adam", "txtLastName", "Nowak", "txtPassword", "pw3", "txtPassword2", "pw3");
                Ui.Click(u, "btnSave");
            },
            Ui.Close,
            u =>
            {
                Assert.Equal("", Ui.Find<TextBox>(u, "txtLogin").Text);
                Ui.Set(u, "txtLogin", "jan2");
                Ui.Click(u, "btnSave");
            });
            // The restored user keeps its old password and its group's rights.
            Assert.True(LoginAs("jan2", "pw1").HasRight("ADM_USERS"));   // restored with its groups
            Assert.Equal("Adam", LoginAs("jan", "pw3").FirstName);
            um.Dispose();
        }

        [Fact]
        public void GroupsWindowAddsEditsAndDeletesGroups()
        {
            var um = Ui.Run(() => new UsersManagement(db, log));
            string refused = null;
            // Answers in order: the groups window; the add dialog; Ui.Close for the window opened
            // by saving with no name; the edit dialog opened by Return; and the box refusing to
            // delete Administratorzy. The new group shows one right, and two after the edit adds
            // ADM_USERS.
            Ui.Run(() => um.ShowGroupsWindow(), f =>
            {
                Link(f, "lnkAddGroup");
                ListViewItem g = Select(f, "ltvGroups", 0, "Operatorzy");
                Assert.Equal("1", g.SubItems[1].Text);
                Key(f, Keys.Return);
                Assert.Equal("2", g.SubItems[1].Text);
                Select(f, "ltvGroups", 0, "Administratorzy");
                Key(f, Keys.Delete);
                Assert.NotNull(Select(f, "ltvGroups", 0, "Administratorzy"));
                f.Close();
            },
            g =>
            {
                Ui.Click(g, "btnSave");
                Ui.Set(g, "txtGroupName", "Operatorzy");
                Check(g, "ltvRights", "ADM_SETTINGS", true);
                Ui.Click(g, "btnSave");
            },
            Ui.Close,
            g => { Check(g, "ltvRights", "ADM_USERS", true); Ui.Click(g, "btnSave"); },
            b => { refused = Ui.Message(b); b.Close(); });
            Assert.Contains("Administrator Systemu", refused);
            // Both rights checked in the dialogs were stored as links for the new group.
            Assert.Equal(2, Count("SELECT COUNT(*) FROM SHE_Link_RightGroup lrg INNER JOIN SHE_RightGroups g ON g.ID=lrg.ID_Group WHERE g.GroupName='Operatorzy'"));

            Ui.Run(() => um.ShowGroupsWindow(), f =>
            {
                Select(f, "ltvGroups", 0, "Operatorzy");
                Link(f, "lnkDeleteGroup");
                Assert.Null(Select(f, "ltvGroups", 0, "Operatorzy"));
                f.Close();
            });
            // Deleting the new group leaves only Administratorzy, and the links of group ID 2 go
            // with it.
            Assert.Equal(1, Count("SELECT COUNT(*) FROM SHE_RightGroups"));
            Assert.Equal(0, Count("SELECT COUNT(*) FROM SHE_Link_RightGroup WHERE ID_Group=2"));
            um.Dispose();
        }

        [Fact]
        public void ChangePasswordTakesOnlyTheNewPassword()
        {
            UserEx ue = LoginAs("admin", "admin");
            Assert.True(Ui.Run(() => ue.ChangePassword(db, log), f =>
            {
                // The login field is read-only in this dialog, so only the password can change.
                Assert.True(Ui.Find<TextBox>(f, "txtLogin").ReadOnly);
                Ui.Set(f, "txtPassword", "new-pw", "txtPassword2", "new-pw");
                Ui.Click(f, "btnSave");
            }));
            Assert.NotNull(LoginAs("admin", "new-pw"));
            // Cancel returns false.
            Assert.False(Ui.Run(() => ue.ChangePassword(db, log), f => Ui.Click(f, "btnCancel")));
            // The old password no longer works: the error window is closed and the login returns
            // null.
            Assert.Null(Ui.Run(() => UsersManagement.LoginUserAs(db, log, App, "admin", "admin"), Ui.Close));
            // Changing the password leaves the user in its one group.
            Assert.Equal(1, Count("SELECT COUNT(*) FROM SHE_Link_UserGroup WHERE ID_User=1"));
        }

        [Fact]
        public void SettingsOfTheUserAndGlobalOnesAreKept()
        {
            var s = Ui.Run(() => new Settings(1, db, log));
            // All the writes and Dispose run in one Run with no answers, so none of them may open
            // a window.
            Ui.Run(() =>
            {
                s.SetGlobalSettings("theme", new Settings.SettingItem { Key = "theme", sValue = "dark", nValue = 2 });
                s.SetUserSetting("width", new Settings.SettingItem { Key = "width", sValue = "", nValue = 800 });
                // Set and then deleted, so after reloading this key must be absent.
                s.SetUserSetting("gone", new Settings.SettingItem { Key = "gone", sValue = "x" });
                s.DeleteUserSetting("gone");
                s.Dispose();
            });

            s = Ui.Run(() => new Settings(1, db, log));
            Assert.Equal("dark", s.GetGlobalSetting("theme").sValue);
            Assert.Equal(800, s.GetUserSetting("width").nValue);
            Assert.Null(s.GetUserSetting("gone"));
            // The settings loaded for user 1 include LastLogged, formatted as date and time to the
            // minute.
            Assert.Matches(@"^\d{4}-\d\d-\d\d \d\d:\d\d$", s.GetUserSetting("LastLogged").sValue);

            // User 2 sees the global setting but not user 1's own settings.
            var other = Ui.Run(() => new Settings(2, db, log));
            Assert.Null(other.GetUserSetting("width"));
            Assert.Equal(2, other.GetGlobalSetting("theme").nValue);
        }
    }
}
