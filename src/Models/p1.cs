/*
 * Holds the same properties as product: the p_Id key, an optional user, and string fields for
 * category, name, code, size, colour, stock, amount and image.
 */
namespace Shoe_Store.Models
{
    using System;
    
    public partial class p1
    {
        public int p_Id { get; set; }
        public Nullable<int> user_Id { get; set; }
        public string cname { get; set; }
        public string sub_name { get; set; }
        public string code_num { get; set; }
        public string size { get; set; }
        public string color { get; set; }
        public string stock { get; set; }
        public string t_amount { get; set; }
        public string images { get; set; }
    
        public virtual user user { get; set; }
    }
}
