/*
 * Category CRUD through the shared base class. List filtering matches on Name, because categories
 * have no Title column.
 */
using Zalvotia.Ics.SafetyActivities.BaseInfo.Dtos;

namespace Zalvotia.Ics.SafetyActivities.BaseInfo;

public class DiscsCategoryAppService(SafetyActivitiesDbContext dbContext)
    : SafetyActivitiesCrudAppService<DiscsCategory, DiscsCategoryDto, DiscsCategoryGetListInput, CreateDiscsCategoryDto, UpdateDiscsCategoryDto>(dbContext), IDiscsCategoryAppService
{
    protected override string FilterPropertyName => nameof(DiscsCategory.Name);
}
