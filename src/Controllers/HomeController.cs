/*
 * Handles the public site pages, registration, the contact form and admin sign-in. Most actions
 * render a view without a model; Contact passes the stored contact messages. SaveData stores a new
 * user with a hashed password. Login checks the submitted credentials against those hashes and, on
 * success, issues the cookie that AdminController's [Authorize] requires. Form values are read
 * straight from Request[], and a shared context is disposed with the controller.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Helpers;
using System.Web.Security;
using System.Web.Script.Serialization;
using System.Web.Http;
using System.Runtime.Serialization.Json;
using System.Data.SqlClient;
using System.Data.Entity;
using Shoe_Store.Models;

namespace Shoe_Store.Controllers
{
    public class HomeController : Controller
    {
        /// <summary>
        /// A single context is used by Contact, Login, SaveData and SaveContacter and is released
        /// in Dispose.
        /// </summary>
        shoestoreEntities13 dc = new shoestoreEntities13();

        public ActionResult Index()
        {
            return View();
        }
        //
        // GET: /Home/
        public ActionResult Index1()
        {
            return View();
        }
        public ActionResult Four()
        {
            return View();
        }
        public ActionResult About()
        {
            return View();
        }
        public ActionResult Account()
        {
            return View();
        }
        public ActionResult Checkout()
        {
            return View();
        }
        public ActionResult Contact()
        {
            return View(dc.contacts.ToList());
        }
        public ActionResult Register()
        {
            return View();
        }
        public ActionResult Single()
        {
            return View();
        }
        public ActionResult Login()
        {
            string uname, password;
            uname = Request["uname"];
            password = Request["password"];
            // Only rows whose uname matches and whose type is "admin" are loaded. ToList brings
            // them into memory because Crypto.VerifyHashedPassword cannot run in SQL. Any succeeds
            // if any loaded row's stored hash accepts the submitted password.
            if (dc.users.Where(x => x.uname == uname && x.type == "admin").ToList().Any(x => Crypto.VerifyHashedPassword(x.password, password)))
            {
                // false makes this a session cookie, which is not kept after the browser closes.
                FormsAuthentication.SetAuthCookie(uname, false);
                return RedirectToAction("../Admin/Index");
            }
            else
            {
                // A failed check returns to the Account page without any message.
                return RedirectToAction("Account");
            }
        }


        public ActionResult SaveData()
        {
            string uname, email, password, address, cnic, phone_no;
            uname = Request["uname"];
            email = Request["email"];
            password = Request["password"];
            address = Request["address"];
            cnic = Request["cnic"];
            phone_no = Request["phone_no"];
            user usr = new user();
            usr.uname = uname;
            usr.email = email;
            // The salted hash stored here is the value that Login later passes to
            // VerifyHashedPassword.
            usr.password = Crypto.HashPassword(password);
            usr.address = address;
            usr.cnic = cnic;
            usr.phone_no= phone_no;
            // Each account created by this action gets type "admin", which is the only type Login
            // accepts.
            usr.type = "admin";
            dc.users.Add(usr);
            dc.SaveChanges();
              return RedirectToAction("Account");


        }


        public ActionResult SaveContacter()
        {
            string con_name,email,subject,message;
            con_name = Request["con_name"];
            email = Request["email"];
            subject = Request["subject"];
            message = Request["message"];
            contact con = new contact();
            // Every saved message gets the fixed user_Id 1, whoever sent it.
            con.user_Id = 1;
            con.con_name = con_name;
             con.email = email;
             con.subject = subject;
             con.message = message;
            dc.contacts.Add(con);
            dc.SaveChanges();
            // This redirect shows the Contact page again, which lists all stored messages
            // including the new one.
            return RedirectToAction("Contact", "Home");


        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) dc.Dispose();
            base.Dispose(disposing);
        }
    }
}
