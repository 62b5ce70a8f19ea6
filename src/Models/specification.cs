/*
 * Entity for a size and colour specification, tied to at most one category and to the orders that
 * reference it.
 */
namespace Shoe_Store.Models
{
    using System;
    using System.Collections.Generic;
    
    public class specification
    {
        public specification()
        {
            this.orders = new HashSet<order>();
        }
    
        public int s_Id { get; set; }
        /// <summary>
        /// Nullable, so a specification may exist without a category.
        /// </summary>
        public Nullable<int> c_Id { get; set; }
        public string size { get; set; }
        public string color { get; set; }
    
        public virtual category category { get; set; }
        public virtual ICollection<order> orders { get; set; }
    }
}
