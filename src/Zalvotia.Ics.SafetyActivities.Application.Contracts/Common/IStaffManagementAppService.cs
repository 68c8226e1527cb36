/*
 * Read-only lookups of departments, posts, staff and teams, plus a lookup of a category Id by
 * number, whose result can feed the department-by-category query.
 */
using Zalvotia.Ics.StaffManagement.BaseInfo.Dtos;
using Zalvotia.Ics.StaffManagement.StaffManage.Dtos;

namespace Zalvotia.Ics.SafetyActivities.Common;

public interface IStaffManagementAppService : IApplicationService
{
    Task<ListResultDto<DepartmentInfoDto>> GetAllDepartmentInfoListByCategoryIdAsync(Guid departmentCategoryId);
    Task<ListResultDto<DepartmentInfoDto>> GetAllDepartmentListAsync();
    Task<ListResultDto<PostInfoDto>> GetAllPostListAsync();
    Task<ListResultDto<StaffInfoDto>> GetAllStaffListAsync();
    Task<ListResultDto<TeamInfoDto>> GetAllTeamListAsync();
    Task<Guid> QueryDepartmentCategoryIdByNoAsync(string no);
}
