/*
 * Backs the module's landing page, whose GET handler is empty, so rendering depends only on the
 * markup.
 */
using Zalvotia.Ics.ComponentManagement.Localization;
using Microsoft.Extensions.Localization;

namespace Zalvotia.Ics.ComponentManagement.Web.Pages.ComponentManagement
{
    public class IndexModel : ComponentManagementPageModel
    {
        public void OnGet()
        {

        }
    }
}
