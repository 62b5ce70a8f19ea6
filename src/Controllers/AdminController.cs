/*
 * Serves the back office that only signed-in users can reach. The list actions load a whole table
 * (products, order details, users or contacts) into memory and hand it to a view. The POST actions
 * delete, edit or add rows and then redirect to the matching list action. The actions that touch
 * data share one shoestoreEntities13 context, which is created with the controller and disposed
 * with it. SaveProductAdmin stores the uploaded image under ~/pimg/ before it inserts the product
 * row that names that file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.IO;
using Shoe_Store.Models;
using System.Data.Entity;

namespace Shoe_Store.Controllers
{
    /// <summary>
    /// Every action here needs an authenticated user. HomeController.Login provides one by issuing
    /// the forms-authentication cookie.
    /// </summary>
    [Authorize]
    public class AdminController : Controller
    {

         /// <summary>
         /// Each request gets a new controller and so a new context. Changes tracked during the
         /// request are committed by the SaveChanges calls below, and Dispose releases the context.
         /// </summary>
         shoestoreEntities13 dc = new shoestoreEntities13();
         //
         // GET: /Admin/
         public ActionResult Index()
        {
            IEnumerable<product> model = dc.products.ToList();
            return View(model);
        }
        //
        // GET: /Admin/Add
        public ActionResult Add()
        {
            return View();
        }
        /// <summary>
        /// Main renders the same full products list as Index. The product delete, edit and add
        /// actions redirect here.
        /// </summary>
        public ActionResult Main()
        {
           
            return View(dc.products.ToList());
        }
        public ActionResult Vieworder()
        {
            return View(dc.orderDetails.ToList());
        }
        public ActionResult ViewMembers()
        {
            return View(dc.users.ToList());
        }
        public ActionResult Viewcontact()
        {
            return View(dc.contacts.ToList());
        }

        public ActionResult AdminPartialHeader()
            {
            return PartialView();
            }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Delete(int id)
        {
            // FirstOrDefault yields null when no product has this p_Id, so an unknown id returns
            // 404 rather than throwing in Remove.
            product m = dc.products.Where(x => x.p_Id == id).FirstOrDefault();
            if (m == null) return HttpNotFound();
            dc.products.Remove(m);
            dc.SaveChanges();
            return RedirectToAction("Main");
        }
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Delete1(int id)
        {
            // The user is looked up by user_Id. A missing row gives 404, as in Delete.
            user m = dc.users.Where(x => x.user_Id == id).FirstOrDefault();
            if (m == null) return HttpNotFound();
            dc.users.Remove(m);
            dc.SaveChanges();
            return RedirectToAction("ViewMembers");
        }





        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult admindelorder(int id)
        {
            // Order detail rows are keyed by sr_no, so the id posted from the order list must be
            // that value.
            orderDetail m = dc.orderDetails.Where(x => x.sr_no == id).FirstOrDefault();
            if (m == null) return HttpNotFound();
            dc.orderDetails.Remove(m);
            dc.SaveChanges();
            return RedirectToAction("Vieworder");
        }
        public ActionResult Update(int id)
        {
            product m = dc.products.Where(s => s.p_Id == id).FirstOrDefault();
            if (m == null) return HttpNotFound();
            return View(m);
        }
        [HttpPost]
        public ActionResult EditOK(int id)
        {
            // Seven fields are overwritten from the posted form. Request[] returns null for a key
            // that is absent from every collection, so an omitted field clears that property.
            // cname and user_Id keep their stored values.
            product m = dc.products.Where(s => s.p_Id == id).FirstOrDefault();
            if (m == null) return HttpNotFound();
            m.sub_name = Request["sub_name"];
            m.code_num = Request["code_num"];
            m.color = Request["color"];
            m.size = Request["size"];
            m.stock = Request["stock"];
            m.t_amount = Request["t_amount"];
            m.images = Request["images"];
            dc.SaveChanges();
            return RedirectToAction("Main");
        }

        [HttpPost]
        public ActionResult SaveProductAdmin(HttpPostedFileBase file)
        {
            string sub_name, code_num, color, size, stock, t_amount;
            sub_name = Request["sub_name"];
            code_num = Request["code_num"];
            color = Request["color"];
            size = Request["size"];
            stock = Request["stock"];
            t_amount = Request["t_amount"];
            string fname, path;
            // ToLower makes the check case-insensitive, so "A.JPG" gives ".jpg" and passes. A
            // missing file or any other extension sends the user back to Add, and nothing is
            // saved.
            if (file == null || !new[] { ".jpg", ".jpeg", ".png", ".gif" }.Contains(Path.GetExtension(file.FileName).ToLower()))
                return RedirectToAction("Add");
            // GetFileName drops any client path. If that name already exists in ~/pimg/, it is
            // replaced by a GUID in "N" form (32 hex digits) plus the original extension, so the
            // existing file is not overwritten.
            fname = Path.GetFileName(file.FileName);
            if (System.IO.File.Exists(Server.MapPath("~/pimg/" + fname)))
                fname = Guid.NewGuid().ToString("N") + Path.GetExtension(fname);
            path = Server.MapPath("~/pimg/" + fname);
            file.SaveAs(path);
            product newProduct = new product();
             // Every product added here gets the fixed user_Id 1 and the category "Men".
             newProduct.user_Id =1;
            newProduct.cname = "Men";
            newProduct.sub_name = sub_name;
            newProduct.code_num = code_num;
            newProduct.color = color;
            newProduct.size = size;
            newProduct.stock = stock;
            newProduct.t_amount = t_amount;
            // Only the file name is stored. Views must prefix ~/pimg/ to locate the image.
            newProduct.images = fname;
            dc.products.Add(newProduct);
            dc.SaveChanges();
            return RedirectToAction("Main" , "Admin");
        }

        protected override void Dispose(bool disposing)
        {
            // The context is released only on an explicit dispose, not when disposing is false.
            if (disposing) dc.Dispose();
            base.Dispose(disposing);
        }
    }
}
