/*
 * Describes a stored file. The parameterised constructor builds a fresh token from a random Guid
 * plus the file name's extension.
 */
namespace Zalvotia.Ics.SafetyActivities.FileManage;

public class FileInfoModel
{
    public string FileToken { get; set; }
    public string FileName { get; set; }
    public string FileType { get; set; }
    public long FileSize { get; set; }
    public DateTime? UploadTime { get; set; }

    public FileInfoModel()
    {
    }

    public FileInfoModel(string fileName, string fileType, long fileSize = 0, DateTime? uploadTime = null)
    {
        // Example: "Mettings.xlsx" gives 32 hex digits followed by ".xlsx", so each call yields a
        // new token.
        FileToken = Guid.NewGuid().ToString("N") + Path.GetExtension(fileName);
        FileName = fileName;
        FileType = fileType;
        FileSize = fileSize;
        UploadTime = uploadTime;
    }
}

public class LocalFileSystemBlobContainer;

public class TempFileSystemBlobContainer;
