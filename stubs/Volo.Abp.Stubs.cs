// Stand-in for the ABP packages that are not served here (their namespaces below), handing on to ASP.NET Core
// and AutoMapper.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using AutoMapper;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.FileProviders;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Options;
using Volo.Abp.AspNetCore.Mvc.Localization;
using Volo.Abp.AutoMapper;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Modularity;
using Volo.Abp.ObjectMapping;

namespace Volo.Abp.AspNetCore.Mvc.Localization
{
    public class AbpMvcDataAnnotationsLocalizationOptions
    {
        public Dictionary<Assembly, Type> AssemblyResources { get; } = new();

        public void AddAssemblyResource(Type resourceType, params Assembly[] assemblies)
        {
            foreach (var assembly in assemblies)
            {
                AssemblyResources[assembly] = resourceType;
            }
        }
    }
}

namespace Volo.Abp.AspNetCore.Mvc.UI.Theme.Shared
{
    public class AbpAspNetCoreMvcUiThemeSharedModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            var resources = context.Services.ExecutePreConfiguredActions<AbpMvcDataAnnotationsLocalizationOptions>().AssemblyResources;
            var mvcBuilder = context.Services.AddRazorPages().AddDataAnnotationsLocalization(options =>
                options.DataAnnotationLocalizerProvider = (type, factory) => factory.Create(resources.GetValueOrDefault(type.Assembly, type)));
            context.Services.ExecutePreConfiguredActions(mvcBuilder);
        }
    }
}

namespace Microsoft.Extensions.DependencyInjection
{
    public static class AbpServiceCollectionExtensions
    {
        public static void AddApplicationPartIfNotExists(this IMvcBuilder mvcBuilder, Assembly assembly)
        {
            if (mvcBuilder.PartManager.ApplicationParts.All(part => part.Name != assembly.GetName().Name))
            {
                mvcBuilder.AddApplicationPart(assembly);
            }
        }

        public static void AddAutoMapperObjectMapper<TContext>(this IServiceCollection services) =>
            services.AddTransient<IObjectMapper<TContext>, AutoMapperObjectMapper<TContext>>();
    }
}

namespace Volo.Abp.AspNetCore.Mvc.UI.RazorPages
{
    public abstract class AbpPageModel : PageModel
    {
        public IAbpLazyServiceProvider LazyServiceProvider => HttpContext.RequestServices.GetRequiredService<IAbpLazyServiceProvider>();

        protected Type LocalizationResourceType { get; set; }

        protected Type ObjectMapperContext { get; set; }

        /// <summary>
        /// ABP falls back to the plain IObjectMapper when ObjectMapperContext is null, but this
        /// stub always builds IObjectMapper of that type, so the context type must be set.
        /// </summary>
        protected IObjectMapper ObjectMapper => (IObjectMapper)LazyServiceProvider.LazyGetRequiredService(typeof(IObjectMapper<>).MakeGenericType(ObjectMapperContext));

        protected NoContentResult NoContent() => new NoContentResult();
    }
}

namespace Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form
{
    public class SelectItemsAttribute : Attribute
    {
        /// <summary>
        /// The stub discards the property name, whereas ABP's attribute keeps it so its select tag
        /// helper can fill the options from that list.
        /// </summary>
        public SelectItemsAttribute(string itemsListPropertyName)
        {
        }
    }
}

namespace Volo.Abp.ObjectMapping
{
    public interface IObjectMapper
    {
        TDestination Map<TSource, TDestination>(TSource source);
    }

    public interface IObjectMapper<TContext> : IObjectMapper
    {
    }
}

namespace Volo.Abp.AutoMapper
{
    public class AbpAutoMapperOptions
    {
        public Dictionary<Assembly, bool> Maps { get; } = new();

        public void AddMaps<TModule>(bool validate) => Maps[typeof(TModule).Assembly] = validate;
    }

    public class AbpAutoMapperModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            context.Services.AddSingleton(services => new MapperConfiguration(configuration =>
                configuration.AddMaps(services.GetRequiredService<IOptions<AbpAutoMapperOptions>>().Value.Maps.Keys)).CreateMapper());
        }

        public override void OnApplicationInitialization(ApplicationInitializationContext context)
        {
            foreach (var map in context.ServiceProvider.GetRequiredService<IOptions<AbpAutoMapperOptions>>().Value.Maps.Where(map => map.Value))
            {
                new MapperConfiguration(configuration => configuration.AddMaps(map.Key)).AssertConfigurationIsValid();
            }
        }
    }

    public class AutoMapperObjectMapper<TContext> : IObjectMapper<TContext>
    {
        private readonly IMapper _mapper;

        public AutoMapperObjectMapper(IMapper mapper)
        {
            _mapper = mapper;
        }

        public TDestination Map<TSource, TDestination>(TSource source) => _mapper.Map<TSource, TDestination>(source);
    }
}

namespace Volo.Abp.UI.Navigation
{
    public static class StandardMenus
    {
        public const string Main = "Main";
    }

    public interface IMenuContributor
    {
        Task ConfigureMenuAsync(MenuConfigurationContext context);
    }

    public class AbpNavigationOptions
    {
        public List<IMenuContributor> MenuContributors { get; } = new();
    }

    public class ApplicationMenuItem
    {
        public ApplicationMenuItem(string name, string displayName, string url = null)
        {
            Name = name;
            DisplayName = displayName;
            Url = url;
        }

        public string Name { get; }

        public string DisplayName { get; }

        public string Url { get; }

        public List<ApplicationMenuItem> Items { get; } = new();

        public void AddItem(ApplicationMenuItem item) => Items.Add(item);
    }

    public class ApplicationMenu : ApplicationMenuItem
    {
        public ApplicationMenu(string name) : base(name, name)
        {
        }
    }

    public class MenuConfigurationContext
    {
        private readonly IServiceProvider _services;

        public MenuConfigurationContext(ApplicationMenu menu, IServiceProvider services)
        {
            Menu = menu;
            _services = services;
        }

        public ApplicationMenu Menu { get; }

        public IStringLocalizer GetLocalizer<T>() => _services.GetRequiredService<IStringLocalizer<T>>();

        // The permission stand-in (there is no sign-in): a name listed under Permissions is granted.
        public Task<bool> IsGrantedAsync(string name) =>
            Task.FromResult(_services.GetRequiredService<IConfiguration>().GetSection("Permissions").GetChildren().Any(permission => permission.Value == name));
    }

    public class MenuManager : ITransientDependency
    {
        private readonly IServiceProvider _services;

        public MenuManager(IServiceProvider services)
        {
            _services = services;
        }

        /// <summary>
        /// Items come back in the order contributors added them. ABP's MenuManager also sorts items
        /// and removes empty ones, which this stub does not do.
        /// </summary>
        public async Task<ApplicationMenu> GetAsync(string name)
        {
            var context = new MenuConfigurationContext(new ApplicationMenu(name), _services);
            foreach (var contributor in _services.GetRequiredService<IOptions<AbpNavigationOptions>>().Value.MenuContributors)
            {
                await contributor.ConfigureMenuAsync(context);
            }
            return context.Menu;
        }
    }
}

namespace Volo.Abp.VirtualFileSystem
{
    public class AbpVirtualFileSystemOptions
    {
        public VirtualFileSetList FileSets { get; } = new();
    }

    public class VirtualFileSetList : List<IFileProvider>
    {
        public void AddEmbedded<T>() => Add(new EmbeddedFileProvider(typeof(T).Assembly));
    }
}

namespace Volo.Abp.Application.Dtos
{
    public class ListResultDto<T>
    {
        /// <summary>
        /// A null list stays null here, whereas ABP's ListResultDto reads a null Items back as an
        /// empty list.
        /// </summary>
        public ListResultDto(IReadOnlyList<T> items)
        {
            Items = items;
        }

        public IReadOnlyList<T> Items { get; }
    }
}
