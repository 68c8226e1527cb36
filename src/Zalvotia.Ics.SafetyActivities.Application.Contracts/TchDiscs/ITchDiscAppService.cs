/*
 * Declares the TchDisc DTOs, which add a DiscsCategoryId to the shared activity fields. The
 * service contract adds to standard CRUD a second paged list call, an unpaged list of all rows and
 * an Excel export that returns the stored file's details.
 */
using Zalvotia.Ics.SafetyActivities.FileManage;
using Zalvotia.Ics.SafetyActivities.TchDiscs.Dtos;

namespace Zalvotia.Ics.SafetyActivities.TchDiscs.Dtos
{
    public class CreateTchDiscDto : ActivityDtoBase
    {
        public Guid DiscsCategoryId { get; set; }
    }

    public class UpdateTchDiscDto : CreateTchDiscDto;

    public class TchDiscDto : CreateTchDiscDto
    {
        public Guid Id { get; set; }
    }

    public class TchDiscGetListInput : SafetyActivitiesGetListInput;
}

namespace Zalvotia.Ics.SafetyActivities.TchDiscs
{
    public interface ITchDiscAppService
        : ICrudAppService<TchDiscDto, Guid, TchDiscGetListInput, CreateTchDiscDto, UpdateTchDiscDto>
    {
        Task<PagedResultDto<TchDiscDto>> GetListNoPermissionAsync(TchDiscGetListInput input);
        Task<ListResultDto<TchDiscDto>> GetAllListAsync();
        Task<FileInfoModel> GetTchDiscsToExcel(TchDiscGetListInput input);
    }
}
