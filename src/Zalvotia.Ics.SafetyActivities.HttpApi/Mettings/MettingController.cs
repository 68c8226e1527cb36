/*
 * Maps the meeting endpoints onto the injected IMettingAppService: every action forwards its
 * arguments and returns the service's task, so the controller holds no state beyond that
 * reference. Implementing IMettingAppService itself keeps the set of actions matched to the
 * service contract. Alongside the create, read, update, delete and list actions sits an Excel
 * export that takes the same filter input as the paged list.
 */
using Zalvotia.Ics.SafetyActivities.FileManage;
using Zalvotia.Ics.SafetyActivities.Mettings.Dtos;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Volo.Abp.AspNetCore.Mvc;

namespace Zalvotia.Ics.SafetyActivities.Mettings
{
    [RemoteService(Name = SafetyActivitiesRemoteServiceConsts.RemoteServiceName)]
    [Route("/api/ics/safety-activities/metting")]
    public class MettingController : SafetyActivitiesController, IMettingAppService
    {
        private readonly IMettingAppService _service;

        public MettingController(IMettingAppService service)
        {
            _service = service;
        }
        [HttpGet]
        [Route("list")]
        public virtual Task<ListResultDto<MettingDto>> GetAllListAsync()
        {
            return _service.GetAllListAsync();
        }
        [HttpGet]
        [Route("mettings-to-excel")]
        public virtual Task<FileInfoModel> GetMettingsToExcel(MettingGetListInput input)
        {
            return _service.GetMettingsToExcel(input);
        }
        [HttpPost]
        [Route("")]
        public virtual Task<MettingDto> CreateAsync(CreateMettingDto input)
        {
            return _service.CreateAsync(input);
        }
        [HttpPut]
        [Route("{id}")]
        public virtual Task<MettingDto> UpdateAsync(Guid id, UpdateMettingDto input)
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
        public virtual Task<MettingDto> GetAsync(Guid id)
        {
            return _service.GetAsync(id);
        }
        [HttpGet]
        [Route("")]
        public virtual Task<PagedResultDto<MettingDto>> GetListAsync(MettingGetListInput input)
        {
            return _service.GetListAsync(input);
        }
    }
}
