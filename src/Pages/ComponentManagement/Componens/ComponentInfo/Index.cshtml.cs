/*
 * Backs the component info list page; the GET handler does no work, so the page renders from its
 * markup alone.
 */
using System.Threading.Tasks;

namespace Zalvotia.Ics.ComponentManagement.Web.Pages.ComponentManagement.Componens.ComponentInfo
{
    public class IndexModel : ComponentManagementPageModel
    {
        public virtual async Task OnGetAsync()
        {
            await Task.CompletedTask.ConfigureAwait(false);
        }
    }
}
