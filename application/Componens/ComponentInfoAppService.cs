/*
 * Reads and writes component records directly through the EF Core context, converting between
 * entities and DTOs with AutoMapper. Reads map entities to ComponentInfoDto. Create and update map
 * CreateUpdateComponentInfoDto onto an entity and save at once, so each call is its own unit of
 * work.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;
using Zalvotia.Ics.ComponentManagement.Componens.Dtos;

namespace Zalvotia.Ics.ComponentManagement.Componens
{
    public interface IComponentInfoAppService
    {
        Task<ComponentInfoDto> GetAsync(Guid id);

        Task<ListResultDto<ComponentInfoDto>> GetListAsync();

        Task CreateAsync(CreateUpdateComponentInfoDto input);

        Task UpdateAsync(Guid id, CreateUpdateComponentInfoDto input);
    }

    public class ComponentInfoAppService : IComponentInfoAppService, ITransientDependency
    {
        private readonly ComponentManagementDbContext _dbContext;
        private readonly IMapper _mapper;

        public ComponentInfoAppService(ComponentManagementDbContext dbContext, IMapper mapper)
        {
            _dbContext = dbContext;
            _mapper = mapper;
        }

        public async Task<ComponentInfoDto> GetAsync(Guid id) =>
            _mapper.Map<ComponentInfoDto>(await _dbContext.ComponentInfos.FindAsync(id));

        public async Task<ListResultDto<ComponentInfoDto>> GetListAsync() =>
            new(_mapper.Map<List<ComponentInfoDto>>(await _dbContext.ComponentInfos.ToListAsync()));

        public async Task CreateAsync(CreateUpdateComponentInfoDto input)
        {
            // The map ignores Id, so the new entity starts with an empty Guid and EF Core
            // generates its key when it is added.
            _dbContext.ComponentInfos.Add(_mapper.Map<ComponentInfo>(input));
            await _dbContext.SaveChangesAsync();
        }

        public async Task UpdateAsync(Guid id, CreateUpdateComponentInfoDto input)
        {
            // Copies the input onto the tracked entity found by id. Id is ignored by the map, so
            // the key stays as it was and only the changed columns are saved.
            _mapper.Map(input, await _dbContext.ComponentInfos.FindAsync(id));
            await _dbContext.SaveChangesAsync();
        }
    }
}
