/*
 * Entity Framework context exposing one queryable set per entity type; its model must come from
 * the configured connection, since code-first model building is blocked.
 */
namespace Shoe_Store.Models
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public class shoestoreEntities6 : DbContext
    {
        public shoestoreEntities6()
            : base("name=shoestoreEntities6")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Throws if Entity Framework tries to derive the model from these classes by
            // convention.
            throw new UnintentionalCodeFirstException();
        }
    
        public DbSet<category> categories { get; set; }
        public DbSet<order> orders { get; set; }
        public DbSet<orderDetail> orderDetails { get; set; }
        public DbSet<product> products { get; set; }
        public DbSet<specification> specifications { get; set; }
        public DbSet<user> users { get; set; }
    }
}
