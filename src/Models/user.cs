/*
 * A site account holding contact details, a password hash and a type. Login only accepts the type
 * "admin".
 */
namespace Shoe_Store.Models
{
    using System.Collections.Generic;
    
    public partial class user
    {
        /// <summary>
        /// Starting with empty sets lets new users take related contacts, orders and products
        /// without null checks.
        /// </summary>
        public user()
        {
            this.contacts = new HashSet<contact>();
            this.orders = new HashSet<order>();
            this.products = new HashSet<product>();
        }
    
        public int user_Id { get; set; }
        public string uname { get; set; }
        public string cnic { get; set; }
        public string email { get; set; }
        public string address { get; set; }
        public string phone_no { get; set; }
        /// <summary>
        /// This holds the Crypto.HashPassword result rather than the plain password.
        /// </summary>
        public string password { get; set; }
        public string type { get; set; }
    
        public virtual ICollection<contact> contacts { get; set; }
        public virtual ICollection<order> orders { get; set; }
        public virtual ICollection<product> products { get; set; }
    }
}
