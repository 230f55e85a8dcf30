/*
 * Stores per-user and global key/value settings in the SHE_Settings table, and separately reads
 * and writes an XML settings file. Settings uses DBSetting for a Database or OleDBSetting for an
 * OleDatabase. At construction it loads the user's rows and the global rows (ID_User -1) into two
 * dictionaries. It keeps user edits in memory and writes them back only from Dispose, while a
 * global change is written at once. LocalSettings is independent: it keeps name/value pairs in
 * memory, writes them as CDATA XML that can optionally be encrypted through FileCryptography, and
 * reads such a file back.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;
using BririLio;
using CyveNex;

namespace MelriTra
{
	/// <summary>
	/// SQL Server accessor for SHE_Settings; conn, log and szError come from the base class, and
	/// Settings calls Create before using it and Dispose afterwards.
	/// </summary>
	internal class DBSetting : Database.DB, IDBSetting
	{
		public DBSetting(Database db, Log lg)
			:
			base(db, lg)
		{
		}

		/// <summary>
		/// Adds or overwrites entries in the caller's dictionary by the Key column, and keeps
		/// entries for other keys because the dictionary is not cleared. On any error, including a
		/// NULL column that GetString or GetInt32 rejects, it returns false and stores the message
		/// in szError. Rows read before the error stay in the dictionary.
		/// </summary>
		public bool LoadSettings(ref Dictionary<string, Settings.SettingItem> dict, int usrId)
		{
			// A usrId of -1 selects the global rows, which is how Settings.LoadSettings loads
			// them.
			string szQ = "SELECT [Key], sValue, nValue FROM SHE_Settings WHERE ID_User=" + usrId.ToString();
			SqlCommand cmd = new SqlCommand(szQ, conn);
			SqlDataReader dtr = null;
			try
			{
				dtr = cmd.ExecuteReader();
				while (dtr.Read())
				{
					Settings.SettingItem item = new Settings.SettingItem();
					item.Key = dtr.GetString(0);
					item.sValue = dtr.GetString(1);
					item.nValue = dtr.GetInt32(2);
					dict[item.Key] = item;
				}
				return true;
			}
			catch (Exception ex)
			{
				// The final true also makes the log show its exception window.
				log.ExceptionLog("MelriTra", "DBSetting.cs", "LoadSettings", szQ + Environment.NewLine + ex.Message, true);
				szError = ex.Message;
				return false;
			}
			finally
			{
				if (dtr != null)
				{
					dtr.Close();
					dtr.Dispose();
				}
				cmd.Dispose();
			}
		}

		/// <summary>
		/// Replaces one global setting in a single transaction. It deletes any row with the same
		/// key under ID_User -1, then inserts the new row, so a failed insert rolls back to the old
		/// row.
		/// </summary>
		public bool AddGlobalSettings(Settings.SettingItem si)
		{
			string szQ = "DELETE FROM SHE_Settings WHERE ID_User=-1 AND [Key]=@Key";
			string insQ = "INSERT INTO SHE_Settings ([Key], sValue, nValue, ID_User) VALUES (@Key, @sValue, @nValue, -1)";
			SqlCommand cmd = new SqlCommand();
			SqlTransaction tr = conn.BeginTransaction();
			cmd.Connection = conn;
			cmd.Transaction = tr;
			try
			{
				cmd.CommandText = szQ;
				// A null key or text value is stored as an empty string.
				cmd.Parameters.AddWithValue("@Key", si.Key ?? "");
				cmd.ExecuteNonQuery();

				// szQ is reassigned so that the query logged in the catch block is the statement
				// that failed.
				szQ = insQ;
				cmd.CommandText = szQ;
				// The parameters are cleared because the insert adds @Key again along with the
				// other values.
				cmd.Parameters.Clear();
				cmd.Parameters.AddWithValue("@Key", si.Key ?? "");
				cmd.Parameters.AddWithValue("@sValue", si.sValue ?? "");
				cmd.Parameters.AddWithValue("@nValue", si.nValue);
				cmd.ExecuteNonQuery();

				tr.Commit();
				return true;
			}
			catch (Exception ex)
			{
				log.ExceptionLog("MelriTra", "DBSetting.cs", "AddGlobalSettings", szQ + Environment.NewLine + ex.Message, true);
				szError = ex.Message;
				tr.Rollback();
				return false;
			}
			finally
			{
				cmd.Dispose();
			}
		}

		/// <summary>
		/// Replaces all of the user's rows with the dictionary's contents in one transaction: it
		/// deletes every row for usrId, then inserts one row per value. An empty dictionary leaves
		/// the user with no rows. Each row's key comes from the item's Key field, not from the
		/// dictionary key.
		/// </summary>
		public bool SaveUserSettings(Dictionary<string, Settings.SettingItem> dict, int usrId)
		{
			string szQ = "DELETE FROM SHE_Settings WHERE ID_User=" + usrId.ToString();
			string insQ = "INSERT INTO SHE_Settings ([Key], sValue, nValue, ID_User) VALUES (@Key, @sValue, @nValue, @ID_User)";
			SqlCommand cmd = new SqlCommand();
			SqlTransaction tr = conn.BeginTransaction();
			cmd.Connection = conn;
			cmd.Transaction = tr;
			try
			{
				cmd.CommandText = szQ;
				cmd.ExecuteNonQuery();

				foreach (Settings.SettingItem si in dict.Values)
				{
					szQ = insQ;
					cmd.CommandText = szQ;
					cmd.Parameters.Clear();
					cmd.Parameters.AddWithValue("@Key", si.Key ?? "");
					cmd.Parameters.AddWithValue("@sValue", si.sValue ?? "");
					cmd.Parameters.AddWithValue("@nValue", si.nValue);
					cmd.Parameters.AddWithValue("@ID_User", usrId);
					cmd.ExecuteNonQuery();
				}

				tr.Commit();
				return true;
			}
			catch (Exception ex)
			{
				log.ExceptionLog("MelriTra", "DBSetting.cs", "SaveUserSettings", szQ + Environment.NewLine + ex.Message, true);
				szError = ex.Message;
				// The rollback also undoes the delete, so a failed save leaves the previous rows
				// in place.
				tr.Rollback();
				return false;
			}
			finally
			{
				cmd.Dispose();
			}
		}
	}

	/// <summary>
	/// Holds string settings in memory and stores them in an XML file with a meta header. The
	/// creation stamp starts as the time the object was built and is replaced by the file's value
	/// on load.
	/// </summary>
	public sealed class LocalSettings
	{
		private Dictionary<string, string> settings = new Dictionary<string, string>();
		private string CreationDate = System.DateTime.Now.ToShortDateString() + " " + System.DateTime.Now.ToLongTimeString();
		private string CreatedBy = "";

		/// <summary>
		/// Overwrites the file as UTF-8, with each name and value inside a CDATA section. When
		/// crypto is not null, the plain file is encrypted to file + "-c", then deleted, and the
		/// encrypted copy is renamed to the original name. If encryption reports failure, the
		/// method returns false and the plain file stays.
		/// </summary>
		public bool SaveSettings(string file, string crypto, Log log)
		{
			StreamWriter writer = null;
			try
			{
				writer = new StreamWriter(file, false, System.Text.Encoding.UTF8);
				writer.WriteLine("<?xml version=\"1.0\" encoding=\"utf-8\" ?>");
				writer.WriteLine("<tormevel xmlns=\"http://www.settings.example\">");
				writer.WriteLine("\t<meta>");
				writer.WriteLine("\t\t<creationTime>" + CreationDate + "</creationTime>");
				writer.WriteLine("\t\t<createdBy><![CDATA[" + CreatedBy + "]]></createdBy>");
				writer.WriteLine("\t</meta>");
				writer.WriteLine("\t<settings>");
				foreach (string key in settings.Keys)
				{
					writer.WriteLine("\t\t<setting>");
					writer.WriteLine("\t\t\t<name><![CDATA[" + key + "]]></name>");
					writer.WriteLine("\t\t\t<value><![CDATA[" + settings[key] + "]]></value>");
					writer.WriteLine("\t\t</setting>");
				}
				writer.WriteLine("\t</settings>");
				writer.WriteLine("</tormevel>");
				// The writer is closed and set to null before encryption, so the file is released
				// and the finally block skips it.
				writer.Close();
				writer.Dispose();
				writer = null;

				if (crypto != null)
				{
					BraneTix.FileCryptography fc = new BraneTix.FileCryptography(log);
					if (!fc.EncryptFileDES(file, file + "-c", crypto))
						return false;
					File.Delete(file);
					File.Move(file + "-c", file);
				}
				return true;
			}
			catch (Exception ex)
			{
				log.ExceptionLog("Settings", "LocalSettings.cs", "SaveSettings", ex.Message, true);
				return false;
			}
			finally
			{
				if (writer != null) writer.Close();
			}
		}

		/// <summary>
		/// When crypto is given, the file is decrypted to file + "-d" and that copy is parsed, then
		/// deleted after a successful read. The in-memory settings are cleared first, so a failed
		/// load leaves them empty or partly filled. Only creationTime, createdBy and setting
		/// elements are used; all other elements pass through the switch untouched.
		/// </summary>
		public bool LoadSettings(string file, string crypto, Log log)
		{
			string cfgFile = file;
			if (crypto != null)
			{
				BraneTix.FileCryptography fc = new BraneTix.FileCryptography(log);
				fc.DecryptFileDES(file, file + "-d", crypto);
				cfgFile = file + "-d";
			}
			settings.Clear();
			XmlTextReader reader = null;
			try
			{
				reader = new XmlTextReader(cfgFile);
				// With Prohibit, a file that contains a DTD raises an exception, which is logged
				// and makes the method return false.
				reader.DtdProcessing = DtdProcessing.Prohibit;
				while (reader.Read())
				{
					if (reader.NodeType == XmlNodeType.Element)
					{
						switch (reader.Name)
						{
							case "creationTime":
								CreationDate = reader.ReadString();
								break;
							case "createdBy":
								CreatedBy = reader.ReadString();
								break;
							case "setting":
								// ReadSetting reads nodes up to the matching setting end tag, so
								// this loop continues after it.
								ReadSetting(ref reader);
								break;
						}
					}
				}
				reader.Close();
				reader = null;

				if (crypto != null)
				{
					File.Delete(cfgFile);
				}
				return true;
			}
			catch (Exception ex)
			{
				log.ExceptionLog("Settings", "LocalSettings.cs", "LoadSettings", ex.Message, true);
				return false;
			}
			finally
			{
				if (reader != null) reader.Close();
			}
		}

		/// <summary>
		/// Follows the same steps as LoadSettings, but passes an extra false to DecryptFileDES and
		/// false to ExceptionLog, so no exception window appears on a read error. The log entry
		/// still names the method LoadSettings.
		/// </summary>
		public bool LoadSettingsSilent(string file, string crypto, Log log)
		{
			string cfgFile = file;
			if (crypto != null)
			{
				BraneTix.FileCryptography fc = new BraneTix.FileCryptography(log);
				fc.DecryptFileDES(file, file + "-d", crypto, false);
				cfgFile = file + "-d";
			}
			settings.Clear();
			XmlTextReader reader = null;
			try
			{
				reader = new XmlTextReader(cfgFile);
				reader.DtdProcessing = DtdProcessing.Prohibit;
				while (reader.Read())
				{
					if (reader.NodeType == XmlNodeType.Element)
					{
						switch (reader.Name)
						{
							case "creationTime":
								CreationDate = reader.ReadString();
								break;
							case "createdBy":
								CreatedBy = reader.ReadString();
								break;
							case "setting":
								ReadSetting(ref reader);
								break;
						}
					}
				}
				reader.Close();
				reader = null;

				if (crypto != null)
				{
					File.Delete(cfgFile);
				}
				return true;
			}
			catch (Exception ex)
			{
				log.ExceptionLog("Settings", "LocalSettings.cs", "LoadSettings", ex.Message, false);
				return false;
			}
			finally
			{
				if (reader != null) reader.Close();
			}
		}

		/// <summary>
		/// Reads the nodes of one setting element. An opening element named "name" sends the next
		/// text or CDATA to the key, and any other opening element sends it to the value. Example:
		/// name A and value 1 give key "A" and value "1". The pair is stored in finally, even if
		/// parsing fails, as long as a non-empty key was read; a missing value is stored as an
		/// empty string, and a repeated key overwrites.
		/// </summary>
		private void ReadSetting(ref XmlTextReader reader)
		{
			bool firstValue = false;
			string key = "";
			string value = "";
			try
			{
				while (reader.Read())
				{
					switch (reader.NodeType)
					{
						case XmlNodeType.Element:
							firstValue = (reader.Name == "name");
							break;
						case XmlNodeType.Text:
						case XmlNodeType.CDATA:
							if (firstValue)
								key = reader.Value;
							else
								value = reader.Value;
							break;
						case XmlNodeType.EndElement:
							if (reader.Name == "setting")
								return;
							break;
					}
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				if (key.Length > 0)
					settings[key] = value;
			}
		}

		/// <summary>
		/// Returns an empty string for a missing key, so a missing key and a stored empty value
		/// look the same to callers.
		/// </summary>
		public string GetValue(string key)
		{
			if (settings.ContainsKey(key))
				return settings[key];
			return "";
		}

		public void AddSetting(string key, string val)
		{
			settings[key] = val;
		}
	}

	/// <summary>
	/// OLE DB version of DBSetting with the same statements and flow. OLE DB binds ? placeholders
	/// by position, so parameters must be added in column order, and their @ names are only labels.
	/// </summary>
	internal class OleDBSetting : BririLio.OleDatabase.DB, IDBSetting
	{
		public OleDBSetting(BririLio.OleDatabase db, Log lg)
			:
			base(db, lg)
		{
		}

		public bool LoadSettings(ref Dictionary<string, Settings.SettingItem> dict, int usrId)
		{
			string szQ = "SELECT [Key], sValue, nValue FROM SHE_Settings WHERE ID_User=" + usrId.ToString();
			OleDbCommand cmd = new OleDbCommand(szQ, conn);
			OleDbDataReader dtr = null;
			try
			{
				dtr = cmd.ExecuteReader();
				while (dtr.Read())
				{
					Settings.SettingItem item = new Settings.SettingItem();
					item.Key = dtr.GetString(0);
					item.sValue = dtr.GetString(1);
					item.nValue = dtr.GetInt32(2);
					dict[item.Key] = item;
				}
				return true;
			}
			catch (Exception ex)
			{
				log.ExceptionLog("MelriTra", "OleDBSetting.cs", "LoadSettings", szQ + Environment.NewLine + ex.Message, true);
				szError = ex.Message;
				return false;
			}
			finally
			{
				if (dtr != null)
				{
					dtr.Close();
					dtr.Dispose();
				}
				cmd.Dispose();
			}
		}

		public bool AddGlobalSettings(Settings.SettingItem si)
		{
			string szQ = "DELETE FROM SHE_Settings WHERE ID_User=-1 AND [Key]=?";
			string insQ = "INSERT INTO SHE_Settings ([Key], sValue, nValue, ID_User) VALUES (?, ?, ?, -1)";
			OleDbCommand cmd = new OleDbCommand();
			OleDbTransaction tr = conn.BeginTransaction();
			cmd.Connection = conn;
			cmd.Transaction = tr;
			try
			{
				cmd.CommandText = szQ;
				cmd.Parameters.AddWithValue("@Key", si.Key ?? "");
				cmd.ExecuteNonQuery();

				szQ = insQ;
				cmd.CommandText = szQ;
				cmd.Parameters.Clear();
				cmd.Parameters.AddWithValue("@Key", si.Key ?? "");
				cmd.Parameters.AddWithValue("@sValue", si.sValue ?? "");
				cmd.Parameters.AddWithValue("@nValue", si.nValue);
				cmd.ExecuteNonQuery();

				tr.Commit();
				return true;
			}
			catch (Exception ex)
			{
				log.ExceptionLog("MelriTra", "OleDBSetting.cs", "AddGlobalSettings", szQ + Environment.NewLine + ex.Message, true);
				szError = ex.Message;
				tr.Rollback();
				return false;
			}
			finally
			{
				cmd.Dispose();
			}
		}

		public bool SaveUserSettings(Dictionary<string, Settings.SettingItem> dict, int usrId)
		{
			string szQ = "DELETE FROM SHE_Settings WHERE ID_User=" + usrId.ToString();
			string insQ = "INSERT INTO SHE_Settings ([Key], sValue, nValue, ID_User) VALUES (?, ?, ?, ?)";
			OleDbCommand cmd = new OleDbCommand();
			OleDbTransaction tr = conn.BeginTransaction();
			cmd.Connection = conn;
			cmd.Transaction = tr;
			try
			{
				cmd.CommandText = szQ;
				cmd.ExecuteNonQuery();

				foreach (Settings.SettingItem si in dict.Values)
				{
					szQ = insQ;
					cmd.CommandText = szQ;
					cmd.Parameters.Clear();
					// This order must match the ? order in insQ: key, text value, number value,
					// user.
					cmd.Parameters.AddWithValue("@Key", si.Key ?? "");
					cmd.Parameters.AddWithValue("@sValue", si.sValue ?? "");
					cmd.Parameters.AddWithValue("@nValue", si.nValue);
					cmd.Parameters.AddWithValue("@ID_User", usrId);
					cmd.ExecuteNonQuery();
				}

				tr.Commit();
				return true;
			}
			catch (Exception ex)
			{
				log.ExceptionLog("MelriTra", "OleDBSetting.cs", "SaveUserSettings", szQ + Environment.NewLine + ex.Message, true);
				szError = ex.Message;
				tr.Rollback();
				return false;
			}
			finally
			{
				cmd.Dispose();
			}
		}
	}

	/// <summary>
	/// Holds one user's settings and the global settings for one connection; nDBType is 1 for
	/// Database and 2 for OleDatabase, depending on which constructor ran.
	/// </summary>
	public sealed class Settings
	{
		private Database database;
		private OleDatabase database_ole;
		private Log log;

		/// <summary>
		/// Set by any change to a user setting; together with bUserSettingsLoaded, it decides
		/// whether Dispose writes the settings back.
		/// </summary>
		private bool bSettingsChanged;
		/// <summary>
		/// True only if the user's rows loaded without error. Saving deletes all of the user's rows
		/// first, so this flag keeps an incompletely loaded dictionary from replacing them.
		/// </summary>
		private bool bUserSettingsLoaded;
		private Dictionary<string, SettingItem> userSettings = new Dictionary<string, SettingItem>();
		private Dictionary<string, SettingItem> globalSettings = new Dictionary<string, SettingItem>();

		private int nUserId = -1;
		private int nDBType = 1;

		/// <summary>
		/// One SHE_Settings row: a key with a text value and an integer value; nValue defaults to
		/// 0.
		/// </summary>
		public class SettingItem
		{
			public string Key = "";
			public string sValue = "";
			public int nValue;
		}
		/// <summary>
		/// Rejects a null database, a null log and user ID -1, because -1 is the ID under which
		/// global rows are stored. Both dictionaries are loaded before the constructor returns.
		/// </summary>
		public Settings(int userId, Database db, Log lg)
		{
			if (db == null)
				throw new Exception("MelriTra.Settings: database object is null");
			if (lg == null)
				throw new Exception("MelriTra.Settings: log object is null");
			if (userId == -1)
				throw new Exception("MelriTra.Settings: user ID is -1");
			log = lg;
			database = db;
			nUserId = userId;
			LoadSettings();
		}

		public Settings(int userId, OleDatabase db, Log lg)
		{
			if (db == null)
				throw new Exception("MelriTra.Settings: database object is null");
			if (lg == null)
				throw new Exception("MelriTra.Settings: log object is null");
			if (userId == -1)
				throw new Exception("MelriTra.Settings: user ID is -1");
			nDBType = 2;
			log = lg;
			database_ole = db;
			nUserId = userId;
			LoadSettings();
		}

		/// <summary>
		/// Stores the current time as the LastLogged user setting, as a four-digit year, two-digit
		/// month and day joined by dashes, a space, then hour and minute joined by a colon. The
		/// login methods in UsersManagement parse this same form. SetUserSetting always marks
		/// settings as changed, so the save runs whenever the user rows loaded. Both dictionaries
		/// are then cleared.
		/// </summary>
		public void Dispose()
		{
			DateTime now = System.DateTime.Now;
			string nowTime = String.Format("{0}-{1}-{2} {3}:{4}",
				now.Year.ToString("0000"),
				now.Month.ToString("00"),
				now.Day.ToString("00"),
				now.Hour.ToString("00"),
				now.Minute.ToString("00"));

			SettingItem si = new SettingItem();
			si.Key = "LastLogged";
			si.sValue = nowTime;

			SetUserSetting(si.Key, si);

			if ( bSettingsChanged && bUserSettingsLoaded )
			{
				SaveUserSettings();
			}
			userSettings.Clear();
			globalSettings.Clear();
		}

		/// <summary>
		/// Creates a new accessor for this call. If Create fails, nothing is loaded and
		/// bUserSettingsLoaded stays false. Only the result of the user load is kept; the global
		/// load's outcome is not recorded.
		/// </summary>
		private void LoadSettings()
		{
			IDBSetting set;
			if (nDBType == 1)
			{
				set = new DBSetting(database, log);
			}
			else
			{
				set = new OleDBSetting(database_ole, log);
			}

			if (set.Create())
			{
				bUserSettingsLoaded = set.LoadSettings(ref userSettings, nUserId);
				set.LoadSettings(ref globalSettings, -1);
			}
			set.Dispose();
		}

		/// <summary>
		/// Errors in the save are reported only through the accessor's exception log and window.
		/// </summary>
		private void SaveUserSettings()
		{
			IDBSetting set;
			if (nDBType == 1)
			{
				set = new DBSetting(database, log);
			}
			else
			{
				set = new OleDBSetting(database_ole, log);
			}

			if (set.Create())
			{
				set.SaveUserSettings(userSettings, nUserId);
			}
			set.Dispose();
		}

		/// <summary>
		/// Returns the cached item itself, so changing its fields edits the cache without setting
		/// bSettingsChanged.
		/// </summary>
		public SettingItem GetUserSetting(string key)
		{
			if (userSettings.ContainsKey(key))
				return userSettings[key];
			return null;
		}

		public SettingItem GetGlobalSetting(string key)
		{
			if (globalSettings.ContainsKey(key))
				return globalSettings[key];
			return null;
		}

		/// <summary>
		/// The item is stored under the given key, while SaveUserSettings writes each item's own
		/// Key field to the table.
		/// </summary>
		public void SetUserSetting(string key, SettingItem item)
		{
			userSettings[key] = item;
			bSettingsChanged = true;
		}

		/// <summary>
		/// Updates the cache and writes this one global row to the database at once, unlike user
		/// settings, which wait for Dispose.
		/// </summary>
		public void SetGlobalSettings(string key, SettingItem item)
		{
			globalSettings[key] = item;
			IDBSetting set;
			if (nDBType == 1)
			{
				set = new DBSetting(database, log);
			}
			else
			{
				set = new OleDBSetting(database_ole, log);
			}

			if (set.Create())
			{
				set.AddGlobalSettings(item);
			}
			set.Dispose();
		}

		/// <summary>
		/// Removing a key that is not present still marks settings as changed.
		/// </summary>
		public void DeleteUserSetting(string key)
		{
			userSettings.Remove(key);
			bSettingsChanged = true;
		}
	}
}
