/*
 * Exposes the TchDisc application service over HTTP under /api/ics/safety-activities/tch-disc.
 * Each action passes its arguments to the injected ITchDiscAppService and returns that task
 * unchanged, so the behaviour of each call lives in the service. The controller also implements
 * the same interface, so its actions have to follow the service contract.
 */
using Zalvotia.Ics.SafetyActivities.TchDiscs.Dtos;
using System;
using System.Threading.Tasks;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Microsoft.AspNetCore.Mvc;
using Zalvotia.Ics.SafetyActivities.FileManage;

namespace Zalvotia.Ics.SafetyActivities.TchDiscs
{
    [RemoteService(Name = SafetyActivitiesRemoteServiceConsts.RemoteServiceName)]
    [Route("/api/ics/safety-activities/tch-disc")]
    public class TchDiscController : SafetyActivitiesController, ITchDiscAppService
    {
        private readonly ITchDiscAppService _service;
        public TchDiscController(ITchDiscAppService service)
        {
            _service = service;
        }

        /// <summary>
        /// Literal route segments such as no-permission, list and tch-discs-to-excel take
        /// precedence over the {id} template, so these GETs never reach GetAsync.
        /// </summary>
        [HttpGet]
        [Route("no-permission")]
        public virtual Task<PagedResultDto<TchDiscDto>> GetListNoPermissionAsync(TchDiscGetListInput input)
        {
            return _service.GetListNoPermissionAsync(input);
        }

        [HttpGet]
        [Route("list")]
        public virtual Task<ListResultDto<TchDiscDto>> GetAllListAsync()
        {
            return _service.GetAllListAsync();
        }

        /// <summary>
        /// Returns a FileInfoModel that describes the export, not the file content itself.
        /// </summary>
        [HttpGet]
        [Route("tch-discs-to-excel")]
        public virtual Task<FileInfoModel> GetTchDiscsToExcel(TchDiscGetListInput input)
        {
            return _service.GetTchDiscsToExcel(input);
        }

        /// <summary>
        /// The base route is shared with GetListAsync, and {id} is shared by update, delete and
        /// get; the HTTP verb tells them apart.
        /// </summary>
        [HttpPost]
        [Route("")]
        public virtual Task<TchDiscDto> CreateAsync(CreateTchDiscDto input)
        {
            return _service.CreateAsync(input);
        }
        
        [HttpPut]
        [Route("{id}")]
        public virtual Task<TchDiscDto> UpdateAsync(Guid id, UpdateTchDiscDto input)
        {
            // The id comes from the route and the changes from the request, and both go on to the
            // service together.
            return _service.UpdateAsync(id,input);
        }
        
        [HttpDelete]
        [Route("{id}")]
        public virtual Task DeleteAsync(Guid id)
        {
            return _service.DeleteAsync(id);
        }
        
        [HttpGet]
        [Route("{id}")]
        public virtual Task<TchDiscDto> GetAsync(Guid id)
        {
            return _service.GetAsync(id);
        }
        
        [HttpGet]
        [Route("")]
        public virtual Task<PagedResultDto<TchDiscDto>> GetListAsync(TchDiscGetListInput input)
        {
            return _service.GetListAsync(input);
        }
    }
}
