/*
 * Backs the create modal. The GET handler fills the pedestal dropdown and starts with an empty
 * form model. The POST handler maps the bound view model to a create DTO through the web module's
 * mapper and sends it to the component service.
 */
using Zalvotia.Ics.ComponentManagement.Componens;
using Zalvotia.Ics.ComponentManagement.Componens.Dtos;
using Zalvotia.Ics.ComponentManagement.Web.Pages.ComponentManagement.Componens.ComponentInfo.ViewModels;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;

namespace Zalvotia.Ics.ComponentManagement.Web.Pages.ComponentManagement.Componens.ComponentInfo
{
    public class CreateModalModel : ComponentInfoPageModel
    {
        [BindProperty]
        public CreateEditComponentInfoViewModel ViewModel { get; set; }

        private readonly IComponentInfoAppService _service;
        public CreateModalModel(IComponentInfoAppService service)
        {
            _service = service;
        }

        public virtual async Task OnGetAsync()
        {
            // No component exists yet, so no current pedestal id is passed.
            await OnInitAsync(null).ConfigureAwait(false);
            ViewModel = new CreateEditComponentInfoViewModel();
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            var dto = ObjectMapper.Map<CreateEditComponentInfoViewModel, CreateUpdateComponentInfoDto>(ViewModel);
            await _service.CreateAsync(dto).ConfigureAwait(false);
            // Returns 204 with no body, and the modal script handles closing and refreshing.
            return NoContent();
        }
    }
}
