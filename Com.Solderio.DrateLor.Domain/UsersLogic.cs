/*
 * Provides the domain layer's user operations by forwarding each one to an IUserInfoRepository
 * held in a private property. Add, search, count, lookup, delete and update pass their arguments
 * straight to the repository and return its result unchanged, so results and edge-case handling
 * come from the repository. Besides that repository reference the class keeps no state.
 */
using Com.Solderio.DrateLor.IDomain;
using Com.Solderio.DrateLor.IRepository;
using Com.Solderio.DrateLor.Model;
using System.Collections.Generic;

namespace Com.Solderio.DrateLor.Domain
{
    public class UsersLogic : IUsersLogic
    {
        /// <summary>
        /// Shared by every user method below; nothing in this class assigns it, so it must be set
        /// before any of them is called.
        /// </summary>
        private IUserInfoRepository UserInfoRepositoryService { get; set; }
        /// <summary>
        /// 添加图书的方法
        /// </summary>
        /// <param name="entity">包含需要添加进的图书信息的实体对象</param>
        /// <returns>是否添加成功</returns>
        public bool AddBook(Model.BookInfo entity)
        {
            return false;
        }
        /// <summary>
        /// 添加用户的方法
        /// </summary>
        /// <param name="entity">包含需要添加用户信息的实体对象</param>
        /// <returns>是否保存成功</returns>
        public bool AddUser(Model.UserInfo entity)
        {
            return UserInfoRepositoryService.Save(entity);
        }
        /// <summary>
        /// 条件查询用户的方法
        /// </summary>
        /// <param name="pageStart">搜索开启页码，如果该值小于1将强制修改成1</param>
        /// <param name="limit">每页显示的记录的个数，如果该值小于1，将强制修改成1；</param>
        /// <param name="cond">可以传入null;也可以传入指定age时，说明需要按照age查询 ；也可以传入指定name时，说明需要按照name查询</param>
        /// <returns>根据条件返回符合条件的分页数据</returns>
        public IList<Model.UserInfo> SearchUsers(int pageStart, int limit, Model.UserCondition cond)
        {
            // pageStart, limit and cond reach the repository unadjusted, and this method does no
            // range checking of its own.
            return UserInfoRepositoryService.GetUserList(pageStart, limit, cond);
        }
        /// <summary>
        /// 通过ID查询用户的方法
        /// </summary>
        /// <param name="ID">需要精确查询的用户的ID</param>
        /// <returns>用户的实体对象，或者简单类型对象为0如果没有数据被找到时</returns>
        public Model.UserInfo FindUserByID(string ID)
        {
            return UserInfoRepositoryService.GetUserByID(ID);
        }
        /// <summary>
        /// 搜索用户数量的方法
        /// </summary>
        /// <param name="cond">用于条件查询的实体类：可以传入null;也可以传入指定age时，说明需要按照age查询 ；也可以传入指定name时，说明需要按照name查询</param>
        /// <returns>匹配的记录的条数</returns>
        public int SearchUsersCount(Model.UserCondition cond)
        {
            // Takes the same cond as SearchUsers, so calling both with one condition gives a page
            // of users plus the total number of matches.
            return UserInfoRepositoryService.GetCount(cond);
        }
        /// <summary>
        /// 删除用户的方法
        /// </summary>
        /// <param name="entity">根据传入的实体进行删除用户，实体中的ID不能为空或者null,有ID，则按照ID删除，没有则按照实体删除</param>
        public bool DeleteUser(Model.UserInfo entity)
        {
            return UserInfoRepositoryService.Delete(entity);
        }
        /// <summary>
        /// 修改用户的方法
        /// </summary>
        public bool UpdateUser(Model.UserInfo entity)
        {
            // The repository's success flag is returned as is.
            return UserInfoRepositoryService.Update(entity);
        }
    }
}
