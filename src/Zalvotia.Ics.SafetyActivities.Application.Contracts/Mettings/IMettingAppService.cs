/*
 * Declares the Metting DTOs, which hold the shared activity fields, plus Id on the read DTO. The
 * service contract adds to standard CRUD an unpaged list of all rows and an Excel export that
 * returns the stored file's details.
 */
using Zalvotia.Ics.SafetyActivities.FileManage;
using Zalvotia.Ics.SafetyActivities.Mettings.Dtos;

namespace Zalvotia.Ics.SafetyActivities.Mettings.Dtos
{
    public class CreateMettingDto : ActivityDtoBase;

    public class UpdateMettingDto : CreateMettingDto;

    public class MettingDto : CreateMettingDto
    {
        public Guid Id { get; set; }
    }

    public class MettingGetListInput : SafetyActivitiesGetListInput;
}

namespace Zalvotia.Ics.SafetyActivities.Mettings
{
    public interface IMettingAppService
        : ICrudAppService<MettingDto, Guid, MettingGetListInput, CreateMettingDto, UpdateMettingDto>
    {
        Task<ListResultDto<MettingDto>> GetAllListAsync();
        Task<FileInfoModel> GetMettingsToExcel(MettingGetListInput input);
    }
}
