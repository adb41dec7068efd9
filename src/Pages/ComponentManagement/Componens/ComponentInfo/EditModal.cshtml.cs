/*
 * Backs the edit modal. GET loads the component by Id and fills the pedestal dropdown using its
 * current pedestal. It then maps the DTO into the form model. POST maps the submitted form back to
 * an update DTO and sends it to the service under the same Id.
 */
using Zalvotia.Ics.ComponentManagement.Componens;
using Zalvotia.Ics.ComponentManagement.Componens.Dtos;
using Zalvotia.Ics.ComponentManagement.Web.Pages.ComponentManagement.Componens.ComponentInfo.ViewModels;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;

namespace Zalvotia.Ics.ComponentManagement.Web.Pages.ComponentManagement.Componens.ComponentInfo
{
    public class EditModalModel : ComponentInfoPageModel
    {
        /// <summary>
        /// Bound from the query string on GET and rendered as a hidden field, so the POST carries
        /// the same Id back.
        /// </summary>
        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public Guid Id { get; set; }

        [BindProperty]
        public CreateEditComponentInfoViewModel ViewModel { get; set; }

        private readonly IComponentInfoAppService _service;
        public EditModalModel(IComponentInfoAppService service)
        {
            _service = service;
        }

        public virtual async Task OnGetAsync()
        {
            var dto = await _service.GetAsync(Id).ConfigureAwait(false);
            // The component must be loaded first because its PedestalId is needed to build the
            // dropdown.
            await OnInitAsync(dto.PedestalId).ConfigureAwait(false);
            ViewModel = ObjectMapper.Map<ComponentInfoDto, CreateEditComponentInfoViewModel>(dto);
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            var dto = ObjectMapper.Map<CreateEditComponentInfoViewModel, CreateUpdateComponentInfoDto>(ViewModel);
            // Returns 204 with no body after the update.
            await _service.UpdateAsync(Id, dto).ConfigureAwait(false);
            return NoContent();
        }
    }
}
