/*
 * TeamTraining CRUD, inherited whole from the shared base class, filtering on Title.
 */
using Zalvotia.Ics.SafetyActivities.TeamTrainings.Dtos;

namespace Zalvotia.Ics.SafetyActivities.TeamTrainings;

public class TeamTrainingAppService(SafetyActivitiesDbContext dbContext)
    : SafetyActivitiesCrudAppService<TeamTraining, TeamTrainingDto, TeamTrainingGetListInput, CreateTeamTrainingDto, UpdateTeamTrainingDto>(dbContext), ITeamTrainingAppService;
