/*
 * Provides user login and user and group administration over either a Database or an OleDatabase.
 * Each static login method opens a user accessor and gets a UserEx, either from a login dialog
 * (optionally with an image) or directly from a login name and an MD5-hashed password. It then
 * attaches a MelriTra.Settings for that user and restores LastLogged from the stored setting. The
 * accessor is disposed on every path after Create succeeds. Each instance creates the user and
 * group-right accessors in static fields, and opens the list windows only if creation succeeded.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using BririLio;
using CyveNex;

namespace TelveNix
{
	public sealed class UsersManagement
	{
		/// <summary>
		/// These fields are static, so a second UsersManagement replaces the first one's accessors,
		/// and Dispose on either instance disposes the shared ones.
		/// </summary>
		internal static IDBUser dbUser;
		internal static IDBGroupRight dbGroupRight;
		/// <summary>
		/// Results of Create, checked before a window is opened.
		/// </summary>
		private bool b_dbUsrCreated;
		private bool b_dbGrpCreated;

		public UsersManagement(Database db, Log lg)
		{
			if (db == null)
				throw new Exception("TelveNix.UsersManagement: database object is null");
			if (lg == null)
				throw new Exception("TelveNix.UsersManagement: log object is null");
			dbUser = new DBUser(db, lg);
			b_dbUsrCreated = dbUser.Create();
			dbGroupRight = new DBGroupRight(db, lg);
			b_dbGrpCreated = dbGroupRight.Create();
		}

		public UsersManagement(OleDatabase db, Log lg)
		{
			if (db == null)
				throw new Exception("TelveNix.UsersManagement: database object is null");
			if (lg == null)
				throw new Exception("TelveNix.UsersManagement: log object is null");
			dbUser = new OleDBUser(db, lg);
			b_dbUsrCreated = dbUser.Create();
			dbGroupRight = new OleDBGroupRight(db, lg);
			b_dbGrpCreated = dbGroupRight.Create();		
		}

		/// <summary>
		/// Disposes the static accessors, which are shared with every other instance.
		/// </summary>
		public void Dispose()
		{
			dbUser.Dispose();
			dbGroupRight.Dispose();
		}


		/// <summary>
		/// // Zwraca UserEx jezeli uzytkownik sie zalogowal poprawnie
		/// // Zwraca null w odwrotnym przypadku
		/// </summary>
		public static UserEx LoginUserEx(OleDatabase db, Log lg, string appName, System.Drawing.Image img) 
		{
			// Returns null if the accessor cannot be created or the dialog is not closed with OK.
			// Otherwise the dialog's UserData gets its settings attached; the Settings constructor
			// throws if that user's ID is -1.
			OleDBUser dnUser = new OleDBUser(db, lg);
			if (!dnUser.Create())
				return null;
			try 
			{
				UserEx ue = null;
				if (img != null) 
				{
					frmLoginImg dlg = new frmLoginImg(appName, dnUser, img);
					if (dlg.ShowDialog() != DialogResult.OK)
						return null;
					ue = dlg.UserData;
				}
				else 
				{
					frmLogin dlg = new frmLogin(appName, dnUser);
					if (dlg.ShowDialog() != DialogResult.OK)
						return null;
					ue = dlg.UserData;
				}

				// Constructing Settings loads the user's rows and the global rows right away.
				ue.settings = new MelriTra.Settings(ue.ID, db, lg);
				MelriTra.Settings.SettingItem lastLoggedTime = ue.settings.GetUserSetting("LastLogged");
				if (lastLoggedTime != null) 
				{
					try 
					{
						// Splits the stored text on the space, then on "-" and ":". A value with
						// too few parts throws and is caught, leaving LastLogged unchanged. If any
						// part comes back as -1 from StringToInt, the DateTime constructor throws,
						// and that is caught too.
						string[] dateTime = lastLoggedTime.sValue.Split(' ');
						string[] date     = dateTime[0].Split('-');
						string[] time     = dateTime[1].Split(':');

						ue.LastLogged = new DateTime(TORMEVELUtil.Util.StringToInt(date[0], -1),
							TORMEVELUtil.Util.StringToInt(date[1], -1),
							TORMEVELUtil.Util.StringToInt(date[2], -1),
							TORMEVELUtil.Util.StringToInt(time[0], -1),
							TORMEVELUtil.Util.StringToInt(time[1], -1),
							0 );
					}
					catch {}
				}
				return ue;
			}
			finally 
			{
				dnUser.Dispose();
			}
		}

		/// <summary>
		/// Zwraca UserEx jezeli uzytkownik sie zalogowal poprawnie
		/// Zwraca null w odwrotnym przypadku
		/// </summary>
		public static UserEx LoginUserEx(Database db, Log lg, string appName, System.Drawing.Image img) 
		{
			// Same flow as the OleDatabase overload above, using the SQL Server user accessor.
			DBUser dnUser = new DBUser(db, lg);
			if (!dnUser.Create())
				return null;
			try 
			{
				UserEx ue = null;
				if (img != null) 
				{
					frmLoginImg dlg = new frmLoginImg(appName, dnUser, img);
					if (dlg.ShowDialog() != DialogResult.OK)
						return null;
					ue = dlg.UserData;
				}
				else 
				{
					frmLogin dlg = new frmLogin(appName, dnUser);
					if (dlg.ShowDialog() != DialogResult.OK)
						return null;
					ue = dlg.UserData;
				}
				ue.settings = new MelriTra.Settings(ue.ID, db, lg);
				MelriTra.Settings.SettingItem lastLoggedTime = ue.settings.GetUserSetting("LastLogged");
				if (lastLoggedTime != null) 
				{
					try 
					{
						string[] dateTime = lastLoggedTime.sValue.Split(' ');
						string[] date     = dateTime[0].Split('-');
						string[] time     = dateTime[1].Split(':');

						ue.LastLogged = new DateTime(TORMEVELUtil.Util.StringToInt(date[0], -1),
							TORMEVELUtil.Util.StringToInt(date[1], -1),
							TORMEVELUtil.Util.StringToInt(date[2], -1),
							TORMEVELUtil.Util.StringToInt(time[0], -1),
							TORMEVELUtil.Util.StringToInt(time[1], -1),
							0 );
					}
					catch {}
				}
				return ue;
			}
			finally 
			{
				dnUser.Dispose();
			}
		}

		/// <summary>
		/// Zwraca UserEx jezeli uzytkownik sie zalogowal poprawnie
		/// Zwraca null w odwrotnym przypadku
		/// </summary>
		public static UserEx LoginUser(OleDatabase db, Log lg, string appName) 
		{
			// Shows only the plain login dialog and returns null unless it closes with OK;
			// LastLogged is restored the same way as in LoginUserEx.
			OleDBUser dnUser = new OleDBUser(db, lg);
			if (!dnUser.Create())
				return null;
			try 
			{
				frmLogin dlg = new frmLogin(appName, dnUser);
				if (dlg.ShowDialog() == DialogResult.OK) 
				{
					UserEx usr = dlg.UserData;
					// User Settings
					usr.settings = new MelriTra.Settings(usr.ID, db, lg);
					MelriTra.Settings.SettingItem lastLoggedTime = usr.settings.GetUserSetting("LastLogged");
					if (lastLoggedTime != null) 
					{
						try 
						{
							string[] dateTime = lastLoggedTime.sValue.Split(' ');
							string[] date     = dateTime[0].Split('-');
							string[] time     = dateTime[1].Split(':');

							usr.LastLogged = new DateTime(TORMEVELUtil.Util.StringToInt(date[0], -1),
								TORMEVELUtil.Util.StringToInt(date[1], -1),
								TORMEVELUtil.Util.StringToInt(date[2], -1),
								TORMEVELUtil.Util.StringToInt(time[0], -1),
								TORMEVELUtil.Util.StringToInt(time[1], -1),
								0 );
						}
						catch {}
					}
					return usr;
				}
				return null;
			}
			finally 
			{
				dnUser.Dispose();
			}
		}

		/// <summary>
		/// Zwraca UserEx jezeli uzytkownik sie zalogowal poprawnie
		/// Zwraca null w odwrotnym przypadku
		/// </summary>
		public static UserEx LoginUser(Database db, Log lg, string appName) 
		{
			// Same flow as the OleDatabase overload above, using the SQL Server user accessor.
			DBUser dnUser = new DBUser(db, lg);
			if (!dnUser.Create())
				return null;
			try 
			{
				frmLogin dlg = new frmLogin(appName, dnUser);
				if (dlg.ShowDialog() == DialogResult.OK) 
				{
					UserEx usr = dlg.UserData;
					// User Settings
					usr.settings = new MelriTra.Settings(usr.ID, db, lg);
					MelriTra.Settings.SettingItem lastLoggedTime = usr.settings.GetUserSetting("LastLogged");
					if (lastLoggedTime != null) 
					{
						try 
						{
							string[] dateTime = lastLoggedTime.sValue.Split(' ');
							string[] date     = dateTime[0].Split('-');
							string[] time     = dateTime[1].Split(':');

							usr.LastLogged = new DateTime(TORMEVELUtil.Util.StringToInt(date[0], -1),
								TORMEVELUtil.Util.StringToInt(date[1], -1),
								TORMEVELUtil.Util.StringToInt(date[2], -1),
								TORMEVELUtil.Util.StringToInt(time[0], -1),
								TORMEVELUtil.Util.StringToInt(time[1], -1),
								0 );
						}
						catch {}
					}
					return usr;
				}
				return null;
			}
			finally 
			{
				dnUser.Dispose();
			}
		}

		/// <summary>
		/// Logowanie uzytkownika bez wydzielonych okienek
		/// </summary>
		public static UserEx LoginUserAs(OleDatabase db, Log lg, string appName, string login, string passwd) 
		{
			// Logs in without a dialog: the password is hashed with MD5 before the accessor checks
			// it. Return code 0 means success, 1 shows an error window and returns null, and any
			// other code returns null with no message.
			OleDBUser dnUser = new OleDBUser(db, lg);
			if (!dnUser.Create())
				return null;
			try 
			{
				UserEx userEx = null;
				int ret = dnUser.LoginUser(ref userEx, login, TORMEVELUtil.Util.GetMD5FromString(passwd));
				switch (ret) 
				{
					case 0: 
					{
						userEx.settings = new MelriTra.Settings(userEx.ID, db, lg);
						MelriTra.Settings.SettingItem lastLoggedTime = userEx.settings.GetUserSetting("LastLogged");
						if (lastLoggedTime != null) 
						{
							try 
							{
								string[] dateTime = lastLoggedTime.sValue.Split(' ');
								string[] date     = dateTime[0].Split('-');
								string[] time     = dateTime[1].Split(':');

								userEx.LastLogged = new DateTime(TORMEVELUtil.Util.StringToInt(date[0], -1),
									TORMEVELUtil.Util.StringToInt(date[1], -1),
									TORMEVELUtil.Util.StringToInt(date[2], -1),
									TORMEVELUtil.Util.StringToInt(time[0], -1),
									TORMEVELUtil.Util.StringToInt(time[1], -1),
									0 );
							}
							catch {}
						}
						return userEx;
					}
					case 1:
					{
						TORMEVELUtil.UtilGui.ErrorWindow("Logowanie", "Niepoprawny login lub hasło.");
						return null;
					}
					default:
						return null;
				}
			}
			finally 
			{
				dnUser.Dispose();
			}
		}

		/// <summary>
		/// Logowanie uzytkownika bez wydzielonych okienek
		/// </summary>
		public static UserEx LoginUserAs(Database db, Log lg, string appName, string login, string passwd) 
		{
			// Same flow as the OleDatabase overload above, using the SQL Server user accessor.
			DBUser dnUser = new DBUser(db, lg);
			if (!dnUser.Create())
				return null;
			try 
			{
				UserEx userEx = null;
				int ret = dnUser.LoginUser(ref userEx, login, TORMEVELUtil.Util.GetMD5FromString(passwd));
				switch (ret) 
				{
					case 0: 
					{
						userEx.settings = new MelriTra.Settings(userEx.ID, db, lg);
						MelriTra.Settings.SettingItem lastLoggedTime = userEx.settings.GetUserSetting("LastLogged");
						if (lastLoggedTime != null) 
						{
							try 
							{
								string[] dateTime = lastLoggedTime.sValue.Split(' ');
								string[] date     = dateTime[0].Split('-');
								string[] time     = dateTime[1].Split(':');

								userEx.LastLogged = new DateTime(TORMEVELUtil.Util.StringToInt(date[0], -1),
									TORMEVELUtil.Util.StringToInt(date[1], -1),
									TORMEVELUtil.Util.StringToInt(date[2], -1),
									TORMEVELUtil.Util.StringToInt(time[0], -1),
									TORMEVELUtil.Util.StringToInt(time[1], -1),
									0 );
							}
							catch {}
						}
						return userEx;
					}
					case 1:
					{
						TORMEVELUtil.UtilGui.ErrorWindow("Logowanie", "Niepoprawny login lub hasło.");
						return null;
					}
					default:
						return null;
				}
			}
			finally 
			{
				dnUser.Dispose();
			}
		}


		/// <summary>
		/// Returns Cancel without showing anything if either accessor failed to create.
		/// </summary>
		public DialogResult ShowUsersWindow()
		{
			if (!b_dbUsrCreated || !b_dbGrpCreated)
				return DialogResult.Cancel;
			frmUsersList dlg = new frmUsersList();
			return dlg.ShowDialog();
		}

		public DialogResult ShowGroupsWindow()
		{
			// Only the group-right accessor is checked before this window is opened.
			if (!b_dbGrpCreated)
				return DialogResult.Cancel;
			frmRightGroups dlg = new frmRightGroups();
			return dlg.ShowDialog();
		}
	}
}
