/*
 * Exposes disc category operations over HTTP by forwarding each request unchanged to the injected
 * IDiscsCategoryAppService, so validation, persistence and mapping all happen in that service. The
 * controller also implements the same interface, which ties every endpoint's signature to the
 * service contract: adding a method to the interface breaks the build until a matching action is
 * added here.
 */
using Zalvotia.Ics.SafetyActivities.BaseInfo.Dtos;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Volo.Abp.AspNetCore.Mvc;

namespace Zalvotia.Ics.SafetyActivities.BaseInfo
{
    /// <summary>
    /// Action routes below are appended to this prefix, for example GET
    /// /api/ics/safety-activities/discs-category/list or PUT
    /// /api/ics/safety-activities/discs-category/{id}.
    /// </summary>
    [RemoteService(Name = SafetyActivitiesRemoteServiceConsts.RemoteServiceName)]
    [Route("/api/ics/safety-activities/discs-category")]
    public class DiscsCategoryController : SafetyActivitiesController, IDiscsCategoryAppService
    {
        private readonly IDiscsCategoryAppService _service;

        public DiscsCategoryController(IDiscsCategoryAppService service)
        {
            _service = service;
        }
        [HttpGet]
        [Route("list")]
        public virtual Task<ListResultDto<DiscsCategoryDto>> GetAllListAsync()
        {
            return _service.GetAllListAsync();
        }
        [HttpPost]
        [Route("")]
        public virtual Task<DiscsCategoryDto> CreateAsync(CreateDiscsCategoryDto input)
        {
            return _service.CreateAsync(input);
        }
        [HttpPut]
        [Route("{id}")]
        public virtual Task<DiscsCategoryDto> UpdateAsync(Guid id, UpdateDiscsCategoryDto input)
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
        public virtual Task<DiscsCategoryDto> GetAsync(Guid id)
        {
            return _service.GetAsync(id);
        }
        [HttpGet]
        [Route("")]
        public virtual Task<PagedResultDto<DiscsCategoryDto>> GetListAsync(DiscsCategoryGetListInput input)
        {
            return _service.GetListAsync(input);
        }
    }
}
