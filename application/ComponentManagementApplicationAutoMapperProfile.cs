/*
 * AutoMapper maps for components and pedestals. The module validates these maps, so
 * ComponentInfo.Id, which has no DTO source member, must be ignored; this also keeps updates from
 * overwriting the key.
 */
using AutoMapper;
using Zalvotia.Ics.ComponentManagement.Componens;
using Zalvotia.Ics.ComponentManagement.Componens.Dtos;
using Zalvotia.Ics.PrefabricationYard.Pedestals;

namespace Zalvotia.Ics.ComponentManagement
{
    public class ComponentManagementApplicationAutoMapperProfile : Profile
    {
        public ComponentManagementApplicationAutoMapperProfile()
        {
            CreateMap<ComponentInfo, ComponentInfoDto>();
            CreateMap<CreateUpdateComponentInfoDto, ComponentInfo>().ForMember(entity => entity.Id, options => options.Ignore());
            CreateMap<Pedestal, PedestalDto>();
        }
    }
}
