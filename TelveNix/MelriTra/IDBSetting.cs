/*
 * Declares loading and saving settings, keyed by string and per user id, with bool results for
 * success.
 */
using System.Collections.Generic;

namespace MelriTra {
  interface IDBSetting {
    bool Create();
    void Dispose();

    bool LoadSettings(ref Dictionary<string, Settings.SettingItem> dict, int usrId);
    bool AddGlobalSettings(Settings.SettingItem si);
    bool SaveUserSettings(Dictionary<string, MelriTra.Settings.SettingItem> dict, int usrId);
  }
}
