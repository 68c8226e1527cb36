/*
 * EduTraining CRUD through the shared base class, plus an Excel export of the filtered rows. The
 * export is saved in the temporary blob container under a new token and returned as file info.
 */
using Volo.Abp.BlobStoring;
using Zalvotia.Ics.SafetyActivities.FileManage;
using Zalvotia.Ics.SafetyActivities.EduTrainings.Dtos;

namespace Zalvotia.Ics.SafetyActivities.EduTrainings;

public class EduTrainingAppService(SafetyActivitiesDbContext dbContext, IBlobContainer<TempFileSystemBlobContainer> tempBlobContainer)
    : SafetyActivitiesCrudAppService<EduTraining, EduTrainingDto, EduTrainingGetListInput, CreateEduTrainingDto, UpdateEduTrainingDto>(dbContext), IEduTrainingAppService
{
    public Task<FileInfoModel> GetEduTrainingsToExcel(EduTrainingGetListInput input)
    {
        return ExportToExcelAsync(input, "EduTrainings", tempBlobContainer);
    }
}
