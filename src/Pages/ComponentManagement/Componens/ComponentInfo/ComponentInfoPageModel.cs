/*
 * Base class for the component create and edit modals; it loads the pedestal dropdown options from
 * the prefabrication yard pedestal service.
 */
using Zalvotia.Ics.PrefabricationYard.Pedestals;
using Microsoft.AspNetCore.Mvc.Rendering;
using System.Collections.Generic;
using System.Linq;
using System;
using System.Threading.Tasks;

namespace Zalvotia.Ics.ComponentManagement.Web.Pages.ComponentManagement.Componens.ComponentInfo
{
    public abstract class ComponentInfoPageModel : ComponentManagementPageModel
    {
        public List<SelectListItem> PedestalList { get; set; }
        protected IPrefabricationYardPedestalAppService PedestalService => LazyServiceProvider.LazyGetRequiredService<IPrefabricationYardPedestalAppService>();

        public virtual async Task OnInitAsync(Guid? id)
        {
            // The edit page passes the component's current pedestal id here, and the create page
            // passes null.
            var pedestalList = await PedestalService.GetAllFreeListAsync(id).ConfigureAwait(false);
            PedestalList = pedestalList.Items.Select(item => new SelectListItem(item.Name, item.Id.ToString())).ToList();
            // A blank first option with an empty value allows no selection, and model binding
            // turns the empty string into a null PedestalId.
            PedestalList.Insert(0, new SelectListItem("", ""));
        }
    }
}
