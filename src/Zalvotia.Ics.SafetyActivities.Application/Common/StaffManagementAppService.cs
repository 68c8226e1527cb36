/*
 * Answers every staff-management query from one StaffManagementData snapshot, which is loaded from
 * configuration and the host environment when the service is constructed. Each method wraps
 * in-memory lists in an already completed task.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Hosting;
using Zalvotia.Ics.StaffManagement;
using Zalvotia.Ics.StaffManagement.BaseInfo.Dtos;
using Zalvotia.Ics.StaffManagement.StaffManage.Dtos;

namespace Zalvotia.Ics.SafetyActivities.Common;

public class StaffManagementAppService(IConfiguration configuration, IHostEnvironment environment) : IStaffManagementAppService
{
    /// <summary>
    /// Loaded once per service instance, and every method reads this same snapshot.
    /// </summary>
    private readonly StaffManagementData _data = StaffManagementData.Load(configuration, environment);

    /// <summary>
    /// Keeps only departments whose category Id matches, so an unknown Id gives an empty list
    /// rather than an error.
    /// </summary>
    public Task<ListResultDto<DepartmentInfoDto>> GetAllDepartmentInfoListByCategoryIdAsync(Guid departmentCategoryId) =>
        Task.FromResult(new ListResultDto<DepartmentInfoDto>(_data.Departments.Where(d => d.DepartmentCategoryId == departmentCategoryId).ToList()));

    public Task<ListResultDto<DepartmentInfoDto>> GetAllDepartmentListAsync() =>
        Task.FromResult(new ListResultDto<DepartmentInfoDto>(_data.Departments));

    public Task<ListResultDto<PostInfoDto>> GetAllPostListAsync() =>
        Task.FromResult(new ListResultDto<PostInfoDto>(_data.Posts));

    public Task<ListResultDto<StaffInfoDto>> GetAllStaffListAsync() =>
        Task.FromResult(new ListResultDto<StaffInfoDto>(_data.Staff));

    public Task<ListResultDto<TeamInfoDto>> GetAllTeamListAsync() =>
        Task.FromResult(new ListResultDto<TeamInfoDto>(_data.Teams));

    public Task<Guid> QueryDepartmentCategoryIdByNoAsync(string no) =>
        Task.FromResult(_data.DepartmentCategories.FirstOrDefault(c => c.No == no)?.Id ?? Guid.Empty);
}
