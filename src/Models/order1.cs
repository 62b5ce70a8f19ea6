/*
 * Holds the same fields and navigation properties as order. It has no constructor, so orderDetails
 * stays null until it is assigned.
 */
namespace Shoe_Store.Models
{
    using System;
    using System.Collections.Generic;
    
    public partial class order1
    {
        public int o_Id { get; set; }
        public Nullable<int> user_Id { get; set; }
        public string order_date { get; set; }
        public string approve_date { get; set; }
        public Nullable<int> total_price { get; set; }
    
        public virtual user user { get; set; }
        public virtual ICollection<orderDetail> orderDetails { get; set; }
    }
}
