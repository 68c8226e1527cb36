/*
 * Serves education and training records over HTTP by passing each request straight to the injected
 * IEduTrainingAppService and returning its task without awaiting or changing the result. Besides
 * create, read, update, delete and a paged list, it forwards a list that takes no input, a list
 * the route calls no-permission, and an Excel export that yields a FileInfoModel.
 */
using Zalvotia.Ics.SafetyActivities.EduTrainings.Dtos;
using Zalvotia.Ics.SafetyActivities.FileManage;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Volo.Abp.AspNetCore.Mvc;

namespace Zalvotia.Ics.SafetyActivities.EduTrainings
{
    [RemoteService(Name = SafetyActivitiesRemoteServiceConsts.RemoteServiceName)]
    [Route("/api/ics/safety-activities/edu-training")]
    public class EduTrainingController : SafetyActivitiesController, IEduTrainingAppService
    {
        private readonly IEduTrainingAppService _service;

        public EduTrainingController(IEduTrainingAppService service)
        {
            _service = service;
        }
        [HttpGet]
        [Route("no-permission")]
        public virtual Task<PagedResultDto<EduTrainingDto>> GetListNoPermissionAsync(EduTrainingGetListInput input)
        {
            return _service.GetListNoPermissionAsync(input);
        }
        [HttpGet]
        [Route("list")]
        public virtual Task<ListResultDto<EduTrainingDto>> GetAllListAsync()
        {
            return _service.GetAllListAsync();
        }

        [HttpGet]
        [Route("edu-trainings-to-excel")]
        public virtual Task<FileInfoModel> GetEduTrainingsToExcel(EduTrainingGetListInput input)
        {
            return _service.GetEduTrainingsToExcel(input);
        }
        [HttpPost]
        [Route("")]
        public virtual Task<EduTrainingDto> CreateAsync(CreateEduTrainingDto input)
        {
            return _service.CreateAsync(input);
        }
        [HttpPut]
        [Route("{id}")]
        public virtual Task<EduTrainingDto> UpdateAsync(Guid id, UpdateEduTrainingDto input)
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
        public virtual Task<EduTrainingDto> GetAsync(Guid id)
        {
            return _service.GetAsync(id);
        }
        [HttpGet]
        [Route("")]
        public virtual Task<PagedResultDto<EduTrainingDto>> GetListAsync(EduTrainingGetListInput input)
        {
            return _service.GetListAsync(input);
        }
    }
}
