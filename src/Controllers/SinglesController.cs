/*
 * Renders static product detail pages. Each action only returns the view named after it, with no
 * model and no data access. Adding a page therefore takes a new action plus a matching view file.
 */
using System;
using System.Web;
using System.Web.Mvc;
using System.Web.Http;

namespace Shoe_Store.Controllers
{
    public class SinglesController : Controller
    {
        //
        // GET: /Singles/
        public ActionResult Index()
        {
            return View();
        }

        /// <summary>
        /// The Single1 to Single5 and Singlem6 to Singlem17 actions differ only in name. The URL
        /// segment picks the view, for example /Singles/Singlem9 renders the view named Singlem9.
        /// </summary>
        public ActionResult Single1()
        {
            return View();
        }
        public ActionResult Single2()
        {
            return View();
        }
        public ActionResult Single3()
        {
            return View();
        }
        public ActionResult Single4()
        {
            return View();
        }
        public ActionResult Single5()
        {
            return View();
        }
        public ActionResult Singlem6()
        {
            return View();
        }
        public ActionResult Singlem7()
        {
            return View();
        }
        public ActionResult Singlem8()
        {
            return View();
        }
        public ActionResult Singlem9()
        {
            return View();
        }
        public ActionResult Singlem10()
        {
            return View();
        }
        public ActionResult Singlem11()
        {
            return View();
        }
        public ActionResult Singlem12()
        {
            return View();
        }
        public ActionResult Singlem13()
        {
            return View();
        }
        public ActionResult Singlem14()
        {
            return View();
        }
        public ActionResult Singlem15()
        {
            return View();
        }
        public ActionResult Singlem16()
        {
            return View();
        }
        public ActionResult Singlem17()
        {
            return View();
        }

    }
}
