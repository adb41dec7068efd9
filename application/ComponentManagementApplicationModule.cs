/*
 * Wires the module. It registers the SQLite-backed context and this assembly's AutoMapper
 * profiles, then at startup creates the database and seeds pedestals once.
 */
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.AutoMapper;
using Volo.Abp.Modularity;
using Zalvotia.Ics.PrefabricationYard.Pedestals;

namespace Zalvotia.Ics.ComponentManagement
{
    public class ComponentManagementApplicationContractsModule : AbpModule
    {
    }

    [DependsOn(
        typeof(ComponentManagementApplicationContractsModule),
        typeof(AbpAutoMapperModule)
        )]
    public class ComponentManagementApplicationModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            // The path comes from the "Default" connection string, so a host or test setting can
            // point each run at its own database file.
            context.Services.AddDbContext<ComponentManagementDbContext>((services, options) =>
                options.UseSqlite(services.GetRequiredService<IConfiguration>().GetConnectionString("Default")));
            Configure<AbpAutoMapperOptions>(options => options.AddMaps<ComponentManagementApplicationModule>(validate: true));
        }

        public override void OnApplicationInitialization(ApplicationInitializationContext context)
        {
            using var scope = context.ServiceProvider.CreateScope();
            var dbContext = scope.ServiceProvider.GetRequiredService<ComponentManagementDbContext>();
            // EnsureCreated returns true only when it has just created the database. An existing
            // file keeps its rows and skips seeding, so pedestals are not added twice.
            if (dbContext.Database.EnsureCreated())
            {
                // Each child value under Pedestals becomes one pedestal name; for example, two
                // children give two rows, and EF Core assigns their Guid keys.
                var names = context.ServiceProvider.GetRequiredService<IConfiguration>().GetSection("Pedestals").GetChildren();
                dbContext.Pedestals.AddRange(names.Select(name => new Pedestal { Name = name.Value }));
                dbContext.SaveChanges();
            }
        }
    }
}
