/*
 * Prepares the MVC application at startup by configuring log4net, handing controller creation to
 * Spring, and registering areas, the error filter and routes. It also logs any unhandled
 * exception.
 */
using System;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using Spring.Context;
using Spring.Context.Support;
using Spring.Web.Mvc;

namespace Com.Solderio.DrateLor.UI
{
    // 说明: 有关启用 IIS6 或 IIS7 经典模式的说明，
    // 请访问 http://go.microsoft.com/?LinkId=9394801
    public class MvcApplication : System.Web.HttpApplication
    {
        public static void RegisterGlobalFilters(GlobalFilterCollection filters)
        {
            filters.Add(new HandleErrorAttribute());
        }

        public static void RegisterRoutes(RouteCollection routes)
        {
            routes.IgnoreRoute("{resource}.axd/{*pathInfo}");

            // "/" goes to DefaultController.Index, and /UserInfo/UpdateUser/5 passes "5" as id,
            // which binds to the ID parameter because binding ignores case.
            routes.MapRoute(
                "Default", // 路由名称
                "{controller}/{action}/{id}", // 带有参数的 URL
                new { controller = "Default", action = "Index", id = UrlParameter.Optional } // 参数默认值
            );

        }

        protected void Application_Start()
        {
            // Logging is configured first, so failures in the later startup steps can be logged.
            log4net.Config.XmlConfigurator.Configure();
            // 注册控制器类型。
            ControllerBuilder.Current.SetControllerFactory(typeof(SpringControllerFactory));
            AreaRegistration.RegisterAllAreas();

            RegisterGlobalFilters(GlobalFilters.Filters);
            RegisterRoutes(RouteTable.Routes);


        }
        protected void Application_Error(object sender, EventArgs args)
        {
            Exception e = Server.GetLastError();
            log4net.ILog log;
            log = log4net.LogManager.GetLogger("MvcApplication");
            // The error is not cleared, so ASP.NET's usual error handling still runs after
            // logging.
            log.Error(e);

        }
    }
}
