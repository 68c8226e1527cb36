/*
 * TchDisc CRUD through the shared base class, plus an Excel export of the filtered rows. The
 * export is saved in the temporary blob container and described by the returned file info.
 */
using Volo.Abp.BlobStoring;
using Zalvotia.Ics.SafetyActivities.FileManage;
using Zalvotia.Ics.SafetyActivities.TchDiscs.Dtos;

namespace Zalvotia.Ics.SafetyActivities.TchDiscs;

public class TchDiscAppService(SafetyActivitiesDbContext dbContext, IBlobContainer<TempFileSystemBlobContainer> tempBlobContainer)
    : SafetyActivitiesCrudAppService<TchDisc, TchDiscDto, TchDiscGetListInput, CreateTchDiscDto, UpdateTchDiscDto>(dbContext), ITchDiscAppService
{
    public Task<FileInfoModel> GetTchDiscsToExcel(TchDiscGetListInput input)
    {
        return ExportToExcelAsync(input, "TchDiscs", tempBlobContainer);
    }
}
