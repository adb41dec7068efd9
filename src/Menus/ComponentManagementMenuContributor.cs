/*
 * Adds a "Component Management" group to the main menu. The group gets a component info entry only
 * when the current user holds the permission with that entry's name. The group is left out
 * entirely when it has no children, so users without access see no empty heading.
 */
using Zalvotia.Ics.ComponentManagement.Localization;
using System.Threading.Tasks;
using Volo.Abp.UI.Navigation;

namespace Zalvotia.Ics.ComponentManagement.Web.Menus
{
    public class ComponentManagementMenuContributor : IMenuContributor
    {
        public async Task ConfigureMenuAsync(MenuConfigurationContext context)
        {
            if (context.Menu.Name == StandardMenus.Main)
            {
                await ConfigureMainMenuAsync(context).ConfigureAwait(false);
            }
        }

        private async Task ConfigureMainMenuAsync(MenuConfigurationContext context)
        {
            var l = context.GetLocalizer<ComponentManagementResource>();
            var group = new ApplicationMenuItem(ComponentManagementMenus.Prefix, l["Menu:ComponentManagement"]);

            // The menu item name doubles as the permission name here.
            var canEditComponentInfo = await context.IsGrantedAsync(ComponentManagementMenus.ComponentInfo).ConfigureAwait(false);
            if (canEditComponentInfo)
            {
                group.AddItem(new ApplicationMenuItem(ComponentManagementMenus.ComponentInfo, l["Menu:ComponentInfo"], "/ComponentManagement/Componens/ComponentInfo"));
            }
           
            // Adding the group only when it has at least one child avoids an empty dropdown in the
            // menu.
            if(group.Items.Count > 0)
            {
                context.Menu.AddItem(group);
            }
        }
    }
}
