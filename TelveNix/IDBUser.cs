/*
 * Declares user data operations; the bools report success, ref parameters let implementations fill
 * the caller's objects, and GetLastError gives failure text.
 */
using System.Collections.Generic;

namespace TelveNix {
  interface IDBUser {
    bool Create();
    void Dispose();

    string GetLastError();

    bool LoadUsers(ref List<User> usrLst, bool getInactive, bool getDeleted);
    bool ChangeUserPassword(int ID, string password);
    bool GetGroupIDsForUser(ref User usr);
    bool ExistLogin(string login, int ignoreId);

    bool InsertUser(ref User usr);
    bool UpdateUser(User usr);
    bool ChangeUserState(ref User usr, int state);

    int LoginUser(ref UserEx usr, string login, string password);
  }
}
