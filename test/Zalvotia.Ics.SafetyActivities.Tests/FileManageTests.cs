/*
 * Tests the file endpoints over HTTP with a signed-in client from the shared
 * SafetyActivitiesFactory. UploadAsync posts a file and turns the returned fileToken into the
 * download query, which each round-trip test then reuses for repeated downloads. Some tests write
 * files straight into the factory's content root, which all tests in the class share.
 */
using System.Net;
using System.Net.Http.Json;
using System.Text.Json;
using Xunit;

namespace Zalvotia.Ics.SafetyActivities.Tests;

public class FileManageTests(SafetyActivitiesFactory factory) : IClassFixture<SafetyActivitiesFactory>
{
    private const string Api = "/api/safety-activities/file-manage/";
    private readonly HttpClient _client = factory.SignedInClient();

    private async Task<string> UploadAsync(string action, byte[] bytes)
    {
        var form = new MultipartFormDataContent { { new ByteArrayContent(bytes), "file", "report.pdf" } };
        var response = await _client.PostAsync(Api + action, form);
        response.EnsureSuccessStatusCode();
        var file = await response.Content.ReadFromJsonAsync<JsonElement>();
        // FileName and FileType are fixed to the name sent in the form; only the token comes from
        // the response.
        return $"?FileToken={file.GetProperty("fileToken")}&FileName=report.pdf&FileType=application/pdf";
    }

    [Fact]
    public async Task Local_file_comes_back_the_same_any_number_of_times()
    {
        var query = await UploadAsync("upload-local-file", [1, 2, 3]);

        Assert.Equal([1, 2, 3], await _client.GetByteArrayAsync(Api + "download-local-file" + query));
        // A second download must return the same bytes, so a local file stays after being served.
        Assert.Equal([1, 2, 3], await _client.GetByteArrayAsync(Api + "download-local-file" + query));
    }

    [Fact]
    public async Task Temp_file_comes_back_once()
    {
        var query = await UploadAsync("upload-temp-file", [7, 8, 9]);

        Assert.Equal([7, 8, 9], await _client.GetByteArrayAsync(Api + "download-temp-file" + query));
        // The same query gives 404 after one download, so a temp file is served only once.
        Assert.Equal(HttpStatusCode.NotFound, (await _client.GetAsync(Api + "download-temp-file" + query)).StatusCode);
    }

    [Fact]
    public async Task Resource_file_comes_back_with_its_content_type()
    {
        Directory.CreateDirectory(Path.Combine(factory.ContentRoot, "ResourceFiles"));
        File.WriteAllText(Path.Combine(factory.ContentRoot, "ResourceFiles", "guide.html"), "<p>guide</p>");

        var response = await _client.GetAsync(Api + "download-resource-file?fileName=guide.html");

        Assert.Equal("text/html", response.Content.Headers.ContentType?.MediaType);
        Assert.Equal("<p>guide</p>", await response.Content.ReadAsStringAsync());
    }

    [Fact]
    public async Task Empty_upload_dotdot_paths_and_no_sign_in_are_refused()
    {
        // A form whose only part is a text field has no file, which must give 403 with a JSON
        // error body.
        var empty = await _client.PostAsync(Api + "upload-local-file", new MultipartFormDataContent { { new StringContent("x"), "note" } });
        Assert.Equal(HttpStatusCode.Forbidden, empty.StatusCode);
        Assert.Equal("{\"error\":{\"message\":\"上传文件为空！\"}}", await empty.Content.ReadAsStringAsync());

        File.WriteAllText(Path.Combine(factory.ContentRoot, "secret.txt"), "secret");
        // secret.txt lies in the content root; dotdot in either a token or a resource name must
        // not reach it.
        Assert.Equal(HttpStatusCode.NotFound, (await _client.GetAsync(Api + "download-local-file?FileToken=../../secret.txt&FileName=a&FileType=text/plain")).StatusCode);
        Assert.Equal(HttpStatusCode.NotFound, (await _client.GetAsync(Api + "download-resource-file?fileName=../secret.txt")).StatusCode);

        // CreateClient sends no Authorization header, so this upload must be answered with 401.
        Assert.Equal(HttpStatusCode.Unauthorized, (await factory.CreateClient().PostAsync(Api + "upload-temp-file", null)).StatusCode);
    }
}
