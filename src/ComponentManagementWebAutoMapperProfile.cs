/*
 * Declares the AutoMapper maps for the component info pages: a read DTO becomes the form view
 * model for editing, and the submitted view model becomes the create/update DTO.
 */
using AutoMapper;
using Zalvotia.Ics.ComponentManagement.Componens.Dtos;
using Zalvotia.Ics.ComponentManagement.Web.Pages.ComponentManagement.Componens.ComponentInfo.ViewModels;

namespace Zalvotia.Ics.ComponentManagement.Web
{
    public class ComponentManagementWebAutoMapperProfile : Profile
    {
        public ComponentManagementWebAutoMapperProfile()
        {
            // 单个构件信息
            CreateMap<ComponentInfoDto, CreateEditComponentInfoViewModel>();
            // The Create and Edit modal posts both use this map before they call the application
            // service.
            CreateMap<CreateEditComponentInfoViewModel, CreateUpdateComponentInfoDto>();
        }
    }
}
