/*
 * Declares the EduTraining DTOs, which hold only the shared title, content and time, plus Id on
 * the read DTO. The service contract adds to standard CRUD a second paged list call, an unpaged
 * list of all rows and an Excel export that returns the stored file's details.
 */
using Zalvotia.Ics.SafetyActivities.FileManage;
using Zalvotia.Ics.SafetyActivities.EduTrainings.Dtos;

namespace Zalvotia.Ics.SafetyActivities.EduTrainings.Dtos
{
    public class CreateEduTrainingDto : ActivityDtoBase;

    public class UpdateEduTrainingDto : CreateEduTrainingDto;

    public class EduTrainingDto : CreateEduTrainingDto
    {
        public Guid Id { get; set; }
    }

    public class EduTrainingGetListInput : SafetyActivitiesGetListInput;
}

namespace Zalvotia.Ics.SafetyActivities.EduTrainings
{
    public interface IEduTrainingAppService
        : ICrudAppService<EduTrainingDto, Guid, EduTrainingGetListInput, CreateEduTrainingDto, UpdateEduTrainingDto>
    {
        Task<PagedResultDto<EduTrainingDto>> GetListNoPermissionAsync(EduTrainingGetListInput input);
        Task<ListResultDto<EduTrainingDto>> GetAllListAsync();
        Task<FileInfoModel> GetEduTrainingsToExcel(EduTrainingGetListInput input);
    }
}
