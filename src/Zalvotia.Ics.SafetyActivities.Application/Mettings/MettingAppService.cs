/*
 * Metting CRUD through the shared base class, plus an Excel export of the filtered rows. The
 * export is saved in the temporary blob container and described by the returned file info.
 */
using Volo.Abp.BlobStoring;
using Zalvotia.Ics.SafetyActivities.FileManage;
using Zalvotia.Ics.SafetyActivities.Mettings.Dtos;

namespace Zalvotia.Ics.SafetyActivities.Mettings;

public class MettingAppService(SafetyActivitiesDbContext dbContext, IBlobContainer<TempFileSystemBlobContainer> tempBlobContainer)
    : SafetyActivitiesCrudAppService<Metting, MettingDto, MettingGetListInput, CreateMettingDto, UpdateMettingDto>(dbContext), IMettingAppService
{
    public Task<FileInfoModel> GetMettingsToExcel(MettingGetListInput input)
    {
        return ExportToExcelAsync(input, "Mettings", tempBlobContainer);
    }
}
