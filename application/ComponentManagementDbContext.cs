/*
 * EF Core context exposing the component and pedestal tables. No navigation links them, so the
 * pedestal a component occupies is known only through its PedestalId value.
 */
using Microsoft.EntityFrameworkCore;
using Zalvotia.Ics.ComponentManagement.Componens;
using Zalvotia.Ics.PrefabricationYard.Pedestals;

namespace Zalvotia.Ics.ComponentManagement
{
    public class ComponentManagementDbContext : DbContext
    {
        public ComponentManagementDbContext(DbContextOptions<ComponentManagementDbContext> options)
            : base(options)
        {
        }

        public DbSet<ComponentInfo> ComponentInfos { get; set; }

        public DbSet<Pedestal> Pedestals { get; set; }
    }
}
