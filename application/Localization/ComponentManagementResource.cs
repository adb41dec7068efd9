/*
 * Memberless class; only the type itself can carry meaning.
 */
namespace Zalvotia.Ics.ComponentManagement.Localization
{
    public class ComponentManagementResource
    {
    }
}
