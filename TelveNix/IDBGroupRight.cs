/*
 * Declares group and right data operations. Create and Dispose match the signatures in Database.DB
 * and OleDatabase.DB.
 */
using System.Collections.Generic;

namespace TelveNix {
  interface IDBGroupRight {
    bool Create();
    void Dispose();
    bool LoadGroupsInfo(ref List<Group> grpLst);
    bool LoadRightTypes(ref List<RightType> rtLst);
    bool LoadRights(ref List<Right> rLst);
    bool InsertNewGroup(ref Group grp);
    bool UpdateGroup(Group grp);
    bool CheckGroupUsed(ref List<string> users, int grpID);
    bool DeleteGroup(int groupId);
  }
}
