/*
 * Exercises the running store end to end over HTTP: storefront pages, registration and login,
 * contact messages, adding, editing and deleting products, and removing orders and members. One
 * shared HttpClient keeps the login cookie that the static constructor obtains, so every later
 * admin request is authenticated. Helpers post forms and report the path where redirects end,
 * scrape ids and antiforgery tokens from pages with regexes, and reach the SQLite database through
 * the sqlite3 tool to seed or inspect rows. Random name suffixes keep tests from colliding with
 * rows left by earlier runs.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

namespace Shoe_Store.Tests
{
    // Drives the site that tests/run starts on 127.0.0.1:$PORT, as a browser does.
    public class SiteTests
    {
        /// <summary>
        /// The port falls back to 8080 when PORT is unset; the trailing slash lets relative paths
        /// such as "Home/Login" resolve under the site root.
        /// </summary>
        static readonly HttpClient client = new HttpClient { BaseAddress = new Uri("http://127.0.0.1:" + (Environment.GetEnvironmentVariable("PORT") ?? "8080") + "/") };
        /// <summary>
        /// Fixed file content uploaded as a product image; tests compare the bytes served back with
        /// it.
        /// </summary>
        static readonly byte[] image = { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A, 1, 2, 3 };

        // The admin area needs a login: the tests' client registers a member and logs in once.
        static SiteTests()
        {
            // Login success is not asserted here, so a failed login would surface later as admin
            // pages redirecting away.
            string name = Unique("admin");
            Register(name, "secret");
            Post("Home/Login", "uname", name, "password", "secret");
        }

        /// <summary>
        /// Appends the first eight hex digits of a new GUID, giving names like "admin1a2b3c4d".
        /// </summary>
        static string Unique(string prefix) => prefix + Guid.NewGuid().ToString("N").Substring(0, 8);

        /// <summary>
        /// Blocks on the async call; a non-success status surfaces through .Result as an
        /// AggregateException.
        /// </summary>
        static string Get(string path) => client.GetStringAsync(path).Result;

        // Posts the form and returns the path that its redirects end on.
        static string Post(string path, HttpContent form)
        {
            HttpResponseMessage response = client.PostAsync(path, form).Result;
            response.EnsureSuccessStatusCode();
            // After HttpClient follows redirects, RequestMessage is the last request it sent, so
            // this is where the POST landed, such as /Admin/Main.
            return response.RequestMessage.RequestUri.AbsolutePath;
        }

        static string Post(string path, params string[] fields)
        {
            var pairs = new List<KeyValuePair<string, string>>();
            // Fields alternate name and value; an odd count throws on the last, unpaired name.
            for (int i = 0; i < fields.Length; i += 2)
                pairs.Add(new KeyValuePair<string, string>(fields[i], fields[i + 1]));
            return Post(path, new FormUrlEncodedContent(pairs));
        }

        // The id in the first link to action after text on page.
        static string IdAfter(string page, string text, string action) =>
            Regex.Match(Get(page), Regex.Escape(text) + ".*?/Admin/" + action + "/(\\d+)", RegexOptions.Singleline).Groups[1].Value;

        /// <summary>
        /// Returns the path the registration redirects to, which the login test expects to be
        /// /Home/Account.
        /// </summary>
        static string Register(string name, string password) =>
            Post("Home/SaveData", "uname", name, "email", name + "@example.com", "password", password, "address", "Lahore", "cnic", "35202", "phone_no", "0300");

        // Posts the product form with file (none when null) and returns the path that it ends on.
        static string SaveProduct(string name, string file, byte[] content)
        {
            var form = new MultipartFormDataContent();
            // Name/value pairs, each sent as its own multipart text part.
            string[] fields = { "sub_name", name, "code_num", "R1", "color", "Red", "size", "42", "stock", "5", "t_amount", "99" };
            for (int i = 0; i < fields.Length; i += 2)
                form.Add(new StringContent(fields[i + 1]), fields[i]);
            if (file != null)
                form.Add(new ByteArrayContent(content), "file", file);
            return Post("Admin/SaveProductAdmin", form);
        }

        static string AddProduct(string name)
        {
            // A successful save redirects to /Admin/Main; the new row's id is then read from the
            // first Update link after the name on that page.
            Assert.Equal("/Admin/Main", SaveProduct(name, name + ".png", image));
            return IdAfter("Admin/Main", name, "Update");
        }

        // Presses the Delete button whose form posts to action, on page.
        static string PressDelete(string page, string action) =>
            Post(action, "__RequestVerificationToken", Regex.Match(Get(page), Regex.Escape(action) + "\".*?value=\"([^\"]+)\"", RegexOptions.Singleline).Groups[1].Value);

        static string Sql(string commands)
        {
            // Goes four levels up from the test output folder to the site's database file; sqlite3
            // is found through PATH.
            var sqlite = Process.Start(new ProcessStartInfo("sqlite3", Path.Combine(AppContext.BaseDirectory, "../../../../src/App_Data/shoestore.db"))
                { RedirectStandardInput = true, RedirectStandardOutput = true });
            sqlite.StandardInput.Write(commands);
            // Closing stdin ends the script, so sqlite3 exits and ReadToEnd can return.
            sqlite.StandardInput.Close();
            // Returns whatever the commands print, trimmed, such as the row id from
            // last_insert_rowid().
            return sqlite.StandardOutput.ReadToEnd().Trim();
        }

        [Fact]
        public void StorefrontPagesShowTheirHeadings()
        {
            Assert.Contains("<h2>Shoe Store</h2>", Get(""));
            Assert.Contains("<h2>Shoe Store</h2>", Get("Home/Index"));
            Assert.Contains("<h2>Products</h2>", Get("Product/Index"));
            Assert.Contains("<h2>Singles</h2>", Get("Singles/Index"));
            Assert.Contains("<h2>CV</h2>", Get("Cv/bitf13m542"));
            // Each page's heading equals its action name, so Singles/Single3 must show
            // <h2>Single3</h2>.
            foreach (string page in ("Home/Index1 Home/Four Home/About Home/Checkout Home/Single Product/Productm1 Product/Productm2 Singles/Single1 Singles/Single2 Singles/Single3 Singles/Single4 Singles/Single5 " +
                "Singles/Singlem6 Singles/Singlem7 Singles/Singlem8 Singles/Singlem9 Singles/Singlem10 Singles/Singlem11 Singles/Singlem12 Singles/Singlem13 Singles/Singlem14 Singles/Singlem15 Singles/Singlem16 Singles/Singlem17").Split(' '))
                Assert.Contains("<h2>" + page.Split('/')[1] + "</h2>", Get(page));
        }

        [Fact]
        public void RegisteredMemberLogsInToTheAdminAreaOnlyWithTheRightPassword()
        {
            string name = Unique("member");
            Assert.Equal("/Home/Account", Register(name, "secret"));
            Assert.Equal("/Admin/Index", Post("Home/Login", "uname", name, "password", "secret"));
            // A wrong password lands back on /Home/Account instead of the admin area.
            Assert.Equal("/Home/Account", Post("Home/Login", "uname", name, "password", "wrong"));
            // The stored password must differ from the text that was typed.
            Assert.NotEqual("secret", Sql(".param set :name " + name + "\nselect password from user where uname = :name;"));
            // A fresh HttpClient carries no login cookie, so Admin/Main must redirect it to
            // /Home/Account.
            Assert.Equal("/Home/Account", new HttpClient().GetAsync(client.BaseAddress + "Admin/Main").Result.RequestMessage.RequestUri.AbsolutePath);
        }

        [Fact]
        public void ContactMessageIsListedOnContactAndViewcontact()
        {
            string subject = Unique("subject");
            Assert.Equal("/Home/Contact", Post("Home/SaveContacter", "con_name", "Sara", "email", "sara@example.com", "subject", subject, "message", "Nice shoes"));
            Assert.Contains(subject, Get("Home/Contact"));
            Assert.Contains(subject, Get("Admin/Viewcontact"));
        }

        [Fact]
        public void AddedProductIsListedWithItsImage()
        {
            string name = Unique("runner");
            AddProduct(name);
            // The admin index refers to the image under /pimg/ by its uploaded file name.
            Assert.Contains("/pimg/" + name + ".png", Get("Admin/Index"));
            Assert.Equal(image, client.GetByteArrayAsync("pimg/" + name + ".png").Result);
            // A second upload under the same file name still saves, yet the next check requires
            // the first file's bytes to be kept.
            Assert.Equal("/Admin/Main", SaveProduct(Unique("runner"), name + ".png", new byte[] { 1 }));
            Assert.Equal(image, client.GetByteArrayAsync("pimg/" + name + ".png").Result);
            // No file, or a file not named as an image, sends the form back to /Admin/Add.
            Assert.Equal("/Admin/Add", SaveProduct(Unique("runner"), null, null));
            Assert.Equal("/Admin/Add", SaveProduct(Unique("runner"), "notes.txt", image));
        }

        [Fact]
        public void EditOKChangesTheProduct()
        {
            string name = Unique("runner"), newName = Unique("walker");
            string id = AddProduct(name);
            // The edit keeps the current image by posting its file name in images instead of
            // uploading a file.
            Assert.Equal("/Admin/Main", Post("Admin/EditOK/" + id, "sub_name", newName, "code_num", "W2", "color", "Blue", "size", "43", "stock", "3", "t_amount", "120", "images", name + ".png"));
            string main = Get("Admin/Main");
            Assert.Contains(newName, main);
            // Matches the whole cell, because the kept image file name still contains the old name
            // elsewhere on the page.
            Assert.DoesNotContain("<td>" + name + "</td>", main);
        }

        [Fact]
        public void DeletedProductIsGone()
        {
            string name = Unique("runner");
            string id = AddProduct(name);
            // A plain GET to Delete must leave the product in place; only the form post with its
            // antiforgery token removes it.
            client.GetAsync("Admin/Delete/" + id).Wait();
            Assert.Contains(name, Get("Admin/Main"));
            // The token is taken from the first value attribute after the form's action on the
            // page.
            PressDelete("Admin/Main", "/Admin/Delete/" + id);
            Assert.DoesNotContain(name, Get("Admin/Main"));
        }

        [Fact]
        public void OrderDetailIsListedAndRemoved()
        {
            // Inserts an order line directly into the database and builds its delete link from the
            // new row id.
            string link = "/Admin/admindelorder/" + Sql("insert into orderDetail (item, quantity_packs, price, o_Id, size, color) values ('Boots', 2, 198, 1, '42', 'Red'); select last_insert_rowid();");
            Assert.Contains(link, Get("Admin/Vieworder"));
            PressDelete("Admin/Vieworder", link);
            Assert.DoesNotContain(link, Get("Admin/Vieworder"));
        }

        [Fact]
        public void DeletedMemberIsGone()
        {
            string name = Unique("member");
            Register(name, "secret");
            // The member id comes from the first Delete1 link after the name; that row's delete
            // form is then submitted.
            PressDelete("Admin/ViewMembers", "/Admin/Delete1/" + IdAfter("Admin/ViewMembers", name, "Delete1"));
            Assert.DoesNotContain(name, Get("Admin/ViewMembers"));
        }
    }
}
