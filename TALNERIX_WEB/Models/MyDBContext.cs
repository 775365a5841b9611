/*
 * Entity Framework context whose only mapped table is users, which sign-in queries.
 */
using Microsoft.EntityFrameworkCore;

namespace ElnoTix.Models
{
    public class MyDBContext : DbContext
    {
        public MyDBContext(DbContextOptions<MyDBContext> options) : base(options)
        {
        }

        public DbSet<Users> users { get; set; }
    }
}
