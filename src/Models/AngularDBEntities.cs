/*
 * An Entity Framework context that reads and writes Employee rows through the connection string
 * named AngularDBEntities.
 */
using System.Data.Entity;

namespace AngularJSCURD.Models
{
    public class AngularDBEntities : DbContext
    {
        public AngularDBEntities() : base("name=AngularDBEntities") { }

        public DbSet<Employee> Employees { get; set; }
    }
}
