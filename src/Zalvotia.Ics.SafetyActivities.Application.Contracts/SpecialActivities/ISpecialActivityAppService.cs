/*
 * Declares the SpecialActivity DTOs, which hold the shared title, content and time, plus Id on the
 * read DTO. The service contract is standard CRUD plus an unpaged list of all rows.
 */
using Zalvotia.Ics.SafetyActivities.SpecialActivities.Dtos;

namespace Zalvotia.Ics.SafetyActivities.SpecialActivities.Dtos
{
    public class CreateSpecialActivityDto : ActivityDtoBase;

    public class UpdateSpecialActivityDto : CreateSpecialActivityDto;

    public class SpecialActivityDto : CreateSpecialActivityDto
    {
        public Guid Id { get; set; }
    }

    public class SpecialActivityGetListInput : SafetyActivitiesGetListInput;
}

namespace Zalvotia.Ics.SafetyActivities.SpecialActivities
{
    public interface ISpecialActivityAppService
        : ICrudAppService<SpecialActivityDto, Guid, SpecialActivityGetListInput, CreateSpecialActivityDto, UpdateSpecialActivityDto>
    {
        Task<ListResultDto<SpecialActivityDto>> GetAllListAsync();
    }
}
