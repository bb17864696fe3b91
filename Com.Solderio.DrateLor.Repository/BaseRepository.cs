/*
 * Keeps one BookManageEntities context per thread in a static ThreadLocal. GetSession creates it
 * on first use and CloseSession disposes it. Every repository instance on the same thread shares
 * that context, so objects tracked through one are seen by the others until CloseSession runs.
 */
using Com.Solderio.DrateLor.Model;
using System.Linq.Expressions;

using System.Threading;
using System.Data.Entity.Core.EntityClient;
using System.Data.Entity.Core.Objects;

namespace Com.Solderio.DrateLor.Repository
{
    public class BaseRepository
    {
        // static 全局生命周期变量 保存 session
        private static ThreadLocal<BookManageEntities> threadLocal = new ThreadLocal<BookManageEntities>();//Session容器

        /// <summary>
        /// 获取实体库连接session
        /// </summary>
        /// <returns></returns>
        public BookManageEntities GetSession()
        {
            BookManageEntities session = threadLocal.Value;
            //判断Session是否为空?
            if (session == null)
            {
                //如果为空就新建
                session = new BookManageEntities();
                //把新建的session保存到容器中
                threadLocal.Value = session;
            }
           
            //返回Session
            return session;
        }
        //关闭Session
        public void CloseSession()
        {
            //判断session存在?
            BookManageEntities session = threadLocal.Value;
            if (session != null) 
                session.Dispose();
            // Clearing the slot makes the next GetSession on this thread build a fresh context
            // instead of returning the disposed one.
            threadLocal.Value = null;
        }
    }
}
