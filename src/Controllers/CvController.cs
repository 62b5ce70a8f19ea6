/*
 * Renders the view named after its single action, without passing a model.
 */
using System.Web;
using System.Web.Mvc;

namespace Shoe_Store.Controllers
{
    public class CvController : Controller
    {
        //
        // GET: /Cv/

        public ActionResult bitf13m542()
        {
            return View();
        }

    }
}
