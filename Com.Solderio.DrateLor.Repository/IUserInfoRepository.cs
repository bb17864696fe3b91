/*
 * Declares the storage calls for UserInfo: save, update and delete an entity, look one up by ID,
 * and read a filtered page or its count.
 */
using System.Collections.Generic;
using Com.Solderio.DrateLor.Model;

namespace Com.Solderio.DrateLor.IRepository
{
    /// <summary>
    /// 用户仓储接口，UsersLogic 通过它读写 UserInfo
    /// </summary>
    public interface IUserInfoRepository
    {
        bool Save(UserInfo entity);
        bool Update(UserInfo entity);
        bool Delete(UserInfo entity);
        IList<UserInfo> GetUserList(int pageStart, int limit, UserCondition cond);
        int GetCount(UserCondition cond);
        UserInfo GetUserByID(string ID);
    }
}
