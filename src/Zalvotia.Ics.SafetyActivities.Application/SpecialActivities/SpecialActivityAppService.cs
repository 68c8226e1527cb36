/*
 * SpecialActivity CRUD, inherited whole from the shared base class, with list filtering on Title.
 */
using Zalvotia.Ics.SafetyActivities.SpecialActivities.Dtos;

namespace Zalvotia.Ics.SafetyActivities.SpecialActivities;

public class SpecialActivityAppService(SafetyActivitiesDbContext dbContext)
    : SafetyActivitiesCrudAppService<SpecialActivity, SpecialActivityDto, SpecialActivityGetListInput, CreateSpecialActivityDto, UpdateSpecialActivityDto>(dbContext), ISpecialActivityAppService;
