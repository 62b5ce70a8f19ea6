/*
 * Holds one contact-form message: its id, sender name, email, subject and text, plus an optional
 * link to the user who sent it.
 */
namespace Shoe_Store.Models
{
    using System;
    
    public partial class contact
    {
        public int con_Id { get; set; }
        public Nullable<int> user_Id { get; set; }
        public string con_name { get; set; }
        public string email { get; set; }
        public string subject { get; set; }
        public string message { get; set; }
    
        public virtual user user { get; set; }
    }
}
