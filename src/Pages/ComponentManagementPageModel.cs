/*
 * Base page model that points localization and object mapping at this module for every derived
 * page.
 */
using Zalvotia.Ics.ComponentManagement.Localization;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

namespace Zalvotia.Ics.ComponentManagement.Web.Pages
{
    /* Inherit your PageModel classes from this class.
     */
    public abstract class ComponentManagementPageModel : AbpPageModel
    {
        protected ComponentManagementPageModel()
        {
            LocalizationResourceType = typeof(ComponentManagementResource);
            // This selects the mapper registered for ComponentManagementWebModule, so
            // ObjectMapper.Map in derived pages uses this assembly's profile.
            ObjectMapperContext = typeof(ComponentManagementWebModule);
        }
    }
}
