/*
 * Renders a view for each of its actions, using the view named after the action and passing no
 * model.
 */
using System;
using System.Web;
using System.Web.Mvc;

namespace Shoe_Store.Controllers
{
    public class ProductController : Controller
    {
        //
        // GET: /Product/
        public ActionResult Index()
        {
            return View();
        }

      
        public ActionResult Productm1()
        {
            return View();
        }
        public ActionResult Productm2()
        {
            return View();
        }
    }
}
