/*
 * Carries the same properties as orderDetail, including the sr_no key and the o_Id link to order.
 */
namespace Shoe_Store.Models
{
    using System;
    
    public partial class orderd1
    {
        public int sr_no { get; set; }
        public string item { get; set; }
        public Nullable<int> quantity_packs { get; set; }
        public Nullable<int> price { get; set; }
        public Nullable<int> o_Id { get; set; }
        public string size { get; set; }
        public string color { get; set; }
    
        public virtual order order { get; set; }
    }
}
