/*
 * Serves the user-management pages through the one IUsersLogic service field: a paged list, detail
 * and edit views, adding and deleting. GET actions render views, while the POST actions and Delete
 * return a short script that shows an alert and then closes the popup or goes back to the list.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using Com.Solderio.DrateLor.Model;
using Com.Solderio.DrateLor.IDomain;
using System.Collections;
namespace Com.Solderio.DrateLor.UI.Controllers
{
    public class UserInfoController : Controller
    {
        IUsersLogic usersLogicService;

        /// <summary>
        /// Nothing in this class assigns the field, so it must be set from outside before any
        /// action runs.
        /// </summary>
        private IUsersLogic UsersLogicService
        {
            get { return usersLogicService; }
            set { usersLogicService = value; }
        }
        public ActionResult Index(int? pageindex)
        {
            // A missing page number means the first page, so /UserInfo/Index asks for page 1 with
            // a page size of 10.
            if (!pageindex.HasValue) pageindex = 1;
            IList<UserInfo> list = UsersLogicService.SearchUsers(pageindex.Value, 10, new UserCondition());
            // The count uses the same empty condition as the list, so TotalCount covers the same
            // users for the view's paging.
            int count = UsersLogicService.SearchUsersCount(new UserCondition());
            ViewData["TotalCount"] = count;
            return View(list);
        }
        public ActionResult UpdateUser(string ID)
        {
            UserInfo entity = UsersLogicService.FindUserByID(ID);
            // A null or unknown ID gives a blank entity, so the view still renders.
            if (entity == null) entity = new UserInfo();
            return View(entity);
        }

        [HttpPost]
        public ActionResult UpdateUser(UserInfo entity)
        {
            if (UsersLogicService.UpdateUser(entity))
            {
                // On success the script also calls Func on the dialogArguments object, so the
                // opening page can refresh.
                return Content("<script>alert('修改成功');window.self.close();window.dialogArguments.Func();</script>");
            }
            else return Content("<script>alert('修改失败');window.self.close();</script>");
        }

        public ActionResult ViewUserDetail(string ID)
        {
            UserInfo entity = UsersLogicService.FindUserByID(ID);
            if (entity == null) entity = new UserInfo();
            return View(entity);
        }

        public ActionResult AddUser()
        {
            return View();
        }

        [HttpPost]
        public ActionResult AddUser(UserInfo entity)
        {
            // Any posted ID is replaced by a new GUID, and every new user gets the same fixed
            // password.
            entity.ID = Guid.NewGuid().ToString();
            entity.UserPwd = "111111";
            if (UsersLogicService.AddUser(entity))
            {
                return Content("<script>alert('添加成功');window.self.close();window.dialogArguments.Func();</script>");
            }
            else return Content("<script>alert('添加失败');window.self.close();</script>");
        }

        public ActionResult Delete(string ID)
        {
            // Only the ID is filled in, and both outcomes return to the list page.
            if (UsersLogicService.DeleteUser(new UserInfo
                                                 {
                                                     ID=ID
                                                 }))
            {
                return Content("<script>alert('删除成功');window.location.href='/UserInfo/Index'</script>");
            }
            else return Content("<script>alert('删除失败');window.location.href='/UserInfo/Index'</script>");
        }
    }
}
