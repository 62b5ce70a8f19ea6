/*
 * Entity for a category row, with names, code and image, an optional owning user, and the
 * specifications linked to it.
 */
namespace Shoe_Store.Models
{
    using System;
    using System.Collections.Generic;
    
    public class category
    {
        public category()
        {
            // Starts with an empty set so new categories can take specifications before saving.
            this.specifications = new HashSet<specification>();
        }
    
        public int c_Id { get; set; }
        public Nullable<int> user_Id { get; set; }
        public string cname { get; set; }
        public string sub_cname { get; set; }
        public string code_num { get; set; }
        public string image { get; set; }
    
        public virtual user user { get; set; }
        public virtual ICollection<specification> specifications { get; set; }
    }
}
