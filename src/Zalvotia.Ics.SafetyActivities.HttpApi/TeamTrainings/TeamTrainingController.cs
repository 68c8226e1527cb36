/*
 * Exposes the team-training application service over HTTP under
 * /api/ics/safety-activities/team-training. Each action passes its arguments to the injected
 * ITeamTrainingAppService and returns that task unchanged, so the behaviour of each call lives in
 * the service. The controller also implements the interface, so its actions have to follow the
 * service contract.
 */
using Zalvotia.Ics.SafetyActivities.FileManage;
using Zalvotia.Ics.SafetyActivities.TeamTrainings.Dtos;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;
using Volo.Abp;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.SafetyActivities.TeamTrainings
{
    [RemoteService(Name = SafetyActivitiesRemoteServiceConsts.RemoteServiceName)]
    [Route("/api/ics/safety-activities/team-training")]
    public class TeamTrainingController : SafetyActivitiesController, ITeamTrainingAppService
    {
        private readonly ITeamTrainingAppService _service;
        public TeamTrainingController(ITeamTrainingAppService service)
        {
            _service = service;
        }

        /// <summary>
        /// The literal segments no-permission and list win over the {id} template, so these GETs
        /// never reach GetAsync.
        /// </summary>
        [HttpGet]
        [Route("no-permission")]
        public virtual Task<PagedResultDto<TeamTrainingDto>> GetListNoPermissionAsync(TeamTrainingGetListInput input)
        {
            return _service.GetListNoPermissionAsync(input);
        }

        [HttpGet]
        [Route("list")]
        public virtual Task<ListResultDto<TeamTrainingDto>> GetAllListAsync()
        {
            return _service.GetAllListAsync();
        }

        /// <summary>
        /// The base route is shared with GetListAsync, and {id} is shared by update, delete and
        /// get; the HTTP verb picks the action.
        /// </summary>
        [HttpPost]
        [Route("")]
        public virtual Task<TeamTrainingDto> CreateAsync(CreateTeamTrainingDto input)
        {
            return _service.CreateAsync(input);
        }
        
        [HttpPut]
        [Route("{id}")]
        public virtual Task<TeamTrainingDto> UpdateAsync(Guid id, UpdateTeamTrainingDto input)
        {
            // The route id and the request's changes go on to the service together.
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
        public virtual Task<TeamTrainingDto> GetAsync(Guid id)
        {
            return _service.GetAsync(id);
        }
        
        [HttpGet]
        [Route("")]
        public virtual Task<PagedResultDto<TeamTrainingDto>> GetListAsync(TeamTrainingGetListInput input)
        {
            return _service.GetListAsync(input);
        }
    }
}
