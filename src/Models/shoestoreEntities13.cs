/*
 * The Entity Framework context that the controllers query through its five table sets.
 */
namespace Shoe_Store.Models
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public partial class shoestoreEntities13 : DbContext
    {
        /// <summary>
        /// "name=" makes Entity Framework read this connection string from configuration and throw
        /// if it is missing.
        /// </summary>
        public shoestoreEntities13()
            : base("name=shoestoreEntities13")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Throwing here stops Code First from building the model, so the mapping must come
            // from the model named in that connection string.
            throw new UnintentionalCodeFirstException();
        }
    
        public DbSet<contact> contacts { get; set; }
        public DbSet<order> orders { get; set; }
        public DbSet<orderDetail> orderDetails { get; set; }
        public DbSet<product> products { get; set; }
        public DbSet<user> users { get; set; }
    }
}
