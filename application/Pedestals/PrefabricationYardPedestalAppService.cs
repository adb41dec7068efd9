/*
 * Lists the pedestals that no component occupies, optionally keeping one occupied pedestal so an
 * edit form can still show its current choice.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;
using Zalvotia.Ics.ComponentManagement;

namespace Zalvotia.Ics.PrefabricationYard.Pedestals
{
    public interface IPrefabricationYardPedestalAppService
    {
        Task<ListResultDto<PedestalDto>> GetAllFreeListAsync(Guid? id);
    }

    public class PrefabricationYardPedestalAppService : IPrefabricationYardPedestalAppService, ITransientDependency
    {
        private readonly ComponentManagementDbContext _dbContext;
        private readonly IMapper _mapper;

        public PrefabricationYardPedestalAppService(ComponentManagementDbContext dbContext, IMapper mapper)
        {
            _dbContext = dbContext;
            _mapper = mapper;
        }

        /// <summary>
        /// EF Core translates the negated Any into a NOT EXISTS subquery. Passing null keeps only
        /// free pedestals, because no Id equals null. Passing A1's id also returns A1 even though a
        /// component sits on it.
        /// </summary>
        public async Task<ListResultDto<PedestalDto>> GetAllFreeListAsync(Guid? id) =>
            new(_mapper.Map<List<PedestalDto>>(await _dbContext.Pedestals
                .Where(pedestal => pedestal.Id == id || !_dbContext.ComponentInfos.Any(component => component.PedestalId == pedestal.Id))
                .ToListAsync()));
    }
}
