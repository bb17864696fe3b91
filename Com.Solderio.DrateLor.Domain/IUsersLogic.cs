/*
 * Declares the user operations a caller can request: add, update and delete one user, find one by
 * ID, and fetch a filtered page of users along with the total that match.
 */
using System.Collections.Generic;
using Com.Solderio.DrateLor.Model;

namespace Com.Solderio.DrateLor.IDomain
{
    /// <summary>
    /// 用户业务接口，UserInfoController 通过它管理用户
    /// </summary>
    public interface IUsersLogic
    {
        bool AddUser(UserInfo entity);
        IList<UserInfo> SearchUsers(int pageStart, int limit, UserCondition cond);
        UserInfo FindUserByID(string ID);
        int SearchUsersCount(UserCondition cond);
        bool DeleteUser(UserInfo entity);
        bool UpdateUser(UserInfo entity);
    }
}
