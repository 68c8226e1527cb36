/*
 * Republishes staff-management lookups for departments, posts, staff and teams under this module's
 * common route by forwarding each call to the injected IStaffManagementAppService, whose DTOs come
 * from the StaffManagement namespaces. Every action is a GET that returns the service's task
 * unchanged. Unlike the actions in the module's other controllers, these are not virtual.
 */
using Zalvotia.Ics.StaffManagement.BaseInfo.Dtos;
using Zalvotia.Ics.StaffManagement.StaffManage.Dtos;
using Microsoft.AspNetCore.Mvc;
using System;
using Volo.Abp.Application.Dtos;
using System.Threading.Tasks;
using Volo.Abp.Application.Services;
using Volo.Abp.AspNetCore.Mvc;

namespace Zalvotia.Ics.SafetyActivities.Common
{
    [RemoteService(Name = SafetyActivitiesRemoteServiceConsts.RemoteServiceName)]
    [Route("/api/ics/safety-activities/common")]
    public class StaffManagementController : SafetyActivitiesController, IStaffManagementAppService
    {
        private readonly IStaffManagementAppService _service;

        public StaffManagementController(IStaffManagementAppService service)
        {
            _service = service;
        }
        [HttpGet]
        [Route("all-department-info-list")]
        public Task<ListResultDto<DepartmentInfoDto>> GetAllDepartmentInfoListByCategoryIdAsync(Guid departmentCategoryId)
        {
            return _service.GetAllDepartmentInfoListByCategoryIdAsync(departmentCategoryId);

        }
        [HttpGet]
        [Route("all-department-list")]

        public Task<ListResultDto<DepartmentInfoDto>> GetAllDepartmentListAsync()
        {
            return _service.GetAllDepartmentListAsync();

        }
        [HttpGet]
        [Route("all-post-list")]

        public Task<ListResultDto<PostInfoDto>> GetAllPostListAsync()
        {
            return _service.GetAllPostListAsync();

        }
        [HttpGet]
        [Route("all-staff-list")]

        public Task<ListResultDto<StaffInfoDto>> GetAllStaffListAsync()
        {
            return _service.GetAllStaffListAsync();
        }
        [HttpGet]
        [Route("all-team-list")]

        public Task<ListResultDto<TeamInfoDto>> GetAllTeamListAsync()
        {
            return _service.GetAllTeamListAsync();

        }
        [HttpGet]
        [Route("query-department-category-id-by-no")]

        public Task<Guid> QueryDepartmentCategoryIdByNoAsync(string no)
        {
            return _service.QueryDepartmentCategoryIdByNoAsync(no);
        }
    }
}
