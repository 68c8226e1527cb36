/*
 * Uploads and downloads files over HTTP, using two blob containers and a virtual file provider.
 * Each upload endpoint takes the first file in the form and rejects it if it is missing or over
 * the size limit. It saves the bytes in its container under the FileToken of a new FileInfoModel
 * and returns that model to the client. The client later sends the model back to the matching
 * download endpoint. A temp download removes the blob once it has been read, so each temp upload
 * can be fetched only once. Every download first passes its name through IsRelativePathWithinBase.
 */
using Zalvotia.Ics.SafetyActivities;
using Zalvotia.Ics.SafetyActivities.FileManage;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.StaticFiles;
using Microsoft.Extensions.FileProviders;
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp;
using Volo.Abp.Auditing;
using Volo.Abp.BlobStoring;
using Volo.Abp.VirtualFileSystem;

namespace Zalvotia.Ics.SafetyActivities.BaseInfo;

/// <summary>
/// 文件管理
/// </summary>
[RemoteService(Name = SafetyActivitiesRemoteServiceConsts.RemoteServiceName)]
[Route("/api/safety-activities/file-manage")]
public class FileManageController : SafetyActivitiesController
{
    /// <summary>
    /// Holds kept attachments: UploadLocalFile writes here and DownloadLocalFile reads here.
    /// </summary>
    private readonly IBlobContainer<LocalFileSystemBlobContainer> _localBlobContainer;
    /// <summary>
    /// Holds short-lived uploads; DownloadTempFile deletes each blob after serving it.
    /// </summary>
    private readonly IBlobContainer<TempFileSystemBlobContainer> _tempBlobContainer;
    /// <summary>
    /// Serves the files under /ResourceFiles that DownloadResourceFile returns.
    /// </summary>
    private readonly IVirtualFileProvider _virtualFileProvider;
    public FileManageController(IBlobContainer<LocalFileSystemBlobContainer> localBlobContainer,
        IBlobContainer<TempFileSystemBlobContainer> tempBlobContainer, 
        IVirtualFileProvider virtualFileProvider)
    {
        _localBlobContainer = localBlobContainer;
        _tempBlobContainer = tempBlobContainer;
        _virtualFileProvider = virtualFileProvider;
    }

    /// <summary>
    /// 下载资源文件
    /// </summary>
    [DisableAuditing]
    [HttpGet]
    [Authorize]
    [Route("download-resource-file")]
    public async Task<ActionResult> DownloadResourceFile(string fileName)
    {
        // The name comes from the caller and is joined onto /ResourceFiles/, so rooted names and
        // '..' segments are refused first; a name like ../x cannot reach outside that folder.
        if (!IsRelativePathWithinBase(fileName))
            return NotFound("未找到要下载的文件！");

        IFileInfo fileInfo = _virtualFileProvider.GetFileInfo("/ResourceFiles/" + fileName);

        var contentTypeProvider = new FileExtensionContentTypeProvider();
        // The MIME type is guessed from the extension of the physical path.
        if (!contentTypeProvider.TryGetContentType(fileInfo.PhysicalPath, out var contentType))
        {
            contentType = "application/octet-stream";
        }

        using Stream stream = fileInfo.CreateReadStream();
        // The whole file is buffered in memory before it is returned.
        byte[] fileBytes = await stream.GetAllBytesAsync();

        if (fileBytes == null)
            return NotFound("未找到要下载的文件！");

        return File(fileBytes, contentType, fileInfo.Name);
    }

    /// <summary>
    /// 上传文件(保存本地)
    /// </summary>
    [DisableAuditing]
    [HttpPost]
    [Authorize]
    [Route("upload-local-file")]
    public async Task<FileInfoModel> UploadLocalFile()
    {
        try
        {
            //接收上传文件
            IFormFile uploadFile = Request.Form.Files.FirstOrDefault();
            if (uploadFile == null)
                throw new UserFriendlyException("上传文件为空！");
            // 104857600 bytes is 100 × 1024 × 1024, the 100M in the message; the check runs before
            // the content is copied into a byte array.
            if (uploadFile.Length > 104857600)
                throw new UserFriendlyException("上传最大文件为100M");

            // Local uploads also record the size and upload time; the FileToken on this model is
            // the blob name that DownloadLocalFile reads later.
            FileInfoModel fileDto = new FileInfoModel(uploadFile.FileName, uploadFile.ContentType, uploadFile.Length, DateTime.Now);
            using Stream stream = uploadFile.OpenReadStream();
            var bytes = stream.GetAllBytes();
            await _localBlobContainer.SaveAsync(fileDto.FileToken, bytes);

            return fileDto;
        }
        catch (UserFriendlyException ex)
        {
            throw new UserFriendlyException(ex.Message);
        }
    }

    /// <summary>
    /// 下载文件(保存本地的附件)
    /// </summary>
    [DisableAuditing]
    [HttpGet]
    [Authorize]
    [Route("download-local-file")]
    public async Task<ActionResult> DownloadLocalFile(FileInfoModel file)
    {
        // The token is supplied by the client, so it gets the same traversal check before being
        // used as a blob name.
        if (!IsRelativePathWithinBase(file.FileToken))
            return NotFound("未找到要下载的文件！");

        byte[] fileBytes = await _localBlobContainer.GetAllBytesAsync(file.FileToken);

        if (fileBytes == null)
            return NotFound("未找到要下载的文件！");

        // The content type and the download name come from the caller's model, not from anything
        // stored with the blob.
        return File(fileBytes, file.FileType, file.FileName);
    }

    /// <summary>
    /// 上传文件(保存到临时目录)
    /// </summary>
    /// <returns></returns>
    [DisableAuditing]
    [HttpPost]
    [Authorize]
    [Route("upload-temp-file")]
    public async Task<FileInfoModel> UploadTempFile()
    {
        try
        {
            //接收上传文件
            IFormFile uploadFile = Request.Form.Files.FirstOrDefault();
            if(uploadFile == null)
                throw new UserFriendlyException("上传文件为空！");
            if (uploadFile.Length > 104857600)
                throw new UserFriendlyException("上传最大文件为100M");

            // Unlike local uploads, the temp model records only the name and content type.
            FileInfoModel fileDto = new FileInfoModel(uploadFile.FileName, uploadFile.ContentType);
            using Stream stream = uploadFile.OpenReadStream();
            var bytes = stream.GetAllBytes();
            await _tempBlobContainer.SaveAsync(fileDto.FileToken, bytes);

            return fileDto;
        }
        catch (UserFriendlyException ex)
        {
            throw new UserFriendlyException(ex.Message);
        }
    }

    /// <summary>
    /// 从临时目录下载文件
    /// </summary>
    /// <returns></returns>
    [DisableAuditing]
    [HttpGet]
    [Authorize]
    [Route("download-temp-file")]
    public async Task<ActionResult> DownloadTempFile(FileInfoModel file)
    {
        if (!IsRelativePathWithinBase(file.FileToken))
            return NotFound("未找到要下载的文件！");

        byte[] fileBytes = await _tempBlobContainer.GetAllBytesAsync(file.FileToken);

        if (fileBytes == null)
            return NotFound("未找到要下载的文件！");

        // Deletion happens only after a successful read, which makes each temp file downloadable
        // once.
        await _tempBlobContainer.DeleteAsync(file.FileToken);

        return File(fileBytes, file.FileType, file.FileName);
    }

    /// <summary>
    /// Returns true only for a non-empty, non-rooted path in which no segment, split on either
    /// slash and trimmed, equals '..'; for example a/b.txt passes, while a/../b.txt and /x fail.
    /// </summary>
    private static bool IsRelativePathWithinBase(string path)
    {
        if (string.IsNullOrEmpty(path) || Path.IsPathRooted(path))
            return false;

        return !path.Split('/', '\\').Any(segment => segment.Trim() == "..");
    }
}
