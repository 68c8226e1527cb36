/*
 * Declares the TeamTraining DTOs, which hold the shared activity fields, plus Id on the read DTO.
 * The service contract adds to standard CRUD a second paged list call taking the same input and an
 * unpaged list of all rows.
 */
using Zalvotia.Ics.SafetyActivities.TeamTrainings.Dtos;

namespace Zalvotia.Ics.SafetyActivities.TeamTrainings.Dtos
{
    public class CreateTeamTrainingDto : ActivityDtoBase;

    public class UpdateTeamTrainingDto : CreateTeamTrainingDto;

    public class TeamTrainingDto : CreateTeamTrainingDto
    {
        public Guid Id { get; set; }
    }

    public class TeamTrainingGetListInput : SafetyActivitiesGetListInput;
}

namespace Zalvotia.Ics.SafetyActivities.TeamTrainings
{
    public interface ITeamTrainingAppService
        : ICrudAppService<TeamTrainingDto, Guid, TeamTrainingGetListInput, CreateTeamTrainingDto, UpdateTeamTrainingDto>
    {
        Task<PagedResultDto<TeamTrainingDto>> GetListNoPermissionAsync(TeamTrainingGetListInput input);
        Task<ListResultDto<TeamTrainingDto>> GetAllListAsync();
    }
}
