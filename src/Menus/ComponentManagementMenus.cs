/*
 * Constant names for the menu group and its component info item; the item name is
 * "ComponentManagement.ComponentInfo".
 */
namespace Zalvotia.Ics.ComponentManagement.Web.Menus
{
    public class ComponentManagementMenus
    {
        public const string Prefix = "ComponentManagement";

        public const string ComponentInfo = Prefix + ".ComponentInfo";
    }
}
