/*
 * Builds the web app from the host module, runs module initialization on the built service
 * provider, then serves static files and Razor Pages.
 */
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.FileProviders;
using Microsoft.Extensions.Options;
using Volo.Abp.Modularity;
using Volo.Abp.VirtualFileSystem;
using Zalvotia.Ics.ComponentManagement;
using Zalvotia.Ics.ComponentManagement.Web;

var builder = WebApplication.CreateBuilder(args);
var application = await builder.Services.AddApplicationAsync<ComponentManagementWebHostModule>();
var app = builder.Build();
await application.InitializeAsync(app.Services);

var fileSets = app.Services.GetRequiredService<IOptions<AbpVirtualFileSystemOptions>>().Value.FileSets;
// This file provider replaces the default web root, so static files come only from the registered
// virtual file sets, searched in list order.
app.UseStaticFiles(new StaticFileOptions { FileProvider = new CompositeFileProvider(fileSets) });
app.MapRazorPages();
app.Run();

[DependsOn(
    typeof(ComponentManagementWebModule),
    typeof(ComponentManagementApplicationModule)
    )]
public class ComponentManagementWebHostModule : AbpModule
{
}
