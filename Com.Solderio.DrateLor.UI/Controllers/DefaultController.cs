/*
 * Handles the Index request by rendering the matching view without a model.
 */
using System;
using System.Web;
using System.Web.Mvc;

namespace Com.Solderio.DrateLor.UI.Controllers
{
    public class DefaultController : Controller
    {
        // GET: /Default/

        public ActionResult Index()
        {
            return View();
        }

    }
}
