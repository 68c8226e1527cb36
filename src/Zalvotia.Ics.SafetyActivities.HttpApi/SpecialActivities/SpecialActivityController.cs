/*
 * Provides the HTTP surface for special activities by delegating every action to the injected
 * ISpecialActivityAppService, with no logic of its own. The class implements the service interface
 * as well, so any change to that contract must be matched by an action here.
 */
using Zalvotia.Ics.SafetyActivities.SpecialActivities.Dtos;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Volo.Abp.AspNetCore.Mvc;

namespace Zalvotia.Ics.SafetyActivities.SpecialActivities
{
    /// <summary>
    /// Registers these actions under the module's remote service name from
    /// SafetyActivitiesRemoteServiceConsts, the same name the sibling controllers use.
    /// </summary>
    [RemoteService(Name = SafetyActivitiesRemoteServiceConsts.RemoteServiceName)]
    [Route("/api/ics/safety-activities/special-activity")]
    public class SpecialActivityController : SafetyActivitiesController, ISpecialActivityAppService
    {
        private readonly ISpecialActivityAppService _service;

        public SpecialActivityController(ISpecialActivityAppService service)
        {
            _service = service;
        }
        [HttpGet]
        [Route("list")]
        public virtual Task<ListResultDto<SpecialActivityDto>> GetAllListAsync()
        {
            return _service.GetAllListAsync();
        }
        [HttpPost]
        [Route("")]
        public virtual Task<SpecialActivityDto> CreateAsync(CreateSpecialActivityDto input)
        {
            return _service.CreateAsync(input);
        }
        [HttpPut]
        [Route("{id}")]
        public virtual Task<SpecialActivityDto> UpdateAsync(Guid id, UpdateSpecialActivityDto input)
        {
            return _service.UpdateAsync(id, input);
        }
        [HttpDelete]
        [Route("{id}")]
        public virtual Task DeleteAsync(Guid id)
        {
            return _service.DeleteAsync(id);
        }
        [HttpGet]
        [Route("{id}")]
        public virtual Task<SpecialActivityDto> GetAsync(Guid id)
        {
            return _service.GetAsync(id);
        }
        [HttpGet]
        [Route("")]
        public virtual Task<PagedResultDto<SpecialActivityDto>> GetListAsync(SpecialActivityGetListInput input)
        {
            return _service.GetListAsync(input);
        }
    }
}
