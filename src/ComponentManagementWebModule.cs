/*
 * Registers the web layer of component management with the ABP module system. During
 * pre-configuration it lets data-annotation display names be localized and adds this assembly to
 * MVC so its Razor pages are found. During service configuration it adds the main-menu
 * contributor, serves the assembly's embedded files through the virtual file system, and sets up
 * an object mapper for this module. Page models pick that mapper through their object mapper
 * context. ABP runs PreConfigureServices before ConfigureServices, and the MVC builder settings
 * must be in place before MVC is built.
 */
using System.Reflection;
using Zalvotia.Ics.ComponentManagement.Localization;
using Zalvotia.Ics.ComponentManagement.Web.Menus;
using Microsoft.AspNetCore.Mvc.Localization;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.AspNetCore.Mvc.Localization;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap;
using Volo.Abp.AspNetCore.Mvc.UI.Theme.Shared;
using Volo.Abp.AutoMapper;
using Volo.Abp.Localization;
using Volo.Abp.Modularity;
using Volo.Abp.UI.Navigation;
using Volo.Abp.VirtualFileSystem;

namespace Zalvotia.Ics.ComponentManagement.Web
{
    [DependsOn(
        typeof(ComponentManagementApplicationContractsModule),
        typeof(AbpAspNetCoreMvcUiThemeSharedModule),
        typeof(AbpAutoMapperModule)
        )]
    public class ComponentManagementWebModule : AbpModule
    {
        public override void PreConfigureServices(ServiceConfigurationContext context)
        {
            context.Services.PreConfigure<AbpMvcDataAnnotationsLocalizationOptions>(options =>
            {
                // Display attribute names in this assembly, such as "ComponentInfoName", are
                // looked up as keys in ComponentManagementResource.
                options.AddAssemblyResource(
                    typeof(ComponentManagementResource),
                    typeof(ComponentManagementWebModule).Assembly
                    );
            });

            PreConfigure<IMvcBuilder>(mvcBuilder =>
            {
                // Without this, the Razor pages and page models compiled into this assembly would
                // not be found by MVC routing.
                mvcBuilder.AddApplicationPartIfNotExists(typeof(ComponentManagementWebModule).Assembly);
            });
        }

        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            Configure<AbpNavigationOptions>(options =>
            {
                options.MenuContributors.Add(new ComponentManagementMenuContributor());
            });

            Configure<AbpVirtualFileSystemOptions>(options =>
            {
                options.FileSets.AddEmbedded<ComponentManagementWebModule>();
            });

            // Registers a mapper keyed to this module type, which is the context that
            // ComponentManagementPageModel selects.
            context.Services.AddAutoMapperObjectMapper<ComponentManagementWebModule>();
            Configure<AbpAutoMapperOptions>(options =>
            {
                // The validate flag makes AutoMapper check every map found in this assembly, so a
                // destination member with no matching source causes a configuration error.
                options.AddMaps<ComponentManagementWebModule>(validate: true);
            });

            Configure<RazorPagesOptions>(options =>
            {
            });
        }
    }
}
