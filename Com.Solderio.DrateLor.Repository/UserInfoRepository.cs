/*
 * Adds, changes, deletes and pages UserInfo rows through an Entity Framework ObjectContext. Save
 * uses its own short-lived context, while Update, Delete and the queries use the thread's shared
 * context from BaseRepository. Update and Delete close that shared context when saving fails. The
 * write methods log any exception and return false instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Solderio.DrateLor.Model;
using System.Linq.Expressions;
using Com.Solderio.DrateLor.IRepository;
using System.Data.Entity.Core.Objects;
namespace Com.Solderio.DrateLor.Repository
{
    public class UserInfoRepository : BaseRepository, IUserInfoRepository
    {
        log4net.ILog log = log4net.LogManager.GetLogger("UserInfoRepository");

        #region 用户基本操作

        public bool Save(UserInfo entity)
        {
            try
            {
                //查看源代码 ，发现每次使用完实体库后不会自动关闭，容器持有实体库引用，内存不能被GC回收，每次关闭实体库，会Dispose
                //实体库会将数据保存到它自己的状态管理器中,修改后将数据持久化到数据库中.实体库继承了IDisposable .
                using (BookManageEntities session = new BookManageEntities())//Dispose
                {
                    session.UserInfoes.AddObject(entity);

                    //保存操作后自动Commit,更新session 中的数据到数据库中
                    session.SaveChanges();
                    return true;
                }
            }
            catch (Exception ex)
            {
                // Because the using block has already disposed the context, nothing from the
                // failed add stays tracked.
                log.Error(ex);
                return false;
            }
          

        }

        public bool Update(UserInfo entity)
        {
            try
            {
                //分离EF中相关实体 防止被覆盖
                entity.EntityKey = GetSession().CreateEntityKey("UserInfoes", entity);
                object temp;//临时对象
                // TryGetObjectByKey checks the context and, if the object is not tracked there,
                // the store. A copy already tracked under this key must leave the context, because
                // Attach fails when two objects share one key.
                if (GetSession().TryGetObjectByKey(entity.EntityKey, out temp))
                {
                    GetSession().ObjectStateManager.ChangeObjectState(temp, System.Data.Entity.EntityState.Deleted);
                    GetSession().Detach(temp);
                }

                GetSession().Attach(entity);

                // Marking the attached entity Modified makes SaveChanges write all of its
                // properties as an update, not only the changed ones.
                GetSession().ObjectStateManager.ChangeObjectState(entity, System.Data.Entity.EntityState.Modified);
                GetSession().SaveChanges();
                return true;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                // The failed entity stays in the thread's context and would fail every later save.
                CloseSession();
                return false;
            }
          
        }


        public bool Delete(UserInfo entity)
        {
            try
            {
                entity.EntityKey = GetSession().CreateEntityKey("UserInfoes", entity);
                object temp;//临时对象
                if (GetSession().TryGetObjectByKey(entity.EntityKey, out temp))
                {
                    // When an object with this key is already tracked or found in the store, that
                    // instance is the one deleted, and the passed entity is left unattached.
                    GetSession().UserInfoes.DeleteObject((UserInfo)temp);
                }
                else
                {
                    GetSession().AttachTo("UserInfoes", entity);//用EntityKey，不会替换掉已经存在的同数据实体
                    GetSession().UserInfoes.DeleteObject(entity);
                }
                GetSession().SaveChanges();
                return true;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                // The failed entity stays in the thread's context and would fail every later save.
                CloseSession();
                return false;
            }
           
        }

        #endregion

        #region 查询接口

        public IList<UserInfo> GetUserList(int pageStart, int limit, UserCondition cond)
        {
            // PreserveChanges keeps unsaved edits on tracked objects when their rows are loaded
            // again.
            GetSession().UserInfoes.MergeOption = MergeOption.PreserveChanges;
            // The page number starts at 1. For example, page 3 with limit 10 skips 20 rows. A page
            // number or page size below 1 is taken as 1.
            if (pageStart < 1) pageStart = 1;
            if (limit < 1) limit = 1;
            int offset = (pageStart - 1) * limit;
            var q = from a in GetSession().UserInfoes select a;
            // The fixed descending UserName order gives Skip and Take a stable page. cond is not
            // applied, so all users are paged.
            q = q.OrderByDescending(a => a.UserName).Skip(offset).Take(limit);
            // Refresh runs the query and overwrites tracked objects with store values, so the
            // shared context does not return stale cached rows.
            GetSession().Refresh(RefreshMode.StoreWins, q);
            return q.ToList();
        }
        public int GetCount(UserCondition cond)
        {
            var q = from a in GetSession().UserInfoes select a;
            GetSession().Refresh(RefreshMode.StoreWins, q);
            // The count runs in the database over all users, because cond is not applied.
            return q.Count();
        }

        public UserInfo GetUserByID(string ID)
        {
            var q = from a in GetSession().UserInfoes
                    where a.ID == ID
                    select a;

            GetSession().Refresh(RefreshMode.StoreWins, q);
            // Returns null when no user has this ID.
            return q.FirstOrDefault();
        }




        #endregion
    }
}
