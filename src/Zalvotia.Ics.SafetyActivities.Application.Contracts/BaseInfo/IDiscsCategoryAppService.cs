/*
 * Declares the DiscsCategory DTOs and service contract. Create and update inputs carry only Name,
 * and the read DTO adds Id. The service adds an unpaged list of every category to the standard
 * CRUD calls.
 */
using Zalvotia.Ics.SafetyActivities.BaseInfo.Dtos;

namespace Zalvotia.Ics.SafetyActivities.BaseInfo.Dtos
{
    public class CreateDiscsCategoryDto
    {
        public string Name { get; set; }
    }

    public class UpdateDiscsCategoryDto : CreateDiscsCategoryDto;

    public class DiscsCategoryDto : CreateDiscsCategoryDto
    {
        public Guid Id { get; set; }
    }

    public class DiscsCategoryGetListInput : SafetyActivitiesGetListInput;
}

namespace Zalvotia.Ics.SafetyActivities.BaseInfo
{
    public interface IDiscsCategoryAppService
        : ICrudAppService<DiscsCategoryDto, Guid, DiscsCategoryGetListInput, CreateDiscsCategoryDto, UpdateDiscsCategoryDto>
    {
        Task<ListResultDto<DiscsCategoryDto>> GetAllListAsync();
    }
}
